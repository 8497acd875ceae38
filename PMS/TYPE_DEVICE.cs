
namespace PMS
{
    /// <summary>
    /// Device family. It is stored by name in DataTableDevices.TYPE_DEVICE and read back with
    /// Enum.Parse, and ToString() gives the prefix of the device's table names, so each device has
    /// exactly one member and one name.
    /// </summary>
    public enum TYPE_DEVICE
    {
        PLA33 = 0,
        PLA34 = 1,
        PLA44 = 2,
        PLA404 = 3,
        FCR = 4,
        GCR = 5,
        ICR = 6
    }
}
