// Part of the replacement of the Modbus library (no package registry serves it): lets the master
// hand a received frame to the reply type the caller asked for.
namespace Modbus.Message
{
    internal interface IModbusResponse : IModbusMessage
    {
        void Initialize(byte[] frame);
    }
}
