/*
 * IFCファイル読込表示: reads an IFC file into the building model (ZENSARA.Elements) and draws it
 * into the main window's CAD control:
 * - layer 0: each grid axis as a line (or an arc through three points), tag BSLINE and colour
 *   BASELINE, with its name as text (colour 0, so not design information);
 * - layer 2 + storey ID (a storey's index in the model): each part of the storey, from the model's
 *   Get... methods, as one group named by its ID (a further piece of the same ID, as of a column
 *   that spans storeys, by its ID, "-" and the storey ID): its outline as a closed polyline (a
 *   member along an axis as the rectangle its thickness makes, a door, window or wall opening as
 *   its extent along its wall's centre line across the wall's thickness, a circle profile as its
 *   circle), tagged with its Const.SP.TYPE and coloured Const.SP.COLOR, and a room also its name as
 *   text (the design information the main window shows or hides);
 * - the user areas that IfcUserArea describes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxCADBuilderLib;
using CADBuilderLib;
using ZENSARA;

namespace TELVOVIO
{
    public class IfcFileIO
    {
        private Elements _elements;

        public Elements Elements
        {
            get { return _elements; }
        }

        /// <summary>
        /// IFCデータ読込: the words that mark footings, piles and parapets in the names and the
        /// relation mode come from the main window's options.
        /// </summary>
        public bool LoadIfcData(AxCADBuilder cb, MainWindow main, string ifcPath, string iniFolderPath)
        {
            ReadIfcDataSetting setting = new ReadIfcDataSetting();
            setting.JudgeStringFootingLine = main.optionRcAFooting.Text;
            setting.JudgeStringFootingFloor = main.optionRcBaseFloor.Text;
            setting.JudgeStringFootingPile = main.optionRcPile.Text;
            setting.JudgeStringParapet = main.optionRcParapet.Text;
            setting.UserRelationData = main.optionFnRelationMode.IsChecked == true ? 1 : 0;
            return DrawIfcData(cb, setting, ifcPath, iniFolderPath);
        }

        /// <summary>IFCデータ描画: false when the file cannot be read.</summary>
        public bool DrawIfcData(AxCADBuilder cb, ReadIfcDataSetting setting, string ifcPath, string iniFolderPath)
        {
            try
            {
                _elements = new Elements(ifcPath, iniFolderPath, setting);
                int count = _elements.GetBuildingStoreyCount();
                if (count == 0) return false;
                cb.Clear();

                //通芯
                cb.SetLayerNoInfo((short)Const.CB.LAY.BASELINE, "通芯", true, true, true);
                cb.SetCurrentGroup("");
                for (int i = 0; i < _elements.GetGridCount(); i++)
                {
                    foreach (GridAxis axis in _elements.GetGrid(i).GridAxisAry ?? new GridAxis[0])
                        DrawBaseLine(cb, axis.CordinatesPoly.PointAry, axis.Name);
                }

                //階と部位
                IfcUserAreaDataCB dataCB = new IfcUserAreaDataCB();
                dataCB.BuildingCount = (short)count;
                dataCB.BuildingNames = new string[count];
                dataCB.BuildingHights = new double[count];
                dataCB.BuildingType = new int[count];
                dataCB.BuildingID = new short[count];
                for (short s = 0; s < count; s++)
                {
                    BuildingStorey storey = _elements.GetBuildingStorey(s);
                    dataCB.BuildingNames[s] = storey.Name;
                    dataCB.BuildingHights[s] = storey.Elevation;
                    dataCB.BuildingType[s] = storey.FloorType;
                    dataCB.BuildingID[s] = s;
                    short layer = (short)((short)Const.CB.LAY.SPART + s);
                    cb.SetLayerNoInfo(layer, storey.Name, true, true, true);
                    foreach (Const.SP.TYPE type in Enum.GetValues(typeof(Const.SP.TYPE)))
                    {
                        foreach (ifcCordinates part in parts(s, type).Where(p => p != null && p.CordinatesPoly != null))
                            drawPart(cb, s, type, part);
                    }
                }
                ApplicationData application = _elements.GetApplicationData();
                dataCB.IfcSoft = application == null ? 0 : application.Type;
                dataCB.IfcVer = _elements.GetFileSchema();
                return new IfcUserArea().SetUserAreaCB(cb, dataCB);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        private static IEnumerable<ifcCordinates> items(int count, Func<int, ifcCordinates> item)
        {
            return Enumerable.Range(0, count).Select(item);
        }

        private IEnumerable<ifcCordinates> parts(int s, Const.SP.TYPE type)
        {
            Elements e = _elements;
            switch (type)
            {
                case Const.SP.TYPE.FOOTING: return items(e.GetFootingCount(s), i => e.GetFooting(s, i));
                case Const.SP.TYPE.FOOTINGLINE: return items(e.GetFootingLineCount(s), i => e.GetFootingLine(s, i));
                case Const.SP.TYPE.COLUMN: return items(e.GetColumnCount(s), i => e.GetColumn(s, i));
                case Const.SP.TYPE.BEAM: return items(e.GetBeamCount(s), i => e.GetBeam(s, i));
                case Const.SP.TYPE.WALL: return items(e.GetWallCount(s), i => e.GetWall(s, i));
                case Const.SP.TYPE.SLAB: return items(e.GetSlabCount(s), i => e.GetSlab(s, i));
                case Const.SP.TYPE.SLABOP: return items(e.GetSlabOpeningCount(s), i => e.GetSlabOpening(s, i));
                case Const.SP.TYPE.SPACE: return items(e.GetSpaceCount(s), i => e.GetSpace(s, i));
                case Const.SP.TYPE.WINDOW: return items(e.GetWindowCount(s), i => e.GetWindow(s, i));
                case Const.SP.TYPE.DOOR: return items(e.GetDoorCount(s), i => e.GetDoor(s, i));
                case Const.SP.TYPE.PARA: return items(e.GetParapetCount(s), i => e.GetParapet(s, i));
                case Const.SP.TYPE.SPLIT: return items(e.GetPertitionCount(s), i => e.GetPertition(s, i));
                case Const.SP.TYPE.STAIR: return items(e.GetStairCount(s), i => e.GetStair(s, i));
                case Const.SP.TYPE.FTFLOOR: return items(e.GetFootingFloorCount(s), i => e.GetFootingFloor(s, i));
                case Const.SP.TYPE.WOPEN: return items(e.GetWallOpeningCount(s), i => e.GetWallOpening(s, i));
                case Const.SP.TYPE.BOPEN: return items(e.GetBeamOpeningCount(s), i => e.GetBeamOpening(s, i));
                case Const.SP.TYPE.PILE: return items(e.GetFootingPileCount(s), i => e.GetFootingPile(s, i));
                default: return new ifcCordinates[0];
            }
        }

        /// <summary>
        /// 部位描画: the part's data from its kind (thickness, height, properties); a beam hangs
        /// from its axis, every other part stands on its outline's lowest point.
        /// </summary>
        private void drawPart(AxCADBuilder cb, short s, Const.SP.TYPE type, ifcCordinates part)
        {
            double depth = part.SweptSolid == null ? 0 : part.SweptSolid.Depth;
            double thick = 0, height = depth;
            PropertyString[] property = null;
            switch (part)
            {
                case Column c: thick = c.DimX; property = c.Property; break;
                case Beam b: thick = b.Thick; height = b.Height; property = b.Property; break;
                case Wall w: thick = w.Thick; height = w.Height; property = w.Property; break;
                case Parapet p: thick = p.Thick; height = p.Height; property = p.Property; break;
                case Footing f: thick = type == Const.SP.TYPE.FOOTINGLINE ? Math.Min(f.DimX, f.DimY) : f.DimX; property = f.Property; break;
                case Slab sl: thick = depth; property = sl.Property; break;
                case Space sp: height = sp.CeilingHeight; property = sp.Property; break;
                case Stair st: property = st.Property; break;
                case Door d: thick = d.Width; height = d.Height; property = d.PropertyOpening; break;
                case Window w: thick = w.Width; height = w.Height; property = w.PropertyOpening; break;
                case Opening o: thick = o.Width; height = type == Const.SP.TYPE.SLABOP ? depth : o.Height; break;
            }
            Point[] p0 = part.CordinatesPoly.PointAry;
            double low = part is Beam ? p0[0].Z - height : p0.Min(p => p.Z);
            BuildingStorey storey = _elements.GetBuildingStorey(s);
            Wall host = (storey.WallAry ?? new Wall[0]).Concat(storey.PertitionAry ?? new Wall[0]).FirstOrDefault(w => w.DoorAry.Concat<ifcCordinates>(w.WindowAry).Concat(w.OpeningAry).Contains(part));
            if (host != null)
            {
                Point a = host.CordinatesPoly.PointAry[0], b = host.CordinatesPoly.PointAry[host.CordinatesPoly.PointAry.Length - 1];
                Point[] feet = p0.Select(p => CADCalc.MtFootLine(a.X, a.Y, b.X, b.Y, p.X, p.Y)).OrderBy(f => (f.X - a.X) * (b.X - a.X) + (f.Y - a.Y) * (b.Y - a.Y))
                    .Select(f => new Point { X = f.X, Y = f.Y, Z = low }).ToArray();
                p0 = new[] { feet[0], feet[feet.Length - 1] };
                thick = host.Thick;
            }
            bool axis = p0.Length == 2 && 0 < thick;

            IfcSpData data = new IfcSpData();
            data.Type = (int)type;
            data.ID = new PropertyString { Value = part.ID, IfcTypeName = part.IfcTypeName };
            data.Name = new PropertyString { Value = part.Name, IfcTypeName = part.IfcTypeName };
            Point put = axis || part.CenterPoint == null ? p0[0] : part.CenterPoint;
            Point end = axis ? p0[1] : put;
            data.PutX = new[] { put.X, end.X };
            data.PutY = new[] { put.Y, end.Y };
            data.IfcXY = new PropertyString { IfcTypeName = part.CordinatesPoly.IfcTypeName, ID = part.CordinatesPoly.ID };
            string solidType = part.SweptSolid == null ? "" : part.SweptSolid.IfcTypeName;
            string solidID = part.SweptSolid == null ? "" : part.SweptSolid.ID;
            data.Thick = new PropertyString { Value = thick.ToString(), IfcTypeName = solidType, ID = solidID };
            data.Hight1 = new PropertyString { Value = (low + height).ToString(), IfcTypeName = solidType, ID = solidID };
            data.Hight2 = new PropertyString { Value = low.ToString(), IfcTypeName = solidType, ID = solidID };
            data.SpProperty = property == null ? new List<PropertyString>() : property.ToList();

            Point[] outline = axis ? Elements.GetSingleLineTo2DPoly(p0[0].X, p0[0].Y, p0[1].X, p0[1].Y, thick).PointAry : p0;
            double r = part.SweptSolid == null ? 0 : part.SweptSolid.Radius;
            if (p0.Length == 1 && 0 < r)
                outline = Enumerable.Range(0, 4).Select(k => new Point { X = p0[0].X + r * Math.Cos(k * Math.PI / 2), Y = p0[0].Y + r * Math.Sin(k * Math.PI / 2), Arc = k % 2 }).ToArray();
            string group = ((DrawElements)cb.GroupElements(part.ID)).Count == 0 ? part.ID : part.ID + "-" + s;
            DrawSpart(cb, group, data, outline);
            if (type == Const.SP.TYPE.SPACE)
            {
                cb.SetCurrentGroup(group);
                cb.LineColor = (short)Const.SP.COLOR.SPACE;
                cb.AddString(1, new[] { put.X }, new[] { put.Y }, part.Name);
                cb.SetCurrentGroup("");
            }
        }

        /// <summary>
        /// 通芯を描く: a line, or an arc through three points, on the current layer with the tag
        /// BSLINE and the colour BASELINE, and its name as text at its start (colour 0).
        /// </summary>
        internal static void DrawBaseLine(AxCADBuilder cb, Point[] p, string name)
        {
            cb.LineColor = (short)Const.SP.COLOR.BASELINE;
            int elmNo = p.Length == 3 && p[1].Arc == 1 ? cb.AddArc(p[0].X, p[0].Y, p[1].X, p[1].Y, p[2].X, p[2].Y) : cb.AddLine(p[0].X, p[0].Y, p[p.Length - 1].X, p[p.Length - 1].Y);
            ((DrawElement)cb.DrawElement(elmNo)).SetTag((int)Const.SP.TYPE.BSLINE);
            cb.LineColor = 0;
            cb.AddString(1, new[] { p[0].X }, new[] { p[0].Y }, name);
        }

        /// <summary>
        /// 部位の外形を描く: the closed outline on the current layer, in the group, with the part's
        /// tag, colour and user area.
        /// </summary>
        internal static void DrawSpart(AxCADBuilder cb, string group, IfcSpData data, Point[] outline)
        {
            List<Point> points = outline.ToList();
            if (points[0].X != points[points.Count - 1].X || points[0].Y != points[points.Count - 1].Y)
                points.Add(points[0]);
            Const.SP.COLOR color;
            cb.LineColor = (short)(Enum.TryParse(((Const.SP.TYPE)data.Type).ToString(), out color) ? color : Const.SP.COLOR.FOOTING);
            cb.SetCurrentGroup(group);
            int elmNo = cb.AddPolyEx(points.Count, points.Select(p => p.X).ToArray(), points.Select(p => p.Y).ToArray(), points.Select(p => (short)p.Arc).ToArray());
            cb.SetCurrentGroup("");
            DrawElement ele = (DrawElement)cb.DrawElement(elmNo);
            ele.SetTag(data.Type);
            new IfcUserArea().SetSpartInf(ele, data);
        }
    }
}
