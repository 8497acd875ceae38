// Replacement of the TeeChart library's axes (no package registry serves it): the four standard
// axes of a chart and the custom ones added to it. Indexed, the standard axes come first (left, top,
// right, bottom), then the custom axes in their order.
using System.Collections.Generic;
using System.Linq;

namespace Steema.TeeChart
{
    public class Axes
    {
        internal Axes(Chart chart)
        {
            Left = new Axis(chart, "Left", false, false);
            Top = new Axis(chart, "Top", true, true);
            Right = new Axis(chart, "Right", false, true);
            Bottom = new Axis(chart, "Bottom", true, false);
        }

        public Axis Left { get; }

        public Axis Top { get; }

        public Axis Right { get; }

        public Axis Bottom { get; }

        public List<Axis> Custom { get; } = new List<Axis>();

        public int Count
        {
            get { return 4 + Custom.Count; }
        }

        public Axis this[int index]
        {
            get { return All.ElementAt(index); }
        }

        /// <summary>True when every axis sets its minimum and maximum itself; setting it sets them all.</summary>
        public bool Automatic
        {
            get { return All.All(a => a.AutomaticMinimum && a.AutomaticMaximum); }
            set
            {
                foreach (var axis in All)
                {
                    axis.AutomaticMinimum = value;
                    axis.AutomaticMaximum = value;
                }
            }
        }

        internal IEnumerable<Axis> All
        {
            get { return new[] { Left, Top, Right, Bottom }.Concat(Custom); }
        }
    }
}
