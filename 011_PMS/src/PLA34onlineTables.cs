using System;
using System.Data;

namespace PMS
{
    /// <summary>
    /// The online tables of a PLA34, built for its version.
    /// </summary>
    public class PLA34onlineTables : Ig2OnlineTables
    {
        public PLA34onlineTables(DeviceVersion deviceVersion)
        {
            throw new NotImplementedException();
        }

        public DataSet DataSetValues { get; private set; }
    }
}
