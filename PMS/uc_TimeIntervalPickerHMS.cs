/*
 * Four number boxes hold the parts of one interval: SetIntervalSec splits a seconds value across
 * them and GetIntervalSec adds them back up. i18n reads RES, so RES must be set before it is
 * called.
 */
using System;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Picks a time interval as hours, minutes, seconds and milliseconds; the configuration screens
    /// read and set it in seconds.
    /// </summary>
    public partial class uc_TimeIntervalPickerHMS : UserControl
    {
        public uc_TimeIntervalPickerHMS()
        {
            InitializeComponent();
        }

        public MyResourceManager RES { get; set; }

        public bool IsSecShown
        {
            get { return numericUpDownSeconds.Visible; }
            set { numericUpDownSeconds.Visible = labelSeconds.Visible = value; }
        }

        public bool IsMsecShown
        {
            get { return numericUpDownMilliseconds.Visible; }
            set { numericUpDownMilliseconds.Visible = labelMilliseconds.Visible = value; }
        }

        public void i18n()
        {
            labelHours.Text = RES.GetString("TIME_HOURS");
            labelMinutes.Text = RES.GetString("TIME_MINUTES");
            labelSeconds.Text = RES.GetString("TIME_SECONDS");
            labelMilliseconds.Text = RES.GetString("TIME_MILLISECONDS");
        }

        public void SetIntervalSec(double seconds)
        {
            TimeSpan interval = TimeSpan.FromSeconds(seconds);
            // TotalHours also counts whole days, so 90000 s shows 25 h. Hours above the box
            // maximum of 9999 are cut, while minutes, seconds and milliseconds keep their parts,
            // so reading the value back gives less than was set.
            numericUpDownHours.Value = Math.Min((int)interval.TotalHours, (int)numericUpDownHours.Maximum);
            numericUpDownMinutes.Value = interval.Minutes;
            numericUpDownSeconds.Value = interval.Seconds;
            numericUpDownMilliseconds.Value = interval.Milliseconds;
        }

        public double GetIntervalSec()
        {
            // Hidden boxes still count here. For example, 1 h 2 min 3 s 500 ms gives 3600 + 120 +
            // 3 + 0.5 = 3723.5.
            return (double)numericUpDownHours.Value * 3600 + (double)numericUpDownMinutes.Value * 60
                + (double)numericUpDownSeconds.Value + (double)numericUpDownMilliseconds.Value / 1000;
        }
    }
}
