/*
 * Copies one drawing element's point coordinates and user-area values into a DrawRCPoint, along
 * with the element number. GetUserArea writes into the object it is passed, not into the instance
 * it is called on, and reports success as a bool.
 */
using System;
using AxCADBuilderLib;
using CADBuilderLib;
using ZENSARA;
namespace GARDEMEX
{
    /// <summary>
    /// 交点クラス
    /// </summary>
    public partial class DrawRCPoint
    {
        //交点X、Y座標
        Point _put = new Point();
        int _no;
        int _id;
        short _type;
        short _free;

        /// <summary>
        /// Point点情報
        /// </summary>
        public Point Put
        {
            get { return _put; }
            set { _put = value; }
        }
        /// <summary>
        /// 要素番号
        /// </summary>
        public int No
        {
            get { return _no; }
            set { _no = value; }
        }
        /// <summary>
        /// 交点ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 交点種類
        /// </summary>
        public short Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// 交点属性
        /// </summary>
        public short Free
        {
            get { return _free; }
            set { _free = value; }
        }
        /// <summary>
        /// Pointのデータを取得
        /// </summary>
        /// <param name="elmNo"></param>
        /// <param name="dp"></param>
        /// <returns></returns>
        public bool GetUserArea(int elmNo, DrawRCPoint dp)
        {
            // Any exception is printed to the console and returned as false, which can leave dp
            // partly filled.
            try
            {
                DrawElement ele = _drawCB.DrawElement(elmNo);

                // When no element has this number, dp is left unchanged.
                if (ele == null)
                    return false;

                dp.No = elmNo;
                double x = 0, y = 0;
                ele.GetPointData(ref x, ref y);
                dp.Put.X = x;
                dp.Put.Y = y;
                // The user area is read at byte offsets. At 0 is a 2-byte value that is not kept,
                // at 2 the 4-byte ID, at 6 the 2-byte Free and at 8 the 2-byte Type; each step of
                // ptr matches the size just read.
                int ptr = 0;
                ele.GetUserAreaInt(ptr);
                ptr += 2;			//exist
                dp.ID = ele.GetUserAreaLong(ptr);
                ptr += 4;					//unique
                dp.Free = ele.GetUserAreaInt(ptr);
                ptr += 2;			//フリーフォーカス
                dp.Type = ele.GetUserAreaInt(ptr);
                ptr += 2;			//通り線
                return true;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return false; }
        }
    }
}
