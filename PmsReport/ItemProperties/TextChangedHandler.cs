/*
 * Delegate type for handlers that take one string and return nothing.
 */
namespace PmsReport.ItemProperties
{
    public delegate void TextChangedHandler(string text);
}
