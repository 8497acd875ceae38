// Replacement of the TeeChart library's axis (no package registry serves it): the look of an axis:
// its line, its grid, its labels and its title.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class Axis
    {
        internal Axis()
        {
        }

        public ChartPen AxisPen { get; } = new ChartPen();

        public ChartPen Grid { get; } = new ChartPen();

        public AxisLabels Labels { get; } = new AxisLabels();

        public AxisTitle Title { get; } = new AxisTitle();
    }
}
