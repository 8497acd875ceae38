// Replacement of the Modbus library's write request with a caller-chosen function code (no
// package registry serves it). MessageFrame is the standard write-multiple-registers frame;
// ModbusData, when set, is the frame the master sends instead (the program rewrites it for some
// devices).
using Modbus.Data;

namespace Modbus.CustomMessages
{
    public class CustomWriteMultipleRegistersRequest : Modbus.Message.IModbusMessage
    {
        private readonly byte[] _frame;

        public CustomWriteMultipleRegistersRequest(byte function, byte slave, ushort start, RegisterCollection data)
        {
            byte[] bytes = data.NetworkBytes;
            _frame = new byte[7 + bytes.Length];
            _frame[0] = slave;
            _frame[1] = function;
            _frame[2] = (byte)(start >> 8);
            _frame[3] = (byte)start;
            _frame[4] = (byte)(data.Count >> 8);
            _frame[5] = (byte)data.Count;
            _frame[6] = (byte)bytes.Length;
            bytes.CopyTo(_frame, 7);
        }

        /// <summary>
        /// Device type the request is meant for (the program's TYPE_DEVICE); only kept.
        /// </summary>
        public object Type_device { get; set; }

        /// <summary>
        /// Slave address and PDU to send in place of MessageFrame, without the CRC.
        /// </summary>
        public byte[] ModbusData { get; set; }

        public byte[] MessageFrame
        {
            get { return (byte[])_frame.Clone(); }
        }
    }
}
