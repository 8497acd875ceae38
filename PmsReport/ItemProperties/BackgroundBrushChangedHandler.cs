/*
 * Delegate type for handlers that take one Brush and return nothing.
 */
using System.Drawing;

namespace PmsReport.ItemProperties
{
    public delegate void BackgroundBrushChangedHandler(Brush backgroundBrush);
}
