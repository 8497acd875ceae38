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
    }
}
