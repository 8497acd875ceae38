namespace PMS
{
    /// <summary>
    /// The online tables of a PLA404, one row for each value of its value lists. The lists have one
    /// layout for every firmware version, so the version does not change the tables.
    /// </summary>
    public class PLA404onlineTables : G2OnlineTables
    {
        public PLA404onlineTables(DeviceVersion deviceVersion)
            : base("PLA404online", PLA404class.GLOBAL_valueList(), PLA404class.MAX_valueList(), PLA404class.AVG_valueList())
        {
        }
    }
}
