/*
 * Converts IFC plate and member entities of a curtain wall into Plate and Member records with
 * world-space line ends, a centre point and sizes. It also supplies helpers for the opening
 * export: a wall adjacency test, one CSV line per curtain wall face, classification and door or
 * window style name lookups, the length of a segment lying inside a polygon, a partition material
 * list, and removal of redundant polyline points. Both IFC readers follow one path: look the
 * entity up through ifcDataAryIndex, resolve its placement, and offset it by the curtain wall base
 * point. They then derive a two-point line from a bounding box, a stored polyline or the
 * swept-solid profile. The geometry helpers call the _cadBuilder CAD component and CADCalc; the
 * readers and the CSV builder log failures to the console and return an empty result instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxCADBuilderLib;

/// <summary>
/// Elementsクラス
/// C#で実装される外部クラスライブラリ関数
/// </summary>
namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// プレート情報を取得.
        /// </summary>
        private Plate getIfcPlateData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, CurtainWall curtainWall)
        {
            // This default Plate is returned unchanged when the slot for id is null. If any later
            // step throws, it is replaced by a new empty Plate, so an exception never hands the
            // caller a partly filled record.
            Plate platesData = new Plate();
            try
            {
                // id is first mapped through ifcDataAryIndex to a position in ifcDataAry. An id
                // outside the index array, or a slot holding another entity type (the cast below
                // throws InvalidCastException), falls through to the catch.
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcPlate ifcPlatesEntity = (IfcPlate)ifcDataAry[ifcDataAryIndex[id]];

                    platesData.ID = "#" + ifcPlatesEntity.GlobalId.ToString();
                    platesData.IfcTypeName = "IfcPlate";
                    platesData.Name = ifcPlatesEntity.Name;

                    PointDir pointDir = new PointDir();
                    // The placement is resolved from ObjectPlacementID into a position plus Axis
                    // and RefDirection. Those two vectors are what every later getLocal2WorldPoint
                    // call uses to rotate local points.
                    pointDir = getIfcUseDataPoint(ifcPlatesEntity.ObjectPlacementID, ifcDataAry, ifcDataAryIndex, pointDir);

                    // The curtain wall base point is added to the placement. Every point derived
                    // below is offset from this shifted origin.
                    pointDir.X += curtainWall.BasePoint.X;
                    pointDir.Y += curtainWall.BasePoint.Y;
                    pointDir.Z += curtainWall.BasePoint.Z;
                    
                    platesData.PointDir = pointDir;
                    // PointDir and BasePoint are both set from the same placement. The
                    // bounding-box branch below then rewrites PointDir's coordinates to the start
                    // of the footprint line.
                    platesData.BasePoint = pointDir;

                    IfcUseData ifcUseData = new IfcUseData();
                    // Reads the shape representation. The result can carry a BoundingBox, a ready
                    // CordinatesPoly, and a SweptSolid whose profile points and depth are used
                    // below.
                    ifcUseData = getIfcUseData(1, ifcPlatesEntity.RepresentationID, ifcDataAry, ifcDataAryIndex, pointDir, ifcUseData);

                    double XMax = 0;
                    double XMin = 0;
                    double ZMax = 0;
                    double ZMin = 0;
                    // Finds the X and Z extents of the swept-solid profile points. The first point
                    // seeds all four values, so an empty profile leaves them at 0 and Height
                    // becomes 0. A null SweptSolid or profile throws here, and an empty plate is
                    // returned.
                    for (int n = 0; n < ifcUseData.SweptSolid.CordinatesPoly.PointAry.Length; n++)
                    {
                        if (n == 0)
                        {
                            XMax = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X;
                            XMin = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X;
                            ZMax = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z;
                            ZMin = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z;
                        }
                        else
                        {
                            if (ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X > XMax)
                            {
                                XMax = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X;
                            }
                            if (ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X < XMin)
                            {
                                XMin = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X;
                            }
                            if (ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z > ZMax)
                            {
                                ZMax = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z;
                            }
                            if (ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z < ZMin)
                            {
                                ZMin = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z;
                            }
                        }
                    }
                    // The footprint line is chosen in priority order: bounding box, then stored
                    // polyline, then profile extents. Each branch leaves CordinatesPoly with at
                    // least two points, which the centre calculation below divides by.
                    if (ifcUseData.BoundingBox != null)
                    {
                        PolyPoints newBoundingBox = new PolyPoints();
                        newBoundingBox.PointAry = new Point[2];
                        Point boundingBoxStart = new Point();
                        // The line runs along the middle of the box's longer plan side. Example:
                        // BasePoint (0,0), XDim 20 and YDim 1000 give start (10,0) here and end
                        // (10,1000) below. With XDim 1000 and YDim 20 the line runs from (0,10) to
                        // (1000,10). When the two dimensions are equal, the else branch is taken.
                        if (ifcUseData.BoundingBox.XDim < ifcUseData.BoundingBox.YDim)
                        {
                            boundingBoxStart.X = ifcUseData.BoundingBox.BasePoint.X + ifcUseData.BoundingBox.XDim / 2;
                            boundingBoxStart.Y = ifcUseData.BoundingBox.BasePoint.Y;
                        }
                        else
                        {
                            boundingBoxStart.X = ifcUseData.BoundingBox.BasePoint.X;
                            boundingBoxStart.Y = ifcUseData.BoundingBox.BasePoint.Y + ifcUseData.BoundingBox.YDim / 2;

                        }
                        boundingBoxStart.Z = ifcUseData.BoundingBox.BasePoint.Z;
                        // Box coordinates are local to the placement. Each end is rotated with
                        // Axis and RefDirection and then translated by the placement origin; the
                        // end point below follows the same two steps.
                        boundingBoxStart = getLocal2WorldPoint(boundingBoxStart, pointDir.Axis, pointDir.RefDirection, false);
                        boundingBoxStart.X = boundingBoxStart.X + pointDir.X;
                        boundingBoxStart.Y = boundingBoxStart.Y + pointDir.Y;
                        boundingBoxStart.Z = boundingBoxStart.Z + pointDir.Z;
                        Point boundingBoxEnd = new Point();
                        if (ifcUseData.BoundingBox.XDim < ifcUseData.BoundingBox.YDim)
                        {
                            boundingBoxEnd.X = ifcUseData.BoundingBox.BasePoint.X + ifcUseData.BoundingBox.XDim / 2;
                            boundingBoxEnd.Y = ifcUseData.BoundingBox.BasePoint.Y + ifcUseData.BoundingBox.YDim;
                        }
                        else
                        {
                            boundingBoxEnd.X = ifcUseData.BoundingBox.BasePoint.X + ifcUseData.BoundingBox.XDim;
                            boundingBoxEnd.Y = ifcUseData.BoundingBox.BasePoint.Y + ifcUseData.BoundingBox.YDim / 2;
                        }
                        boundingBoxEnd.Z = ifcUseData.BoundingBox.BasePoint.Z;
                        boundingBoxEnd = getLocal2WorldPoint(boundingBoxEnd, pointDir.Axis, pointDir.RefDirection, false);
                        boundingBoxEnd.X = boundingBoxEnd.X + pointDir.X;
                        boundingBoxEnd.Y = boundingBoxEnd.Y + pointDir.Y;
                        boundingBoxEnd.Z = boundingBoxEnd.Z + pointDir.Z;
                        newBoundingBox.PointAry[0] = boundingBoxStart;
                        newBoundingBox.PointAry[1] = boundingBoxEnd;
                        platesData.CordinatesPoly = newBoundingBox;
                        // The plate's position is moved to the start of the footprint line, while
                        // CenterPoint below is computed from both ends.
                        platesData.PointDir.X = boundingBoxStart.X;
                        platesData.PointDir.Y = boundingBoxStart.Y;
                        platesData.PointDir.Z = boundingBoxStart.Z;
                    }
                    else if (ifcUseData.CordinatesPoly != null)
                    {
                        // The stored polyline is used as it is. If it has fewer than two points,
                        // its array is replaced by two new default points, so later code that
                        // indexes points 0 and 1 does not fail.
                        platesData.CordinatesPoly = ifcUseData.CordinatesPoly;
                        if (platesData.CordinatesPoly.PointAry.Length < 2)
                        {
                            platesData.CordinatesPoly.PointAry = new Point[2];
                            platesData.CordinatesPoly.PointAry[0] = new Point();
                            platesData.CordinatesPoly.PointAry[1] = new Point();
                        }
                    }
                    else
                    {
                        // Fallback line across the bottom of the profile, from (XMin,0,ZMin) to
                        // (XMax,0,ZMin) in local coordinates, rotated and shifted like the
                        // bounding-box ends. Example: a profile spanning X from -50 to 450 and Z
                        // from 0 to 2400 gives local ends (-50,0,0) and (450,0,0).
                        PolyPoints meatPoints = new PolyPoints();
                        meatPoints.PointAry = new Point[2];
                        Point basePoint = new Point();
                        basePoint.X = XMin;
                        basePoint.Y = 0;
                        basePoint.Z = ZMin;
                        basePoint = getLocal2WorldPoint(basePoint, pointDir.Axis, pointDir.RefDirection, false);
                        basePoint.X = basePoint.X + pointDir.X;
                        basePoint.Y = basePoint.Y + pointDir.Y;
                        basePoint.Z = basePoint.Z + pointDir.Z;
                        Point meatPoints2 = new Point();
                        meatPoints2.X = XMax;
                        meatPoints2.Y = 0;
                        meatPoints2.Z = ZMin;
                        meatPoints2 = getLocal2WorldPoint(meatPoints2, pointDir.Axis, pointDir.RefDirection, false);
                        meatPoints2.X = meatPoints2.X + pointDir.X;
                        meatPoints2.Y = meatPoints2.Y + pointDir.Y;
                        meatPoints2.Z = meatPoints2.Z + pointDir.Z;
                        meatPoints.PointAry[0] = basePoint;
                        meatPoints.PointAry[1] = meatPoints2;
                        platesData.CordinatesPoly = meatPoints;
                    }

                    platesData.SweptSolid = ifcUseData.SweptSolid;

                    // CenterPoint is the plain mean of all polyline points, so for the two-point
                    // lines built above it is the midpoint. Example: ends (0,0,0) and (1000,200,0)
                    // give (500,100,0).
                    Point CenterPoint = new Point();
                    for (int n = 0; n < platesData.CordinatesPoly.PointAry.Length; n++)
                    {
                        CenterPoint.X += platesData.CordinatesPoly.PointAry[n].X;
                        CenterPoint.Y += platesData.CordinatesPoly.PointAry[n].Y;
                        CenterPoint.Z += platesData.CordinatesPoly.PointAry[n].Z;
                    }
                    CenterPoint.X /= platesData.CordinatesPoly.PointAry.Length;
                    CenterPoint.Y /= platesData.CordinatesPoly.PointAry.Length;
                    CenterPoint.Z /= platesData.CordinatesPoly.PointAry.Length;

                    platesData.CenterPoint = CenterPoint;

                    // Thick is the extrusion depth. Height is the profile's Z extent without Abs;
                    // the scan guarantees ZMax is not below ZMin, so it is non-negative.
                    platesData.Thick = platesData.SweptSolid.Depth;
                    platesData.Height = ZMax - ZMin;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a wrong entity type or missing geometry, is only written to
                // the console, and the caller receives a fresh default Plate.
                Console.WriteLine(ex.Message);
                platesData = new Plate();
            }
            return platesData;
        }

        /// <summary>
        /// 部材情報を取得.
        /// </summary>
        private Member getIfcMemberData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, CurtainWall curtainWall)
        {
            // Follows the same steps as getIfcPlateData, with three differences: a Y shift by
            // ZMin, a fallback line built along the extrusion, and Thick taken from the profile's
            // X extent rather than from the depth.
            Member memberData = new Member();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    // A slot holding another entity type throws InvalidCastException here, and the
                    // method returns an empty Member.
                    IfcMember ifcMembersEntity = (IfcMember)ifcDataAry[ifcDataAryIndex[id]];
                    memberData.ID = "#" + ifcMembersEntity.GlobalId.ToString();
                    memberData.IfcTypeName = "IfcMember";
                    memberData.Name = ifcMembersEntity.Name;

                    PointDir pointDir = new PointDir();
                    pointDir = getIfcUseDataPoint(ifcMembersEntity.ObjectPlacementID, ifcDataAry, ifcDataAryIndex, pointDir);

                    // The curtain wall base point is added to the placement, as for plates, before
                    // any derived point is built.
                    pointDir.X += curtainWall.BasePoint.X;
                    pointDir.Y += curtainWall.BasePoint.Y;
                    pointDir.Z += curtainWall.BasePoint.Z;

                    memberData.PointDir = pointDir;
                    memberData.BasePoint = pointDir;

                    IfcUseData ifcUseData = new IfcUseData();
                    ifcUseData = getIfcUseData(1, ifcMembersEntity.RepresentationID, ifcDataAry, ifcDataAryIndex, pointDir, ifcUseData);


                    double XMax = 0;
                    double XMin = 0;
                    double ZMax = 0;
                    double ZMin = 0;
                    // Same extents scan as for plates. The results feed the Y shift, Thick and
                    // Height below, and all four stay 0 for an empty profile.
                    for (int n = 0; n < ifcUseData.SweptSolid.CordinatesPoly.PointAry.Length; n++)
                    {
                        if (n == 0)
                        {
                            XMax = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X;
                            XMin = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X;
                            ZMax = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z;
                            ZMin = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z;
                        }
                        else
                        {
                            if (ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X > XMax)
                            {
                                XMax = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X;
                            }
                            if (ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X < XMin)
                            {
                                XMin = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].X;
                            }
                            if (ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z > ZMax)
                            {
                                ZMax = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z;
                            }
                            if (ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z < ZMin)
                            {
                                ZMin = ifcUseData.SweptSolid.CordinatesPoly.PointAry[n].Z;
                            }
                        }
                    }
                    // The placement's Y is raised by the profile's lowest Z before any world
                    // transform, so the bounding-box ends and the fallback line below are offset
                    // by ZMin in Y. Example: ZMin -30 lowers the origin's Y by 30.
                    pointDir.Y += ZMin;
                    if (ifcUseData.BoundingBox != null)
                    {
                        PolyPoints newBoundingBox = new PolyPoints();
                        newBoundingBox.PointAry = new Point[2];
                        Point boundingBoxStart = new Point();
                        // Same longer-side midline rule as for plates. The ends are rotated, then
                        // translated by the Y-shifted placement.
                        if (ifcUseData.BoundingBox.XDim < ifcUseData.BoundingBox.YDim)
                        {
                            boundingBoxStart.X = ifcUseData.BoundingBox.BasePoint.X + ifcUseData.BoundingBox.XDim / 2;
                            boundingBoxStart.Y = ifcUseData.BoundingBox.BasePoint.Y;
                        }
                        else
                        {
                            boundingBoxStart.X = ifcUseData.BoundingBox.BasePoint.X;
                            boundingBoxStart.Y = ifcUseData.BoundingBox.BasePoint.Y + ifcUseData.BoundingBox.YDim / 2;

                        }
                        boundingBoxStart.Z = ifcUseData.BoundingBox.BasePoint.Z;
                        boundingBoxStart = getLocal2WorldPoint(boundingBoxStart, pointDir.Axis, pointDir.RefDirection, false);
                        boundingBoxStart.X = boundingBoxStart.X + pointDir.X;
                        boundingBoxStart.Y = boundingBoxStart.Y + pointDir.Y;
                        boundingBoxStart.Z = boundingBoxStart.Z + pointDir.Z;
                        Point boundingBoxEnd = new Point();
                        if (ifcUseData.BoundingBox.XDim < ifcUseData.BoundingBox.YDim)
                        {
                            boundingBoxEnd.X = ifcUseData.BoundingBox.BasePoint.X + ifcUseData.BoundingBox.XDim / 2;
                            boundingBoxEnd.Y = ifcUseData.BoundingBox.BasePoint.Y + ifcUseData.BoundingBox.YDim;
                        }
                        else
                        {
                            boundingBoxEnd.X = ifcUseData.BoundingBox.BasePoint.X + ifcUseData.BoundingBox.XDim;
                            boundingBoxEnd.Y = ifcUseData.BoundingBox.BasePoint.Y + ifcUseData.BoundingBox.YDim / 2;
                        }
                        boundingBoxEnd.Z = ifcUseData.BoundingBox.BasePoint.Z;
                        boundingBoxEnd = getLocal2WorldPoint(boundingBoxEnd, pointDir.Axis, pointDir.RefDirection, false);
                        boundingBoxEnd.X = boundingBoxEnd.X + pointDir.X;
                        boundingBoxEnd.Y = boundingBoxEnd.Y + pointDir.Y;
                        boundingBoxEnd.Z = boundingBoxEnd.Z + pointDir.Z;
                        newBoundingBox.PointAry[0] = boundingBoxStart;
                        newBoundingBox.PointAry[1] = boundingBoxEnd;
                        memberData.CordinatesPoly = newBoundingBox;
                        // The member's position is moved to the start of the footprint line.
                        memberData.PointDir.X = boundingBoxStart.X;
                        memberData.PointDir.Y = boundingBoxStart.Y;
                        memberData.PointDir.Z = boundingBoxStart.Z;
                    }
                    else if (ifcUseData.CordinatesPoly != null)
                    {
                        // The stored polyline is used directly and padded to two default points
                        // when it has fewer, so the centre calculation can index both ends.
                        memberData.CordinatesPoly = ifcUseData.CordinatesPoly;
                        if (memberData.CordinatesPoly.PointAry.Length < 2)
                        {
                            memberData.CordinatesPoly.PointAry = new Point[2];
                            memberData.CordinatesPoly.PointAry[0] = new Point();
                            memberData.CordinatesPoly.PointAry[1] = new Point();
                        }
                    }
                    else
                    {
                        // Fallback line along the extrusion. The local extrusion vector is
                        // ExtrudedDirection times Depth, and the start is the profile's BasePoint
                        // rotated to world and added to the placement origin. Example: direction
                        // (0,0,1) with depth 3000 gives the local vector (0,0,3000), which is
                        // rotated and added to that start.
                        PolyPoints meatPoints = new PolyPoints();
                        meatPoints.PointAry = new Point[2];
                        Point basePoint = new Point();
                        basePoint.X = ifcUseData.SweptSolid.ExtrudedDirection.DirX * ifcUseData.SweptSolid.Depth;
                        basePoint.Y = ifcUseData.SweptSolid.ExtrudedDirection.DirY * ifcUseData.SweptSolid.Depth;
                        basePoint.Z = ifcUseData.SweptSolid.ExtrudedDirection.DirZ * ifcUseData.SweptSolid.Depth;
                        Point meatPoints2 = new Point();
                        meatPoints2.X = ifcUseData.SweptSolid.BasePoint.X;
                        meatPoints2.Y = ifcUseData.SweptSolid.BasePoint.Y;
                        meatPoints2.Z = ifcUseData.SweptSolid.BasePoint.Z;
                        meatPoints2 = getLocal2WorldPoint(meatPoints2, pointDir.Axis, pointDir.RefDirection, false);
                        // pointDir itself is moved here. The first line point is therefore the
                        // shifted origin, and the extrusion end below is added relative to it
                        // rather than to the original placement.
                        pointDir.X += meatPoints2.X;
                        pointDir.Y += meatPoints2.Y;
                        pointDir.Z += meatPoints2.Z;
                        basePoint = getLocal2WorldPoint(basePoint, pointDir.Axis, pointDir.RefDirection, false);
                        basePoint.X = basePoint.X + pointDir.X;
                        basePoint.Y = basePoint.Y + pointDir.Y;
                        basePoint.Z = basePoint.Z + pointDir.Z;
                        // pointDir is stored directly as the first point and already carries the
                        // profile BasePoint offset.
                        meatPoints.PointAry[0] = pointDir;
                        meatPoints.PointAry[1] = basePoint;
                        memberData.CordinatesPoly = meatPoints;
                    }

                    memberData.SweptSolid = ifcUseData.SweptSolid;

                    Point CenterPoint = new Point();
                    for (int n = 0; n < memberData.CordinatesPoly.PointAry.Length; n++)
                    {
                        CenterPoint.X += memberData.CordinatesPoly.PointAry[n].X;
                        CenterPoint.Y += memberData.CordinatesPoly.PointAry[n].Y;
                        CenterPoint.Z += memberData.CordinatesPoly.PointAry[n].Z;
                    }
                    CenterPoint.X /= memberData.CordinatesPoly.PointAry.Length;
                    CenterPoint.Y /= memberData.CordinatesPoly.PointAry.Length;
                    CenterPoint.Z /= memberData.CordinatesPoly.PointAry.Length;

                    memberData.CenterPoint = CenterPoint;
                    // Thick is the absolute X extent of the profile and Height the absolute Z
                    // extent. Example: X from -25 to 25 and Z from 0 to 3000 give Thick 50 and
                    // Height 3000.
                    memberData.Thick = Math.Abs(XMax - XMin);
                    memberData.Height = Math.Abs(ZMax - ZMin);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the caller receives a fresh default Member.
                Console.WriteLine(ex.Message);
                memberData = new Member();
            }
            return memberData;
        }

        #region パブリック関数(各データ抽出指示クラスから抽出結果データを返却)

        /// <summary>
        /// 2つの壁が接続しているかを判定する
        /// </summary>
        /// <param friendly="poly1">壁1の点列</param>
        /// <param friendly="thick1">壁1の厚さ</param>
        /// <param friendly="height1">壁1の高さ</param>
        /// <param friendly="poly2">壁2の点列</param>
        /// <param friendly="thick2">壁2の厚さ</param>
        /// <param friendly="height2">壁2の高さ</param>
        /// <returns>接続している場合true</returns>
        public bool IsWallConnecting(PolyPoints poly1, double thick1, double height1, PolyPoints poly2,
                                Double thick2, double height2)
        {
            // Two walls count as connected when their vertical ranges touch and some segment pair
            // meets the plan-distance test below. The vertical test uses only the Z of each first
            // point and the heights; the plan test uses only X and Y.
            bool ret = false;

            //接続判定用Z座標（上端、下端）

            double upperLimit1 = poly1.PointAry[0].Z;
            // Each wall's range runs from the Z of its first point to that Z plus its height. The
            // four tests together are true whenever the two closed ranges overlap or touch.
            // Example: Z 0 with height 3000 against Z 3000 with height 2800 passes, because both
            // ranges contain 3000.
            double lowerLimit1 = poly1.PointAry[0].Z + height1;
            double upperLimit2 = poly2.PointAry[0].Z;
            double lowerLimit2 = poly2.PointAry[0].Z + height2;

            if ((upperLimit1 >= upperLimit2 && upperLimit1 <= lowerLimit2) ||
                (lowerLimit1 >= upperLimit2 && lowerLimit1 <= lowerLimit2) ||
                (upperLimit2 >= upperLimit1 && upperLimit2 <= lowerLimit1) ||
                (lowerLimit2 >= upperLimit1 && lowerLimit2 <= lowerLimit1))
            {

                // Every segment of poly1 is paired with every segment of poly2. A polyline with
                // fewer than two points has no segments, so the result stays false.
                for (int k = 0; k < poly1.PointAry.Length - 1; k++)
                {
                    for (int m = 0; m < poly2.PointAry.Length - 1; m++)
                    {
                        // For each pair, the foot of each end point on the other segment's line is
                        // computed along with its distance, giving four distances in all.
                        double[] distanceAry = new double[4];

                        CADCalc.MtFootLineReturn fLR1 =
                            CADCalc.MtFootLine(poly1.PointAry[k].X, poly1.PointAry[k].Y, poly1.PointAry[k + 1].X, poly1.PointAry[k + 1].Y,
                                            poly2.PointAry[m].X, poly2.PointAry[m].Y);
                        distanceAry[0] = CADCalc.MtDist(fLR1.X, fLR1.Y, poly2.PointAry[m].X, poly2.PointAry[m].Y);

                        CADCalc.MtFootLineReturn fLR2 =
                            CADCalc.MtFootLine(poly1.PointAry[k].X, poly1.PointAry[k].Y, poly1.PointAry[k + 1].X, poly1.PointAry[k + 1].Y,
                                            poly2.PointAry[m + 1].X, poly2.PointAry[m + 1].Y);
                        distanceAry[1] = CADCalc.MtDist(fLR2.X, fLR2.Y, poly2.PointAry[m + 1].X, poly2.PointAry[m + 1].Y);

                        CADCalc.MtFootLineReturn fLR3 =
                            CADCalc.MtFootLine(poly2.PointAry[m].X, poly2.PointAry[m].Y, poly2.PointAry[m + 1].X, poly2.PointAry[m + 1].Y,
                                            poly1.PointAry[k].X, poly1.PointAry[k].Y);
                        distanceAry[2] = CADCalc.MtDist(fLR3.X, fLR3.Y, poly1.PointAry[k].X, poly1.PointAry[k].Y);

                        CADCalc.MtFootLineReturn fLR4 =
                            CADCalc.MtFootLine(poly2.PointAry[m].X, poly2.PointAry[m].Y, poly2.PointAry[m + 1].X, poly2.PointAry[m + 1].Y,
                                            poly1.PointAry[k + 1].X, poly1.PointAry[k + 1].Y);
                        distanceAry[3] = CADCalc.MtDist(fLR4.X, fLR4.Y, poly1.PointAry[k + 1].X, poly1.PointAry[k + 1].Y);

                        // cnt1 counts how many of the four foot computations report Return 0, and
                        // at least two are required.
                        int cnt1 = 0;
                        if (fLR1.Return == 0)
                        {
                            cnt1++;
                        }

                        if (fLR2.Return == 0)
                        {
                            cnt1++;
                        }

                        if (fLR3.Return == 0)
                        {
                            cnt1++;
                        }

                        if (fLR4.Return == 0)
                        {
                            cnt1++;
                        }

                        // The distance from the poly2 segment's first end must be under twice the
                        // summed thicknesses, and all four distances must agree within 0.01;
                        // parallel segments at a fixed offset satisfy this. Example: thicknesses
                        // 150 and 200 give a limit of 700, so 300 apart passes and 800 fails. Once
                        // ret is true, !ret blocks re-entry, so later pairs cannot reset it.
                        if (!ret && cnt1 >= 2 && distanceAry[0] < (thick1 + thick2) * 2)
                        {
                            ret = true;
                            for (int n = 1; n < 4; n++)
                            {
                                if (Math.Abs(distanceAry[0] - distanceAry[n]) > 0.01)
                                {
                                    ret = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// CSV行取得
        /// </summary>
        /// <param friendly="buzaiCode">部材コード</param>
        /// <param friendly="curtainWallData">RC壁面情報</param>
        /// <param friendly="index">階名称</param>
        /// <returns>CSVの行</returns>
        private string getCsvLineCurtainWall(int buildingCode, int openingNo, int openingSubNo, int openingKB,
                                        string buzaiCode, CurtainWall curtainWallData, int index)
        {
            // Returns an empty string when index is past the last structure face. It also returns
            // an empty string when any step throws, for example when the face has fewer than two
            // points or Property has no entry at indexes 1 to 4.
            string csvLine = "";
            if (index >= curtainWallData.StructFaceAry.Count())
            {
                return csvLine;
            }

            try
            {
                //開口状数量の算出
                double openingWidth = CADCalc.MtDist(curtainWallData.StructFaceAry[index].PointAry[0].X,
                                                      curtainWallData.StructFaceAry[index].PointAry[0].Y,
                                                      curtainWallData.StructFaceAry[index].PointAry[1].X,
                                                      curtainWallData.StructFaceAry[index].PointAry[1].Y);
                // Width is the plan distance between the face's first two points. Height comes
                // from StructHeightAry at the same index, so that array must be at least as long
                // as StructFaceAry.
                double openingHeight = curtainWallData.StructHeightAry[index];

                //面積と共区長さを出す。
                double studLength = convertMMtoM(openingWidth) * 1000 * 2 + convertMMtoM(openingHeight) * 1000 * 2;   //mmをmに変換し、共区長さを算出
                double studArea = convertMMtoM(openingWidth) * convertMMtoM(openingHeight);      //mmをmに変換し、開口面積を算出

                //躯体番号を設定
                csvLine = csvLine + connectCsvTextInt(false, buildingCode);
                //開口コードを設定
                csvLine = csvLine + connectCsvTextInt(true, openingNo);
                //開口枝番を設定
                csvLine = csvLine + connectCsvTextInt(true, openingSubNo);
                //IFCのGUIDを設定
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                //開口KBを設定
                csvLine = csvLine + connectCsvTextInt(true, openingKB);
                //開口部名称を設定
                csvLine = csvLine + connectCsvTextString(true, 32, curtainWallData.Classification);
                //開口略称名を設定
                string tmpString = curtainWallData.Property[1].Value + curtainWallData.Property[2].Value;
                if (tmpString.Length == 0)
                {
                    //最後の手段として、部材名で登録
                    tmpString = curtainWallData.Name;
                }
                csvLine = csvLine + connectCsvTextString(true, 32, tmpString);
                //開口寸法幅を設定
                tmpString = curtainWallData.Property[3].Value;
                // A Property 3 or 4 value accepted by VBStrings.IsNumeric replaces the written
                // width or height. Otherwise the geometric value stays.
                if (VBStrings.IsNumeric(tmpString))
                {
                    openingWidth = Double.Parse(tmpString);
                }
                //開口寸法高を設定
                tmpString = curtainWallData.Property[4].Value;
                if (VBStrings.IsNumeric(tmpString))
                {
                    openingHeight = Double.Parse(tmpString);
                }
                // Sizes are rounded to whole numbers with midpoints away from zero, so 1234.5
                // becomes 1235 rather than the banker's 1234.
                csvLine = csvLine + connectCsvTextString(true, 15, Math.Round(openingWidth, MidpointRounding.AwayFromZero).ToString());
                csvLine = csvLine + connectCsvTextString(true, 15, Math.Round(openingHeight, MidpointRounding.AwayFromZero).ToString());
                //開口数量集計フラグ
                csvLine = csvLine + connectCsvTextInt(true, 1);
                //開口部材コードを設定
                csvLine = csvLine + connectCsvTextString(true, 12, buzaiCode);
                //面積を設定
                csvLine = csvLine + connectCsvTextDouble(true, false, studArea);
                //共長を設定
                csvLine = csvLine + connectCsvTextDouble(true, true, studLength);

                #region 未設定項目

                //未設定
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                //開口移動フラグ
                csvLine = csvLine + connectCsvTextInt(true, 1);
                //窓の取り込み部材数量（メモのみ)
                csvLine = csvLine + connectCsvTextString(true , 0,"");
                //扉枠の取り込み部材数量（メモのみ)
                csvLine = csvLine + connectCsvTextString(true , 0,"");
                //建具の取り込み部材数量（メモのみ)
                csvLine = csvLine + connectCsvTextString(true , 0,"");
                //窓枠の取り込み部材数量（メモのみ)
                csvLine = csvLine + connectCsvTextString(true , 0,"");
                //バルコニーの取り込み部材数量（メモのみ)
                csvLine = csvLine + connectCsvTextString(true , 0,"");
                //未設定
                csvLine = csvLine + connectCsvTextString(true , 0,"");

                //Auto_AD関連(0.2.15)
                csvLine = csvLine + connectCsvTextString(true, 30, curtainWallData.Property[1].Value);
                csvLine = csvLine + connectCsvTextString(true, 0, "");
                csvLine = csvLine + connectCsvTextString(true, 9, curtainWallData.ID);

                #endregion
            }
            catch (Exception ex)
            {
                // The failure is only logged, and the partly built line is discarded so the caller
                // gets an empty string.
                Console.WriteLine(ex.Message);
                csvLine = "";
            }

            return csvLine;
        }


        /// <summary>
        /// IFC要素から分類参照の名称を取得.
        /// </summary>
        /// <param friendly="ID">要素ID</param>
        /// <param friendly="ifcDataAry">IFCファイル内データセグメント配列</param>
        /// <param friendly="ifcDataAryIndex">IFCファイル内データセグメント配列インデックス配列</param>
        /// <returns>分類参照名称</returns>
        private string GetClassification(int ID, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            // Finds the first classification relationship whose related objects include ID and
            // returns the Name of the referenced IfcClassificationReference. It returns an empty
            // string when nothing matches or the target has another type.
            string ret = "";

            int classifyId = -1;
            // OfType scans the whole entity list on every call. Relationships are visited in list
            // order and the first match wins, ending both loops.
            var iFCRelassocicatesClassificationsEntities = ifcDataAry.OfType<IfcRelassocicatesClassification>();
            foreach (IfcRelassocicatesClassification iFCRelassocicatesClassificationsEntity in iFCRelassocicatesClassificationsEntities)
            {
                for (int n = 0; n < iFCRelassocicatesClassificationsEntity.RelatedObjectsIDAry.Length; n++)
                {
                    if (iFCRelassocicatesClassificationsEntity.RelatedObjectsIDAry[n] == ID)
                    {
                        classifyId = iFCRelassocicatesClassificationsEntity.RelatingClasification;
                        break;
                    }
                }
                if (classifyId != -1)
                {
                    break;
                }
            }

            // A found id of 0 or less is treated like no match. The exact GetType check also
            // rejects subclasses that the as cast would accept.
            if (classifyId > 0)
            {
                IfcClassificationReference classifyEntity = ifcDataAry[ifcDataAryIndex[classifyId]] as IfcClassificationReference;
                if (classifyEntity != null && classifyEntity.GetType() == typeof(IfcClassificationReference))
                {
                    ret = classifyEntity.Name;
                }
            }
            return ret;
        }

        /// <summary>
        /// IFC要素からスタイルIFCタイプオブジェクトの名称を取得.
        /// 壁スタイルにはない
        /// Rebit形式では分かれておらず、WindowStyleの方がドアに適用されている場合がある
        /// </summary>
        /// <param friendly="ID">要素ID</param>
        /// <param friendly="ifcDataAry">IFCファイル内データセグメント配列</param>
        /// <param friendly="ifcDataAryIndex">IFCファイル内データセグメント配列インデックス配列</param>
        /// <returns>IFCタイプオブジェクト名称</returns>
        private string GetStyleName(int ID, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            // Same lookup pattern as GetClassification, but through type-definition relationships.
            // Only an exact IfcDoorStyle or IfcWindowStyle yields a name; any other type object
            // gives an empty string.
            string ret = "";

            int defineId = -1;
            var iFCIfcRelDefinesByTypesEntities = ifcDataAry.OfType<IfcRelDefinesByType>();
            foreach (IfcRelDefinesByType iFCIfcRelDefinesByTypesEntity in iFCIfcRelDefinesByTypesEntities)
            {
                for (int n = 0; n < iFCIfcRelDefinesByTypesEntity.RelatedObjectIDAry.Length; n++)
                {
                    if (iFCIfcRelDefinesByTypesEntity.RelatedObjectIDAry[n] == ID)
                    {
                        defineId = iFCIfcRelDefinesByTypesEntity.RelatingTypeID;
                        break;
                    }
                }
                if (defineId != -1)
                {
                    break;
                }
            }

            if (defineId > 0)
            {
                // An entry that is not an IfcBaseData throws InvalidCastException. This method has
                // no catch, so the exception reaches the caller.
                IfcBaseData ifcBaseDatasEntity = (IfcBaseData)(ifcDataAry[ifcDataAryIndex[defineId]]);
                if (ifcBaseDatasEntity.GetType() == typeof(IfcDoorStyle))
                {
                    IfcDoorStyle iFCDoorStyle = (IfcDoorStyle)ifcBaseDatasEntity;
                    ret = iFCDoorStyle.Name;
                }
                else if (ifcBaseDatasEntity.GetType() == typeof(IfcWindowStyle))
                {
                    IfcWindowStyle iFCWindowStyle = (IfcWindowStyle)ifcBaseDatasEntity;
                    ret = iFCWindowStyle.Name;
                }
            }
            return ret;
        }

        /// <summary>
        /// 基準の2点を結んだ線分のうち、点列で囲まれたエリア内にある部分の長さを取得する
        /// </summary>
        /// <param friendly="dX1">始点のX座標</param>
        /// <param friendly="dY1">始点のY座標</param>
        /// <param friendly="dX2">終点のX座標</param>
        /// <param friendly="dY2">終点のY座標</param>
        /// <param friendly="Area">外線を構成する点列</param>
        /// <returns>エリア内の長さ</returns>
        private double GetIncludedAreaLength(double dX1, double dY1, double dX2, double dY2, Point[] Area)
        {
            // Splits the segment at its crossings with the polygon edges, sorts the cut points by
            // distance from the start, and sums the pieces whose midpoint lies inside. Example:
            // segment (0,0)-(10,0) through a square spanning X 2 to 6 and Y -1 to 1 is cut at X 2
            // and 6. Of the midpoints 1, 4 and 8, only 4 is inside, so 4 is returned.
            List<double> x0list = new List<double>();
            List<double> y0list = new List<double>();
            x0list.Add(dX1);
            y0list.Add(dY1);
            double dRetLength = 0.0;
            double[] line0 = new double[4];
            line0[0] = dX1;//始点X
            line0[1] = dY1;//始点Y
            line0[2] = dX2;//終点X
            line0[3] = dY2;//終点Y
            // Edges run between consecutive points only, so the closing edge is tested only when
            // the last point repeats the first.
            for (int i = 0; i < Area.Length - 1; i++)
            {
                double[] line1 = new double[4];
                line1[0] = Area[i].X;//始点X
                line1[1] = Area[i].Y;//始点Y
                line1[2] = Area[i + 1].X;//終点X
                line1[3] = Area[i + 1].Y;//終点Y
                short pCount = 0;
                short line2n = 0;
                object line2ArrayX = new double[2];
                object line2ArrayY = new double[2];
                object ret2ArrayX = new double[2];
                object ret2ArrayY = new double[2];
                //直線と直線の交点を算出
                if (_cadBuilder.GetIntersectPoint2(2, (object)line0, 2, (object)line1, ref pCount, 1, ref line2ArrayX, ref line2ArrayY, ref line2n, 1, ref ret2ArrayX, ref ret2ArrayY))
                {
                    if (pCount > 0)
                    {
                        //交点のある点リストを保存
                        double xx = ((double[])line2ArrayX)[0];
                        double yy = ((double[])line2ArrayY)[0];
                        bool find = false;
                        // A crossing within 0.1 (sum of the X and Y differences) of a stored
                        // point, the start included, is dropped. A crossing at a vertex shared by
                        // two edges is therefore kept once.
                        for (int i2 = 0; i2 < x0list.Count(); i2++)
                        {
                            double delta = Math.Abs(x0list[i2] - xx) + Math.Abs(y0list[i2] - yy);
                            if (delta < 0.1)
                            {
                                find = true;
                                break;
                            }
                        }
                        if (!find)
                        {
                            x0list.Add(xx);
                            y0list.Add(yy);
                        }
                    }
                }
            }
            // The end point is appended after all crossings and is never checked for duplicates.
            x0list.Add(dX2);
            y0list.Add(dY2);
            // Exchange sort over positions 1 onward by X-plus-Y distance from the start point. The
            // start stays at index 0, and the end point takes part in the comparisons. Since the
            // crossings lie on the segment's line, this distance orders them the same way true
            // distance would.
            for (int i = 1; i < x0list.Count() - 1; i++)
            {
                //始点から近い順にソート
                for (int j = i + 1; j < x0list.Count(); j++)
                {
                    double delta1 = Math.Abs(x0list[0] - x0list[i]) + Math.Abs(y0list[0] - y0list[i]);
                    double delta2 = Math.Abs(x0list[0] - x0list[j]) + Math.Abs(y0list[0] - y0list[j]);
                    if (delta1 > delta2)
                    {
                        double cwx = x0list[i];
                        double cwy = y0list[i];
                        x0list[i] = x0list[j];
                        y0list[i] = y0list[j];
                        x0list[j] = cwx;
                        y0list[j] = cwy;
                    }
                }
            }
            //交点がエリア内にあるかチェック
            for (int i = 0; i < x0list.Count() - 1; i++)
            {
                //2点の中点座標
                double wx = (x0list[i] + x0list[i + 1]) / 2.0;
                double wy = (y0list[i] + y0list[i + 1]) / 2.0;
                //PointInPolyを使うので配列に入替
                double[] px = new double[Area.Length];
                double[] py = new double[Area.Length];
                for (int k = 0; k < Area.Length; k++)
                {
                    px[k] = Area[k].X;
                    py[k] = Area[k].Y;
                }
                //中間点がエリア内にあるかチェック
                if (_cadBuilder.PointInPoly(wx, wy, Area.Length, (object)px, (object)py))
                {
                    // A piece whose midpoint lies outside the polygon adds nothing to the total.
                    dRetLength += _cadBuilder.Get2PDist(x0list[i], y0list[i], x0list[i + 1], y0list[i + 1]);
                }
            }
            return dRetLength;
        }

        //パーティション部材情報取得
        private List<buzaiData> getBuzaiPertitionAry(string name, PropertyBuzai[] propertyBuzaiAry, MaterialSet[] MaterialSetAry)
        {
            // Stays null when propertyBuzaiAry is null, so callers must handle null. Otherwise a
            // list is returned, possibly partly filled if an exception stopped the loop, because
            // the catch only logs.
            List<buzaiData> buzaiAry = null;
            if (propertyBuzaiAry != null)
            {
                try
                {
                    buzaiAry = new List<buzaiData>();
                    // COBieプロパティより抽出
                    for (int index = 0; index < propertyBuzaiAry.Length; index++)
                    {
                        PropertyBuzai buzaiArys = propertyBuzaiAry[index];
                        if (buzaiArys.Property != null)
                        {
                            if (buzaiArys.Property.Length > 0)
                            {
                                switch (index)
                                {
                                    // 建具種別名称
                                    case (int)propertyIndexBuzai.間仕切_建具種別名称:
                                        // Creates one entry per non-empty value. This is the only
                                        // case that adds entries.
                                        foreach (PropertyString propertyStr in buzaiArys.Property)
                                        {
                                            if (propertyStr.Value != null & propertyStr.Value != "")
                                            {
                                                buzaiData newBuzai = new buzaiData(propertyStr.Value, "", "", "", "", "", "");
                                                buzaiAry.Add(newBuzai);
                                            }
                                        }
                                        break;
                                    // 名称1(有効寸法 高さ)
                                    case (int)propertyIndexBuzai.間仕切_名称1:
                                        {
                                            // Fills Name2 of existing entries in order, skipping
                                            // empty values and stopping once every entry has one;
                                            // surplus values are ignored. The cases below fill
                                            // their fields the same way, so any of them processed
                                            // before the type-name index finds no entries to fill.
                                            int Cnt = 0;
                                            foreach (PropertyString propertyStr in buzaiArys.Property)
                                            {
                                                if (Cnt >= buzaiAry.Count)
                                                {
                                                    break;
                                                }

                                                if (propertyStr.Value != null & propertyStr.Value != "")
                                                {
                                                    buzaiAry[Cnt].Name2 = propertyStr.Value;
                                                    Cnt++;
                                                }
                                            }
                                        }
                                        break;
                                    // 規格1(有効寸法 幅)
                                    case (int)propertyIndexBuzai.間仕切_規格1:
                                        {
                                            int Cnt = 0;
                                            foreach (PropertyString propertyStr in buzaiArys.Property)
                                            {
                                                if (Cnt >= buzaiAry.Count)
                                                {
                                                    break;
                                                }

                                                if (propertyStr.Value != null & propertyStr.Value != "")
                                                {
                                                    buzaiAry[Cnt].Standard1 = propertyStr.Value;
                                                    Cnt++;
                                                }
                                            }
                                        }
                                        break;
                                    // 規格2(有効寸法 厚さ)
                                    case (int)propertyIndexBuzai.間仕切_規格2:
                                        {
                                            int Cnt = 0;
                                            foreach (PropertyString propertyStr in buzaiArys.Property)
                                            {
                                                if (Cnt >= buzaiAry.Count)
                                                {
                                                    break;
                                                }

                                                if (propertyStr.Value != null & propertyStr.Value != "")
                                                {
                                                    buzaiAry[Cnt].Standard2 = propertyStr.Value;
                                                    Cnt++;
                                                }
                                            }
                                        }
                                        break;
                                    //明細数量単位
                                    case (int)propertyIndexBuzai.間仕切_明細数量単位:
                                        {
                                            int Cnt = 0;
                                            foreach (PropertyString propertyStr in buzaiArys.Property)
                                            {
                                                if (Cnt >= buzaiAry.Count)
                                                {
                                                    break;
                                                }

                                                if (propertyStr.Value != null & propertyStr.Value != "")
                                                {
                                                    buzaiAry[Cnt].Unit = propertyStr.Value;
                                                    Cnt++;
                                                }
                                            }
                                        }
                                        break;
                                    // 品目名称
                                    case (int)propertyIndexBuzai.間仕切_品目名称:
                                        {
                                            int Cnt = 0;
                                            foreach (PropertyString propertyStr in buzaiArys.Property)
                                            {
                                                if (Cnt >= buzaiAry.Count)
                                                {
                                                    break;
                                                }

                                                if (propertyStr.Value != null & propertyStr.Value != "")
                                                {
                                                    buzaiAry[Cnt].ItemName = propertyStr.Value;
                                                    Cnt++;
                                                }
                                            }
                                        }
                                        break;
                                    // 細目名称
                                    case (int)propertyIndexBuzai.間仕切_細目名称:
                                        {
                                            int Cnt = 0;
                                            foreach (PropertyString propertyStr in buzaiArys.Property)
                                            {
                                                if (Cnt >= buzaiAry.Count)
                                                {
                                                    break;
                                                }

                                                if (propertyStr.Value != null & propertyStr.Value != "")
                                                {
                                                    buzaiAry[Cnt].ParticularsName = propertyStr.Value;
                                                    Cnt++;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }

                    // MaterialSoruceデータ取得できない場合はMaterialデータより抽出
                    if (buzaiAry.Count < 1)
                    {
                        foreach (MaterialSet materialSets in MaterialSetAry)
                        {
                            foreach (Material materialAry in materialSets.MaterialAry)
                            {
                                buzaiData newBuzai = new buzaiData(materialAry.Name, "", materialAry.Thickness.ToString(), "", "", "", "");

                                newBuzai.ID = materialSets.ID;
                                buzaiAry.Add(newBuzai);
                            }
                        }
                    }
                    else
                    {
                        // 2行目以降の1(部材記号)は取得しない
                        for (int i = 1; i < buzaiAry.Count; i++)
                        {
                            buzaiAry[i].Name1 = "";
                        }
                    }
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            return buzaiAry;
        }

        /// <summary>
        /// 点列の重複点を整理する
        /// </summary>
        /// <param name="PointAry">点列</param>
        /// <returns>整理後の点列</returns>
        private Point[] PolyOptimize(Point[] PointAry)
        {
            // Removes each interior point for which GetOnPoint, given the point's two neighbours,
            // returns 0 together with a point (X1,Y1) within 0.5 of it, measured as the sum of the
            // X and Y differences. An empty input returns null.
            Point[] RetAry = null;
            int PointCount = PointAry.Count();
            if (PointCount > 0)
            {
                int[] ToDelFlags = new int[PointCount];
                for (int i = 0; i < PointCount; i++)
                {
                    ToDelFlags[i] = 0;
                }
                // RetAryCount starts at 1 for the first point, gains one for each kept interior
                // point, and gets one more after the loop for the last point. Example: five points
                // with the third flagged give 1 + 2 + 1 = 4.
                int RetAryCount = 1;
                // Each point is checked against its original neighbours, so a neighbour that is
                // itself removed still counts. Consecutive removable points are judged
                // independently of one another.
                for (int i = 1; i < PointAry.Count() - 1; i++)
                {
                    double X1 = 0.0, Y1 = 0.0;
                    if (_cadBuilder.GetOnPoint(PointAry[i - 1].X, PointAry[i - 1].Y, PointAry[i + 1].X, PointAry[i + 1].Y,
                        PointAry[i].X, PointAry[i].Y, ref X1, ref Y1) == 0)
                    {
                        double delta = Math.Abs(PointAry[i].X - X1) + Math.Abs(PointAry[i].Y - Y1);
                        if (delta < 0.5)//重複点は座標差が小さい
                        {
                            ToDelFlags[i] = 1;
                        }
                        else//重複点以外は配列長さ＋1
                        {
                            RetAryCount++;
                        }
                    }
                    else
                    {
                        RetAryCount++;
                    }

                }
                RetAryCount++;
                RetAry = new Point[RetAryCount];
                int RetIndex = 0;
                // Copies the unflagged points in order. The flags for the first and last points
                // are never set, so both are always copied.
                for (int i = 0; i < PointCount; i++)
                {
                    if (ToDelFlags[i] == 0)
                    {
                        RetAry[RetIndex] = PointAry[i];
                        RetIndex++;
                    }
                }
            }
            return RetAry;
        }
        #endregion
    }
}
