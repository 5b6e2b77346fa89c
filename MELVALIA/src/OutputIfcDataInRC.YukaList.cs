/*
 * Builds floor list rows from the slab sections in _sectionList.lYukaDanmen and writes them to the
 * project database in one batch. createYukaListData opens a connection for _bukkenName and loads
 * the 床一般リスト table. It sorts the sections by part code, output mark and floor code, and turns each
 * run of sections that share a converted mark into one row. Each row mixes fixed-width blank
 * fields with values converted by StringUtility, NumericUtility and the class's code lookups. The
 * filled table goes to insertDataTable after the loop, and any exception is logged through
 * LogUtility and not thrown, so the caller gets no failure signal.
 */
#region

using System;
using System.Data;
using System.Linq;
using SELNORO_COMMON_LIB.DataObject;
using SELNORO_COMMON_LIB.Utility;
using MELVALIA.DataBase;
using MELVALIA.Properties;

#endregion

namespace MELVALIA
{
    /// <summary>
    ///     IFC（SRC,S）モデルをRC出力クラス
    /// </summary>
    public partial class OutputIfcDataInRC : Base.OutputBase
    {
        #region Create
        /// <summary>
        ///     床一般リストのデータを作成する
        /// </summary>
        private void createYukaListData()
        {
            // Every failure inside ends in the single catch below, whether it comes from a lookup,
            // a conversion, row filling or the insert. The insert runs only after the loop, so a
            // failure while building any row means this call saves no rows of this table.
            try
            {
                // With no slab sections the method returns without opening a connection, and the
                // table is left as it was.
                if (_sectionList.lYukaDanmen.Count > 0)
                {
                    // These using blocks dispose the connection and the loaded table once the
                    // insert finishes or an exception leaves the block.
                    using (DataBaseAccess conn = new DataBaseAccess(createConnectionString(_bukkenName)))
                    {
                        // The table is fetched so that NewRow yields rows with its columns. Every
                        // column name written below must exist in it, or the DataRow indexer
                        // throws and the catch logs the error.
                        using (DataTable dataTable = conn.getDataTableAll("床一般リスト"))
                        {
                            // The sort is deferred until the foreach enumerates it. Sections are
                            // ordered by the part code string, then by the mark as
                            // ConvertKigoOutLog renders it with false as its third argument, then
                            // by the integer NumericUtility.ParseInt returns for the floor code.
                            var sortedDatas = _sectionList.lYukaDanmen
                                .OrderBy(s => s.buiKbn)
                                .ThenBy(s => StringUtility.ConvertKigoOutLog(s.kigo, s.buiKbn, false, s.ifcIdentifier))
                                .ThenBy(s => NumericUtility.ParseInt(s.kaiHyojiCd));

                            // Row counter. It grows only when a row is created, so キー runs 1, 2, 3
                            // without gaps over the emitted rows, not over all the sections.
                            int keyNo = 0;

                            #region Set Data

                            // Holds the converted mark of the last row written. This seed is what
                            // the first section's mark is compared with.
                            string tmpCmp1 = "初期値";

                            foreach (var data in sortedDatas)
                            {
                                // The grouping key comes from ConvertKigo with an empty second
                                // argument. The sort and the 記号 column use ConvertKigoOutLog
                                // instead, so grouping depends on this conversion alone.
                                string tmpCmp2 = StringUtility.ConvertKigo(data.kigo, "");

                                // Only a change of mark from the previous section starts a row.
                                // With sorted marks A, A, B, the first A and the B make rows and
                                // the second A is skipped, so its bars, thickness and floor never
                                // reach the table. Equal marks that are not adjacent in the sort
                                // order each produce a row.
                                if (!tmpCmp2.Equals(tmpCmp1))
                                {
                                    // The mark is updated before the row is filled, so the next
                                    // section is compared with this one.
                                    tmpCmp1 = tmpCmp2;
                                    // NewRow creates a detached row with the table's columns.
                                    // Columns not assigned below keep their column defaults, and
                                    // nothing is stored until Rows.Add.
                                    DataRow tmpRow = dataTable.NewRow();

                                    #region Set Out Data

                                    // Pre-increment makes the first key 1. ＳＥＱ holds the same
                                    // number right-aligned to four characters, so key 7 gives "
                                    // 7". Alignment is only a minimum width, so a key above 9999
                                    // would come out longer than four characters.
                                    tmpRow["キー"] = ++keyNo;
                                    tmpRow["ＳＥＱ"] = $"{keyNo,4}";

                                    // 区分Ｓ１ here and 区分Ｓ２ further down hold the fixed markers "S1"
                                    // and "S2", one for each group of columns.
                                    tmpRow["区分Ｓ１"] = "S1";

                                    //テキスト
                                    if (NumericUtility.ParseInt(data.buiKbn) == 42)
                                    {
                                        //文字線分のみ出力
                                        tmpRow["部位"] = "T";
                                        // Both branches write 記号 the same way: ConvertKigoOutLog
                                        // with true as its third argument, left-aligned and padded
                                        // to eight characters. They differ only in 部位, which gets
                                        // "T" for part code 42 and a single space for every other
                                        // code.
                                        tmpRow["記号"] = $"{StringUtility.ConvertKigoOutLog(data.kigo, data.buiKbn, true, data.ifcIdentifier),-8}";
                                    }
                                    else
                                    {
                                        // string.Format with alignment 1 and an empty argument
                                        // yields one space. This pattern, with widths from 1 to 5,
                                        // fills every column that has no source data, so those
                                        // columns hold spaces of their width rather than empty
                                        // strings or nulls.
                                        tmpRow["部位"] = string.Format("{0,1}", "");
                                        tmpRow["記号"] = $"{StringUtility.ConvertKigoOutLog(data.kigo, data.buiKbn, true, data.ifcIdentifier),-8}";
                                    }
                                    // The floor range always runs from the fixed "F " to the
                                    // class's _maxSuiheiKai value, whatever floor code the section
                                    // itself carries.
                                    tmpRow["階１"] = "F ";
                                    tmpRow["階２"] = _maxSuiheiKai;

                                    #region コンクリート強度

                                    // getConcreteKyodoCode maps the section's concrete strength to
                                    // the table's code.
                                    tmpRow["コンクリート強度"] = getConcreteKyodoCode(data.concreteKyodo);

                                    #endregion

                                    #region ＳＷＥ出力
                                    // Because && binds tighter than ||, the test reads as two
                                    // cases. Either all six top first diameters are empty and at
                                    // least one bottom one is given, or at least one top one is
                                    // given and all six bottom ones are empty. So "S" means
                                    // exactly one layer has diameters, and "W" means both layers
                                    // have them or neither does. For example, only
                                    // shitaTanpenTyuo1Kei set gives "S", and adding
                                    // ueTyohenTanbu1Kei gives "W". The tests compare with ""
                                    // exactly, so a null or whitespace-only value counts as given.
                                    if (
                                        data.ueTanpenTanbu1Kei == "" && data.ueTanpenTyuo1Kei == "" && data.ueTanpenTyuretu1Kei == "" &&
                                        data.ueTyohenTanbu1Kei == "" && data.ueTyohenTyuo1Kei == "" && data.ueTyohenTyuretu1Kei == "" &&
                                        (data.shitaTanpenTanbu1Kei != "" || data.shitaTanpenTyuo1Kei != "" || data.shitaTanpenTyuretu1Kei != "" ||
                                         data.shitaTyohenTanbu1Kei != "" || data.shitaTyohenTyuo1Kei != "" || data.shitaTyohenTyuretu1Kei != "")
                                        ||
                                        (data.ueTanpenTanbu1Kei != "" || data.ueTanpenTyuo1Kei != "" || data.ueTanpenTyuretu1Kei != "" ||
                                         data.ueTyohenTanbu1Kei != "" || data.ueTyohenTyuo1Kei != "" || data.ueTyohenTyuretu1Kei != "")
                                        &&
                                        (data.shitaTanpenTanbu1Kei == "" && data.shitaTanpenTyuo1Kei == "" && data.shitaTanpenTyuretu1Kei == "" &&
                                         data.shitaTyohenTanbu1Kei == "" && data.shitaTyohenTyuo1Kei == "" && data.shitaTyohenTyuretu1Kei == "")
                                        )
                                    {
                                        tmpRow["ＳＷＥ"] = "S";
                                    }
                                    else
                                    {
                                        tmpRow["ＳＷＥ"] = "W";
                                    }
                                    #endregion

                                    #region 短辺上端部

                                    // The short-side top 端部 columns are always blank. The
                                    // section's Tanbu values go to the 中央 or 柱列 columns below
                                    // instead.
                                    tmpRow["短辺上端部材種１"] = string.Format("{0,1}", "");
                                    tmpRow["短辺上端部径１"] = string.Format("{0,2}", "");
                                    tmpRow["短辺上端部材種２"] = string.Format("{0,1}", "");
                                    tmpRow["短辺上端部径２"] = string.Format("{0,2}", "");
                                    tmpRow["短辺上端部ピッチ"] = string.Format("{0,3}", "");

                                    
                                    // When the short-side top center first diameter is given, the
                                    // center columns take the Tyuo values and the 柱列 columns take
                                    // the Tanbu values. Otherwise the Tanbu values move into the
                                    // center columns and the 柱列 columns are never assigned, so
                                    // they keep their column defaults. Each grade lookup is passed
                                    // the diameter cell just written, so a diameter must be set
                                    // before its grade.
                                    if (!string.IsNullOrWhiteSpace(data.ueTanpenTyuo1Kei))
                                    {
                                        //短辺上中央径１
                                        tmpRow["短辺上中央径１"] = StringUtility.ConvertKeiPitch(data.ueTanpenTyuo1Kei, 1);

                                        //短辺上中央材種１
                                        tmpRow["短辺上中央材種１"] = getAndChkTekkinZaishuCode(data.ueTanpenTyuo1Zaishu, tmpRow["短辺上中央径１"]);

                                        //短辺上中央径２
                                        string tmpCmp = StringUtility.ConvertKeiPitch(data.ueTanpenTyuo2Kei, 2);
                                        // A second diameter is first converted with 2 as the
                                        // second argument. If that result is blank while the raw
                                        // value is not, the value is converted again with 1, the
                                        // argument used for first diameters. A blank raw value
                                        // keeps the result from 2.
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.ueTanpenTyuo2Kei))
                                        {
                                            tmpRow["短辺上中央径２"] = StringUtility.ConvertKeiPitch(data.ueTanpenTyuo2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["短辺上中央径２"] = tmpCmp;
                                        }

                                        //短辺上中央材種２
                                        tmpRow["短辺上中央材種２"] = getAndChkTekkinZaishuCode(data.ueTanpenTyuo2Zaishu, tmpRow["短辺上中央径２"]);

                                        //短辺上中央ピッチ
                                        tmpRow["短辺上中央ピッチ"] = StringUtility.ConvertKeiPitch(data.ueTanpenTyuoPitch, 3);

                                        //短辺上柱列径１
                                        tmpRow["短辺上柱列径１"] = StringUtility.ConvertKeiPitch(data.ueTanpenTanbu1Kei, 1);

                                        //短辺上柱列材種１
                                        tmpRow["短辺上柱列材種１"] = getAndChkTekkinZaishuCode(data.ueTanpenTanbu1Zaishu, tmpRow["短辺上柱列径１"]);

                                        //短辺上柱列径２
                                        tmpCmp = StringUtility.ConvertKeiPitch(data.ueTanpenTanbu2Kei, 2);
                                        // The 柱列 second diameter gets the same retry with 1 when
                                        // the conversion with 2 comes back blank for a non-blank
                                        // value.
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.ueTanpenTanbu2Kei))
                                        {
                                            tmpRow["短辺上柱列径２"] = StringUtility.ConvertKeiPitch(data.ueTanpenTanbu2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["短辺上柱列径２"] = tmpCmp;
                                        }

                                        //短辺上柱列材種２
                                        tmpRow["短辺上柱列材種２"] = getAndChkTekkinZaishuCode(data.ueTanpenTanbu2Zaishu, tmpRow["短辺上柱列径２"]);

                                        //短辺上柱列ピッチ
                                        tmpRow["短辺上柱列ピッチ"] = StringUtility.ConvertKeiPitch(data.ueTanpenTanbuPitch, 3);
                                    }
                                    else
                                    {
                                        //短辺上中央径１
                                        tmpRow["短辺上中央径１"] = StringUtility.ConvertKeiPitch(data.ueTanpenTanbu1Kei, 1);

                                        //短辺上中央材種１
                                        tmpRow["短辺上中央材種１"] = getAndChkTekkinZaishuCode(data.ueTanpenTanbu1Zaishu, tmpRow["短辺上中央径１"]);

                                        //短辺上中央径２
                                        string tmpCmp = StringUtility.ConvertKeiPitch(data.ueTanpenTanbu2Kei, 2);
                                        // In this branch the Tanbu second diameter fills the
                                        // center column, with the same retry with 1 after a blank
                                        // result from 2.
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.ueTanpenTanbu2Kei))
                                        {
                                            tmpRow["短辺上中央径２"] = StringUtility.ConvertKeiPitch(data.ueTanpenTanbu2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["短辺上中央径２"] = tmpCmp;
                                        }

                                        //短辺上中央材種２
                                        tmpRow["短辺上中央材種２"] = getAndChkTekkinZaishuCode(data.ueTanpenTanbu2Zaishu, tmpRow["短辺上中央径２"]);

                                        //短辺上中央ピッチ
                                        tmpRow["短辺上中央ピッチ"] = StringUtility.ConvertKeiPitch(data.ueTanpenTanbuPitch, 3);
                                    }

                                    #endregion

                                    #region 長辺上端部

                                    // The long-side top block repeats the short-side rules: blank
                                    // 端部 columns, then either Tyuo values to the center and Tanbu
                                    // values to 柱列, or Tanbu values to the center when the center
                                    // first diameter is blank.
                                    tmpRow["長辺上端部材種１"] = string.Format("{0,1}", "");
                                    tmpRow["長辺上端部径１"] = string.Format("{0,2}", "");
                                    tmpRow["長辺上端部材種２"] = string.Format("{0,1}", "");
                                    tmpRow["長辺上端部径２"] = string.Format("{0,2}", "");
                                    tmpRow["長辺上端部ピッチ"] = string.Format("{0,3}", "");

                                    // The choice depends on ueTyohenTyuo1Kei alone. If it is
                                    // blank, the else branch reads only the Tanbu fields, so Tyuo
                                    // second diameter, grade and pitch values are not written
                                    // anywhere.
                                    if (!string.IsNullOrWhiteSpace(data.ueTyohenTyuo1Kei))
                                    {
                                        //長辺上中央径１
                                        tmpRow["長辺上中央径１"] = StringUtility.ConvertKeiPitch(data.ueTyohenTyuo1Kei, 1);

                                        //長辺上中央材種１
                                        tmpRow["長辺上中央材種１"] = getAndChkTekkinZaishuCode(data.ueTyohenTyuo1Zaishu, tmpRow["長辺上中央径１"]);

                                        //長辺上中央径２
                                        string tmpCmp = StringUtility.ConvertKeiPitch(data.ueTyohenTyuo2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.ueTyohenTyuo2Kei))
                                        {
                                            tmpRow["長辺上中央径２"] = StringUtility.ConvertKeiPitch(data.ueTyohenTyuo2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["長辺上中央径２"] = tmpCmp;
                                        }

                                        //長辺上中央材種２
                                        tmpRow["長辺上中央材種２"] = getAndChkTekkinZaishuCode(data.ueTyohenTyuo2Zaishu, tmpRow["長辺上中央径２"]);

                                        //長辺上中央ピッチ
                                        tmpRow["長辺上中央ピッチ"] = StringUtility.ConvertKeiPitch(data.ueTyohenTyuoPitch, 3);

                                        //長辺上柱列径１
                                        tmpRow["長辺上柱列径１"] = StringUtility.ConvertKeiPitch(data.ueTyohenTanbu1Kei, 1);

                                        //長辺上柱列材種１
                                        tmpRow["長辺上柱列材種１"] = getAndChkTekkinZaishuCode(data.ueTyohenTanbu1Zaishu, tmpRow["長辺上柱列径１"]);

                                        //長辺上柱列径２
                                        tmpCmp = StringUtility.ConvertKeiPitch(data.ueTyohenTanbu2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.ueTyohenTanbu2Kei))
                                        {
                                            tmpRow["長辺上柱列径２"] = StringUtility.ConvertKeiPitch(data.ueTyohenTanbu2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["長辺上柱列径２"] = tmpCmp;
                                        }

                                        //長辺上柱列材種２
                                        tmpRow["長辺上柱列材種２"] = getAndChkTekkinZaishuCode(data.ueTyohenTanbu2Zaishu, tmpRow["長辺上柱列径２"]);

                                        //長辺上柱列ピッチ
                                        tmpRow["長辺上柱列ピッチ"] = StringUtility.ConvertKeiPitch(data.ueTyohenTanbuPitch, 3);
                                    }
                                    else
                                    {
                                        //長辺上中央径１
                                        tmpRow["長辺上中央径１"] = StringUtility.ConvertKeiPitch(data.ueTyohenTanbu1Kei, 1);

                                        //長辺上中央材種１
                                        tmpRow["長辺上中央材種１"] = getAndChkTekkinZaishuCode(data.ueTyohenTanbu1Zaishu, tmpRow["長辺上中央径１"]);

                                        //長辺上中央径２
                                        string tmpCmp = StringUtility.ConvertKeiPitch(data.ueTyohenTanbu2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.ueTyohenTanbu2Kei))
                                        {
                                            tmpRow["長辺上中央径２"] = StringUtility.ConvertKeiPitch(data.ueTyohenTanbu2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["長辺上中央径２"] = tmpCmp;
                                        }

                                        //長辺上中央材種２
                                        tmpRow["長辺上中央材種２"] = getAndChkTekkinZaishuCode(data.ueTyohenTanbu2Zaishu, tmpRow["長辺上中央径２"]);

                                        //長辺上中央ピッチ
                                        tmpRow["長辺上中央ピッチ"] = StringUtility.ConvertKeiPitch(data.ueTyohenTanbuPitch, 3);
                                    }

                                    #endregion

                                    #region 芯寸法

                                    // Core dimensions, clear span dimensions and the side counts
                                    // have no source in the section data, so they are always
                                    // written as blanks of their field widths.
                                    tmpRow["芯寸法短辺"] = string.Format("{0,5}", "");
                                    tmpRow["芯寸法長辺"] = string.Format("{0,5}", "");

                                    #endregion

                                    #region 短辺数

                                    tmpRow["短辺数"] = String.Format("{0,1}", "");

                                    #endregion

                                    #region Set Span1 Data

                                    #region 区分Ｓ２
                                    tmpRow["区分Ｓ２"] = "S2";
                                    #endregion
                                    #region 向い合せ荷重
                                    tmpRow["空白１"] = string.Format("{0,1}", "");
                                    #endregion

                                    #region 厚
                                    // Thickness comes from yukaAtu through TryPaserIntRetString
                                    // with 9999 and 4. 厚２ below uses the same helper and the same
                                    // arguments on the cantilever value, so both thickness columns
                                    // are produced the same way.
                                    tmpRow["厚"] = StringUtility.TryPaserIntRetString(data.yukaAtu, 9999, 4);
                                    #endregion
                                    #region 縦1段主筋材種
                                    tmpRow["空白２"] = string.Format("{0,1}", "");
                                    #endregion
                                    #region 型枠種別

                                    // getKatawakuShubetsuCode maps the section's formwork type to
                                    // the table's code.
                                    tmpRow["型枠種別"] = getKatawakuShubetsuCode(data.katawakuShubetu);
                                    #endregion
                                    #region 片持梁指示

                                    // A non-empty zokusei is treated as the cantilever value. An
                                    // empty one writes a blank 片持指示 and a four-space 厚２. Equals is
                                    // called on zokusei itself, so a null value throws and the
                                    // whole run ends in the catch.
                                    if (!data.zokusei.Equals(""))
                                    {
                                        // The text is converted with TryPaserDecimalRetDecimal,
                                        // using 9999 and 0, before the sign test.
                                        decimal outWot = NumericUtility.TryPaserDecimalRetDecimal(data.zokusei, 9999, 0);

                                        // Only a positive result sets the flag "1" and copies the
                                        // value into 厚２ through the same integer formatter as 厚.
                                        // For example, a result of 150 gives the flag "1" and a 厚２
                                        // built from "150". A result of zero or below assigns
                                        // neither column, so both keep their column defaults.
                                        if (outWot > 0)
                                        {
                                            tmpRow["片持指示"] = string.Format("{0,1}", "1");
                                            tmpRow["厚２"] = StringUtility.TryPaserIntRetString(outWot.ToString(), 9999, 4);
                                        }
                                    }
                                    else
                                    {
                                        tmpRow["片持指示"] = string.Format("{0,1}", "");
                                        tmpRow["厚２"] = String.Format("{0,4}", "");
                                    }
                                    #endregion

                                    #region 短辺下端部

                                    // The short-side bottom block follows the top-bar rules,
                                    // reading the shita fields instead of the ue ones.
                                    tmpRow["短辺下端部材種１"] = string.Format("{0,1}", "");
                                    tmpRow["短辺下端部径１"] = string.Format("{0,2}", "");
                                    tmpRow["短辺下端部材種２"] = string.Format("{0,1}", "");
                                    tmpRow["短辺下端部径２"] = string.Format("{0,2}", "");
                                    tmpRow["短辺下端部ピッチ"] = string.Format("{0,3}", "");

                                    // The center or Tanbu choice depends only on
                                    // shitaTanpenTyuo1Kei. When it is blank, the 短辺下柱列 columns are
                                    // not assigned.
                                    if (!string.IsNullOrWhiteSpace(data.shitaTanpenTyuo1Kei))
                                    {
                                        //短辺下中央径１
                                        tmpRow["短辺下中央径１"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTyuo1Kei, 1);

                                        //短辺下中央材種１
                                        tmpRow["短辺下中央材種１"] = getAndChkTekkinZaishuCode(data.shitaTanpenTyuo1Zaishu, tmpRow["短辺下中央径１"]);

                                        //短辺下中央径２
                                        string tmpCmp = StringUtility.ConvertKeiPitch(data.shitaTanpenTyuo2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.shitaTanpenTyuo2Kei))
                                        {
                                            tmpRow["短辺下中央径２"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTyuo2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["短辺下中央径２"] = tmpCmp;
                                        }

                                        //短辺下中央材種２
                                        tmpRow["短辺下中央材種２"] = getAndChkTekkinZaishuCode(data.shitaTanpenTyuo2Zaishu, tmpRow["短辺下中央径２"]);

                                        //短辺下中央ピッチ
                                        tmpRow["短辺下中央ピッチ"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTyuoPitch, 3);

                                        //短辺下柱列径１
                                        tmpRow["短辺下柱列径１"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTanbu1Kei, 1);

                                        //短辺下柱列材種１
                                        tmpRow["短辺下柱列材種１"] = getAndChkTekkinZaishuCode(data.shitaTanpenTanbu1Zaishu, tmpRow["短辺下柱列径１"]);

                                        //短辺下柱列径２
                                        tmpCmp = StringUtility.ConvertKeiPitch(data.shitaTanpenTanbu2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.shitaTanpenTanbu2Kei))
                                        {
                                            tmpRow["短辺下柱列径２"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTanbu2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["短辺下柱列径２"] = tmpCmp;
                                        }

                                        //短辺下柱列材種２
                                        tmpRow["短辺下柱列材種２"] = getAndChkTekkinZaishuCode(data.shitaTanpenTanbu2Zaishu, tmpRow["短辺下柱列径２"]);

                                        //短辺下柱列ピッチ
                                        tmpRow["短辺下柱列ピッチ"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTanbuPitch, 3);
                                    }
                                    else
                                    {
                                        //短辺下中央径１
                                        tmpRow["短辺下中央径１"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTanbu1Kei, 1);

                                        //短辺下中央材種１
                                        tmpRow["短辺下中央材種１"] = getAndChkTekkinZaishuCode(data.shitaTanpenTanbu1Zaishu, tmpRow["短辺下中央径１"]);

                                        //短辺下中央径２
                                        string tmpCmp = StringUtility.ConvertKeiPitch(data.shitaTanpenTanbu2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.shitaTanpenTanbu2Kei))
                                        {
                                            tmpRow["短辺下中央径２"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTanbu2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["短辺下中央径２"] = tmpCmp;
                                        }

                                        //短辺下中央材種２
                                        tmpRow["短辺下中央材種２"] = getAndChkTekkinZaishuCode(data.shitaTanpenTanbu2Zaishu, tmpRow["短辺下中央径２"]);

                                        //短辺下中央ピッチ
                                        tmpRow["短辺下中央ピッチ"] = StringUtility.ConvertKeiPitch(data.shitaTanpenTanbuPitch, 3);
                                    }

                                    #endregion

                                    #region 長辺下端部

                                    // The long-side bottom block follows the same rules, with
                                    // blank 端部 columns and the choice depending on
                                    // shitaTyohenTyuo1Kei.
                                    tmpRow["長辺下端部材種１"] = string.Format("{0,1}", "");
                                    tmpRow["長辺下端部径１"] = string.Format("{0,2}", "");
                                    tmpRow["長辺下端部材種２"] = string.Format("{0,1}", "");
                                    tmpRow["長辺下端部径２"] = string.Format("{0,2}", "");
                                    tmpRow["長辺下端部ピッチ"] = string.Format("{0,3}", "");

                                    // When shitaTyohenTyuo1Kei is blank, the Tanbu values fill the
                                    // center columns and the 長辺下柱列 columns keep their defaults.
                                    if (!string.IsNullOrWhiteSpace(data.shitaTyohenTyuo1Kei))
                                    {
                                        //長辺下中央径１
                                        tmpRow["長辺下中央径１"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTyuo1Kei, 1);

                                        //長辺下中央材種１
                                        tmpRow["長辺下中央材種１"] = getAndChkTekkinZaishuCode(data.shitaTyohenTyuo1Zaishu, tmpRow["長辺下中央径１"]);

                                        //長辺下中央径２
                                        string tmpCmp = StringUtility.ConvertKeiPitch(data.shitaTyohenTyuo2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.shitaTyohenTyuo2Kei))
                                        {
                                            tmpRow["長辺下中央径２"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTyuo2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["長辺下中央径２"] = tmpCmp;
                                        }

                                        //長辺下中央材種２
                                        tmpRow["長辺下中央材種２"] = getAndChkTekkinZaishuCode(data.shitaTyohenTyuo2Zaishu, tmpRow["長辺下中央径２"]);

                                        //長辺下中央ピッチ
                                        tmpRow["長辺下中央ピッチ"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTyuoPitch, 3);

                                        //長辺下柱列径１
                                        tmpRow["長辺下柱列径１"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTanbu1Kei, 1);

                                        //長辺下柱列材種１
                                        tmpRow["長辺下柱列材種１"] = getAndChkTekkinZaishuCode(data.shitaTyohenTanbu1Zaishu, tmpRow["長辺下柱列径１"]);

                                        //長辺下柱列径２
                                        tmpCmp = StringUtility.ConvertKeiPitch(data.shitaTyohenTanbu2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.shitaTyohenTanbu2Kei))
                                        {
                                            tmpRow["長辺下柱列径２"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTanbu2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["長辺下柱列径２"] = tmpCmp;
                                        }

                                        //長辺下柱列材種２
                                        tmpRow["長辺下柱列材種２"] = getAndChkTekkinZaishuCode(data.shitaTyohenTanbu2Zaishu, tmpRow["長辺下柱列径２"]);

                                        //長辺下柱列ピッチ
                                        tmpRow["長辺下柱列ピッチ"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTanbuPitch, 3);
                                    }
                                    else
                                    {
                                        //長辺下中央径１
                                        tmpRow["長辺下中央径１"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTanbu1Kei, 1);

                                        //長辺下中央材種１
                                        tmpRow["長辺下中央材種１"] = getAndChkTekkinZaishuCode(data.shitaTyohenTanbu1Zaishu, tmpRow["長辺下中央径１"]);

                                        //長辺下中央径２
                                        string tmpCmp = StringUtility.ConvertKeiPitch(data.shitaTyohenTanbu2Kei, 2);
                                        if (string.IsNullOrWhiteSpace(tmpCmp) && !string.IsNullOrWhiteSpace(data.shitaTyohenTanbu2Kei))
                                        {
                                            tmpRow["長辺下中央径２"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTanbu2Kei, 1);
                                        }
                                        else
                                        {
                                            tmpRow["長辺下中央径２"] = tmpCmp;
                                        }

                                        //長辺下中央材種２
                                        tmpRow["長辺下中央材種２"] = getAndChkTekkinZaishuCode(data.shitaTyohenTanbu2Zaishu, tmpRow["長辺下中央径２"]);

                                        //長辺下中央ピッチ
                                        tmpRow["長辺下中央ピッチ"] = StringUtility.ConvertKeiPitch(data.shitaTyohenTanbuPitch, 3);
                                    }

                                    #endregion

                                    #region 内法寸法

                                    // Like the core dimensions, the clear span dimensions have no
                                    // source and are written as five-space blanks.
                                    tmpRow["内法寸法短辺"] = string.Format("{0,5}", "");
                                    tmpRow["内法寸法長辺"] = string.Format("{0,5}", "");
                                    #endregion
                                    #region 長辺数

                                    tmpRow["長辺数"] = string.Format("{0,1}", "");
                                    #endregion
                                    #region Color Format

                                    // 行色属性 is the only filler column set to DBNull instead of
                                    // spaces.
                                    tmpRow["行色属性"] = System.DBNull.Value;

                                    #endregion

                                    #region 受筋
                                    tmpRow["受筋有無"] = string.Format("{0,1}", "");
                                    tmpRow["受筋材種"] = string.Format("{0,1}", "");
                                    tmpRow["受筋径"] = string.Format("{0,2}", "");
                                    #endregion

                                    #region 記号印刷
                                    tmpRow["記号印刷"] = string.Format("{0,1}", "");
                                    #endregion

                                    #region 集計部位

                                    //地中梁
                                    if (NumericUtility.ParseInt(data.buiKbn) == 43)
                                    {
                                        // Part code 43 writes "D" left-aligned to two characters,
                                        // giving "D ". Every other code writes two spaces.
                                        tmpRow["集計部位"] = $"{"D",-2}";
                                    }
                                    else
                                    {
                                        tmpRow["集計部位"] = String.Format("{0,2}", "");
                                    }

                                    #endregion
                                    #region 片持補強筋材種
                                    // From here the cantilever, hunch, tie bar, mesh, end range
                                    // and 構造土間 columns have no source in the section, so each is
                                    // written as a space filler of its width.
                                    tmpRow["片持補強筋材種"] = String.Format("{0,1}", "");
                                    #endregion
                                    #region 片持補強筋径
                                    tmpRow["片持補強筋径"] = String.Format("{0,2}", "");
                                    #endregion
                                    #region 床種別
                                    tmpRow["床種別"] = String.Format("{0,1}", "");
                                    #endregion
                                    #region かかり代
                                    tmpRow["かかり代"] = string.Format("{0,2}", "");
                                    #endregion
                                    #region 減厚分
                                    tmpRow["減厚分"] = string.Format("{0,3}", "");
                                    #endregion
                                    #region オムニア厚
                                    tmpRow["オムニア厚"] = string.Format("{0,3}", "");
                                    #endregion
                                    #region 片持梁巾指示
                                    tmpRow["片持梁巾指示"] = string.Format("{0,1}", "");
                                    #endregion
                                    #region 片持上端定着長さ
                                    tmpRow["片持上端定着長さ"] = string.Format("{0,4}", "");
                                    #endregion
                                    #region 巾止筋
                                    tmpRow["巾止筋タイプ"] = string.Format("{0,1}", "");
                                    tmpRow["巾止筋材種"] = string.Format("{0,1}", "");
                                    tmpRow["巾止筋径"] = string.Format("{0,2}", "");
                                    tmpRow["巾止筋ピッチ"] = string.Format("{0,4}", "");
                                    #endregion
                                    #region メッシュ材種
                                    tmpRow["メッシュ材種"] = string.Format("{0,1}", "");
                                    #endregion
                                    #region 短辺ハンチ
                                    tmpRow["短辺ハンチ形状"] = string.Format("{0,1}", "");
                                    tmpRow["短辺ハンチ成"] = string.Format("{0,3}", "");
                                    tmpRow["短辺ハンチ長さ"] = string.Format("{0,3}", "");
                                    tmpRow["短辺ハンチ斜め筋材種１"] = string.Format("{0,1}", "");
                                    tmpRow["短辺ハンチ斜め筋径１"] = string.Format("{0,2}", "");
                                    tmpRow["短辺ハンチ斜め筋材種２"] = string.Format("{0,1}", "");
                                    tmpRow["短辺ハンチ斜め筋径２"] = string.Format("{0,2}", "");
                                    tmpRow["短辺ハンチ斜め筋ピッチ"] = string.Format("{0,3}", "");
                                    tmpRow["短辺ハンチつなぎ筋材種１"] = string.Format("{0,1}", "");
                                    tmpRow["短辺ハンチつなぎ筋径１"] = string.Format("{0,2}", "");
                                    tmpRow["短辺ハンチつなぎ筋本数１"] = string.Format("{0,2}", "");
                                    tmpRow["短辺ハンチつなぎ筋材種２"] = string.Format("{0,1}", "");
                                    tmpRow["短辺ハンチつなぎ筋径２"] = string.Format("{0,2}", "");
                                    tmpRow["短辺ハンチつなぎ筋本数２"] = string.Format("{0,2}", "");
                                    #endregion
                                    #region 長辺ハンチ
                                    tmpRow["長辺ハンチ形状"] = string.Format("{0,1}", "");
                                    tmpRow["長辺ハンチ成"] = string.Format("{0,3}", "");
                                    tmpRow["長辺ハンチ長さ"] = string.Format("{0,3}", "");
                                    tmpRow["長辺ハンチ斜め筋材種１"] = string.Format("{0,1}", "");
                                    tmpRow["長辺ハンチ斜め筋径１"] = string.Format("{0,2}", "");
                                    tmpRow["長辺ハンチ斜め筋材種２"] = string.Format("{0,1}", "");
                                    tmpRow["長辺ハンチ斜め筋径２"] = string.Format("{0,2}", "");
                                    tmpRow["長辺ハンチ斜め筋ピッチ"] = string.Format("{0,3}", "");
                                    tmpRow["長辺ハンチつなぎ筋材種１"] = string.Format("{0,1}", "");
                                    tmpRow["長辺ハンチつなぎ筋径１"] = string.Format("{0,2}", "");
                                    tmpRow["長辺ハンチつなぎ筋本数１"] = string.Format("{0,2}", "");
                                    tmpRow["長辺ハンチつなぎ筋材種２"] = string.Format("{0,1}", "");
                                    tmpRow["長辺ハンチつなぎ筋径２"] = string.Format("{0,2}", "");
                                    tmpRow["長辺ハンチつなぎ筋本数２"] = string.Format("{0,2}", "");
                                    #endregion
                                    #region 端部範囲
                                    tmpRow["端部範囲"] = String.Format("{0,4}", "");
                                    #endregion
                                    #region 構造土間
                                    tmpRow["構造土間"] = String.Format("{0,1}", "");
                                    #endregion

                                    //SRCのみ
                                    if (_sectionList._appName.Equals("FKSRC90"))
                                    {
                                        #region 片持補強筋本数
                                        // These three columns are written only when
                                        // _sectionList._appName equals the literal tested above.
                                        // For any other application they are never assigned and
                                        // keep their column defaults.
                                        tmpRow["片持補強筋本数"] = String.Format("{0,1}", "");
                                        #endregion
                                        #region 肩筋不要
                                        tmpRow["肩筋不要"] = String.Format("{0,1}", "");
                                        #endregion
                                        #region ベンドE範囲
                                        tmpRow["ベンドE範囲"] = string.Format("{0,1}", "");
                                        #endregion          
                                    }
                                    #endregion
                                    #endregion

                                    // Adding the row to the table is what lets the batch insert
                                    // after the loop pick it up. Rows are added in sort order, so
                                    // their position matches their キー.
                                    dataTable.Rows.Add(tmpRow);
                                }
                            }

                            // A single insert after the loop sends every built row at once. It is
                            // reached only if every row was built without an exception.
                            conn.insertDataTable("床一般リスト", dataTable);

                            #endregion

                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The exception message is placed into the EA002_007 resource text and added to
                // the log list with the tag "E". Nothing is rethrown, so the caller continues as
                // though the table had been written.
                string err_msg = string.Format(Properties.Resources.EA002_007, err.Message);
                LogUtility.AddMsgList("E", err_msg);
            }
        }


        #endregion
    }
}
