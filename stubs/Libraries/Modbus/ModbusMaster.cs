// Replacement of the Modbus library's master (no package registry serves it): runs a request with
// a caller-chosen function code and hands the reply back as the reply type the caller names.
using Modbus.CustomMessages;
using Modbus.IO;
using Modbus.Message;

namespace Modbus.Device
{
    public abstract class ModbusMaster
    {
        internal ModbusMaster(ModbusTransport transport)
        {
            Transport = transport;
        }

        public ModbusTransport Transport { get; private set; }

        /// <summary>
        /// Sends the request and returns the reply. A write request sends its ModbusData when set,
        /// otherwise its MessageFrame; its reply echoes the first six bytes of what was sent, or
        /// all of it when shorter. Any other request is a read, answered with a byte count in
        /// byte 2. Throws SlaveException on an exception reply, TimeoutException or IOException
        /// when the retries are used up.
        /// </summary>
        public T ExecuteCustomMessage<T>(IModbusMessage request) where T : IModbusMessage, new()
        {
            byte[] frame = request.MessageFrame;
            int echoLength = 0;
            var write = request as CustomWriteMultipleRegistersRequest;
            if (write != null)
            {
                if (write.ModbusData != null) frame = write.ModbusData;
                echoLength = frame.Length < 6 ? frame.Length : 6;
            }

            byte[] reply = Transport.UnicastMessage(frame, echoLength);

            T response = new T();
            ((IModbusResponse)response).Initialize(reply);
            return response;
        }
    }
}
