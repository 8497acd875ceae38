using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using PMS.ModbusTCP;

namespace PMS
{
    /// <summary>
    /// Modbus device reached over TCP, either as RTU frames over a socket (MasterRTU) or as Modbus
    /// TCP (MasterTCP). The PLA devices read over FTP are DeviceTCP too, with FtpEnabled set and
    /// the FTP login of their channel.
    /// </summary>
    internal class DeviceTCP : IDevices
    {
        private readonly AbstractModbusProtocol _master;

        public DeviceTCP(MasterRTU master)
        {
            _master = master;
        }

        public DeviceTCP(MasterTCP master)
        {
            _master = master;
        }

        #region IDevice Members

        public IComm COMMinterface { get; set; }

        public object MODBUSmaster { get; set; }

        public bool IsOnline { get; set; }

        public string GUID { get; set; }

        public DeviceVersion DevVersion { get; set; }

        public byte IDRS485 { get; set; }

        public bool IsUseDevice { get; set; }

        public bool DB_use_savedata { get; set; }

        public double DB_scan_interval { get; set; }

        public byte[] DB_select_values { get; set; }

        public DateTime DB_next_datetime_save { get; set; }

        public TYPE_DEVICE Type_device { get; set; }
        public string Locate { get; set; }

        public bool IsActive { get; set; }

        public Version TablesVersion { get; set; }

        public List<Pla44SelectedOnlineFile> Pla44SelectedOnlineFile { get; set; }
        public List<ClassPla33EmailAlarm> Pla33EmailAlarms { get; set; }

        public void FillData()
        {
        }

        public DataSet FillData(BitArray bitArray)
        {
            return new DataSet();
        }

        #endregion IDevice Members

        public bool FtpEnabled { get; set; }
        public string FtpUser { get; set; }
        public string FtpPasswd { get; set; }

        public byte[] ReadHoldingRegisters(byte fcemodbus, ushort startAddress, ushort numRegisters)
        {
            throw new NotImplementedException();
        }

        public byte[] WriteMultipleRegisters(byte fcemodbus, ushort startAddress, byte[] regCollection)
        {
            throw new NotImplementedException();
        }

        public byte[] ReadNativeFlash(byte fcemodbus, uint startAddress)
        {
            throw new NotImplementedException();
        }
    }
}
