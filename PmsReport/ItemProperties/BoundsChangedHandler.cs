/*
 * Delegate type for handlers that take one Rectangle and return nothing.
 */
using System.Drawing;

namespace PmsReport.ItemProperties
{
    public delegate void BoundsChangedHandler(Rectangle bounds);
}
