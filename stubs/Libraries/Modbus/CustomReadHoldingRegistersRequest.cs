// Replacement of the Modbus library's read request with a caller-chosen function code (no package
// registry serves it): [slave, function, start hi, start lo, count hi, count lo].
namespace Modbus.CustomMessages
{
    public class CustomReadHoldingRegistersRequest : Modbus.Message.IModbusMessage
    {
        private readonly byte[] _frame;

        public CustomReadHoldingRegistersRequest(byte function, byte slave, ushort start, ushort count)
        {
            _frame = new[] { slave, function, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count };
        }

        public byte[] MessageFrame
        {
            get { return (byte[])_frame.Clone(); }
        }
    }
}
