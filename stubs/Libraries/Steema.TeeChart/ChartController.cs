// Replacement of the TeeChart library's chart controller (no package registry serves it): a bar of
// chart commands bound to a chart. The only one in the code is hidden (Visible = false), so it
// offers no commands and draws nothing.
using System.Windows.Forms;

namespace Steema.TeeChart
{
    public class ChartController : Control
    {
        public TChart Chart { get; set; }

        /// <summary>Whether the bar would show the values under the mouse; kept only.</summary>
        public bool LabelValues { get; set; }
    }
}
