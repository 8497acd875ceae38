using Steema.TeeChart;
using Steema.TeeChart.Themes;

namespace PMS
{
    /// <summary>
    /// Themes are built once, each on its own throwaway Chart, when the class is first used.
    /// </summary>
    public static class ChartTheme
    {
        /// <summary>
        /// Array order is the index contract of GetTheme and of any saved index; append new themes
        /// at the end and never reorder them.
        /// </summary>
        public static readonly Theme[] Themes = new Theme[]
        {
            new BlackIsBackTheme(new Chart()),
            new BlueSkyTheme(new Chart()),
            new BusinessTheme(new Chart()),
            new ClassicTheme(new Chart()),
            new ExcelTheme(new Chart()),
            new GrayscaleTheme(new Chart()),
            new OperaTheme(new Chart()),
            new TeeChartTheme(new Chart()),
            new WebTheme(new Chart()),
            new XPTheme(new Chart())
        };

        /// <summary>
        /// Barevný vzhled grafu s možnosti změnit theme
        /// </summary>
        private static Theme _theme = new BlackIsBackTheme(new Chart());

        /// <summary>
        /// Defaults to a separate BlackIsBackTheme instance, not Themes[0], so a reference
        /// comparison with the array fails.
        /// </summary>
        public static Theme Theme
        {
            get { return _theme; }
            set { _theme = value; }
        }
        /// <summary>
        /// Metoda vrací požadovaný theme
        /// 0 - BlackIsBackTheme (černá)
        /// 1 - BlueSkyTheme (světle modrá)
        /// 2 - BusinessTheme (tmavě modrá)
        /// 3 - ClassicTheme 
        /// 4 - ExcelTheme
        /// 5 - GrayscaleTheme
        /// 6 - OperaTheme
        /// 7 - TeeChartTheme
        /// 8 - WebTheme
        /// 9 - XPTheme 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Theme GetTheme(int index)
        {
            // Any index outside 0..9, including negative ones, falls back to Themes[0]; for
            // example, GetTheme(12) returns the BlackIsBackTheme entry.
            try
            {
                return Themes[index];
            }
            catch (System.Exception)
            {
                return Themes[0];
            }
        }
    }
}
