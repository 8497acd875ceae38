using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using log4net;
using Modbus.CustomMessages;
using Modbus.Data;
using PMS.ModbusTCP;

namespace PMS
{
    /// <summary>
    /// Modbus device reached over TCP, either as RTU frames over a socket (MasterRTU) or as Modbus
    /// TCP (MasterTCP). The PLA devices read over FTP are DeviceTCP too, with FtpEnabled set and
    /// the FTP login of their channel. Read and write methods return an empty array rather than
    /// throw on failure, as DeviceCOM does.
    /// </summary>
    internal class DeviceTCP : IDevices
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly AbstractModbusProtocol _master;
        private int _msgID;

        public DeviceTCP(MasterRTU master)
        {
            _master = master;
            if (master != null) master.OnException += MasterOnException;
        }

        public DeviceTCP(MasterTCP master)
        {
            _master = master;
            if (master != null) master.OnException += MasterOnException;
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
            return Execute(msgID => _master.ReadAsyncCustomHoldingRegister(msgID, IDRS485, fcemodbus, startAddress, numRegisters));
        }

        /// <summary>
        /// Sends the frame DeviceCOM sends for the same write (the PLA user functions rewritten).
        /// </summary>
        public byte[] WriteMultipleRegisters(byte fcemodbus, ushort startAddress, byte[] regCollection)
        {
            byte[] frame;
            try
            {
                var lecture = new CustomWriteMultipleRegistersRequest(fcemodbus, IDRS485, startAddress, new RegisterCollection(regCollection));
                frame = DeviceCOM.RewriteFrame(Type_device, fcemodbus, lecture.MessageFrame, regCollection);
            }
            catch (Exception)
            {
                return new byte[0];
            }
            return Execute(msgID => _master.WriteAsyncMultipleRegisters(msgID, frame));
        }

        /// <summary>
        /// The reply [slave, function, data] at the start of a 124-byte buffer, as DeviceCOM
        /// returns it; an empty array when there is none.
        /// </summary>
        public byte[] ReadNativeFlash(byte fcemodbus, uint startAddress)
        {
            byte[] reply = Execute(msgID => _master.ReadAsyncNativeFlash(msgID, IDRS485, fcemodbus, startAddress));
            if (reply.Length == 0) return reply;
            byte[] buffer = new byte[124];
            Array.Copy(reply, buffer, Math.Min(reply.Length, buffer.Length));
            return buffer;
        }

        /// <summary>
        /// Opens the channel when it is closed, then makes Retries + 1 attempts, waiting
        /// WaitToRetryMilliseconds between them.
        /// </summary>
        private byte[] Execute(Func<ushort, byte[]> request)
        {
            if (_master == null) return new byte[0];
            for (int attempt = 0; ; attempt++)
            {
                if (!COMMinterface.IsOpen)
                {
                    Thread.Sleep(100);
                    COMMinterface.OpenComm();
                }
                byte[] reply = COMMinterface.IsOpen ? request((ushort)Interlocked.Increment(ref _msgID)) : null;
                if (reply != null) return reply;
                if (attempt >= COMMinterface.Retries) return new byte[0];
                Thread.Sleep(COMMinterface.WaitToRetryMilliseconds);
            }
        }

        private void MasterOnException(ushort msgID, int id, byte function, byte exception)
        {
            log.Warn("Device " + GUID + " (" + id + "): function " + function + ", exception " + exception);
        }
    }
}
