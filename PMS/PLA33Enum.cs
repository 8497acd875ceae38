
namespace PMS.PLA33Enum
{
    /// <summary>
    /// Parity of the RS-485 line; the device stores the index.
    /// </summary>
    public enum PARITY
    {
        None,
        Odd,
        Even
    }

    /// <summary>
    /// Stop bits of the RS-485 line; the device stores the value (1 or 2).
    /// </summary>
    public enum STOPBITS
    {
        One = 1,
        Two = 2
    }
}
