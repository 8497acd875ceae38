using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace PMS
{
    /// <summary>
    /// Reading and writing the devices through their channels. Replies are as the device's
    /// IDevices gives them: [address, function, byte count, data…] for reads, the echo for writes,
    /// an empty array when the device did not answer.
    /// </summary>
    public partial class Server
    {
        /// <summary>
        /// In service mode the device's logging is paused during the read, so the configuration
        /// read does not wait between the logger's reads.
        /// </summary>
        public override byte[] ReadDeviceConfiguration(bool isServiceMode, string guid, byte fcemodbus, ushort startAddress, ushort numRegisters)
        {
            if (isServiceMode) PauseSql(guid);
            try
            {
                return RemoteExecuteCommands(guid, fcemodbus, startAddress, numRegisters);
            }
            finally
            {
                if (isServiceMode) ResumeSql(guid);
            }
        }

        /// <summary>
        /// One read per request, in order. A request holds "isServiceMode", "guid", "fce",
        /// "start" and "num" (and "type_device", "srv", "serialNumber", which the client keeps for
        /// itself), as 008 FrmMain and HWVersion.FCR_prepareReadConfig build it.
        /// </summary>
        public override List<byte[]> ReadDeviceConfiguration(List<Hashtable> htl)
        {
            var configs = new List<byte[]>();
            foreach (Hashtable ht in htl)
            {
                configs.Add(ReadDeviceConfiguration((bool)ht["isServiceMode"], (string)ht["guid"], (byte)ht["fce"], (ushort)ht["start"], (ushort)ht["num"]));
            }
            return configs;
        }

        /// <summary>
        /// The protocol of the device's channel; for a device that is not open, that of the
        /// channel its configuration row names.
        /// </summary>
        public override TYPE_PROTOCOL GetTypeProtocol(string guid)
        {
            IDevices dev = FindDevice(guid);
            if (dev != null)
                return dev.COMMinterface.PROTOCOL;

            PMSdsServer.DataTableDevicesRow devRow = DSserver.DataTableDevices.First(r => r.GUID == guid);
            return (TYPE_PROTOCOL)DSserver.DataTableComm.First(r => r.ID == devRow.KEYID_DTCOMM).PROTOCOL;
        }

        public override byte[] RemoteExecuteCommands(string guid, byte fcemodbus, ushort startAddress, ushort numRegisters)
        {
            IDevices dev = FindDevice(guid);
            if (dev == null)
                return new byte[0];
            return dev.ReadHoldingRegisters(fcemodbus, startAddress, numRegisters);
        }

        /// <summary>
        /// Unless noPause, the device's logging is paused during the write. A client's write is
        /// written to the server log.
        /// </summary>
        public override byte[] RemoteWriteExecuteCommands(string guid, byte fcemodbus, ushort startAddress, byte[] regCollection, bool clientRequest, bool noPause)
        {
            IDevices dev = FindDevice(guid);
            if (dev == null)
                return new byte[0];

            if (clientRequest)
                LogWrite(LoggingService.ELogLevel.Info, guid, DateTime.Now + " Client write: function/address: " + fcemodbus + "/" + startAddress);

            if (!noPause) PauseSql(guid);
            try
            {
                return dev.WriteMultipleRegisters(fcemodbus, startAddress, regCollection);
            }
            finally
            {
                if (!noPause) ResumeSql(guid);
            }
        }

        /// <summary>
        /// Keeps the version a client read from the device: on the open device and, serialized,
        /// in VERSION_DEVICE of its row in the saved configuration.
        /// </summary>
        public override void PlaUpdateFirmwareVersion(DeviceVersion deviceVersion)
        {
            IDevices dev = FindDevice(deviceVersion.Guid);
            if (dev != null)
                dev.DevVersion = deviceVersion;

            var ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, deviceVersion);
            lock (_lockerCommChannels)
            {
                foreach (PMSdsServer.DataTableDevicesRow row in DSserver.DataTableDevices.Where(r => r.GUID == deviceVersion.Guid))
                    row.VERSION_DEVICE = ms.ToArray();
                SinksConfigure.SetDevConfigure(_appSettings, DSserver);
            }
        }

        /// <summary>
        /// The device's clock: user function 67, the read of what 68 sets, at 1 over 3 registers
        /// gives yy (from 2000), month, day, hour, minute, second. Throws when the device does not
        /// answer.
        /// </summary>
        public override DateTime Pla33GetDeviceDateTime(string guid, DeviceVersion version)
        {
            byte[] reply = RemoteExecuteCommands(guid, 0x43, 1, 3);
            if (reply == null || reply.Length < 9)
                throw new IOException("The device " + guid + " did not give its time.");
            return new DateTime(2000 + reply[3], reply[4], reply[5], reply[6], reply[7], reply[8]);
        }

        public override void Pla33LoadProfileGetData(string guid, DeviceVersion version)
        {
            throw new NotImplementedException();
        }

        public override void Pla33LoadProfileCreate(string guid, UInt16 interval, DeviceVersion version)
        {
            throw new NotImplementedException();
        }

        public override void Pla33LoadProfileDelete(string guid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads one block of a PLA33's flash memory at addr with the device's flash function fce:
        /// a 124-byte buffer starting with the reply, or an empty array.
        /// </summary>
        private byte[] ReadNativeFlash(string guid, byte fce, uint addr)
        {
            IDevices dev = FindDevice(guid);
            if (dev == null)
                return new byte[0];
            return dev.ReadNativeFlash(fce, addr);
        }

        /// <summary>
        /// The open device with this guid (PortComm.OpenPorts made the list); null when none.
        /// </summary>
        private IDevices FindDevice(string guid)
        {
            lock (_lockerCommChannels)
            {
                return ListDevices.Find(d => d.GUID == guid);
            }
        }
    }
}
