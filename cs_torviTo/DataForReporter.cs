using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;

namespace cs_torviTo
{
    /// <summary>
    /// Compliance reports made from the tables Form1.ShowReport sorts the loaded values and events
    /// into (Voltages, Frequency, Harmonics, …, Dips, Swells): each measured quantity is judged
    /// against the limit of the chosen standard, as the share of its values (phases L1–L3 of every
    /// record) inside the limit against the share the standard asks for; events are counted.
    /// EN 50160 (50 Hz): voltage Un ±10 % for 95 % and +10/−15 % for all values, frequency ±1 % for
    /// 99.5 % and +4/−6 % for all, Plt ≤ 1, unbalance ≤ 2 %, each harmonic ≤ its limit and THD
    /// ≤ 8 % for 95 %. PGC (grid code by voltage level) and PDC (distribution code), 60 Hz:
    /// voltage ±5 % (PDC ±10 %), frequency ±0.5 %, Pst ≤ 1, Plt ≤ 0.8, unbalance ≤ 1 % (PDC 2.5 %),
    /// THD and single voltage harmonics ≤ the level's limits, current harmonics and TDD ≤ the
    /// limits for the weakest supply, power factor ≥ 0.85, each for 95 %. The short variants show
    /// the judged criteria only, the others list the events too.
    /// </summary>
    public static class DataForReporter
    {
        private class Limit
        {
            public double Low = double.MinValue;
            public double High = double.MaxValue;
            public double Required = 95;
        }

        // EN 50160 limits of the voltage harmonics 2 to 25 in % of the fundamental, by order.
        private static readonly double[] En50160Harmonics = { 0, 0, 2, 5, 1, 6, 0.5, 5, 0.5, 1.5, 0.5, 3.5, 0.5, 3, 0.5, 0.5, 0.5, 2, 0.5, 1.5, 0.5, 0.5, 0.5, 1.5, 0.5, 1.5 };

        public static void MakeReport(DataSet ds, string title, ResourceManager res, DateTime from, DateTime to, ChartTypes chartType)
        {
            new FrmReport(ds, title, res, from, to, chartType).Show();
        }

        internal static bool IsShort(ChartTypes chartType)
        {
            return chartType.ToString().EndsWith("_short");
        }

        /// <summary>
        /// The nominal voltage the voltage limits are taken from: 230 V (EN 50160, PDC), the
        /// level of a PGC report (for 115–230 kV the one nearer the measured mean); it can be
        /// changed in the report window.
        /// </summary>
        internal static double DefaultNominal(DataSet ds, ChartTypes chartType)
        {
            switch (chartType)
            {
                case ChartTypes.PGC69kV:
                case ChartTypes.PGC69kV_short:
                    return 69000;
                case ChartTypes.PGC500kV:
                case ChartTypes.PGC500kV_short:
                    return 500000;
                case ChartTypes.PGC115_230kV:
                case ChartTypes.PGC115_230kV_short:
                    var values = ds.Tables["Voltages"].Rows.Cast<DataRow>().GroupBy(row => (int)row["TYPE_VALUE"]).SelectMany(type => ValuesOf(type, false)).ToList();
                    return values.Count > 0 && values.Average() > Math.Sqrt(115000.0 * 230000.0) ? 230000 : 115000;
                default:
                    return 230;
            }
        }

