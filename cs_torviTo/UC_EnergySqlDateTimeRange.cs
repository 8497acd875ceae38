using System;
using System.Resources;
using System.Windows.Forms;

namespace cs_torviTo
{
    /// <summary>
    /// Range of the energies to load: the day (by quarter hours), the month (by days) or the year
    /// (by weeks or by months) that holds the chosen date.
    /// </summary>
    public partial class UC_EnergySqlDateTimeRange : UserControl
    {
        public ResourceManager Res { get; set; }

        public UC_EnergySqlDateTimeRange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Start of the period that holds the chosen date.
        /// </summary>
        public DateTime From
        {
            get
            {
                DateTime date = dateTimePickerDate.Value.Date;
                switch (GetSelectedRadio())
                {
                    case SelectedRadio.Day:
                        return date;
                    case SelectedRadio.Month:
                        return new DateTime(date.Year, date.Month, 1);
                    default:
                        return new DateTime(date.Year, 1, 1);
                }
            }
        }

        /// <summary>
        /// End of the period (the start of the next one).
        /// </summary>
        public DateTime To
        {
            get
            {
                switch (GetSelectedRadio())
                {
                    case SelectedRadio.Day:
                        return From.AddDays(1);
                    case SelectedRadio.Month:
                        return From.AddMonths(1);
                    default:
                        return From.AddYears(1);
                }
            }
        }

        public SelectedRadio GetSelectedRadio()
        {
            if (radioButtonDay.Checked)
                return SelectedRadio.Day;
            if (radioButtonMonth.Checked)
                return SelectedRadio.Month;
            return radioButtonYearByWeeks.Checked ? SelectedRadio.YearByWeeks : SelectedRadio.YearByMonths;
        }

        public void i18n()
        {
            radioButtonDay.Text = Res.GetString("INTERVALDAY");
            radioButtonMonth.Text = Res.GetString("INTERVALMONTH");
            radioButtonYearByWeeks.Text = Res.GetString("INTERVALYEARBYWEEKS");
            radioButtonYearByMonths.Text = Res.GetString("INTERVALYEARBYMONTHS");
        }

        /// <summary>
        /// Shows the period that starts at from (a period moved back or forward).
        /// </summary>
        public void SetData(DateTime from, DateTime to)
        {
            dateTimePickerDate.Value = from;
        }
    }
}
