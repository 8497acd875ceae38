using System.Data;
using System.Linq;
using Xunit;
using ZedGraph;

namespace PMS.Tests
{
    /// <summary>
    /// The online graph windows the client opens per device and graph kind, fed as FrmMain's
    /// feeders feed them.
    /// </summary>
    [Collection("Screens")]
    public class OnlineGraphTests
    {
        private static GraphSettings Setting(int points, bool isCosFi = false)
        {
            return new GraphSettings { Title = "Graph", Points = points, RoundDecimal = 2, ShowLegend = true, IsCosFi = isCosFi };
        }

        private static double[] Ys(FrmGraphBase form, string series)
        {
            CurveItem curve = form.Controls.OfType<ZedGraphControl>().Single().GraphPane.CurveList[series];
            return Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].Y).ToArray();
        }

        private static double[] Xs(FrmGraphBase form, string series)
        {
            CurveItem curve = form.Controls.OfType<ZedGraphControl>().Single().GraphPane.CurveList[series];
            return Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].X).ToArray();
        }

        // A line keeps the last Points values of its own phase; a single-value graph has one line.
        [Fact]
        public void RollingLinesKeepTheLastPointsValuesPerPhase()
        {
            using (var uni = new FrmGraphUNI { GraphSetting = Setting(3) })
            using (var freq = new FrmGraphFREQ { GraphSetting = Setting(3) })
            {
                for (int i = 1; i <= 5; i++)
                    uni.AddValue(1, i);
                uni.AddValue(2, 230f);
                uni.AddValue(2, 231f);
                freq.AddValue(50f);

                Assert.Equal(new double[] { 3, 4, 5 }, Ys(uni, "L1"));
                Assert.Equal(new double[] { 230, 231 }, Ys(uni, "L2"));
                Assert.Equal(new double[] { 50 }, Ys(freq, "Graph"));
            }
        }

        // Harmonics: a bar per row and phase holds the last value; the 64-harmonic graph takes the
        // HARM_U<order>_L<phase> rows of an online value table and no line-to-line rows.
        [Fact]
        public void HarmonicFeedsSetTheBarOfTheirRowAndPhase()
        {
            using (var harm = new FrmGraphVoltageHarm { GraphSetting = Setting(10) })
            using (var harm64 = new FrmGraphUNIharm64 { GraphSetting = Setting(10) })
            {
                harm.AddValue(5, 1, 1f);
                harm.AddValue(3, 1, 2f);
                harm.AddValue(3, 1, 2.5f);
                harm.AddValue(3, 2, 1.5f);

                Assert.Equal(new double[] { 3, 5 }, Xs(harm, "L1"));
                Assert.Equal(new double[] { 2.5, 1 }, Ys(harm, "L1"));
                Assert.Equal(new double[] { 1.5 }, Ys(harm, "L2"));

                var dt = new DataTable("GLOBAL");
                dt.Columns.Add("NAME", typeof(string));
                dt.Columns.Add("VALUE", typeof(double));
                dt.Rows.Add("HARM_U1_L1", 100d);
                dt.Rows.Add("HARM_U64_L2", 0.5d);
                dt.Rows.Add("HARM_U3_L1_L2", 7d);
                dt.Rows.Add("HARM_I3_L1", 9d);
                harm64.AddValue(dt);

                Assert.Equal(new double[] { 1 }, Xs(harm64, "L1"));
                Assert.Equal(new double[] { 100 }, Ys(harm64, "L1"));
                Assert.Equal(new double[] { 64 }, Xs(harm64, "L2"));
            }
        }

        // With IsCosFi a signed cos φ is drawn on the scale with 1 in the middle: inductive above,
        // capacitive below; without it the value is drawn as it is.
        [Fact]
        public void CosFiIsDrawnAroundOne()
        {
            using (var cos = new FrmGraphCosFi { GraphSetting = Setting(10, true) })
            using (var pf = new FrmGraphPowerFactor { GraphSetting = Setting(10) })
            {
                cos.AddValue(1, 0.9f);
                cos.AddValue(1, -0.9f);
                cos.AddValue(1, 1f);
                pf.AddValue(0.9f);

                double[] ys = Ys(cos, "L1");
                Assert.Equal(0.1, ys[0], 5);
                Assert.Equal(-0.1, ys[1], 5);
                Assert.Equal(0, ys[2], 5);
                Assert.Equal(0.9, Ys(pf, "Graph")[0], 5);
            }
        }
    }
}
