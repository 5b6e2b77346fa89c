/*
 * Builds one comma-separated text line per building element: floor and footing slabs, footings
 * written as slabs, walls, stairs, parapets and openings. Each method first picks a name and a
 * category number. It then appends the key fields and the element's Property values in a fixed
 * column order through connectCsvTextInt, connectCsvTextString and connectCsvTextDouble, and
 * returns the text. The methods share no state, each working only on its arguments and the CADCalc
 * helpers. Any exception stops the line where it occurred and prints the message to the console,
 * and the method returns the fields appended so far. The opening method first classifies the
 * outline as circle, rectangle or polygon and computes its perimeter and area.
 */
using System;

using System.Windows.Forms;

using AxCADBuilderLib;



namespace ZENSARA
{
    /// <summary>
	/// 部材データからCSV行を生成するクラス
	/// </summary>	
    public partial class Elements
    {


		///////////////////////////////////
		/// CSV出力 部品情報を抜く
		#region //CSV出力　文字配置

		/// <summary>
		///  CSVデータにスラブデータをセットする
		/// </summary>
		/// <param name="buildingCode">建物管理番号</param>
		/// <param name="floorCode">建物プロパティ固有番号</param>
		/// <param name="propertyNo">固有番号</param>
		/// <param name="slabData">スラブデータ</param>
		private string getCsvLinePropertySlab(int buildingCode, int floorCode, int propertyNo, Slab slabData)
        {
            // The line grows by concatenation, one call per column. If any later step throws, the
            // catch keeps whatever has been appended, so a caller can get a shortened line rather
            // than an empty one.
            string csvString = "";
            try
            {
                // 部材情報(スラブ)
                string buzaiName = slabData.getSlabMark();
                // The category number defaults to 41. A floor slab gets 41 and a 礎版 slab gets 42.
                // Any other slab type falls to the default branch and keeps 41.
                int buzaiKB = 41;
                switch (slabData.getSlabType())
                {
                    case SlabType.床:
                        buzaiKB = 41;
                        break;
                    case SlabType.礎版:
                        buzaiKB = 42;
                        break;
                    default:
                        break;
                }
                // Only the first field of a line is passed false. Every later call passes true.
                // The order of these calls is the column order, so adding, removing or moving one
                // call shifts every later column of the slab line.
                csvString += connectCsvTextInt(false, buildingCode);                                     // 書出条件･管理番号
                // Here the category is written from the switch result as an int. The footing,
                // stair and parapet methods write their category as a two-character string literal
                // instead.
                csvString += connectCsvTextInt(true, buzaiKB);                                                        // 書出条件･部材区分
                csvString += connectCsvTextInt(true, propertyNo);                                       // 書出条件･固有番号
                // Property[0] is not read for slabs. The name column comes from getSlabMark, while
                // the other element methods fall back through Property[0], the profile name and
                // Name.
                csvString += connectCsvTextString(true, 32, buzaiName);                                  // 部材情報･部材名称
                // Properties are read by fixed index up to Property[67], so the list must have at
                // least 68 entries. A shorter list throws at the first missing index, and the line
                // ends at that column.
                csvString += connectCsvTextString(true, 2, slabData.Property[1].Value);                  // 部材情報･部材符号
                csvString += connectCsvTextString(true, 2, slabData.Property[2].Value);                  // 部材情報･階
                // Math.Abs makes the thickness positive whatever the sweep direction. For example,
                // a Depth of -200 and a Depth of 200 both write 200.
                csvString += connectCsvTextDouble(true, true, Math.Abs(slabData.SweptSolid.Depth));                   // 部材情報･板厚
                // Width-0 empty fields hold column positions that this element never fills, so
                // that later fields stay in their expected places.
                csvString += connectCsvTextString(true, 0, "");                               // 部材情報･(床吹き抜け)リブ高さ
                csvString += connectCsvTextString(true, 0, "");// 部材情報･(斜路床)片上がり、片下がり寸法
                // From Property[3] onward the finish attributes run in order. [3] is one wide.
                // Then widths 2,10,2,10,15 repeat in groups of five: [4]-[8], [9]-[13], and so on
                // up to [59]-[63]. After that come [64] at 2, [65] at 10 and [66] at 10.
                csvString += connectCsvTextString(true, 1, slabData.Property[3].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[4].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[5].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[6].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[7].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[8].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[9].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[10].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[11].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[12].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[13].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[14].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[15].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[16].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[17].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[18].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[19].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[20].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[21].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[22].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[23].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[24].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[25].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[26].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[27].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[28].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[29].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[30].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[31].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[32].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[33].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[34].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[35].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[36].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[37].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[38].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[39].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[40].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[41].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[42].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[43].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[44].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[45].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[46].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[47].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[48].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[49].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[50].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[51].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[52].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[53].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[54].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[55].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[56].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[57].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[58].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[59].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[60].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[61].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[62].Value);                  //標準
                csvString += connectCsvTextString(true, 15, slabData.Property[63].Value);                  //標準
                csvString += connectCsvTextString(true, 2, slabData.Property[64].Value);                  //標準
                csvString += connectCsvTextString(true, 10, slabData.Property[65].Value);                  //標準
                // Property[66] closes the attribute block. In slab and footing lines the property
                // number (floorCode) follows it near the end of the line, unlike stair and parapet
                // lines where it comes right after the name.
                csvString += connectCsvTextString(true, 10, slabData.Property[66].Value);                 // 標準児
                csvString += connectCsvTextInt(true, floorCode);                               // 書出条件・プロパティ固有番号
                // Property[67] is the highest index read by this method. It fills the comment
                // column with a width of 32.
                csvString += connectCsvTextString(true, 32, slabData.Property[67].Value);// プロパティ情報･コメント
                // The element ID is always the last column, passed with width 9 as in every other
                // method here.
                csvString += connectCsvTextString(true, 9, slabData.ID);                                // プロパティ情報･部材ID

            }
            catch (Exception ex)
            {
                // The exception is only printed; it is not rethrown. The caller gets no signal
                // that the line is incomplete apart from the shorter text.
                Console.WriteLine(ex.Message);
            }

            // The result is empty only when the failure happens before the first append, such as
            // when getSlabMark or getSlabType throws.
            return csvString;
        }

