/*
 * Turns one IfcBeam record from the parsed IFC entity list into a Beam with a two-point centre
 * line, a height, a thickness, properties and materials. Each record is reached as
 * ifcDataAry[ifcDataAryIndex[n]] and cast to its IFC type. The beam's placement (a PointDir) and
 * its shape (from getIfcUseData) are read first. One of five routes then fixes the line: the
 * shape's bounding box, a ready polyline, a vertically extruded plan outline, a faceted shape, or
 * a plain extrusion. Height and thickness come from the extents of the faces or the profile, and
 * properties and material references finish the Beam. The placement object is shared with the
 * result and some routes move it; any exception ends reading with Beam.SweptSolid set to null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// IFCデータから梁要素を抽出する。
        /// </summary>
        /// <param name="id">IFC ID</param>
        /// <param name="ifcDataAry">IFCデータ配列</param>
        /// <param name="ifcDataAryIndex">IFCデータ配列のインデックス</param>
        /// <param name="propertyIniFile">プロパティiniファイル</param>
        private IfcUseBeam getIfcBeamData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex, PropertyIni propertyIniFile)
        {
            // outIfc and its Beam are created before the try, so the caller gets them back even
            // when the record slot is empty or reading fails part way.
            IfcUseBeam outIfc = new IfcUseBeam();
            outIfc.Beam = new Beam();
            try
            {
                // ifcDataAryIndex maps an IFC entity number to its slot in ifcDataAry. A null slot
                // returns the Beam as it was created.
                if (ifcDataAry[ifcDataAryIndex[id]] != null)
                {
                    IfcBeam beamIfc = (IfcBeam)ifcDataAry[ifcDataAryIndex[id]];
                    // GlobalId is also used further down as a key into ifcDataAryIndex, so it is
                    // the record's entity number. The ID is written as # followed by that number.
                    outIfc.Beam.ID = "#" + beamIfc.GlobalId.ToString();
                    outIfc.Beam.IfcTypeName = "IfcBeam";
                    outIfc.Beam.Name = beamIfc.Name;

                    //ローカル配置を取得する。
                    PointDir pd = new PointDir();
                    // This is the local placement. Axis and RefDirection give the rotation and X,
                    // Y, Z give the origin that every local point below is turned by and shifted
                    // to.
                    pd = getIfcUseDataPoint(beamIfc.ObjectPlacementID, ifcDataAry, ifcDataAryIndex, pd);
                    // From here on outIfc.PointDir and pd are the same object, so writing to
                    // either one changes both. The bounding-box route and the plain-extrusion
                    // route both do this.
                    outIfc.PointDir = pd;

                    IfcUseData ifcBeamUseData = new IfcUseData();
                    // getIfcUseData fills whichever of BoundingBox, CordinatesPoly and SweptSolid
                    // the representation provides. Which of them are set decides the route taken
                    // below.
                    ifcBeamUseData = getIfcUseData(2, beamIfc.RepresentationID, ifcDataAry, ifcDataAryIndex, pd, ifcBeamUseData);

                    if (ifcBeamUseData.BoundingBox != null)
                    {
                        // A box whose base corner lies beyond MAX_COORD on any axis is discarded,
                        // so the line is built another way. When the shape also has faces, the
                        // ready polyline is dropped as well, so the line comes from the
                        // SweptSolid.
                        if (Math.Abs(ifcBeamUseData.BoundingBox.BasePoint.X) > MAX_COORD || Math.Abs(ifcBeamUseData.BoundingBox.BasePoint.Y) > MAX_COORD || Math.Abs(ifcBeamUseData.BoundingBox.BasePoint.Z) > MAX_COORD)
                        {
                            ifcBeamUseData.BoundingBox = null;
                            if (ifcBeamUseData.SweptSolid.CordinatesFaces != null)
                            {
                                ifcBeamUseData.CordinatesPoly = null;
                            }
                        }
                    }
                    /////////////////////////////////////////////
                    if (ifcBeamUseData.BoundingBox != null)
                    {
                        // In the bounding-box route the line runs along the longer plan side,
                        // through the middle of the narrower side, at the top face. For example,
                        // base (0,0,0) with XDim 6000, YDim 300 and ZDim 600 gives (0,150,600) to
                        // (6000,150,600) before the placement is applied.
                        PolyPoints bbox = new PolyPoints();
                        bbox.PointAry = new Point[2];
                        Point tp = new Point();

                        // XDim smaller than YDim means the beam runs along local Y, so the start
                        // sits at mid X on the edge where Y equals the base. Equal dimensions take
                        // the X branch.
                        if (ifcBeamUseData.BoundingBox.XDim < ifcBeamUseData.BoundingBox.YDim)
                        {
                            tp.X = ifcBeamUseData.BoundingBox.BasePoint.X + ifcBeamUseData.BoundingBox.XDim / 2;
                            tp.Y = ifcBeamUseData.BoundingBox.BasePoint.Y;
                        }
                        else
                        {
                            tp.X = ifcBeamUseData.BoundingBox.BasePoint.X;
                            tp.Y = ifcBeamUseData.BoundingBox.BasePoint.Y + ifcBeamUseData.BoundingBox.YDim / 2;
                        }
                        tp.Z = ifcBeamUseData.BoundingBox.BasePoint.Z + ifcBeamUseData.BoundingBox.ZDim;
                        // The point is rotated into the placement frame and then shifted by the
                        // placement origin. Every point this method puts into a beam line goes
                        // through these same two steps.
                        tp = getLocal2WorldPoint(tp, pd.Axis, pd.RefDirection, false);
                        tp.X += pd.X;
                        tp.Y += pd.Y;
                        tp.Z += pd.Z;

                        Point tp2 = new Point();

                        if (ifcBeamUseData.BoundingBox.XDim < ifcBeamUseData.BoundingBox.YDim)
                        {
                            tp2.X = ifcBeamUseData.BoundingBox.BasePoint.X + ifcBeamUseData.BoundingBox.XDim / 2;
                            tp2.Y = ifcBeamUseData.BoundingBox.BasePoint.Y + ifcBeamUseData.BoundingBox.YDim;
                        }
                        else
                        {
                            tp2.X = ifcBeamUseData.BoundingBox.BasePoint.X + ifcBeamUseData.BoundingBox.XDim;
                            tp2.Y = ifcBeamUseData.BoundingBox.BasePoint.Y + ifcBeamUseData.BoundingBox.YDim / 2;
                        }
                        tp2.Z = ifcBeamUseData.BoundingBox.BasePoint.Z + ifcBeamUseData.BoundingBox.ZDim;

                        tp2 = getLocal2WorldPoint(tp2, pd.Axis, pd.RefDirection, false);
                        tp2.X += pd.X;
                        tp2.Y += pd.Y;
                        tp2.Z += pd.Z;

                        bbox.PointAry[0] = tp;
                        bbox.PointAry[1] = tp2;

                        outIfc.Beam.CordinatesPoly = bbox;

                        // The start point becomes the beam's placement origin. Because pd is the
                        // same object, pd moves too.
                        outIfc.PointDir.X = tp.X;
                        outIfc.PointDir.Y = tp.Y;
                        outIfc.PointDir.Z = tp.Z;
                    }
                    else if (ifcBeamUseData.CordinatesPoly != null)
                    {
                        // A ready polyline is used as it stands, and no placement transform is
                        // applied to it here.
                        outIfc.Beam.CordinatesPoly = ifcBeamUseData.CordinatesPoly;
                    }
                    else
                    {
                        // With neither a box nor a polyline, the line is derived from the
                        // SweptSolid.
                        PolyPoints beamLineData = new PolyPoints();
                        beamLineData.PointAry = new Point[2];

                        Point beamDir = new Point();

                        bool flag = false;
                        if (ifcBeamUseData.SweptSolid == null)
                        {
                            // Without a shape there is nothing to measure, so the Beam returns
                            // with no line and with its SweptSolid left unset.
                            return outIfc;
                        }
                        // A vertical extrusion (|DirZ| within double.Epsilon of 1) that has a
                        // profile: the profile is the beam's plan outline and the extrusion depth
                        // is its height.
                        if (Math.Abs(Math.Abs(ifcBeamUseData.SweptSolid.ExtrudedDirection.DirZ) - 1) < double.Epsilon
                        && ifcBeamUseData.SweptSolid.CordinatesPoly != null)
                        {
                            // PolyOptimize's result replaces the outline only when it is not null;
                            // otherwise the outline from the file is kept.
                            Point[] q = PolyOptimize(ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry);
                            if (q != null)
                            {
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry = q;
                            }


                            // At least five points are needed, which is four corners plus the
                            // closing repeat. Shorter outlines skip this route and fall to the
                            // faces or plain-extrusion route.
                            if (ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry.Count() >= 5)
                            {
                                int k = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry.Count();

                                // The longest edge, measured by |dx|+|dy|, is taken as the beam's
                                // side. On a tie the first such edge wins, because the comparison
                                // is strict.
                                int num2 = -1;
                                double len2 = 0.0d;
                                for (int i = 0; i < k - 1; i++)
                                {
                                    double p = Math.Abs(ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i].X - ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i + 1].X) +
                                    Math.Abs(ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i].Y - ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i + 1].Y);
                                    if (num2 == -1 || len2 < p)
                                    {
                                        num2 = i;
                                        len2 = p;
                                    }
                                }

                                double maxLength = -1.0f;
                                double dirX = 0.0d;
                                double dirY = 0.0d;

                                // Every outline point is projected onto the infinite line through
                                // that edge. x1 and y1 keep the feet, and the point farthest from
                                // the line gives the width maxLength and the unit direction dirX,
                                // dirY towards the far side. For example, outline
                                // (0,0),(6000,0),(6000,300),(0,300),(0,0) uses edge 0 on y=0 and
                                // gives width 300 and direction (0,1).
                                double[] x1 = new double[k];
                                double[] y1 = new double[k];
                                for (int i = 0; i < k; i++)
                                {
                                    CADCalc.MtFootLineReturn r = CADCalc.MtFootLine(ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[num2].X, ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[num2].Y,
                                    ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[num2 + 1].X, ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[num2 + 1].Y, ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i].X, ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i].Y);

                                    double md = CADCalc.MtDist(ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i].X, ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i].Y, r.X, r.Y);
                                    x1[i] = r.X;
                                    y1[i] = r.Y;

                                    if (md > maxLength)
                                    {
                                        maxLength = md;

                                        dirX = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i].X - r.X;
                                        dirY = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[i].Y - r.Y;
                                        // A point lying on the line gives md of 0. Skipping the
                                        // division then keeps dirX and dirY finite.
                                        if (md > double.Epsilon)
                                        {
                                            dirX /= md;
                                            dirY /= md;
                                        }
                                    }
                                }

                                // The spread of the feet decides whether the edge runs mostly
                                // along X or along Y, which sets the sort key below.
                                double lineMinX = x1[0];
                                double lineMaxX = x1[0];
                                double lineMinY = y1[0];
                                double lineMaxY = y1[0];

                                for (int i = 0; i < k; i++)
                                {
                                    if (lineMinX > x1[i])
                                    {
                                        lineMinX = x1[i];
                                    }
                                    if (lineMaxX < x1[i])
                                    {
                                        lineMaxX = x1[i];
                                    }
                                    if (lineMinY > y1[i])
                                    {
                                        lineMinY = y1[i];
                                    }
                                    if (lineMaxY < y1[i])
                                    {
                                        lineMaxY = y1[i];
                                    }
                                }

                                // The feet are sorted by that key, with x1 and y1 swapped together
                                // so each pair stays matched. Afterwards indices 0 and k-1 are the
                                // two ends of the side; in the example the X values sort to
                                // 0,0,0,6000,6000.
                                if (lineMaxX - lineMinX > lineMaxY - lineMinY)
                                {
                                    for (int j = 0; j < k - 1; j++)
                                    {
                                        for (int l = j + 1; l < k; l++)
                                        {
                                            if (x1[j] > x1[l])
                                            {
                                                double s0 = x1[j]; x1[j] = x1[l]; x1[l] = s0;
                                                s0 = y1[j]; y1[j] = y1[l]; y1[l] = s0;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < k - 1; j++)
                                    {
                                        for (int l = j + 1; l < k; l++)
                                        {
                                            if (y1[j] > y1[l])
                                            {
                                                double s0 = x1[j]; x1[j] = x1[l]; x1[l] = s0;
                                                s0 = y1[j]; y1[j] = y1[l]; y1[l] = s0;
                                            }
                                        }
                                    }
                                }

                                double tyunaru0 = CADCalc.MtDist(x1[0], y1[0], x1[k - 1], y1[k - 1]);

                                Point tp2 = new Point();
                                // Each end is moved half the width towards the far side, which
                                // gives the centre line. In the example the ends are (0,150) and
                                // (6000,150).
                                tp2.X = x1[0] + (dirX * maxLength) / 2.0d;
                                tp2.Y = y1[0] + (dirY * maxLength) / 2.0d;
                                tp2.Z = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Z;

                                tp2 = getLocal2WorldPoint(tp2, pd.Axis, pd.RefDirection, false);
                                tp2.X += pd.X;
                                tp2.Y += pd.Y;
                                // Depth is added to Z after the transform, so the line lies at the
                                // top of the extrusion rather than at its base.
                                tp2.Z += pd.Z + ifcBeamUseData.SweptSolid.Depth;
                                beamLineData.PointAry[0] = tp2;

                                tp2 = new Point();
                                tp2.X = x1[k - 1] + (dirX * maxLength) / 2.0d;
                                tp2.Y = y1[k - 1] + (dirY * maxLength) / 2.0d;
                                tp2.Z = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Z;

                                tp2 = getLocal2WorldPoint(tp2, pd.Axis, pd.RefDirection, false);
                                tp2.X += pd.X;
                                tp2.Y += pd.Y;
                                tp2.Z += pd.Z + ifcBeamUseData.SweptSolid.Depth;
                                beamLineData.PointAry[1] = tp2;

                                // The profile is replaced by a section rectangle starting at
                                // BasePoint, maxLength along local X and Depth along Z, closed by
                                // a fifth point. The extent scan further down then reads Thick =
                                // maxLength and Height = Depth from it, which is 300 by the depth
                                // in the example.
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry = new Point[5];
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].X = ifcBeamUseData.SweptSolid.BasePoint.X;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Y = ifcBeamUseData.SweptSolid.BasePoint.Y;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Z = ifcBeamUseData.SweptSolid.BasePoint.Z;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[1] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[1].X = ifcBeamUseData.SweptSolid.BasePoint.X;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[1].Y = ifcBeamUseData.SweptSolid.BasePoint.Y;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[1].Z = ifcBeamUseData.SweptSolid.BasePoint.Z + ifcBeamUseData.SweptSolid.Depth;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[2] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[2].X = ifcBeamUseData.SweptSolid.BasePoint.X + maxLength;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[2].Y = ifcBeamUseData.SweptSolid.BasePoint.Y;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[2].Z = ifcBeamUseData.SweptSolid.BasePoint.Z + ifcBeamUseData.SweptSolid.Depth;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[3] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[3].X = ifcBeamUseData.SweptSolid.BasePoint.X + maxLength;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[3].Y = ifcBeamUseData.SweptSolid.BasePoint.Y;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[3].Z = ifcBeamUseData.SweptSolid.BasePoint.Z;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[4] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[4].X = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].X;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[4].Y = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Y;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[4].Z = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Z;

                                // flag marks the line as made, so the faces route and the
                                // plain-extrusion route are skipped.
                                flag = true;
                            }
                        }
                        if (!flag)
                        {
                            // In the faceted route GetFigLineFromFaces reports the beam axis from
                            // cp1 to cp2 in the shape's local frame, along with the size values
                            // and depth used below.
                            if (ifcBeamUseData.SweptSolid.CordinatesFaces != null)
                            {
                                double depth = 0.0d;
                                double ySize, zSize;
                                ySize = zSize = 0.0d;

                                Point cp1 = new Point();
                                Point cp2 = new Point();
                                GetFigLineFromFaces(2, ifcBeamUseData.SweptSolid.CordinatesFaces, ref cp1, ref cp2, ref ySize, ref depth, ref zSize);
                                //上記のSize,depth,zSizeはXYZであり、XY面の領域とはちがう。
                                //したがって、XYの位置と大きさ等を考慮して、正しい位置とサイズに補正する必要がある。

                                //材料の方向に基づいて、XとYの寸法を正しく補正する。
                                double xDir = cp2.X - cp1.X;
                                double xDir2 = cp2.Y - cp1.Y;
                                double xDir3 = cp2.Z - cp1.Z;

                                // This is the length of the vector from cp1 to cp2. Dividing only
                                // when it is above double.Epsilon leaves a zero vector instead of
                                // NaN when cp1 and cp2 coincide.
                                double xyDir = Math.Sqrt(xDir * xDir + xDir2 * xDir2 + xDir3 * xDir3);
                                if (xyDir > double.Epsilon)
                                {
                                    xDir /= xyDir;
                                    xDir2 /= xyDir;
                                    xDir3 /= xyDir;
                                }//ここまでで、単位ベクトルを生成した。

                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry = new Point[5];
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].X = cp1.X - xDir2 * ySize / 2.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Y = cp1.Y + xDir * ySize / 2.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Z = 0.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[1] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[1].X = cp1.X - xDir2 * ySize / 2.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[1].Y = cp1.Y + xDir * ySize / 2.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[1].Z = zSize;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[2] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[2].X = cp1.X + xDir2 * ySize / 2.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[2].Y = cp1.Y - xDir * ySize / 2.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[2].Z = zSize;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[3] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[3].X = cp1.X + xDir2 * ySize / 2.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[3].Y = cp1.Y - xDir * ySize / 2.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[3].Z = 0.0f;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[4] = new Point();
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[4].X = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].X;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[4].Y = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Y;
                                ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[4].Z = ifcBeamUseData.SweptSolid.CordinatesPoly.PointAry[0].Z;

                                // The axis ends go through the same rotate-then-shift as in the
                                // other routes and become the beam line.
                                cp1 = getLocal2WorldPoint(cp1, pd.Axis, pd.RefDirection, false);
                                cp2 = getLocal2WorldPoint(cp2, pd.Axis, pd.RefDirection, false);
                                cp1.X += pd.X;
                                cp1.Y += pd.Y;
                                cp1.Z += pd.Z;
                                cp2.X += pd.X;
                                cp2.Y += pd.Y;
                                cp2.Z += pd.Z;

                                beamLineData.PointAry[0] = cp1;
                                beamLineData.PointAry[1] = cp2;

                                // The depth from the faces replaces the extrusion depth and
                                // CordinatesPoly is cleared, so from here on only the faces
                                // describe the section.
                                ifcBeamUseData.SweptSolid.Depth = depth;
                                ifcBeamUseData.SweptSolid.CordinatesPoly = null;
                            }
                            else
                            {
                                // In the plain-extrusion route the line runs from the profile's
                                // BasePoint along ExtrudedDirection for |Depth|. For example,
                                // direction (1,0,0) with Depth -6000 gives the local vector
                                // (6000,0,0).
                                ifcBeamUseData.SweptSolid.Depth = Math.Abs(ifcBeamUseData.SweptSolid.Depth);
                                beamDir.X = ifcBeamUseData.SweptSolid.ExtrudedDirection.DirX * ifcBeamUseData.SweptSolid.Depth;
                                beamDir.Y = ifcBeamUseData.SweptSolid.ExtrudedDirection.DirY * ifcBeamUseData.SweptSolid.Depth;
                                beamDir.Z = ifcBeamUseData.SweptSolid.ExtrudedDirection.DirZ * ifcBeamUseData.SweptSolid.Depth;

                                Point cp = new Point();
                                cp.X = ifcBeamUseData.SweptSolid.BasePoint.X;
                                cp.Y = ifcBeamUseData.SweptSolid.BasePoint.Y;
                                cp.Z = ifcBeamUseData.SweptSolid.BasePoint.Z;
                                // pd itself is moved to the profile base, so outIfc.PointDir
                                // becomes the beam's start point and the end point is measured
                                // from it.
                                cp = getLocal2WorldPoint(cp, pd.Axis, pd.RefDirection, false);
                                pd.X += cp.X;
                                pd.Y += cp.Y;
                                pd.Z += cp.Z;
                                // The length vector is rotated in the same frame and then added to
                                // the moved pd, which gives the end point.
                                beamDir = getLocal2WorldPoint(beamDir, pd.Axis, pd.RefDirection, false);
                                beamDir.X += pd.X;
                                beamDir.Y += pd.Y;
                                beamDir.Z += pd.Z;

                                // The start entry is pd, the same object as outIfc.PointDir, so
                                // the line's start and the placement stay linked.
                                beamLineData.PointAry[0] = pd;
                                beamLineData.PointAry[1] = beamDir;
                            }
                        }
                        outIfc.Beam.CordinatesPoly = beamLineData;
                    }

                    // The Beam keeps the SweptSolid object as changed above, including the rebuilt
                    // rectangle or the cleared polyline.
                    outIfc.Beam.SweptSolid = ifcBeamUseData.SweptSolid;

                    double minx, maxx, miny, maxy, minz, maxz;

                    minx = maxx = miny = maxy = minz = maxz = 0;
                    // For faceted shapes, height and thickness come from the extents of all face
                    // points, and every line point is raised by the highest face Z.
                    if (outIfc.Beam.SweptSolid.CordinatesFaces != null)
                    {
                        List<PolyPoints> polyPointsList = new List<PolyPoints>();
                        for (int i = 0; i < outIfc.Beam.SweptSolid.CordinatesFaces.PolyPointsAry.Count(); i++)
                        {
                            polyPointsList.Add(outIfc.Beam.SweptSolid.CordinatesFaces.PolyPointsAry[i]);
                        }
                        // bTate seeds the extents from the first point met. If there are no face
                        // points, all six values stay at 0.
                        bool bTate = true;
                        int cnt = polyPointsList.Count();
                        for (int i = 0; i < cnt; i++)
                        {
                            for (int j = 0; j < polyPointsList[i].PointAry.Length; j++)
                            {
                                if (bTate)
                                {
                                    bTate = false;
                                    minx = polyPointsList[i].PointAry[j].X;
                                    maxx = polyPointsList[i].PointAry[j].X;
                                    miny = polyPointsList[i].PointAry[j].Y;
                                    maxy = polyPointsList[i].PointAry[j].Y;
                                    minz = polyPointsList[i].PointAry[j].Z;
                                    maxz = polyPointsList[i].PointAry[j].Z;
                                    continue;
                                }
                                if (polyPointsList[i].PointAry[j].X > maxx)
                                {
                                    maxx = polyPointsList[i].PointAry[j].X;
                                }
                                if (polyPointsList[i].PointAry[j].X < minx)
                                {
                                    minx = polyPointsList[i].PointAry[j].X;
                                }
                                if (polyPointsList[i].PointAry[j].Y > maxy)
                                {
                                    maxy = polyPointsList[i].PointAry[j].Y;
                                }
                                if (polyPointsList[i].PointAry[j].Y < miny)
                                {
                                    miny = polyPointsList[i].PointAry[j].Y;
                                }
                                if (polyPointsList[i].PointAry[j].Z > maxz)
                                {
                                    maxz = polyPointsList[i].PointAry[j].Z;
                                }
                                if (polyPointsList[i].PointAry[j].Z < minz)
                                {
                                    minz = polyPointsList[i].PointAry[j].Z;
                                }
                            }
                        }
                        // The swap puts the narrower plan spread into minx and maxx, so Thick
                        // below measures across the beam and not along it. For example, an X
                        // spread of 6000 and a Y spread of 300 give Thick 300.
                        if (maxx - minx > maxy - miny)
                        {
                            double ss = maxx;
                            maxx = maxy;
                            maxy = ss;

                            ss = minx;
                            minx = miny;
                            miny = ss;
                        }


                        // Every point of the beam line is raised by the top face Z, whichever
                        // route made the line.
                        for (int i = 0; i < outIfc.Beam.CordinatesPoly.PointAry.Length; i++)
                        {
                            outIfc.Beam.CordinatesPoly.PointAry[i].Z += maxz;
                        }
                    }
                    else
                    {
                        // Otherwise the extents come from the SweptSolid profile, which for the
                        // vertical route is the section rectangle built above. The first point
                        // seeds all six values.
                        for (int i = 0; i < outIfc.Beam.SweptSolid.CordinatesPoly.PointAry.Length; i++)
                        {
                            if (i == 0)
                            {
                                minx = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].X;
                                maxx = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].X;
                                miny = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Y;
                                maxy = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Y;
                                minz = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Z;
                                maxz = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Z;
                                continue;
                            }

                            if (outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].X > maxx)
                            {
                                maxx = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].X;
                            }
                            if (outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].X < minx)
                            {
                                minx = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].X;
                            }
                            if (outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Y > maxy)
                            {
                                maxy = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Y;
                            }
                            if (outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Y < miny)
                            {
                                miny = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Y;
                            }
                            if (outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Z > maxz)
                            {
                                maxz = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Z;
                            }
                            if (outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Z < minz)
                            {
                                minz = outIfc.Beam.SweptSolid.CordinatesPoly.PointAry[i].Z;
                            }
                        }
                    }
                    // Height is the vertical spread. Thick is the X spread, or the Y spread when
                    // the X spread is below 0.0001, as for a profile lying in the Y-Z plane.
                    outIfc.Beam.Height = Math.Abs(maxz - minz);
                    outIfc.Beam.Thick = Math.Abs(maxx - minx);
                    if (outIfc.Beam.Thick < 0.0001)
                    {
                        outIfc.Beam.Thick = Math.Abs(maxy - miny);
                    }

                    // GetPropertyAryBeam returns the Beam to keep, so outIfc.Beam is replaced by
                    // its result before any materials are added.
                    outIfc.Beam = propertyIniFile.GetPropertyAryBeam(outIfc.Beam, beamIfc.PropertyIdAry, ifcDataAry, ifcDataAryIndex);

                    // A material reference that is a layer set becomes one MaterialSet with one
                    // Material per layer. A single material becomes a one-entry set with thickness
                    // 0, and other record types add nothing.
                    foreach (int matId in beamIfc.MaterialLayerSetIdAry)
                    {
                        if (ifcDataAry[ifcDataAryIndex[matId]] != null)
                        {
                            IfcBaseData temp = (IfcBaseData)ifcDataAry[ifcDataAryIndex[matId]];
                            if (temp.Type == (int)IfcType.IfcMaterialLayerSet)
                            {
                                MaterialSet matset = new MaterialSet();
                                // The record is fetched again by its own entity number and cast to
                                // the layer-set type.
                                IfcMaterialLayerSet matLayerSet = (IfcMaterialLayerSet)ifcDataAry[ifcDataAryIndex[temp.GlobalId]];
                                matset.ID = "#" + matLayerSet.GlobalId.ToString();
                                matset.IfcTypeName = "IfcMaterialLayerSet";
                                matset.Name = matLayerSet.LayerSetName;
                                // Only IfcMaterialLayer entries become materials. Each takes its
                                // name from the IfcMaterial the layer references and its thickness
                                // from LayerThickness.
                                foreach (int matLayerId in matLayerSet.MaterialLayersIDAry)
                                {
                                    temp = (IfcBaseData)ifcDataAry[ifcDataAryIndex[matLayerId]];
                                    if (temp.Type == (int)IfcType.IfcMaterialLayer)
                                    {
                                        Material mat = new Material();
                                        IfcMaterialLayer ifcMatLayer = (IfcMaterialLayer)ifcDataAry[ifcDataAryIndex[temp.GlobalId]];
                                        IfcMaterial ifcMat = (IfcMaterial)ifcDataAry[ifcDataAryIndex[ifcMatLayer.MaterialID]];
                                        mat.ID = "#" + ifcMatLayer.GlobalId.ToString();
                                        mat.IfcTypeName = "IfcMaterialLayer";
                                        mat.Name = ifcMat.Name;
                                        mat.Thickness = ifcMatLayer.LayerThickness;
                                        matset.MaterialAry.Add(mat);
                                    }
                                }
                                outIfc.Beam.MaterialSetAry.Add(matset);
                            }
                            else if (temp.Type == (int)IfcType.IfcMaterial)
                            {
                                MaterialSet matSet = new MaterialSet();
                                IfcMaterial ifcMat = (IfcMaterial)ifcDataAry[ifcDataAryIndex[temp.GlobalId]];
                                matSet.ID = "#" + ifcMat.GlobalId.ToString();
                                matSet.IfcTypeName = "IfcMaterial";
                                matSet.Name = ifcMat.Name;

                                Material mat = new Material();
                                // The set and its one material share the IfcMaterial's ID and
                                // name.
                                mat.ID = "#" + ifcMat.GlobalId.ToString();
                                mat.IfcTypeName = "IfcMaterial";
                                mat.Name = ifcMat.Name;
                                mat.Thickness = 0;
                                matSet.MaterialAry.Add(mat);
                                outIfc.Beam.MaterialSetAry.Add(matSet);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends reading: SweptSolid becomes null, whatever was filled before
                // the failure stays in outIfc, and the message goes only to the console.
                outIfc.Beam.SweptSolid = null;
                System.Console.WriteLine(e.Message);
            }
            return outIfc;
        }
    }
}
