using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PMS.CustomComponents
{
    /// <summary>
    /// One alarm of a PLA34 or PLA404 configuration. The device keeps it as a block of 4-byte
    /// words, most significant byte first: the measured value it watches (index in the device's
    /// value list), the operand (0 above, 1 below), the limit (float), the duration and the minimum
    /// time in seconds. The rest of the block is kept as the device sent it.
    /// </summary>
    public partial class uc_Alarm : UserControl
    {
        private const int BLOCK_LENGTH = 40;
        private const int SOURCE = 0, OPERAND = 4, LIMIT = 8, DURATION = 12, MINTIME = 16;
        // The fixed part of the value lists (before the harmonics) holds the values an alarm can watch.
        private const int VALUES_WITHOUT_HARMONICS = 60;

        private byte[] _alarmData = new byte[BLOCK_LENGTH];
        private MyResourceManager _res;
        private TYPE_DEVICE _deviceType;
        private Version _deviceVersion = new Version(0, 0, 0);

        public uc_Alarm()
        {
            InitializeComponent();
            comboBoxOperand.Items.AddRange(new object[] { ">", "<" });
        }

        public string GroupBoxAlarm
        {
            get { return groupBoxAlarm.Text; }
            set { groupBoxAlarm.Text = value; }
        }

        public MyResourceManager Res
        {
            get { return _res; }
            set
            {
                _res = value;
                labelSource.Text = _res.GetString("AlarmSource");
                labelOperand.Text = _res.GetString("AlarmOperand");
                labelLimit.Text = _res.GetString("AlarmLimit");
                labelDuration.Text = _res.GetString("AlarmDuration");
                labelMinTime.Text = _res.GetString("AlarmMinTime");
            }
        }

        public TYPE_DEVICE DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; FillSources(); }
        }

        public Version DeviceVersion
        {
            get { return _deviceVersion; }
            set { _deviceVersion = value; FillSources(); }
        }

        /// <summary>
        /// The alarm block as the device stores it; what the controls show is written into a copy
        /// of the block last set.
        /// </summary>
        public byte[] AlarmData
        {
            get
            {
                byte[] data = (byte[])_alarmData.Clone();
                if (comboBoxSource.SelectedIndex >= 0)
                    PutInt(data, SOURCE, comboBoxSource.SelectedIndex);
                if (comboBoxOperand.SelectedIndex >= 0)
                    PutInt(data, OPERAND, comboBoxOperand.SelectedIndex);
                Put(data, LIMIT, BitConverter.GetBytes(Convert.ToSingle(numericUpDownLimit.Value)));
                PutInt(data, DURATION, (int)numericUpDownDuration.Value);
                PutInt(data, MINTIME, (int)numericUpDownMinTime.Value);
                return data;
            }
            set
            {
                _alarmData = (byte[])value.Clone();
                int source = GetInt(SOURCE);
                comboBoxSource.SelectedIndex = source < comboBoxSource.Items.Count ? source : -1;
                int operand = GetInt(OPERAND);
                comboBoxOperand.SelectedIndex = operand < comboBoxOperand.Items.Count ? operand : -1;
                float limit = BitConverter.ToSingle(Get(LIMIT), 0);
                SetValue(numericUpDownLimit, float.IsNaN(limit) ? 0 : (decimal)Math.Max(-1e9f, Math.Min(1e9f, limit)));
                SetValue(numericUpDownDuration, GetInt(DURATION));
                SetValue(numericUpDownMinTime, GetInt(MINTIME));
            }
        }

        /// <summary>
        /// The values the device's firmware can watch, in the order of its value list.
        /// </summary>
        private void FillSources()
        {
            List<MeasurementValue> values;
            if (_deviceType == TYPE_DEVICE.PLA404)
                values = _deviceVersion >= new Version(1, 0, 50) ? PLA404class.FLASH_valueListV1_0_50() : PLA404class.FLASH_valueList();
            else
                values = _deviceVersion >= new Version(1, 0, 70) ? PLA34class.FLASH_valueListV1_0_70() : PLA34class.FLASH_valueList();
            int selected = comboBoxSource.SelectedIndex;
            comboBoxSource.Items.Clear();
            comboBoxSource.Items.AddRange(values.Take(VALUES_WITHOUT_HARMONICS).Select(v => (object)v.Text).ToArray());
            comboBoxSource.SelectedIndex = selected < comboBoxSource.Items.Count ? selected : -1;
        }

        private static void SetValue(NumericUpDown control, decimal value)
        {
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }

        private byte[] Get(int offset)
        {
            byte[] word = new byte[4];
            Array.Copy(_alarmData, offset, word, 0, 4);
            Array.Reverse(word);
            return word;
        }

        private int GetInt(int offset)
        {
            return BitConverter.ToInt32(Get(offset), 0);
        }

        private static void Put(byte[] data, int offset, byte[] word)
        {
            Array.Reverse(word);
            Array.Copy(word, 0, data, offset, 4);
        }

        private static void PutInt(byte[] data, int offset, int value)
        {
            Put(data, offset, BitConverter.GetBytes(value));
        }
    }
}
