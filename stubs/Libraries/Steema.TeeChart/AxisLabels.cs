// Replacement of the TeeChart library's axis labels (no package registry serves it): the font of
// the values written along an axis.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class AxisLabels
    {
        public ChartFont Font { get; } = new ChartFont();
    }
}
