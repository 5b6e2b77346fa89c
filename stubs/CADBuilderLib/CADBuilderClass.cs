/*
 * Stand-in for the CADBuilder ActiveX control (a CAD system, not rebuilt here): the control class behind
 * _DCADBuilder that AxCADBuilder uses where no ActiveX is attached. It shows nothing.
 * - Geometry is computed: distances, angles, feet of perpendiculars, point in polygon, areas, crossings
 *   of line segments and of drawn lines with arcs, and polygon booleans handed to the Clipper2 package
 *   (three-point arcs flattened).
 * - Drawing calls keep an element store that the collections read back: elements with their type,
 *   layer, tag, group, colour and visibility; layers by number and name; the current group, tag and
 *   attributes (layer, colour) with PushAttr/PopAttr; element masks (1 element type, 2 layer); the user
 *   areas of the control and of each element.
 * - SaveFile/SaveFileEx write the store as plain text (Shift_JIS, one TAB-separated line per layer in
 *   use and per element; user areas in hex).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Clipper2Lib;

namespace CADBuilderLib
{
    public partial class CADBuilderClass : UserArea, _DCADBuilder
    {
        // Element types, as the control numbers them.
        internal const short TypePoint = 1, TypeLine = 2, TypeCircle = 3, TypeArc = 4, TypePoly = 5, TypeTextString = 11;

        private const double Eps = 1e-9;

        private class Layer
        {
            public string Name = "";
            public bool Active = true, Visible = true, Select = true;
        }

        private readonly List<DrawElement> _elements = new List<DrawElement>();
        private readonly Layer[] _layers = Enumerable.Range(0, 256).Select(i => new Layer()).ToArray();
        private readonly Dictionary<short, HashSet<short>> _masks = new Dictionary<short, HashSet<short>>();
        private readonly Stack<short[]> _attrs = new Stack<short[]>();
        private short _layer;
        private string _group = "";
        private int _tag;

        public short LineColor { get; set; }

        // ---- geometry ----

        public double Get2PDist(double dX1, double dY1, double dX2, double dY2)
        {
            return Math.Sqrt((dX2 - dX1) * (dX2 - dX1) + (dY2 - dY1) * (dY2 - dY1));
        }

        // Direction of the vector in degrees, counter-clockwise from +X, 0 <= angle < 360.
        public double GetVectAngle(double dX, double dY)
        {
            double a = Math.Atan2(dY, dX) * 180.0 / Math.PI;
            return a < 0 ? a + 360.0 : a;
        }

        // Angle between two vectors in degrees, 0 to 180 (0 when one has no length).
        public double Get2VectAngle(double dX1, double dY1, double dX2, double dY2)
        {
            return Math.Atan2(Math.Abs(dX1 * dY2 - dY1 * dX2), dX1 * dX2 + dY1 * dY2) * 180.0 / Math.PI;
        }

        // Foot of the perpendicular from (dX, dY) on the whole line through the two points; 0 when it
        // lies within the segment, 1 when outside.
        public short GetOnPoint(double dX1, double dY1, double dX2, double dY2, double dX, double dY, ref double dXP, ref double dYP)
        {
            double vx = dX2 - dX1, vy = dY2 - dY1, len2 = vx * vx + vy * vy;
            double t = len2 == 0 ? 0 : ((dX - dX1) * vx + (dY - dY1) * vy) / len2;
            dXP = dX1 + t * vx;
            dYP = dY1 + t * vy;
            return (short)(t < -Eps || 1 + Eps < t ? 1 : 0);
        }

        // As GetOnPoint on a line element; on an arc or circle the nearest point of its circle, 0 when
        // it lies within the arc or a hair past either end. -1 for a missing element or another type.
        public short GetOnPointElm(int nElmNo, double dX, double dY, ref double dXP, ref double dYP)
        {
            DrawElement e = DrawElement(nElmNo);
            if (e == null) return -1;
            if (e.Type == TypeLine)
                return GetOnPoint(e.Xs[0], e.Ys[0], e.Xs[1], e.Ys[1], dX, dY, ref dXP, ref dYP);
            if (e.Type != TypeArc && e.Type != TypeCircle) return -1;
            double a = GetVectAngle(dX - e.Cx, dY - e.Cy);
            dXP = e.Cx + e.R * Math.Cos(a * Math.PI / 180.0);
            dYP = e.Cy + e.R * Math.Sin(a * Math.PI / 180.0);
            double from = Normalize(a - e.Sa);
            return (short)(e.Type == TypeCircle || from <= Normalize(e.Ea - e.Sa) + Eps || 360 - from <= Eps ? 0 : 1);
        }

        // Inside test; a point on the outline counts as inside.
        public bool PointInPoly(double dX, double dY, int nCount, object dPX, object dPY)
        {
            double[] x = Doubles(dPX, nCount), y = Doubles(dPY, nCount);
            bool inside = false;
            for (int i = 0, j = nCount - 1; i < nCount; j = i++)
            {
                double ox = 0, oy = 0;
                if (GetOnPoint(x[j], y[j], x[i], y[i], dX, dY, ref ox, ref oy) == 0 && Get2PDist(dX, dY, ox, oy) < 1e-6)
                    return true;
                if ((y[i] > dY) != (y[j] > dY) && dX < (x[j] - x[i]) * (dY - y[i]) / (y[j] - y[i]) + x[i])
                    inside = !inside;
            }
            return inside;
        }

        public bool GetAreaSizePoly(short nCount, object dPosX, object dPosY, ref double dAreaSize, ref double dAreaLength)
        {
            double[] x = Doubles(dPosX, nCount), y = Doubles(dPosY, nCount);
            double area = 0, length = 0;
            for (int i = 0, j = nCount - 1; i < nCount; j = i++)
            {
                area += x[j] * y[i] - x[i] * y[j];
                length += Get2PDist(x[j], y[j], x[i], y[i]);
            }
            dAreaSize = Math.Abs(area) / 2;
            dAreaLength = length;
            return 3 <= nCount;
        }

        // Crossings of two line segments (type 2, double[4] { x1, y1, x2, y2 }). Segments on one line
        // give the ends of their common piece. The output buffers are replaced by arrays of nCnt points.
        public bool GetIntersectPoint2(short nType1, object dData1, short nType2, object dData2, ref short nCnt, short nSize, ref object dX, ref object dY, ref short nVCnt, short nVSize, ref object dVX, ref object dVY)
        {
            if (nType1 != TypeLine || nType2 != TypeLine) return false;
            double[] p = Doubles(dData1, 4), q = Doubles(dData2, 4);
            double rx = p[2] - p[0], ry = p[3] - p[1], sx = q[2] - q[0], sy = q[3] - q[1];
            double qpx = q[0] - p[0], qpy = q[1] - p[1];
            double cross = rx * sy - ry * sx, r2 = rx * rx + ry * ry;
            var ts = new List<double>();
            if (Math.Abs(cross) > Eps * Math.Sqrt(r2 * (sx * sx + sy * sy)))
            {
                double t = (qpx * sy - qpy * sx) / cross, u = (qpx * ry - qpy * rx) / cross;
                if (-Eps <= t && t <= 1 + Eps && -Eps <= u && u <= 1 + Eps) ts.Add(t);
            }
            else if (r2 > 0 && Math.Abs(qpx * ry - qpy * rx) <= 1e-6 * Math.Sqrt(r2))
            {
                double t0 = (qpx * rx + qpy * ry) / r2, t1 = t0 + (sx * rx + sy * ry) / r2;
                double lo = Math.Max(0, Math.Min(t0, t1)), hi = Math.Min(1, Math.Max(t0, t1));
                if (lo <= hi + Eps) ts.Add(lo);
                if (lo + Eps < hi) ts.Add(hi);
            }
            nCnt = (short)ts.Count;
            dX = ts.Select(t => p[0] + t * rx).ToArray();
            dY = ts.Select(t => p[1] + t * ry).ToArray();
            nVCnt = 0;
            return true;
        }

        // Crossings of two drawn elements: two lines as GetIntersectPoint2, a line with an arc or a
        // circle where the line's points at the radius lie on both. Other pairs have none.
        public bool GetIntersectPoint(int nElmNo1, int nElmNo2, ref short nCnt, short nSize, ref object vdX, ref object vdY, ref short nVCnt, short nVSize, ref object vdVX, ref object vdVY)
        {
            DrawElement a = DrawElement(nElmNo1), b = DrawElement(nElmNo2);
            if (a == null || b == null) return false;
            if (a.Type == TypeLine && b.Type == TypeLine)
                return GetIntersectPoint2(TypeLine, new[] { a.Xs[0], a.Ys[0], a.Xs[1], a.Ys[1] }, TypeLine, new[] { b.Xs[0], b.Ys[0], b.Xs[1], b.Ys[1] },
                    ref nCnt, nSize, ref vdX, ref vdY, ref nVCnt, nVSize, ref vdVX, ref vdVY);
            if (a.Type == TypeLine) { DrawElement t = a; a = b; b = t; }
            var points = new List<double[]>();
            double fx = 0, fy = 0, len = b.Type == TypeLine ? Get2PDist(b.Xs[0], b.Ys[0], b.Xs[1], b.Ys[1]) : 0;
            if ((a.Type == TypeArc || a.Type == TypeCircle) && 0 < len)
            {
                GetOnPoint(b.Xs[0], b.Ys[0], b.Xs[1], b.Ys[1], a.Cx, a.Cy, ref fx, ref fy);
                double d = Get2PDist(a.Cx, a.Cy, fx, fy), h = Math.Sqrt(Math.Max(0, a.R * a.R - d * d));
                double ux = (b.Xs[1] - b.Xs[0]) / len, uy = (b.Ys[1] - b.Ys[0]) / len;
                if (d <= a.R + 1e-6)
                    points.AddRange(new[] { new[] { fx - h * ux, fy - h * uy }, new[] { fx + h * ux, fy + h * uy } }.Take(h < 1e-6 ? 1 : 2));
            }
            points = points.Where(p => OnElement(a, p) && OnElement(b, p)).ToList();
            nCnt = (short)points.Count;
            vdX = points.Select(p => p[0]).ToArray();
            vdY = points.Select(p => p[1]).ToArray();
            nVCnt = 0;
            return true;
        }

        private bool OnElement(DrawElement e, double[] p)
        {
            double x = 0, y = 0;
            return GetOnPointElm(e.ElmNo, p[0], p[1], ref x, ref y) == 0 && Get2PDist(p[0], p[1], x, y) < 1e-6;
        }

        // nFlag 3 intersection, 2 union, 1 difference (first minus second). The result is a set of
        // closed rings (last point = first) in nPoly's ring numbers; arcs come back flattened, so every
        // arc flag in nPType is 0. False when the result is empty.
        public bool GetBoolPolyLine(short nFlag, short nPnum1, object nPType1, object dPolyX1, object dPolyY1, short nPnum2, object nPType2, object dPolyX2, object dPolyY2, ref short nNPnum, short nSize, ref object nPoly, ref object nPType, ref object dNPolyX, ref object dNPolyY)
        {
            ClipType op = nFlag == 3 ? ClipType.Intersection : nFlag == 2 ? ClipType.Union : nFlag == 1 ? ClipType.Difference : ClipType.NoClip;
            if (op == ClipType.NoClip) return false;
            PathsD result = Clipper.BooleanOp(op, new PathsD { Flatten(nPnum1, nPType1, dPolyX1, dPolyY1) },
                new PathsD { Flatten(nPnum2, nPType2, dPolyX2, dPolyY2) }, FillRule.NonZero, 6);
            var ring = new List<short>();
            var x = new List<double>();
            var y = new List<double>();
            short no = 0;
            foreach (PathD path in result.Where(r => r.Count >= 3))
            {
                foreach (PointD pt in path.Concat(new[] { path[0] }))
                {
                    ring.Add(no);
                    x.Add(pt.x);
                    y.Add(pt.y);
                }
                no++;
            }
            nNPnum = (short)x.Count;
            nPoly = ring.ToArray();
            nPType = new short[x.Count];
            dNPolyX = x.ToArray();
            dNPolyY = y.ToArray();
            return 0 < x.Count;
        }

        // A ring with three-point arcs (flag 1 on an arc's middle point) as a plain polygon; a closing
        // point equal to the first is left off.
        private static PathD Flatten(int n, object arcs, object xs, object ys)
        {
            double[] x = Doubles(xs, n), y = Doubles(ys, n);
            double[] arc = arcs is Array ? Doubles(arcs, n) : new double[n];
            if (1 < n && Math.Abs(x[0] - x[n - 1]) < Eps && Math.Abs(y[0] - y[n - 1]) < Eps) n--;
            var path = new PathD();
            for (int i = 0; i < n; i++)
            {
                int b = (i + n - 1) % n, a = (i + 1) % n;
                double cx, cy, r, sa, sweep;
                if (arc[i] == 1 && Circle3P(x[b], y[b], x[i], y[i], x[a], y[a], out cx, out cy, out r, out sa, out sweep))
                {
                    int segs = Math.Max(2, (int)Math.Ceiling(Math.Abs(sweep) / 2.0));
                    for (int k = 1; k < segs; k++)
                    {
                        double t = (sa + sweep * k / segs) * Math.PI / 180.0;
                        path.Add(new PointD(cx + r * Math.Cos(t), cy + r * Math.Sin(t)));
                    }
                }
                else
                    path.Add(new PointD(x[i], y[i]));
            }
            return path;
        }

        // Circle through three points, with the start angle at the first and the signed sweep (degrees,
        // counter-clockwise positive) to the third through the second. False when they lie on one line.
        private static bool Circle3P(double x1, double y1, double x2, double y2, double x3, double y3, out double cx, out double cy, out double r, out double sa, out double sweep)
        {
            double d = 2 * (x1 * (y2 - y3) + x2 * (y3 - y1) + x3 * (y1 - y2));
            cx = cy = r = sa = sweep = 0;
            if (Math.Abs(d) < Eps) return false;
            double s1 = x1 * x1 + y1 * y1, s2 = x2 * x2 + y2 * y2, s3 = x3 * x3 + y3 * y3;
            cx = (s1 * (y2 - y3) + s2 * (y3 - y1) + s3 * (y1 - y2)) / d;
            cy = (s1 * (x3 - x2) + s2 * (x1 - x3) + s3 * (x2 - x1)) / d;
            r = Math.Sqrt((x1 - cx) * (x1 - cx) + (y1 - cy) * (y1 - cy));
            sa = Math.Atan2(y1 - cy, x1 - cx) * 180.0 / Math.PI;
            double mid = Normalize(Math.Atan2(y2 - cy, x2 - cx) * 180.0 / Math.PI - sa);
            double end = Normalize(Math.Atan2(y3 - cy, x3 - cx) * 180.0 / Math.PI - sa);
            sweep = mid < end ? end : end - 360.0;
            return true;
        }

        private static double Normalize(double deg)
        {
            deg %= 360.0;
            return deg < 0 ? deg + 360.0 : deg;
        }

        internal static double[] Doubles(object values, int n)
        {
            var a = values as Array;
            var d = new double[n];
            for (int i = 0; a != null && i < n && i < a.Length; i++) d[i] = Convert.ToDouble(a.GetValue(i));
            return d;
        }

        // ---- drawing ----

        private int Add(short type, double[] xs, double[] ys)
        {
            var e = new DrawElement(_elements.Count + 1, type, _layer, _tag, _group, LineColor) { Xs = xs, Ys = ys };
            _elements.Add(e);
            return e.ElmNo;
        }

        private int AddArcElement(short type, double cx, double cy, double r, double sa, double ea)
        {
            int no = Add(type, new double[0], new double[0]);
            DrawElement e = _elements[no - 1];
            e.Cx = cx; e.Cy = cy; e.R = r; e.Sa = sa; e.Ea = ea;
            return no;
        }

        public int AddPoint(double dX, double dY)
        {
            return Add(TypePoint, new[] { dX }, new[] { dY });
        }

        public int AddLine(double dX1, double dY1, double dX2, double dY2)
        {
            return Add(TypeLine, new[] { dX1, dX2 }, new[] { dY1, dY2 });
        }

        public int AddCircle(double dCx, double dCy, double dR)
        {
            return AddArcElement(TypeCircle, dCx, dCy, dR, 0, 360);
        }

        // Arc through three points; stored counter-clockwise from its start angle to its end angle (degrees).
        public int AddArc(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3)
        {
            double cx, cy, r, sa, sweep;
            if (!Circle3P(dX1, dY1, dX2, dY2, dX3, dY3, out cx, out cy, out r, out sa, out sweep)) return 0;
            return sweep < 0 ? AddArcElement(TypeArc, cx, cy, r, Normalize(sa + sweep), Normalize(sa)) : AddArcElement(TypeArc, cx, cy, r, Normalize(sa), Normalize(sa + sweep));
        }

        public int AddArc2(double dX, double dY, double dR, double dSa, double dEa)
        {
            return AddArcElement(TypeArc, dX, dY, dR, dSa, dEa);
        }

        public int AddPoly(int nCount, object vdX, object vdY)
        {
            return AddPolyEx(nCount, vdX, vdY, null);
        }

        public int AddPolyEx(int nCount, object vdX, object vdY, object vnArc)
        {
            int no = Add(TypePoly, Doubles(vdX, nCount), Doubles(vdY, nCount));
            _elements[no - 1].Arcs = Doubles(vnArc, nCount).Select(a => (short)a).ToArray();
            return no;
        }

        public int AddString(int nCount, object vdX, object vdY, string cStr)
        {
            int no = Add(TypeTextString, Doubles(vdX, nCount), Doubles(vdY, nCount));
            _elements[no - 1].Text = cStr ?? "";
            return no;
        }

        public bool Clear()
        {
            _elements.Clear();
            return true;
        }

        // ---- layers, groups, tags, attributes ----

        // A name not yet in use takes the lowest unnamed layer that holds no element. bActive makes the
        // layer the one new elements go on.
        public bool SetLayerNameInfo(string cLayerName, bool bActive, bool bVisible, bool bSelect)
        {
            short no = 0;
            bool b = false;
            if (!GetLayerNameInfo(cLayerName, ref no, ref b, ref b, ref b))
            {
                no = (short)Array.FindIndex(_layers, l => l.Name == "");
                while (0 <= no && _elements.Any(e => e.Layer == no))
                    no = (short)Array.FindIndex(_layers, no + 1, l => l.Name == "");
                if (no < 0) return false;
            }
            return SetLayerNoInfo(no, cLayerName, bActive, bVisible, bSelect);
        }

        public bool GetLayerNameInfo(string cLayerName, ref short nLayerNo, ref bool bActive, ref bool bVisible, ref bool bSelect)
        {
            int no = Array.FindIndex(_layers, l => l.Name == cLayerName && cLayerName != "");
            if (no < 0) return false;
            nLayerNo = (short)no;
            string name = "";
            return GetLayerNoInfo(nLayerNo, ref name, ref bActive, ref bVisible, ref bSelect);
        }

        // An empty name leaves the layer's name as it is.
        public bool SetLayerNoInfo(short nLayerNo, string cLayerName, bool bActive, bool bVisible, bool bSelect)
        {
            if (nLayerNo < 0 || _layers.Length <= nLayerNo) return false;
            Layer l = _layers[nLayerNo];
            if (!string.IsNullOrEmpty(cLayerName)) l.Name = cLayerName;
            l.Active = bActive; l.Visible = bVisible; l.Select = bSelect;
            if (bActive) _layer = nLayerNo;
            return true;
        }

        public bool GetLayerNoInfo(short nLayerNo, ref string cLayerName, ref bool bActive, ref bool bVisible, ref bool bSelect)
        {
            if (nLayerNo < 0 || _layers.Length <= nLayerNo) return false;
            Layer l = _layers[nLayerNo];
            cLayerName = l.Name; bActive = l.Active; bVisible = l.Visible; bSelect = l.Select;
            return true;
        }

        public short GetLayerCount()
        {
            return (short)_layers.Length;
        }

        public bool SetCurrentGroup(string cName)
        {
            _group = cName ?? "";
            return true;
        }

        public bool GetCurrentGroup(ref string cName)
        {
            cName = _group;
            return true;
        }

        public int SetGroup(int nElmNo, string cGroupName)
        {
            DrawElement e = DrawElement(nElmNo);
            if (e == null) return 0;
            e.Group = cGroupName ?? "";
            return 1;
        }

        private List<string> Groups()
        {
            return _elements.Select(e => e.Group).Where(g => g != "").Distinct().ToList();
        }

        public int GetGroupCount()
        {
            return Groups().Count;
        }

        public bool GetGroup(int nIndex, ref string cName)
        {
            List<string> groups = Groups();
            if (nIndex < 0 || groups.Count <= nIndex) return false;
            cName = groups[nIndex];
            return true;
        }

        public bool SetCurrentTag(int nTag)
        {
            _tag = nTag;
            return true;
        }

        public int GetCurrentTag()
        {
            return _tag;
        }

        public bool PushAttr()
        {
            _attrs.Push(new[] { _layer, LineColor });
            return true;
        }

        public bool PopAttr()
        {
            if (_attrs.Count == 0) return false;
            short[] a = _attrs.Pop();
            _layer = a[0];
            LineColor = a[1];
            return true;
        }

        // ---- collections and masks ----

        public DrawElement DrawElement(int nElmNo)
        {
            return 0 < nElmNo && nElmNo <= _elements.Count ? _elements[nElmNo - 1] : null;
        }

        public object DrawElements()
        {
            return new DrawElements(this, _elements);
        }

        public DrawElements LayerElements(short nLayerNo)
        {
            return new DrawElements(this, _elements.Where(e => e.Layer == nLayerNo));
        }

        public DrawElements TagsElements(int nTag)
        {
            return new DrawElements(this, _elements.Where(e => e.Tag == nTag));
        }

        public object GroupElements(string cGroupName)
        {
            return new DrawElements(this, _elements.Where(e => e.Group == cGroupName));
        }

        public bool ClearElementMask()
        {
            _masks.Clear();
            return true;
        }

        // nMaskType 1 filters by element type, 2 by layer; nMaskData is a short array or one short.
        public bool SetElementMask(short nMaskType, short nCount, object nMaskData)
        {
            var values = nMaskData as Array ?? new[] { nMaskData };
            _masks[nMaskType] = new HashSet<short>(values.Cast<object>().Take(nCount).Select(Convert.ToInt16));
            return true;
        }

        public DrawElements MaskedElements()
        {
            return new DrawElements(this, _elements).MaskedElements();
        }

        internal bool Passes(DrawElement e)
        {
            HashSet<short> types, layers;
            return (!_masks.TryGetValue(1, out types) || types.Contains(e.Type))
                && (!_masks.TryGetValue(2, out layers) || layers.Contains(e.Layer));
        }

        // ---- files ----

        public bool SaveFile(string cFileName)
        {
            return SaveFileEx(cFileName, 0);
        }

        public bool SaveFileEx(string cFileName, short nVer)
        {
            try
            {
                using (var w = new StreamWriter(cFileName, false, Encoding.GetEncoding(932)))
                {
                    w.WriteLine("CADBuilder\t" + nVer);
                    w.WriteLine("USERAREA\t" + UserAreaHex());
                    for (int i = 0; i < _layers.Length; i++)
                    {
                        Layer l = _layers[i];
                        if (l.Name != "" || _elements.Any(e => e.Layer == i))
                            w.WriteLine(string.Join("\t", "LAYER", i, l.Name, l.Active, l.Visible, l.Select));
                    }
                    foreach (DrawElement e in _elements)
                    {
                        IEnumerable<double> data = e.Type == TypeArc || e.Type == TypeCircle
                            ? new[] { e.Cx, e.Cy, e.R, e.Sa, e.Ea }
                            : e.Xs.Zip(e.Ys, (x, y) => new[] { x, y }).SelectMany(p => p);
                        w.WriteLine(string.Join("\t", "ELEMENT", e.ElmNo, e.Type, e.Layer, e.Tag, e.Group, e.Visible, e.Color,
                            string.Join(" ", data.Select(d => d.ToString("R", CultureInfo.InvariantCulture))),
                            string.Join(" ", e.Arcs ?? new short[0]), e.Text, e.UserAreaHex()));
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    // A user area: values at byte offsets (short 2 bytes, int 4, float 4, double 8, a string as its
    // Shift_JIS bytes and a NUL); bytes never written read as 0. The control and each element have one.
    public class UserArea
    {
        private static readonly Encoding Sjis = Encoding.GetEncoding(932);
        private byte[] _bytes = new byte[0];

        private bool Set(int pos, byte[] value)
        {
            if (pos < 0) return false;
            if (_bytes.Length < pos + value.Length) Array.Resize(ref _bytes, pos + value.Length);
            Array.Copy(value, 0, _bytes, pos, value.Length);
            return true;
        }

        private byte[] Get(int pos, int length)
        {
            var value = new byte[length];
            if (0 <= pos && pos < _bytes.Length) Array.Copy(_bytes, pos, value, 0, Math.Min(length, _bytes.Length - pos));
            return value;
        }

        public bool SetUserAreaInt(int nPos, short intData) { return Set(nPos, BitConverter.GetBytes(intData)); }
        public bool SetUserAreaLong(int pos, int longData) { return Set(pos, BitConverter.GetBytes(longData)); }
        public bool SetUserAreaSingle(int nPos, float sglData) { return Set(nPos, BitConverter.GetBytes(sglData)); }
        public bool SetUserAreaDouble(int nPos, double dblData) { return Set(nPos, BitConverter.GetBytes(dblData)); }
        public bool SetUserAreaStr(int nPos, string strData) { return Set(nPos, Sjis.GetBytes((strData ?? "") + "\0")); }
        public short GetUserAreaInt(int nPos) { return BitConverter.ToInt16(Get(nPos, 2), 0); }
        public int GetUserAreaLong(int nPos) { return BitConverter.ToInt32(Get(nPos, 4), 0); }
        public float GetUserAreaSingle(int nPos) { return BitConverter.ToSingle(Get(nPos, 4), 0); }
        public double GetUserAreaDouble(int nPos) { return BitConverter.ToDouble(Get(nPos, 8), 0); }

        public string GetUserAreaStr(int nPos)
        {
            if (nPos < 0 || _bytes.Length <= nPos) return "";
            int end = Array.IndexOf(_bytes, (byte)0, nPos);
            return Sjis.GetString(_bytes, nPos, (end < 0 ? _bytes.Length : end) - nPos);
        }

        public bool ClearUserArea()
        {
            _bytes = new byte[0];
            return true;
        }

        public int GetUserAreaSize()
        {
            return _bytes.Length;
        }

        internal string UserAreaHex()
        {
            return BitConverter.ToString(_bytes).Replace("-", "");
        }
    }
}
