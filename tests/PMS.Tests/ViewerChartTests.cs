/*
 * Tests of the viewer's chart, table and info windows, run in the "Screens" collection, which
 * UiThread runs on its STA thread with a message loop. Each window gets an IdentifyDevice whose
 * Dataset is either built in memory (Pla33Data, the energy table) or read back from a Firebird
 * database: a temporary FirebirdDatabase filled through SinksSQL and Store, or the shared
 * ViewerDatabases fixture, then loaded with SinksSql.SelectTableMeasure. The tests set texts with
 * I18N, draw with Reload, and then check the TeeChart series, axes and titles. Private handlers
 * and methods are reached through ScreenHelpers by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using cs_torviTo;
using cs_torviTo.Charts;
using FirebirdSql.Data.FirebirdClient;
using PMS.PLA;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// The viewer's chart and table windows on loaded data.
    /// </summary>
    [Collection("Screens")]
    public class ViewerChartTests
    {
        /// <summary>
        /// The windows get the same resource manager, so expected titles and labels are read from
        /// the resources rather than written out. Any change to a resource text then moves the
        /// expectation with it.
        /// </summary>
        private static readonly ResourceManager Res = new ResourceManager("cs_torviTo.Locale", typeof(FrmDevices).Assembly);
        /// <summary>
        /// Every row time is an offset from this fixed time, so the expected times and OLE dates
        /// below are derived from it as well.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 3, 4, 10, 0, 0);

        /// <summary>
        /// Finds a chart control by name. Most windows have one chart called tChart1; the two-bar
        /// window has two charts and names them.
        /// </summary>
        private static TChart Chart(Form form, string name = "tChart1")
        {
            return ScreenHelpers.Ctl<TChart>(form, name);
        }

        /// <summary>
        /// The series Tag is read through reflection, by its Unit property, because this code has
        /// no reference to the Tag's type.
        /// </summary>
        private static string UnitOf(Series serie)
        {
            return (string)serie.Tag.GetType().GetProperty("Unit").GetValue(serie.Tag);
        }

        /// <summary>
        /// A PLA33 table as SelectTable33 gives it: the time and a float column per chosen value.
        /// </summary>
        private static DataSet Pla33Data(params string[] columns)
        {
            // The table is named MeasuredData, which is the name the windows read it by.
            var table = new DataTable("MeasuredData");
            table.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            foreach (string column in columns)
                table.Columns.Add(column, typeof(float));
            // Eight rows at 15-minute steps from Start. Column k of row i holds 100·k + 230 + i.
            // With the columns VOLT_L1, VOLT_L2 and FREQUENCY, FREQUENCY (k = 2) runs 430…437, and
            // its last value comes at 105 minutes.
            for (int i = 0; i < 8; i++)
                table.Rows.Add(new object[] { Start.AddMinutes(15 * i) }.Concat(columns.Select((c, k) => (object)(float)(100 * k + 230 + i))).ToArray());
            var data = new DataSet();
            data.Tables.Add(table);
            // An empty Energies table is kept beside MeasuredData, so the dataset has both tables
            // the PLA33 windows are given here.
            data.Tables.Add(new DataTable("Energies"));
            return data;
        }

        private static FrmLineGraph33 Pla33Graph(bool onlyOneChart)
        {
            // The axis of a series is chosen by this string. The two voltage series carry the same
            // title, so they share one axis, and frequency gets its own.
            string voltage = Res.GetVariableWithUnit("PLA33VOLT");
            string frequency = Res.GetVariableWithUnit("PLA33FREQUENCY");
            // The WithSubnodes entry VOLT_L has no column in the dataset. The test expects no
            // series for it: three series are drawn from four settings.
            var device = new IdentifyDevice("PLA33GRAPH0000000001", TYPE_DEVICE.PLA33, "Hall")
            {
                Dataset = Pla33Data("VOLT_L1", "VOLT_L2", "FREQUENCY"),
                // In the order the device panel collects them: the phases, their parent, then a root.
                Series = new List<SeriesSetting>
                {
                    new SeriesSetting(NODE_TYPE.Subnode, "VOLT_L1", voltage, ChartTypes.LineGraph, "U L1"),
                    new SeriesSetting(NODE_TYPE.Subnode, "VOLT_L2", voltage, ChartTypes.LineGraph, "U L2"),
                    new SeriesSetting(NODE_TYPE.WithSubnodes, "VOLT_L", voltage, ChartTypes.LineGraph, "U"),
                    new SeriesSetting(NODE_TYPE.Root, "FREQUENCY", frequency, ChartTypes.LineGraph, "f")
                },
                YAxis = new List<string> { voltage, frequency },
                From = Start,
                To = Start.AddHours(2)
            };
            // OnlyOneChart chooses the layout: false stacks one custom axis per YAxis entry, and
            // true puts every series on the left axis.
            var graph = new FrmLineGraph33 { Res = Res, IdentifyDevice = device, OnlyOneChart = onlyOneChart };
            // I18N sets the texts first; Reload then builds the series from IdentifyDevice.
            graph.I18N();
            graph.Reload();
            return graph;
        }

        // A series per chosen value, drawn from its column; stacked, each axis carries its
        // quantity; as one chart, all on the left axis titled with their units.
        [Fact]
        public void G1LineGraphDrawsASeriesPerValueOnItsAxis()
        {
            using (FrmLineGraph33 graph = Pla33Graph(false))
            {
                TChart chart = Chart(graph);
                // Series follow the order of the settings, with the parent node left out.
                Assert.Equal(new[] { "U L1", "U L2", "f" }, chart.Series.Cast<Series>().Select(s => s.Title));
                // One custom axis for each YAxis entry, in list order: voltage first, then
                // frequency.
                Assert.Equal(2, chart.Axes.Custom.Count);
                Assert.Same(chart.Axes.Custom[0], chart.Series[0].GetVertAxis);
                Assert.Same(chart.Axes.Custom[0], chart.Series[1].GetVertAxis);
                Assert.Same(chart.Axes.Custom[1], chart.Series[2].GetVertAxis);
                Assert.Equal(Res.GetVariableWithUnit("PLA33FREQUENCY"), chart.Axes.Custom[1].Title.Caption);
                // Units come from the series settings: both voltage phases give V and frequency
                // gives Hz.
                Assert.Equal(new[] { "V", "V", "Hz" }, chart.Series.Cast<Series>().Select(UnitOf));
                // Last frequency point: 100·2 + 230 + 7 = 437.
                Assert.Equal(437.0, chart.Series[2].YValues[7], 3);

                // Hover markers frozen (Ctrl+Alt+N) before the mouse was over the plot mark no point.
                ScreenHelpers.Call(graph, "SetShowAnnotations", true);
                ((IDisposable)ScreenHelpers.Call(chart, "DrawBitmap")).Dispose();
                // The key handler is called directly with Ctrl+Alt+N. The second DrawBitmap has to
                // finish while markers are frozen before any mouse position was known.
                ScreenHelpers.Call(graph, "FrmLineGraph_KeyDown", graph, new KeyEventArgs(Keys.Control | Keys.Alt | Keys.N));
                ((IDisposable)ScreenHelpers.Call(chart, "DrawBitmap")).Dispose();
            }
            // Same data drawn as one chart.
            using (FrmLineGraph33 graph = Pla33Graph(true))
            {
                TChart chart = Chart(graph);
                Assert.All(chart.Series.Cast<Series>(), s => Assert.Same(chart.Axes.Left, s.GetVertAxis));
                // The units V, V and Hz join into "V, Hz", each unit appearing once.
                Assert.Equal("V, Hz", chart.Axes.Left.Title.Caption);
            }
        }

        /// <summary>
        /// Records of a Modbus device as the server's SQL worker stores them: a row of its table
        /// per minute from Start, holding the XML of its PMSdsDeviceMeasure row with the value.
        /// </summary>
        private static void Store(string cs, TYPE_DEVICE type, string guid, string column, params float[] values)
        {
            // The table is named as the server names it, for example PLA33_ plus the 20-character
            // guid. It holds only the ID, the time and the XML blob.
            string table = type + "_" + guid;
            SinksSQL.CreateTableDevice(cs, table, "(ID INTEGER, RECORD_DATETIME TIMESTAMP, B_REC BLOB SUB_TYPE binary SEGMENT SIZE 4096)");
            using (var conn = new FbConnection(cs))
            {
                conn.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    // Each value gets its own PMSdsDeviceMeasure dataset with one row, in the
                    // table named after the device type. The column passed in has to exist in that
                    // table.
                    var measure = new PMSdsDeviceMeasure();
                    DataRow row = measure.Tables[type.ToString()].NewRow();
                    row["ID"] = 1;
                    row["RECORD_DATETIME"] = Start.AddMinutes(i);
                    row[column] = values[i];
                    measure.Tables[type.ToString()].Rows.Add(row);
                    var xml = new MemoryStream();
                    // IgnoreSchema writes only the row data, so the blob holds no schema.
                    measure.WriteXml(xml, XmlWriteMode.IgnoreSchema);
                    using (var cmd = new FbCommand("insert into " + table + " (ID, RECORD_DATETIME, B_REC) values (@id, @time, @data)", conn))
                    {
                        // IDs start at 1, and each time matches the RECORD_DATETIME inside the
                        // XML, one minute apart.
                        cmd.Parameters.Add("@id", i + 1);
                        cmd.Parameters.Add("@time", Start.AddMinutes(i));
                        cmd.Parameters.Add("@data", xml.ToArray());
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        // A PUE graph of a PLA33's voltage L1 with an FCR: the FCR gives its own column of that
        // voltage, and each device has its series of its values.
        [Fact]
        public void PueGraphOfAPla33WithAnFcrDrawsEachDevicesValues()
        {
            // A database of its own, dropped when the using block ends, so the two device tables
            // do not mix with other tests.
            using (var db = new FirebirdDatabase())
            {
                // Two 20-character upper-case device ids, in the same form as the guids of the
                // server's table names.
                string pla33 = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper(), fcr = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
                // The PLA33 stores 231–233 as VOLT_L1, and the FCR stores 401–403 as
                // EFFECTIVE_VOLTAGE.
                Store(db.ConnectionString, TYPE_DEVICE.PLA33, pla33, "VOLT_L1", 231, 232, 233);
                Store(db.ConnectionString, TYPE_DEVICE.FCR, fcr, "EFFECTIVE_VOLTAGE", 401, 402, 403);
                string voltage = Res.GetVariableWithUnit("PLA33VOLT");
                // From starts a minute before Start, so all three stored minutes are inside the
                // range.
                var device = new IdentifyDevice(pla33, TYPE_DEVICE.PLA33, "Hall")
                {
                    TableName = "PLA33_" + pla33,
                    Sql = "VOLT_L1",
                    From = Start.AddMinutes(-1),
                    To = Start.AddHours(1),
                    ChartType = ChartTypes.PueGraph,
                    Series = new List<SeriesSetting> { new SeriesSetting(NODE_TYPE.Subnode, "VOLT_L1", voltage, ChartTypes.LineGraph, "U L1") },
                    YAxis = new List<string> { voltage },
                    Devices = new List<IdentifyDevice> { new IdentifyDevice(fcr, TYPE_DEVICE.FCR, "Hall") }
                };
                // The dataset comes from the database through SelectTableMeasure, not from memory,
                // so this checks the read of the XML blobs as well.
                device.Dataset = SinksSql.SelectTableMeasure(db.ConnectionString, device);
                using (var graph = new FrmLineGraph { Res = Res, IdentifyDevice = device, OnlyOneChart = false })
                {
                    graph.I18N();
                    graph.Reload();
                    Series[] series = Chart(graph).Series.Cast<Series>().ToArray();
                    // The PLA33 series comes first, then the FCR series, each with its three
                    // values in time order.
                    Assert.Equal(new[] { new[] { 231.0, 232.0, 233.0 }, new[] { 401.0, 402.0, 403.0 } },
                        series.Select(s => Enumerable.Range(0, s.YValues.Count).Select(i => s.YValues[i]).ToArray()));
                }
            }
        }

        // The info table of a graph gives min, max (with their times) and average of each
        // column; the window shows the sum column for energies only.
        [Fact]
        public void InfoTableGivesMinMaxAverageAndEnergySums()
        {
            using (FrmLineGraph33 graph = Pla33Graph(false))
            {
                List<InfoTable> rows = null;
                bool? isEnergy = null;
                // The event hands over the computed rows and the energy flag. Catching them here
                // means no info window has to be opened.
                graph.OnShowInfoTable += (table, device, energy) => { rows = table; isEnergy = energy; };
                // The private button handler is called by name with a null sender.
                ScreenHelpers.Call(graph, "ToolStripButtonInfoTableClick", null, EventArgs.Empty);

                // Rows are found by the bare resource text of the value, without the unit.
                InfoTable frequency = rows.Single(r => r.Column == Res.GetString("PLA33FREQUENCY"));
                // The frequency column runs 430…437 over eight rows. The average is (430 + 437) /
                // 2 = 433.5, and the maximum is the last row, at 15 · 7 = 105 minutes.
                Assert.Equal(430f, frequency.MIN);
                Assert.Equal(437f, frequency.MAX);
                Assert.Equal(433.5f, frequency.AVERAGE);
                Assert.Equal(Start.AddMinutes(105), frequency.DateTimeMAX);
                Assert.Equal(8, frequency.Count);
                // PLA33 measured values are not energies, so the flag is false.
                Assert.False(isEnergy);
            }

            // G2 energies in the table view: the amounts of the intervals, summed.
            var energies = new DataTable("Energies");
            energies.Columns.Add("ID", typeof(int));
            energies.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            foreach (string column in new[] { "ACTIVE_CONSUMPTION", "IND_CONSUMPTION", "CAP_CONSUMPTION", "ACTIVE_DISTRIBUTION", "IND_DISTRIBUTION", "CAP_DISTRIBUTION" })
                energies.Columns.Add(column, typeof(decimal));
            // Five quarter-hour readings. ACTIVE_CONSUMPTION is 1000 + 10·i², which gives 1000,
            // 1010, 1040, 1090 and 1160.
            foreach (int i in Enumerable.Range(0, 5))
                energies.Rows.Add(i, Start.AddMinutes(15 * i), 1000m + 10 * i * i, 50m + i, 7m, 0m, 0m, 0m);
            var data = new DataSet();
            // Energies is the fourth table (index 3), which is the number the table window is
            // given as TabControlValueTab below.
            data.Tables.AddRange(new[] { new DataTable("MeasuredData"), new DataTable("Events"), new DataTable("Transients"), energies, new DataTable("Flags"), new DataTable("RippleControl") });
            // The table name carries the _W_ suffix of the energy tables.
            var pla44 = new IdentifyDevice("PLA44TABLE0000000001", TYPE_DEVICE.PLA44, "Hall") { Dataset = data, TableName = "PLA44_W_PLA44TABLE0000000001" };
            using (var table = new FrmTable(Res) { IdentifyDevice = pla44, TabControlValueTab = 3 })
            {
                List<InfoTable> rows = null;
                bool energy = false;
                table.OnShowInfoTable += (list, device, isEnergy) => { rows = list; energy = isEnergy; };
                table.Reload();
                ScreenHelpers.Call(table, "ToolStripButtonInfoTableClick", null, EventArgs.Empty);

                InfoTable active = rows.Single(r => r.Column == Res.GetString("ACTIVE_CONSUMPTION"));
                // Differences between successive readings are 10, 30, 50 and 70. Their minimum is
                // 10, their maximum 70 and their sum 160.
                Assert.Equal(new[] { 10f, 70f, 160f }, new[] { active.MIN, active.MAX, active.Sum });
                // Five readings give four intervals.
                Assert.Equal(4, active.Count);
                Assert.True(energy);
                // The same rows are shown once with the energy flag and once without it. Only the
                // flag decides whether ColumnSum is visible.
                using (var window = new FrmInfoTable { IdentifyDevice = pla44, Res = Res })
                {
                    window.Reload(rows, energy);
                    Assert.True(ScreenHelpers.Ctl<DataGridViewColumn>(window, "ColumnSum").Visible);
                    window.Reload(rows, false);
                    Assert.False(ScreenHelpers.Ctl<DataGridViewColumn>(window, "ColumnSum").Visible);
                }
            }
        }

        // PLA33 energy counters as the quarter-hour amounts of the chosen day, active above,
        // reactive below.
        [Fact]
        public void TwoBarChartsShowTheEnergyOfEachQuarterHour()
        {
            // Column 1 is the active counter and column 2 the reactive counter; their generated
            // values are overwritten just below.
            var data = Pla33Data("ENERGY_ACTIVE_CONSUMPT", "ENERGY_REACTIVE_CONSUMPT_L");
            DataTable table = data.Tables[0];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // The active counter rises by 2 in every step, so each active bar is 2.
                table.Rows[i][1] = 500f + 2 * i;
                // The reactive counter is 80 + i², which gives 80, 81, 84, 89, 96. From the second
                // reading on, the steps are 3, 5 and 7.
                table.Rows[i][2] = 80f + i * i;
                // Readings are moved to :05, :20, :35 and so on, off the quarter-hour marks.
                table.Rows[i][0] = Start.AddMinutes(5 + 15 * i);
            }
            var device = new IdentifyDevice("PLA33BARS00000000001", TYPE_DEVICE.PLA33, "Hall")
            {
                Dataset = data,
                Values = new List<StructValues> { new StructValues(92, ""), new StructValues(93, "") },
                ChartType = ChartTypes.TwoBarGraphs,
                SelectedRadio = SelectedRadio.Day,
                From = Start.Date,
                To = Start.Date.AddDays(1)
            };
            using (var bars = new FrmTwoBarCharts { Res = Res, IdentifyDevice = device })
            {
                bars.I18N();
                bars.Reload();
                // The two charts are looked up by name: tChartActive for active energy and
                // tChartReactive for reactive energy.
                TChart active = Chart(bars, "tChartActive"), reactive = Chart(bars, "tChartReactive");
                Assert.Equal(Res.GetString("PLA33ENERGY_ACTIVE_CONSUMPT"), active.Series.Single().Title);
                Assert.Equal(Res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_L"), reactive.Series.Single().Title);
                // Readings at :05, :20, ... give the amounts of the quarter hours from :30 on, each labelled
                // with its end.
                Series reactiveBars = reactive.Series[0];
                // The first bar is the 81 → 84 step. It is placed at Start + 45 minutes, 10:45,
                // and compared as an OLE date.
                Assert.Equal(Start.AddMinutes(45).ToOADate(), reactiveBars.XValues[0], 6);
                Assert.Equal(new[] { 3.0, 5.0, 7.0 }, Enumerable.Range(0, 3).Select(i => reactiveBars.YValues[i]));
                Assert.All(Enumerable.Range(0, active.Series[0].YValues.Count), i => Assert.Equal(2.0, active.Series[0].YValues[i]));
            }
        }

        // An event's waveform read from its stored blob: the eight channels of big-endian
        // floats after the header, the window starting 10 ms per sample before the trigger; a check
        // number that does not match the blob gives no data.
        [Fact]
        public void EventWaveformIsReadFromItsStoredBlob()
        {
            using (var db = new FirebirdDatabase())
            {
                string guid = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
                SinksSQL.CreateTableDevice(db.ConnectionString, "PLA44_" + guid, PLA44class.SQLTABLECOLUMN_DATAV1_0_50);
                SinksSQL.CreateTableDevice(db.ConnectionString, "PLA44_ED_" + guid, PLA44class.SQLTABLECOLUMN_EVENT_DATA);
                SinksSQL.CreateGenerator(db.ConnectionString, "PLA44_E1_" + guid, -1);
                const int samples = 4, offset = 20;
                // An 8-byte header whose last two bytes are 0x12 0x34, the same number as the
                // check number 0x1234 stored with the blob and given to the dip row.
                var record = new List<byte> { 0, 0, 0, 0, 0, 0, 0x12, 0x34 };
                // Eight channels of four samples each; sample i of channel c holds 100·c + i.
                for (int channel = 0; channel < 8; channel++)
                    for (int i = 0; i < samples; i++)
                        record.AddRange(Enumerable.Reverse(BitConverter.GetBytes(100f * channel + i)));
                record.AddRange(new byte[6]);
                // The record sits 20 bytes into the blob. The event row's OFFSET (20) and NUMBYTES
                // (record.Count) point at it.
                byte[] blob = new byte[offset].Concat(record).ToArray();
                // Stored under file id 7 with check number 0x1234, and the generator is moved to
                // 1.
                SinksSQL.BlobInsert(db.ConnectionString, "PLA44_ED_" + guid, 7, 0x1234, blob, "G_PLA44_E1_" + guid, 1, -1, false);
                // The loader gets a table name but no connection string. The test therefore points
                // Form1's private static connection string at this database first.
                typeof(Form1).GetField("_connectionString", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, db.ConnectionString);

                var events = new DataTable("Events");
                foreach (string column in new[] { "ID", "RECORD_DATETIME", "RECORD_DATETIMESTOP", "RECORD_TYPE", "PHASE", "SCOPE_START", "SCOPE_STOP", "VALUE_MAX", "VALUE_MIN", "OFFSET", "NUMBYTES", "ID_FILEDATA", "RECORD_MASK", "CHECK_NUM" })
                    events.Columns.Add(column, column.StartsWith("RECORD_DATETIME") ? typeof(DateTime) : column.StartsWith("VALUE") ? typeof(float) : typeof(int));
                // The dip row refers to file 7 with the matching check number 0x1234. The wrong
                // row differs only in ID and in its check number, 0x4321.
                DataRow dip = events.Rows.Add(1, Start, Start.AddSeconds(2), 3, 2, 3, 4, 231f, 150f, offset, record.Count, 7, 0, 0x1234);
                DataRow wrong = events.Rows.Add(2, Start, Start.AddSeconds(2), 3, 2, 3, 4, 231f, 150f, offset, record.Count, 7, 0, 0x4321);
                var device = new IdentifyDevice(guid, TYPE_DEVICE.PLA44, "Hall") { SupportsProfiles = false };

                // The loader type is looked up by name in the viewer's assembly. LoadAndGetData is
                // static and is invoked with no instance.
                var load = typeof(Form1).Assembly.GetType("cs_torviTo.Charts.EventLoaderBackgroundWorker").GetMethod("LoadAndGetData");
                var data = (PqdifJalviria.EventTransientData)load.Invoke(null, new object[] { "PLA44_ED_" + guid, Res, device, dip });
                Assert.Equal("DIP", data.TextType);
                Assert.Equal(2, data.Phase);
                // The waveform window starts 20 ms before the event's start time.
                Assert.Equal(Start.AddMilliseconds(-20), data.StartTime);
                Assert.Equal(new[] { "U1", "U2", "U3", "U4", "I1", "I2", "I3", "I4" }, data.Data.Tables.Cast<DataTable>().Select(t => t.TableName));
                // I2 is the sixth channel (c = 5), so its samples are 500, 501, 502 and 503.
                Assert.Equal(new[] { 500f, 501f, 502f, 503f }, data.Data.Tables["I2"].Rows.Cast<DataRow>().Select(r => (float)r["y"]));
                // A check number that differs from the blob gives null instead of data.
                Assert.Null(load.Invoke(null, new object[] { "PLA44_ED_" + guid, Res, device, wrong }));
            }
        }
    }

    /// <summary>
    /// The G2 windows on the values the server stored from the stand-in PLA44 (ViewerDatabases).
    /// </summary>
    [Collection("Screens")]
    public class ViewerG2ChartTests : IClassFixture<ViewerDatabases>
    {
        private static readonly ResourceManager Res = new ResourceManager("cs_torviTo.Locale", typeof(FrmDevices).Assembly);
        /// <summary>
        /// The database fixture is shared by every test of this class.
        /// </summary>
        private readonly ViewerDatabases _db;

        public ViewerG2ChartTests(ViewerDatabases db)
        {
            _db = db;
        }

        /// <summary>
        /// The voltage of all phases of profile MEASURE1, as the device panel asks for it.
        /// </summary>
        private IdentifyDevice Voltages(ChartTypes chartType)
        {
            // The guid of the PLA44 whose values the fixture's server stored.
            string guid = _db.Pla44.Guid;
            var profiles = new DeviceProfiles(guid, TYPE_DEVICE.PLA44);
            // Profiles are read from the Current database, so the id of the profile named MEASURE1
            // can be found.
            profiles.AddProfilesFromDatabase(SinksSql.SelectProfiles(_db.Current.ConnectionString, new IdentifyDevice(guid, TYPE_DEVICE.PLA44, "")));
            string axis = Res.GetVariableWithUnit("PLA44VOLT_LN");
            var device = new IdentifyDevice(guid, TYPE_DEVICE.PLA44, "Substation")
            {
                ProfileId = profiles.Profiles.Single(p => p.Name == "MEASURE1").Id,
                TableName = "PLA44_" + guid,
                From = new DateTime(1999, 1, 1),
                To = new DateTime(1999, 1, 1),
                ChartType = chartType,
                Values = new List<StructValues> { new StructValues(0, -1, "") },
                Series = Enumerable.Range(1, 4).Select(l => new SeriesSetting(NODE_TYPE.Subnode, "PLA44VOLT_LN", axis, ChartTypes.LineGraph, "U L" + l)).ToList(),
                YAxis = new List<string> { axis }
            };
            // The dataset is read back from the database with the settings above.
            device.Dataset = SinksSql.SelectTableMeasure(_db.Current.ConnectionString, device);
            return device;
        }

        // A series per phase of the voltage, each from the rows of its quantity and the
        // phase's column, in one chart on the left axis titled with the unit.
        [Fact]
        public void G2LineGraphDrawsEachPhaseOfTheStoredRows()
        {
            IdentifyDevice device = Voltages(ChartTypes.LineGraph);
            // The expected points are the MeasuredData rows with TYPE_VALUE 0, taken in time
            // order.
            DataRow[] rows = device.Dataset.Tables["MeasuredData"].Select("TYPE_VALUE = 0", "RECORD_DATETIME");
            using (var graph = new FrmLineGraph { Res = Res, IdentifyDevice = device })
            {
                graph.I18N();
                graph.Reload();
                TChart chart = ScreenHelpers.Ctl<TChart>(graph, "tChart1");
                Assert.Equal(new[] { "U L1", "U L2", "U L3", "U L4" }, chart.Series.Cast<Series>().Select(s => s.Title));
                // Series 1, U L2, has one point per row, and its sixth point comes from column L2
                // of the sixth row at that row's time.
                Assert.Equal(rows.Length, chart.Series[1].YValues.Count);
                Assert.Equal((float)rows[5]["L2"], chart.Series[1].YValues[5], 3);
                Assert.Equal(((DateTime)rows[5]["RECORD_DATETIME"]).ToOADate(), chart.Series[1].XValues[5], 6);
                Assert.Same(chart.Axes.Left, chart.Series[3].GetVertAxis);
                // As one chart, the left axis is titled with the unit alone.
                Assert.Equal("V", chart.Axes.Left.Title.Caption);
            }
        }

        // The table view of G2 values exports a table per save interval with a row per time,
        // the error flag beside it and a column per quantity and phase.
        [Fact]
        public void TableViewExportsATablePerSaveInterval()
        {
            IdentifyDevice device = Voltages(ChartTypes.Table);
            DataTable measured = device.Dataset.Tables["MeasuredData"];
            using (var table = new FrmTable(Res) { IdentifyDevice = device, TabControlValueTab = 0 })
            {
                table.Reload();
                // The export gives one table per distinct SAVE_INTERVAL value, named with that
                // value, in the order the values first appear in MeasuredData.
                List<DataTable> export = table.PrepareTableForExport();
                Assert.Equal(measured.Rows.Cast<DataRow>().Select(r => r["SAVE_INTERVAL"].ToString()).Distinct(), export.Select(t => t.TableName));
                DataTable first = export[0];
                string voltage = Res.GetString("PLA44VOLT_LN");
                // The time and the error flag come first. After them is one column per phase,
                // named with the quantity's label and the phase.
                Assert.Equal(new[] { "RECORD_DATETIME", "HasError", voltage + " L1", voltage + " L2", voltage + " L3", voltage + " L4" }, first.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                DataRow stored = measured.Select("SAVE_INTERVAL = " + first.TableName, "RECORD_DATETIME")[0];
                // The export row is matched to the stored row by its time. Its L3 value has to
                // equal the stored L3.
                DataRow row = first.Rows.Cast<DataRow>().Single(r => (DateTime)r[0] == (DateTime)stored["RECORD_DATETIME"]);
                Assert.Equal(stored["L3"], row[voltage + " L3"]);
                // No row is lost or repeated: the export has as many rows as are stored for that
                // interval.
                Assert.Equal(measured.Select("SAVE_INTERVAL = " + first.TableName).Length, first.Rows.Count);
            }
        }
    }
}
