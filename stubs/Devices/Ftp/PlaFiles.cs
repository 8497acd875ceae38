// Device stand-in: the files of a PLA44, PLA34 or PLA404 analyser, laid out in a folder the way
// the server reads them over FTP (and, as the same folder, over USB-MTP). All numbers are
// big-endian, times are seconds since 1.1.2000 (UTC). Under the root:
//   /PLAxx/system/configure/sys_config.dat  32-byte header (firmware major, minor, build, 0,
//       serial number in 8 bytes, zeros, CRC-16/Modbus high byte first at 30-31 over bytes 0-29
//       and the payload) + the 3816-byte payload the configuration screens read (3256 bytes for
//       a PLA34 below firmware 1.0.10), zero but for the hardware version 0.0.2.50 at payload
//       offset 132 (the PLA34 page's latest hardware, also used for the PLA44) and the factory
//       settings below; written once, then kept as uploaded.
//   /PLAxx/system/device_info.dat  68 bytes: header (device header, zeros to 32), 32 device clock,
//       36-59 bytes used by events heads, events records, transient heads, transient records and
//       values and the memory size, 60 free memory, 64 free memory for values. The clock runs
//       from the time last uploaded into the file.
//   /PLAxx/system/configure/immediate_changes_config.dat  (uploaded) 32-byte header, then 9 flags
//       of 4 bytes: min/max, reserved, events, flags, energy, values, transients, power cuts,
//       meter, 96 reserved bytes. Once the upload is whole, the device erases the folders flagged
//       and removes the request.
//   /PLAxx/data/<profile>/ProfileInfo.dat  name (16 bytes ASCII), start, end (FFFFFFFF while
//       running), 4 reserved bytes, bytes of the profile's data. A profile whose files or folders
//       are deleted (the pages' Delete) is gone: nothing more is written into it.
//   /PLAxx/data/<profile>/<folder>/<id>.dat, id in 8 digits from 00000001; every file starts with
//       the device header (type in ASCII in 6 bytes, firmware major, minor, build, 0, serial number
//       in 8 bytes) except the event and transient record files:
//     save_values   header, "RETURN", then per record a 16-byte head (time, 1/48000 s, flag,
//                   interval in 0.2 s) and 18-byte rows (type, L1-L4 floats) ended by "RETURN";
//     flags         20-byte records (type, start, 2^-32 s, stop, 2^-32 s);
//     events_heads  52-byte records (start and stop with fractions, type, phase, scope start and
//                   stop, 2 bytes, max, min, record file id, offset, bytes, mask, check number, 4
//                   bytes);
//     tran_heads    44-byte records (time, fraction, scope start, phase, type, 2 bytes, ratio,
//                   cratio, record file id, offset, bytes, mask, check number, 4 bytes);
//     events_records, tran_records  one file per event or transient, the record at offset 0 as
//                   the viewer reads it (EventLoaderBackgroundWorker): an 8-byte header (check
//                   number of the head at bytes 0-1, kept by the server as the file's, and at 6-7,
//                   checked by the viewer), the channels U1-U4 and I1-I4 one after the other, 6
//                   reserved bytes; an event's 300 samples per channel are floats (values every
//                   10 ms, the event from sample 51 to 250, as its scope start and stop say), a
//                   transient's 1024 samples per channel 16-bit steps of its ratio (U) and cratio
//                   (I) 24 µs apart, triggered at sample 257 (its scope start);
//     save_energy   52-byte blocks (time, six 64-bit counters in tenths);
//     ripple_control 26416-byte records (header, phase, wrong bit, reserve, time, 8-byte message,
//                   26400 bytes of samples).
// A value record is written every interval seconds; files take 60 records. Every 15 records an
// energy block, every 30 a flag, an event (with its record file) and a transient, every 60 a
// ripple-control record. These are the layouts of PLA44 firmware 1.0.60, PLA34 1.0.40 and
// PLA404 1.0.20, the versions from which the server reads all of them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Modbus.Utility;

namespace DeviceStandIn
{
    public class PlaFiles
    {
        private const int RecordsPerFile = 60;
        private static readonly DateTime Epoch = new DateTime(2000, 1, 1);
        private static readonly byte[] Delimiter = Encoding.ASCII.GetBytes("RETURN");
        private static readonly string[] Folders =
            { "save_values", "flags", "events_heads", "tran_heads", "events_records", "tran_records", "save_energy", "ripple_control" };

