// Replacement of the TeeChart library's brush (no package registry serves it): the fill colour of a
// chart part, plainly or as a gradient.
using System.Drawing;

namespace Steema.TeeChart.Drawing
{
    public class ChartBrush
    {
        public Color Color { get; set; } = Color.White;

        public Gradient Gradient { get; } = new Gradient();
    }
}
