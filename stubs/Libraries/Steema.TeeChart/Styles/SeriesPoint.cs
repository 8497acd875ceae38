// Replacement of the TeeChart library's series point (no package registry serves it): the X and Y
// values of one point of a series.
namespace Steema.TeeChart.Styles
{
    public struct SeriesPoint
    {
        internal SeriesPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }
}
