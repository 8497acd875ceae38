using System;
using System.Data;

namespace PMS
{
    /// <summary>
    /// The online tables of a PLA44, built for its version.
    /// </summary>
    public class PLA44onlineTables : Ig2OnlineTables
    {
        public PLA44onlineTables(DeviceVersion deviceVersion)
        {
            throw new NotImplementedException();
        }

        public DataSet DataSetValues { get; private set; }
    }
}
