/*
 * Fills four list tables of the project database (stairs, parapets, door and window openings,
 * piles) from the section data held in _sectionList, one private method per table. Each method
 * opens its own DataBaseAccess from this._bukkenName, loads the named table, sorts the source
 * items, builds rows whose text fields are padded to fixed widths, and hands the whole table to
 * insertDataTable. The stair, parapet and opening methods keep the last written code and floor or
 * code and sizes, and skip an item that matches it. The pile method instead groups identical piles
 * into one row with a count. Each method catches its own exceptions and logs them, so a failing
 * table does not stop the others.
 */
using System;
using System.Linq;
using SELNORO_COMMON_LIB.DataObject;
using SELNORO_COMMON_LIB.Utility;
using System.Data;
using MELVALIA.Base;
using MELVALIA.DataBase;

namespace MELVALIA
{
    /// <summary>
    /// ＪＳＴＳ標準ファイルを出力するクラス
    /// </summary>
    public partial class OutputIfcDataInRC : OutputBase
    {

        /// <summary>
        /// 階段リスト
        /// </summary>
        private void createKaidanListData()
        {
            // Any exception thrown here, including one from a single row, jumps past
            // insertDataTable, so none of the rows built so far for this table are inserted; the
            // error is only logged below.
            try
            {
                // リストが0の場合は作成不要
                if (_sectionList.lKaidanDanmen.Count > 0)
                {
                    // The connection is opened only when there is at least one stair section, and
                    // it is disposed when the table has been written.
                    using (DataBaseAccess db = new DataBaseAccess(this.createConnectionString(this._bukkenName)))
                    {

                        // The loaded table supplies the schema for NewRow; the rows added below
                        // are passed back whole to insertDataTable.
                        using (DataTable tbl = db.getDataTableAll("階段リスト"))
                        {
                            // Items are ordered by the code text from ConvertKigoOutLog (called
                            // with false), then by the floor code read as an integer, so items
                            // with the same code and floor end up next to each other.
                            var sortList = this._sectionList.lKaidanDanmen.OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, s.buiKbn, false, s.ifcIdentifier))
                                                                          .ThenBy(s => NumericUtility.ParseInt(s.kaiHyojiCd));

                            // keyNo counts written rows only, so skipped duplicates leave no gap:
                            // three kept items get keys 1, 2 and 3.
                            int keyNo = 0;
                            // The placeholder text makes the first comparison fail, so the first
                            // item is written unless its converted code is that same text.
                            string buf_kigo = "初期値";
                            string buf_kaihyoujicd = "";
                            foreach (KaidanDanmen obj in sortList)
                            {
                                // The duplicate test uses ConvertKigo, while the sort and the
                                // written code use ConvertKigoOutLog. Only the previously written
                                // item is compared, so a duplicate is skipped only when it comes
                                // right after its match in the sorted order.
                                string cnvKigo = StringUtility.ConvertKigo(obj.kigo, obj.buiKbn);
                                //同じ記号でかつ階表示CDがかわらない場合は出力しない
                                if (cnvKigo.Equals(buf_kigo) == false || obj.kaiHyojiCd.Equals(buf_kaihyoujicd) == false)
                                {
                                    // The buffers are updated only when a row is written, so a run
                                    // of repeats is always compared against the first item of the
                                    // run.
                                    buf_kigo = cnvKigo;
                                    buf_kaihyoujicd = obj.kaiHyojiCd;
                                    DataRow row = tbl.NewRow();
                                    // The key is stored as a number, and the same value is padded
                                    // into ＳＥＱ below.
                                    row["キー"] = ++keyNo;//キー
                                    // Right-aligned to four characters: key 7 becomes "   7".
                                    row["ＳＥＱ"] = string.Format("{0,4}", keyNo);//ＳＥＱ
                                    row["区分Ｘ１"] = "X1";//区分Ｘ１
                                    // ConvertKigoOutLog is called here with true, unlike in the
                                    // sort. The result is left-aligned and padded to eight
                                    // characters, so "K1" becomes "K1" followed by six spaces.
                                    row["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(obj.kigo, obj.buiKbn, true, obj.ifcIdentifier));//記号
                                    // The floor column takes the value mapped from the item's
                                    // floor code in _suityokuKaiDic, not the floor code itself.
                                    row["階１"] = this._suityokuKaiDic[obj.kaiHyojiCd];//階１
                                    // Fields with no source data are filled with spaces of their
                                    // fixed width: {0,2} with an empty string gives two spaces.
                                    // This keeps every record the same length.
                                    row["階２"] = string.Format("{0,2}", "");//階２
                                    // getConcreteKyodoCode turns the section's concrete strength
                                    // into the code written in this column.
                                    row["コンクリート強度"] = this.getConcreteKyodoCode(obj.concreteKyodo);//コンクリート強度
                                    row["リスト指示"] = string.Format("{0,1}", "");//リスト指示
                                    // Each length goes through TryPaserIntRetString with an upper
                                    // bound of 999 and a width of 3, which matches the
                                    // three-character field.
                                    row["踏面"] = StringUtility.TryPaserIntRetString(obj.humimenLength, 999, 3);//踏面
                                    row["蹴上"] = StringUtility.TryPaserIntRetString(obj.keriageLength, 999, 3);
                                    row["厚"] = StringUtility.TryPaserIntRetString(obj.kaidanYukaAtu, 999, 3);
                                    row["ＳＷ指示"] = string.Format("{0,1}", "");//ＳＷ指示
                                    row["通し筋上材種"] = string.Format("{0,1}", "");//通し筋上材種
                                    row["通し筋上径"] = string.Format("{0,2}", "");//通し筋上径
                                    row["通し筋上ピッチ"] = string.Format("{0,3}", "");//通し筋上ピッチ
                                    // The diameter must be set before the material on the next
                                    // line, because getAndChkTekkinZaishuCode is given this
                                    // column's value to check against.
                                    row["イナズマ１径"] = StringUtility.ConvertKei(obj.inazumakinKei);//イナズマ１径
                                    row["イナズマ１材種"] = this.getAndChkTekkinZaishuCode(obj.inazumakinZaishu, row["イナズマ１径"]);//イナズマ１材種
                                    row["イナズマ１ピッチ"] = StringUtility.TryPaserIntRetString(obj.inazumakinPitch, 999, 3);//イナズマ１ピッチ
                                    row["段筋上材種１"] = string.Format("{0,1}", "");//段筋上材種１
                                    row["段筋上径１"] = string.Format("{0,2}", "");//段筋上径１
                                    row["段筋上本数"] = string.Format("{0,1}", "");//段筋上本数
                                    row["段筋上材種２"] = string.Format("{0,1}", "");//段筋上材種２
                                    row["段筋上径２"] = string.Format("{0,2}", "");//段筋上径２
                                    row["段筋上ピッチ"] = string.Format("{0,3}", "");//段筋上ピッチ
                                    row["縦補強１材種"] = string.Format("{0,1}", "");//縦補強１材種
                                    row["縦補強１径"] = string.Format("{0,2}", "");//縦補強１径
                                    row["縦補強１長さ"] = string.Format("{0,3}", "");//縦補強１長さ
                                    row["縦補強１本数"] = string.Format("{0,1}", "");//縦補強１本数
                                    row["斜補強１材種"] = string.Format("{0,1}", "");//斜補強１材種
                                    row["斜補強１径"] = string.Format("{0,2}", "");//斜補強１径
                                    row["斜補強１本数"] = string.Format("{0,1}", "");//斜補強１本数
                                    row["踊り場厚"] = string.Format("{0,3}", "");//踊り場厚
                                    row["踊り場ＳＷ指示"] = string.Format("{0,1}", "");//踊り場ＳＷ指示
                                    row["短辺上材種１"] = string.Format("{0,1}", "");//短辺上材種１
                                    row["短辺上径１"] = string.Format("{0,2}", "");//短辺上径１
                                    row["短辺上材種２"] = string.Format("{0,1}", "");//短辺上材種２
                                    row["短辺上径２"] = string.Format("{0,2}", "");//短辺上径２
                                    row["短辺上ピッチ"] = string.Format("{0,3}", "");//短辺上ピッチ
                                    row["長辺上材種１"] = string.Format("{0,1}", "");//長辺上材種１
                                    row["長辺上径１"] = string.Format("{0,2}", "");//長辺上径１
                                    row["長辺上材種２"] = string.Format("{0,1}", "");//長辺上材種２
                                    row["長辺上径２"] = string.Format("{0,2}", "");//長辺上径２
                                    row["長辺上ピッチ"] = string.Format("{0,3}", "");//長辺上ピッチ
                                    // The second part of the record starts with its own division
                                    // marker, X2, after the X1 fields.
                                    row["区分Ｘ２"] = "X2";//区分Ｘ２
                                    row["空白１"] = string.Format("{0,1}", "");//空白１
                                    row["型枠種別"] = string.Format("{0,1}", "");//型枠種別
                                    row["空白２"] = string.Format("{0,1}", "");//空白２
                                    row["通し筋下材種"] = string.Format("{0,1}", "");//通し筋下材種
                                    row["通し筋下径"] = string.Format("{0,2}", "");//通し筋下径
                                    row["通し筋下ピッチ"] = string.Format("{0,3}", "");//通し筋下ピッチ
                                    row["イナズマ２材種"] = string.Format("{0,1}", "");//イナズマ２材種
                                    row["イナズマ２径"] = string.Format("{0,2}", "");//イナズマ２径
                                    row["イナズマ２ピッチ"] = string.Format("{0,3}", "");//イナズマ２ピッチ
                                    row["段筋下材種１"] = string.Format("{0,1}", "");//段筋下材種１
                                    row["段筋下径１"] = string.Format("{0,2}", "");//段筋下径１
                                    row["段筋下本数"] = string.Format("{0,1}", "");//段筋下本数
                                    row["段筋下材種２"] = string.Format("{0,1}", "");//段筋下材種２
                                    row["段筋下径２"] = string.Format("{0,2}", "");//段筋下径２
                                    row["段筋下ピッチ"] = string.Format("{0,3}", "");//段筋下ピッチ
                                    row["縦補強２材種"] = string.Format("{0,1}", "");//縦補強２材種
                                    row["縦補強２径"] = string.Format("{0,2}", "");//縦補強２径
                                    row["縦補強２長さ"] = string.Format("{0,3}", "");//縦補強２長さ
                                    row["縦補強２本数"] = string.Format("{0,1}", "");//縦補強２本数
                                    row["斜補強２材種"] = string.Format("{0,1}", "");//斜補強２材種
                                    row["斜補強２径"] = string.Format("{0,2}", "");//斜補強２径
                                    row["斜補強２本数"] = string.Format("{0,1}", "");//斜補強２本数
                                    row["空白３"] = string.Format("{0,1}", "");//空白３
                                    row["短辺下材種１"] = string.Format("{0,1}", "");//短辺下材種１
                                    row["短辺下径１"] = string.Format("{0,2}", "");//短辺下径１
                                    row["短辺下材種２"] = string.Format("{0,1}", "");//短辺下材種２
                                    row["短辺下径２"] = string.Format("{0,2}", "");//短辺下径２
                                    row["短辺下ピッチ"] = string.Format("{0,3}", "");//短辺下ピッチ
                                    row["長辺下材種１"] = string.Format("{0,1}", "");//長辺下材種１
                                    row["長辺下径１"] = string.Format("{0,2}", "");//長辺下径１
                                    row["長辺下材種２"] = string.Format("{0,1}", "");//長辺下材種２
                                    row["長辺下径２"] = string.Format("{0,2}", "");//長辺下径２
                                    row["長辺下ピッチ"] = string.Format("{0,3}", "");//長辺下ピッチ
                                    // Only the row colour column is set to DBNull; every other
                                    // field gets a string or a number.
                                    row["行色属性"] = DBNull.Value;//行色属性
                                    row["記号印刷"] = string.Format("{0,1}", "");//記号印刷
                                    row["集計部位"] = string.Format("{0,2}", "");//集計部位
                                    // The row is added only inside the duplicate test, so skipped
                                    // items never reach the table.
                                    tbl.Rows.Add(row);
                                }
                            }
                            // The whole table, including every row added in the loop, is written
                            // in one call after the loop.
                            db.insertDataTable("階段リスト", tbl);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The resource message receives the exception text; the error is logged with
                // severity "E" and the method returns normally.
                string errMsg = string.Format(Properties.Resources.EA002_010, e.Message);
                LogUtility.AddMsgList("E", errMsg);
            }
        }


        /// <summary>
        /// パラペットリスト
        /// </summary>
        private void createParapetListData()
        {
            try
            {
                // リストが0の場合は作成不要
                if (_sectionList.lParapetDanmen.Count > 0)
                {
                    using (DataBaseAccess db = new DataBaseAccess(this.createConnectionString(this._bukkenName)))
                    {

                        using (DataTable tbl = db.getDataTableAll("パラペットリスト"))
                        {
                            // Same ordering as the stair list: code from ConvertKigoOutLog, then
                            // the floor code as an integer, so that the duplicate check against
                            // the previous row can work.
                            var sortList = this._sectionList.lParapetDanmen.OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, s.buiKbn, false, s.ifcIdentifier))
                                                                          .ThenBy(s => NumericUtility.ParseInt(s.kaiHyojiCd));

                            int keyNo = 0;
                            string buf_kigo = "初期値";
                            string buf_kaihyoujicd = "";
                            // The buffers, key counting and skip rule behave the same as in the
                            // stair list.
                            foreach (ParapetDanmen obj in sortList)
                            {
                                string cnvKigo = StringUtility.ConvertKigo(obj.kigo, obj.buiKbn);
                                //同じ記号でかつ階表示CDがかわらない場合は出力しない
                                if (cnvKigo.Equals(buf_kigo) == false || obj.kaiHyojiCd.Equals(buf_kaihyoujicd) == false)
                                {
                                    buf_kigo = cnvKigo;
                                    buf_kaihyoujicd = obj.kaiHyojiCd;
                                    DataRow row = tbl.NewRow();
                                    row["キー"] = ++keyNo; //キー
                                    row["ＳＥＱ"] = string.Format("{0,4}", keyNo);//ＳＥＱ
                                    // Parapet records use the R1 and R2 markers where the stair
                                    // records use X1 and X2.
                                    row["区分Ｒ１"] = "R1";//区分Ｒ１
                                    row["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(obj.kigo, obj.buiKbn, true, obj.ifcIdentifier));//記号
                                    row["階１"] = this._suityokuKaiDic[obj.kaiHyojiCd];//階１
                                    row["階２"] = string.Format("{0,2}", "");//階２
                                    row["コンクリート強度"] = this.getConcreteKyodoCode(obj.concreteKyodo);//コンクリート強度
                                    // The formwork type comes from the section's front-face
                                    // formwork value through getKatawakuShubetsuCode.
                                    row["型枠種別"] = this.getKatawakuShubetsuCode(obj.katawakuShubetuZenmen);//型枠種別
                                    // The shape code is written exactly as it is held on the
                                    // section, with no padding or conversion.
                                    row["形状コード"] = obj.type;//形状コード
                                    // Thickness and height use a bound of 9999 and a width of 4,
                                    // while the ledge sizes below use 999 and 3.
                                    row["厚"] = StringUtility.TryPaserIntRetString(obj.kabeAtu, 9999, 4);//厚
                                    row["高さ１"] = StringUtility.TryPaserIntRetString(obj.height, 9999, 4);//高さ１
                                    row["アゴ巾１"] = StringUtility.TryPaserIntRetString(obj.agoA, 999, 3);//アゴ巾１
                                    row["アゴ高１"] = StringUtility.TryPaserIntRetString(obj.agoC, 999, 3);//アゴ高１
                                    row["ＳＷＴ"] = string.Format("{0,1}", "");//ＳＷＴ
                                    row["縦筋外径１"] = StringUtility.ConvertKei(obj.tatekin1Kei);//縦筋外径１
                                    // Each material column reads the diameter column written just
                                    // before it, so the diameter and material pairs must stay in
                                    // this order.
                                    row["縦筋外材種１"] = this.getAndChkTekkinZaishuCode(obj.tatekin1Zaishu, row["縦筋外径１"]);//縦筋外材種１
                                    row["縦筋外材種２"] = string.Format("{0,1}", "");//縦筋外材種２
                                    row["縦筋外径２"] = string.Format("{0,2}", "");//縦筋外径２
                                    row["縦筋外ピッチ"] = StringUtility.TryPaserIntRetString(obj.tatekin1Pitch, 999, 3);//縦筋外ピッチ
                                    row["横筋１径"] = StringUtility.ConvertKei(obj.yokokin1Kei);//横筋１径
                                    row["横筋１材種"] = this.getAndChkTekkinZaishuCode(obj.yokokin1Zaishu, row["横筋１径"]);//横筋１材種
                                    row["横筋１本数"] = string.Format("{0,2}", "");//横筋１本数
                                    row["上部１材種"] = string.Format("{0,1}", "");//上部１材種
                                    row["上部１径"] = string.Format("{0,2}", "");//上部１径
                                    row["上部１本数"] = string.Format("{0,1}", "");//上部１本数
                                    row["下部１材種"] = string.Format("{0,1}", "");//下部１材種
                                    row["下部１径"] = string.Format("{0,2}", "");//下部１径
                                    row["下部１本数"] = string.Format("{0,1}", "");//下部１本数
                                    row["アゴ縦筋材種１"] = string.Format("{0,1}", "");//アゴ縦筋材種１
                                    row["アゴ縦筋径１"] = string.Format("{0,2}", "");//アゴ縦筋径１
                                    row["アゴ縦筋材種２"] = string.Format("{0,1}", "");//アゴ縦筋材種２
                                    row["アゴ縦筋径２"] = string.Format("{0,2}", "");//アゴ縦筋径２
                                    row["アゴ縦筋ピッチ"] = string.Format("{0,3}", "");//アゴ縦筋ピッチ
                                    row["アゴ縦筋タイプ"] = string.Format("{0,1}", "");//アゴ縦筋タイプ
                                    row["アゴ縦筋長さ"] = string.Format("{0,4}", "");//アゴ縦筋長さ
                                    row["アゴ横筋１材種"] = string.Format("{0,1}", "");//アゴ横筋１材種
                                    row["アゴ横筋１径"] = string.Format("{0,2}", "");//アゴ横筋１径
                                    row["アゴ横筋１本数"] = string.Format("{0,1}", "");//アゴ横筋１本数
                                    row["コーナー１材種"] = string.Format("{0,1}", "");//コーナー１材種 
                                    row["コーナー１径"] = string.Format("{0,2}", "");//コーナー１径 
                                    row["コーナー１本数"] = string.Format("{0,1}", "");//コーナー１本数 
                                    row["集計部位"] = string.Format("{0,2}", "");//集計部位
                                    // The second part of the record begins here and carries the
                                    // inner vertical bars and the second horizontal bars.
                                    row["区分Ｒ２"] = "R2";//区分Ｒ２
                                    row["空白１"] = string.Format("{0,2}", "");//空白１
                                    row["アゴ巾２"] = string.Format("{0,3}", "");//アゴ巾２
                                    // The second ledge height comes from agoB, the first from
                                    // agoC, and the first ledge width from agoA. The second ledge
                                    // width stays blank.
                                    row["アゴ高２"] = StringUtility.TryPaserIntRetString(obj.agoB, 999, 3);//アゴ高２
                                    row["縦筋指示"] = string.Format("{0,1}", "");//縦筋指示
                                    row["縦筋内径１"] = StringUtility.ConvertKei(obj.tatekin2Kei);//縦筋内径１
                                    row["縦筋内材種１"] = this.getAndChkTekkinZaishuCode(obj.tatekin2Zaishu, row["縦筋内径１"]);//縦筋内材種１
                                    row["縦筋内材種２"] = string.Format("{0,1}", "");//縦筋内材種２
                                    row["縦筋内径２"] = string.Format("{0,2}", "");//縦筋内径２
                                    row["縦筋内ピッチ"] = StringUtility.TryPaserIntRetString(obj.tatekin2Pitch, 999, 3);//縦筋内ピッチ
                                    row["横筋２径"] = StringUtility.ConvertKei(obj.yokokin2Kei);//横筋２径
                                    row["横筋２材種"] = this.getAndChkTekkinZaishuCode(obj.yokokin2Zaishu, row["横筋２径"]);//横筋２材種
                                    row["横筋２本数"] = string.Format("{0,2}", "");//横筋２本数
                                    row["上部２材種"] = string.Format("{0,1}", "");//上部２材種
                                    row["上部２径"] = string.Format("{0,2}", "");//上部２径
                                    row["上部２本数"] = string.Format("{0,1}", "");//上部２本数
                                    row["下部２材種"] = string.Format("{0,1}", "");//下部２材種
                                    row["下部２径"] = string.Format("{0,2}", "");//下部２径
                                    row["下部２本数"] = string.Format("{0,1}", "");//下部２本数
                                    row["定着縦"] = string.Format("{0,3}", "");//定着縦
                                    row["定着アゴ縦"] = string.Format("{0,3}", "");//定着アゴ縦      
                                    row["空白３"] = string.Format("{0,2}", "");//空白３
                                    row["アゴ横筋２材種"] = string.Format("{0,1}", "");//アゴ横筋２材種
                                    row["アゴ横筋２径"] = string.Format("{0,2}", "");//アゴ横筋２径
                                    row["アゴ横筋２本数"] = string.Format("{0,1}", "");//アゴ横筋２本数
                                    row["コーナー２材種"] = string.Format("{0,1}", "");//コーナー２材種
                                    row["コーナー２径"] = string.Format("{0,2}", "");//コーナー２径
                                    row["コーナー２本数"] = string.Format("{0,1}", "");//コーナー２本数
                                    row["行色属性"] = DBNull.Value;//行色属性
                                    row["記号印刷"] = string.Format("{0,1}", "");//記号印刷 
                                    tbl.Rows.Add(row);
                                }
                            }
                            // Parapet rows are written only if the loop finishes without throwing.
                            db.insertDataTable("パラペットリスト", tbl);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Uses its own resource message, but the same "E" log path as the other lists.
                string errMsg = string.Format(Properties.Resources.EA002_011, e.Message);
                LogUtility.AddMsgList("E", errMsg);
            }
        }

        /// <summary>
        /// 建具開口リスト
        /// </summary>
        private void createTateguListData()
        {
            try
            {
                // リストが0の場合は作成不要
                if (_sectionList.lTateguKaiko.Count > 0)
                {
                    using (DataBaseAccess db = new DataBaseAccess(this.createConnectionString(this._bukkenName)))
                    {
                        using (DataTable tbl = db.getDataTableAll("建具開口リスト"))
                        {
                            // Only openings whose tateguKaikoKbn is "1" are listed. Width and
                            // height are sorted as strings, not numbers, so "1000" sorts before
                            // "900".
                            var sortList = this._sectionList.lTateguKaiko.Where(s => s.tateguKaikoKbn == "1")
                                                                        .OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, "", false, s.ifcIdentifier))                                                                     
                                                                        .ThenBy(s => s.lengthW)
                                                                        .ThenBy(s => s.lengthH);

                            int keyNo = 0;
                            string buf_kigo = "初期値";
                            // All three buffers start from the placeholder, so the first opening
                            // is written unless it matches all three.
                            string buf_lengthW = "初期値";
                            string buf_lengthH = "初期値";
                            foreach (TateguKaiko obj in sortList)
                            {
                                string cnvKigo = StringUtility.ConvertKigo(obj.kigo, "");
                                // The duplicate check compares the converted width and height
                                // text, not the raw values. Two raw values that give the same
                                // result are therefore treated as the same size.
                                string conLenW = StringUtility.TryPaserIntRetString(obj.lengthW, 999999, 6);
                                string conLenH = StringUtility.TryPaserIntRetString(obj.lengthH, 999999, 6);
                                //同じ記号でかつ寸法がかわらない場合は出力しない
                                if (cnvKigo.Equals(buf_kigo) == false || conLenW.Equals(buf_lengthW) == false || conLenH.Equals(buf_lengthH) == false)
                                {
                                    buf_kigo = cnvKigo;
                                    buf_lengthW = conLenW;
                                    // The code, width and height of the written row become the
                                    // reference that the next opening is compared against.
                                    buf_lengthH = conLenH;                                    
                                    DataRow row = tbl.NewRow();
                                    row["キー"] = ++keyNo;//キー
                                    row["ＳＥＱ"] = string.Format("{0,4}", keyNo);//ＳＥＱ
                                    row["区分Ｗ５"] = "W5";//区分Ｗ５ 
                                    row["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(obj.kigo, "", true, obj.ifcIdentifier));//記号
                                    // The same conversion as conLenW and conLenH, so the written
                                    // sizes are the very strings used in the duplicate check.
                                    row["寸法Ｗ"] = StringUtility.TryPaserIntRetString(obj.lengthW, 999999, 6);//寸法Ｗ 
                                    row["寸法Ｈ"] = StringUtility.TryPaserIntRetString(obj.lengthH, 999999, 6);//寸法Ｈ 
                                    row["行色属性"] = DBNull.Value;//行色属性 

                                    // The shape column is chosen from the opening's keijo read as
                                    // an integer.
                                    switch (NumericUtility.ParseInt(obj.keijo))
                                    {
                                        // A shape of 1 leaves the two-character field blank.
                                        case 1:
                                            row["建具形状"] = string.Format("{0,2}", "");//建具形状 
                                            break;
                                        // A shape of 2 writes "13".
                                        case 2:
                                            row["建具形状"] = "13";
                                            break;
                                        // Any other parsed value writes " 1", right-aligned in the
                                        // two-character field.
                                        default:
                                            row["建具形状"] = " 1";
                                            break;
                                    }

                                    row["寸法Ａ"] = StringUtility.TryPaserIntRetString(obj.lengthA, 999999, 6);//寸法Ａ 
                                    row["寸法Ｂ"] = StringUtility.TryPaserIntRetString(obj.lengthB, 999999, 6);//寸法Ｂ 
                                    tbl.Rows.Add(row);                                    
                                }
                            }
                            // Opening rows are inserted in one call after all openings have been
                            // filtered and deduplicated.
                            db.insertDataTable("建具開口リスト", tbl);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string errMsg = string.Format(Properties.Resources.EA002_012, e.Message);
                LogUtility.AddMsgList("E", errMsg);
            }
        }



        /// <summary>
        /// 杭拾い
        /// </summary>
        private void createKuiHiroiData()
        {
            try
            {
                // リストが0の場合は作成不要
                if (_sectionList.lKuiObject.Count > 0)
                {
                    using (DataBaseAccess db = new DataBaseAccess(this.createConnectionString(this._bukkenName)))
                    {
                        using (DataTable tbl = db.getDataTableAll("杭拾い"))
                        {
                            // Piles are sorted by the code from ConvertKigoOutLog with "81" as the
                            // part argument, then grouped by the raw code, tip level and top
                            // level. GroupBy yields groups in the order their first member
                            // appears, so the groups follow the sorted code.
                            var sortList = this._sectionList.lKuiObject.OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, "81", false,s.ifcIdentifier))
                                                                        .GroupBy(s => new
                                                                                    { 
                                                                                        s.kigo,
                                                                                        s.kuiSentan,
                                                                                        s.kuiTenba
                                                                                    }).
                                                                        Select(g => g);

                            // One row is written per group, so keys run 1, 2, 3 over distinct pile
                            // types, not over single piles.
                            int keyNo = 0;
                            foreach (var grpObj in sortList)
                            {
                                // Unlike the other lists, there is no duplicate skip here:
                                // grouping already merges identical piles.
                                DataRow row = tbl.NewRow();
                                row["キー"] = ++keyNo;//キー
                                // ＳＥＱ is left empty for pile rows instead of the padded key.
                                row["ＳＥＱ"] = "";//ＳＥＱ
                                row["区分Ｐ９"] = "P9";//区分Ｐ９ 
                                // Tip and top levels come from the group key and are converted
                                // with a bound of 99999 and a width of 5.
                                row["杭先端"] = StringUtility.TryPaserIntRetString(grpObj.Key.kuiSentan, 99999, 5);//杭先端
                                row["杭天端"] = StringUtility.TryPaserIntRetString(grpObj.Key.kuiTenba, 99999, 5);//杭天端
                                row["行色属性"] = DBNull.Value;//行色属性 
                                // The ifcIdentifier of the group's first pile is the one passed to
                                // ConvertKigoOutLog for the written code.
                                string ifcIdentifier = "";
                                int index = 0;
                                // The loop both takes the first member's ifcIdentifier and counts
                                // the members. For a group of three piles, index ends at 3.
                                foreach (KuiObject obj in grpObj)
                                {
                                    if (index == 0)
                                    {
                                        ifcIdentifier = obj.ifcIdentifier;
                                    }
                                    index++;
                                }
                                // The code is taken from the group key, so every pile in the group
                                // shares it; only the ifcIdentifier comes from the first pile.
                                row["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(grpObj.Key.kigo, "81", true, ifcIdentifier));//記号
                                // The pile count is turned into text and run through
                                // TryPaserIntRetString with a bound of 999 and a width of 3.
                                row["本数"] = StringUtility.TryPaserIntRetString(index.ToString(), 999, 3);//本数                                    
                                tbl.Rows.Add(row);
                            }
                            // Pile rows are written after all groups have been processed.
                            db.insertDataTable("杭拾い", tbl);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged with the pile list's own resource message; the exception is not rethrown.
                string errMsg = string.Format(Properties.Resources.EA002_013, e.Message);
                LogUtility.AddMsgList("E", errMsg);
            }
        }



    }

}
