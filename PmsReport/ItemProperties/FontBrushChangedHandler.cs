/*
 * Delegate type for handlers that take one font Brush and return nothing.
 */
using System.Drawing;

namespace PmsReport.ItemProperties
{
    public delegate void FontBrushChangedHandler(Brush brush);
}
