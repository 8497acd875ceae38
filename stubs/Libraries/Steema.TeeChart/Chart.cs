// Replacement of the TeeChart library's Chart (no package registry serves it): the parts of a chart
// and their look, as themes set it and a chart control draws it.
using System.Drawing;

namespace Steema.TeeChart
{
    public class Chart
    {
        public ChartPanel Panel { get; } = new ChartPanel();

        public Walls Walls { get; } = new Walls();

        public Axes Axes { get; } = new Axes();

        public Title Header { get; } = new Title();

        public Legend Legend { get; } = new Legend();

        /// <summary>
        /// Colours given to series in turn, the first series the first colour.
        /// </summary>
        public Color[] ColorPalette { get; set; } = { Color.Red, Color.Green, Color.Blue, Color.Orange };
    }
}
