// Replacement of the TeeChart library's tool (no package registry serves it): something drawn over
// a chart or answering the mouse on it. A tool made with a chart joins the chart's tools.
using System.Windows.Forms;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
    public abstract class Tool : TeeBase
    {
        private bool _active = true;

        protected Tool()
        {
        }

        protected Tool(Chart chart)
        {
            chart?.Tools.Add(this);
        }

        /// <summary>An inactive tool is neither drawn nor answers the mouse.</summary>
        public bool Active
        {
            get { return _active; }
            set { _active = value; Chart?.Invalidate(); }
        }

        /// <summary>Draws the tool once the chart has drawn its axes (and series).</summary>
        protected internal virtual void Draw(Graphics3D g)
        {
        }

        /// <summary>Mouse handling on the chart; true when the tool took the press.</summary>
        internal virtual bool MouseDown(MouseEventArgs e)
        {
            return false;
        }

        internal virtual void MouseMove(MouseEventArgs e)
        {
        }

        internal virtual void MouseUp(MouseEventArgs e)
        {
        }
    }
}
