/*
 * Defines a serializable chain of base data classes, each adding to its parent: an ID, then a type
 * name, then a name, then coordinate holders for an outline, an extruded solid, a centre point, a
 * base point and a bounding box. Every property is a plain field wrapper that starts null.
 */
using System;

namespace ZENSARA
{
    /// <summary>
    /// データの親クラス
    /// IDを持つ
    /// </summary>
    [Serializable]
    public abstract class ifcID
    {
        /// <summary>
        /// [Serializable] on each level lets BinaryFormatter clone these objects in DeepCopy; a
        /// subclass without it cannot be serialized.
        /// </summary>
        private string _id;
        public string ID { get => _id; set => _id = value; }
    }

    /// <summary>
    /// データの親クラス
    /// ID,IfcTypeNameを持つ
    /// </summary>
    [Serializable]
    public abstract class ifcTypeName: ifcID
    {
        private String _ifcTypeName;
        public string IfcTypeName { get => _ifcTypeName; set => _ifcTypeName = value; }
    }

    /// <summary>
    /// データの親クラス
    /// ID,IfcTypeName,Nameを持つ
    /// </summary>
    [Serializable]
    public abstract class ifcName : ifcTypeName
    {
        private string _name;
        public string Name { get => _name; set => _name = value; }
    }

    /// <summary>
    /// 座標を保持するデータ
    /// 押し出し
    /// ポリライン
    /// マトリクス
    /// 上記を保持する可能性がある
    /// </summary>
    [Serializable]
    public class ifcCordinates : ifcName
    {
        private PolyPoints _cordinatesPoly; //コーディネート情報（Polyline）
        private SweptSolid _sweptSolid;  //コーディネート情報（SweptSolid）
        private ZENSARA.Point _centerPoint; //中心点
        private ZENSARA.PointDir _basePoint; //マトリクス基点
        private ZENSARA.BoundingBox _boundingBox;
        public PolyPoints CordinatesPoly { get => _cordinatesPoly; set => _cordinatesPoly = value; }
        public SweptSolid SweptSolid { get => _sweptSolid; set => _sweptSolid = value; }
        public Point CenterPoint { get => _centerPoint; set => _centerPoint = value; }
        public PointDir BasePoint { get => _basePoint; set => _basePoint = value; }
        public BoundingBox BoundingBox { get => _boundingBox; set => _boundingBox = value; }
    }
}
