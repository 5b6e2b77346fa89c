/*
 * The sections of a model as the RC outputs take them: one list per member kind, each section's
 * values as text ("" when not given), and the name of the calling system.
 */
using System.Collections.Generic;

namespace SELNORO_COMMON_LIB.DataObject
{
    /// <summary>断面リスト</summary>
    public class SectionList
    {
        /// <summary>呼出元システム名（FKSRC80, FKSRC90 など）</summary>
        public string _appName = "";
        /// <summary>
        /// The eleven lists are created with the object, so a new SectionList holds only empty
        /// lists, and callers can Add to or enumerate any of them without a null check. An empty
        /// list means the model has no sections of that kind. The fields are public and writable,
        /// so this holds only while no caller assigns null to one of them.
        /// </summary>
        public List<KisoDanmen> lKisoDanmen = new List<KisoDanmen>();
        public List<NunoKisoDanmen> lNunoKisoDanmen = new List<NunoKisoDanmen>();
        public List<HashiraDanmen> lHashiraDanmen = new List<HashiraDanmen>();
        public List<HariDanmen> lHariDanmen = new List<HariDanmen>();
        public List<YukaDanmen> lYukaDanmen = new List<YukaDanmen>();
        public List<KabeDanmen> lKabeDanmen = new List<KabeDanmen>();
        public List<KaidanDanmen> lKaidanDanmen = new List<KaidanDanmen>();
        public List<ParapetDanmen> lParapetDanmen = new List<ParapetDanmen>();
        /// <summary>
        /// TateguKaiko, KuiObject and KuiDanmen have no buiKbn or kaiHyojiCd field, while the other
        /// eight section classes all have kigo, buiKbn, ifcIdentifier and kaiHyojiCd. Code that
        /// handles sections generically by those four fields must treat these three kinds apart.
        /// </summary>
        public List<TateguKaiko> lTateguKaiko = new List<TateguKaiko>();
        public List<KuiObject> lKuiObject = new List<KuiObject>();
        /// <summary>
        /// KuiObject and KuiDanmen both carry kigo and ifcIdentifier. Nothing in either class links
        /// a placed pile to a section, so any pairing of the two lists is left to the code that
        /// reads them.
        /// </summary>
        public List<KuiDanmen> lKuiDanmen = new List<KuiDanmen>();
    }

    /// <summary>独立基礎断面</summary>
    public class KisoDanmen
    {
        /// <summary>
        /// The values are strings, and nothing in these classes parses or checks them. Any reader
        /// that needs a number must convert it itself and must handle the default "" of a value
        /// that was never set.
        /// </summary>
        public string kigo = "";
        public string buiKbn = "";
        public string ifcIdentifier = "";
        public string kaiHyojiCd = "";
        /// <summary>
        /// Dimensions come in an indexed first set (X1, Y1, height1) and a second set (X2, Y2,
        /// height2) declared later. A section that fills only the first set leaves all three
        /// second-set values at "".
        /// </summary>
        public string danmenLengthX1 = "";
        public string danmenLengthY1 = "";
        public string concreteKyodo = "";
        public string katawakuShubetu = "";
        public string keijo = "";
        public string height1 = "";
        /// <summary>
        /// Each bar group here shares a prefix and takes suffixes from Kei, Zaishu, Pitch and
        /// Honsu. For basekin, each direction has two Kei/Zaishu pairs (X1, X2) but only one Pitch
        /// and one Honsu (XPitch, XHonsu).
        /// </summary>
        public string basekinX1Kei = "";
        public string basekinX1Zaishu = "";
        public string basekinX2Kei = "";
        public string basekinX2Zaishu = "";
        public string basekinXPitch = "";
        public string basekinXHonsu = "";
        public string basekinY1Kei = "";
        public string basekinY1Zaishu = "";
        public string basekinY2Kei = "";
        public string basekinY2Zaishu = "";
        public string basekinYPitch = "";
        public string basekinYHonsu = "";
        /// <summary>
        /// The nanamekin group has Kei, Zaishu and Honsu but no Pitch. Code that walks the groups
        /// by suffix must allow a group to lack one.
        /// </summary>
        public string nanamekinKei = "";
        public string nanamekinZaishu = "";
        public string nanamekinHonsu = "";
        public string hakamakinXKei = "";
        public string hakamakinXZaishu = "";
        public string hakamakinXPitch = "";
        public string hakamakinXHonsu = "";
        public string hakamakinYKei = "";
        public string hakamakinYZaishu = "";
        public string hakamakinYPitch = "";
        public string hakamakinYHonsu = "";
        /// <summary>
        /// The habadomekin group has Kei, Zaishu and Pitch here, but its Honsu is declared near the
        /// end of the class, after yokokinHonsu's neighbours. Anything that relies on declaration
        /// order would not find the group in one run.
        /// </summary>
        public string habadomekinKei = "";
        public string habadomekinZaishu = "";
        public string habadomekinPitch = "";
        public string danmenLengthX2 = "";
        public string danmenLengthY2 = "";
        public string height2 = "";
        public string yokokinKei = "";
        public string yokokinZaishu = "";
        public string yokokinPitch = "";
        public string habadomekinHonsu = "";
        public string yokokinHonsu = "";
    }