        //---------------------------------------------------------------------------------------------
        //
        //  CSVデータにスラブ(床)データをセットする
        //
        // 引数：    buildingCode  IN      Integer      建物管理番号
        //           floorCode     IN      Integer      プロパティ固有番号
        //           propertyNo    IN      Integer      固有番号
        //           footingData   IN      Footing      部材データ
        //
        // 戻り値：  CSV行
        //
        //---------------------------------------------------------------------------------------------
        private string getCsvLinePropertySlabFootingFloor(int buildingCode, int floorCode, int propertyNo, Footing footingData)
        {
            // As in the slab method, a failure part way returns the columns built up to that
            // point.
            string csvString = "";
            try
            {
                // 部材情報(スラブ)
                string buzaiName = "";
                // The name comes from the first non-empty source in this order: Property[0], then
                // SweptSolid.ProfileName, then Name. For example, with Property[0] = "" and
                // ProfileName = null the line uses Name.
                if (footingData.Property[0].Value != null && footingData.Property[0].Value != "")
                {
                    buzaiName = footingData.Property[0].Value;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    buzaiName = footingData.SweptSolid.ProfileName;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    buzaiName = footingData.SweptSolid.ProfileName;
                }
                else
                {
                    // Name is used as it stands, with no null or empty check, so whatever it holds
                    // reaches the 32-wide name column.
                    buzaiName = footingData.Name;
                }

                csvString += connectCsvTextInt(false, buildingCode);                                     // 書出条件･管理番号
                // The category is fixed at "42", the same value the slab method writes for a 礎版
                // slab. Every footing passed here is listed in that category.
                csvString += connectCsvTextString(true, 2, "42");                                                         // 書出条件･部材区分
                csvString += connectCsvTextInt(true, propertyNo);                                       // 書出条件･固有番号
                csvString += connectCsvTextString(true, 32, buzaiName);                                  // 部材情報･部材名称
                csvString += connectCsvTextString(true, 2, footingData.Property[1].Value);               // 部材情報･部材符号
                csvString += connectCsvTextString(true, 2, footingData.Property[2].Value);               // 部材情報･階
                // Depth is passed unchanged here, without Math.Abs. A negative sweep depth is
                // written negative, unlike in the slab method.
                csvString += connectCsvTextDouble(true, true, footingData.SweptSolid.Depth);                          // 部材情報･板厚
                csvString += connectCsvTextString(true, 0, "");                               // 部材情報･(床吹き抜け)リブ高さ
                csvString += connectCsvTextString(true, 0, "");// 部材情報･(斜路床)片上がり、片下がり寸法
                // From here to the ID, the widths and indices match the slab method exactly: [3]
                // through [66] in the same 2,10,2,10,15 groups, then floorCode, then [67] and the
                // ID. Footing lines therefore line up column for column with slab lines.
                csvString += connectCsvTextString(true, 1, footingData.Property[3].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[4].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[5].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[6].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[7].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[8].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[9].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[10].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[11].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[12].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[13].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[14].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[15].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[16].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[17].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[18].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[19].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[20].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[21].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[22].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[23].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[24].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[25].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[26].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[27].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[28].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[29].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[30].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[31].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[32].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[33].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[34].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[35].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[36].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[37].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[38].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[39].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[40].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[41].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[42].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[43].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[44].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[45].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[46].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[47].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[48].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[49].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[50].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[51].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[52].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[53].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[54].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[55].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[56].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[57].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[58].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[59].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[60].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[61].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[62].Value);                  //標準
                csvString += connectCsvTextString(true, 15, footingData.Property[63].Value);                  //標準
                csvString += connectCsvTextString(true, 2, footingData.Property[64].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[65].Value);                  //標準
                csvString += connectCsvTextString(true, 10, footingData.Property[66].Value);                 // 標準児
                // floorCode sits in the same position as in slab lines, after Property[66] and
                // before the comment column.
                csvString += connectCsvTextInt(true, floorCode);                               // 書出条件・プロパティ固有番号
                csvString += connectCsvTextString(true, 32, footingData.Property[67].Value);                      // プロパティ情報･コメント
                csvString += connectCsvTextString(true, 9, footingData.ID);                                // プロパティ情報･部材ID

            }
            catch (Exception ex)
            {
                // A failure here, for example a Property list shorter than 68 entries, leaves a
                // shortened line that is still returned.
                Console.WriteLine(ex.Message);
            }

            return csvString;
        }

