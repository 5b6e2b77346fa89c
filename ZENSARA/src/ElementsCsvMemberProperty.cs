/*
 * Builds one CSV record string for each kind of building element: wall openings and windows,
 * stairs, straight and arc parapets, footings, strip footing lines, columns and beams. Each
 * private builder appends fields in a fixed order to a local string and returns it. The builders
 * share the same connectCsvText helpers, and all but the window builder share the same label
 * fallback. Every builder catches any exception, writes its message to the console and returns
 * an empty record, which its caller reports instead of writing a short row. The builders hold no
 * state of their own, so calls can come in any order; the caller supplies the building, floor and
 * sequence numbers.
 */
using System;

namespace ZENSARA
{
    /// <summary>
    /// 部材データ読込クラス
    /// </summary>
    public partial class Elements
    {

        /// <summary>
        /// 壁開口・窓 CSVデータ生成
        /// </summary>
        private String getCsvLineWallOpeningWindow(int buildingCode, int buzaiNo, int wallOpeningNo, int openingNo, Wall wallData, Window windowData)
        {
            // Fields go in this order: building code, the fixed code 51, the three numbers passed
            // in, the window centre point, the swept solid's centre, the placement angle in
            // degrees, OpeningPosition and ID. After an exception part-way through, the catch
            // logs it and an empty record is returned.
            String wkRec = "";

            try
            {
                //開口方向（ラジアン→度変換）
                double MtVectAngData = 0;
                if (windowData.SweptSolid != null && windowData.SweptSolid.RefDirection != null)
                {
                    // The vector runs from the origin to (DirX, DirZ), so the X and Z components
                    // of the reference direction are used and its Y component is ignored.
                    double dAngle = CADCalc.MtVectAng(0, 0, windowData.SweptSolid.RefDirection.DirX, windowData.SweptSolid.RefDirection.DirZ);
                    // The result is treated as radians and turned into degrees with a truncated
                    // value of pi. For example, a dAngle of about 1.5708 gives about 90, and one
                    // of about -1.5708 gives about -90 before the next step.
                    MtVectAngData = dAngle / 3.14159265 * 180;
                    // Negative angles are shifted up by a full turn, so -90 becomes 270 and the
                    // written angle is not negative for inputs down to -180.
                    if (MtVectAngData < 0)
                    {
                        MtVectAngData += 360;
                    }
                }

                // Only the first field of a record passes false and every later field passes true;
                // all the builders below follow this pattern. The order of these append lines is
                // the record layout, so moving one line shifts every later column.
                wkRec += connectCsvTextInt(false, buildingCode);
                wkRec += connectCsvTextInt(true, 51);
                wkRec += connectCsvTextInt(true, buzaiNo);
                wkRec += connectCsvTextInt(true, wallOpeningNo);
                wkRec += connectCsvTextInt(true, openingNo);
                // The window's own centre point is written with all three coordinates.
                wkRec += connectCsvTextDouble(true, true, windowData.CenterPoint.X); //開口位置
                wkRec += connectCsvTextDouble(true, true, windowData.CenterPoint.Y);
                wkRec += connectCsvTextDouble(true, true, windowData.CenterPoint.Z);
                // Only X and Z of the swept solid's centre point are written; its Y is not part of
                // this record.
                wkRec += windowData.SweptSolid != null ? connectCsvTextDouble(true, true, windowData.SweptSolid.CenterPoint.X) : connectCsvTextString(true, 0, ""); //中心位置
                wkRec += windowData.SweptSolid != null ? connectCsvTextDouble(true, true, windowData.SweptSolid.CenterPoint.Z) : connectCsvTextString(true, 0, "");
                wkRec += connectCsvTextDouble(true, true, MtVectAngData);                              //配置角度(度変換）
                wkRec += connectCsvTextInt(true, windowData.OpeningPosition);                  //壁開口の位置
                // ID is the last field in every record in this class and is always passed with the
                // argument 9.
                wkRec += connectCsvTextString(true, 9, windowData.ID);
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                wkRec = "";
            }

            return wkRec;
        }

