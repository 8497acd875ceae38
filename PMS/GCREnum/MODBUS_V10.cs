namespace PMS.GCREnum
{
    /// <summary>
    /// The eight alarms of the V10 register map, as the alarm table of the screen names them
    /// (addresses in threadWriteConfigure_V10).
    /// </summary>
    public enum MODBUS_V10
    {
        REG_ULAL,
        REG_UHAL,
        REG_ILAL,
        REG_IHAL,
        REG_COAL,
        REG_HUAL,
        REG_HIAL,
        REG_OTAL
    }
}
