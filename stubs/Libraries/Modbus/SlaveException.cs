// Part of the replacement of the Modbus library (no package registry serves it): raised when a
// slave answers with an exception reply (function code with bit 0x80 set).
using System;

namespace Modbus
{
    public class SlaveException : Exception
    {
        public SlaveException(byte slave, byte function, byte exceptionCode)
            : base("Slave " + slave + " refused function " + function + " with exception code " + exceptionCode + ".")
        {
        }
    }
}
