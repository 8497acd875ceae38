// Replacement of the Modbus library's write reply (no package registry serves it): the echo of
// the request's slave, function, start and count, without the CRC.
namespace Modbus.CustomMessages
{
    public class CustomWriteMultipleRegistersResponse : Modbus.Message.IModbusResponse
    {
        public byte[] MessageFrame { get; private set; }

        void Modbus.Message.IModbusResponse.Initialize(byte[] frame)
        {
            MessageFrame = frame;
        }
    }
}
