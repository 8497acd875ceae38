// Replacement of the TeeChart library's legend symbol size units (no package registry serves it):
// the symbol's width is given in pixels.
namespace Steema.TeeChart
{
    public enum LegendSymbolSize
    {
        Pixels
    }
}