        //---------------------------------------------------------------------------------------------
        //
        //  CSVデータに壁データをセットする
        //
        // 引数：    buildingCode  IN     Integer       建物管理番号
        //           floorCode     IN     Integer       プロパティ固有番号
        //           propertyNo    IN     Integer       固有番号
        //           wallData      IN     Wall          部材データ
        //
        // 戻り値：  CSV行
        //
        //---------------------------------------------------------------------------------------------
        private string getCsvLinePropertyWall(int buildingCode, int floorCode, int propertyNo, Wall wallData)
        {
            // Starts empty and keeps the appended columns if a later step throws.
            string csvString = "";

            try
            {
                // 部材情報(壁)
                string buzaiName = "";

                // Same name fallback as footings: Property[0] if non-empty, then ProfileName if
                // non-empty, then Name.
                if (wallData.Property[0].Value != null && wallData.Property[0].Value != "")
                {
                    buzaiName = wallData.Property[0].Value;
                }
                else if (wallData.SweptSolid.ProfileName != null && wallData.SweptSolid.ProfileName != "")
                {
                    buzaiName = wallData.SweptSolid.ProfileName;
                }
                else
                {
                    buzaiName = wallData.Name;
                }

                csvString += connectCsvTextInt(false, buildingCode);                                     // 書出条件･管理番号
                // Walls use category 51, written as an int like the slab category.
                csvString += connectCsvTextInt(true, 51);                                                        // 書出条件･部材区分
                csvString += connectCsvTextInt(true, propertyNo);                                       // 書出条件･固有番号
                csvString += connectCsvTextString(true, 32, buzaiName);                                  // 部材情報･部材名称
                // Walls write three 2-wide codes, Property[1] to [3], before the thickness. Slabs
                // write two. Every later wall column is therefore one place further along than the
                // matching slab column.
                csvString += connectCsvTextString(true, 2, wallData.Property[1].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[2].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[3].Value);

                // The wall thickness comes from Thick rather than from the sweep depth, and it is
                // passed without Math.Abs.
                csvString += connectCsvTextDouble(true, true, wallData.Thick);                        // 部材情報･壁厚
                // Two width-0 placeholders keep the hunch-height and coating-thickness columns
                // present but empty.
                csvString += connectCsvTextString(true, 0, "");                               // 部材情報･壁ハンチ高
                csvString += connectCsvTextString(true, 0, "");                               // 部材情報･塗厚み片側


                // 標準属性：仕上げ計算要否 1
                // 標準属性：上端仕上げ種別 2
                // 標準属性：上端仕上げ下地種別 10
                // 標準属性：下端仕上げ種別 2
                // 標準属性：下端仕上げ下地種別 10
                // 標準属性：内増し厚み 15
                // 標準属性：内壁仕上げ種別 2
                // 標準属性：内壁仕上げ下地種別 10
                // 標準属性：外壁仕上げ種別 2
                // 標準属性：外壁仕上げ下地種別 10
                // 標準属性：外増し厚み 15
                csvString += connectCsvTextString(true, 1, wallData.Property[4].Value);
                // Property[4] to [14] follow the widths listed in the comment block above
                // (1,2,10,2,10,15,2,10,2,10,15). The index and the width have to stay paired.
                csvString += connectCsvTextString(true, 2, wallData.Property[5].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[6].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[7].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[8].Value);
                csvString += connectCsvTextString(true, 15, wallData.Property[9].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[10].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[11].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[12].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[13].Value);
                csvString += connectCsvTextString(true, 15, wallData.Property[14].Value);
                // From Property[15] the 2,10,2,10,15 pattern repeats for [15]-[19] and [20]-[24].
                // It then continues with [25] at 2, [26] at 10 and [27] at 15.
                csvString += connectCsvTextString(true, 2, wallData.Property[15].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[16].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[17].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[18].Value);
                csvString += connectCsvTextString(true, 15, wallData.Property[19].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[20].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[21].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[22].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[23].Value);
                csvString += connectCsvTextString(true, 15, wallData.Property[24].Value);
                csvString += connectCsvTextString(true, 2, wallData.Property[25].Value);
                csvString += connectCsvTextString(true, 10, wallData.Property[26].Value);

                // After Property[27] the property number (floorCode) is placed mid-line. This
                // differs from slab lines, where it comes after the attribute block.
                csvString += connectCsvTextString(true, 15, wallData.Property[27].Value);
                csvString += connectCsvTextInt(true, floorCode);                               // 書出条件プロパティ固有番号
                // From Property[28] the widths run 2,10,10 three times ([28]-[36]). They then
                // return to the 2,10,2,10,15 groups for [37]-[41], [42]-[46], [47]-[51] and
                // [52]-[56].
                csvString += connectCsvTextString(true, 2, wallData.Property[28].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[29].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[30].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[31].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[32].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[33].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[34].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[35].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[36].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[37].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[38].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[39].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[40].Value);                  //標準
                csvString += connectCsvTextString(true, 15, wallData.Property[41].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[42].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[43].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[44].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[45].Value);                  //標準
                csvString += connectCsvTextString(true, 15, wallData.Property[46].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[47].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[48].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[49].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[50].Value);                  //標準
                csvString += connectCsvTextString(true, 15, wallData.Property[51].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[52].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[53].Value);                  //標準
                csvString += connectCsvTextString(true, 2, wallData.Property[54].Value);                  //標準
                csvString += connectCsvTextString(true, 10, wallData.Property[55].Value);                  //標準
                csvString += connectCsvTextString(true, 15, wallData.Property[56].Value);                  //標準

                // The space code starts empty so that a null Property[57] is never passed on.
                string kukan_kigou = "";
                if (wallData.Property[57].Value != null)
                {
                    kukan_kigou = wallData.Property[57].Value;
                }
                // When Property[57] is null or empty, the wall's Classification is used instead.
                // For example, Property[57] = "" with Classification "R1" writes "R1".
                if (kukan_kigou == "")
                {
                    kukan_kigou = wallData.Classification;
                }
                // The space code is 32 wide. Walls write it in the slot where slabs write their
                // comment column.
                csvString += connectCsvTextString(true, 32, kukan_kigou);                       // プロパティ情報･空間符号
                // The ID follows as the last column. Property[57] is the highest index read, so
                // walls need at least 58 entries.
                csvString += connectCsvTextString(true, 9, wallData.ID);                               // プロパティ情報･部材ID
            }
            catch (Exception ex)
            {
                // Printed only. Any columns built before the failure are still returned.
                Console.WriteLine(ex.Message);
            }
            // The result is empty only when the name lookup throws.
            return csvString;
        }

