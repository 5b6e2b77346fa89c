/*
 * Creates and looks up intersection point elements on the LaKouten layer of the CAD control.
 * DrawPoint first calls GetPointID to refuse a point within Config.WITHIN_LIMIT of an existing
 * one, then adds a cyan point with an ID and two flags in its user area. The GetPointID overloads
 * and GetPointNo scan the same layer and read the ID back from user-area offset 2, so they depend
 * on the layout DrawPoint writes. Each lookup returns the first match in element order, or 0 when
 * nothing matches.
 */
using System;
using AxCADBuilderLib;
using CADBuilderLib;
using ZENSARA;

namespace GARDEMEX
{
    public partial class DrawRCPoint
    {
        AxCADBuilderLib.AxCADBuilder _drawCB;
        DrawRC _drawRc;
        /// <summary>
        /// DrawRCPointクラスのコンストラクタ
        /// </summary>
        /// <param name="drc"></param>
        public DrawRCPoint(DrawRC drc)
        {
            _drawCB = drc.DrawCB;
            _drawRc = drc;
        }

        /// <summary>
        /// 交点要素作成関数
        /// </summary>
        /// <param name="ptID"></param>
        /// <param name="ptX"></param>
        /// <param name="ptY"></param>
        /// <param name="ptFree"></param>
        /// <param name="ptLine"></param>
        /// <returns></returns>
        public int DrawPoint(int ptID, double ptX, double ptY, short ptFree, short ptLine)
        {
            // Returns the point's ID, or -1 when a point already lies near (ptX, ptY) or an
            // exception occurs.
            try
            {
                //交点があれば
                if (0 < GetPointID(ptX, ptY))
                    return -1;

                //交点IDが付けられない場合
                if (ptID == -1)
                {
                    // A ptID of -1 requests a new ID: one more than DrawRC.GetMaxID for grid-point
                    // tags, for example 12 when the current maximum is 11.
                    ptID = _drawRc.GetMaxID(Config.Tag_GridPoint);
                    ptID++;
                }

                String defGroup = "";

                // Saves the current group and clears it while the point is added; the saved group
                // is restored after PopAttr.
                _drawCB.GetCurrentGroup(ref defGroup);
                _drawCB.SetCurrentGroup("");

                // Saves drawing attributes so the layer and cyan color set here are undone by
                // PopAttr.
                _drawCB.PushAttr();

                _drawCB.SetLayerNameInfo(Config.LaKouten, true, true, true);
                _drawCB.LineColor = (short)ACADColor.Cyan;

                int elmNo = _drawCB.AddPoint(ptX, ptY);

                DrawElement ele = _drawCB.DrawElement(elmNo);

                ele.SetTag(Config.Tag_GridPoint);

                int ptr = 0;
                // Layout: ON_ELEMENT as a 2-byte value at 0, the ID as a 4-byte value at 2, ptFree
                // at 6 and ptLine at 8. Offset 2 is what the lookups read.
                ele.SetUserAreaInt(ptr, Config.ON_ELEMENT);
                ptr += 2;			//exist
                ele.SetUserAreaLong(ptr, ptID);
                ptr += 4;					//unique
                ele.SetUserAreaInt(ptr, ptFree);
                ptr += 2;			//フリーフォーカス
                ele.SetUserAreaInt(ptr, ptLine);
                ptr += 2;			//通り線
                _drawCB.PopAttr();

                _drawCB.SetCurrentGroup(defGroup);

                return ptID;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return -1; }
        }
        /// <summary>
        /// 交点ID取得
        /// </summary>
        /// <param name="ptX"></param>
        /// <param name="ptY"></param>
        /// <returns></returns>
        public int GetPointID(double ptX, double ptY)
        {
            // Returns the ID of the first LaKouten point closer than Config.WITHIN_LIMIT to (ptX,
            // ptY), or 0 if none is found or an exception occurs.
            int ID = 0;
            try
            {
                bool bLock = false;
                double dx = 0.0, dy = 0.0;
                short mask = 0;
                // Only the layer mask is needed; the three flags all write into one variable that
                // is never read.
                _drawCB.GetLayerNameInfo(Config.LaKouten, ref mask, ref bLock, ref bLock, ref bLock);

                DrawElement ele = null;
                DrawElements eles = _drawCB.LayerElements(mask);
                for (int i = 0; i < eles.Count; i++)
                {
                    ele = eles[i];
                    ele.GetPointData(ref dx, ref dy);
                    if (_drawCB.Get2PDist(ptX, ptY, dx, dy) < Config.WITHIN_LIMIT)
                    {
                        ID = (int)ele.GetUserAreaLong(2);
                        return ID;
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            return 0;
        }
        /// <summary>
        /// 交点内のIDを取得
        /// </summary>
        /// <param name="ptCnt"></param>
        /// <param name="ptX"></param>
        /// <param name="ptY"></param>
        /// <returns></returns>
        public int GetPointID(int ptCnt, double[] ptX, double[] ptY)
        {
            // Tests each LaKouten point with PointInPoly against the ptCnt vertices in ptX and
            // ptY, and returns the first enclosed point's ID, or 0.
            int ID = 0;
            try
            {
                bool bLock = false;
                double dx = 0.0, dy = 0.0;
                short mask = 0;
                _drawCB.GetLayerNameInfo(Config.LaKouten, ref mask, ref bLock, ref bLock, ref bLock);

                DrawElement ele = null;
                DrawElements eles = _drawCB.LayerElements(mask);
                for (int i = 0; i < eles.Count; i++)
                {
                    ele = eles[i];
                    ele.GetPointData(ref dx, ref dy);
                    if (_drawCB.PointInPoly(dx, dy, ptCnt, ptX, ptY))
                    {
                        ID = (int)ele.GetUserAreaLong(2);
                        return ID;
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            return 0;
        }

        /// <summary>
        /// 交点IDから要素番号を取得
        /// </summary>
        /// <param name="pointID"></param>
        /// <returns></returns>
        public int GetPointNo(int pointID)
        {
            // Maps a point ID back to its element number by scanning LaKouten points; returns 0
            // when no ID matches or an exception occurs.
            try
            {
                int id = 0;
                bool bLock = false;
                short mask = 0;
                _drawCB.GetLayerNameInfo(Config.LaKouten, ref mask, ref bLock, ref bLock, ref bLock);

                DrawElement ele = null;
                DrawElements eles = _drawCB.LayerElements(mask);
                for (int i = 0; i < eles.Count; i++)
                {
                    ele = eles[i];
                    id = (int)ele.GetUserAreaLong(2);
                    if (id == pointID) return (int)ele.ElmNo;
                }

                return 0;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return 0; }
        }
    }
}