    /// <summary>布基礎断面</summary>
    public class NunoKisoDanmen
    {
        public string kigo = "";
        public string buiKbn = "";
        public string ifcIdentifier = "";
        public string kaiHyojiCd = "";
        public string concreteKyodo = "";
        public string katawakuShubetu = "";
        /// <summary>
        /// Unlike KisoDanmen, the lengths here carry a 1/2 index but no X/Y direction. The bar
        /// groups use numbered indices (basekin1, basekin2, hakamakin1, hakamakin2) in place of
        /// directions.
        /// </summary>
        public string danmenLength1 = "";
        public string height1 = "";
        public string basekin1Kei = "";
        public string basekin1Zaishu = "";
        public string basekin1Pitch = "";
        public string basekin1Honsu = "";
        public string basekin2Kei = "";
        public string basekin2Zaishu = "";
        public string basekin2Pitch = "";
        public string basekin2Honsu = "";
        public string hakamakin1Kei = "";
        public string hakamakin1Zaishu = "";
        public string hakamakin1Pitch = "";
        public string hakamakin1Honsu = "";
        public string habadomekinKei = "";
        public string habadomekinZaishu = "";
        public string habadomekinPitch = "";
        public string danmenLength2 = "";
        public string height2 = "";
        /// <summary>
        /// The hakamakin2 group is declared after danmenLength2 and height2, apart from hakamakin1,
        /// and habadomekinHonsu again trails the class.
        /// </summary>
        public string hakamakin2Kei = "";
        public string hakamakin2Zaishu = "";
        public string hakamakin2Pitch = "";
        public string hakamakin2Honsu = "";
        public string habadomekinHonsu = "";
    }

