// Replacement of the Modbus library's serial RTU master (no package registry serves it), over a
// SerialPort or an FTDI port. Frames are slave, PDU and the CRC-16 (ModbusUtility.CalculateCrc,
// low byte first); MessageFrame values are slave + PDU without the CRC.
//
// Frames the program's devices use, as settled from the callers (addresses and counts are sent
// high byte first unless noted; "LE" = low byte first):
//
//   3    read registers   [slave, 3, start, count]           -> [slave, 3, n, n bytes of registers]
//   1    read coils       [slave, 1, start, count]           -> [slave, 1, n, bits, LSB first]
//   16   write registers  [slave, 16, start, count, n, data] -> [slave, 16, start, count]
//   65   read 32-bit values (controllers): [slave, 65, start, count of values]
//                         -> [slave, 65, 4*count, values high byte first], value i from register
//                            start + 2*i (GCR readFloatValues, SQLworker FCR/GCR/ICR blocks).
//        PLA33: [slave, 65, 1, count] reads the configuration packet (FrmMain PLA33 case,
//                            count 100): [slave, 65, n, packet], n the packet's whole length.
//   66   write 32-bit values (controllers): as 16, values high byte first (FCR/GCR writeFloatValues,
//                            writeInt32Values) -> echo of the first six bytes.
//        PLA33 (DeviceCOM rewrite): [slave, 66, start, 0x00, 0x01, data] without byte count; start 1
//                            = the configuration packet (Pla33CreateFlashNewMeasurement)
//                            -> echo [slave, 66, start, 0x00, 0x01]; byte 1 = 0x42 means accepted.
//   67   PLA33 read of the clock (Pla33GetDeviceDateTime): [slave, 67, 1, 3]
//                            -> [slave, 67, 6, yy (from 2000), month, day, hour, minute, second].
//        PLA33 (DeviceCOM rewrite): [slave, 67, b0, b1]; no caller sends it -> echo of the 4 bytes.
//   68   reset (controllers): as 16 with data FF 00 at 0 (FCR writeReset, GCR writeReset) -> echo
//                            of the first six bytes.
//        PLA33 (DeviceCOM rewrite): [slave, 68, 0xFF, 0x00] -> echo of the 4 bytes. Sent unrewritten
//                            (as 16) with yy mm dd hh mm ss at 1 it sets the clock (PLA33 set time).
//   69   PLA33 clear hour counter: [slave, 69, 0, 5, 0, 1] (Pla33MotoHodinyDelete)
//                            -> [slave, 69, 0]
//   71   PLA33 power cuts: [slave, 71, 0, 8] (Pla33ReadingPowerCuts)
//                            -> [slave, 71, 160, 20 x (start u32 LE, end u32 LE)], seconds since
//                            31.12.1999, an unused entry all zero.
//   The flash functions are raw frames the program writes itself (DeviceCOM.ReadNativeFlash),
//   [slave, fc, address u32 LE] + CRC:
//   72   read 120 flash bytes at address -> [slave, 72, 120 bytes] (124 with CRC). At address 0,
//                            120, … the info area: u32 LE error-block addresses, 0, Page1, Page2,
//                            Page3 (Pla33ReadInfoBlocks); elsewhere records (Server.FlashDownload).
//   73   read the 4 flash bytes at address (a record's or block's time) -> [slave, 73, 4 bytes]
//                            (8 with CRC; GetDateTimeofFlashBlock reads bytes 2..5 LE).
//   74   start recording at address (0: after the last record) -> [slave, 74, 4, address u32 LE]
//   75   stop recording -> [slave, 75, 4, address after the last record u32 LE]
//                            (9 with CRC; ReadingAddressStartStopFlash reads bytes 3..6 LE).
//   Flash records (firmware 6 and later): time u32 LE (seconds since 31.12.1999), the values as
//   float LE, then ASCII "RETURN"; erased flash is 0xFF. An exception reply is
//   [slave, fc | 0x80, code].
using System.IO.Ports;
using FtdAdapter;
using Modbus.IO;

namespace Modbus.Device
{
    public class ModbusSerialMaster : ModbusMaster
    {
        private ModbusSerialMaster(ModbusTransport transport)
            : base(transport)
        {
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(new ModbusTransport(new SerialPortResource(serialPort)));
        }

        public static ModbusSerialMaster CreateRtu(FtdUsbPort ftdUsbPort)
        {
            return new ModbusSerialMaster(new ModbusTransport(ftdUsbPort));
        }
    }
}
