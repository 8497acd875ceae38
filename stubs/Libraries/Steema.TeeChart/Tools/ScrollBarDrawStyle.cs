// Replacement of the TeeChart library's scroll bar draw styles (no package registry serves it).
namespace Steema.TeeChart.Tools
{
    public enum ScrollBarDrawStyle
    {
        Always,
        /// <summary>Only when the legend has more rows than it shows.</summary>
        WhenNeeded
    }
}
