using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using Modbus.Utility;
using WpdUsingMtpLibrary;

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
        /// The selection bytes as bits, bit 0 of byte 0 first (as BitArray packs them).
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

        /// <summary>
        /// A save interval in seconds rounded to whole minutes, at least one minute; e.g. 290
        /// gives 300.
        /// </summary>
        public static int RoundToSixty(double seconds)
        {
            int minutes = (int)Math.Round(seconds / 60.0, MidpointRounding.AwayFromZero);
            return Math.Max(1, minutes) * 60;
        }

        /// <summary>
        /// True when the last two bytes of a Modbus RTU frame are the CRC of the bytes before
        /// them.
        /// </summary>
        public static bool TestCRC(byte[] frame)
        {
            if (frame == null || frame.Length < 3)
                return false;
            byte[] crc = ModbusUtility.CalculateCrc(frame.Take(frame.Length - 2).ToArray());
            return crc[0] == frame[frame.Length - 2] && crc[1] == frame[frame.Length - 1];
        }

        /// <summary>
        /// The value of an appSettings key of the configuration.
        /// </summary>
        public static string GetAppSetting(this Configuration config, string key)
        {
            return config.AppSettings.Settings[key].Value;
        }

        /// <summary>
        /// Sets an appSettings key (adding it when missing) and saves the configuration file.
        /// </summary>
        public static void UpdateAppSettings(this Configuration config, string key, string value)
        {
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Today's date in a date format, e.g. "\"old database \"yyyyMMdd" gives
        /// "old database 20240131".
        /// </summary>
        public static string ShowFormatOverview(string format)
        {
            return DateTime.Now.ToString(format);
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

        /// <summary>
        /// WPD id of the portable device (USB-MTP) with this serial number; empty when none is
        /// plugged in. A device's id carries the serial number it reports over USB.
        /// </summary>
        public static string GetMyDeviceWpdId(string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber))
                return string.Empty;
            var devices = new PortableDeviceCollection();
            devices.Refresh();
            foreach (PortableDevice device in devices)
            {
                if (device.DeviceId.IndexOf(serialNumber, StringComparison.OrdinalIgnoreCase) >= 0)
                    return device.DeviceId;
            }
            return string.Empty;
        }

        /// <summary>
        /// PLA33 firmware before version 6 counts the seconds of its clock from 31.12.1999 with
        /// every year 365 days long, so its times lack one day for each 29 February since then;
        /// those days are added back. Later firmware counts the calendar, and its times stay.
        /// </summary>
        public static void CorrectionLeapYear(ref DateTime dateTime, DeviceVersion version)
        {
            if (version.Major >= 6)
                return;
            int added = 0;
            int leapDays;
            // Adding the days can pass another 29 February, so the count is taken again.
            while ((leapDays = LeapDaysSince2000(dateTime.AddDays(added))) > added)
                added = leapDays;
            dateTime = dateTime.AddDays(added);
        }

        private static int LeapDaysSince2000(DateTime dateTime)
        {
            int days = 0;
            for (int year = 2000; year <= dateTime.Year; year++)
            {
                if (DateTime.IsLeapYear(year) && new DateTime(year, 2, 29) < dateTime)
                    days++;
            }
            return days;
        }

        /// <summary>
        /// Path of the history of databases (PmsDsHistory XML), beside the server's and the
        /// client's configuration.
        /// </summary>
        public static string PmsDsHistoryPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JALVIRIA_PMS", "Config", Constants.HistoryFileName); }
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
            return !string.IsNullOrEmpty(GetMyDeviceWpdId(serialNumber));
        }
    }
}
