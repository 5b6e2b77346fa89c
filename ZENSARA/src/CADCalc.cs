/*
 * Plane geometry of the model (millimetres, angles in radians): distances, feet of perpendiculars,
 * three-point arcs, polygon areas and edge lengths with their arcs (a point whose Arc is 1 is the
 * middle point of the arc through its neighbours).
 */
using System;
using System.Collections.Generic;

namespace ZENSARA
{
    public static class CADCalc
    {
        /// <summary>垂線の足: the foot on the line; Return is 0 when it lies within the segment, 1 when outside.</summary>
        public class MtFootLineReturn
        {
            public double X;
            public double Y;
            public int Return;
        }

        public static double MtDist(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }

        /// <summary>内積</summary>
        public static double MtVectInn(double x1, double y1, double x2, double y2)
        {
            return x1 * x2 + y1 * y2;
        }

        /// <summary>外積（Z成分）</summary>
        public static double MtVectExt(double x1, double y1, double x2, double y2)
        {
            return x1 * y2 - y1 * x2;
        }

        /// <summary>(x1, y1) から (x2, y2) への方向角（-π～π）</summary>
        public static double MtVectAng(double x1, double y1, double x2, double y2)
        {
            return Math.Atan2(y2 - y1, x2 - x1);
        }

        public static MtFootLineReturn MtFootLine(double x1, double y1, double x2, double y2, double px, double py)
        {
            var ret = new MtFootLineReturn();
            double vx = x2 - x1, vy = y2 - y1, len2 = vx * vx + vy * vy;
            double t = len2 == 0 ? 0 : ((px - x1) * vx + (py - y1) * vy) / len2;
            ret.X = x1 + t * vx;
            ret.Y = y1 + t * vy;
            ret.Return = t < -1e-9 || 1 + 1e-9 < t ? 1 : 0;
            return ret;
        }

        /// <summary>
        /// 3点円弧: centre, radius, and the start and end angles of the arc from the first point to the
        /// third through the second, counter-clockwise from the start; false when the points lie on a line.
        /// </summary>
        public static bool Mt3pArc(double x1, double y1, double x2, double y2, double x3, double y3, ref double cx, ref double cy, ref double r, ref double startAngle, ref double endAngle)
        {
            double d = 2 * (x1 * (y2 - y3) + x2 * (y3 - y1) + x3 * (y1 - y2));
            if (Math.Abs(d) < 1e-9) return false;
            double s1 = x1 * x1 + y1 * y1, s2 = x2 * x2 + y2 * y2, s3 = x3 * x3 + y3 * y3;
            cx = (s1 * (y2 - y3) + s2 * (y3 - y1) + s3 * (y1 - y2)) / d;
            cy = (s1 * (x3 - x2) + s2 * (x1 - x3) + s3 * (x2 - x1)) / d;
            r = MtDist(cx, cy, x1, y1);
            bool ccw = MtVectExt(x2 - x1, y2 - y1, x3 - x2, y3 - y2) > 0;
            startAngle = Math.Atan2((ccw ? y1 : y3) - cy, (ccw ? x1 : x3) - cx);
            endAngle = Math.Atan2((ccw ? y3 : y1) - cy, (ccw ? x3 : x1) - cx);
            return true;
        }

        /// <summary>辺の長さ: one length per edge, an arc counted as one edge with its arc length.</summary>
        public static double[] MtGetPolyLineSegLength(PolyPoints poly)
        {
            var lengths = new List<double>();
            Point[] p = poly.PointAry;
            for (int i = 0; i + 1 < p.Length; i++)
            {
                if (i + 2 < p.Length && p[i + 1].Arc == 1)
                {
                    double cx = 0, cy = 0, r = 0, sa = 0, ea = 0;
                    if (Mt3pArc(p[i].X, p[i].Y, p[i + 1].X, p[i + 1].Y, p[i + 2].X, p[i + 2].Y, ref cx, ref cy, ref r, ref sa, ref ea))
                    {
                        while (ea < sa) ea += 2 * Math.PI;
                        lengths.Add(r * (ea - sa));
                        i++;
                        continue;
                    }
                }
                lengths.Add(MtDist(p[i].X, p[i].Y, p[i + 1].X, p[i + 1].Y));
            }
            return lengths.ToArray();
        }

        /// <summary>面積（平面、正の値）: arcs add or take their segment between chord and arc.</summary>
        public static double GetAreaSize(PolyPoints poly)
        {
            Point[] p = poly.PointAry;
            double area = 0;
            for (int i = 0; i < p.Length; i++)
            {
                Point a = p[i], b = p[(i + 1) % p.Length];
                area += a.X * b.Y - b.X * a.Y;
            }
            for (int i = 1; i + 1 < p.Length; i++)
            {
                if (p[i].Arc != 1) continue;
                // The triangle through the middle point gives way to the arc's segment, which lies
                // on the same side of the chord.
                Point a = p[i - 1], m = p[i], b = p[i + 1];
                double triangle = (a.X * m.Y - m.X * a.Y) + (m.X * b.Y - b.X * m.Y) + (b.X * a.Y - a.X * b.Y);
                double cx = 0, cy = 0, r = 0, sa = 0, ea = 0;
                if (!Mt3pArc(a.X, a.Y, m.X, m.Y, b.X, b.Y, ref cx, ref cy, ref r, ref sa, ref ea)) continue;
                while (ea < sa) ea += 2 * Math.PI;
                double theta = ea - sa;
                area += -triangle + Math.Sign(triangle) * r * r * (theta - Math.Sin(theta));
            }
            return Math.Abs(area) / 2;
        }

        /// <summary>点が多角形の内側にあるか（辺の上は内側）</summary>
        public static bool MtPointInPoly(double x, double y, int count, double[] xs, double[] ys)
        {
            bool inside = false;
            for (int i = 0, j = count - 1; i < count; j = i++)
            {
                MtFootLineReturn foot = MtFootLine(xs[j], ys[j], xs[i], ys[i], x, y);
                if (foot.Return == 0 && MtDist(x, y, foot.X, foot.Y) < 1e-6) return true;
                if ((ys[i] > y) != (ys[j] > y) && x < (xs[j] - xs[i]) * (y - ys[i]) / (ys[j] - ys[i]) + xs[i]) inside = !inside;
            }
            return inside;
        }

        /// <summary>右回り（時計回り）の多角形か</summary>
        public static bool IsRightRotate(double[] xs, double[] ys)
        {
            double area = 0;
            for (int i = 0; i < xs.Length; i++)
            {
                int j = (i + 1) % xs.Length;
                area += xs[i] * ys[j] - xs[j] * ys[i];
            }
            return area < 0;
        }
    }
}
