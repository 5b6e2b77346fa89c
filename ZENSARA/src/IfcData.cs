/*
 * The IFC record layer: one class per IFC2x3 entity that the reader handles, built from its STEP
 * statement. GlobalId is the statement's number (#n), Type the entity's IfcType; each class reads
 * the attributes it needs by their IFC2x3 positions through IfcAttributes. A reference is its
 * statement number, and "$" gives 0 (the NULL record), an empty list or "".
 */
using System.Collections.Generic;

namespace ZENSARA
{
    /// <summary>IFCエンティティ種別</summary>
    public enum IfcType
    {
        /// <summary>
        /// NULL comes first, so its value is 0. A Type of 0, as the parameterless IfcBaseData
        /// constructor leaves it, reads back as IfcType.NULL, which is the kind of the 0 reference.
        /// </summary>
        NULL,
        /// <summary>
        /// Each later member's value is its place in this list: IfcProject is 1, IfcApplication 2,
        /// IfcPerson 3, IfcSite 4, and so on. IfcBaseData.Type stores that number as a plain int,
        /// so inserting, removing or reordering members changes the number every record of the
        /// moved kinds carries.
        /// </summary>
        IfcProject,
        IfcApplication,
        IfcPerson,
        IfcSite,
        IfcRelAggregates,
        IfcBuilding,
        IfcBuildingStorey,
        IfcRelContainedInSpatialStructure,
        IfcRelSpaceBoundary,
        IfcConnectionSurfaceGeometry,
        IfcSurfaceOfLinearExtrusion,
        IfcCurveBoundedPlane,
        IfcRelFillsElement,
        IfcRelVoidsElement,
        IfcGrid,
        IfcGridAxis,
        IfcSpace,
        IfcFooting,
        IfcColumn,
        IfcBeam,
        IfcBeamType,
        IfcWallStandardCase,
        IfcSlab,
        IfcSlabType,
        IfcStair,
        IfcStairFlight,
        IfcOpeningElement,
        IfcDoor,
        IfcWindow,
        IfcCovering,
        IfcCurtainWall,
        IfcBuildingElementProxy,
        IfcFlowTerminal,
        IfcFurnitureType,
        IfcProductDefinitionShape,
        IfcShapeRepresentation,
        IfcExtrudedAreaSolid,
        IfcIShapeProfileDef,
        IfcBoundingBox,
        IfcArbitraryClosedProfileDef,
        IfcArbitraryProfileDefWithVoids,
        IfcArbitraryOpenProfileDef,
        IfcPolyline,
        IfcPolyLoop,
        IfcCompositeCurve,
        IfcCompositeCurveSegment,
        IfcFacetedBrep,
        IfcClosedShell,
        IfcFaceBasedSurfaceModel,
        IfcConnectedFaceSet,
        IfcFace,
        IfcFaceOuterBound,
        IfcTrimmedCurve,
        IfcCircle,
        IfcCircleProfileDef,
        IfcBooleanClippingResult,
        IfcBooleanResult,
        IfcMappedItem,
        IfcRepresentationMap,
        IfcRectangleProfileDef,
        IfcLocalPlacement,
        IfcPlane,
        IfcAxis2Placement2D,
        IfcAxis2Placement3D,
        IfcCartesianPoint,
        IfcDirection,
        IfcRelDefinesByProperties,
        IfcRelDefinesByType,
        IfcWallType,
        IfcRelAssociatesMaterial,
        IfcPropertySet,
        IfcComplexProperty,
        IfcPropertySingleValue,
        IfcMaterialLayerSetUsage,
        IfcMaterialLayerSet,
        IfcMaterialLayer,
        IfcMaterial,
        IfcDoorStyle,
        IfcWindowStyle,
        IfcPlate,
        IfcMember,
        IfcClassificationReference,
        /// <summary>
        /// The spelling here is the one the class of the same name passes to its base constructor,
        /// so both must change together.
        /// </summary>
        IfcRelassocicatesClassification,
        IfcColumnType,
    }

    /// <summary>IFCデータの基本クラス</summary>
    public class IfcBaseData
    {
        /// <summary>
        /// Only the protected constructor sets this. The public parameterless constructor leaves it
        /// 0.
        /// </summary>
        public int GlobalId;
        /// <summary>
        /// This is held as an int rather than as IfcType. Comparing it with an entity kind needs a
        /// cast, for example (int)IfcType.IfcWallStandardCase.
        /// </summary>
        public int Type;

        /// <summary>
        /// Leaves GlobalId at 0 and Type at 0, which is IfcType.NULL. None of the entity classes
        /// below use this constructor.
        /// </summary>
        public IfcBaseData()
        {
        }

        /// <summary>
        /// Each derived constructor passes its own IfcType through its base call, so at
        /// construction a record's Type names its own class.
        /// </summary>
        protected IfcBaseData(int id, IfcType type)
        {
            GlobalId = id;
            // The enum is narrowed to its ordinal, so IfcType.IfcSite becomes 4.
            Type = (int)type;
        }
    }

    /// <summary>
    /// Reads two IFC2x3 project attributes. Name is at index 2, after GlobalId and OwnerHistory.
    /// LongName is at index 5, after Description at 3 and ObjectType at 4. Phase and the context
    /// attributes from 6 on are not read.
    /// </summary>
    public class IfcProject : IfcBaseData
    {
        public string Name;
        public string LongName;

        public IfcProject(int id, List<byte> data) : base(id, IfcType.IfcProject)
        {
            // Every constructor in this file builds a local IfcAttributes over the statement's
            // bytes and copies values out of it. The reader lives in a local variable and is not
            // stored, so a record keeps only the fields assigned here.
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            LongName = a.Text(5);
        }
    }

    /// <summary>
    /// Index 0, the ApplicationDeveloper reference, is skipped. Indexes 1 to 3 are Version,
    /// ApplicationFullName and ApplicationIdentifier, and the last is stored as Name.
    /// </summary>
    public class IfcApplication : IfcBaseData
    {
        public string Version;
        public string FullName;
        public string Name;