    /// <summary>柱断面</summary>
    public class HashiraDanmen
    {
        public string kigo = "";
        public string buiKbn = "";
        public string ifcIdentifier = "";
        public string kaiHyojiCd = "";
        public string concreteKyodo = "";
        public string keijo = "";
        /// <summary>
        /// Column sections carry one X and one Y length with no 1/2 index, unlike the footing
        /// classes.
        /// </summary>
        public string danmenLengthX = "";
        public string danmenLengthY = "";
        /// <summary>
        /// The shukin values cover tyuto and tyukyaku at indices 1 to 4, each with Honsu, Kei and
        /// Zaishu, for 24 fields in all. They are declared grouped by suffix and interleaved (1 and
        /// 3 first, then 2 and 4), not one index at a time.
        /// </summary>
        public string tyutoShukin1Honsu = "";
        public string tyukyakuShukin1Honsu = "";
        public string tyutoShukin3Honsu = "";
        public string tyukyakuShukin3Honsu = "";
        public string tyutoShukin1Kei = "";
        public string tyutoShukin3Kei = "";
        public string tyukyakuShukin3Kei = "";
        public string tyukyakuShukin1Kei = "";
        public string tyutoShukin1Zaishu = "";
        public string tyutoShukin3Zaishu = "";
        public string tyukyakuShukin3Zaishu = "";
        public string tyukyakuShukin1Zaishu = "";
        public string tyutoShukin2Honsu = "";
        public string tyukyakuShukin2Honsu = "";
        public string tyutoShukin4Honsu = "";
        public string tyukyakuShukin4Honsu = "";
        public string tyutoShukin2Kei = "";
        public string tyutoShukin4Kei = "";
        public string tyukyakuShukin4Kei = "";
        public string tyukyakuShukin2Kei = "";
        public string tyutoShukin2Zaishu = "";
        public string tyutoShukin4Zaishu = "";
        public string tyukyakuShukin4Zaishu = "";
        public string tyukyakuShukin2Zaishu = "";
        /// <summary>
        /// Three hoop groups follow: hoopkin, daiaHoopkin and hoopkinShiguti. Each has the same
        /// five suffixes, Kei, Pitch, XHonsu, YHonsu and Zaishu, so they can be handled by one
        /// routine that differs only in prefix.
        /// </summary>
        public string hoopkinKei = "";
        public string hoopkinPitch = "";
        public string hoopkinXHonsu = "";
        public string hoopkinYHonsu = "";
        public string hoopkinZaishu = "";
        public string daiaHoopkinKei = "";
        public string daiaHoopkinPitch = "";
        public string daiaHoopkinXHonsu = "";
        public string daiaHoopkinYHonsu = "";
        public string daiaHoopkinZaishu = "";
        public string hoopkinShigutiKei = "";
        public string hoopkinShigutiPitch = "";
        public string hoopkinShigutiXHonsu = "";
        public string hoopkinShigutiYHonsu = "";
        public string hoopkinShigutiZaishu = "";
        /// <summary>
        /// zokusei appears only in HashiraDanmen, HariDanmen and YukaDanmen among these classes.
        /// </summary>
        public string zokusei = "";
    }

