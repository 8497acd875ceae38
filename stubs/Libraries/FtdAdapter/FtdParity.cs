// Replacement of the FTDI adapter library's parity setting (no package registry serves it); the
// numbers are those the program stores for its COM channels too.
namespace FtdAdapter
{
    public enum FtdParity
    {
        None = 0,
        Odd = 1,
        Even = 2,
        Mark = 3,
        Space = 4
    }
}