        /// <summary>
        /// 階段入力CSVデータ取得
        /// </summary>
        private String getCsvLineStair(int buildingCode, int floorCode, int buzaiNo, Stair stairData)
        {
            // Writes building code, the fixed code "61", buzaiNo, the label, floorCode, the stair
            // centre point, buzaiNo again and ID. As in every builder here, an exception is logged
            // and an empty wkRec is returned.
            String wkRec = "";

            try
            {
                // The label is taken from the first source that is neither null nor empty, in this
                // order: Property[0].Value, then SweptSolid.ProfileName, then Name. For example,
                // if Property[0].Value is "" and ProfileName is "ST1", the label is "ST1". Name is
                // used as it is, even when empty.
                String wkPropertyValue;
                if (stairData.Property[0].Value != null && stairData.Property[0].Value != "")
                {
                    wkPropertyValue = stairData.Property[0].Value;
                }
                else if (stairData.SweptSolid.ProfileName != null && stairData.SweptSolid.ProfileName != "")
                {
                    wkPropertyValue = stairData.SweptSolid.ProfileName;
                }
                else
                {
                    wkPropertyValue = stairData.Name;
                }

                wkRec += connectCsvTextInt(false, buildingCode);
                // Here the fixed code is passed as the string "61" with the argument 2 to the
                // string helper, while the window record writes its code 51 through the integer
                // helper.
                wkRec += connectCsvTextString(true, 2, "61");
                wkRec += connectCsvTextInt(true, buzaiNo);
                wkRec += connectCsvTextString(true, 32, wkPropertyValue);
                wkRec += connectCsvTextInt(true, floorCode);

                // The stair is located only by its centre point (X, Y, Z); no rotation or extent
                // is written.
                wkRec += connectCsvTextDouble(true, true, stairData.CenterPoint.X);
                wkRec += connectCsvTextDouble(true, true, stairData.CenterPoint.Y);
                wkRec += connectCsvTextDouble(true, true, stairData.CenterPoint.Z);

                // buzaiNo is written a second time, after the coordinates, so it appears in two
                // columns of the stair record.
                wkRec += connectCsvTextInt(true, buzaiNo);
                wkRec += connectCsvTextString(true, 9, stairData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                wkRec = "";
            }

            return wkRec;
        }

        /// <summary>
        /// PCa不燃材料入力CSVデータ取得
        /// </summary>
        private String getCsvLineParapet(int buildingCode, int floorCode, int buzaiNo, Parapet parapetData)
        {
            // Writes a straight parapet record under code "71", using PointAry[0] as the start
            // point and PointAry[1] as the end point. CordinatesPoly must hold at least two
            // points, or the index fails and the record is cut short at the start X field.
            String wkRec = "";

            try
            {
                String wkPropertyValue;
                if (parapetData.Property[0].Value != null && parapetData.Property[0].Value != "")
                {
                    wkPropertyValue = parapetData.Property[0].Value;
                }
                else if (parapetData.SweptSolid.ProfileName != null && parapetData.SweptSolid.ProfileName != "")
                {
                    wkPropertyValue = parapetData.SweptSolid.ProfileName;
                }
                else
                {
                    wkPropertyValue = parapetData.Name;
                }

                wkRec += connectCsvTextInt(false, buildingCode);
                wkRec += connectCsvTextString(true, 2, "71");
                wkRec += connectCsvTextInt(true, buzaiNo);
                wkRec += connectCsvTextString(true, 32, wkPropertyValue);
                wkRec += connectCsvTextInt(true, floorCode);

                // These two fields are left empty in both the straight and the arc version of the
                // parapet record.
                wkRec += connectCsvTextString(true, 0, "");     //直線
                wkRec += connectCsvTextString(true, 0, "");     //円弧

                // The start and end points are copied as given, with Z included; no ordering or
                // direction is applied here, unlike the arc version.
                wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].X);      //始点座標X
                wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].Y);      //始点座標Y
                wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].Z);      //始点座標Z

                wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[1].X);      //終点座標X
                wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[1].Y);      //終点座標Y
                wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[1].Z);      //終点座標Z

                // Thickness is always left empty for parapets.
                wkRec += connectCsvTextString(true, 0, "");     //厚さ

                // buzaiNo is repeated after the coordinates, in the same slot the arc version
                // uses.
                wkRec += connectCsvTextInt(true, buzaiNo);

                // Four empty fields plus the empty classification give the straight record the
                // same number of trailing fields as the arc record. In the arc record those slots
                // hold centre X, centre Y, radius, an empty field and "1", so ID ends up in the
                // same column in both.
                wkRec += connectCsvTextString(true, 0, "");     //円弧座標X
                wkRec += connectCsvTextString(true, 0, "");     //円弧座標X
                wkRec += connectCsvTextString(true, 0, "");     //円弧座標X
                wkRec += connectCsvTextString(true, 0, "");     //円弧座標X
                wkRec += connectCsvTextString(true, 0, "");     //区分

                wkRec += connectCsvTextString(true, 9, parapetData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                wkRec = "";
            }

            return wkRec;
        }

        /// <summary>
        /// PCa不燃材料入力CSVデータ取得
        /// </summary>
        private String getCsvLineParapetArc(int buildingCode, int floorCode, int buzaiNo, Parapet parapetData)
        {
            // Writes an arc parapet record under the same code "71" as the straight one.
            // CordinatesPoly must hold at least three points: PointAry[0] and PointAry[2] are the
            // end points, and PointAry[1] only fixes the arc's shape through the fitting call.
            String wkRec = "";

            try
            {
                String wkPropertyValue;
                if (parapetData.Property[0].Value != null && parapetData.Property[0].Value != "")
                {
                    wkPropertyValue = parapetData.Property[0].Value;
                }
                else if (parapetData.SweptSolid.ProfileName != null && parapetData.SweptSolid.ProfileName != "")
                {
                    wkPropertyValue = parapetData.SweptSolid.ProfileName;
                }
                else
                {
                    wkPropertyValue = parapetData.Name;
                }

                wkRec += connectCsvTextInt(false, buildingCode);
                wkRec += connectCsvTextString(true, 2, "71");
                wkRec += connectCsvTextInt(true, buzaiNo);
                wkRec += connectCsvTextString(true, 32, wkPropertyValue);
                wkRec += connectCsvTextInt(true, floorCode);

                wkRec += connectCsvTextString(true, 0, "");     //直線
                wkRec += connectCsvTextString(true, 0, "");     //円弧

                // The five values start at 0 because they are passed by ref and must be assigned
                // first. pStartX and pStartY are used below as the arc centre, because the end
                // points are computed from them plus the radius.
                double pStartX = 0;
                double pStartY = 0;
                double pRadius = 0;
                double pStartAngle = 0;
                double pEndAngle = 0;

                // Only the X and Y of the three points are passed to the arc fit, so the arc is
                // fitted in plan and the Z values of the points are not used for it.
                CADCalc.Mt3pArc(parapetData.CordinatesPoly.PointAry[0].X, parapetData.CordinatesPoly.PointAry[0].Y,
                    parapetData.CordinatesPoly.PointAry[1].X, parapetData.CordinatesPoly.PointAry[1].Y
                    , parapetData.CordinatesPoly.PointAry[2].X, parapetData.CordinatesPoly.PointAry[2].Y
                    , ref pStartX, ref pStartY
                    , ref pRadius, ref pStartAngle, ref pEndAngle);

                // The arc's begin and end points are rebuilt from the centre, the radius and the
                // two angles. Math.Cos and Math.Sin take radians, so the angles from the fit are
                // used as radians.
                double dBX = pStartX + pRadius * Math.Cos(pStartAngle);
                double dBY = pStartY + pRadius * Math.Sin(pStartAngle);
                double dEX = pStartX + pRadius * Math.Cos(pEndAngle);
                double dEY = pStartY + pRadius * Math.Sin(pEndAngle);

                // The code checks which input end point lies at the arc's start angle by comparing
                // the distance |dx|+|dy| from PointAry[0] to each rebuilt point. Example: centre
                // (0,0), radius 1000, start angle 0 and end angle about 1.5708 give begin (1000,0)
                // and end (0,1000). If PointAry[0] is (0,1000), the distances are 2000 and 0, so
                // the else branch runs.
                if (Math.Abs(parapetData.CordinatesPoly.PointAry[0].X - dBX) + Math.Abs(parapetData.CordinatesPoly.PointAry[0].Y - dBY)
                    < Math.Abs(parapetData.CordinatesPoly.PointAry[0].X - dEX) + Math.Abs(parapetData.CordinatesPoly.PointAry[0].Y - dEY))
                {
                    // PointAry[0] lies nearer the arc's start angle, so it is written as the start
                    // point and PointAry[2] as the end point.
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].X);      //始点座標X
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].Y);      //始点座標Y
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].Z);      //始点座標Z

                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[2].X);      //終点座標X
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[2].Y);      //終点座標Y
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[2].Z);      //終点座標Z
                }
                else
                {
                    // The points are swapped here, so the start field always holds the input end
                    // point at the arc's start angle. A tie in the distance test also lands in
                    // this branch, because the comparison is a strict less-than.
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[2].X);      //始点座標X
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[2].Y);      //始点座標Y
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[2].Z);      //始点座標Z

                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].X);      //終点座標X
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].Y);      //終点座標Y
                    wkRec += connectCsvTextDouble(true, true, parapetData.CordinatesPoly.PointAry[0].Z);      //終点座標Z
                }


            
                // Thickness stays empty, and buzaiNo follows it in the same position as in the
                // straight record.
                wkRec += connectCsvTextString(true, 0, "");     //厚さ
                wkRec += connectCsvTextInt(true, buzaiNo);
                // The arc centre and radius fill the slots that the straight record leaves empty.
                wkRec += connectCsvTextDouble(true, true, pStartX);     //円弧座標X
                wkRec += connectCsvTextDouble(true, true, pStartY);     //円弧座標Y
                wkRec += connectCsvTextDouble(true, true, pRadius);     //円弧半径
                wkRec += connectCsvTextString(true, 0, "");     //区分
                // "1" goes in the slot where the straight record writes an empty string, and it is
                // the only classification field that differs between the two parapet records.
                wkRec += connectCsvTextString(true, 0, "1");      //区分
                wkRec += connectCsvTextString(true, 9, parapetData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                wkRec = "";
            }

            return wkRec;
        }

        /// <summary>
        /// 基礎入力CSVデータ取得
        /// </summary>
        private String getCsvLinePropertyFooting(int buildingCode, int floorCode, int propertyNo, Footing footingData)
        {
            // Writes a footing record under code 11. The order is label, two properties,
            // ShapeType, the three dimensions, two empty fields, the taper height, properties 3 to
            // 33, floorCode and ID.
            String wkRec = "";

            try
            {
                //部材符号取得
                String wkPropertyValue;
                // The label uses the same fallback chain as the stair: Property[0].Value, then
                // ProfileName, then Name.
                if (footingData.Property[0].Value != null && footingData.Property[0].Value != "")
                {
                    wkPropertyValue = footingData.Property[0].Value;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    wkPropertyValue = footingData.SweptSolid.ProfileName;
                }
                else
                {
                    wkPropertyValue = footingData.Name;
                }

                //増し高さ
                String wkCoUp;
                // Only ShapeType 2 writes TaperHeight; every other shape type gets an empty string
                // in that field.
                if (footingData.ShapeType == 2)
                {
                    wkCoUp = footingData.TaperHeight.ToString();
                }
                else
                {
                    wkCoUp = "";
                }

                wkRec += connectCsvTextInt(false, buildingCode);
                wkRec += connectCsvTextInt(true, 11);
                wkRec += connectCsvTextInt(true, propertyNo);
                wkRec += connectCsvTextString(true, 32, wkPropertyValue);
                // Property[1] and Property[2] follow the label directly, before the shape type and
                // dimensions.
                wkRec += connectCsvTextString(true, 2, footingData.Property[1].Value); //コンクリート
                wkRec += connectCsvTextString(true, 2, footingData.Property[2].Value); //主筋
                wkRec += connectCsvTextInt(true, footingData.ShapeType);               //種類(2)のみ
                // DimX, DimY and SweptSolid.Depth are written in this order whatever the shape
                // type.
                wkRec += connectCsvTextDouble(true, true, footingData.DimX);
                wkRec += connectCsvTextDouble(true, true, footingData.DimY);
                wkRec += connectCsvTextDouble(true, true, footingData.SweptSolid.Depth);
                // Diameter and width are always empty in this record.
                wkRec += connectCsvTextString(true, 0, "");   //直径
                wkRec += connectCsvTextString(true, 0, "");   //幅 
                // wkCoUp is a string, so the double helper is called here with text, and it may be
                // empty rather than a number.
                wkRec += connectCsvTextDouble(true, true, wkCoUp);
                // Properties 3 to 33 are written in index order, each with its own numeric
                // argument. Property must hold at least 34 entries; with fewer, the first missing
                // index throws and an empty record is returned.
                wkRec += connectCsvTextString(true, 2, footingData.Property[3].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[4].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[5].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[6].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[7].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[8].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[9].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[10].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[11].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[12].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[13].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[14].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[15].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[16].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[17].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[18].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[19].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[20].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[21].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[22].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[23].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[24].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[25].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[26].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[27].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[28].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[29].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[30].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[31].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[32].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[33].Value);
                // floorCode comes near the end of footing records, while the stair and parapet
                // records put it fifth.
                wkRec += connectCsvTextInt(true, floorCode);
                wkRec += connectCsvTextString(true, 9, footingData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                wkRec = "";
            }

            return wkRec;
        }

        /// <summary>
        /// 基礎入力（布基礎線）CSVデータ取得
        /// </summary>
        private String getCsvLinePropertyFootingLine(int buildingCode, int floorCode, int propertyNo, Footing footingData)
        {
            // Writes a strip footing line record under code 12. It uses the same label fallback
            // and properties 1 and 2 as the footing record, but writes a width in place of two
            // dimensions and properties 3 to 26 after the depth.
            String wkRec = "";

            try
            {
                //部材符号取得
                String wkPropertyValue;
                if (footingData.Property[0].Value != null && footingData.Property[0].Value != "")
                {
                    wkPropertyValue = footingData.Property[0].Value;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    wkPropertyValue = footingData.SweptSolid.ProfileName;
                }
                else
                {
                    wkPropertyValue = footingData.Name;
                }

                //幅
                double wkWidth =0;
                // The width is the smaller of DimX and DimY. For example, DimX 3000 and DimY 600
                // give 600; when the two are equal, DimX is used.
                if (footingData.DimX > footingData.DimY)
                {
                    wkWidth = footingData.DimY;
                }
                else
                {
                    wkWidth = footingData.DimX;
                }

                wkRec += connectCsvTextInt(false, buildingCode);
                wkRec += connectCsvTextInt(true, 12);
                wkRec += connectCsvTextInt(true, propertyNo);
                wkRec += connectCsvTextString(true, 32, wkPropertyValue);
                wkRec += connectCsvTextString(true, 2, footingData.Property[1].Value); //コンクリート
                wkRec += connectCsvTextString(true, 2, footingData.Property[2].Value); //主筋
                // The line kind is always written as 1, whatever the footing's ShapeType.
                wkRec += connectCsvTextInt(true, 1);                                          //布基礎線種類
                wkRec += connectCsvTextDouble(true, true, wkWidth);                    //布基礎線幅
                // The distance from the member axis is always empty.
                wkRec += connectCsvTextString(true, 0, "");   //部材軸心からの距離
                
                // The depth comes from SweptSolid.Depth, as in the footing record.
                wkRec += connectCsvTextDouble(true, true, footingData.SweptSolid.Depth);
                // This display field is always left empty for strip footing lines.
                wkRec += connectCsvTextString(true, 0, "");   //左表示（フーチンのみ）
                // Properties 3 to 26 are written in index order, so Property must hold at least 27
                // entries for the record to reach floorCode and ID.
                wkRec += connectCsvTextString(true, 2, footingData.Property[3].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[4].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[5].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[6].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[7].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[8].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[9].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[10].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[11].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[12].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[13].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[14].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[15].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[16].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[17].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[18].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[19].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[20].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[21].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[22].Value);
                wkRec += connectCsvTextString(true, 2, footingData.Property[23].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[24].Value);
                wkRec += connectCsvTextString(true, 10, footingData.Property[25].Value);
                wkRec += connectCsvTextString(true, 15, footingData.Property[26].Value);
                wkRec += connectCsvTextInt(true, floorCode);
                wkRec += connectCsvTextString(true, 9, footingData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                wkRec = "";
            }

            return wkRec;
        }

        /// <summary>
        /// 基礎入力（柱型）CSVデータ取得
        /// </summary>
        private String getCsvLinePropertyColumn(int buildingCode, int floorCode, int propertyNo, Column columnData)
        {
            // Writes a column record in which the second field is the column's own BuiCode rather
            // than a fixed code, and floorCode comes before propertyNo. These are followed by the
            // label, concrete, shape, the dimensions and properties 2 to 49.
            String wkRec = "";

            try
            { 
                //部材符号取得
                String wkPropertyValue;
                if (columnData.Property[0].Value != null && columnData.Property[0].Value != "")
                {
                    wkPropertyValue = columnData.Property[0].Value;
                }
                else if (columnData.SweptSolid.ProfileName != null && columnData.SweptSolid.ProfileName != "")
                {
                    wkPropertyValue = columnData.SweptSolid.ProfileName;
                }
                else
                {
                    wkPropertyValue = columnData.Name;
                }

                //柱形状
                int wkShapeType = 0;
                // A radius above 0.1 gives shape 2, and anything else, including 0 or a negative
                // value, gives shape 1. For example, Radius 300 gives 2 and Radius 0 gives 1.
                if (columnData.SweptSolid.Radius > 0.1)
                {
                    wkShapeType = 2;
                }
                else
                {
                    wkShapeType = 1;
                }

                wkRec += connectCsvTextInt(false, buildingCode);
                // BuiCode is written as it is, so the column's code comes from the element data
                // instead of being fixed in this method.
                wkRec += connectCsvTextInt(true, columnData.BuiCode);     //柱符号
                wkRec += connectCsvTextInt(true, floorCode);
                wkRec += connectCsvTextInt(true, propertyNo);
                wkRec += connectCsvTextString(true, 32, wkPropertyValue);
                wkRec += connectCsvTextString(true, 2, columnData.Property[1].Value); //コンクリート
                wkRec += connectCsvTextInt(true, wkShapeType);                                           
                // DimX and DimY are written for both shapes; the radius itself is not part of the
                // record.
                wkRec += connectCsvTextDouble(true, true, columnData.DimX);
                wkRec += connectCsvTextDouble(true, true, columnData.DimY);
                // Properties 2 to 49 are written in index order, so Property must hold at least 50
                // entries.
                wkRec += connectCsvTextString(true, 2, columnData.Property[2].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[3].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[4].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[5].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[6].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[7].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[8].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[9].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[10].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[11].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[12].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[13].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[14].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[15].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[16].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[17].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[18].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[19].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[20].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[21].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[22].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[23].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[24].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[25].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[26].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[27].Value);
                wkRec += connectCsvTextString(true, 15, columnData.Property[28].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[29].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[30].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[31].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[32].Value);
                wkRec += connectCsvTextString(true, 15, columnData.Property[33].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[34].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[35].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[36].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[37].Value);
                wkRec += connectCsvTextString(true, 15, columnData.Property[38].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[39].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[40].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[41].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[42].Value);
                wkRec += connectCsvTextString(true, 15, columnData.Property[43].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[44].Value);
                wkRec += connectCsvTextString(true, 2, columnData.Property[45].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[46].Value);
                wkRec += connectCsvTextString(true, 15, columnData.Property[47].Value);
                wkRec += connectCsvTextString(true, 10, columnData.Property[48].Value);
                // Property[49] is the last property field and is passed with 32, the same argument
                // used for the label, just before ID.
                wkRec += connectCsvTextString(true, 32, columnData.Property[49].Value);
                wkRec += connectCsvTextString(true, 9, columnData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                wkRec = "";
            }

            return wkRec;
        }

        /// <summary>
        /// 基礎入力（梁）CSVデータ取得
        /// </summary>
        private String getCsvLinePropertyBeam(int buildingCode, int floorCode, int propertyNo, Beam beamData)
        {
            // Writes a beam record whose second field is a code taken from the beam's label. It
            // then writes floorCode, propertyNo, the label, concrete, a fixed flag, three Thick
            // and Height pairs, and properties 2 to 75.
            String wkRec = "";

            try
            {
                //部材符号取得
                String wkPropertyValue;
                // The label fallback is the same as in the other builders. If the result is null,
                // the Trim call below throws before any field is appended, and the method returns
                // an empty string.
                if (beamData.Property[0].Value != null && beamData.Property[0].Value != "")
                {
                    wkPropertyValue = beamData.Property[0].Value;
                }
                else if (beamData.SweptSolid.ProfileName != null && beamData.SweptSolid.ProfileName != "")
                {
                    wkPropertyValue = beamData.SweptSolid.ProfileName;
                }
                else
                {
                    wkPropertyValue = beamData.Name;
                }

                //梁符号
                int wkShapeType = 31;
                // The label is trimmed and upper-cased, then searched for substrings anywhere in
                // it. The order of the checks matters, because every label containing FG also
                // contains G, and every label containing FB also contains B. Examples: "fg1" gives
                // 31, "FCB2" gives 32, "2G3" gives 33, "B1" gives 34 and "S1" keeps 31.
                if (wkPropertyValue.Trim().ToUpper().IndexOf("FG") > -1 || wkPropertyValue.Trim().ToUpper().IndexOf("FCG") > -1)
                {
                    wkShapeType = 31;
                }
                else if (wkPropertyValue.Trim().ToUpper().IndexOf("FB") > -1 || wkPropertyValue.Trim().ToUpper().IndexOf("FCB") > -1)
                {
                    wkShapeType = 32;
                }
                else if (wkPropertyValue.Trim().ToUpper().IndexOf("G") > -1 || wkPropertyValue.Trim().ToUpper().IndexOf("CG") > -1)
                {
                    wkShapeType = 33;
                }
                else if (wkPropertyValue.Trim().ToUpper().IndexOf("B") > -1 || wkPropertyValue.Trim().ToUpper().IndexOf("CB") > -1)
                {
                    wkShapeType = 34;
                }

                wkRec += connectCsvTextInt(false, buildingCode);
                // The code chosen above takes the second field, where the footing records write a
                // fixed code.
                wkRec += connectCsvTextInt(true, wkShapeType);      //梁符号
                wkRec += connectCsvTextInt(true, floorCode);
                wkRec += connectCsvTextInt(true, propertyNo);
                wkRec += connectCsvTextString(true, 32, wkPropertyValue);
                wkRec += connectCsvTextString(true, 2, beamData.Property[1].Value); //コンクリート
                // The flag is always written as 1.
                wkRec += connectCsvTextInt(true, 1);                                          //0：Normal、1：Taper
                // The same Thick and Height pair is written three times, so all three section
                // positions in the record carry identical dimensions.
                wkRec += connectCsvTextDouble(true, true, beamData.Thick);
                wkRec += connectCsvTextDouble(true, true, beamData.Height);
                wkRec += connectCsvTextDouble(true, true, beamData.Thick);
                wkRec += connectCsvTextDouble(true, true, beamData.Height);
                wkRec += connectCsvTextDouble(true, true, beamData.Thick);
                wkRec += connectCsvTextDouble(true, true, beamData.Height);
                // Properties 2 to 75 are written in index order, each with its own numeric
                // argument, so Property must hold at least 76 entries for the record to reach ID.
                wkRec += connectCsvTextString(true, 2, beamData.Property[2].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[3].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[4].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[5].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[6].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[7].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[8].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[9].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[10].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[11].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[12].Value);
                wkRec += connectCsvTextString(true, 15, beamData.Property[13].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[14].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[15].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[16].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[17].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[18].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[19].Value);
                wkRec += connectCsvTextString(true, 15, beamData.Property[20].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[21].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[22].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[23].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[24].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[25].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[26].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[27].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[28].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[29].Value);
                wkRec += connectCsvTextString(true, 15, beamData.Property[30].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[31].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[32].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[33].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[34].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[35].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[36].Value);
                wkRec += connectCsvTextString(true, 15, beamData.Property[37].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[38].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[39].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[40].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[41].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[42].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[43].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[44].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[45].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[46].Value);
                wkRec += connectCsvTextString(true, 15, beamData.Property[47].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[48].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[49].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[50].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[51].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[52].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[53].Value);
                wkRec += connectCsvTextString(true, 15, beamData.Property[54].Value);
                wkRec += connectCsvTextString(true, 2, beamData.Property[55].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[56].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[57].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[58].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[59].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[60].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[61].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[62].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[63].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[64].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[65].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[66].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[67].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[68].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[69].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[70].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[71].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[72].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[73].Value);
                wkRec += connectCsvTextString(true, 10, beamData.Property[74].Value);
                // Property[75] is the last property field and is passed with 32, as in the column
                // record, right before ID.
                wkRec += connectCsvTextString(true, 32, beamData.Property[75].Value);
                wkRec += connectCsvTextString(true, 9, beamData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                wkRec = "";
            }

            // The result is the full record, or, after a caught exception, an empty one.
            return wkRec;
        }
    }

}
