// Replacement of the TeeChart library's chart editor (no package registry serves it). It is reached
// only from a hidden button, so it is a plain empty dialog titled with the chart's name.
using System.Windows.Forms;

namespace Steema.TeeChart
{
    public class Editor : Form
    {
        public Editor(TChart chart)
        {
            Text = chart.Name;
            StartPosition = FormStartPosition.CenterParent;
        }

        public void ShowModal()
        {
            ShowDialog();
        }
    }
}
