// Replacement of the Modbus library's message interface (no package registry serves it): a
// request or a reply as the frame the program reads, written from its callers.
namespace Modbus.Message
{
    public interface IModbusMessage
    {
        /// <summary>
        /// Slave address and protocol data unit, without the CRC.
        /// </summary>
        byte[] MessageFrame { get; }
    }
}
