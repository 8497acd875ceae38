namespace PMS
{
    /// <summary>
    /// One row of the averaged online values of a PLA33, as shown: three phases, sum and unit.
    /// </summary>
    public class OnlineAveragingValue
    {
        public string ColL1 { get; set; }
        public string ColL2 { get; set; }
        public string ColL3 { get; set; }
        public string ColSum { get; set; }
        public string BaseUnit { get; set; }
        public string Unit { get; set; }
    }
}
