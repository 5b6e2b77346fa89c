/*
 * Walks a table of parsed building-model entities by id and assembles the geometry of one product.
 * getIfcUseData follows shape, representation and mapping links down to bounding boxes, 2D curves
 * and solid items. For each solid item, getIfcUseDataSweptSolid produces an outline polyline with
 * a depth and an extrusion direction, and getIfcUseDataFace collects face loops into a Faces list.
 * All three resolve an id through ifcDataAryIndex into a slot of ifcDataAry, switch on the
 * entity's stored type, and recurse through references while passing one result object along, with
 * an integer cordinatsType choosing the plane for faceted and surface models. Each method catches
 * any exception, writes its message to the console and returns the result as filled so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CADBuilderLib;
using System.Drawing;
using FStringDelimiter = System.Char;
using FDouble = System.Double;
using FInt = System.Int32;

namespace ZENSARA
{
    public partial class Elements
    {
        #region [  IfcUseDatas ]
        //ifc Object Attributte _ use plan-MAP
        private IfcUseData getIfcUseData(FInt cordinatsType, FInt id, ArrayList ifcDataAry, FInt[] ifcDataAryIndex, PointDir basePoint, IfcUseData useData)
        {
            // Recursively fills useData for entity id and returns it. Every branch writes into or
            // passes on the same object, so a caller gets one merged result for a whole product
            // shape. ifcDataAryIndex maps an entity id to a position in ifcDataAry. An entity
            // whose type has no case below leaves useData unchanged. basePoint carries the
            // placement applied to Curve2D outlines.
            try
            {
                // Only a null slot is skipped here; an id outside the index throws and is caught
                // at the bottom of the method.
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    // Read first as the common base type so its Type code can pick the branch,
                    // then cast again to the concrete type inside each case.
                    IfcBaseData mixSaveData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];

                    SweptSolid polyData = null;

                    switch ((IfcType)mixSaveData.Type)
                    {
                        case IfcType.IfcBoundingBox:
                            {
                                IfcBoundingBox thisSaveData = (IfcBoundingBox)ifcDataAry[ifcDataAryIndex[id]];

                                PointDir point = new PointDir();
                                // The box corner is resolved to a point and stored with the three
                                // extents as read, without basePoint's placement applied.
                                point = getIfcUseDataPoint(thisSaveData.CornerID, ifcDataAry, ifcDataAryIndex, point);

                                useData.BoundingBox = new BoundingBox();
                                useData.BoundingBox.BasePoint = point;
                                useData.BoundingBox.XDim = thisSaveData.XDim;
                                useData.BoundingBox.YDim = thisSaveData.YDim;
                                useData.BoundingBox.ZDim = thisSaveData.ZDim;
                            }
                            break;
                        case IfcType.IfcMappedItem:
                            {
                                // A mapped item only forwards to its mapping source, which lands
                                // in the IfcRepresentationMap case below and from there reaches
                                // the mapped representation.
                                IfcMappedItem thisSaveData = (IfcMappedItem)ifcDataAry[ifcDataAryIndex[id]];

                                useData = getIfcUseData(cordinatsType, thisSaveData.MappingSourceID, ifcDataAry, ifcDataAryIndex, basePoint, useData);
                            }
                            break;
                        case IfcType.IfcProductDefinitionShape:
                            {
                                IfcProductDefinitionShape thisSaveData = (IfcProductDefinitionShape)ifcDataAry[ifcDataAryIndex[id]];

                                // Every representation of the product is visited in order with the
                                // same useData, so later ones add to or overwrite what earlier
                                // ones stored; for example, a second Curve2D outline replaces the
                                // first.
                                foreach (int it in thisSaveData.RepresentationsIDAry)
                                {
                                    useData = getIfcUseData(cordinatsType, it, ifcDataAry, ifcDataAryIndex, basePoint, useData);
                                }
                            }
                            break;
                        case IfcType.IfcShapeRepresentation:
                            {
                                IfcShapeRepresentation thisSaveData = (IfcShapeRepresentation)ifcDataAry[ifcDataAryIndex[id]];

                                foreach (int it in thisSaveData.ItemsIDAry)
                                {
                                    // RepresentationType belongs to the whole representation, so
                                    // every item in the loop is handled the same way; the switch
                                    // only sits inside the loop.
                                    switch (thisSaveData.RepresentationType)
                                    {
                                        case "SweptSolid":
                                        case "Brep":
                                        case "SurfaceModel":
                                        case "Clipping":
                                        case "CSG":
                                            // Each solid item gets a fresh SweptSolid, so an
                                            // object already kept in useData is not overwritten by
                                            // the reader.
                                            polyData = new SweptSolid();

                                            SweptSolid polyDataT = getIfcUseDataSweptSolid(cordinatsType, it, ifcDataAry, ifcDataAryIndex, polyData);

                                            // The first solid item found for this product is kept
                                            // as is; later ones are merged into it by the rules
                                            // below.
                                            if (useData.SweptSolid == null)
                                            {
                                                useData.SweptSolid = polyDataT;
                                            }
                                            else
                                            {
                                                // Face-based results are merged by appending the new
                                                // polygons to the existing face list, so a product
                                                // made of several faceted solids ends up with one
                                                // combined face set.
                                                if (polyDataT.CordinatesFaces != null)
                                                {
                                                    if (useData.SweptSolid.CordinatesFaces == null)
                                                    {
                                                        // With no faces kept yet, the new face list is taken
                                                        // over as a whole rather than copied polygon by
                                                        // polygon.
                                                        useData.SweptSolid.CordinatesFaces = polyDataT.CordinatesFaces;
                                                    }
                                                    else
                                                    {
                                                        for (int i = 0; i < polyDataT.CordinatesFaces.PolyPointsAry.Count(); i++)
                                                        {
                                                            useData.SweptSolid.CordinatesFaces.PolyPointsAry.Add(polyDataT.CordinatesFaces.PolyPointsAry[i]);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // When SolidCombine returns false the two solids
                                                    // stay separate and only one is kept: the one with
                                                    // the larger outline length times depth.
                                                    if (!SolidCombine(useData.SweptSolid, polyDataT))
                                                    {
                                                        double prev = 0;
                                                        double rear = 0;

                                                        // Sums |dx|+|dy|+|dz| over consecutive outline
                                                        // points, which for an axis-aligned closed rectangle
                                                        // is its perimeter:
                                                        // (0,0,0),(4,0,0),(4,3,0),(0,3,0),(0,0,0) gives
                                                        // 4+3+4+3 = 14.
                                                        for (int i = 0; i < useData.SweptSolid.CordinatesPoly.PointAry.Count() - 1; i++)
                                                        {
                                                            prev = prev + Math.Abs(useData.SweptSolid.CordinatesPoly.PointAry[i].X - useData.SweptSolid.CordinatesPoly.PointAry[i + 1].X) +
                                                                          Math.Abs(useData.SweptSolid.CordinatesPoly.PointAry[i].Y - useData.SweptSolid.CordinatesPoly.PointAry[i + 1].Y) +
                                                                          Math.Abs(useData.SweptSolid.CordinatesPoly.PointAry[i].Z - useData.SweptSolid.CordinatesPoly.PointAry[i + 1].Z);
                                                        }
                                                        for (int i = 0; i < polyDataT.CordinatesPoly.PointAry.Count() - 1; i++)
                                                        {
                                                            rear = rear + Math.Abs(polyDataT.CordinatesPoly.PointAry[i].X - polyDataT.CordinatesPoly.PointAry[i + 1].X) +
                                                                          Math.Abs(polyDataT.CordinatesPoly.PointAry[i].Y - polyDataT.CordinatesPoly.PointAry[i + 1].Y) +
                                                                          Math.Abs(polyDataT.CordinatesPoly.PointAry[i].Z - polyDataT.CordinatesPoly.PointAry[i + 1].Z);
                                                        }

                                                        // Example: a kept solid with outline length 14 and
                                                        // depth 10 scores 140; a new one with length 20 and
                                                        // depth 5 scores 100, so the kept one stays. A tie
                                                        // also keeps the existing solid.
                                                        if (rear * polyDataT.Depth > prev * useData.SweptSolid.Depth)
                                                        {
                                                            useData.SweptSolid = polyDataT;
                                                        }
                                                    }                                                    
                                                }
                                            }

                                            break;
                                        case "Curve2D":
                                            {
                                                PolyPoints polyDataC = new PolyPoints();
                                                // 2D curves are always read with type 1, whatever
                                                // cordinatsType the caller passed, then rotated into
                                                // world axes by basePoint's Axis and RefDirection.
                                                useData.CordinatesPoly = getIfcUseDataPoly(1, it, ifcDataAry, ifcDataAryIndex, polyDataC);
                                                useData.CordinatesPoly = getLocal2WorldPoly(useData.CordinatesPoly, basePoint.Axis, basePoint.RefDirection, false);
                                                // The offset is added only after the rotation, so
                                                // the placement origin itself is not rotated.
                                                // Example: a point that rotates to (1,0,0) with
                                                // basePoint at (100,50,0) ends at (101,50,0).
                                                for (int i = 0; i < useData.CordinatesPoly.PointAry.Length; i++)
                                                {
                                                    useData.CordinatesPoly.PointAry[i].X = useData.CordinatesPoly.PointAry[i].X + basePoint.X;
                                                    useData.CordinatesPoly.PointAry[i].Y = useData.CordinatesPoly.PointAry[i].Y + basePoint.Y;
                                                    useData.CordinatesPoly.PointAry[i].Z = useData.CordinatesPoly.PointAry[i].Z + basePoint.Z;
                                                }
                                            }
                                            break;
                                        case "MappedRepresentation":
                                            {
                                                // Both this and the next case recurse with the item
                                                // id; a mapped item goes through the IfcMappedItem
                                                // case and a box through the IfcBoundingBox case.
                                                useData = getIfcUseData(cordinatsType, it, ifcDataAry, ifcDataAryIndex, basePoint, useData);
                                            }
                                            break;
                                        case "BoundingBox":
                                            {
                                                useData = getIfcUseData(cordinatsType, it, ifcDataAry, ifcDataAryIndex, basePoint, useData);
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                        case IfcType.IfcRepresentationMap:
                            {
                                IfcRepresentationMap thisSaveData = (IfcRepresentationMap)ifcDataAry[ifcDataAryIndex[id]];

                                // Forwards to the representation the map stands for, which reaches
                                // the IfcShapeRepresentation case with the same basePoint.
                                useData = getIfcUseData(cordinatsType, thisSaveData.MappedRepresentationID, ifcDataAry, ifcDataAryIndex, basePoint, useData);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller still receives useData with everything
                // assigned before the throw.
                Console.WriteLine(ex.Message);
            }
            return useData;
        }

        //Solid _ 체적정보
        private SweptSolid getIfcUseDataSweptSolid(FInt cordinatsType, FInt id, ArrayList ifcDataAry, FInt[] ifcDataAryIndex, SweptSolid useData)
        {
            // Builds one solid description for entity id into useData and returns it. Boolean,
            // clipping and connection entities are followed down to a single operand. Extruded
            // solids keep their real profile and direction, while faceted and face-based models
            // are reduced to their axis-aligned extents, drawn as a closed five-point rectangle
            // plus a depth. cordinatsType picks the plane of that rectangle: 3 and 2 use the XZ or
            // YZ plane, any other value the XY plane.
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcBaseData mixSaveData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];

                    // Working variables shared by the cases; tempX, tempY and tempZ hold the
                    // signed box extents in the faceted and surface branches.
                    Faces faces = null;

                    PolyPoints polyData = null;

                    PointDir point = null;

                    FDouble tempX;
                    FDouble tempY;
                    FDouble tempZ;

                    switch ((IfcType)mixSaveData.Type)
                    {
                        case IfcType.IfcBooleanResult:
                            {
                                IfcBooleanResult thisSaveData = (IfcBooleanResult)ifcDataAry[ifcDataAryIndex[id]];
                                
                                // For the three operators listed only the first operand is
                                // followed, so the result is that operand's geometry alone and the
                                // second operand is never read. Operators are compared upper-cased
                                // with the surrounding dots as they are written in the data.
                                if (thisSaveData.Operator.ToUpper() == ".UNION." || thisSaveData.Operator.ToUpper() == ".INTERSECTION." || thisSaveData.Operator.ToUpper() == ".DIFFERENCE.")
                                {                                    
                                    useData = getIfcUseDataSweptSolid(cordinatsType, thisSaveData.FirstOperandID, ifcDataAry, ifcDataAryIndex, useData);
                                }
                            }
                            break;
                        case IfcType.IfcBooleanClippingResult:
                            {
                                IfcBooleanClippingResult thisSaveData = (IfcBooleanClippingResult)ifcDataAry[ifcDataAryIndex[id]];

                                // Like the boolean case, only the first operand is followed, here
                                // without any operator check.
                                useData = getIfcUseDataSweptSolid(cordinatsType, thisSaveData.FirstOperandID, ifcDataAry, ifcDataAryIndex, useData);
                            }
                            break;
                        case IfcType.IfcExtrudedAreaSolid:
                            {
                                // ID holds the entity reference with a leading '#', e.g. id 42
                                // gives "#42"; IfcTypeName records which branch produced the
                                // solid.
                                useData.ID = "#" + id.ToString();
                                useData.IfcTypeName = IfcType.IfcExtrudedAreaSolid.ToString();

                                IfcExtrudedAreaSolid thisSaveData = (IfcExtrudedAreaSolid)ifcDataAry[ifcDataAryIndex[id]];

                                point = new PointDir();
                                // Placement origin and axes; Axis and RefDirection are also copied
                                // out on their own so users of the solid need not read them from
                                // BasePoint.
                                point = getIfcUseDataPoint(thisSaveData.PositionID, ifcDataAry, ifcDataAryIndex, point);
                                useData.BasePoint = point;
                                useData.Axis = point.Axis;
                                useData.RefDirection = point.RefDirection;
                                ifcUseCordinates cordinates = new ifcUseCordinates();
                                cordinates.CordinatesPoly = new PolyPoints();
                                // The holder's polyline and solid are created before the call so
                                // the profile reader has objects to fill.
                                cordinates.SweptSolid = new SweptSolid();
                                cordinates = getIfcUseDataAreaSolidCordinates(cordinatsType, thisSaveData.SweptAreaID, ifcDataAry, ifcDataAryIndex, cordinates);
                                useData.ProfileName = cordinates.Name;
                                useData.XDim = cordinates.SweptSolid.XDim;
                                useData.YDim = cordinates.SweptSolid.YDim;
                                useData.CordinatesPoly = cordinates.CordinatesPoly;
                                // The profile outline is rotated into world axes first and then
                                // shifted by the placement origin, the same order as in the
                                // Curve2D case.
                                useData.CordinatesPoly = getLocal2WorldPoly(useData.CordinatesPoly, point.Axis, point.RefDirection, false);
                                for (int i = 0; i < useData.CordinatesPoly.PointAry.Length; i++)
                                {
                                    useData.CordinatesPoly.PointAry[i].X = useData.CordinatesPoly.PointAry[i].X + point.X;
                                    useData.CordinatesPoly.PointAry[i].Y = useData.CordinatesPoly.PointAry[i].Y + point.Y;
                                    useData.CordinatesPoly.PointAry[i].Z = useData.CordinatesPoly.PointAry[i].Z + point.Z;
                                }
                                // Depth and radius are copied unchanged; only positions and the
                                // direction are transformed.
                                useData.Depth = thisSaveData.Depth;
                                useData.Radius = cordinates.Radius;

                                useData.ExtrudedDirection = new Direction();
                                // The direction is read in the solid's local axes.
                                useData.ExtrudedDirection = getIfcUseDataDirection(thisSaveData.ExtrudedDirectionID, ifcDataAry, ifcDataAryIndex, useData.ExtrudedDirection);

                                PolyPoints polyPoints = new PolyPoints();
                                // The direction is wrapped as a one-point polyline so
                                // getLocal2WorldPoly can rotate it with the same axes as the
                                // outline; unlike the outline it gets no origin offset, because it
                                // is a direction and not a position.
                                polyPoints.PointAry = new Point[1];
                                polyPoints.PointAry[0] = new Point();
                                polyPoints.PointAry[0].X = useData.ExtrudedDirection.DirX;
                                polyPoints.PointAry[0].Y = useData.ExtrudedDirection.DirY;
                                polyPoints.PointAry[0].Z = useData.ExtrudedDirection.DirZ;
                                polyPoints = getLocal2WorldPoly(polyPoints, point.Axis, point.RefDirection, false);

                                useData.ExtrudedDirection.DirX = polyPoints.PointAry[0].X;
                                useData.ExtrudedDirection.DirY = polyPoints.PointAry[0].Y;
                                useData.ExtrudedDirection.DirZ = polyPoints.PointAry[0].Z;
                            }
                            break;
                        case IfcType.IfcFacetedBrep:
                            {
                                useData.ID = "#" + id.ToString();
                                useData.IfcTypeName = IfcType.IfcFacetedBrep.ToString();

                                // A faceted solid is reduced to its bounding extents: all loop
                                // points become faces, the min and max of each coordinate are
                                // found, and a box outline with a depth stands in for the shape,
                                // while the full face list is kept in CordinatesFaces.
                                IfcFacetedBrep thisSaveData = (IfcFacetedBrep)ifcDataAry[ifcDataAryIndex[id]];

                                faces = new Faces();
                                faces = getIfcUseDataFace(thisSaveData.OuterID, ifcDataAry, ifcDataAryIndex, faces);
                                useData.CordinatesFaces = faces;

                                double maxX = 0;
                                double minX = 0;
                                double maxY = 0;
                                double minY = 0;
                                double maxZ = 0;
                                double minZ = 0;

                                // Counts points seen; the first point seeds all six minimum and
                                // maximum values so the initial zeros never count as extremes. If
                                // there are no points at all, every extent stays 0.
                                int sum = 0;

                                foreach (PolyPoints polyAry in faces.PolyPointsAry)
                                {

                                    for (int i = 0; i < polyAry.PointAry.Length; i++)
                                    {
                                        if (sum == 0)
                                        {
                                            maxX = polyAry.PointAry[i].X;
                                            minX = polyAry.PointAry[i].X;
                                            maxY = polyAry.PointAry[i].Y;
                                            minY = polyAry.PointAry[i].Y;
                                            maxZ = polyAry.PointAry[i].Z;
                                            minZ = polyAry.PointAry[i].Z;
                                        }
                                        else
                                        {
                                            if (polyAry.PointAry[i].X > maxX)
                                                maxX = polyAry.PointAry[i].X;
                                            if (polyAry.PointAry[i].X < minX)
                                                minX = polyAry.PointAry[i].X;
                                            if (polyAry.PointAry[i].Y > maxY)
                                                maxY = polyAry.PointAry[i].Y;
                                            if (polyAry.PointAry[i].Y < minY)
                                                minY = polyAry.PointAry[i].Y;
                                            if (polyAry.PointAry[i].Z > maxZ)
                                                maxZ = polyAry.PointAry[i].Z;
                                            if (polyAry.PointAry[i].Z < minZ)
                                                minZ = polyAry.PointAry[i].Z;
                                        }
                                        sum = sum + 1;
                                    }
                                }

                                // Each extent carries a sign: positive when the middle of the
                                // range lies on the positive side of the axis, otherwise negative.
                                // Example: X from -1 to 3 gives sum 2 and tempX 4; X from -5 to -1
                                // gives sum -6 and tempX -4; X from -2 to 2 gives sum 0 and tempX
                                // -4.
                                if (maxX + minX > 0)
                                    tempX = Math.Abs(maxX - minX);
                                else
                                    tempX = -Math.Abs(maxX - minX);
                                if (maxY + minY > 0)
                                    tempY = Math.Abs(maxY - minY);
                                else
                                    tempY = -Math.Abs(maxY - minY);
                                if (maxZ + minZ > 0)
                                    tempZ = Math.Abs(maxZ - minZ);
                                else
                                    tempZ = -Math.Abs(maxZ - minZ);

                                polyData = new PolyPoints();
                                useData.CordinatesPoly = polyData;

                                // Five points with the fifth repeating the first, so the rectangle
                                // outline is closed.
                                polyData.PointAry = new Point[5];

                                // Reset to zero here, then exactly one branch below sets the
                                // component of the axis whose extent became the depth to 1.
                                useData.ExtrudedDirection = new Direction();
                                useData.ExtrudedDirection.DirX = 0;
                                useData.ExtrudedDirection.DirY = 0;
                                useData.ExtrudedDirection.DirZ = 0;

                                if (cordinatsType == 3)
                                {
                                    Point temp;

                                    // Type 3 swaps so that tempX holds the larger signed value and
                                    // tempY, which becomes the depth, the smaller. The comparison
                                    // is signed: tempX -6 and tempY 2 swap, giving tempX 2 and a
                                    // depth of -6.
                                    if (tempX < tempY)
                                    {
                                        FDouble tempValue;

                                        tempValue = tempX;
                                        tempX = tempY;
                                        tempY = tempValue;
                                    }

                                    // The outline lies in the XZ plane starting at the origin; Y
                                    // is not assigned on these points.
                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Z = 0;
                                    polyData.PointAry[0] = temp;

                                    temp = new Point();
                                    temp.X = tempX;
                                    temp.Z = 0;
                                    polyData.PointAry[1] = temp;

                                    temp = new Point();
                                    temp.X = tempX;
                                    temp.Z = tempZ;
                                    polyData.PointAry[2] = temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Z = tempZ;
                                    polyData.PointAry[3] = temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Z = 0;
                                    polyData.PointAry[4] = temp;

                                    // The depth runs along +Y, the axis the outline does not use.
                                    useData.Depth = tempY;
                                    useData.ExtrudedDirection.DirY = 1;
                                }
                                else if (cordinatsType == 2)
                                {
                                    Point temp;

                                    // Type 2 compares absolute extents, so the longer horizontal
                                    // extent becomes the depth and the outline is drawn across the
                                    // shorter one. Example: |tempX| 2 and |tempY| 8 give an XZ
                                    // outline 2 wide with a depth of 8 along Y.
                                    if (Math.Abs(tempX) < Math.Abs(tempY))
                                    {
                                        temp = new Point();
                                        temp.X = 0;
                                        temp.Z = 0;
                                        polyData.PointAry[0] = temp;

                                        temp = new Point();
                                        temp.X = tempX;
                                        temp.Z = 0;
                                        polyData.PointAry[1] = temp;

                                        temp = new Point();
                                        temp.X = tempX;
                                        temp.Z = tempZ;
                                        polyData.PointAry[2] = temp;

                                        temp = new Point();
                                        temp.X = 0;
                                        temp.Z = tempZ;
                                        polyData.PointAry[3] = temp;

                                        temp = new Point();
                                        temp.X = 0;
                                        temp.Z = 0;
                                        polyData.PointAry[4] = temp;

                                        useData.Depth = tempY;
                                        useData.ExtrudedDirection.DirY = 1;

                                        // Shifts the outline back by half its width so it is
                                        // centered on X = 0; with tempX 2 the X values run from -1
                                        // to 1.
                                        polyData.PointAry[0].X = polyData.PointAry[0].X - tempX / 2;
                                        polyData.PointAry[1].X = polyData.PointAry[1].X - tempX / 2;
                                        polyData.PointAry[2].X = polyData.PointAry[2].X - tempX / 2;
                                        polyData.PointAry[3].X = polyData.PointAry[3].X - tempX / 2;
                                        polyData.PointAry[4].X = polyData.PointAry[4].X - tempX / 2;
                                    }
                                    else
                                    {
                                        // Here the X extent is the longer or equal one, so the
                                        // outline lies in the YZ plane and the depth runs along X;
                                        // equal extents always take this branch.
                                        temp = new Point();
                                        temp.Y = 0;
                                        temp.Z = 0;
                                        polyData.PointAry[0] = temp;

                                        temp = new Point();
                                        temp.Y = tempY;
                                        temp.Z = 0;
                                        polyData.PointAry[1] = temp;

                                        temp = new Point();
                                        temp.Y = tempY;
                                        temp.Z = tempZ;
                                        polyData.PointAry[2] = temp;

                                        temp = new Point();
                                        temp.Y = 0;
                                        temp.Z = tempZ;
                                        polyData.PointAry[3] = temp;

                                        temp = new Point();
                                        temp.Y = 0;
                                        temp.Z = 0;
                                        polyData.PointAry[4] = temp;

                                        useData.Depth = tempX;
                                        useData.ExtrudedDirection.DirX = 1;

                                        // The same centering applied along Y; tempY 6 gives Y
                                        // values from -3 to 3.
                                        polyData.PointAry[0].Y = polyData.PointAry[0].Y - tempY / 2;
                                        polyData.PointAry[1].Y = polyData.PointAry[1].Y - tempY / 2;
                                        polyData.PointAry[2].Y = polyData.PointAry[2].Y - tempY / 2;
                                        polyData.PointAry[3].Y = polyData.PointAry[3].Y - tempY / 2;
                                        polyData.PointAry[4].Y = polyData.PointAry[4].Y - tempY / 2;
                                    }
                                }
                                else
                                {
                                    // Any cordinatsType other than 2 or 3 draws the footprint in
                                    // the XY plane, with the Z extent as the depth along +Z.
                                    Point temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Y = 0;
                                    polyData.PointAry[0] = temp;

                                    temp = new Point();
                                    temp.X = tempX;
                                    temp.Y = 0;
                                    polyData.PointAry[1] = temp;

                                    temp = new Point();
                                    temp.X = tempX;
                                    temp.Y = tempY;
                                    polyData.PointAry[2] = temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Y = tempY;
                                    polyData.PointAry[3] = temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Y = 0;
                                    polyData.PointAry[4] = temp;

                                    useData.Depth = tempZ;
                                    useData.ExtrudedDirection.DirZ = 1;
                                }

                                // The base point becomes the minimum corner and the center point
                                // the middle of the box, each only if still unset, so values
                                // already on useData are kept.
                                if (useData.BasePoint == null)
                                {
                                    useData.BasePoint = new Point();
                                    useData.BasePoint.X = minX;
                                    useData.BasePoint.Y = minY;
                                    useData.BasePoint.Z = minZ;
                                }

                                if (useData.CenterPoint == null)
                                {
                                    useData.CenterPoint = new Point();
                                    // Example: X from -1 to 3 gives a center X of 1.
                                    useData.CenterPoint.X = (minX + maxX) /2;
                                    useData.CenterPoint.Y = (minY + maxY) / 2;
                                    useData.CenterPoint.Z = (minZ + maxZ) / 2;
                                }
                            }
                            break;
                        case IfcType.IfcFaceBasedSurfaceModel:
                            {
                                useData.ID = "#" + id.ToString();
                                useData.IfcTypeName = IfcType.IfcFaceBasedSurfaceModel.ToString();

                                IfcFaceBasedSurfaceModel thisSaveData = (IfcFaceBasedSurfaceModel)ifcDataAry[ifcDataAryIndex[id]];

                                // A surface model can list several face sets; each is read into
                                // its own Faces, and then all their polygons are flattened into
                                // one list.
                                List<Faces> faceList = new List<Faces>();
                                foreach (int idd in thisSaveData.FbsmFacesIDAry)
                                {
                                    faces = new Faces();
                                    faces = getIfcUseDataFace(idd, ifcDataAry, ifcDataAryIndex, faces);
                                    faceList.Add(faces);
                                }

                                List<PolyPoints> addPointList = new List<PolyPoints>();
                                foreach (Faces arrayFace in faceList)
                                {
                                    foreach (PolyPoints polyAry in arrayFace.PolyPointsAry)
                                    {
                                        addPointList.Add(polyAry);
                                    }
                                }

                                // The flattened list becomes the stored face set, so
                                // CordinatesFaces no longer shows which set each polygon came
                                // from.
                                faces = new Faces();

                                faces.PolyPointsAry = addPointList;
                                useData.CordinatesFaces = faces;

                                double maxX = 0;
                                double minX = 0;
                                double maxY = 0;
                                double minY = 0;
                                double maxZ = 0;
                                double minZ = 0;

                                int sum = 0;

                                // The same extent search as in the faceted branch, run over the
                                // per-set lists, which hold the same polygons as the flattened
                                // one.
                                foreach (Faces arrayFace in faceList)
                                {
                                    foreach (PolyPoints polyAry in arrayFace.PolyPointsAry)
                                    {

                                        for (int i = 0; i < polyAry.PointAry.Length; i++)
                                        {
                                            if (sum == 0)
                                            {
                                                maxX = polyAry.PointAry[i].X;
                                                minX = polyAry.PointAry[i].X;
                                                maxY = polyAry.PointAry[i].Y;
                                                minY = polyAry.PointAry[i].Y;
                                                maxZ = polyAry.PointAry[i].Z;
                                                minZ = polyAry.PointAry[i].Z;
                                            }
                                            else
                                            {
                                                if (polyAry.PointAry[i].X > maxX)
                                                    maxX = polyAry.PointAry[i].X;
                                                if (polyAry.PointAry[i].X < minX)
                                                    minX = polyAry.PointAry[i].X;
                                                if (polyAry.PointAry[i].Y > maxY)
                                                    maxY = polyAry.PointAry[i].Y;
                                                if (polyAry.PointAry[i].Y < minY)
                                                    minY = polyAry.PointAry[i].Y;
                                                if (polyAry.PointAry[i].Z > maxZ)
                                                    maxZ = polyAry.PointAry[i].Z;
                                                if (polyAry.PointAry[i].Z < minZ)
                                                    minZ = polyAry.PointAry[i].Z;
                                            }
                                            sum = sum + 1;
                                        }
                                    }
                                }

                                // The same signed extents as above, e.g. Z from 0 to 3 gives tempZ
                                // 3.
                                if (maxX + minX > 0)
                                    tempX = Math.Abs(maxX - minX);
                                else
                                    tempX = -Math.Abs(maxX - minX);
                                if (maxY + minY > 0)
                                    tempY = Math.Abs(maxY - minY);
                                else
                                    tempY = -Math.Abs(maxY - minY);
                                if (maxZ + minZ > 0)
                                    tempZ = Math.Abs(maxZ - minZ);
                                else
                                    tempZ = -Math.Abs(maxZ - minZ);

                                polyData = new PolyPoints();
                                useData.CordinatesPoly = polyData;

                                polyData.PointAry = new Point[5];

                                // The planes follow the faceted branch, but this branch writes
                                // only the outline and Depth: no extrusion direction, no swap for
                                // type 3, no centering for type 2, and no base or center point.
                                if (cordinatsType == 3)
                                {
                                    Point temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Z = 0;
                                    polyData.PointAry[0] = temp;

                                    temp = new Point();
                                    temp.X = tempX;
                                    temp.Z = 0;
                                    polyData.PointAry[1] = temp;

                                    temp = new Point();
                                    temp.X = tempX;
                                    temp.Z = tempZ;
                                    polyData.PointAry[2] = temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Z = tempZ;
                                    polyData.PointAry[3] = temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Z = 0;
                                    polyData.PointAry[4] = temp;

                                    useData.Depth = tempY;
                                }
                                else if (cordinatsType == 2)
                                {
                                    Point temp;

                                    // The plane is chosen by absolute extents as above; equal
                                    // extents put the outline in the YZ plane with tempX as the
                                    // depth.
                                    if (Math.Abs(tempX) < Math.Abs(tempY))
                                    {
                                        temp = new Point();
                                        temp.X = 0;
                                        temp.Z = 0;
                                        polyData.PointAry[0] = temp;

                                        temp = new Point();
                                        temp.X = tempX;
                                        temp.Z = 0;
                                        polyData.PointAry[1] = temp;

                                        temp = new Point();
                                        temp.X = tempX;
                                        temp.Z = tempZ;
                                        polyData.PointAry[2] = temp;

                                        temp = new Point();
                                        temp.X = 0;
                                        temp.Z = tempZ;
                                        polyData.PointAry[3] = temp;

                                        temp = new Point();
                                        temp.X = 0;
                                        temp.Z = 0;
                                        polyData.PointAry[4] = temp;

                                        useData.Depth = tempY;
                                    }
                                    else
                                    {
                                        temp = new Point();
                                        temp.Y = 0;
                                        temp.Z = 0;
                                        polyData.PointAry[0] = temp;

                                        temp = new Point();
                                        temp.Y = tempY;
                                        temp.Z = 0;
                                        polyData.PointAry[1] = temp;

                                        temp = new Point();
                                        temp.Y = tempY;
                                        temp.Z = tempZ;
                                        polyData.PointAry[2] = temp;

                                        temp = new Point();
                                        temp.Y = 0;
                                        temp.Z = tempZ;
                                        polyData.PointAry[3] = temp;

                                        temp = new Point();
                                        temp.Y = 0;
                                        temp.Z = 0;
                                        polyData.PointAry[4] = temp;

                                        useData.Depth = tempX;
                                    }
                                }
                                else
                                {
                                    // Other types give an XY footprint with the Z extent as the
                                    // depth.
                                    Point temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Y = 0;
                                    polyData.PointAry[0] = temp;

                                    temp = new Point();
                                    temp.X = tempX;
                                    temp.Y = 0;
                                    polyData.PointAry[1] = temp;

                                    temp = new Point();
                                    temp.X = tempX;
                                    temp.Y = tempY;
                                    polyData.PointAry[2] = temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Y = tempY;
                                    polyData.PointAry[3] = temp;

                                    temp = new Point();
                                    temp.X = 0;
                                    temp.Y = 0;
                                    polyData.PointAry[4] = temp;

                                    useData.Depth = tempZ;
                                }
                            }
                            break;
                        case IfcType.IfcConnectionSurfaceGeometry:
                            {
                                IfcConnectionSurfaceGeometry thisSaveData = (IfcConnectionSurfaceGeometry)ifcDataAry[ifcDataAryIndex[id]];

                                // Only the surface on the relating element is followed, and its
                                // solid data is written into the same useData.
                                useData = getIfcUseDataSweptSolid(cordinatsType, thisSaveData.SurfaceOnRelatingElementID, ifcDataAry, ifcDataAryIndex, useData);
                            }
                            break;
                        case IfcType.IfcSurfaceOfLinearExtrusion:
                            {
                                useData.ID = "#" + id.ToString();
                                useData.IfcTypeName = IfcType.IfcSurfaceOfLinearExtrusion.ToString();

                                IfcSurfaceOfLinearExtrusion thisSaveData = (IfcSurfaceOfLinearExtrusion)ifcDataAry[ifcDataAryIndex[id]];

                                // The swept curve is read into the same useData, and Depth is
                                // written after that call, so this entity's depth replaces
                                // anything the curve reader stored.
                                useData = getIfcUseDataSweptSolid(cordinatsType, thisSaveData.SweptCurveID, ifcDataAry, ifcDataAryIndex, useData);
                                useData.Depth = thisSaveData.Depth;
                            }
                            break;
                        case IfcType.IfcArbitraryOpenProfileDef:
                            {
                                IfcArbitraryOpenProfileDef thisSaveData = (IfcArbitraryOpenProfileDef)ifcDataAry[ifcDataAryIndex[id]];

                                polyData = new PolyPoints();
                                // The open profile's curve becomes the outline as read, with no
                                // placement applied and no ID or type name set here.
                                useData.CordinatesPoly = getIfcUseDataPoly(cordinatsType, thisSaveData.CurveID, ifcDataAry, ifcDataAryIndex, polyData);
                            }
                            break;
                        case IfcType.IfcCurveBoundedPlane:
                            {
                                useData.ID = "#" + id.ToString();
                                useData.IfcTypeName = IfcType.IfcCurveBoundedPlane.ToString();

                                IfcCurveBoundedPlane thisSaveData = (IfcCurveBoundedPlane)ifcDataAry[ifcDataAryIndex[id]];

                                point = new PointDir();

                                point = getIfcUseDataPoint(thisSaveData.BasisSurfaceID, ifcDataAry, ifcDataAryIndex, point);

                                // BasePoint, Axis and RefDirection are taken from the basis
                                // surface's placement, which the outline transform below uses too.
                                useData.BasePoint = point;

                                useData.Axis = point.Axis;
                                useData.RefDirection = point.RefDirection;

                                polyData = new PolyPoints();

                                useData.CordinatesPoly = getIfcUseDataPoly(cordinatsType, thisSaveData.OuterBoundaryID, ifcDataAry, ifcDataAryIndex, polyData);

                                // Outer boundary points are rotated into the basis surface's axes
                                // and then offset by its origin, the same order as for extruded
                                // profiles.
                                useData.CordinatesPoly = getLocal2WorldPoly(useData.CordinatesPoly, point.Axis, point.RefDirection, false);

                                {
                                    for (int i = 0; i < useData.CordinatesPoly.PointAry.Length; i++)
                                    {
                                        useData.CordinatesPoly.PointAry[i].X = useData.CordinatesPoly.PointAry[i].X + point.X;
                                        useData.CordinatesPoly.PointAry[i].Y = useData.CordinatesPoly.PointAry[i].Y + point.Y;
                                        useData.CordinatesPoly.PointAry[i].Z = useData.CordinatesPoly.PointAry[i].Z + point.Z;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; fields assigned to useData before the failure stay set.
                Console.WriteLine(ex.Message);
            }
            return useData;
        }

        //Solid _ 면정보
        private Faces getIfcUseDataFace(FInt id, ArrayList ifcDataAry, FInt[] ifcDataAryIndex, Faces useFace)
        {
            // Appends every polygon loop reachable from id to useFace.PolyPointsAry, depth-first
            // in the order the ids are listed, and returns useFace. Shells and face sets visit
            // their faces, faces visit their bounds, an outer bound visits its loop, and only a
            // poly loop adds a polygon. useFace.PolyPointsAry must already exist, since loops are
            // added to it directly.
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcBaseData mixSaveData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];

                    PointDir point = null;

                    switch ((IfcType)mixSaveData.Type)
                    {
                        case IfcType.IfcClosedShell:
                            {
                                IfcClosedShell thisSaveData = (IfcClosedShell)ifcDataAry[ifcDataAryIndex[id]];

                                // Closed shells and connected face sets are handled alike: each
                                // listed face is resolved in turn into the same useFace.
                                foreach (int it in thisSaveData.CfsFacesIDAry)
                                {
                                    useFace = getIfcUseDataFace(it, ifcDataAry, ifcDataAryIndex, useFace);
                                }
                            }
                            break;
                        case IfcType.IfcConnectedFaceSet:
                            {
                                IfcConnectedFaceSet thisSaveData = (IfcConnectedFaceSet)ifcDataAry[ifcDataAryIndex[id]];

                                foreach (int it in thisSaveData.CfsFacesIDAry)
                                {
                                    useFace = getIfcUseDataFace(it, ifcDataAry, ifcDataAryIndex, useFace);
                                }
                            }
                            break;
                        case IfcType.IfcFace:
                            {
                                IfcFace thisSaveData = (IfcFace)ifcDataAry[ifcDataAryIndex[id]];

                                // Every bound of the face is visited; a bound whose type has no
                                // case here adds nothing.
                                foreach (int it in thisSaveData.BoundsIDAry)
                                {
                                    useFace = getIfcUseDataFace(it, ifcDataAry, ifcDataAryIndex, useFace);
                                }
                            }
                            break;
                        case IfcType.IfcFaceOuterBound:
                            {
                                IfcFaceOuterBound thisSaveData = (IfcFaceOuterBound)ifcDataAry[ifcDataAryIndex[id]];

                                useFace = getIfcUseDataFace(thisSaveData.BoundID, ifcDataAry, ifcDataAryIndex, useFace);
                            }
                            break;
                        case IfcType.IfcPolyLoop:
                            {
                                IfcPolyLoop thisSaveData = (IfcPolyLoop)ifcDataAry[ifcDataAryIndex[id]];

                                PolyPoints polyData = new PolyPoints();
                                // One point slot per listed id, filled in list order, so the
                                // polygon keeps the point order of the loop.
                                polyData.PointAry = new Point[thisSaveData.PolygonIDAry.Length];

                                for (int i = 0; i < thisSaveData.PolygonIDAry.Length; i++)
                                {

                                    point = new PointDir();
                                    point = getIfcUseDataPoint(thisSaveData.PolygonIDAry[i], ifcDataAry, ifcDataAryIndex, point);
                                    // The resolved PointDir is stored in a plain Point slot of the
                                    // polygon.
                                    polyData.PointAry[i] = point;
                                }
                                // The whole loop is added as one polygon; a loop with no ids adds
                                // an empty polygon.
                                useFace.PolyPointsAry.Add(polyData);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; polygons added before the failure stay in useFace.
                Console.WriteLine(ex.Message);
            }
            return useFace;
        }
        #endregion
    }
}
