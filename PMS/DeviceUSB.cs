using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using FtdAdapter;
using log4net;
using Modbus.CustomMessages;
using Modbus.Utility;

namespace PMS
{
    /// <summary>
    /// Modbus RTU device on an FTDI USB port (MyFtdUsbPort), read like DeviceCOM: the register
    /// reads and writes go through the same RTU master, and the raw flash frames through the
    /// FtdUsbPort instead of a SerialPort.
    /// </summary>
    internal class DeviceUSB : DeviceCOM, IDevices
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// DeviceCOM.ReadNativeFlash over the FTDI port: [slave, fce, address] + CRC, the reply
        /// in a 124-byte buffer, retried when its CRC fails.
        /// </summary>
        public new byte[] ReadNativeFlash(byte fcemodbus, uint startAddress)
        {
            byte[] trama = new byte[2] { IDRS485, fcemodbus }.Concat(BitConverter.GetBytes(startAddress)).ToArray();
            trama = trama.Concat(ModbusUtility.CalculateCrc(trama)).ToArray();
            int replyLength = fcemodbus == ModbusCustomFunctionCode.ReadBMRuserFunction72 ? 124 : fcemodbus == ModbusCustomFunctionCode.ReadBMRuserFunction73 ? 8 : 9;

            byte[] buffer = new byte[124];
            for (int retries = 0; ; retries++)
            {
                buffer = new byte[124];
                try
                {
                    var port = (FtdUsbPort)COMMinterface.CommInterface;
                    port.DiscardInBuffer();
                    port.Write(trama, 0, trama.Length);

                    // Function 74 may take up to a minute; the others answer at once.
                    var start = DateTime.Now;
                    while (port.BytesToRead < replyLength && DateTime.Now.Subtract(start).TotalMinutes < 1)
                    {
                        Thread.Sleep(20);
                        if (fcemodbus != ModbusCustomFunctionCode.ReadBMRuserFunction74 && port.ReadTimeout > 0 && DateTime.Now.Subtract(start).TotalMilliseconds > port.ReadTimeout) break;
                    }
                    port.Read(buffer, 0, Math.Min(port.BytesToRead, buffer.Length));
                    if (Utilities.TestCRC(buffer.Take(replyLength).ToArray())) break;

                    log.Warn("CRC failed: function/address: " + fcemodbus + "/" + startAddress);
                    if (retries >= COMMinterface.Retries) break;
                    Thread.Sleep(COMMinterface.WaitToRetryMilliseconds);
                }
                catch
                {
                    log.Error("USB port not responding: function/address: " + fcemodbus + "/" + startAddress);
                    break;
                }
            }
            return buffer;
        }
    }
}
