// Replacement of the FTDI adapter library's stop-bit setting (no package registry serves it); the
// numbers are those the program stores for its COM channels too.
namespace FtdAdapter
{
    public enum FtdStopBits
    {
        One = 1,
        Two = 2,
        OnePointFive = 3
    }
}
