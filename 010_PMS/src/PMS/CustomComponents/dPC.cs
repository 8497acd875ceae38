
namespace PMS.CustomComponents
{
    /// <summary>
    /// Sizes of the PLA34 device files.
    /// </summary>
    public static class dPC
    {
        /// <summary>
        /// Length of device_info.dat: the 32-byte header, the clock (4 bytes), six memory counters
        /// and two free-memory sizes (4 bytes each).
        /// </summary>
        public const int PAI_SIZE = 68;
    }
}
