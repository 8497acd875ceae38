namespace PMS.FCR_Enum
{
    /// <summary>
    /// V5 register that the screen writes although its name files it with the read values: the
    /// averaging mode, at 346 like REG_AVG_IND_EFFECT of the GCR of the same generation
    /// (GCR/FormConfigure.WriteConfig.cs threadWriteConfigure).
    /// </summary>
    public enum REG_MODBUS_READDATAONLY_V5
    {
        REG_AVG_IND_EFFECT = 346
    }
}
