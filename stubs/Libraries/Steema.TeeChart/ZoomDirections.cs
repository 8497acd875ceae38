// Replacement of the TeeChart library's zoom directions (no package registry serves it).
namespace Steema.TeeChart
{
    public enum ZoomDirections
    {
        /// <summary>The bottom axis and the vertical axes of the series zoom to the dragged rectangle.</summary>
        Both,
        /// <summary>Only the bottom axis zooms.</summary>
        Horizontal
    }
}
