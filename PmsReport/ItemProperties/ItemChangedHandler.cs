/*
 * Delegate type for handlers that take one BaseObject and return nothing.
 */
using LightCustomReports.Objects;

namespace PmsReport.ItemProperties
{
    public delegate void ItemChangedHandler(BaseObject item);
}
