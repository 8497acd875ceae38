using System.Reflection;

namespace PMS
{
    /// <summary>
    /// Small helpers shared by the device parsers and value lists.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// A value the device could not measure arrives as NaN; it is stored as 0.
        /// </summary>
        public static float NaN2zero(float value)
        {
            return float.IsNaN(value) ? 0 : value;
        }

        /// <summary>
        /// The program's texts: resource "PMS.Locale" of this assembly.
        /// </summary>
        public static MyResourceManager GetRes()
        {
            return new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Brings values that are shown side by side to one unit prefix. With
        /// DigitsStyle.ShowValidDigits the largest magnitude decides the prefix (k, M, G for
        /// 10^3, 10^6, 10^9) and every value is divided by it; otherwise the values stay as they
        /// are, with no prefix.
        /// </summary>
        public static RecalculatedValues GetMultiplier(int digitsStyle, params float[] values)
        {
            var res = new RecalculatedValues { Values = (float[])values.Clone(), Multiplier = "" };
            if (digitsStyle != (int)DigitsStyle.ShowValidDigits) return res;

            float max = 0;
            foreach (float v in values)
                if (!float.IsNaN(v) && !float.IsInfinity(v) && System.Math.Abs(v) > max) max = System.Math.Abs(v);

            string[] prefixes = { "", "k", "M", "G" };
            int p = 0;
            while (max >= 1000 && p < prefixes.Length - 1)
            {
                max /= 1000;
                p++;
            }
            float factor = (float)System.Math.Pow(1000, p);
            for (int i = 0; i < values.Length; i++) res.Values[i] = values[i] / factor;
            res.Multiplier = prefixes[p];
            return res;
        }

        /// <summary>
        /// Text of a value: all digits, or with DigitsStyle.ShowValidDigits rounded to validDigits
        /// significant digits (230.456 with 4 gives 230.5; whole digits are never cut).
        /// </summary>
        public static string FormatNumber(float value, int digitsStyle, int validDigits, System.Globalization.CultureInfo culture)
        {
            if (digitsStyle != (int)DigitsStyle.ShowValidDigits || float.IsNaN(value) || float.IsInfinity(value))
                return value.ToString(culture);
            int intDigits = value == 0 ? 1 : (int)System.Math.Floor(System.Math.Log10(System.Math.Abs(value))) + 1;
            int decimals = System.Math.Max(0, System.Math.Min(15, validDigits - intDigits));
            return System.Math.Round((double)value, decimals).ToString("F" + decimals, culture);
        }
    }
}
