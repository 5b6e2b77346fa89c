/*
 * Builds two schedule tables in one project database from the in-memory section list: a pile list
 * from lKuiDanmen, and a sleeve list from the lTateguKaiko items whose tateguKaikoKbn is "8". Each
 * create method opens its own DataBaseAccess through createConnectionString(_bukkenName) and reads
 * the table to get its columns. It then sorts the source items by converted mark and skips an item
 * whose key equals the previous one. A new row is filled for each remaining item, and the whole
 * table is inserted at once. Pile reinforcement grades and concrete strength come from the private
 * lookup helpers, which read the dictionary fields and fall back to blank text when a name is not
 * a key. Any exception inside a create method is caught and logged as an "E" message and is not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MELVALIA.Base;
using MELVALIA.DataBase;
using SELNORO_COMMON_LIB.Utility;
using SELNORO_COMMON_LIB.DataObject;

namespace MELVALIA
{
    /// <summary>IFCデータ（ＲＣ造系）を出力するクラスです。</summary>
    public partial class OutputIfcDataInRC : OutputBase
    {
        /// <summary>
        /// Source model read by both create methods, which dereference its lists first. A null
        /// value here surfaces as an exception that the method's own catch logs.
        /// </summary>
        private SectionList _sectionList;
        /// <summary>
        /// Passed to createConnectionString on every create call, so both lists are written to the
        /// same project's database.
        /// </summary>
        private String _bukkenName;

        /// <summary>
        /// Lookup tables keyed by name. The usage and structure tables hold numeric text that
        /// getYotoCode and getKozoCode parse; the other three hold codes copied into rows
        /// unchanged. All must be assigned before any helper runs, since each helper calls
        /// ContainsKey on its table.
        /// </summary>
        private Dictionary<string, string> _yotoMstDic;
        private Dictionary<string, string> _kozoMstDic;
        private Dictionary<string, string> _concreteKyodoDic;
        private Dictionary<string, string> _katawakuShubetsuDic;
        private Dictionary<string, string> _tekkinZaishuDic;

        /// <summary>
        /// Floor code (kaiHyojiCd) to its two-character floor label, for the vertical members
        /// (footings, columns, walls, stairs, parapets) and the horizontal ones (beams, slabs);
        /// the label of the top floor of each runs the wall and slab lists from "F ".
        /// </summary>
        private Dictionary<string, string> _suityokuKaiDic;
        private Dictionary<string, string> _suiheiKaiDic;
        private String _maxSuityokuKai;
        private String _maxSuiheiKai;

        /// <summary>
        /// 物件データベースのリストテーブルを出力する: reads the masters of the project's
        /// database, labels the floors of the section list, and writes the twelve list tables.
        /// A table that fails is logged through LogUtility and the others are still written.
        /// </summary>
        public void output(SectionList sectionList, String bukkenName)
        {
            _sectionList = sectionList;
            _bukkenName = bukkenName;
            readMstData();

            _suityokuKaiDic = createKaiDic(sectionList.lKisoDanmen.Select(s => s.kaiHyojiCd)
                .Concat(sectionList.lNunoKisoDanmen.Select(s => s.kaiHyojiCd))
                .Concat(sectionList.lHashiraDanmen.Select(s => s.kaiHyojiCd))
                .Concat(sectionList.lKabeDanmen.Select(s => s.kaiHyojiCd))
                .Concat(sectionList.lKaidanDanmen.Select(s => s.kaiHyojiCd))
                .Concat(sectionList.lParapetDanmen.Select(s => s.kaiHyojiCd)));
            _suiheiKaiDic = createKaiDic(sectionList.lHariDanmen.Select(s => s.kaiHyojiCd)
                .Concat(sectionList.lYukaDanmen.Select(s => s.kaiHyojiCd)));
            _maxSuityokuKai = getMaxKai(_suityokuKaiDic);
            _maxSuiheiKai = getMaxKai(_suiheiKaiDic);

            createKisoListData();
            createHashiraListData();
            createHariListData();
            createYukaListData();
            createKabeListData();
            createTikakabeListData();
            createKaidanListData();
            createParapetListData();
            createTateguListData();
            createKuiHiroiData();
            createKuiListData();
            createSleeveListData();
        }

        /// <summary>
        /// Reads the five masters (名称 → コード) of the project's database. When they cannot be
        /// read, the failure is logged and the lists are written with blank codes.
        /// </summary>
        private void readMstData()
        {
            _yotoMstDic = new Dictionary<string, string>();
            _kozoMstDic = new Dictionary<string, string>();
            _concreteKyodoDic = new Dictionary<string, string>();
            _katawakuShubetsuDic = new Dictionary<string, string>();
            _tekkinZaishuDic = new Dictionary<string, string>();
            try
            {
                using (var dba = new DataBaseAccess(createConnectionString(_bukkenName)))
                {
                    readMst(dba, "用途マスタ", _yotoMstDic);
                    readMst(dba, "構造マスタ", _kozoMstDic);
                    readMst(dba, "コンクリート強度マスタ", _concreteKyodoDic);
                    readMst(dba, "型枠種別マスタ", _katawakuShubetsuDic);
                    readMst(dba, "鉄筋材種マスタ", _tekkinZaishuDic);
                }
            }
            catch (Exception ex)
            {
                LogUtility.AddMsgList("E", string.Format(Properties.Resources.EA002_016, ex.Message));
            }
        }

        private static void readMst(DataBaseAccess dba, String tableName, Dictionary<string, string> dic)
        {
            using (var dt = dba.getDataTableAll(tableName))
            {
                foreach (DataRow row in dt.Rows)
                {
                    dic[row["名称"].ToString()] = row["コード"].ToString();
                }
            }
        }

        /// <summary>
        /// A floor code is the floor number: 0 is the foundation, labelled "F ", and 1 to 99 are
        /// labelled by their number left-aligned in two characters ("2 ", "12"). Any other code
        /// has no label and is left out, so a member on it fails its table.
        /// </summary>
        private static Dictionary<string, string> createKaiDic(IEnumerable<string> kaiHyojiCds)
        {
            var kaiDic = new Dictionary<string, string>();
            foreach (string kaiHyojiCd in kaiHyojiCds)
            {
                int kai;
                if (int.TryParse(kaiHyojiCd, out kai) && 0 <= kai && kai <= 99)
                {
                    kaiDic[kaiHyojiCd] = kai == 0 ? "F " : string.Format("{0,-2}", kai);
                }
            }
            return kaiDic;
        }

        /// <summary>
        /// The label of the highest floor code, two spaces when there is none.
        /// </summary>
        private static String getMaxKai(Dictionary<string, string> kaiDic)
        {
            return kaiDic.OrderBy(k => NumericUtility.ParseInt(k.Key)).Select(k => k.Value).DefaultIfEmpty(string.Format("{0,2}", "")).Last();
        }

        /// <summary>
        /// Writes one 杭リスト row per distinct converted mark. Rows are built in memory and sent by a
        /// single insertDataTable call after the loop, so a failure while building leaves this
        /// table unwritten for the run. With no piles, no connection is opened.
        /// </summary>
        private void createKuiListData()
        {
            try
            {
                //--------------------------------------------------
                // 杭リストデータを作成する
                //--------------------------------------------------
                if (_sectionList.lKuiDanmen.Count > 0)
                {
                    // Both the accessor and the table are disposed when the block ends, after the
                    // insert.
                    using (var dba = new DataBaseAccess(createConnectionString(_bukkenName)))
                    using (var dt = dba.getDataTableAll("杭リスト"))
                    {
                        // The sort key uses ConvertKigoOutLog with false, while the de-duplication
                        // below compares ConvertKigo results. Only piles whose ConvertKigo values
                        // end up adjacent after this sort are merged.
                        var kuiDanmanList = _sectionList.lKuiDanmen.OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, "81", false, s.ifcIdentifier));
                        int index = 0;
                        // Seed that the first pile's mark is compared against, so the first pile
                        // is written unless its converted mark is exactly this text.
                        string beforeKigo = "初期値";

                        foreach (var tmpKuiDanmen in kuiDanmanList)
                        {
                            string kigo = StringUtility.ConvertKigo(tmpKuiDanmen.kigo, "81");
                            // Only the immediately preceding mark is remembered. Example: sorted
                            // marks A, A, B give two rows keyed 1 and 2. The second A is skipped
                            // before index is incremented, so keys stay contiguous.
                            if(kigo.Equals(beforeKigo)) { continue; }
                            beforeKigo = kigo;

                            var row = dt.NewRow();
                            // Pre-increment, so keys start at 1 and count written rows, not source
                            // positions.
                            row["キー"] = ++index;                                                                                                  //キー
                            row["ＳＥＱ"] = "";                                                                                                     //SEQ
                            row["区分Ｐ１"] = "P1";                                                                                                 //区分Ｐ１
                            // Pads the mark on the right to at least eight characters; for example
                            // "P1" becomes "P1" followed by six spaces. String.Format does not
                            // truncate longer marks.
                            row["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(tmpKuiDanmen.kigo, "81", true, tmpKuiDanmen.ifcIdentifier));   //記号
                            // Width 1 right-aligns the text, so an empty result becomes a single
                            // space.
                            row["形状コード"] = string.Format("{0,1}", StringUtility.LeftB(tmpKuiDanmen.keijo, 1));                                 //形状コード
                            // Each numeric field passes a maximum and a width with matching digit
                            // counts (9999 with 4, 99999 with 5, 999 with 3, 99 with 2). Keep that
                            // pairing when adding columns.
                            row["直径１"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.tyokkei1, 9999, 4);                                     //直径１
                            row["直径２"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.tyokkei2, 9999, 4);                                     //直径２
                            row["直径３"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.tyokkei3, 9999, 4);                                     //直径３
                            row["杭頭高さ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.zuko, 99999, 5);                                      //杭頭高さ
                            row["杭底高さ１"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sokodaka1, 99999, 5);                               //杭底高さ１
                            row["杭底高さ２"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sokodaka2, 99999, 5);                               //杭底高さ２
                            row["余盛り高さ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.yomoridaka, 9999, 4);                               //余盛り高さ
                            row["主筋頭径"] = StringUtility.ConvertKei(tmpKuiDanmen.kuitoShukinKei);                                                //主筋頭径
                            // Reads the diameter cell assigned on the line above, so each diameter
                            // must be written before its grade; the same holds for every diameter
                            // and grade pair below. When ConvertKei gives blank text, the grade
                            // becomes a single space whatever the grade name is.
                            row["主筋頭材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.kuitoShukinZaishu, row["主筋頭径"]);                         //主筋頭材種
                            row["主筋頭本数"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.kuitoSHukinHonsu, 99, 2);                           //主筋頭本数
                            row["主筋頭定着"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.shukinUeTeityaku, 9999, 4);                         //主筋頭定着
                            row["主筋脚径"] = StringUtility.ConvertKei(tmpKuiDanmen.kuikyakuShukinKei);                                             //主筋脚径
                            row["主筋脚材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.kuikyakuShukinZaishu, row["主筋脚径"]);                      //主筋脚材種
                            row["主筋脚本数"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.kuikyakuSHukinHonsu, 99, 2);                        //主筋脚本数
                            row["主筋脚定着"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.shukinShitaTeityaku, 9999, 4);                      //主筋脚定着
                            row["フープ頭径"] = StringUtility.ConvertKei(tmpKuiDanmen.kuitoHoopkinKei);                                             //フープ頭径
                            row["フープ頭材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.kuitoHoopkinZaishu, row["フープ頭径"]);                    //フープ頭材種
                            row["フープ頭ピッチ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.kuitoHoopkinPitch, 999, 3);                     //フープ頭ピッチ
                            row["フープ脚径"] = StringUtility.ConvertKei(tmpKuiDanmen.kuikyakuHoopkinKei);                                          //フープ脚径
                            row["フープ脚材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.kuikyakuHoopkinZaishu, row["フープ脚径"]);                 //フープ脚材種
                            row["フープ脚ピッチ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.kuikyakuHoopkinPitch, 999, 3);                  //フープ脚ピッチ
                            row["補強フープ径"] = StringUtility.ConvertKei(tmpKuiDanmen.hokyoHoopkinKei);                                           //補強フープ径
                            row["補強フープ材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.hokyoHoopkinZaishu, row["補強フープ径"]);                //補強フープ材種
                            row["補強フープピッチ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.hokyoHoopkinPitch, 999, 3);                   //補強フープピッチ
                            row["スペーサ個所"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.spacerKasho, 99, 2);                              //スペーサ個所
                            row["スペーサピッチ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.spacerPitch, 9999, 4);                          //スペーサピッチ
                            row["他鉄筋１径"] = StringUtility.ConvertKei(tmpKuiDanmen.sonotaTekkin1Kei);                                            //他鉄筋１径
                            row["他鉄筋１材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.sonotaTekkin1Zaishu, row["他鉄筋１径"]);                   //他鉄筋１材種
                            row["他鉄筋１長さ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sonotaTekkin1Length, 99999, 5);                   //他鉄筋１長さ
                            row["他鉄筋１本数"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sonotaTekkin1Honsu, 99, 2);                       //他鉄筋１本数
                            row["他鉄筋２径"] = StringUtility.ConvertKei(tmpKuiDanmen.sonotaTekkin2Kei);                                            //他鉄筋２径
                            row["他鉄筋２材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.sonotaTekkin2Zaishu, row["他鉄筋２径"]);                   //他鉄筋２材種
                            row["他鉄筋２長さ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sonotaTekkin2Length, 99999, 5);                   //他鉄筋２長さ
                            row["他鉄筋２本数"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sonotaTekkin2Honsu, 99, 2);                       //他鉄筋２本数
                            row["他鉄筋３径"] = StringUtility.ConvertKei(tmpKuiDanmen.sonotaTekkin3Kei);                                            //他鉄筋３径
                            row["他鉄筋３材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.sonotaTekkin3Zaishu, row["他鉄筋３径"]);                   //他鉄筋３材種
                            row["他鉄筋３長さ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sonotaTekkin3Length, 99999, 5);                   //他鉄筋３長さ
                            row["他鉄筋３本数"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sonotaTekkin3Honsu, 99, 2);                       //他鉄筋３本数
                            row["他鉄筋４径"] = StringUtility.ConvertKei(tmpKuiDanmen.sonotaTekkin4Kei);                                            //他鉄筋４径
                            row["他鉄筋４材種"] = getAndChkTekkinZaishuCode(tmpKuiDanmen.sonotaTekkin4Zaishu, row["他鉄筋４径"]);                   //他鉄筋４材種
                            row["他鉄筋４長さ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sonotaTekkin4Length, 99999, 5);                   //他鉄筋４長さ
                            row["他鉄筋４本数"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.sonotaTekkin4Honsu, 99, 2);                       //他鉄筋４本数
                            row["継手長さ"] = StringUtility.TryPaserIntRetString(tmpKuiDanmen.tugiteLength, 9999, 4);                               //継手長さ
                            // An unknown strength name yields a single space rather than an error.
                            row["コンクリート強度"] = getConcreteKyodoCode(tmpKuiDanmen.concreteKyodo);                                             //コンクリート強度
                            // Pile rows store DBNull here, while sleeve rows store 0.
                            row["行色属性"] = DBNull.Value;                                                                                         //行色属性
                            dt.Rows.Add(row);
                        }
                        // One bulk insert for every row built above.
                        dba.insertDataTable("杭リスト", dt);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is inserted into resource text EA002_014 and logged at
                // level "E". The exception is not rethrown, so the caller continues normally.
                var w_msg = string.Format(Properties.Resources.EA002_014, ex.Message);
                LogUtility.AddMsgList("E", w_msg);
            }
        }

        /// <summary>
        /// Returns the key itself when it is a known usage name. Otherwise it returns ten spaces,
        /// produced by formatting an empty string with width 10. A null key makes
        /// Dictionary.ContainsKey throw ArgumentNullException.
        /// </summary>
        private String getYotoName(String key)
        {
            String _rtn;
            if (_yotoMstDic.ContainsKey(key))
            {
                _rtn = key;
            }
            else
            {
                _rtn = String.Format("{0,10}", "");
            }
            return _rtn;
        }

        /// <summary>
        /// Parses the mapped value with Int32.Parse, so a non-numeric value throws FormatException.
        /// An unknown key gives 0.
        /// </summary>
        private int getYotoCode(String key)
        {
            int _rtn;
            if (_yotoMstDic.ContainsKey(key))
            {
                _rtn = Int32.Parse(_yotoMstDic[key]);
            }
            else
            {
                _rtn = 0;
            }
            return _rtn;
        }

        /// <summary>
        /// Same rule as getYotoName, checked against _kozoMstDic.
        /// </summary>
        private String getKozoName(String key)
        {
            String _rtn;
            if (_kozoMstDic.ContainsKey(key))
            {
                _rtn = key;
            }
            else
            {
                _rtn = String.Format("{0,10}", "");
            }
            return _rtn;
        }

        /// <summary>
        /// Same rule as getYotoCode, checked against _kozoMstDic.
        /// </summary>
        private int getKozoCode(String key)
        {
            int _rtn;
            if (_kozoMstDic.ContainsKey(key))
            {
                _rtn = Int32.Parse(_kozoMstDic[key]);
            }
            else
            {
                _rtn = 0;
            }
            return _rtn;
        }

        /// <summary>
        /// Returns the stored code unchanged. An unknown name gives one space, so the column is
        /// never left empty.
        /// </summary>
        private String getConcreteKyodoCode(String key)
        {
            String _rtn;
            if (_concreteKyodoDic.ContainsKey(key))
            {
                _rtn = _concreteKyodoDic[key];
            }
            else
            {
                _rtn = " ";
            }
            return _rtn;
        }

        /// <summary>
        /// Same one-space fallback, applied to formwork type names.
        /// </summary>
        private String getKatawakuShubetsuCode(String key)
        {
            String _rtn;
            if (_katawakuShubetsuDic.ContainsKey(key))
            {
                _rtn = _katawakuShubetsuDic[key];
            }
            else
            {
                _rtn = " ";
            }
            return _rtn;
        }

        /// <summary>
        /// Same one-space fallback for rebar grade names. In the code here it is only reached
        /// through getAndChkTekkinZaishuCode.
        /// </summary>
        private String getTekkinZaishuCode(String key)
        {
            String _rtn;
            if (_tekkinZaishuDic.ContainsKey(key))
            {
                _rtn = _tekkinZaishuDic[key];
            }
            else
            {
                _rtn = " ";
            }
            return _rtn;
        }

        /// <summary>
        /// kei is the object already stored in the row and is cast to string. A null, empty or
        /// all-whitespace diameter yields one space without looking up the grade. Example: blank
        /// diameter with a known grade gives " "; a non-blank diameter with an unknown grade also
        /// gives " ", via getTekkinZaishuCode.
        /// </summary>
        private String getAndChkTekkinZaishuCode(String key, object kei)
        {
            String _rtn;
            if (!String.IsNullOrWhiteSpace((string)kei))
            {
                // 径が有効な場合は材種コードを取得
                _rtn = getTekkinZaishuCode(key);
            }
            else
            {
                _rtn = " ";
            }

            return _rtn;
        }

        /// <summary>
        /// Writes one スリーブリスト row per distinct pair of converted mark and formatted lengthW, using
        /// only items whose tateguKaikoKbn is "8". Like the pile list, it builds every row first
        /// and inserts once.
        /// </summary>
        private void createSleeveListData()
        {
            try
            {
                // The count check is made on the unfiltered list. If items exist but none has
                // kubun "8", the table is still opened and insertDataTable runs with no rows added
                // by the loop.
                if (_sectionList.lTateguKaiko.Count > 0)
                {
                    using (var dba = new DataBaseAccess(createConnectionString(_bukkenName)))
                    using (var dt = dba.getDataTableAll("スリーブリスト"))
                    {
                        // Sorting by mark and then by lengthW puts equal pairs next to each other,
                        // which the adjacent-only check below depends on. The mark conversion
                        // passes an empty code here, where the pile list passes "81".
                        var tateguKaikoLsit = _sectionList.lTateguKaiko.Where(s => s.tateguKaikoKbn == "8")
                            .OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, "", false, s.ifcIdentifier))
                            .ThenBy(s => s.lengthW);
                        int index = 0;
                        // Both seeds make the first item differ from the previous one unless both
                        // of its values equal this text.
                        string beforeChokkei = "初期値";
                        string beforeKaikoLength = "初期値";

                        foreach (var tmpKaiko in tateguKaikoLsit)
                        {
                            // Holds the converted mark; the 直径 column is filled from lengthW
                            // below.
                            string chokkei = StringUtility.ConvertKigo(tmpKaiko.kigo, "");
                            string kaikoLength = StringUtility.TryPaserIntRetString(tmpKaiko.lengthW, 9999, 4);

                            // A row is skipped only when both the mark and the length match the
                            // previous item. Example: (S1,100), (S1,100), (S1,150) give two rows
                            // keyed 1 and 2.
                            if (chokkei.Equals(beforeChokkei) && kaikoLength.Equals(beforeKaikoLength)) { continue; }
                            beforeChokkei = chokkei;
                            beforeKaikoLength = kaikoLength;

                            var row = dt.NewRow();
                            row["キー"] = ++index;                                                                                             //キー
                            row["ＳＥＱ"] = "";                                                                                                //SEQ
                            row["区分Ｇ５"] = "G5";                                                                                            //区分Ｇ５
                            row["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(tmpKaiko.kigo, "", true, tmpKaiko.ifcIdentifier)); //記号
                            // Every reinforcement column of a sleeve row is written as empty text.
                            // Only key, class, mark, diameter and 行色属性 carry values.
                            row["形状コード"] = "";                                                                                            //形状コード
                            row["直径"] = StringUtility.TryPaserIntRetString(tmpKaiko.lengthW, 9999, 4);                                       //直径
                            row["斜筋材種"] = "";                                                                                              //斜筋材種
                            row["斜筋径"] = "";                                                                                                //斜筋径
                            row["斜筋本数"] = "";                                                                                              //斜筋本数
                            row["縦筋材種"] = "";                                                                                              //縦筋材種
                            row["縦筋径"] = "";                                                                                                //縦筋径
                            row["縦筋本数"] = "";                                                                                              //縦筋本数
                            row["横筋材種"] = "";                                                                                              //横筋材種
                            row["横筋径"] = "";                                                                                                //横筋径
                            row["横筋本数"] = "";                                                                                              //横筋本数
                            row["上縦筋材種"] = "";                                                                                            //上縦筋材種
                            row["上縦筋径"] = "";                                                                                              //上縦筋径
                            row["上縦筋長さ"] = "";                                                                                            //上縦筋長さ
                            row["上縦筋本数"] = "";                                                                                            //上縦筋本数
                            row["上縦筋ピッチ"] = "";                                                                                          //上縦筋ピッチ
                            row["下縦筋材種"] = "";                                                                                            //下縦筋材種
                            row["下縦筋径"] = "";                                                                                              //下縦筋径
                            row["下縦筋長さ"] = "";                                                                                            //下縦筋長さ
                            row["下縦筋本数"] = "";                                                                                            //下縦筋本数
                            row["下縦筋ピッチ"] = "";                                                                                          //下縦筋ピッチ
                            row["他筋１材種"] = "";                                                                                            //他筋１材種
                            row["他筋１径"] = "";                                                                                              //他筋１径
                            row["他筋１長さ"] = "";                                                                                            //他筋１長さ
                            row["他筋１本数"] = "";                                                                                            //他筋１本数
                            row["他筋２材種"] = "";                                                                                            //他筋２材種
                            row["他筋２径"] = "";                                                                                              //他筋２径
                            row["他筋２長さ"] = "";                                                                                            //他筋２長さ
                            row["他筋２本数"] = "";                                                                                            //他筋２本数
                            row["他筋３材種"] = "";                                                                                            //他筋３材種
                            row["他筋３径"] = "";                                                                                              //他筋３径
                            row["他筋３長さ"] = "";                                                                                            //他筋３長さ
                            row["他筋３本数"] = "";                                                                                            //他筋３本数
                            row["他筋４材種"] = "";                                                                                            //他筋４材種
                            row["他筋４径"] = "";                                                                                              //他筋４径
                            row["他筋４長さ"] = "";                                                                                            //他筋４長さ
                            row["他筋４本数"] = "";                                                                                            //他筋４本数
                            row["斜筋定着長さ"] = "";                                                                                          //斜筋定着長さ
                            row["横筋定着長さ"] = "";                                                                                          //横筋定着長さ
                            row["継手長さ"] = "";                                                                                              //継手長さ
                            // Zero here, unlike the DBNull stored for pile rows.
                            row["行色属性"] = 0;                                                                                               //行色属性
                            row["集計外構"] = "";                                                                                              //集計外構
                            dt.Rows.Add(row);
                        }
                        dba.insertDataTable("スリーブリスト", dt);
                    }
                }
            }
            catch (Exception ex)
            {
                // Same logging as the pile list, but with resource text EA002_015.
                var w_msg = string.Format(Properties.Resources.EA002_015, ex.Message);
                LogUtility.AddMsgList("E", w_msg);
            }
        }
    }
}
