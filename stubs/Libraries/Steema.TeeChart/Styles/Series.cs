// Replacement of the TeeChart library's series (no package registry serves it): a set of points read
// from a DataTable (DataSource, with the columns named by XValues and YValues.DataMember), drawn
// against the bottom axis and a vertical axis in its colour. Subclasses draw the points.
using System.Data;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public abstract class Series : TeeBase
    {
        private object _dataSource;
        private bool _active = true;
        private bool _loaded;

        protected Series()
        {
            XValues = new ValueList(this);
            YValues = new ValueList(this);
        }

        protected Series(Chart chart) : this()
        {
            chart?.Series.Add(this);
        }

        public event PaintChartEventHandler BeforeDrawValues;

        public event PaintChartEventHandler AfterDrawValues;

        /// <summary>An inactive series is neither drawn nor counted in its axes' ranges.</summary>
        public bool Active
        {
            get { return _active; }
            set { _active = value; Chart?.Invalidate(); }
        }

        public Color Color { get; set; } = Color.Empty;

        public string Title { get; set; } = "";

        /// <summary>The DataTable the values are read from.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; DataChanged(); }
        }

        public ValueList XValues { get; }

        public ValueList YValues { get; }

        /// <summary>The custom vertical axis, or null for the left axis.</summary>
        public Axis CustomVertAxis { get; set; }

        /// <summary>Setting it puts the series back on the left axis.</summary>
        public VerticalAxis VertAxis
        {
            get { return VerticalAxis.Left; }
            set { CustomVertAxis = null; }
        }

        public Axis GetVertAxis
        {
            get { return CustomVertAxis ?? Chart.Axes.Left; }
        }

        public Axis GetHorizAxis
        {
            get { return Chart.Axes.Bottom; }
        }

        public SeriesPoint this[int index]
        {
            get { return new SeriesPoint(XValues[index], YValues[index]); }
        }

        /// <summary>The first point whose X is within the bottom axis's range (0 without one).</summary>
        public int FirstVisibleIndex
        {
            get
            {
                for (int i = 0; i < XValues.Count; i++)
                    if (XValues[i] >= GetHorizAxis.Minimum)
                        return i;
                return 0;
            }
        }

        /// <summary>The last point whose X is within the bottom axis's range.</summary>
        public int LastVisibleIndex
        {
            get
            {
                for (int i = XValues.Count - 1; i >= 0; i--)
                    if (XValues[i] <= GetHorizAxis.Maximum)
                        return i;
                return XValues.Count - 1;
            }
        }

        public int CalcXPosValue(double value)
        {
            return GetHorizAxis.CalcPosValue(value);
        }

        public int CalcYPosValue(double value)
        {
            return GetVertAxis.CalcPosValue(value);
        }

        /// <summary>The pixel X of a point.</summary>
        public int CalcXPos(int index)
        {
            return CalcXPosValue(XValues[index]);
        }

        /// <summary>Draws the points; the chart has placed the axes.</summary>
        internal abstract void Draw(Graphics3D g);

        internal void OnBeforeDrawValues(Graphics3D g)
        {
            BeforeDrawValues?.Invoke(this, g);
        }

        internal void OnAfterDrawValues(Graphics3D g)
        {
            AfterDrawValues?.Invoke(this, g);
        }

        /// <summary>The values are read again, from the DataSource table as it is then, when next used.</summary>
        internal void DataChanged()
        {
            _loaded = false;
            Chart?.Invalidate();
        }

        internal void CheckLoaded()
        {
            if (_loaded)
                return;
            _loaded = true;
            var table = _dataSource as DataTable;
            XValues.Load(table);
            YValues.Load(table);
        }
    }
}