        //---------------------------------------------------------------------------------------------
        //
        //  CSVデータに階段データをセットする
        //
        // 引数：    buildingCode  IN     Integer       建物管理番号
        //           floorCode     IN     Integer       プロパティ固有番号
        //           propertyNo    IN     Integer       固有番号
        //           stairData     IN     Stair         部材データ
        //
        // 戻り値：  CSV行
        //
        //---------------------------------------------------------------------------------------------
        private string getCsvLinePropertyStair(int buildingCode, int floorCode, int propertyNo, Stair stairData)
        {
            // Starts empty and keeps the appended columns if a later step throws.
            string csvString = "";

            try
            {
                string buzaiName = "";

                // Same name fallback as walls and footings: Property[0], then ProfileName, then
                // Name.
                if (stairData.Property[0].Value != null && stairData.Property[0].Value != "")
                {
                    buzaiName = stairData.Property[0].Value;
                }
                else if (stairData.SweptSolid.ProfileName != null && stairData.SweptSolid.ProfileName != "")
                {
                    buzaiName = stairData.SweptSolid.ProfileName;
                }
                else
                {
                    buzaiName = stairData.Name;
                }

                csvString += connectCsvTextInt(false, buildingCode);                                              // 書出条件･管理番号
                // Stairs use category "61", written as a two-character string.
                csvString += connectCsvTextString(true, 2, "61");                                                  // 書出条件･部材区分
                csvString += connectCsvTextInt(true, propertyNo);                                       // 書出条件･固有番号
                csvString += connectCsvTextString(true, 32, buzaiName);                                  // 部材情報･部材名称
                // For stairs the property number comes right after the name, before any attribute.
                // Stair columns therefore have their own layout and do not line up with slab or
                // wall columns.
                csvString += connectCsvTextInt(true, floorCode);                                        // 書出条件･プロパティ固有番号

                // Property[1] to [5] are written as 2-wide codes. Property[5] is written as a code
                // through the string writer even though its label describes a width.
                csvString += connectCsvTextString(true, 2, stairData.Property[1].Value);                  // 階段構造種別
                csvString += connectCsvTextString(true, 2, stairData.Property[2].Value);                  // 階段起基礎組
                csvString += connectCsvTextString(true, 2, stairData.Property[3].Value);                  // 階段挟幅構造種別
                csvString += connectCsvTextString(true, 2, stairData.Property[4].Value);                  // 踊り場付外周構造種別
                csvString += connectCsvTextString(true, 2, stairData.Property[5].Value);                  // 踊り場付外周幅
               
                // Property[6] to [8] go through the double writer rather than the string writer.
                // These are the first size columns of the stair line.
                csvString += connectCsvTextDouble(true, true, stairData.Property[6].Value);                              // 段下寸法
                csvString += connectCsvTextDouble(true, true, stairData.Property[7].Value);                              // 踊場高さ
                csvString += connectCsvTextDouble(true, true, stairData.Property[8].Value);                              // 踊場奥行幅寸法

                csvString += connectCsvTextString(true, 10, stairData.Property[9].Value);                 // 蹴込形状
                
                // Property[10] is also a dimension and goes through the double writer. The columns
                // around it are strings.
                csvString += connectCsvTextDouble(true, true, stairData.Property[10].Value);                          // 傾斜面長さ
                csvString += connectCsvTextString(true, 2, stairData.Property[11].Value);                 // 手摺構造種別
                csvString += connectCsvTextString(true, 10, stairData.Property[12].Value);                // 手摺形状
                csvString += connectCsvTextString(true, 10, stairData.Property[13].Value);                // 手摺材料記号
                
                // Each group of structure type, shape and material code uses widths 2,10,10
                // ([11]-[13], [14]-[16]).
                csvString += connectCsvTextString(true, 2, stairData.Property[14].Value);                 // 手摺子構造種別
                csvString += connectCsvTextString(true, 10, stairData.Property[15].Value);                // 手摺子形状
                csvString += connectCsvTextString(true, 10, stairData.Property[16].Value);                // 手摺子材料記号

                csvString += connectCsvTextString(true, 2, stairData.Property[17].Value);                 // 床板材料名称
                csvString += connectCsvTextString(true, 10, stairData.Property[18].Value);                // 踊り場床板形状
                // Property[19] is the third numeric stair column and goes through the double
                // writer like [6]-[8] and [10].
                csvString += connectCsvTextDouble(true, true, stairData.Property[19].Value);                            // 蹴上板寸法
               
                csvString += connectCsvTextString(true, 2, stairData.Property[20].Value);                 // 牛材料名称
                csvString += connectCsvTextString(true, 10, stairData.Property[21].Value);                // 牛形状
                // Property[22] is the last stair value that goes through the double writer.
                csvString += connectCsvTextDouble(true, true, stairData.Property[22].Value);                          // 段投影長さ

                // Property[23] to [25] use widths 2,10,10, like the structure type, shape and
                // material groups above.
                csvString += connectCsvTextString(true, 2, stairData.Property[23].Value);                 // 勾配緩い踏面材料名称
                csvString += connectCsvTextString(true, 10, stairData.Property[24].Value);                // 勾配急踏面形状
                csvString += connectCsvTextString(true, 10, stairData.Property[25].Value);                // 勾配急踏面材料記号

                // No comment column is written for stairs. The ID follows Property[25], the
                // highest index read, so stairs need at least 26 entries.
                csvString += connectCsvTextString(true, 9, stairData.ID);                                // プロパティ情報･部材ID
            }
            catch (Exception ex)
            {
                // Printed only. A missing Property entry ends the line at that column.
                Console.WriteLine(ex.Message);
            }
            return csvString;
        }