        private readonly string _system;
        private readonly string _data;
        private readonly byte[] _header = new byte[18];
        private readonly int _interval;
        private readonly List<Profile> _profiles = new List<Profile>();
        private TimeSpan _clockOffset = TimeSpan.Zero;
        private byte[] _deviceInfo;

        private class Profile
        {
            public string Name;
            public DateTime Start;
            public DateTime? End;
            public int Written;
        }

        /// <param name="type">PLA44, PLA34 or PLA404.</param>
        /// <param name="serialNumber">8 ASCII characters.</param>
        public PlaFiles(string root, string type, Version firmware, string serialNumber, int intervalSeconds)
        {
            Encoding.ASCII.GetBytes(type).CopyTo(_header, 0);
            _header[6] = (byte)firmware.Major;
            _header[7] = (byte)firmware.Minor;
            _header[8] = (byte)firmware.Build;
            Encoding.ASCII.GetBytes(serialNumber.PadRight(8, '\0').Substring(0, 8)).CopyTo(_header, 10);
            _interval = intervalSeconds;
            _system = Path.Combine(root, type, "system");
            _data = Path.Combine(root, type, "data");
            Directory.CreateDirectory(Path.Combine(_system, "configure"));
            Directory.CreateDirectory(_data);

            string config = Path.Combine(_system, "configure", "sys_config.dat");
            if (!File.Exists(config))
            {
                byte[] header = new byte[30];
                Array.Copy(_header, 6, header, 0, 3);
                Array.Copy(_header, 10, header, 4, 8);
                byte[] payload = new byte[type == "PLA34" && firmware < new Version(1, 0, 10) ? 3256 : 3816];
                payload[134] = 2;
                payload[135] = 50;
                // Factory settings: voltage and current transformers on (1), nominal voltage
                // 230 V, daylight saving time ending 27.10.2024 03:00 and starting 31.3.2024 02:00
                // (day, month, year, hour, minute), TCP converter timeout 1000 ms.
                Be(1, 1).CopyTo(payload, 148);
                Be(230).CopyTo(payload, 188);
                Be(27, 10, 2024, 3, 0, 31, 3, 2024, 2, 0).CopyTo(payload, 1060);
                Be(1000).CopyTo(payload, 1284);
                byte[] crc = ModbusUtility.CalculateCrc(header.Concat(payload).ToArray());
                File.WriteAllBytes(config, header.Concat(new[] { crc[1], crc[0] }).Concat(payload).ToArray());
            }
        }

        /// <summary>
        /// The serial number as the server keeps it (16 hex digits), also the part of a USB device
        /// id the server looks for.
        /// </summary>
        public string SerialNumber
        {
            get { return BitConverter.ToString(_header, 10, 8).Replace("-", ""); }
        }

        /// <summary>
        /// A profile recording from start (UTC) to end, or still running without an end.
        /// </summary>
        public void AddProfile(string name, DateTime start, DateTime? end)
        {
            var profile = new Profile { Name = name, Start = start, End = end };
            _profiles.Add(profile);
            Directory.CreateDirectory(Path.Combine(_data, name));
            foreach (string folder in Folders)
                Directory.CreateDirectory(Path.Combine(_data, name, folder));
            WriteProfileInfo(profile);
        }

        /// <summary>
        /// Leaves out the profiles being deleted, carries out an uploaded erase request, then writes
        /// what was recorded up to now (UTC) and the device's clock.
        /// </summary>
        public void Update(DateTime now)
        {
            _profiles.RemoveAll(profile => !File.Exists(Path.Combine(_data, profile.Name, "ProfileInfo.dat"))
                || Folders.Any(folder => !Directory.Exists(Path.Combine(_data, profile.Name, folder))));
            bool erased = Erase();
            foreach (Profile profile in _profiles)
            {
                DateTime last = profile.End.HasValue && profile.End.Value < now ? profile.End.Value : now;
                int written = profile.Written;
                for (int k = profile.Written; profile.Start.AddSeconds((long)k * _interval) <= last; k++)
                {
                    Record(profile, k, profile.Start.AddSeconds((long)k * _interval));
                    profile.Written = k + 1;
                }
                if (erased || profile.Written != written)
                    WriteProfileInfo(profile);
            }
            WriteDeviceInfo(now);
        }

