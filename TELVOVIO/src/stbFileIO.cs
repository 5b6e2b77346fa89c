/*
 * ST-Bridgeファイル読込表示: loads an ST-Bridge file through JALTATOR's Sections and draws its
 * axes, stories, columns and beams into the main window's CAD control as IfcFileIO draws a model:
 * the axes on layer 0 as IfcFileIO draws the grid; each member as one group (its ST-Bridge group,
 * # and its id) on layer 2 + the story ID of its floor code, a column as its section's rectangle
 * around its position, a beam as the rectangle its width makes along its axis (a member whose
 * floor code names no story is left out), with the user areas that IfcUserArea describes
 * (software 0, the file's version).
 */
using System;
using System.Globalization;
using System.Linq;
using AxCADBuilderLib;
using JALTATOR;
using ZENSARA;

namespace TELVOVIO
{
    public class stbFileIO
    {
        private Sections _sections;

        public Sections Sections
        {
            get { return _sections; }
        }

        /// <summary>ST-Bridgeデータ読込: nothing of the main window's options applies to the loading.</summary>
        public bool LoadStbData(AxCADBuilder cb, MainWindow main, string stbPath, string iniFolderPath)
        {
            return DrawStbData(cb, stbPath);
        }

        /// <summary>ST-Bridgeデータ描画: false when the file cannot be read.</summary>
        public bool DrawStbData(AxCADBuilder cb, string stbPath)
        {
            try
            {
                _sections = new Sections();
                if (!_sections.LoadStbFile(stbPath)) return false;
                cb.Clear();

                IfcUserAreaDataCB dataCB = new IfcUserAreaDataCB();
                dataCB.BuildingCount = (short)_sections.StoryDataAry.Count;
                dataCB.BuildingNames = _sections.StoryDataAry.Select(s => s.storyName).ToArray();
                dataCB.BuildingHights = _sections.StoryDataAry.Select(s => s.storyFL).ToArray();
                dataCB.BuildingType = _sections.StoryDataAry.Select(s => s.storyKind).ToArray();
                dataCB.BuildingID = _sections.StoryDataAry.Select(s => (short)s.storyID).ToArray();
                foreach (stbLoadData.stbStoryData story in _sections.StoryDataAry)
                    cb.SetLayerNoInfo((short)((short)Const.CB.LAY.SPART + story.storyID), story.storyName, true, true, true);

                //通芯
                cb.SetLayerNoInfo((short)Const.CB.LAY.BASELINE, "通芯", true, true, true);
                cb.SetCurrentGroup("");
                foreach (stbLoadData.stbAxisData axis in stbLoadData._stbAxisData)
                    IfcFileIO.DrawBaseLine(cb, new[] { new Point { X = axis._startX, Y = axis._startY }, new Point { X = axis._endX, Y = axis._endY } }, axis._name);

                foreach (stbLoadData.stbColumnObject column in stbLoadData._stbColumnObject)
                {
                    stbLoadData.stbColumnData section = stbLoadData._stbColumnData.FirstOrDefault(d => d._columnID.ToString() == column._Object[8]);
                    double x = num(column._Object[30]), y = num(column._Object[31]);
                    double dx = section == null ? 0 : num(section._data[3]), dy = section == null ? 0 : num(section._data[4]);
                    stbLoadData.stbStoryData story = selectStory(cb, column._Object[2]);
                    if (story == null) continue;
                    double low = num(column._Object[32]) - story.storyFL;
                    IfcSpData data = spData(Const.SP.TYPE.COLUMN, column._Object[45], column._Name, x, y, x, y, dx, low + num(column._Object[29]), low);
                    IfcFileIO.DrawSpart(cb, column._Group, data, Elements.GetSingleLineTo2DPoly(x - dx / 2, y, x + dx / 2, y, dy).PointAry);
                }
                foreach (stbLoadData.stbBeamObject beam in stbLoadData._stbBeamObject)
                {
                    stbLoadData.stbBeamData section = stbLoadData._stbBeamData.FirstOrDefault(d => d._beamID.ToString() == beam._Object[7]);
                    double x1 = num(beam._Object[8]), y1 = num(beam._Object[9]), x2 = num(beam._Object[11]), y2 = num(beam._Object[12]);
                    // The width and depth at the centre, else at the start (a tapered or steel section).
                    double width = section == null ? 0 : new[] { section._data[5], section._data[3] }.Select(num).FirstOrDefault(v => v != 0);
                    double depth = section == null ? 0 : new[] { section._data[6], section._data[4] }.Select(num).FirstOrDefault(v => v != 0);
                    double top = num(beam._Object[10]);
                    if (selectStory(cb, beam._Object[2]) == null) continue;
                    IfcSpData data = spData(Const.SP.TYPE.BEAM, beam._Object[56], beam._Name, x1, y1, x2, y2, width, top, top - depth);
                    IfcFileIO.DrawSpart(cb, beam._Group, data, Elements.GetSingleLineTo2DPoly(x1, y1, x2, y2, width).PointAry);
                }
                dataCB.IfcVer = _sections.Version;
                return new IfcUserArea().SetUserAreaCB(cb, dataCB);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        // The story of a member's floor (its display code) and its layer as the current one; null
        // when no story has the code.
        private stbLoadData.stbStoryData selectStory(AxCADBuilder cb, string floor)
        {
            stbLoadData.stbStoryData story = _sections.StoryDataAry.FirstOrDefault(s => s.storyDispCode.ToString() == floor);
            if (story == null) return null;
            cb.SetLayerNoInfo((short)((short)Const.CB.LAY.SPART + story.storyID), "", true, true, true);
            return story;
        }

        private static IfcSpData spData(Const.SP.TYPE type, string id, string name, double x1, double y1, double x2, double y2, double thick, double upper, double lower)
        {
            IfcSpData data = new IfcSpData();
            data.Type = (int)type;
            data.ID.Value = id;
            data.Name.Value = name;
            data.PutX = new[] { x1, x2 };
            data.PutY = new[] { y1, y2 };
            data.Thick.Value = thick.ToString();
            data.Hight1.Value = upper.ToString();
            data.Hight2.Value = lower.ToString();
            return data;
        }

        private static double num(string value)
        {
            double number;
            double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            return number;
        }
    }
}
