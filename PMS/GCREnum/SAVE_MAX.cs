namespace PMS.GCREnum
{
    /// <summary>
    /// Whether the device keeps the maximum values; index 0 of the combo is ON.
    /// </summary>
    public enum SAVE_MAX
    {
        ON,
        OFF
    }
}
