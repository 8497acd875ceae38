/*
 * Turns lists of raw device records, each a byte array, into typed entries ready for storage:
 * save-value samples, flag intervals, energy counters, events, transients and ripple-control
 * messages. Each static Get method walks the input list in order and reads big-endian fields at
 * fixed offsets, reversing the bytes before handing them to BitConverter. It converts device times
 * counted in seconds from 1 January 2000 and returns a new list, and every parser except
 * GetRecordSAVEVALUES stamps the given profile id on its entries. Most parsers drop records timed
 * at or before LastDate, and five of them add a null entry for a record that fails, so callers
 * must expect nulls. The three save-value parsers also feed cos and power rows into four
 * CosPowerToDatabase helpers per record, then overwrite the cos rows those helpers point back to.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace PMS
{
    /// <summary>
    /// Holds no fields of its own. Every parser builds its own result list, and for save values its
    /// own channel helpers, on each call, so one call leaves nothing behind for the next.
    /// </summary>
    public static class PLA44recordSQL
    {
        /// <summary>
        /// One decoded 18-byte sample row. All rows cut from one device record share that record's
        /// RecordDatetime, and in the versioned formats its flag and interval too. It is the only
        /// entry type here marked Serializable.
        /// </summary>
        [Serializable]        
        public class PLA44recordSQL_SAVEVALUES
        {
            public DateTime RecordDatetime { get; set; }

            /// <summary>
            /// The value -1 remains when a parser does not assign it. GetRecordSAVEVALUES never
            /// sets it, while both versioned parsers copy the header's flag word, which their
            /// layout notes give as 0 for reset and 1 for start.
            /// </summary>
            private int _flag = -1;
            public int Flag
            {
                get { return _flag; }
                set { _flag = value; }
            }

            /// <summary>
            /// Filled only by GetRecordSAVEVALUESV1_0_30, as the raw header integer. Rows from the
            /// other two save-value parsers keep -1 here.
            /// </summary>
            private int _interval = -1;
            public int Interval
            {
                get { return _interval; }
                set { _interval = value; }
            }

            /// <summary>
            /// Filled only by GetRecordSAVEVALUESV1_0_50, as the raw header integer times 0.2, so a
            /// raw 5 is stored as 1.0. Rows from the other save-value parsers keep -1.
            /// </summary>
            private float _intervalMs = -1;
            public float IntervalMs
            {
                get { return _intervalMs; }
                set { _intervalMs = value; }
            }

            /// <summary>
            /// GetRecordSAVEVALUES takes no profile id and leaves this at -1. The versioned parsers
            /// set it just before adding each row.
            /// </summary>
            private int _profile = -1;
            public int Profile
            {
                get { return _profile; }
                set { _profile = value; }
            }

            /// <summary>
            /// Comes from the first big-endian 16-bit word of the 18-byte row. It decides which
            /// channel helper, if any, the row is handed to.
            /// </summary>
            public short RecordType { get; set; }

            /// <summary>
            /// L1 to L4 are the four big-endian floats at row offsets 2, 6, 10 and 14, each passed
            /// through Utilities.NaN2zero. On a cos row they can later be overwritten by the four
            /// values from GetNewCos.
            /// </summary>
            public float L1 { get; set; }

            public float L2 { get; set; }

            public float L3 { get; set; }

            public float L4 { get; set; }
        }

        /// <summary>
        /// Filled by GetRecordFLAG from 20-byte blocks. Each block holds a type word plus start and
        /// stop times, each time made of a 32-bit seconds part and a 32-bit fraction scaled by
        /// 2^32.
        /// </summary>
        public class PLA44recordSQL_FLAG
        {
            public DateTime RECORD_DATETIME { get; set; }

            public DateTime RECORD_DATETIMESTOP { get; set; }

            /// <summary>
            /// Read as a signed, big-endian 32-bit word from the first four bytes of a block.
            /// </summary>
            public int RECORD_TYPE { get; set; }

            /// <summary>
            /// GetRecordFLAG sets this only after every block has parsed. A failed record is
            /// replaced by null, so -1 never reaches the result from that parser.
            /// </summary>
            private int _profile = -1;
            public int Profile
            {
                get { return _profile; }
                set { _profile = value; }
            }
        }

        /// <summary>
        /// Holds six counters from one 52-byte block. Each is a big-endian signed 64-bit integer
        /// divided by 10 as a decimal, so the tenths digit is kept exactly.
        /// </summary>
        public class PLA44recordSQL_ENERGY
        {
            public DateTime RECORD_DATETIME { get; set; }

            /// <summary>
            /// The consumption and distribution counters sit at block offsets 4, 12, 20, 28, 36 and
            /// 44, in the order the properties are declared.
            /// </summary>
            public decimal ACTIVE_CONSUMPTION { get; set; }

            public decimal IND_CONSUMPTION { get; set; }

            public decimal CAP_CONSUMPTION { get; set; }

            public decimal ACTIVE_DISTRIBUTION { get; set; }

            public decimal IND_DISTRIBUTION { get; set; }

            public decimal CAP_DISTRIBUTION { get; set; }

            private int _profile = -1;
            public int Profile
            {
                get { return _profile; }
                set { _profile = value; }
            }
        }

        /// <summary>
        /// Mirrors the 48-byte event layout read by GetRecordEVENT. The start and stop times bound
        /// the event, and ID_FILEDATA, OFFSET and NUMBYTES locate its measured data as the parser's
        /// layout notes describe.
        /// </summary>
        public class PLA44recordSQL_EVENT
        {
            public DateTime RECORD_DATETIME { get; set; }

            public DateTime RECORD_DATETIMESTOP { get; set; }

            /// <summary>
            /// RECORD_TYPE and PHASE are single bytes, copied without any byte reversal.
            /// </summary>
            public byte RECORD_TYPE { get; set; }

            public byte PHASE { get; set; }

            /// <summary>
            /// SCOPE_START and SCOPE_STOP are 16-bit here, whereas the transient entry uses a
            /// 32-bit scope start.
            /// </summary>
            public UInt16 SCOPE_START { get; set; }

            public UInt16 SCOPE_STOP { get; set; }

            /// <summary>
            /// VALUE_MAX and VALUE_MIN are big-endian floats passed through Utilities.NaN2zero. The
            /// layout notes describe them as percentages.
            /// </summary>
            public float VALUE_MAX { get; set; }

            public float VALUE_MIN { get; set; }

            public UInt32 ID_FILEDATA { get; set; }

            public UInt32 OFFSET { get; set; }

            public UInt32 NUMBYTES { get; set; }

            public UInt16 RECORD_MASK { get; set; }

            public UInt16 CHECK_NUM { get; set; }

            private int _profile = -1;
            public int Profile
            {
                get { return _profile; }
                set { _profile = value; }
            }
        }

        /// <summary>
        /// Filled by two parsers that agree on offsets 0 to 19. GetRecordTRANSV1_0_60 reads CRATIO
        /// at 20, which moves ID_FILEDATA, OFFSET, NUMBYTES, the mask and the check number four
        /// bytes further on.
        /// </summary>
        public class PLA44recordSQL_TRANS
        {
            public DateTime RECORD_DATETIME { get; set; }

            /// <summary>
            /// Unlike the event scope fields, this one is a full 32-bit value read from offset 8.
            /// </summary>
            public UInt32 SCOPE_START { get; set; }

            public byte PHASE { get; set; }

            public byte RECORD_TYPE { get; set; }

            public float RATIO { get; set; }

            /// <summary>
            /// GetRecordTRANS never assigns CRATIO, so entries from that older layout keep this 0.
            /// </summary>
            public float CRATIO { get; set; } = 0f; //defaultni hodnota je 0

            public UInt32 ID_FILEDATA { get; set; }

            public UInt32 OFFSET { get; set; }

            public UInt32 NUMBYTES { get; set; }

            public UInt16 RECORD_MASK { get; set; }

            public UInt16 CHECK_NUM { get; set; }

            private int _profile = -1;
            public int Profile
            {
                get { return _profile; }
                set { _profile = value; }
            }
        }

        /// <summary>
        /// No parser in this class fills it. It only pairs a name with a start and stop time.
        /// </summary>
        public class PLA44recordSQL_PROFILE
        {
            public string NAME  { get; set; }

            public DateTime RECORD_DATETIME { get; set; }

            public DateTime RECORD_DATETIMESTOP { get; set; }
        }

        /// <summary>
        /// Mirrors a ripple-control record: four one-byte header fields at offsets 0 to 3, seconds
        /// at 4, an 8-byte message at 8 and a 26400-byte data block at 16.
        /// </summary>
        public class PLA44recordSQL_RIPPLECONTROL
        {
            public byte Header { get; set; }

            public byte Phase { get; set; }

            public byte WrongBit { get; set; }

            public byte Reserve { get; set; }

            public DateTime RecordDateTime { get; set; }

            /// <summary>
            /// Preallocated so the parser can copy straight into it. Swapping in a shorter array
            /// would make that copy throw and drop the record.
            /// </summary>
            public Byte[] Message { get; set; } = new byte[8];

            /// <summary>
            /// Sized to match the fixed copy length in GetRecordRippleControl. A usable record
            /// therefore needs at least 16 + 26400 = 26416 bytes.
            /// </summary>
            public Byte[] Data { get; set; } = new byte[26400];

            /// <summary>
            /// Stays -1 until the parser assigns the profile id.
            /// </summary>
            public int Profile { get; set; } = -1;
        }

        /// <summary>
        /// Parses records with a 16-byte header (seconds, a count of 1/48000 s, a flag word and an
        /// interval) followed by 18-byte rows. lastDate is never consulted, so every record is
        /// decoded. A header failure is traced and that record adds no rows. A row that cannot be
        /// cut is traced and skipped, so the result never holds nulls.
        /// </summary>
        public static List<PLA44recordSQL_SAVEVALUES> GetRecordSAVEVALUESV1_0_50(List<byte[]> lb, DateTime lastDate, int profileId)
        {
            //datove uzly 1.0.50
            //první čtyři Byte = pocet sekund od 1.1.2000
            //nasledujici 4 Byte = Zlomek sekundy (/48000)
            //nasledujici 4 Byte = FLAG - zda se jedna o Reset nebo o Start
            //0x00000000 - RESET
            //0x00000001 - START
            //nasledujici 4 Byte = Interval (* 0.2)

            //nasledujici Byty jsou ulozeny po 18 (2 + 4 + 4 + 4 + 4) Bytech
            //                WORD RecordType;
            //                float V1;
            //                float V2;
            //                float V3;
            //                float V4;

            List<PLA44recordSQL_SAVEVALUES> retRecordsSav = new List<PLA44recordSQL_SAVEVALUES>();
            // Rows from all records go into one shared list. The indexes handed to the channel
            // helpers are therefore positions in that list, not positions within the current
            // record.
            foreach (Byte[] record in lb)
            {
                try
                {
                    // Seconds since 1 January 2000, stored big-endian. Reversing puts the bytes in
                    // the order BitConverter expects on a little-endian machine.
                    Byte[] arr = new Byte[4];
                    System.Array.Copy(record, 0, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 UTC = BitConverter.ToUInt32(arr, 0);
                    DateTime unixTime = new DateTime(2000, 1, 1).AddSeconds(UTC);

                    arr = new Byte[4];
                    System.Array.Copy(record, 4, arr, 0, 4);
                    Array.Reverse(arr);
                    // The fraction counts 1/48000 s. A raw 24000 gives 0.5, so with raw seconds 10
                    // the time becomes 2000-01-01 00:00:10.5.
                    Double SubSecond = BitConverter.ToUInt32(arr, 0) / 48000.0;
                    // Rebuilding from the epoch with UTC plus the fraction replaces the
                    // whole-second time computed just above.
                    unixTime = new DateTime(2000, 1, 1).AddSeconds(UTC + SubSecond);

                    arr = new Byte[4];
                    System.Array.Copy(record, 8, arr, 0, 4);
                    Array.Reverse(arr);
                    // The flag is a signed 32-bit word, copied unchanged onto every row of this
                    // record.
                    Int32 Flag = BitConverter.ToInt32(arr, 0);

                    arr = new Byte[4];
                    System.Array.Copy(record, 12, arr, 0, 4);
                    Array.Reverse(arr);
                    // The header interval is an integer scaled by 0.2: a raw 5 becomes 1.0f, which
                    // is later stored in IntervalMs.
                    Single Interval = BitConverter.ToInt32(arr, 0) * 0.2f;

                    // This is the payload after the 16-byte header. A record shorter than 16 bytes
                    // gives a negative length, which throws into the outer catch.
                    arr = new Byte[record.Length - 16];
                    System.Array.Copy(record, 16, arr, 0, record.Length - 16);

                    // One helper per channel, created fresh for each record. Cos and power rows
                    // can only be paired within the same record.
                    CosPowerToDatabase ch1 = new CosPowerToDatabase();
                    CosPowerToDatabase ch2 = new CosPowerToDatabase();
                    CosPowerToDatabase ch3 = new CosPowerToDatabase();
                    CosPowerToDatabase ch4 = new CosPowerToDatabase();

                    // Steps through the payload 18 bytes at a time. With a 40-byte payload, rows
                    // start at 0 and 18, and the copy at 36 throws, so the trailing 4 bytes are
                    // traced and dropped.
                    for (int i = 0; i < arr.Length; i = i + 18)
                    {
                        PLA44recordSQL_SAVEVALUES item = new PLA44recordSQL_SAVEVALUES();
                        try
                        {
                            // Every row inherits the header's time, flag and scaled interval.
                            // Interval itself stays -1 in this format.
                            item.RecordDatetime = unixTime;
                            item.Flag = Flag;
                            item.IntervalMs = Interval;

                            Byte[] arr2 = new Byte[18];
                            // The copy throws when fewer than 18 bytes remain, which is what ends
                            // a partial trailing row.
                            System.Array.Copy(arr, i, arr2, 0, 18);

                            Byte[] arr3 = new Byte[2];
                            System.Array.Copy(arr2, 0, arr3, 0, 2);
                            System.Array.Reverse(arr3);
                            // Reversing before the conversion reads the big-endian signed 16-bit
                            // type.
                            item.RecordType = BitConverter.ToInt16(arr3, 0);

                            //L1
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 2, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L1 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //L2
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 6, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L2 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //L3
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 10, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L3 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //L4
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 14, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L4 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            // Types 6 to 9 are cos rows for channels 1 to 4 and register the index
                            // this row is about to take. Types 12, 15 and 19 are power rows; 12
                            // feeds both channel 1 and channel 2. Types 10, 11, 13, 14 and any
                            // other value are stored without touching a helper.
                            switch (item.RecordType)
                            {
                                case 6:
                                    {
                                        // The count is read before Add, so it equals this row's
                                        // index in retRecordsSav once the row is added.
                                        ch1.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 7:
                                    {
                                        ch2.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 8:
                                    {
                                        ch3.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 9:
                                    {
                                        ch4.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 12:
                                    {
                                        // Power rows pass only their values, not an index, so they
                                        // are never rewritten afterwards.
                                        ch1.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        ch2.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 15:
                                    {
                                        ch3.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 19:
                                    {
                                        ch4.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 10: // není petro nepoužívá se na PLA44
                                    {                                        
                                        break;
                                    }
                                case 11: // není petro nepoužívá se na PLA44                                                                    
                                    {                                        
                                        break;
                                    }
                                case 13: // není petro nepoužívá se na PLA44                                    
                                    {                                        
                                        break;
                                    }
                                case 14: // není petro nepoužívá se na PLA44                                                                        
                                    {                                        
                                        break;
                                    }
                            }

                            // The row is added whatever its type. Only rows whose parsing threw
                            // are left out.
                            item.Profile = profileId;
                            retRecordsSav.Add(item);
                        }
                        catch
                        {
                            Trace.WriteLine(" Chyba parsování v: public static List<PLA44recordSQL_DATA> GetRecordDATA(List<byte[]> lb, DateTime LastDate)");
                        }
                    }

                    // The helper is asked for GetNewCos only when its CosIndex is above -1. A
                    // result of exactly four values then overwrites L1 to L4 of the row at that
                    // index; any other count leaves the row as parsed.
                    if (ch1.CosIndex > -1)
                    {
                        List<float> res = ch1.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch1.CosIndex].L1 = res[0];
                            retRecordsSav[ch1.CosIndex].L2 = res[1];
                            retRecordsSav[ch1.CosIndex].L3 = res[2];
                            retRecordsSav[ch1.CosIndex].L4 = res[3];
                        }
                    }
                    // Channels 2, 3 and 4 repeat the same check against their own helpers, so each
                    // channel can rewrite at most the one row its helper reports.
                    if (ch2.CosIndex > -1)
                    {
                        List<float> res = ch2.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch2.CosIndex].L1 = res[0];
                            retRecordsSav[ch2.CosIndex].L2 = res[1];
                            retRecordsSav[ch2.CosIndex].L3 = res[2];
                            retRecordsSav[ch2.CosIndex].L4 = res[3];
                        }
                    }
                    if (ch3.CosIndex > -1)
                    {
                        List<float> res = ch3.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch3.CosIndex].L1 = res[0];
                            retRecordsSav[ch3.CosIndex].L2 = res[1];
                            retRecordsSav[ch3.CosIndex].L3 = res[2];
                            retRecordsSav[ch3.CosIndex].L4 = res[3];
                        }
                    }
                    if (ch4.CosIndex > -1)
                    {
                        List<float> res = ch4.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch4.CosIndex].L1 = res[0];
                            retRecordsSav[ch4.CosIndex].L2 = res[1];
                            retRecordsSav[ch4.CosIndex].L3 = res[2];
                            retRecordsSav[ch4.CosIndex].L4 = res[3];
                        }
                    }

                }
                catch (Exception exc)
                {
                    // Any exception from the header, the payload copy or the fix-up ends this
                    // record. Rows it already added stay in the list.
                    Trace.WriteLine("rec je null: " + exc.Message);
                }
            }

            // Empty when lb is empty or every record fails. It contains no null entries.
            return retRecordsSav;
        }

        /// <summary>
        /// Same as GetRecordSAVEVALUESV1_0_50 but with a 12-byte header of seconds, flag and an
        /// unscaled integer interval, and no sub-second field. LastDate is not consulted, so every
        /// record is decoded.
        /// </summary>
        public static List<PLA44recordSQL_SAVEVALUES> GetRecordSAVEVALUESV1_0_30(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            //datove uzly 1.0.30
            //první čtyři Byte = pocet sekund od 1.1.2000
            //nasledujici 4 Byte = FLAG - zda se jedna o Reset nebo o Start
            //0x00000000 - RESET
            //0x00000001 - START
            //nasledujici 4 Byte = Interval

            //nasledujici Byty jsou ulozeny po 18 (2 + 4 + 4 + 4 + 4) Bytech
            //                Word RecordType;
            //                float V1;
            //                float V2;
            //                float V3;
            //                float V4;

            List<PLA44recordSQL_SAVEVALUES> retRecordsSav = new List<PLA44recordSQL_SAVEVALUES>();
            foreach (Byte[] record in lb)
            {
                try
                {
                    Byte[] arr = new Byte[4];
                    System.Array.Copy(record, 0, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 UTC = BitConverter.ToUInt32(arr, 0);
                    // Whole seconds only, because this layout carries no fraction field.
                    DateTime unixTime = new DateTime(2000, 1, 1).AddSeconds(UTC);

                    arr = new Byte[4];
                    System.Array.Copy(record, 4, arr, 0, 4);
                    Array.Reverse(arr);
                    // The flag word sits at offset 4 here, since no sub-second field comes before
                    // it.
                    Int32 Flag = BitConverter.ToInt32(arr, 0);

                    arr = new Byte[4];
                    System.Array.Copy(record, 8, arr, 0, 4);
                    Array.Reverse(arr);
                    // Kept as the raw integer and stored in Interval. IntervalMs stays -1 for
                    // these rows.
                    Int32 Interval = BitConverter.ToInt32(arr, 0);

                    // The payload starts at byte 12. A record shorter than that throws here and is
                    // traced by the outer catch.
                    arr = new Byte[record.Length - 12];
                    System.Array.Copy(record, 12, arr, 0, record.Length - 12);

                    CosPowerToDatabase ch1 = new CosPowerToDatabase();
                    CosPowerToDatabase ch2 = new CosPowerToDatabase();
                    CosPowerToDatabase ch3 = new CosPowerToDatabase();
                    CosPowerToDatabase ch4 = new CosPowerToDatabase();

                    // Uses the same 18-byte stepping. A trailing partial row throws in the copy
                    // below and is traced and skipped.
                    for (int i = 0; i < arr.Length; i = i + 18)
                    {
                        PLA44recordSQL_SAVEVALUES item = new PLA44recordSQL_SAVEVALUES();
                        try
                        {
                            item.RecordDatetime = unixTime;
                            item.Flag = Flag;
                            item.Interval = Interval;

                            Byte[] arr2 = new Byte[18];
                            System.Array.Copy(arr, i, arr2, 0, 18);

                            Byte[] arr3 = new Byte[2];
                            System.Array.Copy(arr2, 0, arr3, 0, 2);
                            System.Array.Reverse(arr3);
                            item.RecordType = BitConverter.ToInt16(arr3, 0);

                            //L1
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 2, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L1 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //L2
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 6, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L2 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //L3
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 10, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L3 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //L4
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 14, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L4 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            // Same dispatch as GetRecordSAVEVALUESV1_0_50: cos types 6 to 9 pass
                            // the pending row index, power types 12, 15 and 19 pass only values,
                            // and the rest go to no helper.
                            switch (item.RecordType)
                            {
                                case 6:
                                    {
                                        ch1.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 7:
                                    {
                                        ch2.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 8:
                                    {
                                        ch3.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 9:
                                    {
                                        ch4.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 12:
                                    {
                                        ch1.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        ch2.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 15:
                                    {
                                        ch3.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 19:
                                    {
                                        ch4.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 10: // není petro nepoužívá se na PLA44
                                    {

                                        break;
                                    }
                                case 11: // není petro nepoužívá se na PLA44
                                    {
                                        break;
                                    }
                                case 13: // není petro nepoužívá se na PLA44
                                    {
                                        break;
                                    }
                                case 14: // není petro nepoužívá se na PLA44
                                    {
                                        break;
                                    }
                            }

                            // The profile is stamped just before the row is added. A row that
                            // failed earlier never gets here.
                            item.Profile = profileId;
                            retRecordsSav.Add(item);
                        }
                        catch
                        {
                            Trace.WriteLine(" Chyba parsování v: public static List<PLA44recordSQL_DATA> GetRecordDATA(List<byte[]> lb, DateTime LastDate)");
                        }
                    }

                    // Same fix-up as the 1.0.50 parser. Each helper that reports a CosIndex above
                    // -1 and returns four values rewrites that one row.
                    if (ch1.CosIndex > -1)
                    {
                        List<float> res = ch1.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch1.CosIndex].L1 = res[0];
                            retRecordsSav[ch1.CosIndex].L2 = res[1];
                            retRecordsSav[ch1.CosIndex].L3 = res[2];
                            retRecordsSav[ch1.CosIndex].L4 = res[3];
                        }
                    }
                    if (ch2.CosIndex > -1)
                    {
                        List<float> res = ch2.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch2.CosIndex].L1 = res[0];
                            retRecordsSav[ch2.CosIndex].L2 = res[1];
                            retRecordsSav[ch2.CosIndex].L3 = res[2];
                            retRecordsSav[ch2.CosIndex].L4 = res[3];
                        }
                    }
                    if (ch3.CosIndex > -1)
                    {
                        List<float> res = ch3.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch3.CosIndex].L1 = res[0];
                            retRecordsSav[ch3.CosIndex].L2 = res[1];
                            retRecordsSav[ch3.CosIndex].L3 = res[2];
                            retRecordsSav[ch3.CosIndex].L4 = res[3];
                        }
                    }
                    if (ch4.CosIndex > -1)
                    {
                        List<float> res = ch4.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch4.CosIndex].L1 = res[0];
                            retRecordsSav[ch4.CosIndex].L2 = res[1];
                            retRecordsSav[ch4.CosIndex].L3 = res[2];
                            retRecordsSav[ch4.CosIndex].L4 = res[3];
                        }
                    }

                }
                catch (Exception exc)
                {
                    // Traced failures drop the rest of this record only; later records in lb are
                    // still parsed.
                    Trace.WriteLine("rec je null: " + exc.Message);
                }
            }
            // Holds rows from every record in input order, with no nulls.
            return retRecordsSav;
        }

        /// <summary>
        /// Oldest layout: a 4-byte seconds header followed by 18-byte rows. Records at or before
        /// LastDate are skipped whole. Flag, Interval, IntervalMs and Profile are never set, so
        /// these rows keep -1 in all four.
        /// </summary>
        public static List<PLA44recordSQL_SAVEVALUES> GetRecordSAVEVALUES(List<byte[]> lb, DateTime LastDate)
        {
            //first 4bytes - seconds from 1.1.2000
            //other X bytes - records of 18 bytes each

            List<PLA44recordSQL_SAVEVALUES> retRecordsSav = new List<PLA44recordSQL_SAVEVALUES>();
            foreach (Byte[] record in lb)
            {
                try
                {
                    Byte[] arr = new Byte[4];

                    System.Array.Copy(record, 0, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 UTC = BitConverter.ToUInt32(arr, 0);
                    DateTime unixTime = new DateTime(2000, 1, 1).AddSeconds(UTC);

                    // The comparison uses whole-second time, so a record stamped exactly at
                    // LastDate is skipped as well.
                    if (unixTime <= LastDate)
                        continue;

                    // The payload begins right after the 4-byte time. A record shorter than 4
                    // bytes throws here and is traced.
                    arr = new Byte[record.Length - 4];
                    System.Array.Copy(record, 4, arr, 0, record.Length - 4);

                    CosPowerToDatabase ch1 = new CosPowerToDatabase();
                    CosPowerToDatabase ch2 = new CosPowerToDatabase();
                    CosPowerToDatabase ch3 = new CosPowerToDatabase();
                    CosPowerToDatabase ch4 = new CosPowerToDatabase();

                    for (int i = 0; i < arr.Length; i = i + 18)
                    {
                        PLA44recordSQL_SAVEVALUES item = new PLA44recordSQL_SAVEVALUES();
                        try
                        {
                            // Only the time comes from the header; this layout has no flag or
                            // interval.
                            item.RecordDatetime = unixTime;

                            Byte[] arr2 = new Byte[18];

                            System.Array.Copy(arr, i, arr2, 0, 18);

                            //2 bytes - typ zaznamu
                            Byte[] arr3 = new Byte[2];
                            System.Array.Copy(arr2, 0, arr3, 0, 2);
                            System.Array.Reverse(arr3);
                            item.RecordType = BitConverter.ToInt16(arr3, 0);

                            //4 bytes = L1
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 2, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L1 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //4 bytes = L2
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 6, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L2 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //4 bytes = L3
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 10, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L3 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            //4 bytes = L4
                            arr3 = new Byte[4];
                            System.Array.Copy(arr2, 14, arr3, 0, 4);
                            System.Array.Reverse(arr3);
                            item.L4 = Utilities.NaN2zero(BitConverter.ToSingle(arr3, 0));

                            // Same type dispatch as the versioned parsers. Unhandled types are
                            // stored untouched.
                            switch (item.RecordType)
                            {
                                case 6:
                                    {
                                        ch1.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 7:
                                    {
                                        ch2.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 8:
                                    {
                                        ch3.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 9:
                                    {
                                        ch4.AddCos(retRecordsSav.Count, item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 12:
                                    {
                                        ch1.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        ch2.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 15:
                                    {
                                        ch3.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 19:
                                    {
                                        ch4.AddPower(item.L1, item.L2, item.L3, item.L4);
                                        break;
                                    }
                                case 10: // není petro nepoužívá se na PLA44
                                    {                                                
                                        break;
                                    }
                                case 11: // není petro nepoužívá se na PLA44                                
                                    {                                                
                                        break;
                                    }
                                case 13: // není petro nepoužívá se na PLA44                                    
                                    {                                                
                                        break;
                                    }
                                case 14: // není petro nepoužívá se na PLA44                                    
                                    {                                                
                                        break;
                                    }
                            }

                            // Unlike the versioned parsers, no profile id is stamped before
                            // adding.
                            retRecordsSav.Add(item);
                        }
                        catch
                        {
                            Trace.WriteLine(" Chyba parsování v: public static List<PLA44recordSQL_DATA> GetRecordDATA(List<byte[]> lb, DateTime LastDate)");
                        }
                    }

                    // The rewrite is limited to cos rows of the current record, because the
                    // helpers are created anew for each record.
                    if (ch1.CosIndex > -1)
                    {
                        List<float> res = ch1.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch1.CosIndex].L1 = res[0];
                            retRecordsSav[ch1.CosIndex].L2 = res[1];
                            retRecordsSav[ch1.CosIndex].L3 = res[2];
                            retRecordsSav[ch1.CosIndex].L4 = res[3];
                        }
                    }
                    if (ch2.CosIndex > -1)
                    {
                        List<float> res = ch2.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch2.CosIndex].L1 = res[0];
                            retRecordsSav[ch2.CosIndex].L2 = res[1];
                            retRecordsSav[ch2.CosIndex].L3 = res[2];
                            retRecordsSav[ch2.CosIndex].L4 = res[3];
                        }
                    }
                    if (ch3.CosIndex > -1)
                    {
                        List<float> res = ch3.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch3.CosIndex].L1 = res[0];
                            retRecordsSav[ch3.CosIndex].L2 = res[1];
                            retRecordsSav[ch3.CosIndex].L3 = res[2];
                            retRecordsSav[ch3.CosIndex].L4 = res[3];
                        }
                    }
                    if (ch4.CosIndex > -1)
                    {
                        List<float> res = ch4.GetNewCos();
                        if (res.Count == 4)
                        {
                            retRecordsSav[ch4.CosIndex].L1 = res[0];
                            retRecordsSav[ch4.CosIndex].L2 = res[1];
                            retRecordsSav[ch4.CosIndex].L3 = res[2];
                            retRecordsSav[ch4.CosIndex].L4 = res[3];
                        }
                    }
                }
                catch (Exception exc)
                {
                    // A failure anywhere in the record is traced; rows added before it remain.
                    Trace.WriteLine("rec je null: " + exc.Message);
                }
            }
            // Contains only records newer than LastDate, in input order, and no nulls.
            return retRecordsSav;
        }

        /// <summary>
        /// Yields at most one entry per record, built from 20-byte blocks of type, start and stop.
        /// A record whose first start time is at or before LastDate adds nothing. One that throws
        /// adds null, so the result can hold nulls in input order.
        /// </summary>
        public static List<PLA44recordSQL_FLAG> GetRecordFLAG(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA44recordSQL_FLAG> retRecordsSav = new List<PLA44recordSQL_FLAG>();
            foreach (byte[] record in lb)
            {
                // Created before the try so the catch can replace it with null and the entry can
                // still be added below.
                PLA44recordSQL_FLAG item = new PLA44recordSQL_FLAG();
                try
                {
                    Byte[] arr = new Byte[4];
                    // The filter time is read from offset 4, the start field of the first block,
                    // not from offset 0.
                    System.Array.Copy(record, 4, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 UTC = BitConverter.ToUInt32(arr, 0);
                    DateTime unixTime = new DateTime(2000, 1, 1).AddSeconds(UTC);

                    arr = new Byte[4];
                    System.Array.Copy(record, 8, arr, 0, 4);
                    Array.Reverse(arr);
                    // The fraction is a 32-bit count of 2^-32 s. A raw 2147483648 gives 0.5, which
                    // is added as 500 ms.
                    Double milisecs = BitConverter.ToUInt32(arr, 0) / System.Math.Pow(2, 32);
                    unixTime = unixTime.AddMilliseconds(milisecs * 1000);

                    // Includes the fraction, so a start even 1 ms after LastDate passes.
                    if (unixTime <= LastDate)
                    {
                        // continue skips the Add below, so a skipped record leaves no entry, not
                        // even null.
                        item = null;
                        continue;
                    }

                    //zaznam po 20 Bytech:
                    //typ = Byty 0-3
                    //start (sekundy od 1.1.2000) = Byty 4-7
                    //start (zlomek sekundy * 2^32) = Byty 8-11
                    //stop (sekundy od 1.1.2000) = Byty 12-15
                    //stop (zlomek sekundy * 2^32) = Byty 16-19

                    for (int i = 0; i < record.Length; i = i + 20)
                    {
                        // Blocks are 20 bytes long and all of them write into the same item, so
                        // after the loop it holds the last block's values. A length that is not a
                        // multiple of 20 throws when the partial block is copied, and the record
                        // becomes null.
                        arr = new Byte[20];

                        System.Array.Copy(record, i, arr, 0, 20);
                        //4 bytes - typ zaznamu
                        Byte[] arr2 = new Byte[4];
                        System.Array.Copy(arr, 0, arr2, 0, 4);
                        System.Array.Reverse(arr2);
                        // Read as a signed, big-endian 32-bit integer.
                        item.RECORD_TYPE = BitConverter.ToInt32(arr2, 0);

                        //record DateTime
                        arr2 = new Byte[4];
                        System.Array.Copy(arr, 4, arr2, 0, 4);
                        System.Array.Reverse(arr2);
                        UTC = BitConverter.ToUInt32(arr2, 0);
                        // The block's start seconds are read from block offset 4, the same scheme
                        // as the filter time above.
                        item.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(UTC);

                        // arr2 is reused, and each copy overwrites all four bytes, so nothing
                        // carries over from the previous field.
                        System.Array.Copy(arr, 8, arr2, 0, 4);
                        System.Array.Reverse(arr2);
                        milisecs = BitConverter.ToUInt32(arr2, 0) / System.Math.Pow(2, 32);
                        item.RECORD_DATETIME = item.RECORD_DATETIME.AddMilliseconds(milisecs * 1000);

                        System.Array.Copy(arr, 12, arr2, 0, 4);
                        System.Array.Reverse(arr2);
                        UTC = BitConverter.ToUInt32(arr2, 0);
                        // The stop time uses offsets 12 and 16 of the block, with the same
                        // seconds-plus-fraction scheme.
                        item.RECORD_DATETIMESTOP = new DateTime(2000, 1, 1).AddSeconds(UTC);

                        System.Array.Copy(arr, 16, arr2, 0, 4);
                        System.Array.Reverse(arr2);
                        milisecs = BitConverter.ToUInt32(arr2, 0) / System.Math.Pow(2, 32);
                        item.RECORD_DATETIMESTOP = item.RECORD_DATETIMESTOP.AddMilliseconds(milisecs * 1000);
                    }
                    // Stamped only after every block has parsed; on failure the item is replaced
                    // by null instead.
                    item.Profile = profileId;
                }
                catch
                {
                    // Any failure, including a record that is too short, becomes a null entry that
                    // is still added below.
                    item = null;
                }

                // A successfully parsed record always adds exactly one entry here.
                retRecordsSav.Add(item);
            }
            // The list may contain nulls, so callers must check each entry.
            return retRecordsSav;
        }

        /// <summary>
        /// Each 52-byte block of a record yields one entry. On failure the entry is null. Records at
        /// or before LastDate add nothing.
        /// </summary>
        public static List<PLA44recordSQL_ENERGY> GetRecordENERGIES(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Keeps input order. One record can add several entries, one per 52-byte block, and a
            // failing record can add a null after any entries already taken from it.
            List<PLA44recordSQL_ENERGY> retRecordsSav = new List<PLA44recordSQL_ENERGY>();
            foreach (byte[] record in lb)
            {
                // This is the entry being filled. The block loop hands finished entries to the
                // list, and the last one is added after the loop.
                PLA44recordSQL_ENERGY item = new PLA44recordSQL_ENERGY();
                try
                {
					//zaznam po 52 Bytech:
										//32-bit Integer - RECORDTIME - seconds from 1.1.2000
										//64-bit Integer - Active Consumption - with ratios and constant
										//64-bit Integer - Ind Consumption - with ratios and constant
										//64-bit Integer - Cap Consumption - with ratios and constant
										//64-bit Integer - Active DisConsumption - with ratios and constant
										//64-bit Integer - Ind DisConsumption - with ratios and constant
										//64-bit Integer - Cap DisConsumption - with ratios and constant
					Byte[] arr = new Byte[4];
					System.Array.Copy(record, 0, arr, 0, 4);
					Array.Reverse(arr);
					// The filter uses only the first block's time; later blocks in the same record
					// are not compared with LastDate.
					UInt32 UTC = BitConverter.ToUInt32(arr, 0);
					DateTime unixTime = new DateTime(2000, 1, 1).AddSeconds(UTC);

					if (unixTime <= LastDate)
					{
						// Skipped records add nothing, because continue bypasses the Add at the
						// end.
						item = null;
						continue;
					}

					// Records are read in 52-byte steps: 4 time bytes plus 6 x 8 counter bytes,
					// one entry each. A length that is not a multiple of 52 throws and makes the
					// last entry null.
					for (int i = 0; i < record.Length; i = i + 52)
					{
						// On the second and later blocks, the previous block's entry is finished:
						// it is stamped, added and replaced. So 104 bytes give two entries, the
						// first added here and the second after the loop.
						if (i > 0) { item.Profile = profileId; retRecordsSav.Add(item); item = new PLA44recordSQL_ENERGY(); }
						arr = new Byte[52];

						System.Array.Copy(record, i, arr, 0, 52);
						//4 bytes - cas zaznamu
						Byte[] arr2 = new Byte[4];
						// arr3 is allocated once per block and reused for all six counters; each
						// copy overwrites all 8 bytes.
						Byte[] arr3 = new Byte[8];
						System.Array.Copy(arr, 0, arr2, 0, 4);
						System.Array.Reverse(arr2);
						UTC = BitConverter.ToUInt32(arr2, 0);
						// Each block carries its own seconds field, so entries from one record can
						// have different times.
						item.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(UTC);

						//8 bytes ACTIVE_CONSUMPTION
						System.Array.Copy(arr, 4, arr3, 0, 8);
						System.Array.Reverse(arr3);
						// A signed, big-endian 64-bit counter divided by 10 in decimal: a raw
						// 12345 becomes 1234.5 with no floating-point rounding.
						decimal vysledek1 = (decimal)BitConverter.ToInt64(arr3, 0) / 10;
						item.ACTIVE_CONSUMPTION = vysledek1;


						// The remaining five counters follow in 8-byte steps at 12, 20, 28, 36 and
						// 44. Block offset 44 plus 8 ends exactly at 52.
						System.Array.Copy(arr, 12, arr3, 0, 8);
						System.Array.Reverse(arr3);
						decimal vysledek2 = (decimal)BitConverter.ToInt64(arr3, 0) / 10;
						item.IND_CONSUMPTION = vysledek2;

						System.Array.Copy(arr, 20, arr3, 0, 8);
						System.Array.Reverse(arr3);
						decimal vysledek3 = (decimal)BitConverter.ToInt64(arr3, 0) / 10;
						item.CAP_CONSUMPTION = vysledek3;

						System.Array.Copy(arr, 28, arr3, 0, 8);
						System.Array.Reverse(arr3);
						decimal vysledek4 = (decimal)BitConverter.ToInt64(arr3, 0) / 10;
						item.ACTIVE_DISTRIBUTION = vysledek4;

						System.Array.Copy(arr, 36, arr3, 0, 8);
						System.Array.Reverse(arr3);
						decimal vysledek5 = (decimal)BitConverter.ToInt64(arr3, 0) / 10;
						item.IND_DISTRIBUTION = vysledek5;

						System.Array.Copy(arr, 44, arr3, 0, 8);
						System.Array.Reverse(arr3);
						decimal vysledek6 = (decimal)BitConverter.ToInt64(arr3, 0) / 10;
						item.CAP_DISTRIBUTION = vysledek6;
					}


					// Stamps the last block's entry; earlier entries were stamped at the top of
					// the loop.
					item.Profile = profileId;
                }
                catch
                {
                    // Only the entry in progress becomes null. Entries already added from earlier
                    // blocks stay.
                    item = null;
                }

                retRecordsSav.Add(item);
            }
            // Can hold nulls and several entries per record, all in input order.
            return retRecordsSav;
        }

        /// <summary>
        /// Reads one fixed-layout event per record, which needs at least 48 bytes. Records whose
        /// start time is at or before LastDate add nothing. Records that throw add null.
        /// </summary>
        public static List<PLA44recordSQL_EVENT> GetRecordEVENT(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA44recordSQL_EVENT> retRecordsSav = new List<PLA44recordSQL_EVENT>();
            foreach (byte[] record in lb)
            {
                PLA44recordSQL_EVENT item = new PLA44recordSQL_EVENT();
                try
                {
                    //Byty 0-3
                    //V sekundách od 1.1.2000.
                    //Byty 4-7
                    //- Zlomek sekundy * 2^32.
                    //Byty 8-11
                    //- V sekundách od 1.1.2000.
                    //Byty 12-15
                    //- Zlomek sekundy * 2^32.
                    //Byty 16
                    //- Typ události (upozornění/klas.pok/poruches.)
                    //Byty 17
                    //- Fáze, kde došlo k události
                    //Bytů 18-19
                    //- Začátek rozsahu ve wavu v pulzech.
                    //Bytů 20-21
                    //- Konec rozsahu ve wavu v pulzech
                    //Byty 24-27
                    //- Původní event.max_val v procentech.
                    //Byty 28-31
                    //- Původní event.min_val v procentech
                    //Byty 32-35
                    //- ID soubory dat. V souboru jsou zaznamenaná naměřená data k tomuto event recordu.
                    //Byty 36-39
                    //- Offset od kterého se v daném souboru poslaná data nacházejí.
                    //Byty 40-43
                    //- Počet byte,s kterým začíná záznam event recordu.
                    //Byty 44-45
                    //- Maska
                    //Byty 46-47
                    //Kontrolní číslo
                    Byte[] arr = new Byte[4];
                    System.Array.Copy(record, 0, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 UTC = BitConverter.ToUInt32(arr, 0);
                    // Start seconds come from offset 0 here, unlike GetRecordFLAG, which filters
                    // on offset 4.
                    item.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(UTC);


                    arr = new Byte[4];
                    System.Array.Copy(record, 4, arr, 0, 4);
                    Array.Reverse(arr);
                    Double milisecs = BitConverter.ToUInt32(arr, 0) / System.Math.Pow(2, 32);
                    // The start time includes the 2^-32 fraction, so the LastDate test below is
                    // sub-second: LastDate plus 1 ms passes.
                    item.RECORD_DATETIME = item.RECORD_DATETIME.AddMilliseconds(milisecs * 1000);

                    //eventy starsi nez posledni ulozeny se preskakuji
                    if (item.RECORD_DATETIME <= LastDate)
                    {
                        // The entry is dropped and continue skips the Add, so nothing is recorded
                        // for this record.
                        item = null;
                        continue;
                    }

                    arr = new Byte[4];
                    System.Array.Copy(record, 8, arr, 0, 4);
                    Array.Reverse(arr);
                    UTC = BitConverter.ToUInt32(arr, 0);
                    // Stop seconds and their fraction at offsets 8 and 12 follow the same scheme
                    // as the start time.
                    item.RECORD_DATETIMESTOP = new DateTime(2000, 1, 1).AddSeconds(UTC);

                    arr = new Byte[4];
                    System.Array.Copy(record, 12, arr, 0, 4);
                    Array.Reverse(arr);
                    milisecs = BitConverter.ToUInt32(arr, 0) / System.Math.Pow(2, 32);
                    item.RECORD_DATETIMESTOP = item.RECORD_DATETIMESTOP.AddMilliseconds(milisecs * 1000);

                    //16
                    arr = new Byte[1];
                    System.Array.Copy(record, 16, arr, 0, 1);
                    // Single bytes need no reversal.
                    item.RECORD_TYPE = arr[0];

                    //17
                    arr = new Byte[1];
                    System.Array.Copy(record, 17, arr, 0, 1);
                    item.PHASE = arr[0];

                    //18
                    arr = new Byte[2];
                    System.Array.Copy(record, 18, arr, 0, 2);
                    Array.Reverse(arr);
                    // Big-endian unsigned 16-bit values; SCOPE_STOP follows at 20.
                    item.SCOPE_START = BitConverter.ToUInt16(arr, 0);

                    //20
                    arr = new Byte[2];
                    System.Array.Copy(record, 20, arr, 0, 2);
                    Array.Reverse(arr);
                    item.SCOPE_STOP = BitConverter.ToUInt16(arr, 0);

                    //24
                    arr = new Byte[4];
                    // Bytes 22 and 23 are not read; the floats start at 24.
                    System.Array.Copy(record, 24, arr, 0, 4);
                    System.Array.Reverse(arr);
                    // Both floats pass through Utilities.NaN2zero before being stored.
                    item.VALUE_MAX = Utilities.NaN2zero(BitConverter.ToSingle(arr, 0));

                    //28
                    arr = new Byte[4];
                    System.Array.Copy(record, 28, arr, 0, 4);
                    System.Array.Reverse(arr);
                    item.VALUE_MIN = Utilities.NaN2zero(BitConverter.ToSingle(arr, 0));

                    //32
                    arr = new Byte[4];
                    System.Array.Copy(record, 32, arr, 0, 4);
                    System.Array.Reverse(arr);
                    // Unsigned 32-bit file id, stored as read with no further check.
                    UInt32 id = BitConverter.ToUInt32(arr, 0);
                    item.ID_FILEDATA = id;

                    //36
                    System.Array.Copy(record, 36, arr, 0, 4);
                    // arr is still the 4-byte buffer from offset 32. Each copy refills all four
                    // bytes before the reversal, so OFFSET and NUMBYTES do not mix.
                    System.Array.Reverse(arr);
                    item.OFFSET = BitConverter.ToUInt32(arr, 0);

                    //40
                    System.Array.Copy(record, 40, arr, 0, 4);
                    System.Array.Reverse(arr);
                    item.NUMBYTES = BitConverter.ToUInt32(arr, 0);

                    // A fresh 2-byte buffer for the two 16-bit trailer fields.
                    arr = new Byte[2];
                    //44
                    System.Array.Copy(record, 44, arr, 0, 2);
                    System.Array.Reverse(arr);
                    item.RECORD_MASK = BitConverter.ToUInt16(arr, 0);

                    //46
                    System.Array.Copy(record, 46, arr, 0, 2);
                    System.Array.Reverse(arr);
                    item.CHECK_NUM = BitConverter.ToUInt16(arr, 0);

                    // Stamped only when every field has parsed. A record shorter than 48 bytes
                    // throws before reaching this and becomes null.
                    item.Profile = profileId;
                }
                catch
                {
                    item = null;
                }

                // Every record that is not skipped adds exactly one entry, parsed or null.
                retRecordsSav.Add(item);
            }
            // Holds one entry or null per record newer than LastDate, in input order.
            return retRecordsSav;
        }

        /// <summary>
        /// Parses 40-byte transient records with a CRATIO float at offset 20, which moves the file
        /// fields and trailer four bytes later than in GetRecordTRANS. Skipping and null handling
        /// match GetRecordEVENT.
        /// </summary>
        public static List<PLA44recordSQL_TRANS> GetRecordTRANSV1_0_60(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA44recordSQL_TRANS> retRecordsSav = new List<PLA44recordSQL_TRANS>();
            foreach (byte[] record in lb)
            {
                PLA44recordSQL_TRANS item = new PLA44recordSQL_TRANS();
                try
                {
                    //Byty 0-3
                    //V sekundách od 1.1.2000.
                    //Byty 4-7
                    //- Zlomek sekundy * 2^32.
                    //Byty 8-11
                    //- scope start
                    //Byty 12-12
                    //- Fáze, kde došlo k události
                    //Byty 13-13
                    //- Typ záznamu
                    //Byty 16-19
                    //- velikost skoku napětí Rvc v procentech
                    //Byty 20-23
                    //- CRVC washout ratio - compensation RMS factor to obtain Urms after the washout
                    //Byty 24-27
                    //- ID_FILEDATA - cislo vlny pokud je === 0 neexistuje vlna
                    //Byty 28-31
                    //- Offset od kterého se v daném souboru poslaná data nacházejí.
                    //Byty 32-35
                    //- Počet bytů, s kterým začíná záznam event recordu.
                    //Byty 36-37
                    //- Maska
                    //Byty 38-39
                    //Kontrolní číslo

                    Byte[] arr = new Byte[4];
                    System.Array.Copy(record, 0, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 UTC = BitConverter.ToUInt32(arr, 0);
                    item.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(UTC);

                    arr = new Byte[4];
                    System.Array.Copy(record, 4, arr, 0, 4);
                    Array.Reverse(arr);
                    Double milisecs = BitConverter.ToUInt32(arr, 0) / System.Math.Pow(2, 32);
                    // The 2^-32 fraction is included, so the LastDate test below compares at
                    // sub-second precision.
                    item.RECORD_DATETIME = item.RECORD_DATETIME.AddMilliseconds(milisecs * 1000);

                    //zaznamy starsi nez posledni ulozeny se preskakuji
                    if (item.RECORD_DATETIME <= LastDate)
                    {
                        // Dropped without adding anything, because continue bypasses the Add.
                        item = null;
                        continue;
                    }

                    //8
                    System.Array.Copy(record, 8, arr, 0, 4);
                    // arr is still the 4-byte buffer from the fraction read, so the copy at offset
                    // 8 refills it completely.
                    Array.Reverse(arr);
                    item.SCOPE_START = BitConverter.ToUInt32(arr, 0);

                    arr = new byte[1];
                    //12
                    System.Array.Copy(record, 12, arr, 0, 1);
                    // PHASE and RECORD_TYPE are single bytes taken without reversal.
                    item.PHASE = arr[0];

                    //13
                    arr = new byte[1];
                    System.Array.Copy(record, 13, arr, 0, 1);
                    // Bytes 14 and 15 are not read; RATIO starts at 16.
                    item.RECORD_TYPE = arr[0];

                    //16
                    arr = new byte[4];
                    System.Array.Copy(record, 16, arr, 0, 4);
                    System.Array.Reverse(arr);
                    // RATIO passes through Utilities.NaN2zero like every float read in this class.
                    item.RATIO = Utilities.NaN2zero(BitConverter.ToSingle(arr, 0));

                    //20
                    arr = new byte[4];
                    System.Array.Copy(record, 20, arr, 0, 4);
                    System.Array.Reverse(arr);
                    // Present only in this layout; GetRecordTRANS leaves CRATIO at its default of
                    // 0.
                    item.CRATIO = Utilities.NaN2zero(BitConverter.ToSingle(arr, 0));

                    //24
                    arr = new byte[4];
                    System.Array.Copy(record, 24, arr, 0, 4);
                    System.Array.Reverse(arr);
                    // The layout notes describe 0 as meaning no waveform exists. The value is
                    // stored as read either way.
                    UInt32 id = BitConverter.ToUInt32(arr, 0);
                    item.ID_FILEDATA = id;

                    //28
                    System.Array.Copy(record, 28, arr, 0, 4);
                    Array.Reverse(arr);
                    item.OFFSET = BitConverter.ToUInt32(arr, 0);

                    //32
                    System.Array.Copy(record, 32, arr, 0, 4);
                    System.Array.Reverse(arr);
                    item.NUMBYTES = BitConverter.ToUInt32(arr, 0);

                    arr = new byte[2];
                    //36
                    System.Array.Copy(record, 36, arr, 0, 2);
                    System.Array.Reverse(arr);
                    item.RECORD_MASK = BitConverter.ToUInt16(arr, 0);

                    //38
                    System.Array.Copy(record, 38, arr, 0, 2);
                    System.Array.Reverse(arr);
                    // The last field ends at byte 39, so a record shorter than 40 bytes throws
                    // before here and becomes null.
                    item.CHECK_NUM = BitConverter.ToUInt16(arr, 0);

                    item.Profile = profileId;
                }
                catch
                {
                    // The null is still added below, keeping one slot per record that was not
                    // skipped.
                    item = null;
                }

                retRecordsSav.Add(item);
            }
            // May contain nulls; callers must check each entry.
            return retRecordsSav;
        }

        /// <summary>
        /// Older 36-byte transient layout. It matches GetRecordTRANSV1_0_60 up to RATIO, then the
        /// file fields start at 20 and CRATIO is never set.
        /// </summary>
        public static List<PLA44recordSQL_TRANS> GetRecordTRANS(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA44recordSQL_TRANS> retRecordsSav = new List<PLA44recordSQL_TRANS>();
            foreach (byte[] record in lb)
            {
                PLA44recordSQL_TRANS item = new PLA44recordSQL_TRANS();
                try
                {
                    //Byty 0-3
                    //V sekundách od 1.1.2000.
                    //Byty 4-7
                    //- Zlomek sekundy * 2^32.
                    //Byty 8-11
                    //- scope start
                    //Byty 12-12
                    //- Fáze, kde došlo k události
                    //Byty 13-13
                    //- Typ záznamu
                    //Byty 16-19
                    //- velikost skoku napětí Rvc v procentech
                    //Byty 20-23
                    //- ID_FILEDATA - cislo vlny pokud je === 0 neexistuje vlna
                    //Byty 24-27
                    //- Offset od kterého se v daném souboru poslaná data nacházejí.
                    //Byty 28-31
                    //- Počet bytů, s kterým začíná záznam event recordu.
                    //Byty 32-33
                    //- Maska
                    //Byty 34-35
                    //Kontrolní číslo

                    Byte[] arr = new Byte[4];
                    System.Array.Copy(record, 0, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 UTC = BitConverter.ToUInt32(arr, 0);
                    item.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(UTC);

                    arr = new Byte[4];
                    System.Array.Copy(record, 4, arr, 0, 4);
                    Array.Reverse(arr);
                    Double milisecs = BitConverter.ToUInt32(arr, 0) / System.Math.Pow(2, 32);
                    item.RECORD_DATETIME = item.RECORD_DATETIME.AddMilliseconds(milisecs * 1000);

                    //zaznamy starsi nez posledni ulozeny se preskakuji
                    if (item.RECORD_DATETIME <= LastDate)
                    {
                        item = null;
                        continue;
                    }

                    //8
                    System.Array.Copy(record, 8, arr, 0, 4);
                    Array.Reverse(arr);
                    // Scope start is a full 32-bit value, read into the buffer left over from the
                    // fraction read.
                    item.SCOPE_START = BitConverter.ToUInt32(arr, 0);

                    arr = new byte[1];
                    //12
                    System.Array.Copy(record, 12, arr, 0, 1);
                    item.PHASE = arr[0];

                    //13
                    arr = new byte[1];
                    System.Array.Copy(record, 13, arr, 0, 1);
                    item.RECORD_TYPE = arr[0];

                    //16
                    arr = new byte[4];
                    System.Array.Copy(record, 16, arr, 0, 4);
                    System.Array.Reverse(arr);
                    // The last float in this layout; what follows at 20 is already the file id.
                    item.RATIO = Utilities.NaN2zero(BitConverter.ToSingle(arr, 0));

                    //20
                    arr = new byte[4];
                    System.Array.Copy(record, 20, arr, 0, 4);
                    System.Array.Reverse(arr);
                    UInt32 id = BitConverter.ToUInt32(arr, 0);
                    // Starts four bytes earlier than in GetRecordTRANSV1_0_60, so the two parsers
                    // cannot be swapped for the same data.
                    item.ID_FILEDATA = id;

                    //24
                    System.Array.Copy(record, 24, arr, 0, 4);
                    Array.Reverse(arr);
                    item.OFFSET = BitConverter.ToUInt32(arr, 0);

                    //28
                    System.Array.Copy(record, 28, arr, 0, 4);
                    System.Array.Reverse(arr);
                    item.NUMBYTES = BitConverter.ToUInt32(arr, 0);

                    arr = new byte[2];
                    //32
                    System.Array.Copy(record, 32, arr, 0, 2);
                    System.Array.Reverse(arr);
                    item.RECORD_MASK = BitConverter.ToUInt16(arr, 0);

                    //34
                    System.Array.Copy(record, 34, arr, 0, 2);
                    System.Array.Reverse(arr);
                    // The trailer ends at byte 35, so records shorter than 36 bytes throw and
                    // become null.
                    item.CHECK_NUM = BitConverter.ToUInt16(arr, 0);

                    item.Profile = profileId;
                }
                catch
                {
                    item = null;
                }

                retRecordsSav.Add(item);
            }
            // May contain nulls, in input order.
            return retRecordsSav;
        }

        /// <summary>
        /// Ripple control (HDO) records
        /// </summary>
        /// <param name="lb"></param>
        /// <param name="LastDate"></param>
        /// <param name="profileId"></param>
        /// <returns></returns>
        public static List<PLA44recordSQL_RIPPLECONTROL> GetRecordRippleControl(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            //0x0   Header
            //0x1   Phase
            //0x2   WrongBit
            //0x3   Reserve
            //0x4   cas (sekundy od 1.1.2000)
            //0x8   Message (8 bytu)
            //0x10  Data (26400 bytu)

            List<PLA44recordSQL_RIPPLECONTROL> ret = new List<PLA44recordSQL_RIPPLECONTROL>();
            // Unlike the event and transient parsers, failures here are traced and skipped rather
            // than added as null, so the result holds only complete entries.
            foreach (byte[] record in lb)
            {
                try
                {
                    // The time at offset 4 is read before the entry is created, so a skipped
                    // record never allocates its 26400-byte buffer.
                    byte[] arr = new Byte[4];
                    System.Array.Copy(record, 4, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 UTC = BitConverter.ToUInt32(arr, 0);

                    DateTime recordTime = new DateTime(2000, 1, 1).AddSeconds(UTC);

                    // Compared at whole-second precision; a record exactly at LastDate is skipped.
                    if (recordTime <= LastDate)
                        continue;

                    PLA44recordSQL_RIPPLECONTROL item = new PLA44recordSQL_RIPPLECONTROL();

                    // The four header bytes are single bytes, copied as they are.
                    item.Header = record[0];
                    item.Phase = record[1];
                    item.WrongBit = record[2];
                    item.Reserve = record[3];

                    // The same offset-4 seconds field is read again into the reused buffer, so
                    // RecordDateTime equals recordTime.
                    System.Array.Copy(record, 4, arr, 0, 4);
                    Array.Reverse(arr);
                    UInt32 TmsSec = BitConverter.ToUInt32(arr, 0);

                    DateTime tmsDateTime = new DateTime(2000, 1, 1).AddSeconds(TmsSec);
                    item.RecordDateTime = tmsDateTime;

                    // Fills the preallocated 8-byte Message from bytes 8 to 15, leaving Data to
                    // begin right after at 16.
                    System.Array.Copy(record, 8, item.Message, 0, 8);

                    // A fixed 26400-byte copy from offset 16. Shorter records throw, are traced
                    // and add nothing.
                    System.Array.Copy(record, 16, item.Data, 0, 26400); //rev 1.0.81  3 x 4400 x 2 byty

                    item.Profile = profileId;
                    ret.Add(item);
                }
                catch (Exception exc)
                {
                    // The catch only traces, so a failed record is dropped without any placeholder
                    // in the list.
                    Trace.WriteLine("rec je null: " + exc.Message);
                }
            }
            // Contains only fully copied records newer than LastDate, in input order.
            return ret;
        }
    }
}