    /// <summary>梁断面</summary>
    public class HariDanmen
    {
        /// <summary>
        /// Here buiKbn is declared before kigo, the reverse of several other classes. Readers must
        /// select fields by name, not by position.
        /// </summary>
        public string buiKbn = "";
        public string kigo = "";
        public string ifcIdentifier = "";
        public string kaiHyojiCd = "";
        public string concreteKyodo = "";
        public string tyuoHarihaba = "";
        public string tyuoHarisei = "";
        /// <summary>
        /// Kei and Zaishu are given once per main-bar index, shukin1 here and shukin2 further down.
        /// The position fields for that index (shiten, tyuo, shuten, each with Ue and Shita values)
        /// carry no Kei or Zaishu of their own.
        /// </summary>
        public string shukin1Kei = "";
        public string shukin1Zaishu = "";
        /// <summary>
        /// For each of shiten, tyuo and shuten, the Ue1, Ue2, Shita2 and Shita1 values are declared
        /// in that order. Ue3 and Shita3 for the same positions are declared separately at the end
        /// of the class, so each index has 18 position fields in two places.
        /// </summary>
        public string shitenShukin1Ue1 = "";
        public string shitenShukin1Ue2 = "";
        public string shitenShukin1Shita2 = "";
        public string shitenShukin1Shita1 = "";
        public string tyuoShukin1Ue1 = "";
        public string tyuoShukin1Ue2 = "";
        public string tyuoShukin1Shita2 = "";
        public string tyuoShukin1Shita1 = "";
        public string shutenShukin1Ue1 = "";
        public string shutenShukin1Ue2 = "";
        public string shutenShukin1Shita2 = "";
        public string shutenShukin1Shita1 = "";
        /// <summary>
        /// tyuoHarakin exists only at the tyuo position and has Kei, Zaishu and Honsu but no Pitch.
        /// </summary>
        public string tyuoHarakinKei = "";
        public string tyuoHarakinZaishu = "";
        public string tyuoHarakinHonsu = "";
        /// <summary>
        /// The stirrup groups repeat for shiten, tyuo and shuten, each with the full Kei, Zaishu,
        /// Honsu and Pitch set.
        /// </summary>
        public string shitenStirrupKei = "";
        public string shitenStirrupZaishu = "";
        public string shitenStirrupHonsu = "";
        public string shitenStirrupPitch = "";
        public string tyuoStirrupKei = "";
        public string tyuoStirrupZaishu = "";
        public string tyuoStirrupHonsu = "";
        public string tyuoStirrupPitch = "";
        public string shutenStirrupKei = "";
        public string shutenStirrupZaishu = "";
        public string shutenStirrupHonsu = "";
        public string shutenStirrupPitch = "";
        public string shukin2Kei = "";
        public string shukin2Zaishu = "";
        public string shitenShukin2Ue1 = "";
        public string shitenShukin2Ue2 = "";
        public string shitenShukin2Shita2 = "";
        public string shitenShukin2Shita1 = "";
        public string tyuoShukin2Ue1 = "";
        public string tyuoShukin2Ue2 = "";
        public string tyuoShukin2Shita2 = "";
        public string tyuoShukin2Shita1 = "";
        public string shutenShukin2Ue1 = "";
        public string shutenShukin2Ue2 = "";
        public string shutenShukin2Shita2 = "";
        public string shutenShukin2Shita1 = "";
        /// <summary>
        /// tyuoHabadomekin is given only at the tyuo position, with all four suffixes.
        /// </summary>
        public string tyuoHabadomekinKei = "";
        public string tyuoHabadomekinZaishu = "";
        public string tyuoHabadomekinHonsu = "";
        public string tyuoHabadomekinPitch = "";
        /// <summary>
        /// These twelve Ue3/Shita3 fields complete the shukin1 and shukin2 position sets started
        /// above. A routine copying one index's positions has to include them as well.
        /// </summary>
        public string shitenShukin1Ue3 = "";
        public string shitenShukin1Shita3 = "";
        public string tyuoShukin1Ue3 = "";
        public string tyuoShukin1Shita3 = "";
        public string shutenShukin1Ue3 = "";
        public string shutenShukin1Shita3 = "";
        public string shitenShukin2Ue3 = "";
        public string shitenShukin2Shita3 = "";
        public string tyuoShukin2Ue3 = "";
        public string tyuoShukin2Shita3 = "";
        public string shutenShukin2Ue3 = "";
        public string shutenShukin2Shita3 = "";
        public string zokusei = "";
    }