        /// <summary>
        /// One row per judged quantity and per event kind: Criterion, Limit, Required [%], Within
        /// [%], Min, Max, Values (the number of values, or of events) and Result.
        /// </summary>
        internal static DataTable Evaluate(DataSet ds, ChartTypes chartType, double nominal, ResourceManager res)
        {
            var result = new DataTable("Criteria");
            result.Columns.Add("Criterion");
            result.Columns.Add("Limit");
            result.Columns.Add("Required", typeof(double));
            result.Columns.Add("Within", typeof(double));
            result.Columns.Add("Min", typeof(double));
            result.Columns.Add("Max", typeof(double));
            result.Columns.Add("Values", typeof(int));
            result.Columns.Add("Result");

            foreach (DataTable table in ds.Tables)
            {
                if (!table.Columns.Contains("TYPE_VALUE"))
                {
                    result.Rows.Add(res.GetString("REPORT_" + table.TableName), "", null, null, null, null, table.Rows.Count, "");
                    continue;
                }
                bool absolute = table.TableName.StartsWith("PowerFactor");
                foreach (var type in table.Rows.Cast<DataRow>().GroupBy(row => (int)row["TYPE_VALUE"]).OrderBy(rows => rows.Key))
                {
                    foreach (Limit limit in LimitsOf(chartType, table.TableName, (type.Key - 60) % 64 + 1, nominal))
                        AddCriterion(result, ValueName(type.Key, res), limit, ValuesOf(type, absolute).ToList(), res);
                }
                // EN 50160 THD from the harmonics 2 to 25 of each record and phase.
                if (chartType == ChartTypes.En50160 && table.TableName == "Harmonics")
                {
                    var thd = table.Rows.Cast<DataRow>().GroupBy(row => (DateTime)row["RECORD_DATETIME"])
                        .SelectMany(record => Enumerable.Range(1, 3).Select(phase => record.Select(row => row["L" + phase]).Where(v => v != DBNull.Value).Select(Convert.ToDouble).ToList()))
                        .Where(phase => phase.Count > 0)
                        .Select(phase => Math.Sqrt(phase.Sum(v => v * v))).ToList();
                    AddCriterion(result, res.GetString("PLA44VOLT_THDU_LN"), new Limit { High = 8 }, thd, res);
                }
            }
            return result;
        }

        /// <summary>
        /// The events of the report's event tables, by start: Event, Start, Duration, Phase, Min,
        /// Max.
        /// </summary>
        internal static DataTable EventList(DataSet ds, ResourceManager res)
        {
            var result = new DataTable("Events");
            result.Columns.Add("Event");
            result.Columns.Add("Start", typeof(DateTime));
            result.Columns.Add("Duration");
            result.Columns.Add("Phase", typeof(int));
            result.Columns.Add("Min", typeof(double));
            result.Columns.Add("Max", typeof(double));
            foreach (DataTable table in ds.Tables.Cast<DataTable>().Where(t => t.Columns.Contains("RECORD_TYPE")))
            {
                foreach (DataRow row in table.Rows)
                {
                    var start = (DateTime)row["RECORD_DATETIME"];
                    result.Rows.Add(res.GetString("REPORT_" + table.TableName), start, ((DateTime)row["RECORD_DATETIMESTOP"] - start).ToString(@"hh\:mm\:ss\.fff"),
                        row["PHASE"], row["VALUE_MIN"], row["VALUE_MAX"]);
                }
            }
            result.DefaultView.Sort = "Start";
            return result.DefaultView.ToTable();
        }

        private static void AddCriterion(DataTable result, string name, Limit limit, List<double> values, ResourceManager res)
        {
            string text = limit.Low == double.MinValue ? "≤ " + limit.High : limit.High == double.MaxValue ? "≥ " + limit.Low : Math.Round(limit.Low, 3) + " – " + Math.Round(limit.High, 3);
            if (values.Count == 0)
            {
                result.Rows.Add(name, text, limit.Required, null, null, null, 0, res.GetString("NO_DATA"));
                return;
            }
            double within = 100.0 * values.Count(v => v >= limit.Low && v <= limit.High) / values.Count;
            result.Rows.Add(name, text, limit.Required, Math.Round(within, 2), Math.Round(values.Min(), 3), Math.Round(values.Max(), 3), values.Count,
                res.GetString(within >= limit.Required ? "REPORT_PASSED" : "REPORT_FAILED"));
        }