        //---------------------------------------------------------------------------------------------
        //
        //  CSVデータにパラペットデータをセットする
        //
        // 引数：    buildingCode  IN     Integer       建物管理番号
        //           floorCode     IN     Integer       プロパティ固有番号
        //           propertyNo    IN     Integer       固有番号
        //           parapetData   IN     Parapet       部材データ
        //
        // 戻り値：  CSV行
        //
        //---------------------------------------------------------------------------------------------
        private string getCsvLinePropertyParapet(int buildingCode, int floorCode, int propertyNo, Parapet parapetData)
        {
            // Starts empty and keeps the appended columns if a later step throws.
            string csvString = "";

            try
            {
                string buzaiName = "";

                // Same name fallback as the other element methods: Property[0], then ProfileName,
                // then Name.
                if (parapetData.Property[0].Value != null && parapetData.Property[0].Value != "")
                {
                    buzaiName = parapetData.Property[0].Value;
                }
                else if (parapetData.SweptSolid.ProfileName != null && parapetData.SweptSolid.ProfileName != "")
                {
                    buzaiName = parapetData.SweptSolid.ProfileName;
                }
                else
                {
                    buzaiName = parapetData.Name;
                }

                // The parapet length is the sum of every value returned by MtGetPolyLineSegLength
                // for CordinatesPoly. For example, values 5000 and 3000 give 8000. An empty array
                // leaves 0.
                double length = 0.0;
                double[] lineLength = CADCalc.MtGetPolyLineSegLength(parapetData.CordinatesPoly);
                for (int i = 0; i < lineLength.Length; i++)
                {
                    length += lineLength[i];
                }
                csvString += connectCsvTextInt(false, buildingCode);                                              // 書出条件･管理番号
                // Parapets use category "71", written as a two-character string.
                csvString += connectCsvTextString(true, 2, "71");                                // 書出条件･部材区分
                csvString += connectCsvTextInt(true, propertyNo);                                       // 書出条件･固有番号
                csvString += connectCsvTextString(true, 32, buzaiName);                                  // 部材情報･部材名称
                // As for stairs, the property number follows the name directly.
                csvString += connectCsvTextInt(true, floorCode);                                              // 書出条件･プロパティ固有番号
               
                csvString += connectCsvTextString(true, 2, parapetData.Property[1].Value);           // 基礎関連構造種別
                csvString += connectCsvTextString(true, 2, parapetData.Property[2].Value);                  // 壁構造種別
                csvString += connectCsvTextString(true, 2, parapetData.Property[3].Value);                // 手摺構造種別
                // The section flag is always the literal "B". No data from the parapet affects
                // this column.
                csvString += connectCsvTextString(true, 1, "B");                                                              // 0-変断面f, 1-H型鋼パラペット,2-笠木付きパラペット(断面0), B-標準断面
                
                // Height, the summed polyline length and Thick come from the parapet object and
                // the geometry, not from the Property list.
                csvString += connectCsvTextDouble(true, true, parapetData.Height);                     // パラペット立上り高さ

                // The summed length written here comes from the polyline loop above, not from a
                // stored field.
                csvString += connectCsvTextDouble(true, true, length);                             
                csvString += connectCsvTextDouble(true, true, parapetData.Thick);  

                // This width-0 field and the two that follow it are written empty. They keep their
                // columns present in the parapet line.
                csvString += connectCsvTextString(true, 0, "");                               // 笠木断面フラグ
                // 標準属性：防水立上がり 0
                // 標準属性：防水区分 0
                // 標準属性：外装表面下地の情報有無区分 0
                // 標準属性：内外装工法 0
                csvString += connectCsvTextString(true, 0, "");                               // 標準
                csvString += connectCsvTextString(true, 0, "");                               // 標準　
                // Property[4] to [9] are written as two groups of widths 2,10,15 ([4]-[6] and
                // [7]-[9]).
                csvString += connectCsvTextString(true, 2, parapetData.Property[4].Value);                  // 外装種別
                csvString += connectCsvTextString(true, 10, parapetData.Property[5].Value);                  // 外装種別下地
                csvString += connectCsvTextString(true, 15, parapetData.Property[6].Value);                  // 外装増し厚み
                csvString += connectCsvTextString(true, 2, parapetData.Property[7].Value);                  // 内装種別
                csvString += connectCsvTextString(true, 10, parapetData.Property[8].Value);                  // 内装種別下地
                csvString += connectCsvTextString(true, 15, parapetData.Property[9].Value);                  // 外装増し厚み

                // 標準属性：笠木型材記号
                // 標準属性：笠木外法寸法
                // 標準属性：笠木高さ
                // 標準属性：笠木立上がり
                // 標準属性：水切り型材記号
                // 標準属性：水切り外法寸法
                csvString += connectCsvTextString(true, 2, parapetData.Property[10].Value);                  // 笠木形状フラグ
                // Property[10] to [27] are written with widths 2,10,15, 2,10,15, 2,10,10, 2,10,10,
                // 2,10,10, 2,10,15. The widths, not the trailing labels, fix each column.
                csvString += connectCsvTextString(true, 10, parapetData.Property[11].Value);                  // 笠木型材記号
                csvString += connectCsvTextString(true, 15, parapetData.Property[12].Value);                  // 笠木外法寸法
                csvString += connectCsvTextString(true, 2, parapetData.Property[13].Value);                  // 笠木形状フラグ
                csvString += connectCsvTextString(true, 10, parapetData.Property[14].Value);                  // 笠木型材記号
                csvString += connectCsvTextString(true, 15, parapetData.Property[15].Value);                  // 笠木外法寸法
                csvString += connectCsvTextString(true, 2, parapetData.Property[16].Value);                  // 笠木形状フラグ
                csvString += connectCsvTextString(true, 10, parapetData.Property[17].Value);                  // 笠木型材記号
                csvString += connectCsvTextString(true, 10, parapetData.Property[18].Value);                  // 笠木形状フラグ
                csvString += connectCsvTextString(true, 2, parapetData.Property[19].Value);                  // 笠木形状フラグ
                csvString += connectCsvTextString(true, 10, parapetData.Property[20].Value);                  // 笠木型材記号
                
                csvString += connectCsvTextString(true, 10, parapetData.Property[21].Value);                  // 笠木形状フラグ

                csvString += connectCsvTextString(true, 2, parapetData.Property[22].Value);                  // 笠木形状フラグ
                csvString += connectCsvTextString(true, 10, parapetData.Property[23].Value);                  // 笠木型材記号
                csvString += connectCsvTextString(true, 10, parapetData.Property[24].Value);                  // 笠木形状フラグ
                csvString += connectCsvTextString(true, 2, parapetData.Property[25].Value);                  // 笠木形状フラグ
                csvString += connectCsvTextString(true, 10, parapetData.Property[26].Value);                  // 笠木型材記号
                csvString += connectCsvTextString(true, 15, parapetData.Property[27].Value);                  // 笠木外法寸法
                // Property[27] is the highest index read, so parapets need at least 28 entries.
                // The ID closes the line.
                csvString += connectCsvTextString(true, 9, parapetData.ID);                                // プロパティ情報･部材ID
            }
            catch (Exception ex)
            {
                // Printed only. Any columns already built are returned.
                Console.WriteLine(ex.Message);
            }
            return csvString;
        }