    /// <summary>床断面</summary>
    public class YukaDanmen
    {
        public string buiKbn = "";
        public string kigo = "";
        public string ifcIdentifier = "";
        public string kaiHyojiCd = "";
        public string concreteKyodo = "";
        /// <summary>
        /// The first twelve Kei values cover ue/shita × Tanpen/Tyohen × Tanbu/Tyuo/Tyuretu at index
        /// 1. Only Tanbu and Tyuo gain Zaishu, a second Kei/Zaishu pair and a Pitch below; Tyuretu
        /// has its 1Kei alone.
        /// </summary>
        public string ueTanpenTanbu1Kei = "";
        public string ueTanpenTyuo1Kei = "";
        public string ueTanpenTyuretu1Kei = "";
        public string ueTyohenTanbu1Kei = "";
        public string ueTyohenTyuo1Kei = "";
        public string ueTyohenTyuretu1Kei = "";
        public string shitaTanpenTanbu1Kei = "";
        public string shitaTanpenTyuo1Kei = "";
        public string shitaTanpenTyuretu1Kei = "";
        public string shitaTyohenTanbu1Kei = "";
        public string shitaTyohenTyuo1Kei = "";
        public string shitaTyohenTyuretu1Kei = "";
        /// <summary>
        /// Each ue group of four (1Zaishu, 2Kei, 2Zaishu, Pitch) belongs with the matching 1Kei
        /// declared above. The shita groups of the same shape come after yukaAtu, katawakuShubetu
        /// and zokusei.
        /// </summary>
        public string ueTanpenTyuo1Zaishu = "";
        public string ueTanpenTyuo2Kei = "";
        public string ueTanpenTyuo2Zaishu = "";
        public string ueTanpenTyuoPitch = "";
        public string ueTanpenTanbu1Zaishu = "";
        public string ueTanpenTanbu2Kei = "";
        public string ueTanpenTanbu2Zaishu = "";
        public string ueTanpenTanbuPitch = "";
        public string ueTyohenTyuo1Zaishu = "";
        public string ueTyohenTyuo2Kei = "";
        public string ueTyohenTyuo2Zaishu = "";
        public string ueTyohenTyuoPitch = "";
        public string ueTyohenTanbu1Zaishu = "";
        public string ueTyohenTanbu2Kei = "";
        public string ueTyohenTanbu2Zaishu = "";
        public string ueTyohenTanbuPitch = "";
        /// <summary>
        /// These three single values sit between the ue and shita bar groups, not with the other
        /// single values at the top of the class.
        /// </summary>
        public string yukaAtu = "";
        public string katawakuShubetu = "";
        public string zokusei = "";
        public string shitaTanpenTyuo1Zaishu = "";
        public string shitaTanpenTyuo2Kei = "";
        public string shitaTanpenTyuo2Zaishu = "";
        public string shitaTanpenTyuoPitch = "";
        public string shitaTanpenTanbu1Zaishu = "";
        public string shitaTanpenTanbu2Kei = "";
        public string shitaTanpenTanbu2Zaishu = "";
        public string shitaTanpenTanbuPitch = "";
        public string shitaTyohenTyuo1Zaishu = "";
        public string shitaTyohenTyuo2Kei = "";
        public string shitaTyohenTyuo2Zaishu = "";
        public string shitaTyohenTyuoPitch = "";
        public string shitaTyohenTanbu1Zaishu = "";
        public string shitaTyohenTanbu2Kei = "";
        public string shitaTyohenTanbu2Zaishu = "";
        public string shitaTyohenTanbuPitch = "";
    }

