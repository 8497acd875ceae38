using System.Collections.Generic;

namespace PMS
{
    /// <summary>
    /// One device of the device panel, as read from a row of DataTableDevices: the blobs of the
    /// row come deserialized (VERSION_DEVICE, ALARMS).
    /// </summary>
    public class MyDevice
    {
        public string GUID { get; set; }
        public bool USE_DEVICE { get; set; }
        public string LOCATE { get; set; }
        public TYPE_DEVICE TYPE_DEVICE { get; set; }

        /// <summary>
        /// TYPE_STORAGE value.
        /// </summary>
        public int TYPE_STORAGE { get; set; }

        /// <summary>
        /// Seconds between two database records.
        /// </summary>
        public double DB_SCAN_INTERVAL { get; set; }

        public byte[] DB_SELECT_VALUES { get; set; }
        public DeviceVersion VERSION_DEVICE { get; set; }
        public List<ClassPla33EmailAlarm> ALARMS { get; set; }
    }
}
