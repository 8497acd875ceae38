/*
 * Delegate type for handlers that take one Pen and return nothing.
 */
using System.Drawing;

namespace PmsReport.ItemProperties
{
    public delegate void BorderPenChangedHandler(Pen borderPen);
}
