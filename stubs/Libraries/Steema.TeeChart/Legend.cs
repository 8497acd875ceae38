// Replacement of the TeeChart library's legend (no package registry serves it): the series listed
// in rows above the plotting area, each with a check box showing whether it is active, a mark in its
// colour and its title. Clicking an item switches its series on or off. When there are more rows
// than MaxNumRows, a LegendScrollBar tool of the chart scrolls them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    public class Legend
    {
        private readonly Chart _chart;
        private readonly List<KeyValuePair<Rectangle, Series>> _items = new List<KeyValuePair<Rectangle, Series>>();

        internal Legend(Chart chart)
        {
            _chart = chart;
        }

        public ChartFont Font { get; set; } = new ChartFont();

        public LegendAlignments Alignment { get; set; } = LegendAlignments.Top;

        public bool CheckBoxes { get; set; }

        /// <summary>The frame around the legend.</summary>
        public ChartPen Pen { get; } = new ChartPen();

        public Shadow Shadow { get; } = new Shadow();

        public LegendSymbol Symbol { get; } = new LegendSymbol();

        /// <summary>Where the legend starts, in percent of the chart's width from its left.</summary>
        public int TopLeftPos { get; set; }

        /// <summary>When true the legend has no fill (the panel's colour), frame or shadow.</summary>
        public bool Transparent { get; set; }

        public LegendStyles LegendStyle { get; set; } = LegendStyles.Series;

        /// <summary>The most rows shown at once.</summary>
        public int MaxNumRows { get; set; } = 10;

        /// <summary>The legend's rectangle as last drawn, the rows it has and the first row shown.</summary>
        internal Rectangle Bounds { get; private set; }

        internal int RowCount { get; private set; }

        internal int FirstRow { get; private set; }

        /// <summary>
        /// Draws the legend at the top of the rectangle and returns the height it takes.
        /// </summary>
        internal int Draw(Graphics3D g, Rectangle r)
        {
            _items.Clear();
            Bounds = Rectangle.Empty;
            var series = _chart.Series.ToList();
            if (series.Count == 0)
                return 0;
            var scrollBar = _chart.Tools.OfType<LegendScrollBar>().FirstOrDefault(t => t.Active);
            int lineHeight = Math.Max(g.FontHeight(Font), Symbol.Squared ? Symbol.Width : 0) + 2;
            int box = CheckBoxes ? lineHeight - 4 : 0;
            int left = r.Left + r.Width * TopLeftPos / 100 + 4;
            int right = r.Right - 4 - (scrollBar != null ? scrollBar.Size + 4 : 0);

            // Lays the items out in rows.
            var places = new List<Rectangle>();
            int x = left, row = 0, widest = 0;
            foreach (var s in series)
            {
                int width = (box > 0 ? box + 4 : 0) + Symbol.Width + 4 + (int)Math.Ceiling(g.TextWidth(Font, s.Title)) + 12;
                if (x > left && x + width > right)
                {
                    x = left;
                    row++;
                }
                places.Add(new Rectangle(x, row, width, lineHeight));
                x += width;
                widest = Math.Max(widest, x);
            }
            RowCount = row + 1;
            int shown = Math.Min(RowCount, Math.Max(1, MaxNumRows));
            FirstRow = Math.Max(0, Math.Min(scrollBar != null ? scrollBar.Position : 0, RowCount - shown));
            if (scrollBar != null)
                scrollBar.Position = FirstRow;
            Bounds = new Rectangle(left - 4, r.Top, (scrollBar != null ? right + 4 : widest + 4) - left + 4, shown * lineHeight + 4);

            var graphics = g.Graphics;
            if (!Transparent)
            {
                if (Shadow.Visible)
                    using (var brush = new SolidBrush(Color.FromArgb(96, Color.Black)))
                        graphics.FillRectangle(brush, new Rectangle(Bounds.X + 3, Bounds.Y + 3, Bounds.Width, Bounds.Height));
                using (var brush = new SolidBrush(_chart.Panel.Brush.Color))
                    graphics.FillRectangle(brush, Bounds);
                if (Pen.Visible)
                    using (var pen = Pen.DrawingPen)
                        graphics.DrawRectangle(pen, Bounds);
            }

            for (int i = 0; i < series.Count; i++)
            {
                if (places[i].Y < FirstRow || places[i].Y >= FirstRow + shown)
                    continue;
                var item = new Rectangle(places[i].X, r.Top + 2 + (places[i].Y - FirstRow) * lineHeight, places[i].Width, lineHeight);
                _items.Add(new KeyValuePair<Rectangle, Series>(item, series[i]));
                int ix = item.X, middle = item.Y + lineHeight / 2;
                if (box > 0)
                {
                    var check = new Rectangle(ix, middle - box / 2, box, box);
                    graphics.FillRectangle(Brushes.White, check);
                    graphics.DrawRectangle(Pens.Gray, check);
                    if (series[i].Active)
                        using (var pen = new Pen(Color.Black, 2))
                            graphics.DrawLines(pen, new[] { new Point(check.X + 2, middle), new Point(check.X + box / 2 - 1, check.Bottom - 3), new Point(check.Right - 2, check.Y + 2) });
                    ix += box + 4;
                }
                using (var brush = new SolidBrush(series[i].Color))
                {
                    if (Symbol.Squared)
                        graphics.FillRectangle(brush, ix, middle - Symbol.Width / 2, Symbol.Width, Symbol.Width);
                    else
                        graphics.FillRectangle(brush, ix, middle - 1, Symbol.Width, 3);
                }
                g.TextOut(Font, ix + Symbol.Width + 4, middle - g.FontHeight(Font) / 2, series[i].Title);
            }
            return Bounds.Height + 4;
        }

        /// <summary>
        /// With check boxes, switches the series of the item at the point on or off; false when
        /// there is none.
        /// </summary>
        internal bool Click(Point point)
        {
            if (!CheckBoxes)
                return false;
            foreach (var item in _items.Where(i => i.Key.Contains(point)))
            {
                item.Value.Active = !item.Value.Active;
                return true;
            }
            return false;
        }
    }
}
