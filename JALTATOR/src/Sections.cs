using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace JALTATOR
{
    /// <summary>
    /// ST-Bridge データ: one ST-Bridge file read into stbLoadData (its stories, nodes and steel
    /// shapes, then the columns and beams of stbColumn and stbBeam), and written as the CSV file.
    /// </summary>
    public class Sections
    {
        // StbStory@kind by the index of its floor type in Const.GENERAL.FLRNAME ("" for 基礎, which
        // ST-Bridge does not name).
        private static readonly string[] STORY_KIND = { "", "BASEMENT", "GENERAL", "PENTHOUSE", "", "ROOF", "DEPENDENCE" };

        private const string BUILDING_CODE = "1";

        // How far an axis line reaches past the outermost nodes on it.
        private const double AXIS_OVERHANG = 1000;

        /// <summary>ST_BRIDGE@version</summary>
        public string Version { get; private set; }

        /// <summary>StbCommon@app_name ("" when absent)</summary>
        public string ApplicationName { get; private set; }

        /// <summary>階（階高の昇順）</summary>
        public List<stbLoadData.stbStoryData> StoryDataAry
        {
            get { return stbLoadData._stbStoryData; }
        }

        public Sections()
        {
            Version = "";
            ApplicationName = "";
        }

        /// <summary>
        /// ST-Bridge ファイルを読み込む; false when the file is not ST-Bridge XML.
        /// </summary>
        public bool LoadStbFile(string stbFilePath)
        {
            try
            {
                XElement root = XDocument.Load(stbFilePath).Element("ST_BRIDGE");
                if (root == null)
                {
                    return false;
                }
                stbLoadData.Clear();
                Version = stbCommonFunc.GetXMLAttribute(root, "version");
                XElement common = root.Element("StbCommon");
                ApplicationName = common == null ? "" : stbCommonFunc.GetXMLAttribute(common, "app_name");

                IEnumerable<XElement> model = root.Elements("StbModel");
                readStories(model.Elements("StbStories").Elements("StbStory"));
                readNodes(model.Elements("StbStories").Elements("StbStory"), model.Elements("StbNodes").Elements("StbNode"));
                readAxes(model.Elements("StbAxes"));
                foreach (XElement steel in model.Elements("StbSections").Elements("StbSecSteel").Elements())
                {
                    var data = new stbLoadData.stbSteelData();
                    data.Init();
                    data._data[1] = stbCommonFunc.GetXMLAttribute(steel, "name");
                    // A pipe gives its diameter for both.
                    data._data[4] = steel.Attribute("A") != null ? stbCommonFunc.GetXMLAttribute(steel, "A") : stbCommonFunc.GetXMLAttribute(steel, "D");
                    data._data[5] = steel.Attribute("B") != null ? stbCommonFunc.GetXMLAttribute(steel, "B") : stbCommonFunc.GetXMLAttribute(steel, "D");
                    stbLoadData._stbSteelData.Add(data);
                }

                new stbColumn().getStbColumn(stbFilePath);
                return new stbBeam().getStbBeam(stbFilePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        // Stories in ascending level; a story's height runs to the next one (0 for the top), and
        // the display code numbers them from 1.
        private static void readStories(IEnumerable<XElement> stories)
        {
            foreach (XElement story in stories)
            {
                var data = new stbLoadData.stbStoryData();
                int.TryParse(stbCommonFunc.GetXMLAttribute(story, "id"), out data.storyID);
                data.storyName = stbCommonFunc.GetXMLAttribute(story, "name");
                data.storyFL = toDouble(stbCommonFunc.GetXMLAttribute(story, "height"));
                data.storyKind = Math.Max(0, Array.IndexOf(STORY_KIND, stbCommonFunc.GetXMLAttribute(story, "kind")));
                stbLoadData._stbStoryData.Add(data);
            }
            stbLoadData._stbStoryData.Sort((a, b) => a.storyFL.CompareTo(b.storyFL));
            for (int i = 0; i < stbLoadData._stbStoryData.Count; i++)
            {
                stbLoadData.stbStoryData data = stbLoadData._stbStoryData[i];
                data.storyHeight = i + 1 < stbLoadData._stbStoryData.Count ? stbLoadData._stbStoryData[i + 1].storyFL - data.storyFL : 0;
                data.storyDispCode = i + 1;
            }
        }

        // A node's floor is the story whose node list holds it.
        private static void readNodes(IEnumerable<XElement> stories, IEnumerable<XElement> nodes)
        {
            var nodeFloor = new Dictionary<string, int>();
            foreach (XElement story in stories)
            {
                int storyID;
                int.TryParse(stbCommonFunc.GetXMLAttribute(story, "id"), out storyID);
                foreach (XElement nodeId in story.Elements("StbNodeid_List").Elements("StbNodeid"))
                {
                    nodeFloor[stbCommonFunc.GetXMLAttribute(nodeId, "id")] = storyID;
                }
            }
            foreach (XElement node in nodes)
            {
                var data = new stbLoadData.stbNodesData();
                string id = stbCommonFunc.GetXMLAttribute(node, "id");
                int.TryParse(id, out data._nodeID);
                data._nodeX = toDouble(stbCommonFunc.GetXMLAttribute(node, "x"));
                data._nodeY = toDouble(stbCommonFunc.GetXMLAttribute(node, "y"));
                data._nodeZ = toDouble(stbCommonFunc.GetXMLAttribute(node, "z"));
                nodeFloor.TryGetValue(id, out data._nodeFloor);
                stbLoadData._stbNodesData.Add(data);
            }
        }

        // Axes of each kind in the order of their distance; a line reaches AXIS_OVERHANG past the
        // nodes the axis lists (every node when it lists none).
        private static void readAxes(IEnumerable<XElement> axes)
        {
            for (int xyKubun = 1; xyKubun <= 2; xyKubun++)
            {
                List<XElement> kind = axes.Elements(xyKubun == 1 ? "StbX_Axis" : "StbY_Axis").OrderBy(a => toDouble(stbCommonFunc.GetXMLAttribute(a, "distance"))).ToList();
                for (int i = 0; i < kind.Count; i++)
                {
                    double distance = toDouble(stbCommonFunc.GetXMLAttribute(kind[i], "distance"));
                    var nodeIds = new HashSet<string>(kind[i].Elements("StbNodeid_List").Elements("StbNodeid").Select(n => stbCommonFunc.GetXMLAttribute(n, "id")));
                    List<stbLoadData.stbNodesData> nodes = stbLoadData._stbNodesData.Where(n => nodeIds.Contains(n._nodeID.ToString())).ToList();
                    List<double> along = (nodes.Count > 0 ? nodes : stbLoadData._stbNodesData).Select(n => xyKubun == 1 ? n._nodeY : n._nodeX).DefaultIfEmpty(0).ToList();
                    var data = new stbLoadData.stbAxisData();
                    data._xyKubun = xyKubun;
                    data._axisNo = i + 1;
                    data._id = stbCommonFunc.GetXMLAttribute(kind[i], "id");
                    data._name = stbCommonFunc.GetXMLAttribute(kind[i], "name");
                    data._nextDist = i + 1 < kind.Count ? toDouble(stbCommonFunc.GetXMLAttribute(kind[i + 1], "distance")) - distance : 0;
                    double from = along.Min() - AXIS_OVERHANG, to = along.Max() + AXIS_OVERHANG;
                    data._startX = xyKubun == 1 ? distance : from;
                    data._startY = xyKubun == 1 ? from : distance;
                    data._endX = xyKubun == 1 ? distance : to;
                    data._endY = xyKubun == 1 ? to : distance;
                    stbLoadData._stbAxisData.Add(data);
                }
            }
        }

        private static double toDouble(string value)
        {
            double number;
            double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            return number;
        }

        /// <summary>階数</summary>
        public int GetBuildingStoreyCount()
        {
            return StoryDataAry.Count;
        }

        /// <summary>階（範囲外は null）</summary>
        public stbLoadData.stbStoryData GetBuildingStorey(int index)
        {
            return 0 <= index && index < StoryDataAry.Count ? StoryDataAry[index] : null;
        }

        /// <summary>
        /// CSV ファイルを出力する: the building, story and grid axis rows, the option row, then the
        /// column and beam sections and members, each in the layout of the IFC row of the same kind
        /// (PLAN: the row kind, a TAB, the fields; Shift_JIS, CRLF). Problems go to errMsg.
        /// </summary>
        public bool OutputStbDataCsvFile(string csvName, stbLoadData.OutputStbDataSetting setting, List<string> errMsg, string sysName)
        {
            try
            {
                var lines = new List<string>();
                lines.Add(csvLine("Building", BUILDING_CODE, "", "", "", countStories(1), countStories(2), countStories(3), "", "", ""));
                foreach (stbLoadData.stbStoryData story in StoryDataAry)
                {
                    lines.Add(csvLine("BuildingStorey", BUILDING_CODE, story.storyDispCode.ToString(), story.storyName, round(story.storyHeight),
                        story.storyKind.ToString(), "", "", round(story.storyFL), story.storyID.ToString()));
                }
                foreach (stbLoadData.stbAxisData axis in stbLoadData._stbAxisData)
                {
                    lines.Add(csvLine("GridAxis", BUILDING_CODE, axis._xyKubun.ToString(), axis._axisNo.ToString(), axis._name, round(axis._nextDist),
                        round(axis._startX), round(axis._startY), round(axis._endX), round(axis._endY), "", "", "", "", "", axis._id));
                }
                lines.Add(csvLine("OutputOption", "0", "0", "0", setting.BeamUnderFloorMode.ToString(), setting.FootingBeamUnderFloorMode.ToString(),
                    setting.SlabUnderFloorMode.ToString(), setting.FootingSlabUnderFloorMode.ToString(), setting.FootingUnderFloorMode.ToString()));

                int no = 0;
                foreach (stbLoadData.stbColumnData column in stbLoadData._stbColumnData)
                {
                    lines.Add(csvLine("PropertyColumn", new[] { BUILDING_CODE, column._partKind.ToString(), floorCode(column._floor), (++no).ToString() }
                        .Concat(column._data.Take(53)).Concat(new[] { column._secNo.ToString() }).ToArray()));
                }
                foreach (stbLoadData.stbColumnObject column in stbLoadData._stbColumnObject)
                {
                    lines.Add(csvLine("Column", new[] { BUILDING_CODE }.Concat(column._Object.Skip(1).Take(32)).Concat(new[] { column._Object[45] }).ToArray()));
                }
                no = 0;
                foreach (stbLoadData.stbBeamData beam in stbLoadData._stbBeamData)
                {
                    lines.Add(csvLine("PropertyBeam", new[] { BUILDING_CODE, beam._partKind.ToString(), floorCode(beam._floor), (++no).ToString() }
                        .Concat(beam._data.Take(83)).Concat(new[] { beam._secNo.ToString() }).ToArray()));
                }
                foreach (stbLoadData.stbBeamObject beam in stbLoadData._stbBeamObject)
                {
                    lines.Add(csvLine("Beam", new[] { BUILDING_CODE }.Concat(beam._Object.Skip(1).Take(43)).Concat(new[] { beam._Object[56] }).ToArray()));
                }

                File.WriteAllText(csvName, string.Join("\r\n", lines) + "\r\n", Encoding.GetEncoding(932));
                return true;
            }
            catch (Exception ex)
            {
                errMsg.Add(ex.Message);
                return false;
            }
        }

        private string countStories(int storyKind)
        {
            return StoryDataAry.Count(s => s.storyKind == storyKind).ToString();
        }

        // A section's floor names its story; the row takes that story's display code (0 when no
        // story has the name).
        private string floorCode(string floor)
        {
            stbLoadData.stbStoryData story = StoryDataAry.FirstOrDefault(s => s.storyName == floor);
            return story == null ? "0" : story.storyDispCode.ToString();
        }

        private static string round(double value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
        }

        // The row kind, then the fields, each TAB-separated; as in the IFC rows, a TAB in a value
        // becomes a space and a line break ■.
        private static string csvLine(string kind, params string[] fields)
        {
            return kind + "\t" + string.Join("\t", fields.Select(f => f.Replace("\t", " ").Replace("\r\n", "■").Replace("\r", "■").Replace("\n", "■")));
        }
    }
}
