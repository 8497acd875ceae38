// Replacement of the TeeChart library's axis title (no package registry serves it): the font of an
// axis's caption.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class AxisTitle
    {
        public ChartFont Font { get; } = new ChartFont();
    }
}
