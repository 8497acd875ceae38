/*
 * Drives one device over a serial line. Register reads and writes go through the Modbus master
 * stored in MODBUSmaster, opening the port on demand, and return the reply frame or an empty array
 * on failure; writes are first passed through RewriteFrame, which reshapes the frame for the user
 * functions of PLA33, PLA44 and PLA404 devices. ReadNativeFlash bypasses the master, writes a
 * hand-built frame with a CRC straight to the SerialPort in COMMinterface and retries while the
 * reply's CRC fails. The remaining IDevices members are stored settings or have empty bodies.
 */
using log4net;
using Modbus.CustomMessages;
using Modbus.Data;
using Modbus.Device;
using Modbus.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace PMS
{
    internal class DeviceCOM : IDevices
    {
        #region IDevice Members

        public IComm COMMinterface { get; set; }

        /// <summary>
        /// Held as object; the register methods cast it to ModbusMaster inside their try, so any
        /// other value makes them return an empty array.
        /// </summary>
        public object MODBUSmaster { get; set; }

        public bool IsOnline { get; set; }

        public string GUID { get; set; }

        public DeviceVersion DevVersion { get; set; }

        /// <summary>
        /// IDRS485 goes into every request built here; in ReadNativeFlash it is the first byte of
        /// the frame.
        /// </summary>
        public byte IDRS485 { get; set; }

        public bool IsUseDevice { get; set; }

        public bool DB_use_savedata { get; set; }

        public double DB_scan_interval { get; set; }

        public byte[] DB_select_values { get; set; }

        public DateTime DB_next_datetime_save { get; set; }

        public TYPE_DEVICE Type_device { get; set; }
        public string Locate { get; set; }

        public bool IsActive { get; set; }

        public PLA44onlineTables TableOnlineValues { get; set; }

        public Version TablesVersion { get; set; }

        public List<Pla44SelectedOnlineFile> Pla44SelectedOnlineFile { get; set; }
        public List<ClassPla33EmailAlarm> Pla33EmailAlarms { get; set; }

        public void FillData()
        {
        }

        /// <summary>
        /// Always returns a new, empty DataSet; the bits are not read.
        /// </summary>
        public DataSet FillData(BitArray bitArray)
        {
            return new DataSet();
        }

        #endregion IDevice Members

        #region Modbus over TCP

        /// <summary>
        /// Returns the raw reply frame; an empty array means the port could not be opened or the
        /// exchange threw.
        /// </summary>
        public byte[] ReadHoldingRegisters(byte fcemodbus, ushort startAddress, ushort numRegisters)
        {
            var lecture = new CustomReadHoldingRegistersRequest(fcemodbus, IDRS485, startAddress, numRegisters);
            byte[] respCal = new byte[0];
            try
            {
                if (COMMinterface.IsOpen)
                {
                    var resp = ((ModbusMaster)MODBUSmaster).ExecuteCustomMessage<CustomReadHoldingRegistersResponse>(lecture);
                    respCal = resp.MessageFrame;
                }
                else
                {
                    // With the port closed, it waits 100 ms and tries to open it once; if that
                    // fails no request is sent and the empty array is returned.
                    Thread.Sleep(100);
                    if (COMMinterface.OpenComm())
                    {
                        var resp = ((ModbusMaster)MODBUSmaster).ExecuteCustomMessage<CustomReadHoldingRegistersResponse>(lecture);
                        respCal = resp.MessageFrame;
                    }
                }
            }
            catch (Exception)
            {
                respCal = new byte[0];
            }
            return respCal;
        }

        public byte[] WriteMultipleRegisters(byte fcemodbus, ushort startAddress, byte[] regCollection)
        {
            var lecture = new CustomWriteMultipleRegistersRequest(fcemodbus, IDRS485, startAddress, new RegisterCollection(regCollection));
            lecture.Type_device = Type_device;
            byte[] resp = new byte[0];
            CustomWriteMultipleRegistersResponse respReturn;
            try
            {
                // The rewrite replaces the data to be sent before either send path runs; being
                // inside the try, an error in it, such as a function 67 call with fewer than two
                // bytes, yields an empty result.
                lecture.ModbusData = RewriteFrame(Type_device, fcemodbus, lecture.MessageFrame, regCollection);

                if (COMMinterface.IsOpen)
                {
                    respReturn = ((ModbusMaster)MODBUSmaster).ExecuteCustomMessage<CustomWriteMultipleRegistersResponse>(lecture);
                    resp = respReturn.MessageFrame;
                }
                else
                {
                    Thread.Sleep(100);
                    if (COMMinterface.OpenComm())
                    {
                        respReturn = ((ModbusMaster)MODBUSmaster).ExecuteCustomMessage<CustomWriteMultipleRegistersResponse>(lecture);
                        resp = respReturn.MessageFrame;
                    }
                }
            }
            catch (Exception)
            {
                resp = new byte[0];
            }

            return resp;
        }

        /// <summary>
        /// The frame sent for a write: the standard frame trama, rewritten for the user functions
        /// of the PLA devices (also used by DeviceTCP).
        /// </summary>
        internal static byte[] RewriteFrame(TYPE_DEVICE typeDevice, byte fcemodbus, byte[] trama, byte[] regCollection)
        {
            // When no case applies, the same array reference trama is returned unchanged.
            byte[] newTrama = trama;
            byte[] newTramaV2;

            switch (typeDevice)
            {
                case TYPE_DEVICE.PLA33:
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA404:

                    switch (fcemodbus)
                    {
                        case ModbusCustomFunctionCode.WriteBMRuserFunction66:
                            // Frame 66 drops byte 6 (the byte count) and forces byte 5 to 0x01;
                            // all the data bytes follow.
                            newTramaV2 = new byte[trama.Length - 1];

                            // For a 10-byte frame, bytes 0 to 5 are kept, byte 5 then becomes
                            // 0x01, and bytes 7 to 9 move to 6 to 8, giving 9 bytes.
                            Array.Copy(trama, 0, newTramaV2, 0, 6);
                            Array.Copy(trama, 7, newTramaV2, 6, trama.Length - 7);
                            newTramaV2[5] = 0x01;

                            newTrama = newTramaV2;
                            break;

                        case ModbusCustomFunctionCode.ReadBMRuserFunction67:
                            // Function 67 sends just four bytes: the first two of the standard
                            // frame followed by the first two bytes of regCollection, which must
                            // hold at least two.
                            newTramaV2 = new byte[4];
                            Array.Copy(trama, 0, newTramaV2, 0, 2);

                            newTramaV2[2] = regCollection[0];
                            newTramaV2[3] = regCollection[1];
                            newTrama = newTramaV2;
                            break;

                        case ModbusCustomFunctionCode.WriteBMRuserFunction68:
                            // The set-time write (yy mm dd hh mm ss at 1) goes as the standard
                            // frame; only the 2-byte command is rewritten.
                            if (regCollection.Length > 2) break;
                            // A command of at most two bytes becomes four: the first two frame
                            // bytes, then 0xFF and 0x00; the regCollection values themselves are
                            // not sent.
                            newTramaV2 = new byte[4];
                            Array.Copy(trama, 0, newTramaV2, 0, 2);
                            newTramaV2[2] = (byte)0xff;
                            newTramaV2[3] = (byte)0x00;
                            newTrama = newTramaV2;
                            break;
                    }

                    break;
            }

            return newTrama;
        }

        #endregion Modbus over TCP

        #region Modbus over RTU

        public byte[] ReadNativeFlash(byte fcemodbus, uint startAddress)
        {
            // The request is the slave address, the function code, the start address as four
            // BitConverter bytes in the host's byte order, and a two-byte CRC, eight bytes in all.
            byte[] trama = new byte[2] { IDRS485, fcemodbus };

            var auxArray = BitConverter.GetBytes(startAddress);

            trama = trama.Concat(auxArray).ToArray();

            var crc = ModbusUtility.CalculateCrc(trama);
            trama = trama.Concat(crc).ToArray();

            int retries = 0;
            byte[] buffer;
            while (true)
            {
                // A fresh buffer each attempt keeps bytes of an earlier reply out of the CRC
                // check.
                buffer = new byte[124];
                try
                {
                    SerialPort sp = (SerialPort)COMMinterface.CommInterface;

                    // Dropping unread input first makes the read below see only the reply to this
                    // request.
                    sp.DiscardInBuffer();

                    sp.Write(trama, 0, trama.Count());

                    switch (fcemodbus)
                    {
                        case ModbusCustomFunctionCode.ReadBMRuserFunction74:
                            var tiempoIni = DateTime.Now;

                            // For function 74 it polls every 100 ms until 8 bytes are waiting or a
                            // minute has passed; function 72 waits for just one byte, and other
                            // codes read at once.
                            while (sp.BytesToRead < 8 && DateTime.Now.Subtract(tiempoIni).TotalMinutes < 1)
                            {
                                Thread.Sleep(100);
                            }
                            break;

                        case ModbusCustomFunctionCode.ReadBMRuserFunction72:
                            var tiempoIni2 = DateTime.Now;

                            while (sp.BytesToRead < 1 && DateTime.Now.Subtract(tiempoIni2).TotalMinutes < 1)
                            {
                                Thread.Sleep(100);
                            }
                            break;
                    }
                    // SerialPort.Read returns what has arrived, up to 124 bytes, and may return
                    // fewer; unread positions stay zero when the CRC is checked.
                    int numBytesRead = sp.Read(buffer, 0, 124);
                    retries++;
                    // The reply with its CRC: 124 bytes for 72, 8 for 73, 9 for 74 and 75.
                    int replyLength = fcemodbus == ModbusCustomFunctionCode.ReadBMRuserFunction72 ? 124 : fcemodbus == ModbusCustomFunctionCode.ReadBMRuserFunction73 ? 8 : 9;
                    if (!Utilities.TestCRC(buffer.Take(replyLength).ToArray()))
                    {
                        log.Warn("CRC failed: function/address: " + fcemodbus + "/" + startAddress);
                        // retries counts attempts, so COMMinterface.Retries = 2 allows three
                        // attempts: after the third failed CRC retries is 3, not below 3, and the
                        // loop ends.
                        if (retries < COMMinterface.Retries + 1)
                        {
                            log.Warn("Read retries: function/address: " + fcemodbus + "/" + startAddress);
                            Thread.Sleep(COMMinterface.WaitToRetryMilliseconds);
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                catch
                {
                    // Any exception, including a port that is not a SerialPort, ends the attempts
                    // at once.
                    log.Error("COM port not responding: function/address: " + fcemodbus + "/" + startAddress);
                    break;
                }
            }
            // The buffer is returned whether or not its CRC passed, so the caller must check it.
            return buffer;
        }

        #endregion Modbus over RTU

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void MBmaster_OnResponseData(int ID, byte function, byte[] _answerData, byte[] buffer)
        {
        }
    }
}
