using System;
using System.ComponentModel;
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
        /// The bytes cut or filled up with zero bytes to exactly length bytes, as the device's
        /// fixed text fields hold them.
        /// </summary>
        public static byte[] PadRightBytes(int length, byte[] bytes)
        {
            byte[] result = new byte[length];
            Array.Copy(bytes, result, Math.Min(length, bytes.Length));
            return result;
        }

        /// <summary>
        /// The [Description] text of an enum value, or its name when it has none.
        /// </summary>
        public static string GetDescriptionFromEnumValue(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }

        /// <summary>
        /// A serial number kept as hex digits (two per character, e.g. "504C41343400..."),
        /// shown as its characters without the zero padding; anything not in hex stays as it is.
        /// </summary>
        public static string GetSerialNumberAsAsciiString(string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber) || serialNumber.Length % 2 != 0)
                return serialNumber;
            byte[] bytes = new byte[serialNumber.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(serialNumber.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i]))
                    return serialNumber;
            }
            return System.Text.Encoding.ASCII.GetString(bytes).Trim('\0');
        }

        /// <summary>
        /// True when the device with this serial number is plugged in over USB as a portable
        /// (MTP) device. The portable-device list is a Windows service this build has no access
        /// to, so no device is found here and the screens use the network path.
        /// </summary>
        public static bool CheckIfUsbIsConnected(string serialNumber)
        {
            return false;
        }
    }
}
