// Replacement of the Modbus library's function code list (no package registry serves it): the
// standard code the program names.
namespace Modbus.Message
{
    public static class ModbusFunctionCodes
    {
        public const byte WriteMultipleRegister = 16;
    }
}