        private void Record(Profile profile, int k, DateTime time)
        {
            string folder = Path.Combine(_data, profile.Name);
            string file = (k / RecordsPerFile + 1).ToString("D8") + ".dat";
            double phase = (time - Epoch).TotalSeconds / 3600 * 2 * Math.PI;
            float u = (float)(230 + 5 * Math.Sin(phase));
            float p = (float)(1000 + 200 * Math.Sin(phase + 1));

            var values = Be(Seconds(time), 0u, k == 0 ? 1 : 0, _interval * 5)
                .Concat(Be((short)0, u, u + 1, u - 1, 0f))
                .Concat(Be((short)6, 0.95f, 0.96f, 0.94f, 0.95f))
                .Concat(Be((short)12, p, p / 2, p / 3, p + p / 2 + p / 3))
                .Concat(Delimiter);
            Append(Path.Combine(folder, "save_values", file), values, Delimiter);

            if (k % 15 == 0)
            {
                long energy = 10L * k * _interval;
                Append(Path.Combine(folder, "save_energy", file),
                    Be(Seconds(time), energy, energy / 4, energy / 10, 0L, 0L, 0L), null);
            }
            if (k % 30 == 0)
            {
                int n = k / 30 + 1;
                Append(Path.Combine(folder, "flags", file), Be(1, Seconds(time), 0u, Seconds(time) + 1, 0x80000000u), null);

                // A dip on L1 to 80 % for 2 s, values of U1-U4 and I1-I4 every 10 ms.
                string recordFile = n.ToString("D8") + ".dat";
                float[][] values10ms = Enumerable.Range(0, 8).Select(c => Enumerable.Range(0, 300).Select(i => (float)(c % 4 == 3 ? 0
                    : c < 3 ? (c == 0 && i >= 50 && i < 250 ? 184 : 230) + Math.Sin(i / 7.0 + c) : 40 + 0.5 * Math.Sin(i / 5.0 + c))).ToArray()).ToArray();
                byte[] eventRecord = EventRecord(n, values10ms.SelectMany(channel => channel.Cast<object>()));
                File.WriteAllBytes(Path.Combine(folder, "events_records", recordFile), eventRecord);
                float[] dip = values10ms[0].Skip(50).Take(200).ToArray();
                Append(Path.Combine(folder, "events_heads", file),
                    Be(Seconds(time), 0u, Seconds(time) + 2, 0u, (byte)3, (byte)1, (short)51, (short)250, (short)0,
                        dip.Max(), dip.Min(), n, 0, eventRecord.Length, (short)7, (short)n, 0), null);
                // A transient on L2: a decaying oscillation on its voltage from sample 257, in
                // steps of 1.2 V and 0.3 A every 24 µs.
                object[] steps = Enumerable.Range(0, 8).SelectMany(c => Enumerable.Range(0, 1024).Select(i =>
                {
                    double angle = 2 * Math.PI * 50 * i * 24e-6 - (c % 4) * 2 * Math.PI / 3;
                    double value = c % 4 == 3 ? 0 : c < 3 ? 325 * Math.Sin(angle) / 1.2 : 56.6 * Math.Sin(angle - 0.6) / 0.3;
                    if (c == 1 && i >= 256)
                        value += 300 * Math.Exp(-(i - 256) / 40.0) * Math.Sin(2 * Math.PI * (i - 256) / 20) / 1.2;
                    return (object)(short)Math.Round(value);
                })).ToArray();
                byte[] transientRecord = EventRecord(n, steps);
                File.WriteAllBytes(Path.Combine(folder, "tran_records", recordFile), transientRecord);
                Append(Path.Combine(folder, "tran_heads", file),
                    Be(Seconds(time), 0x40000000u, 257, (byte)2, (byte)1, (short)0, 1.2f, 0.3f, n, 0, transientRecord.Length, (short)7, (short)n, 0), null);
            }
            if (k % 60 == 30)
            {
                byte[] ripple = new byte[16 + 26400];
                ripple[0] = 1;
                ripple[1] = 1;
                Be(Seconds(time)).CopyTo(ripple, 4);
                Encoding.ASCII.GetBytes("RC000001").CopyTo(ripple, 8);
                for (int i = 16; i < ripple.Length; i++)
                    ripple[i] = (byte)i;
                Append(Path.Combine(folder, "ripple_control", file), ripple, null);
            }
        }

        /// <summary>
        /// An event or transient record: the 8-byte header with the check number at bytes 0-1 and
        /// 6-7, the samples, 6 reserved bytes.
        /// </summary>
        private static byte[] EventRecord(int check, IEnumerable<object> samples)
        {
            return Be((short)check, 0, (short)check).Concat(Be(samples.ToArray())).Concat(new byte[6]).ToArray();
        }

