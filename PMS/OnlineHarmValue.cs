namespace PMS
{
    /// <summary>
    /// One harmonic of a PLA33 for the three phases, as read; rows 0 and 9 hold the registers of
    /// the two blocks.
    /// </summary>
    public class OnlineHarmValue
    {
        public ushort ColL1ModbusReg { get; set; }
        public float ColL1 { get; set; }
        public float ColL2 { get; set; }
        public float ColL3 { get; set; }
    }
}