        //---------------------------------------------------------------------------------------------
        //
        //  CSVデータに開口部データをセットする
        //
        // 引数：    buildingCode  IN     Integer       建物管理番号
        //           openingNo     IN     Integer       開口番号
        //           openingSubNo  IN     Integer       開口枝番
        //           openingKB     IN     Integer       開口記号
        //           buzaiCode     IN     String        部材コード
        //           openingData   IN     Opening       開口データ
        //
        // 戻り値：  CSV行
        //
        //---------------------------------------------------------------------------------------------
        private string getCsvLineOpening(int buildingCode, int openingNo, int openingSubNo, int openingKB, string buzaiCode, Opening openingData)
        {
           
            // Starts empty and keeps the appended columns if a later step throws.
            string csvString = "";

            try
            {
                // The radius is checked first. An opening with a radius above 0.1 counts as a
                // circle whatever its point list holds, and a radius of 0.1 or less sends it on to
                // the point-count test.
                int nType = 0;
                if (openingData.SweptSolid.Radius > 0.1)
                {
                    nType = 2;	// 円型
                }
                else if (openingData.SweptSolid.CordinatesPoly.PointAry.Length == 5)
                {
                    nType = 1;	// 四角形
                }
                else
                {
                    nType = 3;	// 多角形
                }

                //'読み込んだ開口の周長を求める
                double Length = 0.0;
                double Area = 0.0;
                if (nType == 2)
                {
                    // 6.2831853 is 2π and 3.14159265 is π. For example, a radius of 500 gives a
                    // perimeter of about 3141.59 and an area of about 0.79 m². The point list is
                    // not read for circles.
                    Length = 6.2831853 * openingData.SweptSolid.Radius;
                    Area = openingData.SweptSolid.Radius * openingData.SweptSolid.Radius * 3.14159265 * 0.000001;
                }
                else
                {
                    // There is one entry per pair of consecutive points. An empty PointAry gives a
                    // size of -1, which throws, and the method then returns an empty line.
                    double[] lenAry = new double[openingData.SweptSolid.CordinatesPoly.PointAry.Length - 1];
                    for (int j = 0; j < openingData.SweptSolid.CordinatesPoly.PointAry.Length - 1; j++)
                    {
                        // Opening code 7 measures each edge in the X-Y plane. Every other code
                        // measures in the X-Z plane.
                        if (openingKB == 7)
                        {
                            lenAry[j] = CADCalc.MtDist(openingData.SweptSolid.CordinatesPoly.PointAry[j].X, openingData.SweptSolid.CordinatesPoly.PointAry[j].Y, openingData.SweptSolid.CordinatesPoly.PointAry[j + 1].X, openingData.SweptSolid.CordinatesPoly.PointAry[j + 1].Y);
                        }
                        else
                        {
                            lenAry[j] = CADCalc.MtDist(openingData.SweptSolid.CordinatesPoly.PointAry[j].X, openingData.SweptSolid.CordinatesPoly.PointAry[j].Z, openingData.SweptSolid.CordinatesPoly.PointAry[j + 1].X, openingData.SweptSolid.CordinatesPoly.PointAry[j + 1].Z);
                        }
                        // The stored edge value is the distance passed through convertMMtoM and
                        // then multiplied by 1000. Length sums these converted values, not the raw
                        // distances.
                        lenAry[j] = convertMMtoM(lenAry[j]) * 1000.0;
                        Length += lenAry[j];
                    }
                    // 四角形だった場合は幅高さより面積を求める
                    if (lenAry.Length == 4 && Math.Abs(lenAry[0] - lenAry[2]) < 0.1 && Math.Abs(lenAry[1] - lenAry[3]) < 0.1)
                    {
                        // The rectangle area is the product of the first two edges, each passed
                        // through convertMMtoM. Edges [2] and [3] serve only the test above.
                        Area = convertMMtoM(lenAry[0]) * convertMMtoM(lenAry[1]);
                    }
                    else
                    {
                        // The Y overwrite below is made on the DeepCopy result, not on the
                        // opening's own CordinatesPoly, which still feeds later uses of
                        // openingData.
                        PolyPoints copyPoly = (PolyPoints)DeepCopyUtils.DeepCopy(openingData.SweptSolid.CordinatesPoly);
                        // Each point's Z is moved into Y, so the X-Z outline reaches GetAreaSize
                        // through the X and Y fields; a plan opening (code 7) keeps its X-Y outline.
                        for (int i = 0; i < copyPoly.PointAry.Length && openingKB != 7; i++)
                        {
                            copyPoly.PointAry[i].Y = copyPoly.PointAry[i].Z; //▼視点から見たポリラインを作成
                        }
                        Area = CADCalc.GetAreaSize(copyPoly);
                        // For example, 1,800,000 from GetAreaSize becomes 1.8.
                        Area *= 0.000001; // ｍｍ2をｍ2に変換する
                    }
                }

                 
                // The opening layout has no category column. The building code is followed
                // directly by the opening number and its sub-number.
                csvString += connectCsvTextInt(false, buildingCode);                                  // 書出条件･管理番号
                csvString += connectCsvTextInt(true, openingNo);                                      // 書出条件･固有番号
                csvString += connectCsvTextInt(true, openingSubNo);                                     // 開口枝番（１～）
                csvString += connectCsvTextString(true, 0, "");                                       // 開口連続番号（１～）
                csvString += connectCsvTextInt(true, openingKB);                                        // 開口記号
                csvString += connectCsvTextString(true, 0, "");                                       // 部材情報･符号
                csvString += connectCsvTextString(true, 0, "");                                           // 部材情報･開口部名称
                // Width and Height come straight from the opening object. They are not derived
                // from the measured edges.
                csvString += connectCsvTextDouble(true, true, openingData.Width);                              // 部材情報･開口寸法/幅
                csvString += connectCsvTextDouble(true, true, openingData.Height);                              // 部材情報･開口寸法／高さ
                // プロパティ情報･開口形状
                // 四角：1
                // 円：2
                // 多角形：3
                csvString += connectCsvTextInt(true, nType);
                // The element code passed in by the caller goes into a 12-wide column.
                csvString += connectCsvTextString(true, 12, buzaiCode);                  // プロパティ情報･部材コード
                // Area is the only value in these methods passed false as the second flag of
                // connectCsvTextDouble. Every length and size passes true.
                csvString += connectCsvTextDouble(true, false, Area);                         // プロパティ情報･面積
                // The perimeter is 2πr for circles and the sum of the converted edges for
                // everything else.
                csvString += connectCsvTextDouble(true, true, Length);                              // プロパティ情報･周長さ


                csvString += connectCsvTextString(true, 0, "");                                   // プロパティ情報･空間符号(存在しません)
                // The increase/decrease column is always 1 for every opening.
                csvString += connectCsvTextInt(true, 1);                                                   // 増減区分
                // The columns from here up to the ID are written as width-0 empty fields. The two
                // unlabelled ones just before the ID are included, so the column count stays
                // fixed.
                csvString += connectCsvTextString(true, 0, "");                                         // 開口廻り構造種別
                csvString += connectCsvTextString(true, 0, "");                                   // サッシ(開口部)枠色区分
                csvString += connectCsvTextString(true, 0, "");                                   // 開口部枠面表示切替区分
                csvString += connectCsvTextString(true, 0, "");                                   // 開口部面表示切替区分
                csvString += connectCsvTextString(true, 0, "");                                        // 建具(開口部枠)材料符号
                csvString += connectCsvTextString(true, 0, "");                                          // 建具(開口部)材料符号
                csvString += connectCsvTextString(true, 0, "");
                csvString += connectCsvTextString(true, 0, "");

                // The ID always closes the line, as in every other method here.
                csvString += connectCsvTextString(true, 9, openingData.ID);                                                 // プロパティ情報･部材ID
            }
            catch (Exception ex)
            {
                // Printed only. Whatever has been appended before the failure is returned.
                Console.WriteLine(ex.Message);
            }
            // An empty result means the failure happened before the first append, for example in
            // the shape or perimeter steps.
            return csvString;
        }

        #endregion


    }


}
