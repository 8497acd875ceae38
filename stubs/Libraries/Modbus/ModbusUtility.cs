// Replacement of the Modbus library's utility class (no package registry serves it): the
// CRC and value conversions the program calls, written from its callers.
using System;

namespace Modbus.Utility
{
    public static class ModbusUtility
    {
        /// <summary>
        /// Modbus CRC-16 (polynomial 0xA001, start 0xFFFF) of the whole array, low byte first.
        /// </summary>
        public static byte[] CalculateCrc(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return new[] { (byte)crc, (byte)(crc >> 8) };
        }

        /// <summary>
        /// Unsigned 16-bit value from its low and high byte.
        /// </summary>
        public static ushort GetUInt16(byte low, byte high)
        {
            return (ushort)(high << 8 | low);
        }

        /// <summary>
        /// Signed 16-bit value from its low and high byte.
        /// </summary>
        public static short GetInt16(byte low, byte high)
        {
            return (short)(high << 8 | low);
        }

        /// <summary>
        /// Unsigned 32-bit value from its four bytes, most significant first.
        /// </summary>
        public static uint GetUInt32(byte b3, byte b2, byte b1, byte b0)
        {
            return (uint)(b3 << 24 | b2 << 16 | b1 << 8 | b0);
        }

        /// <summary>
        /// IEEE 754 single from its four bytes, most significant first.
        /// </summary>
        public static float GetSingle(ushort b3, ushort b2, ushort b1, ushort b0)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(GetUInt32((byte)b3, (byte)b2, (byte)b1, (byte)b0)), 0);
        }

        /// <summary>
        /// Date and time from a count of seconds, most significant byte first, since the devices'
        /// epoch 31.12.1999 00:00.
        /// </summary>
        public static DateTime ParseDateTimeUInt32(byte b3, byte b2, byte b1, byte b0)
        {
            return new DateTime(1999, 12, 31).AddSeconds(GetUInt32(b3, b2, b1, b0));
        }
    }
}
