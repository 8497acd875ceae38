using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Parts the PLA34 and PLA404 configuration pages share: the layout of the files they send
    /// (configuration, erase request), the list of NTP servers, the texts derived from the
    /// settings and the rules of the measuring profiles.
    /// </summary>
    public static class PlaConfigure
    {
        /// <summary>
        /// Length of the header of the device files; its last two bytes hold the CRC.
        /// </summary>
        private const int HEADER_LENGTH = 32;
        private const int CRC_OFFSET = 30;
        private static readonly DateTime Epoch = new DateTime(2000, 1, 1);

        /// <summary>
        /// A device file: bytes 0-29 of the header, the CRC-16/Modbus of those 30 bytes and the
        /// data (most significant byte first), then the data.
        /// </summary>
        public static byte[] BuildFile(byte[] header, byte[] data)
        {
            byte[] headerBuffer = new byte[CRC_OFFSET];
            Array.Copy(header, 0, headerBuffer, 0, CRC_OFFSET);
            byte[] crc = Modbus.Utility.ModbusUtility.CalculateCrc(headerBuffer.Concat(data).ToArray());
            Array.Reverse(crc);
            return headerBuffer.Concat(crc).Concat(data).ToArray();
        }

        /// <summary>
        /// The data of a device file after its header is copied into header; null when the file
        /// is shorter than its header or the CRC in the header is not the one of the file.
        /// </summary>
        public static byte[] ReadFile(byte[] file, byte[] header)
        {
            if (file.Length < HEADER_LENGTH) return null;
            Array.Copy(file, 0, header, 0, HEADER_LENGTH);
            byte[] data = new byte[file.Length - HEADER_LENGTH];
            Array.Copy(file, HEADER_LENGTH, data, 0, data.Length);
            byte[] built = BuildFile(header, data);
            return built[CRC_OFFSET] == file[CRC_OFFSET] && built[CRC_OFFSET + 1] == file[CRC_OFFSET + 1] ? data : null;
        }

        /// <summary>
        /// Request to erase recorded data: nine 4-byte flags (min/max/average values, reserved,
        /// events, flags, energy, values, transients, power cuts, electricity meter), 96 reserved
        /// bytes, in the file layout of BuildFile.
        /// </summary>
        public static byte[] EraseRequest(byte[] header, bool minMax, bool events, bool flags, bool energy, bool values,
            bool transients, bool powerCuts, bool electricityMeter)
        {
            bool[] erase = { minMax, false, events, flags, energy, values, transients, powerCuts, electricityMeter };
            List<byte> data = new List<byte>();
            foreach (bool b in erase)
            {
                byte[] word = BitConverter.GetBytes(Convert.ToUInt32(b));
                Array.Reverse(word);
                data.AddRange(word);
            }
            data.AddRange(new byte[96]);
            return BuildFile(header, data.ToArray());
        }

        /// <summary>
        /// The file of NTP servers offered by the configuration pages (a data set with one table,
        /// column NAME).
        /// </summary>
        public static string NtpServersFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "JALVIRIA_PMS", "Config", "NTPservers.xml");
            }
        }

        /// <summary>
        /// Reads the NTP servers into ds; without a file the list starts empty.
        /// </summary>
        public static void ReadNtpServers(DataSet ds)
        {
            ds.Clear();
            if (File.Exists(NtpServersFile))
                ds.ReadXml(NtpServersFile);
            if (ds.Tables.Count == 0)
                ds.Tables.Add("NTP").Columns.Add("NAME");
        }

        public static void WriteNtpServers(DataSet ds)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(NtpServersFile));
            ds.WriteXml(NtpServersFile);
        }

        /// <summary>
        /// "(value unit)" for a threshold given in percent of the nominal value.
        /// </summary>
        public static string PercentText(decimal nominal, decimal percent, string unit)
        {
            return "(" + (nominal * percent / 100) + " " + unit + ")";
        }

        /// <summary>
        /// "(value unit)" for a transient threshold: percent of the nominal RMS value as a peak
        /// (times √2), to two decimals.
        /// </summary>
        public static string PeakText(decimal nominal, decimal percent, string unit)
        {
            return "(" + Math.Round((decimal)Math.Sqrt(2) * nominal * percent / 100, 2) + " " + unit + ")";
        }

        /// <summary>
        /// Time of a number of event samples (10 ms each).
        /// </summary>
        public static string GetSecondsEvent(int samples)
        {
            return SamplesToSeconds(samples * 0.01);
        }

        /// <summary>
        /// Time of a number of transient samples (40960 per second).
        /// </summary>
        public static string GetSecondsTran(int samples)
        {
            return SamplesToSeconds(samples * (1.0 / 40960.0));
        }

        public static string SamplesToSeconds(double seconds)
        {
            int c = 0;
            // Only values in (0, 1) are scaled. Each ×1000 step moves to the next smaller SI
            // prefix; values of 1 or more stay in plain seconds.
            while (seconds > 0 && seconds < 1)
            {
                seconds = seconds * 1000;
                c++;
            }
            string prefix = "s";
            switch (c)
            {
                case 1:
                    prefix = "m" + prefix;
                    break;
                case 2:
                    prefix = "µ" + prefix;
                    break;
                case 3:
                    prefix = "n" + prefix;
                    break;
                case 4:
                    prefix = "p" + prefix;
                    break;
                case 5:
                    prefix = "f" + prefix;
                    break;
                case 6:
                    prefix = "a" + prefix;
                    break;
                case 7:
                    prefix = "z" + prefix;
                    break;
                case 8:
                    prefix = "y" + prefix;
                    break;
            }

            // Zero skips the loop and is reported directly.
            if (seconds == 0)
                return "0 s";

            // The text is cut, not rounded, to 5 characters. For example, 0.123456 becomes "123.4
            // ms". The invariant culture always uses '.' as the separator.
            return seconds.ToString(CultureInfo.InvariantCulture).Length < 5 ?
                seconds.ToString(CultureInfo.InvariantCulture) + " " + prefix :
                seconds.ToString(CultureInfo.InvariantCulture).Substring(0, 5) + " " + prefix;
        }

        /// <summary>
        /// A device time (seconds since 2000-01-01 UTC) of 4 bytes least significant first, as the
        /// pages hold the profile end; all 0xFF means "no end" (null).
        /// </summary>
        public static DateTime? ProfileTime(byte[] time)
        {
            if (time.Take(4).All(b => b == 0xFF))
                return null;
            return DateTime.SpecifyKind(Epoch.AddSeconds(BitConverter.ToInt32(time, 0)), DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>
        /// What a page may do with the profile set on the device: without a name, or after its
        /// end, a new one may be created; one that has not started yet may be changed; a running
        /// one is shown.
        /// </summary>
        public static ProfileState ProfileStateOf(string name, DateTime start, DateTime? end, DateTime now)
        {
            if (string.IsNullOrEmpty(name) || (end.HasValue && end.Value <= now))
                return ProfileState.Create;
            return start > now ? ProfileState.Update : ProfileState.View;
        }

        /// <summary>
        /// The earliest start a new profile may have: the next whole minute.
        /// </summary>
        public static DateTime NearestValidProfileTime(DateTime now)
        {
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0, now.Kind).AddMinutes(1);
        }

        /// <summary>
        /// Lists the profiles stored on the device (name and size, the server gives the size in
        /// bytes).
        /// </summary>
        public static void FillProfiles(ListView list, Dictionary<string, string> profiles)
        {
            list.Items.Clear();
            foreach (var profile in profiles)
            {
                long size;
                string sizeText = long.TryParse(profile.Value, out size) ? (size / 1048576f).ToString("N1") + " MB" : profile.Value;
                list.Items.Add(new ListViewItem(new[] { profile.Key, sizeText }));
            }
        }
    }
}
