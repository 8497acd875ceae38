using System;
using System.Net.Sockets;
using Modbus.Utility;

namespace PMS.ModbusTCP
{
    /// <summary>
    /// Modbus RTU frames (with CRC) sent over a TCP socket, for serial devices behind a TCP
    /// gateway; the user functions 65-75 of the devices included. Requests and replies are slave +
    /// PDU without the CRC, as the serial master hands them; a reply's length follows from its
    /// function code (byte count in byte 2, the echo of a write, the fixed flash replies).
    /// </summary>
    public class MasterRTU : AbstractModbusProtocol
    {
        private Socket _socket;
        private readonly object _lockSocket = new object();

        public override event ExceptionData OnException;

        /// <summary>
        /// Opens the socket; throws SocketException when the device does not accept within the
        /// timeout.
        /// </summary>
        public override void connect(string ip, ushort port)
        {
            lock (_lockSocket)
            {
                _ipa = ip;
                _port = port;
                CloseSocket();
                var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IAsyncResult ar = socket.BeginConnect(ip, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(_timeout))
                {
                    socket.Close();
                    throw new SocketException((int)SocketError.TimedOut);
                }
                socket.EndConnect(ar);
                socket.NoDelay = true;
                socket.ReceiveTimeout = _timeout;
                socket.SendTimeout = _timeout;
                _socket = socket;
                ErrorOccurred = false;
            }
        }

        public override void disconnect()
        {
            lock (_lockSocket)
            {
                CloseSocket();
            }
        }

        public override void reconnect()
        {
            connect(_ipa, _port);
        }

        public override byte[] ReadAsyncCustomHoldingRegister(ushort msgID, byte id, byte modbusFce, ushort startAddress, ushort numInputs)
        {
            byte[] request = { id, modbusFce, (byte)(startAddress >> 8), (byte)startAddress, (byte)(numInputs >> 8), (byte)numInputs };
            return Execute(msgID, request, 0);
        }

        /// <summary>
        /// messageFrame is the whole write frame (slave + PDU); the device echoes its first six
        /// bytes, or all of a shorter frame.
        /// </summary>
        public override byte[] WriteAsyncMultipleRegisters(ushort msgID, byte[] messageFrame)
        {
            return Execute(msgID, messageFrame, Math.Min(6, messageFrame.Length));
        }

        /// <summary>
        /// [slave, fce, address low byte first]; the reply is [slave, fce, 120 bytes] for 72,
        /// [slave, fce, 4 bytes] for 73 and [slave, fce, 4, address] for 74 and 75.
        /// </summary>
        public override byte[] ReadAsyncNativeFlash(ushort msgID, byte id, byte modbusFce, uint startAddress)
        {
            byte[] request = new byte[6];
            request[0] = id;
            request[1] = modbusFce;
            BitConverter.GetBytes(startAddress).CopyTo(request, 2);
            return Execute(msgID, request, modbusFce == ReadBMRuserFunction72 ? 122 : modbusFce == ReadBMRuserFunction73 ? 6 : 7);
        }

        public override bool GetStatusConnected()
        {
            Socket socket = _socket;
            return socket != null && socket.Connected;
        }

        /// <summary>
        /// Sends request with its CRC and returns the reply without it; replyLength 0 means the
        /// reply carries a byte count in byte 2. Returns null, after OnException, when the link
        /// is down, no valid reply comes within the timeout, or the device answers an exception.
        /// </summary>
        private byte[] Execute(ushort msgID, byte[] request, int replyLength)
        {
            lock (_lockSocket)
            {
                if (!GetStatusConnected() && _infiniteLoop && _ipa != null)
                {
                    try
                    {
                        reconnect();
                    }
                    catch (SocketException)
                    {
                    }
                }
                if (!GetStatusConnected())
                {
                    RaiseException(msgID, request, excExceptionNotConnected);
                    return null;
                }

                try
                {
                    // A late reply to an earlier request must not be taken for this one.
                    while (_socket.Available > 0)
                        _socket.Receive(new byte[_socket.Available]);

                    byte[] crc = ModbusUtility.CalculateCrc(request);
                    byte[] frame = new byte[request.Length + 2];
                    request.CopyTo(frame, 0);
                    crc.CopyTo(frame, request.Length);
                    _socket.Send(frame);

                    byte[] head = Receive(2);
                    int length;
                    if ((head[1] & excExceptionOffset) != 0)
                        length = 3;
                    else if (replyLength == 0)
                        length = 3 + Receive(1)[0];
                    else
                        length = replyLength;

                    byte[] reply = new byte[length + 2];
                    head.CopyTo(reply, 0);
                    int have = 2;
                    if (length > 2 && (head[1] & excExceptionOffset) == 0 && replyLength == 0)
                    {
                        reply[2] = (byte)(length - 3);
                        have = 3;
                    }
                    Receive(reply.Length - have).CopyTo(reply, have);

                    if (!Utilities.TestCRC(reply) || reply[0] != request[0] || (reply[1] & 0x7F) != request[1])
                    {
                        // A damaged reply counts as none.
                        RaiseException(msgID, request, excExceptionTimeout);
                        return null;
                    }
                    if ((reply[1] & excExceptionOffset) != 0)
                    {
                        RaiseException(msgID, request, reply[2]);
                        return null;
                    }
                    Array.Resize(ref reply, length);
                    return reply;
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
                {
                    RaiseException(msgID, request, excExceptionTimeout);
                    return null;
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is System.IO.IOException)
                {
                    CloseSocket();
                    ErrorOccurred = true;
                    RaiseException(msgID, request, excExceptionConnectionLost);
                    return null;
                }
            }
        }

        private byte[] Receive(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _socket.Receive(buffer, read, count - read, SocketFlags.None);
                if (n == 0) throw new System.IO.IOException("The device closed the connection.");
                read += n;
            }
            return buffer;
        }

        private void RaiseException(ushort msgID, byte[] request, byte exception)
        {
            ExceptionData handler = OnException;
            if (handler != null) handler(msgID, request[0], request[1], exception);
        }

        private void CloseSocket()
        {
            if (_socket == null) return;
            try
            {
                _socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            _socket.Close();
            _socket = null;
        }
    }
}
