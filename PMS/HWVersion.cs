using System;
using System.Collections;
using System.Collections.Generic;

namespace PMS
{
    /// <summary>
    /// Finds out which firmware and hardware a device has.
    /// <para>PLA34, PLA404 and PLA44: from their configuration file sys_config.dat. Its 32-byte
    /// header starts with the firmware version (bytes 0-3: major, minor, build, revision) and the
    /// serial number (bytes 4-11, kept as 16 hex digits); bytes 30-31 are the CRC the screens write.
    /// The hardware version is the field HardwareVersion/HW_VERSION 132 bytes after the header
    /// (4 bytes, most significant first), where the PLA34 and PLA404 screens read it.</para>
    /// <para>FCR and GCR (Modbus): holding registers 36 (firmware: high byte major, low byte minor;
    /// FIRMWARE_VERSION of the FCR online lists) and 37 (hardware generation: 0 first, 1 the one
    /// with data logging, TYPE_HW.HW_1 on an FCR and TYPE_HW.V2 on a GCR or ICR). A GCR of the 1.x
    /// generation, and an ICR, whose page is that GCR's, has no such registers; it keeps the same
    /// four bytes in the read-only slot 208 of its settings block (function 0x41), which its write
    /// map skips.</para>
    /// <para>PLA33 (Modbus): bytes 0-2 of its configuration block (function 0x41 at 1): firmware
    /// major, minor and the hardware as a TYPE_HW number (PLA33 FormConfigure.ConfigPacket.cs).</para>
    /// </summary>
    public static class HWVersion
    {
        private const int CONFIG_HEADER_LENGTH = 32;
        private const int CONFIG_HW_VERSION_OFFSET = CONFIG_HEADER_LENGTH + 132;

        private const ushort REG_FIRMWARE = 36;
        private const ushort REG_SETTINGS_VERSION = 208;
        private const ushort PLA33_CONFIG_ADDRESS = 1;
        private const ushort PLA33_CONFIG_READ = 100;

        /// <summary>
        /// Version of a device. For the analysers config is their sys_config.dat (srv may be null);
        /// for a GCR or ICR the version slot of the settings block is read through srv and
        /// config receives the reply; for a PLA33 config is the reply to the configuration read
        /// (as FrmMain hands it to the PLA33 screen), read through srv when it is empty.
        /// </summary>
        public static DeviceVersion GetDeviceVersion(AbstractRemoteServer srv, string guid, TYPE_DEVICE typeDevice, ref byte[] config)
        {
            switch (typeDevice)
            {
                case TYPE_DEVICE.PLA34:
                case TYPE_DEVICE.PLA404:
                case TYPE_DEVICE.PLA44:
                    return FromConfigHeader(guid, typeDevice, config);
                case TYPE_DEVICE.GCR:
                case TYPE_DEVICE.ICR:
                    if (srv != null)
                    {
                        try
                        {
                            config = srv.RemoteExecuteCommands(guid, 0x41, REG_SETTINGS_VERSION, 1);
                        }
                        catch
                        {
                            config = new byte[0];
                        }
                    }
                    return FromVersionReply(guid, typeDevice, config);
                case TYPE_DEVICE.PLA33:
                    if (srv != null && (config == null || config.Length == 0))
                        config = srv.RemoteExecuteCommands(guid, 0x41, PLA33_CONFIG_ADDRESS, PLA33_CONFIG_READ);
                    if (config == null || config.Length < 6)
                        return new DeviceVersion(guid, typeDevice, 0, 0, TYPE_HW.STANDARD);
                    return new DeviceVersion(guid, typeDevice, config[3], config[4], (TYPE_HW)config[5]);
                default:
                    return new DeviceVersion(guid, typeDevice, 0, 0, TYPE_HW.STANDARD);
            }
        }

        /// <summary>
        /// The reads FrmMain hands to the server before it opens an FCR or GCR screen: the stage
        /// count (register 20) and the version registers 36-37.
        /// </summary>
        public static List<Hashtable> FCR_prepareReadConfig(AbstractRemoteServer srv, string guid, TYPE_DEVICE typeDevice, bool isServiceMode)
        {
            return new List<Hashtable>
            {
                ReadRequest(srv, guid, typeDevice, isServiceMode, 20, 1),
                ReadRequest(srv, guid, typeDevice, isServiceMode, REG_FIRMWARE, 2)
            };
        }

        /// <summary>
        /// Version of an FCR from the replies to FCR_prepareReadConfig.
        /// </summary>
        public static DeviceVersion FCR_GetVersion(string guid, List<byte[]> config)
        {
            return FromVersionReply(guid, TYPE_DEVICE.FCR, config.Count > 1 ? config[1] : null);
        }

        /// <summary>
        /// Version of a GCR of the V10 generation from the replies to FCR_prepareReadConfig.
        /// </summary>
        public static DeviceVersion GCR_GetVersion(string guid, List<byte[]> config)
        {
            return FromVersionReply(guid, TYPE_DEVICE.GCR, config.Count > 1 ? config[1] : null);
        }

        private static Hashtable ReadRequest(AbstractRemoteServer srv, string guid, TYPE_DEVICE typeDevice, bool isServiceMode, ushort start, ushort num)
        {
            return new Hashtable
            {
                { "type_device", typeDevice },
                { "isServiceMode", isServiceMode },
                { "srv", srv },
                { "guid", guid },
                { "fce", (byte)3 },
                { "start", start },
                { "num", num }
            };
        }

        /// <summary>
        /// Reply [address, function, byte count, major, minor, hardware high, hardware low]; a
        /// missing or short reply gives version 0.0.
        /// </summary>
        private static DeviceVersion FromVersionReply(string guid, TYPE_DEVICE typeDevice, byte[] reply)
        {
            if (reply == null || reply.Length < 7)
                return new DeviceVersion(guid, typeDevice, 0, 0, TYPE_HW.STANDARD);

            TYPE_HW hw = TYPE_HW.STANDARD;
            if (((reply[5] << 8) | reply[6]) == 1)
                hw = typeDevice == TYPE_DEVICE.FCR ? TYPE_HW.HW_1 : TYPE_HW.V2;

            return new DeviceVersion(guid, typeDevice, reply[3], reply[4], hw);
        }

        private static DeviceVersion FromConfigHeader(string guid, TYPE_DEVICE typeDevice, byte[] config)
        {
            if (config == null || config.Length < CONFIG_HEADER_LENGTH)
                return new DeviceVersion(guid, typeDevice, 0, 0, TYPE_HW.STANDARD);

            DeviceVersion version = new DeviceVersion(guid, typeDevice, config[0], config[1], TYPE_HW.STANDARD);
            version.Version = new Version(config[0], config[1], config[2]);
            version.SerialNumber = BitConverter.ToString(config, 4, 8).Replace("-", "");
            if (config.Length >= CONFIG_HW_VERSION_OFFSET + 4)
            {
                version.HwVersion = new Version(config[CONFIG_HW_VERSION_OFFSET], config[CONFIG_HW_VERSION_OFFSET + 1],
                    config[CONFIG_HW_VERSION_OFFSET + 2], config[CONFIG_HW_VERSION_OFFSET + 3]).ToString(4);
            }
            return version;
        }
    }
}
