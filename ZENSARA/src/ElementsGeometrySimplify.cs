/*
 * Simplifies member geometry with three independent routines that share no state and touch only
 * their arguments. One merges two extruded outlines lying in a common axis-aligned plane and
 * writes the merged outline back into the first solid. Another reduces a member's face polylines
 * to a centre line with length, width and height. The third collapses an outline and its extrusion
 * into a flat closed four-corner outline at the lowest Z. Planar work is done in two coordinates,
 * with CADCalc supplying the point-to-line and distance calculations, and the nested classes are
 * plain property holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using AxCADBuilderLib;

namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// Returns true when the two solids count as combined. Either a vertex of Solid2 already
        /// lies on an edge of Solid1, which leaves Solid1 untouched, or the outlines are spliced at
        /// a matching edge pair and Solid1.CordinatesPoly.PointAry is replaced by the joined
        /// outline. Solid2 is never modified. Every rejected case, including outlines of two points
        /// or fewer, differing directions, or a direction not along +X, +Y or +Z, falls through to
        /// false.
        /// </summary>
        private bool SolidCombine(SweptSolid Solid1, SweptSolid Solid2)
        {
            bool ret = false;

            // A missing outline on either solid leaves nothing to merge, so goto exitProc returns
            // false.
            if (Solid1.CordinatesPoly == null || Solid2.CordinatesPoly == null) {
                goto exitProc;
            }

            // Counts include the closing point: the splice below skips each outline's last point,
            // so outlines are expected to repeat their first point at the end.
            int s1Cnt = Solid1.CordinatesPoly.PointAry.Count();
            int s2Cnt = Solid2.CordinatesPoly.PointAry.Count();

            //ポリライン同士
            if (s1Cnt > 2 && s2Cnt > 2)
            {
                //方向一致
                if ((Math.Abs(Solid1.ExtrudedDirection.DirX - Solid2.ExtrudedDirection.DirX) <= 0.1) && (Math.Abs(Solid1.ExtrudedDirection.DirY - Solid2.ExtrudedDirection.DirY) <= 0.1) && (Math.Abs(Solid1.ExtrudedDirection.DirZ - Solid2.ExtrudedDirection.DirZ) <= 0.1))
                {
                    // Each direction component has already matched within 0.1. vReturn picks the
                    // extrusion axis only when Solid1's direction is a positive unit vector on it,
                    // e.g. (0, 0, 1) gives 3, while (0, 0, -1) or a slanted direction leaves 0 and
                    // the method returns false. When several tests pass, the later one wins.
                    int vReturn = 0;// 0:Error 1:X 2:Y 3:Z
                    if (Math.Abs(Solid1.ExtrudedDirection.DirX - 1) < 0.0001) {vReturn = 1;}
                    if (Math.Abs(Solid1.ExtrudedDirection.DirY - 1) < 0.0001) { vReturn = 2; }
                    if (Math.Abs(Solid1.ExtrudedDirection.DirZ - 1) < 0.0001) { vReturn = 3; }
                    //ライン3軸が同一座標
                    if (vReturn != 0)
                    {
                        // Every point of Solid1 must share point 0's coordinate on the extrusion
                        // axis to within 0.0001, so the outline lies in a plane square to that
                        // axis; one stray point aborts with false.
                        for (int i = 1; i < s1Cnt; i++)
                        {
                            if (1 == vReturn)
                            {
                                if (Math.Abs(Solid1.CordinatesPoly.PointAry[0].X - Solid1.CordinatesPoly.PointAry[i].X) > 0.0001) { goto exitProc; }
                            }
                            else if (2 == vReturn)
                            {
                                if (Math.Abs(Solid1.CordinatesPoly.PointAry[0].Y - Solid1.CordinatesPoly.PointAry[i].Y) > 0.0001) { goto exitProc; }
                            }
                            else if (3 == vReturn)
                            {
                                if (Math.Abs(Solid1.CordinatesPoly.PointAry[0].Z - Solid1.CordinatesPoly.PointAry[i].Z) > 0.0001) { goto exitProc; }
                            }
                        }
                        // Same planarity test for Solid2.
                        for (int i = 1; i < s2Cnt; i++)
                        {
                            if (1 == vReturn)
                            {
                                if (Math.Abs(Solid2.CordinatesPoly.PointAry[0].X - Solid2.CordinatesPoly.PointAry[i].X) > 0.0001) { goto exitProc; }
                            }
                            else if (2 == vReturn)
                            {
                                if (Math.Abs(Solid2.CordinatesPoly.PointAry[0].Y - Solid2.CordinatesPoly.PointAry[i].Y) > 0.0001) { goto exitProc; }
                            }
                            else if (3 == vReturn)
                            {
                                if (Math.Abs(Solid2.CordinatesPoly.PointAry[0].Z - Solid2.CordinatesPoly.PointAry[i].Z) > 0.0001) { goto exitProc; }
                            }
                        }

                        // b1 stays true only when both outlines lie in the same plane, e.g. both
                        // at Z = 3.0 for a Z extrusion; parallel outlines at different heights are
                        // not merged.
                        bool b1 = true;

                        if (1 == vReturn)
                        {
                            if (Math.Abs(Solid1.CordinatesPoly.PointAry[0].X - Solid2.CordinatesPoly.PointAry[0].X) > 0.0001) { b1 = false; }
                        }
                        else if (2 == vReturn)
                        {
                            if (Math.Abs(Solid1.CordinatesPoly.PointAry[0].Y - Solid2.CordinatesPoly.PointAry[0].Y) > 0.0001) { b1 = false; }
                        }
                        else if (3 == vReturn)
                        {
                            if (Math.Abs(Solid1.CordinatesPoly.PointAry[0].Z - Solid2.CordinatesPoly.PointAry[0].Z) > 0.0001) { b1 = false; }
                        }
                        if (b1)
                        {
                            // sBase keeps the shared plane coordinate so the merged 2D outline can
                            // be lifted back into 3D at the end. Each outline is split into two
                            // parallel arrays of its in-plane coordinates: (Y, Z) for an X
                            // extrusion, (X, Z) for Y, and (X, Y) for Z.
                            double sBase = 0;
                            double[] s1Axis1 = new double[s1Cnt];
                            double[] s1Axis2 = new double[s1Cnt];
                            double[] s2Axis1 = new double[s2Cnt];
                            double[] s2Axis2 = new double[s2Cnt];

                            if (1 == vReturn)
                            {
                                sBase = Solid1.CordinatesPoly.PointAry[0].X;
                                for (int i = 0; i < s1Cnt; i++)
                                {
                                    s1Axis1[i] = Solid1.CordinatesPoly.PointAry[i].Y;
                                    s1Axis2[i] = Solid1.CordinatesPoly.PointAry[i].Z;
                                }
                            }
                            else if (2 == vReturn)
                            {
                                sBase = Solid1.CordinatesPoly.PointAry[0].Y;
                                for (int i = 0; i < s1Cnt; i++)
                                {
                                    s1Axis1[i] = Solid1.CordinatesPoly.PointAry[i].X;
                                    s1Axis2[i] = Solid1.CordinatesPoly.PointAry[i].Z;
                                }
                            }
                            else if (3 == vReturn)
                            {
                                sBase = Solid1.CordinatesPoly.PointAry[0].Z;
                                for (int i = 0; i < s1Cnt; i++)
                                {
                                    s1Axis1[i] = Solid1.CordinatesPoly.PointAry[i].X;
                                    s1Axis2[i] = Solid1.CordinatesPoly.PointAry[i].Y;
                                }
                            }

                            // Solid2 is projected onto the same pair of axes, so both outlines are
                            // compared in one 2D frame.
                            if (1 == vReturn)
                            {
                                for (int i = 0; i < s2Cnt; i++)
                                {
                                    s2Axis1[i] = Solid2.CordinatesPoly.PointAry[i].Y;
                                    s2Axis2[i] = Solid2.CordinatesPoly.PointAry[i].Z;
                                }
                            }
                            else if (2 == vReturn)
                            {
                                for (int i = 0; i < s2Cnt; i++)
                                {
                                    s2Axis1[i] = Solid2.CordinatesPoly.PointAry[i].X;
                                    s2Axis2[i] = Solid2.CordinatesPoly.PointAry[i].Z;
                                }
                            }
                            else if (3 == vReturn)
                            {
                                for (int i = 0; i < s2Cnt; i++)
                                {
                                    s2Axis1[i] = Solid2.CordinatesPoly.PointAry[i].X;
                                    s2Axis2[i] = Solid2.CordinatesPoly.PointAry[i].Y;
                                }
                            }

                            //線が重なる場合、合成と判定
                            for (int i = 0; i < s1Cnt - 1; i++)
                            {
                                for (int j = 0; j < s2Cnt; j++)
                                {
                                    // Tests every vertex j of Solid2 against every edge i of
                                    // Solid1. A hit needs the MtDist between the vertex and the
                                    // point MtFootLine returns to be under 0.1, and the call's
                                    // Return to be 0. The method then returns true at once without
                                    // rebuilding anything.
                                    CADCalc.MtFootLineReturn ret2 = CADCalc.MtFootLine(s1Axis1[i + 1], s1Axis2[i + 1],
                                                                                       s1Axis1[i], s1Axis2[i],
                                                                                       s2Axis1[j], s2Axis2[j]);
                                    double dist = CADCalc.MtDist(s2Axis1[j], s2Axis2[j], ret2.X, ret2.Y);
                                    if (dist < 0.1 && ret2.Return == 0)
                                    {
                                        ret = true;
                                        goto exitProc;
                                    }
                                }
                            }

                            //ポリラインの向きを揃えた後、1本の線に再形成して合成
                            if (!CADCalc.IsRightRotate(s1Axis1, s1Axis2))
                            {
                                // Reversing the point order when IsRightRotate reports false gives
                                // both outlines the winding it accepts, so the splice below walks
                                // them in the same rotational sense.
                                double[] s1Axis1W = new double[s1Cnt];
                                double[] s1Axis2W = new double[s1Cnt];
                                for (int i = 0; i < s1Cnt; i++)
                                {
                                    s1Axis1W[i] = s1Axis1[s1Cnt - i - 1];
                                    s1Axis2W[i] = s1Axis2[s1Cnt - i - 1];
                                }
                                s1Axis1 = s1Axis1W;
                                s1Axis2 = s1Axis2W;
                            }

                            // Same reorientation for Solid2.
                            if (!CADCalc.IsRightRotate(s2Axis1, s2Axis2))
                            {
                                double[] s2Axis1W = new double[s2Cnt];
                                double[] s2Axis2W = new double[s2Cnt];
                                for (int i = 0; i < s2Cnt; i++)
                                {
                                    s2Axis1W[i] = s2Axis1[s2Cnt - i - 1];
                                    s2Axis2W[i] = s2Axis2[s2Cnt - i - 1];
                                }
                                s2Axis1 = s2Axis1W;
                                s2Axis2 = s2Axis2W;
                            }

                            // link1 and link2 will hold the Solid1 and Solid2 edge indices to
                            // splice at, with -1 meaning no pair was found; linkDist is the score
                            // of the best pair so far.
                            int link1 = -1;
                            int link2 = -1;
                            double linkDist = 0;

                            for (int i = 0; i < s1Cnt - 1; i++)
                            {
                                for (int j = 0; j < s2Cnt - 1; j++)
                                {
                                    // For edge i of Solid1 and edge j of Solid2, ret2 is the
                                    // MtFootLine result for Solid2's point j + 1 and ret3 the
                                    // result for its point j. dist1 runs from edge i's start to
                                    // ret2's point and dist2 from edge i's end to ret3's point.
                                    // The pair is accepted when these differ by less than 0.1, a
                                    // crosswise check that pairs Solid1's start with Solid2's end
                                    // and vice versa.
                                    CADCalc.MtFootLineReturn ret2  = CADCalc.MtFootLine(s1Axis1[i + 1], s1Axis2[i + 1],
                                                                                        s1Axis1[i], s1Axis2[i],
                                                                                        s2Axis1[j + 1], s2Axis2[j + 1]);
                                    CADCalc.MtFootLineReturn ret3  = CADCalc.MtFootLine(s1Axis1[i + 1], s1Axis2[i + 1],
                                                                                        s1Axis1[i], s1Axis2[i],
                                                                                        s2Axis1[j], s2Axis2[j]);

                                    double dist1 = CADCalc.MtDist(s1Axis1[i], s1Axis2[i], ret2.X, ret2.Y);
                                    double dist2 = CADCalc.MtDist(s1Axis1[i + 1], s1Axis2[i + 1], ret3.X, ret3.Y);

                                    if (Math.Abs(dist1 - dist2) < 0.1)
                                    {
                                        // Among accepted pairs, the one whose Solid2 point j + 1
                                        // lies closest to Solid1's point i wins. The first
                                        // accepted pair is always taken, because link1 is still
                                        // -1.
                                        dist1 = CADCalc.MtDist(s1Axis1[i], s1Axis2[i], s2Axis1[j + 1], s2Axis2[j + 1]);
                                        if ((link1 >= 0 && linkDist > dist1) || (link1 == -1))
                                        {
                                            link1 = i;
                                            link2 = j;
                                            linkDist = dist1;
                                        }
                                    }
                                }
                            }

                            if (link1 >= 0)
                            {
                                List<double> Axis1Ary = new List<double>();
                                List<double> Axis2Ary = new List<double>();

                                // Walks Solid1 from the point after link1 and collects s1Cnt - 1
                                // points, wrapping at index s1Cnt - 1 so the repeated closing
                                // point is skipped; e.g. s1Cnt = 5 and link1 = 2 visit indices 3,
                                // 0, 1, 2. Solid2 follows the same way from link2 + 1, so the list
                                // runs round Solid1 and then continues round Solid2.
                                int w1 = link1 + 1;
                                for (int j = 0; j < s1Cnt - 1; j++)
                                {
                                    if (w1 >= s1Cnt - 1)
                                    {
                                        w1 = 0;
                                    }
                                    Axis1Ary.Add(s1Axis1[w1]);
                                    Axis2Ary.Add(s1Axis2[w1]);
                                    w1 += 1;
                                }

                                w1 = link2 + 1;
                                for (int j = 0; j < s2Cnt - 1; j++)
                                {
                                    if (w1 >= s2Cnt - 1)
                                    {
                                        w1 = 0;
                                    }
                                    Axis1Ary.Add(s2Axis1[w1]);
                                    Axis2Ary.Add(s2Axis2[w1]);
                                    w1 += 1;
                                }

                                // pAry rotates the joined list by one and closes it. With w2 = 8,
                                // pAry[0..6] take list items 1..7, pAry[7] takes item 0 and
                                // pAry[8] repeats pAry[0], giving w2 + 1 points. Only X and Y are
                                // set, so the outline is still in the 2D frame.
                                int w2 = Axis1Ary.Count();
                                Point[] pAry = new Point[w2 + 1];
                                for (int i = 0; i < w2 - 1; i++)
                                {
                                    pAry[i] = new Point();
                                    pAry[i].X = Axis1Ary[i + 1];
                                    pAry[i].Y = Axis2Ary[i + 1];
                                }
                                pAry[w2 - 1] = new Point();
                                pAry[w2 - 1].X = Axis1Ary[0];
                                pAry[w2 - 1].Y = Axis2Ary[0];
                                pAry[w2] = new Point();
                                pAry[w2].X = pAry[0].X;
                                pAry[w2].Y = pAry[0].Y;

                                // The length of the final outline comes from PolyOptimize's
                                // result, not from pAry.
                                Point[] pAry2 = PolyOptimize(pAry);

                                Point[] pAry3 = new Point[pAry2.Count()];

                                // sBase is written back on the extrusion axis, so every output
                                // point lies in the original shared plane.
                                if (1 == vReturn)
                                {
                                    for (int i = 0; i < pAry2.Count(); i++)
                                    {
                                        pAry3[i] = new Point();
                                        pAry3[i].X = sBase;
                                        pAry3[i].Y = pAry2[i].X;
                                        pAry3[i].Z = pAry2[i].Y;
                                    }
                                }
                                else if (2 == vReturn)
                                {
                                    for (int i = 0; i < pAry2.Count(); i++)
                                    {
                                        pAry3[i] = new Point();
                                        pAry3[i].X = pAry2[i].X;
                                        pAry3[i].Y = sBase;
                                        pAry3[i].Z = pAry2[i].Y;
                                    }
                                }
                                else if (3 == vReturn)
                                {
                                    for (int i = 0; i < pAry2.Count(); i++)
                                    {
                                        pAry3[i] = new Point();
                                        pAry3[i].X = pAry2[i].X;
                                        pAry3[i].Y = pAry2[i].Y;
                                        pAry3[i].Z = sBase;
                                    }
                                }

                                // Only Solid1's outline is replaced; Solid2 is left unchanged.
                                Solid1.CordinatesPoly.PointAry = pAry3;

                                ret = true;

                            }
                        }
                    }
                }
            }
            //鉄骨など、箱以外は何もしない
            exitProc:
            return ret;
        }

        /// <summary>
        /// Derives a member's centre line and sizes from its face polylines, working in plan (X, Y)
        /// and using Z only for the vertical extent. Returns false and leaves every ref value
        /// untouched when no polyline edge has any X or Y length, which includes having no faces.
        /// On success, Point1 and Point2 are set at the lowest Z, dSizeL is the spacing of the end
        /// points, dSizeW the largest offset of any vertex from the reference line, and dSizeH the
        /// Z span.
        /// </summary>
        private bool GetFigLineFromFaces(
            int cordinatsType,
            Faces DataFacese,
            ref Point Point1,
            ref Point Point2,
            ref double dSizeL,
            ref double dSizeW,
            ref double dSizeH) {

            bool ret = false;

            // Holds the chosen reference edge as x1, y1, x2, y2.
            double[] maxLinePoints = new double[4];
            double maxDist = 0;

            for (int fromCnt = 0; fromCnt < DataFacese.PolyPointsAry.Count(); fromCnt++)
            {
                for (int i = 0; i < DataFacese.PolyPointsAry[fromCnt].PointAry.Count() - 1; i++)
                {
                    // Edge length is scored as |dx| + |dy|, so an edge from (0, 0) to (3, 4)
                    // scores 7 rather than 5. Only a strictly longer score replaces the current
                    // edge, so the first of several equal edges is kept.
                    double dist = Math.Abs(DataFacese.PolyPointsAry[fromCnt].PointAry[i].X - DataFacese.PolyPointsAry[fromCnt].PointAry[i + 1].X) + Math.Abs(DataFacese.PolyPointsAry[fromCnt].PointAry[i].Y - DataFacese.PolyPointsAry[fromCnt].PointAry[i + 1].Y);

                    if (dist > maxDist)
                    {
                        maxLinePoints[0] = DataFacese.PolyPointsAry[fromCnt].PointAry[i].X;
                        maxLinePoints[1] = DataFacese.PolyPointsAry[fromCnt].PointAry[i].Y;
                        maxLinePoints[2] = DataFacese.PolyPointsAry[fromCnt].PointAry[i + 1].X;
                        maxLinePoints[3] = DataFacese.PolyPointsAry[fromCnt].PointAry[i + 1].Y;
                        //一番長い対角線を求める（X座標・Y座標のみで検索・Z座標は不特定）
                        maxDist = dist;
                        ret = true;
                    }
                }
            }

            if (ret)
            {
                // hosei starts at -1 so the first vertex always sets the width. DistXAry and
                // DistYAry collect, for every vertex, the point MtFootLine returns for it against
                // the reference edge's line.
                double hosei = -1;
                double l = -1;
                double holyX = 0;
                double holyY = 0;
                double posZ1 = 0;
                double posZ2 = 0;
                List<double> DistXAry = new List<double>();
                List<double> DistYAry = new List<double>();

                for (int fromCnt = 0; fromCnt < DataFacese.PolyPointsAry.Count(); fromCnt++)
                {
                    for (int i = 0; i < DataFacese.PolyPointsAry[fromCnt].PointAry.Count(); i++)
                    {
                        CADCalc.MtFootLineReturn ret2 = CADCalc.MtFootLine(
                                        maxLinePoints[0],
                                        maxLinePoints[1],
                                        maxLinePoints[2],
                                        maxLinePoints[3],
                                        DataFacese.PolyPointsAry[fromCnt].PointAry[i].X,
                                        DataFacese.PolyPointsAry[fromCnt].PointAry[i].Y);

                        double dist = CADCalc.MtDist(DataFacese.PolyPointsAry[fromCnt].PointAry[i].X,
                                                     DataFacese.PolyPointsAry[fromCnt].PointAry[i].Y,
                                                     ret2.X, ret2.Y);

                        DistXAry.Add(ret2.X);
                        DistYAry.Add(ret2.Y);

                        // The vertex farthest from the line sets the width. holyX and holyY become
                        // the unit vector from its returned point towards it, e.g. an offset of
                        // (0, 2) at distance 2 gives (0, 1); a vertex on the line leaves the raw
                        // zero vector.
                        if (dist > hosei)
                        {
                            hosei = dist;
                            holyX = DataFacese.PolyPointsAry[fromCnt].PointAry[i].X - ret2.X;
                            holyY = DataFacese.PolyPointsAry[fromCnt].PointAry[i].Y - ret2.Y;

                            if(dist > double.Epsilon)
                            {
                                holyX = holyX / dist;
                                holyY = holyY / dist;
                            }
                        }
                        // posZ1 and posZ2 track the lowest and highest Z over all vertices, seeded
                        // from the very first vertex.
                        if (fromCnt == 0 && i == 0)
                        {
                            posZ1 = DataFacese.PolyPointsAry[fromCnt].PointAry[i].Z;
                            posZ2 = DataFacese.PolyPointsAry[fromCnt].PointAry[i].Z;
                        }
                        else
                        {
                            if (posZ1 > DataFacese.PolyPointsAry[fromCnt].PointAry[i].Z)
                            {
                                posZ1 = DataFacese.PolyPointsAry[fromCnt].PointAry[i].Z;
                            }
                            if (posZ2 < DataFacese.PolyPointsAry[fromCnt].PointAry[i].Z)
                            {
                                posZ2 = DataFacese.PolyPointsAry[fromCnt].PointAry[i].Z;
                            }
                        }
                    }
                }

                int dsCnt = DistXAry.Count();

                // dsCnt is positive whenever ret is true, because the first loop found an edge, so
                // at least two points were collected. The guard keeps the reads of entries 0 and
                // dsCnt - 1 in range.
                if (dsCnt > 0) {
                    double DistXMin = DistXAry[0];
                    double DistXMax = DistXAry[0];
                    double DistYMin = DistYAry[0];
                    double DistYMax = DistYAry[0];

                    for (int i = 0; i < DistXAry.Count(); i++)
                    {
                        if (DistXMin > DistXAry[i]) { DistXMin = DistXAry[i]; }
                        if (DistXMax < DistXAry[i]) { DistXMax = DistXAry[i]; }
                        if (DistYMin > DistYAry[i]) { DistYMin = DistYAry[i]; }
                        if (DistYMax < DistYAry[i]) { DistYMax = DistYAry[i]; }
                    }

                    // The returned points are sorted along whichever axis they spread over more,
                    // with ties sorting by Y, so the first and last entries are the member's two
                    // ends. The exchange sort swaps X and Y together to keep pairs intact, and its
                    // cost is quadratic in the vertex count.
                    if (DistXMax - DistXMin > DistYMax - DistYMin)
                    {
                        for (int i = 0; i < dsCnt - 1; i++)
                        {
                            for (int j = i + 1; j < dsCnt; j++)
                            {
                                if (DistXAry[i] > DistXAry[j])
                                {
                                    double w1 = DistXAry[i];
                                    DistXAry[i] = DistXAry[j];
                                    DistXAry[j] = w1;

                                    w1 = DistYAry[i];
                                    DistYAry[i] = DistYAry[j];
                                    DistYAry[j] = w1;
                                }
                            }
                        }
                    } else {
                        for (int i = 0; i < dsCnt - 1; i++)
                        {
                            for (int j = i + 1; j < dsCnt; j++) {
                                if (DistYAry[i] > DistYAry[j])
                                {
                                    double w1 = DistXAry[i];
                                    DistXAry[i] = DistXAry[j];
                                    DistXAry[j] = w1;

                                    w1 = DistYAry[i];
                                    DistYAry[i] = DistYAry[j];
                                    DistYAry[j] = w1;
                                }
                            }
                        }
                    }
                    // Worked case: returned points running from (0, 0) to (10, 0), with the
                    // farthest vertex 2 away in direction (0, 1), give L = 10, W = 2, Point1 = (0,
                    // 1) and Point2 = (10, 1). Shifting both ends by half the width puts the line
                    // midway across the member.
                    l = CADCalc.MtDist(DistXAry[0], DistYAry[0], DistXAry[dsCnt - 1], DistYAry[dsCnt - 1]);

                    Point1.X = DistXAry[0] + (holyX * hosei / 2);
                    Point1.Y = DistYAry[0] + (holyY * hosei / 2);
                    Point1.Z = posZ1;

                    Point2.X = DistXAry[dsCnt - 1] + (holyX * hosei / 2);
                    Point2.Y = DistYAry[dsCnt - 1] + (holyY * hosei / 2);
                    Point2.Z = posZ1;

                    dSizeL = l;
                    dSizeW = hosei;
                    // Height is the Z span, e.g. vertices between Z 0 and 3 give 3.
                    dSizeH = posZ2 - posZ1;
                }
            }
            return ret;
        }

        /// <summary>
        /// Replaces an outline and its extrusion with a flat closed outline at the lowest Z. The
        /// outline's two extreme points along its wider plan span form one side, and the same two
        /// points moved by ExtDir times dDepth in X and Y form the other. dNewDepth receives the
        /// outline's Z span, so the former vertical extent becomes the new depth. An empty PointAry
        /// returns a new PolyPoints whose PointAry is not set here and leaves dNewDepth unchanged.
        /// </summary>
        private PolyPoints ConvertXYPolys(PolyPoints Points, Direction ExtDir, double dDepth, ref double dNewDepth)
        {
            PolyPoints polygon = new PolyPoints();

            if (Points.PointAry.Length > 0)
            {
                // Indices of the extreme points. The strict comparisons keep the first point found
                // when several share an extreme value.
                int minXPoint = 0;
                int maxXPoint = 0;
                int minYPoint = 0;
                int maxYPoint = 0;
                double minZpPosition = Points.PointAry[0].Z;
                double maxZpPosition = Points.PointAry[0].Z;

                //XYZ座標の最大最小を求める
                for (int i = 1; i < Points.PointAry.Length; i++)
                {
                    if (Points.PointAry[minXPoint].X > Points.PointAry[i].X)
                    {
                        minXPoint = i;
                    }
                    if (Points.PointAry[maxXPoint].X < Points.PointAry[i].X)
                    {
                        maxXPoint = i;
                    }
                    if (Points.PointAry[minYPoint].Y > Points.PointAry[i].Y)
                    {
                        minYPoint = i;
                    }
                    if (Points.PointAry[maxYPoint].Y < Points.PointAry[i].Y)
                    {
                        maxYPoint = i;
                    }
                    if (minZpPosition > Points.PointAry[i].Z)
                    {
                        minZpPosition = Points.PointAry[i].Z;
                    }
                    if (maxZpPosition < Points.PointAry[i].Z)
                    {
                        maxZpPosition = Points.PointAry[i].Z;
                    }
                }

                int XYip1 = 0;
                int XYip2 = 0;

                double dDX = Points.PointAry[maxXPoint].X - Points.PointAry[minXPoint].X;
                double dDY = Points.PointAry[maxYPoint].Y - Points.PointAry[minYPoint].Y;

                // The pair with the larger spread is used, and equal spreads choose the Y
                // extremes. Example: X extremes (0, 0) and (6, 2) with a Y span of 2, ExtDir (0,
                // 1, 0) and dDepth 3 give (0, 0), (0, 3), (6, 5), (6, 2) and back to (0, 0).
                if (dDX > dDY)
                {
                    XYip1 = minXPoint;
                    XYip2 = maxXPoint;
                }
                else
                {
                    XYip1 = minYPoint;
                    XYip2 = maxYPoint;
                }

                // ExtDir.DirZ is ignored. All five points sit at minZpPosition, and the fifth
                // repeats the first to close the outline.
                polygon.PointAry = new Point[5];
                polygon.PointAry[0] = new Point();
                polygon.PointAry[0].X = Points.PointAry[XYip1].X;
                polygon.PointAry[0].Y = Points.PointAry[XYip1].Y;
                polygon.PointAry[0].Z = minZpPosition;
                polygon.PointAry[1] = new Point();
                polygon.PointAry[1].X = Points.PointAry[XYip1].X + (ExtDir.DirX * dDepth);
                polygon.PointAry[1].Y = Points.PointAry[XYip1].Y + (ExtDir.DirY * dDepth);
                polygon.PointAry[1].Z = minZpPosition;
                polygon.PointAry[2] = new Point();
                polygon.PointAry[2].X = Points.PointAry[XYip2].X + (ExtDir.DirX * dDepth);
                polygon.PointAry[2].Y = Points.PointAry[XYip2].Y + (ExtDir.DirY * dDepth);
                polygon.PointAry[2].Z = minZpPosition;
                polygon.PointAry[3] = new Point();
                polygon.PointAry[3].X = Points.PointAry[XYip2].X;
                polygon.PointAry[3].Y = Points.PointAry[XYip2].Y;
                polygon.PointAry[3].Z = minZpPosition;
                polygon.PointAry[4] = new Point();
                polygon.PointAry[4].X = Points.PointAry[XYip1].X;
                polygon.PointAry[4].Y = Points.PointAry[XYip1].Y;
                polygon.PointAry[4].Z = minZpPosition;
                dNewDepth = maxZpPosition - minZpPosition;
            }
            return polygon;
        }
        /// <summary>
        /// Holds a member's descriptive strings. The constructor turns every null argument into an
        /// empty string, so these values start non-null, but the setters store whatever they are
        /// given, null included. ID is not set by the constructor and stays null until assigned.
        /// </summary>
        protected class buzaiData
        {
            private string _id;
            private string _name1 = "";
            private string _name2 = "";
            private string _standard1 = "";
            private string _standard2 = "";
            private string _unit = "";
            private string _itemName = "";
            private string _particularsName = "";

            public buzaiData(string name1, string name2, string standard1, string standard2, string unit, string itemName, string particularsName)
            {
                if (name1 != null)
                {
                    _name1 = name1;
                }
                else
                {
                    _name1 = "";
                }

                if (name2 != null)
                {
                    _name2 = name2;
                }
                else
                {
                    _name2 = "";
                }

                if (standard1 != null)
                {
                    _standard1 = standard1;
                }
                else
                {
                    _standard1 = "";
                }

                if(standard2 != null)
                {
                    _standard2 = standard2;
                }
                else
                {
                    _standard2 = "";
                }

                if (unit != null)
                {
                    _unit = unit;
                }
                else
                {
                    _unit = "";
                }

                if (itemName != null)
                {
                    _itemName = itemName;
                }
                else
                {
                    _itemName = "";
                }

                if (particularsName != null)
                {
                    _particularsName = particularsName;
                }
                else
                {
                    _particularsName = "";
                }
            }

            public string Name1 { get => _name1; set => _name1 = value; }
            public string Name2 { get => _name2; set => _name2 = value; }
            public string Standard1 { get => _standard1; set => _standard1 = value; }
            public string Standard2 { get => _standard2; set => _standard2 = value; }
            public string Unit { get => _unit; set => _unit = value; }
            public string ItemName { get => _itemName; set => _itemName = value; }
            public string ParticularsName { get => _particularsName; set => _particularsName = value; }
            public string ID { get => _id; set => _id = value; }
        }

        /// <summary>
        /// Result holder with no logic; its fields stay at 0 and null until the properties are set.
        /// </summary>
        private class retGetAreaSizeSpaceWallOverlapPoly
        {
            double _overlapPolyAreaSize; //スペースと壁が重複している領域の面積
            double _wallCordinatesPolySize; //壁のコーディネーションがポリラインだった場合の、ポリラインの長さ
            PolyPoints _overlapPoly; //スペースと壁が重複している領域

            public double OverlapPolyAreaSize { get => _overlapPolyAreaSize; set => _overlapPolyAreaSize = value; }
            public double WallCordinatesPolySize { get => _wallCordinatesPolySize; set => _wallCordinatesPolySize = value; }
            public PolyPoints OverLapPoly { get => _overlapPoly; set => _overlapPoly = value; }
        }
        /// <summary>
        /// Extends ifcCordinates with a radius; nothing here sets or checks it.
        /// </summary>
        protected class ifcUseCordinates : ifcCordinates
        {
            double _radius;

            public double Radius { get => _radius; set => _radius = value; }
        }


        /// <summary>
        /// Adds no members to ifcCordinates.
        /// </summary>
        protected class IfcUseData : ifcCordinates
        {

        }

        /// <summary>
        /// Pairs a beam with a PointDir placement; both are null until assigned.
        /// </summary>
        protected class IfcUseBeam
        {
            private Beam _beam;
            private PointDir _pointDir;

            public Beam Beam { get => _beam; set => _beam = value; }
            public PointDir PointDir { get => _pointDir; set => _pointDir = value; }
        }

        /// <summary>
        /// Same pairing for walls.
        /// </summary>
        protected class IfcUseWall
        {
            private Wall _wall;
            private PointDir _pointDir;

            public Wall Wall { get => _wall; set => _wall = value; }
            public PointDir PointDir { get => _pointDir; set => _pointDir = value; }
        }
        /// <summary>
        /// Same pairing for slabs.
        /// </summary>
        protected class IfcUseSlab
        {
            private Slab _slab;
            private PointDir _pointDir;

            public Slab Slab { get => _slab; set => _slab = value; }
            public PointDir PointDir { get => _pointDir; set => _pointDir = value; }
        }
    }
}
