/*
 * Fills each building storey's member arrays from parsed IFC records, and splits columns that rise
 * past the next storey level. getIfcBuiData first indexes the opening-fill and opening-void
 * relations by element ID. It then stamps each contained element with its storey's elevation, and
 * sorts every storey's elements by IFC type into footing, column, beam, wall, partition, parapet,
 * slab, stair, covering, curtain wall, opening, door and window lists. Every registered member is
 * also appended to buildingData.ObjectAry, and buildingData.ObjectAryIndex maps the element's ID
 * to its slot there. splitColumnFloorHeight reads the ColumnAry arrays that getIfcBuiData leaves,
 * so it only makes sense after that pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZENSARA
{
    /// <summary>
    /// 2021.9.21 K-BIMデータ入力支援ソフト現時点のデータ読み取りとCADIN入力データ作成機能検討用
    /// K-BIMデータ入力支援ソフトver17の、「BuildingIfc」「BuildingStorey」「..Space」「Footing」「..Column」「..Beam」「..Wall」「..Slab」に対応　
    /// </summary>
    public partial class Elements
    {
        /// <summary>
        /// K-BIM用で読み取ったデータから部材データ作成
        /// </summary>
        /// <param name="buildingData"></param>
        /// <param name="ifcDataAry"></param>
        private Building getIfcBuiData(
            Building buildingData,
            ArrayList ifcDataAry,
            int[] ifcDataAryIndex,
            PropertyIni propertyIniFile)
        {
            // Any exception is only written to the console, and the partly filled buildingData is
            // still returned. Storeys after the failing point then keep whatever arrays they had
            // before.
            try
            {
                // OfType is lazy, so every foreach over relCISSs scans the whole ifcDataAry again
                // and skips items of other types.
                IEnumerable<IfcRelContainedInSpatialStructure> relCISSs = ifcDataAry.OfType<IfcRelContainedInSpatialStructure>();
                IEnumerable<IfcRelFillsElement> relFEs = ifcDataAry.OfType<IfcRelFillsElement>();//ドア・窓と開口の関係

                //開口内にドア・窓がある場合は、開口のIDの位置に関係のIDを入れておく
                //開口はドア・窓に内包されるため、単体部材として取得しない。
                int[] relFEAry = new int[ifcDataAryIndex.Length];
                // relFEAry is indexed by opening element ID and holds the GlobalId of the fill
                // relation, not the door or window ID. Openings that no fill relation names keep
                // the default 0. If two relations name one opening, the later one wins. Every ID
                // used here must be below ifcDataAryIndex.Length.
                foreach (IfcRelFillsElement relFE in relFEs)
                {
                    relFEAry[relFE.RelatedOpeningElementID] = relFE.GlobalId;
                }

                //部材と開口の関係
                IEnumerable<IfcRelVoidsElement> relVEs = ifcDataAry.OfType<IfcRelVoidsElement>();
                // For each host element ID, this collects the GlobalIds of its void relations. The
                // opening's own ID is only read later, when the relation record is looked up again
                // through ifcDataAryIndex.
                ArrayList[] relVEAry = new ArrayList[ifcDataAryIndex.Length];
                foreach (IfcRelVoidsElement relVE in relVEs)
                {
                    if (relVEAry[relVE.RelatingBuildingElementID] == null)
                    {
                        relVEAry[relVE.RelatingBuildingElementID] = new ArrayList();
                    }
                    relVEAry[relVE.RelatingBuildingElementID].Add(relVE.GlobalId);
                }

                // -1 marks an element ID that has no object in ObjectAry; the registrations below
                // overwrite it with the slot number.
                buildingData.ObjectAryIndex = new int[ifcDataAryIndex.Length];
                for (int i = 0; i < buildingData.ObjectAryIndex.Length; i++)
                {
                    buildingData.ObjectAryIndex[i] = -1;
                }
                buildingData.ObjectAry = new ArrayList();
                // Elements that no storey relation or space reaches keep a floor line of 0.
                buildingData.ObjectFloorLineAry = new double[ifcDataAryIndex.Length];
                for (int i = 0; i < buildingData.ObjectFloorLineAry.Length; i++)
                {
                    buildingData.ObjectFloorLineAry[i] = 0;
                }

                //層リストにある、RelatingStructureID = 階のオブジェクトのGlobalIDと一致する部材を階データに登録
                //階のオブジェクトはIfcBuildingStoreyより、Name項目と各層リスト「F~」のIDと一致する部材を登録
                foreach (IfcRelContainedInSpatialStructure relCISS in relCISSs)
                {
                    // ifcDataAryIndex turns an element ID into a position in ifcDataAry. Only
                    // relations whose relating structure is an IfcBuildingStorey get a storey, and
                    // it is matched by Name against the storeys already read. The first storey
                    // with an equal name wins, so a later storey with the same name is never
                    // matched here.
                    BuildingStorey storeyData = null;
                    if (ifcDataAry[ifcDataAryIndex[relCISS.RelatingStructureID]] != null)
                    {
                        IfcBaseData ifcBasData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relCISS.RelatingStructureID]];
                        if (ifcBasData.Type == (int)IfcType.IfcBuildingStorey)
                        {
                            //会話形式対応と同様に処理させたいので既に読み取った階数データのループへ
                            IfcBuildingStorey ifcBuildingStorey = (IfcBuildingStorey)ifcDataAry[ifcDataAryIndex[relCISS.RelatingStructureID]];
                            foreach (BuildingStorey storeyAry in buildingData.BuildingStoreyAry)
                            {
                                if (ifcBuildingStorey.Name == storeyAry.Name)
                                {
                                    storeyData = storeyAry;
                                    break;
                                }
                            }
                        }
                    }
                    if (storeyData != null)
                    {
                        foreach (int relatedID in relCISS.RelatedElementsIDAry)
                        {
                            // An element listed under two storeys ends with the elevation of the
                            // relation seen last.
                            buildingData.ObjectFloorLineAry[relatedID] = storeyData.Elevation;
                        }
                    }
                }



                //層リストにあるスペースを登録
                //会話形式と同じく、フロアオブジェクトに登録
                foreach (BuildingStorey buildingStorey in buildingData.BuildingStoreyAry)
                {
                    if (buildingStorey.SpaceAry != null)
                    {
                        foreach (Space space in buildingStorey.SpaceAry)
                        {
                            // The space ID is one leading character followed by the numeric
                            // element ID. If the characters after the first are 12, slot 12 gets
                            // the storey elevation. A non-numeric remainder makes int.Parse throw,
                            // which ends the whole method through the outer catch.
                            int i = int.Parse(space.ID.Substring(1));
                            buildingData.ObjectFloorLineAry[i] = buildingStorey.Elevation;
                        }
                    }
                }


                HashSet<BuildingStorey> filledStoreys = new HashSet<BuildingStorey>();
                //フロア部材データ追加
                foreach (IfcRelContainedInSpatialStructure relCISS in relCISSs)
                {
                    // The storey is found by the same Name lookup as in the elevation pass;
                    // relations to spaces or other structures are skipped here.
                    BuildingStorey storeyData = null;
                    if (ifcDataAry[ifcDataAryIndex[relCISS.RelatingStructureID]] != null)
                    {
                        IfcBaseData ifcBasData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relCISS.RelatingStructureID]];
                        if (ifcBasData.Type == (int)IfcType.IfcBuildingStorey)
                        {
                            IfcBuildingStorey ifcBuildingStorey = (IfcBuildingStorey)ifcDataAry[ifcDataAryIndex[relCISS.RelatingStructureID]];
                            foreach (BuildingStorey storeyAry in buildingData.BuildingStoreyAry)
                            {
                                if (ifcBuildingStorey.Name == storeyAry.Name)
                                {
                                    storeyData = storeyAry;
                                    break;
                                }
                            }
                        }
                    }
                    if (storeyData != null)
                    {
                        // The lists start empty for a storey's first relation and keep the
                        // members already filled for later ones; at the end they replace the
                        // storey's arrays.
                        bool appendToStorey = !filledStoreys.Add(storeyData);
                        ArrayList footingAry = newStoreyList(appendToStorey, storeyData.FootingAry);
                        ArrayList footingLineAry = newStoreyList(appendToStorey, storeyData.FootingLineAry);
                        ArrayList footingFloorAry = newStoreyList(appendToStorey, storeyData.FootingFloorAry);
                        ArrayList footingPileAry = newStoreyList(appendToStorey, storeyData.FootingPileAry);
                        ArrayList columnAry = newStoreyList(appendToStorey, storeyData.ColumnAry);
                        ArrayList beamAry = newStoreyList(appendToStorey, storeyData.BeamAry);
                        ArrayList wallAry = newStoreyList(appendToStorey, storeyData.WallAry);
                        ArrayList parapetAry = newStoreyList(appendToStorey, storeyData.ParapetAry);
                        ArrayList pertitionAry = newStoreyList(appendToStorey, storeyData.PertitionAry);
                        ArrayList slabAry = newStoreyList(appendToStorey, storeyData.SlabAry);
                        ArrayList stairAry = newStoreyList(appendToStorey, storeyData.StairAry);
                        ArrayList coveringAry = newStoreyList(appendToStorey, storeyData.CoveringAry);
                        ArrayList curtainWallAry = newStoreyList(appendToStorey, storeyData.CurtainWallAry);
                        ArrayList beamOpeningAry = newStoreyList(appendToStorey, storeyData.BeamOpeningAry);
                        ArrayList wallOpeningAry = newStoreyList(appendToStorey, storeyData.WallOpeningAry);
                        ArrayList slabOpeningAry = newStoreyList(appendToStorey, storeyData.SlabOpeningAry);
                        ArrayList doorAry = newStoreyList(appendToStorey, storeyData.DoorAry);
                        ArrayList windowAry = newStoreyList(appendToStorey, storeyData.WindowAry);
                        // Coverings found in the storey's spaces are placed first (on the storey's
                        // first relation only), then the elements held directly by the storey, and
                        // members are registered in that order.
                        List<int> relatedIDAry = new List<int>();//内包している部材のIDリスト
                        //スペースの部材（フロア上に部材がない場合の選択層用）
                        if (!appendToStorey && storeyData.SpaceAry != null)
                        {
                            // Every relation whose relating structure is this space is scanned.
                            // Only IfcCovering elements are taken from it, and any other element
                            // placed in a space is ignored.
                            foreach (Space space in storeyData.SpaceAry)
                            {
                                foreach (IfcRelContainedInSpatialStructure spaceRelCISS in relCISSs)
                                {
                                    if (spaceRelCISS.RelatingStructureID == int.Parse(space.ID.Substring(1)))
                                    {
                                        foreach (int id in spaceRelCISS.RelatedElementsIDAry)//spaceRelCISS.RelatedElementsIDAryがスペースにある部材ID
                                        {
                                            if (ifcDataAry[ifcDataAryIndex[id]] != null)
                                            {
                                                IfcBaseData ifcBasData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];
                                                if (ifcBasData.Type == (int)IfcType.IfcCovering)
                                                {
                                                    relatedIDAry.Add(id);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //フロア上の部材
                        foreach (int id in relCISS.RelatedElementsIDAry)//relCISS.RelatedElementsIDAryが階にある部材ID
                        {
                            // Every element held directly by the storey is taken, whatever its
                            // type; the switch below filters them.
                            relatedIDAry.Add(id);
                        }

                        foreach (int relatedID in relatedIDAry)
                        {
                            // IDs whose record slot is null are skipped without error.
                            if (ifcDataAry[ifcDataAryIndex[relatedID]] != null)
                            {
                                IfcBaseData ifcBasData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relatedID]];

                                // Types without a case here, including IfcSpace, add nothing to
                                // the storey.
                                switch ((IfcType)ifcBasData.Type)
                                {
                                    case IfcType.IfcBeam:// "IfcBeam"://現時点ではIfcBeam
                                        #region IfcBeam
                                        // getIfcBeamData returns the beam together with the
                                        // PointDir that its openings are placed against.
                                        IfcUseBeam beamUse = getIfcBeamData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                        // A beam without a swept solid is dropped together with
                                        // its openings, and its ObjectAryIndex slot stays -1.
                                        if (beamUse.Beam.SweptSolid == null) break;
                                        //開口追加
                                        if (relVEAry[ifcBasData.GlobalId] != null)
                                        {
                                            // relVEAry entries are void relation IDs, so each is
                                            // looked up and type-checked before its opening ID is
                                            // read.
                                            foreach (int relTo in relVEAry[ifcBasData.GlobalId])
                                            {
                                                IfcBaseData ifcBasData2 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relTo]];
                                                if (ifcBasData2.Type == (int)IfcType.IfcRelVoidsElement)
                                                {
                                                    IfcRelVoidsElement relVE = (IfcRelVoidsElement)ifcDataAry[ifcDataAryIndex[relTo]];
                                                    // The opening is built against the beam's direction
                                                    // and the beam itself, then recorded in four places:
                                                    // the storey list, ObjectAry, ObjectAryIndex under
                                                    // the opening's ID, and the beam's own OpeningAry.
                                                    Opening beamOpening = getIfcBeamOpeningData(relVE.RelatedOpeningElementID, ifcDataAry, ifcDataAryIndex, propertyIniFile, beamUse.PointDir, beamUse.Beam);
                                                    beamOpeningAry.Add(beamOpening);
                                                    buildingData.ObjectAry.Add(beamOpening);
                                                    // Count - 1 is the slot of the object just appended.
                                                    // With three objects already present, the opening
                                                    // lands at slot 3.
                                                    buildingData.ObjectAryIndex[relVE.RelatedOpeningElementID] = buildingData.ObjectAry.Count - 1;//開口インデックス登録
                                                    beamUse.Beam.OpeningAry.Add(beamOpening);
                                                }
                                            }
                                        }
                                        // The beam is appended after its openings, so in ObjectAry
                                        // the openings always come before their host.
                                        beamAry.Add(beamUse.Beam);
                                        buildingData.ObjectAry.Add(beamUse.Beam);
                                        buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1; //インデックス登録
                                        #endregion
                                        break;
                                    case IfcType.IfcColumn://                     "IfcColumn"://
                                        #region IfcColumn
                                        // Columns are registered only when they have a swept
                                        // solid; they have no opening handling.
                                        Column column = getIfcColumnData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                        if (column.SweptSolid == null) break;
                                        columnAry.Add(column);
                                        buildingData.ObjectAry.Add(column);
                                        buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1;//インデックス登録
                                        #endregion
                                        break;
                                    case IfcType.IfcWallStandardCase://"IfcWall"://基本的にIfcWallStandardCaseになるはず.
                                        #region IfcWall
                                        // This fetches the same record as ifcBasData, now typed as
                                        // a wall so that its Name can be read.
                                        if (ifcDataAry[ifcDataAryIndex[ifcBasData.GlobalId]] == null) break;
                                        IfcWallStandardCase ifcWallStandardCase = (IfcWallStandardCase)ifcDataAry[ifcDataAryIndex[ifcBasData.GlobalId]];
                                        // A null Name skips the parapet test. A parapet goes only
                                        // into parapetAry; it is not put in ObjectAry or the
                                        // index, and its openings are not read.
                                        if (ifcWallStandardCase.Name != null && ifcWallStandardCase.Name.IndexOf(_readIfcDataSetting.JudgeStringParapet) > -1)
                                        {//パラペット判定のストリングを含む場合のみ

                                            Parapet parapet = getIfcParapetData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                            if (parapet.SweptSolid != null)
                                            {
                                                parapetAry.Add(parapet);
                                                break;
                                            }
                                        }
                                        else if (IsPertition(ifcDataAry, ifcDataAryIndex, ifcWallStandardCase, propertyIniFile))
                                        {
                                            // A partition needs both a swept solid and a
                                            // coordinate polygon before it or any of its openings
                                            // is registered.
                                            IfcUseWall ifcUsePertition = getIfcPertitionData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                            if (ifcUsePertition.Wall.SweptSolid != null && ifcUsePertition.Wall.CordinatesPoly != null)
                                            {
                                                //開口追加
                                                if (relVEAry[ifcBasData.GlobalId] != null)
                                                {
                                                    foreach (int relTo in relVEAry[ifcBasData.GlobalId])
                                                    {
                                                        IfcBaseData ifcBasData2 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relTo]];
                                                        if (ifcBasData2.Type == (int)IfcType.IfcRelVoidsElement)
                                                        {
                                                            IfcRelVoidsElement relVE = (IfcRelVoidsElement)ifcDataAry[ifcDataAryIndex[relTo]];
                                                            // The opening ID selects the fill relation's ID from
                                                            // relFEAry, and that record's type decides between a
                                                            // door or window and a plain opening.
                                                            IfcBaseData ifcBasData3 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relFEAry[relVE.RelatedOpeningElementID]]];
                                                            if (ifcBasData3.Type == (int)IfcType.IfcRelFillsElement)
                                                            {
                                                                //開口内にドア・窓がある場合
                                                                IfcRelFillsElement relFE = (IfcRelFillsElement)ifcDataAry[ifcDataAryIndex[relFEAry[relVE.RelatedOpeningElementID]]];
                                                                // RelatingBuildingElementID is the door or window
                                                                // element. If it is neither type, this opening adds
                                                                // nothing at all.
                                                                IfcBaseData ifcBasData4 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relFE.RelatingBuildingElementID]];
                                                                if (ifcBasData4.Type == (int)IfcType.IfcDoor)
                                                                {
                                                                    // The door is built from both the opening ID and its
                                                                    // own ID, and ObjectAryIndex is keyed by the door's
                                                                    // ID, so the filled opening's slot stays -1.
                                                                    Door door = getIfcDoorData(relFE.RelatedOpeningElementID, ifcBasData4.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile, ifcUsePertition.PointDir, ifcUsePertition.Wall);
                                                                    doorAry.Add(door);
                                                                    buildingData.ObjectAry.Add(door);
                                                                    buildingData.ObjectAryIndex[ifcBasData4.GlobalId] = buildingData.ObjectAry.Count - 1;
                                                                    ifcUsePertition.Wall.DoorAry.Add(door);
                                                                }
                                                                else if (ifcBasData4.Type == (int)IfcType.IfcWindow)
                                                                {
                                                                    Window window = getIfcWindowData(relFE.RelatedOpeningElementID, ifcBasData4.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile, ifcUsePertition.PointDir, ifcUsePertition.Wall);
                                                                    windowAry.Add(window);
                                                                    buildingData.ObjectAry.Add(window);
                                                                    buildingData.ObjectAryIndex[ifcBasData4.GlobalId] = buildingData.ObjectAry.Count - 1;
                                                                    ifcUsePertition.Wall.WindowAry.Add(window);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // An opening with no fill becomes a plain wall
                                                                // opening, indexed under the opening's own ID.
                                                                Opening wallOpening = getIfcWallOpeningData(relVE.RelatedOpeningElementID, ifcDataAry, ifcDataAryIndex, propertyIniFile, ifcUsePertition.PointDir, ifcUsePertition.Wall);
                                                                wallOpeningAry.Add(wallOpening);
                                                                buildingData.ObjectAry.Add(wallOpening);
                                                                buildingData.ObjectAryIndex[relVE.RelatedOpeningElementID] = buildingData.ObjectAry.Count - 1;
                                                                ifcUsePertition.Wall.OpeningAry.Add(wallOpening);
                                                            }
                                                        }
                                                    }
                                                }
                                                // The partition is appended after its doors, windows
                                                // and openings, matching the beam order.
                                                pertitionAry.Add(ifcUsePertition.Wall);
                                                buildingData.ObjectAry.Add(ifcUsePertition.Wall);
                                                buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1;//インデックス登録
                                                break;
                                            }
                                        }


                                        // Parapets and partitions without valid geometry of their
                                        // own also fall through to here. If getIfcWallData gives
                                        // valid geometry, the element is added as a wall, and its
                                        // ObjectAryIndex entry then points at the wall object.
                                        IfcUseWall ifcUseWall = getIfcWallData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                        // The wall and all its openings are skipped unless both
                                        // the solid and the polygon exist.
                                        if (ifcUseWall.Wall.SweptSolid == null || ifcUseWall.Wall.CordinatesPoly == null) break; //ソリッドとポリゴン両方とも異常なしなら追加

                                        //開口追加
                                        if (relVEAry[ifcBasData.GlobalId] != null)
                                        {
                                            foreach (int relTo in relVEAry[ifcBasData.GlobalId])
                                            {
                                                IfcBaseData ifcBasData2 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relTo]];
                                                if (ifcBasData2.Type == (int)IfcType.IfcRelVoidsElement)
                                                {
                                                    IfcRelVoidsElement relVE = (IfcRelVoidsElement)ifcDataAry[ifcDataAryIndex[relTo]];
                                                    // Door, window and opening handling is the same as
                                                    // for partitions, but placed against this wall's
                                                    // PointDir and Wall.
                                                    IfcBaseData ifcBasData3 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relFEAry[relVE.RelatedOpeningElementID]]];
                                                    if (ifcBasData3.Type == (int)IfcType.IfcRelFillsElement)
                                                    {
                                                        //開口内にドア・窓がある場合
                                                        IfcRelFillsElement relFE = (IfcRelFillsElement)ifcDataAry[ifcDataAryIndex[relFEAry[relVE.RelatedOpeningElementID]]];
                                                        IfcBaseData ifcBasData4 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relFE.RelatingBuildingElementID]];
                                                        if (ifcBasData4.Type == (int)IfcType.IfcDoor)
                                                        {
                                                            Door door = getIfcDoorData(relFE.RelatedOpeningElementID, ifcBasData4.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile, ifcUseWall.PointDir, ifcUseWall.Wall);
                                                            doorAry.Add(door);
                                                            buildingData.ObjectAry.Add(door);
                                                            buildingData.ObjectAryIndex[ifcBasData4.GlobalId] = buildingData.ObjectAry.Count - 1;
                                                            ifcUseWall.Wall.DoorAry.Add(door);
                                                        }
                                                        else if (ifcBasData4.Type == (int)IfcType.IfcWindow)
                                                        {
                                                            Window window = getIfcWindowData(relFE.RelatedOpeningElementID, ifcBasData4.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile, ifcUseWall.PointDir, ifcUseWall.Wall);
                                                            windowAry.Add(window);
                                                            buildingData.ObjectAry.Add(window);
                                                            buildingData.ObjectAryIndex[ifcBasData4.GlobalId] = buildingData.ObjectAry.Count - 1;
                                                            ifcUseWall.Wall.WindowAry.Add(window);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Opening wallOpening = getIfcWallOpeningData(relVE.RelatedOpeningElementID, ifcDataAry, ifcDataAryIndex, propertyIniFile, ifcUseWall.PointDir, ifcUseWall.Wall);
                                                        wallOpeningAry.Add(wallOpening);
                                                        buildingData.ObjectAry.Add(wallOpening);
                                                        buildingData.ObjectAryIndex[relVE.RelatedOpeningElementID] = buildingData.ObjectAry.Count - 1;
                                                        ifcUseWall.Wall.OpeningAry.Add(wallOpening);
                                                    }
                                                }
                                            }
                                        }
                                        // The wall is registered last, after its doors, windows
                                        // and openings.
                                        wallAry.Add(ifcUseWall.Wall);
                                        buildingData.ObjectAry.Add(ifcUseWall.Wall);
                                        buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1;//インデックス登録
                                        #endregion
                                        break;
                                    case IfcType.IfcSlab://"IfcSlab":
                                        #region IfcSlab
                                        // getIfcSlabData returns the slab and the PointDir that
                                        // its openings use.
                                        IfcUseSlab ifcUseSlab = getIfcSlabData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                        if (ifcUseSlab.Slab.SweptSolid == null) break; //ソリッドのなしなら追加

                                        //スラブ開口追加
                                        if (relVEAry[ifcBasData.GlobalId] != null)
                                        {
                                            foreach (int relTo in relVEAry[ifcBasData.GlobalId])
                                            {
                                                IfcBaseData ifcBasData2 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relTo]];
                                                if (ifcBasData2.Type == (int)IfcType.IfcRelVoidsElement)
                                                {
                                                    IfcRelVoidsElement relVE = (IfcRelVoidsElement)ifcDataAry[ifcDataAryIndex[relTo]];
                                                    // Slab openings are built from the slab's direction
                                                    // only; the slab object itself is not passed, unlike
                                                    // beam and wall openings.
                                                    Opening slabOpening = getIfcSlabOpeningData(relVE.RelatedOpeningElementID, ifcDataAry, ifcDataAryIndex, propertyIniFile, ifcUseSlab.PointDir);
                                                    slabOpeningAry.Add(slabOpening);
                                                    buildingData.ObjectAry.Add(slabOpening);
                                                    buildingData.ObjectAryIndex[relVE.RelatedOpeningElementID] = buildingData.ObjectAry.Count - 1;
                                                    ifcUseSlab.Slab.OpeningAry.Add(slabOpening);
                                                }
                                            }
                                        }

                                        slabAry.Add(ifcUseSlab.Slab);
                                        buildingData.ObjectAry.Add(ifcUseSlab.Slab);
                                        buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1;//インデックス登録
                                        #endregion
                                        break;
                                    case IfcType.IfcCovering://"IfcCovering":
                                        #region IfcCovering
                                        Covering covering = getIfcCoveringData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                        if (covering.SweptSolid == null) break; //ソリッドのなしなら追加
                                        coveringAry.Add(covering);
                                        buildingData.ObjectAry.Add(covering);
                                        buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1;//インデックス登録
                                        #endregion
                                        break;
                                    case IfcType.IfcCurtainWall://"IfcCurtainWall":
                                        #region IfcCurtainWall
                                        // A curtain wall is registered without a swept-solid
                                        // check, so it is always added.
                                        CurtainWall curtainWall = getIfcCurtainWallData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                        curtainWallAry.Add(curtainWall);
                                        buildingData.ObjectAry.Add(curtainWall);
                                        buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1;//インデックス登録
                                        //関連付けからカーテンウォール用のプレートとメンバーを検索して登録
                                        IEnumerable<IfcRelAggregates> relAggregatesAry = ifcDataAry.OfType<IfcRelAggregates>();
                                        foreach (IfcRelAggregates relA in relAggregatesAry)
                                        {
                                            if (ifcBasData.GlobalId == relA.RelatingObjectID)
                                            {
                                                foreach (int relTo in relA.RelatedObjectIDAry)
                                                {
                                                    // ID 0 and records with a null slot are skipped.
                                                    // Children that are neither plates nor members are
                                                    // ignored.
                                                    if (relTo != 0 && ifcDataAry[ifcDataAryIndex[relTo]] != null)
                                                    {
                                                        IfcBaseData ifcBasData2 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[relTo]];
                                                        switch ((IfcType)ifcBasData2.Type)
                                                        {
                                                            case IfcType.IfcPlate:
                                                                // Plates and members are kept only inside the
                                                                // curtain wall; they get no ObjectAry slot or index
                                                                // entry.
                                                                Plate plate = getIfcPlateData(relTo, ifcDataAry, ifcDataAryIndex, propertyIniFile, curtainWall);
                                                                curtainWall.PlateAry.Add(plate);
                                                                break;
                                                            case IfcType.IfcMember:
                                                                Member member = getIfcMemberData(relTo, ifcDataAry, ifcDataAryIndex, propertyIniFile, curtainWall);
                                                                curtainWall.MemberAry.Add(member);
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                }
                                                // Only the first aggregation relation whose relating
                                                // object is this curtain wall is read.
                                                break;
                                            }
                                        }
                                        // MakeStructFaces runs after all plates and members are
                                        // attached, so it sees the complete set of parts.
                                        curtainWall.MakeStructFaces();
                                        #endregion
                                        break;
                                    case IfcType.IfcStair://"IfcStair":
                                        #region IfcStair
                                        // Stairs without a swept solid are dropped.
                                        Stair stair = getIfcStairData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                        if (stair.SweptSolid == null) break; //ソリッドのなしなら追加
                                        stairAry.Add(stair);
                                        buildingData.ObjectAry.Add(stair);
                                        buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1;//インデックス登録
                                        #endregion
                                        break;
                                    case IfcType.IfcFooting://"IfcFooting":
                                        #region IfcFooting
                                        if (ifcDataAry[ifcDataAryIndex[ifcBasData.GlobalId]] != null)
                                        {
                                            IfcFooting ifcFooting = (IfcFooting)ifcDataAry[ifcDataAryIndex[ifcBasData.GlobalId]];
                                            // A footing without a Name cannot be classified, so it
                                            // is skipped entirely.
                                            if (ifcFooting.Name == null) break;


                                            // The judge strings are tested in the order line,
                                            // floor, pile, and the first match wins. A name that
                                            // contains both the line string and the pile string
                                            // becomes a line footing.
                                            if (ifcFooting.Name.IndexOf(_readIfcDataSetting.JudgeStringFootingLine) > -1)
                                            {
                                                Footing f1 = getIfcFootingLineData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                                if (f1.SweptSolid == null) break;
                                                footingLineAry.Add(f1);
                                            }
                                            else if (ifcFooting.Name.IndexOf(_readIfcDataSetting.JudgeStringFootingFloor) > -1)
                                            {
                                                Footing f2 = getIfcFootingFloorData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                                if (f2.SweptSolid == null) break;
                                                footingFloorAry.Add(f2);
                                            }
                                            else if (ifcFooting.Name.IndexOf(_readIfcDataSetting.JudgeStringFootingPile) > -1)
                                            {
                                                Footing f3 = getIfcFootingPileData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                                if (f3.SweptSolid == null) break;
                                                footingPileAry.Add(f3);
                                            }
                                            else
                                            {
                                                // Only footings that match none of the judge strings
                                                // are added to ObjectAry and the index. Line, floor
                                                // and pile footings stay only in their storey lists.
                                                Footing f4 = getIfcFootingData(ifcBasData.GlobalId, ifcDataAry, ifcDataAryIndex, propertyIniFile);
                                                if (f4.SweptSolid == null) break;
                                                footingAry.Add(f4);
                                                buildingData.ObjectAry.Add(f4);
                                                buildingData.ObjectAryIndex[ifcBasData.GlobalId] = buildingData.ObjectAry.Count - 1;//インデックス登録
                                            }
                                            // This break leaves the switch once any footing branch
                                            // has run.
                                            break;
                                        }
                                        #endregion
                                        break;
                                    // Spaces are registered through SpaceAry elsewhere, so a space
                                    // listed as a member adds nothing.
                                    case IfcType.IfcSpace:
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        try
                        {
                            // An empty list gives an empty array rather than null. The catch sets
                            // null if the copy to the typed array fails. The same pattern repeats
                            // for every list below.
                            storeyData.FootingAry = (Footing[])footingAry.ToArray(typeof(Footing));
                        }
                        catch
                        {
                            storeyData.FootingAry = null;
                        }
                        try
                        {
                            storeyData.FootingLineAry = (Footing[])footingLineAry.ToArray(typeof(Footing));
                        }
                        catch
                        {
                            storeyData.FootingLineAry = null;
                        }
                        try
                        {
                            storeyData.FootingFloorAry = (Footing[])footingFloorAry.ToArray(typeof(Footing));
                        }
                        catch
                        {
                            storeyData.FootingFloorAry = null;
                        }
                        try
                        {
                            storeyData.FootingPileAry = (Footing[])footingPileAry.ToArray(typeof(Footing));
                        }
                        catch
                        {
                            storeyData.FootingPileAry = null;
                        }
                        try
                        {
                            storeyData.ColumnAry = (Column[])columnAry.ToArray(typeof(Column));
                        }
                        catch
                        {
                            storeyData.ColumnAry = null;
                        }
                        try
                        {
                            storeyData.BeamAry = (Beam[])beamAry.ToArray(typeof(Beam));
                        }
                        catch
                        {
                            storeyData.BeamAry = null;
                        }
                        try
                        {
                            storeyData.WallAry = (Wall[])wallAry.ToArray(typeof(Wall));
                        }
                        catch
                        {
                            storeyData.WallAry = null;
                        }
                        try
                        {
                            storeyData.ParapetAry = (Parapet[])parapetAry.ToArray(typeof(Parapet));
                        }
                        catch
                        {
                            storeyData.ParapetAry = null;
                        }
                        try
                        {
                            storeyData.PertitionAry = (Wall[])pertitionAry.ToArray(typeof(Wall));
                        }
                        catch
                        {
                            storeyData.PertitionAry = null;
                        }
                        try
                        {
                            storeyData.SlabAry = (Slab[])slabAry.ToArray(typeof(Slab));
                        }
                        catch
                        {
                            storeyData.SlabAry = null;
                        }
                        try
                        {
                            storeyData.StairAry = (Stair[])stairAry.ToArray(typeof(Stair));
                        }
                        catch
                        {
                            storeyData.StairAry = null;
                        }
                        try
                        {
                            storeyData.CoveringAry = (Covering[])coveringAry.ToArray(typeof(Covering));
                        }
                        catch
                        {
                            storeyData.CoveringAry = null;
                        }
                        try
                        {
                            storeyData.CurtainWallAry = (CurtainWall[])curtainWallAry.ToArray(typeof(CurtainWall));
                        }
                        catch
                        {
                            storeyData.CurtainWallAry = null;
                        }
                        try
                        {
                            storeyData.SlabOpeningAry = (Opening[])slabOpeningAry.ToArray(typeof(Opening));
                        }
                        catch
                        {
                            storeyData.SlabOpeningAry = null;
                        }
                        try
                        {
                            storeyData.BeamOpeningAry = (Opening[])beamOpeningAry.ToArray(typeof(Opening));
                        }
                        catch
                        {
                            storeyData.BeamOpeningAry = null;
                        }
                        try
                        {
                            storeyData.WallOpeningAry = (Opening[])wallOpeningAry.ToArray(typeof(Opening));
                        }
                        catch
                        {
                            storeyData.WallOpeningAry = null;
                        }
                        try
                        {
                            storeyData.DoorAry = (Door[])doorAry.ToArray(typeof(Door));
                        }
                        catch
                        {
                            storeyData.DoorAry = null;
                        }
                        try
                        {
                            storeyData.WindowAry = (Window[])windowAry.ToArray(typeof(Window));
                        }
                        catch
                        {
                            storeyData.WindowAry = null;
                        }
                    }
                } 
                //最上階を取得
                BuildingStorey bdMax = null;
                // The storey with the highest Elevation is taken as the top storey; on a tie, the
                // earlier storey in the array is kept. With no storeys, bdMax stays null.
                for (int i = 0; i < buildingData.BuildingStoreyAry.Length; i++)
                {
                    if (i == 0)
                    {
                        bdMax = buildingData.BuildingStoreyAry[i];
                    }
                    else
                    {
                        if (buildingData.BuildingStoreyAry[i].Elevation > bdMax.Elevation) bdMax = buildingData.BuildingStoreyAry[i];
                    }
                }

                //部材がない最上階は階種別を設定
                if (bdMax != null) //最上階
                {
                    // FloorType 5 is set only when the top storey has no spaces, no columns and no
                    // walls; beams, slabs and other members do not affect this.
                    if (bdMax.SpaceAry == null || bdMax.SpaceAry.Length < 1) //スペース設定がない場合
                    {
                        if (bdMax.ColumnAry == null || bdMax.ColumnAry.Length < 1) //柱がない場合
                        {
                            if (bdMax.WallAry == null || bdMax.WallAry.Length < 1) //壁がない場合
                            {
                                bdMax.FloorType = 5;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Only the message is printed; the stack trace and exception type are lost.
                Console.WriteLine(ex.Message);
            }
            // The method returns the same Building instance it received, now filled in place.
            return buildingData;

        }

        private static ArrayList newStoreyList(bool keepExisting, ICollection existing)
        {
            return keepExisting && existing != null ? new ArrayList(existing) : new ArrayList();
        }

        /// <summary>
        /// 柱の途中に基礎がなかった場合の対応
        /// 柱の高さが異なる場合
        /// その下部はその下の階にも存在する必要あり
        /// </summary>
        /// <param name="buildingData"></param>
        /// <param name="ifcDataAry"></param>
        /// <param name="ifcDataAryIndex"></param>
        /// <returns></returns>
        private Building splitColumnFloorHeight(
            Building buildingData,
            ArrayList ifcDataAry,
            int[] ifcDataAryIndex)
        {
            // On an exception, the message is printed and buildingData is returned. The in-place
            // depth changes made before the failure remain, but the storeys' ColumnAry arrays are
            // not replaced.
            try
            {
                //階高が低い順に配列sortIndexAryへ
                List<int> sortIndexAry = new List<int>();
                List<double> elevationAry = new List<double>();

                // sortIndexAry holds storey positions, and elevationAry holds their elevations in
                // parallel, so both lists must be swapped together.
                for (int i = 0; i < buildingData.BuildingStoreyAry.Length; i++)
                {
                    sortIndexAry.Add(i);
                    elevationAry.Add(buildingData.BuildingStoreyAry[i].Elevation);
                }
                // This is an exchange sort into ascending elevation. Elevations 3000, 0, 6000 at
                // positions 0, 1, 2 give sortIndexAry 1, 0, 2. Storeys with equal elevations keep
                // no guaranteed order.
                for (int i = 0; i < sortIndexAry.Count; i++)
                {
                    for (int j = i + 1; j < sortIndexAry.Count; j++)
                    {
                        if (elevationAry[i] > elevationAry[j])
                        {
                            int temp = sortIndexAry[i];
                            sortIndexAry[i] = sortIndexAry[j];
                            sortIndexAry[j] = temp;

                            double temp2 = elevationAry[i];
                            elevationAry[i] = elevationAry[j];
                            elevationAry[j] = temp2;
                        }
                    }
                }

                // columnListAry is indexed by the original storey position, not by sorted rank, so
                // it is always read through sortIndexAry.
                List<Column>[] columnListAry = new List<Column>[sortIndexAry.Count];

                for (int i = 0; i < sortIndexAry.Count; i++)
                {
                    columnListAry[sortIndexAry[i]] = new List<Column>();
                    if (buildingData.BuildingStoreyAry[sortIndexAry[i]].ColumnAry != null)
                    {
                        foreach (Column col in buildingData.BuildingStoreyAry[sortIndexAry[i]].ColumnAry)
                        {
                            columnListAry[sortIndexAry[i]].Add(col);
                        }
                    }
                }

                //階高が低い順に処理
                for (int i = 0; i < sortIndexAry.Count - 1; i++)
                {
                    // The highest storey is never a lower storey here. The test reads the original
                    // ColumnAry, so columns generated for a storey whose ColumnAry was null are
                    // not split again.
                    if (buildingData.BuildingStoreyAry[sortIndexAry[i]].ColumnAry != null)
                    {
                        //下からの高さ差を計算
                        double newColH = _building.BuildingStoreyAry[sortIndexAry[i + 1]].Elevation - _building.BuildingStoreyAry[sortIndexAry[i]].Elevation;

                        foreach (Column col in columnListAry[sortIndexAry[i]])
                        {
                            //上部の高さ差
                            double dv = col.CordinatesPoly.PointAry[0].Z + col.SweptSolid.Depth - newColH;
                            // The 0.1 tolerance stops columns that end at, or just past, the next
                            // storey level from being split.
                            if (dv > 0.1)//差がある場合
                            {
                                //柱の中心が上階柱の範囲内にあるか判断
                                bool onlyBottom = false;
                                // The upper list already holds any columns generated earlier in
                                // this pass, so two lower columns covering the same spot produce
                                // only one upper piece.
                                foreach (Column colUpper in columnListAry[sortIndexAry[i + 1]])
                                {
                                    int polyPointNum = colUpper.CordinatesPoly.PointAry.Length;
                                    List<double> polyD1List = new List<double>();
                                    List<double> polyD2List = new List<double>();
                                    foreach (Point p in colUpper.CordinatesPoly.PointAry)
                                    {
                                        polyD1List.Add(p.X);
                                        polyD2List.Add(p.Y);
                                    }

                                    // MtPointInPoly receives the lower column's centre X and Y,
                                    // the point count, and the upper column's X and Y coordinates
                                    // as separate arrays.
                                    bool inPoly = CADCalc.MtPointInPoly(
                                        col.CenterPoint.X, col.CenterPoint.Y,
                                        polyPointNum, polyD1List.ToArray(), polyD2List.ToArray());

                                    if (inPoly)
                                    {
                                        onlyBottom = true;
                                        break;
                                    }
                                }
                                // A lower column is split only when its centre lies inside no
                                // upper column's outline; otherwise it is left at its full height.
                                if (!onlyBottom)//上に柱がないなら生成
                                {
                                    //下部が共通の柱を上の階に生成
                                    Column newColumn = (Column)DeepCopyUtils.DeepCopy(col);
                                    newColumn.SweptSolid.Depth = dv;
                                    foreach (Point p in newColumn.SweptSolid.CordinatesPoly.PointAry)
                                    {
                                        p.Z = 0;
                                    }
                                    foreach (Point p in newColumn.CordinatesPoly.PointAry)
                                    {
                                        p.Z = 0;
                                    }
                                    // Because the copy joins the upper storey's list, the next
                                    // pass can split it again if it still rises past the storey
                                    // above. For example, with 3000 storeys a depth of 6500 leaves
                                    // 3000, 3000 and 500.
                                    columnListAry[sortIndexAry[i + 1]].Add(newColumn);

                                    //下部の柱を調整
                                    col.SweptSolid.Depth = newColH - col.CordinatesPoly.PointAry[0].Z;
                                }
                            }
                        }
                    }
                }
                // Every storey's ColumnAry is replaced by its list, so a storey that had a null
                // ColumnAry now gets an empty array or its generated columns.
                for (int i = 0; i < sortIndexAry.Count; i++)
                {
                    buildingData.BuildingStoreyAry[sortIndexAry[i]].ColumnAry = columnListAry[sortIndexAry[i]].ToArray();
                }

            }
            catch (Exception ex)
            {
                // Only the message is printed, matching getIfcBuiData.
                Console.WriteLine(ex.Message);
            }
            return buildingData;
        }

    }
}
