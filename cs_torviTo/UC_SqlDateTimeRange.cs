using System;
using System.Resources;
using System.Windows.Forms;

namespace cs_torviTo
{
    /// <summary>
    /// Range of the values to load: today, this week (from Monday), this month or this year, each
    /// a whole calendar period, or a free interval between the two pickers. From and To are the
    /// pickers' values; a period sets them when it is chosen.
    /// </summary>
    public partial class UC_SqlDateTimeRange : UserControl
    {
        public ResourceManager Res { get; set; }

        public UC_SqlDateTimeRange()
        {
            InitializeComponent();
            // The designer ticks Month before it attaches RadioButtonCheckedChanged.
            RefreshTo();
        }

        public DateTime From
        {
            get { return dateTimePickerFrom.Value; }
            set { dateTimePickerFrom.Value = Clamp(value); }
        }

        public DateTime To
        {
            get { return dateTimePickerTo.Value; }
            set { dateTimePickerTo.Value = Clamp(value); }
        }

        public void i18n()
        {
            radioButtonToday.Text = Res.GetString("INTERVALTODAY");
            radioButtonLastweek.Text = Res.GetString("INTERVALWEEK");
            radioButtonLastmonth.Text = Res.GetString("INTERVALMONTH");
            radioButtonLastYear.Text = Res.GetString("INTERVALYEAR");
            radioButtonInterval.Text = Res.GetString("INTERVAL");
            labelFrom.Text = Res.GetString("INTERVALFROM");
            labelTo.Text = Res.GetString("INTERVALTO");
        }

        /// <summary>
        /// Shows the range (a period moved back or forward, or a profile's span) in the pickers;
        /// the chosen period stays.
        /// </summary>
        public void SetData(DateTime from, DateTime to)
        {
            From = from;
            To = to;
        }

        /// <summary>
        /// Sets the pickers to the chosen period as it is now.
        /// </summary>
        public void RefreshTo()
        {
            DateTime today = DateTime.Today;
            if (radioButtonToday.Checked)
                SetData(today, today.AddDays(1));
            else if (radioButtonLastweek.Checked)
            {
                DateTime monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
                SetData(monday, monday.AddDays(7));
            }
            else if (radioButtonLastmonth.Checked)
            {
                DateTime first = new DateTime(today.Year, today.Month, 1);
                SetData(first, first.AddMonths(1));
            }
            else if (radioButtonLastYear.Checked)
            {
                DateTime first = new DateTime(today.Year, 1, 1);
                SetData(first, first.AddYears(1));
            }
        }

        /// <summary>
        /// Takes over the chosen period and the range of another range control.
        /// </summary>
        public void CopyDataToThisControl(UC_SqlDateTimeRange source)
        {
            radioButtonToday.Checked = source.radioButtonToday.Checked;
            radioButtonLastweek.Checked = source.radioButtonLastweek.Checked;
            radioButtonLastmonth.Checked = source.radioButtonLastmonth.Checked;
            radioButtonLastYear.Checked = source.radioButtonLastYear.Checked;
            radioButtonInterval.Checked = source.radioButtonInterval.Checked;
            SetData(source.From, source.To);
        }

        private static DateTime Clamp(DateTime value)
        {
            if (value < DateTimePicker.MinimumDateTime)
                return DateTimePicker.MinimumDateTime;
            return value > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : value;
        }

        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;
            dateTimePickerFrom.Enabled = dateTimePickerTo.Enabled = radioButtonInterval.Checked;
            RefreshTo();
        }
    }
}
