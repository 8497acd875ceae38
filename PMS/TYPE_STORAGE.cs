
namespace PMS
{
    /// <summary>
    /// Whether the server stores a device's measurements in the database. Stored as a number in
    /// DataTableDevices.TYPE_STORAGE; the configuration screens list the names in value order.
    /// </summary>
    public enum TYPE_STORAGE
    {
        NONE = 0,
        SQL = 1
    }
}
