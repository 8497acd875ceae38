/*
 * Keeps one colour per phase, L1 to L5, in static fields initialised to the defaults; a colour set
 * anywhere is seen by every later reader in the process until it is set again.
 */
using System.Drawing;

namespace PMS
{
    /// <summary>
    /// Barvy pro jednofázovou L1 až třífázovou L123
    /// </summary>
    public static class PHASE_COLOR
    {
        private static Color _L1 = Color.Red;
        public static Color L1
        {
            get { return _L1; }
            set { _L1 = value; }
        }
        private static Color _L2 = Color.Green;
        public static Color L2
        {
            get { return _L2; }
            set { _L2 = value; }
        }
        private static Color _L3 = Color.Blue;
        public static Color L3
        {
            get { return _L3; }
            set { _L3 = value; }
        }

        private static Color _L4 = Color.Orange;
        public static Color L4
        {
            get { return _L4; }
            set { _L4 = value; }
        }

        private static Color _L5 = Color.Black;
        public static Color L5
        {
            get { return _L5; }
            set { _L5 = value; }
        }
    }
}
