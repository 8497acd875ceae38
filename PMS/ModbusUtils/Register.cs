
namespace PMS.ModbusUtils
{
    /// <summary>
    /// A data item of a device's Modbus map: start address, size in registers (or coils) and the
    /// function that reads it.
    /// </summary>
    public class Register
    {
        public int Address { get; }

        public int Size { get; }

        public FunctionCode FunctionCode { get; }

        public Register(int address, int size, FunctionCode functionCode)
        {
            Address = address;
            Size = size;
            FunctionCode = functionCode;
        }
    }
}
