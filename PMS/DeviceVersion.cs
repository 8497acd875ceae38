using System;

namespace PMS
{
    /// <summary>
    /// Firmware and hardware version of one device. It crosses the remoting boundary by value and
    /// is stored BinaryFormatter-serialized in DataTableDevices.VERSION_DEVICE.
    /// </summary>
    [Serializable]
    public class DeviceVersion
    {
        public DeviceVersion(string guid, TYPE_DEVICE typeDevice, int major, int minor, TYPE_HW hw)
        {
            Guid = guid;
            TypeDevice = typeDevice;
            Major = major;
            Minor = minor;
            HW = hw;
            Version = new Version(major, minor, 0);
        }

        public string Guid { get; set; }
        public TYPE_DEVICE TypeDevice { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
        public TYPE_HW HW { get; set; }

        /// <summary>
        /// Firmware version; 0.0.0 while the device's version is not known.
        /// </summary>
        public Version Version { get; set; }

        public string SerialNumber { get; set; }

        /// <summary>
        /// Hardware version as the configuration screens read it from the device.
        /// </summary>
        public string HwVersion { get; set; }

        public override string ToString()
        {
            return TypeDevice + " v" + Version;
        }
    }
}
