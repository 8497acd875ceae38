namespace PMS.FCR_Enum
{
    /// <summary>
    /// The eight alarms of the V6 register map, as the alarm table of the screen names them (their
    /// addresses depend on the minor version and are written out in the write threads).
    /// </summary>
    public enum REG_MODBUS_CONFIG_V6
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
