namespace PMS
{
    /// <summary>
    /// One row of the main online values of a PLA33: the register of its first value, the three
    /// phases and the sum as shown (scaled and formatted) and as read, and the unit.
    /// </summary>
    public class OnlineMainValue
    {
        public ushort ColL1ModbusReg { get; set; }
        public string ColL1 { get; set; }
        public string ColL2 { get; set; }
        public string ColL3 { get; set; }
        public string ColSum { get; set; }
        public float FloatColL1 { get; set; }
        public float FloatColL2 { get; set; }
        public float FloatColL3 { get; set; }
        public float FloatColSum { get; set; }
        /// <summary>
        /// Unit without prefix, e.g. "W"; Unit is the shown unit, e.g. "kW".
        /// </summary>
        public string BaseUnit { get; set; }
        public string Unit { get; set; }
    }
}
