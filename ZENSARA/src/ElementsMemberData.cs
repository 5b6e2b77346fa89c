/*
 * Reads the members of a storey from their IFC records, in the manner of getIfcBeamData: each reader
 * resolves the element's placement and representation through getIfcUseData, keeps the first solid,
 * and moves its outline into storey coordinates (the placement's axes, then its origin). An outline
 * lies at the solid's lower end, so its first point carries the member's level; the solid's Depth is
 * the member's height. A member whose solid cannot be read comes back with SweptSolid null, and the
 * caller drops it. Each reader catches its own exceptions and writes them to the console.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// 部材の配置と形状を取得する: pd is filled with the placement; the result holds the first
        /// solid and, when the product has an axis or footprint curve, that curve in storey coordinates.
        /// </summary>
        private IfcUseData getIfcProductUseData(int placementId, int representationId, ArrayList ifcDataAry, int[] ifcDataAryIndex, PointDir pd)
        {
            // The placement must be read first: pd then holds the origin and axes that
            // getIfcUseData uses to place the shape.
            getIfcUseDataPoint(placementId, ifcDataAry, ifcDataAryIndex, pd);
            IfcUseData useData = new IfcUseData();
            return getIfcUseData(1, representationId, ifcDataAry, ifcDataAryIndex, pd, useData);
        }

        /// <summary>
        /// The lower end of the solid below its profile: a solid extruded downwards reaches below it.
        /// </summary>
        private static double getSolidLow(SweptSolid solid)
        {
            // A faceted solid or one without a direction is treated as starting at its profile, so
            // the offset is 0. Example: DirZ -1 with Depth 3000 gives -3000, while an upward solid
            // gives 0.
            if (solid.CordinatesFaces != null || solid.ExtrudedDirection == null) return 0;
            return Math.Min(0, solid.ExtrudedDirection.DirZ * solid.Depth);
        }

        /// <summary>The vertical size of the solid.</summary>
        private static double getSolidHeight(SweptSolid solid)
        {
            // The vertical size is always positive. Example: DirZ 0.5 with Depth 200 gives 100,
            // and a faceted solid gives the absolute Depth.
            if (solid.CordinatesFaces != null || solid.ExtrudedDirection == null) return Math.Abs(solid.Depth);
            return Math.Abs(solid.ExtrudedDirection.DirZ * solid.Depth);
        }

        /// <summary>
        /// 点を配置の座標へ移す: a copy of the point turned by the placement's axes and moved by its
        /// origin.
        /// </summary>
        private Point getPlacedPoint(Point point, PointDir pd)
        {
            // Works on a copy, so the source point is unchanged. The point is turned by the axes
            // before the origin is added; adding the origin first would swing the origin around
            // with the rotation.
            Point placed = copyPoint(point);
            placed = getLocal2WorldPoint(placed, pd.Axis, pd.RefDirection, false);
            placed.X += pd.X;
            placed.Y += pd.Y;
            placed.Z += pd.Z;
            return placed;
        }

        private PolyPoints getPlacedPoly(PolyPoints poly, PointDir pd)
        {
            // A new polygon is returned, so the solid's own CordinatesPoly stays in its local
            // coordinates.
            PolyPoints placed = new PolyPoints();
            placed.ID = poly.ID;
            placed.IfcTypeName = poly.IfcTypeName;
            placed.PointAry = poly.PointAry.Select(p => getPlacedPoint(p, pd)).ToArray();
            return placed;
        }

        /// <summary>
        /// 外形を取得する: the solid's outline at its lower end in the placement's coordinates; a
        /// faceted solid's box starts at its lowest corner.
        /// </summary>
        private PolyPoints getSolidOutline(SweptSolid solid, PointDir pd)
        {
            PolyPoints local = new PolyPoints();
            local.ID = solid.CordinatesPoly.ID;
            local.IfcTypeName = solid.CordinatesPoly.IfcTypeName;
            local.PointAry = new Point[solid.CordinatesPoly.PointAry.Length];
            double low = getSolidLow(solid);
            for (int i = 0; i < local.PointAry.Length; i++)
            {
                Point p = solid.CordinatesPoly.PointAry[i];
                local.PointAry[i] = new Point();
                local.PointAry[i].Arc = p.Arc;
                if (solid.CordinatesFaces != null && solid.BasePoint != null)
                {
                    // For a faceted solid the box is laid from BasePoint using the absolute
                    // coordinates. Example: BasePoint (100,0,0) and a point (-50,20,0) give
                    // (150,20,0).
                    local.PointAry[i].X = solid.BasePoint.X + Math.Abs(p.X);
                    local.PointAry[i].Y = solid.BasePoint.Y + Math.Abs(p.Y);
                    local.PointAry[i].Z = solid.BasePoint.Z + Math.Abs(p.Z);
                }
                else
                {
                    local.PointAry[i].X = p.X;
                    local.PointAry[i].Y = p.Y;
                    // Moves the profile down to the lower end of the solid. Profile points at z 0
                    // with DirZ -1 and Depth 3000 land at z -3000 before placement; an upward
                    // solid keeps them at 0.
                    local.PointAry[i].Z = p.Z + low;
                }
            }
            return getPlacedPoly(local, pd);
        }

        /// <summary>
        /// 中心点: the middle of the outline's extent, at the level of the solid's profile.
        /// </summary>
        private static Point getOutlineCenter(PolyPoints outline, SweptSolid solid)
        {
            Point center = new Point();
            // Plan centre of the placed outline's extent: x from 0 to 600 gives 300.
            center.X = (outline.PointAry.Min(p => p.X) + outline.PointAry.Max(p => p.X)) / 2;
            center.Y = (outline.PointAry.Min(p => p.Y) + outline.PointAry.Max(p => p.Y)) / 2;
            // Undoes the lower-end shift: an outline at -3000 with a low of -3000 gives a centre
            // at 0, plus the placement height. This reads the solid's original Depth and
            // direction, so it must run before Depth is overwritten.
            center.Z = outline.PointAry[0].Z - getSolidLow(solid);
            return center;
        }

        /// <summary>
        /// 断面寸法: a rectangle's sides, a circle's diameter, or else the extent of the outline.
        /// </summary>
        private static void getSolidSize(SweptSolid solid, out double dimX, out double dimY)
        {
            // A radius takes precedence over rectangle sides: radius 300 gives 600 by 600.
            if (solid.Radius > 0)
            {
                dimX = dimY = solid.Radius * 2;
            }
            else if (solid.XDim > 0 && solid.YDim > 0)
            {
                dimX = solid.XDim;
                dimY = solid.YDim;
            }
            else
            {
                // The extent is taken from the local, unplaced polygon, so a rotated placement
                // does not enlarge it.
                dimX = solid.CordinatesPoly.PointAry.Max(p => p.X) - solid.CordinatesPoly.PointAry.Min(p => p.X);
                dimY = solid.CordinatesPoly.PointAry.Max(p => p.Y) - solid.CordinatesPoly.PointAry.Min(p => p.Y);
            }
        }

        /// <summary>
        /// 回転角: the direction of the section's X axis in plan, in degrees (0 to 360).
        /// </summary>
        private double getSolidAngle(SweptSolid solid, PointDir pd)
        {
            // Starts from the section's local X axis (1,0,0).
            Point axis = new Point();
            axis.X = 1;
            if (solid.RefDirection != null)
            {
                // The solid's own orientation applies first and the placement's second, matching
                // the order in which the section sits within the element.
                axis = getLocal2WorldPoint(axis, solid.Axis, solid.RefDirection, false);
            }
            axis = getLocal2WorldPoint(axis, pd.Axis, pd.RefDirection, false);
            // The angle of the plan vector is converted from radians to degrees, and negative
            // results are wrapped: -90 becomes 270.
            double angle = CADCalc.MtVectAng(0, 0, axis.X, axis.Y) * 180.0 / Math.PI;
            return angle < 0 ? angle + 360.0 : angle;
        }

        /// <summary>
        /// 材料構成を取得する: a material layer set with its layers, or a single material as a set of
        /// one layer without thickness, as getIfcBeamData reads them.
        /// </summary>
        private List<MaterialSet> getMaterialSetAry(List<int> materialLayerSetIdAry, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            var materialSetAry = new List<MaterialSet>();
            // An id missing from the file resolves to the NULL record at position 0. That record
            // is neither a layer set nor a material, so it falls to the continue below and adds no
            // set.
            foreach (IfcBaseData data in materialLayerSetIdAry.Select(id => ifcDataAry[ifcDataAryIndex[id]]).OfType<IfcBaseData>())
            {
                MaterialSet materialSet = new MaterialSet();
                materialSet.ID = "#" + data.GlobalId.ToString();
                if (data is IfcMaterialLayerSet)
                {
                    IfcMaterialLayerSet layerSet = (IfcMaterialLayerSet)data;
                    materialSet.IfcTypeName = "IfcMaterialLayerSet";
                    materialSet.Name = layerSet.LayerSetName;
                    foreach (IfcMaterialLayer layer in layerSet.MaterialLayersIDAry.Select(id => ifcDataAry[ifcDataAryIndex[id]]).OfType<IfcMaterialLayer>())
                    {
                        Material material = new Material();
                        material.ID = "#" + layer.GlobalId.ToString();
                        material.IfcTypeName = "IfcMaterialLayer";
                        // A layer whose material id does not resolve to an IfcMaterial gets an
                        // empty name.
                        material.Name = ifcDataAry[ifcDataAryIndex[layer.MaterialID]] is IfcMaterial ? ((IfcMaterial)ifcDataAry[ifcDataAryIndex[layer.MaterialID]]).Name : "";
                        material.Thickness = layer.LayerThickness;
                        materialSet.MaterialAry.Add(material);
                    }
                }
                else if (data is IfcMaterial)
                {
                    materialSet.IfcTypeName = "IfcMaterial";
                    materialSet.Name = ((IfcMaterial)data).Name;
                    Material material = new Material();
                    // A single material shares the set's ID, and its Thickness keeps the Material
                    // default.
                    material.ID = materialSet.ID;
                    material.IfcTypeName = "IfcMaterial";
                    material.Name = materialSet.Name;
                    materialSet.MaterialAry.Add(material);
                }
                else
                {
                    continue;
                }
                materialSetAry.Add(materialSet);
            }
            return materialSetAry;
        }

        /// <summary>
        /// IFCデータから柱要素を抽出する: its plan outline at its foot, centre, height, section size
        /// and angle, and its properties ([柱]).
        /// </summary>
        private Column getIfcColumnData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            Column column = new Column();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    // An id that belongs to a record of another type fails this cast and ends in
                    // the catch, which leaves SweptSolid null so that the caller drops the member.
                    IfcColumn columnIfc = (IfcColumn)ifcDataAry[ifcDataAryIndex[id]];
                    column.ID = "#" + columnIfc.GlobalId.ToString();
                    column.IfcTypeName = "IfcColumn";
                    column.Name = columnIfc.Name;
                    column.Property = propertyIniFile.GetPropertyAry("柱", typeof(propertyIndexColumn), columnIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);

                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(columnIfc.ObjectPlacementID, columnIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd);
                    // The early return keeps the ID, name and properties but no geometry.
                    if (useData.SweptSolid == null) return column;

                    column.BasePoint = pd;
                    column.CordinatesPoly = getSolidOutline(useData.SweptSolid, pd);
                    column.CenterPoint = getOutlineCenter(column.CordinatesPoly, useData.SweptSolid);
                    double dimX, dimY;
                    getSolidSize(useData.SweptSolid, out dimX, out dimY);
                    column.DimX = dimX;
                    column.DimY = dimY;
                    column.Angle = getSolidAngle(useData.SweptSolid, pd);
                    // Depth is replaced last on purpose. The outline and centre read the signed
                    // extrusion through getSolidLow, and changing Depth earlier would shift them.
                    // Afterwards Depth holds the positive height, e.g. 3000.
                    useData.SweptSolid.Depth = getSolidHeight(useData.SweptSolid);
                    column.SweptSolid = useData.SweptSolid;
                }
            }
            catch (Exception e)
            {
                column.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return column;
        }

        /// <summary>
        /// IFCデータからスラブ要素を抽出する: its plan outline at its underside, thickness, kind
        /// (PredefinedType) and properties ([床]); the placement goes with it for its openings.
        /// </summary>
        private IfcUseSlab getIfcSlabData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            IfcUseSlab outIfc = new IfcUseSlab();
            outIfc.Slab = new Slab();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcSlab slabIfc = (IfcSlab)ifcDataAry[ifcDataAryIndex[id]];
                    outIfc.Slab.ID = "#" + slabIfc.GlobalId.ToString();
                    outIfc.Slab.IfcTypeName = "IfcSlab";
                    outIfc.Slab.Name = slabIfc.Name;
                    outIfc.Slab.PredefinedType = slabIfc.PredefinedType;
                    outIfc.Slab.Property = propertyIniFile.GetPropertyAry("床", typeof(propertyIndexSlab), slabIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);

                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(slabIfc.ObjectPlacementID, slabIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd);
                    // The placement is stored before the solid check, so openings still get it
                    // when the slab's shape could not be read.
                    outIfc.PointDir = pd;
                    if (useData.SweptSolid == null) return outIfc;

                    outIfc.Slab.BasePoint = pd;
                    outIfc.Slab.CordinatesPoly = getSolidOutline(useData.SweptSolid, pd);
                    outIfc.Slab.CenterPoint = getOutlineCenter(outIfc.Slab.CordinatesPoly, useData.SweptSolid);
                    useData.SweptSolid.Depth = getSolidHeight(useData.SweptSolid);
                    outIfc.Slab.SweptSolid = useData.SweptSolid;
                }
            }
            catch (Exception e)
            {
                outIfc.Slab.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return outIfc;
        }

        /// <summary>IFCデータから壁要素を抽出する（プロパティは [壁]）</summary>
        private IfcUseWall getIfcWallData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            return getIfcWallUseData(id, ifcDataAry, ifcDataAryIndex, propertyIniFile, "壁", typeof(propertyIndexWall));
        }

        /// <summary>IFCデータから間仕切要素を抽出する（プロパティは [間仕切]）</summary>
        private IfcUseWall getIfcPertitionData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            return getIfcWallUseData(id, ifcDataAry, ifcDataAryIndex, propertyIniFile, "間仕切", typeof(propertyIndexPertition));
        }

        /// <summary>
        /// 壁の形状: the centre line at the wall's foot (the axis curve, or the long middle line of
        /// the outline, with an arc's middle point when the axis is an arc), its thickness (the
        /// section's short side, else its material layers, else the outline's short side) and height,
        /// its classification, properties and materials; the placement goes with it for its openings.
        /// </summary>
        private IfcUseWall getIfcWallUseData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, string section, Type propertyIndex)
        {
            IfcUseWall outIfc = new IfcUseWall();
            outIfc.Wall = new Wall();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    // IFCWALL records are built as this class too, so both wall kinds pass the
                    // cast.
                    IfcWallStandardCase wallIfc = (IfcWallStandardCase)ifcDataAry[ifcDataAryIndex[id]];
                    Wall wall = outIfc.Wall;
                    wall.ID = "#" + wallIfc.GlobalId.ToString();
                    wall.IfcTypeName = "IfcWallStandardCase";
                    wall.Name = wallIfc.Name;
                    wall.Classification = GetClassification(wallIfc.GlobalId, ifcDataAry, ifcDataAryIndex);
                    wall.Property = propertyIniFile.GetPropertyAry(section, propertyIndex, wallIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);
                    wall.PropertyBui = propertyIniFile.GetPropertyAry("部位情報", typeof(propertyIndexBui), wallIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);
                    wall.PropertyBuzai = propertyIniFile.GetPropertyBuzaiAry(wallIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);
                    wall.MaterialSetAry = getMaterialSetAry(wallIfc.MaterialLayerSetIdAry, ifcDataAry, ifcDataAryIndex);

                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(wallIfc.ObjectPlacementID, wallIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd);
                    outIfc.PointDir = pd;
                    if (useData.SweptSolid == null) return outIfc;

                    PolyPoints outline = getSolidOutline(useData.SweptSolid, pd);
                    // The first outline point gives the level of the wall's foot.
                    double bottom = outline.PointAry[0].Z;
                    double outlineThick = 0;
                    PolyPoints line = new PolyPoints();
                    // An axis curve with at least two points takes precedence. Its points are
                    // copied, so setting Z below leaves the parsed curve unchanged.
                    if (useData.CordinatesPoly != null && useData.CordinatesPoly.PointAry.Length >= 2)
                    {
                        line.PointAry = useData.CordinatesPoly.PointAry.Select(copyPoint).ToArray();
                    }
                    else
                    {
                        Point[] c = outline.PointAry;
                        // Finds the long side of a four-corner outline. For corners (0,0),
                        // (5000,0), (5000,200), (0,200), side 0-1 is 5000 and side 1-2 is 200, so
                        // the line runs from (0,100) to (5000,100) and the outline gives a
                        // thickness of 200. An outline with fewer than four points throws and ends
                        // in the catch.
                        bool alongFirst = CADCalc.MtDist(c[0].X, c[0].Y, c[1].X, c[1].Y) >= CADCalc.MtDist(c[1].X, c[1].Y, c[2].X, c[2].Y);
                        line.PointAry = alongFirst ? new[] { middle(c[0], c[3]), middle(c[1], c[2]) } : new[] { middle(c[0], c[1]), middle(c[3], c[2]) };
                        outlineThick = alongFirst ? CADCalc.MtDist(c[1].X, c[1].Y, c[2].X, c[2].Y) : CADCalc.MtDist(c[0].X, c[0].Y, c[1].X, c[1].Y);
                    }
                    foreach (Point p in line.PointAry)
                    {
                        // Every point of the centre line is put at the level of the foot,
                        // whichever source the line came from.
                        p.Z = bottom;
                    }
                    wall.CordinatesPoly = line;
                    wall.BasePoint = pd;
                    // The centre lies midway between the line's first and last points; for an arc,
                    // that is the middle of the chord.
                    wall.CenterPoint = middle(line.PointAry[0], line.PointAry[line.PointAry.Length - 1]);

                    // Sums the layer thicknesses over every material set; a single-material set
                    // adds nothing.
                    double materialThick = wall.MaterialSetAry.Sum(set => set.MaterialAry.Sum(material => material.Thickness));
                    if (useData.SweptSolid.XDim > 0 && useData.SweptSolid.YDim > 0)
                    {
                        // For a rectangular section the short side is the thickness: 5000 by 200
                        // gives 200.
                        wall.Thick = Math.Min(useData.SweptSolid.XDim, useData.SweptSolid.YDim);
                    }
                    else
                    {
                        // outlineThick is 0 when the axis curve was used, so a wall without a
                        // rectangular section or layer thickness gets a thickness of 0 on that
                        // path.
                        wall.Thick = materialThick > 0 ? materialThick : outlineThick;
                    }
                    wall.Height = getSolidHeight(useData.SweptSolid);
                    useData.SweptSolid.Depth = wall.Height;
                    wall.SweptSolid = useData.SweptSolid;
                }
            }
            catch (Exception e)
            {
                outIfc.Wall.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return outIfc;
        }

        /// <summary>
        /// Copies the Arc flag along with the coordinates; middle sets only X, Y and Z.
        /// </summary>
        private static Point copyPoint(Point point)
        {
            Point copy = new Point();
            copy.X = point.X;
            copy.Y = point.Y;
            copy.Z = point.Z;
            copy.Arc = point.Arc;
            return copy;
        }

        private static Point middle(Point a, Point b)
        {
            Point m = new Point();
            m.X = (a.X + b.X) / 2;
            m.Y = (a.Y + b.Y) / 2;
            m.Z = (a.Z + b.Z) / 2;
            return m;
        }

        /// <summary>
        /// IFCデータからパラペット要素を抽出する: read as a wall (centre line, thickness, height),
        /// with the properties of [パラペット].
        /// </summary>
        private Parapet getIfcParapetData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            Parapet parapet = new Parapet();
            // Only the fields below are carried over. The wall's classification, materials, other
            // property sets and the placement returned with IfcUseWall are dropped.
            Wall wall = getIfcWallUseData(id, ifcDataAry, ifcDataAryIndex, propertyIniFile, "パラペット", typeof(propertyIndexParapet)).Wall;
            parapet.ID = wall.ID;
            parapet.IfcTypeName = wall.IfcTypeName;
            parapet.Name = wall.Name;
            parapet.Property = wall.Property;
            parapet.CordinatesPoly = wall.CordinatesPoly;
            parapet.CenterPoint = wall.CenterPoint;
            parapet.BasePoint = wall.BasePoint;
            parapet.Height = wall.Height;
            parapet.Thick = wall.Thick;
            parapet.SweptSolid = wall.SweptSolid;
            return parapet;
        }

        /// <summary>
        /// IFCデータから仕上要素を抽出する: its outline at its underside, its kind (ObjectType
        /// Ceiling, Flooring, Cladding, Molding or SkirtingBoard from PredefinedType), the level of its
        /// underside and its properties ([部位情報]).
        /// </summary>
        private Covering getIfcCoveringData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            Covering covering = new Covering();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcCovering coveringIfc = (IfcCovering)ifcDataAry[ifcDataAryIndex[id]];
                    covering.ID = "#" + coveringIfc.GlobalId.ToString();
                    covering.IfcTypeName = "IfcCovering";
                    covering.Name = coveringIfc.Name;
                    covering.PredefinedType = coveringIfc.PredefinedType;
                    // The predefined type is matched in its dotted enumeration form. Any other
                    // value, such as .USERDEFINED., takes the free ObjectType text instead.
                    switch (coveringIfc.PredefinedType)
                    {
                        case ".CEILING.": covering.ObjectType = "Ceiling"; break;
                        case ".FLOORING.": covering.ObjectType = "Flooring"; break;
                        case ".CLADDING.": covering.ObjectType = "Cladding"; break;
                        case ".MOLDING.": covering.ObjectType = "Molding"; break;
                        case ".SKIRTINGBOARD.": covering.ObjectType = "SkirtingBoard"; break;
                        default: covering.ObjectType = coveringIfc.ObjectType; break;
                    }
                    covering.PropertyBui = propertyIniFile.GetPropertyAry("部位情報", typeof(propertyIndexBui), coveringIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);

                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(coveringIfc.ObjectPlacementID, coveringIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd);
                    if (useData.SweptSolid == null) return covering;

                    covering.BasePoint = pd;
                    covering.CordinatesPoly = getSolidOutline(useData.SweptSolid, pd);
                    covering.CenterPoint = getOutlineCenter(covering.CordinatesPoly, useData.SweptSolid);
                    // The lowest and highest outline points give the underside range; for a flat
                    // outline both are equal.
                    covering.BtmFaceLower = covering.CordinatesPoly.PointAry.Min(p => p.Z);
                    covering.BtmFaceUpper = covering.CordinatesPoly.PointAry.Max(p => p.Z);
                    useData.SweptSolid.Depth = getSolidHeight(useData.SweptSolid);
                    covering.SweptSolid = useData.SweptSolid;
                }
            }
            catch (Exception e)
            {
                covering.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return covering;
        }

        /// <summary>
        /// IFCデータから階段要素を抽出する: its outline, centre and properties ([階段]); a stair
        /// without a shape of its own takes the shape of its flight.
        /// </summary>
        private Stair getIfcStairData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            Stair stair = new Stair();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcStair stairIfc = (IfcStair)ifcDataAry[ifcDataAryIndex[id]];
                    stair.ID = "#" + stairIfc.GlobalId.ToString();
                    stair.IfcTypeName = "IfcStair";
                    stair.Name = stairIfc.Name;
                    stair.Property = propertyIniFile.GetPropertyAry("階段", typeof(propertyIndexStair), stairIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);

                    int placementId = stairIfc.ObjectPlacementID;
                    int representationId = stairIfc.RepresentationID;
                    // A representation id of 0 means the stair has no shape of its own. The flight
                    // is used only when its id resolves to an IfcStairFlight record.
                    if (representationId == 0 && stairIfc.StairFlightId != 0 && ifcDataAry[ifcDataAryIndex[stairIfc.StairFlightId]] is IfcStairFlight)
                    {
                        IfcStairFlight flight = (IfcStairFlight)ifcDataAry[ifcDataAryIndex[stairIfc.StairFlightId]];
                        placementId = flight.ObjectPlacementID;
                        representationId = flight.RepresentationID;
                    }
                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(placementId, representationId, ifcDataAry, ifcDataAryIndex, pd);
                    if (useData.SweptSolid == null) return stair;

                    stair.BasePoint = pd;
                    stair.CordinatesPoly = getSolidOutline(useData.SweptSolid, pd);
                    stair.CenterPoint = getOutlineCenter(stair.CordinatesPoly, useData.SweptSolid);
                    useData.SweptSolid.Depth = getSolidHeight(useData.SweptSolid);
                    stair.SweptSolid = useData.SweptSolid;
                }
            }
            catch (Exception e)
            {
                stair.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return stair;
        }

        /// <summary>
        /// IFCデータからカーテンウォール要素を抽出する: its placement (the origin of its plates and
        /// members), its own shape when it has one, its classification and its properties
        /// ([建具・開口]).
        /// </summary>
        private CurtainWall getIfcCurtainWallData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            CurtainWall curtainWall = new CurtainWall();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcCurtainWall curtainWallIfc = (IfcCurtainWall)ifcDataAry[ifcDataAryIndex[id]];
                    curtainWall.ID = "#" + curtainWallIfc.GlobalId.ToString();
                    curtainWall.IfcTypeName = "IfcCurtainWall";
                    curtainWall.Name = curtainWallIfc.Name;
                    curtainWall.Classification = GetClassification(curtainWallIfc.GlobalId, ifcDataAry, ifcDataAryIndex);
                    curtainWall.Property = propertyIniFile.GetPropertyAry("建具・開口", typeof(propertyIndexCurtainWall), curtainWallIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);

                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(curtainWallIfc.ObjectPlacementID, curtainWallIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd);
                    // BasePoint is set even without a shape, so plates and members can still be
                    // placed. Unlike the other readers, Depth is left as read and the catch does
                    // not clear SweptSolid.
                    curtainWall.BasePoint = pd;
                    if (useData.SweptSolid != null)
                    {
                        curtainWall.CordinatesPoly = getSolidOutline(useData.SweptSolid, pd);
                        curtainWall.SweptSolid = useData.SweptSolid;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return curtainWall;
        }

        /// <summary>IFCデータから独立基礎要素を抽出する（[独立基礎]）</summary>
        private Footing getIfcFootingData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            return getIfcFootingUseData(id, ifcDataAry, ifcDataAryIndex, propertyIniFile, "独立基礎", typeof(propertyIndexFooting));
        }

        /// <summary>IFCデータから布基礎要素を抽出する（[布基礎]）: its outline gives way to its centre line.</summary>
        private Footing getIfcFootingLineData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            Footing footing = getIfcFootingUseData(id, ifcDataAry, ifcDataAryIndex, propertyIniFile, "布基礎", typeof(propertyIndexFootingLine));
            // The outline is replaced only when a shape was read and it has at least four corners.
            if (footing.SweptSolid != null && footing.CordinatesPoly.PointAry.Length >= 4)
            {
                Point[] c = footing.CordinatesPoly.PointAry;
                bool alongFirst = CADCalc.MtDist(c[0].X, c[0].Y, c[1].X, c[1].Y) >= CADCalc.MtDist(c[1].X, c[1].Y, c[2].X, c[2].Y);
                // Same long-side rule as for walls. The end points take the average height of the
                // corners they join.
                footing.CordinatesPoly.PointAry = alongFirst ? new[] { middle(c[0], c[3]), middle(c[1], c[2]) } : new[] { middle(c[0], c[1]), middle(c[3], c[2]) };
            }
            return footing;
        }

        /// <summary>IFCデータから基礎床要素を抽出する（[床]）</summary>
        private Footing getIfcFootingFloorData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            return getIfcFootingUseData(id, ifcDataAry, ifcDataAryIndex, propertyIniFile, "床", typeof(propertyIndexSlab));
        }

        /// <summary>IFCデータから杭要素を抽出する（[杭]）: its centre lies at its head.</summary>
        private Footing getIfcFootingPileData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            return getIfcFootingUseData(id, ifcDataAry, ifcDataAryIndex, propertyIniFile, "杭", typeof(propertyIndexFootingPile));
        }

        /// <summary>
        /// 基礎の形状: the outline at its underside, the centre at the level of its profile (the head
        /// of a pile cast downwards), its section size and angle, the level of its underside and its
        /// properties. Every footing is read as of one plain shape (ShapeType 1).
        /// </summary>
        private Footing getIfcFootingUseData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, string section, Type propertyIndex)
        {
            Footing footing = new Footing();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcFooting footingIfc = (IfcFooting)ifcDataAry[ifcDataAryIndex[id]];
                    footing.ID = "#" + footingIfc.GlobalId.ToString();
                    footing.IfcTypeName = "IfcFooting";
                    footing.Name = footingIfc.Name;
                    footing.ShapeType = 1;
                    footing.Property = propertyIniFile.GetPropertyAry(section, propertyIndex, footingIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);

                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(footingIfc.ObjectPlacementID, footingIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd);
                    if (useData.SweptSolid == null) return footing;

                    footing.BasePoint = pd;
                    footing.CordinatesPoly = getSolidOutline(useData.SweptSolid, pd);
                    footing.CenterPoint = getOutlineCenter(footing.CordinatesPoly, useData.SweptSolid);
                    // The first outline point has already been moved to the lower end of the
                    // solid, so this is the underside level; for a pile cast downwards it is the
                    // pile's tip.
                    footing.DimUnderLevel = footing.CordinatesPoly.PointAry[0].Z;
                    double dimX, dimY;
                    getSolidSize(useData.SweptSolid, out dimX, out dimY);
                    footing.DimX = dimX;
                    footing.DimY = dimY;
                    footing.Angle = getSolidAngle(useData.SweptSolid, pd);
                    // Replaced only after the outline, centre, size and angle are taken, because
                    // they read the original signed extrusion.
                    useData.SweptSolid.Depth = getSolidHeight(useData.SweptSolid);
                    footing.SweptSolid = useData.SweptSolid;
                }
            }
            catch (Exception e)
            {
                footing.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return footing;
        }
    }
}