        /// <summary>
        /// The values of phases L1–L3 (L1 alone for a single value) of the rows of one quantity.
        /// </summary>
        private static IEnumerable<double> ValuesOf(IGrouping<int, DataRow> type, bool absolute)
        {
            int phases = Math.Min((int)MeasuredValues.MeasuredValues44Table.Select("Id = " + type.Key)[0]["CountL"], 3);
            foreach (DataRow row in type)
            {
                for (int i = 1; i <= phases; i++)
                {
                    if (row.Table.Columns.Contains("L" + i) && row["L" + i] != DBNull.Value)
                    {
                        double value = Convert.ToDouble(row["L" + i]);
                        yield return absolute ? Math.Abs(value) : value;
                    }
                }
            }
        }

        private static string ValueName(int typeValue, ResourceManager res)
        {
            var name = (string)MeasuredValues.MeasuredValues44Table.Select("Id = " + typeValue)[0]["Name"];
            if (name.Contains("HARM"))
                return string.Format(res.GetString(name.Substring(0, name.Length - 5) + name.Substring(name.Length - 3)), Convert.ToInt32(name.Substring(name.Length - 5, 2)));
            return res.GetString(name);
        }

        private static Limit Band(double nominal, double lowPercent, double highPercent, double required)
        {
            return new Limit { Low = nominal * (1 + lowPercent / 100), High = nominal * (1 + highPercent / 100), Required = required };
        }

        /// <summary>
        /// The limits of one quantity of the report's table; order is the harmonic order of a
        /// harmonic.
        /// </summary>
        private static IEnumerable<Limit> LimitsOf(ChartTypes chartType, string table, int order, double nominal)
        {
            bool en = chartType == ChartTypes.En50160;
            bool pdc = chartType == ChartTypes.PDC || chartType == ChartTypes.PDC_short;
            bool pgc69 = chartType == ChartTypes.PGC69kV || chartType == ChartTypes.PGC69kV_short;
            bool pgc500 = chartType == ChartTypes.PGC500kV || chartType == ChartTypes.PGC500kV_short;
            switch (table)
            {
                case "Voltages":
                    if (en)
                    {
                        yield return Band(nominal, -10, 10, 95);
                        yield return Band(nominal, -15, 10, 100);
                    }
                    else
                        yield return Band(nominal, pdc ? -10 : -5, pdc ? 10 : 5, 95);
                    break;
                case "Frequency":
                    if (en)
                    {
                        yield return Band(50, -1, 1, 99.5);
                        yield return Band(50, -6, 4, 100);
                    }
                    else
                        yield return Band(60, -0.5, 0.5, 95);
                    break;
                case "ShortFlicker":
                    yield return new Limit { High = 1 };
                    break;
                case "LongFlicker":
                    yield return new Limit { High = en ? 1 : 0.8 };
                    break;
                case "VoltageUnbalance":
                case "VoltageUnbalance0":
                    yield return new Limit { High = en ? 2 : pdc ? 2.5 : 1 };
                    break;
                case "THDU":
                    yield return new Limit { High = pdc ? 5 : pgc69 ? 3 : pgc500 ? 1.5 : 2.5 };
                    break;
                case "Harmonics":
                    if (en)
                        yield return new Limit { High = En50160Harmonics[order] };
                    else
                        yield return new Limit { High = order % 2 == 0 ? (pdc ? 2 : pgc500 ? 0.5 : 1) : (pdc ? 4 : pgc69 ? 2 : pgc500 ? 1 : 1.5) };
                    break;
                case "HarmonicsCurrent":
                    double odd = order < 11 ? 4 : order < 17 ? 2 : order < 23 ? 1.5 : 0.6;
                    yield return new Limit { High = order % 2 == 0 ? odd / 4 : odd };
                    break;
                case "TDDI":
                    yield return new Limit { High = 5 };
                    break;
                case "PowerFactor":
                case "PowerFactorSum":
                    yield return new Limit { Low = 0.85 };
                    break;
            }
        }
    }
}
