using System.ComponentModel;
using System.Windows.Forms;
using AxCADBuilderLib;

namespace ZENSARA
{
    /// <summary>
    /// 計算用CADBuilder: a form that holds the CAD control for its geometry calls; it is never
    /// shown.
    /// </summary>
    public class calcCADBuilder : Form
    {
        public AxCADBuilder calcCB;

        public calcCADBuilder()
        {
            calcCB = new AxCADBuilder();
            ((ISupportInitialize)calcCB).BeginInit();
            Controls.Add(calcCB);
            ((ISupportInitialize)calcCB).EndInit();
        }
    }
}
