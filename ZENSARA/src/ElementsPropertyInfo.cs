/*
 * Turns the relation entities of a parsed IFC entity list into id lists on the elements
 * themselves, and builds a building, storey and space tree from aggregate relations. All methods
 * share two inputs: the ArrayList of entities and an int table that maps an entity id to its
 * position, always read as ifcDataAry[ifcDataAryIndex[id]] with empty slots skipped. The property,
 * style and material methods walk relation entities down to single-value properties or materials.
 * They append those ids to PropertyIdAry or MaterialLayerSetIdAry on entities inside the list, and
 * setIfcPropertyInfoData is the common sink for property ids. getIfcBuildingData fills a Building
 * in three ordered passes over aggregate relations and calls getIfcBuildingStoreyData for each
 * storey. Each method catches every exception, prints only its message and returns what it has
 * built so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ZENSARA
{
    /// <summary>
    /// ifcデータ処理基本クラス
    /// </summary>
    public partial class Elements
    {
        /// <summary>
        /// プロパティセット情報の取得
        /// </summary>
        /// <param name="ifcDataAry"></param>
        /// <param name="ifcDataAryIndex"></param>
        /// <returns></returns>
        private ArrayList setIfcPropertyInfo(ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            // One try covers all three stages below, so an exception anywhere (for example an id
            // beyond the end of the index table) skips every later relation and stage; the message
            // is printed and the partly updated list is still returned.
            try
            {
                // Stage one: every IfcRelDefinesByProperties in the list is visited whatever its
                // position; OfType filters on the runtime type, so null slots are passed over.
                var tmpIfcRelDefinesByPropertya = ifcDataAry.OfType<IfcRelDefinesByProperties>();

                foreach (var ifcRelDefinesByProperties in tmpIfcRelDefinesByPropertya)
                {
                    // The relation's property definition id is resolved through the index table;
                    // an empty slot means no entity was kept for that id, so the whole relation is
                    // dropped.
                    if (ifcDataAry[ifcDataAryIndex[ifcRelDefinesByProperties.RelatingPropertyDefinitionID]] == null)
                    {
                        continue;
                    }
                    IfcBaseData ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ifcRelDefinesByProperties.RelatingPropertyDefinitionID]];
                    // Only property sets are expanded; any other kind of property definition
                    // reaching here adds nothing.
                    if (ifcBaseData.Type == (int)IfcType.IfcPropertySet)
                    {
                        IfcPropertySet ifcPropertySet = (IfcPropertySet)ifcDataAry[ifcDataAryIndex[ifcRelDefinesByProperties.RelatingPropertyDefinitionID]];

                        // Each member of the set is resolved in turn: single values are forwarded
                        // as they are, complex properties are opened one level, and every other
                        // property kind falls to default.
                        foreach (int id in ifcPropertySet.HasPropertiesIDAry)
                        {
                            if (ifcDataAry[ifcDataAryIndex[id]] == null)
                            {
                                continue;
                            }
                            ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];
                            switch ((IfcType)ifcBaseData.Type)
                            {
                                case IfcType.IfcPropertySingleValue:
                                    // Passes the property id with the relation's whole
                                    // related-object list, so one call attaches the property to
                                    // every object the relation names.
                                    setIfcPropertyInfoData(id, ifcRelDefinesByProperties.RelatedObjectIDAry, ifcDataAry, ifcDataAryIndex);
                                    break;
                                //複合プロパティ
                                case IfcType.IfcComplexProperty:
                                    IfcComplexProperty ifcComplexProperty = (IfcComplexProperty)ifcDataAry[ifcDataAryIndex[id]];
                                    // Only direct single-value children of a complex property are
                                    // forwarded; a complex property nested inside another is not
                                    // descended into, so its values are never attached.
                                    foreach (int id2 in ifcComplexProperty.HasPropertiesIDAry)
                                    {
                                        if (ifcDataAry[ifcDataAryIndex[id2]] == null)
                                        {
                                            continue;
                                        }
                                        ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id2]];
                                        if (ifcBaseData.Type == (int)IfcType.IfcPropertySingleValue)
                                        {
                                            setIfcPropertyInfoData(id2, ifcRelDefinesByProperties.RelatedObjectIDAry, ifcDataAry, ifcDataAryIndex);
                                        }

                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                {
                    //タイプで見る場合
                    var tmpIfcRelDefinesByType = ifcDataAry.OfType<IfcRelDefinesByType>();

                    // Stage two: type relations. Of all type objects only wall types are expanded;
                    // any other type object reaches default and attaches nothing.
                    foreach (var ifcRelDefinesByType in tmpIfcRelDefinesByType)
                    {
                        if (ifcDataAry[ifcDataAryIndex[ifcRelDefinesByType.RelatingTypeID]] == null)
                        {
                            continue;
                        }
                        IfcBaseData ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ifcRelDefinesByType.RelatingTypeID]];
                        int currentType = ifcBaseData.Type;
                        switch ((IfcType)currentType)
                        {

                            //壁
                            case IfcType.IfcWallType:
                                IfcWallType ifcWallType = (IfcWallType)ifcDataAry[ifcDataAryIndex[ifcRelDefinesByType.RelatingTypeID]];
                                // A wall type's property sets are walked as in stage one, except
                                // that non-set entries are skipped with continue; the resulting
                                // ids go to every object the type relation lists, not to the wall
                                // type itself.
                                foreach (int psetID in ifcWallType.HasPropertySetsIDAry)
                                {
                                    if (ifcDataAry[ifcDataAryIndex[psetID]] == null)
                                    {
                                        continue;
                                    }
                                    ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[psetID]];
                                    // Property set ids on a type may point at other definition
                                    // kinds, which are skipped here rather than cast.
                                    if (ifcBaseData.Type != (int)IfcType.IfcPropertySet)
                                    {
                                        continue;
                                    }
                                    IfcPropertySet ifcPropertySet = (IfcPropertySet)ifcDataAry[ifcDataAryIndex[psetID]];
                                    foreach (int id in ifcPropertySet.HasPropertiesIDAry)
                                    {
                                        if (ifcDataAry[ifcDataAryIndex[id]] == null)
                                        {
                                            continue;
                                        }
                                        ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];
                                        switch ((IfcType)ifcBaseData.Type)
                                        {
                                            case IfcType.IfcPropertySingleValue:
                                                setIfcPropertyInfoData(id, ifcRelDefinesByType.RelatedObjectIDAry, ifcDataAry, ifcDataAryIndex);
                                                break;
                                            //複合プロパティ
                                            case IfcType.IfcComplexProperty:
                                                IfcComplexProperty ifcComplexProperty = (IfcComplexProperty)ifcDataAry[ifcDataAryIndex[id]];
                                                // Same one-level expansion as in stage one:
                                                // single-value children are attached, deeper complex
                                                // properties are not.
                                                foreach (int id2 in ifcComplexProperty.HasPropertiesIDAry)
                                                {
                                                    if (ifcDataAry[ifcDataAryIndex[id2]] == null)
                                                    {
                                                        continue;
                                                    }
                                                    ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id2]];
                                                    if (ifcBaseData.Type == (int)IfcType.IfcPropertySingleValue)
                                                    {
                                                        setIfcPropertyInfoData(id2, ifcRelDefinesByType.RelatedObjectIDAry, ifcDataAry, ifcDataAryIndex);
                                                    }

                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    //梁
                    var beamAry = new List<IfcBeam>();

                    //梁タイプ
                    var beamTypeAry = new List<IfcBeamType>();

                    // Stage three matches beams to beam types by name rather than by relation.
                    // Each value stored in the index table is used directly as a list position, so
                    // this scan sorts the entities found at those positions into the two lists.
                    foreach (int index in ifcDataAryIndex)
                    {
                        if (ifcDataAry[index] == null)
                        {
                            continue;
                        }
                        IfcBaseData ifcBaseData = (IfcBaseData)ifcDataAry[index];
                        switch ((IfcType)ifcBaseData.Type)
                        {
                            case IfcType.IfcBeam:
                                beamAry.Add((IfcBeam)ifcBaseData);
                                break;
                            case IfcType.IfcBeamType:
                                beamTypeAry.Add((IfcBeamType)ifcBaseData);
                                break;
                            default:
                                break;
                        }
                    }
                    foreach (IfcBeam beam in beamAry)
                    {
                        // ObjectType is read with no null check; a null value throws, and the
                        // outer catch then ends the method, so the slab stage below does not run.
                        int beamNameLen = beam.ObjectType.Length;
                        foreach (IfcBeamType beamType in beamTypeAry)
                        {
                            //オブジェクトタイプ名終了前にタグ名が付いているかどうか

                            String compareTag = ":" + beamType.Tag;
                            // Three rules decide a match, tried in order: ObjectType equals the
                            // type's Name; ObjectType ends with a colon plus the Name; or
                            // ObjectType is longer than a colon plus the Tag and ends with it.
                            // Example: "Frame:B1" matches Name "B1" by the second rule; "Frame:77"
                            // with Tag "77" gives compareTag ":77" of length 3, 8 > 3,
                            // Substring(5) is ":77", so the third rule matches.
                            bool isEqual = false;

                            // 同じ：梁     同じ
                            if (beam.ObjectType == beamType.Name)
                            {
                                isEqual = true;
                            }
                            // 同じ終了前：梁    タイプ
                            else if (beam.ObjectType.EndsWith(":" + beamType.Name, StringComparison.Ordinal))
                            {
                                isEqual = true;
                            }
                            // 梁_タグ名     タグ名
                            else if (beamNameLen > compareTag.Length && beam.ObjectType.Substring(beamNameLen - compareTag.Length) == compareTag)
                            {
                                // The strict length test keeps the Substring start at one or more
                                // and means an ObjectType that is only the colon and tag does not
                                // match; a null Tag makes compareTag a bare ":", so any longer
                                // ObjectType ending in a colon matches.
                                isEqual = true;
                            }

                            // On a match the beam receives the property ids held by the type's
                            // property sets; the break at the end stops at the first matching
                            // type, so the order of types in the list decides which type a beam
                            // takes.
                            if (isEqual)
                            {
                                foreach (int psetId in beamType.HasPropertiesIDAry)
                                {
                                    // The runtime type must be exactly IfcPropertySet, so a
                                    // subclass instance would not pass this GetType comparison.
                                    // Ids are appended even when stages one and two already added
                                    // them, so a beam may hold the same property id twice.
                                    if (ifcDataAry[ifcDataAryIndex[psetId]] != null
                                        && ifcDataAry[ifcDataAryIndex[psetId]].GetType() == typeof(IfcPropertySet))
                                    {
                                        // Property ids of the set's members are copied as they
                                        // are, without checking whether each is a single value or
                                        // a complex property.
                                        foreach (int propertyId in ((IfcPropertySet)ifcDataAry[ifcDataAryIndex[psetId]]).HasPropertiesIDAry)
                                        {
                                            beam.PropertyIdAry.Add(propertyId);
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }

                    //スラブ
                    var slabAry = new List<IfcSlab>();

                    //スラブタイプ
                    var slabTypeAry = new List<IfcSlabType>();

                    // The slab stage repeats the beam stage with slabs and slab types; the same
                    // three naming rules, the same exact-type check and the same first-match break
                    // apply.
                    foreach (int index in ifcDataAryIndex)
                    {
                        if (ifcDataAry[index] == null)
                        {
                            continue;
                        }
                        IfcBaseData ifcBaseData = (IfcBaseData)ifcDataAry[index];
                        switch ((IfcType)ifcBaseData.Type)
                        {
                            case IfcType.IfcSlab:
                                slabAry.Add((IfcSlab)ifcBaseData);
                                break;
                            case IfcType.IfcSlabType:
                                slabTypeAry.Add((IfcSlabType)ifcBaseData);
                                break;
                            default:
                                break;
                        }
                    }
                    foreach (IfcSlab slab in slabAry)
                    {
                        // Despite its name this holds the slab's ObjectType length, and a null
                        // ObjectType throws here just as in the beam stage.
                        int beamNameLen = slab.ObjectType.Length;
                        foreach (IfcSlabType slabType in slabTypeAry)
                        {
                            //オブジェクトタイプ名終了前にタグ名が付いているかどうか                                                                
                            String compareTag = ":" + slabType.Tag;
                            bool isEqual = false;

                            // 同じ：スラブ     同じ
                            if (slab.ObjectType == slabType.Name)
                            {
                                isEqual = true;
                            }
                            // 同じ終了前：スラブ    タイプ
                            else if (slab.ObjectType.EndsWith(":" + slabType.Name, StringComparison.Ordinal))
                            {
                                isEqual = true;
                            }
                            // スラブ_タグ名     タグ名
                            else if (beamNameLen > compareTag.Length && slab.ObjectType.Substring(beamNameLen - compareTag.Length) == compareTag)
                            {
                                isEqual = true;
                            }

                            // As for beams, the first matching slab type supplies its property set
                            // members and later types are not tried.
                            if (isEqual)
                            {
                                foreach (int psetId in slabType.HasPropertiesIDAry)
                                {
                                    if (ifcDataAry[ifcDataAryIndex[psetId]] != null
                                        && ifcDataAry[ifcDataAryIndex[psetId]].GetType() == typeof(IfcPropertySet))
                                    {
                                        foreach (int propertyId in ((IfcPropertySet)ifcDataAry[ifcDataAryIndex[psetId]]).HasPropertiesIDAry)
                                        {
                                            slab.PropertyIdAry.Add(propertyId);
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is printed; the method still returns normally, so callers carry
                // on with whatever was attached before the failure.
                Console.WriteLine(e.Message);
            }
            // ArrayList is a reference type, so this is the same list that was passed in; every
            // change was made to entities inside it.
            return ifcDataAry;
        }

        /// <summary>
        /// スタイル情報の取得
        /// </summary>
        /// <param name="ifocDataAry"></param>
        /// <param name="ifocDataAryIndex"></param>
        /// <returns></returns>
        private ArrayList setIfcStylePropertyInfo(ArrayList ifocDataAry, int[] ifocDataAryIndex)
        {
            // Attaches the property sets of door and window styles to the doors and windows a type
            // relation links to that style; one try covers every relation.
            try
            {
                var ifcRelDefinesByType = ifocDataAry.OfType<IfcRelDefinesByType>();
                foreach (var rel in ifcRelDefinesByType)
                {
                    // Unlike the other methods in this class, a zero type id is skipped before it
                    // is used in the index table; an empty slot is skipped too.
                    if (rel.RelatingTypeID == 0 || ifocDataAry[ifocDataAryIndex[rel.RelatingTypeID]] == null)
                    {
                        continue;
                    }

                    IfcBaseData ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[rel.RelatingTypeID]];

                    int[] styleIDAry = null;
                    // Only door styles and window styles yield a list of property set ids; any
                    // other type leaves styleIDAry null and the relation is skipped below, as this
                    // switch has no default.
                    switch ((IfcType)ifcBaseData.Type)
                    {
                        case IfcType.IfcDoorStyle:
                            IfcDoorStyle ifcDoorStyle = (IfcDoorStyle)ifcBaseData;
                            styleIDAry = ifcDoorStyle.HasPropertySets;
                            break;
                        case IfcType.IfcWindowStyle:
                            IfcWindowStyle ifcWindowStyle = (IfcWindowStyle)ifcBaseData;
                            styleIDAry = ifcWindowStyle.HasPropertySets;
                            break;
                    }

                    if (styleIDAry == null)
                    {
                        continue;
                    }

                    // Related ids of zero or pointing at empty slots are skipped; of the rest only
                    // doors and windows receive properties.
                    foreach (int id1 in rel.RelatedObjectIDAry)
                    {
                        if (id1 == 0 || ifocDataAry[ifocDataAryIndex[id1]] == null)
                        {
                            continue;
                        }

                        ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[id1]];
                        switch ((IfcType)ifcBaseData.Type)
                        {
                            case IfcType.IfcDoor:
                            case IfcType.IfcWindow:

                                // The sink takes related object ids, so a one-element array is
                                // built from the door or window's GlobalId, which the sink
                                // resolves again through the index table. Example: a window with
                                // GlobalId 512 gives {512}, and each property id found below is
                                // appended to that window's PropertyIdAry.
                                int[] id2Ary = { ifcBaseData.GlobalId };

                                foreach (int sid in styleIDAry)
                                {
                                    if (ifocDataAry[ifocDataAryIndex[sid]] == null)
                                    {
                                        continue;
                                    }
                                    // ifcBaseData is reused for sets and properties from here on;
                                    // the door or window is reached again only through id2Ary.
                                    ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[sid]];
                                    switch ((IfcType)ifcBaseData.Type)
                                    {
                                        case IfcType.IfcPropertySet:
                                            IfcPropertySet ifcPropertySet = (IfcPropertySet)ifcBaseData;
                                            // Same expansion as the property relations: single
                                            // values directly, complex properties one level down,
                                            // other kinds ignored.
                                            foreach (int id3 in ifcPropertySet.HasPropertiesIDAry)
                                            {
                                                if (ifocDataAry[ifocDataAryIndex[id3]] == null)
                                                {
                                                    continue;
                                                }
                                                ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[id3]];
                                                switch ((IfcType)ifcBaseData.Type)
                                                {
                                                    case IfcType.IfcPropertySingleValue:
                                                        setIfcPropertyInfoData(id3, id2Ary, ifocDataAry, ifocDataAryIndex);
                                                        break;
                                                    case IfcType.IfcComplexProperty:
                                                        IfcComplexProperty ifcComplexProperty = (IfcComplexProperty)ifcBaseData;
                                                        foreach (int id4 in ifcComplexProperty.HasPropertiesIDAry)
                                                        {
                                                            if (ifocDataAry[ifocDataAryIndex[id4]] == null)
                                                            {
                                                                continue;
                                                            }
                                                            ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[id4]];
                                                            if (ifcBaseData.Type == (int)IfcType.IfcPropertySingleValue)
                                                            {
                                                                setIfcPropertyInfoData(id4, id2Ary, ifocDataAry, ifocDataAryIndex);
                                                            }

                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                            default:
                                break;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Printed and swallowed like the other methods, so one malformed relation ends the
                // whole style pass.
                Console.WriteLine(e.Message);
            }
            // The same list that came in, with doors and windows updated in place.
            return ifocDataAry;
        }

        /// <summary>
        /// プロパティ情報設定
        /// </summary>
        /// <param name="id"></param>
        /// <param name="relatedObjectIDAry"></param>
        /// <param name="ifocDataAry"></param>
        /// <param name="ifocDataAryIndex"></param>
        private void setIfcPropertyInfoData(int id, int[] relatedObjectIDAry, ArrayList ifocDataAry, int[] ifocDataAryIndex)
        {
            // The try sits outside the loop, so an exception on one related id stops the remaining
            // ids of this call only; the caller goes on with its next property because the
            // exception never reaches it.
            try
            {
                // Each related id is resolved and, if its entity is one of the listed element
                // kinds, gets the property id appended to its PropertyIdAry. Kinds not listed are
                // passed over, and repeated calls with the same pair append the id again.
                foreach (int relatedObjectID in relatedObjectIDAry)
                {
                    if (ifocDataAry[ifocDataAryIndex[relatedObjectID]] == null)
                    {
                        continue;
                    }
                    IfcBaseData ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                    // Cases switch on the stored Type code and then cast the slot to the class for
                    // that code.
                    switch ((IfcType)ifcBaseData.Type)
                    {
                        case IfcType.IfcBuilding:// 建物
                            IfcBuilding ifcBuilding = (IfcBuilding)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcBuilding.PropertyIdAry.Add(id);
                            break;
                        case IfcType.IfcBuildingStorey://建物階
                            IfcBuildingStorey ifcBuildingStorey = (IfcBuildingStorey)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcBuildingStorey.PropertyIdAry.Add(id);
                            break;
                        case IfcType.IfcSpace://空間
                            IfcSpace ifcSpace = (IfcSpace)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcSpace.PropertyIdAry.Add(id);
                            break;
                        case IfcType.IfcFooting:// 基礎
                            IfcFooting ifcFooting = (IfcFooting)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcFooting.PropertyIdAry.Add(id);
                            break;
                        case IfcType.IfcColumn:// 柱
                            IfcColumn ifcColumn = (IfcColumn)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcColumn.PropertyIdAry.Add(id);
                            break;
                        case IfcType.IfcBeam:// 梁
                            IfcBeam ifcBeam = (IfcBeam)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcBeam.PropertyIdAry.Add(id);
                            break;
                        // Walls are matched only by the standard-case code, so wall entities under
                        // any other code receive nothing here.
                        case IfcType.IfcWallStandardCase:// 壁
                            IfcWallStandardCase ifcWallStandardCase = (IfcWallStandardCase)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcWallStandardCase.PropertyIdAry.Add(id);
                            break;
                        case IfcType.IfcSlab: // スラブ
                            IfcSlab ifcSlab = (IfcSlab)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcSlab.PropertyIdAry.Add(id);
                            break;
                        case IfcType.IfcStair: // 階段
                            IfcStair ifcStair = (IfcStair)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcStair.PropertyIdAry.Add(id);
                            break;

                        case IfcType.IfcCovering:// 仕上げ
                            IfcCovering ifcCovering = (IfcCovering)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcCovering.PropertyIdAry.Add(id);
                            break;

                        case IfcType.IfcCurtainWall:// カーテンウォール
                            IfcCurtainWall ifcCurtainWall = (IfcCurtainWall)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcCurtainWall.PropertyIdAry.Add(id);
                            break;

                        // Openings are listed too, so properties related to an opening stay on the
                        // opening and are not moved to the wall it cuts.
                        case IfcType.IfcOpeningElement:// 壁の孔
                            IfcOpeningElement ifcOpeningElement = (IfcOpeningElement)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcOpeningElement.PropertyIdAry.Add(id);
                            break;
                        // Doors and windows reached through property relations land here, as do
                        // those the style pass sends with their GlobalId.
                        case IfcType.IfcDoor:// 戸
                            IfcDoor ifcDoor = (IfcDoor)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcDoor.PropertyIdAry.Add(id);
                            break;
                        case IfcType.IfcWindow:// 窓
                            IfcWindow ifcWindow = (IfcWindow)ifocDataAry[ifocDataAryIndex[relatedObjectID]];
                            ifcWindow.PropertyIdAry.Add(id);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Printed only; the caller's loop continues with its next property.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// マテリアル情報の設定
        /// </summary>
        /// <param name="ifocDataAry"></param>
        /// <param name="ifocDataAryIndex"></param>
        /// <returns></returns>
        private ArrayList setIfcMaterialInfo(ArrayList ifocDataAry, int[] ifocDataAryIndex)
        {
            // Attaches materials named by IfcRelAssociatesMaterial to the related elements; one
            // try covers every relation.
            try
            {
                var tmpIfcIfcRelAssociatesMaterial = ifocDataAry.OfType<IfcRelAssociatesMaterial>();
                foreach (var ifcIfcRelAssociatesMaterial in tmpIfcIfcRelAssociatesMaterial)
                {
                    // A relation whose material slot is empty is skipped.
                    if (ifocDataAry[ifocDataAryIndex[ifcIfcRelAssociatesMaterial.RelatingMaterialID]] == null)
                    {
                        continue;
                    }

                    IfcBaseData ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[ifcIfcRelAssociatesMaterial.RelatingMaterialID]];
                    // Two material forms are handled. A plain IfcMaterial adds the material's own
                    // id to each element's MaterialLayerSetIdAry, while a layer-set usage adds the
                    // id of the layer set it refers to, so one list can mix both kinds of id.
                    // Other material forms fall to default.
                    switch ((IfcType)ifcBaseData.Type)
                    {
                        case IfcType.IfcMaterial:
                            IfcMaterial ifcMaterial = (IfcMaterial)ifocDataAry[ifocDataAryIndex[ifcIfcRelAssociatesMaterial.RelatingMaterialID]];
                            // Six element kinds take materials: beams, columns, slabs,
                            // standard-case walls, curtain walls and coverings; related doors,
                            // windows and other kinds are left unchanged.
                            foreach (int id in ifcIfcRelAssociatesMaterial.RelatedObjectIDAry)
                            {
                                if (ifocDataAry[ifocDataAryIndex[id]] == null)
                                {
                                    continue;
                                }
                                ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[id]];
                                switch ((IfcType)ifcBaseData.Type)
                                {
                                    case IfcType.IfcBeam:
                                        IfcBeam ifcBeam = (IfcBeam)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcBeam.MaterialLayerSetIdAry.Add(ifcIfcRelAssociatesMaterial.RelatingMaterialID);
                                        break;
                                    case IfcType.IfcColumn:
                                        IfcColumn ifcColumn = (IfcColumn)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcColumn.MaterialLayerSetIdAry.Add(ifcIfcRelAssociatesMaterial.RelatingMaterialID);
                                        break;
                                    case IfcType.IfcSlab:
                                        IfcSlab ifcSlab = (IfcSlab)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcSlab.MaterialLayerSetIdAry.Add(ifcIfcRelAssociatesMaterial.RelatingMaterialID);
                                        break;
                                    case IfcType.IfcWallStandardCase:
                                        IfcWallStandardCase ifcWallStandardCase = (IfcWallStandardCase)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcWallStandardCase.MaterialLayerSetIdAry.Add(ifcIfcRelAssociatesMaterial.RelatingMaterialID);
                                        break;
                                    case IfcType.IfcCurtainWall:
                                        IfcCurtainWall ifcCurtainWall = (IfcCurtainWall)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcCurtainWall.MaterialLayerSetIdAry.Add(ifcIfcRelAssociatesMaterial.RelatingMaterialID);
                                        break;
                                    case IfcType.IfcCovering:
                                        IfcCovering ifcCovering = (IfcCovering)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcCovering.MaterialLayerSetIdAry.Add(ifcIfcRelAssociatesMaterial.RelatingMaterialID);
                                        break;
                                }
                            }
                            break;
                        case IfcType.IfcMaterialLayerSetUsage:
                            IfcMaterialLayerSetUsage ifcMaterialLayerSetUsage = (IfcMaterialLayerSetUsage)ifocDataAry[ifocDataAryIndex[ifcIfcRelAssociatesMaterial.RelatingMaterialID]];
                            // Example: a usage with ForLayerSetID 88 related to a slab and a
                            // column appends 88 to both, never the usage's own id.
                            foreach (int id in ifcIfcRelAssociatesMaterial.RelatedObjectIDAry)
                            {
                                if (ifocDataAry[ifocDataAryIndex[id]] == null)
                                {
                                    continue;
                                }
                                ifcBaseData = (IfcBaseData)ifocDataAry[ifocDataAryIndex[id]];
                                switch ((IfcType)ifcBaseData.Type)
                                {
                                    case IfcType.IfcBeam:
                                        IfcBeam ifcBeam = (IfcBeam)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcBeam.MaterialLayerSetIdAry.Add(ifcMaterialLayerSetUsage.ForLayerSetID);
                                        break;
                                    case IfcType.IfcColumn:
                                        IfcColumn ifcColumn = (IfcColumn)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcColumn.MaterialLayerSetIdAry.Add(ifcMaterialLayerSetUsage.ForLayerSetID);
                                        break;
                                    case IfcType.IfcSlab:
                                        IfcSlab ifcSlab = (IfcSlab)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcSlab.MaterialLayerSetIdAry.Add(ifcMaterialLayerSetUsage.ForLayerSetID);
                                        break;
                                    case IfcType.IfcWallStandardCase:
                                        IfcWallStandardCase ifcWallStandardCase = (IfcWallStandardCase)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcWallStandardCase.MaterialLayerSetIdAry.Add(ifcMaterialLayerSetUsage.ForLayerSetID);
                                        break;
                                    case IfcType.IfcCurtainWall:
                                        IfcCurtainWall ifcCurtainWall = (IfcCurtainWall)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcCurtainWall.MaterialLayerSetIdAry.Add(ifcMaterialLayerSetUsage.ForLayerSetID);
                                        break;
                                    case IfcType.IfcCovering:
                                        IfcCovering ifcCovering = (IfcCovering)ifocDataAry[ifocDataAryIndex[id]];
                                        ifcCovering.MaterialLayerSetIdAry.Add(ifcMaterialLayerSetUsage.ForLayerSetID);
                                        break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Printed only, so a failure leaves later relations unprocessed while the method
                // still returns.
                Console.WriteLine(e.Message);
            }
            // The same list that came in, with elements updated in place.
            return ifocDataAry;
        }
        /// <summary>
        /// 建物ノード情報取得
        /// </summary>
        /// <param name="ifcDataAry"></param>
        /// <param name="ifcDataAryIndex"></param>
        /// <returns></returns>
        private Building getIfcBuildingData(ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            // Ifc建物
            Building building = new Building();

            // Steps run in a fixed order: building header, two lookup tables keyed by space id,
            // then three passes over aggregate relations that depend on one another.
            try
            {
                // Each IfcBuilding overwrites the same three fields, so with several buildings the
                // last in list order wins; the ID is "#" plus its GlobalId.
                var tmpIfcBuilding = ifcDataAry.OfType<IfcBuilding>();
                foreach (var ifcBuilding in tmpIfcBuilding)
                {
                    building.ID = "#" + ifcBuilding.GlobalId.ToString();
                    building.IfcTypeName = "IfcBuilding";
                    building.Name = ifcBuilding.Name;
                }
                var tmpifcSpace = ifcDataAry.OfType<IfcSpace>();

                //スペース境界でRelatingSpaceIDの値をキーにして見る
                int num = 0;
                // num ends as the largest space GlobalId, or 0 when there are no spaces; both
                // tables below get num + 1 slots so a space id can index them directly.
                foreach (var ifcSpace in tmpifcSpace)
                {
                    if (ifcSpace.GlobalId > num)
                    {
                        num = ifcSpace.GlobalId;
                    }
                }
                // Example: spaces with GlobalIds 40 and 95 give num 95 and 96 slots, indexes 0 to
                // 95. Each slot gets its own empty list, so ids with no entries read as empty
                // rather than null.
                var tmpSpaceBoundaryl = new List<IfcRelSpaceBoundary>[num + 1];
                for (int i = 0; i < tmpSpaceBoundaryl.Length; i++)
                {
                    tmpSpaceBoundaryl[i] = new List<IfcRelSpaceBoundary>();
                }
                var tmpIfcRelSpaceBoundary = ifcDataAry.OfType<IfcRelSpaceBoundary>();
                // Every space boundary is filed under its RelatingSpaceID with no range check; an
                // id above num throws and the outer catch ends the method.
                foreach (var ifcRelSpaceBoundary in tmpIfcRelSpaceBoundary)
                {
                    tmpSpaceBoundaryl[ifcRelSpaceBoundary.RelatingSpaceID].Add(ifcRelSpaceBoundary);
                }
                var tmpIfcRelContainedInSpatialStructureLL = new List<IfcRelContainedInSpatialStructure>[num + 1];
                for (int i = 0; i < tmpIfcRelContainedInSpatialStructureLL.Length; i++)
                {
                    tmpIfcRelContainedInSpatialStructureLL[i] = new List<IfcRelContainedInSpatialStructure>();
                }
                var tmpIfcRelContainedInSpatialStructure = ifcDataAry.OfType<IfcRelContainedInSpatialStructure>();
                // Containment relations are kept only when their structure is a space and are
                // filed under that space's id; both tables are handed to getIfcSpaceData for every
                // space in pass 1.
                foreach (var ifcRelContainedInSpatialStructure in tmpIfcRelContainedInSpatialStructure)
                {
                    if (ifcDataAry[ifcDataAryIndex[ifcRelContainedInSpatialStructure.RelatingStructureID]] == null)
                    {
                        continue;
                    }
                    IfcBaseData ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ifcRelContainedInSpatialStructure.RelatingStructureID]];
                    if (ifcBaseData.Type == (int)IfcType.IfcSpace)
                    {
                        tmpIfcRelContainedInSpatialStructureLL[ifcRelContainedInSpatialStructure.RelatingStructureID].Add(ifcRelContainedInSpatialStructure);
                    }
                }
                // Both lists outlive a single pass: the storeys gathered in pass 0 are the nodes
                // that spaces are attached to in pass 1.
                List<BuildingStorey> buildingStoreyList = null;
                List<Space> spaceList = null;
                //階
                for (int toLayer = 0; toLayer < 3; toLayer++)
                {

                    // Pass 0 collects storeys, pass 1 gathers the spaces under each storey and
                    // attaches them, pass 2 links stair flights, stairs and building element
                    // proxies to their parents. Each pass rescans every aggregate relation.
                    var tmpIfcRelAggregates = ifcDataAry.OfType<IfcRelAggregates>();
                    foreach (var ifcRelAggregates in tmpIfcRelAggregates)
                    {
                        if (ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]] == null)
                        {
                            continue;
                        }
                        IfcBaseData ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                        // The storey list is created at the first aggregate with a resolvable
                        // parent; if there is none it stays null, the ToArray after the passes
                        // throws, and the building is returned without storeys.
                        if (toLayer == 0)
                        {
                            if(buildingStoreyList == null)
                            {
                                buildingStoreyList = new List<BuildingStorey>();
                            }
                        }
                        else if(toLayer == 1)
                        {
                            // A fresh space list is started for each aggregate whose parent is a
                            // storey, so each storey relation's spaces are collected on their own.
                            if (ifcBaseData.Type == (int)IfcType.IfcBuildingStorey)
                            {
                                spaceList = new List<Space>();
                            }

                        }
                        foreach (int id in ifcRelAggregates.RelatedObjectIDAry)
                        {
                            if (ifcDataAry[ifcDataAryIndex[id]] == null)
                            {
                                continue;
                            }

                            ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[id]];
                            if (toLayer == 0)
                            {
                                switch ((IfcType)ifcBaseData.Type)
                                {
                                    case IfcType.IfcBuildingStorey:
                                        IfcBuildingStorey ifcBuildingStorey = (IfcBuildingStorey)ifcDataAry[ifcDataAryIndex[id]];
                                        // Each storey child becomes a new BuildingStorey node; a
                                        // storey listed under more than one aggregate yields one
                                        // node per listing.
                                        buildingStoreyList.Add(getIfcBuildingStoreyData(id, ifcDataAry, ifcDataAryIndex));
                                        break;
                                }
                            }
                            else if(toLayer == 1)
                            {
                                if (ifcBaseData.Type == (int)IfcType.IfcSpace && spaceList != null)
                                {
                                    // Each space node is built by getIfcSpaceData from the child
                                    // id, the settings file and the two per-space tables.
                                    spaceList.Add(getIfcSpaceData(id, ifcDataAry, ifcDataAryIndex, propertyIniFile, tmpSpaceBoundaryl, tmpIfcRelContainedInSpatialStructureLL));
                                }
                            }
                            else
                            {
                                IfcBaseData ifcBaseData2 = null;

                                // Pass 2: the child's kind picks which link to set, but a link is
                                // written only when the parent has the expected kind. A flight or
                                // a stair under a stair sets StairFlightId or StairId on that
                                // parent, and a proxy under a curtain wall is appended to its
                                // BuildingElementProxyIdAry. With several flights under one stair,
                                // the last one visited is kept.
                                switch ((IfcType)ifcBaseData.Type)
                                {
                                    case IfcType.IfcStairFlight:
                                        ifcBaseData2 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                                        if (ifcBaseData2.Type == (int)IfcType.IfcStair)
                                        {
                                            IfcStair ifcStair = (IfcStair)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                                            ifcStair.StairFlightId = ifcBaseData.GlobalId;
                                        }
                                        // Inside this switch, continue moves to the next child,
                                        // which here has the same effect as leaving the switch.
                                        continue;
                                    case IfcType.IfcStair:
                                        ifcBaseData2 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                                        if (ifcBaseData2.Type == (int)IfcType.IfcStair)
                                        {
                                            IfcStair ifcStair = (IfcStair)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                                            ifcStair.StairId = ifcBaseData.GlobalId;
                                        }
                                        continue;
                                    case IfcType.IfcBuildingElementProxy:
                                        //buildingElementProxy
                                        //カーテンウォール
                                        ifcBaseData2 = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                                        if (ifcBaseData2.Type == (int)IfcType.IfcCurtainWall)
                                        {
                                            IfcCurtainWall ifcCurtainWall = (IfcCurtainWall)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                                            ifcCurtainWall.BuildingElementProxyIdAry.Add(ifcBaseData.GlobalId);
                                        }
                                        continue;

                                }
                            }
                        }

                        //Spaceとストーリーひも付け
                        if(toLayer == 1 && ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]] != null)
                        {
                            // Once a storey relation's children are gathered, its spaces are
                            // appended to every storey node whose Name equals this storey's Name,
                            // so storeys sharing a name all get the same spaces. Example: a node
                            // named 2F holding 3 spaces and a relation adding 2 ends with 5.
                            ifcBaseData = (IfcBaseData)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                            if (ifcBaseData.Type == (int)IfcType.IfcBuildingStorey)
                            {
                                IfcBuildingStorey ifcBuildingStorey = (IfcBuildingStorey)ifcDataAry[ifcDataAryIndex[ifcRelAggregates.RelatingObjectID]];
                                foreach (var buildingStorey in buildingStoreyList)
                                {
                                    if (ifcBuildingStorey.Name == buildingStorey.Name)
                                    {
                                        // A node with no spaces yet starts from an empty array;
                                        // Concat keeps earlier spaces ahead of the new ones.
                                        buildingStorey.SpaceAry = (buildingStorey.SpaceAry ?? new Space[0]).Concat(spaceList).ToArray();
                                    }
                                }
                            }
                        }

                    }


                }

                // Copied only after every pass; the array holds the same node objects the passes
                // filled.
                building.BuildingStoreyAry = buildingStoreyList.ToArray();

            }
            catch (Exception e)
            {
                // Printed only; the building is still returned with whatever was set before the
                // failure.
                Console.WriteLine(e.Message);
            }
            // Returned whether or not an exception was caught, so callers may receive a building
            // without storeys.
            return building;
        }

        /// <summary>
        /// 建物階ノード情報取得
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ifcDataAry"></param>
        /// <param name="ifcDataAryIndex"></param>
        /// <returns></returns>
        private BuildingStorey getIfcBuildingStoreyData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            // A node is returned even when the slot is empty, with its fields left at their
            // defaults.
            BuildingStorey buildingStorey = new BuildingStorey();
            try
            {
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcBuildingStorey ifcBuildingStorey = (IfcBuildingStorey)ifcDataAry[ifcDataAryIndex[id]];
                    // The ID uses the entity id passed in, prefixed with "#", whereas the building
                    // node uses its GlobalId.
                    buildingStorey.ID = "#" + id.ToString();
                    buildingStorey.IfcTypeName = "IfcBuildingStorey";
                    buildingStorey.Name = ifcBuildingStorey.Name;
                    // The exact name "GL" wins whatever the elevation; otherwise below -0.1 counts
                    // as under ground and anything else, including small negatives, as over
                    // ground. Example: -0.05 gives OverGround, -3.0 gives UnDerGround, and a
                    // storey named "GL" at -3.0 still gives GL.
                    if (ifcBuildingStorey.Name == "GL")
                    {
                        buildingStorey.FloorType = (int)FloorType.GL;
                    }
                    else if (ifcBuildingStorey.Elevation < -0.1)
                    {
                        buildingStorey.FloorType = (int)FloorType.UnDerGround;
                    }
                    else
                    {
                        buildingStorey.FloorType = (int)FloorType.OverGround;
                    }
                    // The raw elevation is kept next to the derived floor type.
                    buildingStorey.Elevation = ifcBuildingStorey.Elevation;

                }

            }
            catch (Exception e)
            {
                // Printed only; the caller adds the node to its storey list regardless.
                Console.WriteLine(e.Message);
            }
            return buildingStorey;
        }

    }
}
