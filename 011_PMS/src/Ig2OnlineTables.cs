using System.Data;

namespace PMS
{
    /// <summary>
    /// The online tables of a PLA device, filled by FTPonlineLoader from the device's online
    /// files: GLOBAL, MIN, MAX and AVG keyed by value name, SCOPE_U_LN, SCOPE_U_LL and SCOPE_I
    /// with one row, IO with two rows.
    /// </summary>
    public interface Ig2OnlineTables
    {
        DataSet DataSetValues { get; }
    }
}
