/*
 * RC伏図作成: draws the grid axes, their crossings and the members of the CSV file into a CAD
 * control that is never shown, and saves that drawing as the RC drawing file. The drawing holds:
 * - layer 通り芯, tag Config.Tag_Grid, no group: a line or arc per GridAxis / GridAxisArc row; user
 *   area short@0 direction (xyKubun), int@2 grid number, double@6 distance to the next axis,
 *   string@14 name (DrawRCGrid.GetUserArea reads it back).
 * - layer 交点, tag Config.Tag_GridPoint, no group: a point at each crossing of two axes, made by
 *   DrawRCPoint.DrawPoint as not free (0) and on grid lines (1).
 * - layer 部材, the member code as tag, one group per storey (its name): a column as a point at its
 *   centre, a beam or a wall segment as a line (an arc on an arc axis); user area short@0 ON_ELEMENT, int@2 member number,
 *   then for a column int@6 the ID of its point and string@10 its name, for a beam or a wall short@6
 *   and int@8 the type and ID of its grid axis and string@12 its name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxCADBuilderLib;
using CADBuilderLib;
using ZENSARA;

namespace GARDEMEX
{
    /// <summary>
    /// RC伏図作成: a form that holds the CAD control the drawing is made in; it is never shown.
    /// </summary>
    public class DrawRC : Form
    {
        public AxCADBuilder DrawCB;

        public DrawRC()
        {
            DrawCB = new AxCADBuilder();
            ((ISupportInitialize)DrawCB).BeginInit();
            Controls.Add(DrawCB);
            ((ISupportInitialize)DrawCB).EndInit();
        }

        /// <summary>
        /// 最大ID取得: the highest ID (int at user-area offset 2) among the elements with the tag; 0
        /// when there are none.
        /// </summary>
        public int GetMaxID(int tag)
        {
            DrawElements eles = DrawCB.TagsElements(tag);
            int maxID = 0;
            for (int i = 0; i < eles.Count; i++)
                maxID = Math.Max(maxID, eles[i].GetUserAreaLong(2));
            return maxID;
        }

        /// <summary>
        /// 伏図ファイル出力: draws the CSV file's grid axes, their crossings and the columns, beams and
        /// walls of every storey, and saves the drawing to outPath in the version its extension names
        /// (.k8r 8, else 9). A member with no point or grid axis to stand on is left out and named in
        /// errMsg; false, with the reason in errMsg, when the CSV cannot be read or the file saved.
        /// </summary>
        public bool OutputRcDrawFile(string csvName, string outPath, string iniFolderPath, List<string> errMsg, string sysName, int fileFormat)
        {
            try
            {
                string[][] rows = File.ReadAllLines(csvName, Encoding.GetEncoding(932)).Select(l => l.Split('\t')).ToArray();
                DrawCB.Clear();
                foreach (string layer in new[] { Config.LaKouten, Config.LaTongarisin, Config.LaBuzai })
                    DrawCB.SetLayerNameInfo(layer, false, true, true);

                //通り芯
                DrawCB.SetCurrentGroup("");
                DrawCB.SetLayerNameInfo(Config.LaTongarisin, true, true, true);
                List<int> grids = new List<int>();
                foreach (string[] r in rows.Where(r => r[0] == "GridAxis" || r[0] == "GridAxisArc"))
                {
                    int elmNo;
                    if (r[0] == "GridAxis")
                        elmNo = DrawCB.AddLine(num(r[6]), num(r[7]), num(r[8]), num(r[9]));
                    else
                    {
                        double cx = num(r[12]), cy = num(r[13]);
                        elmNo = DrawCB.AddArc2(cx, cy, num(r[15]), DrawCB.GetVectAngle(num(r[6]) - cx, num(r[7]) - cy), DrawCB.GetVectAngle(num(r[9]) - cx, num(r[10]) - cy));
                    }
                    DrawElement ele = DrawCB.DrawElement(elmNo);
                    ele.SetTag(Config.Tag_Grid);
                    ele.SetUserAreaInt(0, short.Parse(r[2]));   //Type
                    ele.SetUserAreaLong(2, int.Parse(r[3]));    //ID
                    ele.SetUserAreaDouble(6, num(r[5]));        //ギリ付けDist
                    ele.SetUserAreaStr(14, r[4]);               //Name
                    grids.Add(elmNo);
                }

                //交点
                DrawRCPoint drawPoint = new DrawRCPoint(this);
                for (int i = 0; i < grids.Count; i++)
                {
                    for (int j = i + 1; j < grids.Count; j++)
                    {
                        short cnt = 0, vCnt = 0;
                        object x = new double[4], y = new double[4], vx = new double[4], vy = new double[4];
                        if (!DrawCB.GetIntersectPoint(grids[i], grids[j], ref cnt, 4, ref x, ref y, ref vCnt, 4, ref vx, ref vy))
                            continue;
                        for (int k = 0; k < cnt; k++)
                            drawPoint.DrawPoint(-1, ((double[])x)[k], ((double[])y)[k], 0, 1);
                    }
                }

                //部材
                Dictionary<string, string> storeys = rows.Where(r => r[0] == "BuildingStorey").ToDictionary(r => r[2], r => r[3]);
                Dictionary<string, string> wallNames = rows.Where(r => r[0] == "Wall").ToDictionary(r => r[3], r => r[4]);
                DrawRCGrid drawGrid = new DrawRCGrid(this, iniFolderPath);
                DrawCB.SetLayerNameInfo(Config.LaBuzai, true, true, true);
                foreach (string[] r in rows.Where(r => r[0] == "Column"))
                {
                    double x = num(r[r.Length - 4]), y = num(r[r.Length - 3]);
                    int pointID = drawPoint.GetPointID(x, y);
                    if (pointID == 0)
                    {
                        errMsg.Add(string.Format("{0} 柱 {1}: 交点がないため配置できませんでした。({2})", storeyName(storeys, r[3]), r[5], r[r.Length - 1]));
                        continue;
                    }
                    DrawElement ele = addMember(DrawCB.AddPoint(x, y), r[2], storeyName(storeys, r[3]), r[4]);
                    ele.SetUserAreaLong(6, pointID);
                    ele.SetUserAreaStr(10, r[5]);
                }
                foreach (string[] r in rows.Where(r => r[0] == "Beam" || r[0] == "BeamArc"))
                    drawOnGrid(drawGrid, "梁", r[2], storeyName(storeys, r[3]), r[4], r[5], r[r.Length - 1], num(r[9]), num(r[10]), num(r[12]), num(r[13]), errMsg);
                foreach (string[] r in rows.Where(r => r[0] == "WallCordinates" || r[0] == "WallCordinatesArc"))
                    drawOnGrid(drawGrid, "壁", r[2], storeyName(storeys, r[12]), r[3], wallNames[r[3]], r[r.Length - 1], num(r[5]), num(r[6]), num(r[8]), num(r[9]), errMsg);

                if (!DrawCB.SaveFileEx(outPath, (short)(outPath.EndsWith(".k8r", StringComparison.OrdinalIgnoreCase) ? 8 : 9)))
                {
                    errMsg.Add(string.Format("伏図ファイルを保存できませんでした。({0})", outPath));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg.Add(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 通り芯上の部材: a beam or wall segment on the storey's group, linked to the grid axis (a
        /// line, else an arc) that both its ends lie on and drawn along it; none found goes to errMsg.
        /// </summary>
        private void drawOnGrid(DrawRCGrid drawGrid, string kind, string code, string storey, string no, string name, string id, double x1, double y1, double x2, double y2, List<string> errMsg)
        {
            Point pt1 = new Point { X = x1, Y = y1 };
            Point pt2 = new Point { X = x2, Y = y2 };
            short gridType = Config.Elem_Line;
            int gridNo = drawGrid.GetGridNo(gridType, pt1, pt2);
            if (gridNo < 0)
                gridNo = drawGrid.GetGridNo(gridType = Config.Elem_Arc, pt1, pt2);
            if (gridNo < 0 || !drawGrid.GetUserArea(gridNo))
            {
                errMsg.Add(string.Format("{0} {1} {2}: 通り芯がないため配置できませんでした。({3})", storey, kind, name, id));
                return;
            }
            Point c = drawGrid.ArcC;
            int elmNo = gridType == Config.Elem_Line ? DrawCB.AddLine(x1, y1, x2, y2)
                : DrawCB.AddArc2(c.X, c.Y, drawGrid.ArcR, DrawCB.GetVectAngle(x1 - c.X, y1 - c.Y), DrawCB.GetVectAngle(x2 - c.X, y2 - c.Y));
            DrawElement ele = addMember(elmNo, code, storey, no);
            ele.SetUserAreaInt(6, drawGrid.Type);
            ele.SetUserAreaLong(8, drawGrid.ID);
            ele.SetUserAreaStr(12, name);
        }

        private DrawElement addMember(int elmNo, string code, string storey, string no)
        {
            DrawCB.SetGroup(elmNo, storey);
            DrawElement ele = DrawCB.DrawElement(elmNo);
            ele.SetTag(int.Parse(code));
            ele.SetUserAreaInt(0, Config.ON_ELEMENT);
            ele.SetUserAreaLong(2, int.Parse(no));
            return ele;
        }

        private static string storeyName(Dictionary<string, string> storeys, string floorCode)
        {
            string name;
            return storeys.TryGetValue(floorCode, out name) ? name : floorCode;
        }

        private static double num(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
