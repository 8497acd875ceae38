using System;
using System.Data;

namespace PMS
{
    /// <summary>
    /// The online tables of a PLA404, built for its version.
    /// </summary>
    public class PLA404onlineTables : Ig2OnlineTables
    {
        public PLA404onlineTables(DeviceVersion deviceVersion)
        {
            throw new NotImplementedException();
        }

        public DataSet DataSetValues { get; private set; }
    }
}
