/*
 * Delegate type for handlers that take one Image and return nothing.
 */
using System.Drawing;

namespace PmsReport.ItemProperties
{
    public delegate void BackgroundImageChangedHandler(Image backgroundImage);
}
