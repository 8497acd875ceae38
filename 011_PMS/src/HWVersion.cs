using System;

namespace PMS
{
    /// <summary>
    /// Works out a device's version (type, firmware major/minor, hardware generation, serial
    /// number) from its configuration packet, e.g. the PLA's sys_config.dat.
    /// </summary>
    public static class HWVersion
    {
        /// <summary>
        /// srv is null when the caller already holds the packet (the SQL worker); with a server the
        /// packet may be read through it first.
        /// </summary>
        public static DeviceVersion GetDeviceVersion(AbstractRemoteServer srv, string guid, TYPE_DEVICE typeDevice, ref byte[] configurationPacket)
        {
            throw new NotImplementedException();
        }
    }
}