    /// <summary>壁断面（地下壁を含む）</summary>
    public class KabeDanmen
    {
        public string buiKbn = "";
        public string kigo = "";
        public string ifcIdentifier = "";
        public string kaiHyojiCd = "";
        public string concreteKyodo = "";
        /// <summary>
        /// haikinType is kept as text like every other value. No code here reads it or ties it to
        /// which bar groups are filled.
        /// </summary>
        public string haikinType = "";
        /// <summary>
        /// The tatekin and yokokin values repeat for four faces: Zenmen, Haimen, YohekiZenmen and
        /// YohekiHaimen. Each face has 1Kei, 1Zaishu, 2Kei, 2Zaishu and Pitch for both tate and
        /// yoko, so there are 10 fields per face and 40 in all.
        /// </summary>
        public string tatekin1ZenmenKei = "";
        public string tatekin1ZenmenZaishu = "";
        public string tatekin2ZenmenKei = "";
        public string tatekin2ZenmenZaishu = "";
        public string tatekinZenmenPitch = "";
        public string yokokin1ZenmenKei = "";
        public string yokokin1ZenmenZaishu = "";
        public string yokokin2ZenmenKei = "";
        public string yokokin2ZenmenZaishu = "";
        public string yokokinZenmenPitch = "";
        public string habadomekinKei = "";
        public string habadomekinZaishu = "";
        public string habadomekinPitch = "";
        /// <summary>
        /// The kaikoHokyo values cover the Tate, Yoko and Naname directions, each with Kei, Zaishu
        /// and Honsu and no Pitch.
        /// </summary>
        public string kaikoHokyoTateKei = "";
        public string kaikoHokyoTateZaishu = "";
        public string kaikoHokyoTateHonsu = "";
        public string kaikoHokyoYokoKei = "";
        public string kaikoHokyoYokoZaishu = "";
        public string kaikoHokyoYokoHonsu = "";
        public string kaikoHokyoNanameKei = "";
        public string kaikoHokyoNanameZaishu = "";
        public string kaikoHokyoNanameHonsu = "";
        public string kabeAtu = "";
        public string katawakuShubetuZenmen = "";
        public string tatekin1HaimenKei = "";
        public string tatekin1HaimenZaishu = "";
        public string tatekin2HaimenKei = "";
        public string tatekin2HaimenZaishu = "";
        public string tatekinHaimenPitch = "";
        public string yokokin1HaimenKei = "";
        public string yokokin1HaimenZaishu = "";
        public string yokokin2HaimenKei = "";
        public string yokokin2HaimenZaishu = "";
        public string yokokinHaimenPitch = "";
        public string tatekin1YohekiZenmenKei = "";
        public string tatekin1YohekiZenmenZaishu = "";
        public string tatekin2YohekiZenmenKei = "";
        public string tatekin2YohekiZenmenZaishu = "";
        public string tatekinYohekiZenmenPitch = "";
        public string yokokin1YohekiZenmenKei = "";
        public string yokokin1YohekiZenmenZaishu = "";
        public string yokokin2YohekiZenmenKei = "";
        public string yokokin2YohekiZenmenZaishu = "";
        public string yokokinYohekiZenmenPitch = "";
        public string tatekin1YohekiHaimenKei = "";
        public string tatekin1YohekiHaimenZaishu = "";
        public string tatekin2YohekiHaimenKei = "";
        public string tatekin2YohekiHaimenZaishu = "";
        public string tatekinYohekiHaimenPitch = "";
        public string yokokin1YohekiHaimenKei = "";
        public string yokokin1YohekiHaimenZaishu = "";
        public string yokokin2YohekiHaimenKei = "";
        public string yokokin2YohekiHaimenZaishu = "";
        public string yokokinYohekiHaimenPitch = "";
    }

    /// <summary>階段断面</summary>
    public class KaidanDanmen
    {
        public string kigo = "";
        public string buiKbn = "";
        public string ifcIdentifier = "";
        public string kaiHyojiCd = "";
        public string concreteKyodo = "";
        /// <summary>
        /// Stair sections hold three dimension values and a single bar group, inazumakin, with Kei,
        /// Zaishu and Pitch.
        /// </summary>
        public string humimenLength = "";
        public string keriageLength = "";
        public string kaidanYukaAtu = "";
        public string inazumakinKei = "";
        public string inazumakinZaishu = "";
        public string inazumakinPitch = "";
    }

    /// <summary>パラペット断面</summary>
    public class ParapetDanmen
    {
        public string kigo = "";
        public string buiKbn = "";
        public string ifcIdentifier = "";
        public string kaiHyojiCd = "";
        public string concreteKyodo = "";
        public string katawakuShubetuZenmen = "";
        /// <summary>
        /// The field is named type, a plain identifier in C#. The ago values are declared in the
        /// order A, C, B, so position does not follow the letters.
        /// </summary>
        public string type = "";
        public string kabeAtu = "";
        public string height = "";
        public string agoA = "";
        public string agoC = "";
        /// <summary>
        /// The tatekin1 and tatekin2 groups have a Pitch, while the yokokin1 and yokokin2 groups
        /// have only Kei and Zaishu.
        /// </summary>
        public string tatekin1Kei = "";
        public string tatekin1Zaishu = "";
        public string tatekin1Pitch = "";
        public string yokokin1Kei = "";
        public string yokokin1Zaishu = "";
        public string agoB = "";
        public string tatekin2Kei = "";
        public string tatekin2Zaishu = "";
        public string tatekin2Pitch = "";
        public string yokokin2Kei = "";
        public string yokokin2Zaishu = "";
    }

