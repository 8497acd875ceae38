using System.Collections;

namespace PMS
{
    public static partial class Utilities
    {
        /// <summary>
        /// The selection of values kept in DB_SELECT_VALUES: bit i of the bytes (lowest bit of
        /// byte 0 first) is item i of the device's value list.
        /// </summary>
        public static BitArray ConvertByteArrToBitArr(byte[] bytes)
        {
            return new BitArray(bytes ?? new byte[0]);
        }

        /// <summary>
        /// The inverse of ConvertByteArrToBitArr; the last byte is padded with zero bits.
        /// </summary>
        public static byte[] ConvertBitArrToByteArr(BitArray bits)
        {
            byte[] bytes = new byte[(bits.Count + 7) / 8];
            bits.CopyTo(bytes, 0);
            return bytes;
        }
    }
}
