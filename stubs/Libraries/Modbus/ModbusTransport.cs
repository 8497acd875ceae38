// Replacement of the Modbus library's serial transport (no package registry serves it): sends an
// RTU frame (slave, PDU, CRC-16 low byte first), reads the reply to the length its function code
// implies, checks its CRC, and tries again on a timeout, a bad CRC or a wrong sender.
using System;
using System.IO;
using System.Threading;
using Modbus.Utility;

namespace Modbus.IO
{
    public class ModbusTransport
    {
        private readonly IStreamResource _line;

        internal ModbusTransport(IStreamResource line)
        {
            _line = line;
            Retries = 3;
            WaitToRetryMilliseconds = 250;
        }

        /// <summary>
        /// Attempts after the first one; a slave's exception reply is not retried.
        /// </summary>
        public int Retries { get; set; }

        public int WaitToRetryMilliseconds { get; set; }

        /// <summary>
        /// Milliseconds to wait for each part of a reply; passed on to the line.
        /// </summary>
        public int ReadTimeout
        {
            get { return _line.ReadTimeout; }
            set { _line.ReadTimeout = value; }
        }

        public int WriteTimeout
        {
            get { return _line.WriteTimeout; }
            set { _line.WriteTimeout = value; }
        }

        /// <summary>
        /// Sends request (slave + PDU, no CRC) and returns the reply without its CRC. echoLength is
        /// 0 for a reply that carries a byte count in byte 2, otherwise the reply's length without
        /// CRC.
        /// </summary>
        internal byte[] UnicastMessage(byte[] request, int echoLength)
        {
            byte[] crc = ModbusUtility.CalculateCrc(request);
            byte[] frame = new byte[request.Length + 2];
            request.CopyTo(frame, 0);
            frame[request.Length] = crc[0];
            frame[request.Length + 1] = crc[1];

            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    lock (_line)
                    {
                        _line.DiscardInBuffer();
                        _line.Write(frame, 0, frame.Length);
                        return ReadReply(request, echoLength);
                    }
                }
                catch (Exception e) when (e is TimeoutException || e is IOException)
                {
                    if (attempt >= Retries) throw;
                    Thread.Sleep(WaitToRetryMilliseconds);
                }
            }
        }

        private byte[] ReadReply(byte[] request, int echoLength)
        {
            // Slave and function code come first; an exception reply is then one code byte long.
            byte[] head = ReadExactly(2);
            int length;
            if ((head[1] & 0x80) != 0)
                length = 3;
            else if (echoLength == 0)
                length = 3 + ReadExactly(1)[0];
            else
                length = echoLength;

            byte[] frame = new byte[length + 2];
            head.CopyTo(frame, 0);
            int have = 2;
            if ((head[1] & 0x80) == 0 && echoLength == 0)
            {
                frame[2] = (byte)(length - 3);
                have = 3;
            }
            byte[] rest = ReadExactly(frame.Length - have);
            rest.CopyTo(frame, have);

            byte[] reply = new byte[length];
            Array.Copy(frame, reply, length);
            byte[] crc = ModbusUtility.CalculateCrc(reply);
            if (crc[0] != frame[length] || crc[1] != frame[length + 1])
                throw new IOException("Reply CRC check failed.");
            if (reply[0] != request[0])
                throw new IOException("Reply from slave " + reply[0] + " instead of " + request[0] + ".");
            if ((reply[1] & 0x7F) != request[1])
                throw new IOException("Reply to function " + (reply[1] & 0x7F) + " instead of " + request[1] + ".");
            if ((reply[1] & 0x80) != 0)
                throw new SlaveException(reply[0], request[1], reply[2]);
            return reply;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _line.Read(buffer, read, count - read);
                if (n <= 0) throw new IOException("The line closed while a reply was read.");
                read += n;
            }
            return buffer;
        }
    }
}
