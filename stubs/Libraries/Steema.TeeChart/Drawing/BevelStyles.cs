// Replacement of the TeeChart library's bevel styles (no package registry serves it).
namespace Steema.TeeChart.Drawing
{
    public enum BevelStyles
    {
        /// <summary>No bevel: a flat frame.</summary>
        None,
        /// <summary>A raised 3D edge.</summary>
        Raised
    }
}
