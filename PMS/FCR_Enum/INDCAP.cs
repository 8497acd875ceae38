namespace PMS.FCR_Enum
{
    /// <summary>
    /// Character of a power factor setpoint; the device keeps it as the sign of the value
    /// (positive = inductive, index 0 of the combo).
    /// </summary>
    public enum INDCAP
    {
        IND,
        CAP
    }
}
