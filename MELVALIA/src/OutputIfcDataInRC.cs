/*
 * Builds the foundation list table (基礎リスト) for the project from the isolated footing sections and
 * then the strip footing sections, and inserts all new rows in a single call at the end. Each list
 * is sorted by mark and then by numeric floor code, and only the first entry for each mark and
 * floor pair becomes a row. Both lists share one sequence counter, so keys run on from isolated
 * footings into strip footings. Every text field is padded to a fixed width, and blank fields are
 * filled with spaces. Any exception stops the whole method and is logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SELNORO_COMMON_LIB.Utility;
using SELNORO_COMMON_LIB.DataObject;
using MELVALIA.DataBase;
using MELVALIA.Base;

namespace MELVALIA
{
    public partial class OutputIfcDataInRC : OutputBase
    {
        /// <summary>
        /// 基礎データテーブルを作成
        /// </summary>
        private void createKisoListData()
        {
            // Row insertion is the last step inside this try, so an exception while building any
            // row means no rows from either list are inserted.
            try
            {
                // The connection string is built from _bukkenName. The using blocks dispose the
                // table and the connection on every exit path, including one caused by an
                // exception.
                using (DataBaseAccess db = new DataBaseAccess(this.createConnectionString(_bukkenName)))
                using (DataTable dtResult = db.getDataTableAll("基礎リスト"))
                {
                    // Shared by both loops below and pre-incremented, so the first row gets key 1
                    // and the first strip footing row continues from the last isolated footing
                    // row.
                    int iSeq = 0;

                    //基礎芯データ
                    if (_sectionList.lKisoDanmen.Count > 0)
                    {
                        // Sorts first by the mark text that ConvertKigoOutLog returns with the
                        // flag false, then by the floor code parsed as an integer, so floor "10"
                        // comes after floor "2" and not before it as plain text would order them.
                        List<KisoDanmen> lOrderkiso = _sectionList.lKisoDanmen
                            .OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, s.buiKbn, false, s.ifcIdentifier))
                            .ThenBy(s => NumericUtility.ParseInt(s.kaiHyojiCd)).ToList();

                        // The placeholder mark and the empty floor code are only starting values
                        // for the change check, so the first sorted entry is compared against
                        // them.
                        String wkKigo = "初期値";
                        String wkKaiHyojiCd = "";
                        foreach (KisoDanmen kiso in lOrderkiso)
                        {
                            // This converted mark is used only for the change check; the mark
                            // written to the row comes from ConvertKigoOutLog with the flag true.
                            String kigo = StringUtility.ConvertKigo(kiso.kigo, kiso.buiKbn);

                            // 記号と階から出力項番を決定する
                            if (!kigo.Equals(wkKigo) || !kiso.kaiHyojiCd.Equals(wkKaiHyojiCd))
                            {
                                //取得した断面の短辺と長辺のサイズから、入れ替え必要チェック
                                bool blChange = false;
                                // The trackers are updated before the row is built, so the next
                                // entry is compared against this one.
                                wkKigo = kigo;
                                wkKaiHyojiCd = kiso.kaiHyojiCd;
                                // Decides which plan dimension counts as the short side. X1 = 1800
                                // and Y1 = 2400 sets the flag, giving short 1800 and long 2400; X1
                                // = 2400 and Y1 = 1800 clears it, giving short Y1 = 1800 and long
                                // 2400. Equal values clear the flag, so Y goes to the short side.
                                // Every later X/Y column pair follows this one flag.
                                if (NumericUtility.ParseInt(kiso.danmenLengthX1) < NumericUtility.ParseInt(kiso.danmenLengthY1))
                                {
                                    blChange = true;
                                }
                                else
                                {
                                    blChange = false;
                                }


                                // NewRow only gives a row with the table's columns; the row
                                // becomes part of the table when Rows.Add is called after all
                                // fields are set.
                                DataRow tblLine = dtResult.NewRow();
                                // The key keeps the number itself, while SEQ is right-aligned to
                                // four characters, so sequence 7 is written as three spaces
                                // followed by 7.
                                tblLine["キー"] = ++iSeq;
                                tblLine["ＳＥＱ"] = string.Format("{0,4}", iSeq);
                                // The B1 and B2 marker columns each open one group of fields.
                                // Everything up to the B2 marker describes the first section.
                                tblLine["区分Ｂ１"] = "B1";
                                // Left-aligned and padded with spaces to eight characters; longer
                                // text is not cut, because a width in string.Format only pads.
                                tblLine["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(kiso.kigo, kiso.buiKbn, true, kiso.ifcIdentifier));
                                // The floor code must be present in _suityokuKaiDic, and the value
                                // stored there is written as it is.
                                tblLine["階１"] = _suityokuKaiDic[kiso.kaiHyojiCd];
                                // Formatting an empty string with width 2 yields two spaces, which
                                // keeps the fixed column width for fields that have no data.
                                tblLine["階２"] = string.Format("{0,2}", "");
                                tblLine["コンクリート強度"] = getConcreteKyodoCode(kiso.concreteKyodo);
                                tblLine["型枠種別"] = getKatawakuShubetsuCode(kiso.katawakuShubetu);
                                // Only shape value "3" maps to code "A"; any other value leaves
                                // the one-character code blank.
                                if (kiso.keijo == "3")
                                {
                                    tblLine["形状コード"] = "A";
                                }
                                else
                                {
                                    tblLine["形状コード"] = string.Format("{0,1}", "");
                                }

                                if (blChange)
                                {
                                    // Each call gets an upper bound and a width that match the
                                    // column, here 99999 and 5 digits for a plan dimension.
                                    tblLine["断面短辺１"] = StringUtility.TryPaserIntRetString(kiso.danmenLengthX1, 99999, 5);
                                    tblLine["断面長辺１"] = StringUtility.TryPaserIntRetString(kiso.danmenLengthY1, 99999, 5);
                                }
                                else
                                {
                                    tblLine["断面短辺１"] = StringUtility.TryPaserIntRetString(kiso.danmenLengthY1, 99999, 5);
                                    tblLine["断面長辺１"] = StringUtility.TryPaserIntRetString(kiso.danmenLengthX1, 99999, 5);
                                }

                                // Height has no orientation, so it is written the same way whether
                                // or not the sides are swapped.
                                tblLine["断面高さ１"] = StringUtility.TryPaserIntRetString(kiso.height1, 9999, 4);

                                if (blChange)
                                {
                                    // The material code is checked against the diameter already
                                    // written to the row, so each diameter must be set before its
                                    // material; swapping the two lines would pass an unset value.
                                    tblLine["ベース１短辺径１"] = StringUtility.ConvertKei(kiso.basekinX1Kei);
                                    tblLine["ベース１短辺材種１"] = getAndChkTekkinZaishuCode(kiso.basekinX1Zaishu, tblLine["ベース１短辺径１"]);

                                    tblLine["ベース１短辺径２"] = StringUtility.ConvertKei(kiso.basekinX2Kei);
                                    tblLine["ベース１短辺材種２"] = getAndChkTekkinZaishuCode(kiso.basekinX2Zaishu, tblLine["ベース１短辺径２"]);

                                    // Pitch uses three digits (up to 999) and bar count two digits
                                    // (up to 99), the same limits used for every pitch and count
                                    // below.
                                    tblLine["ベース１短辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.basekinXPitch, 999, 3);
                                    tblLine["ベース１短辺本数"] = StringUtility.TryPaserIntRetString(kiso.basekinXHonsu, 99, 2);

                                    tblLine["ベース１長辺径１"] = StringUtility.ConvertKei(kiso.basekinY1Kei);
                                    tblLine["ベース１長辺材種１"] = getAndChkTekkinZaishuCode(kiso.basekinY1Zaishu, tblLine["ベース１長辺径１"]);

                                    tblLine["ベース１長辺径２"] = StringUtility.ConvertKei(kiso.basekinY2Kei);
                                    tblLine["ベース１長辺材種２"] = getAndChkTekkinZaishuCode(kiso.basekinY2Zaishu, tblLine["ベース１長辺径２"]);

                                    tblLine["ベース１長辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.basekinYPitch, 999, 3);
                                    tblLine["ベース１長辺本数"] = StringUtility.TryPaserIntRetString(kiso.basekinYHonsu, 99, 2);
                                }
                                else
                                {
                                    // Flag cleared: the Y-direction bars go to the short-side
                                    // columns and the X-direction bars to the long-side columns,
                                    // mirroring the branch above.
                                    tblLine["ベース１短辺径１"] = StringUtility.ConvertKei(kiso.basekinY1Kei);
                                    tblLine["ベース１短辺材種１"] = getAndChkTekkinZaishuCode(kiso.basekinY1Zaishu, tblLine["ベース１短辺径１"]);

                                    tblLine["ベース１短辺径２"] = StringUtility.ConvertKei(kiso.basekinY2Kei);
                                    tblLine["ベース１短辺材種２"] = getAndChkTekkinZaishuCode(kiso.basekinY2Zaishu, tblLine["ベース１短辺径２"]);

                                    tblLine["ベース１短辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.basekinYPitch, 999, 3);
                                    tblLine["ベース１短辺本数"] = StringUtility.TryPaserIntRetString(kiso.basekinYHonsu, 99, 2);

                                    tblLine["ベース１長辺径１"] = StringUtility.ConvertKei(kiso.basekinX1Kei);
                                    tblLine["ベース１長辺材種１"] = getAndChkTekkinZaishuCode(kiso.basekinX1Zaishu, tblLine["ベース１長辺径１"]);

                                    tblLine["ベース１長辺径２"] = StringUtility.ConvertKei(kiso.basekinX2Kei);
                                    tblLine["ベース１長辺材種２"] = getAndChkTekkinZaishuCode(kiso.basekinX2Zaishu, tblLine["ベース１長辺径２"]);

                                    tblLine["ベース１長辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.basekinXPitch, 999, 3);
                                    tblLine["ベース１長辺本数"] = StringUtility.TryPaserIntRetString(kiso.basekinXHonsu, 99, 2);
                                }
                                // Diagonal bars have no direction, so they are written the same
                                // way in both cases.
                                tblLine["ベース１斜筋径"] = StringUtility.ConvertKei(kiso.nanamekinKei);
                                tblLine["ベース１斜筋材種"] = getAndChkTekkinZaishuCode(kiso.nanamekinZaishu, tblLine["ベース１斜筋径"]);
                                tblLine["ベース１斜筋本数"] = StringUtility.TryPaserIntRetString(kiso.nanamekinHonsu, 99, 2);

                                // The short-side hakama bars follow the same flag as the
                                // dimensions: X when X1 < Y1, otherwise Y.
                                if (blChange)
                                {
                                    tblLine["ハカマ短辺径"] = StringUtility.ConvertKei(kiso.hakamakinXKei);
                                    tblLine["ハカマ短辺材種"] = getAndChkTekkinZaishuCode(kiso.hakamakinXZaishu, tblLine["ハカマ短辺径"]);
                                    tblLine["ハカマ短辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.hakamakinXPitch, 999, 3);
                                    tblLine["ハカマ短辺本数"] = StringUtility.TryPaserIntRetString(kiso.hakamakinXHonsu, 99, 2);
                                }
                                else
                                {
                                    tblLine["ハカマ短辺径"] = StringUtility.ConvertKei(kiso.hakamakinYKei);
                                    tblLine["ハカマ短辺材種"] = getAndChkTekkinZaishuCode(kiso.hakamakinYZaishu, tblLine["ハカマ短辺径"]);
                                    tblLine["ハカマ短辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.hakamakinYPitch, 999, 3);
                                    tblLine["ハカマ短辺本数"] = StringUtility.TryPaserIntRetString(kiso.hakamakinYHonsu, 99, 2);
                                }
                                // The "other" bar group is not filled from the section, so it is
                                // always spaces of the column widths.
                                tblLine["他１材種"] = string.Format("{0,1}", "");
                                tblLine["他１径"] = string.Format("{0,2}", "");
                                tblLine["他１長さ"] = string.Format("{0,4}", "");
                                tblLine["他１本数"] = string.Format("{0,2}", "");
                                // The 巾止１ columns come from the habadomekin fields; the material
                                // is again checked against the diameter just written.
                                tblLine["巾止１径"] = StringUtility.ConvertKei(kiso.habadomekinKei);
                                tblLine["巾止１材種"] = getAndChkTekkinZaishuCode(kiso.habadomekinZaishu, tblLine["巾止１径"]);
                                tblLine["巾止１ピッチ"] = StringUtility.TryPaserIntRetString(kiso.habadomekinPitch, 999, 3);

                                // Start of the second group of fields, the 区分Ｂ２ part of the same
                                // row.
                                tblLine["区分Ｂ２"] = "B2";
                                tblLine["空白１"] = string.Format("{0,1}", "");
                                tblLine["端部ベース"] = string.Format("{0,3}", "");
                                tblLine["端部ハカマ曲げ"] = string.Format("{0,3}", "");
                                tblLine["端部ハカマ定着"] = string.Format("{0,3}", "");

                                // The second section dimensions are swapped by the flag derived
                                // from X1 and Y1, not from X2 and Y2. With X1 = 1800, Y1 = 2400,
                                // X2 = 3000 and Y2 = 2000, short-side 2 is 3000 and long-side 2 is
                                // 2000.
                                if (blChange)
                                {
                                    tblLine["断面短辺２"] = StringUtility.TryPaserIntRetString(kiso.danmenLengthX2, 99999, 5);
                                    tblLine["断面長辺２"] = StringUtility.TryPaserIntRetString(kiso.danmenLengthY2, 99999, 5);
                                }
                                else
                                {
                                    tblLine["断面短辺２"] = StringUtility.TryPaserIntRetString(kiso.danmenLengthY2, 99999, 5);
                                    tblLine["断面長辺２"] = StringUtility.TryPaserIntRetString(kiso.danmenLengthX2, 99999, 5);
                                }

                                tblLine["断面高さ２"] = StringUtility.TryPaserIntRetString(kiso.height2, 9999, 4);
                                // No second base layer is filled for isolated footings; all its
                                // fields are blank at their fixed widths.
                                tblLine["ベース２短辺材種１"] = string.Format("{0,1}", "");
                                tblLine["ベース２短辺径１"] = string.Format("{0,2}", "");
                                tblLine["ベース２短辺材種２"] = string.Format("{0,1}", "");
                                tblLine["ベース２短辺径２"] = string.Format("{0,2}", "");
                                tblLine["ベース２短辺ピッチ"] = string.Format("{0,3}", "");
                                tblLine["ベース２短辺本数"] = string.Format("{0,2}", "");
                                tblLine["ベース２長辺材種１"] = string.Format("{0,1}", "");
                                tblLine["ベース２長辺径１"] = string.Format("{0,2}", "");
                                tblLine["ベース２長辺材種２"] = string.Format("{0,1}", "");
                                tblLine["ベース２長辺径２"] = string.Format("{0,2}", "");
                                tblLine["ベース２長辺ピッチ"] = string.Format("{0,3}", "");
                                tblLine["ベース２長辺本数"] = string.Format("{0,2}", "");
                                tblLine["ベース２斜筋材種"] = string.Format("{0,1}", "");
                                tblLine["ベース２斜筋径"] = string.Format("{0,2}", "");
                                tblLine["ベース２斜筋本数"] = string.Format("{0,2}", "");

                                // The condition is the negation of the earlier ones, but the
                                // mapping agrees with them: with the flag cleared, X hakama bars
                                // go to the long side because Y ones went to the short side.
                                if (!blChange)
                                {
                                    tblLine["ハカマ長辺径"] = StringUtility.ConvertKei(kiso.hakamakinXKei);
                                    tblLine["ハカマ長辺材種"] = getAndChkTekkinZaishuCode(kiso.hakamakinXZaishu, tblLine["ハカマ長辺径"]);
                                    tblLine["ハカマ長辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.hakamakinXPitch, 999, 3);
                                    tblLine["ハカマ長辺本数"] = StringUtility.TryPaserIntRetString(kiso.hakamakinXHonsu, 99, 2);
                                }
                                else
                                {
                                    tblLine["ハカマ長辺径"] = StringUtility.ConvertKei(kiso.hakamakinYKei);
                                    tblLine["ハカマ長辺材種"] = getAndChkTekkinZaishuCode(kiso.hakamakinYZaishu, tblLine["ハカマ長辺径"]);
                                    tblLine["ハカマ長辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.hakamakinYPitch, 999, 3);
                                    tblLine["ハカマ長辺本数"] = StringUtility.TryPaserIntRetString(kiso.hakamakinYHonsu, 99, 2);
                                }

                                tblLine["他２材種"] = string.Format("{0,1}", "");
                                tblLine["他２径"] = string.Format("{0,2}", "");
                                tblLine["他２長さ"] = string.Format("{0,4}", "");
                                tblLine["他２本数"] = string.Format("{0,2}", "");
                                // The 巾止２ columns come from the yokokin fields.
                                tblLine["巾止２径"] = StringUtility.ConvertKei(kiso.yokokinKei);
                                tblLine["巾止２材種"] = getAndChkTekkinZaishuCode(kiso.yokokinZaishu, tblLine["巾止２径"]);
                                tblLine["巾止２ピッチ"] = StringUtility.TryPaserIntRetString(kiso.yokokinPitch, 999, 3);

                                tblLine["縦筋指示"] = string.Format("{0,1}", "");
                                // The row colour attribute is stored as a database null, not as
                                // spaces like the other empty fields.
                                tblLine["行色属性"] = System.DBNull.Value;
                                tblLine["記号印刷"] = string.Format("{0,1}", "");
                                tblLine["集計部位"] = string.Format("{0,2}", "");

                                // The 巾止 counts are set after the other fields; the order of
                                // assignment does not matter, because each value goes into its
                                // named column.
                                tblLine["巾止１本数"] = StringUtility.TryPaserIntRetString(kiso.habadomekinHonsu, 99, 2);
                                tblLine["巾止２本数"] = StringUtility.TryPaserIntRetString(kiso.yokokinHonsu, 99, 2);
                                tblLine["断面高さ３"] = string.Format("{0,4}", "");
                                tblLine["端部ベース２"] = string.Format("{0,4}", "");
                                tblLine["端部ハカマ曲げ２"] = string.Format("{0,4}", "");
                                tblLine["端部ハカマ定着２"] = string.Format("{0,4}", "");
                                tblLine["外周余長１"] = string.Format("{0,3}", "");
                                tblLine["外周余長２"] = string.Format("{0,4}", "");
                                tblLine["コーナー材種"] = string.Format("{0,1}", "");
                                tblLine["コーナー径"] = string.Format("{0,2}", "");
                                tblLine["ハカマ減指示"] = string.Format("{0,1}", "");

                                // These two columns are assigned only when the application name
                                // equals the value checked here; for any other name they keep
                                // whatever NewRow gave them.
                                if (_sectionList._appName.Equals("FKSRC90"))
                                {
                                    tblLine["底型枠"] = string.Format("{0,1}", "");
                                    tblLine["杭接続高さ"] = string.Format("{0,4}", "");
                                }

                                // The row becomes part of the table here, after every field has
                                // been set.
                                dtResult.Rows.Add(tblLine);
                            }
                        }
                    }
                    //布基礎芯データ
                    if (_sectionList.lNunoKisoDanmen.Count > 0)
                    {
                        // Strip footings are sorted the same way as isolated footings but have a
                        // single width, so there is no short/long swap.
                        List<NunoKisoDanmen> lOrderkiso = _sectionList.lNunoKisoDanmen
                            .OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, s.buiKbn, false, s.ifcIdentifier))
                            .ThenBy(s => NumericUtility.ParseInt(s.kaiHyojiCd)).ToList();

                        // The trackers start over, so a strip footing with the same mark and floor
                        // as the last isolated footing still produces its own row.
                        String wkKigo = "初期値";
                        String wkKaiHyojiCd = "";
                        foreach (NunoKisoDanmen kiso in lOrderkiso)
                        {
                            String kigo = StringUtility.ConvertKigo(kiso.kigo, kiso.buiKbn);

                            if (!kigo.Equals(wkKigo) || !kiso.kaiHyojiCd.Equals(wkKaiHyojiCd))
                            {
                                wkKigo = kigo;
                                wkKaiHyojiCd = kiso.kaiHyojiCd;
                                DataRow tblLine = dtResult.NewRow();
                                tblLine["キー"] = ++iSeq;
                                tblLine["ＳＥＱ"] = string.Format("{0,4}", iSeq);
                                tblLine["区分Ｂ１"] = "B1";
                                tblLine["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(kiso.kigo, kiso.buiKbn, true, kiso.ifcIdentifier));
                                tblLine["階１"] = _suityokuKaiDic[kiso.kaiHyojiCd];
                                tblLine["階２"] = string.Format("{0,2}", "");
                                tblLine["コンクリート強度"] = getConcreteKyodoCode(kiso.concreteKyodo);
                                tblLine["型枠種別"] = getKatawakuShubetsuCode(kiso.katawakuShubetu);
                                // Strip footings always get shape code "G", unlike isolated
                                // footings, where only shape "3" sets a code.
                                tblLine["形状コード"] = string.Format("{0,1}", "G");


                                // The single width goes into the short-side column and the
                                // long-side column stays blank, both for the first section here
                                // and for the second section below.
                                tblLine["断面短辺１"] = StringUtility.TryPaserIntRetString(kiso.danmenLength1, 99999, 5);
                                tblLine["断面長辺１"] = string.Format("{0,5}", "");
                                tblLine["断面高さ１"] = StringUtility.TryPaserIntRetString(kiso.height1, 9999, 4);

                                // Base bar 1 fills the short-side columns and base bar 2 fills the
                                // long-side columns; there is no second bar in either direction,
                                // so those fields are blank.
                                tblLine["ベース１短辺径１"] = StringUtility.ConvertKei(kiso.basekin1Kei);
                                tblLine["ベース１短辺材種１"] = getAndChkTekkinZaishuCode(kiso.basekin1Zaishu, tblLine["ベース１短辺径１"]);

                                tblLine["ベース１短辺材種２"] = string.Format("{0,1}", "");
                                tblLine["ベース１短辺径２"] = string.Format("{0,2}", "");
                                tblLine["ベース１短辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.basekin1Pitch, 999, 3);
                                tblLine["ベース１短辺本数"] = StringUtility.TryPaserIntRetString(kiso.basekin1Honsu, 99, 2);


                                tblLine["ベース１長辺径１"] = StringUtility.ConvertKei(kiso.basekin2Kei);
                                tblLine["ベース１長辺材種１"] = getAndChkTekkinZaishuCode(kiso.basekin2Zaishu, tblLine["ベース１長辺径１"]);

                                tblLine["ベース１長辺材種２"] = string.Format("{0,1}", "");
                                tblLine["ベース１長辺径２"] = string.Format("{0,2}", "");

                                tblLine["ベース１長辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.basekin2Pitch, 999, 3);
                                tblLine["ベース１長辺本数"] = StringUtility.TryPaserIntRetString(kiso.basekin2Honsu, 99, 2);

                                // Strip footings have no diagonal bars, so these fields are always
                                // blank.
                                tblLine["ベース１斜筋材種"] = string.Format("{0,1}", "");
                                tblLine["ベース１斜筋径"] = string.Format("{0,2}", "");
                                tblLine["ベース１斜筋本数"] = string.Format("{0,2}", "");

                                // Hakama bar 1 fills the short-side columns here; hakama bar 2
                                // fills the long-side columns further down.
                                tblLine["ハカマ短辺径"] = StringUtility.ConvertKei(kiso.hakamakin1Kei);
                                tblLine["ハカマ短辺材種"] = getAndChkTekkinZaishuCode(kiso.hakamakin1Zaishu, tblLine["ハカマ短辺径"]);
                                tblLine["ハカマ短辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.hakamakin1Pitch, 999, 3);
                                tblLine["ハカマ短辺本数"] = StringUtility.TryPaserIntRetString(kiso.hakamakin1Honsu, 99, 2);

                                tblLine["他１材種"] = string.Format("{0,1}", "");
                                tblLine["他１径"] = string.Format("{0,2}", "");
                                tblLine["他１長さ"] = string.Format("{0,4}", "");
                                tblLine["他１本数"] = string.Format("{0,2}", "");
                                // Only the first width-stop group (巾止１) is filled for strip
                                // footings; its count is set further down.
                                tblLine["巾止１径"] = StringUtility.ConvertKei(kiso.habadomekinKei);
                                tblLine["巾止１材種"] = getAndChkTekkinZaishuCode(kiso.habadomekinZaishu, tblLine["巾止１径"]);
                                tblLine["巾止１ピッチ"] = StringUtility.TryPaserIntRetString(kiso.habadomekinPitch, 999, 3);

                                tblLine["区分Ｂ２"] = "B2";
                                tblLine["空白１"] = string.Format("{0,1}", "");
                                tblLine["端部ベース"] = string.Format("{0,3}", "");
                                tblLine["端部ハカマ曲げ"] = string.Format("{0,3}", "");
                                tblLine["端部ハカマ定着"] = string.Format("{0,3}", "");
                                // The second section uses danmenLength2 and height2, with the long
                                // side blank as in the first section.
                                tblLine["断面短辺２"] = StringUtility.TryPaserIntRetString(kiso.danmenLength2, 99999, 5);
                                tblLine["断面長辺２"] = string.Format("{0,5}", "");
                                tblLine["断面高さ２"] = StringUtility.TryPaserIntRetString(kiso.height2, 9999, 4);

                                tblLine["ベース２短辺材種１"] = string.Format("{0,1}", "");
                                tblLine["ベース２短辺径１"] = string.Format("{0,2}", "");
                                tblLine["ベース２短辺材種２"] = string.Format("{0,1}", "");
                                tblLine["ベース２短辺径２"] = string.Format("{0,2}", "");
                                tblLine["ベース２短辺ピッチ"] = string.Format("{0,3}", "");
                                tblLine["ベース２短辺本数"] = string.Format("{0,2}", "");
                                tblLine["ベース２長辺材種１"] = string.Format("{0,1}", "");
                                tblLine["ベース２長辺径１"] = string.Format("{0,2}", "");
                                tblLine["ベース２長辺材種２"] = string.Format("{0,1}", "");
                                tblLine["ベース２長辺径２"] = string.Format("{0,2}", "");
                                tblLine["ベース２長辺ピッチ"] = string.Format("{0,3}", "");
                                tblLine["ベース２長辺本数"] = string.Format("{0,2}", "");
                                tblLine["ベース２斜筋材種"] = string.Format("{0,1}", "");
                                tblLine["ベース２斜筋径"] = string.Format("{0,2}", "");
                                tblLine["ベース２斜筋本数"] = string.Format("{0,2}", "");

                                tblLine["ハカマ長辺径"] = StringUtility.ConvertKei(kiso.hakamakin2Kei);
                                tblLine["ハカマ長辺材種"] = getAndChkTekkinZaishuCode(kiso.hakamakin2Zaishu, tblLine["ハカマ長辺径"]);
                                tblLine["ハカマ長辺ピッチ"] = StringUtility.TryPaserIntRetString(kiso.hakamakin2Pitch, 999, 3);
                                tblLine["ハカマ長辺本数"] = StringUtility.TryPaserIntRetString(kiso.hakamakin2Honsu, 99, 2);
                                tblLine["他２材種"] = string.Format("{0,1}", "");
                                tblLine["他２径"] = string.Format("{0,2}", "");
                                tblLine["他２長さ"] = string.Format("{0,4}", "");
                                tblLine["他２本数"] = string.Format("{0,2}", "");
                                // The second width-stop group (巾止２) is left blank for strip
                                // footings, and so is its count below.
                                tblLine["巾止２材種"] = string.Format("{0,1}", "");
                                tblLine["巾止２径"] = string.Format("{0,2}", "");
                                tblLine["巾止２ピッチ"] = string.Format("{0,3}", "");

                                tblLine["縦筋指示"] = string.Format("{0,1}", "");
                                tblLine["行色属性"] = System.DBNull.Value;
                                tblLine["記号印刷"] = string.Format("{0,1}", "");
                                tblLine["集計部位"] = string.Format("{0,2}", "");

                                tblLine["巾止１本数"] = StringUtility.TryPaserIntRetString(kiso.habadomekinHonsu, 99, 2);
                                tblLine["巾止２本数"] = string.Format("{0,2}", "");
                                tblLine["断面高さ３"] = string.Format("{0,4}", "");
                                tblLine["端部ベース２"] = string.Format("{0,4}", "");
                                tblLine["端部ハカマ曲げ２"] = string.Format("{0,4}", "");
                                tblLine["端部ハカマ定着２"] = string.Format("{0,4}", "");
                                tblLine["外周余長１"] = string.Format("{0,3}", "");
                                tblLine["外周余長２"] = string.Format("{0,4}", "");
                                tblLine["コーナー材種"] = string.Format("{0,1}", "");
                                tblLine["コーナー径"] = string.Format("{0,2}", "");
                                tblLine["ハカマ減指示"] = string.Format("{0,1}", "");

                                // Same application-name check as for isolated footings, so these
                                // two columns are assigned only in that case.
                                if (_sectionList._appName.Equals("FKSRC90"))
                                {
                                    tblLine["底型枠"] = string.Format("{0,1}", "");
                                    tblLine["杭接続高さ"] = string.Format("{0,4}", "");
                                }

                                dtResult.Rows.Add(tblLine);
                            }

                        }
                    }

                    // All rows added by both loops go to the database in this one call. If both
                    // section lists are empty, the call still runs with no new rows added by this
                    // method.
                    db.insertDataTable("基礎リスト", dtResult);
                }

            }
            catch (Exception ex)
            {
                // The error text is built from a resource format with the exception message, and
                // it is added to the log list with level "E". The method then returns normally, so
                // a caller learns of the failure only through the log.
                string msgDetail = string.Format(MELVALIA.Properties.Resources.EA002_004, ex.Message);
                LogUtility.AddMsgList("E", msgDetail);
            }
        }

    }
}
