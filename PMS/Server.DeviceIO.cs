using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Modbus.Utility;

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
        /// "start" and "num" (and "type_device", "serialNumber", which the client keeps for
        /// itself), as FrmMain and HWVersion.FCR_prepareReadConfig build it; the client takes
        /// its "srv" (its proxy of this server) out before the call, as Mono's Remoting cannot
        /// hand a proxy back to the server it points at.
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

        /// <summary>
        /// Energy counters of a load profile record, in the order the device stores them and the
        /// columns of its table (CreateTableLastProfile).
        /// </summary>
        private static readonly string[] LoadProfileColumns =
        {
            "ENERGY_ACTIVE_CONSUMPT", "ENERGY_REACTIVE_CONSUMPT_L", "ENERGY_REACTIVE_CONSUMPT_C",
            "ENERGY_ACTIVE_SUPPLY", "ENERGY_REACTIVE_SUPPLY_L", "ENERGY_REACTIVE_SUPPLY_C"
        };

        /// <summary>
        /// A load profile record in the device's flash: its time, the six energy counters and
        /// "RETURN" (the firmware 6 record layout, Server.FlashDownload), one after the other.
        /// </summary>
        private const int LoadProfileRecordLength = 4 + 4 * 6 + 6;

        /// <summary>
        /// The records of the device's load profile taken since the last time (from LAST_ADDRESS
        /// of its row in the work-flash file, up to the first place that holds no record),
        /// turned into quarter hours (ConvertLoadProfile45 for a profile of 45 minutes,
        /// ConvertLoadProfile30 otherwise) and added to TD_P_GUID. LAST_ADDRESS and LAST_DATETIME
        /// then follow the last record taken; too few records for a quarter hour are left for the
        /// next time. Throws when the device has no load profile.
        /// </summary>
        public override void Pla33LoadProfileGetData(string guid, DeviceVersion version)
        {
            _dsWorkFlash.Clear();
            _dsWorkFlash.ReadXml(GetConfigFlashPathString());
            DtLastProfileRecentAddress profile = GetRecordLastProfileFromDataSetWorkFlash(guid).Single();

            var records = new DataTable();
            records.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            foreach (string column in LoadProfileColumns)
                records.Columns.Add(column, typeof(float));

            uint address = profile.LastAddress;
            PauseSql(guid);
            try
            {
                byte[] buffer = new byte[0];
                uint bufferAddress = address;
                while (true)
                {
                    if (address + LoadProfileRecordLength > bufferAddress + buffer.Length)
                    {
                        byte[] reply = ReadFlash(3000, 3, guid, 0x48, address);
                        if (reply.Length < 124)
                            break;
                        buffer = reply.Skip(2).Take(120).ToArray();
                        bufferAddress = address;
                    }
                    int at = (int)(address - bufferAddress);
                    if (Encoding.ASCII.GetString(buffer, at + LoadProfileRecordLength - 6, 6) != "RETURN")
                        break;

                    DataRow row = records.NewRow();
                    row["RECORD_DATETIME"] = ModbusUtility.ParseDateTimeUInt32(buffer[at + 3], buffer[at + 2], buffer[at + 1], buffer[at]);
                    for (int i = 0; i < LoadProfileColumns.Length; i++)
                    {
                        int value = at + 4 + 4 * i;
                        row[LoadProfileColumns[i]] = ModbusUtility.GetSingle(buffer[value + 3], buffer[value + 2], buffer[value + 1], buffer[value]);
                    }
                    records.Rows.Add(row);
                    address += LoadProfileRecordLength;
                }
            }
            finally
            {
                ResumeSql(guid);
            }

            DataTable quarterHours = profile.Interval == 45 ? ConvertLoadProfile45(records) : ConvertLoadProfile30(records);
            if (quarterHours.Rows.Count == 0)
                return;
            SinksSQL.BatchInsert(_connectionString, TYPE_DEVICE.PLA33 + "_P_" + guid, quarterHours);

            foreach (PMSdsWorkFlash.TableLastProfileRecentAddressRow row in _dsWorkFlash.TableLastProfileRecentAddress.Where(o => o.GUID == guid))
            {
                row.LAST_ADDRESS = address;
                row.LAST_DATETIME = (DateTime)records.Rows[records.Rows.Count - 1]["RECORD_DATETIME"];
            }
            _dsWorkFlash.AcceptChanges();
            _dsWorkFlash.WriteXml(GetConfigFlashPathString(), XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Books the device's load profile in the work-flash file: it starts at Page1 of the
        /// device's flash block map (read when it is not known yet; HW_PLA3_3TO5V) and has a
        /// record every interval minutes. A profile booked before is replaced. Throws when the
        /// device has no block map.
        /// </summary>
        public override void Pla33LoadProfileCreate(string guid, UInt16 interval, DeviceVersion version)
        {
            Pla33FlashInfo info;
            lock (_locker)
            {
                info = _deviceFlashInfoBlock.FirstOrDefault(o => o.Guid == guid);
            }
            if (info == null || info.Page1 == 0)
                info = Pla33ReadInfoBlocks(version);
            if (info.Page1 == 0)
                throw new IOException("The device " + guid + " has no flash block map for a load profile.");

            _dsWorkFlash.Clear();
            _dsWorkFlash.ReadXml(GetConfigFlashPathString());
            foreach (DataRow row in _dsWorkFlash.TableLastProfileRecentAddress.Where(o => o.GUID == guid).ToList())
                row.Delete();
            InsertGuidToDataSetWorkFlash(guid, info.Page1, 0, DateTime.Now, interval, GetConfigFlashPathString());
        }

        /// <summary>
        /// Drops the device's load profile from the work-flash file; its table keeps what was
        /// taken.
        /// </summary>
        public override void Pla33LoadProfileDelete(string guid)
        {
            _dsWorkFlash.Clear();
            _dsWorkFlash.ReadXml(GetConfigFlashPathString());
            foreach (DataRow row in _dsWorkFlash.TableLastProfileRecentAddress.Where(o => o.GUID == guid).ToList())
                row.Delete();
            _dsWorkFlash.AcceptChanges();
            _dsWorkFlash.WriteXml(GetConfigFlashPathString(), XmlWriteMode.WriteSchema);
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
