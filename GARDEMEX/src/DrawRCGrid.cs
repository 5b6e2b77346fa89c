/*
 * Finds and reads grid elements in a drawing held by the AxCADBuilder control taken from the
 * supplied DrawRC. The first GetGridNo overload scans grid-tagged elements of one type and picks
 * the one closest to a picked point. For lines, their direction must also match the picked
 * segment, and the result is rejected when the nearest distance exceeds a limit read from BIM.ini.
 * The second overload finds a line element on one layer by the type and ID stored in its user
 * area. GetUserArea copies one element's geometry and user-area record into this instance's
 * properties.
 */
using System;
using System.Text;
using CADBuilderLib;
using AxCADBuilderLib;
using System.Windows.Forms;
using ZENSARA;
using SELNORO_COMMON_LIB;

namespace GARDEMEX
{
    public class DrawRCGrid
    {
        DrawRC _drawRc;
        AxCADBuilderLib.AxCADBuilder _drawCB;
        /// <summary>
        /// Concatenated directly with "BIM.ini", so the folder path must already end with a
        /// separator.
        /// </summary>
        string _iniFolderPath;

        public DrawRCGrid(DrawRC drc, string iniFolderPath)
        {
            _drawCB = drc.DrawCB;
            _drawRc = drc;
            _iniFolderPath = iniFolderPath;
        }
        /// <summary>
        /// Returns the element number of the nearest qualifying grid element, or -1 when none
        /// qualifies, the nearest is beyond the configured limit, or an exception occurs.
        /// </summary>
        public int GetGridNo(short gridType, Point pt1, Point pt2)
        {
            try
            {
                DrawElement ele = null;
                DrawElements eles = _drawCB.TagsElements(Config.Tag_Grid);
                short by = 0, onEle = 0;
                int baseNo = -1;
                double[] pot = new double[2];
                double minDist = -1, dist = 0;
                double[] line = new double[4];

                //直線
                double angle = _drawCB.GetVectAngle(pt2.X - pt1.X, pt2.Y - pt1.Y);

                // Folds the direction into the range below 180 so a segment and its reverse
                // compare equal; for example 250 becomes 70.
                if (180 <= angle)
                    angle -= 180;

                double angle1 = 0;

                //選択された通り芯が直線かどうか
                for (int i = 0; i < eles.Count; i++)
                {
                    ele = eles[i];
                    if (ele.Type == gridType)
                    {
                        if (ele.Type == Config.Elem_Line)
                        {
                            ele.GetLineData(ref line[0], ref line[1], ref line[2], ref line[3]);
                            angle1 = _drawCB.GetVectAngle(line[2] - line[0], line[3] - line[1]);
                            if (180 <= angle1)
                                angle1 -= 180;

                            // Skips lines whose folded angle differs from the picked segment's by
                            // Config.isKaku or more.
                            if (Math.Abs(angle1 - angle) >= Config.isKaku)
                                continue;

                            //範囲内
                            onEle = _drawCB.GetOnPointElm(ele.ElmNo, pt2.X, pt2.Y, ref pot[0], ref pot[1]);
                            by = _drawCB.GetOnPointElm(ele.ElmNo, pt1.X, pt1.Y, ref pot[0], ref pot[1]);

                            // Both picked points must get a zero result from GetOnPointElm.
                            // Because the pt1 call runs last, pot holds its projected point, and
                            // the distance below is measured to it.
                            if (by != 0 || onEle != 0)
                                continue;
                            dist = _drawCB.Get2PDist(pt1.X, pt1.Y, pot[0], pot[1]);
                            // minDist of -1 means no candidate yet, so the first qualifying
                            // element always becomes the current best.
                            if (dist < minDist || minDist == -1)//最小値があれば
                            {
                                minDist = dist;
                                baseNo = (int)ele.ElmNo;
                                // Stops the scan at the first candidate within Config.L_NEAR_DIST,
                                // so a later and even closer element is not considered.
                                if (minDist < Config.L_NEAR_DIST)// 20
                                    break;
                            }
                        }
                        else if (ele.Type == Config.Elem_Arc)
                        {
                            // Arcs have no direction test; they are judged only by the two
                            // on-element checks and the distance.
                            onEle = _drawCB.GetOnPointElm(ele.ElmNo, pt2.X, pt2.Y, ref pot[0], ref pot[1]);
                            by = _drawCB.GetOnPointElm(ele.ElmNo, pt1.X, pt1.Y, ref pot[0], ref pot[1]);

                            if (by != 0 || onEle != 0)
                                continue;

                            dist = _drawCB.Get2PDist(pt1.X, pt1.Y, pot[0], pot[1]);
                            if (dist < minDist || minDist == -1)//最小値があれば
                            {
                                minDist = dist;
                                baseNo = (int)ele.ElmNo;

                                if (minDist < Config.L_NEAR_DIST)// 20
                                    break;
                            }
                        }
                    }
                }

                // Reads the accepted distance from BIM.ini, defaulting to "300" when the key is
                // absent. A non-numeric value makes Double.Parse throw, which the catch turns into
                // -1.
                StringBuilder sbFile = new StringBuilder(4096);
                string path = _iniFolderPath + "BIM.ini";
                IniFileHD.GetPrivateProfileString(Config.CADSection, Config.GRID_DIST, "300", sbFile, (uint)sbFile.Capacity, path);
                double dist1 = Double.Parse(sbFile.ToString());
                // With no candidate, minDist stays -1 and this test fails for any non-negative
                // limit, so baseNo, still -1, is returned.
                if (dist1 < minDist)
                {
                    return -1;
                }
                return baseNo;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return -1; }
        }
        /// <summary>
        /// Returns the element number of the first masked line whose user area holds gridType at
        /// offset 0 and gridID at offset 2, or 0 when none matches or an exception occurs.
        /// </summary>
        public int GetGridNo(int gridID, short gridType)
        {
            try
            {
                int id = 0, type = 0;
                bool onLock = false, onVisible = false, onFix = false;
                short[] mask = new short[2];
                // Both mask entries are filled from the same layer name; the lock, visible and
                // fixed flags are read but not used.
                _drawCB.GetLayerNameInfo(Config.LaTongarisin, ref mask[0], ref onLock, ref onVisible, ref onFix);
                _drawCB.GetLayerNameInfo(Config.LaTongarisin, ref mask[1], ref onLock, ref onVisible, ref onFix);
                // Clears any earlier mask before restricting MaskedElements to line elements on
                // the two mask entries. The mask stays set on the control after this method
                // returns.
                _drawCB.ClearElementMask();
                _drawCB.SetElementMask(Config.Elem_Line, (short)2, mask);  //層指定
                DrawElement obj = null;
                DrawElements eles = _drawCB.MaskedElements();
                //通り線
                for (int i = 0; i < eles.Count; i++)
                {
                    obj = eles[i];
                    // Offsets match the record read by GetUserArea: the type as a 2-byte value at
                    // 0 and the ID as a 4-byte value at 2.
                    type = obj.GetUserAreaInt(0);

                    id = obj.GetUserAreaLong(2);
                    if (id == gridID && type == gridType)
                    {
                        return (int)obj.ElmNo;
                    }
                }

                return 0;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return 0; }
        }

