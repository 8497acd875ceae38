/*
 * Converts between whole hundredths of an inch (Dpi = 100) and decimal centimetres or inches.
 * Conversions back to int truncate, so 2.54 cm gives 100 and 1.005 in gives 100.
 */
namespace PmsReport
{
    public static class ExtensionMethods
    {
        // cm/in conversion
        private const int Dpi = 100;
        private const decimal CmIn = 2.54M;
        public static decimal ConvertToCm(this int value)
        {
            return value.ConvertToIn() * CmIn;
        }

        public static decimal ConvertToIn(this int value)
        {
            return (decimal)value / Dpi;
        }

        public static int ConvertFromCm(this decimal value)
        {
            return (int)(value / CmIn * Dpi);
        }

        public static int ConvertFromIn(this decimal value)
        {
            return (int)(value * Dpi);
        }
    }

}
