using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PMS
{
    /// <summary>
    /// One online page of a PLA analyser (PLA44, PLA34, PLA404): the values of the page's groups of
    /// the device's value list (the folders of GLOBAL_valueList), read every refresh interval from
    /// the table the server's online worker keeps for the device. A group of phase values is one
    /// row (L1-L4); the values of other groups (totals, energies, frequency) are a row each (Σ).
    /// A double-click on a row opens the row's graph; the graphs a page opened get the row's values
    /// on every refresh. The devices differ only in their page enum, value list and server call.
    /// </summary>
    public abstract class OnlineValuePage<TPage> : DockContent where TPage : struct
    {
        /// <summary>
        /// The folders of the value list each page shows (a folder and the folders under it),
        /// by the page's name; PLA44 and PLA34/PLA404 spell a few names differently.
        /// </summary>
        private static readonly Dictionary<string, string[]> PageFolders = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "DispPQval", new[] { @"Voltage\THDU", @"Current\THDI", "Unbalance", "Flicker", "Deviation" } },
            { "DispCommon", new[] { @"Voltage\Voltage phases", @"Voltage\Voltage line", @"Current\Current phases", "Frequency", "Cos fi", "Power factor", "Temperature" } },
            { "DispPower", new[] { "Power", "Distortion power phases" } },
            { "DispEnergy", new[] { "Energy" } },
            { "DispUN", new[] { "Voltage" } },
            { "DispIN", new[] { "Current", "K-Factor" } },
            { "DispPQ3F", new[] { @"Power\Total 3F power", @"Power\Total 4F power", @"Power factor\Power factor total 3F", @"Power factor\Power factor total 4F" } },
            { "DispPQf", new[] { @"Power\Active power", @"Power\Reactive consumption", @"Power\Reactive supply", "Frequency" } },
            { "DispPQUI", new[] { @"Voltage\Voltage phases", @"Current\Current phases", @"Power\Active power", @"Power\Reactive consumption", @"Power\Reactive supply" } },
            { "DispVIP", new[] { @"Voltage\Voltage phases", @"Current\Current phases", @"Power\Apparent power", @"Power\Active power" } },
            { "DispFreq", new[] { "Frequency" } },
            { "DispHarmonicsU", new[] { @"Harmonic\Voltage" } },
            { "DispHarmonicsI", new[] { @"Harmonic\Current" } },
            { "DispInHarmonicsU", new[] { @"Group Harmonic\Voltage" } },
            { "DispInHarmonicsI", new[] { @"Group Harmonic\Current" } },
            { "DispHarmonicsMeter", new[] { @"Voltage\THDU", @"Current\THDI", "K-Factor" } },
            { "DispHarmonicsPhasor", new[] { @"Harmonic\Active power", @"Harmonic\Apparent power" } },
            { "DispInter_HarmonicsU", new[] { @"Group Inter Harmonic\Voltage" } },
            { "DispInterHarmU", new[] { @"Group Inter Harmonic\Voltage" } },
            { "DispInter_HarmonicsI", new[] { @"Group Inter Harmonic\Current" } },
            { "DispInterHarmI", new[] { @"Group Inter Harmonic\Current" } },
            { "DispInter_HarmonicsP", new[] { @"Harmonic\Active power" } },
            { "DispInterHarmP", new[] { @"Harmonic\Active power" } },
            { "DispInterHarmWindow1", new[] { @"Group Inter Harmonic\Voltage line" } },
            { "DispInterHarmWindow2", new[] { @"Group Harmonic\Voltage line" } },
            { "DispInter_HarmonicsSpectrum", new[] { @"Harmonic\Voltage line" } },
            { "DispInterHarmSpec", new[] { @"Harmonic\Voltage line" } },
            { "DispPhasor", new[] { "Phase angle" } }
        };

        /// <summary>
        /// The graph of a row, by its folder (phase rows) or by its value's name (single rows).
        /// The voltage harmonics go to the harmonic graph, which takes the online table.
        /// </summary>
        private static readonly Dictionary<string, GRAPH_TYPE> Graphs = new Dictionary<string, GRAPH_TYPE>
        {
            { @"Voltage\Voltage phases", GRAPH_TYPE.UNI },
            { @"Voltage\Voltage line", GRAPH_TYPE.VOLT1 },
            { @"Voltage\THDU", GRAPH_TYPE.THDU },
            { @"Current\Current phases", GRAPH_TYPE.THDU3 },
            { @"Current\THDI", GRAPH_TYPE.THDI },
            { "Cos fi", GRAPH_TYPE.COSFI },
            { @"Power\Apparent power", GRAPH_TYPE.APPPOWER },
            { @"Power\Active power", GRAPH_TYPE.ACTPOWERCON },
            { @"Power\Reactive consumption", GRAPH_TYPE.REACTPOWERCON },
            { @"Power\Reactive supply", GRAPH_TYPE.REACTPOWERSUP },
            { "FREQUENCY", GRAPH_TYPE.FREQ },
            { "POWER_FACTOR_SUM3F", GRAPH_TYPE.POWERFACTOR },
            { "TOTAL_3F_APPARENT_POWER", GRAPH_TYPE.APPPOWERSUM },
            { "TOTAL_3F_ACTIVE_POWER", GRAPH_TYPE.ACTPOWERSUM },
            { "TOTAL_3F_REACTIVE_CONSUMPT", GRAPH_TYPE.REACTPOWERSUM }
        };

        /// <summary>
        /// Units shown with a prefix (k, M, G) when the values are shown with valid digits.
        /// </summary>
        private static readonly string[] PrefixedUnits = { "UNIT_V", "UNIT_A", "UNIT_WATT", "UNIT_VA", "UNIT_VAR" };

        private static readonly string[] Columns = { "L1", "L2", "L3", "L4", "Σ" };

        private readonly int _digitsStyle;
        private readonly int _validDigits;
        private readonly Timer _timer;
        private readonly BackgroundWorker _reader = new BackgroundWorker();
        private readonly DataGridView _grid = new DataGridView();
        private readonly List<Row> _rows = new List<Row>();
        private readonly HashSet<GRAPH_TYPE> _graphs = new HashSet<GRAPH_TYPE>();

        /// <summary>
        /// A row: its text, the names of its values in the columns L1-L4 and Σ (null where it has
        /// none), the resource key of its unit and its graph.
        /// </summary>
        private class Row
        {
            public string Text;
            public readonly string[] Names = new string[5];
            public string UnitKey;
            public GRAPH_TYPE? Graph;
        }

        /// <param name="refreshInterval">Milliseconds between two reads.</param>
        /// <param name="digitsStyle">A DigitsStyle value.</param>
        /// <param name="validDigits">Significant digits with DigitsStyle.ShowValidDigits.</param>
        protected OnlineValuePage(int refreshInterval, int digitsStyle, int validDigits)
        {
            _digitsStyle = digitsStyle;
            _validDigits = validDigits;
            _timer = new Timer { Interval = refreshInterval };
            _timer.Tick += (s, e) => ReadPage();
            _reader.DoWork += (s, e) => e.Result = ReadValues();
            _reader.RunWorkerCompleted += ReaderCompleted;

            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add("TEXT", string.Empty);
            _grid.Columns[0].FillWeight = 250;
            foreach (string column in Columns)
                _grid.Columns[_grid.Columns.Add(column, column)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            _grid.Columns.Add("UNIT", string.Empty);
            _grid.CellDoubleClick += GridCellDoubleClick;
            Controls.Add(_grid);
        }

        public TPage NodeTag { get; set; }
        public TYPE_DEVICE DeviceType { get; set; }
        public string DeviceLocate { get; set; }
        public AbstractRemoteServer SRV { get; set; }
        public MyResourceManager RES { get; set; }

        /// <summary>
        /// The texts of the units (UNIT_*).
        /// </summary>
        public MyResourceManager RES_Common { get; set; }

        public string GUID { get; set; }
        public DeviceVersion DevVersion { get; set; }

        /// <summary>
        /// A row's graph is to be shown; the event's arguments are its GraphSettings.
        /// </summary>
        public event EventHandler OnShowGraph;

        /// <summary>
        /// A value of an open graph: guid, graph, phase (1-4, 5 for Σ), value.
        /// </summary>
        public event Action<string, GRAPH_TYPE, int, float> OnGraphAddValue;

        /// <summary>
        /// The online table read (NAME, VALUE), for the harmonic graph.
        /// </summary>
        public event Action<string, GRAPH_TYPE, DataTable> OnGraphAddHarmValue;

        /// <summary>
        /// The device's list of online values.
        /// </summary>
        protected abstract List<MeasurementValue> ValueList();

        /// <summary>
        /// The server's table of the device's online values (NAME, VALUE), null when there is none.
        /// </summary>
        protected abstract DataTable ReadValues();

        /// <summary>
        /// Puts the page into the device's page field of the settings.
        /// </summary>
        protected abstract void SetPage(GraphSettings settings);

        /// <summary>
        /// The names of the page's values, in row order.
        /// </summary>
        protected IEnumerable<string> ValueNames
        {
            get { return _rows.SelectMany(r => r.Names).Where(n => n != null); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TabText = Text = DeviceLocate + ": " + ((Enum)(object)NodeTag).EnumDescription(RES, CultureInfo.CurrentUICulture);
            _grid.Columns[0].HeaderText = TabText;
            BuildRows();
            ReadPage();
            _timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Stop();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// A row for each phase group of the page's folders, a row for each other value, in the
        /// order of the value list.
        /// </summary>
        private void BuildRows()
        {
            string[] folders;
            if (!PageFolders.TryGetValue(NodeTag.ToString(), out folders))
                folders = new string[0];
            foreach (var group in ValueList().Where(v => !string.IsNullOrEmpty(v.ConstText) && v.ConstText != "NULL")
                         .GroupBy(v => v.ParentNode.Substring(v.ParentNode.IndexOf('\\') + 1)))
            {
                if (!folders.Any(f => group.Key == f || group.Key.StartsWith(f + @"\")))
                    continue;
                List<MeasurementValue> values = group.ToList();
                if (values.Count > 1 && values.All(v => v.Phase >= 1 && v.Phase <= 4) && values.Select(v => v.Phase).Distinct().Count() == values.Count)
                {
                    var row = new Row { Text = group.Key.Substring(group.Key.LastIndexOf('\\') + 1), UnitKey = UnitKey(values[0].ConstText), Graph = GraphOf(group.Key) };
                    foreach (MeasurementValue v in values)
                        row.Names[v.Phase - 1] = v.ConstText;
                    _rows.Add(row);
                }
                else
                {
                    foreach (MeasurementValue v in values)
                    {
                        var row = new Row { Text = v.Text, UnitKey = UnitKey(v.ConstText), Graph = GraphOf(v.ConstText) };
                        row.Names[4] = v.ConstText;
                        _rows.Add(row);
                    }
                }
            }
            foreach (Row row in _rows)
                _grid.Rows.Add(row.Text);
        }

        private static GRAPH_TYPE? GraphOf(string key)
        {
            GRAPH_TYPE graph;
            if (key.StartsWith(@"Harmonic\Voltage\"))
                return GRAPH_TYPE.UNIHARM;
            return Graphs.TryGetValue(key, out graph) ? graph : (GRAPH_TYPE?)null;
        }

        /// <summary>
        /// The unit of a value by its name: percent for distortion, unbalance and deviation, the
        /// analyser's energy counters in kWh and kvarh.
        /// </summary>
        private static string UnitKey(string name)
        {
            if (name.StartsWith("ENERGY_ACTIVE")) return "UNIT_KWATTH";
            if (name.StartsWith("ENERGY_REACTIVE")) return "UNIT_KVARH";
            if (name.Contains("HARM") || name.Contains("THD") || name.Contains("DEVIATION") || name.StartsWith("UNBALANCE") || name.StartsWith("K_FACTOR")) return "UNIT_PERCENTAGE";
            if (name.Contains("APPARENT") || name.StartsWith("DISTORTION")) return "UNIT_VA";
            if (name.Contains("REACT")) return "UNIT_VAR";
            if (name.Contains("ACTIVE")) return "UNIT_WATT";
            if (name.StartsWith("VOLT") || name.StartsWith("RIPPLE")) return "UNIT_V";
            if (name.StartsWith("CURR")) return "UNIT_A";
            if (name.StartsWith("ANGLE")) return "UNIT_DEGREES";
            if (name == "FREQUENCY") return "UNIT_HZ";
            if (name == "TEMPERATURE") return "UNIT_TEMPERATURE";
            return null;
        }

        private string UnitText(string unitKey)
        {
            return unitKey == null || RES_Common == null ? string.Empty : RES_Common.GetString(unitKey);
        }

        private void ReadPage()
        {
            if (SRV != null && !_reader.IsBusy)
                _reader.RunWorkerAsync();
        }

        private void ReaderCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed read (server gone) leaves the last values; the next tick reads again.
            if (e.Error != null)
                Trace.WriteLine("Online page " + GUID + " " + NodeTag + ": " + e.Error.Message);
            else if (e.Result != null && !IsDisposed)
                ShowValues((DataTable)e.Result);
        }

        /// <summary>
        /// Shows the values of the table, a row's values with one unit prefix, and hands them to
        /// the graphs this page opened.
        /// </summary>
        private void ShowValues(DataTable table)
        {
            var values = new Dictionary<string, float>();
            foreach (DataRow r in table.Rows)
                values[(string)r["NAME"]] = Convert.ToSingle(r["VALUE"]);

            for (int i = 0; i < _rows.Count; i++)
            {
                Row row = _rows[i];
                float[] v = row.Names.Select(n => n != null && values.ContainsKey(n) ? values[n] : float.NaN).ToArray();
                RecalculatedValues shown = Utilities.GetMultiplier(PrefixedUnits.Contains(row.UnitKey) ? _digitsStyle : (int)DigitsStyle.ShowAllNumbers, v);
                for (int c = 0; c < v.Length; c++)
                    _grid.Rows[i].Cells[c + 1].Value = float.IsNaN(v[c]) ? string.Empty : Utilities.FormatNumber(shown.Values[c], _digitsStyle, _validDigits, CultureInfo.CurrentCulture);
                _grid.Rows[i].Cells[6].Value = shown.Multiplier + UnitText(row.UnitKey);

                if (row.Graph == null || row.Graph == GRAPH_TYPE.UNIHARM || !_graphs.Contains(row.Graph.Value) || OnGraphAddValue == null)
                    continue;
                for (int c = 0; c < v.Length; c++)
                    if (!float.IsNaN(v[c]))
                        OnGraphAddValue(GUID, row.Graph.Value, c + 1, v[c]);
            }

            if (_graphs.Contains(GRAPH_TYPE.UNIHARM) && OnGraphAddHarmValue != null)
                OnGraphAddHarmValue(GUID, GRAPH_TYPE.UNIHARM, table);
        }

        /// <summary>
        /// Opens the graph of the row; from now on the page feeds it.
        /// </summary>
        private void GridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || _rows[e.RowIndex].Graph == null)
                return;
            Row row = _rows[e.RowIndex];
            string unit = UnitText(row.UnitKey);
            var settings = new GraphSettings
            {
                Guid = GUID,
                Type_device = DeviceType,
                Locate = DeviceLocate,
                GraphType = row.Graph.Value,
                Title = row.Text,
                YAxisText = row.Text,
                Unit = unit,
                ShowLegend = row.Names[4] == null,
                RoundDecimal = 2,
                IsCosFi = row.Graph == GRAPH_TYPE.COSFI || row.Graph == GRAPH_TYPE.POWERFACTOR
            };
            SetPage(settings);
            _graphs.Add(row.Graph.Value);
            if (OnShowGraph != null)
                OnShowGraph(this, settings);
        }
    }
}
