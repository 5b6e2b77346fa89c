/*
 * Stand-in for the 3D viewer ActiveX control of the 3D window (a renderer, not rebuilt here): the
 * members the 3D window calls, taking the lines, texts and faces it sends and the masks it sets;
 * it draws nothing.
 */
using System.Windows.Forms;

namespace View3DLib
{
    public class AxView3D : Control
    {
        public bool AddLine(uint nColor, short nFloor, short nType, short nNo, double dX1, double dY1, double dZ1, double dX2, double dY2, double dZ2)
        {
            return true;
        }

        public bool AddTextString(uint nColor, short nFloor, short nType, short nNo, double dWidth, double dHeight, double dX, double dY, double dZ, ref double dDirVect, string cStr)
        {
            return true;
        }

        public bool AddPlane(uint nColor, short nFloor, short nType, short nNo, short nCount, object dX, object dY, object dZ, object dNormal, uint nColor2, short nAlpha, short nAlpha2, string cName)
        {
            return true;
        }

        public bool SetTypeMask(short nCount, object nMask)
        {
            return true;
        }

        public bool ClearFloorMask()
        {
            return true;
        }

        public bool SetFloorMask(short nCount, object nMask)
        {
            return true;
        }

        public bool ReDraw()
        {
            return true;
        }

        public bool ZoomFit()
        {
            return true;
        }
    }
}
