// Device stand-in: a request the device refuses; answered with a Modbus exception reply.
using System;

namespace DeviceStandIn
{
    internal class RefusedException : Exception
    {
        public RefusedException(byte code)
        {
            Code = code;
        }

        public byte Code { get; private set; }
    }
}
