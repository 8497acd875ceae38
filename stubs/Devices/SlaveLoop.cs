// Device stand-in: the slave side of the lines. RTU frames (slave, PDU, CRC-16 low byte first) on
// a serial line or a TCP connection, a frame ending where the line stays silent for 15 ms; and
// Modbus TCP (MBAP header: transaction, protocol 0, length, unit; then the PDU, no CRC). A frame
// with a bad CRC, or for another slave, gets no answer.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Modbus.Utility;

namespace DeviceStandIn
{
    internal static class SlaveLoop
    {
        /// <summary>
        /// Frames end after a fixed 15 ms of silence at every baud rate, whereas Modbus RTU takes
        /// 3.5 character times, or 1.75 ms above 19200 baud, as the end of a frame; the same 15 ms
        /// poll also ends frames for RTU over TCP.
        /// </summary>
        private const int SilenceMilliseconds = 15;

        public static void ServeSerial(Device device, string portName, int baudRate)
        {
            var port = new SerialPort(portName, baudRate);
            port.Open();
            Console.WriteLine("RTU slave on " + portName);
            var frame = new List<byte>();
            DateTime lastByte = DateTime.Now;
            while (true)
            {
                if (port.BytesToRead > 0)
                {
                    byte[] buffer = new byte[port.BytesToRead];
                    int n = port.Read(buffer, 0, buffer.Length);
                    for (int i = 0; i < n; i++) frame.Add(buffer[i]);
                    lastByte = DateTime.Now;
                }
                else if (frame.Count > 0 && (DateTime.Now - lastByte).TotalMilliseconds >= SilenceMilliseconds)
                {
                    byte[] reply = AnswerRtu(device, frame.ToArray());
                    frame.Clear();
                    if (reply != null) port.Write(reply, 0, reply.Length);
                }
                else
                {
                    Thread.Sleep(2);
                }
            }
        }

        public static void ListenRtu(Device device, int tcpPort)
        {
            Listen(tcpPort, "RTU over TCP", socket => ServeRtuSocket(device, socket));
        }

        public static void ListenMbap(Device device, int tcpPort)
        {
            Listen(tcpPort, "Modbus TCP", socket => ServeMbapSocket(device, socket));
        }

        private static void Listen(int tcpPort, string kind, Action<Socket> serve)
        {
            var listener = new TcpListener(IPAddress.Loopback, tcpPort);
            listener.Start();
            Console.WriteLine(kind + " slave on 127.0.0.1:" + tcpPort);
            while (true)
            {
                Socket socket = listener.AcceptSocket();
                new Thread(() =>
                {
                    try
                    {
                        serve(socket);
                    }
                    catch (SocketException)
                    {
                    }
                    finally
                    {
                        socket.Close();
                    }
                }) { IsBackground = true }.Start();
            }
        }

        private static void ServeRtuSocket(Device device, Socket socket)
        {
            var frame = new List<byte>();
            while (true)
            {
                if (socket.Poll(SilenceMilliseconds * 1000, SelectMode.SelectRead))
                {
                    if (socket.Available == 0) return;
                    byte[] buffer = new byte[socket.Available];
                    int n = socket.Receive(buffer);
                    for (int i = 0; i < n; i++) frame.Add(buffer[i]);
                }
                else if (frame.Count > 0)
                {
                    byte[] reply = AnswerRtu(device, frame.ToArray());
                    frame.Clear();
                    if (reply != null) socket.Send(reply);
                }
            }
        }

        private static void ServeMbapSocket(Device device, Socket socket)
        {
            while (true)
            {
                byte[] header = Receive(socket, 7);
                if (header == null) return;
                int length = header[4] << 8 | header[5];
                byte[] pdu = Receive(socket, length - 1);
                if (pdu == null) return;

                byte[] request = new byte[length];
                request[0] = header[6];
                pdu.CopyTo(request, 1);
                byte[] reply = device.Handle(request);
                if (reply == null) continue;

                byte[] answer = new byte[6 + reply.Length];
                Array.Copy(header, answer, 4);
                answer[4] = (byte)(reply.Length >> 8);
                answer[5] = (byte)reply.Length;
                reply.CopyTo(answer, 6);
                socket.Send(answer);
            }
        }

        private static byte[] Receive(Socket socket, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = socket.Receive(buffer, read, count - read, SocketFlags.None);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Checks the CRC of an RTU frame and returns the device's answer with its CRC, or null.
        /// </summary>
        private static byte[] AnswerRtu(Device device, byte[] frame)
        {
            if (frame.Length < 4) return null;
            byte[] request = new byte[frame.Length - 2];
            Array.Copy(frame, request, request.Length);
            byte[] crc = ModbusUtility.CalculateCrc(request);
            if (crc[0] != frame[frame.Length - 2] || crc[1] != frame[frame.Length - 1]) return null;

            byte[] reply = device.Handle(request);
            if (reply == null) return null;
            byte[] answer = new byte[reply.Length + 2];
            reply.CopyTo(answer, 0);
            ModbusUtility.CalculateCrc(reply).CopyTo(answer, reply.Length);
            return answer;
        }
    }
}
