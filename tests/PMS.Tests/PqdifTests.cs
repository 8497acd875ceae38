/*
 * Builds viewer-shaped DataSets and a measured-values catalogue in memory, passes them to
 * PqdifCreator.CreatePqdifFile, and parses the written file back with the small reader at the end
 * of the class to check record order, channel definitions, time encodings and values. xUnit makes
 * a new instance per test, so each test gets its own temp directory, created in the constructor
 * and deleted with its files in Dispose. The reader follows the record chain from byte 0 and
 * checks each header. It turns each body into a tree of Element nodes that Find, SeriesValues and
 * the typed decoders walk. Once a container record declares compression, every later record body
 * is inflated before parsing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Pqdif;
using PqdifJalviria;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// The PQDIF export (PqdifJalviria): CreatePqdifFile with the DataSet the viewer's SinksSql returns (tables
    /// MeasuredData, Events, Transients, Energies, Flags, RippleControl) and the Id/Name/CountL table
    /// the viewer builds from MeasuredValues44Table, read back by a small PQDIF reader below.
    /// </summary>
    public class PqdifTests : IDisposable
    {
        /// <summary>
        /// Every measured, energy, event and capture time is an offset from this instant, and the
        /// voltage observation's start time is checked against it.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 0, 0);
        /// <summary>
        /// Seven names, passed unchanged to the creator: four phases, then the three line-to-line
        /// pairs.
        /// </summary>
        private static readonly List<string> PhaseNames = new List<string> { "L1", "L2", "L3", "L4", "L1-L2", "L2-L3", "L3-L1" };
        /// <summary>
        /// The Guid in "N" format (32 hex digits, no hyphens) keeps directories of concurrently
        /// running tests apart.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pms-pqdif-" + Guid.NewGuid().ToString("N"));

        public PqdifTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the exported .pqd files; tests that expect no file
            // leave the directory empty.
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ExportWritesLinkedRecordsWithTheChannelsAndValuesOfTheData()
        {
            string file = Path.Combine(_dir, "export.pqd");
            // Three intervals 600 s apart, three energy rows and one event plus one transient, so
            // all five observation kinds are written.
            DataSet ds = ViewerDataSet(new[] { 0, 600, 1200 }, 3, true);
            PqdifCreator.CreatePqdifFile(file, ds, Catalogue(0, 10, 10000, 10100, 10101, 10200, 10201), PhaseNames, "Interval",
                Devices.PLA44, ObservationTypes.SeparateTimes, new List<EventTransientData> { Capture("IMAX", 2, true), Capture("ABS-U", 1, false) });

            var records = ReadRecords(file);
            Assert.Equal(new[] { PqdifConstantsLogical.tagContainer, PqdifConstantsLogical.tagRecDataSource }, records.Take(2).Select(r => r.Tag));
            // voltage, frequency and energy "Measurement" observations, then the event and the transient
            Assert.Equal(5, records.Skip(2).Count(r => r.Tag == PqdifConstantsLogical.tagRecObservation));

            // 4 voltage, 1 frequency, 1 energy, 4 + 4 event and 4 + 4 transient channels
            Assert.Equal(22, Find(records[1].Body, PqdifConstantsLogical.tagChannelDefns).Items.Count);
            // The standard's identifiers a PQDIF reader looks for: the container record, a channel's
            // series definitions and the voltage values' quantity characteristic (RMS).
            Assert.Equal(new Guid("89738606-f1c3-11cf-9d89-0080c72e70a3"), records[0].Tag);
            // Series definitions of the first channel definition: index 0 is the time series,
            // index 1 the value series whose characteristic is checked.
            var series = Find(Find(records[1].Body, PqdifConstantsLogical.tagChannelDefns).Items[0].Items, new Guid("b48d8598-f5f5-11cf-9d89-0080c72e70a3")).Items;
            Assert.Equal(new Guid("a6b31ae5-b451-11d1-ae17-0060083a2628"), new Guid(Find(series[1].Items, PqdifConstantsLogical.tagQuantityCharacteristicID).Value));

            // The first observation after the container and data source records holds the voltage
            // channels.
            var voltage = records[2].Body;
            Assert.Equal("Measurement", Text(Find(voltage, PqdifConstantsLogical.tagObservationName)));
            Assert.Equal(T0, Timestamp(Find(voltage, PqdifConstantsLogical.tagTimeStart)));
            var instances = Find(voltage, PqdifConstantsLogical.tagChannelInstances).Items;
            Assert.Equal(4, instances.Count);
            // first instance: time as increment {1 rate, 3 points, 600 s}; the others share it
            Assert.Equal(new ushort[] { 1, 3, 600 }, Uns2(SeriesValues(instances[0], 0)));
            // Instance 1 is L2, whose column rises 231, 231.5, 232 over the three rows built by
            // ViewerDataSet (231 + 0.5 i).
            var l2 = instances[1].Items;
            Assert.Equal(1u, Uns4(Find(l2, PqdifConstantsLogical.tagChannelDefnIdx)));
            Assert.Equal(new[] { 231f, 231.5f, 232f }, Real4(SeriesValues(instances[1], 1)));

            // IMAX on phase 2 triggers on the current channel of phase 2 (10101, index 6 + 4 + 1)
            Assert.Equal(new uint[] { 11 }, Uns4Vector(Find(records[5].Body, PqdifConstantsLogical.tagChannelTriggerIdx)));
        }

        [Theory]
        [InlineData(ObservationTypes.Profile)]
        [InlineData(ObservationTypes.Separate)]
        public void OnlySeparateTimesWritesObservations_OtherTypesWriteNoFile(ObservationTypes type)
        {
            // The enum name makes the file name, so both theory cases use separate paths.
            string file = Path.Combine(_dir, type + ".pqd");
            PqdifCreator.CreatePqdifFile(file, ViewerDataSet(new[] { 0, 600, 1200 }, 3, false), Catalogue(0, 10, 10000), PhaseNames, "Interval",
                Devices.PLA44, type, new List<EventTransientData>());

            // For these types CreatePqdifFile returns without creating the file at all.
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void TimeIsAnIncrementOnlyForEvenSpacing_AndASingleEnergyRowHasStepZero()
        {
            string file = Path.Combine(_dir, "times.pqd");
            // Steps of 600 s then 900 s are uneven, and one energy row gives a single-point energy
            // series.
            PqdifCreator.CreatePqdifFile(file, ViewerDataSet(new[] { 0, 600, 1500 }, 1, false), Catalogue(0, 10, 10000), PhaseNames, "Interval",
                Devices.PLA33, ObservationTypes.SeparateTimes, new List<EventTransientData>());

            var records = ReadRecords(file);
            // Walks data source, first channel definition, its series definitions, then series 0
            // (time) to reach its storage method.
            var timeDefinition = Find(Find(Find(records[1].Body, PqdifConstantsLogical.tagChannelDefns).Items[0].Items, PqdifConstantsLogical.tagSeriesDefns).Items[0].Items, PqdifConstantsLogical.tagStorageMethodID);
            Assert.Equal(1u, Uns4(timeDefinition)); // values, not increment
            // With value storage the time series holds the raw seconds from the start instead of
            // an increment triple.
            Assert.Equal(new ushort[] { 0, 600, 1500 }, Uns2(SeriesValues(Find(records[2].Body, PqdifConstantsLogical.tagChannelInstances).Items[0], 0)));
            // The energy observation is records[4]; one row gives the increment triple {rate 1, 1
            // point, step 0}.
            Assert.Equal(new ushort[] { 1, 1, 0 }, Uns2(SeriesValues(Find(records[4].Body, PqdifConstantsLogical.tagChannelInstances).Items[0], 0)));

            // Energies with a missing sample (0, 900, 2700 s) keep their times as values too.
            DataSet gap = ViewerDataSet(new[] { 0, 600, 1200 }, 3, false);
            // Moves the third energy row from 1800 s to 2700 s, giving steps of 900 s and 1800 s.
            gap.Tables["Energies"].Rows[2]["RECORD_DATETIME"] = T0.AddSeconds(2700);
            string gapFile = Path.Combine(_dir, "energy-gap.pqd");
            PqdifCreator.CreatePqdifFile(gapFile, gap, Catalogue(0, 10, 10000), PhaseNames, "Interval",
                Devices.PLA33, ObservationTypes.SeparateTimes, new List<EventTransientData>());
            // The energy channel is the last channel definition, and its first series definition
            // is time.
            var energyTime = Find(Find(ReadRecords(gapFile)[1].Body, PqdifConstantsLogical.tagChannelDefns).Items.Last().Items, PqdifConstantsLogical.tagSeriesDefns).Items[0];
            Assert.Equal(1u, Uns4(Find(energyTime.Items, PqdifConstantsLogical.tagStorageMethodID)));
        }

        // The line deviation channels take the line-to-line phase codes (5 to 7) of the line
        // voltages, and TDD the percent unit of THD.
        [Fact]
        public void LineDeviationsHaveLinePhases_AndTddIsInPercent()
        {
            var lines = new[] { 1, 2, 3 };
            // The expected phases come from the line voltage factories themselves rather than
            // fixed numbers, so the test holds whatever codes those produce.
            Assert.Equal(lines.Select(p => ChannelDefinition.CreateLineVoltage("U", p, true).Phase), lines.Select(p => ChannelDefinition.CreateLineUnderdeviation("U", p, true).Phase));
            Assert.Equal(lines.Select(p => ChannelDefinition.CreateLineVoltage("U", p, true).Phase), lines.Select(p => ChannelDefinition.CreateLineOverdeviation("U", p, true).Phase));
            Assert.Equal(ChannelDefinition.CreatePhaseThdi("I", 1, true).Units, ChannelDefinition.CreateCurrentTdd("I", 1, true).Units);
        }

        // The catalogue rows as the viewer's CreatePqdif adds them: Id, Name, CountL.
        private static DataTable Catalogue(params int[] ids)
        {
            // Clone copies only the columns, so the table starts empty with the catalogue's
            // schema.
            DataTable table = global::cs_torviTo.MeasuredValues.MeasuredValues44Table.Clone();
            foreach (int id in ids)
            {
                // FirstOrDefault gives null for an id the static catalogue does not contain.
                DataRow row = global::cs_torviTo.MeasuredValues.MeasuredValues44Table.Select("Id = " + id).FirstOrDefault();
                // Values are added by position, so the catalogue columns must run Id, Name,
                // CountL; unknown ids get name "E" + id and CountL 1 below 10100, else 4 (10000
                // gives 1, 10101 gives 4).
                table.Rows.Add(id, row == null ? "E" + id : (string)row["Name"], row == null ? (id < 10100 ? 1 : 4) : (int)row["CountL"]);
            }
            return table;
        }

        // Voltage (TYPE_VALUE 0) and frequency (10) rows at the given seconds after T0, energy rows
        // every 900 s, and with events one row each in Events and Transients.
        private static DataSet ViewerDataSet(int[] seconds, int energyRows, bool withEvents)
        {
            DataTable measured = Table("MeasuredData", "ID", typeof(int), "RECORD_DATETIME", typeof(DateTime), "FLAG", typeof(int), "SAVE_INTERVAL", typeof(decimal),
                "TYPE_VALUE", typeof(int), "PROFILE", typeof(int), "L1", typeof(float), "L2", typeof(float), "L3", typeof(float), "L4", typeof(float));
            for (int i = 0; i < seconds.Length; i++)
            {
                // Voltage row: even ID, TYPE_VALUE 0, 600 s interval, L1 to L3 rising by 0.5 per
                // row (i = 2 gives 231, 232, 233) and L4 fixed at 1.
                measured.Rows.Add(2 * i, T0.AddSeconds(seconds[i]), 0, 600m, 0, 1, 230f + i * 0.5f, 231f + i * 0.5f, 232f + i * 0.5f, 1f);
                // Frequency row at the same time: odd ID, TYPE_VALUE 10, 50 in L1 and zeros
                // elsewhere.
                measured.Rows.Add(2 * i + 1, T0.AddSeconds(seconds[i]), 0, 600m, 10, 1, 50f, 0f, 0f, 0f);
            }
            DataTable energies = Table("Energies", "ID", typeof(int), "RECORD_DATETIME", typeof(DateTime), "ACTIVE_CONSUMPTION", typeof(decimal), "IND_CONSUMPTION", typeof(decimal),
                "CAP_CONSUMPTION", typeof(decimal), "ACTIVE_DISTRIBUTION", typeof(decimal), "IND_DISTRIBUTION", typeof(decimal), "CAP_DISTRIBUTION", typeof(decimal),
                "PROFILE", typeof(int), "RECORD_DATETIME_UTC", typeof(DateTime));
            for (int i = 0; i < energyRows; i++)
            {
                // Energy rows 900 s apart with ACTIVE_CONSUMPTION 100 + i, and the UTC time equal
                // to the local time.
                energies.Rows.Add(i, T0.AddSeconds(900 * i), 100m + i, 0m, 0m, 0m, 0m, 0m, 1, T0.AddSeconds(900 * i));
            }
            DataTable events = Table("Events", "ID", typeof(int), "RECORD_DATETIME", typeof(DateTime), "RECORD_DATETIMESTOP", typeof(DateTime), "RECORD_TYPE", typeof(int), "PHASE", typeof(int), "PROFILE", typeof(int));
            DataTable transients = Table("Transients", "ID", typeof(int), "RECORD_DATETIME", typeof(DateTime), "RECORD_TYPE", typeof(int), "PHASE", typeof(int), "PROFILE", typeof(int));
            if (withEvents)
            {
                // One event from 30 s to 31 s with RECORD_TYPE 3 on phase 2, and one transient at
                // 40 s on phase 1.
                events.Rows.Add(1, T0.AddSeconds(30), T0.AddSeconds(31), 3, 2, 1);
                transients.Rows.Add(1, T0.AddSeconds(40), 1, 1, 1);
            }
            DataSet ds = new DataSet("device");
            // Flags and RippleControl are present by name but have no columns or rows.
            ds.Tables.AddRange(new[] { measured, events, transients, energies, new DataTable("Flags"), new DataTable("RippleControl") });
            return ds;
        }

        /// <summary>
        /// Columns come as alternating name and Type arguments; an odd count or a wrong type throws
        /// while the table is built.
        /// </summary>
        private static DataTable Table(string name, params object[] columns)
        {
            DataTable table = new DataTable(name);
            for (int i = 0; i < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            return table;
        }

        // A capture as the event loader gives it: 8 tables (U1-U4, I1-I4), the sample in column 1.
        private static EventTransientData Capture(string type, int phase, bool isEvent)
        {
            DataSet data = new DataSet();
            for (int k = 0; k < 8; k++)
            {
                DataTable samples = Table("S" + k, "TIME", typeof(double), "VALUE", typeof(float));
                for (int j = 0; j < 5; j++)
                {
                    // Five samples 10 ms apart (0 to 0.04 s) with values 10 k + j, so table 3
                    // holds 30 to 34.
                    samples.Rows.Add(j * 0.01, 10f * k + j);
                }
                data.Tables.Add(samples);
            }
            // The capture spans 50 ms, matching the five samples at 10 ms spacing.
            return new EventTransientData(phase, T0.AddSeconds(30), T0.AddSeconds(30.05), data, type, 0, isEvent);
        }

        #region PQDIF reader

        /// <summary>
        /// A collection (ElementType 1) fills Items with its children; every other type keeps its
        /// raw bytes in Value.
        /// </summary>
        private class Element
        {
            public Guid Tag;
            public byte ElementType;
            public byte[] Value;
            public List<Element> Items;
        }

        /// <summary>
        /// Tag comes from the record header, Body is the top-level collection of the record.
        /// </summary>
        private class Record
        {
            public Guid Tag;
            public List<Element> Body;
        }

        /// <summary>
        /// Every record header has to begin with these 16 bytes.
        /// </summary>
        private static readonly Guid Signature = new Guid("4a111440-e49f-11cf-9900-505144494600");

        // Follows the record chain from the start of the file, checking each header's signature,
        // size, link and checksum; bodies after a container declaring record-level zlib are inflated.
        private static List<Record> ReadRecords(string file)
        {
            byte[] f = File.ReadAllBytes(file);
            List<Record> records = new List<Record>();
            bool compressed = false;
            int pos = 0;
            while (true)
            {
                // Header layout: signature at 0, record tag at 16, header size at 32 (always 64),
                // body size at 36, next record offset at 40, checksum at 44.
                Assert.Equal(Signature, new Guid(Slice(f, pos, 16)));
                Assert.Equal(64, BitConverter.ToInt32(f, pos + 32));
                int size = BitConverter.ToInt32(f, pos + 36);
                int next = BitConverter.ToInt32(f, pos + 40);
                byte[] stored = Slice(f, pos + 64, size);
                // The checksum covers the body as stored, before any inflation.
                Assert.Equal(Adler32(stored), BitConverter.ToUInt32(f, pos + 44));

                Record record = new Record { Tag = new Guid(Slice(f, pos + 16, 16)) };
                // The flag comes from an earlier container, so the container body is read as
                // stored and inflation starts with the record after it.
                record.Body = ReadCollection(compressed ? Inflate(stored) : stored, 0);
                records.Add(record);
                if (record.Tag == PqdifConstantsLogical.tagContainer)
                {
                    // Only style 2 together with algorithm 1 turns inflation on; other values
                    // leave the following bodies uncompressed.
                    compressed = Uns4(Find(record.Body, PqdifConstantsLogical.tagCompressionStyleID)) == 2 &&
                                 Uns4(Find(record.Body, PqdifConstantsLogical.tagCompressionAlgorithmID)) == 1;
                }

                // A zero link ends the chain, and the last body has to end exactly at the end of
                // the file, so trailing bytes fail the test.
                if (next == 0)
                {
                    Assert.Equal(f.Length, pos + 64 + size);
                    return records;
                }
                // Records must be contiguous: each link points right after the current body.
                Assert.Equal(pos + 64 + size, next);
                pos = next;
            }
        }

        private static List<Element> ReadCollection(byte[] body, int at)
        {
            List<Element> elements = new List<Element>();
            // A collection is an INT4 count followed by 28-byte entries: tag (16 bytes), element
            // type at +16, embedded flag at +18, then link and size at +20 and +24.
            for (int i = 0; i < BitConverter.ToInt32(body, at); i++)
            {
                int e = at + 4 + 28 * i;
                Element element = new Element { Tag = new Guid(Slice(body, e, 16)), ElementType = body[e + 16] };
                bool embedded = body[e + 18] == 1;
                int link = BitConverter.ToInt32(body, e + 20);
                int size = BitConverter.ToInt32(body, e + 24);
                if (element.ElementType == 1)
                {
                    // For a collection the link is an offset in the same body, read recursively.
                    element.Items = ReadCollection(body, link);
                }
                else
                {
                    // An embedded value takes the 8 bytes of the link and size fields; otherwise
                    // link and size locate it in the body.
                    element.Value = embedded ? Slice(body, e + 20, 8) : Slice(body, link, size);
                }
                elements.Add(element);
            }
            return elements;
        }

        private static byte[] Inflate(byte[] zlib)
        {
            // A zlib stream starts with 0x78, and its two header bytes read as a big-endian number
            // are a multiple of 31.
            Assert.Equal(0x78, zlib[0]);
            Assert.Equal(0, (zlib[0] * 256 + zlib[1]) % 31);
            using (MemoryStream plain = new MemoryStream())
            {
                // DeflateStream reads raw deflate, so the 2-byte header and 4-byte Adler-32
                // trailer are cut off.
                using (DeflateStream inflate = new DeflateStream(new MemoryStream(zlib, 2, zlib.Length - 6), CompressionMode.Decompress))
                {
                    inflate.CopyTo(plain);
                }
                byte[] data = plain.ToArray();
                // The trailer is assembled most significant byte first, as zlib stores it.
                uint trailer = (uint)(zlib[zlib.Length - 4] << 24 | zlib[zlib.Length - 3] << 16 | zlib[zlib.Length - 2] << 8 | zlib[zlib.Length - 1]);
                Assert.Equal(Adler32(data), trailer);
                return data;
            }
        }

        private static uint Adler32(byte[] data)
        {
            // Adler-32: a sums the bytes from 1, b sums the running a values, both mod 65521; a
            // single byte 0x01 gives a = 2, b = 2, so 0x00020002.
            uint a = 1, b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            return b << 16 | a;
        }

        private static byte[] Slice(byte[] data, int at, int count)
        {
            byte[] res = new byte[count];
            Array.Copy(data, at, res, 0, count);
            return res;
        }

        private static Element Find(List<Element> elements, Guid tag)
        {
            // Single throws when the tag is missing or occurs twice, so each lookup also checks
            // that the tag is unique.
            return elements.Single(e => e.Tag == tag);
        }

        // Values of series seriesIndex of a channel instance
        private static Element SeriesValues(Element instance, int seriesIndex)
        {
            // Series instances follow the order of the series definitions: 0 is time, 1 the
            // values.
            return Find(Find(instance.Items, PqdifConstantsLogical.tagSeriesInstances).Items[seriesIndex].Items, PqdifConstantsLogical.tagSeriesValues);
        }

        private static uint Uns4(Element scalar)
        {
            // Reads the first 4 bytes, which also fits 8-byte embedded values.
            return BitConverter.ToUInt32(scalar.Value, 0);
        }

        // Vectors: an INT4 count, then the values
        private static ushort[] Uns2(Element vector)
        {
            return Enumerable.Range(0, BitConverter.ToInt32(vector.Value, 0)).Select(i => BitConverter.ToUInt16(vector.Value, 4 + 2 * i)).ToArray();
        }

        private static uint[] Uns4Vector(Element vector)
        {
            return Enumerable.Range(0, BitConverter.ToInt32(vector.Value, 0)).Select(i => BitConverter.ToUInt32(vector.Value, 4 + 4 * i)).ToArray();
        }

        private static float[] Real4(Element vector)
        {
            return Enumerable.Range(0, BitConverter.ToInt32(vector.Value, 0)).Select(i => BitConverter.ToSingle(vector.Value, 4 + 4 * i)).ToArray();
        }

        private static string Text(Element vector)
        {
            // The byte count comes from the INT4 prefix, and NUL padding is trimmed off.
            return Encoding.UTF8.GetString(vector.Value, 4, BitConverter.ToInt32(vector.Value, 0)).TrimEnd('\0');
        }

        // TIMESTAMPPQDIF: days since 1900-01-01 (UNS4) and seconds since midnight (REAL8)
        private static DateTime Timestamp(Element scalar)
        {
            // For example, day 0 with 3600.0 s gives 1900-01-01 01:00.
            return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt32(scalar.Value, 0)).AddSeconds(BitConverter.ToDouble(scalar.Value, 4));
        }

        #endregion
    }
}
