/*
 * Reads the spaces of a storey, links them to the members that bound them as the file's
 * IfcRelSpaceBoundary records give them, and gives the columns their part code.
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
        /// IFCデータからスペース要素を抽出する: its outline at its floor, its height, its name (the
        /// long name when it has one) and properties ([部屋情報]), and an empty boundary holder that
        /// the boundary pass fills.
        /// </summary>
        private Space getIfcSpaceData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile, List<IfcRelSpaceBoundary>[] spaceBoundaryAry, List<IfcRelContainedInSpatialStructure>[] containedAry)
        {
            Space space = new Space();
            space.SpaceBoundary = new SpaceBoundary();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcSpace spaceIfc = (IfcSpace)ifcDataAry[ifcDataAryIndex[id]];
                    space.ID = "#" + spaceIfc.GlobalId.ToString();
                    space.IfcTypeName = "IfcSpace";
                    space.Name = spaceIfc.LongName != "" ? spaceIfc.LongName : spaceIfc.Name;
                    space.Property = propertyIniFile.GetPropertyAry("部屋情報", typeof(propertyIndexSpace), spaceIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);

                    PointDir pd = new PointDir();
                    IfcUseData useData = getIfcProductUseData(spaceIfc.ObjectPlacementID, spaceIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd);
                    space.BasePoint = pd;
                    if (useData.SweptSolid == null) return space;

                    space.CordinatesPoly = getSolidOutline(useData.SweptSolid, pd);
                    space.CenterPoint = getOutlineCenter(space.CordinatesPoly, useData.SweptSolid);
                    useData.SweptSolid.Depth = getSolidHeight(useData.SweptSolid);
                    space.SweptSolid = useData.SweptSolid;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return space;
        }

        /// <summary>
        /// スペース境界を IfcRelSpaceBoundary から設定する: each boundary of a space whose element is a
        /// slab, covering, wall or curtain wall read into the model adds its connection surface (moved
        /// from the space's coordinates to the storey's) to the element's SpaceConnectionCordinatesAry,
        /// and the element with that entry's index to the space's boundary lists.
        /// </summary>
        private Building setIfcSpaceBoundaryData(Building buildingData, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            try
            {
                List<IfcRelSpaceBoundary> boundaryAry = ifcDataAry.OfType<IfcRelSpaceBoundary>().ToList();
                foreach (BuildingStorey storey in buildingData.BuildingStoreyAry)
                {
                    if (storey.SpaceAry == null) continue;
                    foreach (Space space in storey.SpaceAry)
                    {
                        int spaceId = int.Parse(space.ID.Substring(1));
                        foreach (IfcRelSpaceBoundary boundary in boundaryAry.Where(b => b.RelatingSpaceID == spaceId))
                        {
                            int index = boundary.RelatedBuildingElementID < buildingData.ObjectAryIndex.Length ? buildingData.ObjectAryIndex[boundary.RelatedBuildingElementID] : -1;
                            if (index < 0) continue;
                            SweptSolid connection = getIfcUseDataSweptSolid(1, boundary.ConnectionGeometryID, ifcDataAry, ifcDataAryIndex, new SweptSolid());
                            if (connection.CordinatesPoly == null || connection.CordinatesPoly.PointAry == null) continue;
                            connection.CordinatesPoly = getPlacedPoly(connection.CordinatesPoly, space.BasePoint);

                            object element = buildingData.ObjectAry[index];
                            if (element is Slab)
                            {
                                Slab slab = (Slab)element;
                                slab.SpaceConnectionCordinatesAry.Add(connection);
                                space.SpaceBoundary.SlabAry.Add(slab);
                                space.SpaceBoundary.SlabSpaceConnectionCordinatesIndexAry.Add(slab.SpaceConnectionCordinatesAry.Count - 1);
                            }
                            else if (element is Covering)
                            {
                                Covering covering = (Covering)element;
                                covering.SpaceConnectionCordinatesAry.Add(connection);
                                space.SpaceBoundary.CoveringAry.Add(covering);
                                space.SpaceBoundary.CoveringSpaceConnectionCordinatesIndexAry.Add(covering.SpaceConnectionCordinatesAry.Count - 1);
                            }
                            else if (element is Wall)
                            {
                                Wall wall = (Wall)element;
                                wall.SpaceConnectionCordinatesAry.Add(connection);
                                space.SpaceBoundary.WallAry.Add(wall);
                                space.SpaceBoundary.WallSpaceConnectionCordinatesIndexAry.Add(wall.SpaceConnectionCordinatesAry.Count - 1);
                            }
                            else if (element is CurtainWall)
                            {
                                // The face of the curtain wall nearest to the boundary's first point.
                                CurtainWall curtainWall = (CurtainWall)element;
                                Point first = connection.CordinatesPoly.PointAry[0];
                                int face = curtainWall.StructFaceAry.Select((f, i) => new { i, d = CADCalc.MtDist(first.X, first.Y, (f.PointAry[0].X + f.PointAry[1].X) / 2, (f.PointAry[0].Y + f.PointAry[1].Y) / 2) })
                                    .OrderBy(f => f.d).Select(f => f.i).DefaultIfEmpty(0).First();
                                curtainWall.SpaceConnectionCordinatesAry.Add(connection);
                                space.SpaceBoundary.CurtainWallAry.Add(curtainWall);
                                space.SpaceBoundary.CurtainWallSpaceConnectionCordinatesIndexAry.Add(curtainWall.SpaceConnectionCordinatesAry.Count - 1);
                                space.SpaceBoundary.CurtainWallStructIndexAry.Add(face);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return buildingData;
        }

        /// <summary>
        /// 柱に部位コードを付与する: every column, including the pieces split off for the storeys
        /// above its foot, gets the column code 21 of the CSV's column rows.
        /// </summary>
        private Building setColumnBuiCode(Building buildingData, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            try
            {
                foreach (BuildingStorey storey in buildingData.BuildingStoreyAry)
                {
                    if (storey.ColumnAry == null) continue;
                    foreach (Column column in storey.ColumnAry)
                    {
                        column.BuiCode = 21;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return buildingData;
        }
    }
}
