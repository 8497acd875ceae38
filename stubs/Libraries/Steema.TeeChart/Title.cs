// Replacement of the TeeChart library's chart title (no package registry serves it): the font of
// the header written above the chart.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class Title
    {
        public ChartFont Font { get; } = new ChartFont();
    }
}
