// Part of the replacement of the Modbus library (no package registry serves it): a SerialPort as
// the line of a serial master.
using System.IO.Ports;

namespace Modbus.IO
{
    internal class SerialPortResource : IStreamResource
    {
        private readonly SerialPort _port;

        public SerialPortResource(SerialPort port)
        {
            _port = port;
        }

        public int ReadTimeout
        {
            get { return _port.ReadTimeout; }
            set { _port.ReadTimeout = value; }
        }

        public int WriteTimeout
        {
            get { return _port.WriteTimeout; }
            set { _port.WriteTimeout = value; }
        }

        public void DiscardInBuffer()
        {
            _port.DiscardInBuffer();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return _port.Read(buffer, offset, count);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            _port.Write(buffer, offset, count);
        }
    }
}
