namespace PMS.FCR_Enum
{
    /// <summary>
    /// State of a V5 alarm; index 0 of the alarm combos is OFF.
    /// </summary>
    public enum ALARM
    {
        OFF,
        ON
    }
}
