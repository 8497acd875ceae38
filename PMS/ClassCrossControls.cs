using System;
using System.Linq;

namespace PMS
{
    /// <summary>
    /// Plausibility checks that overwrite measured values in place through ref parameters.
    /// </summary>
    public static class ClassCrossControls
    {
        /// <summary>
        /// задаем ограничени€, что сдвоенное напр€жение не может быть меньше 0 и больше суммы напр
        /// </summary>
        /// <param name="U1">фаза 1</param>
        /// <param name="U2">фаза 2</param>
        /// <param name="UU">фаза сдвоенного напр€жени€</param>
        public static void SdruzeneNapeti(ref double U1, ref double U2, ref float UU)
        {
            // Stays 0 if the calculation throws, and the exception is swallowed below, so UU is
            // left unchanged.
            double SdruzhnnNapr = 0;
            try
            {
                // Law of cosines for two phases 120 degrees apart; for U1 = U2 = 230 the result is
                // 230 * sqrt(3), about 398.4.
                SdruzhnnNapr = Math.Sqrt(Math.Pow(U1, 2) + Math.Pow(U2, 2) - (2 * U1 * U2 * Math.Cos(DegreeToRadian(120))));
                // UU is kept only if it lies strictly between 0 and twice the computed value; 0,
                // negatives and anything at or over the bound are replaced.
                if (!testRange(UU, 0, (float)SdruzhnnNapr * 2))
                {
                    // Out-of-range values are replaced by the computed phase-to-phase voltage
                    // instead of being rejected.
                    UU = (float)SdruzhnnNapr;
                }
            }
            catch { }
        }
        /// <summary>
        /// задаем ограничение дл€ THD, если значение > 100, записываем 0
        /// </summary>
        /// <param name="val"></param>
        public static void THDx(ref float val)
        {
            // Values over 100 percent are treated as invalid and zeroed; exactly 100 is kept.
            if (val > 100)
                val = 0;
        }
        
        /// <summary>
        /// задаем ограничени€, что напр€жение протекани€ тока нулевой последовательности(UabcSum) не может быть больше 
        /// суммы напр€жений разных фаз и меньше нул€
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        /// <param name="valSum"></param>
        public static void ProudNulou(ref float val1, ref float val2, ref float val3, ref float valSum)
        {
            // The array is filled before the negatives are clamped, so the sum below still
            // includes negative inputs; for -5, 10 and 20 it gives 25, not 30.
            float[] floatArray = new float[] { val1, val2, val3 };
            if (val1 < 0) val1 = 0;
            if (val2 < 0) val2 = 0;
            if (val3 < 0) val3 = 0;
            // With all three at zero the upper bound is 0, so any valSum fails the test and is set
            // to 0.
            if (!testRange(valSum, 0, (floatArray.Sum()) * 2))
                valSum = (floatArray.Sum());
        }

        /// <summary>
        /// Both bounds are exclusive, so a value equal to either bound counts as out of range.
        /// </summary>
        static bool testRange(float numberToCheck, float bottom, float top)
        {
            return (numberToCheck > bottom && numberToCheck < top);
        }
        /// <summary>
        /// Converts degrees to radians for Math.Cos; 120 gives about 2.094.
        /// </summary>
        static double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;
        }
    }
}
