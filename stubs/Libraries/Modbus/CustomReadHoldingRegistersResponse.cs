// Replacement of the Modbus library's read reply (no package registry serves it):
// [slave, function, byte count, data…] without the CRC, so callers find the data from index 3.
namespace Modbus.CustomMessages
{
    public class CustomReadHoldingRegistersResponse : Modbus.Message.IModbusResponse
    {
        public byte[] MessageFrame { get; private set; }

        void Modbus.Message.IModbusResponse.Initialize(byte[] frame)
        {
            MessageFrame = frame;
        }
    }
}
