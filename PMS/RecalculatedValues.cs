namespace PMS
{
    /// <summary>
    /// Values brought to one common unit prefix by Utilities.GetMultiplier: the scaled values in
    /// the order given, and the prefix ("", "k", "M" or "G") the caller puts before the unit.
    /// </summary>
    public class RecalculatedValues
    {
        public float[] Values { get; set; }
        public string Multiplier { get; set; }
    }
}
