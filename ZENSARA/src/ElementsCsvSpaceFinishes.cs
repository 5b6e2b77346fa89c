/*
 * Builds comma-separated output rows for finish items from building model geometry, and derives
 * the helper outlines and ceiling heights those rows use. Each row builder takes a polyline, a
 * space, a column, a beam or an opening. It works out a length or perimeter and an area from it.
 * It then appends a fixed sequence of fields through the connectCsvText helpers and returns the
 * text. The outline helpers turn a wall or beam centreline into a closed 2D polygon.
 * setSpaceCeilingHeight must run before the column row builder, because that builder reads each
 * space's CeilingHeight. Every method catches its own exceptions, writes the message to the
 * console and returns whatever it has built so far.
 */
using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace ZENSARA
{
    /// <summary>
    /// 部材看板
    /// </summary>
    public partial class Elements
    {
        /// <summary>
        /// Picks the row layout by objectType: 0 floor, 1 wall, 2 ceiling, 3 skirting, 4 cornice.
        /// Any other value returns an empty string. Geometry is read only when
        /// connectionCordinates, its CordinatesPoly and its PointAry are all non-null. If any of
        /// them is missing, the row is still written, with 0 in the length and area fields.
        /// </summary>
        private string getCsvLineSpaceBuiSpaceBoundaryCovering(int buildingCode, int spaceSeqNo, int objectType, int buiNo, int cordinatesNo, string shiageNo, Space spaceData, Covering coveringData, SweptSolid connectionCordinates)
        {
            // The row is built by appending fields, so a failure part-way returns only the fields
            // added before the exception.
            string csvLine = "";

            // スペース境界部位を出力する
            try
            {
                // Both values stay 0 when geometry is missing, and that 0 is what the row carries.
                double ssLength = 0d;
                double shapeArea = 0d;

                // Each case writes the same 20 fields in the same order, so rows of different
                // kinds line up column for column.
                switch (objectType)
                {
                    // 床
                    case 0:
                        {
                            // 部位形状と周長の情報を取得
                            if (connectionCordinates is object && connectionCordinates.CordinatesPoly is object && connectionCordinates.CordinatesPoly.PointAry is object)
                            {
                                // One entry per segment between consecutive points: a closed
                                // rectangle stored as 5 points, with the last repeating the first,
                                // gives 4 segments. An empty point array makes the size -1, which
                                // throws and is caught below.
                                double[] segLength = new double[connectionCordinates.CordinatesPoly.PointAry.Length - 1];
                                for (int i = 0, loopTo = connectionCordinates.CordinatesPoly.PointAry.Length - 2; i <= loopTo; i++)
                                {
                                    // Segments are taken between point i and point i+1 only. No
                                    // closing segment from the last point back to the first is
                                    // added, so a closed outline must repeat its first point at
                                    // the end.
                                    segLength[i] = CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[i].X, connectionCordinates.CordinatesPoly.PointAry[i].Y, connectionCordinates.CordinatesPoly.PointAry[i + 1].X, connectionCordinates.CordinatesPoly.PointAry[i + 1].Y);
                                    ssLength += segLength[i];
                                    segLength[i] = convertMMtoM(segLength[i]) * 1000d;
                                }
                                // Treated as a rectangle when there are exactly four segments and
                                // opposite sides match within 0.1. For example, sides 3000, 2000,
                                // 3000.05 and 2000 pass, and the area becomes convertMMtoM(3000)
                                // times convertMMtoM(2000). Only side lengths are compared here.
                                if (segLength.Length == 4 && Math.Abs(segLength[0] - segLength[2]) < 0.1 && Math.Abs(segLength[1] - segLength[3]) < 0.1)
                                {
                                    // 対象の部位が四角形の場合、ポリラインと地同じであるが、平面で内空求まらないた外周長を使用する
                                    shapeArea = convertMMtoM(segLength[0]) * convertMMtoM(segLength[1]);
                                }
                                else
                                {
                                    // その他の場合、ポリラインの情報から面積を求める
                                    shapeArea = CADCalc.GetAreaSize(connectionCordinates.CordinatesPoly);
                                    // GetAreaSize works on raw coordinates, so its result is
                                    // scaled by 0.000001 to sit on the same scale as the rectangle
                                    // branch's product of convertMMtoM values.
                                    shapeArea *= 0.000001d;
                                }
                            }
                            // SID,BUID
                            csvLine = csvLine + connectCsvTextInt(false, buildingCode);
                            // The floor row identifies itself by building code, space sequence
                            // number and part number. Its coordinate number field is left empty,
                            // unlike the wall row.
                            csvLine = csvLine + connectCsvTextInt(true, spaceSeqNo);
                            csvLine = csvLine + connectCsvTextInt(true, buiNo);
                            // CCTNO,LNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // KBN
                            csvLine = csvLine + connectCsvTextString(true, 32, "床");
                            // KBNNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SHG
                            csvLine = csvLine + connectCsvTextString(true, 9, shiageNo);
                            // L,W
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // A floor row carries no length or width. Only the area field below
                            // holds a measured value.
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // BSA
                            csvLine = csvLine + connectCsvTextDouble(true, false, shapeArea);
                            // WSA,TSA
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // H,T,NUMBER,NUMBER,ANOTHERID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SKFLG
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PCSID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // PCTID
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PLCNO,IMP
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // The covering's ID is the last field. A null coveringData throws here
                            // and the row is returned without it.
                            csvLine = csvLine + connectCsvTextString(true, 9, coveringData.ID);
                        }

                        break;
                    // 壁    
                    case 1:
                        {
                            // 部位形状と周長の情報を取得
                            if (connectionCordinates is object && connectionCordinates.CordinatesPoly is object && connectionCordinates.CordinatesPoly.PointAry is object)
                            {
                                // Wall length is the plain sum of distances between consecutive
                                // points, without any unit conversion, and it goes to the W field
                                // below.
                                for (int m = 0, loopTo1 = connectionCordinates.CordinatesPoly.PointAry.Length - 2; m <= loopTo1; m++)
                                    ssLength += CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[m].X, connectionCordinates.CordinatesPoly.PointAry[m].Y, connectionCordinates.CordinatesPoly.PointAry[m + 1].X, connectionCordinates.CordinatesPoly.PointAry[m + 1].Y);
                                // スペース内空総面積から重複しているポリラインを除いて壁面積とする
                                retGetAreaSizeSpaceWallOverlapPoly ret1;
                                // The wall area comes only from OverlapPolyAreaSize of
                                // getAreaSizeSpaceWallOverlapPoly. The wall polyline, its Depth
                                // and this wall's coordinate number are passed with a final 0.
                                ret1 = getAreaSizeSpaceWallOverlapPoly(spaceData, cordinatesNo, connectionCordinates.CordinatesPoly, connectionCordinates.Depth, 0d);
                                shapeArea = ret1.OverlapPolyAreaSize;
                                // Same 0.000001 scaling as the polygon-area branch of the floor
                                // case.
                                shapeArea *= 0.000001d;
                            }

                            // SID,BUID
                            csvLine = csvLine + connectCsvTextInt(false, buildingCode);
                            csvLine = csvLine + connectCsvTextInt(true, spaceSeqNo);
                            csvLine = csvLine + connectCsvTextInt(true, buiNo);
                            // CCTNO,LNO
                            csvLine = csvLine + connectCsvTextInt(true, cordinatesNo);
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // KBN
                            csvLine = csvLine + connectCsvTextString(true, 32, "壁");
                            // KBNNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SHG
                            csvLine = csvLine + connectCsvTextString(true, 9, shiageNo);
                            // L,W
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextDouble(true, true, ssLength);
                            // BSA
                            csvLine = csvLine + connectCsvTextDouble(true, false, shapeArea);
                            // WSA,TSA
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // H,T,NUMBER,NUMBER,ANOTHERID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SKFLG
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PCSID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // PCTID
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PLCNO,IMP
                            csvLine = csvLine + connectCsvTextString(true, 32, coveringData.PropertyBui[5].Value);
                            // The PLCNO value just above comes from PropertyBui[5] of the
                            // covering. A property array with fewer than six entries throws before
                            // this ID is appended.
                            csvLine = csvLine + connectCsvTextString(true, 9, coveringData.ID);
                        }

                        break;
                    // 天井    
                    case 2:
                        {
                            // 部位形状と周長の情報を取得
                            if (connectionCordinates is object && connectionCordinates.CordinatesPoly is object && connectionCordinates.CordinatesPoly.PointAry is object)
                            {
                                // Same rectangle-or-polygon area logic as the floor case. Here,
                                // though, each segment is passed through convertMMtoM and
                                // multiplied by 1000 before it is added to the perimeter.
                                double[] segLength = new double[connectionCordinates.CordinatesPoly.PointAry.Length - 1];
                                for (int i = 0, loopTo2 = connectionCordinates.CordinatesPoly.PointAry.Length - 2; i <= loopTo2; i++)
                                {
                                    segLength[i] = CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[i].X, connectionCordinates.CordinatesPoly.PointAry[i].Y, connectionCordinates.CordinatesPoly.PointAry[i + 1].X, connectionCordinates.CordinatesPoly.PointAry[i + 1].Y);
                                    segLength[i] = convertMMtoM(segLength[i]) * 1000d;
                                    ssLength += segLength[i];
                                }
                                // Same test as the floor case: four segments with opposite sides
                                // within 0.1 of each other.
                                if (segLength.Length == 4 && Math.Abs(segLength[0] - segLength[2]) < 0.1 && Math.Abs(segLength[1] - segLength[3]) < 0.1)
                                {
                                    // 対象の部位が四角形の場合、ポリラインと地同じであるが、平面で内空求まらないた外周長を使用する
                                    shapeArea = convertMMtoM(segLength[0]) * convertMMtoM(segLength[1]);
                                }
                                else
                                {
                                    // その他の場合、ポリラインの情報から面積を求める
                                    shapeArea = CADCalc.GetAreaSize(connectionCordinates.CordinatesPoly);
                                    // Scales the polygon area the same way as the floor branch.
                                    shapeArea *= 0.000001d;
                                }
                            }

                            // SID,BUID
                            csvLine = csvLine + connectCsvTextInt(false, buildingCode);
                            csvLine = csvLine + connectCsvTextInt(true, spaceSeqNo);
                            csvLine = csvLine + connectCsvTextInt(true, buiNo);
                            // CCTNO,LNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // KBN
                            csvLine = csvLine + connectCsvTextString(true, 32, "天井");
                            // KBNNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SHG
                            csvLine = csvLine + connectCsvTextString(true, 9, shiageNo);
                            // L,W
                            csvLine = csvLine + connectCsvTextDouble(true, true, ssLength);
                            // The ceiling perimeter goes in L and W stays empty, the reverse of
                            // the wall row.
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // BSA
                            csvLine = csvLine + connectCsvTextDouble(true, false, shapeArea);
                            // WSA,TSA
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // H,T,NUMBER,NUMBER,ANOTHERID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SKFLG
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PCSID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // PCTID
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PLCNO,IMP
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 9, coveringData.ID);
                        }

                        break;
                    // 巾木    
                    case 3:
                        {
                            // 部位形状と周長の情報を取得
                            if (connectionCordinates is object && connectionCordinates.CordinatesPoly is object && connectionCordinates.CordinatesPoly.PointAry is object)
                            {
                                // Skirting only needs a running length, so no area is computed and
                                // BSA is written empty.
                                for (int m = 0, loopTo3 = connectionCordinates.CordinatesPoly.PointAry.Length - 2; m <= loopTo3; m++)
                                    ssLength += CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[m].X, connectionCordinates.CordinatesPoly.PointAry[m].Y, connectionCordinates.CordinatesPoly.PointAry[m + 1].X, connectionCordinates.CordinatesPoly.PointAry[m + 1].Y);
                            }

                            // SID,BUID
                            csvLine = csvLine + connectCsvTextInt(false, buildingCode);
                            csvLine = csvLine + connectCsvTextInt(true, spaceSeqNo);
                            csvLine = csvLine + connectCsvTextInt(true, buiNo);
                            // CCTNO,LNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // KBN
                            csvLine = csvLine + connectCsvTextString(true, 32, "巾木");
                            // KBNNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SHG
                            csvLine = csvLine + connectCsvTextString(true, 9, shiageNo);
                            // L,W
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // The skirting length sits in W, the same slot the wall row uses.
                            csvLine = csvLine + connectCsvTextDouble(true, true, ssLength);
                            // BSA
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // WSA,TSA
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // H,T,NUMBER,NUMBER,ANOTHERID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SKFLG
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PCSID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // PCTID
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PLCNO,IMP
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 9, coveringData.ID);
                        }

                        break;
                    // 回り縁    
                    case 4:
                        {
                            // 部位形状と周長の情報を取得
                            if (connectionCordinates is object && connectionCordinates.CordinatesPoly is object && connectionCordinates.CordinatesPoly.PointAry is object)
                            {
                                // Cornice length is summed the same way as skirting. The two cases
                                // differ only in the KBN label and in using L rather than W.
                                for (int m = 0, loopTo4 = connectionCordinates.CordinatesPoly.PointAry.Length - 2; m <= loopTo4; m++)
                                    ssLength += CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[m].X, connectionCordinates.CordinatesPoly.PointAry[m].Y, connectionCordinates.CordinatesPoly.PointAry[m + 1].X, connectionCordinates.CordinatesPoly.PointAry[m + 1].Y);
                            }

                            // SID,BUID
                            csvLine = csvLine + connectCsvTextInt(false, buildingCode);
                            csvLine = csvLine + connectCsvTextInt(true, spaceSeqNo);
                            csvLine = csvLine + connectCsvTextInt(true, buiNo);
                            // CCTNO,LNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // KBN
                            csvLine = csvLine + connectCsvTextString(true, 32, "廻り縁");
                            // KBNNO
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SHG
                            csvLine = csvLine + connectCsvTextString(true, 9, shiageNo);
                            // L,W
                            csvLine = csvLine + connectCsvTextDouble(true, true, ssLength);
                            // For the cornice the length sits in L, and W stays empty.
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // BSA
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // WSA,TSA
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // H,T,NUMBER,NUMBER,ANOTHERID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // SKFLG
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PCSID
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            // PCTID
                            csvLine = csvLine + connectCsvTextInt(true, 1);
                            // PLCNO,IMP
                            csvLine = csvLine + connectCsvTextString(true, 0, "");
                            csvLine = csvLine + connectCsvTextString(true, 9, coveringData.ID);
                        }

                        // objectType values outside 0 to 4 fall out of the switch and leave
                        // csvLine empty.
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The caller receives the partial row and cannot tell it
                // apart from a complete one.
                Console.WriteLine(ex.Message);
            }
            // The returned row carries no line terminator from this method.
            return csvLine;
        }
        // Polyの形状が四角形かどうか判定する    
        private bool IsSqure(PolyPoints polyCordinates)
        {
            // True only for a 5-point polyline whose inner points 1 to 3 all have Arc other than
            // 1. Points 0 and 4 are not inspected. A closed four-sided outline with no arc
            // vertices passes, while any arc flag in the middle, or any other point count, fails.
            bool isSq = false;
            if (polyCordinates.PointAry.Length == 5)
            {
                isSq = true;
                // Starts at 1 and stops at Length - 2, so the repeated end points are never tested
                // for arcs.
                for (int i = 1, loopTo = polyCordinates.PointAry.Length - 2; i <= loopTo; i++)
                {
                    if (polyCordinates.PointAry[i].Arc == 1)
                    {
                        isSq = false;
                        break;
                    }
                }
            }

            return isSq;
        }
        /// <summary>
        /// 座標番号からPolyLineのIndexに変換する
        /// </summary>
        /// <param name="polyCordinates">Polyﾃﾞｰﾀ</param>
        /// <param name="cordinatesNo">座標番号</param>
        /// <returns>polyインデックス</returns>
        /// <remarks></remarks>
        private int GetCordinatesIndex(PolyPoints polyCordinates, int cordinatesNo)
        {
            // This fallback is returned when no point matches. For cordinatesNo 0 it is -1, unless
            // point 0 is an arc point, in which case the loop returns 0.
            int index = cordinatesNo - 1;
            int pointNo = 0;
            // Counts only points whose Arc is 0 and stops at the cordinatesNo-th such point. For
            // example, Arc flags 0,1,0,0 and cordinatesNo 2 give counts 1,1,2 and return index 2,
            // skipping the arc point.
            for (int i = 0, loopTo = polyCordinates.PointAry.Length - 1; i <= loopTo; i++)
            {
                if (polyCordinates.PointAry[i].Arc == 0)
                    pointNo += 1;
                if (pointNo == cordinatesNo)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }
        /// <summary>
        /// Turns a wall centreline into a closed outline of width thick. A straight wall, built
        /// from points 0 and 1 only, becomes a 5-point rectangle. A wall whose point 1 carries an
        /// Arc flag is treated as an arc through points 0, 1 and 2 and becomes a 7-point band.
        /// </summary>
        private PolyPoints GetWallXY2DPoly(PolyPoints polyData, double thick)
        {
            // If anything throws, this object is returned as it stands, with PointAry unset or
            // only partly filled.
            var polyRet = new PolyPoints();
            try
            {
                bool isArc = false;
                // Fewer than three points always takes the straight branch. That branch still
                // needs points 0 and 1, so a single-point line throws and is caught.
                if (polyData.PointAry.Length >= 3)
                {
                    if (polyData.PointAry[1].Arc != 0)
                        isArc = true;
                }



                if (isArc == false)
                {
                    polyRet.PointAry = new Point[5];
                    for (int m = 0; m <= 4; m++)
                        polyRet.PointAry[m] = new Point();
                    // Unit direction of the centreline. A zero-length line keeps both offsets at
                    // 0, so every corner collapses onto the centreline points.
                    double thickOffx = polyData.PointAry[1].X - polyData.PointAry[0].X;
                    double thickOffy = polyData.PointAry[1].Y - polyData.PointAry[0].Y;
                    double dist = CADCalc.MtDist(polyData.PointAry[0].X, polyData.PointAry[0].Y, polyData.PointAry[1].X, polyData.PointAry[1].Y);
                    if (dist > double.Epsilon)
                    {
                        thickOffx /= dist;
                        thickOffy /= dist;
                    }

                    // The perpendicular (dy, -dx) shifts points 0 and 1 to one side and points 2
                    // and 3 to the other. For example, a line from (0,0) to (1000,0) with thick
                    // 200 gives (0,-100), (1000,-100), (1000,100), (0,100) and closes back at
                    // (0,-100).
                    polyRet.PointAry[0].X = polyData.PointAry[0].X + thickOffy * thick / 2d;
                    polyRet.PointAry[0].Y = polyData.PointAry[0].Y - thickOffx * thick / 2d;
                    polyRet.PointAry[1].X = polyData.PointAry[1].X + thickOffy * thick / 2d;
                    polyRet.PointAry[1].Y = polyData.PointAry[1].Y - thickOffx * thick / 2d;
                    polyRet.PointAry[2].X = polyData.PointAry[1].X - thickOffy * thick / 2d;
                    polyRet.PointAry[2].Y = polyData.PointAry[1].Y + thickOffx * thick / 2d;
                    polyRet.PointAry[3].X = polyData.PointAry[0].X - thickOffy * thick / 2d;
                    polyRet.PointAry[3].Y = polyData.PointAry[0].Y + thickOffx * thick / 2d;
                    // The fifth point repeats the first so that the rectangle is closed, matching
                    // what IsSqure expects.
                    polyRet.PointAry[4].X = polyRet.PointAry[0].X;
                    polyRet.PointAry[4].Y = polyRet.PointAry[0].Y;
                }
                else
                {
                    // The band runs along the arc on one side through points 0 to 2, then back
                    // along the other side through points 3 to 5, and point 6 closes it.
                    polyRet.PointAry = new Point[7];
                    for (int m = 0; m <= 6; m++)
                        polyRet.PointAry[m] = new Point();
                    double centerX = 0d;
                    double centerY = 0d;
                    double centerR = 0d;
                    double startAngle = 0d;
                    double inP = 0d;
                    // Mt3pArc fills the centre, radius, start angle and inP through ref
                    // parameters. Only the centre and radius are used below.
                    CADCalc.Mt3pArc(polyData.PointAry[0].X, polyData.PointAry[0].Y, polyData.PointAry[1].X, polyData.PointAry[1].Y, polyData.PointAry[2].X, polyData.PointAry[2].Y, ref centerX, ref centerY, ref centerR, ref startAngle, ref inP);
                    double thickOffx1 = polyData.PointAry[1].X - polyData.PointAry[0].X;
                    double thickOffy1 = polyData.PointAry[1].Y - polyData.PointAry[0].Y;
                    double thickOffx2 = polyData.PointAry[2].X - polyData.PointAry[1].X;
                    double thickOffy2 = polyData.PointAry[2].Y - polyData.PointAry[1].Y;
                    double thickOffR = 0d;
                    // The sign of MtVectExt for the two chords, point 0 to 1 and point 1 to 2,
                    // decides which side gets plus half the thickness. This keeps the outward run
                    // consistent whichever way the arc turns.
                    if (CADCalc.MtVectExt(thickOffx1, thickOffy1, thickOffx2, thickOffy2) > 0d)
                        thickOffR = thick / 2d;
                    else
                        thickOffR = -thick / 2d;

                    // Radial unit vector of each input point. The first run is placed at radius
                    // centerR + thickOffR and the return run at centerR - thickOffR. For example,
                    // radius 1000 and thick 200 give 1100 and 900. A zero radius yields non-finite
                    // coordinates rather than an exception.
                    double dx = (polyData.PointAry[0].X - centerX) / centerR;
                    double dy = (polyData.PointAry[0].Y - centerY) / centerR;
                    polyRet.PointAry[0].X = centerX + dx * (centerR + thickOffR);
                    polyRet.PointAry[0].Y = centerY + dy * (centerR + thickOffR);
                    polyRet.PointAry[0].Arc = 0;
                    polyRet.PointAry[5].X = centerX + dx * (centerR - thickOffR);
                    polyRet.PointAry[5].Y = centerY + dy * (centerR - thickOffR);
                    polyRet.PointAry[5].Arc = 0;
                    dx = (polyData.PointAry[1].X - centerX) / centerR;
                    dy = (polyData.PointAry[1].Y - centerY) / centerR;
                    polyRet.PointAry[1].X = centerX + dx * (centerR + thickOffR);
                    polyRet.PointAry[1].Y = centerY + dy * (centerR + thickOffR);
                    // Only the middle point of each run is flagged Arc = 1, marking it as the
                    // through-point of its arc.
                    polyRet.PointAry[1].Arc = 1;
                    polyRet.PointAry[4].X = centerX + dx * (centerR - thickOffR);
                    polyRet.PointAry[4].Y = centerY + dy * (centerR - thickOffR);
                    polyRet.PointAry[4].Arc = 1;
                    dx = (polyData.PointAry[2].X - centerX) / centerR;
                    dy = (polyData.PointAry[2].Y - centerY) / centerR;
                    polyRet.PointAry[2].X = centerX + dx * (centerR + thickOffR);
                    polyRet.PointAry[2].Y = centerY + dy * (centerR + thickOffR);
                    polyRet.PointAry[2].Arc = 0;
                    polyRet.PointAry[3].X = centerX + dx * (centerR - thickOffR);
                    polyRet.PointAry[3].Y = centerY + dy * (centerR - thickOffR);
                    polyRet.PointAry[3].Arc = 0;
                    // Closes the band on the first outer point.
                    polyRet.PointAry[6].X = polyRet.PointAry[0].X;
                    polyRet.PointAry[6].Y = polyRet.PointAry[0].Y;
                    polyRet.PointAry[6].Arc = 0;
                }
            }
            catch (Exception ex)
            {
                // After an exception, the partly built polygon is still returned.
                Console.WriteLine(ex.Message);
            }

            return polyRet;
        }

        /// <summary>
        /// 柱型情報取得する
        /// </summary>
        /// <param name="buildingCode">国交省_施設の識別コード</param>
        /// <param name="spaceSeqNo">国交省_階順序コード</param>
        /// <param name="buiNo">国交省_部位番号</param>
        /// <param name="cordinatesNo">国交省_座標番号</param>
        /// <param name="shiageNo">国交省_仕上材料</param>
        /// <param name="spaceData">国交省_スペースデータ</param>
        /// <param name="length">長さ</param>
        /// <returns></returns>
        private string getCsvLineSpaceBuiSpaceBoundaryColumnShape(int buildingCode, int spaceSeqNo, int buiNo, int cordinatesNo, string shiageNo, Space spaceData, double length, Column columnData)
        {
            // Produces a column-casing row. Its height is the overlap between the space's
            // floor-to-ceiling range and the column's vertical extent, and its girth is the given
            // length or, failing that, the column perimeter. spaceData.CeilingHeight should
            // already be set by setSpaceCeilingHeight.
            string csvLine = "";
            try
            {
                // 天井との干渉高さ取得
                double[] zArray = new double[] { spaceData.CordinatesPoly.PointAry[0].Z, spaceData.CordinatesPoly.PointAry[0].Z + spaceData.CeilingHeight, columnData.CordinatesPoly.PointAry[0].Z, columnData.CordinatesPoly.PointAry[0].Z + columnData.SweptSolid.Depth };
                // 大小関係で並び替え
                for (int i = 0; i <= 2; i++)
                {
                    // A simple exchange sort into ascending order. The two middle values bound the
                    // shared height. For example, space floor 0, ceiling 2700 and a column from 0
                    // to 3000 sort to 0, 0, 2700, 3000, which gives a height of 2700.
                    for (int j = i + 1; j <= 3; j++)
                    {
                        if (zArray[i] > zArray[j])
                        {
                            var zSwap = zArray[i];
                            zArray[i] = zArray[j];
                            zArray[j] = zSwap;
                        }
                    }
                }

                // 柱の高さ取得する
                double columnHeight = zArray[2] - zArray[1];

                // 延長を取得する
                double wallSSLength = length;

                // 延長が取得したい場合、面積より算出する
                if (wallSSLength < 0.1d & columnData.CordinatesPoly is object)
                {
                    // Used when the supplied length is under 0.1: the perimeter is summed from the
                    // column outline. For example, a closed 600 by 600 square gives 2400, and with
                    // a height of 2700 the area becomes 2400 × 2700 × 0.000001 = 6.48.
                    wallSSLength = 0d;
                    for (int i = 0, loopTo = columnData.CordinatesPoly.PointAry.Count() - 2; i <= loopTo; i++)
                    {
                        double xLen = Math.Abs(columnData.CordinatesPoly.PointAry[i].X - columnData.CordinatesPoly.PointAry[i + 1].X);
                        double yLen = Math.Abs(columnData.CordinatesPoly.PointAry[i].Y - columnData.CordinatesPoly.PointAry[i + 1].Y);
                        wallSSLength += Math.Sqrt(xLen * xLen + yLen * yLen);
                    }
                }

                // 部位面積取得する
                double shapeArea = wallSSLength * columnHeight;
                // Length and height are multiplied in raw units, so the product is scaled by
                // 0.000001, as the other area fields are.
                shapeArea *= 0.000001d;

                // SID,BUID
                csvLine += connectCsvTextInt(false, buildingCode);
                // Column rows use the same 20-field layout as the covering rows and fill the
                // coordinate number as the wall row does.
                csvLine += connectCsvTextInt(true, spaceSeqNo);
                csvLine += connectCsvTextInt(true, buiNo);
                // CCTNO,LNO
                csvLine += connectCsvTextInt(true, cordinatesNo);
                csvLine += connectCsvTextString(true, 0, "");
                // KBN
                csvLine += connectCsvTextString(true, 32, "柱型");
                // KBNNO
                csvLine += connectCsvTextString(true, 0, "");
                // SHG
                csvLine += connectCsvTextString(true, 9, shiageNo);
                // L,W
                csvLine += connectCsvTextDouble(true, true, columnHeight);
                // L holds the casing height and W the girth, the opposite order from the beam row,
                // which puts girth in L.
                csvLine += connectCsvTextDouble(true, true, wallSSLength);
                // BSA
                csvLine += connectCsvTextDouble(true, false, shapeArea);
                // WSA,TSA
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // H,T,NUMBER,NUMBER,ANOTHERID
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // SKFLG
                csvLine += connectCsvTextInt(true, 1);
                // PCSID
                csvLine += connectCsvTextString(true, 0, "");
                // PCTID
                csvLine += connectCsvTextInt(true, 1);
                // PLCNO,IMP
                csvLine += connectCsvTextString(true, 0, "");
                // The last field is the column's ID rather than a covering ID.
                csvLine += connectCsvTextString(true, 9, columnData.ID);
            }
            catch (Exception ex)
            {
                // An empty space or column point array throws before any field is written, so an
                // empty string comes back.
                Console.WriteLine(ex.Message);
            }

            return csvLine;
        }
        /// <summary>
        /// 梁型情報取得する
        /// </summary>
        /// <param name="buildingCode">国交省_施設の識別コード</param>
        /// <param name="spaceSeqNo">国交省_階順序コード</param>
        /// <param name="buiNo">国交省_部位番号</param>
        /// <param name="cordinatesNo">国交省_座標番号</param>
        /// <param name="shiageNo">国交省_仕上材料</param>
        /// <param name="spaceData">国交省_スペースデータ</param>
        /// <returns></returns>
        private string getCsvLineSpaceBuiSpaceBoundaryBeamShape(int buildingCode, int spaceSeqNo, int buiNo, int cordinatesNo, string shiageNo, Space spaceData, PolyPoints OverlapPoly, Beam beamData, double beamShapeHeight)
        {
            // Produces a beam-casing row from the part of the beam that overlaps the space, given
            // as OverlapPoly. One segment running along the beam supplies the casing length, and
            // one running across it supplies the girth. Coordinate number 0 is treated as a casing
            // exposed on both sides and the soffit.
            string csvLine = "";
            try
            {
                // スペースの天井高
                double spaceCeiFace = spaceData.CordinatesPoly.PointAry[0].Z;
                double spaceThick = spaceData.SweptSolid.Depth;

                // 梁の座標
                double beamBtmFace = beamData.CordinatesPoly.PointAry[0].Z;
                double beamHeight = beamData.Height;

                // 梁の見込み
                double beamShapeDepth = 0d;

                // 梁の高さ
                double beamShapeHeight2 = beamShapeHeight;

                // The exposed height is capped at the beam's own height. For example, a request
                // for 700 on a 500 beam becomes 500.
                if (beamShapeHeight2 > beamData.Height)
                {
                    beamShapeHeight2 = beamData.Height;
                }

                // 梁の見込み長さ
                double beamShapeLength = -1d;

                // 梁の見付け長さ
                double beamShapeGirth = -1d;

                // 法線取得
                double normalX = beamData.CordinatesPoly.PointAry[1].X - beamData.CordinatesPoly.PointAry[0].X;
                // Unit vector along the beam from its first two points, used to classify each
                // overlap segment.
                double normalY = beamData.CordinatesPoly.PointAry[1].Y - beamData.CordinatesPoly.PointAry[0].Y;
                double dist = CADCalc.MtDist(beamData.CordinatesPoly.PointAry[0].X, beamData.CordinatesPoly.PointAry[0].Y, beamData.CordinatesPoly.PointAry[1].X, beamData.CordinatesPoly.PointAry[1].Y);
                if (dist > double.Epsilon)
                {
                    normalX /= dist;
                    normalY /= dist;
                }

                // 境界からの変換
                for (int i = 0, loopTo = OverlapPoly.PointAry.Length - 2; i <= loopTo; i++)
                {
                    // 境界線の法線と境界線長さ取得
                    double x = OverlapPoly.PointAry[i + 1].X - OverlapPoly.PointAry[i].X;
                    double y = OverlapPoly.PointAry[i + 1].Y - OverlapPoly.PointAry[i].Y;
                    // d is the true segment length. It is used as the casing length, or as the
                    // exposed width when cordinatesNo is not 0.
                    double d = CADCalc.MtDist(OverlapPoly.PointAry[i].X, OverlapPoly.PointAry[i].Y, OverlapPoly.PointAry[i + 1].X, OverlapPoly.PointAry[i + 1].Y);
                    // After normalising, a segment whose absolute MtVectInn with the beam axis is
                    // above 0.7 counts as running along the beam. Every other segment counts as
                    // running across it.
                    if (d > double.Epsilon)
                    {
                        x /= d;
                        y /= d;
                    }

                    // 累遍と梁の法線のチェック
                    if (Math.Abs(CADCalc.MtVectInn(normalX, normalY, x, y)) > 0.7d)
                    {
                        // 梁の法線と平行な場合、梁内行長揣める
                        if (beamShapeLength < 0d)
                            beamShapeLength = d;
                    }
                    else if (beamShapeGirth < 0d)
                    {
                        // 梁の法線と垂直な場合、梁外行長揣める
                        if (cordinatesNo == 0)
                        {
                            // Both sides plus the soffit: height 500 and thickness 300 give a
                            // girth of 500 × 2 + 300 = 1300. The depth is taken as the beam
                            // thickness.
                            beamShapeGirth = beamShapeHeight2 * 2d + beamData.Thick;
                            beamShapeDepth = beamData.Thick;
                        }
                        else
                        {
                            // One side plus the exposed width: height 500 and a crossing segment
                            // of 150 give a girth of 650, and the depth becomes 150.
                            beamShapeGirth = beamShapeHeight2 + d;
                            beamShapeDepth = d;
                        }
                    }
                }

                // 部位面積取得する
                double shapeArea = beamShapeLength * beamShapeGirth;
                // If no segment of a kind was found, that value stays -1. The -1 is carried into
                // the product and into the row.
                shapeArea *= 0.000001d;

                // SID,BUID
                csvLine += connectCsvTextInt(false, buildingCode);
                csvLine += connectCsvTextInt(true, spaceSeqNo);
                csvLine += connectCsvTextInt(true, buiNo);
                // CCTNO,LNO
                csvLine += connectCsvTextInt(true, cordinatesNo);
                csvLine += connectCsvTextString(true, 0, "");
                // KBN
                csvLine += connectCsvTextString(true, 32, "梁型");
                // KBNNO
                csvLine += connectCsvTextString(true, 0, "");
                // SHG
                csvLine += connectCsvTextString(true, 9, shiageNo);
                // L,W
                csvLine += connectCsvTextDouble(true, true, beamShapeGirth);
                // L holds the girth and W holds the casing length.
                csvLine += connectCsvTextDouble(true, true, beamShapeLength);
                // BSA
                csvLine += connectCsvTextDouble(true, false, shapeArea);
                // WSA,TSA
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // H,T,NUMBER,NUMBER,ANOTHERID
                csvLine += connectCsvTextString(true, 0, "");
                // Unlike the other rows, the PCSID field that follows carries beamShapeDepth
                // rather than an empty value.
                csvLine += connectCsvTextString(true, 0, "");
                // SKFLG
                csvLine += connectCsvTextInt(true, 1);
                // PCSID
                csvLine += connectCsvTextDouble(true, false, beamShapeDepth);
                // PCTID
                csvLine += connectCsvTextInt(true, 1);
                // PLCNO,IMP
                csvLine += connectCsvTextString(true, 0, "");
                // The beam's ID closes the row.
                csvLine += connectCsvTextString(true, 9, beamData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return csvLine;
        }

        /// <summary>
        /// 天井高を取得してスペース情報に設定する
        /// </summary>
        /// <remarks></remarks>
        private Building setSpaceCeilingHeight(Building buildingData, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            // Fills CeilingHeight for every space of every storey and returns the same
            // buildingData. Spaces are handled in order, so an exception leaves all later spaces
            // unprocessed.
            try
            {
                // Storeys with a null SpaceAry are skipped. A null BuildingStoreyAry throws and is
                // caught.
                for (int i = 0; i <= buildingData.BuildingStoreyAry.Count() - 1; i++)
                {
                    if (buildingData.BuildingStoreyAry[i].SpaceAry is object)
                    {
                        for (int j = 0; j <= buildingData.BuildingStoreyAry[i].SpaceAry.Count() - 1; j++)
                        {
                            var sp = buildingData.BuildingStoreyAry[i].SpaceAry[j];
                            // Starts from 0 so that each later source is tried only while the
                            // height is still 0. First comes the mid-height of a ceiling covering,
                            // then a numeric value in the space's Property[2], and last the space
                            // Depth rounded half away from zero, so 2749.5 becomes 2750.
                            sp.CeilingHeight = 0d;
                            // ①：Revit：半高 or IFC：高さ属性
                            if (sp.CeilingHeight == 0d)
                            {
                                // A SpaceBoundary or CoveringAry that is null throws here, and the
                                // remaining spaces are left as they were.
                                for (int k = 0; k <= sp.SpaceBoundary.CoveringAry.Count - 1; k++)
                                {
                                    // Every matching covering overwrites the value, so the last
                                    // one in the array wins. The height is the midpoint of its
                                    // lower-face bounds: for example, 2600 and 2800 give 2700. A
                                    // midpoint of exactly 0 lets the next source be tried.
                                    if (sp.SpaceBoundary.CoveringAry[k].ObjectType == "Ceiling" || sp.SpaceBoundary.CoveringAry[k].PredefinedType == ".CEILING.")
                                        sp.CeilingHeight = (sp.SpaceBoundary.CoveringAry[k].BtmFaceUpper + sp.SpaceBoundary.CoveringAry[k].BtmFaceLower) / 2d;
                                }
                            }
                            // ②：ColumnとBeamの梁を算出できないため、スペース属性の天井高に値があれば利用する
                            if (sp.CeilingHeight == 0d && VBStrings.IsNumeric(sp.Property[2].Value))
                                sp.CeilingHeight = double.Parse(sp.Property[2].Value);
                            // ③：最終手段としてスラブの厚より出す
                            if (sp.CeilingHeight == 0d)
                                sp.CeilingHeight = Math.Round(sp.SweptSolid.Depth, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return buildingData;
        }
        /// <summary>
        /// Builds a closed 5-point rectangle of the given width centred on the segment from
        /// (posX1,posY1) to (posX2,posY2). For example, (0,0) to (0,1000) with width 100 gives
        /// (50,0), (50,1000), (-50,1000), (-50,0). A zero-length segment leaves every corner on the
        /// first point, offset by nothing.
        /// </summary>
        public static PolyPoints GetSingleLineTo2DPoly(double posX1, double posY1, double posX2, double posY2, double width)
        {
            var polyRet = new PolyPoints();
            // The Arc flags are never set, so they keep the default of a new Point.
            polyRet.PointAry = new Point[5];

            double dist = CADCalc.MtDist(posX1, posY1, posX2, posY2);
            double lineOffsetX = posX2 - posX1;
            double lineOffsetY = posY2 - posY1;
            if (dist > double.Epsilon)
            {
                lineOffsetX /= dist;
                lineOffsetY /= dist;
            }

            double offsetDist = width / 2d;
            polyRet.PointAry[0] = new Point();
            polyRet.PointAry[0].X = posX1 + lineOffsetY * offsetDist;
            polyRet.PointAry[0].Y = posY1 - lineOffsetX * offsetDist;
            polyRet.PointAry[1] = new Point();
            // Each corner is reached by walking from the previous one, first along the line for
            // its length, then across it for the full width. This matches offsetting both end
            // points by half the width on each side.
            polyRet.PointAry[1].X = polyRet.PointAry[0].X + lineOffsetX * dist;
            polyRet.PointAry[1].Y = polyRet.PointAry[0].Y + lineOffsetY * dist;
            polyRet.PointAry[2] = new Point();
            polyRet.PointAry[2].X = polyRet.PointAry[1].X - lineOffsetY * width;
            polyRet.PointAry[2].Y = polyRet.PointAry[1].Y + lineOffsetX * width;
            polyRet.PointAry[3] = new Point();
            polyRet.PointAry[3].X = polyRet.PointAry[2].X - lineOffsetX * dist;
            polyRet.PointAry[3].Y = polyRet.PointAry[2].Y - lineOffsetY * dist;
            polyRet.PointAry[4] = polyRet.PointAry[0];
            return polyRet;
        }
        /// <summary>
        /// 部位CSV部を作成する
        /// </summary>
        /// <param name="buildingCode">国交省_施設の識別コード</param>
        /// <param name="spaceSeqNo">国交省_階順序コード</param>
        /// <param name="buiNo">国交省_部位番号</param>
        /// <param name="shiageNo">国交省_仕上材料</param>
        /// <param name="spaceData">国交省_スペースデータ</param>
        /// <param name="areaSize">部位面積</param>
        /// <returns></returns>
        private string getCsvLineSpaceBuiSpaceBoundaryBeamTopFlooring(int buildingCode, int spaceSeqNo, int buiNo, string shiageNo, Space spaceData, double areaSize)
        {
            // Writes a floor row whose area comes from the caller rather than from geometry. No
            // covering ID is attached, so the last field stays empty.
            string csvLine = "";
            try
            {
                // SID,BUID
                csvLine = csvLine + connectCsvTextInt(false, buildingCode);
                csvLine = csvLine + connectCsvTextInt(true, spaceSeqNo);
                csvLine = csvLine + connectCsvTextInt(true, buiNo);
                // CCTNO,LNO
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // KBN
                csvLine = csvLine + connectCsvTextString(true, 32, "床");
                // KBNNO
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // SHG
                csvLine = csvLine + connectCsvTextString(true, 9, shiageNo);
                // L,W
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // The area field that follows multiplies areaSize by 0.000001, so callers pass the
                // area unscaled.
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // BSA
                csvLine = csvLine + connectCsvTextDouble(true, false, areaSize * 0.000001d);
                // WSA,TSA
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // H,T,NUMBER,NUMBER,ANOTHERID
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // SKFLG
                csvLine = csvLine + connectCsvTextInt(true, 1);
                // PCSID
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // PCTID
                csvLine = csvLine + connectCsvTextInt(true, 1);
                // PLCNO,IMP
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // Only the connectCsvText helpers can throw in this method, since nothing here
                // reads geometry or objects.
                csvLine = csvLine + connectCsvTextString(true, 0, "");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return csvLine;
        }
        /// <summary>
        /// スペース情報設定ファイル」より床仕上_構造体データを作成
        /// </summary>
        /// <remarks></remarks>
        private string getCsvLineSlabOpeningByObject(int buildingCode, int openingNo, int openingKB, string ifcID, PolyPoints polyData)
        {
            // Writes one opening row for a slab polygon. It holds the bounding width and height, a
            // shape type of 1 for a rectangle or 3 for anything else, the area and the perimeter.
            // The ifcID is the closing field.
            string csvLine = "";
            try
            {
                // 部位形状と周長の情報を取得
                int shapeType = 0;
                double ssLength = 0d;
                // Segment lengths come from MtGetPolyLineSegLength. Each is then passed through
                // convertMMtoM, multiplied by 1000 and summed into the perimeter.
                double[] segLength = CADCalc.MtGetPolyLineSegLength(polyData);
                for (int i = 0, loopTo = segLength.Length - 1; i <= loopTo; i++)
                {
                    segLength[i] = convertMMtoM(segLength[i]) * 1000d;
                    ssLength += segLength[i];
                }

                double shapeArea = 0d;

                // IsSqure is tested first, so the segLength[2] and [3] reads happen only after the
                // five-point, arc-free check has passed. Opposite sides must then agree within
                // 0.1.
                if (IsSqure(polyData) && Math.Abs(segLength[0] - segLength[2]) < 0.1 && Math.Abs(segLength[1] - segLength[3]) < 0.1)
                {
                    // 四角形の場合、0.1以内の誤差はCADの誤差であるの為、内空求まらないの為外周より算出
                    shapeArea = convertMMtoM(segLength[0]) * convertMMtoM(segLength[1]);
                    // Shape type 1 marks the rectangle case, whose area is the product of two
                    // adjacent sides.
                    shapeType = 1;
                }
                else
                {
                    // ポリラインの情報から求める
                    shapeArea = CADCalc.GetAreaSize(polyData);
                    shapeArea *= 0.000001d;
                    // Shape type 3 marks every other outline, including ones with arc points.
                    // Their area comes from GetAreaSize, scaled by 0.000001.
                    shapeType = 3;
                }

                // 出力の寸法を取得する
                double minX = polyData.PointAry[0].X;
                // The axis-aligned bounding box gives the written width and height. For example,
                // corners at X 0 and 1200.4 and Y 0 and 800 give "1200" and "800". Rounding is
                // half away from zero, so 1200.5 would give 1201.
                double maxX = polyData.PointAry[0].X;
                double minY = polyData.PointAry[0].Y;
                double maxY = polyData.PointAry[0].Y;
                // Starts at 1 because point 0 seeds the minimum and maximum. A closing point that
                // repeats the first changes nothing.
                for (int i = 1, loopTo1 = polyData.PointAry.Length - 1; i <= loopTo1; i++)
                {
                    if (minX > polyData.PointAry[i].X)
                        minX = polyData.PointAry[i].X;
                    if (maxX < polyData.PointAry[i].X)
                        maxX = polyData.PointAry[i].X;
                    if (minY > polyData.PointAry[i].Y)
                        minY = polyData.PointAry[i].Y;
                    if (maxY < polyData.PointAry[i].Y)
                        maxY = polyData.PointAry[i].Y;
                }
                // 国交省_施設の識別コード
                csvLine = csvLine + connectCsvTextInt(false, buildingCode);
                // 国交省_開口部番号
                csvLine = csvLine + connectCsvTextInt(true, openingNo);
                // 国交省_室内外区分
                csvLine = csvLine + connectCsvTextInt(true, 1);
                // 国交省_開口部LNO
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // 国交省_区分
                csvLine = csvLine + connectCsvTextInt(true, openingKB);
                // 国交省_名称
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                //国交省_略号
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // 国交省_幅
                csvLine = csvLine + connectCsvTextString(true, 15, Math.Round(maxX - minX, MidpointRounding.AwayFromZero).ToString());
                // 国交省_高さ
                csvLine = csvLine + connectCsvTextString(true, 15, Math.Round(maxY - minY, MidpointRounding.AwayFromZero).ToString());
                // 国交省_形状タイプ
                csvLine = csvLine + connectCsvTextInt(true, shapeType);
                // MOBISる_仕上天端H
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // 国交省_開口部面積
                csvLine = csvLine + connectCsvTextDouble(true, false, shapeArea);
                // 国交省_開口部周長
                csvLine = csvLine + connectCsvTextDouble(true, true, ssLength);
                // 国交_開口部長さ(床:奥行・壁長さ：高さ)
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // 国交省_部位参照要素1:床->スペースID
                csvLine = csvLine + connectCsvTextInt(true, 1);
                // 国交省_空間参照要素２:ILSのオブジェクト番号
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // 国交省_部位参照要素3～10
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // Together with the line above, these leave the remaining reference fields empty
                // so that the unique ID is always the final field.
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                // Globalid(固有ID)
                csvLine = csvLine + connectCsvTextString(true, 9, ifcID);
            }
            catch (Exception ex)
            {
                // An empty polygon fails before any field is appended, so the returned row is
                // empty.
                Console.WriteLine(ex.Message);
            }

            // The row is returned without a line terminator, as in the other builders.
            return csvLine;
        }
    }
}
