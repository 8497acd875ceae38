using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace cs_torviTo.Charts
{
    /// <summary>
    /// The waveform of an event, a transient or a ripple-control telegram, as read from the stored
    /// blob: one line per channel table of the data (U1 to U4 on the left axis, I1 to I4 on the right
    /// one, or the ripple-control signal) against the sample number, with dashed lines at the scope
    /// samples (the trigger, the end of a transient, the bit boundaries of a telegram). Above the
    /// chart stand the times, the duration and the extreme values of the event. Without data only
    /// these are shown.
    /// </summary>
    public partial class FrmEventChart : Form
    {
        public enum GraphType
        {
            RippleControl,
            Event,
            Transient
        }

        private readonly ResourceManager _res;
        private readonly DataSet _data;
        private readonly int _phase;
        private readonly string _unit;
        private readonly int[] _scope;
        private readonly IdentifyDevice _identifyDevice;
        private readonly GraphType _graphType;

        public FrmEventChart(ResourceManager res, DataSet data, int phase, string unit, int[] scope, IdentifyDevice identifyDevice, GraphType graphType)
        {
            InitializeComponent();
            _res = res;
            _data = data;
            _phase = phase;
            _unit = unit;
            _scope = scope ?? new int[0];
            _identifyDevice = identifyDevice;
            _graphType = graphType;
            PMS.ChartTheme.Theme.Apply(tChart1.Chart);
            tChart1.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            AddSeries();
        }

        public FrmEventChart(ResourceManager res, int phase, string unit, IdentifyDevice identifyDevice, GraphType graphType)
            : this(res, null, phase, unit, null, identifyDevice, graphType)
        {
        }

        public string Start { get; set; }

        public string End { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string Duration { get; set; }

        public string Minimum { get; set; }

        public string Maximum { get; set; }

        private void AddSeries()
        {
            tChart1.Header.Text = _data == null ? _res.GetString("NO_DATA") : string.Format("{0} L{1}", _unit, _phase);
            if (_data == null)
            {
                return;
            }

            foreach (DataTable table in _data.Tables)
            {
                var serie = new FastLine
                {
                    DataSource = table,
                    Title = table.TableName
                };
                serie.XValues.DataMember = "x";
                serie.YValues.DataMember = "y";
                bool current = table.TableName.StartsWith("I");
                serie.Color = SerieColors.GetColor(current ? "CURR" : "VOLT", "L" + table.TableName.Substring(table.TableName.Length - 1));
                if (current)
                {
                    serie.CustomVertAxis = tChart1.Axes.Right;
                }

                tChart1.Series.Add(serie);
            }

            if (_graphType != GraphType.RippleControl)
            {
                tChart1.Axes.Left.Title.Caption = "U [V]";
                tChart1.Axes.Right.Title.Caption = "I [A]";
            }
            tChart1.Axes.Bottom.Title.Caption = _res.GetString("SAMPLE");

            foreach (int sample in _scope)
            {
                var line = new ColorLine(tChart1.Chart)
                {
                    Axis = tChart1.Axes.Bottom,
                    Value = sample,
                    AllowDrag = false
                };
                line.Pen.Color = Color.Gray;
                line.Pen.Style = DashStyle.Dash;
            }
        }

        /// <summary>
        /// The window title and the summary are written once the caller has set the times and
        /// values.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string kind = _res.GetString(_graphType == GraphType.Event ? "EVENTS" : _graphType == GraphType.Transient ? "TRANSIENTS" : "PLA44RIPPLE_CONTROL_LN");
            Text = string.Format("{0} {1} - {2}", kind, _identifyDevice, Start);
            labelInfo.Text = _graphType == GraphType.Event
                ? string.Format("{0} L{1}   {2}: {3}   {4}: {5}   {6}: {7}   {8}: {9}   {10}: {11}", _unit, _phase,
                    _res.GetString("EVENT_START"), Start, _res.GetString("EVENT_END"), End, _res.GetString("Duration"), Duration,
                    _res.GetString("MIN"), Minimum, _res.GetString("MAX"), Maximum)
                : string.Format("{0} L{1}   {2}: {3}", _unit, _phase, _res.GetString("EVENT_START"), Start);
        }
    }
}
