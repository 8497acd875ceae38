// Replacement of the TeeChart library's TChart (no package registry serves it): the WinForms control
// showing a Chart, drawn with GDI+. The mouse works the legend's check boxes and the tools (dragged
// lines, nearest points, the legend scroll bar); dragging with the left button down and right over
// the chart zooms (Zoomed), dragging to the left undoes the zoom (UndoneZoom); dragging with the
// right button scrolls the bottom axis.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    public class TChart : Control
    {
        private readonly Dictionary<Axis, double[]> _unzoomed = new Dictionary<Axis, double[]>();
        private bool _painting;
        private Point _zoomFrom;
        private Point _zoomTo;
        private Point? _scrollFrom;

        public TChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw, true);
            Chart = new Chart { Control = this };
            Export = new ChartExport(this);
            Printer = new Printer(this);
        }

        public event PaintChartEventHandler AfterDraw;

        public event PaintChartEventHandler BeforeDrawSeries;

        public event PaintChartEventHandler BeforeDrawAxes;

        public event GetAxesChartRectEventHandler GetAxesChartRect;

        public event EventHandler Zoomed;

        public event EventHandler UndoneZoom;

        public Chart Chart { get; }

        public Aspect Aspect
        {
            get { return Chart.Aspect; }
        }

        public Axes Axes
        {
            get { return Chart.Axes; }
        }

        public SeriesCollection Series
        {
            get { return Chart.Series; }
        }

        public ToolsCollection Tools
        {
            get { return Chart.Tools; }
        }

        public Graphics3D Graphics3D
        {
            get { return Chart.Graphics3D; }
        }

        public Title Header
        {
            get { return Chart.Header; }
        }

        public Title Footer
        {
            get { return Chart.Footer; }
        }

        public Legend Legend
        {
            get { return Chart.Legend; }
        }

        public ChartPanel Panel
        {
            get { return Chart.Panel; }
        }

        public Walls Walls
        {
            get { return Chart.Walls; }
        }

        public Zoom Zoom { get; } = new Zoom();

        public ChartExport Export { get; }

        public Printer Printer { get; }

        /// <summary>Draws the chart again; asked while drawing, it draws again once this drawing is done.</summary>
        public override void Refresh()
        {
            if (_painting)
                Invalidate();
            else
                base.Refresh();
        }

        /// <summary>The chart drawn into a bitmap of the control's size.</summary>
        internal Bitmap DrawBitmap()
        {
            var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (var g = Graphics.FromImage(bitmap))
                Draw(g);
            return bitmap;
        }

        /// <summary>Called by the chart when it changed; from another thread it is passed to the control's own.</summary>
        internal void InvalidateChart()
        {
            if (!IsHandleCreated)
                return;
            if (InvokeRequired)
                BeginInvoke((Action)InvalidateChart);
            else
                Invalidate();
        }

        internal void OnBeforeDrawAxes(Graphics3D g)
        {
            BeforeDrawAxes?.Invoke(this, g);
        }

        internal void OnGetAxesChartRect()
        {
            GetAxesChartRect?.Invoke(this, new GetAxesChartRectEventArgs());
        }

        internal void OnBeforeDrawSeries(Graphics3D g)
        {
            BeforeDrawSeries?.Invoke(this, g);
        }

        internal void OnAfterDraw(Graphics3D g)
        {
            AfterDraw?.Invoke(this, g);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics);
            if (Zoom.Active)
            {
                using (var pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
                    e.Graphics.DrawRectangle(pen, Rectangle.FromLTRB(Math.Min(_zoomFrom.X, _zoomTo.X), Math.Min(_zoomFrom.Y, _zoomTo.Y),
                        Math.Max(_zoomFrom.X, _zoomTo.X), Math.Max(_zoomFrom.Y, _zoomTo.Y)));
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!(e.Button == MouseButtons.Left && Legend.Click(e.Location))
                && !Tools.Where(t => t.Active).Reverse().ToList().Any(t => t.MouseDown(e))
                && Chart.ChartRect.Contains(e.Location))
            {
                if (e.Button == MouseButtons.Left)
                {
                    Zoom.Active = true;
                    _zoomFrom = _zoomTo = e.Location;
                }
                else if (e.Button == MouseButtons.Right)
                {
                    _scrollFrom = e.Location;
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The tools follow the mouse before MouseMove is raised, so its handlers see where the
        /// nearest points are.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            foreach (var tool in Tools.Where(t => t.Active).ToList())
                tool.MouseMove(e);
            if (Zoom.Active)
                _zoomTo = e.Location;
            if (_scrollFrom.HasValue)
            {
                var axis = Axes.Bottom;
                double shift = axis.CalcPosPoint(_scrollFrom.Value.X) - axis.CalcPosPoint(e.X);
                KeepUnzoomed(axis);
                axis.AutomaticMinimum = axis.AutomaticMaximum = false;
                axis.Minimum += shift;
                axis.Maximum += shift;
                _scrollFrom = e.Location;
            }
            base.OnMouseMove(e);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            foreach (var tool in Tools.ToList())
                tool.MouseUp(e);
            _scrollFrom = null;
            if (Zoom.Active && e.Button == MouseButtons.Left)
            {
                Zoom.Active = false;
                _zoomTo = e.Location;
                int dx = _zoomTo.X - _zoomFrom.X, dy = _zoomTo.Y - _zoomFrom.Y;
                if (dx < 0 && Math.Abs(dx) >= Zoom.MinPixels)
                    UndoZoom();
                else if (dx >= Zoom.MinPixels && (Zoom.Direction == ZoomDirections.Horizontal || dy >= Zoom.MinPixels))
                    ZoomTo(Rectangle.FromLTRB(_zoomFrom.X, _zoomFrom.Y, _zoomTo.X, _zoomTo.Y));
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        private void Draw(Graphics g)
        {
            _painting = true;
            try
            {
                Chart.Draw(g, ClientRectangle);
            }
            finally
            {
                _painting = false;
            }
        }

        /// <summary>
        /// Sets the bottom axis (and with ZoomDirections.Both the vertical axes of the series) to
        /// the values under the rectangle.
        /// </summary>
        private void ZoomTo(Rectangle r)
        {
            var axes = new List<Axis> { Axes.Bottom };
            if (Zoom.Direction == ZoomDirections.Both)
                axes.AddRange(Series.Select(s => s.GetVertAxis).Distinct());
            foreach (var axis in axes)
            {
                double a = axis.CalcPosPoint(axis.Horizontal ? r.Left : r.Top), b = axis.CalcPosPoint(axis.Horizontal ? r.Right : r.Bottom);
                KeepUnzoomed(axis);
                axis.AutomaticMinimum = axis.AutomaticMaximum = false;
                axis.Minimum = Math.Min(a, b);
                axis.Maximum = Math.Max(a, b);
            }
            Zoomed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Keeps how an axis was set before it is first zoomed or scrolled.</summary>
        private void KeepUnzoomed(Axis axis)
        {
            if (!_unzoomed.ContainsKey(axis))
                _unzoomed[axis] = new[] { axis.Minimum, axis.Maximum, axis.AutomaticMinimum ? 1 : 0, axis.AutomaticMaximum ? 1 : 0 };
        }

        private void UndoZoom()
        {
            foreach (var pair in _unzoomed)
            {
                pair.Key.Minimum = pair.Value[0];
                pair.Key.Maximum = pair.Value[1];
                pair.Key.AutomaticMinimum = pair.Value[2] == 1;
                pair.Key.AutomaticMaximum = pair.Value[3] == 1;
            }
            _unzoomed.Clear();
            UndoneZoom?.Invoke(this, EventArgs.Empty);
        }
    }
}
