namespace PMS.GCREnum
{
    /// <summary>
    /// Averaging of the power factor; the combo index is the position here (ON 0, OFF 1, AUTO 2),
    /// stored as the register codes ON/OFF/AUTO of the screen.
    /// </summary>
    public enum AVG
    {
        ON,
        OFF,
        AUTO
    }
}
