using System;
using PMS;

namespace FCR
{
    /// <summary>
    /// Settings of one FCR controller as the screen edits them; the firmware generations derive
    /// from it. Public with public fields, because export and import write it as XML.
    /// </summary>
    public class FCRdevice
    {
        /// <summary>
        /// True once the configuration was read from the device.
        /// </summary>
        public bool IsConnected;

        /// <summary>
        /// Number of stages the device reports (register 20), at most 12.
        /// </summary>
        public int NUM_STAGES;

        /// <summary>
        /// The 32-bit values of a reply [address, function, byte count, data…] (most significant
        /// byte first), at least count of them, or OnErrorReadConfiguration.
        /// </summary>
        protected static byte[][] Values32(byte[] reply, int count)
        {
            if (reply == null || reply.Length < 3 + 4 * count)
                throw new OnErrorReadConfiguration("FCR: reply of " + (reply == null ? 0 : reply.Length) + " bytes, " + count + " values expected");

            byte[][] values = new byte[count][];
            for (int i = 0; i < count; i++)
            {
                values[i] = new byte[4];
                Array.Copy(reply, 3 + 4 * i, values[i], 0, 4);
            }
            return values;
        }

        protected static int ToInt32(byte[] value)
        {
            return (value[0] << 24) | (value[1] << 16) | (value[2] << 8) | value[3];
        }

        /// <summary>
        /// The 16-bit registers of a function 3 reply, high byte first, or OnErrorReadConfiguration.
        /// </summary>
        protected static short[] Values16(byte[] reply, int count)
        {
            if (reply == null || reply.Length < 3 + 2 * count)
                throw new OnErrorReadConfiguration("FCR: reply of " + (reply == null ? 0 : reply.Length) + " bytes, " + count + " registers expected");

            short[] values = new short[count];
            for (int i = 0; i < count; i++)
                values[i] = (short)((reply[3 + 2 * i] << 8) | reply[4 + 2 * i]);
            return values;
        }
    }
}
