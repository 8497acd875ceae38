/*
 * Turns time-stamped energy readings held in DataTables into chart series. The Calc* methods
 * select rows from one or two source tables by a date window through DataTable.Select. They sum
 * column 1 for each day, ISO week or month, and write a zero row for any period with no matches.
 * The PrepareTables family turns cumulative readings in columns 2–7 into six per-interval
 * difference tables, passing consecutive readings through CheckIfIsOverflow. Their twelve-output
 * overloads cut the input at the local daylight-saving end transition and run the six-output
 * version on each part. The Pla33 methods produce differences or 15-minute sums of column 1.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace cs_torviTo.Charts
{
    /// <summary>
    /// Holds no fields: each method depends only on its arguments, and the daylight-saving
    /// overloads also on TimeZoneInfo.Local, so calls can be made in any order.
    /// </summary>
    static class EnergiesCounter
    {
        
        /// <summary>
        /// Keeps rows whose DateTime lies in the half-open window from day to day plus 24 hours,
        /// copied into a new table with the source schema. For a day given at midnight that is
        /// exactly one calendar day; a time of day shifts the whole window by the same amount.
        /// </summary>
        public static DataTable CalcDayByFifteens(DataTable table, DateTime day)
        {
            // String.Format writes both bounds in the current culture, so the filter relies on the
            // DataTable expression parser reading that text back as the same dates. The upper
            // bound is exclusive, so a reading stamped at the next midnight belongs to the next
            // day.
            var datarows = table.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", day, day.AddDays(1)));
            // CopyToDataTable throws on an empty sequence, which is why no matches yields null
            // rather than an empty table.
            return (datarows.Length == 0) ? null : datarows.CopyToDataTable();
        }

        /// <summary>
        /// Same window over two sources. Rows from source1 come first and rows from source2 follow,
        /// with no sorting by time. CopyToDataTable takes its schema from the first row's table, so
        /// the two sources need matching columns.
        /// </summary>
        public static DataTable CalcDayByFifteens(DataTable source1, DataTable source2, DateTime day)
        {
            var datarowsFirst = source1.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", day, day.AddDays(1)));
            var datarowsSecond = source2.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", day, day.AddDays(1)));
            var rows = datarowsFirst.ToList();
            rows.AddRange(datarowsSecond);
            // Null comes back only when neither source has a row in the window.
            return (!rows.Any()) ? null : rows.CopyToDataTable();
        }

        /// <summary>
        /// Emits one row per day, starting at month itself and stepping one day at a time until the
        /// calendar month changes, so pass the first day at midnight to cover the whole month. Each
        /// row is (day, sum of column 1), with 0 for a day without readings. Example: midnight of
        /// the 1st of a 30-day month gives 30 rows.
        /// </summary>
        public static DataTable CalcMonthByDays(DataTable source, DateTime month)
        {
            // Clone copies only the schema. Rows.Add fills columns in order, so the source's first
            // column must accept a DateTime and its second a decimal.
            DataTable table = source.Clone();
            DateTime date = month;

            // The condition turns false as soon as AddDays crosses into the next month; that is
            // the only way the loop ends.
            while (date.Month == month.Month)
            {
                // An exception for one day, such as an InvalidCastException from a column-1 value
                // that is not a boxed decimal, is printed to the console. That day then gets no
                // row at all, and the loop carries on with the next day.
                try
                {
                    DataRow[] datarows = source.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddDays(1)));
                    if (datarows.Length == 0)
                    {
                        table.Rows.Add(date, 0);
                    }
                    else
                    {
                        // The unboxing cast needs column 1 to hold decimal values exactly; DBNull
                        // or another numeric type throws and lands in the catch below.
                        decimal value = (from row in datarows.CopyToDataTable().Rows.Cast<DataRow>()
                                            select (decimal)row[1]).Sum();

                        table.Rows.Add(date, (value));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }

                date = date.AddDays(1);
            }
            return table;
        }

        /// <summary>
        /// Daily totals as in the single-source version, but each day's sum covers the matching
        /// rows of both sources together.
        /// </summary>
        public static DataTable CalcMonthByDays(DataTable source1, DataTable source2, DateTime month)
        {
            // The output schema comes from source1 only.
            DataTable table = source1.Clone();
            DateTime date = month;

            while (date.Month == month.Month)
            {
                try
                {
                    DataRow[] datarows = source1.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddDays(1)));
                    DataRow[] datarows2 = source2.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddDays(1)));
                    var rows = datarows.ToList();
                    rows.AddRange(datarows2);
                    if (!rows.Any())
                    {
                        table.Rows.Add(date, 0);
                    }
                    else
                    {
                        // The temporary table built here takes its schema from the first row's
                        // table, while the summed values come from the rows of both sources.
                        decimal value = (from row in rows.CopyToDataTable().Rows.Cast<DataRow>()
                                         select (decimal)row[1]).Sum();

                        table.Rows.Add(date, (value));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }

                date = date.AddDays(1);
            }
            return table;
        }

        /// <summary>
        /// Weekly totals for ISO 8601 weeks. The method moves forward from year to the first day
        /// numbered week 1, then back to that week's Monday, and adds one row per 7-day window.
        /// Each row holds the window's Monday, the sum of column 1 and a label "&lt;week&gt;
        /// &lt;year&gt;". The windows stop when the next Monday starts a new week 1.
        /// </summary>
        public static DataTable CalcYearByWeeks(DataTable source, DateTime year)
        {
            DataTable table = source.Clone();
            // The label column is appended after the cloned columns. Rows.Add fills by position,
            // so the label lands in Week only when the source has exactly two columns.
            table.Columns.Add("Week", typeof(string));

            //поиск недели, с которой начинается год
            DateTimeFormatInfo dfi = DateTimeFormatInfo.CurrentInfo;
            if (dfi != null)
                while (GetIso8601WeekOfYear(year) != 1)
                {
                    // Example: if year is a Friday 1 January, that day and the weekend still count
                    // as the previous year's last week, so the loop advances to the following
                    // Monday. If 1 January is a Tuesday it is already week 1, and the loop does
                    // not run.
                    year = year.AddDays(1);
                }

            DateTime date = year;
            // DayOfWeek counts Sunday as 0 and Monday as 1, so this moves to the Monday of the
            // same week. Example: Tuesday gives AddDays(-1), which can land in the previous
            // December. A Sunday gives AddDays(1), which moves to the following Monday instead.
            date = date.AddDays(-1 * (int)date.DayOfWeek + 1);

            // The label always uses year.Year, even for a first window whose Monday falls in the
            // previous December.
            while (date.Year <= year.Year)
            {
                DataRow[] datarows = source.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddDays(7)));

                if (datarows.Length == 0)
                {
                    // Concatenating an int with a string produces labels such as "1 2021"; an
                    // empty week still gets its label with the value 0.
                    table.Rows.Add(date, 0, GetIso8601WeekOfYear(date) + " " + year.Year);
                }
                else
                {
                    decimal value = (from row in datarows.CopyToDataTable().Rows.Cast<DataRow>()
                                     select (decimal)row[1]).Sum();

                    table.Rows.Add(date, value, GetIso8601WeekOfYear(date) + " " + year.Year);
                }

                // Windows are contiguous and never overlap, because each one begins exactly where
                // the previous one ended.
                date = date.AddDays(7);

                // The next week 1 marks the start of the next ISO year, so the series normally
                // holds 52 or 53 rows.
                if (GetIso8601WeekOfYear(date) == 1)
                {
                    break;
                }
            }

            return table;
        }

        /// <summary>
        /// Weekly totals as in the single-source version, summing the matching rows of both sources
        /// together in each window.
        /// </summary>
        public static DataTable CalcYearByWeeks(DataTable source1, DataTable source2, DateTime year)
        {
            DataTable table = source1.Clone();
            table.Columns.Add("Week", typeof(string));

            //поиск недели, с которой начинается год
            DateTimeFormatInfo dfi = DateTimeFormatInfo.CurrentInfo;
            if (dfi != null)
                while (GetIso8601WeekOfYear(year) != 1)
                {
                    year = year.AddDays(1);
                }

            DateTime date = year;
            date = date.AddDays(-1 * (int)date.DayOfWeek + 1);

            while (date.Year <= year.Year)
            {
                // Both selects use the same window, so a reading is counted once for each source
                // table that holds it.
                DataRow[] datarows = source1.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddDays(7)));
                DataRow[] datarows2 = source2.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddDays(7)));
                var rows = datarows.ToList();
                rows.AddRange(datarows2);
                if (!rows.Any())
                {
                    table.Rows.Add(date, 0, GetIso8601WeekOfYear(date) + " " + year.Year);
                }
                else
                {
                    decimal value = (from row in rows.CopyToDataTable().Rows.Cast<DataRow>()
                                     select (decimal)row[1]).Sum();

                    table.Rows.Add(date, value, GetIso8601WeekOfYear(date) + " " + year.Year);
                }

                date = date.AddDays(7);

                if (GetIso8601WeekOfYear(date) == 1)
                {
                    break;
                }
            }

            return table;
        }

        /// <summary>
        /// Returns the ISO 8601 week number using the invariant Gregorian calendar.
        /// </summary>
        static int GetIso8601WeekOfYear(DateTime time)
        {
            Calendar cal = CultureInfo.InvariantCulture.Calendar;
            DayOfWeek day = cal.GetDayOfWeek(time);
            // With FirstFourDayWeek and Monday, GetWeekOfYear differs from ISO only for Monday to
            // Wednesday at the end of December. Those days are moved to the Thursday–Saturday of
            // the same week, which always belongs to the same ISO year. Example: a late-December
            // Monday whose week contains a Tuesday 1 January becomes week 1 instead of 53.
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }

            return cal.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// Emits one row per month from year until the calendar year changes: (month start, sum of
        /// column 1, or 0 when empty). Passing midnight of 1 January gives 12 rows; a later start
        /// gives fewer.
        /// </summary>
        public static DataTable CalcYearByMonths(DataTable source, DateTime year)
        {
            DataTable table = source.Clone();
            DateTime date = year;

            // AddMonths clamps the day to the month's length, and the lowered day then persists.
            // Starting on the 31st gives windows beginning on the 28th or 29th from February
            // onward, so pass the 1st.
            while (date.Year == year.Year)
            {
                try
                {
                    // The window is half-open, from date up to the same day of the next month.
                    DataRow[] datarows = source.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddMonths(1)));
                    if (datarows.Length == 0)
                    {
                        table.Rows.Add(date, 0);
                    }

                    else
                    {
                        decimal value = (from row in datarows.CopyToDataTable().Rows.Cast<DataRow>()
                                            select (decimal)row[1]).Sum();

                        table.Rows.Add(date, value);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }

                // The catch above has already printed any failure for this month, and that month
                // then has no row.
                date = date.AddMonths(1);
            }

            return table;
        }

        /// <summary>
        /// Monthly totals as in the single-source version, with each month's sum covering the
        /// matching rows of both sources.
        /// </summary>
        public static DataTable CalcYearByMonths(DataTable source1, DataTable source2, DateTime year)
        {
            DataTable table = source1.Clone();
            DateTime date = year;

            while (date.Year == year.Year)
            {
                try
                {
                    DataRow[] datarows = source1.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddMonths(1)));
                    DataRow[] datarows2 = source2.Select(String.Format("DateTime >= '{0}' AND DateTime < '{1}'", date, date.AddMonths(1)));
                    var rows = datarows.ToList();
                    rows.AddRange(datarows2);
                    if (!rows.Any())
                    {
                        table.Rows.Add(date, 0);
                    }

                    else
                    {
                        decimal value = (from row in rows.CopyToDataTable().Rows.Cast<DataRow>()
                                         select (decimal)row[1]).Sum();

                        table.Rows.Add(date, value);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }

                date = date.AddMonths(1);
            }

            return table;
        }

        /// <summary>
        /// Converts cumulative readings into per-interval values. Each input row gives a timestamp
        /// in column 1 and six readings in columns 2–7, taken by magnitude. Each output table gets
        /// (timestamp, difference from the previous kept row), with the difference produced by
        /// CheckIfIsOverflow. The input must be sorted by time; n rows give at most n−1 output
        /// rows. Any cast failure propagates to the caller.
        /// </summary>
        public static void PrepareTables(
            DataTable energyTable,
            out DataTable activeConsumptionTable,
            out DataTable reactiveLconsumptionTable,
            out DataTable reactiveCconsumptionTable,
            out DataTable activeDistributionTable,
            out DataTable reactiveLdistributionTable,
            out DataTable reactiveCdistributionTable)
        {
            activeConsumptionTable = new DataTable("ActiveCosumptionTable");
            activeConsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            activeConsumptionTable.Columns.Add("Value", typeof(decimal));

            reactiveLconsumptionTable = new DataTable("ReactiveLcosumptionTable");
            reactiveLconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveLconsumptionTable.Columns.Add("Value", typeof(decimal));

            reactiveCconsumptionTable = new DataTable("ReactiveCcosumptionTable");
            reactiveCconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveCconsumptionTable.Columns.Add("Value", typeof(decimal));

            activeDistributionTable = new DataTable("ActiveDistributionTable");
            activeDistributionTable.Columns.Add("DateTime", typeof(DateTime));
            activeDistributionTable.Columns.Add("Value", typeof(decimal));

            reactiveLdistributionTable = new DataTable("ReactiveLdistributionTable");
            reactiveLdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveLdistributionTable.Columns.Add("Value", typeof(decimal));

            reactiveCdistributionTable = new DataTable("ReactiveCdistributionTable");
            reactiveCdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveCdistributionTable.Columns.Add("Value", typeof(decimal));

            // The six prev values carry the last kept row's readings from one iteration to the
            // next. They start at zero.
            decimal prev1 = 0, prev2 = 0, prev3 = 0, prev4 = 0, prev5 = 0, prev6 = 0;
            for (int i = 0; i < energyTable.Rows.Count; i++)
            {
                DataRow row = energyTable.Rows[i];

                // The decimal unboxing casts require each of columns 2–7 to hold a boxed decimal
                // exactly.
                decimal activeSaved = Math.Abs((decimal)row[2]);
                decimal reactiveLsaved = Math.Abs((decimal)row[3]);
                decimal reactiveCsaved = Math.Abs((decimal)row[4]);

                decimal activeLoss = Math.Abs((decimal)row[5]);
                decimal reactiveLLoss = Math.Abs((decimal)row[6]);
                decimal reactiveCLoss = Math.Abs((decimal)row[7]);

                //убираем показания счетчика на границе матрицы
                if (activeSaved * 10 == 25432092013386330)
                {
                    // A skipped row leaves the prev values untouched, so the next kept row is
                    // diffed against the last kept one. If the very first row is skipped, the
                    // second row is diffed against zero and its whole reading is output.
                    continue;
                }

                // The first row only primes the prev values and produces no output rows.
                if (i == 0)
                {
                }
                //код перепроверял, так как первое значение интервала всегда равно значению матрицы.
                else if (prev1 * 10 == 25432092013386330)
                {
                    activeConsumptionTable.Rows.Add(row[1], activeSaved);
                    reactiveLconsumptionTable.Rows.Add(row[1], reactiveLsaved);
                    reactiveCconsumptionTable.Rows.Add(row[1], reactiveCsaved);
                    activeDistributionTable.Rows.Add(row[1], activeLoss);
                    reactiveLdistributionTable.Rows.Add(row[1], reactiveLLoss);
                    reactiveCdistributionTable.Rows.Add(row[1], reactiveCLoss);
                }
                //если пред. значение =0 и пытаемся из него вычесть 25432092013386330 - происходит переполнение, итоговое значение будет отрицательным
                else
                {
                    // Example: prev1 = 100 and activeSaved = 130 add a row with 30, stamped with
                    // this row's time.
                    activeConsumptionTable.Rows.Add(row[1], CheckIfIsOverflow(prev1, activeSaved));
                    reactiveLconsumptionTable.Rows.Add(row[1], CheckIfIsOverflow(prev2, reactiveLsaved));
                    reactiveCconsumptionTable.Rows.Add(row[1], CheckIfIsOverflow(prev3, reactiveCsaved));
                    activeDistributionTable.Rows.Add(row[1], CheckIfIsOverflow(prev4, activeLoss));
                    reactiveLdistributionTable.Rows.Add(row[1], CheckIfIsOverflow(prev5, reactiveLLoss));
                    reactiveCdistributionTable.Rows.Add(row[1], CheckIfIsOverflow(prev6, reactiveCLoss));
                }
                // The prev values are updated only here, after the row has been kept, so they
                // always hold the last kept row's readings.
                prev1 = activeSaved;
                prev2 = reactiveLsaved;
                prev3 = reactiveCsaved;
                prev4 = activeLoss;
                prev5 = reactiveLLoss;
                prev6 = reactiveCLoss;
            }
        }

        /// <summary>
        /// Splits the readings at the local daylight-saving end transition. Rows before the cut
        /// feed the first six outputs and rows from it on feed the second six. The return is true
        /// only when both parts exist. On false, the first six tables hold the only computed series
        /// and the second six stay empty, except where both sets end up pointing at the same
        /// tables. The input needs a RECORD_DATETIME_UTC column for the cut and a DateTime in
        /// column 1.
        /// </summary>
        public static bool PrepareTables(DataTable energyTable,
            out DataTable activeConsumptionTable, out DataTable reactiveLconsumptionTable, out DataTable reactiveCconsumptionTable,
            out DataTable activeDistributionTable, out DataTable reactiveLdistributionTable, out DataTable reactiveCdistributionTable,
            out DataTable secondActiveConsumptionTable, out DataTable secondReactiveLconsumptionTable, out DataTable secondReactiveCconsumptionTable,
            out DataTable secondActiveDistributionTable, out DataTable secondReactiveLdistributionTable, out DataTable secondReactiveCdistributionTable)
        {
            activeConsumptionTable = new DataTable("ActiveCosumptionTable");
            activeConsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            activeConsumptionTable.Columns.Add("Value", typeof(decimal));

            reactiveLconsumptionTable = new DataTable("ReactiveLcosumptionTable");
            reactiveLconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveLconsumptionTable.Columns.Add("Value", typeof(decimal));

            reactiveCconsumptionTable = new DataTable("ReactiveCcosumptionTable");
            reactiveCconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveCconsumptionTable.Columns.Add("Value", typeof(decimal));

            activeDistributionTable = new DataTable("ActiveDistributionTable");
            activeDistributionTable.Columns.Add("DateTime", typeof(DateTime));
            activeDistributionTable.Columns.Add("Value", typeof(decimal));

            reactiveLdistributionTable = new DataTable("ReactiveLdistributionTable");
            reactiveLdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveLdistributionTable.Columns.Add("Value", typeof(decimal));

            reactiveCdistributionTable = new DataTable("ReactiveCdistributionTable");
            reactiveCdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveCdistributionTable.Columns.Add("Value", typeof(decimal));
            #region 2
            secondActiveConsumptionTable = new DataTable("ActiveCosumptionTable");
            secondActiveConsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            secondActiveConsumptionTable.Columns.Add("Value", typeof(decimal));

            secondReactiveLconsumptionTable = new DataTable("ReactiveLcosumptionTable");
            secondReactiveLconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            secondReactiveLconsumptionTable.Columns.Add("Value", typeof(decimal));

            secondReactiveCconsumptionTable = new DataTable("ReactiveCcosumptionTable");
            secondReactiveCconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            secondReactiveCconsumptionTable.Columns.Add("Value", typeof(decimal));

            secondActiveDistributionTable = new DataTable("ActiveDistributionTable");
            secondActiveDistributionTable.Columns.Add("DateTime", typeof(DateTime));
            secondActiveDistributionTable.Columns.Add("Value", typeof(decimal));

            secondReactiveLdistributionTable = new DataTable("ReactiveLdistributionTable");
            secondReactiveLdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            secondReactiveLdistributionTable.Columns.Add("Value", typeof(decimal));

            secondReactiveCdistributionTable = new DataTable("ReactiveCdistributionTable");
            secondReactiveCdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            secondReactiveCdistributionTable.Columns.Add("Value", typeof(decimal));
            #endregion
            // Without daylight saving, or with no rows, the whole table goes through the
            // six-output version, and the second six remain the empty tables created above.
            if (!TimeZoneInfo.Local.SupportsDaylightSavingTime || energyTable.Rows.Count == 0)
            {
                PrepareTables(energyTable, out activeConsumptionTable, out reactiveLconsumptionTable, out reactiveCconsumptionTable,
                                           out activeDistributionTable, out reactiveLdistributionTable, out reactiveCdistributionTable);
                return false;
            }
            else
            {
                // Only the first row's year is used, so a table spanning a year boundary is cut
                // only around that year's transition.
                var endDate = GetEndDaylightSavingDate(((DateTime)energyTable.Rows[0][1]).Year);
                // A cut is made only when some row falls on the same day as the transition;
                // otherwise the whole table is processed as one series.
                var rows = energyTable.Rows.Cast<DataRow>().Where(row => ((DateTime) row[1]).IsSameDay(endDate));
                if (!rows.Any())
                {
                    PrepareTables(energyTable, out activeConsumptionTable, out reactiveLconsumptionTable, out reactiveCconsumptionTable,
                                               out activeDistributionTable, out reactiveLdistributionTable, out reactiveCdistributionTable);

                    return false;
                }

                var delta = GetDaylightSavingDelta(((DateTime)energyTable.Rows[0][1]).Year);
                // Example: with a one-hour delta and an end transition that converts to 01:00 UTC,
                // the cut falls at 00:00 UTC.
                var datetime = endDate.ToUniversalTime().Subtract(delta);
                DataTable first = null, second = null;
                // DataTable expressions read #…# date literals in month/day/year order, which is
                // why the cut is written with the invariant culture. The two filters use < and >=,
                // so each row with a RECORD_DATETIME_UTC value lands in exactly one part.
                string firstFilter = "RECORD_DATETIME_UTC < #" + datetime.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                string secondFilter = "RECORD_DATETIME_UTC >= #" + datetime.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";

                //массив с датами до перехода на летнее время
                DataRow[] rowsfirst = energyTable.Select(firstFilter);
                // Empty parts stay null, because CopyToDataTable cannot copy an empty array.
                if (rowsfirst.Any())
                {
                    first = rowsfirst.CopyToDataTable();
                }

                //массив с датами после перехода на летнее время
                DataRow[] rowssecond = energyTable.Select(secondFilter);
                if (rowssecond.Any())
                {
                    second = rowssecond.CopyToDataTable();
                }

                //если даты до перехода существуют
                if (first != null)
                {
                    //выполняем расчет - трехтарифный
                    PrepareTables(first, out activeConsumptionTable, out reactiveLconsumptionTable, out reactiveCconsumptionTable,
                                               out activeDistributionTable, out reactiveLdistributionTable, out reactiveCdistributionTable);

                }

                // The second part is processed after the first, so it can borrow the first part's
                // last row as its seam.
                if (second != null)
                {
                    //если даты до перехода есть
                    if (first != null)
                    {
                        //добавляем строку последнего значения даты до перехода для их разницы
                        DataRow[] newRow = first.Select("RECORD_DATETIME_UTC = max(RECORD_DATETIME_UTC)");
                        // Nothing is appended when several rows share the maximum timestamp,
                        // because Length is then greater than 1.
                        if (newRow.Length == 1)
                        {
                            // The appended copy of the first part's last row becomes row 0 after
                            // sorting, so it only primes the prev values. The first reading after
                            // the cut is then diffed against it instead of being lost as a primer.
                            // Both parts come from the same source schema, so ItemArray fits.
                            second.Rows.Add(newRow[0].ItemArray);
                            second.DefaultView.Sort = "RECORD_DATETIME_UTC asc";
                            // Rows.Add appends at the end, so the table is rebuilt in ascending
                            // time order; ToTable returns a new table, which replaces second.
                            second = second.DefaultView.ToTable();
                        }
                    }
                    //выполняем расчет - двухтарифный
                    PrepareTables(second, out secondActiveConsumptionTable, out secondReactiveLconsumptionTable,
                        out secondReactiveCconsumptionTable,
                                               out secondActiveDistributionTable, out secondReactiveLdistributionTable,
                                               out secondReactiveCdistributionTable);
                }

                //если после перехода нету
                if (second == null)
                {
                    // Only the first part exists here, so its six tables are the result and the
                    // second six stay empty.
                    return false;
                }

                //если до перехода нету
                if (first == null)
                {
                    // Only the second part exists. Its results are also put into the primary
                    // outputs, so both sets now point at the same six DataTable objects.
                    activeConsumptionTable = secondActiveConsumptionTable;
                    reactiveLconsumptionTable = secondReactiveLconsumptionTable;
                    reactiveCconsumptionTable = secondReactiveCconsumptionTable;
                    activeDistributionTable = secondActiveDistributionTable;
                    reactiveLdistributionTable = secondReactiveLdistributionTable;
                    reactiveCdistributionTable = secondReactiveCdistributionTable;
                    return false;
                }
                // Both parts were found and computed, giving two separate sets of tables.
                return true;
            }
        }

        
        /// <summary>
        /// Same differencing as the six-output PrepareTables, but the readings keep their sign.
        /// Negative readings therefore reach CheckIfIsOverflow as they are, where its both-negative
        /// branch applies.
        /// </summary>
        public static void PrepareTablesWithoutAbs(
            DataTable energyTable,
            out DataTable activeConsumptionTable,
            out DataTable reactiveLconsumptionTable,
            out DataTable reactiveCconsumptionTable,
            out DataTable activeDistributionTable,
            out DataTable reactiveLdistributionTable,
            out DataTable reactiveCdistributionTable)
        {
            activeConsumptionTable = new DataTable("ActiveCosumptionTable");
            activeConsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            activeConsumptionTable.Columns.Add("Value", typeof(decimal));

            reactiveLconsumptionTable = new DataTable("ReactiveLcosumptionTable");
            reactiveLconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveLconsumptionTable.Columns.Add("Value", typeof(decimal));

            reactiveCconsumptionTable = new DataTable("ReactiveCcosumptionTable");
            reactiveCconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveCconsumptionTable.Columns.Add("Value", typeof(decimal));

            activeDistributionTable = new DataTable("ActiveDistributionTable");
            activeDistributionTable.Columns.Add("DateTime", typeof(DateTime));
            activeDistributionTable.Columns.Add("Value", typeof(decimal));

            reactiveLdistributionTable = new DataTable("ReactiveLdistributionTable");
            reactiveLdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveLdistributionTable.Columns.Add("Value", typeof(decimal));

            reactiveCdistributionTable = new DataTable("ReactiveCdistributionTable");
            reactiveCdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveCdistributionTable.Columns.Add("Value", typeof(decimal));

            decimal prev1 = 0, prev2 = 0, prev3 = 0, prev4 = 0, prev5 = 0, prev6 = 0;
            for (int i = 0; i < energyTable.Rows.Count; i++)
            {
                DataRow row = energyTable.Rows[i];
                DateTime date = (DateTime)row[1];
                // No Math.Abs here, so these values feed the prev chain with their sign.
                decimal activeSaved = (decimal)row[2];
                decimal reactiveLsaved = (decimal)row[3];
                decimal reactiveCsaved = (decimal)row[4];

                decimal activeLoss = (decimal)row[5];
                decimal reactiveLLoss = (decimal)row[6];
                decimal reactiveCLoss = (decimal)row[7];

                //убираем показания счетчика на границе матрицы
                if (activeSaved * 10 == 25432092013386330)
                {
                    continue;
                }

                // The first row only primes the prev values, as in the absolute version.
                if (i == 0)
                {
                }
                //код перепроверял, так как первое значение интервала всегда равно значению матрицы.
                else if (prev1 * 10 == 25432092013386330)
                {
                    activeConsumptionTable.Rows.Add(row[1], activeSaved);
                    reactiveLconsumptionTable.Rows.Add(row[1], reactiveLsaved);
                    reactiveCconsumptionTable.Rows.Add(row[1], reactiveCsaved);
                    activeDistributionTable.Rows.Add(row[1], activeLoss);
                    reactiveLdistributionTable.Rows.Add(row[1], reactiveLLoss);
                    reactiveCdistributionTable.Rows.Add(row[1], reactiveCLoss);
                }
                //если пред. значение =0 и пытаемся из него вычесть 25432092013386330 - происходит переполнение, итоговое значение будет отрицательным
                else
                {
                    // Example: prev1 = -100 and activeSaved = -130 give -30; prev1 = -130 and
                    // activeSaved = -100 give -100.
                    activeConsumptionTable.Rows.Add(row[1], CheckIfIsOverflow(prev1, activeSaved));
                    reactiveLconsumptionTable.Rows.Add(row[1], CheckIfIsOverflow(prev2, reactiveLsaved));
                    reactiveCconsumptionTable.Rows.Add(row[1], CheckIfIsOverflow(prev3, reactiveCsaved));
                    activeDistributionTable.Rows.Add(row[1], CheckIfIsOverflow(prev4, activeLoss));
                    reactiveLdistributionTable.Rows.Add(row[1], CheckIfIsOverflow(prev5, reactiveLLoss));
                    reactiveCdistributionTable.Rows.Add(row[1], CheckIfIsOverflow(prev6, reactiveCLoss));
                }
                // The prev values are kept signed, so the next difference compares signed
                // readings.
                prev1 = activeSaved;
                prev2 = reactiveLsaved;
                prev3 = reactiveCsaved;
                prev4 = activeLoss;
                prev5 = reactiveLLoss;
                prev6 = reactiveCLoss;
            }
        }

        /// <summary>
        /// Twelve-output version of PrepareTablesWithoutAbs. It cuts at the same daylight-saving
        /// transition, adds the same seam row and returns the same true/false results, with signed
        /// readings throughout.
        /// </summary>
        public static bool PrepareTablesWithoutAbs(DataTable energyTable,
            out DataTable activeConsumptionTable, out DataTable reactiveLconsumptionTable, out DataTable reactiveCconsumptionTable,
            out DataTable activeDistributionTable, out DataTable reactiveLdistributionTable, out DataTable reactiveCdistributionTable,
            out DataTable secondActiveConsumptionTable, out DataTable secondReactiveLconsumptionTable, out DataTable secondReactiveCconsumptionTable,
            out DataTable secondActiveDistributionTable, out DataTable secondReactiveLdistributionTable, out DataTable secondReactiveCdistributionTable)
        {
            activeConsumptionTable = new DataTable("ActiveCosumptionTable");
            activeConsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            activeConsumptionTable.Columns.Add("Value", typeof(decimal));

            reactiveLconsumptionTable = new DataTable("ReactiveLcosumptionTable");
            reactiveLconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveLconsumptionTable.Columns.Add("Value", typeof(decimal));

            reactiveCconsumptionTable = new DataTable("ReactiveCcosumptionTable");
            reactiveCconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveCconsumptionTable.Columns.Add("Value", typeof(decimal));

            activeDistributionTable = new DataTable("ActiveDistributionTable");
            activeDistributionTable.Columns.Add("DateTime", typeof(DateTime));
            activeDistributionTable.Columns.Add("Value", typeof(decimal));

            reactiveLdistributionTable = new DataTable("ReactiveLdistributionTable");
            reactiveLdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveLdistributionTable.Columns.Add("Value", typeof(decimal));

            reactiveCdistributionTable = new DataTable("ReactiveCdistributionTable");
            reactiveCdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            reactiveCdistributionTable.Columns.Add("Value", typeof(decimal));
            #region 2
            secondActiveConsumptionTable = new DataTable("ActiveCosumptionTable");
            secondActiveConsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            secondActiveConsumptionTable.Columns.Add("Value", typeof(decimal));

            secondReactiveLconsumptionTable = new DataTable("ReactiveLcosumptionTable");
            secondReactiveLconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            secondReactiveLconsumptionTable.Columns.Add("Value", typeof(decimal));

            secondReactiveCconsumptionTable = new DataTable("ReactiveCcosumptionTable");
            secondReactiveCconsumptionTable.Columns.Add("DateTime", typeof(DateTime));
            secondReactiveCconsumptionTable.Columns.Add("Value", typeof(decimal));

            secondActiveDistributionTable = new DataTable("ActiveDistributionTable");
            secondActiveDistributionTable.Columns.Add("DateTime", typeof(DateTime));
            secondActiveDistributionTable.Columns.Add("Value", typeof(decimal));

            secondReactiveLdistributionTable = new DataTable("ReactiveLdistributionTable");
            secondReactiveLdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            secondReactiveLdistributionTable.Columns.Add("Value", typeof(decimal));

            secondReactiveCdistributionTable = new DataTable("ReactiveCdistributionTable");
            secondReactiveCdistributionTable.Columns.Add("DateTime", typeof(DateTime));
            secondReactiveCdistributionTable.Columns.Add("Value", typeof(decimal));
            #endregion
            // Without daylight saving, or with no rows, the signed six-output version runs on the
            // whole table.
            if (!TimeZoneInfo.Local.SupportsDaylightSavingTime || energyTable.Rows.Count == 0)
            {
                PrepareTablesWithoutAbs(energyTable, out activeConsumptionTable, out reactiveLconsumptionTable, out reactiveCconsumptionTable,
                                           out activeDistributionTable, out reactiveLdistributionTable, out reactiveCdistributionTable);
                return false;
            }
            else
            {
                // As in the absolute version, only the first row's year picks the transition.
                var endDate = GetEndDaylightSavingDate(((DateTime)energyTable.Rows[0][1]).Year);
                var rows = energyTable.Rows.Cast<DataRow>().Where(row => ((DateTime)row[1]).IsSameDay(endDate));
                if (!rows.Any())
                {
                    PrepareTablesWithoutAbs(energyTable, out activeConsumptionTable, out reactiveLconsumptionTable, out reactiveCconsumptionTable,
                                               out activeDistributionTable, out reactiveLdistributionTable, out reactiveCdistributionTable);

                    return false;
                }

                var delta = GetDaylightSavingDelta(((DateTime)energyTable.Rows[0][1]).Year);
                // The cut is the transition converted to UTC minus the daylight delta.
                var datetime = endDate.ToUniversalTime().Subtract(delta);
                DataTable first = null, second = null;
                // The two filters are complementary, with invariant month/day/year date literals,
                // so each row with a RECORD_DATETIME_UTC value lands in exactly one part.
                string firstFilter = "RECORD_DATETIME_UTC < #" + datetime.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                string secondFilter = "RECORD_DATETIME_UTC >= #" + datetime.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";

                //массив с датами до перехода на летнее время
                DataRow[] rowsfirst = energyTable.Select(firstFilter);
                if (rowsfirst.Any())
                {
                    first = rowsfirst.CopyToDataTable();
                }

                //массив с датами после перехода на летнее время
                DataRow[] rowssecond = energyTable.Select(secondFilter);
                if (rowssecond.Any())
                {
                    second = rowssecond.CopyToDataTable();
                }

                //если даты до перехода существуют
                if (first != null)
                {
                    //выполняем расчет - трехтарифный
                    PrepareTablesWithoutAbs(first, out activeConsumptionTable, out reactiveLconsumptionTable, out reactiveCconsumptionTable,
                                               out activeDistributionTable, out reactiveLdistributionTable, out reactiveCdistributionTable);

                }

                if (second != null)
                {
                    //если даты до перехода есть
                    if (first != null)
                    {
                        //добавляем строку последнего значения даты до перехода для их разницы
                        DataRow[] newRow = first.Select("RECORD_DATETIME_UTC = max(RECORD_DATETIME_UTC)");
                        // A seam row is added only when a single row holds the first part's
                        // maximum timestamp.
                        if (newRow.Length == 1)
                        {
                            second.Rows.Add(newRow[0].ItemArray);
                            second.DefaultView.Sort = "RECORD_DATETIME_UTC asc";
                            // Sorting the view and taking ToTable puts the seam row first, so it
                            // only primes the prev values.
                            second = second.DefaultView.ToTable();
                        }
                    }
                    //выполняем расчет - двухтарифный
                    PrepareTablesWithoutAbs(second, out secondActiveConsumptionTable, out secondReactiveLconsumptionTable,
                        out secondReactiveCconsumptionTable,
                                               out secondActiveDistributionTable, out secondReactiveLdistributionTable,
                                               out secondReactiveCdistributionTable);
                }

                //если после перехода нету
                if (second == null)
                {
                    // Only the first part exists, so the second six outputs stay empty.
                    return false;
                }

                //если до перехода нету
                if (first == null)
                {
                    // Only the second part exists; both output sets now point at the same tables.
                    activeConsumptionTable = secondActiveConsumptionTable;
                    reactiveLconsumptionTable = secondReactiveLconsumptionTable;
                    reactiveCconsumptionTable = secondReactiveCconsumptionTable;
                    activeDistributionTable = secondActiveDistributionTable;
                    reactiveLdistributionTable = secondReactiveLdistributionTable;
                    reactiveCdistributionTable = secondReactiveCdistributionTable;
                    return false;
                }
                // Returns true only when both parts were found and computed.
                return true;
            }
        }
        

        /// <summary>
        /// Called only after SupportsDaylightSavingTime has been checked. It returns the daylight
        /// end transition of the local zone's adjustment rule for the year.
        /// </summary>
        static DateTime GetEndDaylightSavingDate(int year)
        {
            var tz = TimeZoneInfo.Local;
            var rule = tz.GetAdjustmentRuleForYear(year);
            return rule.GetDaylightTransitionEndForYear(year);
        }

        /// <summary>
        /// Reads the local zone's adjustment rule for the year and returns its DaylightDelta.
        /// </summary>
        static TimeSpan GetDaylightSavingDelta(int year)
        {
            var tz = TimeZoneInfo.Local;
            var rule = tz.GetAdjustmentRuleForYear(year);
            // DaylightDelta is the shift between standard and daylight time, typically one hour;
            // the split subtracts it from the transition.
            return rule.DaylightDelta;
        }


        /// <summary>
        /// Makes one output row per consecutive pair of readings: (column-0 time of the later row,
        /// later magnitude minus earlier). Example: readings 10, 15, 12 give 5 and -3. The source
        /// must be sorted by time, and column 1 must hold a boxed decimal.
        /// </summary>
        public static DataTable PrepareTableFromPla33(DataTable source)
        {
            DataTable table=new DataTable("Table");
            table.Columns.Add("DateTime", typeof(DateTime));
            table.Columns.Add("Value", typeof(decimal));
            decimal prev;
            prev = 0;
            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataRow row = source.Rows[i];
                // Math.Abs makes negative stored readings count by their magnitude before the
                // subtraction.
                decimal value = Math.Abs((decimal)row[1]);
                if (i == 0)
                {
                }
                else
                {
                    // The first row produces nothing; it only sets prev.
                    table.Rows.Add(row[0],value-prev);
                }
                       prev = value;
            }
            return table;
        }

        /// <summary>
        /// Same pairwise differences as PrepareTableFromPla33, but column 1 must hold a boxed float
        /// and the readings keep their sign.
        /// </summary>
        public static DataTable PrepareTableFromPla33WithoutAbs(DataTable source)
        {
            DataTable table = new DataTable("Table");
            table.Columns.Add("DateTime", typeof(DateTime));
            table.Columns.Add("Value", typeof(decimal));
            decimal prev;
            prev = 0;
            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataRow row = source.Rows[i];
                // The (float) unboxing needs the value to be exactly a float.
                // Convert.ToDecimal(float) keeps at most seven significant digits, so large
                // cumulative readings lose their low digits before the subtraction.
                decimal value = Convert.ToDecimal((float) row[1]);
                if (i == 0)
                {
                }
                else
                {
                    table.Rows.Add(row[0], value - prev);
                }
                prev = value;
            }
            return table;
        }

        /// <summary>
        /// Sums column 1 into 15-minute buckets, each stamped with its end time. The source must be
        /// sorted by time, with column 0 holding the timestamps that the filter reads by the name
        /// DateTime. The output is a schema clone holding (bucket end, sum) rows.
        /// </summary>
        public static DataTable PrepareFifteensFromPla33(DataTable source)
        {
            // On any exception, including an empty source, where Rows[0] throws, the failure is
            // printed and the rows built so far are returned.
            DataTable table = source.Clone(); 
            {
            try
            {
                DateTime start = (DateTime)source.Rows[0][0];
                DateTime end = (DateTime)source.Rows[source.Rows.Count-1][0];
                // Rounds the start up to the next quarter hour; the seconds are dropped on the
                // following line. Example: 10:07:30 becomes 10:15:00.
                while (start.Minute % 15 != 0)
                {
                    start = start.AddMinutes(1);
                }
                // Readings before this rounded start are not counted in any bucket.
                DateTime date = new DateTime(start.Year, start.Month, start.Day, start.Hour, start.Minute, 0);
                DateTime nextDate = date.AddMinutes(15);
                decimal prev=0;
                // Only complete buckets ending before the last timestamp are made. Example: first
                // reading 10:07 and last 11:00 give buckets ending 10:30 and 10:45, and readings
                // after 10:45 are left out.
                while (nextDate < end)
    {
                    // Each bucket excludes its start and includes its end, so a reading stamped
                    // exactly on a quarter hour counts toward the bucket ending then. The Sum's
                    // decimal cast needs column 1 to hold decimals.
                    decimal value = source.Select(String.Format("DateTime > '{0}' AND DateTime <= '{1}'", date, nextDate)).Sum(row=>(decimal)row[1]);
                    table.Rows.Add(nextDate, value);
                    prev = value;
                    date = date.AddMinutes(15);
                    nextDate = nextDate.AddMinutes(15);
    }
            }
            catch (Exception ex)
            {
                // The exception is printed rather than rethrown, so callers receive a table that
                // may be partly filled or empty.
                Console.WriteLine(ex);
            }
           }
            return table;
        }

        /// <summary>
        /// Returns the change from reading pre to reading act. A drop counts as a wrap when the
        /// previous value is beyond ±800000000, and otherwise as a restart where act itself is the
        /// new amount. When both readings are negative, the same rules apply mirrored around zero.
        /// Mixed signs go to the positive rules, so pre = -10 and act = 5 give 15.
        /// </summary>
        static decimal CheckIfIsOverflow(decimal pre, decimal act )
        {
            // When both readings are negative, a magnitude drop shows up as pre < act.
            if (pre < 0 && act < 0 )
            {
                if (pre < act)
                {
                    //overlaow
                    if (pre < -800000000)
                    {
                        // Example: pre = -999999990.0 and act = -5.0 give -14.9.
                        return -999999999.9m + act - pre;
                    }
                    //sensor restart
                    return act;
                }
                // Example: pre = -100 and act = -130 give -30.
                return act - pre;
            }
            // For non-negative readings, a drop means pre > act.
            if (pre > act)
            {
                //overlaow
                if (pre > 800000000)
                {
                    // Adds act to the distance left from pre up to 999999999.9. Example: pre =
                    // 999999990.0 and act = 5.0 give 9.9 + 5 = 14.9; a smaller pre with a drop
                    // returns act, as after a restart.
                    return 999999999.9m + act - pre;
                }
                //sensor restart
                return act;
            }
            // normal
            return act - pre;
            
        }

    }
}
