namespace PMS
{
    /// <summary>
    /// A value selected for the old PLA33 flash file: its column text, the byte and bit of the
    /// selection that choose it, and how many readings it has.
    /// </summary>
    public class MeasurementBinSelectValue
    {
        public string ConstText { get; set; }
        public byte ByteNumber { get; set; }
        public byte Bitmask { get; set; }
        public int ParseNumReadValue { get; set; }
    }
}
