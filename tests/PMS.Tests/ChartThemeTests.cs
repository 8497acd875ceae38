using Steema.TeeChart;
using Steema.TeeChart.Themes;
using Xunit;

namespace PMS.Tests
{
    [Collection("Screens")]
    public class ChartThemeTests
    {
        // The index saved in the "ChartTheme" setting picks the theme that every chart opened
        // afterwards gets; an index no theme has gives the first theme.
        [Fact]
        public void SavedIndexChoosesTheLookChartsGet()
        {
            var saved = ChartTheme.Theme;
            try
            {
                ChartTheme.Theme = ChartTheme.GetTheme(1);
                var chart = new Chart();
                ChartTheme.Theme.Apply(chart);

                var blueSky = new Chart();
                new BlueSkyTheme(new Chart()).Apply(blueSky);
                Assert.Equal(blueSky.Panel.Brush.Color, chart.Panel.Brush.Color);
                Assert.Equal(blueSky.ColorPalette, chart.ColorPalette);
                Assert.NotEqual(new Chart().Panel.Brush.Color, chart.Panel.Brush.Color);

                Assert.Same(ChartTheme.Themes[0], ChartTheme.GetTheme(12));
                Assert.Same(ChartTheme.Themes[0], ChartTheme.GetTheme(-1));
            }
            finally
            {
                ChartTheme.Theme = saved;
            }
        }
    }
}
