namespace PMS
{
    /// <summary>
    /// The online tables of a PLA44, one row for each value of its value lists. The lists have one
    /// layout for every firmware version, so the version does not change the tables.
    /// </summary>
    public class PLA44onlineTables : G2OnlineTables
    {
        public PLA44onlineTables(DeviceVersion deviceVersion)
            : base("PLA44online", PLA44class.GLOBAL_valueList(), PLA44class.MAX_valueList(), PLA44class.AVG_valueList())
        {
        }
    }
}
