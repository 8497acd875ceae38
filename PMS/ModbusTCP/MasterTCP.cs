using System;
using System.Net.Sockets;

namespace PMS.ModbusTCP
{
    /// <summary>
    /// Modbus TCP (MBAP header, no CRC) over a socket; the user functions 65-75 of the devices
    /// included. The header carries msgID as transaction, protocol 0, the length and the slave
    /// as unit; requests and replies are handed in and back as slave + PDU, as on a serial line.
    /// </summary>
    public class MasterTCP : AbstractModbusProtocol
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
            return Execute(msgID, request);
        }

        /// <summary>
        /// messageFrame is the whole write frame (slave + PDU).
        /// </summary>
        public override byte[] WriteAsyncMultipleRegisters(ushort msgID, byte[] messageFrame)
        {
            return Execute(msgID, messageFrame);
        }

        /// <summary>
        /// [slave, fce, address low byte first]; the reply is [slave, fce, data] as in
        /// MasterRTU.ReadAsyncNativeFlash.
        /// </summary>
        public override byte[] ReadAsyncNativeFlash(ushort msgID, byte id, byte modbusFce, uint startAddress)
        {
            byte[] request = new byte[6];
            request[0] = id;
            request[1] = modbusFce;
            BitConverter.GetBytes(startAddress).CopyTo(request, 2);
            return Execute(msgID, request);
        }

        public override bool GetStatusConnected()
        {
            Socket socket = _socket;
            return socket != null && socket.Connected;
        }

        /// <summary>
        /// Sends request (slave + PDU) behind an MBAP header and returns the reply as slave + PDU.
        /// Returns null, after OnException, when the link is down, no reply to this transaction
        /// comes within the timeout, or the device answers an exception.
        /// </summary>
        private byte[] Execute(ushort msgID, byte[] request)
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
                    while (_socket.Available > 0)
                        _socket.Receive(new byte[_socket.Available]);

                    byte[] frame = new byte[6 + request.Length];
                    frame[0] = (byte)(msgID >> 8);
                    frame[1] = (byte)msgID;
                    frame[4] = (byte)(request.Length >> 8);
                    frame[5] = (byte)request.Length;
                    request.CopyTo(frame, 6);
                    _socket.Send(frame);

                    byte[] header = Receive(6);
                    int length = header[4] << 8 | header[5];
                    byte[] reply = Receive(length);
                    if ((header[0] << 8 | header[1]) != msgID || length < 2 || reply[0] != request[0] || (reply[1] & 0x7F) != request[1])
                    {
                        RaiseException(msgID, request, excExceptionTimeout);
                        return null;
                    }
                    if ((reply[1] & excExceptionOffset) != 0)
                    {
                        RaiseException(msgID, request, length > 2 ? reply[2] : excSlaveDeviceFailure);
                        return null;
                    }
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
