namespace PMS
{
    /// <summary>
    /// One maximum of a PLA33, read on its own from its register (0 = not read).
    /// </summary>
    public class OnlineMaxValue
    {
        public ushort ColL1ModbusReg { get; set; }
        public string ColL1 { get; set; }
        public string BaseUnit { get; set; }
        public string Unit { get; set; }
    }
}
