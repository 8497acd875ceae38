// Replacement of the TeeChart library's Theme (no package registry serves it): a named look (the
// colours of panel, wall, texts, lines and series) that Apply gives a chart.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public abstract class Theme
    {
        /// <summary>
        /// The chart a theme is made with is not kept: Apply(Chart) gives the look to the chart
        /// it is handed.
        /// </summary>
        protected Theme(Chart chart)
        {
        }

        /// <summary>
        /// Gives the chart this theme's look.
        /// </summary>
        public abstract void Apply(Chart chart);

        /// <summary>
        /// Sets the colours of every part a theme changes. The panel gets a gradient from back to
        /// backEnd when they differ; texts are the axis labels and titles, the header and the
        /// legend; lines are the axis lines.
        /// </summary>
        protected static void SetColors(Chart chart, Color back, Color backEnd, Color wall, Color text,
            Color lines, Color grid, params Color[] palette)
        {
            chart.Panel.Brush.Color = back;
            chart.Panel.Brush.Gradient.Visible = back != backEnd;
            chart.Panel.Brush.Gradient.StartColor = back;
            chart.Panel.Brush.Gradient.EndColor = backEnd;
            chart.Walls.Back.Brush.Color = wall;
            foreach (var axis in new[] { chart.Axes.Left, chart.Axes.Top, chart.Axes.Right, chart.Axes.Bottom })
            {
                axis.AxisPen.Color = lines;
                axis.Grid.Color = grid;
                axis.Labels.Font.Brush.Color = text;
                axis.Title.Font.Brush.Color = text;
            }
            chart.Header.Font.Brush.Color = text;
            chart.Legend.Font.Brush.Color = text;
            chart.ColorPalette = palette;
        }
    }
}
