/*
 * Reads column data from an ST_BRIDGE XML file into the shared lists held by stbLoadData, in two
 * passes. The first pass turns each RC, S, SRC and CFT section under StbSections into a
 * stbColumnData whose positional _data slots hold sizes, bar strengths, diameters, counts and band
 * data. S, SRC and CFT sections look up their X and Y sizes in _stbSteelData. The second pass
 * turns each StbColumn, StbPost and StbFoundationColumn under StbMembers into a stbColumnObject,
 * using _stbNodesData for heights, length and start point and _stbStoryData for the story code.
 * The steel, node and story lists must therefore be filled before getStbColumn runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace JALTATOR
{
    /// <summary>
    /// Holds the ST_BRIDGE attribute names that getStbColumn reads, as private constants. Every
    /// read goes through stbCommonFunc.GetXMLAttribute with one of these names. Changing a
    /// constant's value changes which XML attribute is read in every section kind and member kind
    /// that uses it, because the same constant is shared by all of them.
    /// </summary>
    class stbColumn : stbBaseData
    {
        //**************************************************
        //  属性名
        //**************************************************
        // 「柱」属性
        private const string ATTRNAME_ID = "id";                        // ID
        /// <summary>
        /// Read from each section into _data[0], and from each placed member into _Object[4], which
        /// is then copied to _Name. The same attribute name serves both passes.
        /// </summary>
        private const string ATTRNAME_NAME = "name";                       // 名前
        /// <summary>
        /// Every section kind reads this from the section element into _data[1]. S and CFT sections
        /// also read it from their StbSecSteelColumn child into _data[53], so one name is looked up
        /// on two different elements.
        /// </summary>
        private const string ATTRNAME_STRENGTH_CONCRETE = "strength_concrete";           // コンクリートの設計基準強度
        /// <summary>
        /// Only the exact, case-sensitive values COLUMN and POST change _partKind. Any other value,
        /// or a missing attribute, leaves whatever Init set.
        /// </summary>
        private const string ATTRNAME_KIND_COLUMN = "kind_column";                   // 柱種別
        /// <summary>
        /// Kept as a raw string in _floor. Posts and foundation columns later copy this text into
        /// their own _Floor by matching their id_section against the section's _secNo.
        /// </summary>
        private const string ATTRNAME_FLOOR = "floor";                         // 上下左右端コード

        // 縦筋（１段目-内側）
        private const string ATTRNAME_STRENGTH_REINFORCEMENT_MAIN = "strength_reinforcement_main";
        /// <summary>
        /// The main bar strength and diameter are each written twice: strength to _data[5] and
        /// _data[17], diameter to _data[6] and _data[18]. The 2nd-main pair follows the same
        /// pattern into 8/9 and 20/21, and the axial pair into 11/12 and 23/24.
        /// </summary>
        private const string ATTRNAME_D_REINFORCEMENT_MAIN = "D_reinforcement_main";
        /// <summary>
        /// The four count_main values are read only from rectangular arrangements. X_1st and Y_1st
        /// are summed as one pair, and X_2nd and Y_2nd as another. Each pair sum is converted to
        /// twice the sum less 4, and then the two results are added.
        /// </summary>
        private const string ATTRNAME_COUNT_MAIN_X_1ST = "count_main_X_1st";
        private const string ATTRNAME_COUNT_MAIN_Y_1ST = "count_main_Y_1st";
        private const string ATTRNAME_COUNT_MAIN_X_2ND = "count_main_X_2nd";
        private const string ATTRNAME_COUNT_MAIN_Y_2ND = "count_main_Y_2nd";
        // 縦筋（１段目-外側）
        private const string ATTRNAME_COUNT_2ND_MAIN_X_1ST = "count_2nd_main_X_1st";
        /// <summary>
        /// These count_2nd_main values go through the same pairwise sum and 2s − 4 conversion as
        /// the count_main values. Their total lands in the sub slots instead: _data[10] for the
        /// top, or _data[22] for the bottom.
        /// </summary>
        private const string ATTRNAME_COUNT_2ND_MAIN_Y_1ST = "count_2nd_main_Y_1st";
        private const string ATTRNAME_COUNT_2ND_MAIN_X_2ND = "count_2nd_main_X_2nd";
        private const string ATTRNAME_COUNT_2ND_MAIN_Y_2ND = "count_2nd_main_Y_2nd";
        // 縦筋（２段目-内側）
        private const string ATTRNAME_STRENGTH_REINFORCEMENT_2ND_MAIN = "strength_reinforcement_2nd_main";
        private const string ATTRNAME_D_REINFORCEMENT_2ND_MAIN = "D_reinforcement_2nd_main";
        // 側縦筋
        private const string ATTRNAME_STRENGTH_REINFORCEMENT_AXIAL = "strength_reinforcement_axial";
        private const string ATTRNAME_D_REINFORCEMENT_AXIAL = "D_reinforcement_axial";
        // FIGURE-外形寸法
        private const string ATTRNAME_DX = "DX";                        // 正方形、長方形-Ｘ方向長さ
        /// <summary>
        /// Only a StbSecRect supplies DY. A StbSecCircle puts its single D attribute into both
        /// _data[3] and _data[4].
        /// </summary>
        private const string ATTRNAME_DY = "DY";                        // 正方形、長方形-Ｙ方向長さ
        // 縦筋（位置種別）
        private const string ATTRNAME_DEPTH = "depth";                  // 深さ位置
        // ST_BARS（鉄筋リスト-位置成分）
        private const string ATTRNAME_POS = "pos";                      // 位置成分
        // ST_BARS-directionAttributes（鉄筋リスト-方向成分）
        private const string ATTRNAME_D = "D";                          // 直径
        // ARR1_COLUMNS-1st（一段目の配筋）
        private const string ATTRNAME_COUNT = "count";                  // 本数
        // ARR1_COLUMNS-directionAttributes（方向依存）
        private const string ATTRNAME_COUNT_MAIN = "count_main";        // 本数
        // ARR2_COLUMNS-Axial（軸芯上の配筋）
        private const string ATTRNAME_COUNT_AXIAL = "count_axial";      // 本数
        // 帯筋
        private const string ATTRNAME_STRENGTH_REINFORCEMENT_BAND = "strength_reinforcement_band";
        /// <summary>
        /// The band diameter, like its strength, is read from the section element into _data[30].
        /// The band pitch and count attributes below come from the arrangement child element
        /// instead.
        /// </summary>
        private const string ATTRNAME_D_REINFORCEMENT_BAND = "D_reinforcement_band";
        /// <summary>
        /// Copied as text into _data[31], with no parsing or range check. The value comes from
        /// whichever arrangement element is processed last.
        /// </summary>
        private const string ATTRNAME_PITCH_BAND = "pitch_band";
        /// <summary>
        /// Band counts per direction go unparsed into _data[32] for X and _data[33] for Y. They are
        /// overwritten by each later arrangement element.
        /// </summary>
        private const string ATTRNAME_COUNT_BAND_DIR_X = "count_band_dir_X";
        private const string ATTRNAME_COUNT_BAND_DIR_Y = "count_band_dir_Y";
        /// <summary>
        /// pitch_bar_spacing and the two count_band_spacing values fill _data[41], _data[42] and
        /// _data[43] as raw text. As with the other band values, the last arrangement element read
        /// wins.
        /// </summary>
        private const string ATTRNAME_PITCH_BAR_SPACING = "pitch_bar_spacing";
        private const string ATTRNAME_COUNT_BAND_SPACING_X = "count_band_spacing_X";
        private const string ATTRNAME_COUNT_BAND_SPACING_Y = "count_band_spacing_Y";
        // SRCまたはCFT
        private const string ATTRNAME_SHAPE = "shape";                  // 形状（形鋼コード）
        /// <summary>
        /// Read into _data[56] only for S and CFT sections. SRC sections read just the shape code
        /// from their steel child.
        /// </summary>
        private const string ATTRNAME_STRENGTH_MAIN = "strength_main";  // 材料強度コード
        // 「軸」属性
        private const string ATTRNAME_IDNODE_BOTTOM = "idNode_bottom";  // 下端ノードID
        /// <summary>
        /// The bottom and top node IDs are kept as text in _Object[5] and _Object[6]. They are also
        /// parsed as integers to look up node heights for the story code, the length and the start
        /// point.
        /// </summary>
        private const string ATTRNAME_IDNODE_TOP = "idNode_top";        // 上端ノードID
        private const string ATTRNAME_ROTATE = "rotate";                // 回転角
        /// <summary>
        /// Kept in _Object[8] for every member kind. For posts and foundation columns it is also
        /// parsed and compared with the _secNo of each loaded section to find the floor text.
        /// </summary>
        private const string ATTRNAME_IDSECTION = "id_section";         // 配列断面リストID
        /// <summary>
        /// offset_X and offset_Y are stored in _Object[9] and _Object[10]. For posts and foundation
        /// columns they are also the values added to the bottom node's X and Y to form the start
        /// point.
        /// </summary>
        private const string ATTRNAME_OFFSET_X = "offset_X";            // 断面中心Ｘ方向偏心
        private const string ATTRNAME_OFFSET_Y = "offset_Y";
        /// <summary>
        /// offset_bottom_X, _Y and _Z fill _Object[33] to _Object[35]. Only for StbColumn are they
        /// added to the bottom node's X, Y and Z to form the start point in _Object[30] to
        /// _Object[32].
        /// </summary>
        private const string ATTRNAME_OFFSET_BOTTOM_X = "offset_bottom_X";// 始端部節点から主材Ｘ方向偏心
        private const string ATTRNAME_OFFSET_BOTTOM_Y = "offset_bottom_Y";
        private const string ATTRNAME_OFFSET_BOTTOM_Z = "offset_bottom_Z";
        /// <summary>
        /// The top offsets are stored in _Object[36] to _Object[38] and take no part in any
        /// calculation in this method.
        /// </summary>
        private const string ATTRNAME_OFFSET_TOP_X = "offset_top_X";    // 終端部節点から主材Ｘ方向偏心
        private const string ATTRNAME_OFFSET_TOP_Y = "offset_top_Y";
        private const string ATTRNAME_OFFSET_TOP_Z = "offset_top_Z";
        /// <summary>
        /// The joint names, joint kinds and joint ID lists are copied unparsed into _Object[39] to
        /// _Object[44], for all three member kinds alike.
        /// </summary>
        private const string ATTRNAME_JOINT_TOP = "joint_top";          // 上部ジョイント
        private const string ATTRNAME_JOINT_BOTTOM = "joint_bottom";    // 下部ジョイント
        private const string ATTRNAME_KIND_JOINT_TOP = "kind_joint_top";  // 上部ジョイント種別
        private const string ATTRNAME_KIND_JOINT_BOTTOM = "kind_joint_bottom"; // 下部ジョイント種別
        private const string ATTRNAME_JOINT_ID_TOP = "joint_id_top";    // 上部ジョイントＩＤ
        private const string ATTRNAME_JOINT_ID_BOTTOM = "joint_id_bottom"; // 下部ジョイントＩＤ

        //**************************************************
        //  処理
        //**************************************************
        public bool getStbColumn(string stbFilePath)
        {
            // bRet is set to true only at the end and is never cleared, so the method returns true
            // whenever it finishes. A missing or malformed file makes XDocument.Load throw, and
            // nothing here catches that. getStr is a scratch buffer reused for every attribute
            // read.
            bool bRet = false;
            string getStr = "";
            // iLine is reset to 1 before each section kind and again before the member pass. In
            // the member pass it becomes _Object[3], and it is not reset between columns, posts
            // and foundation columns. So with 3 columns, the first post gets 4.
            int iLine = 1;

            // Only a root element named ST_BRIDGE is read. Any other root makes Element return
            // null, and the method then returns true without adding anything.
            XElement elementRoot = XDocument.Load(stbFilePath).Element("ST_BRIDGE");
            if (elementRoot != null)
            {
                // Elements returns an empty sequence, not null, so this test always passes. With
                // no StbModel element, the section and member loops simply find nothing to visit.
                IEnumerable<XElement> _ElementsApp = elementRoot.Elements("StbModel");
                if (_ElementsApp != null)
                {
                    // (1.2) 断面リスト
                    IEnumerable<XElement> _ElementsSections = _ElementsApp.Elements("StbSections");

                    // (1.2.1) 「柱」ＣＯＬＵＴＭＮ属性
                    foreach (XElement _ElementsColumnRc in _ElementsSections.Elements("StbSecColumn_RC"))
                    {
                        // Each RC section builds a fresh stbColumnData. Init runs before any slot
                        // is written, so every slot the branches below skip keeps whatever Init
                        // put there.
                        stbLoadData.stbColumnData newData = new stbLoadData.stbColumnData();
                        newData.Init();
                        XElement itemElement = _ElementsColumnRc;

                        // 線材ID
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_ID);
                        // A missing or non-numeric id gives _columnID 0. The same id text is
                        // parsed again at the end of the section into _secNo, so both fields
                        // always hold the same number.
                        if (!int.TryParse(getStr, out newData._columnID)) newData._columnID = 0;

                        // 部材種別
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_KIND_COLUMN);
                        // The comparison is exact, so values such as column or Post leave
                        // _partKind as Init set it.
                        if (getStr == "COLUMN") newData._partKind = (int)enumPartKind.Column;
                        else if (getStr == "POST") newData._partKind = (int)enumPartKind.Post;

                        // フロア
                        newData._floor = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_FLOOR);

                        // 部材名称
                        newData._data[0] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_NAME);
                        // コンクリートの設計基準強度
                        newData._data[1] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_CONCRETE);

                        // FIGURE-外形寸法
                        bool circleFlag = false;
                        // The figure decides the shape code in _data[2]. A StbSecRect gives 1,
                        // with DX and DY as the sizes; otherwise a StbSecCircle gives 2, with D in
                        // both size slots. With neither child, _data[2] to _data[4] keep their
                        // Init values and circleFlag stays false, so the rectangular arrangement
                        // names are searched below.
                        XElement _ElementFigure = _ElementsColumnRc.Element("StbSecFigure");
                        if (_ElementFigure != null)
                        {
                            // StbSecRect
                            XElement _ElementRect = _ElementFigure.Element("StbSecRect");
                            // The rectangle is checked first, so if a figure holds both a
                            // StbSecRect and a StbSecCircle, the circle is ignored and circleFlag
                            // stays false.
                            if (_ElementRect != null)
                            {
                                // Ｘ方向長さ
                                newData._data[3] = stbCommonFunc.GetXMLAttribute(_ElementRect, ATTRNAME_DX);
                                // Ｙ方向長さ
                                newData._data[4] = stbCommonFunc.GetXMLAttribute(_ElementRect, ATTRNAME_DY);
                                // 断面形状"長方形"
                                newData._data[2] = "1";
                            }
                            else
                            {
                                // StbSecCircle
                                XElement _ElementCircle = _ElementFigure.Element("StbSecCircle");
                                if (_ElementCircle != null)
                                {
                                    // The diameter fills both the X and the Y size slot, so both
                                    // hold the same text. For example, D = 800 gives 800 in
                                    // _data[3] and 800 in _data[4].
                                    newData._data[3] = stbCommonFunc.GetXMLAttribute(_ElementCircle, ATTRNAME_D);
                                    newData._data[4] = stbCommonFunc.GetXMLAttribute(_ElementCircle, ATTRNAME_D);
                                    // 断面形状"円形"
                                    newData._data[2] = "2";
                                    // circleFlag selects which arrangement element names are
                                    // searched below. When false, the StbSecRect_Column names are
                                    // used; when true, the StbSecCircle_Column names. Arrangements
                                    // of the other shape are never read.
                                    circleFlag = true;
                                }
                            }
                        }

                        // 材料強度（縦筋（１段目-内側））
                        newData._data[5] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_MAIN);
                        // 径（縦筋（１段目-内側））
                        newData._data[6] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_MAIN);
                        // 材料強度（縦筋（２段目-内側））
                        newData._data[8] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_2ND_MAIN);
                        // 径（縦筋（２段目-内側））
                        newData._data[9] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_2ND_MAIN);
                        // 材料強度（側縦筋）
                        newData._data[11] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_AXIAL);
                        // 径（側縦筋）
                        newData._data[12] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_AXIAL);
                        // 材料強度（縦筋（１段目-外側））
                        newData._data[17] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_MAIN);
                        // 径（縦筋（１段目−外側）
                        newData._data[18] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_MAIN);
                        // 材料強度（縦筋（２段目-外側））
                        newData._data[20] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_2ND_MAIN);
                        // 径（縦筋（２段目−外側）
                        newData._data[21] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_2ND_MAIN);
                        // 材料強度（軸芯上の配筋）
                        newData._data[23] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_AXIAL);
                        // 径（軸芯上の配筋）
                        newData._data[24] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_AXIAL);

                        // 材料強度（帯筋）
                        newData._data[29] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_BAND);
                        // 径（帯筋）
                        newData._data[30] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_BAND);

                        // 「柱・帯筋」属性
                        IEnumerable<XElement> _PillerElements = _ElementsColumnRc.Elements("StbSecBar_Arrangement");
                        // Elements never yields null, so this test always passes. When
                        // StbSecBar_Arrangement is absent, the loops below find no children, and
                        // the count, band and bottom slots keep their Init values.
                        if (_PillerElements != null)
                        {
                            // The Same and Not_Same loops both run, in that order, and every
                            // element writes into the same slots. When several arrangement
                            // elements exist, the last one read decides the band values and every
                            // slot it writes.
                            if (!circleFlag)
                            {
                                // A Same arrangement describes the whole column with one set of
                                // bars. So it fills only the top slots 7, 10 and 13, and clears
                                // the bottom slots 19, 22 and 25.
                                foreach (XElement _elementRectSame in _PillerElements.Elements("StbSecRect_Column_Same"))
                                {
                                    // main_TOP

                                    int iCount = 0;
                                    // iTmp1 collects the first-row pair and iTmp2 the second-row
                                    // pair. Both start at 0 for each element, so totals never leak
                                    // from one element to the next.
                                    int iTmp1 = 0;
                                    int iTmp2 = 0;

                                    // 本数−１段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_MAIN_X_1ST);
                                    // When the attribute is missing or not an integer, TryParse
                                    // fails and the fallback sets iCount to 0. That count then
                                    // adds nothing to the pair sum.
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_MAIN_Y_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    // A positive pair sum s becomes 2s − 4. With count_main_X_1st
                                    // = 4 and count_main_Y_1st = 3, the sum is 7 and the result is
                                    // 10. A sum of 0 stays 0. A sum of 1 gives −2, which is then
                                    // added to the second row unchanged.
                                    if (iTmp1 > 0) iTmp1 = iTmp1 * 2 - 4;
                                    // 本数――２段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_MAIN_X_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_MAIN_Y_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    // The second row follows the same rule. With X_2nd = 2 and
                                    // Y_2nd = 2, the sum 4 stays 4, so together with a first-row
                                    // 10 the main total is 14.
                                    if (iTmp2 > 0) iTmp2 = iTmp2 * 2 - 4;

                                    iCount = iTmp1 + iTmp2;
                                    getStr = "";
                                    // Only a positive total is written as digits. A total of 0 or
                                    // less becomes an empty string, so a section with no main
                                    // counts leaves _data[7] blank rather than holding 0.
                                    if (iCount > 0) getStr = iCount.ToString();
                                    newData._data[7] = getStr;

                                    // sub_TOP

                                    // 本数−１段目
                                    iCount = 0;
                                    // The counters are reset so the sub total starts from zero and
                                    // does not depend on the main total just written.
                                    iTmp1 = 0;
                                    iTmp2 = 0;
                                    // 1st_X_開始点
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_2ND_MAIN_X_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;
                                    // 1st_Y_開始点
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_2ND_MAIN_Y_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    // The same 2s − 4 rule applies as for the main bars.
                                    // count_2nd_main_X_1st = 3 and Y_1st = 3 sum to 6, which
                                    // becomes 8.
                                    if (iTmp1 > 0) iTmp1 = iTmp1 * 2 - 4;

                                    // 本数－２段目
                                    // 2nd_X_開始点
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_2ND_MAIN_X_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;
                                    // 2nd_Y_開始点
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_2ND_MAIN_Y_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    if (iTmp2 > 0) iTmp2 = iTmp2 * 2 - 4;

                                    iCount = iTmp1 + iTmp2;
                                    getStr = "";
                                    if (iCount > 0) getStr = iCount.ToString();
                                    // Written to the top sub slot. As with _data[7], a total of
                                    // zero or less leaves it empty.
                                    newData._data[10] = getStr;

                                    // Axial

                                    // 本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_AXIAL);
                                    // The axial count is copied as text without parsing, so any
                                    // value, including an empty one, goes straight into _data[13].
                                    newData._data[13] = getStr;

                                    // main_BOT
                                    newData._data[19] = "";

                                    // sub_BOT
                                    newData._data[22] = "";

                                    // Axial
                                    newData._data[25] = "";

                                    // 帯筋

                                    // 間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_PITCH_BAND);
                                    // Band data comes from the arrangement element, not from the
                                    // section. Each Same element overwrites _data[31] to _data[33]
                                    // and _data[41] to _data[43].
                                    newData._data[31] = getStr;

                                    // Ｘ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_BAND_DIR_X);
                                    newData._data[32] = getStr;

                                    // Ｙ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_BAND_DIR_Y);
                                    newData._data[33] = getStr;

                                    // (帯筋の)間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_PITCH_BAR_SPACING);
                                    newData._data[41] = getStr;

                                    // (帯筋の)本数Ｘ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_BAND_SPACING_X);
                                    newData._data[42] = getStr;

                                    // (帯筋の)本数Ｙ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_BAND_SPACING_Y);
                                    newData._data[43] = getStr;
                                }

                                // A Not_Same arrangement describes one end of the column per
                                // element, chosen by its pos attribute. Two elements, one with TOP
                                // and one without, together fill both the top and the bottom
                                // slots.
                                foreach (XElement _elementRectNotSame in _PillerElements.Elements("StbSecRect_Column_Not_Same"))
                                {
                                    int iCount = 0;
                                    int iTmp1 = 0;
                                    int iTmp2 = 0;
                                    bool bAtTop = false;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_POS);
                                    // Any pos that contains TOP anywhere in its text, compared
                                    // case-sensitively, selects the top slots. Every other value,
                                    // including an empty one, selects the bottom slots.
                                    if (getStr.IndexOf("TOP") >= 0) bAtTop = true;

                                    // main_TOP

                                    iTmp1 = 0;
                                    iTmp2 = 0;
                                    // iResult holds each row total before it is routed to a top or
                                    // bottom slot. It is reset together with the row counters
                                    // before the sub bars are summed.
                                    int iResult = 0;

                                    // 本数－１段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_MAIN_X_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_MAIN_Y_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    if (iTmp1 > 0) iTmp1 = iTmp1 * 2 - 4;

                                    // 本数ー２段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_MAIN_X_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_MAIN_Y_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    if (iTmp2 > 0) iTmp2 = iTmp2 * 2 - 4;

                                    // Both ends use the same 2s − 4 totals. A TOP element writes
                                    // its main total into _data[7]; any other element writes it
                                    // into _data[19]. As in the Same case, a total of zero or less
                                    // becomes an empty string.
                                    iResult = iTmp1 + iTmp2;
                                    getStr = "";
                                    if (iResult > 0) getStr = iResult.ToString();
                                    if (bAtTop)
                                        newData._data[7] = getStr;
                                    else
                                        newData._data[19] = getStr;

                                    // sub_TOP
                                    iCount = 0;
                                    iTmp1 = 0;
                                    iTmp2 = 0;
                                    iResult = 0;

                                    // 本数－１段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_2ND_MAIN_X_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_2ND_MAIN_Y_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    if (iTmp1 > 0) iTmp1 = iTmp1 * 2 - 4;

                                    // 本数－２段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_2ND_MAIN_X_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_2ND_MAIN_Y_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    if (iTmp2 > 0) iTmp2 = iTmp2 * 2 - 4;

                                    // The sub total is routed the same way: to _data[10] for a TOP
                                    // element and to _data[22] otherwise. A total of zero or less
                                    // is again stored as empty.
                                    iResult = iTmp1 + iTmp2;
                                    getStr = "";
                                    if (iResult > 0) getStr = iResult.ToString();
                                    if (bAtTop)
                                        newData._data[10] = getStr;
                                    else
                                        newData._data[22] = getStr;

                                    // Axial
                                    if (bAtTop)
                                        newData._data[13] = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_AXIAL);
                                    else
                                        newData._data[25] = "";

                                    // 帯筋

                                    // 間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_PITCH_BAND);
                                    // A bottom element clears _data[25] instead of reading its
                                    // count_axial, so in the rectangular case only a TOP element
                                    // supplies the axial count. Band values from the later element
                                    // of a top/bottom pair replace those of the earlier one.
                                    newData._data[31] = getStr;

                                    // Ｘ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_BAND_DIR_X);
                                    newData._data[32] = getStr;

                                    // Ｙ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_BAND_DIR_Y);
                                    newData._data[33] = getStr;

                                    // (帯筋の)間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_PITCH_BAR_SPACING);
                                    newData._data[41] = getStr;

                                    // (帯筋の)本数Ｘ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_BAND_SPACING_X);
                                    newData._data[42] = getStr;

                                    // (帯筋の)本数Ｙ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_BAND_SPACING_Y);
                                    newData._data[43] = getStr;
                                }
                            }
                            else
                            {
                                // A circular Same arrangement uses a single count_main instead of
                                // per-direction counts. Its text goes straight into _data[7] with
                                // no 2s − 4 conversion. The sub slot is cleared, because circular
                                // arrangements have no second-row count here, and the bottom slots
                                // are cleared as well.
                                foreach (XElement _elementCircleSame in _PillerElements.Elements("StbSecCircle_Column_Same"))
                                {
                                    // main_TOP
                                    newData._data[7] = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_MAIN);
                                    // sub_TOP
                                    newData._data[10] = "";
                                    // Axial
                                    newData._data[13] = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_AXIAL);
                                    // main_BOT
                                    newData._data[19] = "";
                                    // sub_BOT
                                    newData._data[22] = "";
                                    // Axial
                                    newData._data[25] = "";

                                    // 帯筋

                                    // 間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_PITCH_BAND);
                                    newData._data[31] = getStr;

                                    // Ｘ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_BAND_DIR_X);
                                    newData._data[32] = getStr;

                                    // Ｙ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_BAND_DIR_Y);
                                    newData._data[33] = getStr;

                                    // (帯筋の)間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_PITCH_BAR_SPACING);
                                    newData._data[41] = getStr;

                                    // (帯筋の)本数Ｘ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_BAND_SPACING_X);
                                    newData._data[42] = getStr;

                                    // (帯筋の)本数Ｙ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_BAND_SPACING_Y);
                                    newData._data[43] = getStr;
                                }

                                foreach (XElement _elementCircleNotSame in _PillerElements.Elements("StbSecCircle_Column_Not_Same"))
                                {
                                    bool bAtTop = false;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_POS);
                                    // The same TOP test as in the rectangular case decides which
                                    // end this element fills.
                                    if (getStr.IndexOf("TOP") >= 0) bAtTop = true;

                                    // Unlike the rectangular Not_Same case, a bottom element here
                                    // does read its count_axial, into _data[25]. The sub slot of
                                    // whichever end is written is cleared. The other end's slots
                                    // are left as they were.
                                    if (bAtTop)
                                    {
                                        // main_TOP
                                        newData._data[7] = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_MAIN);
                                        // sub_TOP
                                        newData._data[10] = "";
                                        // Axial
                                        newData._data[13] = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_AXIAL);

                                    }
                                    else
                                    {
                                        // main_BOT
                                        newData._data[19] = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_MAIN);
                                        // sub_BOT
                                        newData._data[22] = "";
                                        // Axial
                                        newData._data[25] = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_AXIAL);
                                    }

                                    // 帯筋

                                    // 間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_PITCH_BAND);
                                    // Band values are read from both top and bottom elements. With
                                    // a TOP element followed by a bottom one, the bottom element's
                                    // pitch ends up in _data[31].
                                    newData._data[31] = getStr;

                                    // Ｘ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_BAND_DIR_X);
                                    newData._data[32] = getStr;

                                    // Ｙ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_BAND_DIR_Y);
                                    newData._data[33] = getStr;

                                    // (帯筋の)間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_PITCH_BAR_SPACING);
                                    newData._data[41] = getStr;

                                    // (帯筋の)本数Ｘ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_BAND_SPACING_X);
                                    newData._data[42] = getStr;

                                    // (帯筋の)本数Ｙ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_BAND_SPACING_Y);
                                    newData._data[43] = getStr;
                                }
                            }
                        }

                        // The section kind is stored both in _data[52] and in _columnAttr. _secNo
                        // comes from the same id attribute as _columnID, and posts and foundation
                        // columns later match their id_section against it.
                        newData._data[52] = "RC";
                        newData._columnAttr = "RC";
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_ID);
                        if (!int.TryParse(getStr, out newData._secNo)) newData._secNo = 0;
                        iLine++;
                        // Entries are appended to the shared list. This method never clears that
                        // list, so each call adds to whatever is already there.
                        stbLoadData._stbColumnData.Add(newData);
                    }

                    // (1.2.2) 「柱」ＳＴＥＥＬ属性
                    iLine = 1;
                    // Steel sections have no figure and no bar arrangement. Their X and Y sizes
                    // come only from the matching entry in the steel shape list.
                    foreach (XElement _ElementColumnS in _ElementsSections.Elements("StbSecColumn_S"))
                    {
                        stbLoadData.stbColumnData newData = new stbLoadData.stbColumnData();
                        newData.Init();
                        XElement itemElement = _ElementColumnS;

                        // 線材ID
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_ID);
                        if (!int.TryParse(getStr, out newData._columnID)) newData._columnID = 0;

                        // 部材種別
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_KIND_COLUMN);
                        if (getStr == "COLUMN") newData._partKind = (int)enumPartKind.Column;
                        else if (getStr == "POST") newData._partKind = (int)enumPartKind.Post;

                        // フロア
                        newData._floor = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_FLOOR);

                        // 部材名称
                        newData._data[0] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_NAME);
                        // コンクリートの設計基準強度
                        newData._data[1] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_CONCRETE);

                        // 形状
                        XElement _ElementSteelColumn = _ElementColumnS.Element("StbSecSteelColumn");
                        // _data[53] reads strength_concrete from the steel child, not from the
                        // section as _data[1] does. Without a StbSecSteelColumn child, _data[53],
                        // _data[54] and _data[56] keep their Init values.
                        if (_ElementSteelColumn != null)
                        {
                            // 材料強度コード
                            newData._data[53] = stbCommonFunc.GetXMLAttribute(_ElementSteelColumn, ATTRNAME_STRENGTH_CONCRETE);
                            // 形状（形鋼コ−ド）
                            newData._data[54] = stbCommonFunc.GetXMLAttribute(_ElementSteelColumn, ATTRNAME_SHAPE);
                            // 材料強度コード
                            newData._data[56] = stbCommonFunc.GetXMLAttribute(_ElementSteelColumn, ATTRNAME_STRENGTH_MAIN);
                        }

                        newData._data[52] = "S";
                        newData._columnAttr = "S";
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_ID);
                        if (!int.TryParse(getStr, out newData._secNo)) newData._secNo = 0;

                        // This is a linear search of _stbSteelData for an entry whose _data[1]
                        // equals the shape code in _data[54]. The first match supplies the sizes.
                        // With no match, or an empty steel list, _data[3] and _data[4] keep
                        // whatever Init set. So _stbSteelData must be loaded before this method
                        // runs.
                        for (int j = 0; j < stbLoadData._stbSteelData.Count(); j++)
                        {
                            if (newData._data[54] == stbLoadData._stbSteelData[j]._data[1])
                            {
                                 // The steel entry's slot 5 feeds the X size _data[3], and its
                                 // slot 4 feeds the Y size _data[4].
                                 newData._data[3] = stbLoadData._stbSteelData[j]._data[5];
                                 newData._data[4] = stbLoadData._stbSteelData[j]._data[4];
                                 break;
                            }
                        }

                        iLine++;
                        // Appended to the same list as the RC sections, so a section's kind can
                        // only be told from _columnAttr or _data[52].
                        stbLoadData._stbColumnData.Add(newData);
                    }

                    // (1.2.3) 「柱」ＳＲＣ属性
                    iLine = 1;
                    // SRC sections are read like RC ones, with figure, bar strengths and
                    // arrangements. They then take a steel shape code, as S sections do.
                    foreach (XElement _ElementColumnSrc in _ElementsSections.Elements("StbSecColumn_SRC"))
                    {
                        stbLoadData.stbColumnData newData = new stbLoadData.stbColumnData();
                        newData.Init();
                        XElement itemElement = _ElementColumnSrc;

                        // 線材ID
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_ID);
                        if (!int.TryParse(getStr, out newData._columnID)) newData._columnID = 0;

                        // 部材種別
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_KIND_COLUMN);
                        if (getStr == "COLUMN") newData._partKind = (int)enumPartKind.Column;
                        else if (getStr == "POST") newData._partKind = (int)enumPartKind.Post;

                        // フロア
                        newData._floor = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_FLOOR);

                        // 部材名称
                        newData._data[0] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_NAME);
                        // コンクリートの設計基準強度
                        newData._data[1] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_CONCRETE);

                        // FIGURE-外形寸法
                        bool circleFlag = false;
                        // The figure is handled exactly as for RC: a rectangle gives code 1 with
                        // DX and DY, and a circle gives code 2 with D in both slots. These sizes
                        // can still be replaced by the steel lookup further down.
                        XElement _ElementFigure = _ElementColumnSrc.Element("StbSecFigure");
                        if (_ElementFigure != null)
                        {
                            // StbSecRect
                            XElement _ElementRect = _ElementFigure.Element("StbSecRect");
                            if (_ElementRect != null)
                            {
                                // Ｘ方向長さ
                                newData._data[3] = stbCommonFunc.GetXMLAttribute(_ElementRect, ATTRNAME_DX);
                                // Ｙ方向長さ
                                newData._data[4] = stbCommonFunc.GetXMLAttribute(_ElementRect, ATTRNAME_DY);
                                // 断面形状"長方形"
                                newData._data[2] = "1";
                            }
                            else
                            {
                                // StbSecCircle
                                XElement _ElementCircle = _ElementFigure.Element("StbSecCircle");
                                if (_ElementCircle != null)
                                {
                                    newData._data[3] = stbCommonFunc.GetXMLAttribute(_ElementCircle, ATTRNAME_D);
                                    newData._data[4] = stbCommonFunc.GetXMLAttribute(_ElementCircle, ATTRNAME_D);
                                    // 断面形状"円形"
                                    newData._data[2] = "2";
                                    circleFlag = true;
                                }
                            }
                        }

                        // 材料強度（縦筋（１段目-内側））
                        newData._data[5] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_MAIN);
                        // 径（縦筋（１段目-内側））
                        newData._data[6] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_MAIN);
                        // 材料強度（縦筋（２段目-内側））
                        newData._data[8] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_2ND_MAIN);
                        // 径（縦筋（２段目-内側））
                        newData._data[9] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_2ND_MAIN);
                        // 材料強度（側縦筋）
                        newData._data[11] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_AXIAL);
                        // 径（側縦筋）
                        newData._data[12] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_AXIAL);
                        // 材料強度（縦筋（１段目-外側））
                        newData._data[17] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_MAIN);
                        // 径（縦筋（１段目−外側）
                        newData._data[18] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_MAIN);
                        // 材料強度（縦筋（２段目-外側））
                        newData._data[20] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_2ND_MAIN);
                        // 径（縦筋（２段目−外側）
                        newData._data[21] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_2ND_MAIN);
                        // 材料強度（軸芯上の配筋）
                        newData._data[23] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_AXIAL);
                        // 径（軸芯上の配筋）
                        newData._data[24] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_AXIAL);
                        // 材料強度（帯筋）
                        newData._data[29] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_REINFORCEMENT_BAND);
                        // 径（帯筋）
                        newData._data[30] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_D_REINFORCEMENT_BAND);

                        // 「柱・帯筋」属性
                        IEnumerable<XElement> _PillerElements = _ElementColumnSrc.Elements("StbSecBar_Arrangement");
                        if (_PillerElements != null)
                        {
                            // circleFlag again selects the rectangular or the circular arrangement
                            // names. The Same loop and then the Not_Same loop both run over the
                            // same slots.
                            if (!circleFlag)
                            {
                                foreach (XElement _elementRectSame in _PillerElements.Elements("StbSecRect_Column_Same"))
                                {
                                    // main_TOP

                                    int iCount = 0;
                                    int iTmp1 = 0;
                                    int iTmp2 = 0;

                                    // 本数－１段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_MAIN_X_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_MAIN_Y_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    // The same 2s − 4 rule applies. For example, count_main_X_1st
                                    // = 5 and Y_1st = 5 give 10, then 16.
                                    if (iTmp1 > 0) iTmp1 = iTmp1 * 2 - 4;

                                    // 本数−２段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_MAIN_X_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_MAIN_Y_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    if (iTmp2 > 0) iTmp2 = iTmp2 * 2 - 4;

                                    iCount = iTmp1 + iTmp2;
                                    // Unlike the RC branch, the total is written even when it is 0
                                    // or negative. An arrangement with no main counts therefore
                                    // stores 0 here, not an empty string.
                                    newData._data[7] = iCount.ToString();

                                    // sub_TOP

                                    iCount = 0;
                                    iTmp1 = 0;
                                    iTmp2 = 0;

                                    // 本数－１段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_2ND_MAIN_X_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_2ND_MAIN_Y_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    if (iTmp1 > 0) iTmp1 = iTmp1 * 2 - 4;

                                    // 本数－２段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_2ND_MAIN_X_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_2ND_MAIN_Y_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    if (iTmp2 > 0) iTmp2 = iTmp2 * 2 - 4;

                                    iCount = iTmp1 + iTmp2;
                                    // The sub total is likewise written as digits whatever its
                                    // sign. With no second-main counts, _data[10] holds 0.
                                    newData._data[10] = iCount.ToString();

                                    // Axial
                                    // 本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_AXIAL);
                                    // The axial count is copied as raw text into the top axial
                                    // slot. The bottom slots 19, 22 and 25 are cleared below.
                                    newData._data[13] = getStr;

                                    // main_BOT
                                    newData._data[19] = "";

                                    // sub_BOT
                                    newData._data[22] = "";

                                    // Axial
                                    newData._data[25] = "";

                                    // 帯筋

                                    // 間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_PITCH_BAND);
                                    newData._data[31] = getStr;

                                    // Ｘ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_BAND_DIR_X);
                                    newData._data[32] = getStr;

                                    // Ｙ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_BAND_DIR_Y);
                                    newData._data[33] = getStr;

                                    // (帯筋の)間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_PITCH_BAR_SPACING);
                                    newData._data[41] = getStr;

                                    // (帯筋の)本数Ｘ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_BAND_SPACING_X);
                                    newData._data[42] = getStr;

                                    // (帯筋の)本数Ｙ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectSame, ATTRNAME_COUNT_BAND_SPACING_Y);
                                    newData._data[43] = getStr;
                                }

                                // The SRC Not_Same handling matches RC's: the pos text picks the
                                // end, and the band values are overwritten by each element.
                                foreach (XElement _elementRectNotSame in _PillerElements.Elements("StbSecRect_Column_Not_Same"))
                                {
                                    int iCount = 0;
                                    int iTmp1 = 0;
                                    int iTmp2 = 0;
                                    int iResult = 0;
                                    bool bAtTop = false;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_POS);
                                    // A pos that contains TOP routes this element to the top slots
                                    // 7, 10 and 13. Any other value routes it to the bottom slots
                                    // 19, 22 and 25.
                                    if (getStr.IndexOf("TOP") >= 0) bAtTop = true;

                                    // main_TOP

                                    iCount = 0;
                                    iTmp1 = 0;
                                    iTmp2 = 0;

                                    // 本数－１段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_MAIN_X_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_MAIN_Y_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    if (iTmp1 > 0) iTmp1 = iTmp1 * 2 - 4;

                                    // 本数−２段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_MAIN_X_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_MAIN_Y_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    if (iTmp2 > 0) iTmp2 = iTmp2 * 2 - 4;

                                    // As in the SRC Same case, the total goes in as digits even
                                    // when it is zero or negative. It is routed to _data[7] for a
                                    // top element and to _data[19] otherwise.
                                    iResult = iTmp1 + iTmp2;
                                    if (bAtTop)
                                        newData._data[7] = iResult.ToString();
                                    else
                                        newData._data[19] = iResult.ToString();

                                    // sub_TOP
                                    iCount = 0;
                                    iTmp1 = 0;
                                    iTmp2 = 0;
                                    iResult = 0;

                                    // 本数－１段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_2ND_MAIN_X_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_2ND_MAIN_Y_1ST);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp1 += iCount;

                                    if (iTmp1 > 0) iTmp1 = iTmp1 * 2 - 4;

                                    // 本数－２段目
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_2ND_MAIN_X_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_2ND_MAIN_Y_2ND);
                                    if (!int.TryParse(getStr, out iCount)) iCount = 0;
                                    iTmp2 += iCount;

                                    if (iTmp2 > 0) iTmp2 = iTmp2 * 2 - 4;

                                    // Routed to _data[10] or _data[22]. As with the main total, 0
                                    // is stored as 0.
                                    iResult = iTmp1 + iTmp2;
                                    if (bAtTop)
                                        newData._data[10] = iResult.ToString();
                                    else
                                        newData._data[22] = iResult.ToString();

                                    // Axial
                                    if (bAtTop)
                                        newData._data[13] = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_AXIAL);
                                    else
                                        newData._data[25] = "";

                                    // 帯筋

                                    // 間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_PITCH_BAND);
                                    newData._data[31] = getStr;

                                    // Ｘ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_BAND_DIR_X);
                                    newData._data[32] = getStr;

                                    // Ｙ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_BAND_DIR_Y);
                                    newData._data[33] = getStr;

                                    // (帯筋の)間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_PITCH_BAR_SPACING);
                                    newData._data[41] = getStr;

                                    // (帯筋の)本数Ｘ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_BAND_SPACING_X);
                                    newData._data[42] = getStr;

                                    // (帯筋の)本数Ｙ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementRectNotSame, ATTRNAME_COUNT_BAND_SPACING_Y);
                                    newData._data[43] = getStr;
                                }
                            }
                            else
                            {
                                // Circular SRC arrangements copy count_main and count_axial as raw
                                // text into the top slots and clear the others, just as for RC.
                                foreach (XElement _elementCircleSame in _PillerElements.Elements("StbSecCircle_Column_Same"))
                                {
                                    // main_TOP
                                    newData._data[7] = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_MAIN);
                                    // sub_TOP
                                    newData._data[10] = "";
                                    // Axial
                                    newData._data[13] = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_AXIAL);
                                    // main_BOT
                                    newData._data[19] = "";
                                    // sub_BOT
                                    newData._data[22] = "";
                                    // Axial
                                    newData._data[25] = "";

                                    // 帯筋

                                    // 間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_PITCH_BAND);
                                    newData._data[31] = getStr;

                                    // Ｘ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_BAND_DIR_X);
                                    newData._data[32] = getStr;

                                    // Ｙ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_BAND_DIR_Y);
                                    newData._data[33] = getStr;

                                    // (帯筋の)間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_PITCH_BAR_SPACING);
                                    newData._data[41] = getStr;

                                    // (帯筋の)本数Ｘ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_BAND_SPACING_X);
                                    newData._data[42] = getStr;

                                    // (帯筋の)本数Ｙ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleSame, ATTRNAME_COUNT_BAND_SPACING_Y);
                                    newData._data[43] = getStr;
                                }

                                foreach (XElement _elementCircleNotSame in _PillerElements.Elements("StbSecCircle_Column_Not_Same"))
                                {
                                    // TOP/BOT判断
                                    bool bAtTop = false;
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_POS);
                                    // The same substring test on pos decides the end this element
                                    // describes.
                                    if (getStr.IndexOf("TOP") >= 0) bAtTop = true;

                                    // A top element fills _data[7] and _data[13]; a bottom one
                                    // fills _data[19] and _data[25]. The sub slot of that end is
                                    // cleared in both cases.
                                    if (bAtTop == true)
                                    {
                                        // main_TOP
                                        newData._data[7] = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_MAIN);
                                        // sub_TOP
                                        newData._data[10] = "";
                                        // Axial
                                        newData._data[13] = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_AXIAL);

                                    }
                                    else
                                    {
                                        // main_BOT
                                        newData._data[19] = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_MAIN);
                                        // sub_BOT
                                        newData._data[22] = "";
                                        // Axial
                                        newData._data[25] = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_AXIAL);
                                    }

                                    // 帯筋

                                    // 間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_PITCH_BAND);
                                    newData._data[31] = getStr;

                                    // Ｘ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_BAND_DIR_X);
                                    newData._data[32] = getStr;

                                    // Ｙ方向本数
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_BAND_DIR_Y);
                                    newData._data[33] = getStr;

                                    // (帯筋の)間隔
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_PITCH_BAR_SPACING);
                                    newData._data[41] = getStr;

                                    // (帯筋の)本数Ｘ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_BAND_SPACING_X);
                                    newData._data[42] = getStr;

                                    // (帯筋の)本数Ｙ方向
                                    getStr = stbCommonFunc.GetXMLAttribute(_elementCircleNotSame, ATTRNAME_COUNT_BAND_SPACING_Y);
                                    newData._data[43] = getStr;
                                }
                            }
                        }

                        // Set after the arrangement loops, as for RC. The steel lookup below can
                        // then replace the _data[3] and _data[4] that the figure filled.
                        newData._data[52] = "SRC";
                        newData._columnAttr = "SRC";
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_ID);
                        if (!int.TryParse(getStr, out newData._secNo)) newData._secNo = 0;

                        // 形状
                        XElement _ElementSteelColumn = _ElementColumnSrc.Element("StbSecSteelColumn");
                        // SRC reads only the shape code from its steel child. _data[53] and
                        // _data[56] keep their Init values for this kind.
                        if (_ElementSteelColumn != null)
                        {
                            // 形状（形鋼コ−ド）
                            newData._data[54] = stbCommonFunc.GetXMLAttribute(_ElementSteelColumn, ATTRNAME_SHAPE);
                        }

                        // ＳＲＣの場合、鉄骨の形状から桁Ｘ方向、桁Ｙ方向を取得
                        for (int i = 0; i < stbLoadData._stbSteelData.Count(); i++)
                        {
                            // When a steel entry matches the shape code, its sizes replace the
                            // figure's DX and DY, or its D. For example, an SRC section with an
                            // 800 by 800 StbSecRect and a matching steel shape ends up with the
                            // steel values in _data[3] and _data[4]. Without a match, the figure
                            // values stand.
                            if (newData._data[54] == stbLoadData._stbSteelData[i]._data[1])
                            {
                                newData._data[3] = stbLoadData._stbSteelData[i]._data[5];
                                 newData._data[4] = stbLoadData._stbSteelData[i]._data[4];
                                 break;
                            }
                        }

                        iLine++;
                        stbLoadData._stbColumnData.Add(newData);
                    }

                    // (1.2.4) 「柱」ＣＦＴ属性
                    iLine = 1;
                    // CFT sections read no figure and no bar arrangement. Like S sections, they
                    // take the steel strengths and shape code, and their sizes come only from the
                    // steel list.
                    foreach (XElement _ElementColumnCft in _ElementsSections.Elements("StbSecColumn_CFT"))
                    {
                        stbLoadData.stbColumnData newData = new stbLoadData.stbColumnData();
                        newData.Init();
                        XElement itemElement = _ElementColumnCft;

                        // 線材ID
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_ID);
                        if (!int.TryParse(getStr, out newData._columnID)) newData._columnID = 0;

                        // 部材種別
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_KIND_COLUMN);
                        if (getStr == "COLUMN") newData._partKind = (int)enumPartKind.Column;
                        else if (getStr == "POST") newData._partKind = (int)enumPartKind.Post;

                        // フロア
                        newData._floor = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_FLOOR);

                        // 部材名称
                        newData._data[0] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_NAME);
                        // コンクリートの設計基準強度
                        newData._data[1] = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_STRENGTH_CONCRETE);
                        // 形状
                        XElement _ElementSteelColumn = _ElementColumnCft.Element("StbSecSteelColumn");
                        // As for S sections, _data[53] comes from strength_concrete on the steel
                        // child. _data[54] and _data[56] come from shape and strength_main on the
                        // same element.
                        if (_ElementSteelColumn != null)
                        {
                            // 材料強度コード
                            newData._data[53] = stbCommonFunc.GetXMLAttribute(_ElementSteelColumn, ATTRNAME_STRENGTH_CONCRETE);
                            // 形状（形鋼コ−ド）
                            newData._data[54] = stbCommonFunc.GetXMLAttribute(_ElementSteelColumn, ATTRNAME_SHAPE);
                            // 材料強度コード
                            newData._data[56] = stbCommonFunc.GetXMLAttribute(_ElementSteelColumn, ATTRNAME_STRENGTH_MAIN);
                        }

                        // 「柱」ＣＦＴ属性
                        newData._data[52] = "CFT";
                        newData._columnAttr = "CFT";
                        getStr = stbCommonFunc.GetXMLAttribute(itemElement, ATTRNAME_ID);
                        if (!int.TryParse(getStr, out newData._secNo)) newData._secNo = 0;

                        // ＣＦＴの場合、鉄骨の形状から桁Ｘ方向、桁Ｙ方向を取得
                        for (int i = 0; i < stbLoadData._stbSteelData.Count(); i++)
                        {
                            // The same first-match lookup as for S and SRC. Steel slot 5 feeds
                            // _data[3] and slot 4 feeds _data[4]; with no match, both keep
                            // whatever Init set.
                            if (newData._data[54] == stbLoadData._stbSteelData[i]._data[1])
                            {
                                newData._data[3] = stbLoadData._stbSteelData[i]._data[5];
                                newData._data[4] = stbLoadData._stbSteelData[i]._data[4];
                                break;
                            }
                        }

                        // KBIM部材リストにセット
                        iLine++;
                        // Added after the RC, S and SRC entries. The list therefore holds sections
                        // grouped by kind, in that order, and within each kind in document order.
                        stbLoadData._stbColumnData.Add(newData);

                    }

                    //（２）「柱」配置情報
                    IEnumerable<XElement> _XmlChildren = _ElementsApp.Elements("StbMembers");
                    // FLコード
                    int iFloor = 0;
                    // These are declared once, outside the member loops, so their values carry
                    // over from one member to the next. iFloor keeps the previous code if the
                    // story list is empty. nNodeZ keeps the previous height if a bottom node ID
                    // matches no node.
                    int iSubIdx = 0;
                    double nNodeZ = 0;
                    double nNodeZ2 = 0;
                    iLine = 1;
                    // Elements never returns null, so this test always passes. With no StbMembers
                    // element, no member objects are created.
                    if (_XmlChildren != null)
                    {
                        // 1.2 「柱」情報
                        foreach (XElement _StbColumns in _XmlChildren.Elements("StbColumns"))
                        {
                            // Each StbColumn becomes one stbColumnObject. Its _Object slots are
                            // positional and are written in a fixed order, because later steps
                            // read earlier slots: 5 and 6 for the length, and 33 to 35 for the
                            // start point.
                            foreach (XElement _StbColumn in _StbColumns.Elements("StbColumn"))
                            {
                                stbLoadData.stbColumnObject newData = new stbLoadData.stbColumnObject();
                                newData.Init();
                                XElement itemElement2 = _StbColumn;

                                // 外部要因係数
                                newData._Object[0] = "1";

                                // 部材種別
                                newData._Object[1] = ((int)(enumPartKind.Column)).ToString();

                                // 下端ノードID
                                int iNodeIdBottom = 0;
                                // The story code is computed only when idNode_bottom parses as an
                                // integer. Otherwise _Object[2] and _Floor keep their Init values.
                                if (int.TryParse(stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_BOTTOM), out iNodeIdBottom))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        // This is a linear search of the node list, and the first
                                        // node with this ID supplies the height.
                                        if (iNodeIdBottom == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }

                                    // FLのコードを取得
                                    for (int n = 0; n < stbLoadData._stbStoryData.Count(); n++)
                                    {
                                        // Stories are treated as sorted by rising storyFL. Story n
                                        // is taken when storyFL[n] ≤ z < storyFL[n+1], and the
                                        // last story is taken whenever the loop reaches it. With
                                        // floors at 0, 4000 and 8000 (codes 1, 2, 3), z = 4000
                                        // gives 2 and z = 9000 gives 3. z = −500 matches no band,
                                        // so it also falls through to code 3.
                                        if (n < stbLoadData._stbStoryData.Count() - 1)
                                        {
                                            if ((stbLoadData._stbStoryData[n].storyFL <= nNodeZ) && (stbLoadData._stbStoryData[n + 1].storyFL > nNodeZ))
                                            {
                                                iFloor = stbLoadData._stbStoryData[n].storyDispCode;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            iFloor = stbLoadData._stbStoryData[n].storyDispCode;
                                            break;
                                        }
                                    }

                                    // 階番号
                                    newData._Object[2] = iFloor.ToString();
                                    // _Floor holds the same story code as text. For posts and
                                    // foundation columns, _Floor is taken from the section's floor
                                    // text instead.
                                    newData._Floor = iFloor.ToString();
                                }

                                // 部材符号
                                newData._Object[3] = iLine.ToString();

                                // 部材符号(配置符号を結合の意味)
                                newData._Object[4] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_NAME);
                                // _Name mirrors the name attribute exactly as read, so an absent
                                // name gives the same result in both fields.
                                newData._Name = newData._Object[4];

                                // 下端ノードID
                                newData._Object[5] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_BOTTOM);
                                // 上端ノードID
                                newData._Object[6] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_TOP);
                                // 回転角
                                newData._Object[7] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_ROTATE);
                                // 断面リストID
                                newData._Object[8] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDSECTION);
                                // Ｘ方向偏心距離
                                newData._Object[9] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_X);
                                // Ｙ方向偏心距離
                                newData._Object[10] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_Y);

                                // x軸始端位置偏心値
                                newData._Object[11] = "";
                                // y軸始端位置偏心値
                                newData._Object[12] = "";
                                // z軸始端位置偏心値
                                newData._Object[13] = "";
                                // x軸終端位置偏心値
                                newData._Object[14] = "";
                                // y軸終端位置偏心値
                                newData._Object[15] = "";
                                // z軸終端位置偏心値
                                newData._Object[16] = "";

                                // 「軸」属性
                                // 始端部回転容認
                                newData._Object[17] = "";
                                // 終端部回転容認
                                newData._Object[18] = "";
                                // 始端部Ｘ回転を容認
                                newData._Object[19] = "";
                                // 始端部Ｙ回転を容認
                                newData._Object[20] = "";
                                // 始端部Ｚ回転を容認
                                newData._Object[21] = "";
                                // 終端部Ｘ回転を容認
                                newData._Object[22] = "";
                                // 終端部Ｙ回転を容認
                                newData._Object[23] = "";
                                // 終端部Ｚ回転を容認
                                newData._Object[24] = "";
                                // Slots 25 to 28 are blanked without a label. Together with 11 to
                                // 24, this leaves every slot from 11 to 28 empty for every member
                                // kind.
                                newData._Object[25] = "";
                                newData._Object[26] = "";
                                newData._Object[27] = "";
                                newData._Object[28] = "";

                                // 長さ
                                if (int.TryParse(newData._Object[5], out iNodeIdBottom))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        // The bottom height is looked up again from _Object[5],
                                        // which holds the same ID parsed above. nNodeZ therefore
                                        // ends with the same value as before.
                                        if (iNodeIdBottom == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }

                                    int iNodeIdTop = 0;
                                    // The length is written only when both node IDs parse, as top
                                    // height minus bottom height. Bottom z 0 and top z 3500 give
                                    // 3500, and a top node below the bottom gives a negative
                                    // length. An unmatched top ID leaves nNodeZ2 at whatever the
                                    // previous lookup stored.
                                    if (int.TryParse(newData._Object[6], out iNodeIdTop))
                                    {
                                        // nodeIdからz座標を取得
                                        for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                        {
                                            if (iNodeIdTop == stbLoadData._stbNodesData[n]._nodeID)
                                            {
                                                nNodeZ2 = stbLoadData._stbNodesData[n]._nodeZ;
                                                break;
                                            }
                                        }
                                        // 長さ
                                        newData._Object[29] = (nNodeZ2 - nNodeZ).ToString();
                                    }
                                }

                                // 始端部節点から主材Ｘ方向偏心
                                newData._Object[33] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_X);
                                // 始端部節点から主材Ｙ方向偏心
                                newData._Object[34] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_Y);
                                // 始端部節点から主材Ｚ方向偏心
                                newData._Object[35] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_Z);
                                // 終端部節点から主材Ｘ方向偏心
                                newData._Object[36] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_X);
                                // 終端部節点から主材Ｙ方向偏心
                                newData._Object[37] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_Y);
                                // 終端部節点から主材Ｚ方向偏心
                                newData._Object[38] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_Z);

                                // 始端座標
                                nNodeZ = 0;
                                // For the start point, nNodeZ is reused to hold the parsed offset
                                // and nNodeZ2 the node coordinate. double.TryParse sets nNodeZ to
                                // 0 when offset_bottom_X is missing or not a number, so the node X
                                // is used alone. With offset 50 and node X 6000, _Object[30]
                                // becomes 6050. This step reads _Object[33], so the offsets must
                                // be stored before it.
                                double.TryParse(newData._Object[33], out nNodeZ);
                                if (int.TryParse(newData._Object[5], out iNodeIdBottom))
                                {
                                    // nodeIdからx座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeIdBottom == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeX;
                                            break;
                                        }
                                    }
                                    // Written only when the bottom ID parses. If no node matches,
                                    // nNodeZ2 still holds the value from the length step above,
                                    // and that value is added instead.
                                    newData._Object[30] = (nNodeZ + nNodeZ2).ToString();
                                }

                                nNodeZ = 0;
                                double.TryParse(newData._Object[34], out nNodeZ);
                                if (int.TryParse(newData._Object[5], out iNodeIdBottom))
                                {
                                    // nodeIdからy座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeIdBottom == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeY;
                                            break;
                                        }
                                    }
                                    // _Object[31] is offset_bottom_Y plus the node Y, formed the
                                    // same way, with a missing offset counting as 0.
                                    newData._Object[31] = (nNodeZ + nNodeZ2).ToString();
                                }

                                nNodeZ = 0;
                                double.TryParse(newData._Object[35], out nNodeZ);
                                if (int.TryParse(newData._Object[5], out iNodeIdBottom))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeIdBottom == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }
                                    // _Object[32] is offset_bottom_Z plus the node Z. For example,
                                    // an offset of −100 on a node at Z 3000 gives 2900.
                                    newData._Object[32] = (nNodeZ + nNodeZ2).ToString();
                                }

                                // 上部ジョイント
                                newData._Object[39] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_TOP);
                                // 下部ジョイント
                                newData._Object[40] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_BOTTOM);
                                // 上部ジョイント種別
                                newData._Object[41] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_KIND_JOINT_TOP);
                                // 下部ジョイント種別
                                newData._Object[42] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_KIND_JOINT_BOTTOM);
                                // ジョイントIDリスト(上)
                                newData._Object[43] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_ID_TOP);
                                 // ジョイントIDリスト(下)
                                newData._Object[44] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_ID_BOTTOM);

                                // 「線材」属性
                                // 線材ID
                                newData._Object[45] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_ID);

                                // _Group is # followed by the member's id text, so id 12 gives #12
                                // and an empty id gives just #.
                                newData._Group = "#" + newData._Object[45];
                                // Advanced after each member, so the next one's _Object[3] is one
                                // higher. Because it is not reset before posts or foundation
                                // columns, the numbering runs on across all three member kinds.
                                iLine++;
                                // Columns, posts and foundation columns all go into the same
                                // _stbColumnObject list. Only _Object[1] tells column from post.
                                stbLoadData._stbColumnObject.Add(newData);
                            }
                        }

                        // 1.3 「間柱」情報
                        foreach (XElement _StbPosts in _XmlChildren.Elements("StbPosts"))
                        {
                            // Posts repeat the column steps with three differences: _Floor comes
                            // from the section, the start point uses offset_X and offset_Y, and
                            // the start Z has no offset added.
                            foreach (XElement _StbPost in _StbPosts.Elements("StbPost"))
                            {
                                stbLoadData.stbColumnObject newData = new stbLoadData.stbColumnObject();
                                newData.Init();
                                XElement itemElement2 = _StbPost;

                                // 断面情報からフロアを取得
                                if (stbLoadData._stbColumnData != null)
                                {
                                    // id_section is matched against _secNo of the entries already
                                    // in _stbColumnData, which include those added by the section
                                    // pass above. The first match supplies its floor text to
                                    // _Floor. With no match, or an id_section that does not parse,
                                    // _Floor keeps its Init value.
                                    if (int.TryParse(stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDSECTION), out iSubIdx))
                                    {
                                        for (int n = 0; n < stbLoadData._stbColumnData.Count(); n++)
                                        {
                                            if (stbLoadData._stbColumnData[n]._secNo == iSubIdx)
                                            {
                                                newData._Floor = stbLoadData._stbColumnData[n]._floor;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // 外部要因係数
                                newData._Object[0] = "1";
                                // 部材種別
                                newData._Object[1] = ((int)enumPartKind.Post).ToString();

                                // 下端ノードID
                                int iNodeId = 0;
                                // The story code still fills _Object[2] here, but, unlike for
                                // columns, it is not copied into _Floor.
                                if (int.TryParse(stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_BOTTOM), out iNodeId))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }

                                    // FLのコードを取得
                                    for (int n = 0; n < stbLoadData._stbStoryData.Count(); n++)
                                    {
                                        if (n < stbLoadData._stbStoryData.Count() - 1)
                                        {
                                            // The same banded story test as for columns applies: a
                                            // height below the lowest story or above the highest
                                            // one takes the last story's code.
                                            if ((stbLoadData._stbStoryData[n].storyFL <= nNodeZ) && (stbLoadData._stbStoryData[n + 1].storyFL > nNodeZ))
                                            {
                                                iFloor = stbLoadData._stbStoryData[n].storyDispCode;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            iFloor = stbLoadData._stbStoryData[n].storyDispCode;
                                            break;
                                        }
                                    }

                                    // 階番号
                                    newData._Object[2] = iFloor.ToString();
                                }

                                // 部材符号
                                newData._Object[3] = iLine.ToString();

                                // 部材符号(配置符号を結合の意味)
                                newData._Object[4] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_NAME);
                                newData._Name = newData._Object[4];

                                // 下端ノードID
                                newData._Object[5] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_BOTTOM);
                                // 上端ノードID
                                newData._Object[6] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_TOP);
                                // 回転角
                                newData._Object[7] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_ROTATE);
                                // 断面リストID
                                newData._Object[8] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDSECTION);
                                // Ｘ方向偏心距離
                                newData._Object[9] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_X);
                                // Ｙ方向偏心距離
                                newData._Object[10] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_Y);

                                // x軸始端位置偏心値
                                newData._Object[11] = "";
                                // y軸始端位置偏心値
                                newData._Object[12] = "";
                                // z軸始端位置偏心値
                                newData._Object[13] = "";
                                // x軸終端位置偏心値
                                newData._Object[14] = "";
                                // y軸終端位置偏心値
                                newData._Object[15] = "";
                                // z軸終端位置偏心値
                                newData._Object[16] = "";

                                // 「軸」属性
                                // 始端部回転容認
                                newData._Object[17] = "";
                                // 終端部回転容認
                                newData._Object[18] = "";
                                // 始端部Ｘ回転を容認
                                newData._Object[19] = "";
                                // 始端部Ｙ回転を容認
                                newData._Object[20] = "";
                                // 始端部Ｚ回転を容認
                                newData._Object[21] = "";
                                // 終端部Ｘ回転を容認
                                newData._Object[22] = "";
                                // 終端部Ｙ回転を容認
                                newData._Object[23] = "";
                                // 終端部Ｚ回転を容認
                                newData._Object[24] = "";
                                newData._Object[25] = "";
                                newData._Object[26] = "";
                                newData._Object[27] = "";
                                newData._Object[28] = "";

                                // 長さ算出
                                if (int.TryParse(newData._Object[5], out iNodeId))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }

                                    int iNodeIdTop = 0;
                                    // As for columns, the length is top Z minus bottom Z, and it
                                    // is written only when both IDs parse.
                                    if (int.TryParse(newData._Object[6], out iNodeIdTop))
                                    {
                                        // nodeIdからz座標を取得
                                        for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                        {
                                            if (iNodeIdTop == stbLoadData._stbNodesData[n]._nodeID)
                                            {
                                                nNodeZ2 = stbLoadData._stbNodesData[n]._nodeZ;
                                                break;
                                            }
                                        }

                                        // 長さ
                                        newData._Object[29] = (nNodeZ2 - nNodeZ).ToString();
                                    }
                                }

                                // 始端座標
                                nNodeZ = 0;
                                // For posts, the start point uses offset_X and offset_Y, which are
                                // already stored in _Object[9] and _Object[10]. The offset_bottom
                                // values in 33 to 35 are written only after this step. A post with
                                // offset_X 100 on a node at X 2000 gets 2100.
                                double.TryParse(newData._Object[9], out nNodeZ);
                                if (int.TryParse(newData._Object[5], out iNodeId))
                                {
                                    // nodeIdからx座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeX;
                                            break;
                                        }
                                    }
                                    newData._Object[30] = (nNodeZ + nNodeZ2).ToString();
                                }

                                nNodeZ = 0;
                                double.TryParse(newData._Object[10], out nNodeZ);
                                if (int.TryParse(newData._Object[5], out iNodeId))
                                {
                                    // nodeIdからy座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeY;
                                            break;
                                        }
                                    }
                                    // _Object[31] is offset_Y plus the bottom node's Y. A missing
                                    // offset adds 0.
                                    newData._Object[31] = (nNodeZ + nNodeZ2).ToString();
                                }

                                if (int.TryParse(newData._Object[5], out iNodeId))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }
                                    // _Object[32] is the bottom node's Z on its own, with no
                                    // offset added.
                                    newData._Object[32] = nNodeZ2.ToString();
                                }

                                // 始端部節点から主材Ｘ方向偏心
                                newData._Object[33] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_X);
                                // 始端部節点から主材Ｙ方向偏心
                                newData._Object[34] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_Y);
                                // 始端部節点から主材Ｚ方向偏心
                                newData._Object[35] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_Z);
                                // 終端部節点から主材Ｘ方向偏心
                                newData._Object[36] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_X);
                                // 終端部節点から主材Ｙ方向偏心
                                newData._Object[37] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_Y);
                                // 終端部節点から主材Ｚ方向偏心
                                newData._Object[38] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_Z);

                                // 上部ジョイント
                                newData._Object[39] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_TOP);
                                // 下部ジョイント
                                newData._Object[40] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_BOTTOM);
                                // 上部ジョイント種別
                                newData._Object[41] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_KIND_JOINT_TOP);
                                // 下部ジョイント種別
                                newData._Object[42] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_KIND_JOINT_BOTTOM);
                                // ジョイントIDリスト(上)
                                newData._Object[43] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_ID_TOP);
                                 // ジョイントIDリスト(下)
                                newData._Object[44] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_ID_BOTTOM);

                                // 「線材」属性
                                // 線材ID
                                newData._Object[45] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_ID);

                                // The same # prefix on the id text as for columns.
                                newData._Group = "#" + newData._Object[45];
                                iLine++;
                                stbLoadData._stbColumnObject.Add(newData);
                            }
                        }

                        // 1.7 「基礎柱」情報
                        foreach (XElement _StbFcns in _XmlChildren.Elements("StbFoundationColumns"))
                        {
                            // Foundation columns follow the post steps exactly, including the
                            // section-based _Floor and the offset_X/offset_Y start point. They
                            // differ only in being tagged with the Column kind in _Object[1].
                            foreach (XElement _StbFcn in _StbFcns.Elements("StbFoundationColumn"))
                            {
                                stbLoadData.stbColumnObject newData = new stbLoadData.stbColumnObject();
                                newData.Init();
                                XElement itemElement2 = _StbFcn;

                                // 断面情報からフロアを取得
                                if (stbLoadData._stbColumnData != null)
                                {
                                    // The floor text comes from the first section whose _secNo
                                    // equals this member's parsed id_section, as for posts.
                                    if (int.TryParse(stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDSECTION), out iSubIdx))
                                    {
                                        for (int n = 0; n < stbLoadData._stbColumnData.Count(); n++)
                                        {
                                            if (stbLoadData._stbColumnData[n]._secNo == iSubIdx)
                                            {
                                                newData._Floor = stbLoadData._stbColumnData[n]._floor;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // 外部要因係数
                                newData._Object[0] = "1";
                                // 部材種別
                                newData._Object[1] = ((int)enumPartKind.Column).ToString();

                                // 下端ノードID
                                int iNodeId = 0;
                                // The story code is computed from the bottom node height with the
                                // same banded search, and it fills only _Object[2].
                                if (int.TryParse(stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_BOTTOM), out iNodeId))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }

                                    // FLのコードを取得
                                    for (int n = 0; n < stbLoadData._stbStoryData.Count(); n++)
                                    {
                                        if (n < stbLoadData._stbStoryData.Count() - 1)
                                        {
                                            if ((stbLoadData._stbStoryData[n].storyFL <= nNodeZ) && (stbLoadData._stbStoryData[n + 1].storyFL > nNodeZ))
                                            {
                                                iFloor = stbLoadData._stbStoryData[n].storyDispCode;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            iFloor = stbLoadData._stbStoryData[n].storyDispCode;
                                            break;
                                        }
                                    }

                                    // 階番号
                                    newData._Object[2] = iFloor.ToString();
                                }

                                // 部材符号
                                newData._Object[3] = iLine.ToString();

                                // 部材符号(配置符号を結合の意味)
                                newData._Object[4] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_NAME);
                                newData._Name = newData._Object[4];

                                // 下端ノードID
                                newData._Object[5] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_BOTTOM);
                                // 上端ノードID
                                newData._Object[6] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDNODE_TOP);
                                // 回転角
                                newData._Object[7] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_ROTATE);
                                // 断面リストID
                                newData._Object[8] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_IDSECTION);
                                // Ｘ方向偏心距離
                                newData._Object[9] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_X);
                                // Ｙ方向偏心距離
                                newData._Object[10] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_Y);

                                // x軸始端位置偏心値
                                newData._Object[11] = "";
                                // y軸始端位置偏心値
                                newData._Object[12] = "";
                                // z軸始端位置偏心値
                                newData._Object[13] = "";
                                // x軸終端位置偏心値
                                newData._Object[14] = "";
                                // y軸終端位置偏心値
                                newData._Object[15] = "";
                                // z軸終端位置偏心値
                                newData._Object[16] = "";

                                // 「軸」属性
                                // 始端部回転容認
                                newData._Object[17] = "";
                                // 終端部回転容認
                                newData._Object[18] = "";
                                // 始端部Ｘ回転を容認
                                newData._Object[19] = "";
                                // 始端部Ｙ回転を容認
                                newData._Object[20] = "";
                                // 始端部Ｚ回転を容認
                                newData._Object[21] = "";
                                // 終端部Ｘ回転を容認
                                newData._Object[22] = "";
                                // 終端部Ｙ回転を容認
                                newData._Object[23] = "";
                                // 終端部Ｚ回転を容認
                                newData._Object[24] = "";
                                newData._Object[25] = "";
                                newData._Object[26] = "";
                                newData._Object[27] = "";
                                newData._Object[28] = "";

                                // 長さ算出
                                if (int.TryParse(newData._Object[5], out iNodeId))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }

                                    int iNodeIdTop = 0;
                                    // The length is written only when both node IDs parse, as top
                                    // Z minus bottom Z.
                                    if (int.TryParse(newData._Object[6], out iNodeIdTop))
                                    {
                                        // nodeIdからz座標を取得
                                        for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                        {
                                            if (iNodeIdTop == stbLoadData._stbNodesData[n]._nodeID)
                                            {
                                                nNodeZ2 = stbLoadData._stbNodesData[n]._nodeZ;
                                                break;
                                            }
                                        }

                                        // 長さ
                                        newData._Object[29] = (nNodeZ2 - nNodeZ).ToString();
                                    }
                                }

                                // 始端座標
                                nNodeZ = 0;
                                // The start X and Y use offset_X and offset_Y plus the bottom
                                // node's coordinates. With a missing offset, the node coordinate
                                // is used alone.
                                double.TryParse(newData._Object[9], out nNodeZ);
                                if (int.TryParse(newData._Object[5], out iNodeId))
                                {
                                    // nodeIdからx座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeX;
                                            break;
                                        }
                                    }
                                    newData._Object[30] = (nNodeZ + nNodeZ2).ToString();
                                }

                                nNodeZ = 0;
                                double.TryParse(newData._Object[10], out nNodeZ);
                                if (int.TryParse(newData._Object[5], out iNodeId))
                                {
                                    // nodeIdからy座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeY;
                                            break;
                                        }
                                    }
                                    newData._Object[31] = (nNodeZ + nNodeZ2).ToString();
                                }

                                if (int.TryParse(newData._Object[5], out iNodeId))
                                {
                                    // nodeIdからz座標を取得
                                    for (int n = 0; n < stbLoadData._stbNodesData.Count(); n++)
                                    {
                                        if (iNodeId == stbLoadData._stbNodesData[n]._nodeID)
                                        {
                                            nNodeZ2 = stbLoadData._stbNodesData[n]._nodeZ;
                                            break;
                                        }
                                    }
                                    // As for posts, the start Z is the node's Z alone.
                                    newData._Object[32] = nNodeZ2.ToString();
                                }

                                // 始端部節点から主材Ｘ方向偏心
                                newData._Object[33] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_X);
                                // 始端部節点から主材Ｙ方向偏心
                                newData._Object[34] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_Y);
                                // 始端部節点から主材Ｚ方向偏心
                                newData._Object[35] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_BOTTOM_Z);
                                // 終端部節点から主材Ｘ方向偏心
                                newData._Object[36] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_X);
                                // 終端部節点から主材Ｙ方向偏心
                                newData._Object[37] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_Y);
                                // 終端部節点から主材Ｚ方向偏心
                                newData._Object[38] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_OFFSET_TOP_Z);

                                // 「基礎柱」属性
                                // 上部ジョイント
                                newData._Object[39] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_TOP);
                                // 下部ジョイント
                                newData._Object[40] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_BOTTOM);
                                // 上部ジョイント種別
                                newData._Object[41] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_KIND_JOINT_TOP);
                                // 下部ジョイント種別
                                newData._Object[42] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_KIND_JOINT_BOTTOM);
                                // ジョイントIDリスト(上)
                                newData._Object[43] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_ID_TOP);
                                 // ジョイントIDリスト(下)
                                newData._Object[44] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_JOINT_ID_BOTTOM);

                                // 「基礎柱」属性
                                // 線材ID
                                newData._Object[45] = stbCommonFunc.GetXMLAttribute(itemElement2, ATTRNAME_ID);

                                // Foundation columns share the # prefix rule, so their _Group
                                // values use the same pattern as those of columns and posts.
                                newData._Group = "#" + newData._Object[45];
                                iLine++;
                                // Appended after all columns and posts in the shared member list.
                                stbLoadData._stbColumnObject.Add(newData);
                            }
                        }
                    }
                }
            }

            // Reached on every path that does not throw, including when the root, the model or the
            // sections are missing.
            bRet = true;
            return bRet;
        }
    }
}
