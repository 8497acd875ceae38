
/*
 * Identifies a measured quantity by name, type and harmonic order, and derives a cross-device
 * identifier from them.
 */
namespace PMS.MeasuredValues
{
    /// <summary>
    /// Definition of a measured value in any unambiguous way with respect to the PMS.
    /// </summary>
    public class Value
    {
        public int GlobalId
        {
            get
            {
                // Names whose underlying value is below 1000 map directly, while larger ones add
                // the harmonic order, so a name valued 1000 with HarmonicsNumber 5 gives 1005.
                if ((int)Name < 1000)
                    return (int)Name;
                else
                    return (int)Name + HarmonicsNumber;
            }
        }

        public ValueType ValueType { get; set; }

        public ValueName Name { get; set; }

        public int HarmonicsNumber { get; set; }

        public int NoOfPhases { get; set; } = -1;

        public int DeviceId { get; set; } = -1;

        public string [] DeviceText { get; set; }

        public Value(ValueName name, ValueType valueType, int harmonicsNumber = 0)
        {
            this.Name = name;
            this.ValueType = valueType;
            this.HarmonicsNumber = harmonicsNumber;
        }

        public Value CloneValue()
        {
            // DeviceText is an array, so the clone refers to the same array as the original, and
            // element changes show in both.
            Value value = new Value(Name, ValueType, HarmonicsNumber) { DeviceId = DeviceId, DeviceText = DeviceText, NoOfPhases = NoOfPhases };
            return value;
        }
    }
}