        /// <summary>
        /// Adds to a data file, starting it with the device header (and the delimiter, in the
        /// values).
        /// </summary>
        private void Append(string path, byte[] bytes, byte[] headerEnd)
        {
            using (var stream = new FileStream(path, FileMode.Append))
            {
                if (stream.Length == 0)
                {
                    stream.Write(_header, 0, _header.Length);
                    if (headerEnd != null)
                        stream.Write(headerEnd, 0, headerEnd.Length);
                }
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        private void Append(string path, IEnumerable<byte> bytes, byte[] headerEnd)
        {
            Append(path, bytes.ToArray(), headerEnd);
        }

        private void WriteProfileInfo(Profile profile)
        {
            string folder = Path.Combine(_data, profile.Name);
            long size = Directory.GetFiles(folder, "*.dat", SearchOption.AllDirectories)
                .Where(f => Path.GetFileName(f) != "ProfileInfo.dat").Sum(f => new FileInfo(f).Length);
            byte[] name = new byte[16];
            Encoding.ASCII.GetBytes(profile.Name).CopyTo(name, 0);
            File.WriteAllBytes(Path.Combine(folder, "ProfileInfo.dat"),
                name.Concat(Be(Seconds(profile.Start), profile.End.HasValue ? Seconds(profile.End.Value) : uint.MaxValue, 0, (int)size)).ToArray());
        }

        /// <summary>
        /// A device_info.dat not as last written was uploaded: the clock goes on from its time.
        /// </summary>
        private void WriteDeviceInfo(DateTime now)
        {
            string path = Path.Combine(_system, "device_info.dat");
            if (_deviceInfo != null && File.Exists(path))
            {
                byte[] uploaded = File.ReadAllBytes(path);
                if (uploaded.Length >= 36 && !uploaded.SequenceEqual(_deviceInfo))
                    _clockOffset = Epoch.AddSeconds(BitConverter.ToUInt32(uploaded.Skip(32).Take(4).Reverse().ToArray(), 0)) - now;
            }
            Func<string, int> used = name => (int)_profiles.Sum(profile =>
                Directory.GetFiles(Path.Combine(_data, profile.Name, name)).Sum(f => new FileInfo(f).Length));
            const int memory = 64 << 20;
            int values = used("save_values");
            byte[] header = new byte[32];
            _header.CopyTo(header, 0);
            _deviceInfo = header.Concat(Be(Seconds(now + _clockOffset), used("events_heads"), used("events_records"), used("tran_heads"),
                used("tran_records"), values, memory, memory - values, memory / 2 - values)).ToArray();
            File.WriteAllBytes(path, _deviceInfo);
        }

        private bool Erase()
        {
            string request = Path.Combine(_system, "configure", "immediate_changes_config.dat");
            if (!File.Exists(request))
                return false;
            byte[] bytes = File.ReadAllBytes(request);
            // The upload may still be under way: the request counts once all of it is there.
            if (bytes.Length < 32 + 36 + 96)
                return false;
            var erase = new Dictionary<int, string[]>
            {
                { 2, new[] { "events_heads", "events_records" } }, { 3, new[] { "flags" } }, { 4, new[] { "save_energy" } },
                { 5, new[] { "save_values" } }, { 6, new[] { "tran_heads", "tran_records" } }
            };
            foreach (var flag in erase)
            {
                if (bytes[32 + 4 * flag.Key + 3] == 0)
                    continue;
                foreach (Profile profile in _profiles)
                    foreach (string folder in flag.Value)
                        foreach (string file in Directory.GetFiles(Path.Combine(_data, profile.Name, folder)))
                            File.Delete(file);
            }
            File.Delete(request);
            return true;
        }

        private static uint Seconds(DateTime time)
        {
            return (uint)(time - Epoch).TotalSeconds;
        }

        /// <summary>
        /// The fields big-endian, one after the other.
        /// </summary>
        private static byte[] Be(params object[] fields)
        {
            var bytes = new List<byte>();
            foreach (object field in fields)
            {
                byte[] b;
                if (field is byte) b = new[] { (byte)field };
                else if (field is short) b = BitConverter.GetBytes((short)field);
                else if (field is int) b = BitConverter.GetBytes((int)field);
                else if (field is uint) b = BitConverter.GetBytes((uint)field);
                else if (field is long) b = BitConverter.GetBytes((long)field);
                else b = BitConverter.GetBytes((float)field);
                Array.Reverse(b);
                bytes.AddRange(b);
            }
            return bytes.ToArray();
        }
    }
}
