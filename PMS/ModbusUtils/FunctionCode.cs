
namespace PMS.ModbusUtils
{
    /// <summary>
    /// Modbus function used to read a register block; the value is the function code on the wire.
    /// </summary>
    public enum FunctionCode : byte
    {
        ReadCoils = 1,
        ReadHoldingRegisters = 3
    }
}
