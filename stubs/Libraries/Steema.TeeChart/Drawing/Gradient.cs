// Replacement of the TeeChart library's gradient (no package registry serves it): when visible, a
// brush fills from StartColor to EndColor instead of its plain colour.
using System.Drawing;

namespace Steema.TeeChart.Drawing
{
    public class Gradient
    {
        public bool Visible { get; set; }

        public Color StartColor { get; set; } = Color.White;

        public Color EndColor { get; set; } = Color.White;
    }
}
