/*
 * The building model that Elements reads from an IFC file, as the CSV writer, the RC drawing and
 * the main window use it. Coordinates are millimetres relative to the storey; an outline's first
 * point carries its level. [Serializable] lets DeepCopy clone what a column reaches.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZENSARA
{
    /// <summary>座標点。Arc が 1 の点は、前後の点と結ぶ3点円弧の中間点</summary>
    [Serializable]
    public partial class Point : ifcTypeName
    {
        /// <summary>
        /// Points the beam reader stores in a beam's line have been rotated by getLocal2WorldPoint
        /// and shifted by the placement point. Points inside a SweptSolid profile stay in the
        /// shape's own local frame.
        /// </summary>
        private double _x;
        private double _y;
        private double _z;
        /// <summary>
        /// Arc marks only the point itself. Code that walks PointAry as straight segments, such as
        /// the extent scans in getIfcBeamData, takes an arc's middle point as one more vertex.
        /// </summary>
        private int _arc;
        public double X { get => _x; set => _x = value; }
        public double Y { get => _y; set => _y = value; }
        public double Z { get => _z; set => _z = value; }
        public int Arc { get => _arc; set => _arc = value; }
    }

    /// <summary>配置点（原点と軸方向）</summary>
    [Serializable]
    public partial class PointDir : Point
    {
        /// <summary>
        /// Axis and RefDirection are passed with a point to getLocal2WorldPoint to turn it out of
        /// the local frame. This point's own X, Y and Z are then added as the frame's origin, so a
        /// PointDir stands for a whole local frame.
        /// </summary>
        private Direction _axis;
        private Direction _refDirection;
        public Direction Axis { get => _axis; set => _axis = value; }
        public Direction RefDirection { get => _refDirection; set => _refDirection = value; }
    }

    /// <summary>方向ベクトル</summary>
    [Serializable]
    public partial class Direction
    {
        /// <summary>
        /// Extrusion directions are used as unit vectors: getIfcBeamData multiplies the components
        /// by the depth to get the beam's length vector. An extrusion counts as vertical only when
        /// |DirZ| is within double.Epsilon of 1, so (0,0,2) is not taken as vertical.
        /// </summary>
        private double _dirX;
        private double _dirY;
        private double _dirZ;
        public double DirX { get => _dirX; set => _dirX = value; }
        public double DirY { get => _dirY; set => _dirY = value; }
        public double DirZ { get => _dirZ; set => _dirZ = value; }
    }

    /// <summary>ポリライン</summary>
    [Serializable]
    public partial class PolyPoints : ifcTypeName
    {
        /// <summary>
        /// Outlines the beam reader builds are closed by repeating the first point as the last, so
        /// a rectangle has five entries. A beam's centre line has exactly two entries, start then
        /// end. MakeStructFaces reads only the first and last entries and skips lines with fewer
        /// than two.
        /// </summary>
        private Point[] _pointAry;
        public Point[] PointAry { get => _pointAry; set => _pointAry = value; }
    }

    /// <summary>面の集まり</summary>
    [Serializable]
    public partial class Faces
    {
        /// <summary>
        /// Each PolyPoints here is one face. getIfcBeamData scans every point of every face for the
        /// shape's extents, so point order within a face does not change that result.
        /// </summary>
        private List<PolyPoints> _polyPointsAry = new List<PolyPoints>();
        /// <summary>
        /// The list starts empty rather than null, and getIfcBeamData calls Count() on it without a
        /// null check.
        /// </summary>
        public List<PolyPoints> PolyPointsAry { get => _polyPointsAry; set => _polyPointsAry = value; }
    }

    /// <summary>境界ボックス</summary>
    [Serializable]
    public partial class BoundingBox
    {
        /// <summary>
        /// BasePoint is the box's corner in the element's local frame, and XDim, YDim and ZDim are
        /// its extents from there. getIfcBeamData drops the whole box when any coordinate of
        /// BasePoint exceeds MAX_COORD in absolute value.
        /// </summary>
        private PointDir _basePoint;
        private double _xDim;
        private double _yDim;
        private double _zDim;
        /// <summary>
        /// getIfcBeamData reads only X, Y and Z of this point; the box's rotation comes from the
        /// element placement instead.
        /// </summary>
        public PointDir BasePoint { get => _basePoint; set => _basePoint = value; }
        public double XDim { get => _xDim; set => _xDim = value; }
        public double YDim { get => _yDim; set => _yDim = value; }
        public double ZDim { get => _zDim; set => _zDim = value; }
    }

    /// <summary>押し出し形状（外形、押し出し方向と長さ）、または面の集まり</summary>
    [Serializable]
    public partial class SweptSolid : ifcName
    {
        /// <summary>
        /// This is the profile outline. For a vertically extruded beam, getIfcBeamData replaces it
        /// with a five-point section rectangle maxLength wide and Depth high. For a faceted beam it
        /// is set to null, so after reading it no longer holds the file's outline.
        /// </summary>
        private PolyPoints _cordinatesPoly;
        /// <summary>
        /// Set for shapes given as faces. When present, getIfcBeamData takes height and thickness
        /// from all the face points instead of from CordinatesPoly, and raises the beam line by the
        /// highest face Z.
        /// </summary>
        private Faces _cordinatesFaces;
        /// <summary>
        /// The profile position in the shape's local frame. The rebuilt rectangle of a vertical
        /// beam starts here, and for a plain extrusion this point is rotated into the placement and
        /// becomes the beam's start point.
        /// </summary>
        private Point _basePoint;
        private Point _centerPoint;
        private Direction _axis;
        private Direction _refDirection;
        /// <summary>
        /// Multiplied by Depth to give the extrusion vector.
        /// </summary>
        private Direction _extrudedDirection;
        /// <summary>
        /// The extrusion length, which can arrive negative. The plain-extrusion path takes its
        /// absolute value first, so -6000 along (1,0,0) becomes a 6000 mm vector along X. For faces
        /// the reader overwrites it with the depth GetFigLineFromFaces reports.
        /// </summary>
        private double _depth;
        private double _radius;
        private double _xDim;
        private double _yDim;
        /// <summary>
        /// getMark falls back to this when the first property value is null or empty, and to Name
        /// after that.
        /// </summary>
        private string _profileName;
        public PolyPoints CordinatesPoly { get => _cordinatesPoly; set => _cordinatesPoly = value; }
        public Faces CordinatesFaces { get => _cordinatesFaces; set => _cordinatesFaces = value; }
        public Point BasePoint { get => _basePoint; set => _basePoint = value; }
        public Point CenterPoint { get => _centerPoint; set => _centerPoint = value; }
        public Direction Axis { get => _axis; set => _axis = value; }
        public Direction RefDirection { get => _refDirection; set => _refDirection = value; }
        public Direction ExtrudedDirection { get => _extrudedDirection; set => _extrudedDirection = value; }
        public double Depth { get => _depth; set => _depth = value; }
        public double Radius { get => _radius; set => _radius = value; }
        public double XDim { get => _xDim; set => _xDim = value; }
        public double YDim { get => _yDim; set => _yDim = value; }
        public string ProfileName { get => _profileName; set => _profileName = value; }
    }

    /// <summary>属性値</summary>
    [Serializable]
    public partial class PropertyString : ifcName
    {
        /// <summary>
        /// getMark reads only the Value of the first entry of a Property array. An empty or null
        /// value there makes the mark fall through to the profile name.
        /// </summary>
        private string _value;
        public string Value { get => _value; set => _value = value; }
    }

    /// <summary>部材属性（同じ属性の値の並び）</summary>
    [Serializable]
    public partial class PropertyBuzai
    {
        private PropertyString[] _property;
        public PropertyString[] Property { get => _property; set => _property = value; }
    }

    /// <summary>材料構成</summary>
    [Serializable]
    public partial class MaterialSet : ifcName
    {
        /// <summary>
        /// getIfcBeamData fills this with one Material per IfcMaterialLayer, in the set's order,
        /// and adds to it without a null check, which the empty start value allows.
        /// </summary>
        private List<Material> _materialAry = new List<Material>();
        public List<Material> MaterialAry { get => _materialAry; set => _materialAry = value; }
    }

    /// <summary>材料</summary>
    [Serializable]
    public partial class Material : ifcName
    {
        /// <summary>
        /// Taken from IfcMaterialLayer.LayerThickness. A material that came without a layer gets 0,
        /// so 0 does not mean a thin layer.
        /// </summary>
        private double _thickness;
        public double Thickness { get => _thickness; set => _thickness = value; }
    }

    /// <summary>プロジェクト情報</summary>
    [Serializable]
    public partial class ProjectData : ifcName
    {
        private string _longName;
        public string LongName { get => _longName; set => _longName = value; }
    }

    /// <summary>アプリケーション情報。Type は 1 Revit、2 ArchiCAD、3 GLOOBE、4 その他</summary>
    [Serializable]
    public partial class ApplicationData : ifcName
    {
        private string _fullName;
        private string _version;
        private int _type;
        public string FullName { get => _fullName; set => _fullName = value; }
        public string Version { get => _version; set => _version = value; }
        public int Type { get => _type; set => _type = value; }
    }

    /// <summary>作成者情報</summary>
    [Serializable]
    public partial class PersonData : ifcName
    {
        private string _familyName;
        public string FamilyName { get => _familyName; set => _familyName = value; }
    }

    /// <summary>建物</summary>
    [Serializable]
    public partial class Building : ifcName
    {
        private BuildingStorey[] _buildingStoreyAry;
        /// <summary>
        /// Being an ArrayList, its elements come back as object and must be cast to their record
        /// type, as getIfcBeamData casts the entries of its own array to IfcBeam and to the
        /// material types.
        /// </summary>
        private ArrayList _objectAry;
        private int[] _objectAryIndex;
        private double[] _objectFloorLineAry;
        public BuildingStorey[] BuildingStoreyAry { get => _buildingStoreyAry; set => _buildingStoreyAry = value; }
        public ArrayList ObjectAry { get => _objectAry; set => _objectAry = value; }
        public int[] ObjectAryIndex { get => _objectAryIndex; set => _objectAryIndex = value; }
        public double[] ObjectFloorLineAry { get => _objectFloorLineAry; set => _objectFloorLineAry = value; }
    }

    /// <summary>階。FloorType は Const.GENERAL.FLRNAME の番号</summary>
    [Serializable]
    public partial class BuildingStorey : ifcName
    {
        private double _elevation;
        /// <summary>
        /// The numbers share the range of the nested Floor enum, where foundationFloor is 4.
        /// </summary>
        private int _floorType;
        private Space[] _spaceAry;
        private Footing[] _footingAry;
        private Footing[] _footingLineAry;
        private Footing[] _footingFloorAry;
        private Footing[] _footingPileAry;
        private Column[] _columnAry;
        private Beam[] _beamAry;
        private Wall[] _wallAry;
        private Parapet[] _parapetAry;
        private Wall[] _pertitionAry;
        private Slab[] _slabAry;
        private Stair[] _stairAry;
        private Covering[] _coveringAry;
        private CurtainWall[] _curtainWallAry;
        private Opening[] _beamOpeningAry;
        private Opening[] _wallOpeningAry;
        private Opening[] _slabOpeningAry;
        private Door[] _doorAry;
        private Window[] _windowAry;
        public double Elevation { get => _elevation; set => _elevation = value; }
        public int FloorType { get => _floorType; set => _floorType = value; }
        public Space[] SpaceAry { get => _spaceAry; set => _spaceAry = value; }
        public Footing[] FootingAry { get => _footingAry; set => _footingAry = value; }
        public Footing[] FootingLineAry { get => _footingLineAry; set => _footingLineAry = value; }
        public Footing[] FootingFloorAry { get => _footingFloorAry; set => _footingFloorAry = value; }
        public Footing[] FootingPileAry { get => _footingPileAry; set => _footingPileAry = value; }
        public Column[] ColumnAry { get => _columnAry; set => _columnAry = value; }
        public Beam[] BeamAry { get => _beamAry; set => _beamAry = value; }
        public Wall[] WallAry { get => _wallAry; set => _wallAry = value; }
        public Parapet[] ParapetAry { get => _parapetAry; set => _parapetAry = value; }
        public Wall[] PertitionAry { get => _pertitionAry; set => _pertitionAry = value; }
        public Slab[] SlabAry { get => _slabAry; set => _slabAry = value; }
        public Stair[] StairAry { get => _stairAry; set => _stairAry = value; }
        public Covering[] CoveringAry { get => _coveringAry; set => _coveringAry = value; }
        public CurtainWall[] CurtainWallAry { get => _curtainWallAry; set => _curtainWallAry = value; }
        public Opening[] BeamOpeningAry { get => _beamOpeningAry; set => _beamOpeningAry = value; }
        public Opening[] WallOpeningAry { get => _wallOpeningAry; set => _wallOpeningAry = value; }
        public Opening[] SlabOpeningAry { get => _slabOpeningAry; set => _slabOpeningAry = value; }
        public Door[] DoorAry { get => _doorAry; set => _doorAry = value; }
        public Window[] WindowAry { get => _windowAry; set => _windowAry = value; }
    }

    /// <summary>スペース境界：スペースを囲む部材と、各部材の SpaceConnectionCordinatesAry での接続形状の番号</summary>
    [Serializable]
    public partial class SpaceBoundary
    {
        /// <summary>
        /// Each element list is paired with the index list below it. Entry i of
        /// SlabSpaceConnectionCordinatesIndexAry picks a shape in
        /// SlabAry[i].SpaceConnectionCordinatesAry, so the two lists must be added to and removed
        /// from together to stay in step; the same holds for the covering, wall and curtain-wall
        /// pairs.
        /// </summary>
        private List<Slab> _slabAry = new List<Slab>();
        private List<int> _slabSpaceConnectionCordinatesIndexAry = new List<int>();
        private List<Covering> _coveringAry = new List<Covering>();
        private List<int> _coveringSpaceConnectionCordinatesIndexAry = new List<int>();
        private List<Wall> _wallAry = new List<Wall>();
        private List<int> _wallSpaceConnectionCordinatesIndexAry = new List<int>();
        private List<CurtainWall> _curtainWallAry = new List<CurtainWall>();
        private List<int> _curtainWallSpaceConnectionCordinatesIndexAry = new List<int>();
        private List<int> _curtainWallStructIndexAry = new List<int>();
        public List<Slab> SlabAry { get => _slabAry; set => _slabAry = value; }
        public List<int> SlabSpaceConnectionCordinatesIndexAry { get => _slabSpaceConnectionCordinatesIndexAry; set => _slabSpaceConnectionCordinatesIndexAry = value; }
        public List<Covering> CoveringAry { get => _coveringAry; set => _coveringAry = value; }
        public List<int> CoveringSpaceConnectionCordinatesIndexAry { get => _coveringSpaceConnectionCordinatesIndexAry; set => _coveringSpaceConnectionCordinatesIndexAry = value; }
        public List<Wall> WallAry { get => _wallAry; set => _wallAry = value; }
        public List<int> WallSpaceConnectionCordinatesIndexAry { get => _wallSpaceConnectionCordinatesIndexAry; set => _wallSpaceConnectionCordinatesIndexAry = value; }
        public List<CurtainWall> CurtainWallAry { get => _curtainWallAry; set => _curtainWallAry = value; }
        public List<int> CurtainWallSpaceConnectionCordinatesIndexAry { get => _curtainWallSpaceConnectionCordinatesIndexAry; set => _curtainWallSpaceConnectionCordinatesIndexAry = value; }
        public List<int> CurtainWallStructIndexAry { get => _curtainWallStructIndexAry; set => _curtainWallStructIndexAry = value; }
    }

    /// <summary>スペース（部屋）</summary>
    [Serializable]
    public partial class Space : ifcCordinates
    {
        private SpaceBoundary _spaceBoundary;
        private int _seqNo;
        private double _ceilingHeight;
        private int _inOutCode;
        private PropertyString[] _property;
        public SpaceBoundary SpaceBoundary { get => _spaceBoundary; set => _spaceBoundary = value; }
        public int SeqNo { get => _seqNo; set => _seqNo = value; }
        public double CeilingHeight { get => _ceilingHeight; set => _ceilingHeight = value; }
        public int InOutCode { get => _inOutCode; set => _inOutCode = value; }
        public PropertyString[] Property { get => _property; set => _property = value; }
    }

    /// <summary>基礎（独立、布、基礎床、杭）</summary>
    [Serializable]
    public partial class Footing : ifcCordinates
    {
        private PropertyString[] _property;
        private double _angle;
        private double _dimUnderLevel;
        private double _dimX;
        private double _dimY;
        private double _taperHeight;
        private int _shapeType;
        public PropertyString[] Property { get => _property; set => _property = value; }
        public double Angle { get => _angle; set => _angle = value; }
        public double DimUnderLevel { get => _dimUnderLevel; set => _dimUnderLevel = value; }
        public double DimX { get => _dimX; set => _dimX = value; }
        public double DimY { get => _dimY; set => _dimY = value; }
        public double TaperHeight { get => _taperHeight; set => _taperHeight = value; }
        public int ShapeType { get => _shapeType; set => _shapeType = value; }
    }

    /// <summary>柱</summary>
    [Serializable]
    public partial class Column : ifcCordinates
    {
        private PropertyString[] _property;
        private int _buiCode;
        private double _angle;
        private double _dimX;
        private double _dimY;
        public PropertyString[] Property { get => _property; set => _property = value; }
        public int BuiCode { get => _buiCode; set => _buiCode = value; }
        public double Angle { get => _angle; set => _angle = value; }
        public double DimX { get => _dimX; set => _dimX = value; }
        public double DimY { get => _dimY; set => _dimY = value; }
    }

    /// <summary>梁</summary>
    [Serializable]
    public partial class Beam : ifcCordinates
    {
        /// <summary>
        /// getIfcBeamData sets this to the vertical spread of the profile or face points, so a
        /// section rectangle running from Z 0 to 600 gives 600.
        /// </summary>
        private double _height;
        /// <summary>
        /// This is the X spread of the same points, or the Y spread when the X spread is under
        /// 0.0001. For faces the narrower plan spread is put into X first, so a 6000 by 300 plan
        /// spread gives 300.
        /// </summary>
        private double _thick;
        /// <summary>
        /// Starts empty rather than null, so callers can add to it straight away.
        /// </summary>
        private List<Opening> _openingAry = new List<Opening>();
        /// <summary>
        /// getIfcBeamData adds one entry for each material reference of the beam that is a layer
        /// set or a single material.
        /// </summary>
        private List<MaterialSet> _materialSetAry = new List<MaterialSet>();
        /// <summary>
        /// getBeamMark takes Property[0].Value, so the order in which GetPropertyAryBeam fills this
        /// array decides the mark. getBeamType then tests the upper-cased mark for FG, FB, G and B
        /// in that order, so GB1 counts as 大梁 and 2FB3 as 基礎小梁.
        /// </summary>
        private PropertyString[] _property;
        public double Height { get => _height; set => _height = value; }
        public double Thick { get => _thick; set => _thick = value; }
        public List<Opening> OpeningAry { get => _openingAry; set => _openingAry = value; }
        public List<MaterialSet> MaterialSetAry { get => _materialSetAry; set => _materialSetAry = value; }
        public PropertyString[] Property { get => _property; set => _property = value; }
    }

    /// <summary>壁、間仕切</summary>
    [Serializable]
    public partial class Wall : ifcCordinates
    {
        private double _height;
        private double _thick;
        private List<Opening> _openingAry = new List<Opening>();
        private List<Door> _doorAry = new List<Door>();
        private List<Window> _windowAry = new List<Window>();
        /// <summary>
        /// SpaceBoundary stores positions in this list, so entries must not be reordered or removed
        /// while a boundary points into it.
        /// </summary>
        private List<SweptSolid> _spaceConnectionCordinatesAry = new List<SweptSolid>();
        private PropertyString[] _property;
        private PropertyString[] _propertyBui;
        private PropertyBuzai[] _propertyBuzai;
        private List<MaterialSet> _materialSetAry = new List<MaterialSet>();
        private string _classification;
        private List<Space> _parentSpaceAry = new List<Space>();
        public double Height { get => _height; set => _height = value; }
        public double Thick { get => _thick; set => _thick = value; }
        public List<Opening> OpeningAry { get => _openingAry; set => _openingAry = value; }
        public List<Door> DoorAry { get => _doorAry; set => _doorAry = value; }
        public List<Window> WindowAry { get => _windowAry; set => _windowAry = value; }
        public List<SweptSolid> SpaceConnectionCordinatesAry { get => _spaceConnectionCordinatesAry; set => _spaceConnectionCordinatesAry = value; }
        public PropertyString[] Property { get => _property; set => _property = value; }
        public PropertyString[] PropertyBui { get => _propertyBui; set => _propertyBui = value; }
        public PropertyBuzai[] PropertyBuzai { get => _propertyBuzai; set => _propertyBuzai = value; }
        public List<MaterialSet> MaterialSetAry { get => _materialSetAry; set => _materialSetAry = value; }
        public string Classification { get => _classification; set => _classification = value; }
        public List<Space> ParentSpaceAry { get => _parentSpaceAry; set => _parentSpaceAry = value; }
    }

    /// <summary>パラペット</summary>
    [Serializable]
    public partial class Parapet : ifcCordinates
    {
        private PropertyString[] _property;
        private double _height;
        private double _thick;
        public PropertyString[] Property { get => _property; set => _property = value; }
        public double Height { get => _height; set => _height = value; }
        public double Thick { get => _thick; set => _thick = value; }
    }

    /// <summary>床スラブ</summary>
    [Serializable]
    public partial class Slab : ifcCordinates
    {
        /// <summary>
        /// getSlabType compares this with ".BASESLAB." exactly, dots and upper case included. null,
        /// BASESLAB without dots, or any other value gives 床.
        /// </summary>
        private string _predefinedType;
        private List<Opening> _openingAry = new List<Opening>();
        /// <summary>
        /// Positions in this list are held by SpaceBoundary's slab index list, so its order has to
        /// stay fixed once boundaries refer to it.
        /// </summary>
        private List<SweptSolid> _spaceConnectionCordinatesAry = new List<SweptSolid>();
        private PropertyString[] _property;
        public string PredefinedType { get => _predefinedType; set => _predefinedType = value; }
        public List<Opening> OpeningAry { get => _openingAry; set => _openingAry = value; }
        public List<SweptSolid> SpaceConnectionCordinatesAry { get => _spaceConnectionCordinatesAry; set => _spaceConnectionCordinatesAry = value; }
        public PropertyString[] Property { get => _property; set => _property = value; }
    }

    /// <summary>階段</summary>
    [Serializable]
    public partial class Stair : ifcCordinates
    {
        private PropertyString[] _property;
        public PropertyString[] Property { get => _property; set => _property = value; }
    }

    /// <summary>仕上（天井、床、巾木、壁の仕上）</summary>
    [Serializable]
    public partial class Covering : ifcCordinates
    {
        private string _objectType;
        private string _predefinedType;
        /// <summary>
        /// As with slabs, SpaceBoundary refers to entries here by position.
        /// </summary>
        private List<SweptSolid> _spaceConnectionCordinatesAry = new List<SweptSolid>();
        private PropertyString[] _propertyBui;
        private double _btmFaceUpper;
        private double _btmFaceLower;
        public string ObjectType { get => _objectType; set => _objectType = value; }
        public string PredefinedType { get => _predefinedType; set => _predefinedType = value; }
        public List<SweptSolid> SpaceConnectionCordinatesAry { get => _spaceConnectionCordinatesAry; set => _spaceConnectionCordinatesAry = value; }
        public PropertyString[] PropertyBui { get => _propertyBui; set => _propertyBui = value; }
        public double BtmFaceUpper { get => _btmFaceUpper; set => _btmFaceUpper = value; }
        public double BtmFaceLower { get => _btmFaceLower; set => _btmFaceLower = value; }
    }

    /// <summary>カーテンウォール</summary>
    [Serializable]
    public partial class CurtainWall : ifcCordinates
    {
        /// <summary>
        /// MakeStructFaces reads each plate's CordinatesPoly and Height. Plates whose outline has
        /// fewer than two points are left out of the faces.
        /// </summary>
        private List<Plate> _plateAry = new List<Plate>();
        private List<Member> _memberAry = new List<Member>();
        /// <summary>
        /// MakeStructFaces rebuilds this from scratch. A part whose end points both lie within 10
        /// mm of an existing face line joins that face, and parts shorter than 0.1 mm are skipped.
        /// For example, plates (0,0)-(1000,0) and (1000,0)-(2000,0), both at Z 0 and 3000 high,
        /// give one face from (0,0) to (2000,0) at Z 0.
        /// </summary>
        private List<PolyPoints> _structFaceAry = new List<PolyPoints>();
        /// <summary>
        /// Entry i is the height of StructFaceAry[i]. It runs from the lowest part bottom, a part's
        /// first point Z, to the highest part top, first point Z plus Height. MakeStructFaces
        /// clears and adds to both lists together, so after it returns they have equal length.
        /// </summary>
        private List<double> _structHeightAry = new List<double>();
        /// <summary>
        /// As with walls and slabs, SpaceBoundary's curtain-wall index list points into this list
        /// by position.
        /// </summary>
        private List<SweptSolid> _spaceConnectionCordinatesAry = new List<SweptSolid>();
        private string _classification;
        private PropertyString[] _property;
        public List<Plate> PlateAry { get => _plateAry; set => _plateAry = value; }
        public List<Member> MemberAry { get => _memberAry; set => _memberAry = value; }
        public List<PolyPoints> StructFaceAry { get => _structFaceAry; set => _structFaceAry = value; }
        public List<double> StructHeightAry { get => _structHeightAry; set => _structHeightAry = value; }
        public List<SweptSolid> SpaceConnectionCordinatesAry { get => _spaceConnectionCordinatesAry; set => _spaceConnectionCordinatesAry = value; }
        public string Classification { get => _classification; set => _classification = value; }
        public PropertyString[] Property { get => _property; set => _property = value; }
    }

    /// <summary>カーテンウォールのパネル</summary>
    [Serializable]
    public partial class Plate : ifcCordinates
    {
        private PointDir _pointDir;
        private double _thick;
        /// <summary>
        /// MakeStructFaces takes a plate's top as the Z of its first outline point plus this
        /// height.
        /// </summary>
        private double _height;
        public PointDir PointDir { get => _pointDir; set => _pointDir = value; }
        public double Thick { get => _thick; set => _thick = value; }
        public double Height { get => _height; set => _height = value; }
    }

    /// <summary>カーテンウォールの方立・無目</summary>
    [Serializable]
    public partial class Member : ifcCordinates
    {
        private PointDir _pointDir;
        private double _thick;
        /// <summary>
        /// MakeStructFaces uses a member's height in the same way as a plate's: the top is the
        /// first outline point's Z plus this value.
        /// </summary>
        private double _height;
        public PointDir PointDir { get => _pointDir; set => _pointDir = value; }
        public double Thick { get => _thick; set => _thick = value; }
        public double Height { get => _height; set => _height = value; }
    }

    /// <summary>開口</summary>
    [Serializable]
    public partial class Opening : ifcCordinates
    {
        private double _width;
        private double _height;
        private int _openingPosition;
        public double Width { get => _width; set => _width = value; }
        public double Height { get => _height; set => _height = value; }
        public int OpeningPosition { get => _openingPosition; set => _openingPosition = value; }
    }

    /// <summary>ドア</summary>
    [Serializable]
    public partial class Door : ifcCordinates
    {
        private PropertyString[] _propertyOpening;
        private PropertyBuzai[] _propertyBuzai;
        private double _width;
        private double _height;
        private double _overallWidth;
        private double _overallHeight;
        private int _openingPosition;
        private string _classification;
        public PropertyString[] PropertyOpening { get => _propertyOpening; set => _propertyOpening = value; }
        public PropertyBuzai[] PropertyBuzai { get => _propertyBuzai; set => _propertyBuzai = value; }
        public double Width { get => _width; set => _width = value; }
        public double Height { get => _height; set => _height = value; }
        public double OverallWidth { get => _overallWidth; set => _overallWidth = value; }
        public double OverallHeight { get => _overallHeight; set => _overallHeight = value; }
        public int OpeningPosition { get => _openingPosition; set => _openingPosition = value; }
        public string Classification { get => _classification; set => _classification = value; }
    }

    /// <summary>窓</summary>
    [Serializable]
    public partial class Window : ifcCordinates
    {
        private PropertyString[] _propertyOpening;
        private PropertyBuzai[] _propertyBuzai;
        private double _width;
        private double _height;
        private double _overallWidth;
        private double _overallHeight;
        private int _openingPosition;
        private string _classification;
        public PropertyString[] PropertyOpening { get => _propertyOpening; set => _propertyOpening = value; }
        public PropertyBuzai[] PropertyBuzai { get => _propertyBuzai; set => _propertyBuzai = value; }
        public double Width { get => _width; set => _width = value; }
        public double Height { get => _height; set => _height = value; }
        public double OverallWidth { get => _overallWidth; set => _overallWidth = value; }
        public double OverallHeight { get => _overallHeight; set => _overallHeight = value; }
        public int OpeningPosition { get => _openingPosition; set => _openingPosition = value; }
        public string Classification { get => _classification; set => _classification = value; }
    }

    /// <summary>通り芯</summary>
    [Serializable]
    public partial class Grid : ifcName
    {
        private GridAxis[] _gridAxisAry;
        public GridAxis[] GridAxisAry { get => _gridAxisAry; set => _gridAxisAry = value; }
    }

    /// <summary>通り芯の軸</summary>
    [Serializable]
    public partial class GridAxis : ifcCordinates
    {
    }

    /// <summary>IFC読込設定：基礎、パラペットを名前で見分ける文字列と、スペース境界を IfcRelSpaceBoundary から読むか（1）</summary>
    [Serializable]
    public partial class ReadIfcDataSetting
    {
        private string _judgeStringFootingLine;
        private string _judgeStringFootingFloor;
        private string _judgeStringFootingPile;
        private string _judgeStringParapet;
        private int _userRelationData;
        public string JudgeStringFootingLine { get => _judgeStringFootingLine; set => _judgeStringFootingLine = value; }
        public string JudgeStringFootingFloor { get => _judgeStringFootingFloor; set => _judgeStringFootingFloor = value; }
        public string JudgeStringFootingPile { get => _judgeStringFootingPile; set => _judgeStringFootingPile = value; }
        public string JudgeStringParapet { get => _judgeStringParapet; set => _judgeStringParapet = value; }
        public int UserRelationData { get => _userRelationData; set => _userRelationData = value; }
    }
}
