/*
 * Delegate type for handlers that take one Font and return nothing.
 */
using System.Drawing;

namespace PmsReport.ItemProperties
{
    public delegate void FontChangedHandler(Font font);
}
