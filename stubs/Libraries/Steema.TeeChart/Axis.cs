// Replacement of the TeeChart library's axis (no package registry serves it): an axis of the chart,
// standard (left, top, right, bottom) or custom (vertical, at the left, placed by its start and end
// positions). It works out its range from its series (unless set), its place in the chart
// rectangle, its labels, maps values to pixels and back, and draws its grid, line, ticks, labels and
// title.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    public class Axis : TeeBase
    {
        private static readonly double[] TimeSteps =
        {
            1 / 86400.0, 2 / 86400.0, 5 / 86400.0, 10 / 86400.0, 15 / 86400.0, 30 / 86400.0,
            1 / 1440.0, 2 / 1440.0, 5 / 1440.0, 10 / 1440.0, 15 / 1440.0, 30 / 1440.0,
            1 / 24.0, 2 / 24.0, 3 / 24.0, 6 / 24.0, 12 / 24.0, 1, 2, 7, 14
        };

        private static readonly int[] MonthSteps = { 1, 2, 3, 6, 12, 24, 60, 120 };

        private readonly string _name;
        private readonly List<KeyValuePair<double, string>> _labels = new List<KeyValuePair<double, string>>();
        private double _minimum;
        private double _maximum;
        private bool _automaticMinimum = true;
        private bool _automaticMaximum = true;
        private int _position;

        internal Axis(Chart chart, string name, bool horizontal, bool otherSide)
        {
            Chart = chart;
            _name = name;
            Horizontal = horizontal;
            OtherSide = otherSide;
            Labels = new AxisLabels(this);
            Title = new AxisTitle(this) { Angle = horizontal ? 0 : 90 };
        }

        /// <summary>A custom axis: vertical, at the left of the chart rectangle.</summary>
        public Axis(Chart chart) : this(chart, null, false, false)
        {
        }

        public ChartPen AxisPen { get; } = new ChartPen();

        public GridPen Grid { get; } = new GridPen { Color = Color.Gray, Style = System.Drawing.Drawing2D.DashStyle.Dot };

        public ChartPen Ticks { get; } = new ChartPen();

        public ChartPen MinorTicks { get; } = new ChartPen();

        public AxisLabels Labels { get; }

        public AxisTitle Title { get; }

        /// <summary>Where the axis starts in the chart rectangle (from its top, or left), in StartEndPositionUnits.</summary>
        public double StartPosition { get; set; }

        public double EndPosition { get; set; } = 100;

        public PositionUnits StartEndPositionUnits { get; set; } = PositionUnits.Percent;

        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; Chart.Invalidate(); }
        }

        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Chart.Invalidate(); }
        }

        /// <summary>When true the chart sets Minimum to the smallest value of the axis's active series.</summary>
        public bool AutomaticMinimum
        {
            get { return _automaticMinimum; }
            set { _automaticMinimum = value; Chart.Invalidate(); }
        }

        public bool AutomaticMaximum
        {
            get { return _automaticMaximum; }
            set { _automaticMaximum = value; Chart.Invalidate(); }
        }

        /// <summary>When true an automatic Minimum is lowered to the label step below it.</summary>
        public bool MinimumRound { get; set; }

        public bool MaximumRound { get; set; }

        /// <summary>Pixels kept free between the axis's start and its minimum.</summary>
        public int MinimumOffset { get; set; }

        public int MaximumOffset { get; set; }

        /// <summary>The smallest Y value of the active series on this axis (0 without any).</summary>
        public double MinYValue
        {
            get { return YValues().DefaultIfEmpty().Min(); }
        }

        public double MaxYValue
        {
            get { return YValues().DefaultIfEmpty().Max(); }
        }

        /// <summary>The pixel where the axis starts (top or left), as last placed.</summary>
        public int IStartPos { get; private set; }

        public int IEndPos { get; private set; }

        internal bool Horizontal { get; }

        /// <summary>Right or top: opposite to the usual side.</summary>
        internal bool OtherSide { get; }

        /// <summary>An axis is drawn when a series uses it or it has custom labels.</summary>
        internal bool InUse
        {
            get { return AxisSeries.Any() || Labels.Items.Count > 0; }
        }

        private IEnumerable<Series> AxisSeries
        {
            get { return Chart.Series.Where(s => (Horizontal ? s.GetHorizAxis : s.GetVertAxis) == this); }
        }

        /// <summary>A right or top axis without series follows the range of the left or bottom one.</summary>
        private Axis Master
        {
            get
            {
                if (!OtherSide || AxisSeries.Any())
                    return this;
                return Horizontal ? Chart.Axes.Bottom : Chart.Axes.Left;
            }
        }

        private bool IsDateTime
        {
            get { return Master.AxisSeries.Any(s => (Horizontal ? s.XValues : s.YValues).DateTime); }
        }

        /// <summary>The pixel of a value.</summary>
        public int CalcPosValue(double value)
        {
            int from, to;
            Ends(out from, out to);
            double range = Maximum - Minimum;
            if (range == 0 || double.IsNaN(range))
                return (from + to) / 2;
            double position = from + (value - Minimum) * (to - from) / range;
            return (int)Math.Round(Math.Max(-100000, Math.Min(100000, position)));
        }

        /// <summary>The pixel of a value is from + (value - Minimum) * scale; for drawing many points.</summary>
        internal void Scale(out int from, out double scale)
        {
            int to;
            Ends(out from, out to);
            double range = Maximum - Minimum;
            scale = range == 0 || double.IsNaN(range) ? 0 : (to - from) / range;
            if (scale == 0)
                from = (from + to) / 2;
        }

        /// <summary>The value at a pixel.</summary>
        public double CalcPosPoint(int position)
        {
            int from, to;
            Ends(out from, out to);
            return from == to ? Minimum : Minimum + (position - from) * (Maximum - Minimum) / (to - from);
        }

        /// <summary>The width of the widest label, as last worked out.</summary>
        public int MaxLabelsWidth()
        {
            var g = Chart.Graphics3D;
            return _labels.Count == 0 ? 0 : _labels.Max(l => (int)Math.Ceiling(g.MeasureString(Labels.Font, l.Value).Width));
        }

        /// <summary>The title's caption, or the axis's name when it has none.</summary>
        public string TitleOrName()
        {
            if (!string.IsNullOrEmpty(Title.Caption))
                return Title.Caption;
            return _name ?? "Custom " + Chart.Axes.Custom.IndexOf(this);
        }

        /// <summary>Sets an automatic Minimum and Maximum from the axis's active series.</summary>
        internal void CalcRange()
        {
            if (Master != this)
            {
                if (AutomaticMinimum)
                    _minimum = Master.Minimum;
                if (AutomaticMaximum)
                    _maximum = Master.Maximum;
                return;
            }
            double min = double.MaxValue, max = double.MinValue;
            foreach (var series in AxisSeries.Where(s => s.Active))
            {
                var values = Horizontal ? series.XValues : series.YValues;
                for (int i = 0; i < values.Count; i++)
                {
                    if (double.IsNaN(values[i]))
                        continue;
                    min = Math.Min(min, values[i]);
                    max = Math.Max(max, values[i]);
                }
            }
            if (min > max)
                return;
            if (AutomaticMinimum)
                _minimum = min;
            if (AutomaticMaximum)
                _maximum = max;
            if (AutomaticMinimum && AutomaticMaximum && _minimum == _maximum)
            {
                _minimum -= 1;
                _maximum += 1;
            }
        }

        /// <summary>Places the axis in the chart rectangle.</summary>
        internal void SetPosition(Rectangle r)
        {
            int from = Horizontal ? r.Left : r.Top, length = Horizontal ? r.Width : r.Height;
            double unit = StartEndPositionUnits == PositionUnits.Pixels ? 1 : length / 100.0;
            IStartPos = from + (int)(StartPosition * unit);
            IEndPos = from + (int)(EndPosition * unit);
            _position = Horizontal ? (OtherSide ? r.Top : r.Bottom) : (OtherSide ? r.Right : r.Left);
        }

        /// <summary>
        /// Works out the labels: the custom items in range, or values at a step that leaves room
        /// between labels (dates at whole seconds, minutes, hours, days or months). An automatic,
        /// rounded end is moved to the step.
        /// </summary>
        internal void CalcLabels()
        {
            _labels.Clear();
            double range = Maximum - Minimum;
            if (Labels.Items.Count > 0)
            {
                foreach (var item in Labels.Items.Where(i => i.Value >= Minimum - range * 1e-9 && i.Value <= Maximum + range * 1e-9))
                    _labels.Add(new KeyValuePair<double, string>(item.Value, item.Text ?? item.Value.ToString(Labels.ValueFormat)));
                return;
            }
            int length = Math.Abs(IEndPos - IStartPos) - MinimumOffset - MaximumOffset;
            if (!(range > 0) || length <= 0)
                return;
            var g = Chart.Graphics3D;
            double space = Horizontal
                ? Math.Max(g.MeasureString(Labels.Font, Text(Minimum)).Width, g.MeasureString(Labels.Font, Text(Maximum)).Width) + 12
                : g.MeasureString(Labels.Font, Text(Maximum)).Height * 2;
            double wanted = range * space / length;
            if (IsDateTime && wanted > TimeSteps.Last())
            {
                int months = MonthSteps.FirstOrDefault(m => m * 30 >= wanted);
                months = months == 0 ? MonthSteps.Last() : months;
                var date = DateTime.FromOADate(Minimum);
                date = new DateTime(date.Year, date.Month, 1);
                while (date.ToOADate() < Minimum || (date.Year * 12 + date.Month - 1) % months != 0)
                    date = date.AddMonths(1);
                for (; date.ToOADate() <= Maximum; date = date.AddMonths(months))
                    _labels.Add(new KeyValuePair<double, string>(date.ToOADate(), Text(date.ToOADate())));
                return;
            }
            double step = IsDateTime ? TimeSteps.FirstOrDefault(s => s >= wanted) : NiceStep(wanted);
            if (AutomaticMinimum && MinimumRound)
                _minimum = Math.Floor(_minimum / step) * step;
            if (AutomaticMaximum && MaximumRound)
                _maximum = Math.Ceiling(_maximum / step) * step;
            for (double k = Math.Ceiling(Minimum / step - 1e-9); k * step <= Maximum + step * 1e-9; k++)
            {
                double value = Math.Abs(k) < 1e-9 ? 0 : k * step;
                _labels.Add(new KeyValuePair<double, string>(value, Text(value)));
            }
        }

        /// <summary>The room the axis takes outside the chart rectangle (ticks, labels, title).</summary>
        internal int Size()
        {
            if (!InUse)
                return 0;
            return (Ticks.Visible ? 4 : 0) + 2 + LabelsSize() + (Title.Height > 0 ? Title.Height + 4 : 0);
        }

        /// <summary>Draws the grid across the chart rectangle, the line, ticks, labels and title.</summary>
        internal void Draw(Graphics3D g, Rectangle chartRect)
        {
            Labels.Positions.Clear();
            if (!InUse)
                return;
            var graphics = g.Graphics;
            int tick = Ticks.Visible ? 4 : 0, side = OtherSide ? 1 : -1;
            if (Horizontal)
                side = -side;
            using (var gridPen = Grid.DrawingPen)
            using (var tickPen = Ticks.DrawingPen)
            {
                for (int i = 0; i < _labels.Count; i++)
                {
                    int p = CalcPosValue(_labels[i].Key);
                    if (Grid.Visible && i % Math.Max(1, Grid.DrawEvery) == 0)
                    {
                        if (Horizontal)
                            graphics.DrawLine(gridPen, p, chartRect.Top, p, chartRect.Bottom);
                        else
                            graphics.DrawLine(gridPen, chartRect.Left, p, chartRect.Right, p);
                    }
                    if (tick > 0)
                        Line(graphics, tickPen, p, _position, _position + side * tick);
                    if (MinorTicks.Visible && Labels.Items.Count == 0 && i > 0)
                    {
                        using (var minorPen = MinorTicks.DrawingPen)
                        {
                            int previous = CalcPosValue(_labels[i - 1].Key);
                            for (int j = 1; j < 4; j++)
                                Line(graphics, minorPen, previous + (p - previous) * j / 4, _position, _position + side * 2);
                        }
                    }
                    DrawLabel(g, _labels[i].Value, p, _position + side * (tick + 2));
                }
            }
            if (AxisPen.Visible)
            {
                using (var pen = AxisPen.DrawingPen)
                {
                    if (Horizontal)
                        graphics.DrawLine(pen, IStartPos, _position, IEndPos, _position);
                    else
                        graphics.DrawLine(pen, _position, IStartPos, _position, IEndPos);
                }
            }
            if (Title.Height > 0)
            {
                float distance = tick + 2 + LabelsSize() + 2 + Title.Height / 2f;
                var centre = Horizontal
                    ? new PointF((IStartPos + IEndPos) / 2f, _position + side * distance)
                    : new PointF(_position + side * distance, (IStartPos + IEndPos) / 2f);
                g.RotatedText(Title.Font, Title.Caption, centre, Title.Angle);
            }
        }

        private static double NiceStep(double wanted)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(wanted)));
            foreach (var factor in new[] { 1, 2, 5 })
                if (factor * power >= wanted)
                    return factor * power;
            return 10 * power;
        }

        private IEnumerable<double> YValues()
        {
            return AxisSeries.Where(s => s.Active)
                .SelectMany(s => Enumerable.Range(0, s.YValues.Count).Select(i => s.YValues[i]))
                .Where(v => !double.IsNaN(v));
        }

        /// <summary>The pixels of Minimum and Maximum: inside the ends by the offsets, maximum at the top.</summary>
        private void Ends(out int from, out int to)
        {
            if (Horizontal)
            {
                from = IStartPos + MinimumOffset;
                to = IEndPos - MaximumOffset;
            }
            else
            {
                from = IEndPos - MinimumOffset;
                to = IStartPos + MaximumOffset;
            }
        }

        private string Text(double value)
        {
            string text = IsDateTime
                ? DateTime.FromOADate(value).ToString(Labels.DateTimeFormat)
                : value.ToString(Labels.ValueFormat);
            text = text.Replace("\r\n", "\n");
            return Labels.MultiLine ? text.Replace(' ', '\n') : text;
        }

        private int LabelsSize()
        {
            if (!Horizontal && Labels.CustomSize > 0)
                return Labels.CustomSize;
            var g = Chart.Graphics3D;
            return _labels.Count == 0 ? 0 : _labels.Max(l =>
            {
                var size = g.MeasureString(Labels.Font, l.Value);
                return (int)Math.Ceiling(Horizontal ? size.Height : size.Width);
            });
        }

        /// <summary>A tick across the axis line at pixel p, from one distance from it to another.</summary>
        private void Line(Graphics graphics, Pen pen, int p, int from, int to)
        {
            if (Horizontal)
                graphics.DrawLine(pen, p, from, p, to);
            else
                graphics.DrawLine(pen, from, p, to, p);
        }

        /// <summary>
        /// Writes a label's lines beside the axis at pixel p (centred on it), starting at the
        /// given distance from the chart, and keeps its rectangle in Labels' positions.
        /// </summary>
        private void DrawLabel(Graphics3D g, string text, int p, int at)
        {
            var size = g.MeasureString(Labels.Font, text);
            int width = (int)Math.Ceiling(size.Width), height = (int)Math.Ceiling(size.Height);
            var r = Horizontal
                ? new Rectangle(p - width / 2, OtherSide ? at - height : at, width, height)
                : new Rectangle(OtherSide ? at : at - width, p - height / 2, width, height);
            int y = r.Top, lineHeight = g.FontHeight(Labels.Font);
            foreach (var line in text.Split('\n'))
            {
                float lineWidth = g.TextWidth(Labels.Font, line);
                int x = Horizontal ? r.Left + (int)((width - lineWidth) / 2) : (OtherSide ? r.Left : r.Right - (int)lineWidth);
                g.TextOut(Labels.Font, x, y, line);
                y += lineHeight;
            }
            Labels.Positions.Add(r);
        }
    }
}
