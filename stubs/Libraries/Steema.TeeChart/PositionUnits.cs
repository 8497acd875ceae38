// Replacement of the TeeChart library's position units (no package registry serves it): how the
// start and end of an axis, or the corner of an annotation, are given.
namespace Steema.TeeChart
{
    public enum PositionUnits
    {
        /// <summary>Percent of the chart rectangle (of the whole chart for an annotation).</summary>
        Percent,
        /// <summary>Pixels from the top (left) of the chart rectangle (of the chart for an annotation).</summary>
        Pixels
    }
}
