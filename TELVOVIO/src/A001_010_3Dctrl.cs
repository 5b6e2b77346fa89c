using System.Windows.Forms;
using View3DLib;

namespace TELVOVIO
{
    /// <summary>3D表示: the 3D viewer of the 3D window, hosted in its WindowsFormsHost.</summary>
    public class A001_010_3Dctrl : UserControl
    {
        public AxView3D view3D;

        public A001_010_3Dctrl()
        {
            view3D = new AxView3D();
            view3D.Dock = DockStyle.Fill;
            Controls.Add(view3D);
        }
    }
}
