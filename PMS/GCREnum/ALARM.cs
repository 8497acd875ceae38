namespace PMS.GCREnum
{
    /// <summary>
    /// State of an alarm of the older GCR; index 0 of the alarm combos is OFF.
    /// </summary>
    public enum ALARM
    {
        OFF,
        ON
    }
}
