// Stand-in for the FTDI D2XX USB port of the FTDI adapter library (no package registry serves
// it): opens the serial device named by the channel (e.g. /dev/ttyUSB0, or one end of a socat
// pty pair) with the port settings, so the program's USB route reaches a device here too.
using System.IO.Ports;
using Modbus.IO;

namespace FtdAdapter
{
    public class FtdUsbPort : IStreamResource
    {
        private readonly SerialPort _port = new SerialPort();

        public int BaudRate
        {
            get { return _port.BaudRate; }
            set { _port.BaudRate = value; }
        }

        public int DataBits
        {
            get { return _port.DataBits; }
            set { _port.DataBits = value; }
        }

        public FtdParity Parity
        {
            get { return (FtdParity)_port.Parity; }
            set { _port.Parity = (Parity)value; }
        }

        public FtdStopBits StopBits
        {
            get { return (FtdStopBits)_port.StopBits; }
            set { _port.StopBits = (StopBits)value; }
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

        public bool IsOpen
        {
            get { return _port.IsOpen; }
        }

        public int BytesToRead
        {
            get { return _port.BytesToRead; }
        }

        /// <summary>
        /// Opens the device with the given name (the channel's port identification).
        /// </summary>
        public void Open(string portName)
        {
            _port.PortName = portName;
            _port.Open();
        }

        public void Close()
        {
            _port.Close();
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
