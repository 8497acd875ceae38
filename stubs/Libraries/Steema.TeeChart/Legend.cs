// Replacement of the TeeChart library's legend (no package registry serves it): the font of the
// series names listed beside the chart.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class Legend
    {
        public ChartFont Font { get; } = new ChartFont();
    }
}
