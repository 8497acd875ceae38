/*
 * Fills two bar charts from the IdentifyDevice that the parent form holds, and ShowChart clears
 * and rebuilds both charts on each call. The PUE comparison fills only the upper chart and
 * collapses the lower panel. Other devices go through one of two paths: non-G2 devices read
 * MeasuredData columns for RootNode 92 to 97, and G2 devices read the energies table for values of
 * table "W" with RootNode 0 to 5. Every series of those paths goes through AddBars. The toolbar
 * buttons only raise events carrying the same IdentifyDevice, and reloading is left to the
 * subscriber.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PMS;
using Steema.TeeChart;
using cs_torviTo.Charts.CustomTeeChart;

namespace cs_torviTo.Charts
{
    /// <summary>
    /// The energies of the selected period as bars: the active energies in the upper chart, the
    /// reactive ones in the lower, each bar the energy of a part of the period (a quarter hour of a
    /// day, a day of a month, a week or month of a year). A PLA33 gives them from its energy
    /// counters, a G2 device from its energies table; the PUE comparison shows one bar series per
    /// device in the upper chart.
    /// </summary>
    public partial class FrmTwoBarCharts : FrmParentChart
    {
        public event PrevNextButtonEventHandler ButtonClicked;
        public event RefreshResultsEventHandler RefreshClicked;

        public FrmTwoBarCharts()
        {
            InitializeComponent();
            PMS.ChartTheme.Theme.Apply(tChartActive.Chart);
            PMS.ChartTheme.Theme.Apply(tChartReactive.Chart);
        }

        public void I18N()
        {
            toolStripButtonPrevious.ToolTipText = Res.GetString("PREVIOUS");
            toolStripButtonNext.ToolTipText = Res.GetString("NEXT");
            toolStripButtonRefresh.Text = Res.GetString("ButtonRefresh");
            toolStripButtonRefresh.ToolTipText = Res.GetString("ButtonRefresh");
            tChartActive.Axes.Left.Title.Caption = Res.GetString("ACTIVE_ENERGY");
            tChartReactive.Axes.Left.Title.Caption = Res.GetString("REACTIVE_ENERGY");
        }

        protected override void ShowChart()
        {
            Text = IdentifyDevice.ToString();
            tChartActive.Series.Clear();
            tChartReactive.Series.Clear();
            tChartActive.Header.Text = string.Format("{0} ({1} - {2})", IdentifyDevice, IdentifyDevice.From, IdentifyDevice.To);
            tChartReactive.Header.Text = string.Empty;
            // Previous and next are shown only when a period radio is selected, because without a
            // period there is nothing to step through.
            bool period = IdentifyDevice.SelectedRadio != SelectedRadio.None;
            toolStripButtonPrevious.Visible = period;
            toolStripButtonNext.Visible = period;

            if (IdentifyDevice.ChartType == ChartTypes.PueBarGraph)
            {
                splitContainerCharts.Panel2Collapsed = true;
                AddPueBars();
                return;
            }

            splitContainerCharts.Panel2Collapsed = false;
            if (Utilities.DeviceTypeIsNotG2(IdentifyDevice.DeviceType))
            {
                // A PLA33 counts its energies in the measured columns (Pla33SqlColumn 92 to 97).
                DataTable measured = IdentifyDevice.Dataset.Tables["MeasuredData"];
                // Each RootNode from 92 to 97, cast to Pla33SqlColumn, names its column, and
                // values whose column the table lacks are skipped.
                foreach (var value in IdentifyDevice.Values.Where(v => v.RootNode >= 92 && v.RootNode <= 97))
                {
                    string column = ((Pla33SqlColumn)value.RootNode).ToString();
                    if (!measured.Columns.Contains(column))
                    {
                        continue;
                    }

                    // The copy keeps only the date time and the one counter column, and the two
                    // EnergiesCounter steps run on it before AddBars sums it.
                    DataTable readings = measured.DefaultView.ToTable(false, "RECORD_DATETIME", column);
                    DataTable amounts = EnergiesCounter.PrepareFifteensFromPla33(EnergiesCounter.PrepareTableFromPla33WithoutAbs(readings));
                    // The chart is chosen by the column name containing "REACTIVE", and the
                    // title's resource key joins the device type with the column name.
                    AddBars(column.Contains("REACTIVE") ? tChartReactive : tChartActive, amounts, Res.GetString(IdentifyDevice.DeviceType + column));
                }
            }
            else
            {
                DataTable energies = CreateEnergiesTable(IdentifyDevice.Dataset.Tables["Energies"]);
                // RootNode 0 and 3 go to the active chart, while 1, 2, 4 and 5 go to the reactive
                // one, through the RootNode % 3 test below.
                foreach (var value in IdentifyDevice.Values.Where(v => v.TableId == "W" && v.RootNode >= 0 && v.RootNode < 6))
                {
                    // Column 0 holds the date time, so counter n sits at column n + 1; for
                    // example, RootNode 4 reads column 5. A table with too few columns skips the
                    // value.
                    string column = energies.Columns.Count > value.RootNode + 1 ? energies.Columns[value.RootNode + 1].ColumnName : null;
                    if (column == null)
                    {
                        continue;
                    }

                    // The amounts table is built in the two-column shape AddBars expects: date
                    // time first, then the value.
                    DataTable amounts = new DataTable();
                    amounts.Columns.Add("DateTime", typeof(DateTime));
                    amounts.Columns.Add("Value", typeof(decimal));
                    foreach (DataRow row in energies.Rows)
                    {
                        amounts.Rows.Add(row[0], row[column]);
                    }

                    // The counters are active, inductive and capacitive consumption, then the same
                    // for distribution.
                    AddBars(value.RootNode % 3 == 0 ? tChartActive : tChartReactive, amounts, Res.GetString(column));
                }
            }
        }

        private void AddBars(TChart chart, DataTable amounts, string title)
        {
            DataTable sums = SumByPeriod(amounts, IdentifyDevice.SelectedRadio, IdentifyDevice.From);
            // The colour index is the number of series already in that chart, wrapping at the
            // palette length, so each new series in a chart takes the next colour.
            var bar = new ResizeBar
            {
                DataSource = sums,
                Title = title,
                Color = chart.Chart.ColorPalette[chart.Series.Count % chart.Chart.ColorPalette.Length]
            };
            // The x values are read as date times from the first column of the summed table and
            // the y values from its second, by column name.
            bar.XValues.DateTime = true;
            bar.XValues.DataMember = sums.Columns[0].ColumnName;
            bar.YValues.DataMember = sums.Columns[1].ColumnName;
            chart.Series.Add(bar);
        }

        /// <summary>
        /// One bar series per device of the PUE comparison (the main device first), each the
        /// energy chosen, summed over the parts of the period.
        /// </summary>
        private void AddPueBars()
        {
            // The main device comes first, and a null Devices list leaves only the main device.
            var devices = new List<IdentifyDevice> { IdentifyDevice };
            devices.AddRange(IdentifyDevice.Devices ?? new List<IdentifyDevice>());
            DataTable dataSets = IdentifyDevice.Dataset.Tables[0];
            // Row i of the first table holds device i's DataSet in column 0, and the loop stops at
            // the shorter of rows and devices.
            for (int i = 0; i < dataSets.Rows.Count && i < devices.Count; i++)
            {
                IdentifyDevice device = devices[i];
                DataTable source = PueCalculations.PueSelectRightTableFromSqlDataSet((DataSet)dataSets.Rows[i][0], device);
                string columnName;
                // The last argument is true for G2 devices, and the series title is taken from the
                // second column name of the returned table.
                DataTable table = PueCalculations.PueCreateDateTimeFloatTable(source, device, out columnName,
                    IdentifyDevice.SelectedRadio, IdentifyDevice.From, true, Res, !Utilities.DeviceTypeIsNotG2(device.DeviceType));
                var bar = new ResizeBar { DataSource = table, Title = table.Columns[1].ColumnName };
                bar.XValues.DateTime = true;
                bar.XValues.DataMember = table.Columns[0].ColumnName;
                bar.YValues.DataMember = table.Columns[1].ColumnName;
                // Colours follow the device index rather than the series count, so device i always
                // gets palette entry i modulo the palette length.
                bar.Color = tChartActive.Chart.ColorPalette[i % tChartActive.Chart.ColorPalette.Length];
                tChartActive.Series.Add(bar);
            }
        }

        private void ToolStripButtonPreviousClick(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing.
            ButtonClicked?.Invoke(new PrevNextButtonEventArgs(PrevNextButton.Previous, IdentifyDevice));
        }

        private void ToolStripButtonNextClick(object sender, EventArgs e)
        {
            ButtonClicked?.Invoke(new PrevNextButtonEventArgs(PrevNextButton.Next, IdentifyDevice));
        }

        private void ToolStripButtonRefreshClick(object sender, EventArgs e)
        {
            RefreshClicked?.Invoke(new RefreshResultsEventArgs(IdentifyDevice));
        }
    }
}
