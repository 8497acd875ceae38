// Replacement of the TeeChart library's axes (no package registry serves it): the four standard
// axes of a chart.
namespace Steema.TeeChart
{
    public class Axes
    {
        public Axis Left { get; } = new Axis();

        public Axis Top { get; } = new Axis();

        public Axis Right { get; } = new Axis();

        public Axis Bottom { get; } = new Axis();
    }
}
