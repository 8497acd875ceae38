// Replacement of the TeeChart library's scroll pager editor (no package registry serves it). It is
// reached only from a button not placed on the form, so it is a plain empty dialog.
using System.Windows.Forms;

namespace Steema.TeeChart.Editors.Tools
{
    public class ScrollPagerEditor : Form
    {
        public ScrollPagerEditor(global::Steema.TeeChart.Tools.ScrollPager tool)
        {
            Text = "Scroll pager";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
