namespace PMS.GCREnum
{
    /// <summary>
    /// Which of the two power factor setpoints is in force (register COSFI_SWITCHING, V10 REG_C12),
    /// with the codes the device stores.
    /// </summary>
    public enum COSFI_SWITCHING
    {
        COS1 = 10005,
        COS2 = 10006
    }
}
