/*
 * Merges a storey's floor outline polygons into one envelope, strips repeated and collinear points
 * from it, picks the slabs and walls that overlap a covering's boundary, decides whether a wall
 * entity is a partition, and formats one ceiling boundary CSV row. GetOutlinePoly drives the
 * merge. It keeps the flat polygons in the lower half of the Z range and seeds the outline with
 * the largest one. It then repeatedly asks IsConnectPoly whether another polygon shares an edge
 * with the outline, hands both to the CAD control's boolean polyline call, and finally cleans the
 * result with GetUniquePointAry. All geometry goes through the shared _cadBuilder control and
 * CADCalc. Every method except GetUniquePointAry and IsPertition catches exceptions, writes the
 * message to the console and returns whatever result it holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// 点列の座標が一致するかのチェックをする。
        /// </summary>
        /// <param name="pointAry1"></param>
        /// <param name="pointAry2"></param>
        /// <returns></returns>
        private bool IsConnectPoly(Point[] pointAry1, Point[] pointAry2)
        {
            // Becomes true as soon as one edge of pointAry1 and one edge of pointAry2 share at
            // least two distinct contact points. It stays false when no pair does, when pointAry1
            // has fewer than two points, or when an exception is caught before a match.
            bool bRet = false;
            try
            {
                // pointAry1 is walked as an explicitly closed chain: only the consecutive pairs i
                // and i+1 are tested. Its last point must therefore repeat its first for the
                // closing edge to count, which is why GetOutlinePoly stores the outline with a
                // repeated end point.
                for (int i = 0; i < pointAry1.Length - 1; i++)
                {
                    // The inner break below leaves only the j loop, so this check is what stops
                    // the outer loop once a match is found.
                    if(bRet == true)
                    {
                        break;
                    }
                    for (int j = 0; j < pointAry2.Length; j++)
                    {
                        // Contacts are counted separately for each edge pair, so they restart at
                        // zero for every j. Six slots are enough because at most six probes are
                        // made per pair.
                        int hitPoint2Count = 0;
                        double[] hitPoint2X = new double[6];
                        double[] hitPoint2Y = new double[6];
                        // pointAry2 is treated as implicitly closed: the edge after its last point
                        // wraps back to index 0.
                        int nextJ = j + 1;
                        if(nextJ >= pointAry2.Length)
                        {
                            nextJ = 0;
                        }
                        double hitPointX = 0;
                        double hitPointY = 0;

                        //2点1点判定
                        int iRet = _cadBuilder.GetOnPoint(pointAry1[i].X, pointAry1[i].Y, pointAry1[i + 1].X, pointAry1[i + 1].Y, 
                                                        pointAry2[j].X, pointAry2[j].Y, ref hitPointX, ref hitPointY);
                        // A probe passes an edge and a point to GetOnPoint. The hit counts only
                        // when the call returns 0 and Get2PDist puts the returned point within 0.1
                        // of the probed point. The first two probes test both ends of the
                        // pointAry2 edge against the pointAry1 edge.
                        if (iRet == 0 && _cadBuilder.Get2PDist(pointAry2[j].X, pointAry2[j].Y, hitPointX, hitPointY) < 0.1)
                        {
                            bool isHitPointOverlap = false;
                            for (int hitPtCount = 0; hitPtCount < hitPoint2Count; hitPtCount++)
                            {
                                // A hit within 0.1 in both X and Y of an earlier hit is the same
                                // contact. This way an endpoint shared by both edges, found from
                                // either side, is counted once.
                                if (Math.Abs(hitPointX - hitPoint2X[hitPtCount]) < 0.1 && Math.Abs(hitPointY - hitPoint2Y[hitPtCount]) < 0.1)
                                {
                                    isHitPointOverlap = true;
                                    break;
                                }
                            }
                            if (isHitPointOverlap == false)
                            {
                                hitPoint2X[hitPoint2Count] = hitPointX;
                                hitPoint2Y[hitPoint2Count] = hitPointY;
                                hitPoint2Count++;
                            }
                        }
                        iRet = _cadBuilder.GetOnPoint(pointAry1[i].X, pointAry1[i].Y, pointAry1[i + 1].X, pointAry1[i + 1].Y,
                                                        pointAry2[nextJ].X, pointAry2[nextJ].Y, ref hitPointX, ref hitPointY);
                        if (iRet == 0 && _cadBuilder.Get2PDist(pointAry2[nextJ].X, pointAry2[nextJ].Y, hitPointX, hitPointY) < 0.1)
                        {
                            bool isHitPointOverlap = false;
                            for (int hitPtCount = 0; hitPtCount < hitPoint2Count; hitPtCount++)
                            {
                                if (Math.Abs(hitPointX - hitPoint2X[hitPtCount]) < 0.1 && Math.Abs(hitPointY - hitPoint2Y[hitPtCount]) < 0.1)
                                {
                                    isHitPointOverlap = true;
                                    break;
                                }
                            }
                            if (isHitPointOverlap == false)
                            {
                                hitPoint2X[hitPoint2Count] = hitPointX;
                                hitPoint2Y[hitPoint2Count] = hitPointY;
                                hitPoint2Count++;
                            }
                        }
                        // The next two probes reverse the roles and test both ends of the
                        // pointAry1 edge against the pointAry2 edge.
                        iRet = _cadBuilder.GetOnPoint(pointAry2[j].X, pointAry2[j].Y, pointAry2[nextJ].X, pointAry2[nextJ].Y,
                                                        pointAry1[i].X, pointAry1[i].Y, ref hitPointX, ref hitPointY);
                        if (iRet == 0 && _cadBuilder.Get2PDist(pointAry1[i].X, pointAry1[i].Y, hitPointX, hitPointY) < 0.1)
                        {
                            bool isHitPointOverlap = false;
                            for (int hitPtCount = 0; hitPtCount < hitPoint2Count; hitPtCount++)
                            {
                                if (Math.Abs(hitPointX - hitPoint2X[hitPtCount]) < 0.1 && Math.Abs(hitPointY - hitPoint2Y[hitPtCount]) < 0.1)
                                {
                                    isHitPointOverlap = true;
                                    break;
                                }
                            }
                            if (isHitPointOverlap == false)
                            {
                                hitPoint2X[hitPoint2Count] = hitPointX;
                                hitPoint2Y[hitPoint2Count] = hitPointY;
                                hitPoint2Count++;
                            }
                        }
                        iRet = _cadBuilder.GetOnPoint(pointAry2[j].X, pointAry2[j].Y, pointAry2[nextJ].X, pointAry2[nextJ].Y,
                                                        pointAry1[i + 1].X, pointAry1[i + 1].Y, ref hitPointX, ref hitPointY);
                        if (iRet == 0 && _cadBuilder.Get2PDist(pointAry1[i + 1].X, pointAry1[i + 1].Y, hitPointX, hitPointY) < 0.1)
                        {
                            bool isHitPointOverlap = false;
                            for (int hitPtCount = 0; hitPtCount < hitPoint2Count; hitPtCount++)
                            {
                                if (Math.Abs(hitPointX - hitPoint2X[hitPtCount]) < 0.1 && Math.Abs(hitPointY - hitPoint2Y[hitPtCount]) < 0.1)
                                {
                                    isHitPointOverlap = true;
                                    break;
                                }
                            }
                            if (isHitPointOverlap == false)
                            {
                                hitPoint2X[hitPoint2Count] = hitPointX;
                                hitPoint2Y[hitPoint2Count] = hitPointY;
                                hitPoint2Count++;
                            }
                        }

                        //1点判定
                        double point2X = (pointAry2[j].X + pointAry2[nextJ].X) / 2.0;
                        double point2Y = (pointAry2[j].Y + pointAry2[nextJ].Y) / 2.0;
                        // The midpoint of the pointAry2 edge is probed against the pointAry1 edge,
                        // which adds a contact when the two edges run along each other.
                        iRet = _cadBuilder.GetOnPoint(pointAry1[i].X, pointAry1[i].Y, pointAry1[i + 1].X, pointAry1[i + 1].Y,
                                                        point2X, point2Y, ref hitPointX, ref hitPointY);
                        if (iRet == 0 && _cadBuilder.Get2PDist(point2X, point2Y, hitPointX, hitPointY) < 0.1)
                        {
                            bool isHitPointOverlap = false;
                            for (int hitPtCount = 0; hitPtCount < hitPoint2Count; hitPtCount++)
                            {
                                if (Math.Abs(hitPointX - hitPoint2X[hitPtCount]) < 0.1 && Math.Abs(hitPointY - hitPoint2Y[hitPtCount]) < 0.1)
                                {
                                    isHitPointOverlap = true;
                                    break;
                                }
                            }
                            if (isHitPointOverlap == false)
                            {
                                hitPoint2X[hitPoint2Count] = hitPointX;
                                hitPoint2Y[hitPoint2Count] = hitPointY;
                                hitPoint2Count++;
                            }
                        }

                        //1点2点判定
                        double point1X = (pointAry1[i].X + pointAry1[i + 1].X) / 2.0;
                        double point1Y = (pointAry1[i].Y + pointAry1[i + 1].Y) / 2.0;
                        // The last probe tests the midpoint of the pointAry1 edge against the
                        // pointAry2 edge.
                        iRet = _cadBuilder.GetOnPoint(pointAry2[j].X, pointAry2[j].Y, pointAry2[nextJ].X, pointAry2[nextJ].Y,
                                                        point1X, point1Y, ref hitPointX, ref hitPointY);
                        if (iRet == 0 && _cadBuilder.Get2PDist(point1X, point1Y, hitPointX, hitPointY) < 0.1)
                        {
                            bool isHitPointOverlap = false;
                            for (int hitPtCount = 0; hitPtCount < hitPoint2Count; hitPtCount++)
                            {
                                if (Math.Abs(hitPointX - hitPoint2X[hitPtCount]) < 0.1 && Math.Abs(hitPointY - hitPoint2Y[hitPtCount]) < 0.1)
                                {
                                    isHitPointOverlap = true;
                                    break;
                                }
                            }
                            if (isHitPointOverlap == false)
                            {
                                hitPoint2X[hitPoint2Count] = hitPointX;
                                hitPoint2Y[hitPoint2Count] = hitPointY;
                                hitPoint2Count++;
                            }
                        }

                        // Example: edge (0,0)-(100,0) against edge (50,0)-(150,0). (50,0) hits the
                        // first edge and (100,0) hits the second, giving two distinct contacts, so
                        // the polygons connect. Two edges that only touch at a corner give one
                        // contact and do not connect.
                        if (hitPoint2Count >= 2)
                        {
                            bRet = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// 点群の包絡線の取得
        /// </summary>
        /// <param name="polyPointsAry"></param>
        /// <returns></returns>
        private PolyPoints GetOutlinePoly(List<PolyPoints> polyPointsAry)
        {
            // Stays null when no polygon passes the lower-level filter. If an exception is caught
            // later, the outline as it stood at that moment is returned.
            PolyPoints outlinePolyPoints = null;
            try
            {
                // Both bounds are seeded from the very first point and then widened over every
                // point of every polygon. With an empty list both stay 0.
                double minZ = 0.0;
                double maxZ = 0.0;
                int i, j;

                //Z座標の検索
                for (i = 0; i < polyPointsAry.Count(); i++)
                {
                    for (j = 0; j < polyPointsAry[i].PointAry.Length; j++)
                    {
                        if (i == 0 && j == 0)
                        {
                            minZ = polyPointsAry[i].PointAry[j].Z;
                            maxZ = polyPointsAry[i].PointAry[j].Z;
                        }
                        else
                        {
                            if (minZ > polyPointsAry[i].PointAry[j].Z)
                            {
                                minZ = polyPointsAry[i].PointAry[j].Z;
                            }
                            if (maxZ < polyPointsAry[i].PointAry[j].Z)
                            {
                                maxZ = polyPointsAry[i].PointAry[j].Z;
                            }
                        }
                    }
                }

                //下側チェック
                List<int> pAryIndexData = new List<int>();
                // Keeps the indices of polygons that lie wholly in the lower half of the Z range
                // and are flat.
                for (i = 0; i < polyPointsAry.Count();i++ )
                {
                    bool isPushData = true;
                    for (j = 0; j < polyPointsAry[i].PointAry.Length; j++)
                    {
                        // Example: polygons at Z 0 and Z 3000 give a midpoint of 1500, so only the
                        // Z 0 polygon is kept. When every polygon has the same Z, the midpoint
                        // equals that Z, which is not greater, so all are kept.
                        if (polyPointsAry[i].PointAry[j].Z > ((minZ + maxZ) / 2.0))
                        {
                            //Z値が(MaxZ-MinZ)/2以上
                            isPushData = false;
                            break;
                        }
                        // A polygon whose points differ from its first point's Z by more than 0.1
                        // is dropped as not flat.
                        if(Math.Abs(polyPointsAry[i].PointAry[0].Z - polyPointsAry[i].PointAry[j].Z) > 0.1)
                        {
                            //Z値がPolypoints内で差がある
                            isPushData = false;
                            break;
                        }
                    }
                    if (isPushData == true)
                    {
                        pAryIndexData.Add(i);
                    }
                }

                //面積の高い順にソート
                double[] areaSize = new double[pAryIndexData.Count()];
                // Each kept polygon's X/Y are copied into plain arrays for GetAreaSizePoly, which
                // writes the area into the slot matching its position in pAryIndexData.
                for (i = 0; i < pAryIndexData.Count(); i++ )
                {
                    //面積
                    int pCnt = polyPointsAry[pAryIndexData[i]].PointAry.Length;
                    double[] pX = new double[pCnt];
                    double[] pY = new double[pCnt];
                    for (j = 0; j < pCnt; j++)
                    {
                        pX[j] = polyPointsAry[pAryIndexData[i]].PointAry[j].X;
                        pY[j] = polyPointsAry[pAryIndexData[i]].PointAry[j].Y;
                    }
                    double areaX = 0.0;
                    _cadBuilder.GetAreaSizePoly((short)pCnt, pX, pY, ref areaSize[i], ref areaX);
                }
                // Exchange sort to descending area, swapping the index list together with the
                // areas so they stay paired. Example: areas 5, 20, 10 become 20, 5, 10 and then
                // 20, 10, 5.
                for (i = 0; i < pAryIndexData.Count() - 1; i++)
                {
                    for(j = i + 1;j < pAryIndexData.Count(); j++)
                    {
                        if(areaSize[i] < areaSize[j])
                        {
                            double tmpAreaSize = areaSize[i];
                            areaSize[i] = areaSize[j];
                            areaSize[j] = tmpAreaSize;
                            int tmpPAryIndexData = pAryIndexData[i];
                            pAryIndexData[i] = pAryIndexData[j];
                            pAryIndexData[j] = tmpPAryIndexData;
                        }
                    }
                }

                //点列の結合
                int polyLength = pAryIndexData.Count();
                if (polyLength > 0)
                {
                    // Marks each sorted position as consumed (1) or still waiting (0). Position 0,
                    // the largest polygon, is the seed.
                    int[] pAryOk = new int[polyLength];

                    outlinePolyPoints = new PolyPoints();
                    int cnt1= polyPointsAry[pAryIndexData[0]].PointAry.Length;
                    // The seed is copied with one extra slot that repeats its first point. This
                    // closes the ring in the form IsConnectPoly and the boolean call expect.
                    outlinePolyPoints.PointAry = new Point[cnt1 + 1];
                    for (j = 0; j < cnt1; j++)
                    {
                        outlinePolyPoints.PointAry[j] = polyPointsAry[pAryIndexData[0]].PointAry[j];
                    }
                    outlinePolyPoints.PointAry[cnt1] = outlinePolyPoints.PointAry[0];

                    pAryOk[0] = 1;

                    // Passes repeat until one merges nothing. After a merge the for loop is left,
                    // so the next pass starts again from the largest remaining polygon and tests
                    // it against the enlarged outline.
                    int checkFlg = 1;
                    while (checkFlg == 1)
                    {
                        checkFlg = 0;
                        for (i = 0; i < polyLength; i++)
                        {
                            if (pAryOk[i] == 0)
                            {
                                int p2Index = pAryIndexData[i];
                                //結合
                                if (IsConnectPoly(outlinePolyPoints.PointAry, polyPointsAry[p2Index].PointAry))
                                {
                                    checkFlg = 1;
                                    // The polygon is marked consumed before the boolean call. If
                                    // the call fails or gives an unusable result, the break still
                                    // leaves checkFlg at 1, so the next pass continues and skips
                                    // this polygon.
                                    pAryOk[i] = 1;

                                    //ポリゴンの作成
                                    short p1Cnt = (short)(outlinePolyPoints.PointAry.Length);
                                    short[] p1Close = new short[p1Cnt];
                                    double[] p1X = new double[p1Cnt];
                                    double[] p1Y = new double[p1Cnt];
                                    for (j = 0; j < p1Cnt; j++)
                                    {
                                        p1Close[j] = 0;
                                        p1X[j] = outlinePolyPoints.PointAry[j].X;
                                        p1Y[j] = outlinePolyPoints.PointAry[j].Y;
                                    }
                                    short p2Cnt = (short)(polyPointsAry[p2Index].PointAry.Length + 1);
                                    short[] p2Close = new short[p2Cnt];
                                    double[] p2X = new double[p2Cnt];
                                    double[] p2Y = new double[p2Cnt];
                                    for (j = 0; j < p2Cnt - 1; j++)
                                    {
                                        p2Close[j] = 0;
                                        p2X[j] = polyPointsAry[p2Index].PointAry[j].X;
                                        p2Y[j] = polyPointsAry[p2Index].PointAry[j].Y;
                                    }
                                    p2Close[p2Cnt - 1] = 0;
                                    p2X[p2Cnt - 1] = polyPointsAry[p2Index].PointAry[0].X;
                                    p2Y[p2Cnt - 1] = polyPointsAry[p2Index].PointAry[0].Y;

                                    //交点の取得
                                    short pReCnt = 0;
                                    // The output arrays are sized to twice the combined input
                                    // point count and passed in as pointReMax. pReCnt is then used
                                    // as the number of valid output points.
                                    short pointReMax = (short)((p1Cnt + p2Cnt) * 2);
                                    // The buffers are boxed as object for the ref parameters and
                                    // cast back to short[] and double[] when they are read below.
                                    object pXeFlg = (object)new short[pointReMax];
                                    object pXe = (object)new short[pointReMax];
                                    object pReX = (object)new double[pointReMax];
                                    object pReY = (object)new double[pointReMax];
                                    // Mode 2 is passed straight to the control. A false return
                                    // ends this pass and leaves the outline unchanged.
                                    if (_cadBuilder.GetBoolPolyLine(2, p1Cnt, p1Close, p1X, p1Y, p2Cnt, p2Close, p2X, p2Y, ref pReCnt,pointReMax, ref pXeFlg, ref pXe, ref pReX, ref pReY) == false)
                                    {
                                        //エラー
                                        break;
                                    }

                                    //始点と終点が合わない点列は削除
                                    if (pReCnt > 0)
                                    {
                                        // A result whose first and last points differ by more than
                                        // 0.01 in X or Y is not a closed ring. It is discarded by
                                        // zeroing pReCnt.
                                        if (Math.Abs(((double[])pReX)[0] - ((double[])pReX)[(pReCnt - 1)]) > 0.01
                                            || Math.Abs(((double[])pReY)[0] - ((double[])pReY)[(pReCnt - 1)]) > 0.01)
                                        {
                                            pReCnt = 0;
                                        }
                                    }
                                    if (pReCnt <= 0)
                                    {
                                        //マッチなし
                                        break;
                                    }

                                    //POINTの登録
                                    List<PolyPoints> pAry = new List<PolyPoints>();
                                    // Output points are grouped into rings wherever the pXeFlg
                                    // value changes. Every stored point gets Z = minZ, so the
                                    // merged outline sits at the lowest level found.
                                    int ringNo = -1;
                                    List<double> pX = new List<double>();
                                    List<double> pY = new List<double>();
                                    for (j = 0; j < pReCnt; j++)
                                    {
                                        if (ringNo != ((short[])pXeFlg)[j])
                                        {
                                            ringNo = ((short[])pXeFlg)[j];
                                            if (pX.Count() > 0)
                                            {
                                                PolyPoints tmp_pAry = new PolyPoints();
                                                tmp_pAry.PointAry = new Point[pX.Count()];
                                                for (int k = 0; k < pX.Count();k++ )
                                                {
                                                    tmp_pAry.PointAry[k] = new Point();
                                                    tmp_pAry.PointAry[k].X = pX[k];
                                                    tmp_pAry.PointAry[k].Y = pY[k];
                                                    tmp_pAry.PointAry[k].Z = minZ;
                                                    tmp_pAry.PointAry[k].Arc = 0; //ARC考慮しません
                                                }
                                                pAry.Add(tmp_pAry);
                                            }
                                            pX.Clear();
                                            pY.Clear();
                                        }
                                        pX.Add(((double[])pReX)[j]);
                                        pY.Add(((double[])pReY)[j]);
                                        // From the second point of the output onward, a later
                                        // point that repeats the current one marks a loop. That
                                        // loop is saved as a ring of its own.
                                        if (j > 0)
                                        {
                                            //閉じた図形があれば登録
                                            for (int k = j + 2; k < pReCnt - 1; k++)
                                            {
                                                if (Math.Abs(((double[])pReX)[j] - ((double[])pReX)[k]) < 0.1
                                                    && Math.Abs(((double[])pReY)[j] - ((double[])pReY)[k]) < 0.1)
                                                {
                                                    PolyPoints tmp_pAry = new PolyPoints();
                                                    tmp_pAry.PointAry = new Point[k - j + 1];
                                                    for (int m = 0; m < k - j + 1; m++)
                                                    {
                                                        tmp_pAry.PointAry[m] = new Point();
                                                        tmp_pAry.PointAry[m].X = ((double[])pReX)[j + m];
                                                        tmp_pAry.PointAry[m].Y = ((double[])pReY)[j + m];
                                                        tmp_pAry.PointAry[m].Z = minZ;
                                                        tmp_pAry.PointAry[m].Arc = 0; //ARC考慮しません
                                                    }
                                                    pAry.Add(tmp_pAry);
                                                    j = k - 1;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (pX.Count() > 0)
                                    {
                                        //最後のデータ
                                        PolyPoints tmp_pAry = new PolyPoints();
                                        tmp_pAry.PointAry = new Point[pX.Count()];
                                        for (int k = 0; k < pX.Count(); k++)
                                        {
                                            tmp_pAry.PointAry[k] = new Point();
                                            tmp_pAry.PointAry[k].X = pX[k];
                                            tmp_pAry.PointAry[k].Y = pY[k];
                                            tmp_pAry.PointAry[k].Z = minZ;
                                            tmp_pAry.PointAry[k].Arc = 0; //ARC考慮しません
                                        }
                                        pAry.Add(tmp_pAry);
                                    }
                                    //面積の大きい図形を選択
                                    int selectPAry = 0;
                                    // With several rings the one with the largest CADCalc area
                                    // becomes the new outline. With a single ring, index 0 is
                                    // used.
                                    if (pAry.Count() >= 2)
                                    {
                                        selectPAry = -1;
                                        double maxAreaSize = 0.0;
                                        for (int k = 0; k < pAry.Count(); k++)
                                        {
                                            double tmpAreaSize = CADCalc.GetAreaSize(pAry[k]);
                                            if (selectPAry == -1 || maxAreaSize < tmpAreaSize)
                                            {
                                                selectPAry = k;
                                                maxAreaSize = tmpAreaSize;
                                            }
                                        }
                                    }
                                    // Replacing the outline and breaking restarts the pass with
                                    // the merged shape.
                                    outlinePolyPoints = pAry[selectPAry];
                                    break;
                                }
                            }
                        }
                    }
                }

                if (outlinePolyPoints != null)
                {
                    //重複点の削除
                    outlinePolyPoints = GetUniquePointAry(outlinePolyPoints);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return outlinePolyPoints;
        }

        /// <summary>
        /// 重複点の削除
        /// </summary>
        /// <param name="polyPoints"></param>
        /// <returns></returns>
        private PolyPoints GetUniquePointAry(PolyPoints polyPoints)
        {
            PolyPoints rtPoly = new PolyPoints();

            List<Point> pointList = new List<Point>();
            double beforeX = 0.0;
            double beforeY = 0.0;
            // First pass: a point is kept only when it differs by more than 0.01 in X or Y from
            // the last kept point.
            for (int i = 0; i < polyPoints.PointAry.Length; i++)
            {
                // The comparison is against the last kept point, not the raw previous one.
                // Example: (0,0), (0.005,0), (0.012,0) keeps the first, drops the second (0.005
                // apart) and keeps the third (0.012 from (0,0)).
                if (i == 0 || Math.Abs(beforeX - polyPoints.PointAry[i].X) > 0.01 ||
                    Math.Abs(beforeY - polyPoints.PointAry[i].Y) > 0.01)
                {
                    Point tmp = new Point();
                    tmp.X = polyPoints.PointAry[i].X;
                    tmp.Y = polyPoints.PointAry[i].Y;
                    tmp.Z = polyPoints.PointAry[i].Z;
                    tmp.Arc = polyPoints.PointAry[i].Arc;
                    pointList.Add(tmp);
                    beforeX = polyPoints.PointAry[i].X;
                    beforeY = polyPoints.PointAry[i].Y;
                }
            }
            rtPoly.PointAry = pointList.ToArray();

            if(rtPoly != null)
            {
                //2点が直線上にある場合は削除する
                bool dataFind = true;
                // Second pass, repeated until a pass drops nothing. Every repeating pass has
                // removed at least one point, so the loop ends.
                while (dataFind)
                {
                    dataFind = false;

                    pointList = new List<Point>();
                    // Point 0 is always kept. An empty array throws here, and this method has no
                    // catch of its own.
                    Point tmp = new Point();
                    tmp.X = rtPoly.PointAry[0].X;
                    tmp.Y = rtPoly.PointAry[0].Y;
                    tmp.Z = rtPoly.PointAry[0].Z;
                    tmp.Arc = rtPoly.PointAry[0].Arc;
                    pointList.Add(tmp);

                    for (int i = 1; i < rtPoly.PointAry.Length; i++ )
                    {
                        // Neighbours come from the array as it was when the pass started, so a
                        // whole run of collinear points can be dropped in one pass. The next
                        // neighbour wraps to point 0.
                        int p1 = i - 1;
                        int p2 = i + 1;
                        if (p2 >= rtPoly.PointAry.Length)
                        {
                            p2 = 0;
                        }

                        double vx1 = rtPoly.PointAry[i].X - rtPoly.PointAry[p1].X;
                        double vy1 = rtPoly.PointAry[i].Y - rtPoly.PointAry[p1].Y;
                        double vd1 = Math.Sqrt(vx1 * vx1 + vy1 * vy1);
                        // A zero-length step is left unnormalised as a zero vector, which never
                        // matches a unit vector. For example, a final point that repeats the first
                        // has a zero wrap-around step and is therefore kept.
                        if (vd1 > double.Epsilon)
                        {
                            vx1 = vx1 / vd1;
                            vy1 = vy1 / vd1;
                        }

                        double vx2 = rtPoly.PointAry[p2].X - rtPoly.PointAry[i].X;
                        double vy2 = rtPoly.PointAry[p2].Y - rtPoly.PointAry[i].Y;
                        double vd2 = Math.Sqrt(vx2 * vx2 + vy2 * vy2);
                        if (vd2 > double.Epsilon)
                        {
                            vx2 = vx2 / vd2;
                            vy2 = vy2 / vd2;
                        }

                        // Unit directions into and out of the point are compared component by
                        // component within 0.01. Example: in (0,0), (50,0), (100,0), (100,100),
                        // point (50,0) has (1,0) in and (1,0) out and is dropped. A reversal has
                        // opposite directions and is kept.
                        if (Math.Abs(vx1 - vx2) > 0.01 || Math.Abs(vy1 - vy2) > 0.01)
                        {
                            //平行でない点を登録
                            tmp = new Point();
                            tmp.X = rtPoly.PointAry[i].X;
                            tmp.Y = rtPoly.PointAry[i].Y;
                            tmp.Z = rtPoly.PointAry[i].Z;
                            tmp.Arc = rtPoly.PointAry[i].Arc;
                            pointList.Add(tmp);
                        }
                        else
                        {
                            //平行データがあれば、もう一度チェック
                            dataFind = true;
                        }
                    }
                    rtPoly.PointAry = pointList.ToArray();
                }
            }
            return rtPoly;
        }

        /// <summary>
        /// 躯体図面対応 空間部位(天井)のCSV行出力
        /// </summary>
        /// <param name="buildingCode"></param>
        /// <param name="spaceSeqNo"></param>
        /// <param name="buiNo"></param>
        /// <param name="shiageNo"></param>
        /// <param name="spaceData"></param>
        /// <param name="slabData"></param>
        /// <param name="connectionCordinates"></param>
        /// <returns></returns>
        private string getCsvLineSpaceBuiSpaceBoundaryRoof(int buildingCode, int spaceSeqNo, int buiNo, string shiageNo, Space spaceData, Slab slabData, SweptSolid connectionCordinates)
        {
            string rtData = "";
            try
            {
                // Both stay 0 when no connection polygon is given, and the row is still written.
                double Perimeter = 0.0;
                double AreaTemp = 0.0;
                if (connectionCordinates != null && connectionCordinates.CordinatesPoly != null && connectionCordinates.CordinatesPoly.PointAry != null)
                {
                    // Only consecutive pairs form edges, so a closed polygon must repeat its first
                    // point. A five-point closed rectangle gives four sides. An empty PointAry
                    // makes the size -1, which throws, and the catch returns an empty row.
                    double[] lenData = new double[connectionCordinates.CordinatesPoly.PointAry.Length - 1];
                    for (int i = 0; i < connectionCordinates.CordinatesPoly.PointAry.Length - 1; i++)
                    {
                        //4角付近の面積を出力する為、小数点第4位まで取得する
                        lenData[i] = CADCalc.MtDist(connectionCordinates.CordinatesPoly.PointAry[i].X, connectionCordinates.CordinatesPoly.PointAry[i].Y, connectionCordinates.CordinatesPoly.PointAry[i + 1].X, connectionCordinates.CordinatesPoly.PointAry[i + 1].Y);
                        // Each length is passed through convertMMtoM and scaled back by 1000
                        // before being added to the perimeter.
                        lenData[i] = convertMMtoM(lenData[i]) * 1000.0;
                        Perimeter += lenData[i];
                    }
                    // The four side lengths and the two diagonals are compared: opposite sides and
                    // both diagonals within 0.1 of each other take the side-product path. Any other
                    // shape uses the polygon area.
                    Point[] cp = connectionCordinates.CordinatesPoly.PointAry;
                    if (lenData.Length == 4 && Math.Abs(lenData[0] - lenData[2]) < 0.1 && Math.Abs(lenData[1] - lenData[3]) < 0.1
                        && Math.Abs(convertMMtoM(CADCalc.MtDist(cp[0].X, cp[0].Y, cp[2].X, cp[2].Y)) * 1000.0 - convertMMtoM(CADCalc.MtDist(cp[1].X, cp[1].Y, cp[3].X, cp[3].Y)) * 1000.0) < 0.1)
                    {
                        //単純な4角であれば、計算式を見て求めておく
                        AreaTemp = ((convertMMtoM(lenData[0])  * convertMMtoM(lenData[1])));
                    }
                    else
                    {
                        AreaTemp = CADCalc.GetAreaSize(connectionCordinates.CordinatesPoly);
                        // The polygon area is scaled by 0.000001. For example, 12,000,000 becomes
                        // 12.
                        AreaTemp = AreaTemp * 0.000001d;
                    }
                }
                // Field order defines the row layout. Only the first field passes false as the
                // leading flag; every later field passes true.
                rtData += connectCsvTextInt(false, buildingCode);                   //建築物コード
                rtData += connectCsvTextInt(true, spaceSeqNo);                      //空間No
                rtData += connectCsvTextInt(true, buiNo);                           //部位 No
                rtData += connectCsvTextString(true, 0, "");                        //部位選択
                rtData += connectCsvTextString(true, 0, "");                        //部位番号
                rtData += connectCsvTextString(true, 32, "天井");                  //部位 名称
                rtData += connectCsvTextString(true, 0, "");                        //区分
                rtData += connectCsvTextString(true, 9, shiageNo);                  //仕上No
                rtData += connectCsvTextDouble(true, true, Perimeter);              //周長
                rtData += connectCsvTextString(true, 0, "");                        //周長有効フラグ
                rtData += connectCsvTextDouble(true, false, AreaTemp);               //面積
                rtData += connectCsvTextString(true, 0, "");                        //面積有効フラグ
                rtData += connectCsvTextString(true, 0, "");                            //材料Class
                rtData += connectCsvTextString(true, 0, "");                            //材料コード
                rtData += connectCsvTextString(true, 0, "");                        //部位ﾀｲﾌﾟ
                rtData += connectCsvTextInt(true, 1);                               //固体フラグ 0：固体形状新規生成  1：BIMデータ連携のみ
                rtData += connectCsvTextString(true, 0, "");                        //形状Class
                rtData += connectCsvTextInt(true, 1);                               //形状ﾀｲﾌﾟ 1:直方(ポリゴン） 2:円柱
                rtData += connectCsvTextString(true, 0, "");                        //形状操作フラグ
                // slabData is read only here, for the last field.
                rtData += connectCsvTextString(true, 9, slabData.ID);                      //BIM-Data-ID
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return rtData;
        }

        /// <summary>
        /// 部屋境界と接続しているスラブを取得する
        /// </summary>
        /// <param name="storey"></param>
        /// <param name="coveringData"></param>
        /// <returns></returns>
        private List<Slab> GetCoveringConnectSlabAry(BuildingStorey storey, Covering coveringData)
        {
            // Slabs are returned in storey order. The list is empty when none overlaps, and
            // partial if an exception stops the scan.
            List<Slab> rtData = new List<Slab>();
            try
            {
                for (int i = 0; i < storey.SlabAry.Count(); i++)
                {
                    // A slab counts when the overlap of its outline with the covering outline
                    // exists and has positive CADCalc area.
                    PolyPoints overLapArea = getOverlapPolyFrom2Poly(storey.SlabAry[i].CordinatesPoly, coveringData.CordinatesPoly);
                    if (overLapArea != null && CADCalc.GetAreaSize(overLapArea) > 0.0)
                    {
                        rtData.Add(storey.SlabAry[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return rtData;
        }

        /// <summary>
        /// 部屋境界にＨitする壁の取得
        /// </summary>
        /// <param name="storey"></param>
        /// <param name="coveringData"></param>
        /// <returns></returns>
        private List<Wall> GetCoveringConnectWallAry(BuildingStorey storey, Covering coveringData)
        {
            List<Wall> rtData = new List<Wall>();
            try
            {
                // Only the first two points of the covering polygon are used. They are turned into
                // a band 100.0 wide by GetSingleLineTo2DPoly, and a covering with fewer points
                // yields no walls.
                if (coveringData.CordinatesPoly.PointAry.Length >= 2)
                {
                    //部位境界線の取得
                    PolyPoints coveringPoly = GetSingleLineTo2DPoly(coveringData.CordinatesPoly.PointAry[0].X, coveringData.CordinatesPoly.PointAry[0].Y, coveringData.CordinatesPoly.PointAry[1].X, coveringData.CordinatesPoly.PointAry[1].Y , 100.0);

                    // Each wall likewise uses only its first two points, widened by its Thick. A
                    // wall with fewer points throws, and the catch returns the walls found up to
                    // that point.
                    for (int i = 0; i < storey.WallAry.Count(); i++)
                    {
                        //コンポーネント形状の取得
                        PolyPoints wallPoly = GetSingleLineTo2DPoly(storey.WallAry[i].CordinatesPoly.PointAry[0].X, storey.WallAry[i].CordinatesPoly.PointAry[0].Y, storey.WallAry[i].CordinatesPoly.PointAry[1].X, storey.WallAry[i].CordinatesPoly.PointAry[1].Y, storey.WallAry[i].Thick);

                        //2Polyの重なる部分の取得(簡略化で判定する)
                        PolyPoints overLapArea = getOverlapPolyFrom2Poly(coveringPoly, wallPoly);
                        // A wall counts when its band and the covering band overlap with positive
                        // CADCalc area.
                        if (overLapArea != null && CADCalc.GetAreaSize(overLapArea) > 0.0)
                        {
                            rtData.Add(storey.WallAry[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return rtData;
        }

        /// <summary>
        /// 間仕切壁判定(2013/11/25診療圏地方都市対応)
        /// </summary>
        /// <param name="ifcDataAry"></param>
        /// <param name="ifcDataAryIndex"></param>
        /// <param name="ifcData"></param>
        /// <returns></returns>
        private bool IsPertition(ArrayList ifcDataAry, int[] ifcDataAryIndex, IfcBaseData ifcData, PropertyIni propertyIniFile)
        {
            // Checks run in order and stop at the first match: the wall name, then its material
            // layer names, then its properties. Any entity that is not an IfcWallStandardCase
            // returns false.
            bool bRet = false;
            //IfcWallStandardCase
            //IfcWallのみチェック
            List<int> propertyIdAry = null;
            List<int> materialLayerSetIdAry = null;
            if (ifcData.Type == (int)IfcType.IfcWallStandardCase)
            {
                IfcWallStandardCase wallData = (IfcWallStandardCase)ifcData;
                if (propertyIniFile.IsPertition(wallData.Name) == true)
                {
                    //間仕切壁
                    bRet = true;
                }
                else
                {
                    // The lists are filled only when the name does not match. Otherwise they stay
                    // null and the later checks are skipped.
                    propertyIdAry = wallData.PropertyIdAry;
                    materialLayerSetIdAry = wallData.MaterialLayerSetIdAry;
                }
            }

            //Type
            if (bRet == false && materialLayerSetIdAry != null)
            {
                // ifcDataAryIndex maps an entity ID to its slot in ifcDataAry. Each set is
                // followed through its layers to the material whose name is tested.
                foreach (int materialLayerSetId in materialLayerSetIdAry)
                {
                    //マテリアル->材料のタイプチェック
                    if (ifcDataAry[ifcDataAryIndex[materialLayerSetId]] != null)
                    {
                        ifcData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[materialLayerSetId]];
                        if (ifcData.Type == (int)IfcType.IfcMaterialLayerSet)
                        {
                            //IfcMaterialLayerSet→IfcMaterialLayer
                            IfcMaterialLayerSet setData = (IfcMaterialLayerSet)ifcData;
                            foreach (int layerId in setData.MaterialLayersIDAry)
                            {
                                if (ifcDataAry[ifcDataAryIndex[layerId]] != null)
                                {
                                    ifcData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[layerId]];
                                    if (ifcData.Type == (int)IfcType.IfcMaterialLayer)
                                    {
                                        //IfcMaterialLayer→IfcMaterial
                                        IfcMaterialLayer layerData = (IfcMaterialLayer)ifcData;
                                        // A layer with MaterialID 0 has no material and is
                                        // skipped.
                                        if (layerData.MaterialID != 0 && ifcDataAry[ifcDataAryIndex[layerData.MaterialID]] != null)
                                        {
                                            //ここの名称で判定
                                            IfcMaterial lMaterialData = (IfcMaterial)ifcDataAry[ifcDataAryIndex[layerData.MaterialID]];
                                            if (propertyIniFile.IsPertition(lMaterialData.Name) == true)
                                            {
                                                //間仕切壁
                                                bRet = true;
                                                // This leaves only the layer loop. The check after
                                                // the set's block then ends the outer loop.
                                                break;      //matarialループ終了
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (bRet == true)
                    {
                        //間仕切壁が見つかれば終了
                        break;
                    }
                }
            }

            //Property
            if (bRet == false && propertyIdAry != null)
            {
                // A property passes only when IsPertitionStructure accepts its name and
                // IsPertition accepts its value.
                foreach (int propertyId in propertyIdAry)
                {
                    //プロパティのタイプチェック
                    if (ifcDataAry[ifcDataAryIndex[propertyId]] != null)
                    {
                        IfcPropertySingleValue propertyData = null;
                        ifcData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[propertyId]];
                        if (ifcData.Type == (int)IfcType.IfcPropertySingleValue)
                        {
                            //(PropertySet)→IfcPropertySingleValueでチェック
                            propertyData = (IfcPropertySingleValue)ifcData;
                            if (propertyIniFile.IsPertitionStructure(propertyData.Name) == true
                                    && propertyIniFile.IsPertition(propertyData.Value) == true)
                            {
                                //間仕切壁
                                bRet = true;
                                break;
                            }
                        }
                        else if (ifcData.Type == (int)IfcType.IfcComplexProperty)
                        {
                            //(PropertySet)→IfcComplexPropertyでチェック
                            IfcComplexProperty complexData = (IfcComplexProperty)ifcData;
                            // Complex properties are opened one level: only their direct
                            // IfcPropertySingleValue children are tested.
                            foreach (int ownerId in complexData.HasPropertiesIDAry)
                            {
                                //プロパティのタイプチェック
                                if (ifcDataAry[ifcDataAryIndex[ownerId]] != null)
                                {
                                    ifcData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ownerId]];
                                    if (ifcData.Type == (int)IfcType.IfcPropertySingleValue)
                                    {
                                        propertyData = (IfcPropertySingleValue)ifcData;
                                        if (propertyIniFile.IsPertitionStructure(propertyData.Name) == true
                                                && propertyIniFile.IsPertition(propertyData.Value) == true)
                                        {
                                            //間仕切壁
                                            bRet = true;
                                            // This leaves only the child loop. The check below
                                            // then ends the property loop.
                                            break;
                                        }

                                    }
                                }
                            }

                        }
                    }

                    if (bRet == true)
                    {
                        //間仕切壁が見つかれば終了
                        break;
                    }
                }
            }

            // This method catches nothing, so an exception from a lookup or cast reaches the
            // caller.
            return bRet;
        }
    }
}
