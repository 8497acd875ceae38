/*
 * Holds one measured quantity as a value: display text, unit, constant text, Modbus register,
 * phase and parent node, plus a Checked flag, which is the only writable member. Each constructor
 * sets every field, and fields it does not take get empty strings and zero.
 */
namespace PMS
{
    public struct MeasurementValue
    {
        string _text;
        public string Text { get { return _text; } }

        string _unit;
        public string Unit { get { return _unit; } }

        string _constText;
        public string ConstText { get { return _constText; } }

        ushort _modbusreg;
        public ushort ModbusReg { get { return _modbusreg; } }

        int _phase;
        public int Phase { get { return _phase; } }

        string _parentNode;
        public string ParentNode { get { return _parentNode; } }

        /// <summary>
        /// Because this is a struct, setting Checked on a copy leaves the original unchanged, so a
        /// changed value has to be stored back where it came from.
        /// </summary>
        bool _checked;

        public bool Checked { get { return _checked; } set { _checked = value; } }

        /// <summary>
        /// A default-constructed value has null strings, not the empty strings the constructors
        /// assign, so ToString can then return null.
        /// </summary>
        public MeasurementValue(string Text, string ConstText, ushort ModbusReg)
        {
            _text = Text;
            _unit = string.Empty;
            _constText = ConstText;
            _phase = 0;
            _parentNode = string.Empty;
            _modbusreg = ModbusReg;
            _checked = false;
        }
        public MeasurementValue(string Text,string ConstText, int Phase, string ParentNode, ushort ModbusReg)
        {
            _text = Text;
            _unit = string.Empty;
            _constText = ConstText;
            _phase = Phase;
            _parentNode = ParentNode;
            _modbusreg = ModbusReg;
            _checked = false;
        }

        public MeasurementValue(string Text, string ConstText, int Phase, ushort ModbusReg)
        {
            _text = Text;
            _unit = string.Empty;
            _constText = ConstText;
            _phase = Phase;
            _parentNode = string.Empty;
            _modbusreg = ModbusReg;
            _checked = false;
        }

        /// <summary>
        /// Unit comes before ConstText in this overload and the next one, so two string arguments
        /// swapped at a call site still compile.
        /// </summary>
        public MeasurementValue(string Text, string Unit, string ConstText, int Phase, ushort ModbusReg)
        {
            _text = Text;
            _unit = Unit;
            _constText = ConstText;
            _phase = Phase;
            _parentNode = string.Empty;
            _modbusreg = ModbusReg;
            _checked = false;
        }

        public MeasurementValue(string Text, string Unit, string ConstText, ushort ModbusReg)
        {
            _text = Text;
            _unit = Unit;
            _constText = ConstText;
            _phase = 0;
            _parentNode = string.Empty;
            _modbusreg = ModbusReg;
            _checked = false;
        }
        /// <summary>
        /// Sets only the text and parent node, so this value carries register 0 and no constant
        /// text.
        /// </summary>
        public MeasurementValue(string Text, string ParentNode)
        {
            _text = Text;
            _unit = string.Empty;
            _constText = string.Empty;
            _phase = 0;
            _parentNode = ParentNode;
            _modbusreg = 0;
            _checked = false;
        }

        /// <summary>
        /// Only Text appears wherever the value is turned into a string.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }
    }
}
