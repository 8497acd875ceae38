// Part of the replacement of the Modbus library (no package registry serves it): the byte line a
// serial master talks over (a SerialPort or an FTDI port).
namespace Modbus.IO
{
    internal interface IStreamResource
    {
        int ReadTimeout { get; set; }
        int WriteTimeout { get; set; }
        void DiscardInBuffer();
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
    }
}
