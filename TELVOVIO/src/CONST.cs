/*
 * Groups constants used across the program into nested static classes: general numeric values and
 * floor names, the INI file and section names that the settings window maps onto its grids, and
 * several short-based enums.
 */
namespace TELVOVIO
{
    class Const
    {
        //汎用的に使用かつ変更されないとみなせる値
        public static class GENERAL
        {
            public const double PAI = 3.14159265;  /*   円周率                  */
            public const double EPSILON = 0.00001; /*  ゼロとみなす値            */

            public static readonly string[] FLRNAME = { "", "地下階", "地上階", "塔屋", "基礎", "屋上", "中間階" };
        }

        //INI関連
        public static class INI
        {
            /// <summary>
            /// Each value matches an index into FNAM; for example, COMMON = 3 selects FNAM[3].
            /// </summary>
            public enum TYPE : short
            {
                ARCHI = 0,
                GLOOBE = 1,
                REVIT = 2,
                COMMON = 3,
                BIM = 4
            }

            /// <summary>
            /// Indexed by the ifcOutSoft selection in A001_010_Ini. Each name is appended directly
            /// to the INI folder path.
            /// </summary>
            public static readonly string[] FNAM = { "ARCHICADPROPERTY.ini", "GLOOBEPROPERTY.ini", "REVITPROPERTY.ini", "COMMONPROPERTY.ini", "BIM.ini" };
            /// <summary>
            /// These are the section names read from and written to each INI file. Their order must
            /// match the grid array in A001_010_Ini, because one counter indexes both.
            /// </summary>
            public static readonly string[] SEC = { "独立基礎", "布基礎", "柱", "梁", "床", "壁", "階段", "パラペット", "杭", "部屋情報", "部位情報", "部材仕様", "間仕切", "建具・開口" };
        }

        //コンスタラクション用
        public static class CB
        {
            /// <summary>
            /// Members after POINT = 1 count up by one, so LINE is 2 and META is 20.
            /// </summary>
            public enum TYPE : short
            {
                POINT = 1,
                LINE,
                CIRCLE,
                ARC,
                POLY,
                FCIRCLE,
                FARC,
                BEZIE,
                DIM,
                TEXT,
                TEXTSTRING,
                DIMSTR,
                PART,
                PARTDEF,
                BMP,
                HATCH,
                GROUP,
                PAINT,
                SPLINE,
                META
            }

            public enum LAY : short
            {
                BASELINE = 0,
                POINT,
                SPART
            }

            public enum MASK : short
            {
                ELM = 1,
                LAY
            }

            /// <summary>
            /// Each value is a distinct power of two.
            /// </summary>
            public enum UAREA : short
            {
                UAINT = 2,
                UALNG = 4,
                UADBL = 8
            }
        }

        //IFC用
        public static class SP
        {
            /// <summary>
            /// Values count up from FOOTING = 1 to PILE = 18.
            /// </summary>
            public enum TYPE : short
            {
                FOOTING = 1,
                FOOTINGLINE,
                COLUMN,
                BEAM,
                WALL,
                SLAB,
                SLABOP,
                SPACE,
                BSLINE,
                WINDOW,
                DOOR,
                PARA,
                SPLIT,
                STAIR,
                FTFLOOR,
                WOPEN,
                BOPEN,
                PILE
            }

            /// <summary>
            /// Some members share a value (FOOTING and SLABOP are 11, SPLIT and STAIR are 3, SPACE
            /// and FTFLOOR are 1), so casting such a number back to COLOR gives only one of those
            /// names.
            /// </summary>
            public enum COLOR : short
            {
                BASELINE = 8,
                FOOTING = 11,
                COLUMN = 9,
                BEAM = 10,
                WALL = 4,
                SLAB = 6,
                SLABOP = 11,
                SPACE = 1,
                WINDOW = 13,
                DOOR = 12,
                PARA = 14,
                SPLIT = 3,
                STAIR = 3,
                FTFLOOR = 1,
                WOPEN = 16,
                BOPEN = 15,
                PILE = 17
            }
        }
    }
}
