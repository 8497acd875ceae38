using System;
using PMS;

namespace GCR
{
    /// <summary>
    /// Settings of one GCR controller as the screen edits them; GCRdevice_V (1.x) and
    /// GCRdevice_V10 derive from it. Public with public fields, because export and import write it
    /// as XML.
    /// </summary>
    public class GCRdevice
    {
        /// <summary>
        /// True once a configuration block was read from the device.
        /// </summary>
        public bool IsConnected;

        /// <summary>
        /// Number of stages the device reports (register 20), at most 12.
        /// </summary>
        public int NUM_STAGES;

        public void ReadNumStages(int numStages)
        {
            NUM_STAGES = Math.Min(numStages, 12);
        }

        /// <summary>
        /// The 32-bit values of a reply [address, function, byte count, data…] (most significant
        /// byte first). A missing or short reply throws OnErrorReadConfiguration, which the Load
        /// catches; a good one marks the device connected.
        /// </summary>
        protected byte[][] Values32(byte[] reply, int count)
        {
            if (reply == null || reply.Length < 3 + 4 * count)
                throw new OnErrorReadConfiguration("GCR: reply of " + (reply == null ? 0 : reply.Length) + " bytes, " + count + " values expected");

            byte[][] values = new byte[count][];
            for (int i = 0; i < count; i++)
            {
                values[i] = new byte[4];
                Array.Copy(reply, 3 + 4 * i, values[i], 0, 4);
            }
            IsConnected = true;
            return values;
        }

        protected byte[][] Values32(byte[] reply, int count, out float[] floats)
        {
            byte[][] values = Values32(reply, count);
            floats = new float[count];
            for (int i = 0; i < count; i++)
                floats[i] = Modbus.Utility.ModbusUtility.GetSingle(values[i][0], values[i][1], values[i][2], values[i][3]);
            return values;
        }

        protected int[] Int32Values(byte[] reply, int count)
        {
            byte[][] values = Values32(reply, count);
            int[] ints = new int[count];
            for (int i = 0; i < count; i++)
                ints[i] = (values[i][0] << 24) | (values[i][1] << 16) | (values[i][2] << 8) | values[i][3];
            return ints;
        }

        /// <summary>
        /// The 16-bit registers of a function 3 reply, high byte first.
        /// </summary>
        protected short[] Values16(byte[] reply, int count)
        {
            if (reply == null || reply.Length < 3 + 2 * count)
                throw new OnErrorReadConfiguration("GCR: reply of " + (reply == null ? 0 : reply.Length) + " bytes, " + count + " registers expected");

            short[] values = new short[count];
            for (int i = 0; i < count; i++)
                values[i] = (short)((reply[3 + 2 * i] << 8) | reply[4 + 2 * i]);
            return values;
        }
    }
}
