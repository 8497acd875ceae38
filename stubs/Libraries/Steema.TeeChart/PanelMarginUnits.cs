// Replacement of the TeeChart library's panel margin units (no package registry serves it).
namespace Steema.TeeChart
{
    public enum PanelMarginUnits
    {
        /// <summary>Percent of the chart's width (left, right) or height (top, bottom).</summary>
        Percent,
        Pixels
    }
}
