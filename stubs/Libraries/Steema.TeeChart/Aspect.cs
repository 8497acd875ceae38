// Replacement of the TeeChart library's aspect (no package registry serves it). The chart is always
// drawn flat and its series colours come from Chart.ColorPalette (set by the theme), so these two
// settings are kept and change nothing.
namespace Steema.TeeChart
{
    public class Aspect
    {
        public int ColorPaletteIndex { get; set; }

        public bool View3D { get; set; }
    }
}
