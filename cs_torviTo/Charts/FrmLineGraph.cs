using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PMS;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace cs_torviTo.Charts
{
    /// <summary>
    /// The line graph of a G2 device (PLA44, PLA34, PLA404) and the PUE graph of several devices:
    /// the G1 graph (FrmLineGraph33) with its series built from G2 data. A G2 device stores a row
    /// per quantity (TYPE_VALUE) and save interval with its phases in L1 to L4, so each selected
    /// value gives one series per phase and save interval. The PUE graph gives one series per
    /// device. With ShowEvents on, the times of the rows flagged with an interruption, dip or swell
    /// are marked under the chart; the events button asks for the events table of the device.
    /// </summary>
    public partial class FrmLineGraph : FrmLineGraph33
    {
        public event ShowEventsEventHandler ShowEvents;

        /// <summary>
        /// The times (OLE dates) of the measured rows whose FLAG marks an interruption, dip or swell.
        /// </summary>
        private readonly List<double> _eventTimes = new List<double>();

        public FrmLineGraph()
        {
            InitializeComponent();
        }

        public new void I18N()
        {
            base.I18N();
            toolStripButtonEvents.Text = Res.GetString("EVENTS");
            toolStripButtonEvents.ToolTipText = Res.GetString("EVENTS");
            toolStripButtonShowEvents.Text = Res.GetString("ShowEvents");
            toolStripButtonShowEvents.ToolTipText = Res.GetString("ShowEvents");
        }

        protected override void ShowChart()
        {
            toolStripButtonShowEvents.Checked = IdentifyDevice.ShowEvents;
            base.ShowChart();
        }

        protected override void AddSeries()
        {
            Tree.Clear();
            _eventTimes.Clear();
            if (IdentifyDevice.ChartType == ChartTypes.PueGraph)
            {
                AddPueSeries();
                return;
            }

            DataTable measured = IdentifyDevice.Dataset.Tables["MeasuredData"];
            // The flagged times are read with the series, from this window's rows: the device panel
            // hands the same device on to its next load, which replaces its data set.
            if (measured.Columns.Contains("FLAG"))
            {
                foreach (DataRow row in measured.Rows)
                {
                    int flag = row["FLAG"] is DBNull ? -1 : Convert.ToInt32(row["FLAG"]);
                    if (flag != -1 && (Common.IsSwellSet(flag) || Common.IsDipSet(flag) || Common.IsIntSet(flag)))
                    {
                        _eventTimes.Add(((DateTime)row["RECORD_DATETIME"]).ToOADate());
                    }
                }
            }

            DataTable names = IdentifyDevice.DeviceType == TYPE_DEVICE.PLA34
                ? MeasuredValues.MeasuredValues34Table
                : MeasuredValues.MeasuredValues44Table;
            // The settings of a quantity come in the order of its checked phases, as the values do;
            // taken tells how many of each quantity's settings the values before have used.
            var taken = new Dictionary<string, int>();

            foreach (var value in IdentifyDevice.Values.Where(v => v.TableId == ""))
            {
                DataRow nameRow = names.Select("Id = " + value.RootNode).FirstOrDefault();
                if (nameRow == null)
                {
                    continue;
                }

                string name = (string)nameRow["Name"];
                int phaseCount = nameRow["CountL"] is DBNull ? 1 : Math.Max(1, (int)nameRow["CountL"]);
                int[] phases = value.SubNode >= 0 ? new[] { value.SubNode } : Enumerable.Range(0, phaseCount).ToArray();
                List<SeriesSetting> settings = IdentifyDevice.Series
                    .Where(s => s != null && s.DataMember == name && s.NodeType != NODE_TYPE.WithSubnodes).ToList();
                int first;
                taken.TryGetValue(name, out first);
                taken[name] = first + phases.Length;

                var group = new TreeNode(Res.GetString(name)) { Tag = -1 };
                Tree.Add(group);

                DataRow[] rows = measured.Select("TYPE_VALUE = " + value.RootNode, "RECORD_DATETIME");
                List<object> intervals = measured.Columns.Contains("SAVE_INTERVAL")
                    ? rows.Select(row => row["SAVE_INTERVAL"]).Distinct().ToList()
                    : new List<object> { DBNull.Value };
                foreach (object interval in intervals)
                {
                    DataRow[] intervalRows = interval is DBNull ? rows : rows.Where(row => Equals(row["SAVE_INTERVAL"], interval)).ToArray();
                    for (int p = 0; p < phases.Length; p++)
                    {
                        SeriesSetting setting = first + p < settings.Count ? settings[first + p] : null;
                        string legend = setting != null ? setting.Legend : Res.GetString(name) + " L" + (phases[p] + 1);
                        if (intervals.Count > 1)
                        {
                            legend += string.Format(" ({0} s)", interval);
                        }

                        string yAxisName = setting != null ? setting.YAxisName : Res.GetVariableWithUnit(name);
                        group.Nodes.Add(new TreeNode(legend) { Tag = tChart1.Series.Count });
                        AddG2Serie(intervalRows, name, phases[p], value.RootNode >= 6 && value.RootNode <= 9, legend, yAxisName);
                    }
                }
            }
        }

        /// <summary>
        /// One series of a quantity's phase from its rows. Values are divided by the unit multiplier
        /// of the settings; a power-factor series (TYPE_VALUE 6 to 9) is drawn on the power-factor
        /// scale of the G1 graph, from a COS table with its |cos| labels.
        /// </summary>
        private void AddG2Serie(DataRow[] rows, string name, int phase, bool isCos, string legend, string yAxisName)
        {
            string line = (phase + 1).ToString();
            string column = "L" + line;
            int multiplier = name.GetUnitForVariable(Res, false).GetUnitMultiplier();
            var table = new DataTable(isCos ? CosTable : name);
            table.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            table.Columns.Add("VALUE", typeof(float));
            table.Columns.Add("LabelL" + line, typeof(string));
            foreach (DataRow row in rows)
            {
                if (!row.Table.Columns.Contains(column) || row[column] is DBNull)
                {
                    continue;
                }

                float reading = Convert.ToSingle(row[column]);
                if (isCos)
                {
                    // The reading carries the quadrant: its sign is the reactive direction and a
                    // magnitude over 1 marks supply (-1.95 is 0.95 capacitive supply). The
                    // magnitude r is drawn at 1 - r on the side of its sign, as G1 does.
                    float cos = Math.Abs(reading) > 1 ? Math.Abs(reading) - 1 : Math.Abs(reading);
                    table.Rows.Add(row["RECORD_DATETIME"], Math.Sign(reading) * (1 - cos), cos.ToString());
                }
                else
                {
                    table.Rows.Add(row["RECORD_DATETIME"], reading / multiplier, null);
                }
            }

            var serie = new FastLine();
            serie.BeforeDrawValues += SerieBeforeDrawValues;
            serie.AfterDrawValues += SerieAfterDrawValues;
            serie.DataSource = table;
            serie.LinePen.Width = 2;
            serie.XValues.DateTime = true;
            serie.XValues.DataMember = "RECORD_DATETIME";
            serie.YValues.DataMember = "VALUE";
            serie.Title = legend;
            serie.Color = SerieColors.GetColor(name, legend);
            serie.Tag = new SerieInfo(line, name, Res);
            SetSerieAxis(serie, yAxisName);
            if (isCos)
            {
                serie.GetVertAxis.AutomaticMinimum = false;
                serie.GetVertAxis.AutomaticMaximum = false;
                serie.GetVertAxis.Minimum = -1;
                serie.GetVertAxis.Maximum = 1;
            }

            tChart1.Series.Add(serie);
        }

        /// <summary>
        /// One series per device of the PUE comparison, each from its own DataSet (a row of the
        /// loaded table, the main device first): its chosen value, or for energies the consumption
        /// per period of the selected range.
        /// </summary>
        private void AddPueSeries()
        {
            var devices = new List<IdentifyDevice> { IdentifyDevice };
            devices.AddRange(IdentifyDevice.Devices ?? new List<IdentifyDevice>());
            DataTable dataSets = IdentifyDevice.Dataset.Tables[0];
            for (int i = 0; i < dataSets.Rows.Count && i < devices.Count; i++)
            {
                IdentifyDevice device = devices[i];
                bool isG2 = !Utilities.DeviceTypeIsNotG2(device.DeviceType);
                StructValues value = isG2
                    ? device.Values.First()
                    : ConvertValues.FromSqlToStructValues(device.DeviceType, device.Sql).First();
                DataTable source = PueCalculations.PueSelectRightTableFromSqlDataSet((DataSet)dataSets.Rows[i][0], device);
                string columnName;
                DataTable table = PueCalculations.PueCreateDateTimeFloatTable(source, device, out columnName,
                    IdentifyDevice.SelectedRadio, IdentifyDevice.From, value.IsEnergiesTable(), Res, true);
                string name = isG2
                    ? (string)MeasuredValues.MeasuredValues44Table.Select("Id = " + value.RootNode)[0]["Name"]
                    : device.DeviceType + source.Columns[1].ColumnName;

                var serie = new FastLine();
                serie.DataSource = table;
                serie.LinePen.Width = 2;
                serie.XValues.DateTime = true;
                serie.XValues.DataMember = table.Columns[0].ColumnName;
                serie.YValues.DataMember = table.Columns[1].ColumnName;
                serie.Title = table.Columns[1].ColumnName;
                serie.Tag = new SerieInfo("1", name, Res);
                Tree.Add(new TreeNode(serie.Title) { Tag = tChart1.Series.Count });
                SetSerieAxis(serie, IdentifyDevice.YAxis != null && IdentifyDevice.YAxis.Any() ? IdentifyDevice.YAxis[0] : columnName);
                tChart1.Series.Add(serie);
            }
        }

        /// <summary>
        /// Puts the series on its axis as the G1 graph does: the left axis when there is one axis,
        /// else the custom axis of its axis name; in one chart its unit is added to the axis title.
        /// </summary>
        private void SetSerieAxis(Series serie, string yAxisName)
        {
            if (OnlyOneChart)
            {
                string unit = yAxisName.Contains("[") ? yAxisName.Split('[')[1].Replace("]", "") : string.Empty;
                AllLabels.Add(unit);
                LeftAxis.Add(unit);
            }

            int axis = GetCustomAxis(yAxisName);
            if (tChart1.Axes.Custom.Count == 1 || axis >= tChart1.Axes.Custom.Count)
            {
                serie.VertAxis = VerticalAxis.Left;
                tChart1.Axes.Left.Title.Angle = 90;
                tChart1.Axes.Left.Title.Caption = yAxisName;
            }
            else
            {
                serie.CustomVertAxis = tChart1.Axes.Custom[axis];
            }
        }

        private void ToolStripButtonEventsClick(object sender, EventArgs e)
        {
            ShowEvents?.Invoke(new ShowEventsEventArgs(IdentifyDevice));
        }

        private void ToolStripButtonShowEventsClick(object sender, EventArgs e)
        {
            IdentifyDevice.ShowEvents = toolStripButtonShowEvents.Checked;
            tChart1.Refresh();
        }

        /// <summary>
        /// Marks the flagged times (read by AddSeries) with a red tick under the chart rectangle
        /// while ShowEvents is on.
        /// </summary>
        private void TChart1AfterDrawEvents(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            if (!IdentifyDevice.ShowEvents)
            {
                return;
            }

            var rect = tChart1.Chart.ChartRect;
            foreach (double time in _eventTimes)
            {
                if (time < tChart1.Axes.Bottom.Minimum || time > tChart1.Axes.Bottom.Maximum)
                {
                    continue;
                }

                int x = tChart1.Axes.Bottom.CalcPosValue(time);
                g.FillRegion(System.Drawing.Brushes.Red, new System.Drawing.Region(new System.Drawing.Rectangle(x - 1, rect.Bottom - 6, 3, 6)));
            }
        }
    }
}
