// Replacement of the TeeChart library's export (no package registry serves it): the chart as an
// image.
namespace Steema.TeeChart
{
    public class ChartExport
    {
        internal ChartExport(TChart chart)
        {
            Image = new ImageExport(chart);
        }

        public ImageExport Image { get; }
    }
}
