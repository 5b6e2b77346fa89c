/*
 * Builds one comma-separated text line per call for the cost-estimating export files. Each method
 * takes model objects and appends its columns in a fixed order through connectCsvTextInt,
 * connectCsvTextString and connectCsvTextDouble. The room finish rows (floor, wall, ceiling,
 * curtain wall, other) take lengths and areas from a boundary polyline using the CADCalc geometry
 * helpers. Wall rows also subtract the parts of the wall overlap that beams reaching past the wall
 * take up. Partition, pile, pile-property and option rows mostly copy lengths, positions and
 * property values straight from their elements. No state is shared between calls; each method
 * returns its string, and any exception is printed to the console, leaving the partly built line
 * as the result.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace ZENSARA
{
    public partial class Elements
    {
        // 240.m_FileSpace.txt
        private string getCsvLineSpaceBuiPropertyOther(int buildingCode,
                                                        int spaceSeqNo,
                                                        int buiNo,
                                                        string shiageNo,
                                                        Space spaceData)
        {
            // Every row builder starts from an empty string and appends columns in order. If any
            // step throws, the catch prints the message and returns the columns appended so far,
            // so a failure gives a shortened or empty line rather than an exception.
            string csvLine = "";
            try
            {
                // Only column 1 passes false as the leading flag, and every later column passes
                // true. Keep that pattern when inserting or reordering columns so the row keeps
                // the same shape as the other builders.
                csvLine += connectCsvTextInt(false, buildingCode);  //  1:建物ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, spaceSeqNo);     //  2:室通し番号
                csvLine += connectCsvTextInt(true, buiNo);          //  3:材料ｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  4:材料種類
                csvLine += connectCsvTextString(true, 0, "");       //  5:材料名称
                // Column 6 carries the fixed label for miscellaneous rows. The quantity and
                // dimension columns 9 to 15 stay blank because this row uses no geometry at all.
                csvLine += connectCsvTextString(true, 32, "雑");    //  6:材料概要
                csvLine += connectCsvTextString(true, 0, "");       //  7:材料特記
                csvLine += connectCsvTextString(true, 9, shiageNo); //  8:仕上げｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  9:数量1
                csvLine += connectCsvTextString(true, 0, "");       // 10:数量2
                csvLine += connectCsvTextString(true, 0, "");       // 11:数量3
                csvLine += connectCsvTextString(true, 0, "");       // 12:長さ
                csvLine += connectCsvTextString(true, 0, "");       // 13:幅
                csvLine += connectCsvTextString(true, 0, "");       // 14:高さ
                csvLine += connectCsvTextString(true, 0, "");       // 15:比重
                csvLine += connectCsvTextInt(true, 1);              // 16:部材ｺｰﾄﾞ=1固定
                csvLine += connectCsvTextString(true, 0, "");       // 17:部材名称
                // Column 18 is fixed at 2 here. The boundary 'other' row further down has the same
                // layout but writes 1.
                csvLine += connectCsvTextInt(true, 2);              // 18:集計区分=２固定
                csvLine += connectCsvTextString(true, 0, "");       // 19:明細書摘要
                // The unique ID comes from the space itself, since no boundary element is passed
                // to this row.
                csvLine += connectCsvTextString(true, 9, spaceData.ID);   // 20:ユニークID
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }

        // 242.m_FileBui.txt
        private string getCsvLineSpaceBuiSpaceBoundaryFlooring(int buildingCode,
                                                                int spaceSeqNo,
                                                                int buiNo,
                                                                string shiageNo,
                                                                Space spaceData,
                                                                Slab slabData,
                                                                SweptSolid connectionCordinates)
        {
            string csvLine = "";
            try
            {
                // Stays 0 when the boundary geometry, its polyline or its point array is null, so
                // the row is still written with an area of zero.
                double buiAreaSize = 0;

                //// 面積は壁の芯から求める
                if (connectionCordinates != null &&
                    connectionCordinates.CordinatesPoly != null &&
                    connectionCordinates.CordinatesPoly.PointAry != null)
                {
                    // Holds one length per segment between consecutive points, so n points give
                    // n-1 lengths and a five-point array gives four. An empty point array makes
                    // the size -1, which throws, and the catch then returns an empty line.
                    double[] cordinatsPolyLen = new double[connectionCordinates.CordinatesPoly.PointAry.Length - 1];

                    //// それぞれの線長を求める
                    for (int i = 0; i < connectionCordinates.CordinatesPoly.PointAry.Length - 1; i++)
                    {
                        cordinatsPolyLen[i] = CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[i].X, connectionCordinates.CordinatesPoly.PointAry[i].Y,
                                                             connectionCordinates.CordinatesPoly.PointAry[i + 1].X, connectionCordinates.CordinatesPoly.PointAry[i + 1].Y);

                        // Each segment length goes through convertMMtoM and is scaled by 1000. The
                        // opposite-side comparisons and the rectangle product below work on these
                        // values.
                        cordinatsPolyLen[i] = convertMMtoM(cordinatsPolyLen[i]) * 1000;
                    }

                    //// 元となるスペースが矩形で且つ、Tekla作成のK-BIMデータを考慮
                    if (cordinatsPolyLen.Length == 4 &&
                        Math.Abs(cordinatsPolyLen[0] - cordinatsPolyLen[2]) < 0.1 &&
                        Math.Abs(cordinatsPolyLen[1] - cordinatsPolyLen[3]) < 0.1)
                    {
                        // Rectangle shortcut: exactly four segments whose opposite sides match
                        // within 0.1. For example, lengths 5000, 3000, 5000.05 and 3000 pass
                        // because 0.05 < 0.1. The area is then the product of the first two
                        // adjacent sides, each passed through convertMMtoM.
                        buiAreaSize = convertMMtoM(cordinatsPolyLen[0]) * convertMMtoM(cordinatsPolyLen[1]);
                    }
                    else
                    {
                        // Any other outline, including a four-segment one whose opposite sides
                        // differ by 0.1 or more, uses the general polygon area from
                        // CADCalc.GetAreaSize.
                        buiAreaSize = CADCalc.GetAreaSize(connectionCordinates.CordinatesPoly);
                        // Scales by 1e-6, the square millimetre to square metre factor. A 6000 by
                        // 4000 outline, 24,000,000, becomes 24.0.
                        buiAreaSize = buiAreaSize * 0.000001;
                    }
                }

                csvLine += connectCsvTextInt(false, buildingCode);  //  1:建物ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, spaceSeqNo);     //  2:室通し番号
                csvLine += connectCsvTextInt(true, buiNo);          //  3:材料ｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  4:材料種類
                csvLine += connectCsvTextString(true, 0, "");       //  5:材料名称
                csvLine += connectCsvTextString(true, 32, "床");   //  6:材料概要
                csvLine += connectCsvTextString(true, 0, "");       //  7:材料特記
                csvLine += connectCsvTextString(true, 9, shiageNo); //  8:仕上げｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  9:数量1
                csvLine += connectCsvTextString(true, 0, "");       // 10:数量2
                // Floors fill only the area column 11, leaving columns 9 and 10 blank. This row
                // passes false as the second flag, as every area column in this file does.
                csvLine += connectCsvTextDouble(true, false, buiAreaSize);  // 11:数量3
                csvLine += connectCsvTextString(true, 0, "");       // 12:長さ
                csvLine += connectCsvTextString(true, 0, "");       // 13:幅
                csvLine += connectCsvTextString(true, 0, "");       // 14:高さ
                csvLine += connectCsvTextString(true, 0, "");       // 15:比重
                csvLine += connectCsvTextInt(true, 1);              // 16:部材ｺｰﾄﾞ=1固定
                csvLine += connectCsvTextString(true, 0, "");       // 17:部材名称
                csvLine += connectCsvTextInt(true, 1);              // 18:集計区分=1固定
                csvLine += connectCsvTextString(true, 0, "");       // 19:明細書摘要
                // The unique ID is the slab's, so the row is tied to the bounding slab and not to
                // the space.
                csvLine += connectCsvTextString(true, 9, slabData.ID);   // 20:ユニークID
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }

        // 243.m_FileBui.txt
        // 壁仕上データ配列
        private string getCsvLineSpaceBuiSpaceBoundaryCladding(int buildingCode,
                                                                int spaceSeqNo,
                                                                int buiNo,
                                                                int cordinatesNo,
                                                                string shiageNo,
                                                                Space spaceData,
                                                                Wall wallData,
                                                                SweptSolid connectionCordinates,
                                                                List<Beam> beamAry, 
                                                                List<PolyPoints> beamPolyAry,
                                                                List<double> beamElevationAry)
        {
            string csvLine = "";
            try
            {
                // Maps cordinatesNo onto an index of the space outline via GetCordinatesIndex,
                // then adds 1. The space edge used by the arc test and by the beam perpendiculars
                // below then runs from point cordinatesNo2 - 1 to point cordinatesNo2.
                int cordinatesNo2 = GetCordinatesIndex(spaceData.CordinatesPoly, cordinatesNo) + 1;

                // Despite its name, this adds up a length along the boundary, written to column
                // 10. It stays 0 if the boundary geometry or its points are null.
                double wallAreaSize = 0.0;

                //// 面積は壁の芯から求める
                bool hasBoundaryPoly = connectionCordinates != null &&
                                       connectionCordinates.CordinatesPoly != null &&
                                       connectionCordinates.CordinatesPoly.PointAry != null;
                if (hasBoundaryPoly)
                {
                    // A positive cordinatesNo measures a single edge. Zero or negative values go
                    // to the else branch, which sums every segment; column 4 notes -1 as the
                    // perimeter total.
                    if (cordinatesNo > 0)
                    {
                        //// IfcArcIndex(Type Tag) により、円弧の中心を求めて、始点と終点の間の円弧長さを求める
                        if (connectionCordinates.CordinatesPoly.PointAry.Length >= 3 && 
                            connectionCordinates.CordinatesPoly.PointAry[1].Arc == 1 &&
                            spaceData.CordinatesPoly.PointAry[cordinatesNo2].Arc == 1)
                        {
                            // The arc branch needs three things: at least three boundary points,
                            // the arc flag on the boundary's second point, and the arc flag on the
                            // matching space vertex. If any is missing, the edge is measured as a
                            // straight line.
                            double spaceLimitArcL = 0;
                            double spaceLimitArcT = 0;
                            double spaceLimitArcS_MtCPs = 0;
                            double spaceLimitArcS_Ang = 0;
                            double spaceLimitArcE_Ang = 0;
                            // Fits an arc through the first three points of the space outline and
                            // fills the five ref outputs.
                            CADCalc.Mt3pArc(spaceData.CordinatesPoly.PointAry[0].X,
                                            spaceData.CordinatesPoly.PointAry[0].Y,
                                            spaceData.CordinatesPoly.PointAry[1].X,
                                            spaceData.CordinatesPoly.PointAry[1].Y,
                                            spaceData.CordinatesPoly.PointAry[2].X,
                                            spaceData.CordinatesPoly.PointAry[2].Y,
                                            ref spaceLimitArcL,
                                            ref spaceLimitArcT,
                                            ref spaceLimitArcS_MtCPs,
                                            ref spaceLimitArcS_Ang,
                                            ref spaceLimitArcE_Ang);

                            double areaArcL = 0;
                            // Reuses the same ref variables, so after this call the start and end
                            // angles come from the boundary polyline's arc, replacing those from
                            // the space fit. areaArcL receives the third output of this fit.
                            CADCalc.Mt3pArc(connectionCordinates.CordinatesPoly.PointAry[0].X,
                                            connectionCordinates.CordinatesPoly.PointAry[0].Y,
                                            connectionCordinates.CordinatesPoly.PointAry[1].X,
                                            connectionCordinates.CordinatesPoly.PointAry[1].Y,
                                            connectionCordinates.CordinatesPoly.PointAry[2].X,
                                            connectionCordinates.CordinatesPoly.PointAry[2].Y,
                                            ref spaceLimitArcL,
                                            ref spaceLimitArcT,
                                            ref areaArcL,
                                            ref spaceLimitArcS_Ang,
                                            ref spaceLimitArcE_Ang);

                            //// 始点と終点が 2 Pi になる場合があるため、ぬるっと処理
                            for (; spaceLimitArcE_Ang < spaceLimitArcS_Ang; 
                                    spaceLimitArcE_Ang += Math.PI * 2)
                            {
                            }

                            // The empty loop above adds 2π to the end angle until it is no longer
                            // less than the start. For example, start 5.5 and end 0.3 become 5.5
                            // and about 6.583, a sweep of about 1.083 radians. The edge length is
                            // that sweep times areaArcL.
                            wallAreaSize = areaArcL * (spaceLimitArcE_Ang - spaceLimitArcS_Ang);
                        }
                        else
                        {
                            // For a straight single edge only the first two boundary points count,
                            // so any further points on that boundary are ignored.
                            wallAreaSize = CADCalc.MtDist(
                                                connectionCordinates.CordinatesPoly.PointAry[0].X, 
                                                connectionCordinates.CordinatesPoly.PointAry[0].Y, 
                                                connectionCordinates.CordinatesPoly.PointAry[1].X,
                                                connectionCordinates.CordinatesPoly.PointAry[1].Y);
                        }
                    }
                    else
                    {
                        // Sums every segment of the boundary polyline; segments of 3000, 4000 and
                        // 3000 give 10000.
                        for (int i = 0; i < connectionCordinates.CordinatesPoly.PointAry.Length - 1; i++)
                        {
                            wallAreaSize += CADCalc.MtDist(
                                                connectionCordinates.CordinatesPoly.PointAry[i].X, 
                                                connectionCordinates.CordinatesPoly.PointAry[i].Y, 
                                                connectionCordinates.CordinatesPoly.PointAry[i + 1].X,
                                                connectionCordinates.CordinatesPoly.PointAry[i + 1].Y);
                        }
                    }
                }

                // Computes the overlap between the space and the boundary swept by its depth at
                // elevation 0. The result supplies the overlap area, the wall outline size, and
                // the overlap polygon that the beam deductions clip against.
                retGetAreaSizeSpaceWallOverlapPoly retVal = hasBoundaryPoly ? getAreaSizeSpaceWallOverlapPoly(spaceData, cordinatesNo, connectionCordinates.CordinatesPoly, connectionCordinates.Depth,0) : default(retGetAreaSizeSpaceWallOverlapPoly);
                double spaceAreaSizeSub = hasBoundaryPoly ? retVal.OverlapPolyAreaSize : 0;

                //// TeklaStructuresで直線として出力されたIFCファイルより交差部分を面積計算から除く処理
                if (hasBoundaryPoly && connectionCordinates.CordinatesPoly.PointAry[1].Arc == 1)
                {
                    // When the boundary's second point carries the arc flag, the wall outline size
                    // replaces the overlap area as the base amount before any conversion or
                    // deduction.
                    spaceAreaSizeSub = retVal.WallCordinatesPolySize;
                }

                // With cordinatesNo 0 or no overlap polygon there is nothing to clip beams
                // against, so the base amount is only converted to square metres.
                if (cordinatesNo == 0 || !hasBoundaryPoly || retVal.OverLapPoly == null)
                {
                    // 検地単位が「mm」であるが、ここでは「m^2」として出力するため、
                    // そのまま値を入れても問題はない
                    spaceAreaSizeSub = spaceAreaSizeSub * 0.000001;
                }
                else
                {
                    // beamAry, beamPolyAry and beamElevationAry are read with the same index i, so
                    // they must be parallel lists of at least equal length. An empty beamAry
                    // leaves the base amount unchanged apart from the final conversion.
                    for (int i = 0; i < beamAry.Count(); i++)
                    { 
                        // Starts at -1 so the first measured distance, even 0, replaces it.
                        Double spaceLineLMax = -1;
                        Double beamShiftOriginPointX = 0;
                        Double beamShiftOriginPointY = 0;

                        //// 梁の各点からスペースに下ろした垂線で最大長さを求める
                        for (int j = 0; j < beamPolyAry[i].PointAry.Count(); j++)
                        {
                            // Projects each beam point onto the line through the current space
                            // edge and measures the distance to that foot. The farthest point is
                            // kept, along with its offset from the foot, which records how far and
                            // to which side the beam reaches from the edge.
                            CADCalc.MtFootLineReturn footLinePoint = CADCalc.MtFootLine(
                                spaceData.CordinatesPoly.PointAry[cordinatesNo2 - 1].X,
                                spaceData.CordinatesPoly.PointAry[cordinatesNo2 - 1].Y,
                                spaceData.CordinatesPoly.PointAry[cordinatesNo2].X,
                                spaceData.CordinatesPoly.PointAry[cordinatesNo2].Y,
                                beamPolyAry[i].PointAry[j].X,
                                beamPolyAry[i].PointAry[j].Y);

                            Double spaceLineLTemp = CADCalc.MtDist(
                                beamPolyAry[i].PointAry[j].X,
                                beamPolyAry[i].PointAry[j].Y,
                                footLinePoint.X,
                                footLinePoint.Y);

                            if (spaceLineLMax < spaceLineLTemp)
                            {
                                spaceLineLMax = spaceLineLTemp;
                                // The offset vector from foot to beam point is kept only for the
                                // farthest point; the wall test below compares directions against
                                // it.
                                beamShiftOriginPointX = beamPolyAry[i].PointAry[j].X - footLinePoint.X;
                                beamShiftOriginPointY = beamPolyAry[i].PointAry[j].Y - footLinePoint.Y;
                            }
                        }

                        //// 壁の各点からスペースに下ろした垂線で最大長さを求める
                        PolyPoints wallPoly2 = GetSingleLineTo2DPoly(wallData.CordinatesPoly.PointAry[0].X,
                                                                       wallData.CordinatesPoly.PointAry[0].Y,
                                                                       wallData.CordinatesPoly.PointAry[1].X,
                                                                       wallData.CordinatesPoly.PointAry[1].Y,
                                                                       wallData.Thick);
                        // Builds a 2D outline from the wall's first two points and its thickness,
                        // then finds the wall point farthest from the same space edge. The value
                        // stays -1 if no wall point qualifies.
                        Double wallLineLMax = -1;
                        for (int j = 0; j < wallPoly2.PointAry.Count(); j++)
                        {
                            CADCalc.MtFootLineReturn footLinePoint = CADCalc.MtFootLine(
                                spaceData.CordinatesPoly.PointAry[cordinatesNo2 - 1].X,
                                spaceData.CordinatesPoly.PointAry[cordinatesNo2 - 1].Y,
                                spaceData.CordinatesPoly.PointAry[cordinatesNo2].X,
                                spaceData.CordinatesPoly.PointAry[cordinatesNo2].Y,
                                wallPoly2.PointAry[j].X,
                                wallPoly2.PointAry[j].Y);

                            Double wallLineLTemp = CADCalc.MtDist(
                                wallPoly2.PointAry[j].X,
                                wallPoly2.PointAry[j].Y,
                                footLinePoint.X,
                                footLinePoint.Y);

                            if (wallLineLMax < wallLineLTemp)
                            {
                                Double beamShiftOriginPointX2 = wallPoly2.PointAry[j].X - footLinePoint.X;
                                Double beamShiftOriginPointY2 = wallPoly2.PointAry[j].Y - footLinePoint.Y;
                                // A wall point counts only if its offset has a positive dot
                                // product with the beam's offset, meaning it lies on the same side
                                // of the edge as the beam's farthest point. Points on the other
                                // side, or exactly perpendicular, are ignored.
                                if (CADCalc.MtVectInn(beamShiftOriginPointX,
                                                    beamShiftOriginPointY,
                                                    beamShiftOriginPointX2,
                                                    beamShiftOriginPointY2) > 0)
                                {
                                    wallLineLMax = wallLineLTemp;
                                }
                            }
                        }

                        // The beam is deducted only when it reaches more than 10 beyond the wall
                        // on that side; beam 600 and wall 200 give 400 > 10. If no wall point
                        // qualified, wallLineLMax is -1, so any beam reaching beyond 9 passes.
                        if ((spaceLineLMax - wallLineLMax) > 10)
                        {
                            // Computes the beam's overlap with the space, using the negated beam
                            // height as the depth and the beam's own elevation.
                            retGetAreaSizeSpaceWallOverlapPoly retVal3
                                = getAreaSizeSpaceWallOverlapPoly(
                                spaceData, cordinatesNo,
                                beamAry[i].CordinatesPoly,
                                -beamAry[i].Height,
                                beamElevationAry[i]);

                            // Intersects the wall's overlap polygon with the beam's. A null result
                            // means they do not meet, and nothing is taken off for this beam.
                            PolyPoints retGetOverlapPolyFrom2Poly = getOverlapPolyFrom2Poly(retVal.OverLapPoly, retVal3.OverLapPoly);
                            if (retGetOverlapPolyFrom2Poly != null)
                            {
                                // The shared area is subtracted in the original squared units,
                                // before the single conversion after the loop. Several beams
                                // overlapping the same region are each subtracted in full.
                                spaceAreaSizeSub -= CADCalc.GetAreaSize(retGetOverlapPolyFrom2Poly);
                            }
                        }
                        
                    }   // 梁Aryループ終了
                    // The conversion runs once, after all beams, so every deduction must happen
                    // before this point.
                    spaceAreaSizeSub = spaceAreaSizeSub * 0.000001;
                }

                csvLine += connectCsvTextInt(false, buildingCode);  //  1:建物ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, spaceSeqNo);     //  2:室通し番号
                csvLine += connectCsvTextInt(true, buiNo);          //  3:材料ｺｰﾄﾞ
                // Unlike the floor and ceiling rows, column 4 carries the edge number, so
                // single-edge rows and perimeter-total rows can be told apart.
                csvLine += connectCsvTextInt(true, cordinatesNo);   //  4:材料種類（-1は外周壁長さ計というような情報になる）
                csvLine += connectCsvTextString(true, 0, "");       //  5:材料名称
                csvLine += connectCsvTextString(true, 32, "壁"); //  6:材料概要
                csvLine += connectCsvTextString(true, 0, "");       //  7:材料特記
                csvLine += connectCsvTextString(true, 9, shiageNo); //  8:仕上げｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  9:数量1
                // Column 10 receives the boundary length, written with the true flag. Column 11
                // receives the area after the beam deductions.
                csvLine += connectCsvTextDouble(true, true, wallAreaSize);           // 10:数量2
                csvLine += connectCsvTextDouble(true, false, spaceAreaSizeSub);      // 11:数量3
                csvLine += connectCsvTextString(true, 0, "");       // 12:長さ
                csvLine += connectCsvTextString(true, 0, "");       // 13:幅
                csvLine += connectCsvTextString(true, 0, "");       // 14:高さ
                csvLine += connectCsvTextString(true, 0, "");       // 15:比重
                csvLine += connectCsvTextInt(true, 1);              // 16:部材ｺｰﾄﾞ=1固定
                csvLine += connectCsvTextString(true, 0, "");       // 17:部材名称
                csvLine += connectCsvTextInt(true, 1);              // 18:集計区分=1固定
                // Needs wallData.PropertyBui to have at least six entries. A shorter list throws
                // here, and the catch returns the line with only its first eighteen columns.
                csvLine += connectCsvTextString(true, 32, wallData.PropertyBui[5].Value);  // 19:明細書摘要
                csvLine += connectCsvTextString(true, 9, wallData.ID);   // 20:ユニークID
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }

        // 243.m_FileBui.txt
        // 天井仕上げデータ
        private string getCsvLineSpaceBuiSpaceBoundaryCeiling(int buildingCode, 
                                                                int spaceSeqNo, 
                                                                int buiNo, 
                                                                string shiageNo, 
                                                                Space spaceData,
                                                                Covering coveringData,
                                                                SweptSolid connectionCordinates)
        {
            string csvLine = "";
            try
            {
                // Adds up the ceiling outline's perimeter from the same segment values used for
                // the area, and writes it to column 9. It stays 0 when the geometry is null.
                double spaceBuiHeightDim = 0.0;

                double buiAreaSize = 0;

                //// 面積は天井板の外径から求める
                if (connectionCordinates != null &&
                    connectionCordinates.CordinatesPoly != null && 
                    connectionCordinates.CordinatesPoly.PointAry != null)
                {
                    double[] cordinatsPolyLen = new double[connectionCordinates.CordinatesPoly.PointAry.Length - 1];

                    //// それぞれの線長を求める
                    for (int i = 0; i < connectionCordinates.CordinatesPoly.PointAry.Length - 1; i++)
                    {
                        cordinatsPolyLen[i] = CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[i].X, connectionCordinates.CordinatesPoly.PointAry[i].Y,
                                                             connectionCordinates.CordinatesPoly.PointAry[i + 1].X, connectionCordinates.CordinatesPoly.PointAry[i + 1].Y);

                        cordinatsPolyLen[i] = convertMMtoM(cordinatsPolyLen[i]) * 1000;
                        // Segment values 5000, 3000, 5000 and 3000 add to 16000 after the four
                        // passes.
                        spaceBuiHeightDim += cordinatsPolyLen[i];
                    }

                    //// 元となるスペースが矩形で且つ、Tekla作成のK-BIMデータを考慮
                    if (cordinatsPolyLen.Length == 4 &&
                        Math.Abs(cordinatsPolyLen[0] - cordinatsPolyLen[2]) < 0.1 &&
                        Math.Abs(cordinatsPolyLen[1] - cordinatsPolyLen[3]) < 0.1)
                    {
                        // Uses the same rectangle shortcut and polygon-area fallback as the floor
                        // row, with the same 0.1 tolerance and 1e-6 conversion.
                        buiAreaSize = convertMMtoM(cordinatsPolyLen[0]) * convertMMtoM(cordinatsPolyLen[1]);
                    }
                    else
                    {
                        buiAreaSize = CADCalc.GetAreaSize(connectionCordinates.CordinatesPoly);
                        buiAreaSize = buiAreaSize * 0.000001;
                    }
                }

                csvLine += connectCsvTextInt(false, buildingCode);  //  1:建物ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, spaceSeqNo);     //  2:室通し番号
                csvLine += connectCsvTextInt(true, buiNo);          //  3:材料ｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  4:材料種類
                csvLine += connectCsvTextString(true, 0, "");       //  5:材料名称
                csvLine += connectCsvTextString(true, 32, "天井"); //  6:材料概要
                csvLine += connectCsvTextString(true, 0, "");       //  7:材料特記
                csvLine += connectCsvTextString(true, 9, shiageNo); //  8:仕上げｺｰﾄﾞ
                // Ceilings fill column 9 with the perimeter and column 11 with the area, leaving
                // column 10 blank.
                csvLine += connectCsvTextDouble(true, true, spaceBuiHeightDim);       //  9:数量1
                csvLine += connectCsvTextString(true, 0, "");       // 10:数量2
                csvLine += connectCsvTextDouble(true, false, buiAreaSize);       // 11:数量3
                csvLine += connectCsvTextString(true, 0, "");       // 12:長さ
                csvLine += connectCsvTextString(true, 0, "");       // 13:幅
                csvLine += connectCsvTextString(true, 0, "");       // 14:高さ
                csvLine += connectCsvTextString(true, 0, "");       // 15:比重
                csvLine += connectCsvTextInt(true, 1);              // 16:部材ｺｰﾄﾞ=1固定
                csvLine += connectCsvTextString(true, 0, "");       // 17:部材名称
                csvLine += connectCsvTextInt(true, 1);              // 18:集計区分=1固定
                csvLine += connectCsvTextString(true, 0, "");     // 19:明細書摘要
                // The unique ID comes from the covering element, not the space.
                csvLine += connectCsvTextString(true, 9, coveringData.ID);   // 20:ユニークID
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }

        // 243.m_FileBui.txt
        // カーテンウォール仕上げデータ
        private string getCsvLineSpaceBuiSpaceBoundaryCurtainWall(int buildingCode,
                                                                int spaceSeqNo,
                                                                int buiNo,
                                                                int cordinatesNo,
                                                                string shiageNo,
                                                                Space spaceData,
                                                                CurtainWall curtainWallData,
                                                                SweptSolid connectionCordinates)
        {
            string csvLine = "";
            try
            {
                // The total length of the boundary polyline, summed over all segments whatever
                // cordinatesNo is. The wall row, by contrast, measures a single edge for positive
                // numbers. It stays 0 when the geometry is null.
                double curtainWallLineLen = 0.0;
                bool hasBoundaryPoly = connectionCordinates != null &&
                                       connectionCordinates.CordinatesPoly != null &&
                                       connectionCordinates.CordinatesPoly.PointAry != null;
                if (hasBoundaryPoly)
                {
                    for (int i = 0; i < connectionCordinates.CordinatesPoly.PointAry.Length - 1; i++)
                    {
                        curtainWallLineLen += CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[i].X, connectionCordinates.CordinatesPoly.PointAry[i].Y,
                                                         connectionCordinates.CordinatesPoly.PointAry[i + 1].X, connectionCordinates.CordinatesPoly.PointAry[i + 1].Y);
                    }
                }

                //// スペースのおおよその必要面積
                double spaceAreaSize = 0.0;
                // Only the overlap area is used here; there is no arc substitution and no beam
                // deduction as in the wall row.
                if (hasBoundaryPoly)
                {
                    retGetAreaSizeSpaceWallOverlapPoly retVal = getAreaSizeSpaceWallOverlapPoly(spaceData,
                                                                                                cordinatesNo,
                                                                                                connectionCordinates.CordinatesPoly,
                                                                                                connectionCordinates.Depth,0);

                    spaceAreaSize = retVal.OverlapPolyAreaSize;
                }

                // 検地単位が「mm」であるが、ここでは「m^2」として出力するため、
                // そのまま値を入れても問題はない
                spaceAreaSize = spaceAreaSize * 0.000001;   // m^2へ変換する

                csvLine += connectCsvTextInt(false, buildingCode);  //  1:建物ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, spaceSeqNo);     //  2:室通し番号
                csvLine += connectCsvTextInt(true, buiNo);          //  3:材料ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, cordinatesNo);   //  4:材料種類（-1は外周壁長さ計というような情報になる）
                csvLine += connectCsvTextString(true, 0, "");       //  5:材料名称
                csvLine += connectCsvTextString(true, 32, "カーテンウォール");     //  6:材料概要
                csvLine += connectCsvTextString(true, 0, "");       //  7:材料特記
                csvLine += connectCsvTextString(true, 9, shiageNo); //  8:仕上げｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  9:数量1
                // Column 10 gets the summed polyline length and column 11 the converted overlap
                // area.
                csvLine += connectCsvTextDouble(true, true, curtainWallLineLen);             // 10:数量2
                csvLine += connectCsvTextDouble(true, false, spaceAreaSize);       // 11:数量3
                csvLine += connectCsvTextString(true, 0, "");       // 12:長さ
                csvLine += connectCsvTextString(true, 0, "");       // 13:幅
                csvLine += connectCsvTextString(true, 0, "");       // 14:高さ
                csvLine += connectCsvTextString(true, 0, "");       // 15:比重
                csvLine += connectCsvTextInt(true, 1);              // 16:部材ｺｰﾄﾞ=1固定
                csvLine += connectCsvTextString(true, 0, "");       // 17:部材名称
                csvLine += connectCsvTextInt(true, 1);              // 18:集計区分=1固定
                csvLine += connectCsvTextString(true, 0, "");   // 19:明細書摘要
                // The unique ID comes from the curtain wall element.
                csvLine += connectCsvTextString(true, 9, curtainWallData.ID);   // 20:ユニークID
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }

        // 244.m_FileBui.txt
        // その他仕上げデータ
        private string getCsvLineSpaceBuiSpaceBoundaryOther(int buildingCode,
                                                                int spaceSeqNo,
                                                                int buiNo,
                                                                string shiageNo,
                                                                Space spaceData)
        {
            string csvLine = "";
            try
            {
                csvLine += connectCsvTextInt(false, buildingCode);  //  1:建物ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, spaceSeqNo);     //  2:室通し番号
                csvLine += connectCsvTextInt(true, buiNo);          //  3:材料ｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  4:材料種類
                csvLine += connectCsvTextString(true, 0, "");       //  5:材料名称
                csvLine += connectCsvTextString(true, 32, "雑"); //  6:材料概要
                csvLine += connectCsvTextString(true, 0, "");       //  7:材料特記
                csvLine += connectCsvTextString(true, 9, shiageNo); //  8:仕上げｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");       //  9:数量1
                csvLine += connectCsvTextString(true, 0, "");       // 10:数量2
                csvLine += connectCsvTextString(true, 0, "");       // 11:数量3
                csvLine += connectCsvTextString(true, 0, "");       // 12:長さ
                csvLine += connectCsvTextString(true, 0, "");       // 13:幅
                csvLine += connectCsvTextString(true, 0, "");       // 14:高さ
                csvLine += connectCsvTextString(true, 0, "");       // 15:比重
                csvLine += connectCsvTextInt(true, 1);              // 16:部材ｺｰﾄﾞ=1固定
                csvLine += connectCsvTextString(true, 0, "");       // 17:部材名称
                // Same layout as the first 'other' row, except column 18, which is 1 here and 2
                // there.
                csvLine += connectCsvTextInt(true, 1);              // 18:集計区分=1固定
                csvLine += connectCsvTextString(true, 0, "");     // 19:明細書摘要
                csvLine += connectCsvTextString(true, 9, spaceData.ID);   // 20:ユニークID
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }


        // 397.m_FilePertition.txt
        private string getCsvLinePertition(int buildingCode,
                                            int floorCode,
                                            int pertitionSeqNo,
                                            int shiageNo,
                                            Wall wallData,
                                            Column[] ColumnAry)
        {
            string csvLine = "";
            try
            {
                // The wall length is the distance between the first two outline points only; any
                // further points are not measured.
                double wallDimX = CADCalc.MtDist(wallData.CordinatesPoly.PointAry[0].X, wallData.CordinatesPoly.PointAry[0].Y,
                                                wallData.CordinatesPoly.PointAry[1].X, wallData.CordinatesPoly.PointAry[1].Y);

                // 壁に接する柱が存在する場合は寸法を引く
                double overlapColumnLen = 0;
                // A null column array skips the deduction. Otherwise GetIncludedAreaLength is
                // summed over every column against the wall line and subtracted once. A 6000 wall
                // touching two columns that cover 400 each becomes 5200.
                if (ColumnAry != null)
                {
                    foreach (Column column in ColumnAry)
                    {
                        double overlapColumnLenOne = GetIncludedAreaLength(wallData.CordinatesPoly.PointAry[0].X, wallData.CordinatesPoly.PointAry[0].Y,
                                                                        wallData.CordinatesPoly.PointAry[1].X, wallData.CordinatesPoly.PointAry[1].Y,
                                                                        column.CordinatesPoly.PointAry);
                        overlapColumnLen += overlapColumnLenOne;
                    }
                    wallDimX -= overlapColumnLen;
                }
                //// 壁の厚み(だったのだが、TeklaStructureで作成された場合、
                ////         壁がスラブの天端から生成されないため、厚みとして別途取得する)
                double wallDimY = wallData.SweptSolid.Depth;

                // The second dimension comes from the swept solid's depth, not from the outline.
                // The area multiplies the two dimensions after each passes through convertMMtoM.
                double wallAreaSize = convertMMtoM(wallDimX) * convertMMtoM(wallDimY);
                
                csvLine += connectCsvTextInt(false, buildingCode);                          //  1:建物ｺｰﾄﾞ  建物ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, pertitionSeqNo);                       //  2:間仕切通し番号
                // Columns 3 and 7 are fixed, at 2 and 1, for every partition row.
                csvLine += connectCsvTextInt(true, 2);                                      //  3:部位大分類
                csvLine += connectCsvTextInt(true, floorCode);                             //  4:ﾌﾛｱｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 0, "");      //  5:価格ﾏｽﾀ参照ｺｰﾄﾞ
                csvLine += connectCsvTextString(true, 32, "間仕切");       //  6:材名
                csvLine += connectCsvTextInt(true, 1);                                     //  7:建具=1以外は0
                csvLine += connectCsvTextString(true, 0, "");                   //  8:建具ｺｰﾄﾞ
                csvLine += connectCsvTextDouble(true, false, wallAreaSize);             //  9:数量
                csvLine += connectCsvTextString(true, 0, "");                   // 10:備考･特記ｺｰﾄﾞ
                // Here the int finish number goes into column 11, whereas the finish rows write
                // shiageNo as a string into column 8.
                csvLine += connectCsvTextInt(true, shiageNo);                    // 11:間仕切表№
                // Needs wallData.Property to have at least two entries. Otherwise the catch
                // returns only the first eleven columns.
                csvLine += connectCsvTextString(true, 32, wallData.Property[1].Value);      // 12:備考
                // Column 13 receives the converted length after the column deduction, and column
                // 14 the converted depth.
                csvLine += connectCsvTextDouble(true, false, convertMMtoM(wallDimX));                  // 13:H寸法(ｍ単位)
                csvLine += connectCsvTextDouble(true, false, convertMMtoM(wallDimY));                // 14:W寸法(ｍ単位)
                {
                    // Lists each parent space once. An entry is skipped if an earlier entry has
                    // the same ID, and first occurrences keep their order: IDs A, B, A with
                    // sequence numbers 3, 5, 3 give "3,5". An empty parent list gives an empty
                    // string.
                    String spaceIDs = "";
                    for (int i = 0; i < wallData.ParentSpaceAry.Count; i++)
                    {
                        bool flag = false;
                        for (int j = 0; j < i; j++)
                        {
                            if (wallData.ParentSpaceAry[i].ID == wallData.ParentSpaceAry[j].ID) flag = true;
                        }
                        if (flag == false)
                        {
                            if (spaceIDs.Length > 0) spaceIDs += ",";
                            // Writes the sequence number, not the ID. Two spaces with different
                            // IDs but the same sequence number therefore both appear.
                            spaceIDs += wallData.ParentSpaceAry[i].SeqNo;
                        }
                    }
                    csvLine += connectCsvTextString(true, 32, spaceIDs);  // 15:隣接室通し番号
                    csvLine += connectCsvTextString(true, 9, wallData.ID);                 // 16:ユニークID
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }

        // K-BIM CSV消込み作成
        // 基礎杭
        private string getCsvLineFootingPile(int buildingCode,
                                            int floorCode,
                                            int buzaiNo,
                                            Footing footingData)
        {
            string csvLine = "";
            try
            {
                // Picks the name in this order: the first property value if non-empty, else the
                // swept solid's profile name, else the element name. The property row uses the
                // same order, so both pile rows carry the same name.
                string footingTypeName;
                if (footingData.Property[0].Value != null && footingData.Property[0].Value != "")
                {
                    footingTypeName = footingData.Property[0].Value;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    footingTypeName = footingData.SweptSolid.ProfileName;
                }
                else
                {
                    footingTypeName = footingData.Name;
                }

                csvLine += connectCsvTextInt(false, buildingCode);      //  1:建物コード
                // Column 2 is fixed at 81 in both pile rows.
                csvLine += connectCsvTextInt(true, 81);                 //  2:大分類 ＝ 81固定
                csvLine += connectCsvTextInt(true, buzaiNo);            //  3:部材ＳＥＱ
                csvLine += connectCsvTextString(true, 32, footingTypeName);//  4:材名
                // buzaiNo fills both column 3 and column 5.
                csvLine += connectCsvTextInt(true, buzaiNo);            //  5:杭ＳＥＱ＝部材ＳＥＱ
                // Columns 6 and 7 take absolute values, while columns 10 to 12 write the raw
                // coordinates with their signs. Z = -1500 and Depth 12000 give 1500 and 10500 in
                // columns 6 and 7, and -1500 in column 12.
                csvLine += connectCsvTextDouble(true, true, Math.Abs(footingData.CenterPoint.Z));   //  6:杭芯天端高さ
                csvLine += connectCsvTextDouble(true, true, Math.Abs(footingData.CenterPoint.Z + footingData.SweptSolid.Depth));   //  7:杭芯根切レベル
                csvLine += connectCsvTextString(true, 0, "");           //  8:杭端部補正距離
                csvLine += connectCsvTextString(true, 0, "");           //  9:杭補正水平距離
                csvLine += connectCsvTextDouble(true, true, footingData.CenterPoint.X); //  10:平面位置Ｘ
                csvLine += connectCsvTextDouble(true, true, footingData.CenterPoint.Y); //  11:平面位置Ｙ
                csvLine += connectCsvTextDouble(true, true, footingData.CenterPoint.Z); //  12:平面位置Ｚ
                // The unique ID closes the row as its thirteenth column.
                csvLine += connectCsvTextString(true, 9, footingData.ID);// ﾕﾆｰｸID
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }

        // K-BIM CSV消込み作成
        // 基礎杭の物性情報
        private string getCsvLinePropertyFootingPile(int buildingCode,
                                            int floorCode,
                                            int propertyNo,
                                            Footing footingData)
        {
            string csvLine = "";
            try
            {
                // Uses the same three-step name fallback as the pile row.
                string footingTypeName;
                if (footingData.Property[0].Value != null && footingData.Property[0].Value != "")
                {
                    footingTypeName = footingData.Property[0].Value;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    footingTypeName = footingData.SweptSolid.ProfileName;
                }
                else
                {
                    footingTypeName = footingData.Name;
                }

                csvLine += connectCsvTextInt(false, buildingCode);      //  1:建物ｺｰﾄﾞ
                csvLine += connectCsvTextInt(true, 81);                 //  2:大分類 ＝ 81固定
                csvLine += connectCsvTextInt(true, propertyNo);                 //  3:部材ＳＥＱ
                csvLine += connectCsvTextString(true, 32, footingTypeName);          //  4:材名
                // From here on, Property indices 1 to 37 are read in order. The property list must
                // hold at least 38 entries, or the catch returns a partial line.
                csvLine += connectCsvTextString(true, 2, footingData.Property[1].Value);            //  5:規格性状
                csvLine += connectCsvTextString(true, 0, "");           //  6:単位
                // Column 7 gets twice the swept solid's radius.
                csvLine += connectCsvTextDouble(true, true, footingData.SweptSolid.Radius*2);            //  7:大口径
                csvLine += connectCsvTextString(true, 0, "");           //  8:中口径
                csvLine += connectCsvTextString(true, 0, "");           //  9:小口径
                csvLine += connectCsvTextString(true, 0, "");           // 10:幅
                csvLine += connectCsvTextString(true, 0, "");           // 11:先端区分
                csvLine += connectCsvTextString(true, 0, "");           // 12:適用長さ
                csvLine += connectCsvTextString(true, 0, "");           // 13:未使用
                // Columns 14 to 49 take Property[2] to Property[37] in sequence, with the numeric
                // second argument varying per column. Changing one index shifts every value after
                // it into the wrong column.
                csvLine += connectCsvTextString(true, 2, footingData.Property[2].Value);           // 14:杭頭雑費
                csvLine += connectCsvTextString(true, 10, footingData.Property[3].Value);          // 15:断面積
                csvLine += connectCsvTextString(true, 10, footingData.Property[4].Value);          // 16:重量
                csvLine += connectCsvTextString(true, 2, footingData.Property[5].Value);           // 17:搬入経費
                csvLine += connectCsvTextString(true, 10, footingData.Property[6].Value);          // 18:掘削体積
                csvLine += connectCsvTextString(true, 10, footingData.Property[7].Value);          // 19:掘削重量
                csvLine += connectCsvTextString(true, 15, footingData.Property[8].Value);          // 20:実長
                csvLine += connectCsvTextString(true, 15, footingData.Property[9].Value);          // 21:打込基準
                csvLine += connectCsvTextString(true, 2, footingData.Property[10].Value);          // 22:打杭試験区分
                csvLine += connectCsvTextString(true, 10, footingData.Property[11].Value);         // 23:打杭試験本数
                csvLine += connectCsvTextString(true, 15, footingData.Property[12].Value);         // 24:オールケーシング根固め液寸法
                csvLine += connectCsvTextString(true, 2, footingData.Property[13].Value);          // 25:杭頭処理コンクリート打込み区分
                csvLine += connectCsvTextString(true, 10, footingData.Property[14].Value);         // 26:杭頭処理コンクリート打込み数量
                csvLine += connectCsvTextString(true, 15, footingData.Property[15].Value);         // 27:杭頭処理コンクリート打込み長さ
                csvLine += connectCsvTextString(true, 2, footingData.Property[16].Value);          // 28:杭頭ハツリ区分
                csvLine += connectCsvTextString(true, 10, footingData.Property[17].Value);         // 29:杭頭ハツリ数量
                csvLine += connectCsvTextString(true, 15, footingData.Property[18].Value);         // 30:杭頭ハツリ長さ
                csvLine += connectCsvTextString(true, 10, footingData.Property[19].Value);         // 31:杭頭ハツリ高さ
                csvLine += connectCsvTextString(true, 15, footingData.Property[20].Value);         // 32:掘削ズリ処分量
                csvLine += connectCsvTextString(true, 2, footingData.Property[21].Value);          // 33:杭体繰返し地盤調査区分
                csvLine += connectCsvTextString(true, 10, footingData.Property[22].Value);         // 34:杭体繰返し地盤調査数量
                csvLine += connectCsvTextString(true, 15, footingData.Property[23].Value);         // 35:杭体繰返し地盤調査長さ
                csvLine += connectCsvTextString(true, 10, footingData.Property[24].Value);         // 36:杭体繰返し地盤調査筒数
                csvLine += connectCsvTextString(true, 2, footingData.Property[25].Value);          // 37:杭体繰返し地盤調査測定基準
                csvLine += connectCsvTextString(true, 10, footingData.Property[26].Value);         // 38:杭体繰返し地盤調査測定数量
                csvLine += connectCsvTextString(true, 15, footingData.Property[27].Value);         // 39:杭体繰返し地盤調査測定長さ
                csvLine += connectCsvTextString(true, 10, footingData.Property[28].Value);         // 40:杭体繰返し地盤調査測定本数
                csvLine += connectCsvTextString(true, 2, footingData.Property[29].Value);          // 41:杭体繰返し地盤調査採取地盤分類区分
                csvLine += connectCsvTextString(true, 10, footingData.Property[30].Value);         // 42:杭体繰返し地盤調査採取地盤分類数量
                csvLine += connectCsvTextString(true, 15, footingData.Property[31].Value);         // 43:杭体繰返し地盤調査採取地盤分類長さ
                csvLine += connectCsvTextString(true, 2, footingData.Property[32].Value);          // 44:杭頭余盛り取壊し区分
                csvLine += connectCsvTextString(true, 10, footingData.Property[33].Value);         // 45:杭頭余盛り取壊し数量
                csvLine += connectCsvTextString(true, 15, footingData.Property[34].Value);         // 46:杭頭余盛り取壊し長さ
                csvLine += connectCsvTextString(true, 10, footingData.Property[35].Value);         // 47:杭頭余盛り取壊し高さ
                csvLine += connectCsvTextString(true, 10, footingData.Property[36].Value);         // 48:杭現地搬入出時間
                csvLine += connectCsvTextString(true, 15, footingData.Property[37].Value);         // 49:曲げ係数
                // The unique ID is column 50, after the last property value.
                csvLine += connectCsvTextString(true, 9, footingData.ID);           // 50:ﾕﾆｰｸID
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }

        private string getCsvLineOutputOption(
            int FnDataMode,
            int OpeningReadMode,
            int OpeningReadModeOther,
            int BeamUnderFloorMode,
            int FootingBeamUnderFloorMode,
            int SlabUnderFloorMode,
            int FootingSlabUnderFloorMode,
            int FootingUnderFloorMode)
        {
            string csvLine = "";
            try
            {
                // Writes the eight mode values exactly as passed, in parameter order, with no
                // checking or mapping.
                csvLine += connectCsvTextInt(false, FnDataMode);                            //  1:出力モード
                csvLine += connectCsvTextInt(true, OpeningReadMode);                        //  2:建具出力モード:JWCAD 内外開口番号順/JWCAD 内外開口昇順/JW_CAD 開口全体昇順ＮＯ.17
                csvLine += connectCsvTextInt(true, OpeningReadModeOther);                   //  3:"線図モード（線図/雑線図）"
                csvLine += connectCsvTextInt(true, BeamUnderFloorMode);                     //  4:大梁下除外モード                      
                csvLine += connectCsvTextInt(true, FootingBeamUnderFloorMode);              //  5:基礎梁下除外モード
                csvLine += connectCsvTextInt(true, SlabUnderFloorMode);                     //  6:スラブ下除外モード
                csvLine += connectCsvTextInt(true, FootingSlabUnderFloorMode);              //  7:基礎スラブ下除外モード
                csvLine += connectCsvTextInt(true, FootingUnderFloorMode);             //  8:布基礎下除外モード              
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return csvLine;
        }
    }
}
