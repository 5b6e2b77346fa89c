namespace GARDEMEX
{
    /// <summary>
    /// 伏図作成の定数: the layers, tags and element types of the RC drawing, the tolerances of the
    /// grid and point searches, and the BIM.ini entry of the grid distance.
    /// </summary>
    public static class Config
    {
        // 画層: 通り芯 (grid axes), 交点 (their intersections), 部材 (the members of every storey).
        public const string LaTongarisin = "通り芯";
        public const string LaKouten = "交点";
        public const string LaBuzai = "部材";

        // タグ: grid axes and intersection points; a member's tag is its member code from the CSV
        // (21 column, 31 to 34 beams, 51 wall).
        public const int Tag_Grid = 1;
        public const int Tag_GridPoint = 2;

        // 要素タイプ, as the CAD control numbers them (Const.CB.TYPE).
        public const short Elem_Line = 2;
        public const short Elem_Arc = 4;

        // ユーザーエリアの存在フラグ
        public const short ON_ELEMENT = 1;

        // 平行とみなす角度差 (degrees), the distance at which the grid search stops, and the distance
        // within which two points are one.
        public const double isKaku = 1.0;
        public const double L_NEAR_DIST = 20.0;
        public const double WITHIN_LIMIT = 10.0;

        // BIM.ini: [CAD] GRID_DIST=the farthest a member may lie from its grid axis (default 300).
        public const string CADSection = "CAD";
        public const string GRID_DIST = "GRID_DIST";
    }

    /// <summary>線色 (AutoCAD colour index)</summary>
    public enum ACADColor : short
    {
        Cyan = 4,
    }
}