        /// <summary>
        /// The fields below are set by GetUserArea. Only the line fields or only the arc fields are
        /// updated, depending on the element type, so the other set keeps values from an earlier
        /// call.
        /// </summary>
        Point _st = new Point();
        /// <summary>
        /// st
        /// </summary>
        public Point St
        {
            get { return _st; }
            set { _st = value; }
        }
        Point _ed = new Point();
        /// <summary>
        /// ed
        /// </summary>
        public Point Ed
        {
            get { return _ed; }
            set { _ed = value; }
        }
        Point _arcC = new Point();
        /// <summary>
        /// arcC
        /// </summary>
        public Point ArcC
        {
            get { return _arcC; }
            set { _arcC = value; }
        }
        int _no;
        /// <summary>
        /// No
        /// </summary>
        public int No
        {
            get { return _no; }
            set { _no = value; }
        }
        int _id;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        short _type;
        /// <summary>
        /// Type
        /// </summary>
        public short Type
        {
            get { return _type; }
            set { _type = value; }
        }
        double _arcSa;
        /// <summary>
        /// arcSa
        /// </summary>
        public double ArcSa
        {
            get { return _arcSa; }
            set { _arcSa = value; }
        }
        double _arcEa;
        /// <summary>
        /// arcEa
        /// </summary>
        public double ArcEa
        {
            get { return _arcEa; }
            set { _arcEa = value; }
        }
        double _arcR;
        /// <summary>
        /// arcR
        /// </summary>
        public double ArcR
        {
            get { return _arcR; }
            set { _arcR = value; }
        }
        /// <summary>
        /// Read from user-area offset 6 by GetUserArea.
        /// </summary>
        double _dist;
        /// <summary>
        /// dist
        /// </summary>
        public double Dist
        {
            get { return _dist; }
            set { _dist = value; }
        }
        string _name;
        /// <summary>
        /// name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Loads element elmNo into this instance: No first, then the geometry, then the user-area
        /// record. Returns false if any call throws, which can leave the fields partly updated.
        /// </summary>
        public bool GetUserArea(int elmNo)
        {
            try
            {
                DrawElement ele = _drawCB.DrawElement(elmNo);
                _no = elmNo;
                double[] x = new double[2];
                double[] y = new double[2];
                double[] x1 = new double[2];
                double a = 0;
                double a1 = 0;
                double a2 = 0;
                if (ele.Type == Config.Elem_Line)
                {
                    ele.GetLineData(ref x[0], ref y[0], ref x[1], ref y[1]);

                    _st.X = x[0];
                    _st.Y = y[0];
                    _ed.X = x[1];
                    _ed.Y = y[1];
                }
                else if (ele.Type == Config.Elem_Arc)
                {
                    ele.GetArcData(ref x1[0], ref x1[1], ref a, ref a1, ref a2);

                    _arcC.X = x1[0];
                    _arcC.Y = x1[1];
                    _arcR = a;
                    _arcSa = a1;
                    _arcEa = a2;
                }

                // The record layout is the type (2 bytes) at 0, the ID (4 bytes) at 2, a double (8
                // bytes) at 6 and a string at 14. Each ptr step below adds the previous field's
                // size: 0, 2, 6, 14.
                int ptr = 0;
                _type = ele.GetUserAreaInt(ptr);
                ptr += 2;			//Type
                _id = ele.GetUserAreaLong(ptr);
                ptr += 4;					//ID
                _dist = ele.GetUserAreaDouble(ptr);
                ptr += 8;			//ギリ付けDist
                _name = ele.GetUserAreaStr(ptr);
                ptr += CB.LenB6(_name) + 1;	//Name 先頭
                return true;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return false; }
        }
    }
}
