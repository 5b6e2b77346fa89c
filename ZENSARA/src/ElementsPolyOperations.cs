/*
 * Runs Boolean operations, containment tests and shared-edge searches on pairs of outlines stored
 * as PolyPoints, where a vertex whose Arc is non-zero is the middle point of a three-point arc.
 * The three Boolean helpers copy both outlines into parallel arc, X and Y arrays, call
 * _cadBuilder.GetBoolPolyLine and rebuild PolyPoints from the returned buffers. They differ only
 * in the operation code passed and in whether the result is split into several outlines. The
 * containment check asks _cadBuilder.PointInPoly about each vertex. The two overlap routines walk
 * both outlines segment by segment with CADCalc helpers, measuring or locating the stretches where
 * they coincide. Every method catches its own exceptions, writes the message to the console and
 * returns its default value instead of throwing.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// Returns the outline GetBoolPolyLine produces from pt1 and pt2 with operation code 2, or
        /// null when the call reports failure or any step throws. A null pt1 or pt2 also ends in
        /// null, through the catch.
        /// </summary>
        private PolyPoints getAddingPolyFrom2Poly(PolyPoints pt1, PolyPoints pt2)
        {
            PolyPoints ret = null;
            try
            {
                // Vertex counts are narrowed to short because GetBoolPolyLine takes short counts.
                short count1 = (short)pt1.PointAry.Count();
                short count2 = (short)pt2.PointAry.Count();

                // The call takes each outline as three parallel arrays, so the Arc flag, X and Y
                // of every vertex are split out at the same index.
                short[] arcs1 = new short[count1];
                double[] coordXs1 = new double[count1];
                double[] coordYs1 = new double[count1];
                short[] arcs2 = new short[count2];
                double[] coordXs2 = new double[count2];
                double[] coordYs2 = new double[count2];

                // The arc flag is cast to short, so pt1 and pt2 keep their vertex order and arc
                // markers exactly as given.
                for (short i = 0; i < count1; i++)
                {
                    arcs1[i] = (short)pt1.PointAry[i].Arc;
                    coordXs1[i] = pt1.PointAry[i].X;
                    coordYs1[i] = pt1.PointAry[i].Y;
                }
                for (short i = 0; i < count2; i++)
                {
                    arcs2[i] = (short)pt2.PointAry[i].Arc;
                    coordXs2[i] = pt2.PointAry[i].X;
                    coordYs2[i] = pt2.PointAry[i].Y;
                }

                short retvtxs = 0;
                // The output buffers hold twice the combined input vertex count; 5 and 4 vertices
                // give room for 18. The product is cast to short, so it fits only while the two
                // counts together stay at or below 16383.
                short numvtxs = (short)((count1 + count2) * 2);
                // The output buffers travel as ref object, matching how the call takes them; the
                // boxed zeros are replaced by real arrays before the call.
                object arc = (short)0;
                object status = (short)0;
                object coordX = 0.0;
                object coordY = 0.0;
                arc = new short[numvtxs];
                status = new short[numvtxs];
                coordX = new double[numvtxs];
                coordY = new double[numvtxs];

                // The first argument selects the Boolean operation. retvtxs comes back as the
                // number of result vertices, and the arc, status, coordX and coordY buffers are
                // filled with them.
                bool isRet = _cadBuilder.GetBoolPolyLine(2, count1, arcs1, coordXs1, coordYs1, count2, arcs2, coordXs2, coordYs2, ref retvtxs, numvtxs, ref arc, ref status, ref coordX, ref coordY);

                // On a false return ret stays null, so callers must check for null before using
                // the outline.
                if (isRet == true)
                {
                    var retCoordX = new double[retvtxs];
                    var retCoordY = new double[retvtxs];
                    // Casting replaces the arrays just allocated, so the result reads straight
                    // from the filled buffers and retvtxs alone limits how many entries are used.
                    retCoordX = (double[])coordX;
                    retCoordY = (double[])coordY;

                    var retArc = new short[retvtxs];
                    // The Arc of each result vertex is read from the status buffer; the buffer
                    // passed as arc is not read here.
                    retArc = (short[])status;

                    ret = new PolyPoints();
                    ret.PointAry = new Point[retvtxs];
                    // Copies the first retvtxs entries into fresh Point objects; with retvtxs 0
                    // the result is a PolyPoints with an empty PointAry.
                    for (short i = 0; i < retvtxs; i++)
                    {
                        ret.PointAry[i] = new Point();
                        ret.PointAry[i].X = retCoordX[i];
                        ret.PointAry[i].Y = retCoordY[i];
                        ret.PointAry[i].Arc = retArc[i];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only written to the console; ret is still null at that point,
                // so the method returns null.
                Console.WriteLine(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// Same conversion and call as getAddingPolyFrom2Poly, but with operation code 1. It
        /// returns only one PolyPoints holding every result vertex, even when the result breaks
        /// into several pieces; getExclusionPolyFrom2PolyEx splits them.
        /// </summary>
        private PolyPoints getExclusionPolyFrom2Poly(PolyPoints pt1, PolyPoints pt2)
        {
            PolyPoints ret = null;
            try
            {
                short count1 = (short)pt1.PointAry.Count();
                short count2 = (short)pt2.PointAry.Count();


                short[] arcs1 = new short[count1];
                double[] coordXs1 = new double[count1];
                double[] coordYs1 = new double[count1];
                short[] arcs2 = new short[count2];
                double[] coordXs2 = new double[count2];
                double[] coordYs2 = new double[count2];

                for (short i = 0; i < count1; i++)
                {
                    arcs1[i] = (short)pt1.PointAry[i].Arc;
                    coordXs1[i] = pt1.PointAry[i].X;
                    coordYs1[i] = pt1.PointAry[i].Y;
                }
                for (short i = 0; i < count2; i++)
                {
                    arcs2[i] = (short)pt2.PointAry[i].Arc;
                    coordXs2[i] = pt2.PointAry[i].X;
                    coordYs2[i] = pt2.PointAry[i].Y;
                }

                short retvtxs = 0;
                // Same sizing rule as the other Boolean helpers: twice the combined vertex count,
                // cast to short.
                short numvtxs = (short)((count1 + count2) * 2);
                object arc = (short)0;
                object status = (short)0;
                object coordX = 0.0;
                object coordY = 0.0;
                arc = new short[numvtxs];
                status = new short[numvtxs];
                coordX = new double[numvtxs];
                coordY = new double[numvtxs];

                // Operation code 1 is the only difference from the call in getAddingPolyFrom2Poly.
                bool isRet = _cadBuilder.GetBoolPolyLine(1, count1, arcs1, coordXs1, coordYs1, count2, arcs2, coordXs2, coordYs2, ref retvtxs, numvtxs, ref arc, ref status, ref coordX, ref coordY);

                // Vertices of every result piece are copied in returned order into one array, with
                // Arc again taken from the status buffer.
                if (isRet == true)
                {
                    var retCoordX = new double[retvtxs];
                    var retCoordY = new double[retvtxs];
                    retCoordX = (double[])coordX;
                    retCoordY = (double[])coordY;

                    var retArc = new short[retvtxs];
                    retArc = (short[])status;

                    ret = new PolyPoints();
                    ret.PointAry = new Point[retvtxs];
                    for (short i = 0; i < retvtxs; i++)
                    {
                        ret.PointAry[i] = new Point();
                        ret.PointAry[i].X = retCoordX[i];
                        ret.PointAry[i].Y = retCoordY[i];
                        ret.PointAry[i].Arc = retArc[i];
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and null is returned.
                Console.WriteLine(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// Runs operation code 1 like getExclusionPolyFrom2Poly, then splits the returned vertices
        /// into one PolyPoints per piece. It returns null when the call fails, returns no vertices
        /// or throws; a non-null list always has at least one entry.
        /// </summary>
        private List<PolyPoints> getExclusionPolyFrom2PolyEx(PolyPoints pt1, PolyPoints pt2)
        {
            List<PolyPoints> list = null;
            try
            {
                short count1 = (short)pt1.PointAry.Count();
                short count2 = (short)pt2.PointAry.Count();

                short[] arcs1 = new short[count1];
                double[] coordXs1 = new double[count1];
                double[] coordYs1 = new double[count1];
                short[] arcs2 = new short[count2];
                double[] coordXs2 = new double[count2];
                double[] coordYs2 = new double[count2];

                for (short i = 0; i < count1; i++)
                {
                    arcs1[i] = (short)pt1.PointAry[i].Arc;
                    coordXs1[i] = pt1.PointAry[i].X;
                    coordYs1[i] = pt1.PointAry[i].Y;
                }
                for (short i = 0; i < count2; i++)
                {
                    arcs2[i] = (short)pt2.PointAry[i].Arc;
                    coordXs2[i] = pt2.PointAry[i].X;
                    coordYs2[i] = pt2.PointAry[i].Y;
                }

                short retvtxs = 0;
                short numvtxs = (short)((count1 + count2) * 2);
                object arc = (short)0;
                object status = (short)0;
                object coordX = 0.0;
                object coordY = 0.0;
                arc = new short[numvtxs];
                status = new short[numvtxs];
                coordX = new double[numvtxs];
                coordY = new double[numvtxs];

                // Same call and buffer sizing as getExclusionPolyFrom2Poly.
                bool isRet = _cadBuilder.GetBoolPolyLine(1, count1, arcs1, coordXs1, coordYs1, count2, arcs2, coordXs2, coordYs2, ref retvtxs, numvtxs, ref arc, ref status, ref coordX, ref coordY);

                // Zero result vertices are treated like failure, so the list stays null rather
                // than empty.
                if (isRet == true && retvtxs > 0)
                {
                    var retCoordX = (double[])coordX;
                    var retCoordY = (double[])coordY;

                    // The buffer passed as arc is read back as one group value per result vertex,
                    // and status supplies the arc flags. Consecutive vertices with the same group
                    // value form one outline.
                    var retIndex = (short[])arc;
                    var retArc = (short[])status;

                    list = new List<PolyPoints>();

                    List<double> listPolyX = new List<double>();
                    List<double> listPolyY = new List<double>();
                    List<int> listPolyArc = new List<int>();
                    // -1 marks that no group has been seen yet, so the first vertex always starts
                    // a group.
                    short prvIndex = -1;
                    for (int i = 0; i < retvtxs; i++)
                    {
                        // A change of group value closes the outline collected so far. For group
                        // values [0,0,0,1,1,1] the first three vertices become one PolyPoints and
                        // the last three another.
                        if (prvIndex == -1 || prvIndex != retIndex[i])
                        {
                            // On the very first vertex the lists are still empty, so no empty
                            // PolyPoints is added.
                            if (listPolyX.Count() > 0)
                            {
                                PolyPoints polyPt = new PolyPoints();
                                polyPt.PointAry = new Point[listPolyX.Count()];
                                for (int ii = 0; ii < listPolyX.Count(); ii++)
                                {
                                    Point pt = new Point();
                                    pt.X = listPolyX[ii];
                                    pt.Y = listPolyY[ii];
                                    pt.Arc = listPolyArc[ii];
                                    polyPt.PointAry[ii] = pt;
                                }
                                list.Add(polyPt);
                                listPolyX.Clear();
                                listPolyY.Clear();
                                listPolyArc.Clear();
                            }

                            // The new group value is remembered before its first vertex is added
                            // below.
                            prvIndex = retIndex[i];
                        }

                        // Every vertex, including the one that opened a new group, is added to the
                        // current collection.
                        listPolyX.Add(retCoordX[i]);
                        listPolyY.Add(retCoordY[i]);
                        listPolyArc.Add((int)retArc[i]);
                    }

                    // The last group is never closed inside the loop, so it is flushed here;
                    // without this step the final outline would be lost.
                    if (listPolyX.Count() > 0)
                    {
                        PolyPoints polyPt = new PolyPoints();
                        polyPt.PointAry = new Point[listPolyX.Count()];
                        for (int i = 0; i < listPolyX.Count(); i++)
                        {
                            Point pt = new Point();
                            pt.X = listPolyX[i];
                            pt.Y = listPolyY[i];
                            pt.Arc = listPolyArc[i];
                            polyPt.PointAry[i] = pt;
                        }
                        list.Add(polyPt);
                        listPolyX.Clear();
                        listPolyY.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // The list's order follows the order in which groups appear in the returned buffers.
            return list;
        }

        /// <summary>
        /// Returns true when every vertex of pt2 lies inside pt1 by PointInPoly, and false at the
        /// first vertex that does not. Only vertices are tested, so an edge or arc bulge of pt2
        /// crossing pt1 between two inside vertices still gives true.
        /// </summary>
        private bool IsIncludedPolyInPoly(PolyPoints pt1, PolyPoints pt2)
        {
            bool ret = true;
            try
            {
                // pt1 is passed to PointInPoly only as its X and Y arrays; its arc flags are
                // copied but not passed.
                short count1 = (short)pt1.PointAry.Length;
                short[] arcs1 = new short[count1];
                double[] coordXs1 = new double[count1];
                double[] coordYs1 = new double[count1];
                for (int i = 0; i < count1; i++)
                {
                    arcs1[i] = (short)pt1.PointAry[i].Arc;
                    coordXs1[i] = pt1.PointAry[i].X;
                    coordYs1[i] = pt1.PointAry[i].Y;
                }

                // An empty pt2 makes no test and returns true.
                for (int i = 0; i < pt2.PointAry.Length; i++)
                {
                    // The first vertex reported outside ends the scan; later vertices are not
                    // tested.
                    if (_cadBuilder.PointInPoly(pt2.PointAry[i].X, pt2.PointAry[i].Y, count1, coordXs1, coordYs1) == false)
                    {
                        ret = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a null outline, means containment was not confirmed, so
                // false is returned.
                Console.WriteLine(ex.Message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns the total length of the stretches where pt1 and pt2 coincide. Straight segments
        /// are compared only with straight ones and arcs only with concentric arcs of equal radius.
        /// Each coinciding stretch becomes a small PolyPoints in listPolyPt, and their segment
        /// lengths are summed at the end. Only consecutive vertex pairs are walked, so a closing
        /// edge is examined only when the last vertex repeats the first.
        /// </summary>
        private double getOverlapLineFrom2Poly(PolyPoints pt1, PolyPoints pt2)//파라미터는 시계 반대방향의 폴리를 보내준다.
        {
            double ret = 0;
            // Collects each coinciding piece: two points for a straight overlap, or three points
            // with a marked middle for an arc overlap.
            List<PolyPoints> listPolyPt = new List<PolyPoints>();
            try
            {
                // i advances inside the body: by 1 past a straight segment, or by 2 past an arc,
                // because an arc uses vertices i, i+1 and i+2.
                for (int i = 0; i < pt1.PointAry.Length - 1;)
                {
                    // A zero Arc on the next vertex means pt1 runs straight from i to i+1;
                    // otherwise i+1 is an arc's middle point.
                    if (pt1.PointAry[i + 1].Arc == 0)//직선
                    {
                        // pt2 is walked the same way for every straight segment of pt1, so one pt1
                        // segment can yield pieces against several pt2 segments.
                        for (int j = 0; j < pt2.PointAry.Length - 1;)
                        {
                            List<double> listCoordX = new List<double>();
                            List<double> listCoordY = new List<double>();

                            // Only straight pt2 segments are compared with a straight pt1 segment;
                            // arcs in pt2 are skipped below.
                            if (pt2.PointAry[j + 1].Arc == 0)//직선
                            {
                                // Projects pt1's start vertex onto the pt2 segment. A Return of 0
                                // is what admits the vertex as a candidate end of the overlap.
                                CADCalc.MtFootLineReturn ret1 = CADCalc.MtFootLine(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt1.PointAry[i].X, pt1.PointAry[i].Y);
                                // A vertex within 0.01 of either end of the pt2 segment is
                                // admitted even when MtFootLine returns non-zero, so shared
                                // corners always count.
                                if (ret1.Return != 0)
                                {
                                    if (CADCalc.MtDist(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt1.PointAry[i].X, pt1.PointAry[i].Y) < 0.01
                                        || CADCalc.MtDist(pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt1.PointAry[i].X, pt1.PointAry[i].Y) < 0.01)
                                    {
                                        ret1.Return = 0;
                                    }
                                }
                                if (ret1.Return == 0)
                                {
                                    listCoordX.Add(pt1.PointAry[i].X);
                                    listCoordY.Add(pt1.PointAry[i].Y);
                                }

                                // Repeats the same admission test for pt1's end vertex i+1.
                                CADCalc.MtFootLineReturn ret2 = CADCalc.MtFootLine(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y);
                                if (ret2.Return != 0)
                                {
                                    if (CADCalc.MtDist(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y) < 0.01
                                        || CADCalc.MtDist(pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y) < 0.01)
                                    {
                                        ret2.Return = 0;
                                    }
                                }
                                if (ret2.Return == 0)
                                {
                                    listCoordX.Add(pt1.PointAry[i + 1].X);
                                    listCoordY.Add(pt1.PointAry[i + 1].Y);
                                }


                                // The overlap is built only when both foot points lie within 0.1
                                // of the pt1 vertices they came from. The candidates gathered
                                // above are used only inside this test.
                                if (CADCalc.MtDist(ret1.X, ret1.Y, pt1.PointAry[i].X, pt1.PointAry[i].Y) < 0.1
                                    && CADCalc.MtDist(ret2.X, ret2.Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y) < 0.1)
                                {
                                    // Turns the test around and projects pt2's start vertex onto
                                    // the pt1 segment, using the same Return-0 rule and the 0.01
                                    // corner override.
                                    CADCalc.MtFootLineReturn ret3 = CADCalc.MtFootLine(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt2.PointAry[j].X, pt2.PointAry[j].Y);
                                    if (ret3.Return != 0)
                                    {
                                        if (CADCalc.MtDist(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt2.PointAry[j].X, pt2.PointAry[j].Y) < 0.01
                                        || CADCalc.MtDist(pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt2.PointAry[j].X, pt2.PointAry[j].Y) < 0.01)
                                        {
                                            ret3.Return = 0;
                                        }
                                    }
                                    if (ret3.Return == 0)
                                    {
                                        // A pt2 vertex already within 0.01 of a candidate is not
                                        // added again. Two collinear segments that only touch end
                                        // to end therefore give one candidate and no piece, unless
                                        // a far end was admitted too.
                                        bool isIn = false;
                                        for (int lc = 0; lc < listCoordX.Count; lc++)
                                        {
                                            if (CADCalc.MtDist(listCoordX[lc], listCoordY[lc], pt2.PointAry[j].X, pt2.PointAry[j].Y) < 0.01)
                                            {
                                                isIn = true;
                                                break;
                                            }
                                        }

                                        if (isIn == false)
                                        {
                                            listCoordX.Add(pt2.PointAry[j].X);
                                            listCoordY.Add(pt2.PointAry[j].Y);
                                        }
                                    }

                                    // Same test for pt2's end vertex j+1, with the same duplicate
                                    // check.
                                    CADCalc.MtFootLineReturn ret4 = CADCalc.MtFootLine(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y);
                                    if (ret4.Return != 0)
                                    {
                                        if (CADCalc.MtDist(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y) < 0.01
                                        || CADCalc.MtDist(pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y) < 0.01)
                                        {
                                            ret4.Return = 0;
                                        }
                                    }
                                    if (ret4.Return == 0)
                                    {
                                        bool isIn = false;
                                        for (int lc = 0; lc < listCoordX.Count; lc++)
                                        {
                                            if (CADCalc.MtDist(listCoordX[lc], listCoordY[lc], pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y) < 0.01)
                                            {
                                                isIn = true;
                                                break;
                                            }
                                        }

                                        if (isIn == false)
                                        {
                                            listCoordX.Add(pt2.PointAry[j + 1].X);
                                            listCoordY.Add(pt2.PointAry[j + 1].Y);
                                        }
                                    }

                                    // At least two distinct candidates are needed to span a
                                    // stretch; a single shared point adds nothing to the length.
                                    if (listCoordX.Count >= 2)
                                    {
                                        PolyPoints ptRet = new PolyPoints();
                                        listPolyPt.Add(ptRet);
                                        ptRet.PointAry = new Point[2];
                                        ptRet.PointAry[0] = new Point();
                                        ptRet.PointAry[1] = new Point();

                                        // The overlap runs from the candidate nearest pt1's start
                                        // vertex to the one farthest from it. For pt1 (0,0)-(10,0)
                                        // and pt2 (4,0)-(15,0), with candidates (10,0) and (4,0),
                                        // the piece is (4,0)-(10,0), length 6.
                                        int minIdx = -1;
                                        int maxIdx = -1;
                                        double minDist = 0;
                                        double maxDist = 0;
                                        for (int lc = 0; lc < listCoordX.Count; lc++)
                                        {
                                            double dist = CADCalc.MtDist(pt1.PointAry[i].X, pt1.PointAry[i].Y, listCoordX[lc], listCoordY[lc]);
                                            if (minIdx == -1 || minDist > dist)
                                            {
                                                minIdx = lc;
                                                minDist = dist;
                                            }
                                            if (maxIdx == -1 || maxDist < dist)
                                            {
                                                maxIdx = lc;
                                                maxDist = dist;
                                            }
                                        }

                                        ptRet.PointAry[0].X = listCoordX[minIdx];
                                        ptRet.PointAry[0].Y = listCoordY[minIdx];
                                        ptRet.PointAry[1].X = listCoordX[maxIdx];
                                        ptRet.PointAry[1].Y = listCoordY[maxIdx];
                                    }
                                }

                                // j moves past a straight pt2 segment only after it was compared.
                                j++;
                            }
                            else//원호
                            {
                                // A pt2 arc occupies j, j+1 and j+2, so the walk jumps by two to
                                // the arc's end vertex.
                                j += 2;
                            }
                        }
                        i++;
                    }
                    else//원호
                    {
                        // pt1 has an arc through vertices i, i+1 and i+2; only pt2 arcs are
                        // compared with it.
                        for (int j = 0; j < pt2.PointAry.Length - 1;)
                        {
                            Double cx1 = 0, cy1 = 0, r1 = 0, seta1 = 0, seta_end1 = 0;
                            // Mt3pArc returns the centre, radius and start and end angles of the
                            // arc through the three points. It is recomputed for every pt2
                            // segment, with the same result each time.
                            CADCalc.Mt3pArc(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt1.PointAry[i + 2].X, pt1.PointAry[i + 2].Y,
                                            ref cx1, ref cy1, ref r1, ref seta1, ref seta_end1);

                            // A straight pt2 segment cannot coincide with an arc here, so it is
                            // passed over.
                            if (pt2.PointAry[j + 1].Arc == 0)//직선
                            {
                                j++;
                            }
                            else//원호
                            {
                                Double cx2 = 0, cy2 = 0, r2 = 0, seta2 = 0, seta_end2 = 0;
                                CADCalc.Mt3pArc(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt2.PointAry[j + 2].X, pt2.PointAry[j + 2].Y,
                                            ref cx2, ref cy2, ref r2, ref seta2, ref seta_end2);

                                // Two arcs can share a stretch only when they lie on the same
                                // circle: centres within 0.01 and radii differing by less than
                                // 0.01.
                                if (CADCalc.MtDist(cx1, cy1, cx2, cy2) < 0.01 && Math.Abs(r1 - r2) < 0.01)
                                {
                                    int retType1 = 0;
                                    int retType2 = 0;
                                    double temp1 = 0, temp2 = 0, temp3 = 0, temp4 = 0;
                                    Double retAngle1 = 0, retAngle2 = 0;

                                    temp1 = seta1;
                                    temp2 = seta_end1;
                                    temp3 = seta2;
                                    temp4 = seta_end2;
                                    // Angles are lifted by whole turns until they are at least
                                    // pt1's start angle, so pt1's span becomes the interval
                                    // [temp1, temp2] and pt2's angles can be compared to it
                                    // directly.
                                    while (temp1 > temp2)
                                    {
                                        temp2 = temp2 + 2 * Math.PI;
                                    }
                                    while (temp1 > temp3)
                                    {
                                        temp3 = temp3 + 2 * Math.PI;
                                    }
                                    while (temp1 > temp4)
                                    {
                                        temp4 = temp4 + 2 * Math.PI;
                                    }
                                    // pt2's start angle falls inside pt1's span, allowing 0.001
                                    // radians on each side, so the overlap begins at pt2's start;
                                    // the negative type marks that.
                                    if (temp3 >= temp1 - 0.001 && temp3 <= temp2 + 0.001)
                                    {
                                        retType1 = -1;
                                        retAngle1 = seta2;
                                    }
                                    if (temp4 >= temp1 - 0.001 && temp4 <= temp2 + 0.001)
                                    {
                                        retType2 = -2;
                                        retAngle2 = seta_end2;
                                    }

                                    // Second pass with pt2's span as the reference interval. It
                                    // finds pt1's ends inside pt2, and its positive types override
                                    // the first pass.
                                    temp1 = seta1;
                                    temp2 = seta_end1;
                                    temp3 = seta2;
                                    temp4 = seta_end2;
                                    while (temp3 > temp4)
                                    {
                                        temp4 = temp4 + 2 * Math.PI;
                                    }
                                    while (temp3 > temp1)
                                    {
                                        temp1 = temp1 + 2 * Math.PI;
                                    }
                                    while (temp3 > temp2)
                                    {
                                        temp2 = temp2 + 2 * Math.PI;
                                    }
                                    // For seta1 0, seta_end1 π/2, seta2 π/4 and seta_end2 π: the
                                    // first pass sets type -1 at π/4, and here 0 lifts to 2π and
                                    // misses, while π/2 hits and sets type 2. The overlap runs
                                    // from π/4 to π/2.
                                    if (temp1 >= temp3 - 0.001 && temp1 <= temp4 + 0.001)
                                    {
                                        retType1 = 1;
                                        retAngle1 = seta1;
                                    }
                                    if (temp2 >= temp3 - 0.001 && temp2 <= temp4 + 0.001)
                                    {
                                        retType2 = 2;
                                        retAngle2 = seta_end1;
                                    }

                                    // A piece is made only when both an overlap start and an
                                    // overlap end were found.
                                    if (retType1 != 0 && retType2 != 0)
                                    {
                                        PolyPoints ptRet = new PolyPoints();
                                        listPolyPt.Add(ptRet);
                                        ptRet.PointAry = new Point[3];
                                        ptRet.PointAry[0] = new Point();
                                        ptRet.PointAry[1] = new Point();
                                        ptRet.PointAry[2] = new Point();

                                        // The point on the circle at pt1's start angle is found so
                                        // it can be compared with pt1's two end vertices.
                                        double midx = cx1 + r1 * Math.Cos(seta1);
                                        double midy = cy1 + r1 * Math.Sin(seta1);

                                        // Shows whether pt1's start angle sits nearer vertex i+2
                                        // than vertex i, and chooses which end of ptRet receives
                                        // the start-side point and which the end-side point. Each
                                        // side uses pt1's own vertex for positive types and pt2's
                                        // vertex for negative ones.
                                        if (CADCalc.MtDist(midx, midy, pt1.PointAry[i].X, pt1.PointAry[i].Y) > CADCalc.MtDist(midx, midy, pt1.PointAry[i + 2].X, pt1.PointAry[i + 2].Y))
                                        {
                                            if (retType1 == 1)
                                            {
                                                ptRet.PointAry[0].X = pt1.PointAry[i].X;
                                                ptRet.PointAry[0].Y = pt1.PointAry[i].Y;
                                            }
                                            else
                                            {
                                                ptRet.PointAry[0].X = pt2.PointAry[j].X;
                                                ptRet.PointAry[0].Y = pt2.PointAry[j].Y;
                                            }

                                            if (retType2 == 2)
                                            {
                                                ptRet.PointAry[2].X = pt1.PointAry[i + 2].X;
                                                ptRet.PointAry[2].Y = pt1.PointAry[i + 2].Y;
                                            }
                                            else
                                            {
                                                ptRet.PointAry[2].X = pt2.PointAry[j + 2].X;
                                                ptRet.PointAry[2].Y = pt2.PointAry[j + 2].Y;
                                            }
                                        }
                                        else
                                        {
                                            if (retType1 == 1)
                                            {
                                                ptRet.PointAry[2].X = pt1.PointAry[i].X;
                                                ptRet.PointAry[2].Y = pt1.PointAry[i].Y;
                                            }
                                            else
                                            {
                                                ptRet.PointAry[2].X = pt2.PointAry[j].X;
                                                ptRet.PointAry[2].Y = pt2.PointAry[j].Y;
                                            }

                                            if (retType2 == 2)
                                            {
                                                ptRet.PointAry[0].X = pt1.PointAry[i + 2].X;
                                                ptRet.PointAry[0].Y = pt1.PointAry[i + 2].Y;
                                            }
                                            else
                                            {
                                                ptRet.PointAry[0].X = pt2.PointAry[j + 2].X;
                                                ptRet.PointAry[0].Y = pt2.PointAry[j + 2].Y;
                                            }
                                        }
                                        // retAngle2 is lifted above retAngle1 so their average is
                                        // the angle half way along the overlap; in the example
                                        // above this gives 3π/8.
                                        while (retAngle2 < retAngle1)
                                        {
                                            retAngle2 += 2 * Math.PI;
                                        }
                                        // The middle vertex is flagged as an arc point, so
                                        // MtGetPolyLineSegLength measures this piece as an arc.
                                        ptRet.PointAry[1].Arc = 1;
                                        ptRet.PointAry[1].X = cx1 + r1 * Math.Cos((retAngle2 + retAngle1) / 2);
                                        ptRet.PointAry[1].Y = cy1 + r1 * Math.Sin((retAngle2 + retAngle1) / 2);
                                    }
                                }

                                // Skips the rest of the pt2 arc whether or not it matched.
                                j += 2;
                            }
                        }
                        // Moves pt1 past its arc. The arc needs two more vertices after i; if they
                        // are missing the indexing throws, the catch logs it and 0 is returned.
                        i += 2;
                    }
                }

                // The total is rebuilt from the collected pieces only after both walks finish; any
                // exception before this point leaves 0.
                ret = 0;
                for (int p = 0; p < listPolyPt.Count; p++)
                {
                    // The scan stops at the first null or empty piece rather than skipping it;
                    // pieces added above always have two or three points.
                    if (listPolyPt[p] == null || listPolyPt[p].PointAry.Length == 0)
                    {
                        break;
                    }

                    // Adds every segment length of the piece, so a three-point arc piece adds its
                    // arc length.
                    double[] segLen = CADCalc.MtGetPolyLineSegLength(listPolyPt[p]);
                    for (int i = 0; i < segLen.Length; i++)
                    {
                        ret += segLen[i];
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the partly summed total is returned as it stood.
                Console.WriteLine(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// Uses the same matching rules as getOverlapLineFrom2Poly, but stops at the first
        /// coinciding stretch and returns a position in pt1 instead of a length. A straight match
        /// returns i + 1, the index of the segment's end vertex. An arc match returns the 1-based
        /// count of pt1 segments visited. If pt1 starts with an arc over vertices 0 to 2 and then
        /// runs straight to 3, a match on the arc returns 1 and a match on the straight part
        /// returns 3. Zero means no match or an exception.
        /// </summary>
        private int getCordinateNoOverlapLineFrom2Poly(PolyPoints pt1, PolyPoints pt2)//파라미터는 시계 반대방향의 폴리를 보내준다.
        {
            int index = 0;
            try
            {
                // Counts pt1 segments, straight or arc, up to and including the current one; it is
                // used only for arc matches.
                int idx = 0;
                // Both loops also test index == 0, so the first match ends the whole search.
                for (int i = 0; i < pt1.PointAry.Length - 1 && index == 0;)
                {
                    if (pt1.PointAry[i + 1].Arc == 0)//직선
                    {
                        // idx is counted before pt2 is scanned, so it already includes the current
                        // segment when a match is found.
                        idx++;

                        for (int j = 0; j < pt2.PointAry.Length - 1 && index == 0;)
                        {
                            List<double> listCoordX = new List<double>();
                            List<double> listCoordY = new List<double>();

                            if (pt2.PointAry[j + 1].Arc == 0)//직선
                            {
                                CADCalc.MtFootLineReturn ret1 = CADCalc.MtFootLine(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt1.PointAry[i].X, pt1.PointAry[i].Y);
                                if (ret1.Return != 0)
                                {
                                    if (CADCalc.MtDist(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt1.PointAry[i].X, pt1.PointAry[i].Y) < 0.01
                                        || CADCalc.MtDist(pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt1.PointAry[i].X, pt1.PointAry[i].Y) < 0.01)
                                    {
                                        ret1.Return = 0;
                                    }
                                }

                                if (ret1.Return == 0)
                                {
                                    listCoordX.Add(pt1.PointAry[i].X);
                                    listCoordY.Add(pt1.PointAry[i].Y);
                                }

                                CADCalc.MtFootLineReturn ret2 = CADCalc.MtFootLine(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y);
                                if (ret2.Return != 0)
                                {
                                    if (CADCalc.MtDist(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y) < 0.01
                                        || CADCalc.MtDist(pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y) < 0.01)
                                    {
                                        ret2.Return = 0;
                                    }
                                }
                                if (ret2.Return == 0)
                                {
                                    listCoordX.Add(pt1.PointAry[i + 1].X);
                                    listCoordY.Add(pt1.PointAry[i + 1].Y);
                                }


                                // Same admission and collinearity tests as in
                                // getOverlapLineFrom2Poly; candidates only matter inside this
                                // block.
                                if (CADCalc.MtDist(ret1.X, ret1.Y, pt1.PointAry[i].X, pt1.PointAry[i].Y) < 0.1
                                    && CADCalc.MtDist(ret2.X, ret2.Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y) < 0.1)
                                {
                                    CADCalc.MtFootLineReturn ret3 = CADCalc.MtFootLine(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt2.PointAry[j].X, pt2.PointAry[j].Y);
                                    if (ret3.Return != 0)
                                    {
                                        if (CADCalc.MtDist(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt2.PointAry[j].X, pt2.PointAry[j].Y) < 0.01
                                        || CADCalc.MtDist(pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt2.PointAry[j].X, pt2.PointAry[j].Y) < 0.01)
                                        {
                                            ret3.Return = 0;
                                        }
                                    }
                                    if (ret3.Return == 0)
                                    {
                                        bool isIn = false;
                                        for (int lc = 0; lc < listCoordX.Count; lc++)
                                        {
                                            if (CADCalc.MtDist(listCoordX[lc], listCoordY[lc], pt2.PointAry[j].X, pt2.PointAry[j].Y) < 0.01)
                                            {
                                                isIn = true;
                                                break;
                                            }
                                        }

                                        if (isIn == false)
                                        {
                                            listCoordX.Add(pt2.PointAry[j].X);
                                            listCoordY.Add(pt2.PointAry[j].Y);
                                        }
                                    }

                                    CADCalc.MtFootLineReturn ret4 = CADCalc.MtFootLine(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y);
                                    if (ret4.Return != 0)
                                    {
                                        if (CADCalc.MtDist(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y) < 0.01
                                        || CADCalc.MtDist(pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y) < 0.01)
                                        {
                                            ret4.Return = 0;
                                        }
                                    }
                                    if (ret4.Return == 0)
                                    {
                                        bool isIn = false;
                                        for (int lc = 0; lc < listCoordX.Count; lc++)
                                        {
                                            if (CADCalc.MtDist(listCoordX[lc], listCoordY[lc], pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y) < 0.01)
                                            {
                                                isIn = true;
                                                break;
                                            }
                                        }

                                        if (isIn == false)
                                        {
                                            listCoordX.Add(pt2.PointAry[j + 1].X);
                                            listCoordY.Add(pt2.PointAry[j + 1].Y);
                                        }
                                    }

                                    // Two distinct candidates mean a real shared stretch; the
                                    // segment end index i + 1 is returned. For a match on segment
                                    // 1→2 of an all-straight pt1, index is 2.
                                    if (listCoordX.Count >= 2)
                                    {
                                        index = i + 1;
                                        break;
                                    }
                                }

                                j++;
                            }
                            else//원호
                            {
                                j += 2;
                            }
                        }
                        i++;
                    }
                    else//원호
                    {
                        // An arc counts as one segment here even though it spans three vertices.
                        idx++;
                        for (int j = 0; j < pt2.PointAry.Length - 1 && index == 0;)
                        {
                            Double cx1 = 0, cy1 = 0, r1 = 0, seta1 = 0, seta_end1 = 0;
                            CADCalc.Mt3pArc(pt1.PointAry[i].X, pt1.PointAry[i].Y, pt1.PointAry[i + 1].X, pt1.PointAry[i + 1].Y, pt1.PointAry[i + 2].X, pt1.PointAry[i + 2].Y,
                                            ref cx1, ref cy1, ref r1, ref seta1, ref seta_end1);

                            if (pt2.PointAry[j + 1].Arc == 0)//직선
                            {
                                j++;
                            }
                            else//원호
                            {
                                Double cx2 = 0, cy2 = 0, r2 = 0, seta2 = 0, seta_end2 = 0;
                                CADCalc.Mt3pArc(pt2.PointAry[j].X, pt2.PointAry[j].Y, pt2.PointAry[j + 1].X, pt2.PointAry[j + 1].Y, pt2.PointAry[j + 2].X, pt2.PointAry[j + 2].Y,
                                            ref cx2, ref cy2, ref r2, ref seta2, ref seta_end2);

                                // Same concentric, equal-radius check and angle normalization as
                                // in getOverlapLineFrom2Poly, keeping only the types.
                                if (CADCalc.MtDist(cx1, cy1, cx2, cy2) < 0.01 && Math.Abs(r1 - r2) < 0.01)
                                {
                                    int retType1 = 0;
                                    int retType2 = 0;
                                    double temp1 = 0, temp2 = 0, temp3 = 0, temp4 = 0;

                                    temp1 = seta1;
                                    temp2 = seta_end1;
                                    temp3 = seta2;
                                    temp4 = seta_end2;
                                    while (temp1 > temp2)
                                    {
                                        temp2 = temp2 + 2 * Math.PI;
                                    }
                                    while (temp1 > temp3)
                                    {
                                        temp3 = temp3 + 2 * Math.PI;
                                    }
                                    while (temp1 > temp4)
                                    {
                                        temp4 = temp4 + 2 * Math.PI;
                                    }
                                    if (temp3 >= temp1 - 0.001 && temp3 <= temp2 + 0.001)
                                    {
                                        retType1 = -1;
                                    }
                                    if (temp4 >= temp1 - 0.001 && temp4 <= temp2 + 0.001)
                                    {
                                        retType2 = -2;
                                    }

                                    temp1 = seta1;
                                    temp2 = seta_end1;
                                    temp3 = seta2;
                                    temp4 = seta_end2;
                                    while (temp3 > temp4)
                                    {
                                        temp4 = temp4 + 2 * Math.PI;
                                    }
                                    while (temp3 > temp1)
                                    {
                                        temp1 = temp1 + 2 * Math.PI;
                                    }
                                    while (temp3 > temp2)
                                    {
                                        temp2 = temp2 + 2 * Math.PI;
                                    }
                                    if (temp1 >= temp3 - 0.001 && temp1 <= temp4 + 0.001)
                                    {
                                        retType1 = 1;
                                    }
                                    if (temp2 >= temp3 - 0.001 && temp2 <= temp4 + 0.001)
                                    {
                                        retType2 = 2;
                                    }

                                    // Start and end both found: the 1-based segment count is
                                    // recorded, and break leaves the pt2 walk before j advances.
                                    if (retType1 != 0 && retType2 != 0)
                                    {
                                        index = idx;
                                        break;
                                    }
                                }

                                j += 2;
                            }
                        }
                        i += 2;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and whatever index holds is returned, 0 unless a match
                // was already recorded.
                Console.WriteLine(ex.Message);
            }

            // Callers must treat 0 as not found; the two match kinds return numbers on different
            // scales.
            return index;
        }
    }
}
