// Replacement of the TeeChart library's legend alignments (no package registry serves it): the
// legend is drawn in rows above the plotting area.
namespace Steema.TeeChart
{
    public enum LegendAlignments
    {
        Top
    }
}
