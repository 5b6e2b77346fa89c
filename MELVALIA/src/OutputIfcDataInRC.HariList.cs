/*
 * Builds one beam-list row per beam mark and floor from the section list, and writes all the rows
 * to the project's database in a single call at the end. Sections are sorted by part code, then by
 * output mark, then by numeric floor code. A section that repeats the mark and floor of the row
 * just written is skipped. Each kept section fills bar counts, diameters, grades and pitches, and
 * every unused fixed-width column is padded with spaces. When a main-bar group has a diameter or
 * grade but no counts at any first- or second-layer position, its diameter and grade are
 * recomputed from an empty diameter. Any exception ends the run and is logged, and no rows from
 * this call are inserted.
 */
using System;
using System.Data;
using System.Linq;
using SELNORO_COMMON_LIB.DataObject;
using SELNORO_COMMON_LIB.Utility;

namespace MELVALIA
{
    public partial class OutputIfcDataInRC : MELVALIA.Base.OutputBase
    {
        private void createHariListData()
        {
            // Everything runs inside this try, so any failure is logged rather than thrown. This
            // includes a floor code missing from _suiheiKaiDic. The caller gets no other signal.
            try
            {
                // When the beam section list is empty, no connection is opened and the table is
                // left as it is.
                if (_sectionList.lHariDanmen.Count > 0)
                {
                    // The connection and the loaded table are both disposed only after
                    // insertDataTable has run, or after an exception leaves the block.
                    using (var dba = new MELVALIA.DataBase.DataBaseAccess(this.createConnectionString(_bukkenName)))
                    using (var dt = dba.getDataTableAll("梁リスト"))
                    {
                        // The mark used for sorting is ConvertKigoOutLog with false, but
                        // duplicates are detected with ConvertKigo(""), which ignores the part
                        // code. Because part code is the first sort key, two sections with the
                        // same mark and floor but different part codes may not be adjacent, and
                        // are then both written.
                        var lHari = _sectionList.lHariDanmen
                            .OrderBy(s => s.buiKbn)
                            .ThenBy(s => s.kigo.ConvertKigoOutLog(s.buiKbn, false, s.ifcIdentifier))
                            .ThenBy(s => s.kaiHyojiCd.ParseInt());

                        // cnt counts written rows only, so skipped repeats leave no gap in the
                        // keys.
                        int cnt = 0;
                        // The placeholder mark and empty floor code mean the first section is
                        // written unless it matches both of them.
                        string backKigo = "初期値";
                        string backKai = "";

                        foreach (var item in lHari)
                        {
                            string curKigo = item.kigo.ConvertKigo("");
                            // Only the previous written row is remembered. Example: sections (G1,
                            // floor 3), (G1, floor 3), (G1, floor 4) produce two rows, and the
                            // second section is ignored entirely.
                            if (!curKigo.Equals(backKigo) || !item.kaiHyojiCd.Equals(backKai))
                            {
                                backKigo = curKigo;
                                backKai = item.kaiHyojiCd;

                                DataRow dr = dt.NewRow();
                                // The key is the running count, and SEQ is the same number
                                // right-aligned to width 4. For example, the third written row
                                // gets key 3 and SEQ "   3".
                                dr["キー"] = ++cnt;
                                dr["ＳＥＱ"] = string.Format("{0,4}", cnt);
                                dr["区分Ｇ１"] = "G1";

                                // Part code "31" gives FG, "32" gives FB, "34" gives B, and any
                                // other code gives G. Each is left-aligned to width 2, so "B"
                                // becomes "B" followed by a space.
                                switch (item.buiKbn)
                                {
                                    case "31":
                                        dr["部位"] = string.Format("{0,-2}", "FG");
                                        break;

                                    case "32":
                                        dr["部位"] = string.Format("{0,-2}", "FB");
                                        break;

                                    case "34":
                                        dr["部位"] = string.Format("{0,-2}", "B");
                                        break;

                                    default:
                                        dr["部位"] = string.Format("{0,-2}", "G");
                                        break;
                                }

                                // The output mark uses ConvertKigoOutLog with true and is
                                // left-aligned and padded to 8 characters.
                                dr["記号"] = string.Format("{0,-8}", item.kigo.ConvertKigoOutLog(item.buiKbn, true, item.ifcIdentifier));
                                // A floor code missing from the dictionary throws
                                // KeyNotFoundException, which aborts the whole export through the
                                // catch below.
                                dr["階１"] = this._suiheiKaiDic[item.kaiHyojiCd];
                                // string.Format with an alignment and an empty argument yields
                                // that many spaces; "{0,2}" gives two. The same pattern fills
                                // every unused fixed-width column in this row.
                                dr["階２"] = string.Format("{0,2}", "");
                                dr["コンクリート強度"] = this.getConcreteKyodoCode(item.concreteKyodo);
                                dr["型枠種別"] = string.Format("{0,1}", "");
                                // Beam width and depth use limit 9999 and width 4. Bar counts
                                // below use 99 and 2, and pitches use 999 and 3.
                                dr["梁巾"] = item.tyuoHarihaba.TryPaserIntRetString(9999, 4);
                                dr["梁成"] = item.tyuoHarisei.TryPaserIntRetString(9999, 4);
                                // The diameter is stored first because the grade lookup on the
                                // next line reads it back from the row.
                                dr["主筋１径"] = item.shukin1Kei.ConvertKei();
                                dr["主筋１材種"] = this.getAndChkTekkinZaishuCode(item.shukin1Zaishu, dr["主筋１径"]);
                                dr["主筋１外端上１"] = item.shitenShukin1Ue1.TryPaserIntRetString(99, 2);
                                dr["主筋１外端上２"] = item.shitenShukin1Ue2.TryPaserIntRetString(99, 2);
                                dr["主筋１外端下２"] = item.shitenShukin1Shita2.TryPaserIntRetString(99, 2);
                                dr["主筋１外端下１"] = item.shitenShukin1Shita1.TryPaserIntRetString(99, 2);
                                dr["主筋１中央上１"] = item.tyuoShukin1Ue1.TryPaserIntRetString(99, 2);
                                dr["主筋１中央上２"] = item.tyuoShukin1Ue2.TryPaserIntRetString(99, 2);
                                dr["主筋１中央下２"] = item.tyuoShukin1Shita2.TryPaserIntRetString(99, 2);
                                dr["主筋１中央下１"] = item.tyuoShukin1Shita1.TryPaserIntRetString(99, 2);
                                dr["主筋１内端上１"] = item.shutenShukin1Ue1.TryPaserIntRetString(99, 2);
                                dr["主筋１内端上２"] = item.shutenShukin1Ue2.TryPaserIntRetString(99, 2);
                                dr["主筋１内端下２"] = item.shutenShukin1Shita2.TryPaserIntRetString(99, 2);
                                dr["主筋１内端下１"] = item.shutenShukin1Shita1.TryPaserIntRetString(99, 2);

                                // This runs when main bar 1 has a nonblank grade or diameter but
                                // all twelve first- and second-layer counts are blank. The
                                // diameter is then replaced by ConvertKei of an empty string, and
                                // the grade is looked up again against that new diameter. The
                                // third-layer counts set further down take no part in this check.
                                if (!string.IsNullOrWhiteSpace((string)dr["主筋１材種"])
                                    || !string.IsNullOrWhiteSpace((string)dr["主筋１径"]))
                                {
                                    if (string.IsNullOrWhiteSpace((string)dr["主筋１外端上１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１外端上２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１外端下２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１外端下１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１中央上１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１中央上２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１中央下２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１中央下１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１内端上１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１内端上２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１内端下２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋１内端下１"]))
                                    {
                                        dr["主筋１径"] = string.Empty.ConvertKei();
                                        dr["主筋１材種"] = this.getAndChkTekkinZaishuCode(item.shukin1Zaishu, dr["主筋１径"]);
                                    }
                                }

                                // Web bar 1 takes only the centre values for diameter, grade and
                                // count.
                                dr["腹筋１径"] = item.tyuoHarakinKei.ConvertKei();
                                dr["腹筋１材種"] = this.getAndChkTekkinZaishuCode(item.tyuoHarakinZaishu, dr["腹筋１径"]);
                                dr["腹筋１本数"] = item.tyuoHarakinHonsu.TryPaserIntRetString(99, 2);
                                dr["スター外端径"] = item.shitenStirrupKei.ConvertKei();
                                dr["スター外端材種"] = this.getAndChkTekkinZaishuCode(item.shitenStirrupZaishu, dr["スター外端径"]);
                                // The stirrup shape columns are always blank.
                                dr["スター外端形式"] = string.Format("{0,1}", "");

                                // When _appName equals "FKSRC90", stirrup counts use limit 99 and
                                // width 2. Otherwise they use limit 9 and width 1. The same choice
                                // is repeated for the centre and inner-end stirrups.
                                if (this._sectionList._appName.Equals("FKSRC90"))
                                {
                                    dr["スター外端本数"] = item.shitenStirrupHonsu.TryPaserIntRetString(99, 2);
                                }
                                else
                                {
                                    dr["スター外端本数"] = item.shitenStirrupHonsu.TryPaserIntRetString(9, 1);
                                }

                                // Stirrup pitches at each position use limit 999 and width 3.
                                dr["スター外端ピッチ"] = item.shitenStirrupPitch.TryPaserIntRetString(999, 3);
                                dr["スター中央径"] = item.tyuoStirrupKei.ConvertKei();
                                dr["スター中央材種"] = this.getAndChkTekkinZaishuCode(item.tyuoStirrupZaishu, dr["スター中央径"]);
                                dr["スター中央形式"] = string.Format("{0,1}", "");

                                if (this._sectionList._appName.Equals("FKSRC90"))
                                {
                                    dr["スター中央本数"] = item.tyuoStirrupHonsu.TryPaserIntRetString(99, 2);
                                }
                                else
                                {
                                    dr["スター中央本数"] = item.tyuoStirrupHonsu.TryPaserIntRetString(9, 1);
                                }

                                dr["スター中央ピッチ"] = item.tyuoStirrupPitch.TryPaserIntRetString(999, 3);
                                dr["スター内端径"] = item.shutenStirrupKei.ConvertKei();
                                dr["スター内端材種"] = this.getAndChkTekkinZaishuCode(item.shutenStirrupZaishu, dr["スター内端径"]);
                                dr["スター内端形式"] = string.Format("{0,1}", "");

                                if (this._sectionList._appName.Equals("FKSRC90"))
                                {
                                    dr["スター内端本数"] = item.shutenStirrupHonsu.TryPaserIntRetString(99, 2);
                                }
                                else
                                {
                                    dr["スター内端本数"] = item.shutenStirrupHonsu.TryPaserIntRetString(9, 1);
                                }

                                dr["スター内端ピッチ"] = item.shutenStirrupPitch.TryPaserIntRetString(999, 3);
                                // The second-line fields start here. The reference and haunch
                                // fields are always blank.
                                dr["区分Ｇ２"] = "G2";
                                dr["参照部位"] = string.Format("{0,2}", "");
                                dr["参照記号"] = string.Format("{0,8}", "");
                                dr["参照階"] = string.Format("{0,2}", "");
                                dr["ハンチ長"] = string.Format("{0,4}", "");
                                dr["ハンチ巾"] = string.Format("{0,4}", "");
                                dr["ハンチ成"] = string.Format("{0,4}", "");
                                // Main bar 2 is filled from the second-group section fields in the
                                // same order as main bar 1, including the diameter before the
                                // grade.
                                dr["主筋２径"] = item.shukin2Kei.ConvertKei();
                                dr["主筋２材種"] = this.getAndChkTekkinZaishuCode(item.shukin2Zaishu, dr["主筋２径"]);
                                dr["主筋２外端上１"] = item.shitenShukin2Ue1.TryPaserIntRetString(99, 2);
                                dr["主筋２外端上２"] = item.shitenShukin2Ue2.TryPaserIntRetString(99, 2);
                                dr["主筋２外端下２"] = item.shitenShukin2Shita2.TryPaserIntRetString(99, 2);
                                dr["主筋２外端下１"] = item.shitenShukin2Shita1.TryPaserIntRetString(99, 2);
                                dr["主筋２中央上１"] = item.tyuoShukin2Ue1.TryPaserIntRetString(99, 2);
                                dr["主筋２中央上２"] = item.tyuoShukin2Ue2.TryPaserIntRetString(99, 2);
                                dr["主筋２中央下２"] = item.tyuoShukin2Shita2.TryPaserIntRetString(99, 2);
                                dr["主筋２中央下１"] = item.tyuoShukin2Shita1.TryPaserIntRetString(99, 2);
                                dr["主筋２内端上１"] = item.shutenShukin2Ue1.TryPaserIntRetString(99, 2);
                                dr["主筋２内端上２"] = item.shutenShukin2Ue2.TryPaserIntRetString(99, 2);
                                dr["主筋２内端下２"] = item.shutenShukin2Shita2.TryPaserIntRetString(99, 2);
                                dr["主筋２内端下１"] = item.shutenShukin2Shita1.TryPaserIntRetString(99, 2);

                                // This applies the same blank-count rule to main bar 2: a grade or
                                // diameter with no counts at any first- or second-layer position
                                // is recomputed from an empty diameter.
                                if (!string.IsNullOrWhiteSpace((string)dr["主筋２材種"])
                                    || !string.IsNullOrWhiteSpace((string)dr["主筋２径"]))
                                {
                                    if (string.IsNullOrWhiteSpace((string)dr["主筋２外端上１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２外端上２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２外端下２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２外端下１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２中央上１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２中央上２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２中央下２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２中央下１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２内端上１"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２内端上２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２内端下２"])
                                        && string.IsNullOrWhiteSpace((string)dr["主筋２内端下１"]))
                                    {
                                        dr["主筋２径"] = string.Empty.ConvertKei();
                                        dr["主筋２材種"] = this.getAndChkTekkinZaishuCode(item.shukin2Zaishu, dr["主筋２径"]);
                                    }
                                }

                                // Web bar 2 and the two-step support fields are always blank.
                                dr["腹筋２材種"] = string.Format("{0,1}", "");
                                dr["腹筋２径"] = string.Format("{0,2}", "");
                                dr["腹筋２本数"] = string.Format("{0,2}", "");
                                // The width-stopper bar takes the centre diameter, grade, count
                                // and pitch.
                                dr["巾止径"] = item.tyuoHabadomekinKei.ConvertKei();
                                dr["巾止材種"] = this.getAndChkTekkinZaishuCode(item.tyuoHabadomekinZaishu, dr["巾止径"]);
                                dr["巾止本数"] = item.tyuoHabadomekinHonsu.TryPaserIntRetString(99, 2);
                                dr["巾止ピッチ"] = item.tyuoHabadomekinPitch.TryPaserIntRetString(999, 3);
                                dr["二段受材種"] = string.Format("{0,1}", "");
                                dr["二段受径"] = string.Format("{0,2}", "");
                                // 空白１ and 行色属性 are the only columns set to DBNull; the other
                                // unused columns get spaces.
                                dr["空白１"] = DBNull.Value;
                                dr["二段受ピッチ"] = string.Format("{0,3}", "");
                                dr["行色属性"] = DBNull.Value;
                                // Stirrup length and welding fields, and the whole inner stirrup
                                // set, are always written blank with their fixed widths.
                                dr["スター外端長さ_外周"] = string.Format("{0,5}", "");
                                dr["スター中央長さ_外周"] = string.Format("{0,5}", "");
                                dr["スター内端長さ_外周"] = string.Format("{0,5}", "");
                                dr["スター外端溶接_外周"] = string.Format("{0,1}", "");
                                dr["スター中央溶接_外周"] = string.Format("{0,1}", "");
                                dr["スター内端溶接_外周"] = string.Format("{0,1}", "");
                                dr["スター外端材種_内周"] = string.Format("{0,1}", "");
                                dr["スター外端径_内周"] = string.Format("{0,2}", "");
                                dr["スター外端形式_内周"] = string.Format("{0,1}", "");
                                dr["スター外端本数_内周"] = string.Format("{0,1}", "");
                                dr["スター外端ピッチ_内周"] = string.Format("{0,3}", "");
                                dr["スター外端長さ_内周"] = string.Format("{0,5}", "");
                                dr["スター外端溶接_内周"] = string.Format("{0,1}", "");
                                dr["スター中央材種_内周"] = string.Format("{0,1}", "");
                                dr["スター中央径_内周"] = string.Format("{0,2}", "");
                                dr["スター中央形式_内周"] = string.Format("{0,1}", "");
                                dr["スター中央本数_内周"] = string.Format("{0,1}", "");
                                dr["スター中央ピッチ_内周"] = string.Format("{0,3}", "");
                                dr["スター中央長さ_内周"] = string.Format("{0,5}", "");
                                dr["スター中央溶接_内周"] = string.Format("{0,1}", "");
                                dr["スター内端材種_内周"] = string.Format("{0,1}", "");
                                dr["スター内端径_内周"] = string.Format("{0,2}", "");
                                dr["スター内端形式_内周"] = string.Format("{0,1}", "");
                                dr["スター内端本数_内周"] = string.Format("{0,1}", "");
                                dr["スター内端ピッチ_内周"] = string.Format("{0,3}", "");
                                dr["スター内端長さ_内周"] = string.Format("{0,5}", "");
                                dr["スター内端溶接_内周"] = string.Format("{0,1}", "");
                                // The third-layer counts for both main-bar groups are written
                                // after the blank-count checks, so they never affect the diameter
                                // or grade.
                                dr["主筋１外端上３"] = item.shitenShukin1Ue3.TryPaserIntRetString(99, 2);
                                dr["主筋１外端下３"] = item.shitenShukin1Shita3.TryPaserIntRetString(99, 2);
                                dr["主筋１中央上３"] = item.tyuoShukin1Ue3.TryPaserIntRetString(99, 2);
                                dr["主筋１中央下３"] = item.tyuoShukin1Shita3.TryPaserIntRetString(99, 2);
                                dr["主筋１内端上３"] = item.shutenShukin1Ue3.TryPaserIntRetString(99, 2);
                                dr["主筋１内端下３"] = item.shutenShukin1Shita3.TryPaserIntRetString(99, 2);
                                dr["主筋２外端上３"] = item.shitenShukin2Ue3.TryPaserIntRetString(99, 2);
                                dr["主筋２外端下３"] = item.shitenShukin2Shita3.TryPaserIntRetString(99, 2);
                                dr["主筋２中央上３"] = item.tyuoShukin2Ue3.TryPaserIntRetString(99, 2);
                                dr["主筋２中央下３"] = item.tyuoShukin2Shita3.TryPaserIntRetString(99, 2);
                                dr["主筋２内端上３"] = item.shutenShukin2Ue3.TryPaserIntRetString(99, 2);
                                dr["主筋２内端下３"] = item.shutenShukin2Shita3.TryPaserIntRetString(99, 2);
                                dr["記号印刷"] = string.Format("{0,1}", "");
                                dr["集計部位"] = string.Format("{0,2}", "");
                                dr["カットオフ上端"] = string.Format("{0,4}", "");
                                dr["カットオフ下端"] = string.Format("{0,4}", "");

                                // String.Contains is ordinal and case-sensitive, so only "Steel"
                                // with that casing, or "鉄骨", gives beam type "5".
                                if (item.zokusei.Contains("Steel") || item.zokusei.Contains("鉄骨"))
                                {
                                    dr["梁種別"] = string.Format("{0,1}", "5");
                                }
                                else
                                {
                                    dr["梁種別"] = string.Format("{0,1}", "");
                                }

                                // The top-concrete, haunch shape, cutoff and anchorage fields are
                                // always blank.
                                dr["トップコン厚"] = string.Format("{0,4}", "");
                                dr["ハンチ形状"] = string.Format("{0,1}", "");
                                dr["水平ハンチ片側"] = string.Format("{0,1}", "");
                                dr["カットオフ上端余長"] = string.Format("{0,4}", "");
                                dr["カットオフ下端余長"] = string.Format("{0,4}", "");
                                dr["主筋定着上端"] = string.Format("{0,4}", "");
                                dr["主筋定着下端"] = string.Format("{0,4}", "");
                                dr["腹筋定着"] = string.Format("{0,4}", "");
                                dr["腹筋継手"] = string.Format("{0,4}", "");
                                dr["主筋定着上端余長"] = string.Format("{0,4}", "");
                                dr["主筋定着下端余長"] = string.Format("{0,4}", "");
                                // The row goes only into the in-memory table; nothing is written
                                // to the database until the loop ends.
                                dt.Rows.Add(dr);
                            }
                        }

                        // All collected rows are written in one call. This line is reached only if
                        // every section was processed without an exception.
                        dba.insertDataTable("梁リスト", dt);
                    }
                }
            }
            catch (Exception e)
            {
                // The message is built from the EA002_006 resource and logged at level "E". The
                // exception is not rethrown.
                var message = string.Format(MELVALIA.Properties.Resources.EA002_006, e.Message);

                LogUtility.AddMsgList("E", message);
            }
        }
    }
}
