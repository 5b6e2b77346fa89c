using System.ComponentModel;
using System.Windows.Forms;
using AxCADBuilderLib;
using CADBuilderLib;

namespace TELVOVIO
{
    /// <summary>
    /// 図面表示: the CAD control of the main window, hosted in its WindowsFormsHost. A click shows
    /// the data of the part under the cursor (Main.ViewSpData with the part's group); the cursor's
    /// drawing coordinates go to the main window's position label.
    /// </summary>
    public class A001_010_CADBuilder : UserControl
    {
        public AxCADBuilder ifcCB;

        public MainWindow Main { get; set; }

        public A001_010_CADBuilder()
        {
            ifcCB = new AxCADBuilder();
            ((ISupportInitialize)ifcCB).BeginInit();
            ifcCB.Dock = DockStyle.Fill;
            Controls.Add(ifcCB);
            ((ISupportInitialize)ifcCB).EndInit();
            ifcCB.OnButtonDown += ifcCB_OnButtonDown;
            ifcCB.OnMouseMove += ifcCB_OnMouseMove;
        }

        private void ifcCB_OnButtonDown(object sender, _DCADBuilderEvents_OnButtonDownEvent e)
        {
            if (Main == null || ifcCB.Select(false, e.dX, e.dY, e.dX, e.dY) <= 0) return;
            DrawElements elements = (DrawElements)ifcCB.SelectElements();
            string group = "";
            elements[0].GetGroup(ref group);
            if (0 < group.Length) Main.ViewSpData(group);
        }

        private void ifcCB_OnMouseMove(object sender, _DCADBuilderEvents_OnMouseMoveEvent e)
        {
            if (Main != null) Main.position.Content = string.Format("X:{0:F0} Y:{1:F0}", e.dX, e.dY);
        }
    }
}
