
namespace PMS.CustomComponents
{
    /// <summary>
    /// Sizes of the PLA34 device files.
    /// </summary>
    public static class Pla34FileSizes
    {
        /// <summary>
        /// Length of device_info.dat: the 32-byte header, the clock (4 bytes), six memory counters
        /// and two free-memory sizes (4 bytes each).
        /// </summary>
        public const int DEVICE_INFO_SIZE = 68;
    }
}
