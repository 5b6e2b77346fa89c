/*
 * What the model's members work out from their own data: a beam's or slab's mark and kind, a
 * storey's kind of floor, and a curtain wall's faces.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENSARA
{
    public partial class BuildingStorey
    {
        /// <summary>階種別（Const.GENERAL.FLRNAME の番号）</summary>
        public enum Floor
        {
            foundationFloor = 4,
        }
    }

    public partial class Beam
    {
        /// <summary>梁符号: the mark property, else the profile name, else the name.</summary>
        public string getBeamMark()
        {
            return getMark(Property, SweptSolid, Name);
        }

        /// <summary>梁種別 by the mark: FG 基礎大梁, FB 基礎小梁, G 大梁, B 小梁; 大梁 for any other mark.</summary>
        public BeamType getBeamType()
        {
            string mark = getBeamMark().Trim().ToUpper();
            if (mark.IndexOf("FG") > -1) return BeamType.基礎大梁;
            if (mark.IndexOf("FB") > -1) return BeamType.基礎小梁;
            if (mark.IndexOf("G") > -1) return BeamType.大梁;
            if (mark.IndexOf("B") > -1) return BeamType.小梁;
            return BeamType.大梁;
        }

        internal static string getMark(PropertyString[] property, SweptSolid sweptSolid, string name)
        {
            if (property != null && property.Length > 0 && !string.IsNullOrEmpty(property[0].Value)) return property[0].Value;
            if (sweptSolid != null && !string.IsNullOrEmpty(sweptSolid.ProfileName)) return sweptSolid.ProfileName;
            return name ?? "";
        }
    }

    public partial class Slab
    {
        /// <summary>床符号: the mark property, else the profile name, else the name.</summary>
        public string getSlabMark()
        {
            return Beam.getMark(Property, SweptSolid, Name);
        }

        /// <summary>床種別: a base slab (IfcSlab .BASESLAB.) is 礎版, any other slab 床.</summary>
        public SlabType getSlabType()
        {
            return PredefinedType == ".BASESLAB." ? SlabType.礎版 : SlabType.床;
        }
    }

    public partial class CurtainWall
    {
        /// <summary>
        /// 構造面を作成: the plates and members whose plan lines lie on one straight line make one
        /// face, its plan line (at the face's bottom level) spanning them all, and its height from
        /// their lowest bottom to their highest top.
        /// </summary>
        public void MakeStructFaces()
        {
            StructFaceAry.Clear();
            StructHeightAry.Clear();
            var parts = PlateAry.Select(p => new { Line = p.CordinatesPoly, p.Height })
                .Concat(MemberAry.Select(m => new { Line = m.CordinatesPoly, m.Height }))
                .Where(p => p.Line != null && p.Line.PointAry.Length >= 2);
            var tops = new List<double>();
            foreach (var part in parts)
            {
                Point a = part.Line.PointAry[0], b = part.Line.PointAry[part.Line.PointAry.Length - 1];
                double length = CADCalc.MtDist(a.X, a.Y, b.X, b.Y);
                if (length < 0.1) continue;
                int face = StructFaceAry.FindIndex(f => onLine(f, a) && onLine(f, b));
                if (face < 0)
                {
                    var line = new PolyPoints();
                    line.PointAry = new Point[] { copy(a), copy(b) };
                    StructFaceAry.Add(line);
                    StructHeightAry.Add(part.Height);
                    tops.Add(a.Z + part.Height);
                    continue;
                }
                // Stretch the face's line to cover both ends along its direction.
                Point p0 = StructFaceAry[face].PointAry[0], p1 = StructFaceAry[face].PointAry[1];
                double dx = (p1.X - p0.X) / CADCalc.MtDist(p0.X, p0.Y, p1.X, p1.Y), dy = (p1.Y - p0.Y) / CADCalc.MtDist(p0.X, p0.Y, p1.X, p1.Y);
                double lo = 0, hi = CADCalc.MtDist(p0.X, p0.Y, p1.X, p1.Y);
                foreach (Point p in new[] { a, b })
                {
                    double t = (p.X - p0.X) * dx + (p.Y - p0.Y) * dy;
                    lo = Math.Min(lo, t);
                    hi = Math.Max(hi, t);
                }
                double bottom = Math.Min(p0.Z, a.Z);
                tops[face] = Math.Max(tops[face], a.Z + part.Height);
                StructFaceAry[face].PointAry = new Point[] { point(p0.X + dx * lo, p0.Y + dy * lo, bottom), point(p0.X + dx * hi, p0.Y + dy * hi, bottom) };
                StructHeightAry[face] = tops[face] - bottom;
            }
        }

        private static bool onLine(PolyPoints line, Point p)
        {
            CADCalc.MtFootLineReturn foot = CADCalc.MtFootLine(line.PointAry[0].X, line.PointAry[0].Y, line.PointAry[1].X, line.PointAry[1].Y, p.X, p.Y);
            return CADCalc.MtDist(foot.X, foot.Y, p.X, p.Y) < 10;
        }

        private static Point copy(Point p)
        {
            return point(p.X, p.Y, p.Z);
        }

        private static Point point(double x, double y, double z)
        {
            Point p = new Point();
            p.X = x;
            p.Y = y;
            p.Z = z;
            return p;
        }
    }
}
