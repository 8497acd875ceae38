namespace cs_torviTo
{
    /// <summary>
    /// Columns of the ICR value table, in the order of its value tree; the values (1 to 8) are the
    /// ICR keys of ConvertValues.
    /// </summary>
    public enum Icr12SqlColumn
    {
        RECORD_DATETIME,
        ACTUAL_EFFECT,
        AVG_IND_CONSUMP_EFFECT,
        AVG_CAP_CONSUMP_EFFECT,
        AVG_IND_SUPPLY_EFFECT,
        AVG_CAP_SUPPLY_EFFECT,
        ACTIVE_POWER,
        REACTIVE_POWER,
        ALLOWED_REACTIVE_POWER
    }
}
