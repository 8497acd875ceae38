// Replacement of the TeeChart library's Chart (no package registry serves it): the parts of a chart
// and their look, as themes set it, and the drawing of the whole chart into a rectangle (for the
// TChart control on screen, for printing and for images).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    public class Chart
    {
        private bool _drawing;

        public Chart()
        {
            Axes = new Axes(this);
            Series = new SeriesCollection(this);
            Tools = new ToolsCollection(this);
            Legend = new Legend(this);
        }

        public ChartPanel Panel { get; } = new ChartPanel();

        public Walls Walls { get; } = new Walls();

        public Axes Axes { get; }

        public Title Header { get; } = new Title(true);

        public Title Footer { get; } = new Title(false);

        public Legend Legend { get; }

        public Aspect Aspect { get; } = new Aspect();

        public SeriesCollection Series { get; }

        public ToolsCollection Tools { get; }

        /// <summary>The canvas the chart draws on (and measures texts with between drawings).</summary>
        public Graphics3D Graphics3D { get; } = new Graphics3D();

        /// <summary>The plotting area inside the axes, as last drawn.</summary>
        public Rectangle ChartRect { get; private set; }

        /// <summary>The whole rectangle the chart was last drawn into.</summary>
        internal Rectangle Bounds { get; private set; }

        /// <summary>
        /// Colours given to series in turn, the first series the first colour.
        /// </summary>
        public Color[] ColorPalette { get; set; } = { Color.Red, Color.Green, Color.Blue, Color.Orange };

        /// <summary>The control showing this chart, if any; it is told when the chart changes and raises the drawing events.</summary>
        internal TChart Control { get; set; }

        /// <summary>Asks the control to draw the chart again (not while it is drawing).</summary>
        internal void Invalidate()
        {
            if (!_drawing && Control != null)
                Control.InvalidateChart();
        }

        /// <summary>
        /// Draws the chart into the rectangle: panel, header, footer and legend, then the axes
        /// around the chart rectangle, the series and the tools, raising the control's events
        /// (BeforeDrawAxes, GetAxesChartRect, BeforeDrawSeries, AfterDraw) on the way.
        /// </summary>
        internal void Draw(Graphics graphics, Rectangle bounds)
        {
            var g = Graphics3D;
            _drawing = true;
            g.Graphics = graphics;
            try
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                var series = Series.ToList();
                var tools = Tools.ToList();
                var axes = Axes.All.ToList();

                Bounds = bounds;
                Panel.Brush.Fill(graphics, bounds);
                var r = Panel.Inside(bounds);
                int header = Header.Draw(g, r, false);
                r = Rectangle.FromLTRB(r.Left, r.Top + header, r.Right, r.Bottom - Footer.Draw(g, r, true));
                r = Rectangle.FromLTRB(r.Left, r.Top + Legend.Draw(g, r), r.Right, r.Bottom);

                // Ranges first (the right and top axes follow the left and bottom ones), so that
                // BeforeDrawAxes handlers see them.
                foreach (var axis in axes.OrderBy(a => a.OtherSide))
                    axis.CalcRange();
                Control?.OnBeforeDrawAxes(g);

                // Room for the standard axes' labels, worked out with the axes placed in the
                // rectangle as it is so far; custom axes take none (their margin is the caller's).
                foreach (var axis in axes)
                {
                    axis.SetPosition(r);
                    axis.CalcLabels();
                }
                r = Rectangle.FromLTRB(r.Left + Axes.Left.Size(), r.Top + Axes.Top.Size(),
                    r.Right - Axes.Right.Size(), r.Bottom - Axes.Bottom.Size());
                ChartRect = r;
                Control?.OnGetAxesChartRect();
                foreach (var axis in axes)
                {
                    axis.SetPosition(r);
                    axis.CalcLabels();
                }

                if (Walls.Visible && Walls.Back.Visible && !Walls.Back.Transparent)
                    Walls.Back.Brush.Fill(graphics, r);
                foreach (var axis in axes)
                    axis.Draw(g, r);

                Control?.OnBeforeDrawSeries(g);
                foreach (var tool in tools.Where(t => t.Active && (t as ColorLine)?.DrawBehind == true))
                    tool.Draw(g);
                foreach (var s in series.Where(s => s.Active))
                {
                    graphics.SetClip(r);
                    s.OnBeforeDrawValues(g);
                    s.Draw(g);
                    s.OnAfterDrawValues(g);
                    graphics.ResetClip();
                }
                foreach (var tool in tools.Where(t => t.Active && (t as ColorLine)?.DrawBehind != true))
                    tool.Draw(g);
                Control?.OnAfterDraw(g);
            }
            finally
            {
                g.Graphics = null;
                _drawing = false;
            }
        }
    }
}
