/*
 * Builds tab-separated rows for building model records and measures overlaps on a wall's vertical
 * plane. Each getCsvLine method appends fields in a fixed order through the connectCsvText
 * helpers, which put a tab before every field except the first and round numbers to whole units or
 * two decimals. A row is returned as one string with no line ending. The two overlap methods
 * flatten 3D outlines into closed five-point rectangles whose X is distance along a reference line
 * and whose Y is height, pass both to getOverlapPolyFrom2Poly, and return the overlap area with
 * the wall or opening area in a retGetAreaSizeSpaceWallOverlapPoly. The fields _cadBuilder,
 * _building and _ifcFullPath of the partial class supply point queries, floor levels and the file
 * path; every method catches its own exceptions, prints the message and returns what it had built.
 */
using System;
using System.Windows.Forms;
using System.IO;
using AxCADBuilderLib;




namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// Compares a space with a wall in a 2D frame of (distance along a line, height). With a
        /// positive spaceCordinatesNo the frame runs along one edge of the space outline and the
        /// wall's first two points are measured along it; otherwise the frame is the wall line
        /// itself. The caller reads OverlapPolyAreaSize against WallCordinatesPolySize; both keep
        /// their initial values when no overlap polygon comes back or anything throws.
        /// </summary>
        private retGetAreaSizeSpaceWallOverlapPoly getAreaSizeSpaceWallOverlapPoly(Space spaceData, int spaceCordinatesNo, PolyPoints wallCordinatesPoly, double wallCordinatesDepth, double BaseElevation = 0)
        {

            // Created before the try so a result object is always returned; fields assigned before
            // an exception stay assigned.
            retGetAreaSizeSpaceWallOverlapPoly retVal = new retGetAreaSizeSpaceWallOverlapPoly();
            try
            {
                // Ceiling height gives the space rectangle its vertical extent in both branches.
                double roomHeight = spaceData.CeilingHeight;

                // スペース枠線
                PolyPoints spacePoly = new PolyPoints();
                // Both outlines are declared outside the branch so either branch can fill them for
                // the shared overlap step that follows.
                PolyPoints wallPoly = new PolyPoints();

                // A positive number selects an edge of the space outline; zero or a negative
                // number takes the wall-centreline branch below.
                if (spaceCordinatesNo > 0)
                {
                    // The chosen edge runs from PointAry[index - 1] to PointAry[index], so the
                    // value returned by GetCordinatesIndex must be at most PointAry.Length - 2; a
                    // larger value makes the array read throw and the method returns through the
                    // catch.
                    int index = GetCordinatesIndex(spaceData.CordinatesPoly, spaceCordinatesNo) + 1;

                    Point pS = spaceData.CordinatesPoly.PointAry[index - 1];
                    Point pE = spaceData.CordinatesPoly.PointAry[index];

                    // 壁ヤリ出し無しの場合は壁の芯線座標、ヤリ出し有りの場合は壁の面線座標
                    // (本来は形状参照から芯線か面線を判断しなければならないが、IfcOpenShellにより作成されるプロキシ形状情報は芯線か面線を判別できないため、暫定処置としている)
                    Point wallP0 = new Point();
                    Point wallP1 = new Point();
                    // The wall ends are copied into new points, so the height shift below changes
                    // only these copies and leaves wallCordinatesPoly as it was.
                    wallP0.X = wallCordinatesPoly.PointAry[0].X;
                    wallP0.Y = wallCordinatesPoly.PointAry[0].Y;
                    wallP0.Z = wallCordinatesPoly.PointAry[0].Z;
                    wallP1.X = wallCordinatesPoly.PointAry[1].X;
                    wallP1.Y = wallCordinatesPoly.PointAry[1].Y;
                    wallP1.Z = wallCordinatesPoly.PointAry[1].Z;
                    // Only a positive BaseElevation triggers the shift; zero, the default, keeps
                    // the stored wall heights.
                    if (BaseElevation > 0)
                    {
                        // FL高さの情報が存在する場合はLocalPlacementを上書きする
                        int floorCode = int.Parse((spaceData.ID).Substring(1));
                        // floorCode is the space ID with its first character dropped and parsed as
                        // an integer; a tail that is not an integer makes int.Parse throw and ends
                        // the method through the catch. The range check keeps the index inside
                        // _building.ObjectFloorLineAry.
                        if ((floorCode >= 0) && (floorCode < _building.ObjectFloorLineAry.Length))
                        {
                            double localFloorLevel = _building.ObjectFloorLineAry[floorCode];
                            if (localFloorLevel > 0)
                            {
                                // Both wall ends move by the gap between the base elevation and
                                // the stored floor level: BaseElevation 3000 with a level of 2800
                                // raises them by 200. A level of zero or less leaves them where
                                // they are.
                                wallP0.Z += (BaseElevation - localFloorLevel);
                                wallP1.Z += (BaseElevation - localFloorLevel);
                            }
                        }
                    }

                    // スペースの始点から面線上の点までの距離に置きかえる
                    double x1 = 0;
                    // x1 and x2 first describe the space edge, from 0 to its length computed from
                    // X and Y only; the space rectangle must be filled in before they are reused
                    // for the wall positions below.
                    double x2 = CADCalc.MtDist(pS.X, pS.Y, pE.X, pE.Y);

                    // Closed outline of five points, the last repeating the first. The bottom edge
                    // follows the Z values at the edge's start and end, and the top edge is raised
                    // by roomHeight. An edge 4000 long at Z 0 with a 2700 ceiling gives (0,0),
                    // (4000,0), (4000,2700), (0,2700), (0,0).
                    spacePoly.PointAry = new Point[5];

                    Point spacepol2 = new Point();
                    spacepol2.X = x1; spacepol2.Y = pS.Z;
                    spacePoly.PointAry[0] = spacepol2;

                    spacepol2 = new Point();
                    spacepol2.X = x2; spacepol2.Y = pE.Z;
                    spacePoly.PointAry[1] = spacepol2;

                    spacepol2 = new Point();
                    spacepol2.X = x2; spacepol2.Y = pE.Z + roomHeight;
                    spacePoly.PointAry[2] = spacepol2;

                    spacepol2 = new Point();
                    spacepol2.X = x1; spacepol2.Y = pS.Z + roomHeight;
                    spacePoly.PointAry[3] = spacepol2;

                    spacepol2 = new Point();
                    spacepol2.X = x1; spacepol2.Y = pS.Z;
                    spacePoly.PointAry[4] = spacepol2;

                    // 面線の端点から、面線の始点までの距離とスペースの始点から面線の始点までの距離を求める
                    double rs_x = 0;
                    double rs_y = 0;
                    // GetOnPoint fills rs_x and rs_y from the edge and the wall's first point; x1
                    // becomes the distance from pS to that result, with a sign set by the angle
                    // test.
                    _cadBuilder.GetOnPoint(pS.X, pS.Y, pE.X, pE.Y, wallP0.X, wallP0.Y, ref rs_x, ref rs_y);
                    double ang = _cadBuilder.Get2VectAngle(pE.X - pS.X, pE.Y - pS.Y, rs_x - pS.X, rs_y - pS.Y);
                    // An angle magnitude below 0.1 keeps the distance positive and anything else
                    // makes it negative. A result 300 from pS that fails the test gives x1 = -300,
                    // which places the wall start before the space edge's start.
                    if (Math.Abs(ang) < 0.1)
                    {
                        x1 = CADCalc.MtDist(pS.X, pS.Y, rs_x, rs_y);
                    }
                    else
                    {
                        x1 = (-1) * CADCalc.MtDist(pS.X, pS.Y, rs_x, rs_y);
                    }

                    // Same step for the wall's second point. rs_x and rs_y are overwritten here,
                    // which is safe only because x1 has already been taken from them.
                    _cadBuilder.GetOnPoint(pS.X, pS.Y, pE.X, pE.Y, wallP1.X, wallP1.Y, ref rs_x, ref rs_y);
                    ang = _cadBuilder.Get2VectAngle(pE.X - pS.X, pE.Y - pS.Y, rs_x - pS.X, rs_y - pS.Y);
                    if (Math.Abs(ang) < 0.1)
                    {
                        x2 = CADCalc.MtDist(pS.X, pS.Y, rs_x, rs_y);
                    }
                    else
                    {
                        x2 = (-1) * CADCalc.MtDist(pS.X, pS.Y, rs_x, rs_y);
                    }

                    // 壁の枠線
                    wallPoly.PointAry = new Point[5];

                    // Wall rectangle in the same frame: X from x1 to x2, bottom at the wall Z
                    // values after any shift, top raised by wallCordinatesDepth. When x1 exceeds
                    // x2 the outline is traced in the opposite direction.
                    Point wall2 = new Point();
                    wall2.X = x1; wall2.Y = wallP0.Z;
                    wallPoly.PointAry[0] = wall2;

                    wall2 = new Point();
                    wall2.X = x2; wall2.Y = wallP1.Z;
                    wallPoly.PointAry[1] = wall2;

                    wall2 = new Point();
                    wall2.X = x2; wall2.Y = wallP1.Z + wallCordinatesDepth;
                    wallPoly.PointAry[2] = wall2;

                    wall2 = new Point();
                    wall2.X = x1; wall2.Y = wallP0.Z + wallCordinatesDepth;
                    wallPoly.PointAry[3] = wall2;

                    wall2 = new Point();
                    wall2.X = x1; wall2.Y = wallP0.Z;
                    wallPoly.PointAry[4] = wall2;
                }
                else
                {
                    // 壁の芯線座標
                    Point cp1 = wallCordinatesPoly.PointAry[0];
                    // Centreline branch: both rectangles span from 0 to the wall's plan length
                    // between cp1 and cp2, so they differ only in height.
                    Point cp2 = wallCordinatesPoly.PointAry[1];

                    // スペースの壁芯の線
                    double centerPol_x1 = spaceData.CordinatesPoly.PointAry[0].Z;

                    // スペースの始点から面線の始点までの距離に置きかえる
                    double wallStart_x1 = 0.0;
                    // The space bottom here is flat at the Z of the space outline's first point,
                    // unlike the edge branch, where it follows both edge ends.
                    double wallEnd_x1 = CADCalc.MtDist(cp1.X, cp1.Y, cp2.X, cp2.Y);

                    spacePoly.PointAry = new Point[5];

                    Point spacepol2 = new Point();
                    spacepol2.X = wallStart_x1; spacepol2.Y = centerPol_x1;
                    spacePoly.PointAry[0] = spacepol2;

                    spacepol2 = new Point();
                    spacepol2.X = wallEnd_x1; spacepol2.Y = centerPol_x1;
                    spacePoly.PointAry[1] = spacepol2;

                    spacepol2 = new Point();
                    spacepol2.X = wallEnd_x1; spacepol2.Y = centerPol_x1 + roomHeight;
                    spacePoly.PointAry[2] = spacepol2;

                    spacepol2 = new Point();
                    spacepol2.X = wallStart_x1; spacepol2.Y = centerPol_x1 + roomHeight;
                    spacePoly.PointAry[3] = spacepol2;

                    spacepol2 = new Point();
                    spacepol2.X = wallStart_x1; spacepol2.Y = centerPol_x1;
                    spacePoly.PointAry[4] = spacepol2;

                    // 壁の枠線
                    wallPoly.PointAry = new Point[5];

                    // The wall bottom follows cp1.Z and cp2.Z; this branch applies no
                    // BaseElevation shift.
                    Point wall2 = new Point();
                    wall2.X = wallStart_x1; wall2.Y = cp1.Z;
                    wallPoly.PointAry[0] = wall2;

                    wall2 = new Point();
                    wall2.X = wallEnd_x1; wall2.Y = cp2.Z;
                    wallPoly.PointAry[1] = wall2;

                    wall2 = new Point();
                    wall2.X = wallEnd_x1; wall2.Y = cp2.Z + wallCordinatesDepth;
                    wallPoly.PointAry[2] = wall2;

                    wall2 = new Point();
                    wall2.X = wallStart_x1; wall2.Y = cp1.Z + wallCordinatesDepth;
                    wallPoly.PointAry[3] = wall2;

                    wall2 = new Point();
                    wall2.X = wallStart_x1; wall2.Y = cp1.Z;
                    wallPoly.PointAry[4] = wall2;

                }

                // ポリの重なりを調べエリアの面積を得る
                PolyPoints overlapPoly = getOverlapPolyFrom2Poly(spacePoly, wallPoly);

                // A null overlap leaves both sizes at their initial values and OverLapPoly
                // unassigned.
                if (overlapPoly != null)
                {
                    // Plain polygon areas come first; an arc wall replaces WallCordinatesPolySize
                    // below.
                    retVal.OverlapPolyAreaSize = CADCalc.GetAreaSize(overlapPoly);
                    retVal.WallCordinatesPolySize = CADCalc.GetAreaSize(wallPoly);

                    retVal.OverLapPoly = overlapPoly;


                    // 3ptArcの場合はポリゴンサイズを調整
                    if (wallCordinatesPoly.PointAry.Length >= 3)
                    {
                        // With three or more points and the second flagged Arc == 1, the flat
                        // rectangle area is replaced by the summed segment lengths of
                        // wallCordinatesPoly times the overlap polygon's height span.
                        if (wallCordinatesPoly.PointAry[1].Arc == 1)
                        {
                            // The lowest and highest Y are found by a scan that starts from the
                            // overlap polygon's first point, so that polygon needs at least one
                            // point.
                            double overlapPolyMinY = overlapPoly.PointAry[0].Y;
                            double overlapPolyMaxY = overlapPoly.PointAry[0].Y;
                            for (int i = 1; i < overlapPoly.PointAry.Length; i++)
                            {
                                if (overlapPolyMinY > overlapPoly.PointAry[i].Y)
                                {
                                    overlapPolyMinY = overlapPoly.PointAry[i].Y;
                                }
                                if (overlapPolyMaxY < overlapPoly.PointAry[i].Y)
                                {
                                    overlapPolyMaxY = overlapPoly.PointAry[i].Y;
                                }
                            }
                            // Adds up the values returned by MtGetPolyLineSegLength to get the
                            // length along the whole wall polyline.
                            double[] polyLineLengthAry = CADCalc.MtGetPolyLineSegLength(wallCordinatesPoly);
                            double polyLineTotalLength = 0.0;
                            for (int i = 0; i < polyLineLengthAry.Length; i++)
                            {
                                polyLineTotalLength += polyLineLengthAry[i];
                            }
                            // Segment lengths 1500 and 1600 with an overlap spanning Y 100 to 2800
                            // give 3100 × 2700 = 8,370,000.
                            retVal.WallCordinatesPolySize = polyLineTotalLength * (overlapPolyMaxY - overlapPolyMinY);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The console message is the only trace of a failure; to the caller it looks the
                // same as a call that found no overlap.
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Same projection as the space case, using the partition's first two points as the
        /// reference line and measuring an opening's first two points along it. The partition
        /// rectangle runs from 0 to the line's plan length and is pertitionData.Height tall,
        /// starting at cp1.Z and cp2.Z.
        /// </summary>
        private retGetAreaSizeSpaceWallOverlapPoly getAreaSizePertitionOpeningOverlapPoly(Wall pertitionData, PolyPoints openingCordinatesPoly, double openingCordinatesDepth)
        {

            retGetAreaSizeSpaceWallOverlapPoly retVal = new retGetAreaSizeSpaceWallOverlapPoly();
            try
            {
                // 間仕切壁枠線
                PolyPoints pertitionPoly = new PolyPoints();

                // 開口枠線
                PolyPoints openingPoly = new PolyPoints();

                // Only the first two points of each outline are read, so both outlines need at
                // least two; fewer makes the read throw and the empty result is returned.
                Point cp1 = pertitionData.CordinatesPoly.PointAry[0];
                Point cp2 = pertitionData.CordinatesPoly.PointAry[1];
                Point op1 = openingCordinatesPoly.PointAry[0];
                Point op2 = openingCordinatesPoly.PointAry[1];

                // 間仕切壁の始点から面線の始点までの距離に置きかえる
                double px1 = 0.0;
                // px1 and px2 describe the partition first and are reused for the opening
                // positions once the partition rectangle is built.
                double px2 = CADCalc.MtDist(cp1.X, cp1.Y, cp2.X, cp2.Y);

                pertitionPoly.PointAry = new Point[5];

                Point pertitionpol2 = new Point();
                pertitionpol2.X = px1; pertitionpol2.Y = cp1.Z;
                pertitionPoly.PointAry[0] = pertitionpol2;

                pertitionpol2 = new Point();
                pertitionpol2.X = px2; pertitionpol2.Y = cp2.Z;
                pertitionPoly.PointAry[1] = pertitionpol2;

                pertitionpol2 = new Point();
                pertitionpol2.X = px2; pertitionpol2.Y = cp2.Z + pertitionData.Height;
                pertitionPoly.PointAry[2] = pertitionpol2;

                pertitionpol2 = new Point();
                pertitionpol2.X = px1; pertitionpol2.Y = cp1.Z + pertitionData.Height;
                pertitionPoly.PointAry[3] = pertitionpol2;

                pertitionpol2 = new Point();
                pertitionpol2.X = px1; pertitionpol2.Y = cp1.Z;
                pertitionPoly.PointAry[4] = pertitionpol2;


                // 間仕切壁の面線の始点から、ポリゴンの始点までの距離とスペースの始点からポリゴンの始点までの距離を求める
                double rs_x = 0;
                double rs_y = 0;
                // Opening start along the partition line, positive or negative by the same 0.1
                // angle test as in getAreaSizeSpaceWallOverlapPoly.
                _cadBuilder.GetOnPoint(cp1.X, cp1.Y, cp2.X, cp2.Y, op1.X, op1.Y, ref rs_x, ref rs_y);
                double ang = _cadBuilder.Get2VectAngle(cp2.X - cp1.X, cp2.Y - cp1.Y, rs_x - cp1.X, rs_y - cp1.Y);
                if (Math.Abs(ang) < 0.1)
                {
                    px1 = CADCalc.MtDist(cp1.X, cp1.Y, rs_x, rs_y);
                }
                else
                {
                    px1 = (-1) * CADCalc.MtDist(cp1.X, cp1.Y, rs_x, rs_y);
                }

                // Opening end position; rs_x and rs_y from the start step are overwritten after
                // px1 has been taken from them.
                _cadBuilder.GetOnPoint(cp1.X, cp1.Y, cp2.X, cp2.Y, op2.X, op2.Y, ref rs_x, ref rs_y);
                ang = _cadBuilder.Get2VectAngle(cp2.X - cp1.X, cp2.Y - cp1.Y, rs_x - cp1.X, rs_y - cp1.Y);
                if (Math.Abs(ang) < 0.1)
                {
                    px2 = CADCalc.MtDist(cp1.X, cp1.Y, rs_x, rs_y);
                }
                else
                {
                    px2 = (-1) * CADCalc.MtDist(cp1.X, cp1.Y, rs_x, rs_y);
                }

                // 開口枠線
                openingPoly.PointAry = new Point[5];

                // Opening rectangle: bottom at the opening's own Z values, top raised by
                // openingCordinatesDepth.
                Point openingpol2 = new Point();
                openingpol2.X = px1; openingpol2.Y = op1.Z;
                openingPoly.PointAry[0] = openingpol2;

                openingpol2 = new Point();
                openingpol2.X = px2; openingpol2.Y = op2.Z;
                openingPoly.PointAry[1] = openingpol2;

                openingpol2 = new Point();
                openingpol2.X = px2; openingpol2.Y = op2.Z + openingCordinatesDepth;
                openingPoly.PointAry[2] = openingpol2;

                openingpol2 = new Point();
                openingpol2.X = px1; openingpol2.Y = op1.Z + openingCordinatesDepth;
                openingPoly.PointAry[3] = openingpol2;

                openingpol2 = new Point();
                openingpol2.X = px1; openingpol2.Y = op1.Z;
                openingPoly.PointAry[4] = openingpol2;


                // ポリの重なりを調べエリアの面積を得る
                PolyPoints overlapPoly = getOverlapPolyFrom2Poly(pertitionPoly, openingPoly);

                if (overlapPoly != null)
                {
                    retVal.OverlapPolyAreaSize = CADCalc.GetAreaSize(overlapPoly);
                    // In this method WallCordinatesPolySize holds the opening's area, not the
                    // partition's, so the overlap is compared against the opening.
                    retVal.WallCordinatesPolySize = CADCalc.GetAreaSize(openingPoly);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Divides by 1000 and rounds to two decimals with halves away from zero: 1234.5 becomes
        /// 1.2345, then 123.45, which rounds to 123 and returns 1.23. On an exception it returns 0.
        /// </summary>
        private static double convertMMtoM(double mmValue)
        {
            double retVal = 0.0;
            try
            {
                // mmを小数点 mmまで
                retVal = mmValue * 0.001;

                //小数点以下第２位を残して丸める
                retVal *= 100;
                retVal = Math.Round(retVal, MidpointRounding.AwayFromZero);
                retVal /= 100;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// CSV区切り文字連結（整数）
        /// </summary>
        /// <param name="delimiter">区切り文字フラグ（True:出力 False:なし）</param>
        /// <param name="csvData">CSV出力データ</param>
        /// <returns>CSV1行</returns>
        private static string connectCsvTextInt(bool delimiter, int csvData)
        {
            // A tab goes before the value only when delimiter is true, so each row passes false
            // for its first field and true for every later one; (true, 5) yields a tab followed by
            // "5".
            string retVal = "";

            try
            {
                // ダブル青デミッチャー(区切り文字)を出力
                if (delimiter)
                {
                    retVal += '\t';
                }
                // 出力データ(int)

                retVal += csvData.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// CSV区切り文字連結（整数）
        /// </summary>
        /// <param name="delimiter">区切り文字フラグ（True:出力 False:なし）</param>
        /// <param name="csvData">CSV出力データ</param>
        /// <returns>CSV1行</returns>
        private static string connectCsvTextInt(bool delimiter, string csvData)
        {
            // Numeric text is parsed and written as an integer. Any other text writes only the
            // delimiter, so the column count is kept.
            string retVal = "";

            try
            {
                if (VBStrings.IsNumeric(csvData))
                {
                    retVal = connectCsvTextInt(delimiter, int.Parse(csvData));
                }
                else
                {
                    retVal = connectCsvTextString(delimiter, 0, "");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// CSV区切り文字連結（実数）
        /// </summary>
        /// <param name="delimiter">区切り文字フラグ（True:出力 False:なし）</param>
        /// <param name="csvData">CSV出力データ</param>
        /// <returns>CSV1行</returns>
        private static string connectCsvTextDouble(bool delimiter, bool mmFlg, double csvData)
        {
            // mmFlg true rounds to a whole number and false to two decimals, both with halves away
            // from zero: 1234.567 gives 1235 or 1234.57. ToString uses the current culture, so the
            // decimal mark follows the machine's settings.
            string retVal = "";

            try
            {
                // ダブル青デミッチャー(区切り文字)を出力
                if (delimiter)
                {
                    retVal += '\t';
                }

                // 出力データ(double)
                double tempVal = csvData;
                // Every caller in these row builders passes true, so coordinates, lengths and
                // angles are all written as whole numbers.
                if (mmFlg)
                {
                    tempVal = Math.Round(tempVal, MidpointRounding.AwayFromZero);
                }
                else
                {
                    //小数点以下第２位を残して丸める
                    tempVal *= 100;
                    tempVal = Math.Round(tempVal, MidpointRounding.AwayFromZero);
                    tempVal /= 100;
                }
                retVal += tempVal.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// CSV区切り文字連結（実数）
        /// </summary>
        /// <param name="delimiter">区切り文字フラグ（True:出力 False:なし）</param>
        /// <param name="csvData">CSV出力データ</param>
        /// <returns>CSV1行</returns>
        private static string connectCsvTextDouble(bool delimiter, bool mmFlg, string csvData)
        {
            // String form of the double writer: numeric text is parsed and rounded as above, and
            // anything else writes an empty field after the delimiter.
            string retVal = "";

            try
            {
                if (VBStrings.IsNumeric(csvData))
                {
                    retVal = connectCsvTextDouble(delimiter, mmFlg, double.Parse(csvData));
                }
                else
                {
                    retVal = connectCsvTextString(delimiter, 0, "");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }
        /// <summary>
        /// Writes one text field. Tabs and line breaks are replaced so the value cannot add columns
        /// or rows, and null writes only the delimiter.
        /// </summary>
        private static string connectCsvTextString(bool delimiter, int byteLeng, string csvData)
        {
            string retVal = "";

            try
            {
                // ダブル青デミッチャー(区切り文字)を出力
                if (delimiter)
                {
                    retVal += '\t';
                }

                if (csvData != null)
                {
                    string str = csvData;

                    // Tab改行は半角空白に置き換え
                    if (str.IndexOf("\t") > -1)
                    {
                        // A tab inside the value would split it across two columns, so each one
                        // becomes a space.
                        str = str.Replace("\t", " ");
                    }

                    // 改行は「■」に置き換え
                    if (str.IndexOf("\r\n") > -1)
                    {
                        //改行文字"\r\n"を違う文字列と置き換える
                        str = str.Replace("\r\n", "■");
                    }
                    // The "\r\n" pair is replaced before the separate "\r" and "\n" checks, so a
                    // Windows line break becomes one ■ rather than two: "A\r\nB" turns into "A■B".
                    if (str.IndexOf("\r") > -1)
                    {
                        //改行文字"\r"を違う文字列と置き換える
                        str = str.Replace("\r", "■");
                    }
                    if (str.IndexOf("\n") > -1)
                    {
                        //改行文字"\n"を違う文字列と置き換える
                        str = str.Replace("\n", "■");
                    }
                    // 整数or実数
                    if (VBStrings.Right(str, 1) == ".")
                    {
                        // A trailing dot is removed only when the rest is numeric, so "12." is
                        // written as "12" while text whose remainder is not numeric keeps its dot.
                        string tempStr = VBStrings.Left(str, str.Length - 1);
                        if (VBStrings.IsNumeric(tempStr))
                        {
                            str = tempStr;
                        }
                    }

                    // 出力データ(string)
                    retVal += str;
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }

            return retVal;
        }


        /// <summary>
        /// Project row of nine fields: schema, project name, the project's long name or else the file
        /// name part of _ifcFullPath, a blank, the export time, application name and version, person
        /// name and project ID.
        /// </summary>
        private string getCsvLineProject(ProjectData projectData, ApplicationData applicationData, PersonData personData, string fileSchema)
        {

            string retVal = "";
            try
            {
                string deckFilename = projectData.LongName;
                if (deckFilename == null || deckFilename == "")
                {
                    deckFilename = Path.GetFileName(_ifcFullPath);
                }
                // fileSchema opens the row, so it is written without a leading tab.
                retVal += connectCsvTextString(false, 10, fileSchema);

                retVal += connectCsvTextString(true, 12, projectData.Name);

                retVal += connectCsvTextString(true, 76, deckFilename);

                retVal += connectCsvTextString(true, 0, "");

                // The time is taken at export, not from the model, as twelve digits from year to
                // minute.
                retVal += connectCsvTextString(true, 12, DateTime.Now.ToString("yyyyMMddHHmm"));

                retVal += connectCsvTextString(true, 50, applicationData.FullName);

                retVal += connectCsvTextString(true, 20, applicationData.Version);

                retVal += connectCsvTextString(true, 20, personData.Name);

                retVal += connectCsvTextString(true, 9, projectData.ID);

            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Building row of ten fields: code, name, two blanks, the three floor counts in the order
        /// passed, then three blanks.
        /// </summary>
        private string getCsvLineBuilding(int buildingCode, Building buildingData, int bFloorCount, int fFloorCount, int rFloorCount)
        {
            string retVal = "";

            try
            {
                // The building code opens the row, so it is written without a leading tab, as in
                // every row below.
                retVal += connectCsvTextInt(false, buildingCode);

                retVal += connectCsvTextString(true, 80, buildingData.Name);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextInt(true, bFloorCount);

                retVal += connectCsvTextInt(true, fFloorCount);

                retVal += connectCsvTextInt(true, rFloorCount);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Storey row; floorHeight and Elevation are rounded to whole units because mmFlg is true.
        /// </summary>
        private string getCsvLineBuildingStorey(int buildingCode, int floorCode, BuildingStorey buildingStoreyData, double floorHeight)
        {
            string retVal = "";

            try
            {
                retVal += connectCsvTextInt(false, buildingCode);

                retVal += connectCsvTextInt(true, floorCode);

                retVal += connectCsvTextString(true, 32, buildingStoreyData.Name);

                retVal += connectCsvTextDouble(true, true, floorHeight);

                // FloorType is written through the integer overload, whichever form it takes in
                // BuildingStorey.
                retVal += connectCsvTextInt(true, buildingStoreyData.FloorType);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextDouble(true, true, buildingStoreyData.Elevation);

                retVal += connectCsvTextString(true, 9, buildingStoreyData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Straight grid axis of sixteen fields: the first two outline points give the X and Y of
        /// its ends, and Z is not written. nextDist is rounded to a whole unit like the
        /// coordinates.
        /// </summary>
        private string getCsvLineGridAxis(int buildingCode, int gridNo, GridAxis gridAxisData, int xyKubun, double nextDist)
        {
            string retVal = "";

            try
            {
                retVal += connectCsvTextInt(false, buildingCode);
                retVal += connectCsvTextInt(true, xyKubun);
                retVal += connectCsvTextInt(true, gridNo);
                retVal += connectCsvTextString(true, 32, gridAxisData.Name);
                retVal += connectCsvTextDouble(true, true, nextDist);
                retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[0].X);
                retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[0].Y);
                retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[1].X);
                retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[1].Y);
                // Five blank fields keep the ID in its fixed last column; adding or removing a
                // call here shifts it.
                retVal += connectCsvTextString(true, 0, "");
                retVal += connectCsvTextString(true, 0, "");
                retVal += connectCsvTextString(true, 0, "");
                retVal += connectCsvTextString(true, 0, "");
                retVal += connectCsvTextString(true, 0, "");
                retVal += connectCsvTextString(true, 9, gridAxisData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Arc grid axis built from three outline points: points 0 and 2 are written as the ends,
        /// and point 1 is used only by Mt3pArc to find the circle.
        /// </summary>
        private string getCsvLineGridAxisArc(int buildingCode, int gridNo, GridAxis gridAxisData, int xyKubun, double nextDist)
        {
            string retVal = "";

            try
            {
                retVal += connectCsvTextInt(false, buildingCode);
                retVal += connectCsvTextInt(true, xyKubun);
                retVal += connectCsvTextInt(true, gridNo);
                retVal += connectCsvTextString(true, 32, gridAxisData.Name);
                retVal += connectCsvTextDouble(true, true, nextDist);

                double midX = 0.0;
                double midY = 0.0;
                double r = 0.0;
                double start_p = 0.0;
                double end_p = 0.0;

                // Mt3pArc returns the centre, radius and start and end angles through its ref
                // arguments; the angles are passed to Math.Cos and Math.Sin, which take radians.
                CADCalc.Mt3pArc(gridAxisData.CordinatesPoly.PointAry[0].X,
                                                gridAxisData.CordinatesPoly.PointAry[0].Y,
                                                gridAxisData.CordinatesPoly.PointAry[1].X,
                                                gridAxisData.CordinatesPoly.PointAry[1].Y,
                                                gridAxisData.CordinatesPoly.PointAry[2].X,
                                                gridAxisData.CordinatesPoly.PointAry[2].Y,
                                                ref midX, ref midY, ref r, ref start_p, ref end_p);

                double x1 = midX + r * Math.Cos(start_p);
                double y1 = midY + r * Math.Sin(start_p);
                double x2 = midX + r * Math.Cos(end_p);
                double y2 = midY + r * Math.Sin(end_p);

                // The end written first is whichever of points 0 and 2 lies nearer, by summed X
                // and Y differences, to the start-angle point. With centre (0,0), radius 1000 and
                // start angle 0 that point is (1000,0); if point 0 is (1000,0) its sum is 0, so
                // point 0 is written first.
                if ((Math.Abs(gridAxisData.CordinatesPoly.PointAry[0].X - x1) + Math.Abs(gridAxisData.CordinatesPoly.PointAry[0].Y - y1))
                     < (Math.Abs(gridAxisData.CordinatesPoly.PointAry[0].X - x2) + Math.Abs(gridAxisData.CordinatesPoly.PointAry[0].Y - y2)))
                {
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[0].X);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[0].Y);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[0].Z);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[2].X);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[2].Y);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[2].Z);
                }
                else
                {
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[2].X);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[2].Y);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[2].Z);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[0].X);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[0].Y);
                    retVal += connectCsvTextDouble(true, true, gridAxisData.CordinatesPoly.PointAry[0].Z);
                }
                // Centre X and Y, a blank, the radius and a literal "1" follow the two ends, then
                // the ID.
                retVal += connectCsvTextDouble(true, true, midX);
                retVal += connectCsvTextDouble(true, true, midY);
                retVal += connectCsvTextString(true, 0, "");
                retVal += connectCsvTextDouble(true, true, r);
                retVal += connectCsvTextString(true, 0, "1");
                retVal += connectCsvTextString(true, 9, gridAxisData.ID);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Point footing row with the fixed type code 11; buzaiNo is written in both the third and
        /// the eighth field.
        /// </summary>
        private string getCsvLineFooting(int buildingCode, int floorCode, int buzaiNo, Footing footingData)
        {
            string retVal = "";

            try
            {
                string kaml_name;
                // The name comes from the first property value, then the swept solid profile name,
                // then the element name. Property needs at least one entry, or the read throws and
                // the row ends up empty.
                if (footingData.Property[0].Value != null && footingData.Property[0].Value != "")
                {
                    kaml_name = footingData.Property[0].Value;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    kaml_name = footingData.SweptSolid.ProfileName;
                }
                else
                {
                    kaml_name = footingData.Name;
                }

                retVal += connectCsvTextInt(false, buildingCode);

                retVal += connectCsvTextInt(true, 11);

                retVal += connectCsvTextInt(true, buzaiNo);

                retVal += connectCsvTextString(true, 32, kaml_name);

                retVal += connectCsvTextInt(true, floorCode);

                retVal += connectCsvTextString(true, 0, "");

                // Angle is rounded to a whole number because mmFlg is true, so fractional angles
                // lose their decimals.
                retVal += connectCsvTextDouble(true, true, footingData.Angle);

                retVal += connectCsvTextInt(true, buzaiNo);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextDouble(true, true, footingData.DimUnderLevel);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                // The centre point coordinates come last, just before the ID.
                retVal += connectCsvTextDouble(true, true, footingData.CenterPoint.X);

                retVal += connectCsvTextDouble(true, true, footingData.CenterPoint.Y);

                retVal += connectCsvTextDouble(true, true, footingData.CenterPoint.Z);

                retVal += connectCsvTextString(true, 9, footingData.ID);

            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Line footing row with type code 12; instead of an angle and a centre point it writes the
        /// first two outline points as start and end, each with X, Y and Z.
        /// </summary>
        private string getCsvLineFootingLine(int buildingCode, int floorCode, int buzaiNo, Footing footingData)
        {
            string retVal = "";

            try
            {
                string kaml_name;
                // Same name preference as the point footing row.
                if (footingData.Property[0].Value != null && footingData.Property[0].Value != "")
                {
                    kaml_name = footingData.Property[0].Value;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    kaml_name = footingData.SweptSolid.ProfileName;
                }
                else
                {
                    kaml_name = footingData.Name;
                }

                retVal += connectCsvTextInt(false, buildingCode);

                retVal += connectCsvTextInt(true, 12);

                retVal += connectCsvTextInt(true, buzaiNo);

                retVal += connectCsvTextString(true, 32, kaml_name);

                retVal += connectCsvTextInt(true, floorCode);

                retVal += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[0].X);

                retVal += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[0].Y);

                retVal += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[0].Z);

                retVal += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[1].X);

                retVal += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[1].Y);

                retVal += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[1].Z);

                retVal += connectCsvTextInt(true, buzaiNo);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                // DimUnderLevel sits after the two buzaiNo-related blanks, in a different column
                // from the point footing row.
                retVal += connectCsvTextDouble(true, true, footingData.DimUnderLevel);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 9, footingData.ID);

            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Column row; its type code is BuiCode rather than a fixed value, and the floor code comes
        /// before buzaiNo, unlike the footing rows.
        /// </summary>
        private string getCsvLineColumn(int buildingCode, int floorCode, int buzaiNo, Column columnData)
        {
            string retVal = "";

            try
            {
                string kaml_name;
                if (columnData.Property[0].Value != null && columnData.Property[0].Value != "")
                {
                    kaml_name = columnData.Property[0].Value;
                }
                else if (columnData.SweptSolid.ProfileName != null && columnData.SweptSolid.ProfileName != "")
                {
                    kaml_name = columnData.SweptSolid.ProfileName;
                }
                else
                {
                    kaml_name = columnData.Name;
                }

                string kaml_dim_H1, kaml_dim_H2, kaml_dim_W1, kaml_dim_W2, kaml_dim_t1, kaml_dim_t2;
                if (columnData.BuiCode == 22)
                {
                    // 角形鋼管
                    kaml_dim_H1 = "";
                    kaml_dim_H2 = "";
                    kaml_dim_W1 = "";
                    kaml_dim_W2 = "";
                    kaml_dim_t1 = "";
                    kaml_dim_t2 = "";
                }
                else
                {
                    // 円形鋼管
                    kaml_dim_H1 = "";
                    kaml_dim_H2 = "";
                    kaml_dim_W1 = "";
                    kaml_dim_W2 = "";
                    kaml_dim_t1 = "";
                    kaml_dim_t2 = "";
                }

                // Field order from here fixes the column layout; an added or removed call moves
                // every later value, including the ID.
                retVal += connectCsvTextInt(false, buildingCode);

                retVal += connectCsvTextInt(true, columnData.BuiCode);

                retVal += connectCsvTextInt(true, floorCode);

                retVal += connectCsvTextInt(true, buzaiNo);

                retVal += connectCsvTextString(true, 32, kaml_name);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextDouble(true, true, columnData.Angle);

                retVal += connectCsvTextInt(true, buzaiNo);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                // The dimension strings go through the string overload of connectCsvTextDouble, so
                // numeric text would be rounded to a whole number and any other text writes an
                // empty field.
                retVal += connectCsvTextDouble(true, true, kaml_dim_H1);

                retVal += connectCsvTextDouble(true, true, kaml_dim_H2);

                retVal += connectCsvTextDouble(true, true, kaml_dim_W1);

                retVal += connectCsvTextDouble(true, true, kaml_dim_W2);

                retVal += connectCsvTextDouble(true, true, kaml_dim_t1);

                retVal += connectCsvTextDouble(true, true, kaml_dim_t2);

                // Swept solid depth is written just before the centre point, rounded to a whole
                // unit.
                retVal += connectCsvTextDouble(true, true, columnData.SweptSolid.Depth);

                retVal += connectCsvTextDouble(true, true, columnData.CenterPoint.X);

                retVal += connectCsvTextDouble(true, true, columnData.CenterPoint.Y);

                retVal += connectCsvTextDouble(true, true, columnData.CenterPoint.Z);

                retVal += connectCsvTextString(true, 9, columnData.ID);

            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Beam row with start and end points. dZOffset is added to both end heights before
        /// rounding, so Z 3000 with dZOffset -150 is written as 2850.
        /// </summary>
        private string getCsvLineBeam(int buildingCode, int floorCode, int buzaiNo, Beam beamData, double dZOffset = 0)
        {
            string retVal = "";

            try
            {
                string kaml_name = beamData.getBeamMark();

                // The beam type maps to codes 31 to 34; any other type falls back to 33, the same
                // as the initial value.
                int kaml_type = 33;
                switch (beamData.getBeamType())
                {
                    case BeamType.基礎大梁:
                        kaml_type = 31;
                        break;
                    case BeamType.基礎小梁:
                        kaml_type = 32;
                        break;
                    case BeamType.大梁:
                        kaml_type = 33;
                        break;
                    case BeamType.小梁:
                        kaml_type = 34;
                        break;
                    default:
                        kaml_type = 33;
                        break;
                }

                retVal += connectCsvTextInt(false, buildingCode);

                retVal += connectCsvTextInt(true, kaml_type);

                retVal += connectCsvTextInt(true, floorCode);

                retVal += connectCsvTextInt(true, buzaiNo);

                retVal += connectCsvTextString(true, 32, kaml_name);

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                // buzaiNo is repeated here, as in the footing and column rows.
                retVal += connectCsvTextInt(true, buzaiNo);

                retVal += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].X);

                retVal += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].Y);

                retVal += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].Z + dZOffset);

                retVal += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[1].X);

                retVal += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[1].Y);

                retVal += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[1].Z + dZOffset);

                // The long run of blanks keeps the ID in its fixed last column; its count must
                // stay as it is for the ID to land in place.
                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 0, "");

                retVal += connectCsvTextString(true, 9, beamData.ID);

            }
            catch (Exception ex)
            {
                // As in the other row builders, a failure prints the message and returns the
                // fields built so far, so a short row can reach the output.
                Console.WriteLine(ex.Message);
            }

            return retVal;
        }

    }
}
