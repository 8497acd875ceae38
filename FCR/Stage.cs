using System;
using System.Windows.Forms;
using PMS;

namespace FCR
{
    /// <summary>
    /// Settings of one capacitor stage: its mode (stored as the mode's index: 0 automatic,
    /// 1 always on, 2 always off, 3 inductive, offered from V6 on while the device may switch
    /// inductive stages), its power and its discharge, off delay and off count values. The device's
    /// flags of the stage (StatusV6, read only) are shown under them.
    /// </summary>
    public partial class Stage : UserControl
    {
        private const int MODE_INDUCTIVE = 3;

        private int _id;
        private bool _canHaveInductive = true;

        public Stage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stage number shown in the caption (1-12).
        /// </summary>
        public int ID
        {
            get { return _id; }
            set
            {
                _id = value;
                groupBoxStage.Text = StageCaption() + " " + value;
            }
        }

        public MyResourceManager RES { get; set; }

        /// <summary>
        /// Firmware of the device; from V6 on the stage power is kept times ten.
        /// </summary>
        public DeviceVersion Version { get; set; }

        /// <summary>
        /// Mode of the stage as the device keeps it.
        /// </summary>
        public short StageStatus { get; set; }

        /// <summary>
        /// Flags of the stage (read-only registers 21-32).
        /// </summary>
        public short StatusV6 { get; set; }

        /// <summary>
        /// Whether the inductive mode is offered; a stage in that mode goes back to automatic when
        /// it is taken away.
        /// </summary>
        public bool CanHaveInductive
        {
            get { return _canHaveInductive; }
            set
            {
                _canHaveInductive = value;
                int selected = comboBox_STAGE_STATUS.SelectedIndex;
                FillStage();
                comboBox_STAGE_STATUS.SelectedIndex = selected < comboBox_STAGE_STATUS.Items.Count ? selected : 0;
            }
        }

        public void i18n()
        {
            groupBoxStage.Text = StageCaption() + " " + _id;
            label_STAGE_STATUS.Text = RES.GetString("FCR12_STAGE_STATUS");
            label_STAGE_POWER.Text = RES.GetString("FCR12_STAGE_POWER");
            label_STAGE_DISCHARGE.Text = RES.GetString("FCR12_STAGE_DISCHARGE");
            label_STAGE_OFFDELAY.Text = RES.GetString("FCR12_STAGE_OFFDELAY");
            label_STAGE_OFFCOUNT.Text = RES.GetString("FCR12_STAGE_OFFCOUNT");
        }

        /// <summary>
        /// Lists the modes the device offers.
        /// </summary>
        public void FillStage()
        {
            comboBox_STAGE_STATUS.Items.Clear();
            comboBox_STAGE_STATUS.Items.Add(ModeText("FCR12_STAGE_AUTO", "AUTO"));
            comboBox_STAGE_STATUS.Items.Add(ModeText("FCR12_STAGE_ON", "ON"));
            comboBox_STAGE_STATUS.Items.Add(ModeText("FCR12_STAGE_OFF", "OFF"));
            if (IsNewFirmware() && _canHaveInductive)
                comboBox_STAGE_STATUS.Items.Add(ModeText("FCR12_STAGE_IND", "IND"));
        }

        /// <summary>
        /// Shows StageStatus and StatusV6; a mode the list does not hold selects nothing.
        /// </summary>
        public void StatusRefresh()
        {
            comboBox_STAGE_STATUS.SelectedIndex = StageStatus >= 0 && StageStatus < comboBox_STAGE_STATUS.Items.Count ? StageStatus : -1;
            label_STAGE_FLAGS.Text = "0x" + ((ushort)StatusV6).ToString("X4");
        }

        public void SetStage_POWER(float value)
        {
            numericUpDown_STAGE_POWER.Value = (decimal)(IsNewFirmware() ? value / 10f : value);
        }

        public float GetStage_POWER()
        {
            return (float)numericUpDown_STAGE_POWER.Value;
        }

        /// <summary>
        /// The selected mode; automatic when none is selected.
        /// </summary>
        public short GetStage_STATUS()
        {
            return (short)Math.Max(comboBox_STAGE_STATUS.SelectedIndex, 0);
        }

        private bool IsNewFirmware()
        {
            return Version != null && Version.Major >= 6;
        }

        private string StageCaption()
        {
            return (RES == null ? null : RES.GetString("FCR12_STAGE")) ?? "Stage";
        }

        private string ModeText(string key, string name)
        {
            return (RES == null ? null : RES.GetString(key)) ?? name;
        }
    }
}
