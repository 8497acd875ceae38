
/*
 * Declares the base contract for a Modbus client: exception codes (the standard Modbus ones plus
 * three local ones), function codes, the address, port and reply timeout a subclass works with,
 * and abstract connect, disconnect, reconnect, read, write and status methods. Subclasses supply
 * the transport and the OnException event, whose handlers receive an ExceptionData payload.
 */
namespace PMS
{
    public abstract class AbstractModbusProtocol
    {
        /// <summary>
        /// Handlers receive the message ID, the device ID, the function code and an exception code
        /// such as those defined below.
        /// </summary>
        public delegate void ExceptionData(ushort msgID, int id, byte function, byte exception);

        #region Modbus exception codes definition

        // Modbus protocol based exceptions definition
        public const byte excIllegalFunction = 0x01;
        public const byte excIllegalDataAdr = 0x02;
        public const byte excIllegalDataVal = 0x03;
        public const byte excSlaveDeviceFailure = 0x04;
        public const byte excAck = 0x05;
        public const byte excSlaveIsBusy = 0x06;
        public const byte excGatePathUnavailable = 0x0A;

        // Softbox based exceptions definition
        public const byte excExceptionNotConnected = 0xFD;
        /// <summary>
        /// The values 0xFD to 0xFF lie outside the exception codes the Modbus standard defines, so
        /// they differ from the standard codes a device sends back.
        /// </summary>
        public const byte excExceptionConnectionLost = 0xFE;
        public const byte excExceptionTimeout = 0xFF;

        #endregion Modbus exception codes definition

        #region Constants Definition

        /// <summary>
        /// In a Modbus exception reply the function code has its high bit set, so a failed read of
        /// holding registers (0x03) comes back as 0x83, that is 3 + 128.
        /// </summary>
        protected const byte excExceptionOffset = 128;  // Offset from function code in case of exception
        protected const byte excSendFailt = 100;        // Only for softbox - this is no user outsend code without function code

        // Function codes definition
        protected const byte fctNoop = 0x00;
        protected const byte fctReadCoil = 0x01;
        protected const byte fctReadDiscreteInputs = 0x02;
        protected const byte fctReadHoldingRegister = 0x03;
        protected const byte fctReadInputRegister = 0x04;
        protected const byte fctWriteSingleCoil = 0x05;
        protected const byte fctWriteSingleRegister = 0x06;
        protected const byte fctDiagnostic = 0x08;
        protected const byte fctWriteMultipleCoils = 0x0F;
        protected const byte fctWriteMultipleRegister = 0x10;
        protected const byte fctReadWriteMultipleRegister = 0x17;
        /// <summary>
        /// The number in each user-function name is the decimal value of its code, for example 0x41
        /// is 65 and 0x4B is 75.
        /// </summary>
        protected const byte ReadBMRuserFunction65 = 0x41;

        protected const byte WriteBMRuserFunction66 = 0x42;
        protected const byte ReadBMRuserFunction67 = 0x43;
        protected const byte WriteBMRuserFunction68 = 0x44;
        protected const byte ReadBMRuserFunction69 = 0x45;
        protected const byte ReadBMRuserFunction71 = 0x47;
        protected const byte ReadBMRuserFunction72 = 0x48;
        protected const byte ReadBMRuserFunction73 = 0x49;
        protected const byte ReadBMRuserFunction74 = 0x4A;
        protected const byte ReadBMRuserFunction75 = 0x4B;
        #endregion Constants Definition

        #region Class Variable

        protected string _ipa;
        protected ushort _port;
        /// <summary>
        /// Milliseconds to wait for a reply; each channel keeps its own.
        /// </summary>
        protected ushort _timeout = 3000;
        /// <summary>
        /// Being volatile, each read of these flags sees the latest write from any thread without a
        /// lock.
        /// </summary>
        protected volatile bool _infiniteLoop;
        public volatile bool ErrorOccurred;

        #endregion Class Variable

        #region Properties

        public abstract event ExceptionData OnException;

        public bool InfiniteLoop
        {
            get { return _infiniteLoop; }
            set { _infiniteLoop = value; }
        }

        /// <summary>
        /// Being a ushort, the timeout is capped at 65535 ms, about 65.5 seconds; the default is
        /// 3000 ms.
        /// </summary>
        public ushort timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        #endregion Properties

        public abstract void connect(string ip, ushort port);

        public abstract void disconnect();

        public abstract void reconnect();

        #region Utility Methods

        public abstract byte[] ReadAsyncCustomHoldingRegister(ushort msgID, byte id, byte modbusFce, ushort startAddress, ushort numInputs);
        public abstract byte[] WriteAsyncMultipleRegisters(ushort msgID, byte[] messageFrame);
        /// <summary>
        /// Unlike the holding-register read, this takes a 32-bit start address, so it can address
        /// beyond 65535.
        /// </summary>
        public abstract byte[] ReadAsyncNativeFlash(ushort msgID, byte id, byte modbusFce, uint startAddress);

        public abstract bool GetStatusConnected();

        #endregion Utility Methods
    }
}
