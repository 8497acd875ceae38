namespace PMS
{
    /// <summary>
    /// The online tables of a PLA34, one row for each value of its value lists. The lists have one
    /// layout for every firmware version, so the version does not change the tables.
    /// </summary>
    public class PLA34onlineTables : G2OnlineTables
    {
        public PLA34onlineTables(DeviceVersion deviceVersion)
            : base("PLA34online", PLA34class.GLOBAL_valueList(), PLA34class.MAX_valueList(), PLA34class.AVG_valueList())
        {
        }
    }
}