        public IfcApplication(int id, List<byte> data) : base(id, IfcType.IfcApplication)
        {
            IfcAttributes a = new IfcAttributes(data);
            Version = a.Text(1);
            FullName = a.Text(2);
            Name = a.Text(3);
        }
    }

    /// <summary>
    /// IfcPerson does not carry the IfcRoot attributes, so its family and given names sit at
    /// indexes 1 and 2, right after its own Id at 0.
    /// </summary>
    public class IfcPerson : IfcBaseData
    {
        public string FamilyName;
        public string GivenName;

        public IfcPerson(int id, List<byte> data) : base(id, IfcType.IfcPerson)
        {
            IfcAttributes a = new IfcAttributes(data);
            FamilyName = a.Text(1);
            GivenName = a.Text(2);
        }
    }

    /// <summary>
    /// Only Name at index 2 is read. Placement, representation and the site's latitude, longitude
    /// and elevation are not kept.
    /// </summary>
    public class IfcSite : IfcBaseData
    {
        public string Name;

        public IfcSite(int id, List<byte> data) : base(id, IfcType.IfcSite)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
        }
    }

    /// <summary>
    /// The two ends of the relationship follow the four IfcRoot attributes. Index 4 is the single
    /// whole, such as a building, and index 5 lists its parts, such as storeys.
    /// </summary>
    public class IfcRelAggregates : IfcBaseData
    {
        public int RelatingObjectID;
        public int[] RelatedObjectIDAry;

        public IfcRelAggregates(int id, List<byte> data) : base(id, IfcType.IfcRelAggregates)
        {
            IfcAttributes a = new IfcAttributes(data);
            RelatingObjectID = a.Id(4);
            // The array holds statement numbers, not records. Turning them into objects means
            // looking each number up among the parsed records.
            RelatedObjectIDAry = a.Ids(5);
        }
    }

    public class IfcBuilding : IfcBaseData
    {
        public string Name;
        /// <summary>
        /// This list starts empty and the constructor adds nothing to it, so it only ever holds ids
        /// that are added after construction.
        /// </summary>
        public List<int> PropertyIdAry = new List<int>();

        public IfcBuilding(int id, List<byte> data) : base(id, IfcType.IfcBuilding)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
        }
    }

    public class IfcBuildingStorey : IfcBaseData
    {
        public string Name;
        public int ObjectPlacementID;
        public double Elevation;
        public List<int> PropertyIdAry = new List<int>();

        /// <summary>
        /// Reads the IfcProduct attributes Name at 2 and ObjectPlacement at 5. Elevation is at
        /// index 9, past LongName at 7 and CompositionType at 8. Representation at 6 is not read.
        /// </summary>
        public IfcBuildingStorey(int id, List<byte> data) : base(id, IfcType.IfcBuildingStorey)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectPlacementID = a.Id(5);
            Elevation = a.Num(9);
        }
    }

    /// <summary>
    /// Unlike IfcRelAggregates, the list comes first here. Index 4 is the contained elements and
    /// index 5 the one spatial structure that holds them, such as a storey.
    /// </summary>
    public class IfcRelContainedInSpatialStructure : IfcBaseData
    {
        public int[] RelatedElementsIDAry;
        public int RelatingStructureID;

        public IfcRelContainedInSpatialStructure(int id, List<byte> data) : base(id, IfcType.IfcRelContainedInSpatialStructure)
        {
            IfcAttributes a = new IfcAttributes(data);
            RelatedElementsIDAry = a.Ids(4);
            RelatingStructureID = a.Id(5);
        }
    }

    /// <summary>
    /// Index 4 is the space, index 5 the element that bounds it, and index 6 the connection
    /// geometry. The physical-or-virtual and internal-or-external flags at 7 and 8 are not read.
    /// </summary>
    public class IfcRelSpaceBoundary : IfcBaseData
    {
        public int RelatingSpaceID;
        public int RelatedBuildingElementID;
        public int ConnectionGeometryID;

        public IfcRelSpaceBoundary(int id, List<byte> data) : base(id, IfcType.IfcRelSpaceBoundary)
        {
            IfcAttributes a = new IfcAttributes(data);
            RelatingSpaceID = a.Id(4);
            RelatedBuildingElementID = a.Id(5);
            // This can name an IfcConnectionSurfaceGeometry record. That record's
            // SurfaceOnRelatingElementID in turn names a surface such as IfcCurveBoundedPlane or
            // IfcSurfaceOfLinearExtrusion.
            ConnectionGeometryID = a.Id(6);
        }
    }

    /// <summary>
    /// Only the surface on the relating side, at index 0, is kept. The surface on the related
    /// element, at index 1, is not read.
    /// </summary>
    public class IfcConnectionSurfaceGeometry : IfcBaseData
    {
        public int SurfaceOnRelatingElementID;

        public IfcConnectionSurfaceGeometry(int id, List<byte> data) : base(id, IfcType.IfcConnectionSurfaceGeometry)
        {
            IfcAttributes a = new IfcAttributes(data);
            SurfaceOnRelatingElementID = a.Id(0);
        }
    }

    /// <summary>
    /// Describes a profile curve swept along a direction. Index 0 is the swept profile, 1 its
    /// placement, 2 the extrusion direction and 3 the length. The layout matches
    /// IfcExtrudedAreaSolid, so the two classes share field names.
    /// </summary>
    public class IfcSurfaceOfLinearExtrusion : IfcBaseData
    {
        public int SweptCurveID;
        public int PositionID;
        public int ExtrudedDirectionID;
        public double Depth;

        public IfcSurfaceOfLinearExtrusion(int id, List<byte> data) : base(id, IfcType.IfcSurfaceOfLinearExtrusion)
        {
            IfcAttributes a = new IfcAttributes(data);
            SweptCurveID = a.Id(0);
            PositionID = a.Id(1);
            ExtrudedDirectionID = a.Id(2);
            Depth = a.Num(3);
        }
    }

    /// <summary>
    /// BasisSurface at index 0 gives the plane, and OuterBoundary at index 1 gives the curve that
    /// bounds it. InnerBoundaries at index 2 is not read, so holes in the plane are not kept.
    /// </summary>
    public class IfcCurveBoundedPlane : IfcBaseData
    {
        public int BasisSurfaceID;
        public int OuterBoundaryID;

        public IfcCurveBoundedPlane(int id, List<byte> data) : base(id, IfcType.IfcCurveBoundedPlane)
        {
            IfcAttributes a = new IfcAttributes(data);
            BasisSurfaceID = a.Id(0);
            OuterBoundaryID = a.Id(1);
        }
    }

    /// <summary>
    /// Index 4 holds the opening element, and index 5 holds the element placed in it, such as a
    /// door or window. Go by the index rather than the field names when following the link.
    /// </summary>
    public class IfcRelFillsElement : IfcBaseData
    {
        public int RelatedOpeningElementID;
        public int RelatingBuildingElementID;

        public IfcRelFillsElement(int id, List<byte> data) : base(id, IfcType.IfcRelFillsElement)
        {
            IfcAttributes a = new IfcAttributes(data);
            RelatedOpeningElementID = a.Id(4);
            RelatingBuildingElementID = a.Id(5);
        }
    }

    /// <summary>
    /// Index 4 is the element being cut, such as a wall, and index 5 is the opening that cuts it.
    /// The opening's GlobalId appears in both this record and an IfcRelFillsElement, which links
    /// wall to opening to filling element.
    /// </summary>
    public class IfcRelVoidsElement : IfcBaseData
    {
        public int RelatingBuildingElementID;
        public int RelatedOpeningElementID;

        public IfcRelVoidsElement(int id, List<byte> data) : base(id, IfcType.IfcRelVoidsElement)
        {
            IfcAttributes a = new IfcAttributes(data);
            RelatingBuildingElementID = a.Id(4);
            RelatedOpeningElementID = a.Id(5);
        }
    }

    /// <summary>
    /// Reads the placement at 5, then the U, V and W axis lists at 7, 8 and 9. Representation at 6
    /// is skipped. Each list entry is the number of an IfcGridAxis statement.
    /// </summary>
    public class IfcGrid : IfcBaseData
    {
        public string Name;
        public int ObjectPlacementID;
        public int[] UAxesIDAry;
        public int[] VAxesIDAry;
        public int[] WAxesIDAry;

        public IfcGrid(int id, List<byte> data) : base(id, IfcType.IfcGrid)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectPlacementID = a.Id(5);
            UAxesIDAry = a.Ids(7);
            VAxesIDAry = a.Ids(8);
            WAxesIDAry = a.Ids(9);
        }
    }

    /// <summary>
    /// The axis tag at index 0 is stored as Name, for example a grid label such as "A" or "1".
    /// AxisCurveID at 1 names the curve that draws the axis. SameSense at 2 is not read.
    /// </summary>
    public class IfcGridAxis : IfcBaseData
    {
        public string Name;
        public int AxisCurveID;

        public IfcGridAxis(int id, List<byte> data) : base(id, IfcType.IfcGridAxis)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(0);
            AxisCurveID = a.Id(1);
        }
    }

    /// <summary>
    /// Besides the usual product attributes at 2 and 4 to 6, this reads LongName at 7 from the
    /// spatial-structure layer. CompositionType, InteriorOrExteriorSpace and ElevationWithFlooring
    /// at 8 to 10 are skipped.
    /// </summary>
    public class IfcSpace : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public string LongName;
        public List<int> PropertyIdAry = new List<int>();

        public IfcSpace(int id, List<byte> data) : base(id, IfcType.IfcSpace)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
            LongName = a.Text(7);
        }
    }

    /// <summary>
    /// Uses the product layout shared by most element classes below: Name at 2, ObjectType at 4,
    /// ObjectPlacement at 5 and Representation at 6. Description at 3 and Tag at 7 are skipped.
    /// </summary>
    public class IfcFooting : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public List<int> PropertyIdAry = new List<int>();

        public IfcFooting(int id, List<byte> data) : base(id, IfcType.IfcFooting)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
        }
    }

    public class IfcColumn : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        /// <summary>
        /// Like the other PropertyIdAry lists, this starts empty and is not filled by the
        /// constructor.
        /// </summary>
        public List<int> PropertyIdAry = new List<int>();
        /// <summary>
        /// This list starts empty too. Material links come from IfcRelAssociatesMaterial records,
        /// not from the column's own statement.
        /// </summary>
        public List<int> MaterialLayerSetIdAry = new List<int>();

        public IfcColumn(int id, List<byte> data) : base(id, IfcType.IfcColumn)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
        }
    }

    public class IfcBeam : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public List<int> PropertyIdAry = new List<int>();
        public List<int> MaterialLayerSetIdAry = new List<int>();

        public IfcBeam(int id, List<byte> data) : base(id, IfcType.IfcBeam)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
        }
    }

    /// <summary>
    /// This is a type object, not a product. HasPropertySets at index 5 lists property set ids. Tag
    /// sits at 7, after RepresentationMaps at 6. ElementType and PredefinedType at 8 and 9 are not
    /// read.
    /// </summary>
    public class IfcBeamType : IfcBaseData
    {
        public string Name;
        public int[] HasPropertiesIDAry;
        public string Tag;

        public IfcBeamType(int id, List<byte> data) : base(id, IfcType.IfcBeamType)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            HasPropertiesIDAry = a.Ids(5);
            Tag = a.Text(7);
        }
    }

    /// <summary>
    /// Same product layout as IfcColumn. The material layers of a standard-case wall are reached
    /// through an IfcRelAssociatesMaterial whose material is an IfcMaterialLayerSetUsage.
    /// </summary>
    public class IfcWallStandardCase : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public List<int> PropertyIdAry = new List<int>();
        public List<int> MaterialLayerSetIdAry = new List<int>();

        public IfcWallStandardCase(int id, List<byte> data) : base(id, IfcType.IfcWallStandardCase)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
        }
    }

    public class IfcSlab : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public string PredefinedType;
        public List<int> PropertyIdAry = new List<int>();
        public List<int> MaterialLayerSetIdAry = new List<int>();

        public IfcSlab(int id, List<byte> data) : base(id, IfcType.IfcSlab)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
            // PredefinedType at index 8 follows Tag at 7. It is an enumeration value, for example
            // FLOOR or ROOF, read here through Text.
            PredefinedType = a.Text(8);
        }
    }

    /// <summary>
    /// Same attribute positions as IfcBeamType: HasPropertySets at 5 and Tag at 7.
    /// </summary>
    public class IfcSlabType : IfcBaseData
    {
        public string Name;
        public int[] HasPropertiesIDAry;
        public string Tag;

        public IfcSlabType(int id, List<byte> data) : base(id, IfcType.IfcSlabType)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            HasPropertiesIDAry = a.Ids(5);
            Tag = a.Text(7);
        }
    }

    public class IfcStair : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public List<int> PropertyIdAry = new List<int>();
        /// <summary>
        /// Neither this nor StairId is set by the constructor. Both stay 0, the NULL reference,
        /// until assigned after construction.
        /// </summary>
        public int StairFlightId;
        public int StairId;

        public IfcStair(int id, List<byte> data) : base(id, IfcType.IfcStair)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            // ShapeType at index 8 is not read.
            RepresentationID = a.Id(6);
        }
    }

    public class IfcStairFlight : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;

        /// <summary>
        /// Unlike IfcStair, this class has no PropertyIdAry. The riser and tread counts and sizes
        /// at 8 to 11 are not read.
        /// </summary>
        public IfcStairFlight(int id, List<byte> data) : base(id, IfcType.IfcStairFlight)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
        }
    }

    public class IfcOpeningElement : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public List<int> PropertyIdAry = new List<int>();

        /// <summary>
        /// An opening is tied to the element it cuts through IfcRelVoidsElement, and to the door or
        /// window placed in it through IfcRelFillsElement. Both relationships refer to it by its
        /// GlobalId.
        /// </summary>
        public IfcOpeningElement(int id, List<byte> data) : base(id, IfcType.IfcOpeningElement)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
        }
    }

    public class IfcDoor : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public double OverallHeight;
        public double OverallWidth;
        public List<int> PropertyIdAry = new List<int>();

        public IfcDoor(int id, List<byte> data) : base(id, IfcType.IfcDoor)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
            // OverallHeight at 8 and OverallWidth at 9 follow Tag at 7. In IFC2x3 they give the
            // door's outer size, separately from its shape representation.
            OverallHeight = a.Num(8);
            OverallWidth = a.Num(9);
        }
    }

    public class IfcWindow : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public double OverallHeight;
        public double OverallWidth;
        public List<int> PropertyIdAry = new List<int>();

        public IfcWindow(int id, List<byte> data) : base(id, IfcType.IfcWindow)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
            // Same positions as in IfcDoor: height at 8, width at 9.
            OverallHeight = a.Num(8);
            OverallWidth = a.Num(9);
        }
    }

    public class IfcCovering : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public string PredefinedType;
        public List<int> PropertyIdAry = new List<int>();
        public List<int> MaterialLayerSetIdAry = new List<int>();

        public IfcCovering(int id, List<byte> data) : base(id, IfcType.IfcCovering)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
            // PredefinedType at index 8, for example CEILING or FLOORING, is read through Text as
            // an enumeration value.
            PredefinedType = a.Text(8);
        }
    }

    public class IfcCurtainWall : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;
        public List<int> PropertyIdAry = new List<int>();
        public List<int> MaterialLayerSetIdAry = new List<int>();
        /// <summary>
        /// This list starts empty, like the other id lists, and the constructor leaves it that way.
        /// </summary>
        public List<int> BuildingElementProxyIdAry = new List<int>();

        public IfcCurtainWall(int id, List<byte> data) : base(id, IfcType.IfcCurtainWall)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            RepresentationID = a.Id(6);
        }
    }

    public class IfcBuildingElementProxy : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;

        public IfcBuildingElementProxy(int id, List<byte> data) : base(id, IfcType.IfcBuildingElementProxy)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            // CompositionType at index 8 is not read.
            RepresentationID = a.Id(6);
        }
    }

    public class IfcFlowTerminal : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;

        public IfcFlowTerminal(int id, List<byte> data) : base(id, IfcType.IfcFlowTerminal)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            // Only the common product attributes are read. No property list is kept on this class.
            RepresentationID = a.Id(6);
        }
    }

    public class IfcFurnitureType : IfcBaseData
    {
        public string Name;

        public IfcFurnitureType(int id, List<byte> data) : base(id, IfcType.IfcFurnitureType)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Only Name at index 2 is read. Property sets and representation maps are skipped.
            Name = a.Text(2);
        }
    }

    /// <summary>
    /// A product's RepresentationID names a record of this kind. Name and Description at 0 and 1
    /// are skipped, and index 2 lists IfcShapeRepresentation ids.
    /// </summary>
    public class IfcProductDefinitionShape : IfcBaseData
    {
        public int[] RepresentationsIDAry;

        public IfcProductDefinitionShape(int id, List<byte> data) : base(id, IfcType.IfcProductDefinitionShape)
        {
            IfcAttributes a = new IfcAttributes(data);
            RepresentationsIDAry = a.Ids(2);
        }
    }

    public class IfcShapeRepresentation : IfcBaseData
    {
        public string RepresentationType;
        public int[] ItemsIDAry;

        public IfcShapeRepresentation(int id, List<byte> data) : base(id, IfcType.IfcShapeRepresentation)
        {
            IfcAttributes a = new IfcAttributes(data);
            // RepresentationType at index 2 is a label such as SweptSolid, Brep, Clipping,
            // MappedRepresentation or Curve2D. It tells which item classes to expect in
            // ItemsIDAry. The context at 0 and the identifier at 1 are not read.
            RepresentationType = a.Text(2);
            ItemsIDAry = a.Ids(3);
        }
    }

    public class IfcExtrudedAreaSolid : IfcBaseData
    {
        public int SweptAreaID;
        public int PositionID;
        public int ExtrudedDirectionID;
        public double Depth;

        /// <summary>
        /// SweptAreaID names a profile definition, such as a rectangle, circle, I-shape or
        /// arbitrary profile. Position at 1 places the profile, the direction at 2 is given
        /// relative to that placement, and Depth at 3 is the extrusion length. For example, a
        /// rectangle of XDim 200 and YDim 300 with direction (0,0,1) and Depth 3000 gives a 200 by
        /// 300 by 3000 box along the placement's Z axis.
        /// </summary>
        public IfcExtrudedAreaSolid(int id, List<byte> data) : base(id, IfcType.IfcExtrudedAreaSolid)
        {
            IfcAttributes a = new IfcAttributes(data);
            SweptAreaID = a.Id(0);
            PositionID = a.Id(1);
            ExtrudedDirectionID = a.Id(2);
            Depth = a.Num(3);
        }
    }

    /// <summary>
    /// Only the overall size is kept: OverallWidth at 3 and OverallDepth at 4. Web and flange
    /// thickness and fillet radius at 5 to 7 are not read, so the section is known only by its
    /// outer rectangle.
    /// </summary>
    public class IfcIShapeProfileDef : IfcBaseData
    {
        public string ProfileName;
        public int PositionID;
        public double OverallWidth;
        public double OverallDepth;

        public IfcIShapeProfileDef(int id, List<byte> data) : base(id, IfcType.IfcIShapeProfileDef)
        {
            IfcAttributes a = new IfcAttributes(data);
            ProfileName = a.Text(1);
            PositionID = a.Id(2);
            OverallWidth = a.Num(3);
            OverallDepth = a.Num(4);
        }
    }

    public class IfcBoundingBox : IfcBaseData
    {
        public int CornerID;
        public double XDim;
        public double YDim;
        public double ZDim;

        /// <summary>
        /// Corner at 0 is a point record, and the box spans from it by the three dimensions. For
        /// example, corner (0,0,0) with 1, 2, 3 covers x 0 to 1, y 0 to 2 and z 0 to 3.
        /// </summary>
        public IfcBoundingBox(int id, List<byte> data) : base(id, IfcType.IfcBoundingBox)
        {
            IfcAttributes a = new IfcAttributes(data);
            CornerID = a.Id(0);
            XDim = a.Num(1);
            YDim = a.Num(2);
            ZDim = a.Num(3);
        }
    }

    public class IfcArbitraryClosedProfileDef : IfcBaseData
    {
        public string ProfileName;
        public int OuterCurveID;

        /// <summary>
        /// ProfileType at index 0 is skipped. OuterCurve at index 2 is a closed curve, such as an
        /// IfcPolyline or IfcCompositeCurve.
        /// </summary>
        public IfcArbitraryClosedProfileDef(int id, List<byte> data) : base(id, IfcType.IfcArbitraryClosedProfileDef)
        {
            IfcAttributes a = new IfcAttributes(data);
            ProfileName = a.Text(1);
            OuterCurveID = a.Id(2);
        }
    }

    public class IfcArbitraryProfileDefWithVoids : IfcBaseData
    {
        public string ProfileName;
        public int OuterCurveID;
        public int[] InnerCurvesIDAry;

        /// <summary>
        /// Adds InnerCurves at index 3, each a closed curve cut out of the outer area as a hole.
        /// </summary>
        public IfcArbitraryProfileDefWithVoids(int id, List<byte> data) : base(id, IfcType.IfcArbitraryProfileDefWithVoids)
        {
            IfcAttributes a = new IfcAttributes(data);
            ProfileName = a.Text(1);
            OuterCurveID = a.Id(2);
            InnerCurvesIDAry = a.Ids(3);
        }
    }

    public class IfcArbitraryOpenProfileDef : IfcBaseData
    {
        public string ProfileName;
        public int CurveID;

        /// <summary>
        /// Curve at index 2 is an open curve, such as a polyline whose ends do not meet.
        /// </summary>
        public IfcArbitraryOpenProfileDef(int id, List<byte> data) : base(id, IfcType.IfcArbitraryOpenProfileDef)
        {
            IfcAttributes a = new IfcAttributes(data);
            ProfileName = a.Text(1);
            CurveID = a.Id(2);
        }
    }

    public class IfcPolyline : IfcBaseData
    {
        public int[] PointsIDAry;

        /// <summary>
        /// Point record ids in drawing order. The order defines the line, so the array must not be
        /// sorted.
        /// </summary>
        public IfcPolyline(int id, List<byte> data) : base(id, IfcType.IfcPolyline)
        {
            IfcAttributes a = new IfcAttributes(data);
            PointsIDAry = a.Ids(0);
        }
    }

    public class IfcPolyLoop : IfcBaseData
    {
        public int[] PolygonIDAry;

        /// <summary>
        /// Unlike a polyline, the loop is closed implicitly: the last point joins the first without
        /// the first being repeated.
        /// </summary>
        public IfcPolyLoop(int id, List<byte> data) : base(id, IfcType.IfcPolyLoop)
        {
            IfcAttributes a = new IfcAttributes(data);
            PolygonIDAry = a.Ids(0);
        }
    }

    public class IfcCompositeCurve : IfcBaseData
    {
        public int[] SegmentsIDAry;

        /// <summary>
        /// Segment ids in the order they are joined. SelfIntersect at index 1 is not read.
        /// </summary>
        public IfcCompositeCurve(int id, List<byte> data) : base(id, IfcType.IfcCompositeCurve)
        {
            IfcAttributes a = new IfcAttributes(data);
            SegmentsIDAry = a.Ids(0);
        }
    }

    public class IfcCompositeCurveSegment : IfcBaseData
    {
        public int ParentCurveID;

        public IfcCompositeCurveSegment(int id, List<byte> data) : base(id, IfcType.IfcCompositeCurveSegment)
        {
            IfcAttributes a = new IfcAttributes(data);
            // ParentCurve is at index 2. Transition at 0 and SameSense at 1 are skipped, so the
            // direction in which each segment's curve is run is not kept here.
            ParentCurveID = a.Id(2);
        }
    }

    public class IfcFacetedBrep : IfcBaseData
    {
        public int OuterID;

        public IfcFacetedBrep(int id, List<byte> data) : base(id, IfcType.IfcFacetedBrep)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Outer at index 0 names an IfcClosedShell, which lists the faces of the solid.
            OuterID = a.Id(0);
        }
    }

    public class IfcClosedShell : IfcBaseData
    {
        public int[] CfsFacesIDAry;

        public IfcClosedShell(int id, List<byte> data) : base(id, IfcType.IfcClosedShell)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Face ids. Each face leads on to its bounds, and from them to IfcPolyLoop point
            // lists.
            CfsFacesIDAry = a.Ids(0);
        }
    }

    public class IfcFaceBasedSurfaceModel : IfcBaseData
    {
        public int[] FbsmFacesIDAry;

        public IfcFaceBasedSurfaceModel(int id, List<byte> data) : base(id, IfcType.IfcFaceBasedSurfaceModel)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Unlike IfcClosedShell, each id here names an IfcConnectedFaceSet, which itself lists
            // faces. The chain is one level deeper.
            FbsmFacesIDAry = a.Ids(0);
        }
    }

    public class IfcConnectedFaceSet : IfcBaseData
    {
        public int[] CfsFacesIDAry;

        public IfcConnectedFaceSet(int id, List<byte> data) : base(id, IfcType.IfcConnectedFaceSet)
        {
            IfcAttributes a = new IfcAttributes(data);
            CfsFacesIDAry = a.Ids(0);
        }
    }

    public class IfcFace : IfcBaseData
    {
        public int[] BoundsIDAry;

        public IfcFace(int id, List<byte> data) : base(id, IfcType.IfcFace)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Bounds at index 0 lists face-bound ids, such as IfcFaceOuterBound records.
            BoundsIDAry = a.Ids(0);
        }
    }

    public class IfcFaceOuterBound : IfcBaseData
    {
        public int BoundID;

        public IfcFaceOuterBound(int id, List<byte> data) : base(id, IfcType.IfcFaceOuterBound)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Bound at index 0 names the loop, such as an IfcPolyLoop. Orientation at index 1 is
            // not read.
            BoundID = a.Id(0);
        }
    }

    public class IfcTrimmedCurve : IfcBaseData
    {
        public int BasisCurveID;
        public double Ang1;
        public double Ang2;
        public bool Sense;

        /// <summary>
        /// BasisCurve at index 0 can be a circle. Trim1 and Trim2 at indexes 1 and 2 are each read
        /// through Trim into one double. MasterRepresentation at index 4 is not read.
        /// </summary>
        public IfcTrimmedCurve(int id, List<byte> data) : base(id, IfcType.IfcTrimmedCurve)
        {
            IfcAttributes a = new IfcAttributes(data);
            BasisCurveID = a.Id(0);
            Ang1 = a.Trim(1);
            Ang2 = a.Trim(2);
            // This is SenseAgreement, read through Bool. When it is false, the run from the first
            // trim to the second goes against the basis curve's own direction.
            Sense = a.Bool(3);
        }
    }

    public class IfcCircle : IfcBaseData
    {
        public int PositionID;
        public double Radius;

        public IfcCircle(int id, List<byte> data) : base(id, IfcType.IfcCircle)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Position at index 0 is an axis placement whose location is the circle's centre, and
            // Radius is at index 1.
            PositionID = a.Id(0);
            Radius = a.Num(1);
        }
    }

    public class IfcCircleProfileDef : IfcBaseData
    {
        public string ProfileName;
        public int PositionID;
        public double Radius;

        /// <summary>
        /// ProfileType at 0 is skipped. The circle is centred on the placement named at index 2,
        /// with Radius at 3.
        /// </summary>
        public IfcCircleProfileDef(int id, List<byte> data) : base(id, IfcType.IfcCircleProfileDef)
        {
            IfcAttributes a = new IfcAttributes(data);
            ProfileName = a.Text(1);
            PositionID = a.Id(2);
            Radius = a.Num(3);
        }
    }

    public class IfcBooleanClippingResult : IfcBaseData
    {
        public string Operator;
        public int FirstOperandID;

        /// <summary>
        /// Operator at index 0 and FirstOperand at 1 are kept. The second operand at 2, the shape
        /// that is clipped away, is not read, so only the first operand can be followed from this
        /// record.
        /// </summary>
        public IfcBooleanClippingResult(int id, List<byte> data) : base(id, IfcType.IfcBooleanClippingResult)
        {
            IfcAttributes a = new IfcAttributes(data);
            Operator = a.Text(0);
            FirstOperandID = a.Id(1);
        }
    }

    public class IfcBooleanResult : IfcBaseData
    {
        public string Operator;
        public int FirstOperandID;

        /// <summary>
        /// Same positions as IfcBooleanClippingResult. Here too the second operand is not read.
        /// </summary>
        public IfcBooleanResult(int id, List<byte> data) : base(id, IfcType.IfcBooleanResult)
        {
            IfcAttributes a = new IfcAttributes(data);
            Operator = a.Text(0);
            FirstOperandID = a.Id(1);
        }
    }

    public class IfcMappedItem : IfcBaseData
    {
        public int MappingSourceID;

        public IfcMappedItem(int id, List<byte> data) : base(id, IfcType.IfcMappedItem)
        {
            IfcAttributes a = new IfcAttributes(data);
            // MappingSource at index 0 names an IfcRepresentationMap. MappingTarget at 1, the
            // transform applied to the mapped shape, is not read.
            MappingSourceID = a.Id(0);
        }
    }

    public class IfcRepresentationMap : IfcBaseData
    {
        public int MappedRepresentationID;

        public IfcRepresentationMap(int id, List<byte> data) : base(id, IfcType.IfcRepresentationMap)
        {
            IfcAttributes a = new IfcAttributes(data);
            // MappingOrigin at 0 is skipped. MappedRepresentation at 1 names an
            // IfcShapeRepresentation, so mapped items lead back into the representation chain.
            MappedRepresentationID = a.Id(1);
        }
    }

    public class IfcRectangleProfileDef : IfcBaseData
    {
        public string ProfileName;
        public int PositionID;
        public double XDim;
        public double YDim;

        /// <summary>
        /// XDim and YDim are full side lengths centred on the placement at index 2. For example,
        /// XDim 200 and YDim 300 span -100 to 100 and -150 to 150 in the profile's own axes.
        /// </summary>
        public IfcRectangleProfileDef(int id, List<byte> data) : base(id, IfcType.IfcRectangleProfileDef)
        {
            IfcAttributes a = new IfcAttributes(data);
            ProfileName = a.Text(1);
            PositionID = a.Id(2);
            XDim = a.Num(3);
            YDim = a.Num(4);
        }
    }

    public class IfcLocalPlacement : IfcBaseData
    {
        public int RelativePlacementID;

        public IfcLocalPlacement(int id, List<byte> data) : base(id, IfcType.IfcLocalPlacement)
        {
            IfcAttributes a = new IfcAttributes(data);
            // PlacementRelTo at index 0, the parent placement, is not read. Only the relative
            // placement is kept, so parent placements cannot be followed from this record.
            RelativePlacementID = a.Id(1);
        }
    }

    public class IfcPlane : IfcBaseData
    {
        public int PositionID;

        public IfcPlane(int id, List<byte> data) : base(id, IfcType.IfcPlane)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Position at index 0 is an axis placement that fixes the plane's origin and normal.
            PositionID = a.Id(0);
        }
    }

    public class IfcAxis2Placement2D : IfcBaseData
    {
        public int LocationID;
        public int RefDirectionID;

        public IfcAxis2Placement2D(int id, List<byte> data) : base(id, IfcType.IfcAxis2Placement2D)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Location at index 0 names a point. RefDirection at index 1 gives the local X
            // direction and may be absent in IFC.
            LocationID = a.Id(0);
            RefDirectionID = a.Id(1);
        }
    }

    public class IfcAxis2Placement3D : IfcBaseData
    {
        public int LocationID;
        public int AxisID;
        public int RefDirectionID;

        public IfcAxis2Placement3D(int id, List<byte> data) : base(id, IfcType.IfcAxis2Placement3D)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Location, Axis and RefDirection sit at indexes 0 to 2. Axis gives local Z and
            // RefDirection local X, and both may be absent in IFC.
            LocationID = a.Id(0);
            AxisID = a.Id(1);
            RefDirectionID = a.Id(2);
        }
    }

    public class IfcCartesianPoint : IfcBaseData
    {
        public double[] PointsAry;

        public IfcCartesianPoint(int id, List<byte> data) : base(id, IfcType.IfcCartesianPoint)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Coordinates at index 0 are stored in file order, with one entry per coordinate, so a
            // 2D point gives two values and a 3D point three.
            PointsAry = a.Nums(0);
        }
    }

    public class IfcDirection : IfcBaseData
    {
        public double[] DirectionRatiosAry;

        public IfcDirection(int id, List<byte> data) : base(id, IfcType.IfcDirection)
        {
            IfcAttributes a = new IfcAttributes(data);
            // The ratios are kept as written and the constructor does not normalise them, so
            // (0,0,2) stays (0,0,2).
            DirectionRatiosAry = a.Nums(0);
        }
    }

    public class IfcRelDefinesByProperties : IfcBaseData
    {
        public int[] RelatedObjectIDAry;
        public int RelatingPropertyDefinitionID;

        /// <summary>
        /// One relationship ties many objects, listed at index 4, to one property definition at
        /// index 5, such as an IfcPropertySet.
        /// </summary>
        public IfcRelDefinesByProperties(int id, List<byte> data) : base(id, IfcType.IfcRelDefinesByProperties)
        {
            IfcAttributes a = new IfcAttributes(data);
            RelatedObjectIDAry = a.Ids(4);
            RelatingPropertyDefinitionID = a.Id(5);
        }
    }

    public class IfcRelDefinesByType : IfcBaseData
    {
        public int[] RelatedObjectIDAry;
        public int RelatingTypeID;

        /// <summary>
        /// Many objects at index 4 share the one type object at index 5, such as an IfcWallType,
        /// IfcBeamType or IfcDoorStyle.
        /// </summary>
        public IfcRelDefinesByType(int id, List<byte> data) : base(id, IfcType.IfcRelDefinesByType)
        {
            IfcAttributes a = new IfcAttributes(data);
            RelatedObjectIDAry = a.Ids(4);
            RelatingTypeID = a.Id(5);
        }
    }

    public class IfcWallType : IfcBaseData
    {
        public string Name;
        public int[] HasPropertySetsIDAry;

        public IfcWallType(int id, List<byte> data) : base(id, IfcType.IfcWallType)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            // HasPropertySets at index 5 follows ApplicableOccurrence at 4, the same position as
            // in the other type classes here.
            HasPropertySetsIDAry = a.Ids(5);
        }
    }

    public class IfcRelAssociatesMaterial : IfcBaseData
    {
        public int[] RelatedObjectIDAry;
        public int RelatingMaterialID;

        public IfcRelAssociatesMaterial(int id, List<byte> data) : base(id, IfcType.IfcRelAssociatesMaterial)
        {
            IfcAttributes a = new IfcAttributes(data);
            RelatedObjectIDAry = a.Ids(4);
            // The material at index 5 can be an IfcMaterial, an IfcMaterialLayerSetUsage or an
            // IfcMaterialLayerSet. A usage leads to a layer set, then to its layers, then to each
            // layer's material.
            RelatingMaterialID = a.Id(5);
        }
    }

    public class IfcPropertySet : IfcBaseData
    {
        public int[] HasPropertiesIDAry;

        public IfcPropertySet(int id, List<byte> data) : base(id, IfcType.IfcPropertySet)
        {
            IfcAttributes a = new IfcAttributes(data);
            // HasProperties at index 4 comes right after the IfcRoot attributes. It lists
            // single-value or complex property ids.
            HasPropertiesIDAry = a.Ids(4);
        }
    }

    public class IfcComplexProperty : IfcBaseData
    {
        public string Name;
        public int[] HasPropertiesIDAry;

        public IfcComplexProperty(int id, List<byte> data) : base(id, IfcType.IfcComplexProperty)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(0);
            // Nested property ids are at index 3, after Description at 1 and UsageName at 2. Since
            // a nested entry can itself be complex, resolving them can recurse.
            HasPropertiesIDAry = a.Ids(3);
        }
    }

    public class IfcPropertySingleValue : IfcBaseData
    {
        public string Name;
        public string Value;

        public IfcPropertySingleValue(int id, List<byte> data) : base(id, IfcType.IfcPropertySingleValue)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(0);
            // NominalValue at index 2 is a typed value read through Text. Unit at index 3 is not
            // read.
            Value = a.Text(2);
        }
    }

    public class IfcMaterialLayerSetUsage : IfcBaseData
    {
        public int ForLayerSetID;

        public IfcMaterialLayerSetUsage(int id, List<byte> data) : base(id, IfcType.IfcMaterialLayerSetUsage)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Only ForLayerSet at index 0 is kept. Layer direction, sense and offset at 1 to 3 are
            // not read.
            ForLayerSetID = a.Id(0);
        }
    }

    public class IfcMaterialLayerSet : IfcBaseData
    {
        public int[] MaterialLayersIDAry;
        public string LayerSetName;

        public IfcMaterialLayerSet(int id, List<byte> data) : base(id, IfcType.IfcMaterialLayerSet)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Layer ids are in order, from one face of the element to the other, so the order must
            // be kept.
            MaterialLayersIDAry = a.Ids(0);
            LayerSetName = a.Text(1);
        }
    }

    public class IfcMaterialLayer : IfcBaseData
    {
        public int MaterialID;
        public double LayerThickness;

        public IfcMaterialLayer(int id, List<byte> data) : base(id, IfcType.IfcMaterialLayer)
        {
            IfcAttributes a = new IfcAttributes(data);
            MaterialID = a.Id(0);
            // Material at index 0 names an IfcMaterial, and LayerThickness is at index 1.
            // IsVentilated at index 2 is not read.
            LayerThickness = a.Num(1);
        }
    }

    public class IfcMaterial : IfcBaseData
    {
        public string Name;

        public IfcMaterial(int id, List<byte> data) : base(id, IfcType.IfcMaterial)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Name is the only attribute IfcMaterial has in IFC2x3.
            Name = a.Text(0);
        }
    }

    public class IfcDoorStyle : IfcBaseData
    {
        public string Name;
        public int[] HasPropertySets;

        public IfcDoorStyle(int id, List<byte> data) : base(id, IfcType.IfcDoorStyle)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            // HasPropertySets at index 5, as in the other type classes. OperationType and
            // ConstructionType at 8 and 9 are not read.
            HasPropertySets = a.Ids(5);
        }
    }

    public class IfcWindowStyle : IfcBaseData
    {
        public string Name;
        public int[] HasPropertySets;

        public IfcWindowStyle(int id, List<byte> data) : base(id, IfcType.IfcWindowStyle)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            // Same positions as IfcDoorStyle.
            HasPropertySets = a.Ids(5);
        }
    }

    public class IfcPlate : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;

        public IfcPlate(int id, List<byte> data) : base(id, IfcType.IfcPlate)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            // Same product layout as IfcColumn, but with no property or material lists.
            RepresentationID = a.Id(6);
        }
    }

    public class IfcMember : IfcBaseData
    {
        public string Name;
        public string ObjectType;
        public int ObjectPlacementID;
        public int RepresentationID;

        public IfcMember(int id, List<byte> data) : base(id, IfcType.IfcMember)
        {
            IfcAttributes a = new IfcAttributes(data);
            Name = a.Text(2);
            ObjectType = a.Text(4);
            ObjectPlacementID = a.Id(5);
            // Same product layout as IfcPlate.
            RepresentationID = a.Id(6);
        }
    }

    public class IfcClassificationReference : IfcBaseData
    {
        public string Name;

        public IfcClassificationReference(int id, List<byte> data) : base(id, IfcType.IfcClassificationReference)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Location at index 0 and ItemReference at 1 are skipped. Name is at index 2 and
            // ReferencedSource at 3 is not read.
            Name = a.Text(2);
        }
    }

    public class IfcRelassocicatesClassification : IfcBaseData
    {
        public int[] RelatedObjectsIDAry;
        public int RelatingClasification;

        public IfcRelassocicatesClassification(int id, List<byte> data) : base(id, IfcType.IfcRelassocicatesClassification)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Related objects are at index 4, and the classification they share is at index 5,
            // such as an IfcClassificationReference.
            RelatedObjectsIDAry = a.Ids(4);
            RelatingClasification = a.Id(5);
        }
    }

    public class IfcColumnType : IfcBaseData
    {
        public string Name;

        public IfcColumnType(int id, List<byte> data) : base(id, IfcType.IfcColumnType)
        {
            IfcAttributes a = new IfcAttributes(data);
            // Only Name at index 2 is read. Unlike IfcBeamType, HasPropertySets and Tag are not
            // kept.
            Name = a.Text(2);
        }
    }
}
