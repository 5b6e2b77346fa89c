/*
 * Fills two working tables in the project database with wall-section rows taken from
 * _sectionList.lKabeDanmen. Sections whose buiKbn is "54" go to the underground-wall table, and
 * all others go to the wall table, so each section reaches exactly one of them. Each method opens
 * its own connection from createConnectionString(_bukkenName) and loads the target table. It then
 * sorts the sections by output symbol and then by numeric floor code, and adds one row for each
 * run of matching sections. Row fields are fixed-width text built by StringUtility and class
 * helpers, and all rows go to insertDataTable in one call after the loop. Any exception is logged
 * as an "E" message and not rethrown, so the two methods do not depend on each other's success.
 */
using System;
using System.Linq;
using System.Data;
using SELNORO_COMMON_LIB.DataObject;
using SELNORO_COMMON_LIB.Utility;
using MELVALIA.DataBase;
using MELVALIA.Base;

namespace MELVALIA
{
    public partial class OutputIfcDataInRC : OutputBase
    {
        /// <summary>
        /// 入力データ整理用テーブルの壁リストテーブルにデータ登録する
        /// </summary>
        private void createKabeListData()
        {
            // Everything from opening the connection to the insert sits inside this try. If
            // anything fails mid-loop, the insert is never reached, so this call writes none of
            // its rows; the failure is only logged.
            try
            {
                // With no sections at all, no connection is opened. If every section has buiKbn
                // "54", the connection is still opened and an empty table is passed to
                // insertDataTable.
                if (_sectionList.lKabeDanmen.Count > 0)
                {
                    // Both the table and the connection are disposed when the block ends,
                    // including when an exception jumps to the catch below.
                    using (DataBaseAccess dataBaseAccess = new DataBaseAccess(createConnectionString(_bukkenName)))
                    using (DataTable dataTable = dataBaseAccess.getDataTableAll("壁リスト"))
                    {
                        // Leaves out buiKbn "54", which is exactly what createTikakabeListData
                        // keeps. Sorting by the display symbol (false variant) and then by the
                        // parsed floor code puts sections with the same symbol next to each other.
                        // Parsing orders floors numerically, so "9" comes before "10". The
                        // duplicate check below depends on this adjacency.
                        var kabeDanmenList = _sectionList.lKabeDanmen.Where(s => s.buiKbn != "54")
                                                                     .OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, s.buiKbn, false, s.ifcIdentifier))
                                                                     .ThenBy(s => NumericUtility.ParseInt(s.kaiHyojiCd));
                        // Counts rows written, not sections read, so skipped sections leave no
                        // gaps in the numbering.
                        int seq = 0;
                        // A placeholder that no real previous symbol has set, so the first section
                        // is compared against it and opens the first row.
                        string befKigo = "初期値";
                        foreach (var kabeDanmen in kabeDanmenList)
                        {
                            // Duplicates are detected with ConvertKigo, not with the sort key.
                            // Only the first section of each run of equal converted symbols writes
                            // a row; the rest of the run is skipped. Example: W1 at floor 2, W1 at
                            // floor 1 and W2 at floor 1 sort to W1@1, W1@2, W2@1, giving row 1
                            // from W1@1 and row 2 from W2@1.
                            string kigo = StringUtility.ConvertKigo(kabeDanmen.kigo, kabeDanmen.buiKbn);
                            if (!kigo.Equals(befKigo))
                            {
                                befKigo = kigo;

                                DataRow dataRow = dataTable.NewRow();

                                // キー keeps the number as an integer, while ＳＥＱ holds the same
                                // number right-aligned in four characters (7 becomes "   7").
                                // String.Format pads but never truncates, so values above 9999
                                // widen the field.
                                dataRow["キー"] = ++seq;
                                dataRow["ＳＥＱ"] = String.Format("{0,4}", seq);
                                dataRow["区分Ｗ１"] = "W1";
                                // The stored symbol uses the true variant of ConvertKigoOutLog and
                                // is left-aligned and padded to eight characters ("W1" becomes
                                // "W1" plus six spaces). Longer symbols are kept whole.
                                dataRow["記号"] = String.Format("{0,-8}", StringUtility.ConvertKigoOutLog(kabeDanmen.kigo, kabeDanmen.buiKbn, true, kabeDanmen.ifcIdentifier));
                                // The floor columns hold a fixed "F " and the shared
                                // _maxSuityokuKai, not the section's own floor. Because only one
                                // row is written per symbol, the row takes its data from the first
                                // section of the run.
                                dataRow["階１"] = "F ";
                                dataRow["階２"] = _maxSuityokuKai;
                                dataRow["コンクリート強度"] = getConcreteKyodoCode(kabeDanmen.concreteKyodo);
                                dataRow["ＳＷＴ"] = StringUtility.ConvertHaikinType(kabeDanmen.haikinType);
                                // Each diameter is written before its material column, because
                                // getAndChkTekkinZaishuCode receives the diameter value already
                                // stored in the row. Swapping the order would pass the column's
                                // initial value instead. The second argument of ConvertKeiPitch
                                // follows a fixed pattern: 1 for first diameters, 2 for second
                                // diameters, 3 for pitches, and 4 or 5 for counts.
                                dataRow["縦筋外径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin1ZenmenKei, 1);
                                dataRow["縦筋外材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin1ZenmenZaishu, dataRow["縦筋外径１"]);
                                dataRow["縦筋外径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin2ZenmenKei, 2);
                                dataRow["縦筋外材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin2ZenmenZaishu, dataRow["縦筋外径２"]);
                                dataRow["縦筋外ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekinZenmenPitch, 3);
                                // Horizontal bars use the same diameter-then-material pattern as
                                // the vertical bars above, again from the Zenmen fields of the
                                // section.
                                dataRow["横筋外径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin1ZenmenKei, 1);
                                dataRow["横筋外材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin1ZenmenZaishu, dataRow["横筋外径１"]);
                                dataRow["横筋外径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin2ZenmenKei, 2);
                                dataRow["横筋外材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin2ZenmenZaishu, dataRow["横筋外径２"]);
                                dataRow["横筋外ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokinZenmenPitch, 3);
                                // Tie bars use ConvertKei for the diameter instead of
                                // ConvertKeiPitch. The pitch goes through TryPaserIntRetString
                                // with the arguments 999 and 3, the same call the underground list
                                // uses.
                                dataRow["巾止径"] = StringUtility.ConvertKei(kabeDanmen.habadomekinKei);
                                dataRow["巾止材種"] = getAndChkTekkinZaishuCode(kabeDanmen.habadomekinZaishu, dataRow["巾止径"]);
                                dataRow["巾止ピッチ"] = StringUtility.TryPaserIntRetString(kabeDanmen.habadomekinPitch, 999, 3);
                                dataRow["開口縦径"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoTateKei, 1);
                                dataRow["開口縦材種"] = getAndChkTekkinZaishuCode(kabeDanmen.kaikoHokyoTateZaishu, dataRow["開口縦径"]);
                                // The application name selects the count mode for opening bars:
                                // FKSRC90 uses mode 5 and any other name uses mode 4. The same
                                // check is repeated for horizontal and diagonal openings below.
                                if (_sectionList._appName.Equals("FKSRC90"))
                                {
                                    dataRow["開口縦本数"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoTateHonsu, 5);
                                }
                                else
                                {
                                    dataRow["開口縦本数"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoTateHonsu, 4);
                                }
                                dataRow["開口横径"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoYokoKei, 1);
                                dataRow["開口横材種"] = getAndChkTekkinZaishuCode(kabeDanmen.kaikoHokyoYokoZaishu, dataRow["開口横径"]);
                                if (_sectionList._appName.Equals("FKSRC90"))
                                {
                                    dataRow["開口横本数"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoYokoHonsu, 5);
                                }
                                else
                                {
                                    dataRow["開口横本数"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoYokoHonsu, 4);
                                }
                                dataRow["開口斜径"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoNanameKei, 1);
                                dataRow["開口斜材種"] = getAndChkTekkinZaishuCode(kabeDanmen.kaikoHokyoNanameZaishu, dataRow["開口斜径"]);
                                if (_sectionList._appName.Equals("FKSRC90"))
                                {
                                    dataRow["開口斜本数"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoNanameHonsu, 5);
                                }
                                else
                                {
                                    dataRow["開口斜本数"] = StringUtility.ConvertKeiPitch(kabeDanmen.kaikoHokyoNanameHonsu, 4);
                                }
                                // Formatting an empty string with width n yields n spaces, so
                                // these columns get blank fields of fixed width; for example,
                                // {0,3} gives three spaces. This column has no source field in the
                                // section.
                                dataRow["上下外タイプ"] = String.Format("{0,1}", "");
                                dataRow["上下外材種"] = String.Format("{0,1}", "");
                                dataRow["上下外径"] = String.Format("{0,2}", "");
                                dataRow["上下外ピッチ"] = String.Format("{0,3}", "");
                                dataRow["上下外長さ"] = String.Format("{0,4}", "");
                                dataRow["スリット縦材種"] = String.Format("{0,1}", "");
                                dataRow["スリット縦径"] = String.Format("{0,2}", "");
                                dataRow["スリット縦本数"] = String.Format("{0,1}", "");
                                dataRow["スリット横材種"] = String.Format("{0,1}", "");
                                dataRow["スリット横径"] = String.Format("{0,2}", "");
                                dataRow["スリット横ピッチ"] = String.Format("{0,3}", "");
                                // The W2 marker starts the second half of the row. Its 内 columns
                                // read the Haimen fields of the section, whereas the 外 columns
                                // above read the Zenmen fields.
                                dataRow["区分Ｗ２"] = "W2";
                                // Wall thickness goes through TryPaserIntRetString with the
                                // arguments 9999 and 4. These match the four-character width used
                                // for 厚.
                                dataRow["厚"] = StringUtility.TryPaserIntRetString(kabeDanmen.kabeAtu, 9999, 4);
                                dataRow["空白１"] = String.Format("{0,2}", "");
                                // Only the Zenmen formwork value is read; no Haimen counterpart is
                                // used for this column.
                                dataRow["型枠種別"] = getKatawakuShubetsuCode(kabeDanmen.katawakuShubetuZenmen);
                                dataRow["耐力壁指示"] = String.Format("{0,1}", "");
                                // Same diameter-before-material order as the outer bars, because
                                // each material code is checked against the diameter just written.
                                dataRow["縦筋内径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin1HaimenKei, 1);
                                dataRow["縦筋内材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin1HaimenZaishu, dataRow["縦筋内径１"]);
                                dataRow["縦筋内径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin2HaimenKei, 2);
                                dataRow["縦筋内材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin2HaimenZaishu, dataRow["縦筋内径２"]);
                                dataRow["縦筋内ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekinHaimenPitch, 3);
                                dataRow["横筋内径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin1HaimenKei, 1);
                                dataRow["横筋内材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin1HaimenZaishu, dataRow["横筋内径１"]);
                                dataRow["横筋内径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin2HaimenKei, 2);
                                dataRow["横筋内材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin2HaimenZaishu, dataRow["横筋内径２"]);
                                dataRow["横筋内ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokinHaimenPitch, 3);
                                // The remaining corner, top/bottom, slit, cap and anchorage
                                // columns have no source in the section. They are written as
                                // space-filled fields of the widths shown.
                                dataRow["空白２"] = String.Format("{0,2}", "");
                                dataRow["コーナー上材種"] = String.Format("{0,1}", "");
                                dataRow["コーナー上径"] = String.Format("{0,2}", "");
                                dataRow["コーナー上本数"] = String.Format("{0,1}", "");
                                dataRow["コーナー下材種"] = String.Format("{0,1}", "");
                                dataRow["コーナー下径"] = String.Format("{0,2}", "");
                                dataRow["コーナー下本数"] = String.Format("{0,1}", "");
                                dataRow["コーナー縦材種"] = String.Format("{0,1}", "");
                                dataRow["コーナー縦径"] = String.Format("{0,2}", "");
                                dataRow["コーナー縦本数"] = String.Format("{0,1}", "");
                                dataRow["上下内タイプ"] = String.Format("{0,1}", "");
                                dataRow["上下内材種"] = String.Format("{0,1}", "");
                                dataRow["上下内径"] = String.Format("{0,2}", "");
                                dataRow["上下内ピッチ"] = String.Format("{0,3}", "");
                                dataRow["上下内長さ"] = String.Format("{0,4}", "");
                                // This is the only column in the row set to a database null rather
                                // than a blank string.
                                dataRow["行色属性"] = DBNull.Value;
                                dataRow["記号印刷"] = String.Format("{0,1}", "");
                                dataRow["集計部位"] = String.Format("{0,2}", "");
                                dataRow["スリット水平材種"] = String.Format("{0,1}", "");
                                dataRow["スリット水平径"] = String.Format("{0,2}", "");
                                dataRow["スリット水平ピッチ"] = String.Format("{0,3}", "");
                                dataRow["スリット軸補強横材種"] = String.Format("{0,1}", "");
                                dataRow["スリット軸補強横径"] = String.Format("{0,2}", "");
                                dataRow["スリット軸補強横本数"] = String.Format("{0,1}", "");
                                dataRow["壁種別"] = String.Format("{0,1}", "");
                                dataRow["PC厚"] = String.Format("{0,3}", "");
                                dataRow["縦筋上定着長さ１"] = String.Format("{0,3}", "");
                                dataRow["縦筋上定着長さ２"] = String.Format("{0,4}", "");
                                dataRow["縦筋下定着長さ１"] = String.Format("{0,3}", "");
                                dataRow["縦筋下定着長さ２"] = String.Format("{0,4}", "");
                                dataRow["縦筋梁成"] = String.Format("{0,1}", "");
                                dataRow["キャップ垂直材種１"] = String.Format("{0,1}", "");
                                dataRow["キャップ垂直径１"] = String.Format("{0,2}", "");
                                dataRow["キャップ垂直材種２"] = String.Format("{0,1}", "");
                                dataRow["キャップ垂直径２"] = String.Format("{0,2}", "");
                                dataRow["キャップ垂直ピッチ"] = String.Format("{0,3}", "");
                                dataRow["キャップ水平材種１"] = String.Format("{0,1}", "");
                                dataRow["キャップ水平径１"] = String.Format("{0,2}", "");
                                dataRow["キャップ水平材種２"] = String.Format("{0,1}", "");
                                dataRow["キャップ水平径２"] = String.Format("{0,2}", "");
                                dataRow["キャップ水平ピッチ"] = String.Format("{0,3}", "");
                                dataRow["キャップ定着長さ"] = String.Format("{0,4}", "");
                                // These extra opening and wire columns are assigned only for
                                // FKSRC90. For other application names they keep whatever NewRow
                                // gives them, which is the column default, or DBNull if there is
                                // none.
                                if (_sectionList._appName.Equals("FKSRC90"))
                                {
                                    dataRow["開口縦材種２"] = String.Format("{0,1}", "");
                                    dataRow["開口縦径２"] = String.Format("{0,2}", "");
                                    dataRow["開口縦本数２"] = String.Format("{0,2}", "");
                                    dataRow["開口横材種２"] = String.Format("{0,1}", "");
                                    dataRow["開口横径２"] = String.Format("{0,2}", "");
                                    dataRow["開口横本数２"] = String.Format("{0,2}", "");
                                    dataRow["開口斜材種２"] = String.Format("{0,1}", "");
                                    dataRow["開口斜径２"] = String.Format("{0,2}", "");
                                    dataRow["開口斜本数２"] = String.Format("{0,2}", "");
                                    dataRow["ワイヤ１種別"] = String.Format("{0,1}", "");
                                    dataRow["ワイヤ１個所"] = String.Format("{0,1}", "");
                                    dataRow["ワイヤ２種別"] = String.Format("{0,1}", "");
                                    dataRow["ワイヤ２個所"] = String.Format("{0,1}", "");
                                }

                                // Rows are added only inside the change check, so skipped sections
                                // contribute nothing to the table.
                                dataTable.Rows.Add(dataRow);
                            }
                        }

                        // All rows built above are sent in a single call after the loop finishes.
                        dataBaseAccess.insertDataTable("壁リスト", dataTable);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is inserted into resource EA002_008 and queued with level
                // "E". The method returns normally, so callers learn of the failure only through
                // the message list.
                string outStr = String.Format(Properties.Resources.EA002_008, ex.Message);
                LogUtility.AddMsgList("E", outStr);
            }

        }

        /// <summary>
        /// 入力データ整理用テーブルの地下壁リストテーブルにデータ登録する
        /// </summary>
        private void createTikakabeListData()
        {
            // Same structure as the wall list: any failure is logged, and the insert at the end is
            // skipped.
            try
            {
                // An empty section list opens no connection. A list with no "54" sections still
                // performs an empty insert.
                if (_sectionList.lKabeDanmen.Count > 0)
                {
                    // Both objects are disposed on leaving the block, whether the block completes
                    // or throws.
                    using (DataBaseAccess dataBaseAccess = new DataBaseAccess(createConnectionString(_bukkenName)))
                    using (DataTable dataTable = dataBaseAccess.getDataTableAll("地下壁リスト"))
                    {
                        // Keeps only buiKbn "54", the complement of the wall-list filter. The
                        // ordering is the same: symbol first, then numeric floor, so equal symbols
                        // and floors are adjacent.
                        var kabeDanmenList = _sectionList.lKabeDanmen.Where(s => s.buiKbn == "54")
                                                                     .OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, s.buiKbn, false, s.ifcIdentifier))
                                                                     .ThenBy(s => NumericUtility.ParseInt(s.kaiHyojiCd));
                        // Numbering restarts at 1 for this table, independent of the wall list.
                        int seq = 0;
                        string befKigo = "初期値";
                        // Together with the symbol placeholder, this empty floor code makes the
                        // first section start a new row.
                        string befKaiHyojiCd = "";
                        foreach (var kabeDanmen in kabeDanmenList)
                        {
                            string kigo = StringUtility.ConvertKigo(kabeDanmen.kigo, kabeDanmen.buiKbn);
                            // A row is written whenever either the converted symbol or the raw
                            // floor code changes, giving one row per symbol per floor. Example:
                            // A@1, A@1, A@2, B@1 give rows 1, 2 and 3, and the second A@1 is
                            // skipped.
                            if (!kigo.Equals(befKigo) || !kabeDanmen.kaiHyojiCd.Equals(befKaiHyojiCd))
                            {
                                befKigo = kigo;
                                // Both remembered values are updated together so the next section
                                // is compared against the pair just written.
                                befKaiHyojiCd = kabeDanmen.kaiHyojiCd;

                                DataRow dataRow = dataTable.NewRow();

                                dataRow["キー"] = ++seq;
                                dataRow["ＳＥＱ"] = String.Format("{0,4}", seq);
                                // W3 marks the first half of an underground-wall row, as W1 does
                                // for the wall list.
                                dataRow["区分Ｗ３"] = "W3";
                                dataRow["記号"] = String.Format("{0,-8}", StringUtility.ConvertKigoOutLog(kabeDanmen.kigo, kabeDanmen.buiKbn, true, kabeDanmen.ifcIdentifier));
                                // Unlike the wall list, the first floor column comes from
                                // _suityokuKaiDic, keyed by the raw floor code, and the second
                                // floor column is left blank. If the lookup throws for a missing
                                // code, the catch below logs it and no rows are inserted.
                                dataRow["階１"] = _suityokuKaiDic[kabeDanmen.kaiHyojiCd];
                                dataRow["階２"] = String.Format("{0,2}", "");
                                dataRow["コンクリート強度"] = getConcreteKyodoCode(kabeDanmen.concreteKyodo);
                                dataRow["Ｌ外"] = String.Format("{0,1}", "");
                                dataRow["Ｈ外"] = String.Format("{0,1}", "");
                                dataRow["アンカー外"] = String.Format("{0,1}", "");
                                // The end columns (端部) read the same Zenmen fields as the wall
                                // list, while the center columns (中央) read the Yoheki-named
                                // fields. Each diameter is still stored before its material.
                                dataRow["縦筋外端部径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin1ZenmenKei, 1);
                                dataRow["縦筋外端部材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin1ZenmenZaishu, dataRow["縦筋外端部径１"]);
                                dataRow["縦筋外端部径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin2ZenmenKei, 2);
                                dataRow["縦筋外端部材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin2ZenmenZaishu, dataRow["縦筋外端部径２"]);
                                dataRow["縦筋外端部ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekinZenmenPitch, 3);
                                dataRow["縦筋外中央径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin1YohekiZenmenKei, 1);
                                dataRow["縦筋外中央材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin1YohekiZenmenZaishu, dataRow["縦筋外中央径１"]);
                                dataRow["縦筋外中央径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin2YohekiZenmenKei, 2);
                                dataRow["縦筋外中央材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin2YohekiZenmenZaishu, dataRow["縦筋外中央径２"]);
                                dataRow["縦筋外中央ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekinYohekiZenmenPitch, 3);
                                dataRow["横筋外端部径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin1ZenmenKei, 1);
                                dataRow["横筋外端部材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin1ZenmenZaishu, dataRow["横筋外端部径１"]);
                                dataRow["横筋外端部径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin2ZenmenKei, 2);
                                dataRow["横筋外端部材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin2ZenmenZaishu, dataRow["横筋外端部径２"]);
                                dataRow["横筋外端部ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokinZenmenPitch, 3);
                                dataRow["横筋外中央径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin1YohekiZenmenKei, 1);
                                dataRow["横筋外中央材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin1YohekiZenmenZaishu, dataRow["横筋外中央径１"]);
                                dataRow["横筋外中央径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin2YohekiZenmenKei, 2);
                                dataRow["横筋外中央材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin2YohekiZenmenZaishu, dataRow["横筋外中央径２"]);
                                dataRow["横筋外中央ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokinYohekiZenmenPitch, 3);
                                // Top/bottom bars have no source in the section, so their end and
                                // center columns are written as blank fields of fixed width.
                                dataRow["上下外タイプ"] = String.Format("{0,1}", "");
                                dataRow["上下外端部材種"] = String.Format("{0,1}", "");
                                dataRow["上下外端部径"] = String.Format("{0,2}", "");
                                dataRow["上下外端部ピッチ"] = String.Format("{0,3}", "");
                                dataRow["上下外端部長さ"] = String.Format("{0,4}", "");
                                dataRow["上下外中央材種"] = String.Format("{0,1}", "");
                                dataRow["上下外中央径"] = String.Format("{0,2}", "");
                                dataRow["上下外中央ピッチ"] = String.Format("{0,3}", "");
                                dataRow["上下外中央長さ"] = String.Format("{0,4}", "");
                                // Tie bars are converted exactly as in the wall list.
                                dataRow["巾止径"] = StringUtility.ConvertKei(kabeDanmen.habadomekinKei);
                                dataRow["巾止材種"] = getAndChkTekkinZaishuCode(kabeDanmen.habadomekinZaishu, dataRow["巾止径"]);
                                dataRow["巾止ピッチ"] = StringUtility.TryPaserIntRetString(kabeDanmen.habadomekinPitch, 999, 3);
                                // W4 begins the second half of the row. Its 内 columns read the
                                // Haimen and YohekiHaimen fields, mirroring the 外 columns above.
                                dataRow["区分Ｗ４"] = "W4";
                                dataRow["厚"] = StringUtility.TryPaserIntRetString(kabeDanmen.kabeAtu, 9999, 4);
                                dataRow["空白１"] = String.Format("{0,2}", "");
                                // Formwork again comes only from the Zenmen value.
                                dataRow["型枠種別"] = getKatawakuShubetsuCode(kabeDanmen.katawakuShubetuZenmen);
                                dataRow["Ｌ内"] = String.Format("{0,1}", "");
                                dataRow["Ｈ内"] = String.Format("{0,1}", "");
                                dataRow["アンカー内"] = String.Format("{0,1}", "");
                                dataRow["縦筋内端部径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin1HaimenKei, 1);
                                dataRow["縦筋内端部材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin1HaimenZaishu, dataRow["縦筋内端部径１"]);
                                dataRow["縦筋内端部径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin2HaimenKei, 2);
                                dataRow["縦筋内端部材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin2HaimenZaishu, dataRow["縦筋内端部径２"]);
                                dataRow["縦筋内端部ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekinHaimenPitch, 3);
                                dataRow["縦筋内中央径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin1YohekiHaimenKei, 1);
                                dataRow["縦筋内中央材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin1YohekiHaimenZaishu, dataRow["縦筋内中央径１"]);
                                dataRow["縦筋内中央径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekin2YohekiHaimenKei, 2);
                                dataRow["縦筋内中央材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.tatekin2YohekiHaimenZaishu, dataRow["縦筋内中央径２"]);
                                dataRow["縦筋内中央ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.tatekinYohekiHaimenPitch, 3);
                                dataRow["横筋内端部径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin1HaimenKei, 1);
                                dataRow["横筋内端部材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin1HaimenZaishu, dataRow["横筋内端部径１"]);
                                dataRow["横筋内端部径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin2HaimenKei, 2);
                                dataRow["横筋内端部材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin2HaimenZaishu, dataRow["横筋内端部径２"]);
                                dataRow["横筋内端部ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokinHaimenPitch, 3);
                                dataRow["横筋内中央径１"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin1YohekiHaimenKei, 1);
                                dataRow["横筋内中央材種１"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin1YohekiHaimenZaishu, dataRow["横筋内中央径１"]);
                                dataRow["横筋内中央径２"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokin2YohekiHaimenKei, 2);
                                dataRow["横筋内中央材種２"] = getAndChkTekkinZaishuCode(kabeDanmen.yokokin2YohekiHaimenZaishu, dataRow["横筋内中央径２"]);
                                dataRow["横筋内中央ピッチ"] = StringUtility.ConvertKeiPitch(kabeDanmen.yokokinYohekiHaimenPitch, 3);
                                // Inner top/bottom bars are blank fields, like the outer ones.
                                dataRow["上下内タイプ"] = String.Format("{0,1}", "");
                                dataRow["上下内端部材種"] = String.Format("{0,1}", "");
                                dataRow["上下内端部径"] = String.Format("{0,2}", "");
                                dataRow["上下内端部ピッチ"] = String.Format("{0,3}", "");
                                dataRow["上下内端部長さ"] = String.Format("{0,4}", "");
                                dataRow["上下内中央材種"] = String.Format("{0,1}", "");
                                dataRow["上下内中央径"] = String.Format("{0,2}", "");
                                dataRow["上下内中央ピッチ"] = String.Format("{0,3}", "");
                                dataRow["上下内中央長さ"] = String.Format("{0,4}", "");
                                // This is the only column set to a database null rather than a
                                // blank string.
                                dataRow["行色属性"] = DBNull.Value;
                                dataRow["記号印刷"] = String.Format("{0,1}", "");
                                dataRow["集計部位"] = String.Format("{0,2}", "");

                                // Only sections that changed the symbol or floor reach this add.
                                dataTable.Rows.Add(dataRow);
                            }
                        }

                        // All underground rows are written in one call after the loop.
                        dataBaseAccess.insertDataTable("地下壁リスト", dataTable);
                    }
                }
            }
            catch (Exception ex)
            {
                // A separate resource, EA002_009, is used here so the logged message shows which
                // table failed.
                string outStr = String.Format(Properties.Resources.EA002_009, ex.Message);
                LogUtility.AddMsgList("E", outStr);
            }
        }

    }
}
