/*
 * Serves as the base window for chart and table windows and holds the shown device, its resource
 * texts and the chosen value tab. Reload calls the virtual ShowChart, which draws nothing here and
 * is overridden by derived windows. CreateEnergiesTable and SumByPeriod are static helpers that
 * turn a G2 device's counter readings into energy amounts per interval and sum those amounts over
 * the parts of the selected period. ShowInfoTable computes per-column minimum, maximum, average,
 * count and, for energies, sum from the loaded data or the energies grid, then hands the rows to
 * OnShowInfoTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace cs_torviTo.Charts
{
    /// <summary>
    /// The document window every chart and table window of the viewer is: the device with its loaded
    /// data, the texts, the value tab the data was chosen on, and a panel the window draws in.
    /// Reload shows the data again.
    /// </summary>
    public partial class FrmParentChart : DockContent
    {
        /// <summary>
        /// The handler gets the statistics rows, the device and isEnergy, which is true only when
        /// the rows came from the energies grid and so carry a sum.
        /// </summary>
        public delegate void DelegateShowInfoTable(List<InfoTable> infoTable, IdentifyDevice identifyDevice,
            bool isEnergy);

        /// <summary>
        /// Raised once at the end of ShowInfoTable, even when no column produced a row.
        /// </summary>
        public event DelegateShowInfoTable OnShowInfoTable;

        public FrmParentChart()
        {
            InitializeComponent();
        }

        public IdentifyDevice IdentifyDevice { get; set; }

        public ResourceManager Res { get; set; }

        /// <summary>
        /// The tab of the device panel the values were chosen on (0 measured values, 1 events, 2
        /// transients, 3 energies, 4 flags, 5 ripple control), as the tables of the loaded DataSet
        /// are ordered.
        /// </summary>
        public int TabControlValueTab { get; set; }

        public void Reload()
        {
            ShowChart();
        }

        /// <summary>
        /// The base draws nothing, so Reload on a window that does not override this has no effect.
        /// </summary>
        protected virtual void ShowChart()
        {
        }

        /// <summary>
        /// The energy of each interval from the counter readings of a G2 device's energies table
        /// (ID, RECORD_DATETIME and the six counters), one column per counter named as it is, so
        /// the table view and the bar charts show and sum the same amounts.
        /// </summary>
        protected static DataTable CreateEnergiesTable(DataTable energies)
        {
            var result = new DataTable("Energies");
            result.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            // With fewer than eight columns, ID, time and the six counters are not all present;
            // the caller then gets a table with only the time column instead of an exception.
            if (energies.Columns.Count < 8 || energies.Rows.Count == 0)
            {
                return result;
            }

            DataTable[] amounts = new DataTable[6];
            // Gives six tables, one per counter; column 0 of each is read as the interval time and
            // column 1 as its amount.
            EnergiesCounter.PrepareTables(energies, out amounts[0], out amounts[1], out amounts[2], out amounts[3], out amounts[4], out amounts[5]);
            for (int i = 0; i < amounts.Length; i++)
            {
                // The offset of 2 skips ID and RECORD_DATETIME, so the result's columns keep the
                // names and order of the source counters.
                result.Columns.Add(energies.Columns[i + 2].ColumnName, typeof(decimal));
            }

            // The row count comes from the first counter table, and the other five are read at the
            // same index, so they are expected to have at least as many rows.
            for (int row = 0; row < amounts[0].Rows.Count; row++)
            {
                var values = new object[7];
                values[0] = amounts[0].Rows[row][0];
                for (int i = 0; i < amounts.Length; i++)
                {
                    values[i + 1] = amounts[i].Rows[row][1];
                }
                result.Rows.Add(values);
            }

            return result;
        }

        /// <summary>
        /// The amounts of a DateTime/Value table summed over the parts of the selected period: the
        /// day's values, the days of a month, the weeks or months of a year; other periods keep
        /// their values.
        /// </summary>
        protected static DataTable SumByPeriod(DataTable amounts, SelectedRadio selectedRadio, DateTime from)
        {
            switch (selectedRadio)
            {
                case SelectedRadio.Day:
                    // The day sum can be null; Clone then gives an empty table with the same
                    // columns.
                    return EnergiesCounter.CalcDayByFifteens(amounts, from) ?? amounts.Clone();
                case SelectedRadio.Month:
                    return EnergiesCounter.CalcMonthByDays(amounts, from);
                case SelectedRadio.YearByWeeks:
                    return EnergiesCounter.CalcYearByWeeks(amounts, from);
                case SelectedRadio.YearByMonths:
                    return EnergiesCounter.CalcYearByMonths(amounts, from);
            }

            // Any other period passes the table through unsummed.
            return amounts;
        }

        /// <summary>
        /// Builds min, max, average and count rows for the info table. A missing table makes
        /// IndexOf return −1, the indexer throws, and nothing is shown; it also returns when
        /// both tables are empty.
        /// </summary>
        protected void ShowInfoTable()
        {
            try
            {
                // Both tables must exist or the catch returns, and the method returns only when
                // both are empty.
                if (IdentifyDevice.Dataset.Tables[IdentifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Rows.Count == 0
                    && IdentifyDevice.Dataset.Tables[IdentifyDevice.Dataset.Tables.IndexOf("Energies")].Rows.Count == 0)
                    return;
            }
            catch
            {
                return;
            }
            List<InfoTable> allTable = new List<InfoTable>();

            // Kept so the sort of the last view used can be set back to time order at the end.
            DataView dataView = null;
            bool isEnergy = false;
            Cursor = Cursors.WaitCursor;
            // G1 data has one row per time and one column per quantity, so every column but the
            // time is measured.
            if (PMS.Utilities.DeviceTypeIsNotG2(IdentifyDevice.DeviceType))
            {
                foreach (var col in
                    IdentifyDevice.Dataset.Tables[IdentifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Columns
                        .Cast<DataColumn>().Where(dc => dc.ColumnName != "RECORD_DATETIME"))
                {
                    double avg;

                    try
                    {
                        // The cast expects a float column; another type or a DBNull result from an
                        // all-null column throws, and the average becomes 0.
                        avg = Math.Round(
                            (double)(float)IdentifyDevice.Dataset
                                .Tables[IdentifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Compute("Avg(" + col.ColumnName + ")",
                                    ""), 2);
                    }
                    catch
                    {
                        avg = 0;
                    }

                    // Sorting the view and copying it gives rows ascending by this column, so the
                    // first row holds the minimum and the last the maximum, and their first cell
                    // is taken as the time of each. DBNull sorts first, so a null minimum makes
                    // Field<float> throw and the column is skipped.
                    dataView = IdentifyDevice.Dataset.Tables[IdentifyDevice.Dataset.Tables.IndexOf("MeasuredData")].DefaultView;
                    dataView.Sort = col.ColumnName;
                    DataTable tmpDataTable = dataView.ToTable();

                    try
                    {
                        var min = tmpDataTable.Rows[0].Field<float>(col.ColumnName);
                        var max = tmpDataTable.Rows[tmpDataTable.Rows.Count - 1].Field<float>(col.ColumnName);
                        // Count is the number of rows, nulls included.
                        int count = tmpDataTable.Rows.Count;
                        allTable.Add(
                            new InfoTable(
                                Res.GetString(IdentifyDevice.DeviceType + col.ColumnName),
                                (DateTime)tmpDataTable.Rows[0].ItemArray[0],
                                (DateTime)tmpDataTable.Rows[tmpDataTable.Rows.Count - 1].ItemArray[0],
                                min, max, Convert.ToSingle(avg), count));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            else
            {
                // A G2 device with no measured rows is taken as an energies view, and the
                // statistics come from the grid named dgvTable searched anywhere inside
                // panelChart.
                if (IdentifyDevice.Dataset.Tables[IdentifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Rows.Count == 0)
                {
                    DataGridView dgvTable =
                        panelChart.Controls.Find("dgvTable", true).FirstOrDefault() as DataGridView;
                    if (dgvTable != null && dgvTable.Columns.Count != 0)
                    {
                        isEnergy = true;
                        // The grid's source is read as a DataTable with decimal amount columns, as
                        // CreateEnergiesTable builds it; other types make the casts below throw
                        // and fall back to 0 or skip the column.
                        DataTable dt = (DataTable)dgvTable.DataSource;
                        foreach (var col in
                            dt.Columns.Cast<DataColumn>()
                                .Where(dc => dc.ColumnName != "RECORD_DATETIME" && dc.ColumnName != "ID"))
                        {
                            decimal avg;
                            // The sum is computed only here, since only energy amounts add up to a
                            // meaningful total.
                            decimal sum;
                            
                            try
                            {
                                avg = Math.Round(
                                    (decimal) dt.Compute("Avg(" + col.ColumnName + ")",
                                        ""), 2);
                            }
                            catch
                            {
                                avg = 0;
                            }
                            
                            try
                            {
                                sum = Math.Round(
                                    (decimal) dt.Compute("Sum(" + col.ColumnName + ")",
                                        ""), 2);
                            }
                            catch
                            {
                                sum = 0;
                            }

                            dataView = dt.DefaultView;
                            dataView.Sort = col.ColumnName;
                            DataTable tmpDataTable = dataView.ToTable();

                            try
                            {
                                var min = tmpDataTable.Rows[0].Field<decimal>(col.ColumnName);
                                var max = tmpDataTable.Rows[tmpDataTable.Rows.Count - 1].Field<decimal>(col.ColumnName);
                                int count = tmpDataTable.Rows.Count;
                                allTable.Add(
                                    new InfoTable(
                                        Res.GetString(col.ColumnName),
                                        Convert.ToDateTime(tmpDataTable.Rows[0].ItemArray[0]),
                                        Convert.ToDateTime(
                                            tmpDataTable.Rows[tmpDataTable.Rows.Count - 1].ItemArray[0]),
                                        min, max, avg, sum, count));
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        }
                    }
                }
                else
                {
                    // Distinct TYPE_VALUE values: G2 rows of every quantity share the same phase
                    // columns, so each quantity is copied to its own clone and measured on its
                    // own.
                    DataTable source = IdentifyDevice.Dataset.Tables[IdentifyDevice.Dataset.Tables.IndexOf("MeasuredData")].AsDataView().ToTable(true, "TYPE_VALUE");
                    foreach (DataRow t in source.Rows)
                    {
                        // The quoted value lets the expression compare whatever type TYPE_VALUE
                        // has.
                        DataRow[] rows =
                            IdentifyDevice.Dataset.Tables[IdentifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Select("TYPE_VALUE='" +
                                                                                                  t[0] + "'");
                        DataTable tmpDt = IdentifyDevice.Dataset.Tables[IdentifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                        foreach (DataRow row in rows)
                        {
                            tmpDt.Rows.Add(row.ItemArray);
                        }

                        foreach (var col in
                            tmpDt.Columns.Cast<DataColumn>()
                                .Where(dc =>
                                    dc.ColumnName != "RECORD_DATETIME" && dc.ColumnName != "ID" &&
                                    dc.ColumnName != "TYPE_VALUE"))
                        {
                            double avg;

                            try
                            {
                                avg = Math.Round(
                                    (double)(float)tmpDt.Compute("Avg(" + col.ColumnName + ")",
                                        ""), 2);
                            }
                            catch
                            {
                                avg = 0;
                            }

                            dataView = tmpDt.DefaultView;
                            dataView.Sort = col.ColumnName;
                            DataTable tmpDataTable = dataView.ToTable();

                            try
                            {
                                // Convert.ToSingle accepts any numeric column type, but a DBNull
                                // minimum still throws and that column is left out.
                                var min = Convert.ToSingle(tmpDataTable.Rows[0][col.ColumnName]);
                                var max = Convert.ToSingle(tmpDataTable.Rows[tmpDataTable.Rows.Count - 1][
                                    col.ColumnName]);
                                int count = tmpDataTable.Rows.Count;
                                allTable.Add(
                                    new InfoTable(
                                        Res.GetString(
                                            MeasuredValues.MeasuredValues44Table.Select("Id=" + t[0])[0][1]
                                                .ToString()) + " " + col.ColumnName,
                                        (DateTime)tmpDataTable.Rows[0]["RECORD_DATETIME"],
                                        (DateTime)tmpDataTable.Rows[tmpDataTable.Rows.Count - 1][
                                            "RECORD_DATETIME"], min, max, Convert.ToSingle(avg), count));
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        }
                    }
                }
            }

            // The default view is shared with anything bound to that table, such as the energies
            // grid, so its sort is set back to time order.
            if (dataView != null) dataView.Sort = "RECORD_DATETIME";
            Cursor = Cursors.Default;
            // Handlers receive the list even when it is empty.
            OnShowInfoTable?.Invoke(allTable, IdentifyDevice, isEnergy);
        }
    }
}
