/*
 * Turns lists of raw device records, one byte array per record, into typed row objects: saved
 * values in three header layouts, flags, energies, events, transients in two layouts, and
 * ripple-control captures. Each parser walks its list in order and reads multi-byte fields
 * most-significant byte first, copying and reversing them before BitConverter. Timestamps are
 * built as seconds after 1 January 2000, some with a sub-second part. Most parsers drop records
 * not later than LastDate, and all but GetRecordSAVEVALUES stamp profileId on each row. The
 * saved-value parsers also pass cos-phi and power rows to four CosPowerToDatabase objects per
 * record and then overwrite rows with the values those objects return.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PMS
{
    /// <summary>
    /// Holds only nested row types and static parsers with no shared fields, so parsers can be
    /// called in any order and each call returns a newly built list.
    /// </summary>
    public static class PLA34recordSQL
    {
        /// <summary>
        /// Row for one 18-byte block of a saved-values record. The record's timestamp and header
        /// values are copied onto the row of every block, so rows from one record share
        /// RecordDatetime, Flag and the interval values and differ only in RecordType and L1 to L4.
        /// </summary>
        public class PLA34recordSQL_SAVEVALUES
        {
            public DateTime RecordDatetime { get; set; }
            /// <summary>
            /// Flag, Interval, IntervalMs and Profile start at -1 through their backing fields and
            /// keep it when a parser does not assign them. GetRecordSAVEVALUESV1_0_30 leaves
            /// Interval at -1, GetRecordSAVEVALUESV1_0_10 leaves IntervalMs at -1, and
            /// GetRecordSAVEVALUES leaves all four at -1.
            /// </summary>
            public int Flag { get { return _flag; } set { _flag = value; } }
            public int Interval { get { return _interval; } set { _interval = value; } }
            public float IntervalMs { get { return _intervalMs; } set { _intervalMs = value; } }
            public int Profile { get { return _profile; } set { _profile = value; } }
            /// <summary>
            /// Signed 16-bit block type taken from the first two bytes of a block. The parsers
            /// route types 6 to 9 and 12, 15 and 19 to the cos-phi and power accumulators, and
            /// every other value becomes a plain row.
            /// </summary>
            public short RecordType { get; set; }
            /// <summary>
            /// The four slots are floats read from block offsets 2, 6, 10 and 14. On a row
            /// registered with a CosPowerToDatabase, they can be replaced after the whole record
            /// has been read.
            /// </summary>
            public float L1 { get; set; }
            public float L2 { get; set; }
            public float L3 { get; set; }
            public float L4 { get; set; }
            int _flag = -1;
            int _interval = -1;
            float _intervalMs = -1.0f;
            int _profile = -1;
        }

        /// <summary>
        /// Row for a flag record: a 32-bit type plus start and stop times. Each time is rebuilt
        /// from whole seconds and a 32-bit fraction of a second.
        /// </summary>
        public class PLA34recordSQL_FLAG
        {
            public DateTime RECORD_DATETIME { get; set; }
            public DateTime RECORD_DATETIMESTOP { get; set; }
            public int RECORD_TYPE { get; set; }
            /// <summary>
            /// Stays -1 unless GetRecordFLAG reaches the end of its try block for this record.
            /// </summary>
            public int Profile { get { return _profile; } set { _profile = value; } }
            int _profile = -1;
        }

        /// <summary>
        /// One row per 52-byte block of an energy record. The six amounts are decimals holding the
        /// raw signed 64-bit counts divided by ten, so a raw 12345 is stored as 1234.5.
        /// </summary>
        public class PLA34recordSQL_ENERGY
        {
            public DateTime RECORD_DATETIME { get; set; }
            public decimal ACTIVE_CONSUMPTION { get; set; }
            public decimal IND_CONSUMPTION { get; set; }
            public decimal CAP_CONSUMPTION { get; set; }
            public decimal ACTIVE_DISTRIBUTION { get; set; }
            public decimal IND_DISTRIBUTION { get; set; }
            public decimal CAP_DISTRIBUTION { get; set; }
            public int Profile { get { return _profile; } set { _profile = value; } }
            int _profile = -1;
        }

        /// <summary>
        /// Row for a fixed-layout event record of at least 48 bytes. Start and stop times both
        /// carry a sub-second part, and bytes 22 and 23 of the record are not read into any
        /// property.
        /// </summary>
        public class PLA34recordSQL_EVENT
        {
            public DateTime RECORD_DATETIME { get; set; }
            public DateTime RECORD_DATETIMESTOP { get; set; }
            public byte RECORD_TYPE { get; set; }
            public byte PHASE { get; set; }
            /// <summary>
            /// SCOPE_START and SCOPE_STOP are 16-bit values from offsets 18 and 20, read
            /// most-significant byte first.
            /// </summary>
            public UInt16 SCOPE_START { get; set; }
            public UInt16 SCOPE_STOP { get; set; }
            public float VALUE_MAX { get; set; }
            public float VALUE_MIN { get; set; }
            /// <summary>
            /// ID_FILEDATA, OFFSET and NUMBYTES are copied as read from offsets 32, 36 and 40.
            /// Nothing in this class checks them against each other or against any file.
            /// </summary>
            public UInt32 ID_FILEDATA { get; set; }
            public UInt32 OFFSET { get; set; }
            public UInt32 NUMBYTES { get; set; }
            public UInt16 RECORD_MASK { get; set; }
            public UInt16 CHECK_NUM { get; set; }
            public int Profile { get { return _profile; } set { _profile = value; } }
            int _profile = -1;
        }

        /// <summary>
        /// Row shared by both transient layouts. GetRecordTRANS fills every property except CRATIO,
        /// while GetRecordTRANSV1_0_40 also fills CRATIO and finds the later fields four bytes
        /// further on.
        /// </summary>
        public class PLA34recordSQL_TRANS
        {
            public DateTime RECORD_DATETIME { get; set; }
            /// <summary>
            /// Here SCOPE_START is a full 32-bit value from offsets 8 to 11, not the 16-bit field
            /// the event row uses.
            /// </summary>
            public UInt32 SCOPE_START { get; set; }
            public byte PHASE { get; set; }
            public byte RECORD_TYPE { get; set; }
            public float RATIO { get; set; }
            public UInt32 ID_FILEDATA { get; set; }
            public UInt32 OFFSET { get; set; }
            public UInt32 NUMBYTES { get; set; }
            public UInt16 RECORD_MASK { get; set; }
            public UInt16 CHECK_NUM { get; set; }
            public int Profile { get { return _profile; } set { _profile = value; } }
            int _profile = -1;
            /// <summary>
            /// Its initial 0 is what every row from GetRecordTRANS carries, since that parser never
            /// assigns it.
            /// </summary>
            public float CRATIO { get; set; } = 0; //pridáno kvůli verzi firmware v1.0.0.40
        }

        public class PLA34recordSQL_PROFILE
        {
            public string NAME { get; set; }
            public DateTime RECORD_DATETIME { get; set; }
            public DateTime RECORD_DATETIMESTOP { get; set; }
        }
        /// <summary>
        /// Row for one ripple-control capture: four single header bytes, a time in whole seconds,
        /// an 8-byte message and a 26400-byte data block.
        /// </summary>
        public class PLA34recordSQL_RIPPLECONTROL
        {
            public byte Header { get; set; }
            public byte Phase { get; set; }
            public byte WrongBit { get; set; }
            public byte Reserve { get; set; }
            public DateTime RecordDateTime { get; set; }
            /// <summary>
            /// Both arrays get their full sizes from the initializers because
            /// GetRecordRippleControl copies straight into them with Array.Copy. That call needs an
            /// existing destination at least as long as the copied range.
            /// </summary>
            public byte[] Message { get; set; } = new byte[8];
            public byte[] Data { get; set; } = new byte[26400];
            /// <summary>
            /// Starts at -1 like the Profile of the other rows, and is overwritten with profileId
            /// for every capture the parser keeps.
            /// </summary>
            public int Profile { get; set; } = -1;
        }

        /// <summary>
        /// Zpracování záznamu SAVEVALUE, verze firmware 1.0.0.30
        /// </summary>
        public static List<PLA34recordSQL_SAVEVALUES> GetRecordSAVEVALUESV1_0_30(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Expects each item to hold 4 bytes of seconds, 4 bytes of sub-second ticks, 4 bytes
            // of flag, 4 bytes of interval, then 18-byte value blocks. lr collects rows from all
            // items, so lr.Count is a position in the whole result, not within one record.
            List<PLA34recordSQL_SAVEVALUES> lr = new List<PLA34recordSQL_SAVEVALUES>();

            // Each item is parsed inside its own try. A null item or one too short for the header
            // is logged by the outer catch and skipped, and the rest of lb is still read; a null
            // lb would throw out of the method.
            foreach (byte[] item in lb)
            {
                try
                {
                    // The copy, reverse and convert steps put the stored bytes into the order
                    // BitConverter reads on a little-endian machine. The same steps repeat for
                    // every multi-byte field in this class.
                    byte[] b = new byte[4];
                    Array.Copy(item, 0, b, 0, 4);
                    Array.Reverse(b);
                    // Any 32-bit seconds value stays within DateTime's range; the largest lands in
                    // 2136.
                    uint dt = BitConverter.ToUInt32(b, 0);

                    b = new byte[4];
                    Array.Copy(item, 4, b, 0, 4);
                    Array.Reverse(b);
                    // The second word counts 1/48000 parts of a second: a raw 24000 adds 0.5 s, so
                    // dt = 3600 gives 2000-01-01 01:00:00.5. Nothing limits the raw value to below
                    // 48000, so a larger one also moves the time by whole seconds.
                    double fractime = ((uint)BitConverter.ToUInt32(b, 0)) / (double)48000;
                    DateTime RecordDateTime = new DateTime(2000, 1, 1).AddSeconds(dt + fractime);

                    b = new byte[4];
                    Array.Copy(item, 8, b, 0, 4);
                    Array.Reverse(b);
                    int flag = (Int32)BitConverter.ToInt32(b, 0);

                    b = new byte[4];
                    Array.Copy(item, 12, b, 0, 4);
                    Array.Reverse(b);
                    // The raw interval is scaled by 0.2 into milliseconds: a raw 5000 gives
                    // IntervalMs 1000. Interval itself is not set and stays -1.
                    float intervalms = (Int32)BitConverter.ToInt32(b, 0) * (float)0.2;

                    //obsah recordu
                    byte[] trecord = new byte[item.Length - 16];
                    // The bytes after the 16-byte header form the block area. An item shorter than
                    // 16 bytes has already thrown on one of the header copies above.
                    Array.Copy(item, 16, trecord, 0, item.Length - 16);

                    #region PLA se umí zcela sama dopočítat některé rekordy, spolu s hodnotou CosFi a Power v el parametrech :)

                    //v tomto poli se budou dopočítávat hodnoty cosFi a Power
                    //tento model počítání cosinu a power je aplikovám napříč všemi verzemi firmware
                    CosPowerToDatabase cos1 = new CosPowerToDatabase();
                    // Together with cos1, these four accumulators are created anew for every item,
                    // so cos-phi and power values never carry over from one record into the next.
                    CosPowerToDatabase cos2 = new CosPowerToDatabase();
                    CosPowerToDatabase cos3 = new CosPowerToDatabase();
                    CosPowerToDatabase cos4 = new CosPowerToDatabase();
                    
                    #endregion

                    // Steps through the block area 18 bytes at a time. If the length is not a
                    // multiple of 18, the final partial block makes Array.Copy throw; the inner
                    // catch logs and drops only that block, and the loop then ends.
                    for (int j = 0; j < trecord.Length; j += 18)
                    {
                        PLA34recordSQL_SAVEVALUES rec = new PLA34recordSQL_SAVEVALUES();
                        try
                        {
                            // Header values are repeated on the row of every block of the same
                            // record.
                            rec.RecordDatetime = RecordDateTime;
                            rec.Flag = flag;
                            rec.IntervalMs = intervalms;

                            //její část
                            byte[] tu = new byte[18];
                            Array.Copy(trecord, j, tu, 0, 18);

                            byte[] bs = new byte[2];
                            Array.Copy(tu, 0, bs, 0, 2);
                            Array.Reverse(bs);
                            // Block bytes 0-1 hold the type; bytes 2-17 hold four floats, one for
                            // each L slot.
                            rec.RecordType = BitConverter.ToInt16(bs, 0);

                            bs = new byte[4];
                            Array.Copy(tu, 2, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L1 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 6, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L2 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 10, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L3 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 14, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L4 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            // The accumulators are fed before rec is added. Cos-phi types 6 to 9
                            // hand over lr.Count, which is the index rec takes at the lr.Add that
                            // follows, plus the four values. Power types hand over values only,
                            // and types 10, 11, 13, 14 or any other value just become plain rows.
                            switch (rec.RecordType)
                            {
                                case 6: //cosfi
                                    cos1.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 7: //cosfi
                                    cos2.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 8: //cosfi
                                    cos3.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 9: //cosfi
                                    cos4.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 12: //active power
                                    // Type 12 power goes to both cos1 and cos2, while type 15
                                    // feeds only cos3 and type 19 only cos4. The mapping must stay
                                    // in step with the cos-phi cases above.
                                    cos1.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    cos2.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 15: //active power
                                    cos3.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 19: //active power
                                    cos4.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 10:
                                    break;
                                case 11:
                                    break;
                                case 13:
                                    break;
                                case 14:
                                    break;
                            }
                            rec.Profile = profileId;

                            // Rows are appended in block order, so within one record lr keeps the
                            // device's block sequence.
                            lr.Add(rec);
                        }
                        catch
                        {
                            Trace.WriteLine(" Chyba parsování v: public static List<PLA34recordSQL_DATA> GetRecordDATA(List<byte[]> lb, DateTime LastDate)");
                        }//tu konec zpracování PLA34recordSQL_SAVEVALUES
                    }

                    #region zapis na posledni hodnoty rekordu hodnot dopočítaných cosfi a power

                    // Rows are overwritten only after every block of the record has been read and
                    // every power value passed in. A CosIndex above -1 selects the row to replace,
                    // and values are written only when GetNewCos returns exactly four, so any
                    // other count leaves the row as read.
                    if (cos1.CosIndex > -1)
                    {
                        List<float> LL = cos1.GetNewCos();
                        if (LL.Count == 4)
                        {
                            // The index handed to AddCos was lr.Count, counted over the whole
                            // result, which is why lr can be indexed directly here even for later
                            // items in lb.
                            lr[cos1.CosIndex].L1 = LL[0];
                            lr[cos1.CosIndex].L2 = LL[1];
                            lr[cos1.CosIndex].L3 = LL[2];
                            lr[cos1.CosIndex].L4 = LL[3];
                        }
                    }

                    // Same write-back for the row handed to cos2 by a type 7 block.
                    if (cos2.CosIndex > -1)
                    {
                        List<float> LL = cos2.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos2.CosIndex].L1 = LL[0];
                            lr[cos2.CosIndex].L2 = LL[1];
                            lr[cos2.CosIndex].L3 = LL[2];
                            lr[cos2.CosIndex].L4 = LL[3];
                        }
                    }

                    // Same write-back for the row handed to cos3 by a type 8 block.
                    if (cos3.CosIndex > -1)
                    {
                        List<float> LL = cos3.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos3.CosIndex].L1 = LL[0];
                            lr[cos3.CosIndex].L2 = LL[1];
                            lr[cos3.CosIndex].L3 = LL[2];
                            lr[cos3.CosIndex].L4 = LL[3];
                        }
                    }

                    // Same write-back for the row handed to cos4 by a type 9 block.
                    if (cos4.CosIndex > -1)
                    {
                        List<float> LL = cos4.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos4.CosIndex].L1 = LL[0];
                            lr[cos4.CosIndex].L2 = LL[1];
                            lr[cos4.CosIndex].L3 = LL[2];
                            lr[cos4.CosIndex].L4 = LL[3];
                        }
                    }

                    #endregion
                }
                catch (Exception er)
                {
                    // Header failures end up here; rows already added from earlier items stay in
                    // lr.
                    Trace.WriteLine("rec je null: " + er.Message);
                }
            }
            // The list may be empty but never holds nulls, because failed blocks and items are
            // dropped rather than added.
            return lr;
        }
        /// <summary>
        /// Zpracování záznamu SAVEVALUE dle verze firmware v1.0.0.10
        /// </summary>
        public static List<PLA34recordSQL_SAVEVALUES> GetRecordSAVEVALUESV1_0_10(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Same flow as GetRecordSAVEVALUESV1_0_30, but with a 12-byte header of seconds, flag
            // and raw interval. There is no sub-second word, so RecordDatetime is in whole
            // seconds.
            List<PLA34recordSQL_SAVEVALUES> lr = new List<PLA34recordSQL_SAVEVALUES>();

            foreach (byte[] item in lb)
            {
                try
                {
                    byte[] b = new byte[4];
                    Array.Copy(item, 0, b, 0, 4);
                    Array.Reverse(b);
                    uint dt = BitConverter.ToUInt32(b, 0);
                    // Whole seconds only: dt = 90 gives 2000-01-01 00:01:30.
                    DateTime RecordDateTime = new DateTime(2000, 1, 1).AddSeconds(dt);

                    b = new byte[4];
                    Array.Copy(item, 4, b, 0, 4);
                    Array.Reverse(b);
                    int flag = (Int32)BitConverter.ToInt32(b, 0);

                    b = new byte[4];
                    Array.Copy(item, 8, b, 0, 4);
                    Array.Reverse(b);
                    // The interval is kept unscaled in Interval, and IntervalMs stays -1 on these
                    // rows.
                    Int32  interval = (Int32)BitConverter.ToInt32(b, 0);

                    //obsah recordu
                    byte[] trecord = new byte[item.Length - 12];
                    Array.Copy(item, 12, trecord, 0, item.Length - 12);

                    #region PLA se umí zcela sama dopočítat některé rekordy, spolu s hodnotou CosFi a Power v el parametrech :)

                    //v tomto poli se budou dopočítávat hodnoty cosFi a Power
                    //tento model počítání cosinu a power je aplikovám napříč všemi verzemi firmware
                    CosPowerToDatabase cos1 = new CosPowerToDatabase();
                    CosPowerToDatabase cos2 = new CosPowerToDatabase();
                    CosPowerToDatabase cos3 = new CosPowerToDatabase();
                    CosPowerToDatabase cos4 = new CosPowerToDatabase();

                    #endregion

                    for (int j = 0; j < trecord.Length; j += 18)
                    {
                        PLA34recordSQL_SAVEVALUES rec = new PLA34recordSQL_SAVEVALUES();
                        try
                        {
                            rec.RecordDatetime = RecordDateTime;
                            rec.Flag = flag;
                            rec.Interval = interval;

                            //její část
                            byte[] tu = new byte[18];
                            Array.Copy(trecord, j, tu, 0, 18);

                            byte[] bs = new byte[2];
                            Array.Copy(tu, 0, bs, 0, 2);
                            Array.Reverse(bs);
                            rec.RecordType = BitConverter.ToInt16(bs, 0);

                            bs = new byte[4];
                            Array.Copy(tu, 2, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L1 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 6, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L2 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 10, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L3 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 14, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L4 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            switch (rec.RecordType)
                            {
                                case 6: //cosfi
                                    cos1.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 7: //cosfi
                                    cos2.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 8: //cosfi
                                    cos3.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 9: //cosfi
                                    cos4.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 12: //active power
                                    cos1.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    cos2.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 15: //active power
                                    cos3.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 19: //active power
                                    cos4.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 10:
                                    break;
                                case 11:
                                    break;
                                case 13:
                                    break;
                                case 14:
                                    break;
                            }
                            // Profile is set per row; Interval, Flag and RecordDatetime come from
                            // the record header.
                            rec.Profile = profileId;

                            lr.Add(rec);
                        }
                        catch
                        {
                            Trace.WriteLine(" Chyba parsování v: public static List<PLA34recordSQL_DATA> GetRecordDATA(List<byte[]> lb, DateTime LastDate)");
                        }//tu konec zpracování PLA34recordSQL_SAVEVALUES
                    }

                    #region zapis na posledni hodnoty rekordu hodnot dopočítaných cosfi a power

                    if (cos1.CosIndex > -1)
                    {
                        List<float> LL = cos1.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos1.CosIndex].L1 = LL[0];
                            lr[cos1.CosIndex].L2 = LL[1];
                            lr[cos1.CosIndex].L3 = LL[2];
                            lr[cos1.CosIndex].L4 = LL[3];
                        }
                    }

                    // Write-back of the cos2 row.
                    if (cos2.CosIndex > -1)
                    {
                        List<float> LL = cos2.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos2.CosIndex].L1 = LL[0];
                            lr[cos2.CosIndex].L2 = LL[1];
                            lr[cos2.CosIndex].L3 = LL[2];
                            lr[cos2.CosIndex].L4 = LL[3];
                        }
                    }

                    // Write-back of the cos3 row.
                    if (cos3.CosIndex > -1)
                    {
                        List<float> LL = cos3.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos3.CosIndex].L1 = LL[0];
                            lr[cos3.CosIndex].L2 = LL[1];
                            lr[cos3.CosIndex].L3 = LL[2];
                            lr[cos3.CosIndex].L4 = LL[3];
                        }
                    }

                    // Write-back of the cos4 row.
                    if (cos4.CosIndex > -1)
                    {
                        List<float> LL = cos4.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos4.CosIndex].L1 = LL[0];
                            lr[cos4.CosIndex].L2 = LL[1];
                            lr[cos4.CosIndex].L3 = LL[2];
                            lr[cos4.CosIndex].L4 = LL[3];
                        }
                    }

                    #endregion
                }
                catch (Exception er)
                {
                    Trace.WriteLine("rec je null: " + er.Message);
                }
            }
            return lr;
        }
        /// <summary>
        /// Pro demonstarční firmware, nebo firmware v., natvrdo alokováno pro L1-4
        /// </summary>
        public static List<PLA34recordSQL_SAVEVALUES> GetRecordSAVEVALUES(List<byte[]> lb, DateTime LastDate)
        {
            // Oldest layout: a 4-byte seconds header with blocks directly after it. No flag,
            // interval or profile is read or set, so those stay -1 on every row.
            List<PLA34recordSQL_SAVEVALUES> lr = new List<PLA34recordSQL_SAVEVALUES>();

            foreach (byte[] item in lb)
            {
                try
                {
                    byte[] b = new byte[4];
                    Array.Copy(item, 0, b, 0, 4);
                    Array.Reverse(b);
                    uint dt = BitConverter.ToUInt32(b, 0);
                    DateTime RecordDateTime = new DateTime(2000, 1, 1).AddSeconds(dt);

                    // Records at or before LastDate are skipped before any block is read, and
                    // equal timestamps count as already stored. Passing DateTime.MinValue keeps
                    // every record, since all times are on or after 2000-01-01.
                    if (RecordDateTime <= LastDate) continue;

                    byte[] trecord = new byte[item.Length - 4];
                    // Blocks start at offset 4 in this layout.
                    Array.Copy(item, 4, trecord, 0, item.Length - 4);

                    #region PLA se umí zcela sama dopočítat některé rekordy, spolu s hodnotou CosFi a Power v el parametrech :)

                    //v tomto poli se budou dopočítávat hodnoty cosFi a Power
                    //tento model počítání cosinu a power je aplikovám napříč všemi verzemi firmware
                    CosPowerToDatabase cos1 = new CosPowerToDatabase();
                    CosPowerToDatabase cos2 = new CosPowerToDatabase();
                    CosPowerToDatabase cos3 = new CosPowerToDatabase();
                    CosPowerToDatabase cos4 = new CosPowerToDatabase();

                    #endregion


                    // Same 18-byte stepping and partial-block handling as the versioned parsers.
                    for (int j = 0; j < trecord.Length; j += 18)
                    {
                        PLA34recordSQL_SAVEVALUES rec = new PLA34recordSQL_SAVEVALUES();
                        try
                        {
                            rec.RecordDatetime = RecordDateTime;

                            //její část
                            byte[] tu = new byte[18];
                            Array.Copy(trecord, j, tu, 0, 18);

                            byte[] bs = new byte[2];
                            Array.Copy(tu, 0, bs, 0, 2);
                            Array.Reverse(bs);
                            rec.RecordType = BitConverter.ToInt16(bs, 0);

                            bs = new byte[4];
                            Array.Copy(tu, 2, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L1 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 6, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L2 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 10, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L3 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            bs = new byte[4];
                            Array.Copy(tu, 14, bs, 0, 4);
                            Array.Reverse(bs);
                            rec.L4 = Utilities.NaN2zero(BitConverter.ToSingle(bs, 0));

                            // Routing to the accumulators is the same as in the versioned parsers.
                            switch (rec.RecordType)
                            {
                                case 6: //cosfi
                                    cos1.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 7: //cosfi
                                    cos2.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 8: //cosfi
                                    cos3.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 9: //cosfi
                                    cos4.AddCos(lr.Count, rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 12: //active power
                                    cos1.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    cos2.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 15: //active power
                                    cos3.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 19: //active power
                                    cos4.AddPower(rec.L1, rec.L2, rec.L3, rec.L4);
                                    break;
                                case 10:
                                    break;
                                case 11:
                                    break;
                                case 13:
                                    break;
                                case 14:
                                    break;
                            }
                            // Unlike the versioned parsers, no Profile is assigned before the row
                            // is added.
                            lr.Add(rec);
                        }
                        catch
                        {
                            Trace.WriteLine(" Chyba parsování v: public static List<PLA34recordSQL_DATA> GetRecordDATA(List<byte[]> lb, DateTime LastDate)");
                        }//tu konec zpracování PLA34recordSQL_SAVEVALUES
                    }

                    #region zapis na posledni hodnoty rekordu hodnot dopočítaných cosfi a power

                    // Write-back of the cos1 row, under the same checks as above.
                    if (cos1.CosIndex > -1)
                    {
                        List<float> LL = cos1.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos1.CosIndex].L1 = LL[0];
                            lr[cos1.CosIndex].L2 = LL[1];
                            lr[cos1.CosIndex].L3 = LL[2];
                            lr[cos1.CosIndex].L4 = LL[3];
                        }
                    }

                    // Write-back of the cos2 row.
                    if (cos2.CosIndex > -1)
                    {
                        List<float> LL = cos2.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos2.CosIndex].L1 = LL[0];
                            lr[cos2.CosIndex].L2 = LL[1];
                            lr[cos2.CosIndex].L3 = LL[2];
                            lr[cos2.CosIndex].L4 = LL[3];
                        }
                    }

                    // Write-back of the cos3 row.
                    if (cos3.CosIndex > -1)
                    {
                        List<float> LL = cos3.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos3.CosIndex].L1 = LL[0];
                            lr[cos3.CosIndex].L2 = LL[1];
                            lr[cos3.CosIndex].L3 = LL[2];
                            lr[cos3.CosIndex].L4 = LL[3];
                        }
                    }

                    // Write-back of the cos4 row.
                    if (cos4.CosIndex > -1)
                    {
                        List<float> LL = cos4.GetNewCos();
                        if (LL.Count == 4)
                        {
                            lr[cos4.CosIndex].L1 = LL[0];
                            lr[cos4.CosIndex].L2 = LL[1];
                            lr[cos4.CosIndex].L3 = LL[2];
                            lr[cos4.CosIndex].L4 = LL[3];
                        }
                    }

                    #endregion
                }
                catch (Exception er)
                {
                    Trace.WriteLine("rec je null: " + er.Message);
                }
            }
            return lr;
        }

        public static List<PLA34recordSQL_FLAG> GetRecordFLAG(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Unlike the saved-value parsers, this list can contain nulls, so callers must be
            // ready for null entries.
            List<PLA34recordSQL_FLAG> lr = new List<PLA34recordSQL_FLAG>();

            foreach (byte[] item in lb)
            {
                // One rec per item. A parse failure sets it to null and the null is still added,
                // while records dropped by the LastDate check add nothing at all.
                PLA34recordSQL_FLAG rec = new PLA34recordSQL_FLAG();

                try
                {
                    byte[] b = new byte[4];
                    // The filter time comes from offsets 4-11, which are the start seconds and
                    // fraction of the first 20-byte block.
                    Array.Copy(item, 4, b, 0, 4);
                    Array.Reverse(b);
                    uint dt = BitConverter.ToUInt32(b, 0);
                    DateTime Dt = new DateTime(2000, 1, 1).AddSeconds(dt);

                    b = new byte[4];
                    Array.Copy(item, 8, b, 0, 4);
                    Array.Reverse(b);
                    // The sub-second part is a 32-bit fraction of a whole second. For example,
                    // 0x80000000 / 2^32 = 0.5, so 500 ms are added; the result always stays below
                    // 1000 ms.
                    double fraction = (uint)BitConverter.ToUInt32(b, 0) / (Math.Pow(2, 32));

                    Dt = Dt.AddMilliseconds(fraction * 1000);

                    // continue leaves the try and skips lr.Add, so records at or before LastDate
                    // vanish rather than becoming null.
                    if (Dt <= LastDate)
                    {
                        rec = null;
                        continue;
                    }

                    // Each 20-byte block holds type, start seconds, start fraction, stop seconds
                    // and stop fraction. All blocks write into the same rec, so the row ends up
                    // with the values of the last block. A trailing partial block throws and turns
                    // the whole row into null.
                    for (int j = 0; j < item.Length; j += 20)
                    {
                        b = new byte[20];
                        Array.Copy(item, j, b, 0, 20);

                        byte[] t = new byte[4];
                        Array.Copy(b, 0, t, 0, 4);
                        Array.Reverse(t);
                        rec.RECORD_TYPE = BitConverter.ToInt32(t, 0);

                        t = new byte[4];
                        Array.Copy(b, 4, t, 0, 4);
                        Array.Reverse(t);
                        dt = BitConverter.ToUInt32(t, 0);
                        DateTime Dts = new DateTime(2000, 1, 1).AddSeconds(dt);

                        // t is reused without being renewed. Each copy fills all four bytes before
                        // the reverse, so nothing from the previous field remains.
                        Array.Copy(b, 8, t, 0, 4);
                        Array.Reverse(t);
                        fraction = BitConverter.ToUInt32(t, 0) / (Math.Pow(2, 32));
                        Dts = Dts.AddMilliseconds(fraction * 1000);

                        rec.RECORD_DATETIME = Dts;

                        Array.Copy(b, 12, t, 0, 4);
                        Array.Reverse(t);
                        dt = BitConverter.ToUInt32(t, 0);
                        DateTime Dte = new DateTime(2000, 1, 1).AddSeconds(dt);
                        Array.Copy(b, 16, t, 0, 4);
                        Array.Reverse(t);
                        fraction = BitConverter.ToUInt32(t, 0) / (Math.Pow(2, 32));
                        Dte = Dte.AddMilliseconds(fraction * 1000);

                        rec.RECORD_DATETIMESTOP = Dte;

                    }
                    // Profile is set only after every block has been read, so a failure anywhere
                    // leaves a null instead of a partial row.
                    rec.Profile = profileId;
                }
                catch
                {
                    rec = null;
                }

                lr.Add(rec);
            }
            return lr;
        }

        public static List<PLA34recordSQL_ENERGY> GetRecordENERGIES(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA34recordSQL_ENERGY> lr = new List<PLA34recordSQL_ENERGY>();

            foreach (byte[] item in lb)
            {
                PLA34recordSQL_ENERGY rec = new PLA34recordSQL_ENERGY();

                try
                {
                    byte[] b = new byte[4];
                    Array.Copy(item, 0, b, 0, 4);
                    Array.Reverse(b);
                    uint dt = BitConverter.ToUInt32(b, 0);
                    // The header seconds at offsets 0-3 are also the timestamp of the first block.
                    // The LastDate check therefore looks at the first row only, and later blocks
                    // of the same item are kept whatever their time.
                    DateTime Dt = new DateTime(2000, 1, 1).AddSeconds(dt);


                    if (Dt <= LastDate)
                    {
                        rec = null;
                        continue;
                    }

                    // Each block is one row: the row of the block before is added before the
                    // next block is read.
                    for (int j = 0; j < item.Length; j += 52)
                    {
                        // Example: a 156-byte item has three blocks. Rows one and two are added
                        // here at j = 52 and j = 104, and row three is added after the loop.
                        if (j > 0) { rec.Profile = profileId; lr.Add(rec); rec = new PLA34recordSQL_ENERGY(); }
                        b = new byte[52];
                        Array.Copy(item, j, b, 0, 52);

                        byte[] t = new byte[4];
                        Array.Copy(b, 0, t, 0, 4);
                        Array.Reverse(t);
                        dt = BitConverter.ToUInt32(t, 0);
                        rec.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(dt);

                        // One 8-byte buffer serves all six counters. Each copy overwrites all
                        // eight bytes before the reverse.
                        t = new byte[8];
                        Array.Copy(b, 4, t, 0, 8);
                        Array.Reverse(t);
                        // The raw signed 64-bit count is divided by decimal 10, so the result is
                        // exact. A raw 12345 gives 1234.5, and a negative raw value stays
                        // negative.
                        decimal res1 = BitConverter.ToInt64(t, 0) / (decimal)1e+1;
                        rec.ACTIVE_CONSUMPTION = res1;

                        Array.Copy(b, 12, t, 0, 8);
                        Array.Reverse(t);
                        decimal res2 = BitConverter.ToInt64(t, 0) / (decimal)1e+1;
                        rec.IND_CONSUMPTION = res2;

                        Array.Copy(b, 20, t, 0, 8);
                        Array.Reverse(t);
                        decimal res3 = BitConverter.ToInt64(t, 0) / (decimal)1e+1;
                        rec.CAP_CONSUMPTION = res3;

                        Array.Copy(b, 28, t, 0, 8);
                        Array.Reverse(t);
                        decimal res4 = BitConverter.ToInt64(t, 0) / (decimal)1e+1;
                        rec.ACTIVE_DISTRIBUTION = res4;

                        Array.Copy(b, 36, t, 0, 8);
                        Array.Reverse(t);
                        decimal res5 = BitConverter.ToInt64(t, 0) / (decimal)1e+1;
                        rec.IND_DISTRIBUTION = res5;

                        Array.Copy(b, 44, t, 0, 8);
                        Array.Reverse(t);
                        decimal res6 = BitConverter.ToInt64(t, 0) / (decimal)1e+1;
                        rec.CAP_DISTRIBUTION = res6;

                    }
                    // Profile for the last block's row, which is added below together with the
                    // rows of any other successful item.
                    rec.Profile = profileId;
                }
                catch
                {
                    // A failing block nulls only the row being built. Rows already added for
                    // earlier blocks of the same item stay in lr, and a null is appended after
                    // them.
                    rec = null;
                }

                lr.Add(rec);
            }
            return lr;
        }

        public static List<PLA34recordSQL_EVENT> GetRecordEVENT(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA34recordSQL_EVENT> lr = new List<PLA34recordSQL_EVENT>();

            foreach (byte[] item in lb)
            {
                PLA34recordSQL_EVENT rec = new PLA34recordSQL_EVENT();

                try
                {
                    byte[] b = new byte[4];
                    Array.Copy(item, 0, b, 0, 4);
                    Array.Reverse(b);
                    uint dt = BitConverter.ToUInt32(b, 0);
                    // The seconds are stored first, and the fraction is then added to the same
                    // property.
                    rec.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(dt);

                    b = new byte[4];
                    Array.Copy(item, 4, b, 0, 4);
                    Array.Reverse(b);
                    double fraction = BitConverter.ToUInt32(b, 0) / (Math.Pow(2, 32));

                    rec.RECORD_DATETIME = rec.RECORD_DATETIME.AddMilliseconds(fraction * 1000);

                    // The filter compares the full start time including its fraction, so a record
                    // only milliseconds after LastDate is kept.
                    if (rec.RECORD_DATETIME <= LastDate)
                    {
                        rec = null;
                        continue;
                    }

                    b = new byte[4];
                    Array.Copy(item, 8, b, 0, 4);
                    Array.Reverse(b);
                    dt = BitConverter.ToUInt32(b, 0);
                    // The stop time follows the same seconds and 2^32-fraction scheme as the start
                    // time.
                    rec.RECORD_DATETIMESTOP = new DateTime(2000, 1, 1).AddSeconds(dt);

                    b = new byte[4];
                    Array.Copy(item, 12, b, 0, 4);
                    Array.Reverse(b);
                    fraction = BitConverter.ToUInt32(b, 0) / (Math.Pow(2, 32));

                    rec.RECORD_DATETIMESTOP = rec.RECORD_DATETIMESTOP.AddMilliseconds(fraction * 1000);

                    // Single-byte fields are taken as they are; byte order only matters for the
                    // wider fields.
                    b = new byte[1];
                    Array.Copy(item, 16, b, 0, 1);
                    rec.RECORD_TYPE = b[0];

                    b = new byte[1];
                    Array.Copy(item, 17, b, 0, 1);
                    rec.PHASE = b[0];

                    // Bytes 18-21 hold the two 16-bit scope values. Bytes 22-23 are passed over,
                    // and reading resumes at offset 24.
                    b = new byte[2];
                    Array.Copy(item, 18, b, 0, 2);
                    Array.Reverse(b);
                    rec.SCOPE_START = BitConverter.ToUInt16(b, 0);

                    b = new byte[2];
                    Array.Copy(item, 20, b, 0, 2);
                    Array.Reverse(b);
                    rec.SCOPE_STOP = BitConverter.ToUInt16(b, 0);

                    b = new byte[4];
                    Array.Copy(item, 24, b, 0, 4);
                    Array.Reverse(b);
                    rec.VALUE_MAX = Utilities.NaN2zero(BitConverter.ToSingle(b, 0));

                    b = new byte[4];
                    Array.Copy(item, 28, b, 0, 4);
                    Array.Reverse(b);
                    rec.VALUE_MIN = Utilities.NaN2zero(BitConverter.ToSingle(b, 0));

                    b = new byte[4];
                    Array.Copy(item, 32, b, 0, 4);
                    Array.Reverse(b);
                    // File id, offset and byte count sit in three consecutive 32-bit words at
                    // offsets 32-43.
                    uint ifileid = BitConverter.ToUInt32(b, 0);
                    rec.ID_FILEDATA = ifileid;

                    b = new byte[4];
                    Array.Copy(item, 36, b, 0, 4);
                    Array.Reverse(b);
                    rec.OFFSET = BitConverter.ToUInt32(b, 0);

                    b = new byte[4];
                    Array.Copy(item, 40, b, 0, 4);
                    Array.Reverse(b);
                    rec.NUMBYTES = BitConverter.ToUInt32(b, 0);

                    b = new byte[2];
                    Array.Copy(item, 44, b, 0, 2);
                    Array.Reverse(b);
                    rec.RECORD_MASK = BitConverter.ToUInt16(b, 0);

                    b = new byte[2];
                    Array.Copy(item, 46, b, 0, 2);
                    Array.Reverse(b);
                    // The last field ends at byte 47, so an item shorter than 48 bytes throws at
                    // one of the copies and yields a null row. Bytes past offset 47 are ignored.
                    rec.CHECK_NUM = BitConverter.ToUInt16(b, 0);

                    rec.Profile = profileId;
                }
                catch
                {
                    // As in the other fixed-layout parsers, a failure still adds an entry, and
                    // that entry is null.
                    rec = null;
                }
                lr.Add(rec);
            }
            return lr;
        }

        public static List<PLA34recordSQL_TRANS> GetRecordTRANS(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA34recordSQL_TRANS> lr = new List<PLA34recordSQL_TRANS>();

            foreach (byte[] item in lb)
            {
                PLA34recordSQL_TRANS rec = new PLA34recordSQL_TRANS();

                try
                {
                    byte[] b = new byte[4];
                    Array.Copy(item, 0, b, 0, 4);
                    Array.Reverse(b);
                    uint dt = BitConverter.ToUInt32(b, 0);
                    rec.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(dt);

                    b = new byte[4];
                    Array.Copy(item, 4, b, 0, 4);
                    Array.Reverse(b);
                    double fraction = BitConverter.ToUInt32(b, 0) / (Math.Pow(2, 32));

                    // The fraction is added to the whole seconds before the LastDate comparison,
                    // so the filter sees sub-second precision.
                    rec.RECORD_DATETIME = rec.RECORD_DATETIME.AddMilliseconds(fraction * 1000);

                    if (rec.RECORD_DATETIME <= LastDate)
                    {
                        rec = null;
                        continue;
                    }

                    b = new byte[4];
                    Array.Copy(item, 8, b, 0, 4);
                    Array.Reverse(b);
                    // A 32-bit scope start at offsets 8-11 is followed by one-byte phase and type
                    // at 12 and 13. Bytes 14-15 are skipped, and the ratio starts at 16.
                    rec.SCOPE_START = BitConverter.ToUInt32(b, 0);


                    b = new byte[1];
                    Array.Copy(item, 12, b, 0, 1);
                    rec.PHASE = b[0];

                    b = new byte[1];
                    Array.Copy(item, 13, b, 0, 1);
                    rec.RECORD_TYPE = b[0];

                    b = new byte[4];
                    Array.Copy(item, 16, b, 0, 4);
                    Array.Reverse(b);
                    rec.RATIO = Utilities.NaN2zero(BitConverter.ToSingle(b, 0));

                    b = new byte[4];
                    Array.Copy(item, 20, b, 0, 4);
                    Array.Reverse(b);
                    // This layout has no CRATIO, so the file fields start at offset 20, four bytes
                    // earlier than in GetRecordTRANSV1_0_40.
                    uint ifileid = BitConverter.ToUInt32(b, 0);
                    rec.ID_FILEDATA = ifileid;

                    b = new byte[4];
                    Array.Copy(item, 24, b, 0, 4);
                    Array.Reverse(b);
                    rec.OFFSET = BitConverter.ToUInt32(b, 0);

                    b = new byte[4];
                    Array.Copy(item, 28, b, 0, 4);
                    Array.Reverse(b);
                    rec.NUMBYTES = BitConverter.ToUInt32(b, 0);

                    b = new byte[2];
                    Array.Copy(item, 32, b, 0, 2);
                    Array.Reverse(b);
                    rec.RECORD_MASK = BitConverter.ToUInt16(b, 0);

                    b = new byte[2];
                    Array.Copy(item, 34, b, 0, 2);
                    Array.Reverse(b);
                    // The last field ends at byte 35, so items need at least 36 bytes. CRATIO is
                    // never set here and keeps 0.
                    rec.CHECK_NUM = BitConverter.ToUInt16(b, 0);

                    rec.Profile = profileId;
                }
                catch
                {
                    // A failed item becomes a null entry in the returned list.
                    rec = null;
                }

                lr.Add(rec);
            }
            return lr;
        }
        /// <summary>
        /// pridáno kvůli verzi firmware v1.0.0.40, protože do Recordy Trans v této verzi přibylo pole CRatio na pozici 20 až 24
        /// </summary>
        public static List<PLA34recordSQL_TRANS> GetRecordTRANSV1_0_40(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA34recordSQL_TRANS> lr = new List<PLA34recordSQL_TRANS>();

            foreach (byte[] item in lb)
            {
                PLA34recordSQL_TRANS rec = new PLA34recordSQL_TRANS();

                try
                {
                    byte[] b = new byte[4];
                    Array.Copy(item, 0, b, 0, 4);
                    Array.Reverse(b);
                    uint dt = BitConverter.ToUInt32(b, 0);
                    rec.RECORD_DATETIME = new DateTime(2000, 1, 1).AddSeconds(dt);

                    b = new byte[4];
                    Array.Copy(item, 4, b, 0, 4);
                    Array.Reverse(b);
                    double fraction = BitConverter.ToUInt32(b, 0) / (Math.Pow(2, 32));

                    rec.RECORD_DATETIME = rec.RECORD_DATETIME.AddMilliseconds(fraction * 1000);

                    if (rec.RECORD_DATETIME <= LastDate)
                    {
                        rec = null;
                        continue;
                    }

                    b = new byte[4];
                    Array.Copy(item, 8, b, 0, 4);
                    Array.Reverse(b);
                    rec.SCOPE_START = BitConverter.ToUInt32(b, 0);


                    b = new byte[1];
                    Array.Copy(item, 12, b, 0, 1);
                    rec.PHASE = b[0];

                    b = new byte[1];
                    Array.Copy(item, 13, b, 0, 1);
                    rec.RECORD_TYPE = b[0];

                    b = new byte[4];
                    Array.Copy(item, 16, b, 0, 4);
                    Array.Reverse(b);
                    rec.RATIO = Utilities.NaN2zero(BitConverter.ToSingle(b, 0));

                    b = new byte[4];
                    Array.Copy(item, 20, b, 0, 4);
                    Array.Reverse(b);
                    // CRATIO occupies the word that GetRecordTRANS reads as ID_FILEDATA. Every
                    // later field therefore sits four bytes further on, and the minimum item
                    // length grows to 40 bytes.
                    rec.CRATIO = Utilities.NaN2zero(BitConverter.ToSingle(b, 0));

                    b = new byte[4];
                    Array.Copy(item, 24, b, 0, 4);
                    Array.Reverse(b);
                    uint ifileid = BitConverter.ToUInt32(b, 0);
                    rec.ID_FILEDATA = ifileid;

                    b = new byte[4];
                    Array.Copy(item, 28, b, 0, 4);
                    Array.Reverse(b);
                    rec.OFFSET = BitConverter.ToUInt32(b, 0);

                    b = new byte[4];
                    Array.Copy(item, 32, b, 0, 4);
                    Array.Reverse(b);
                    rec.NUMBYTES = BitConverter.ToUInt32(b, 0);

                    b = new byte[2];
                    Array.Copy(item, 36, b, 0, 2);
                    Array.Reverse(b);
                    rec.RECORD_MASK = BitConverter.ToUInt16(b, 0);

                    b = new byte[2];
                    Array.Copy(item, 38, b, 0, 2);
                    Array.Reverse(b);
                    // CHECK_NUM ends at byte 39; an item shorter than 40 bytes throws at one of
                    // these copies.
                    rec.CHECK_NUM = BitConverter.ToUInt16(b, 0);

                    rec.Profile = profileId;
                }
                catch
                {
                    // As in GetRecordTRANS, a failure adds a null entry rather than skipping the
                    // item.
                    rec = null;
                }

                lr.Add(rec);
            }
            return lr;
        }
        public static List<PLA34recordSQL_RIPPLECONTROL> GetRecordRippleControl(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            List<PLA34recordSQL_RIPPLECONTROL> lr = new List<PLA34recordSQL_RIPPLECONTROL>();
            foreach (byte[] item in lb)
            {
                try
                {
                    //zjištění datumu pro posouzení, zda jej ukládat, nebo ne
                    byte[] b = new byte[4];
                    // The time sits at offsets 4-7, after four single header bytes, and has no
                    // sub-second part.
                    Array.Copy(item, 4, b, 0, 4);
                    Array.Reverse(b);
                    uint dt = BitConverter.ToUInt32(b, 0);
                    DateTime rdate = new DateTime(2000, 1, 1).AddSeconds(dt);

                    // Old captures are skipped before rec is allocated, so no 26400-byte data
                    // buffer is created for them.
                    if (rdate <= LastDate) continue; 

                    PLA34recordSQL_RIPPLECONTROL rec = new PLA34recordSQL_RIPPLECONTROL();
                    // The first four bytes go one by one into Header, Phase, WrongBit and Reserve
                    // without conversion.
                    rec.Header = item[0];
                    rec.Phase = item[1];
                    rec.WrongBit = item[2];
                    rec.Reserve = item[3];

                    // b was reversed in place above, so the same four bytes are copied again
                    // before reversing. Reversing b a second time without the copy would restore
                    // the stored order and give a wrong date.
                    Array.Copy(item, 4, b, 0, 4);
                    Array.Reverse(b);
                    dt = BitConverter.ToUInt32(b, 0);
                    DateTime date = new DateTime(2000, 1, 1).AddSeconds(dt);
                    rec.RecordDateTime = date;

                    // Message takes bytes 8-15 and Data takes bytes 16-26415, so an item shorter
                    // than 26416 bytes throws here. Bytes beyond that are ignored.
                    Array.Copy(item, 8, rec.Message, 0, 8);
                    Array.Copy(item, 16, rec.Data, 0, 26400);

                    rec.Profile = profileId;
                    
                    // Only fully copied captures reach this point. Unlike the flag, energy, event
                    // and transient parsers, the catch adds nothing, so a failed capture is
                    // missing from the list and only its message is traced.
                    lr.Add(rec);
                }
                catch (Exception er)
                {
                    Trace.WriteLine("rec je null: " + er.Message);
                }
            }
            return lr;
        }

    }
}
