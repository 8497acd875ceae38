// Replacement of the TeeChart library's legend styles (no package registry serves it): the legend
// lists one item per series.
namespace Steema.TeeChart
{
    public enum LegendStyles
    {
        Series
    }
}
