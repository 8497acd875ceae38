// Replacement of the TeeChart library's legend symbol (no package registry serves it): the mark in
// a series' colour before its name in the legend.
namespace Steema.TeeChart
{
    public class LegendSymbol
    {
        public int Width { get; set; } = 20;

        public LegendSymbolSize WidthUnits { get; set; } = LegendSymbolSize.Pixels;

        /// <summary>When true the mark is a square; otherwise a short line.</summary>
        public bool Squared { get; set; }
    }
}
