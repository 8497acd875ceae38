// Replacement of the Modbus library's list of the devices' user function codes (no package
// registry serves it). Each value is the number in its name; the frames are described in
// ModbusSerialMaster.cs.
namespace Modbus.CustomMessages
{
    public static class ModbusCustomFunctionCode
    {
        public const byte ReadBMRuserFunction65 = 65;
        public const byte WriteBMRuserFunction66 = 66;
        public const byte ReadBMRuserFunction67 = 67;
        public const byte WriteBMRuserFunction68 = 68;
        public const byte ReadBMRuserFunction69 = 69;
        public const byte ReadBMRuserFunction71 = 71;
        public const byte ReadBMRuserFunction72 = 72;
        public const byte ReadBMRuserFunction73 = 73;
        public const byte ReadBMRuserFunction74 = 74;
        public const byte ReadBMRuserFunction75 = 75;
    }
}
