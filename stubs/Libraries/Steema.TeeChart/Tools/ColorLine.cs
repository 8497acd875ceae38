// Replacement of the TeeChart library's color line tool (no package registry serves it): a line
// across the chart rectangle at a value of an axis (upright for a horizontal axis), which the mouse
// can drag; DragLine is raised as it moves.
using System;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
    public class ColorLine : Tool
    {
        private bool _dragging;

        public ColorLine(Chart c) : base(c)
        {
        }

        public event EventHandler DragLine;

        public ChartPen Pen { get; } = new ChartPen();

        public Axis Axis { get; set; }

        public double Value { get; set; }

        /// <summary>The chart is drawn flat, so the line is too.</summary>
        public bool Draw3D { get; set; } = true;

        /// <summary>When true the line is drawn before the series, under them.</summary>
        public bool DrawBehind { get; set; }

        public bool AllowDrag { get; set; } = true;

        /// <summary>The chart control draws again at each mouse move anyway, so this is kept only.</summary>
        public bool DragRepaint { get; set; }

        /// <summary>When false a drag stops at the ends of the axis.</summary>
        public bool NoLimitDrag { get; set; }

        protected internal override void Draw(Graphics3D g)
        {
            if (Axis == null || !Pen.Visible || Value < Math.Min(Axis.Minimum, Axis.Maximum) || Value > Math.Max(Axis.Minimum, Axis.Maximum))
                return;
            var r = Chart.ChartRect;
            int p = Axis.CalcPosValue(Value);
            using (var pen = Pen.DrawingPen)
            {
                if (Axis.Horizontal)
                    g.Graphics.DrawLine(pen, p, r.Top, p, r.Bottom);
                else
                    g.Graphics.DrawLine(pen, r.Left, p, r.Right, p);
            }
        }

        internal override bool MouseDown(MouseEventArgs e)
        {
            if (!AllowDrag || Axis == null || e.Button != MouseButtons.Left || !Chart.ChartRect.Contains(e.Location))
                return false;
            _dragging = Math.Abs((Axis.Horizontal ? e.X : e.Y) - Axis.CalcPosValue(Value)) <= 3;
            return _dragging;
        }

        internal override void MouseMove(MouseEventArgs e)
        {
            if (!_dragging)
                return;
            double value = Axis.CalcPosPoint(Axis.Horizontal ? e.X : e.Y);
            if (!NoLimitDrag)
                value = Math.Max(Math.Min(Axis.Minimum, Axis.Maximum), Math.Min(Math.Max(Axis.Minimum, Axis.Maximum), value));
            Value = value;
            DragLine?.Invoke(this, EventArgs.Empty);
        }

        internal override void MouseUp(MouseEventArgs e)
        {
            _dragging = false;
        }
    }
}
