using System;
using System.Collections.Generic;

namespace PMS
{
    /// <summary>
    /// How the server stores a device's measurements, as kept in its DataTableDevices row. The
    /// device list hands it to a configuration page, and the page sends the edited values back
    /// through ClassDeviceConfig.OnSaveStorageConfig to be written into the row.
    /// </summary>
    public class ClassDeviceStorageParam
    {
        public string GUID { get; set; }
        public DeviceVersion DevVersion { get; set; }
        public TYPE_STORAGE TypeStorage { get; set; }

        /// <summary>
        /// Interval of the SQL download (DB_SCAN_INTERVAL).
        /// </summary>
        public TimeSpan UploadInterval { get; set; }

        /// <summary>
        /// Interval of saving into the device's flash memory (FLASH_INTERVAL).
        /// </summary>
        public TimeSpan SaveFlashInterval { get; set; }

        /// <summary>
        /// Bit array of the values selected for the SQL download (DB_SELECT_VALUES).
        /// </summary>
        public byte[] SQLvalues { get; set; }

        /// <summary>
        /// E-mail alarms of the device (LIST_OF_ALARMS).
        /// </summary>
        public List<ClassPla33EmailAlarm> Alarms { get; set; }
    }
}
