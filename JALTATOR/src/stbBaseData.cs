namespace JALTATOR
{
    /// <summary>
    /// 部材種別（梁）: the codes the beam rows of the CSV write, as on the IFC side.
    /// </summary>
    public enum MEMBER_TYPE
    {
        M_FOUNDATIONGIRDER = 31,
        M_FOUNDATIONBEAM = 32,
        M_GIRDER = 33,
        M_BEAM = 34,
    }

    /// <summary>
    /// 断面形状（梁）: the shape flag of the beam section rows (0 normal, 1 taper, 2 haunch).
    /// </summary>
    public enum SECTION_TYPE
    {
        ST_RETANGLE = 0,
        ST_TAPER = 1,
        ST_HAUNCH = 2,
    }

    /// <summary>
    /// 線種: a member drawn as a straight line.
    /// </summary>
    public enum LINE_TYPE
    {
        LN_LINE = 0,
    }

    /// <summary>
    /// 部材種別（柱）: the part codes the column rows of the CSV write (柱 21, 間柱 22).
    /// </summary>
    public enum enumPartKind
    {
        Column = 21,
        Post = 22,
    }

    /// <summary>
    /// ST-Bridge の部材読込の基底クラス: the readers share the data of stbLoadData.
    /// </summary>
    abstract class stbBaseData
    {
    }
}
