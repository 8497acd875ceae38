/*
 * Delegate type for handlers that take one bool flag and return nothing.
 */
namespace PmsReport.ItemProperties
{
    public delegate void HasBackgroundColorChangedHandler(bool hasBackgroundColor);
}
