using System.Collections.Generic;

namespace JALTATOR
{
    /// <summary>
    /// ST-Bridge の読込データ: the stories, nodes, axes and steel shapes that Sections reads, and the
    /// sections and members the readers (stbColumn, stbBeam) add; one model at a time.
    /// </summary>
    public class stbLoadData
    {
        public static List<stbStoryData> _stbStoryData = new List<stbStoryData>();
        public static List<stbNodesData> _stbNodesData = new List<stbNodesData>();
        public static List<stbAxisData> _stbAxisData = new List<stbAxisData>();
        public static List<stbSteelData> _stbSteelData = new List<stbSteelData>();
        public static List<stbColumnData> _stbColumnData = new List<stbColumnData>();
        public static List<stbColumnObject> _stbColumnObject = new List<stbColumnObject>();
        public static List<stbBeamData> _stbBeamData = new List<stbBeamData>();
        public static List<stbBeamObject> _stbBeamObject = new List<stbBeamObject>();

        /// <summary>読込データをクリアする</summary>
        internal static void Clear()
        {
            _stbStoryData.Clear();
            _stbNodesData.Clear();
            _stbAxisData.Clear();
            _stbSteelData.Clear();
            _stbColumnData.Clear();
            _stbColumnObject.Clear();
            _stbBeamData.Clear();
            _stbBeamObject.Clear();
        }

        private static string[] blanks(int count)
        {
            var values = new string[count];
            for (int i = 0; i < count; i++) values[i] = "";
            return values;
        }

        /// <summary>階: kind is the index of its name in Const.GENERAL.FLRNAME.</summary>
        public class stbStoryData
        {
            public int storyID;
            public string storyName = "";
            public double storyFL;
            public double storyHeight;
            public int storyKind;
            public int storyDispCode;
        }

        /// <summary>節点: the floor is the ID of the story whose node list holds it.</summary>
        public class stbNodesData
        {
            public int _nodeID;
            public double _nodeX;
            public double _nodeY;
            public double _nodeZ;
            public int _nodeFloor;
        }

        /// <summary>
        /// 通り芯: kind 1 an X axis (the line along Y at x = its distance), 2 a Y axis; numbered in
        /// each kind by distance, with the distance to the next axis of the kind (0 for the last).
        /// </summary>
        public class stbAxisData
        {
            public int _xyKubun;
            public int _axisNo;
            public string _id = "";
            public string _name = "";
            public double _nextDist;
            public double _startX;
            public double _startY;
            public double _endX;
            public double _endY;
        }

        /// <summary>鋼材形状: [1] name, [4] height A, [5] width B.</summary>
        public class stbSteelData
        {
            public string[] _data;
            public void Init() { _data = blanks(6); }
        }

        /// <summary>柱断面: [0] name, [1] Fc, [2] shape, [3] DX, [4] DY, [5..52] the IFC column properties 2 to 49.</summary>
        public class stbColumnData
        {
            public int _columnID;
            public int _secNo;
            public int _partKind;
            public string _floor = "";
            public string _columnAttr = "";
            public string[] _data;
            public void Init() { _data = blanks(57); }
        }

        /// <summary>柱部材: [1..32] the fields of the IFC column row after the building code, [45] the ID.</summary>
        public class stbColumnObject
        {
            public string[] _Object;
            public string _Name = "";
            public string _Group = "";
            public string _Floor = "";
            public void Init() { _Object = blanks(46); }
        }

        /// <summary>梁断面: [0] name, [1] Fc, [2] shape, [3..8] width and depth at start, centre, end, [9..82] the IFC beam properties 2 to 75.</summary>
        public class stbBeamData
        {
            public int _beamID;
            public int _secNo;
            public int _partKind;
            public string _floor = "";
            public string _beamAttr = "";
            public string[] _data;
            public void Init() { _data = blanks(87); }
        }

        /// <summary>梁部材: [1..43] the fields of the IFC beam row after the building code, [56] the ID.</summary>
        public class stbBeamObject
        {
            public string[] _Object;
            public string _Name = "";
            public string _Group = "";
            public string _Floor = "";
            public void Init() { _Object = blanks(57); }
        }

        /// <summary>
        /// CSV出力設定: the five 下除外 modes (大梁, 基礎梁, スラブ, 基礎スラブ, 布基礎; 1 on) that the
        /// CSV's option row carries.
        /// </summary>
        public class OutputStbDataSetting
        {
            public int BeamUnderFloorMode;
            public int FootingBeamUnderFloorMode;
            public int SlabUnderFloorMode;
            public int FootingSlabUnderFloorMode;
            public int FootingUnderFloorMode;
        }
    }
}
