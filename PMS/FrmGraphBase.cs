using System;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;

namespace PMS
{
    /// <summary>
    /// Online graph window of one device and one graph kind (formOnline_OnShowGraph opens one per
    /// GRAPH_TYPE and device). Values over time are drawn as a rolling line per phase that keeps
    /// the last GraphSetting.Points values; harmonics are drawn as bars, one per row and phase,
    /// holding the last value. Each graph kind is a small subclass giving the AddValue its feeder
    /// calls.
    /// </summary>
    public partial class FrmGraphBase : DockContent
    {
        private GraphSettings _graphSetting;

        public FrmGraphBase()
        {
            InitializeComponent();
        }

        public MyResourceManager RES { get; set; }

        /// <summary>
        /// Title, axis texts, legend, decimals and unit of the graph; set before the first value.
        /// </summary>
        public GraphSettings GraphSetting
        {
            get { return _graphSetting; }
            set
            {
                _graphSetting = value;
                ApplySetting();
            }
        }

        /// <summary>
        /// Adds a value to the rolling line of a phase (1 to 5 are L1 to L5 in the colours of
        /// PHASE_COLOR; 0 is the one line of a single-value graph). Once the line holds Points
        /// values, each new value drops the oldest.
        /// </summary>
        protected void AddRollingValue(int phase, float val)
        {
            GraphPane pane = zedGraphControl.GraphPane;
            CurveItem curve = pane.CurveList[SeriesName(phase)];
            if (curve == null)
            {
                pane.XAxis.Type = AxisType.Date;
                pane.XAxis.Scale.Format = "HH:mm:ss";
                curve = pane.AddCurve(SeriesName(phase), new RollingPointPairList(_graphSetting.Points), PhaseColor(phase), SymbolType.None);
            }
            // cos φ comes signed by the reactive direction (capacitive below zero); it is drawn on
            // the scale that has 1 in the middle, inductive above and capacitive below.
            double y = val;
            if (_graphSetting.IsCosFi)
                y = val >= 0 ? 1 - val : -1 - val;
            curve.AddPoint(new XDate(DateTime.Now), y);
            Redraw();
        }

        /// <summary>
        /// Sets the bar of a harmonic row of a phase (1 to 5 are L1 to L5) to a value.
        /// </summary>
        protected void SetBarValue(int row, int phase, float val)
        {
            GraphPane pane = zedGraphControl.GraphPane;
            CurveItem bars = pane.CurveList[SeriesName(phase)];
            if (bars == null)
            {
                pane.XAxis.Type = AxisType.Linear;
                bars = pane.AddBar(SeriesName(phase), new PointPairList(), PhaseColor(phase));
            }
            var points = (PointPairList)bars.Points;
            int i = points.FindIndex(p => p.X == row);
            if (i < 0)
            {
                points.Add(row, val);
                points.Sort();
            }
            else
            {
                points[i].Y = val;
            }
        }

        /// <summary>
        /// Draws the values added since the last call.
        /// </summary>
        protected void Redraw()
        {
            zedGraphControl.AxisChange();
            zedGraphControl.Invalidate();
        }

        private string SeriesName(int phase)
        {
            return phase == 0 ? _graphSetting.Title : "L" + phase;
        }

        private static Color PhaseColor(int phase)
        {
            switch (phase)
            {
                case 2: return PHASE_COLOR.L2;
                case 3: return PHASE_COLOR.L3;
                case 4: return PHASE_COLOR.L4;
                case 5: return PHASE_COLOR.L5;
                default: return PHASE_COLOR.L1;
            }
        }

        /// <summary>
        /// Gives the graph the texts of its setting and the look of the chart theme chosen in the
        /// program settings (ChartTheme.Theme).
        /// </summary>
        private void ApplySetting()
        {
            GraphPane pane = zedGraphControl.GraphPane;
            Text = string.IsNullOrEmpty(_graphSetting.Locate) ? _graphSetting.Title : _graphSetting.Locate + " - " + _graphSetting.Title;
            pane.Title.Text = _graphSetting.Title;
            pane.XAxis.Title.Text = _graphSetting.XAxisText;
            pane.YAxis.Title.Text = string.IsNullOrEmpty(_graphSetting.Unit) ? _graphSetting.YAxisText : _graphSetting.YAxisText + " [" + _graphSetting.Unit + "]";
            pane.Legend.IsVisible = _graphSetting.ShowLegend;
            pane.YAxis.Scale.Format = "F" + _graphSetting.RoundDecimal;
            if (_graphSetting.IsCosFi)
            {
                // A position u on the cos φ scale reads 1 - |u|.
                pane.YAxis.ScaleFormatEvent += (p, axis, val, index) => (1 - Math.Abs(val)).ToString("F" + _graphSetting.RoundDecimal);
            }

            var look = new Steema.TeeChart.Chart();
            ChartTheme.Theme.Apply(look);
            pane.Fill = new Fill(look.Panel.Brush.Gradient.StartColor, look.Panel.Brush.Gradient.EndColor, 90f);
            pane.Chart.Fill = new Fill(look.Walls.Back.Brush.Color);
            pane.Chart.Border.Color = look.Axes.Left.AxisPen.Color;
            pane.Title.FontSpec.FontColor = look.Header.Font.Brush.Color;
            pane.Legend.FontSpec.FontColor = look.Legend.Font.Brush.Color;
            pane.Legend.Fill = new Fill(look.Walls.Back.Brush.Color);
            ApplyAxisLook(pane.XAxis, look.Axes.Bottom);
            ApplyAxisLook(pane.YAxis, look.Axes.Left);
            Redraw();
        }

        private static void ApplyAxisLook(ZedGraph.Axis axis, Steema.TeeChart.Axis look)
        {
            axis.Color = look.AxisPen.Color;
            axis.MajorTic.Color = look.AxisPen.Color;
            axis.MinorTic.Color = look.AxisPen.Color;
            axis.MajorGrid.IsVisible = true;
            axis.MajorGrid.Color = look.Grid.Color;
            axis.Scale.FontSpec.FontColor = look.Labels.Font.Brush.Color;
            axis.Title.FontSpec.FontColor = look.Title.Font.Brush.Color;
        }
    }
}
