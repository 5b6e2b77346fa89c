/*
 * Resolves numbered geometry records into coordinate lists: each entity id is looked up through
 * ifcDataAryIndex into ifcDataAry and handled according to its IfcType. The profile reader fills a
 * caller-supplied ifcUseCordinates with a name, a radius or dimensions, and a PolyPoints outline.
 * It hands outlines to the poly reader, which calls the point reader for placements and locations,
 * and the point reader calls the direction reader for axes. Local profile points are rotated by
 * the placement's axis and reference direction through the local-to-world helpers, and only then
 * shifted by the placement location. Two overlap helpers pass 2D point lists with arc flags to
 * _cadBuilder.GetBoolPolyLine and rebuild the vertices it returns. Every reader catches its own
 * exceptions, writes the message to the console and returns the object it was given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// Fills useCordinates in place from the profile record with the given id and returns that
        /// same object. CordinatesPoly, and SweptSolid for rectangles, must already exist, because
        /// their members are written here and never constructed. A null record or an unlisted type
        /// leaves useCordinates unchanged. On an exception the object is returned filled only up to
        /// the failing step.
        /// </summary>
        private ifcUseCordinates getIfcUseDataAreaSolidCordinates(int cordinatsType, int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, ifcUseCordinates useCordinates)
        {
            try
            {
                // ifcDataAryIndex maps an entity id to its slot in ifcDataAry. An id outside the
                // index, or a slot outside the list, throws and ends in the catch below, so the
                // input comes back as it was.
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcBaseData data = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];
                    PointDir pointDir = null;

                    // Type holds the IfcType value of the record, so each case casts the same slot
                    // to the concrete record class that matches it; a mismatched record would
                    // throw the cast exception and be logged.
                    switch ((IfcType)data.Type)
                    {
                        case IfcType.IfcArbitraryClosedProfileDef:
                            {
                                IfcArbitraryClosedProfileDef arbitraryClosedProfileDef = (IfcArbitraryClosedProfileDef)ifcDataAry[ifcDataAryIndex[id]];
                                useCordinates.Name = arbitraryClosedProfileDef.ProfileName;

                                // Only the outer boundary curve is resolved; getIfcUseDataPoly
                                // turns its polyline, composite curve or trimmed curve into world
                                // points and writes them into the existing CordinatesPoly.
                                useCordinates.CordinatesPoly = getIfcUseDataPoly(cordinatsType, arbitraryClosedProfileDef.OuterCurveID, ifcDataAry, ifcDataAryIndex, useCordinates.CordinatesPoly);
                            }
                            break;

                        case IfcType.IfcArbitraryProfileDefWithVoids:
                            {
                                IfcArbitraryProfileDefWithVoids arbitraryProfileDefWithVoids = (IfcArbitraryProfileDefWithVoids)ifcDataAry[ifcDataAryIndex[id]];
                                useCordinates.Name = arbitraryProfileDefWithVoids.ProfileName;
                                // The outer boundary is resolved exactly as for the closed profile
                                // above, into the same CordinatesPoly.
                                useCordinates.CordinatesPoly = getIfcUseDataPoly(cordinatsType, arbitraryProfileDefWithVoids.OuterCurveID, ifcDataAry, ifcDataAryIndex, useCordinates.CordinatesPoly);

                                foreach (int voidId in arbitraryProfileDefWithVoids.InnerCurvesIDAry)
                                {
                                }
                            }
                            break;

                        case IfcType.IfcCircleProfileDef:
                            {
                                IfcCircleProfileDef circleProfileDef = (IfcCircleProfileDef)ifcDataAry[ifcDataAryIndex[id]];
                                // A circle is kept as centre plus radius rather than as an
                                // outline, so the ID and type name are set here on CordinatesPoly
                                // directly instead of by the poly reader.
                                useCordinates.CordinatesPoly.ID = "#" + id.ToString();
                                useCordinates.CordinatesPoly.IfcTypeName = "IfcCircleProfileDef";

                                useCordinates.Name = circleProfileDef.ProfileName;
                                pointDir = new PointDir();
                                // The placement resolves to its location point; a 2D placement
                                // also fills RefDirection and a 3D one also fills Axis, all on
                                // this PointDir.
                                pointDir = getIfcUseDataPoint(circleProfileDef.PositionID, ifcDataAry, ifcDataAryIndex, pointDir);
                                useCordinates.CordinatesPoly.PointAry = new Point[1];
                                // The PointDir itself is stored in the Point array, so the
                                // placement's directions travel with the single centre point.
                                useCordinates.CordinatesPoly.PointAry[0] = pointDir;
                                useCordinates.Radius = circleProfileDef.Radius;
                            }
                            break;

                        case IfcType.IfcRectangleProfileDef:
                            {
                                IfcRectangleProfileDef rectangleProfileDef = (IfcRectangleProfileDef)ifcDataAry[ifcDataAryIndex[id]];
                                useCordinates.Name = rectangleProfileDef.ProfileName;
                                // The raw sizes go to SweptSolid and the placement point to
                                // BasePoint. The outline is then rebuilt from the same record by a
                                // separate lookup in getIfcUseDataPoly.
                                useCordinates.SweptSolid.XDim = rectangleProfileDef.XDim;
                                useCordinates.SweptSolid.YDim = rectangleProfileDef.YDim;

                                pointDir = new PointDir();
                                useCordinates.BasePoint = getIfcUseDataPoint(rectangleProfileDef.PositionID, ifcDataAry, ifcDataAryIndex, pointDir);

                                // The profile's own id is passed, so getIfcUseDataPoly takes its
                                // IfcRectangleProfileDef case and returns the placed five-point
                                // rectangle.
                                useCordinates.CordinatesPoly = getIfcUseDataPoly(cordinatsType, id, ifcDataAry, ifcDataAryIndex, useCordinates.CordinatesPoly);
                            }
                            break;

                        case IfcType.IfcIShapeProfileDef:
                            {
                                IfcIShapeProfileDef iShapeProfileDef = (IfcIShapeProfileDef)ifcDataAry[ifcDataAryIndex[id]];
                                useCordinates.Name = iShapeProfileDef.ProfileName;

                                // Same route as the rectangle: the poly reader's
                                // IfcIShapeProfileDef case yields the placed outer rectangle of
                                // overall width by overall depth.
                                useCordinates.CordinatesPoly = getIfcUseDataPoly(cordinatsType, id, ifcDataAry, ifcDataAryIndex, useCordinates.CordinatesPoly);
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the console; the caller gets useCordinates as
                // filled up to the failing step.
                System.Console.WriteLine(ex.Message);
            }

            return useCordinates;
        }

        /// <summary>
        /// Fills usePoly with the world points of the curve or profile with the given id and
        /// returns the same object. A null record or an unlisted type returns usePoly untouched.
        /// Composite curves call back into this method for every segment, and each segment is
        /// resolved into its own fresh PolyPoints.
        /// </summary>
        private PolyPoints getIfcUseDataPoly(int cordinatsType, int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PolyPoints usePoly)
        {
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcBaseData data = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];
                    PointDir pointDir = null;

                    switch ((IfcType)data.Type)
                    {
                        case IfcType.IfcPolyline:
                            {
                                usePoly.ID = "#" + id.ToString();
                                usePoly.IfcTypeName = "IfcPolyline";
                                IfcPolyline polyline = (IfcPolyline)ifcDataAry[ifcDataAryIndex[id]];
                                // pointCnt counts the kept points; pointAry is sized for every
                                // input point and copied out trimmed below.
                                int pointCnt = 0;
                                Point[] pointAry = new Point[polyline.PointsIDAry.Length];
                                for (int i = 0; i < polyline.PointsIDAry.Length; i++)
                                {
                                    pointDir = new PointDir();
                                    // Each point id is resolved into a fresh PointDir, so
                                    // placement directions from one vertex never leak into the
                                    // next.
                                    pointDir = getIfcUseDataPoint(polyline.PointsIDAry[i], ifcDataAry, ifcDataAryIndex, pointDir);
                                    if (pointCnt > 0)
                                    {
                                        // Drops a point whose coordinates equal the previously
                                        // kept one. A difference smaller than double.Epsilon can
                                        // only be zero, so only exact repeats are skipped. Points
                                        // (0,0,0), (0,0,0), (5,0,0) keep two.
                                        if (Math.Abs(pointDir.X - pointAry[pointCnt - 1].X) < double.Epsilon && Math.Abs(pointDir.Y - pointAry[pointCnt - 1].Y) < double.Epsilon && Math.Abs(pointDir.Z - pointAry[pointCnt - 1].Z) < double.Epsilon)
                                        {
                                            continue;
                                        }
                                    }
                                    pointAry[pointCnt] = pointDir;
                                    pointCnt++;
                                }
                                // The copy into an exactly sized array makes PointAry.Length equal
                                // the number of points kept after consecutive repeats are removed.
                                usePoly.PointAry = new Point[pointCnt];
                                for (int i = 0; i < pointCnt; i++)
                                {
                                    usePoly.PointAry[i] = pointAry[i];
                                }
                            }
                            break;

                        case IfcType.IfcRectangleProfileDef:
                            {
                                usePoly.ID = "#" + id.ToString();
                                usePoly.IfcTypeName = "IfcRectangleProfileDef";
                                IfcRectangleProfileDef rectangleProfileDef = (IfcRectangleProfileDef)ifcDataAry[ifcDataAryIndex[id]];
                                pointDir = new PointDir();
                                // The placement gives the location the rectangle is shifted to and
                                // the directions it is rotated by.
                                pointDir = getIfcUseDataPoint(rectangleProfileDef.PositionID, ifcDataAry, ifcDataAryIndex, pointDir);
                                double xDim = rectangleProfileDef.XDim;
                                double yDim = rectangleProfileDef.YDim;
                                usePoly.PointAry = new Point[5];
                                // Builds a closed rectangle centred on the origin,
                                // counter-clockwise, with the first corner repeated at the end.
                                // For XDim 4 and YDim 2 the points are (-2,-1), (2,-1), (2,1),
                                // (-2,1), (-2,-1).
                                double sx = xDim / 2.0 * -1.0;
                                double sy = yDim / 2.0 * -1.0;
                                usePoly.PointAry[0] = new Point();
                                usePoly.PointAry[0].X = sx;
                                usePoly.PointAry[0].Y = sy;
                                usePoly.PointAry[1] = new Point();
                                usePoly.PointAry[1].X = sx + xDim;
                                usePoly.PointAry[1].Y = sy;
                                usePoly.PointAry[2] = new Point();
                                usePoly.PointAry[2].X = sx + xDim;
                                usePoly.PointAry[2].Y = sy + yDim;
                                usePoly.PointAry[3] = new Point();
                                usePoly.PointAry[3].X = sx;
                                usePoly.PointAry[3].Y = sy + yDim;
                                usePoly.PointAry[4] = new Point();
                                usePoly.PointAry[4].X = sx;
                                usePoly.PointAry[4].Y = sy;

                                // Rotation must come before translation. The local points are
                                // turned in place (newFlg false) by the placement's axis and
                                // reference direction, and only then shifted by the location;
                                // swapping the steps would rotate the location too. If the
                                // placement has no RefDirection, the wrapper returns the points
                                // unrotated.
                                usePoly = getLocal2WorldPoly(usePoly, pointDir.Axis, pointDir.RefDirection, false);
                                for (int i = 0; i < usePoly.PointAry.Length; i++)
                                {
                                    usePoly.PointAry[i].X += pointDir.X;
                                    usePoly.PointAry[i].Y += pointDir.Y;
                                    usePoly.PointAry[i].Z += pointDir.Z;
                                }
                            }
                            break;

                        case IfcType.IfcCompositeCurve:
                            {
                                usePoly.ID = "#" + id.ToString();
                                usePoly.IfcTypeName = "IfcCompositeCurve";
                                IfcCompositeCurve compositeCurve = (IfcCompositeCurve)ifcDataAry[ifcDataAryIndex[id]];
                                // Segment points are gathered in one list and turned into the
                                // final array after all segments, so the result keeps segment
                                // order.
                                List<Point> pointList = new List<Point>();
                                for (int i = 0; i < compositeCurve.SegmentsIDAry.Length; i++)
                                {
                                    PolyPoints usePoints = new PolyPoints();
                                    usePoints = getIfcUseDataPoly(cordinatsType, compositeCurve.SegmentsIDAry[i], ifcDataAry, ifcDataAryIndex, usePoints);
                                    // From the second segment on, the first point is skipped
                                    // because it repeats the end of the previous segment. Segments
                                    // of 3 and 2 points give 3 + 1 = 4 points. Arc flags of kept
                                    // points, such as a trimmed curve's middle point, are carried
                                    // over unchanged.
                                    for (int j = (i == 0 ? 0 : 1); j < usePoints.PointAry.Length; j++)
                                    {
                                        pointList.Add(usePoints.PointAry[j]);
                                    }
                                }
                                usePoly.PointAry = pointList.ToArray();
                            }
                            break;

                        case IfcType.IfcCompositeCurveSegment:
                            {
                                IfcCompositeCurveSegment compositeCurveSegment = (IfcCompositeCurveSegment)ifcDataAry[ifcDataAryIndex[id]];
                                // A segment adds nothing of its own: it resolves its parent curve
                                // into the same usePoly, so the ID and type name become those of
                                // the parent curve.
                                usePoly = getIfcUseDataPoly(cordinatsType, compositeCurveSegment.ParentCurveID, ifcDataAry, ifcDataAryIndex, usePoly);
                            }
                            break;

                        case IfcType.IfcTrimmedCurve:
                            {
                                usePoly.ID = "#" + id.ToString();
                                usePoly.IfcTypeName = "IfcTrimmedCurve";
                                IfcTrimmedCurve trimmedCrv = (IfcTrimmedCurve)ifcDataAry[ifcDataAryIndex[id]];
                                // The basis curve is cast to IfcCircle, so only circular arcs are
                                // handled. Any other basis type throws the cast exception and ends
                                // in the catch.
                                IfcCircle circle = (IfcCircle)ifcDataAry[ifcDataAryIndex[trimmedCrv.BasisCurveID]];

                                pointDir = new PointDir();
                                pointDir = getIfcUseDataPoint(circle.PositionID, ifcDataAry, ifcDataAryIndex, pointDir);
                                // The arc is stored as three points, start, middle and end, in the
                                // circle's local plane. Angles are read as degrees and converted
                                // to radians for Cos and Sin.
                                usePoly.PointAry = new Point[3];
                                usePoly.PointAry[0] = new Point();
                                usePoly.PointAry[0].X = Math.Cos(trimmedCrv.Ang1 * Math.PI / 180.0) * circle.Radius;
                                usePoly.PointAry[0].Y = Math.Sin(trimmedCrv.Ang1 * Math.PI / 180.0) * circle.Radius;

                                double midAng = 0;
                                double startAng = 0.0;
                                double endAng = 0.0;
                                // Sense only decides the travel order used to place the middle
                                // point. The start and end points themselves always come from Ang1
                                // and Ang2 as given.
                                if (trimmedCrv.Sense)
                                {
                                    startAng = trimmedCrv.Ang1;
                                    endAng = trimmedCrv.Ang2;
                                }
                                else
                                {
                                    startAng = trimmedCrv.Ang2;
                                    endAng = trimmedCrv.Ang1;
                                }
                                // Raises the end angle by whole turns until it is not below the
                                // start, so the middle lies on the swept side. With Sense false,
                                // Ang1 90 and Ang2 0, the sweep runs 0 to 90 and the middle is at
                                // 45. With Sense true, Ang1 350 and Ang2 10, the end becomes 370
                                // and the middle 360, which is (radius, 0).
                                while (endAng < startAng)
                                {
                                    endAng += 360.0;
                                }
                                midAng = (endAng + startAng) / 2.0;
                                usePoly.PointAry[1] = new Point();
                                usePoly.PointAry[1].X = Math.Cos(midAng * Math.PI / 180.0) * circle.Radius;
                                usePoly.PointAry[1].Y = Math.Sin(midAng * Math.PI / 180.0) * circle.Radius;

                                usePoly.PointAry[2] = new Point();
                                usePoly.PointAry[2].X = Math.Cos(trimmedCrv.Ang2 * Math.PI / 180.0) * circle.Radius;
                                usePoly.PointAry[2].Y = Math.Sin(trimmedCrv.Ang2 * Math.PI / 180.0) * circle.Radius;
                                // Rotates the three points into the circle's placement frame in
                                // place, then shifts them by the circle's location.
                                usePoly = getLocal2WorldPoly(usePoly, pointDir.Axis, pointDir.RefDirection, false);
                                for (int i = 0; i < 3; i++)
                                {
                                    usePoly.PointAry[i].X += pointDir.X;
                                    usePoly.PointAry[i].Y += pointDir.Y;
                                    usePoly.PointAry[i].Z += pointDir.Z;
                                }
                                // The in-place transform rewrites only X, Y and Z, so this Arc
                                // flag survives. It marks the middle point as an arc vertex, and
                                // the overlap helpers send it to the CAD control as that point's
                                // segment value.
                                usePoly.PointAry[1].Arc = 1;

                            }
                            break;

                        case IfcType.IfcIShapeProfileDef:
                            {
                                usePoly.ID = "#" + id.ToString();
                                usePoly.IfcTypeName = "IfcIShapeProfileDef";
                                IfcIShapeProfileDef iShapeProfileDef = (IfcIShapeProfileDef)ifcDataAry[ifcDataAryIndex[id]];
                                pointDir = new PointDir();
                                pointDir = getIfcUseDataPoint(iShapeProfileDef.PositionID, ifcDataAry, ifcDataAryIndex, pointDir);
                                double xDim = iShapeProfileDef.OverallWidth;
                                double yDim = iShapeProfileDef.OverallDepth;
                                usePoly.PointAry = new Point[5];
                                double sx = xDim / 2.0 * -1.0;
                                double sy = yDim / 2.0 * -1.0;
                                usePoly.PointAry[0] = new Point();
                                usePoly.PointAry[0].X = sx;
                                usePoly.PointAry[0].Y = sy;
                                usePoly.PointAry[1] = new Point();
                                usePoly.PointAry[1].X = sx + xDim;
                                usePoly.PointAry[1].Y = sy;
                                usePoly.PointAry[2] = new Point();
                                usePoly.PointAry[2].X = sx + xDim;
                                usePoly.PointAry[2].Y = sy + yDim;
                                usePoly.PointAry[3] = new Point();
                                usePoly.PointAry[3].X = sx;
                                usePoly.PointAry[3].Y = sy + yDim;
                                usePoly.PointAry[4] = new Point();
                                usePoly.PointAry[4].X = sx;
                                usePoly.PointAry[4].Y = sy;

                                usePoly = getLocal2WorldPoly(usePoly, pointDir.Axis, pointDir.RefDirection, false);
                                for (int i = 0; i < usePoly.PointAry.Length; i++)
                                {
                                    usePoly.PointAry[i].X += pointDir.X;
                                    usePoly.PointAry[i].Y += pointDir.Y;
                                    usePoly.PointAry[i].Z += pointDir.Z;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            // The same usePoly is returned on success, on an unlisted type and after a logged
            // exception.
            return usePoly;
        }

        /// <summary>
        /// Resolves a placement chain down to a point, filling usePoint in place. A local placement
        /// or plane defers to its placement. An axis placement resolves its location and then adds
        /// its directions. A Cartesian point sets ID, type name and coordinates, and ends the
        /// recursion, as does any unlisted record.
        /// </summary>
        private PointDir getIfcUseDataPoint(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PointDir usePoint)
        {
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcBaseData data = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];

                    switch ((IfcType)data.Type)
                    {
                        case IfcType.IfcLocalPlacement:
                            {
                                IfcLocalPlacement localPlacement = (IfcLocalPlacement)ifcDataAry[ifcDataAryIndex[id]];
                                // Only RelativePlacementID is followed, so the result holds this
                                // placement's own location and directions.
                                usePoint = getIfcUseDataPoint(localPlacement.RelativePlacementID, ifcDataAry, ifcDataAryIndex, usePoint);
                            }
                            break;

                        case IfcType.IfcPlane:
                            {
                                IfcPlane plane = (IfcPlane)ifcDataAry[ifcDataAryIndex[id]];
                                usePoint = getIfcUseDataPoint(plane.PositionID, ifcDataAry, ifcDataAryIndex, usePoint);
                            }
                            break;

                        case IfcType.IfcAxis2Placement2D:
                            {
                                IfcAxis2Placement2D axis2Placement = (IfcAxis2Placement2D)ifcDataAry[ifcDataAryIndex[id]];
                                // The location is resolved first because it writes the ID, type
                                // name and coordinates; the directions are then attached to the
                                // same object. A 2D placement sets only RefDirection.
                                usePoint = getIfcUseDataPoint(axis2Placement.LocationID, ifcDataAry, ifcDataAryIndex, usePoint);

                                usePoint.RefDirection = new Direction();
                                // A fresh Direction is made before reading so the ratios are
                                // written into a new object rather than into one shared with
                                // another point.
                                usePoint.RefDirection = getIfcUseDataDirection(axis2Placement.RefDirectionID, ifcDataAry, ifcDataAryIndex, usePoint.RefDirection);
                            }
                            break;

                        case IfcType.IfcAxis2Placement3D:
                            {
                                IfcAxis2Placement3D axis2Placement3D = (IfcAxis2Placement3D)ifcDataAry[ifcDataAryIndex[id]];
                                usePoint = getIfcUseDataPoint(axis2Placement3D.LocationID, ifcDataAry, ifcDataAryIndex, usePoint);

                                usePoint.RefDirection = new Direction();
                                // A 3D placement adds both the reference direction and the axis,
                                // which getLocal2WorldPoly later combines into a full frame.
                                usePoint.RefDirection = getIfcUseDataDirection(axis2Placement3D.RefDirectionID, ifcDataAry, ifcDataAryIndex, usePoint.RefDirection);
                                usePoint.Axis = new Direction();
                                usePoint.Axis = getIfcUseDataDirection(axis2Placement3D.AxisID, ifcDataAry, ifcDataAryIndex, usePoint.Axis);
                            }
                            break;

                        case IfcType.IfcCartesianPoint:
                            {
                                usePoint.ID = "#" + id.ToString();
                                usePoint.IfcTypeName = "IfcCartesianPoint";
                                IfcCartesianPoint cartesianPoint = (IfcCartesianPoint)ifcDataAry[ifcDataAryIndex[id]];
                                // With fewer than two coordinates, X and Y stay as they were. A
                                // two-value point leaves Z as it was, so usePoint keeps whatever Z
                                // it already had.
                                if (cartesianPoint.PointsAry.Length > 1)
                                {
                                    usePoint.X = cartesianPoint.PointsAry[0];
                                    usePoint.Y = cartesianPoint.PointsAry[1];
                                    if (cartesianPoint.PointsAry.Length > 2)
                                    {
                                        usePoint.Z = cartesianPoint.PointsAry[2];
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return usePoint;
        }

        /// <summary>
        /// Copies up to three direction ratios into useDirection and returns it. Missing components
        /// become 0.0, so the ratios (1, 0) give DirX 1, DirY 0, DirZ 0. No normalising is done
        /// here; the local-to-world helpers normalise the vectors when they use them.
        /// </summary>
        private Direction getIfcUseDataDirection(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, Direction useDirection)
        {
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcBaseData data = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];

                    switch ((IfcType)data.Type)
                    {
                        case IfcType.IfcDirection:
                            {
                                IfcDirection direction = (IfcDirection)ifcDataAry[ifcDataAryIndex[id]];
                                if (direction.DirectionRatiosAry.Length > 0)
                                {
                                    useDirection.DirX = direction.DirectionRatiosAry[0];
                                }
                                else
                                {
                                    useDirection.DirX = 0.0;
                                }
                                if (direction.DirectionRatiosAry.Length > 1)
                                {
                                    useDirection.DirY = direction.DirectionRatiosAry[1];
                                }
                                else
                                {
                                    useDirection.DirY = 0.0;
                                }
                                if (direction.DirectionRatiosAry.Length > 2)
                                {
                                    useDirection.DirZ = direction.DirectionRatiosAry[2];
                                }
                                else
                                {
                                    useDirection.DirZ = 0.0;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return useDirection;
        }

        /// <summary>
        /// Turns the points from the frame given by axis and refDir into world orientation, without
        /// any translation. A null refDir returns the input unrotated even when an axis is set, and
        /// a null axis falls back to +Z.
        /// </summary>
        private PolyPoints getLocal2WorldPoly(PolyPoints cordinatesPoly, Direction axis, Direction refDir, bool newFlg)
        {
            PolyPoints usePoly = cordinatesPoly;
            try
            {
                if (refDir != null)
                {
                    Double axisX, axisY, axisZ;
                    if (axis != null)
                    {
                        axisX = axis.DirX;
                        axisY = axis.DirY;
                        axisZ = axis.DirZ;
                    }
                    else
                    {
                        axisX = 0;
                        axisY = 0;
                        axisZ = 1;
                    }
                    usePoly = getLocal2WorldPoly(cordinatesPoly, axisX, axisY, axisZ, refDir.DirX, refDir.DirY, refDir.DirZ, newFlg);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return usePoly;
        }

        /// <summary>
        /// Builds a frame and maps each local point through it. i is the normalised reference
        /// direction, j the normalised axis and k = j × i, normalised. Local X goes along i, local
        /// Y along k and local Z along j. With newFlg false the points are overwritten in place and
        /// the input object is returned. With newFlg true a new PolyPoints holding new Points with
        /// only X, Y and Z is returned.
        /// </summary>
        private PolyPoints getLocal2WorldPoly(PolyPoints cordinatesPoly, Double axisX, Double axisY, Double axisZ, Double refX, Double refY, Double refZ, bool newFlg)
        {
            PolyPoints coordinatesPolyLocal = null;
            if (newFlg)
            {
                coordinatesPolyLocal = new PolyPoints();
                coordinatesPolyLocal.PointAry = new Point[cordinatesPoly.PointAry.Length];
            }
            else
            {
                coordinatesPolyLocal = cordinatesPoly;
            }
            try
            {
                // An axis or reference direction whose components are all below 1e-6 is replaced
                // by +Z or +X, so neither vector fed to the normalising below is zero.
                if (Math.Abs(axisX) < 0.000001 && Math.Abs(axisY) < 0.000001 && Math.Abs(axisZ) < 0.000001)
                {
                    axisX = 0; axisY = 0; axisZ = 1;
                }
                if (Math.Abs(refX) < 0.000001 && Math.Abs(refY) < 0.000001 && Math.Abs(refZ) < 0.000001)
                {
                    refX = 1; refY = 0; refZ = 0;
                }

                double norm;
                double[] i = new double[3];
                i[0] = refX; i[1] = refY; i[2] = refZ;

                norm = Math.Sqrt(refX * refX + refY * refY + refZ * refZ);
                if (norm > 0)
                {
                    i[0] = i[0] / norm;
                    i[1] = i[1] / norm;
                    i[2] = i[2] / norm;
                }

                double[] j = new double[3];
                j[0] = axisX; j[1] = axisY; j[2] = axisZ;
                norm = Math.Sqrt(axisX * axisX + axisY * axisY + axisZ * axisZ);
                if (norm > 0)
                {
                    j[0] = j[0] / norm;
                    j[1] = j[1] / norm;
                    j[2] = j[2] / norm;
                }
                double[] k = new double[3];
                // This is the cross product of axis and reference direction. For axis (0,0,1) and
                // reference (0,1,0) it gives k = (-1,0,0), so local (1,0,0) maps to (0,1,0) and
                // local (0,1,0) to (-1,0,0), a quarter turn about Z. If the two directions are
                // parallel, k stays zero and every local Y is dropped.
                k[0] = j[1] * i[2] - j[2] * i[1];
                k[1] = j[2] * i[0] - j[0] * i[2];
                k[2] = j[0] * i[1] - j[1] * i[0];
                norm = Math.Sqrt(k[0] * k[0] + k[1] * k[1] + k[2] * k[2]);
                if (norm > 0)
                {
                    k[0] = k[0] / norm;
                    k[1] = k[1] / norm;
                    k[2] = k[2] / norm;
                }

                // Reads from cordinatesPoly and writes to coordinatesPolyLocal. With newFlg false
                // these are the same points; this works because each point's X, Y and Z are read
                // into locals before any is written.
                for (int j1 = 0; j1 < cordinatesPoly.PointAry.Length; j1++)
                {
                    if (newFlg)
                    {
                        coordinatesPolyLocal.PointAry[j1] = new Point();
                    }
                    Double lx = cordinatesPoly.PointAry[j1].X;
                    Double ly = cordinatesPoly.PointAry[j1].Y;
                    Double lz = cordinatesPoly.PointAry[j1].Z;
                    Double wx = 0; Double wy = 0; Double wz = 0;
                    wx += lx * i[0]; wy += lx * i[1]; wz += lx * i[2];
                    wx += ly * k[0]; wy += ly * k[1]; wz += ly * k[2];
                    wx += lz * j[0]; wy += lz * j[1]; wz += lz * j[2];
                    coordinatesPolyLocal.PointAry[j1].X = wx;
                    coordinatesPolyLocal.PointAry[j1].Y = wy;
                    coordinatesPolyLocal.PointAry[j1].Z = wz;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return coordinatesPolyLocal;
        }

        /// <summary>
        /// Single-point counterpart of the polygon wrapper. A null refDir returns the point
        /// unrotated, and a null axis falls back to +Z.
        /// </summary>
        private Point getLocal2WorldPoint(Point point, Direction axis, Direction refDir, bool newFlg)
        {
            Point pointLocal = point;
            try
            {
                if (refDir != null)
                {
                    Double axisX, axisY, axisZ;
                    if (axis != null)
                    {
                        axisX = axis.DirX;
                        axisY = axis.DirY;
                        axisZ = axis.DirZ;
                    }
                    else
                    {
                        axisX = 0;
                        axisY = 0;
                        axisZ = 1;
                    }
                    pointLocal = getLocal2WorldPoint(point, axisX, axisY, axisZ, refDir.DirX, refDir.DirY, refDir.DirZ, newFlg);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return pointLocal;
        }

        /// <summary>
        /// Applies the same frame and mapping as the polygon version to one point. newFlg true
        /// returns a new Point carrying only the rotated X, Y and Z; otherwise the given point is
        /// overwritten and returned.
        /// </summary>
        private Point getLocal2WorldPoint(Point point, Double axisX, Double axisY, Double axisZ, Double refX, Double refY, Double refZ, bool newFlg)
        {
            Point pointLocal = null;
            if (newFlg)
            {
                pointLocal = new Point();
            }
            else
            {
                pointLocal = point;
            }
            try
            {
                if (Math.Abs(axisX) < 0.000001 && Math.Abs(axisY) < 0.000001 && Math.Abs(axisZ) < 0.000001)
                {
                    axisX = 0; axisY = 0; axisZ = 1;
                }
                if (Math.Abs(refX) < 0.000001 && Math.Abs(refY) < 0.000001 && Math.Abs(refZ) < 0.000001)
                {
                    refX = 1; refY = 0; refZ = 0;
                }

                double norm;
                double[] i = new double[3];
                i[0] = refX; i[1] = refY; i[2] = refZ;

                norm = Math.Sqrt(refX * refX + refY * refY + refZ * refZ);
                if (norm > 0)
                {
                    i[0] = i[0] / norm;
                    i[1] = i[1] / norm;
                    i[2] = i[2] / norm;
                }

                double[] j = new double[3];
                j[0] = axisX; j[1] = axisY; j[2] = axisZ;
                norm = Math.Sqrt(axisX * axisX + axisY * axisY + axisZ * axisZ);
                if (norm > 0)
                {
                    j[0] = j[0] / norm;
                    j[1] = j[1] / norm;
                    j[2] = j[2] / norm;
                }
                double[] k = new double[3];
                k[0] = j[1] * i[2] - j[2] * i[1];
                k[1] = j[2] * i[0] - j[0] * i[2];
                k[2] = j[0] * i[1] - j[1] * i[0];
                norm = Math.Sqrt(k[0] * k[0] + k[1] * k[1] + k[2] * k[2]);
                if (norm > 0)
                {
                    k[0] = k[0] / norm;
                    k[1] = k[1] / norm;
                    k[2] = k[2] / norm;
                }

                Double lx = point.X;
                Double ly = point.Y;
                Double lz = point.Z;
                Double wx = 0; Double wy = 0; Double wz = 0;
                wx += lx * i[0]; wy += lx * i[1]; wz += lx * i[2];
                wx += ly * k[0]; wy += ly * k[1]; wz += ly * k[2];
                wx += lz * j[0]; wy += lz * j[1]; wz += lz * j[2];
                pointLocal.X = wx;
                pointLocal.Y = wy;
                pointLocal.Z = wz;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return pointLocal;
        }

        /// <summary>
        /// Finds the overlap of two polygons through the CAD control and returns it as one
        /// PolyPoints, or null when the control reports failure or anything throws. Only X, Y and
        /// the Arc flag of each point are sent, so Z is dropped and the result points carry no Z
        /// from the inputs.
        /// </summary>
        private PolyPoints getOverlapPolyFrom2Poly(PolyPoints pt1, PolyPoints pt2)
        {
            PolyPoints overlapPolyPt = null;
            try
            {
                // Counts are narrowed to short because the control takes Int16 sizes and Int16
                // segment flags.
                short numPoint1 = (short)pt1.PointAry.Count();
                short numPoint2 = (short)pt2.PointAry.Count();

                Int16[] polyseg1 = new Int16[numPoint1];
                Double[] polyx1 = new Double[numPoint1];
                Double[] polyy1 = new Double[numPoint1];
                for (short i1 = 0; i1 < numPoint1; i1++)
                {
                    polyseg1[i1] = (short)pt1.PointAry[i1].Arc;
                    polyx1[i1] = pt1.PointAry[i1].X;
                    polyy1[i1] = pt1.PointAry[i1].Y;
                }
                Int16[] polyseg2 = new Int16[numPoint2];
                Double[] polyx2 = new Double[numPoint2];
                Double[] polyy2 = new Double[numPoint2];
                for (short i1 = 0; i1 < numPoint2; i1++)
                {
                    polyseg2[i1] = (short)pt2.PointAry[i1].Arc;
                    polyx2[i1] = pt2.PointAry[i1].X;
                    polyy2[i1] = pt2.PointAry[i1].Y;
                }

                Int16 numVertex = 0;
                // The output buffers are sized to the sum of both input point counts, and the
                // control is given that sum as its maximum vertex count.
                Int16 numMaxVertex = (Int16)(numPoint1 + numPoint2);
                // The output buffers are held as object so they can be passed by ref to the
                // ActiveX method; the results are read back from those references after the call.
                object polySeg = (Int16)0;
                object polySeg1 = (Int16)0;
                object vX = (Double)0;
                object vY = (Double)0;
                polySeg = new Int16[numMaxVertex];
                polySeg1 = new Int16[numMaxVertex];
                vX = new Double[numMaxVertex];
                vY = new Double[numMaxVertex];
                // The first argument 3 is passed to the control as is. On success numVertex holds
                // the number of result vertices in vX, vY and the segment arrays.
                bool flg = _cadBuilder.GetBoolPolyLine(3, numPoint1, polyseg1, polyx1, polyy1, numPoint2, polyseg2, polyx2, polyy2, ref numVertex, numMaxVertex, ref polySeg, ref polySeg1, ref vX, ref vY);
                if (flg)
                {
                    // The arrays allocated here are replaced at once by the returned ones. Only
                    // the first numVertex entries are read, and polySeg1 supplies each result
                    // point's Arc value.
                    Double[] vx = new Double[numVertex];
                    Double[] vy = new Double[numVertex];
                    vx = (Double[])vX;
                    vy = (Double[])vY;
                    Int16[] vsegment = new Int16[numVertex];
                    vsegment = (Int16[])polySeg1;

                    overlapPolyPt = new PolyPoints();
                    overlapPolyPt.PointAry = new Point[numVertex];
                    for (Int16 i1 = 0; i1 < numVertex; i1++)
                    {
                        overlapPolyPt.PointAry[i1] = new Point();
                        overlapPolyPt.PointAry[i1].X = vx[i1];
                        overlapPolyPt.PointAry[i1].Y = vy[i1];
                        overlapPolyPt.PointAry[i1].Arc = vsegment[i1];
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            // Null unless the call succeeded; a success with zero vertices gives a PolyPoints with
            // an empty point array.
            return overlapPolyPt;
        }

        /// <summary>
        /// Makes the same control call as getOverlapPolyFrom2Poly, but splits the result into
        /// separate polygons, so an overlap made of several pieces comes back as one PolyPoints per
        /// piece. Returns null on failure, on zero vertices or on an exception.
        /// </summary>
        private List<PolyPoints> getOverlapPolyFrom2PolyEx(PolyPoints pt1, PolyPoints pt2)
        {
            List<PolyPoints> overlapPolyPt = null;
            try
            {
                short numPoint1 = (short)pt1.PointAry.Count();
                short numPoint2 = (short)pt2.PointAry.Count();

                Int16[] polyseg1 = new Int16[numPoint1];
                Double[] polyx1 = new Double[numPoint1];
                Double[] polyy1 = new Double[numPoint1];
                for (short i1 = 0; i1 < numPoint1; i1++)
                {
                    polyseg1[i1] = (short)pt1.PointAry[i1].Arc;
                    polyx1[i1] = pt1.PointAry[i1].X;
                    polyy1[i1] = pt1.PointAry[i1].Y;
                }
                Int16[] polyseg2 = new Int16[numPoint2];
                Double[] polyx2 = new Double[numPoint2];
                Double[] polyy2 = new Double[numPoint2];
                for (short i1 = 0; i1 < numPoint2; i1++)
                {
                    polyseg2[i1] = (short)pt2.PointAry[i1].Arc;
                    polyx2[i1] = pt2.PointAry[i1].X;
                    polyy2[i1] = pt2.PointAry[i1].Y;
                }

                Int16 numVertex = 0;
                Int16 numMaxVertex = (Int16)(numPoint1 + numPoint2);
                object polySeg = (Int16)0;
                object polySeg1 = (Int16)0;
                object vX = (Double)0;
                object vY = (Double)0;
                polySeg = new Int16[numMaxVertex];
                polySeg1 = new Int16[numMaxVertex];
                vX = new Double[numMaxVertex];
                vY = new Double[numMaxVertex];
                bool flg = _cadBuilder.GetBoolPolyLine(3, numPoint1, polyseg1, polyx1, polyy1, numPoint2, polyseg2, polyx2, polyy2, ref numVertex, numMaxVertex, ref polySeg, ref polySeg1, ref vX, ref vY);
                if (flg && numVertex > 0)
                {
                    overlapPolyPt = new List<PolyPoints>();

                    List<double> vx = new List<double>();
                    List<double> vy = new List<double>();
                    List<int> vsegment = new List<int>();
                    // polySegment holds the polySeg value of the group being collected; -1 means
                    // no group has started yet.
                    Int16 polySegment = -1;
                    for (int i = 0; i < numVertex; i++)
                    {
                        // A new polygon starts at the first vertex and whenever the polySeg value
                        // differs from the previous one. polySeg values 0,0,0,1,1,1 over six
                        // vertices yield two polygons of three points each.
                        if ((polySegment == -1 || polySegment != ((Int16[])polySeg)[i]))
                        {
                            // The finished group is copied into its own PolyPoints, with polySeg1
                            // giving each point's Arc, before the lists are cleared for the next
                            // group.
                            if (vx.Count() > 0)
                            {
                                PolyPoints usePoly = new PolyPoints();
                                usePoly.PointAry = new Point[vx.Count()];
                                for (int j = 0; j < vx.Count(); j++)
                                {
                                    Point point = new Point();
                                    point.X = vx[j];
                                    point.Y = vy[j];
                                    point.Arc = vsegment[j];
                                    usePoly.PointAry[j] = point;
                                }
                                overlapPolyPt.Add(usePoly);
                                vx.Clear();
                                vy.Clear();
                                vsegment.Clear();
                            }
                            polySegment = ((Int16[])polySeg)[i];
                        }
                        // Every vertex joins the current group after any group change has been
                        // handled, so a group's first vertex is the one that changed the value.
                        vx.Add(((double[])vX)[i]);
                        vy.Add(((double[])vY)[i]);
                        vsegment.Add(((Int16[])polySeg1)[i]);
                    }
                    // Flushes the last group, which the loop never closes because it only closes a
                    // group when the next one starts.
                    if (vx.Count() > 0)
                    {
                        PolyPoints usePoly = new PolyPoints();
                        usePoly.PointAry = new Point[vx.Count()];
                        for (int j = 0; j < vx.Count(); j++)
                        {
                            Point point = new Point();
                            point.X = vx[j];
                            point.Y = vy[j];
                            point.Arc = vsegment[j];
                            usePoly.PointAry[j] = point;
                        }
                        overlapPolyPt.Add(usePoly);
                        vx.Clear();
                        vy.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            return overlapPolyPt;
        }
    }
}
