/*
 * A modal dialog that edits four page margins in centimetres and an optional shared time interval.
 * The owner calls SetSettings before ShowDialog to load the margins, given in hundredths of an
 * inch and shown in centimetres, along with the interval. After an OK result the owner reads
 * MarginTop through MarginRight and UseGlobalInterval. The checkbox enables the date-range
 * control, so the interval can be edited only while it is marked for all values.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using cs_torviTo;

namespace PmsReport
{
    public partial class MainSettings : Form
    {
        public decimal MarginTop { get { return numericUpDownMarginTop.Value; } }
        public decimal MarginLeft { get { return numericUpDownMarginLeft.Value; } }
        public decimal MarginBottom { get { return numericUpDownMarginBottom.Value; } }
        public decimal MarginRight { get { return numericUpDownMarginRight.Value; } }
        public ResourceManager Res { get; set; }
        public bool UseGlobalInterval
        {
            get { return checkBoxUseForAll.Checked; }
            set { checkBoxUseForAll.Checked = value; }
        }

        public MainSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set instant resource
        /// </summary>
        public void I18N()
        {
            // Res has to be set first, for example by SetSettings; this also resets the range
            // control to Today.
            buttonOk.Text = Res.GetString("BUTTONOK");
            buttonCancel.Text = Res.GetString("BUTTONCANCEL");
            groupBoxTimeInterval.Text = Res.GetString("INTERVAL_HEAD");
            uC_SqlDateTimeRange1.Res = Res;
            uC_SqlDateTimeRange1.i18n();
            uC_SqlDateTimeRange1.radioButtonToday.Checked = true;
        }

        public void SetSettings(ResourceManager res, Padding margins, bool useGlobalInterval, UC_SqlDateTimeRange uC_SqlDateTimeRange)
        {
            Res = res;
            // With two decimals, 39 shows as 0.39 × 2.54 = 0.99 cm; the designer sets no Minimum
            // or Maximum, so NumericUpDown's default 0–100 range applies and values outside it
            // throw.
            numericUpDownMarginTop.Value = ExtensionMethods.ConvertToCm(margins.Top);
            numericUpDownMarginLeft.Value = ExtensionMethods.ConvertToCm(margins.Left);
            numericUpDownMarginBottom.Value = ExtensionMethods.ConvertToCm(margins.Bottom);
            numericUpDownMarginRight.Value = ExtensionMethods.ConvertToCm(margins.Right);
            // Changing the checkbox raises CheckedChanged, which enables or disables the range
            // control to match.
            UseGlobalInterval = useGlobalInterval;
            if (useGlobalInterval && uC_SqlDateTimeRange != null)
            {
                uC_SqlDateTimeRange1.CopyDataToThisControl(uC_SqlDateTimeRange);
            }
        }

        /// <summary>
        /// From is always read; To comes from the control only in interval mode, otherwise it is
        /// the current time and the To picker is moved to match. The result names the checked
        /// preset, or None.
        /// </summary>
        private SelectedRadio GetDateTimefromUi(ref DateTime dtFrom, ref DateTime dtTo)
        {
            dtFrom = uC_SqlDateTimeRange1.From;
            if (uC_SqlDateTimeRange1.radioButtonInterval.Checked)
            {
                dtTo = uC_SqlDateTimeRange1.To;
            }
            else
            {
                dtTo = DateTime.Now;
                uC_SqlDateTimeRange1.RefreshTo();
                uC_SqlDateTimeRange1.dateTimePickerTo.Value = DateTime.Now;
            }
            if (uC_SqlDateTimeRange1.radioButtonToday.Checked)
            {
                return SelectedRadio.Day;
            }
            else if (uC_SqlDateTimeRange1.radioButtonLastweek.Checked)
            {
                return SelectedRadio.Week;
            }
            else if (uC_SqlDateTimeRange1.radioButtonLastmonth.Checked)
            {
                return SelectedRadio.Month;
            }
            else if (uC_SqlDateTimeRange1.radioButtonLastYear.Checked)
            {
                return SelectedRadio.Year;
            }
            else return SelectedRadio.None;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK; Cancel closes through its own
            // DialogResult and CancelButton.
            DialogResult = DialogResult.OK;
        }

        private void checkBoxUseForAll_CheckedChanged(object sender, EventArgs e)
        {
            uC_SqlDateTimeRange1.Enabled = checkBoxUseForAll.Checked;
        }
    }
}