    /// <summary>建具開口・スリーブ</summary>
    public class TateguKaiko
    {
        /// <summary>
        /// An opening or sleeve carries two pairs of lengths (W/H and A/B) plus keijo. No code here
        /// decides which pair applies to a given entry.
        /// </summary>
        public string tateguKaikoKbn = "";
        public string kigo = "";
        public string lengthW = "";
        public string lengthH = "";
        public string ifcIdentifier = "";
        public string keijo = "";
        public string lengthA = "";
        public string lengthB = "";
    }

    /// <summary>杭（配置された１本）</summary>
    public class KuiObject
    {
        /// <summary>
        /// One KuiObject stands for one placed pile, so the list holds one entry per pile.
        /// kuiSentan and kuiTenba are stored as text like the section values.
        /// </summary>
        public string kigo = "";
        public string ifcIdentifier = "";
        public string kuiSentan = "";
        public string kuiTenba = "";
    }

    /// <summary>杭断面</summary>
    public class KuiDanmen
    {
        public string kigo = "";
        public string ifcIdentifier = "";
        public string keijo = "";
        /// <summary>
        /// The three tyokkei values and two sokodaka values are independent strings. A section that
        /// gives fewer of them leaves the rest at "".
        /// </summary>
        public string tyokkei1 = "";
        public string tyokkei2 = "";
        public string tyokkei3 = "";
        public string zuko = "";
        public string sokodaka1 = "";
        public string sokodaka2 = "";
        public string yomoridaka = "";
        /// <summary>
        /// The kuito and kuikyaku main-bar groups each have Kei, Zaishu and a Honsu field named
        /// with a capital H as declared, followed by one Teityaku value per end.
        /// </summary>
        public string kuitoShukinKei = "";
        public string kuitoShukinZaishu = "";
        public string kuitoSHukinHonsu = "";
        public string shukinUeTeityaku = "";
        public string kuikyakuShukinKei = "";
        public string kuikyakuShukinZaishu = "";
        public string kuikyakuSHukinHonsu = "";
        public string shukinShitaTeityaku = "";
        /// <summary>
        /// The kuito, kuikyaku and hokyo hoop groups each have Kei, Zaishu and Pitch.
        /// </summary>
        public string kuitoHoopkinKei = "";
        public string kuitoHoopkinZaishu = "";
        public string kuitoHoopkinPitch = "";
        public string kuikyakuHoopkinKei = "";
        public string kuikyakuHoopkinZaishu = "";
        public string kuikyakuHoopkinPitch = "";
        public string hokyoHoopkinKei = "";
        public string hokyoHoopkinZaishu = "";
        public string hokyoHoopkinPitch = "";
        public string spacerKasho = "";
        public string spacerPitch = "";
        /// <summary>
        /// sonotaTekkin repeats for indices 1 to 4, each with Kei, Zaishu, Length and Honsu, for
        /// sixteen fields in all.
        /// </summary>
        public string sonotaTekkin1Kei = "";
        public string sonotaTekkin1Zaishu = "";
        public string sonotaTekkin1Length = "";
        public string sonotaTekkin1Honsu = "";
        public string sonotaTekkin2Kei = "";
        public string sonotaTekkin2Zaishu = "";
        public string sonotaTekkin2Length = "";
        public string sonotaTekkin2Honsu = "";
        public string sonotaTekkin3Kei = "";
        public string sonotaTekkin3Zaishu = "";
        public string sonotaTekkin3Length = "";
        public string sonotaTekkin3Honsu = "";
        public string sonotaTekkin4Kei = "";
        public string sonotaTekkin4Zaishu = "";
        public string sonotaTekkin4Length = "";
        public string sonotaTekkin4Honsu = "";
        public string tugiteLength = "";
        /// <summary>
        /// concreteKyodo comes last here, while most other section classes declare it among their
        /// first fields. Access by name is unaffected.
        /// </summary>
        public string concreteKyodo = "";
    }
}
