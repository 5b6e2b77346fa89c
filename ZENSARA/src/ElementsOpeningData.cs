/*
 * Reads the openings of beams, walls and slabs, and the doors and windows that fill wall openings.
 * An opening's placement is relative to its host's, so its solid is placed first by its own
 * placement (into the host's coordinates) and then by the host's (into storey coordinates). A door
 * or window takes the shape of the opening it fills and its own name, sizes, properties and
 * materials ([部材仕様]).
 */
using System;
using System.Collections;
using System.Linq;

namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// 開口の形状: CenterPoint (the middle of the solid) and CordinatesPoly (its outline) in storey
        /// coordinates, SweptSolid.CenterPoint in the host's coordinates, and its width and height
        /// (the sides of its section, else the extent of its outline).
        /// </summary>
        private Opening getIfcOpeningUseData(int openingId, ArrayList ifcDataAry, int[] ifcDataAryIndex, PointDir hostPointDir)
        {
            Opening opening = new Opening();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[openingId]] != null)
                {
                    IfcOpeningElement openingIfc = (IfcOpeningElement)ifcDataAry[ifcDataAryIndex[openingId]];
                    opening.ID = "#" + openingIfc.GlobalId.ToString();
                    opening.IfcTypeName = "IfcOpeningElement";
                    opening.Name = openingIfc.Name;

                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(openingIfc.ObjectPlacementID, openingIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd);
                    if (useData.SweptSolid == null) return opening;
                    SweptSolid solid = useData.SweptSolid;

                    PolyPoints local = getSolidOutline(solid, new PointDir());
                    PolyPoints inHost = getPlacedPoly(local, pd);
                    opening.CordinatesPoly = getPlacedPoly(inHost, hostPointDir);

                    // The middle of the solid: the middle of its outline at its lower end, half its
                    // extrusion further (upwards for a vertical one).
                    Point center = new Point();
                    center.X = (local.PointAry.Min(p => p.X) + local.PointAry.Max(p => p.X)) / 2;
                    center.Y = (local.PointAry.Min(p => p.Y) + local.PointAry.Max(p => p.Y)) / 2;
                    center.Z = (local.PointAry.Min(p => p.Z) + local.PointAry.Max(p => p.Z)) / 2 + getSolidHeight(solid) / 2;
                    if (solid.CordinatesFaces == null && solid.ExtrudedDirection != null)
                    {
                        center.X += solid.ExtrudedDirection.DirX * solid.Depth / 2;
                        center.Y += solid.ExtrudedDirection.DirY * solid.Depth / 2;
                    }
                    solid.CenterPoint = getPlacedPoint(center, pd);
                    opening.CenterPoint = getPlacedPoint(solid.CenterPoint, hostPointDir);

                    if (solid.XDim > 0 && solid.YDim > 0)
                    {
                        opening.Width = solid.XDim;
                        opening.Height = solid.YDim;
                    }
                    else
                    {
                        opening.Width = inHost.PointAry.Max(p => p.X) - inHost.PointAry.Min(p => p.X);
                        opening.Height = inHost.PointAry.Max(p => p.Z) - inHost.PointAry.Min(p => p.Z);
                    }
                    opening.BasePoint = pd;
                    opening.SweptSolid = solid;
                }
            }
            catch (Exception e)
            {
                opening.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return opening;
        }

        /// <summary>IFCデータから梁の開口を抽出する</summary>
        private Opening getIfcBeamOpeningData(int openingId, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, PointDir beamPointDir, Beam beam)
        {
            return getIfcOpeningUseData(openingId, ifcDataAry, ifcDataAryIndex, beamPointDir);
        }

        /// <summary>IFCデータから壁の開口を抽出する</summary>
        private Opening getIfcWallOpeningData(int openingId, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, PointDir wallPointDir, Wall wall)
        {
            return getIfcOpeningUseData(openingId, ifcDataAry, ifcDataAryIndex, wallPointDir);
        }

        /// <summary>IFCデータから床の開口を抽出する</summary>
        private Opening getIfcSlabOpeningData(int openingId, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, PointDir slabPointDir)
        {
            return getIfcOpeningUseData(openingId, ifcDataAry, ifcDataAryIndex, slabPointDir);
        }

        /// <summary>
        /// IFCデータからドアを抽出する: the shape of the opening it fills, and its own name, overall
        /// sizes, classification and properties ([建具・開口]).
        /// </summary>
        private Door getIfcDoorData(int openingId, int doorId, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, PointDir wallPointDir, Wall wall)
        {
            Door door = new Door();
            try
            {
                Opening opening = getIfcOpeningUseData(openingId, ifcDataAry, ifcDataAryIndex, wallPointDir);
                IfcDoor doorIfc = (IfcDoor)ifcDataAry[ifcDataAryIndex[doorId]];
                door.ID = "#" + doorIfc.GlobalId.ToString();
                door.IfcTypeName = "IfcDoor";
                door.Name = doorIfc.Name;
                door.OverallWidth = doorIfc.OverallWidth;
                door.OverallHeight = doorIfc.OverallHeight;
                door.Classification = GetClassification(doorIfc.GlobalId, ifcDataAry, ifcDataAryIndex);
                door.PropertyOpening = propertyIniFile.GetPropertyAry("建具・開口", typeof(propertyIndexOpening), doorIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);
                door.PropertyBuzai = propertyIniFile.GetPropertyBuzaiAry(doorIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);
                door.CordinatesPoly = opening.CordinatesPoly;
                door.CenterPoint = opening.CenterPoint;
                door.BasePoint = opening.BasePoint;
                door.Width = opening.Width;
                door.Height = opening.Height;
                door.SweptSolid = opening.SweptSolid;
            }
            catch (Exception e)
            {
                door.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return door;
        }

        /// <summary>
        /// IFCデータから窓を抽出する: the shape of the opening it fills, and its own name, overall
        /// sizes, classification and properties ([建具・開口]).
        /// </summary>
        private Window getIfcWindowData(int openingId, int windowId, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, PointDir wallPointDir, Wall wall)
        {
            Window window = new Window();
            try
            {
                Opening opening = getIfcOpeningUseData(openingId, ifcDataAry, ifcDataAryIndex, wallPointDir);
                IfcWindow windowIfc = (IfcWindow)ifcDataAry[ifcDataAryIndex[windowId]];
                window.ID = "#" + windowIfc.GlobalId.ToString();
                window.IfcTypeName = "IfcWindow";
                window.Name = windowIfc.Name;
                window.OverallWidth = windowIfc.OverallWidth;
                window.OverallHeight = windowIfc.OverallHeight;
                window.Classification = GetClassification(windowIfc.GlobalId, ifcDataAry, ifcDataAryIndex);
                window.PropertyOpening = propertyIniFile.GetPropertyAry("建具・開口", typeof(propertyIndexOpening), windowIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);
                window.PropertyBuzai = propertyIniFile.GetPropertyBuzaiAry(windowIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);
                window.CordinatesPoly = opening.CordinatesPoly;
                window.CenterPoint = opening.CenterPoint;
                window.BasePoint = opening.BasePoint;
                window.Width = opening.Width;
                window.Height = opening.Height;
                window.SweptSolid = opening.SweptSolid;
            }
            catch (Exception e)
            {
                window.SweptSolid = null;
                Console.WriteLine(e.Message);
            }
            return window;
        }
    }
}
