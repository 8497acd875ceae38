namespace PMS.ModbusTCP
{
    /// <summary>
    /// Modbus TCP (MBAP header, no CRC) over a socket; the user functions 65-75 of the devices
    /// included.
    /// </summary>
    public class MasterTCP : AbstractModbusProtocol
    {
        public override event ExceptionData OnException;

        public override void connect(string ip, ushort port)
        {
            throw new System.NotImplementedException();
        }

        public override void disconnect()
        {
            throw new System.NotImplementedException();
        }

        public override void reconnect()
        {
            throw new System.NotImplementedException();
        }

        public override byte[] ReadAsyncCustomHoldingRegister(ushort msgID, byte id, byte modbusFce, ushort startAddress, ushort numInputs)
        {
            throw new System.NotImplementedException();
        }

        public override byte[] WriteAsyncMultipleRegisters(ushort msgID, byte[] messageFrame)
        {
            throw new System.NotImplementedException();
        }

        public override byte[] ReadAsyncNativeFlash(ushort msgID, byte id, byte modbusFce, uint startAddress)
        {
            throw new System.NotImplementedException();
        }

        public override bool GetStatusConnected()
        {
            throw new System.NotImplementedException();
        }
    }
}
