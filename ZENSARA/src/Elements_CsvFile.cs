/*
 * Writes the model as the CSV file: one text file, Shift_JIS, CRLF; each line is the row kind (the
 * name of the row builder without getCsvLine), a TAB, then the row as the builder returns it. The
 * building is code 1, storeys are numbered from 1 in the order of their levels, and every other
 * number (member, opening, space, part, finish and material) counts from 1 in the order the rows
 * are written. A row that a builder could not make is left out and named in errMsg.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ZENSARA
{
    /// <summary>
    /// CSV出力設定: FnDataMode 1 writes the finishes of each room from its outline (部屋データ), 2
    /// from the members that bound it (部位データ); OpeningReadMode, OtherReadMode and RelationMode
    /// 1 add the openings, the other parts and the links of the openings to the rooms; an
    /// UnderFloorMode of 1 (床伏図モード) writes that kind of member on the storey below its own.
    /// </summary>
    public class OutputIfcDataSetting
    {
        /// <summary>
        /// The row writes these fields in a different order from their declaration: FnDataMode,
        /// OpeningReadMode and OtherReadMode, then the beam, footing beam, slab, footing slab and
        /// footing under-floor modes. RelationMode is not part of that row and is only checked in
        /// OutputIfcDataCsvFile.
        /// </summary>
        public int FnDataMode;
        public int OpeningReadMode;
        public int OtherReadMode;
        public int RelationMode;
        public int BeamUnderFloorMode;
        public int SlabUnderFloorMode;
        public int FootingBeamUnderFloorMode;
        public int FootingSlabUnderFloorMode;
        public int FootingUnderFloorMode;
    }

    public partial class Elements
    {
        /// <summary>
        /// Every row is written with this code, so all rows describe one building.
        /// </summary>
        private const int BUILDING_CODE = 1;

        // Opening kinds of the opening rows: the row measures a plan opening (7) in X and Y, any
        // other in X and Z.
        private const int OPENING_KB_DOOR = 1;
        private const int OPENING_KB_WINDOW = 2;
        /// <summary>
        /// Beam and wall openings are tagged 3 and slab openings 7. Doors are tagged 1 and windows
        /// 2. The tag is stored with the item in the shared openings list and comes back out as the
        /// kind on the item's opening row.
        /// </summary>
        private const int OPENING_KB_OPENING = 3;
        /// <summary>
        /// Curtain wall rows get kind 4. Their numbers continue after the last entry of the
        /// openings list.
        /// </summary>
        private const int OPENING_KB_CURTAINWALL = 4;
        private const int OPENING_KB_PLAN = 7;

        /// <summary>
        /// CSVファイルを出力する: the project, building, storey, grid and option rows; per storey the
        /// members with their edges, openings and properties; the rooms and their finishes; then, as
        /// the setting asks, the openings and their links to the rooms; the partitions; and the finish
        /// and material lists. False, with the reason in errMsg, when the file cannot be written.
        /// </summary>
        public bool OutputIfcDataCsvFile(string csvName, OutputIfcDataSetting outputSetting, List<string> errMsg)
        {
            // Rows are gathered in memory and written only at the end. An exception while building
            // them leaves the target file untouched.
            var csv = new List<string>();
            try
            {
                // Storey codes come from this ascending order of elevation (index + 1), not from
                // the model's own order. OrderBy is stable, so storeys at equal levels keep their
                // original order.
                BuildingStorey[] storeys = _building.BuildingStoreyAry.OrderBy(s => s.Elevation).ToArray();
                // Holds each opening, door and window in the order writeMemberLines meets them.
                // The list index + 1 is the opening number. The member rows, the opening rows and
                // the link rows all rely on this same numbering.
                var openings = new List<KeyValuePair<int, object>>();
                // Holds the materials shared by the door, window and partition finishes. Index + 1
                // is the material number used in the ShiageList rows and the BuzaiList rows.
                var buzaiAll = new List<buzaiData>();
                // Passed by ref through the opening and partition steps, so finish numbers keep
                // counting across both steps instead of restarting.
                int shiageNo = 0;

                addCsvLine(csv, errMsg, "Project", getCsvLineProject(_project, _application, _person, _fileSchema), _project.ID);
                // The storeys are counted separately for FloorType 1, 2 and 3. A storey with any
                // other FloorType is not counted in any of the three.
                addCsvLine(csv, errMsg, "Building", getCsvLineBuilding(BUILDING_CODE, _building, storeys.Count(s => s.FloorType == 1), storeys.Count(s => s.FloorType == 2), storeys.Count(s => s.FloorType == 3)), _building.ID);
                for (int i = 0; i < storeys.Length; i++)
                {
                    // The height is the gap to the next storey up, and the top storey gets 0. For
                    // example, elevations 0, 3000 and 6500 give heights 3000, 3500 and 0.
                    double floorHeight = i + 1 < storeys.Length ? storeys[i + 1].Elevation - storeys[i].Elevation : 0;
                    addCsvLine(csv, errMsg, "BuildingStorey", getCsvLineBuildingStorey(BUILDING_CODE, i + 1, storeys[i], floorHeight), storeys[i].ID);
                }
                writeGridLines(csv, errMsg);
                // The row has no model ID, so an error message for it shows empty parentheses.
                addCsvLine(csv, errMsg, "OutputOption", getCsvLineOutputOption(outputSetting.FnDataMode, outputSetting.OpeningReadMode, outputSetting.OtherReadMode,
                    outputSetting.BeamUnderFloorMode, outputSetting.FootingBeamUnderFloorMode, outputSetting.SlabUnderFloorMode, outputSetting.FootingSlabUnderFloorMode, outputSetting.FootingUnderFloorMode), "");

                // This call fills openings. It must run before the opening rows and the link rows
                // below, because both read that list.
                writeMemberLines(csv, errMsg, storeys, outputSetting, openings);
                // This call also sets SeqNo on each room it writes. writeOpeningConnectLines later
                // reads that value through the returned map.
                Dictionary<Space, Dictionary<Wall, int>> claddingBuiNo = writeSpaceLines(csv, errMsg, storeys, outputSetting);

                // The loop index + 1 matches the number each member's opening row already took
                // from openings.Count when the item was added.
                if (outputSetting.OpeningReadMode == 1)
                {
                    for (int i = 0; i < openings.Count; i++)
                    {
                        writeOpeningLine(csv, errMsg, i + 1, openings[i], buzaiAll, ref shiageNo);
                    }
                    // Curtain wall numbers follow the openings. With 12 openings, the first
                    // curtain wall face is numbered 13, and each face in StructFaceAry gets its
                    // own row.
                    int curtainWallNo = openings.Count;
                    foreach (CurtainWall curtainWall in storeys.SelectMany(s => s.CurtainWallAry ?? new CurtainWall[0]))
                    {
                        for (int i = 0; i < curtainWall.StructFaceAry.Count; i++)
                        {
                            addCsvLine(csv, errMsg, "CurtainWall", getCsvLineCurtainWall(BUILDING_CODE, ++curtainWallNo, 1, OPENING_KB_CURTAINWALL, "", curtainWall, i), curtainWall.ID);
                        }
                    }
                }
                if (outputSetting.RelationMode == 1)
                {
                    writeOpeningConnectLines(csv, errMsg, openings, claddingBuiNo);
                }
                // Partitions come after the openings, so their finish numbers follow the door and
                // window finishes. They also add any new materials to the same list.
                writePertitionLines(csv, errMsg, storeys, buzaiAll, ref shiageNo);
                // The material list is written last, because it is complete only after every
                // finish has been built.
                for (int i = 0; i < buzaiAll.Count; i++)
                {
                    buzaiData b = buzaiAll[i];
                    addCsvLine(csv, errMsg, "BuzaiList", getCsvLineBuzaiList(BUILDING_CODE, i + 1, b.Name1, b.Name2, b.Standard1, b.Standard2, b.Unit, b.ItemName, b.ParticularsName), b.ID);
                }

                // Rows are joined with CRLF and end with a trailing CRLF. The text is encoded with
                // code page 932 (Shift_JIS), and any existing file is overwritten.
                File.WriteAllText(csvName, string.Join("\r\n", csv) + "\r\n", Encoding.GetEncoding(932));
                return true;
            }
            catch (Exception ex)
            {
                // Rows already built are discarded. errMsg may already contain messages about rows
                // that were skipped before the exception.
                errMsg.Add(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Wraps each builder call. A null or empty row is dropped, and a Japanese message naming
        /// the row kind and the model ID is added instead. Any other row is prefixed with its kind
        /// and a TAB.
        /// </summary>
        private static void addCsvLine(List<string> csv, List<string> errMsg, string kind, string row, string id)
        {
            if (string.IsNullOrEmpty(row))
            {
                errMsg.Add(string.Format("{0} の行を作成できませんでした。({1})", kind, id));
                return;
            }
            csv.Add(kind + "\t" + row);
        }

        /// <summary>Edges of an outline: its points that are not an arc's middle, less one.</summary>
        private static int getCordinatesCount(PolyPoints poly)
        {
            // Arc middle points are not counted. For the points A, M(arc), B, C, A, four points
            // have Arc 0, so the outline has 3 edges. An empty outline gives 0 rather than -1.
            return Math.Max(0, poly.PointAry.Count(p => p.Arc == 0) - 1);
        }

        /// <summary>Whether the edge from the cordinatesNo-th point runs as an arc.</summary>
        private bool isArcCordinates(PolyPoints poly, int cordinatesNo)
        {
            // GetCordinatesIndex maps the edge number to its start point. The edge is an arc when
            // the very next point is an arc middle. A start at the last point returns false.
            int index = GetCordinatesIndex(poly, cordinatesNo);
            return index + 1 < poly.PointAry.Length && poly.PointAry[index + 1].Arc == 1;
        }

        private static bool isArcLine(PolyPoints poly)
        {
            // Only the second point is checked. A line of at least three points whose second point
            // is an arc middle counts as an arc line, and a two-point line never does.
            return poly.PointAry.Length >= 3 && poly.PointAry[1].Arc == 1;
        }

        /// <summary>A copy of the member with its outline, centre and underside dz higher (the member itself when dz is 0).</summary>
        private static T raised<T>(T member, double dz) where T : ifcCordinates
        {
            // With no shift, the member itself is returned, not a copy. Callers therefore must not
            // change the result.
            if (dz == 0) return member;
            T copy = (T)DeepCopyUtils.DeepCopy(member);
            // Distinct makes a repeated entry in the array, such as a closing point that is the
            // same object as the first, rise only once.
            foreach (Point p in copy.CordinatesPoly.PointAry.Distinct()) p.Z += dz;
            if (copy.CenterPoint != null) copy.CenterPoint.Z += dz;
            // Footings also carry an underside level, which must move with the outline to keep the
            // same absolute depth.
            if (copy is Footing footing) footing.DimUnderLevel += dz;
            return copy;
        }

        /// <summary>
        /// 通り芯: the axes running along Y are the X grid (1), the others the Y grid (2), each
        /// numbered in the order of its position with the distance to the next axis.
        /// </summary>
        private void writeGridLines(List<string> csv, List<string> errMsg)
        {
            // A null grid array writes no grid rows.
            foreach (Grid grid in _gridAry ?? new Grid[0])
            {
                // Axes that are null, have no outline or have fewer than two points are skipped.
                // They do not take a number.
                var axes = grid.GridAxisAry.Where(a => a != null && a.CordinatesPoly != null && a.CordinatesPoly.PointAry.Length >= 2).ToList();
                // This compares the Y span of the first-to-last points with the X span. An axis
                // with equal spans, such as a 45° one, is not treated as running along Y, so it
                // falls in the Y grid.
                Func<GridAxis, bool> alongY = a => Math.Abs(a.CordinatesPoly.PointAry.Last().Y - a.CordinatesPoly.PointAry[0].Y) > Math.Abs(a.CordinatesPoly.PointAry.Last().X - a.CordinatesPoly.PointAry[0].X);
                for (int xyKubun = 1; xyKubun <= 2; xyKubun++)
                {
                    // The X grid is ordered by the X of each axis's first point, and the Y grid by
                    // its Y.
                    Func<GridAxis, double> position = xyKubun == 1 ? (Func<GridAxis, double>)(a => a.CordinatesPoly.PointAry[0].X) : (a => a.CordinatesPoly.PointAry[0].Y);
                    // Numbering restarts at 1 for each grid kind within each grid.
                    List<GridAxis> kind = axes.Where(a => alongY(a) == (xyKubun == 1)).OrderBy(position).ToList();
                    for (int i = 0; i < kind.Count; i++)
                    {
                        // The distance is taken to the next axis of the same kind, and the last
                        // axis gets 0. For example, X positions 0, 6000 and 13000 give 6000, 7000
                        // and 0.
                        double nextDist = i + 1 < kind.Count ? position(kind[i + 1]) - position(kind[i]) : 0;
                        if (isArcLine(kind[i].CordinatesPoly))
                        {
                            addCsvLine(csv, errMsg, "GridAxisArc", getCsvLineGridAxisArc(BUILDING_CODE, i + 1, kind[i], xyKubun, nextDist), kind[i].ID);
                        }
                        else
                        {
                            addCsvLine(csv, errMsg, "GridAxis", getCsvLineGridAxis(BUILDING_CODE, i + 1, kind[i], xyKubun, nextDist), kind[i].ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 部材: per storey the footings, columns, beams, slabs, foundation floors, walls, stairs and
        /// parapets with their edges and openings, then one property row for each mark of each kind.
        /// Footings, footing and other beams, base and other slabs move to the storey below under
        /// their 床伏図 mode, keeping their height: their levels rise by the storey's height.
        /// </summary>
        private void writeMemberLines(List<string> csv, List<string> errMsg, BuildingStorey[] storeys, OutputIfcDataSetting setting, List<KeyValuePair<int, object>> openings)
        {
            int n = storeys.Length;
            // These lists are indexed by the storey a member is written on, which can differ from
            // the storey it belongs to. They are filled in a first pass so that moved members join
            // the lower storey's rows.
            var footings = new List<Footing>[n];
            var footingLines = new List<Footing>[n];
            var footingPiles = new List<Footing>[n];
            var footingFloors = new List<Footing>[n];
            var beams = new List<KeyValuePair<Beam, double>>[n];
            var slabs = new List<Slab>[n];
            for (int i = 0; i < n; i++)
            {
                footings[i] = new List<Footing>();
                footingLines[i] = new List<Footing>();
                footingPiles[i] = new List<Footing>();
                footingFloors[i] = new List<Footing>();
                beams[i] = new List<KeyValuePair<Beam, double>>();
                slabs[i] = new List<Slab>();
            }
            for (int i = 0; i < n; i++)
            {
                BuildingStorey storey = storeys[i];
                // Mode 1 sends members to the storey below. The lowest storey (i = 0) keeps its
                // own members, because there is nothing below it.
                Func<int, int> target = mode => mode == 1 && i > 0 ? i - 1 : i;
                // This is the height of the member's own storey above the target. For example,
                // moving a member from a storey at 3000 to one at 0 gives 3000, so its Z values
                // rise by 3000 and its absolute height stays the same.
                Func<int, double> rise = t => storey.Elevation - storeys[t].Elevation;
                // Footings, footing lines and piles all follow FootingUnderFloorMode. Footing
                // floors follow the footing slab mode, like 礎版 slabs.
                int ft = target(setting.FootingUnderFloorMode), fs = target(setting.FootingSlabUnderFloorMode);
                footings[ft].AddRange((storey.FootingAry ?? new Footing[0]).Select(f => raised(f, rise(ft))));
                footingLines[ft].AddRange((storey.FootingLineAry ?? new Footing[0]).Select(f => raised(f, rise(ft))));
                footingPiles[ft].AddRange((storey.FootingPileAry ?? new Footing[0]).Select(f => raised(f, rise(ft))));
                footingFloors[fs].AddRange((storey.FootingFloorAry ?? new Footing[0]).Select(f => raised(f, rise(fs))));
                foreach (Beam beam in storey.BeamAry ?? new Beam[0])
                {
                    bool footingBeam = beam.getBeamType() == BeamType.基礎大梁 || beam.getBeamType() == BeamType.基礎小梁;
                    int t = target(footingBeam ? setting.FootingBeamUnderFloorMode : setting.BeamUnderFloorMode);
                    // Beams are not copied. The shift travels with the beam as the pair's value,
                    // and only the straight Beam row receives it; the arc builder is not given it.
                    beams[t].Add(new KeyValuePair<Beam, double>(beam, storey.Elevation - storeys[t].Elevation));
                }
                foreach (Slab slab in storey.SlabAry ?? new Slab[0])
                {
                    // 礎版 slabs follow the footing slab mode, and every other slab follows the slab
                    // mode.
                    int t = target(slab.getSlabType() == SlabType.礎版 ? setting.FootingSlabUnderFloorMode : setting.SlabUnderFloorMode);
                    slabs[t].Add(raised(slab, rise(t)));
                }
            }

            // These counters run across all storeys. If storey 1 has three columns, the first
            // column of storey 2 is numbered 4.
            int footingNo = 0, footingLineNo = 0, footingPileNo = 0, columnNo = 0, beamNo = 0, slabNo = 0, footingFloorNo = 0, wallNo = 0, stairNo = 0, parapetNo = 0;
            // This holds one property counter per kind, in the order footing, footing line, pile,
            // column, beam, slab, footing floor, wall, stair and parapet. They match the ten
            // PropertyXxx lines below.
            int[] propertyNo = new int[10];
            for (int t = 0; t < n; t++)
            {
                // The code is that of the storey being written, so a moved member carries the
                // lower storey's code.
                int floorCode = t + 1;
                BuildingStorey storey = storeys[t];
                foreach (Footing footing in footings[t]) addCsvLine(csv, errMsg, "Footing", getCsvLineFooting(BUILDING_CODE, floorCode, ++footingNo, footing), footing.ID);
                foreach (Footing footing in footingLines[t]) addCsvLine(csv, errMsg, "FootingLine", getCsvLineFootingLine(BUILDING_CODE, floorCode, ++footingLineNo, footing), footing.ID);
                foreach (Footing footing in footingPiles[t]) addCsvLine(csv, errMsg, "FootingPile", getCsvLineFootingPile(BUILDING_CODE, floorCode, ++footingPileNo, footing), footing.ID);
                foreach (Column column in storey.ColumnAry ?? new Column[0]) addCsvLine(csv, errMsg, "Column", getCsvLineColumn(BUILDING_CODE, floorCode, ++columnNo, column), column.ID);
                foreach (KeyValuePair<Beam, double> beam in beams[t])
                {
                    // The number is taken before the row kind is chosen, so arc and straight beams
                    // share one numbering. The beam's opening rows refer to that number.
                    ++beamNo;
                    if (isArcLine(beam.Key.CordinatesPoly))
                    {
                        addCsvLine(csv, errMsg, "BeamArc", getCsvLineBeamArc(BUILDING_CODE, floorCode, beamNo, beam.Key), beam.Key.ID);
                    }
                    else
                    {
                        addCsvLine(csv, errMsg, "Beam", getCsvLineBeam(BUILDING_CODE, floorCode, beamNo, beam.Key, beam.Value), beam.Key.ID);
                    }
                    int memberOpeningNo = 0;
                    foreach (Opening opening in beam.Key.OpeningAry)
                    {
                        openings.Add(new KeyValuePair<int, object>(OPENING_KB_OPENING, opening));
                        // The row carries the per-member opening number, starting at 1 for each
                        // beam, and also the global number openings.Count. Because the item was
                        // just added, that count is the item's index + 1.
                        addCsvLine(csv, errMsg, "BeamOpening", getCsvLineBeamOpening(BUILDING_CODE, beamNo, ++memberOpeningNo, openings.Count, beam.Key, opening), opening.ID);
                    }
                }
                foreach (Slab slab in slabs[t])
                {
                    addCsvLine(csv, errMsg, "Slab", getCsvLineSlab(BUILDING_CODE, floorCode, ++slabNo, slab), slab.ID);
                    // A slab has one edge row per edge from getCordinatesCount. Unlike footing
                    // floors, it has no separate arc edge kind.
                    for (int c = 1; c <= getCordinatesCount(slab.CordinatesPoly); c++)
                    {
                        addCsvLine(csv, errMsg, "SlabCordinates", getCsvLineSlabCordinates(BUILDING_CODE, floorCode, slabNo, c, slab), slab.ID);
                    }
                    int memberOpeningNo = 0;
                    foreach (Opening opening in slab.OpeningAry)
                    {
                        openings.Add(new KeyValuePair<int, object>(OPENING_KB_PLAN, opening));
                        addCsvLine(csv, errMsg, "SlabOpening", getCsvLineSlabOpening(BUILDING_CODE, slabNo, ++memberOpeningNo, openings.Count, slab, opening), opening.ID);
                    }
                }
                foreach (Footing footing in footingFloors[t])
                {
                    addCsvLine(csv, errMsg, "SlabFootingFloor", getCsvLineSlabFootingFloor(BUILDING_CODE, floorCode, ++footingFloorNo, footing), footing.ID);
                    for (int c = 1; c <= getCordinatesCount(footing.CordinatesPoly); c++)
                    {
                        if (isArcCordinates(footing.CordinatesPoly, c))
                        {
                            addCsvLine(csv, errMsg, "SlabCordinatesFootingFloorArc", getCsvLineSlabCordinatesFootingFloorArc(BUILDING_CODE, floorCode, footingFloorNo, c, footing), footing.ID);
                        }
                        else
                        {
                            addCsvLine(csv, errMsg, "SlabCordinatesFootingFloor", getCsvLineSlabCordinatesFootingFloor(BUILDING_CODE, floorCode, footingFloorNo, c, footing), footing.ID);
                        }
                    }
                }
                foreach (Wall wall in storey.WallAry ?? new Wall[0])
                {
                    addCsvLine(csv, errMsg, "Wall", getCsvLineWall(BUILDING_CODE, floorCode, ++wallNo, wall), wall.ID);
                    if (isArcLine(wall.CordinatesPoly))
                    {
                        // An arc wall is written as a single edge row, numbered 1, holding the
                        // whole line.
                        addCsvLine(csv, errMsg, "WallCordinatesArc", getCsvLineWallCordinatesArc(BUILDING_CODE, floorCode, wallNo, 1, wall.CordinatesPoly, wall), wall.ID);
                    }
                    else
                    {
                        // A straight wall gets one row per segment. A three-point line gives rows
                        // 1 and 2, each built from the two consecutive points of its segment.
                        for (int c = 1; c < wall.CordinatesPoly.PointAry.Length; c++)
                        {
                            PolyPoints segment = new PolyPoints();
                            segment.PointAry = new[] { wall.CordinatesPoly.PointAry[c - 1], wall.CordinatesPoly.PointAry[c] };
                            addCsvLine(csv, errMsg, "WallCordinates", getCsvLineWallCordinates(BUILDING_CODE, floorCode, wallNo, c, segment, wall), wall.ID);
                        }
                    }
                    // One counter covers the wall's openings, doors and windows in that order.
                    // With two openings and one door, the door is number 3.
                    int memberOpeningNo = 0;
                    foreach (Opening opening in wall.OpeningAry)
                    {
                        openings.Add(new KeyValuePair<int, object>(OPENING_KB_OPENING, opening));
                        addCsvLine(csv, errMsg, "WallOpening", getCsvLineWallOpening(BUILDING_CODE, wallNo, ++memberOpeningNo, openings.Count, wall, opening), opening.ID);
                    }
                    foreach (Door door in wall.DoorAry)
                    {
                        openings.Add(new KeyValuePair<int, object>(OPENING_KB_DOOR, door));
                        addCsvLine(csv, errMsg, "WallOpeningDoor", getCsvLineWallOpeningDoor(BUILDING_CODE, wallNo, ++memberOpeningNo, openings.Count, wall, door), door.ID);
                    }
                    foreach (Window window in wall.WindowAry)
                    {
                        openings.Add(new KeyValuePair<int, object>(OPENING_KB_WINDOW, window));
                        addCsvLine(csv, errMsg, "WallOpeningWindow", getCsvLineWallOpeningWindow(BUILDING_CODE, wallNo, ++memberOpeningNo, openings.Count, wall, window), window.ID);
                    }
                }
                foreach (Stair stair in storey.StairAry ?? new Stair[0]) addCsvLine(csv, errMsg, "Stair", getCsvLineStair(BUILDING_CODE, floorCode, ++stairNo, stair), stair.ID);
                foreach (Parapet parapet in storey.ParapetAry ?? new Parapet[0])
                {
                    ++parapetNo;
                    if (isArcLine(parapet.CordinatesPoly))
                    {
                        addCsvLine(csv, errMsg, "ParapetArc", getCsvLineParapetArc(BUILDING_CODE, floorCode, parapetNo, parapet), parapet.ID);
                    }
                    else
                    {
                        addCsvLine(csv, errMsg, "Parapet", getCsvLineParapet(BUILDING_CODE, floorCode, parapetNo, parapet), parapet.ID);
                    }
                }

                // 符号: one property row for the first member of each mark.
                foreach (Footing f in footings[t].GroupBy(f => Beam.getMark(f.Property, f.SweptSolid, f.Name)).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertyFooting", getCsvLinePropertyFooting(BUILDING_CODE, floorCode, ++propertyNo[0], f), f.ID);
                // Marks are grouped per target storey, and the property counters are never reset.
                // A mark used on two storeys therefore gets two property rows with different
                // numbers.
                foreach (Footing f in footingLines[t].GroupBy(f => Beam.getMark(f.Property, f.SweptSolid, f.Name)).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertyFootingLine", getCsvLinePropertyFootingLine(BUILDING_CODE, floorCode, ++propertyNo[1], f), f.ID);
                foreach (Footing f in footingPiles[t].GroupBy(f => Beam.getMark(f.Property, f.SweptSolid, f.Name)).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertyFootingPile", getCsvLinePropertyFootingPile(BUILDING_CODE, floorCode, ++propertyNo[2], f), f.ID);
                foreach (Column c in (storey.ColumnAry ?? new Column[0]).GroupBy(c => Beam.getMark(c.Property, c.SweptSolid, c.Name)).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertyColumn", getCsvLinePropertyColumn(BUILDING_CODE, floorCode, ++propertyNo[3], c), c.ID);
                // Beams are grouped by getBeamMark over the beams written on this storey,
                // including moved ones. The storey's own BeamAry is not used here.
                foreach (Beam b in beams[t].Select(b => b.Key).GroupBy(b => b.getBeamMark()).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertyBeam", getCsvLinePropertyBeam(BUILDING_CODE, floorCode, ++propertyNo[4], b), b.ID);
                foreach (Slab s in slabs[t].GroupBy(s => s.getSlabMark()).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertySlab", getCsvLinePropertySlab(BUILDING_CODE, floorCode, ++propertyNo[5], s), s.ID);
                foreach (Footing f in footingFloors[t].GroupBy(f => Beam.getMark(f.Property, f.SweptSolid, f.Name)).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertySlabFootingFloor", getCsvLinePropertySlabFootingFloor(BUILDING_CODE, floorCode, ++propertyNo[6], f), f.ID);
                foreach (Wall w in (storey.WallAry ?? new Wall[0]).GroupBy(w => Beam.getMark(w.Property, w.SweptSolid, w.Name)).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertyWall", getCsvLinePropertyWall(BUILDING_CODE, floorCode, ++propertyNo[7], w), w.ID);
                foreach (Stair s in (storey.StairAry ?? new Stair[0]).GroupBy(s => Beam.getMark(s.Property, s.SweptSolid, s.Name)).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertyStair", getCsvLinePropertyStair(BUILDING_CODE, floorCode, ++propertyNo[8], s), s.ID);
                foreach (Parapet p in (storey.ParapetAry ?? new Parapet[0]).GroupBy(p => Beam.getMark(p.Property, p.SweptSolid, p.Name)).Select(g => g.First())) addCsvLine(csv, errMsg, "PropertyParapet", getCsvLinePropertyParapet(BUILDING_CODE, floorCode, ++propertyNo[9], p), p.ID);
            }
        }

        /// <summary>
        /// 部屋: each room with its edges, then its finishes: with FnDataMode 1 from its outline (床,
        /// 壁, 天井, 巾木, 廻り縁 and, with OtherReadMode, 雑), with FnDataMode 2 from its boundary (the
        /// slabs, coverings, walls and curtain walls around it, the columns and the beams of the storey
        /// above that cut into it, the slab over it when it has no ceiling, and with OtherReadMode 雑).
        /// Returns the part number of each wall's row per room.
        /// </summary>
        private Dictionary<Space, Dictionary<Wall, int>> writeSpaceLines(List<string> csv, List<string> errMsg, BuildingStorey[] storeys, OutputIfcDataSetting setting)
        {
            // Maps each room object to its walls and the part number of the finish row that covers
            // each wall. Opening links read this map later.
            var claddingBuiNo = new Dictionary<Space, Dictionary<Wall, int>>();
            int spaceSeqNo = 0;
            for (int t = 0; t < storeys.Length; t++)
            {
                foreach (Space space in storeys[t].SpaceAry ?? new Space[0])
                {
                    // A room without an outline is skipped. It gets no SeqNo, no rows and no entry
                    // in the map, so its walls' openings are never linked.
                    if (space.CordinatesPoly == null) continue;
                    // SeqNo is stored on the room itself, where writeOpeningConnectLines reads it.
                    // Numbering runs across all storeys.
                    space.SeqNo = ++spaceSeqNo;
                    claddingBuiNo[space] = new Dictionary<Wall, int>();
                    addCsvLine(csv, errMsg, "Space", getCsvLineSpace(BUILDING_CODE, t + 1, spaceSeqNo, space), space.ID);
                    for (int c = 1; c <= getCordinatesCount(space.CordinatesPoly); c++)
                    {
                        if (isArcCordinates(space.CordinatesPoly, c))
                        {
                            addCsvLine(csv, errMsg, "SpaceCordinatesArc", getCsvLineSpaceCordinatesArc(BUILDING_CODE, spaceSeqNo, c, space), space.ID);
                        }
                        else
                        {
                            addCsvLine(csv, errMsg, "SpaceCordinates", getCsvLineSpaceCordinates(BUILDING_CODE, spaceSeqNo, c, space), space.ID);
                        }
                    }

                    // Part numbers restart at 1 for each room and follow the order in which its
                    // finish rows are written.
                    int buiNo = 0;
                    // Only the value 1 takes this branch. Any other FnDataMode, including 0, takes
                    // the boundary path below.
                    if (setting.FnDataMode == 1)
                    {
                        addCsvLine(csv, errMsg, "SpaceBuiPropertyFlooring", getCsvLineSpaceBuiPropertyFlooring(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space), space.ID);
                        addCsvLine(csv, errMsg, "SpaceBuiPropertyCladding", getCsvLineSpaceBuiPropertyCladding(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space), space.ID);
                        // One Cladding row covers every wall of the room, so every wall maps to
                        // that row's number. With floor 1 and cladding 2, all walls map to 2.
                        foreach (Wall wall in space.SpaceBoundary.WallAry) claddingBuiNo[space][wall] = buiNo;
                        addCsvLine(csv, errMsg, "SpaceBuiPropertyCeiling", getCsvLineSpaceBuiPropertyCeiling(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space), space.ID);
                        addCsvLine(csv, errMsg, "SpaceBuiPropertyBoard", getCsvLineSpaceBuiPropertyBoard(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space), space.ID);
                        addCsvLine(csv, errMsg, "SpaceBuiPropertyMolding", getCsvLineSpaceBuiPropertyMolding(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space), space.ID);
                        if (setting.OtherReadMode == 1)
                        {
                            addCsvLine(csv, errMsg, "SpaceBuiPropertyOther", getCsvLineSpaceBuiPropertyOther(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space), space.ID);
                        }
                        continue;
                    }

                    SpaceBoundary boundary = space.SpaceBoundary;
                    for (int k = 0; k < boundary.SlabAry.Count; k++)
                    {
                        Slab slab = boundary.SlabAry[k];
                        // The index array runs in step with SlabAry. Its k-th value picks which of
                        // the slab's connections belongs to this room; the same pattern applies to
                        // coverings, walls and curtain walls.
                        addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryFlooring", getCsvLineSpaceBuiSpaceBoundaryFlooring(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space, slab, slab.SpaceConnectionCordinatesAry[boundary.SlabSpaceConnectionCordinatesIndexAry[k]]), slab.ID);
                    }
                    bool hasCeiling = false;
                    for (int k = 0; k < boundary.CoveringAry.Count; k++)
                    {
                        Covering covering = boundary.CoveringAry[k];
                        SweptSolid connection = covering.SpaceConnectionCordinatesAry[boundary.CoveringSpaceConnectionCordinatesIndexAry[k]];
                        // Finding a ceiling covering means the search for roof slabs further down
                        // is skipped for this room.
                        if (covering.ObjectType == "Ceiling")
                        {
                            hasCeiling = true;
                            addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryCeiling", getCsvLineSpaceBuiSpaceBoundaryCeiling(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space, covering, connection), covering.ID);
                            continue;
                        }
                        // The position in this list is the kind code: Flooring 0, Cladding 1,
                        // SkirtingBoard 3 and Molding 4. Any other name gives -1, and Ceiling
                        // never reaches this line.
                        int objectType = Array.IndexOf(new[] { "Flooring", "Cladding", "Ceiling", "SkirtingBoard", "Molding" }, covering.ObjectType);
                        // Only cladding looks up the room edge it lies on, using the connection's
                        // depth as thickness. Every other covering gets edge 0.
                        int cordinatesNo = objectType == 1 ? getCordinatesNo(space.CordinatesPoly, connection.CordinatesPoly, connection.Depth) : 0;
                        addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryCovering", getCsvLineSpaceBuiSpaceBoundaryCovering(BUILDING_CODE, spaceSeqNo, objectType, ++buiNo, cordinatesNo, "", space, covering, connection), covering.ID);
                    }

                    // The beams of the storey above run along the tops of the walls and over the room.
                    Beam[] beamsAbove = t + 1 < storeys.Length ? storeys[t + 1].BeamAry ?? new Beam[0] : new Beam[0];
                    // The footprints of the beams above are built once per room, from each beam's
                    // line and Thick, in the same way as the wall footprints. Wall matching and
                    // the beam shape rows both use them.
                    PolyPoints[] beamPolysAbove = beamsAbove.Select(b => GetWallXY2DPoly(b.CordinatesPoly, b.Thick)).ToArray();
                    // This is the gap up to the next storey. The top storey has no beams above, so
                    // its value is never used.
                    double aboveLevel = t + 1 < storeys.Length ? storeys[t + 1].Elevation - storeys[t].Elevation : 0;
                    for (int k = 0; k < boundary.WallAry.Count; k++)
                    {
                        Wall wall = boundary.WallAry[k];
                        SweptSolid connection = wall.SpaceConnectionCordinatesAry[boundary.WallSpaceConnectionCordinatesIndexAry[k]];
                        PolyPoints wallPoly = GetWallXY2DPoly(wall.CordinatesPoly, wall.Thick);
                        var beamAry = new List<Beam>();
                        var beamPolyAry = new List<PolyPoints>();
                        var beamElevationAry = new List<double>();
                        for (int b = 0; b < beamsAbove.Length; b++)
                        {
                            // Only beams whose footprint overlaps this wall's footprint are passed
                            // to the cladding builder.
                            if (getOverlapPolyFrom2Poly(wallPoly, beamPolysAbove[b]) == null) continue;
                            // The beam at the room's level, so that the builder needs no shift of its own.
                            beamAry.Add(raised(beamsAbove[b], aboveLevel));
                            beamPolyAry.Add(beamPolysAbove[b]);
                            // The level is 0 because the shift is already inside the copy.
                            beamElevationAry.Add(0);
                        }
                        // The wall's edge on the room outline is found using the wall's thickness.
                        // Curtain walls below use 0.
                        int cordinatesNo = getCordinatesNo(space.CordinatesPoly, connection.CordinatesPoly, wall.Thick);
                        // This part number is what the wall's openings are later linked to. It
                        // overwrites any earlier number for the same wall in the same room.
                        claddingBuiNo[space][wall] = ++buiNo;
                        addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryCladding", getCsvLineSpaceBuiSpaceBoundaryCladding(BUILDING_CODE, spaceSeqNo, buiNo, cordinatesNo, "", space, wall, connection, beamAry, beamPolyAry, beamElevationAry), wall.ID);
                    }
                    for (int k = 0; k < boundary.CurtainWallAry.Count; k++)
                    {
                        CurtainWall curtainWall = boundary.CurtainWallAry[k];
                        SweptSolid connection = curtainWall.SpaceConnectionCordinatesAry[boundary.CurtainWallSpaceConnectionCordinatesIndexAry[k]];
                        int cordinatesNo = getCordinatesNo(space.CordinatesPoly, connection.CordinatesPoly, 0);
                        addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryCurtainWall", getCsvLineSpaceBuiSpaceBoundaryCurtainWall(BUILDING_CODE, spaceSeqNo, ++buiNo, cordinatesNo, "", space, curtainWall, connection), curtainWall.ID);
                    }
                    foreach (Column column in storeys[t].ColumnAry ?? new Column[0])
                    {
                        PolyPoints overlap = getOverlapPolyFrom2Poly(space.CordinatesPoly, column.CordinatesPoly);
                        // Columns of the room's own storey count only when they share a positive
                        // area with the room.
                        if (overlap == null || CADCalc.GetAreaSize(overlap) <= 0) continue;
                        // The column's faces inside the room: the overlap's edges less those on the room's outline.
                        double length = CADCalc.MtGetPolyLineSegLength(overlap).Sum() - getOverlapLineFrom2Poly(space.CordinatesPoly, overlap);
                        // For example, a 600 × 600 column fully inside the room gives 2400. One
                        // standing in a corner with two sides on the room's outline gives 2400 −
                        // 1200 = 1200.
                        addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryColumnShape", getCsvLineSpaceBuiSpaceBoundaryColumnShape(BUILDING_CODE, spaceSeqNo, ++buiNo, getCordinateNoOverlapLineFrom2Poly(space.CordinatesPoly, overlap), "", space, length, column), column.ID);
                    }
                    // The beams of the storey above count when their footprint shares a positive
                    // area with the room. The row takes the overlap and the beam's height.
                    for (int b = 0; b < beamsAbove.Length; b++)
                    {
                        PolyPoints overlap = getOverlapPolyFrom2Poly(space.CordinatesPoly, beamPolysAbove[b]);
                        if (overlap == null || CADCalc.GetAreaSize(overlap) <= 0) continue;
                        addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryBeamShape", getCsvLineSpaceBuiSpaceBoundaryBeamShape(BUILDING_CODE, spaceSeqNo, ++buiNo, getCordinateNoOverlapLineFrom2Poly(space.CordinatesPoly, overlap), "", space, overlap, beamsAbove[b], beamsAbove[b].Height), beamsAbove[b].ID);
                    }
                    if (!hasCeiling)
                    {
                        // The slabs whose underside meets the top of the room.
                        double top = storeys[t].Elevation + space.CordinatesPoly.PointAry[0].Z + space.SweptSolid.Depth;
                        // Slabs on every storey are checked, not only the next one, and every
                        // match adds a row.
                        foreach (BuildingStorey storey in storeys)
                        {
                            foreach (Slab slab in storey.SlabAry ?? new Slab[0])
                            {
                                // A slab's level is its storey's elevation plus its first point's
                                // Z. It counts when that level is within 500 of the room top; for
                                // example, a room top of 5800 and a slab at 3000 + 2900 = 5900
                                // differ by 100, so the slab is kept.
                                if (Math.Abs(storey.Elevation + slab.CordinatesPoly.PointAry[0].Z - top) >= 500) continue;
                                PolyPoints overlap = getOverlapPolyFrom2Poly(space.CordinatesPoly, slab.CordinatesPoly);
                                if (overlap == null || CADCalc.GetAreaSize(overlap) <= 0) continue;
                                // The connection carries only the overlap outline and no depth.
                                SweptSolid connection = new SweptSolid();
                                connection.CordinatesPoly = overlap;
                                addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryRoof", getCsvLineSpaceBuiSpaceBoundaryRoof(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space, slab, connection), slab.ID);
                            }
                        }
                    }
                    if (setting.OtherReadMode == 1)
                    {
                        addCsvLine(csv, errMsg, "SpaceBuiSpaceBoundaryOther", getCsvLineSpaceBuiSpaceBoundaryOther(BUILDING_CODE, spaceSeqNo, ++buiNo, "", space), space.ID);
                    }
                }
            }
            return claddingBuiNo;
        }

        /// <summary>
        /// 開口: one opening row; a door's or window's materials ([部材仕様]) make a finish, listed in
        /// the finish list, whose number the row carries.
        /// </summary>
        private void writeOpeningLine(List<string> csv, List<string> errMsg, int openingNo, KeyValuePair<int, object> opening, List<buzaiData> buzaiAll, ref int shiageNo)
        {
            // Plain openings have no materials, so they get no finish and an empty finish number.
            if (opening.Value is Opening)
            {
                Opening plain = (Opening)opening.Value;
                addCsvLine(csv, errMsg, "Opening", getCsvLineOpening(BUILDING_CODE, openingNo, 1, opening.Key, "", plain), plain.ID);
                return;
            }
            // The list holds only Opening, Door and Window items, so anything that is neither an
            // Opening nor a Door is a Window.
            bool isDoor = opening.Value is Door;
            string name = isDoor ? ((Door)opening.Value).Name : ((Window)opening.Value).Name;
            string id = isDoor ? ((Door)opening.Value).ID : ((Window)opening.Value).ID;
            PropertyBuzai[] propertyBuzai = isDoor ? ((Door)opening.Value).PropertyBuzai : ((Window)opening.Value).PropertyBuzai;
            List<buzaiData>[] trades = getBuzaiOpeningAry("", name, propertyBuzai);
            // The material lists are flattened into one finish in their order. A null result or an
            // empty list gives no finish and "".
            string shiage = writeShiageLines(csv, errMsg, trades == null ? new List<buzaiData>() : trades.SelectMany(l => l).ToList(), id, buzaiAll, ref shiageNo);
            if (isDoor)
            {
                addCsvLine(csv, errMsg, "Door", getCsvLineDoor(BUILDING_CODE, openingNo, 1, opening.Key, shiage, (Door)opening.Value), id);
            }
            else
            {
                addCsvLine(csv, errMsg, "Window", getCsvLineWindow(BUILDING_CODE, openingNo, 1, opening.Key, shiage, (Window)opening.Value), id);
            }
        }

        /// <summary>
        /// 仕上表: the materials of one finish, each by its number in the material list (added there
        /// when new); the finish's number, "" when it has no material.
        /// </summary>
        private string writeShiageLines(List<string> csv, List<string> errMsg, List<buzaiData> materials, string id, List<buzaiData> buzaiAll, ref int shiageNo)
        {
            // An empty list writes no rows and does not use up a finish number.
            if (materials.Count == 0) return "";
            ++shiageNo;
            for (int k = 0; k < materials.Count; k++)
            {
                // A material already in the list is reused, and a new one is appended. If the list
                // holds two materials and the new one is absent, it gets index 2 and material
                // number 3.
                int index = indexOfBuzaiAry(buzaiAll, materials[k]);
                if (index < 0)
                {
                    buzaiAll.Add(materials[k]);
                    index = buzaiAll.Count - 1;
                }
                // Each material gets one row holding the finish number, its place in the finish (k
                // + 1) and its material number.
                addCsvLine(csv, errMsg, "ShiageList", getCsvLineShiageList(BUILDING_CODE, shiageNo, k + 1, index + 1, id), id);
            }
            return shiageNo.ToString();
        }

        /// <summary>
        /// 開口の関連付け: each opening of a wall that bounds a room, linked to the room's wall row
        /// (part kind 2) with its area in square metres.
        /// </summary>
        private void writeOpeningConnectLines(List<string> csv, List<string> errMsg, List<KeyValuePair<int, object>> openings, Dictionary<Space, Dictionary<Wall, int>> claddingBuiNo)
        {
            // Link numbers run across all rooms and walls.
            int connectNo = 0;
            foreach (KeyValuePair<Space, Dictionary<Wall, int>> space in claddingBuiNo)
            {
                foreach (KeyValuePair<Wall, int> wall in space.Value)
                {
                    // Openings, doors and windows are listed in the same order as in
                    // writeMemberLines, using one shape so that they can be handled together.
                    var members = wall.Key.OpeningAry.Select(o => new { Item = (object)o, o.ID, o.Width, o.Height })
                        .Concat(wall.Key.DoorAry.Select(d => new { Item = (object)d, d.ID, d.Width, d.Height }))
                        .Concat(wall.Key.WindowAry.Select(w => new { Item = (object)w, w.ID, w.Width, w.Height }));
                    foreach (var member in members)
                    {
                        // The item is matched by reference in the shared list, and its index + 1
                        // is the opening number. An item that is not found gives 0.
                        int openingNo = openings.FindIndex(o => o.Value == member.Item) + 1;
                        // The area has two decimals and always uses a dot, whatever the current
                        // culture, for example "1.89".
                        string area = (convertMMtoM(member.Width) * convertMMtoM(member.Height)).ToString("0.00", CultureInfo.InvariantCulture);
                        // Part kind 2 marks a link to a wall finish. The wall's part number for
                        // this room is passed as text.
                        addCsvLine(csv, errMsg, "OpeningConnectInfo", getCsvLineOpeningConnectInfo(BUILDING_CODE, openingNo, ++connectNo, 2, space.Key.SeqNo, wall.Value.ToString(), area, member.ID), member.ID);
                    }
                }
            }
        }

        /// <summary>
        /// 間仕切: each partition with the rooms it bounds and the finish of its materials
        /// ([部材仕様], else its material layers).
        /// </summary>
        private void writePertitionLines(List<string> csv, List<string> errMsg, BuildingStorey[] storeys, List<buzaiData> buzaiAll, ref int shiageNo)
        {
            // Partition numbers run across all storeys.
            int pertitionSeqNo = 0;
            for (int t = 0; t < storeys.Length; t++)
            {
                foreach (Wall pertition in storeys[t].PertitionAry ?? new Wall[0])
                {
                    // This fills ParentSpaceAry with the rooms of any storey whose boundary walls
                    // include a wall with the same ID. The match is by ID, not by object.
                    pertition.ParentSpaceAry = storeys.SelectMany(s => s.SpaceAry ?? new Space[0]).Where(s => s.SpaceBoundary.WallAry.Any(w => w.ID == pertition.ID)).ToList();
                    // A null result becomes an empty list, so the partition has no finish.
                    List<buzaiData> materials = getBuzaiPertitionAry(pertition.Name, pertition.PropertyBuzai, pertition.MaterialSetAry.ToArray()) ?? new List<buzaiData>();
                    string shiage = writeShiageLines(csv, errMsg, materials, pertition.ID, buzaiAll, ref shiageNo);
                    // A partition without a finish carries 0. Otherwise the finish number is
                    // parsed back from the text writeShiageLines returned. The columns of the
                    // partition's own storey are passed along.
                    addCsvLine(csv, errMsg, "Pertition", getCsvLinePertition(BUILDING_CODE, t + 1, ++pertitionSeqNo, shiage == "" ? 0 : int.Parse(shiage), pertition, storeys[t].ColumnAry), pertition.ID);
                }
            }
        }
    }
}
