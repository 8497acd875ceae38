/*
 * Decodes raw byte buffers from a PLA404 station into record objects for storage, with one static
 * method per record kind (saved values, flags, energies, events, transients and ripple-control
 * messages) and nested classes that carry the decoded fields. Each method walks a list of buffers,
 * reverses every multi-byte big-endian field before BitConverter reads it, and turns station
 * seconds counted from 1 January 2000 into DateTime values. Most methods drop buffers whose time
 * is not after LastDate. The flag, energy, event and transient methods add a null entry when
 * decoding fails, while the saved-value and ripple methods trace the failure and add nothing for
 * it. The two saved-value methods also feed certain item types into four CosPowerToDatabase
 * accumulators per buffer, then write the results back into rows already placed in the list. No
 * state outlives a call, because every method builds and returns its own list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PMS
{
    /// <summary>
    /// The class has no fields, so each method works only on its arguments. Calls share no state
    /// and can run in any order.
    /// </summary>
    public static class PLA404recordSQL
    {
        /// <summary>
        /// V1.0.10
        /// </summary>
        public static List<PLA404recordSQL_SAVEVALUES> GetRecordSAVEVALUESV1_0_10(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Rows from every buffer go into this one list, so ret.Count keeps growing across
            // buffers. Because of that, an index handed to an accumulator is a valid position in
            // the final list and not just within the current buffer.
            List<PLA404recordSQL_SAVEVALUES> ret = new List<PLA404recordSQL_SAVEVALUES>();
            // A null lb is not caught: foreach throws before any try is entered. Within the loop,
            // each buffer is a 16-byte header (seconds, sub-second ticks, flag, interval) followed
            // by value items.
            foreach (byte[] b in lb)
            {
                // This outer try catches header failures and write-back failures. A buffer too
                // short for the 16-byte header is one example. A buffer that fails here is traced
                // and skipped, but rows it already added stay in ret.
                try
                {
                    // Čas z PLA404 od 1.1.2000
                    byte[] ba = new byte[4];
                    // Device fields are big-endian. Each one is reversed before BitConverter reads
                    // it in host byte order, which is little-endian on x86.
                    System.Array.Copy(b, 0, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // Reading the field as UInt32 keeps values above 2^31 positive. The largest
                    // possible value adds about 136 years to the 2000 epoch, which is well inside
                    // the range DateTime accepts.
                    UInt32 uiStationTime = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[4];
                    System.Array.Copy(b, 4, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // Ticks after the whole second are divided by 48000 and added as a fraction of
                    // a second, so 24000 ticks add 0.5 s to the base time.
                    double dStationTimems = BitConverter.ToUInt32(ba, 0) / 48000.0;
                    // Station time counts seconds from 1 January 2000. Both the seconds and the
                    // fraction come from the buffer header, so every value row in this buffer
                    // shares this timestamp.
                    DateTime RecordDate = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime + dStationTimems);


                    //Dynamic Processing Flag
                    ba = new byte[4];
                    System.Array.Copy(b, 8, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // The flag is copied unchanged onto every row of this buffer. This method
                    // never branches on its value.
                    int iFlag = BitConverter.ToInt32(ba, 0);

                    // Time increment ms
                    ba = new byte[4];
                    System.Array.Copy(b, 12, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // The interval count is in 0.2 ms steps, so a count of 50 gives 10 ms.
                    float fIntervalMS = ((float)BitConverter.ToInt32(ba, 0) * 0.2f);  // 0.2ms

                    // Názvy fází
                    byte[] bm = new byte[b.Length - 16];
                    // bm holds the body after the header. For a buffer of exactly 16 bytes the
                    // body is empty, so the item loop does nothing and the buffer adds no rows.
                    System.Array.Copy(b, 16, bm, 0, b.Length - 16);
                    // The accumulators are created fresh for each buffer, so values from one
                    // buffer never mix with those from another. Each is checked and written back
                    // on its own after the item loop.
                    CosPowerToDatabase cosPower_1 = new CosPowerToDatabase();  // Pro zvoleny profil
                    CosPowerToDatabase cosPower_2 = new CosPowerToDatabase();
                    CosPowerToDatabase cosPower_3 = new CosPowerToDatabase();
                    CosPowerToDatabase cosPower_4 = new CosPowerToDatabase();

                    // The body is a run of 18-byte items: a 2-byte type, then four big-endian
                    // floats for L1 to L4. A trailing piece shorter than 18 bytes makes the copy
                    // below throw. The inner catch then drops only that piece.
                    for (int i = 0; i < bm.Length;i+=18)
                    {
                        // A new row object is made for every item. If decoding that item fails,
                        // the object is never added and is simply dropped.
                        PLA404recordSQL_SAVEVALUES s = new PLA404recordSQL_SAVEVALUES();
                        try {
                        
                            // Header values are set first and item fields after. If the item copy
                            // throws, the catch below discards this partly filled row.
                            s.RecordDatetime = RecordDate;
                            s.Flag = iFlag;
                            s.IntervalMs = fIntervalMS;

                            byte[] bx = new byte[18];
                            // bx is a separate 18-byte copy, so the offsets below count from the
                            // start of the item: type at 0, L1 at 2, L2 at 6, L3 at 10 and L4 at
                            // 14.
                            System.Array.Copy(bm, i, bx, 0, 18);

                            byte[] bRT = new byte[2];       // RECORD_TYPE
                            System.Array.Copy(bx, 0, bRT, 0, 2);
                            System.Array.Reverse(bRT);
                            // The type is read as a signed 16-bit value and then matched against
                            // the small positive constants in the switch below.
                            s.RecordType = BitConverter.ToInt16(bRT, 0);

                            byte[] bD = new byte[4];
                            System.Array.Copy(bx, 2, bD, 0, 4);
                            System.Array.Reverse(bD);
                            // Each value passes through Utilities.NaN2zero before it is stored.
                            // The switch reads s.L1 to s.L4 after this point, so the accumulators
                            // receive the same converted values that the row holds.
                            s.L1 = Utilities.NaN2zero(BitConverter.ToSingle(bD, 0));

                            bD = new byte[4];
                            System.Array.Copy(bx, 6, bD, 0, 4);
                            System.Array.Reverse(bD);
                            s.L2 = Utilities.NaN2zero(BitConverter.ToSingle(bD, 0));


                            bD = new byte[4];
                            System.Array.Copy(bx, 10, bD, 0, 4);
                            System.Array.Reverse(bD);
                            s.L3 = Utilities.NaN2zero(BitConverter.ToSingle(bD, 0));

                            bD = new byte[4];
                            System.Array.Copy(bx, 14, bD, 0, 4);
                            System.Array.Reverse(bD);
                            s.L4 = Utilities.NaN2zero(BitConverter.ToSingle(bD, 0));

                            // Only types 6 to 9, 12, 15 and 19 reach an accumulator. Types 10, 11,
                            // 13, 14 and any type not listed leave the accumulators untouched.
                            // Every item that decodes is added to ret, whatever its type.
                            switch (s.RecordType)
                            {
                                case 6:
                                    // ret.Count here is the index this row will get once it is
                                    // added below. That index is global across all buffers in lb,
                                    // so the later write-back lands on this exact row.
                                    cosPower_1.AddCos(ret.Count, s.L1, s.L2, s.L3, s.L4);
                                    break;
                                // Types 7, 8 and 9 record their row index and values in the
                                // second, third and fourth accumulators, the same way type 6 does
                                // for the first.
                                case 7:
                                    cosPower_2.AddCos(ret.Count, s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 8:
                                    cosPower_3.AddCos(ret.Count, s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 9:
                                    cosPower_4.AddCos(ret.Count, s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 12:
                                    // Type 12 supplies power to both the profile 1 and profile 2
                                    // accumulators. Types 15 and 19 each feed only one.
                                    cosPower_1.AddPower(s.L1, s.L2, s.L3, s.L4); 
                                    cosPower_2.AddPower(s.L1, s.L2, s.L3, s.L4);
                                    break;
                                // Type 15 feeds only the third accumulator, and type 19 below
                                // feeds only the fourth.
                                case 15:
                                    cosPower_3.AddPower(s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 19:                                  
                                    cosPower_4.AddPower(s.L1, s.L2, s.L3, s.L4);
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
                            // Every row produced by one call gets the same profileId that the
                            // caller passed in.
                            s.Profile = profileId;
                            // The row is added last, so it goes in only after all 18 bytes were
                            // read. ret.Count then grows by one, which is the index the next
                            // AddCos call will record.
                            ret.Add(s);
                        }
                        catch {
                            // A failure in one item is traced and the loop goes on at the next
                            // 18-byte offset. For a trailing fragment that offset lies past the
                            // end of the body, so the loop stops there.
                            Trace.WriteLine(" Chyba parsování v: public static List<PLA404recordSQL_DATA> GetRecordDATA(List<byte[]> lb, DateTime LastDate)");
                        }
                        
                    }
                    // Vypocet cosPhi po dobu Integračního Cyklu
                    if (cosPower_1.CosIndex > -1)
                    {
                        // The write-back runs only after every item of the buffer has been read.
                        // Each accumulator has therefore seen all the power items of this buffer,
                        // whether they came before or after its cos item.
                        List<float> _cos = cosPower_1.GetNewCos();
                        // The write-back happens only when GetNewCos returns exactly four values.
                        // For any other count, the recorded row keeps the L1 to L4 values it was
                        // decoded with.
                        if (_cos.Count == 4)
                        {
                            // PLA404recordSQL_SAVEVALUES is a class, so ret holds references.
                            // Setting fields through ret[index] changes the row that is already in
                            // the list, and no new row is created.
                            ret[cosPower_1.CosIndex].L1 = _cos[0];
                            ret[cosPower_1.CosIndex].L2 = _cos[1];
                            ret[cosPower_1.CosIndex].L3 = _cos[2];
                            ret[cosPower_1.CosIndex].L4 = _cos[3];
                        }
                    }

                    // This is the same write-back for the second accumulator. The four blocks are
                    // independent, so one failing its check does not stop the others.
                    if (cosPower_2.CosIndex > -1)
                    {
                        List<float> _cos = cosPower_2.GetNewCos();
                        if (_cos.Count == 4)
                        {
                            ret[cosPower_2.CosIndex].L1 = _cos[0];
                            ret[cosPower_2.CosIndex].L2 = _cos[1];
                            ret[cosPower_2.CosIndex].L3 = _cos[2];
                            ret[cosPower_2.CosIndex].L4 = _cos[3];
                        }
                    }
                    if (cosPower_3.CosIndex > -1)
                    {
                        List<float> _cos = cosPower_3.GetNewCos();
                        if (_cos.Count == 4)
                        {
                            ret[cosPower_3.CosIndex].L1 = _cos[0];
                            ret[cosPower_3.CosIndex].L2 = _cos[1];
                            ret[cosPower_3.CosIndex].L3 = _cos[2];
                            ret[cosPower_3.CosIndex].L4 = _cos[3];
                        }
                    }
                    if (cosPower_4.CosIndex > -1)
                    {
                        List<float> _cos = cosPower_4.GetNewCos();
                        if (_cos.Count == 4)
                        {
                            ret[cosPower_4.CosIndex].L1 = _cos[0];
                            ret[cosPower_4.CosIndex].L2 = _cos[1];
                            ret[cosPower_4.CosIndex].L3 = _cos[2];
                            ret[cosPower_4.CosIndex].L4 = _cos[3];
                        }
                    }
                }                
                catch (Exception ex)
                {
                    // Header and write-back failures end up here. The message is traced and
                    // decoding continues with the next buffer.
                    Trace.WriteLine("rec je null: " + ex.Message);
                }
            }
            // The list can be empty, for example when lb is empty or when every buffer fails to
            // decode.
            return ret;
        }
        /// <summary>
        /// Decodes buffers in the layout with a 12-byte header, which has whole seconds only. In
        /// these rows IntervalMs keeps its default of -1 and Interval holds the raw count.
        /// </summary>
        public static List<PLA404recordSQL_SAVEVALUES> GetRecordSAVEVALUES(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // This works like GetRecordSAVEVALUESV1_0_10 except for the header. Here it is 12
            // bytes (seconds, flag, interval) instead of 16, and the interval is kept as its raw
            // count.
            List<PLA404recordSQL_SAVEVALUES> ret = new List<PLA404recordSQL_SAVEVALUES>();
            foreach (byte[] b in lb)
            {
                try
                {
                    // Čas z PLA404 od 1.1.2000
                    byte[] ba = new byte[4];
                    System.Array.Copy(b, 0, ba, 0, 4);
                    System.Array.Reverse(ba);
                    UInt32 uiStationTime = BitConverter.ToUInt32(ba, 0);

                    // There is no sub-second field in this layout, so the time is whole seconds
                    // from 1 January 2000.
                    DateTime RecordDate = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);


                    //Dynamic Processing Flag
                    ba = new byte[4];
                    System.Array.Copy(b, 4, ba, 0, 4);
                    System.Array.Reverse(ba);
                    int iFlag = BitConverter.ToInt32(ba, 0);

                    // Time increment ms
                    ba = new byte[4];
                    System.Array.Copy(b, 8, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // The value goes unscaled into Interval. The V1.0.10 method instead multiplies
                    // by 0.2 and stores the result in IntervalMs.
                    int iInterval = BitConverter.ToInt32(ba, 0);  

                    // Názvy fází
                    byte[] bm = new byte[b.Length - 12];
                    // Items start at offset 12 and are still 18 bytes each. A body whose length is
                    // not a multiple of 18 ends with a fragment that the inner catch drops.
                    System.Array.Copy(b, 12, bm, 0, b.Length - 12);
                    CosPowerToDatabase cosPower_1 = new CosPowerToDatabase();  // Pro zvoleny profil
                    CosPowerToDatabase cosPower_2 = new CosPowerToDatabase();
                    CosPowerToDatabase cosPower_3 = new CosPowerToDatabase();
                    CosPowerToDatabase cosPower_4 = new CosPowerToDatabase();

                    // Example: a 48-byte buffer has a 36-byte body. That gives items at offsets 0
                    // and 18, and so two rows.
                    for (int i = 0; i < bm.Length; i += 18)
                    {
                        PLA404recordSQL_SAVEVALUES s = new PLA404recordSQL_SAVEVALUES();
                        try
                        {

                            s.RecordDatetime = RecordDate;
                            s.Flag = iFlag;
                            // Only Interval is assigned here, so IntervalMs keeps its -1 default
                            // on these rows.
                            s.Interval = iInterval;

                            byte[] bx = new byte[18];
                            System.Array.Copy(bm, i, bx, 0, 18);

                            byte[] bRT = new byte[2];       // RECORD_TYPE
                            System.Array.Copy(bx, 0, bRT, 0, 2);
                            System.Array.Reverse(bRT);
                            s.RecordType = BitConverter.ToInt16(bRT, 0);

                            byte[] bD = new byte[4];
                            System.Array.Copy(bx, 2, bD, 0, 4);
                            System.Array.Reverse(bD);
                            s.L1 = Utilities.NaN2zero(BitConverter.ToSingle(bD, 0));
                            bD = new byte[4];
                            System.Array.Copy(bx, 6, bD, 0, 4);
                            System.Array.Reverse(bD);

                            s.L2 = Utilities.NaN2zero(BitConverter.ToSingle(bD, 0));

                            bD = new byte[4];
                            System.Array.Copy(bx, 10, bD, 0, 4);
                            System.Array.Reverse(bD);
                            s.L3 = Utilities.NaN2zero(BitConverter.ToSingle(bD, 0));


                            bD = new byte[4];
                            System.Array.Copy(bx, 14, bD, 0, 4);
                            System.Array.Reverse(bD);
                            s.L4 = Utilities.NaN2zero(BitConverter.ToSingle(bD, 0));

                            // Items are routed to the accumulators exactly as in the V1.0.10
                            // method.
                            switch (s.RecordType)
                            {
                                case 6:
                                    // The index is the position the row will take in ret, as in
                                    // the method above.
                                    cosPower_1.AddCos(ret.Count, s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 7:
                                    cosPower_2.AddCos(ret.Count, s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 8:
                                    cosPower_3.AddCos(ret.Count, s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 9:
                                    cosPower_4.AddCos(ret.Count, s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 12:
                                    // Type 12 again feeds both the first and second accumulators.
                                    cosPower_1.AddPower(s.L1, s.L2, s.L3, s.L4);
                                    cosPower_2.AddPower(s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 15:
                                    cosPower_3.AddPower(s.L1, s.L2, s.L3, s.L4);
                                    break;
                                case 19:
                                    cosPower_4.AddPower(s.L1, s.L2, s.L3, s.L4);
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
                            s.Profile = profileId;
                            // As above, a row goes in only when the whole item decoded, and its
                            // position becomes the index recorded by the next AddCos call.
                            ret.Add(s);
                        }
                        catch
                        {
                            // A bad item or trailing fragment is traced and skipped, and the
                            // buffer's other items are kept.
                            Trace.WriteLine(" Chyba parsování v: public static List<PLA404recordSQL_DATA> GetRecordDATA(List<byte[]> lb, DateTime LastDate)");
                        }

                    }
                    // Vypocet cosPhi po dobu Integračního Cyklu

                    if (cosPower_1.CosIndex > -1)
                    {
                        // The four write-back blocks here mirror those in the V1.0.10 method. They
                        // run once the whole body has been walked and need exactly four values
                        // from GetNewCos.
                        List<float> _cos = cosPower_1.GetNewCos();
                        if (_cos.Count == 4)
                        {
                            ret[cosPower_1.CosIndex].L1 = _cos[0];
                            ret[cosPower_1.CosIndex].L2 = _cos[1];
                            ret[cosPower_1.CosIndex].L3 = _cos[2];
                            ret[cosPower_1.CosIndex].L4 = _cos[3];
                        }
                    }

                    if (cosPower_2.CosIndex > -1)
                    {
                        List<float> _cos = cosPower_2.GetNewCos();
                        if (_cos.Count == 4)
                        {
                            ret[cosPower_2.CosIndex].L1 = _cos[0];
                            ret[cosPower_2.CosIndex].L2 = _cos[1];
                            ret[cosPower_2.CosIndex].L3 = _cos[2];
                            ret[cosPower_2.CosIndex].L4 = _cos[3];
                        }
                    }
                    if (cosPower_3.CosIndex > -1)
                    {
                        List<float> _cos = cosPower_3.GetNewCos();
                        if (_cos.Count == 4)
                        {
                            ret[cosPower_3.CosIndex].L1 = _cos[0];
                            ret[cosPower_3.CosIndex].L2 = _cos[1];
                            ret[cosPower_3.CosIndex].L3 = _cos[2];
                            ret[cosPower_3.CosIndex].L4 = _cos[3];
                        }
                    }
                    if (cosPower_4.CosIndex > -1)
                    {
                        List<float> _cos = cosPower_4.GetNewCos();
                        if (_cos.Count == 4)
                        {
                            ret[cosPower_4.CosIndex].L1 = _cos[0];
                            ret[cosPower_4.CosIndex].L2 = _cos[1];
                            ret[cosPower_4.CosIndex].L3 = _cos[2];
                            ret[cosPower_4.CosIndex].L4 = _cos[3];
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Header and write-back failures are traced, and the next buffer is decoded.
                    Trace.WriteLine("rec je null: " + ex.Message);
                }
            }
            // An empty lb gives an empty list. A null lb throws at the foreach, outside any try.
            return ret;
        }
        /// <summary>
        /// Each buffer yields one entry. The entry is null when decoding throws. When the buffer is
        /// not newer than LastDate, nothing is added at all. Callers must therefore expect null
        /// entries.
        /// </summary>
        public static List<PLA404recordSQL_FLAG> GetRecordFLAG(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // This method yields one entry per buffer, unlike the saved-value methods, which yield
            // one row per item.
            List<PLA404recordSQL_FLAG> ret = new List<PLA404recordSQL_FLAG>();
            foreach (byte[] b in lb)
            {
                // Čas z PLA404 od 1.1.2000
                PLA404recordSQL_FLAG rec = new PLA404recordSQL_FLAG();
                // A null buffer or any copy past the end of b is caught below and turns into a
                // null entry.
                try
                {
                    byte[] ba = new byte[4];

                    // The timestamp used for the LastDate check is read at offset 4, and its
                    // fraction at offset 8.
                    System.Array.Copy(b, 4, ba, 0, 4);
                    System.Array.Reverse(ba);
                    UInt32 uiStationTime = BitConverter.ToUInt32(ba, 0);

                    // Offsets 4 and 8 are the start seconds and start fraction of the first
                    // 20-byte item walked below. The LastDate check therefore compares against the
                    // first item's start time, fraction included.
                    DateTime d = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                    ba = new byte[4];
                    System.Array.Copy(b, 8, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // The fraction is a 32-bit binary fraction of a second. For example, 2^31 /
                    // 2^32 = 0.5 s, which becomes 500 ms.
                    double f = BitConverter.ToUInt32(ba, 0) / Math.Pow(2, 32);
                    // The seconds are converted first, and the fraction is then added as
                    // milliseconds, matching the order used for the item times below.
                    d = d.AddMilliseconds(f * 1000.0);

                    // A buffer at or before the last stored date is skipped entirely. The continue
                    // bypasses ret.Add, so no placeholder is added.
                    if (d <= LastDate)
                    {
                        rec = null;
                        continue;
                    }
                    // The buffer is walked in 20-byte items: type, start seconds, start fraction,
                    // stop seconds, stop fraction. The same rec object receives each item's
                    // values.
                    for (int i = 0; i < b.Length;i+=20)
                    {
                        ba = new byte[20];
                        // When b.Length is not a multiple of 20, the last pass throws here and the
                        // whole entry becomes null. For example, a 50-byte buffer reads items at 0
                        // and 20, then fails at 40.
                        Array.Copy(b, i, ba, 0, 20);

                        byte[] bm = new byte[4];
                        System.Array.Copy(ba, 0, bm, 0, 4);
                        System.Array.Reverse(bm);
                        // In this layout the type is a 4-byte signed integer, not the 2-byte type
                        // used by saved-value items.
                        rec.RECORD_TYPE = BitConverter.ToInt32(bm, 0);

                        // Od

                        bm = new byte[4];
                        System.Array.Copy(ba, 4, bm, 0, 4);
                        System.Array.Reverse(bm);
                        uiStationTime = BitConverter.ToUInt32(bm, 0);

                        // The start seconds come from item offset 4. The fraction read next from
                        // offset 8 is added on top.
                        rec.RECORD_DATETIME = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                        // bm is reused here; every copy fills all 4 bytes, so nothing from the
                        // previous field is left over.
                        System.Array.Copy(ba, 8, bm, 0, 4);
                        System.Array.Reverse(bm);
                        double fx = BitConverter.ToUInt32(bm, 0) / Math.Pow(2, 32);
                        // Example: a raw fraction of 2^30 divides to 0.25 and adds 250 ms to the
                        // start time.
                        rec.RECORD_DATETIME = rec.RECORD_DATETIME.AddMilliseconds(fx * 1000.0);

                        // Do
                        System.Array.Copy(ba, 12, bm, 0, 4);
                        System.Array.Reverse(bm);
                        uiStationTime = BitConverter.ToUInt32(bm, 0);

                        // The stop time comes from offset 12, with its fraction at offset 16, and
                        // is decoded the same way as the start.
                        rec.RECORD_DATETIMESTOP = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                        System.Array.Copy(ba, 16, bm, 0, 4);
                        System.Array.Reverse(bm);
                        double fy = BitConverter.ToUInt32(bm, 0) / Math.Pow(2, 32);
                        rec.RECORD_DATETIMESTOP = rec.RECORD_DATETIMESTOP.AddMilliseconds(fy * 1000.0);
                    }
                    // Profile is set once after the loop. After a buffer with several items, rec
                    // carries the last item's type, start and stop with this profile.
                    rec.Profile = profileId;

                } catch {
                    // Any failure, a partial trailing item included, turns the whole buffer's
                    // entry into null.
                    rec = null;
                }
                // This line is reached on both success and failure, so failures add null. Skipped
                // buffers never get here because of the continue.
                ret.Add(rec);

            }
            // The result keeps the order of lb, minus the skipped buffers. Callers must test each
            // entry for null before using it.
            return ret;
        }
         
        /// <summary>
        /// Each 52-byte item of a buffer yields one entry, null for the item where decoding throws.
        /// Buffers at or before LastDate add nothing.
        /// </summary>
        public static List<PLA404recordSQL_ENERGY> GetRecordENERGIES(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Entries are produced per 52-byte item, so one buffer can add several entries.
            List<PLA404recordSQL_ENERGY> ret = new List<PLA404recordSQL_ENERGY>();
            foreach (byte[] b in lb)
            {
                // Čas z PLA404 od 1.1.2000
                PLA404recordSQL_ENERGY rec = new PLA404recordSQL_ENERGY();
                try
                {
                    byte[] ba = new byte[4];
                    System.Array.Copy(b, 0, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // The first 4 bytes are also the first item's seconds. The LastDate check
                    // therefore uses the first item's time, in whole seconds only.
                    UInt32 uiStationTime = BitConverter.ToUInt32(ba, 0);

                    DateTime d = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                    // Only the first item is compared with LastDate. The later items of a kept
                    // buffer are added whatever their time.
                    if (d <= LastDate)
                    {
                        rec = null;
                        continue;
                    }                    

                    // Items are 52 bytes long: 4 bytes of seconds followed by six big-endian Int64
                    // counters. Each item is one row: the row of the item before is added before
                    // the next item is read.
                    for (int i = 0; i < b.Length; i += 52)
                    {
                        // Example: a 104-byte buffer reads item one at i = 0. At i = 52, item one
                        // is added, and a new rec then receives item two, which is added after the
                        // loop.
                        if (i > 0) { rec.Profile = profileId; ret.Add(rec); rec = new PLA404recordSQL_ENERGY(); }
                        ba = new byte[52];
                        // A trailing piece shorter than 52 bytes throws here. The earlier items
                        // are already in ret, and the catch turns the current rec into the null
                        // entry.
                        Array.Copy(b, i, ba, 0, 52);


                        byte[] bm = new byte[4];
                        System.Array.Copy(ba, 0, bm, 0, 4);
                        System.Array.Reverse(bm);
                        // Each item's own seconds set its RECORD_DATETIME. Energy items have no
                        // sub-second fraction.
                        uiStationTime = BitConverter.ToUInt32(bm, 0);

                        rec.RECORD_DATETIME = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                        byte[] bd = new byte[8];
                        System.Array.Copy(ba, 4, bd, 0, 8);
                        System.Array.Reverse(bd);
                        // Counters are stored in tenths, and decimal division keeps that exact:
                        // 12345 becomes 1234.5.
                        decimal dm = (decimal)BitConverter.ToInt64(bd, 0) / 10;
                        rec.ACTIVE_CONSUMPTION = dm;

                        // bd is reused; each copy overwrites all 8 bytes before the reversal.
                        System.Array.Copy(ba, 12, bd, 0, 8);
                        System.Array.Reverse(bd);
                        // The counters are signed, so a negative raw value keeps its sign: -5
                        // becomes -0.5.
                        dm = (decimal)BitConverter.ToInt64(bd, 0) / 10;
                        rec.IND_CONSUMPTION = dm;

                        System.Array.Copy(ba, 20, bd, 0, 8);
                        System.Array.Reverse(bd);
                        dm = (decimal)BitConverter.ToInt64(bd, 0) / 10;
                        rec.CAP_CONSUMPTION = dm;

                        System.Array.Copy(ba, 28, bd, 0, 8);
                        System.Array.Reverse(bd);
                        dm = (decimal)BitConverter.ToInt64(bd, 0) / 10;
                        // The distribution counters follow at offsets 28, 36 and 44 and are scaled
                        // the same way as the consumption counters.
                        rec.ACTIVE_DISTRIBUTION = dm;

                        System.Array.Copy(ba, 36, bd, 0, 8);
                        System.Array.Reverse(bd);
                        dm = (decimal)BitConverter.ToInt64(bd, 0) / 10;
                        rec.IND_DISTRIBUTION = dm;

                        System.Array.Copy(ba, 44, bd, 0, 8);
                        System.Array.Reverse(bd);
                        dm = (decimal)BitConverter.ToInt64(bd, 0) / 10;
                        rec.CAP_DISTRIBUTION = dm;
                    }
                    // This sets the profile on the last item. Earlier items got theirs in the i >
                    // 0 branch.
                    rec.Profile = profileId;

                }
                catch {
                    // Only the item being decoded when the exception happens becomes null. Items
                    // already added stay in the list.
                    rec = null;
                }
                // This adds the last item, or the null from the catch. Skipped buffers bypass it
                // through the continue.
                ret.Add(rec);

            }
            return ret;
        }
        /// <summary>
        /// Reads one fixed-layout event from the start of each buffer. The entry is null if the
        /// buffer is too short or decoding throws. Events at or before LastDate add nothing.
        /// </summary>
        public static List<PLA404recordSQL_EVENT> GetRecordEVENT(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Čas z PLA404 od 1.1.2000
            List<PLA404recordSQL_EVENT> ret = new List<PLA404recordSQL_EVENT>();

            foreach (byte[] b in lb)
            {
                // One rec per buffer, filled from fixed offsets at the start of the buffer.
                PLA404recordSQL_EVENT rec = new PLA404recordSQL_EVENT();
                try
                {
                    // An event needs at least 48 bytes. Bytes after offset 47 are never read.
                    byte[] ba = new byte[4];
                    System.Array.Copy(b, 0, ba, 0, 4);
                    System.Array.Reverse(ba);
                    UInt32 uiStationTime = BitConverter.ToUInt32(ba, 0);
                    rec.RECORD_DATETIME = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                    ba = new byte[4];
                    System.Array.Copy(b, 4, ba, 0, 4);
                    System.Array.Reverse(ba);
                    double f = BitConverter.ToUInt32(ba, 0) / Math.Pow(2, 32);
                    rec.RECORD_DATETIME = rec.RECORD_DATETIME.AddMilliseconds(f * 1000);
                    // The comparison uses the start time including its fraction, so an event later
                    // in the same second as LastDate is kept.
                    if (rec.RECORD_DATETIME <= LastDate)
                    {
                        rec = null;
                        continue;
                    }

                    ba = new byte[4];
                    System.Array.Copy(b, 8, ba, 0, 4);
                    System.Array.Reverse(ba);
                    uiStationTime = BitConverter.ToUInt32(ba, 0);
                    // The stop time is read only after the LastDate check has passed, and it is
                    // never compared with LastDate itself.
                    rec.RECORD_DATETIMESTOP = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                    ba = new byte[4];
                    System.Array.Copy(b, 12, ba, 0, 4);
                    System.Array.Reverse(ba);
                    f = BitConverter.ToUInt32(ba, 0) / Math.Pow(2, 32);
                    rec.RECORD_DATETIMESTOP = rec.RECORD_DATETIMESTOP.AddMilliseconds(f * 1000);

                    // Single bytes need no reversal.
                    ba = new byte[1];
                    System.Array.Copy(b, 16, ba, 0, 1);
                    rec.RECORD_TYPE = ba[0];

                    ba = new byte[1];
                    System.Array.Copy(b, 17, ba, 0, 1);
                    rec.PHASE = ba[0];

                    ba = new byte[2];
                    System.Array.Copy(b, 18, ba, 0, 2);
                    System.Array.Reverse(ba);
                    // Scope start and stop are unsigned 16-bit values at offsets 18 and 20.
                    rec.SCOPE_START = BitConverter.ToUInt16(ba, 0);

                    ba = new byte[2];
                    System.Array.Copy(b, 20, ba, 0, 2);
                    System.Array.Reverse(ba);
                    rec.SCOPE_STOP = BitConverter.ToUInt16(ba, 0);

                    // Bytes 22 and 23 are not read; the next field starts at offset 24.
                    ba = new byte[4];
                    System.Array.Copy(b, 24, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // NaN is stored as zero so the value can be written to a numeric column.
                    rec.VALUE_MAX = Utilities.NaN2zero(BitConverter.ToSingle(ba, 0));

                    ba = new byte[4];
                    System.Array.Copy(b, 28, ba, 0, 4);
                    System.Array.Reverse(ba);
                    rec.VALUE_MIN = Utilities.NaN2zero(BitConverter.ToSingle(ba, 0));

                    ba = new byte[4];
                    System.Array.Copy(b, 32, ba, 0, 4);
                    System.Array.Reverse(ba);
                    uint temp_uint = BitConverter.ToUInt32(ba, 0);
                    // The value passes through temp_uint unchanged before it is stored.
                    rec.ID_FILEDATA = temp_uint;

                    ba = new byte[4];
                    System.Array.Copy(b, 36, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // OFFSET and NUMBYTES follow at offsets 36 and 40, both as unsigned 32-bit
                    // values.
                    rec.OFFSET = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[4];
                    System.Array.Copy(b, 40, ba, 0, 4);
                    System.Array.Reverse(ba);
                    rec.NUMBYTES = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[2];
                    System.Array.Copy(b, 44, ba, 0, 2);
                    System.Array.Reverse(ba);
                    // The mask and check number are the last fields, unsigned 16-bit values at
                    // offsets 44 and 46.
                    rec.RECORD_MASK = BitConverter.ToUInt16(ba, 0);

                    ba = new byte[2];
                    System.Array.Copy(b, 46, ba, 0, 2);
                    System.Array.Reverse(ba);
                    rec.CHECK_NUM = BitConverter.ToUInt16(ba, 0);

                    // The profile is set last, so only a fully decoded event carries it.
                    rec.Profile = profileId;
                }
                catch {
                    // Any out-of-range copy, such as one on a buffer shorter than 48 bytes, makes
                    // this entry null.
                    rec = null;
                }
                // Successful and failed events both reach this line. Only events skipped by the
                // LastDate check are left out.
                ret.Add(rec);
            }
            return ret;
        }
        /// <summary>
        /// Reads one transient per buffer in the layout without CRATIO; CRATIO keeps its default of
        /// 0. Skip and null rules are the same as for events.
        /// </summary>
        public static List<PLA404recordSQL_TRANS> GetRecordTRANS(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Čas z PLA404 od 1.1.2000
            List<PLA404recordSQL_TRANS> ret = new List<PLA404recordSQL_TRANS>();

            foreach (byte[] b in lb)
            {
                // One transient per buffer; only the start of the buffer is read.
                PLA404recordSQL_TRANS rec = new PLA404recordSQL_TRANS();
                try
                {
                    // This layout needs at least 36 bytes, and anything after offset 35 is
                    // ignored.
                    byte[] ba = new byte[4];
                    System.Array.Copy(b, 0, ba, 0, 4);
                    System.Array.Reverse(ba);
                    UInt32 uiStationTime = BitConverter.ToUInt32(ba, 0);
                    rec.RECORD_DATETIME = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                    ba = new byte[4];
                    System.Array.Copy(b, 4, ba, 0, 4);
                    System.Array.Reverse(ba);
                    double f = BitConverter.ToUInt32(ba, 0) / Math.Pow(2, 32);
                    rec.RECORD_DATETIME = rec.RECORD_DATETIME.AddMilliseconds(f * 1000);
                    // This is the same check as in GetRecordEVENT, including the fraction, so a
                    // transient later in the same second as LastDate is kept.
                    if (rec.RECORD_DATETIME <= LastDate)
                    {
                        rec = null;
                        continue;
                    }
                    ba = new byte[4];
                    System.Array.Copy(b, 8, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // SCOPE_START is a 32-bit value here, unlike the 16-bit field in events.
                    rec.SCOPE_START = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[1];
                    System.Array.Copy(b, 12, ba, 0, 1);
                    // Phase sits before type in this layout, the reverse of the event layout.
                    rec.PHASE = ba[0];

                    ba = new byte[1];
                    System.Array.Copy(b, 13, ba, 0, 1);
                    rec.RECORD_TYPE = ba[0];                    

                    // Bytes 14 and 15 are not read; RATIO starts at offset 16.
                    ba = new byte[4];
                    System.Array.Copy(b, 16, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // RATIO is a big-endian float. NaN is stored as zero, as for the event values.
                    rec.RATIO = Utilities.NaN2zero(BitConverter.ToSingle(ba, 0));

                    ba = new byte[4];
                    System.Array.Copy(b, 20, ba, 0, 4);
                    System.Array.Reverse(ba);
                    uint temp_uint = BitConverter.ToUInt32(ba, 0);
                    // Offset 20 holds ID_FILEDATA in this layout, which is the spot where
                    // GetRecordTRANSV1_0_20 reads CRATIO instead.
                    rec.ID_FILEDATA = temp_uint;

                    ba = new byte[4];
                    System.Array.Copy(b, 24, ba, 0, 4);
                    System.Array.Reverse(ba);
                    rec.OFFSET = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[4];
                    System.Array.Copy(b, 28, ba, 0, 4);
                    System.Array.Reverse(ba);
                    rec.NUMBYTES = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[2];
                    System.Array.Copy(b, 32, ba, 0, 2);
                    System.Array.Reverse(ba);
                    rec.RECORD_MASK = BitConverter.ToUInt16(ba, 0);

                    ba = new byte[2];
                    System.Array.Copy(b, 34, ba, 0, 2);
                    System.Array.Reverse(ba);
                    rec.CHECK_NUM = BitConverter.ToUInt16(ba, 0);

                    // The profile is set only after every field decoded.
                    rec.Profile = profileId;
                }
                catch {
                    // A buffer shorter than 36 bytes, or a null one, ends here as a null entry.
                    rec = null;
                }
                // Skipped transients never reach this line because of the continue.
                ret.Add(rec);
            }
            return ret;
        }
        /// <summary>
        /// Same as GetRecordTRANS, except that CRATIO sits at offset 20. This moves ID_FILEDATA and
        /// every later field 4 bytes further on.
        /// </summary>
        public static List<PLA404recordSQL_TRANS> GetRecordTRANSV1_0_20(List<byte[]> lb, DateTime LastDate, int profileId)
        {
            // Čas z PLA404 od 1.1.2000
            List<PLA404recordSQL_TRANS> ret = new List<PLA404recordSQL_TRANS>();

            foreach (byte[] b in lb)
            {
                // The decoding is the same as in GetRecordTRANS up to RATIO at offset 16.
                PLA404recordSQL_TRANS rec = new PLA404recordSQL_TRANS();
                try
                {
                    // This layout needs at least 40 bytes.
                    byte[] ba = new byte[4];
                    System.Array.Copy(b, 0, ba, 0, 4);
                    System.Array.Reverse(ba);
                    UInt32 uiStationTime = BitConverter.ToUInt32(ba, 0);
                    rec.RECORD_DATETIME = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);

                    ba = new byte[4];
                    System.Array.Copy(b, 4, ba, 0, 4);
                    System.Array.Reverse(ba);
                    double f = BitConverter.ToUInt32(ba, 0) / Math.Pow(2, 32);
                    rec.RECORD_DATETIME = rec.RECORD_DATETIME.AddMilliseconds(f * 1000);
                    if (rec.RECORD_DATETIME <= LastDate)
                    {
                        rec = null;
                        continue;
                    }
                    ba = new byte[4];
                    System.Array.Copy(b, 8, ba, 0, 4);
                    System.Array.Reverse(ba);
                    rec.SCOPE_START = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[1];
                    System.Array.Copy(b, 12, ba, 0, 1);
                    rec.PHASE = ba[0];

                    ba = new byte[1];
                    System.Array.Copy(b, 13, ba, 0, 1);
                    rec.RECORD_TYPE = ba[0];

                    ba = new byte[4];
                    System.Array.Copy(b, 16, ba, 0, 4);
                    System.Array.Reverse(ba);
                    rec.RATIO = Utilities.NaN2zero(BitConverter.ToSingle(ba, 0));

                    ba = new byte[4];
                    System.Array.Copy(b, 20, ba, 0, 4);
                    System.Array.Reverse(ba);
                    // CRATIO goes through the same NaN-to-zero step as RATIO.
                    rec.CRATIO = Utilities.NaN2zero(BitConverter.ToSingle(ba, 0));

                    ba = new byte[4];
                    System.Array.Copy(b, 24, ba, 0, 4);
                    System.Array.Reverse(ba);
                    uint temp_uint = BitConverter.ToUInt32(ba, 0);
                    // From here on every offset is 4 higher than in GetRecordTRANS: 24, 28, 32, 36
                    // and 38.
                    rec.ID_FILEDATA = temp_uint;

                    ba = new byte[4];
                    System.Array.Copy(b, 28, ba, 0, 4);
                    System.Array.Reverse(ba);
                    rec.OFFSET = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[4];
                    System.Array.Copy(b, 32, ba, 0, 4);
                    System.Array.Reverse(ba);
                    rec.NUMBYTES = BitConverter.ToUInt32(ba, 0);

                    ba = new byte[2];
                    System.Array.Copy(b, 36, ba, 0, 2);
                    System.Array.Reverse(ba);
                    rec.RECORD_MASK = BitConverter.ToUInt16(ba, 0);

                    ba = new byte[2];
                    System.Array.Copy(b, 38, ba, 0, 2);
                    System.Array.Reverse(ba);
                    rec.CHECK_NUM = BitConverter.ToUInt16(ba, 0);

                    rec.Profile = profileId;
                }
                catch
                {
                    // A buffer shorter than 40 bytes fails here and adds a null entry.
                    rec = null;
                }
                ret.Add(rec);
            }
            return ret;
        }
        /*Rip*/
        public static List<PLA404recordSQL_RIPPLECONTROL> GetRecordRippleControl(List<byte[]> lb, DateTime LastDate, int profileId)
        {            
            // Failed buffers add nothing here, unlike events and transients, which add a null.
            // Callers get only complete records.
            List<PLA404recordSQL_RIPPLECONTROL> ret = new List<PLA404recordSQL_RIPPLECONTROL>();
            foreach (byte[] b in lb)
            {
                try
                {
                    byte[] ba = new byte[4];

                    // The seconds sit at offset 4. Offsets 0 to 3 hold four single-byte fields
                    // that are read below without reversal.
                    System.Array.Copy(b, 4, ba, 0, 4);
                    System.Array.Reverse(ba);
                    UInt32 uiStationTime = BitConverter.ToUInt32(ba, 0);

                    DateTime d = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);
                    // Whole seconds only; messages at or before LastDate are skipped.
                    if (d <= LastDate) continue;
                    // rec is created only after the date check, so a skipped buffer allocates
                    // nothing.
                    PLA404recordSQL_RIPPLECONTROL rec = new PLA404recordSQL_RIPPLECONTROL();

                    // Single bytes are copied straight from the buffer, with no byte-order
                    // handling needed.
                    rec.Header = b[0];
                    rec.Phase = b[1];
                    rec.WrongBit = b[2];
                    rec.Reserve = b[3];

                    // The time is decoded again from the same bytes, giving the same value as d
                    // above.
                    System.Array.Copy(b, 4, ba, 0, 4);
                    System.Array.Reverse(ba);
                    uiStationTime = BitConverter.ToUInt32(ba, 0);
                    d = (new DateTime(2000, 1, 1)).AddSeconds(uiStationTime);
                    rec.RecordDateTime = d;

                    // Message and Data are preallocated in the class, so the copies fill those
                    // arrays in place.
                    Array.Copy(b, 8, rec.Message, 0, 8);
                    // The buffer must hold at least 16 + 26400 = 26416 bytes. A shorter buffer
                    // throws here, and the catch drops it with a trace message.
                    Array.Copy(b, 16, rec.Data, 0, 26400);
                    rec.Profile = profileId;

                    // The record is added only after every copy succeeded.
                    ret.Add(rec);
                }
                catch (Exception ex)
                {
                    // The exception message is traced, and the next buffer is decoded.
                    Trace.WriteLine("rec je null: " + ex.Message);
                }
            }
            return ret;
        }        
        /*RIp konec*/
        [Serializable]
        public class PLA404recordSQL_SAVEVALUES
        {
            /// <summary>
            /// This is set from the buffer header, so every row decoded from one buffer has the
            /// same value.
            /// </summary>
            public DateTime RecordDatetime{get;set;}
            
            /// <summary>
            /// The -1 default stays only when a row is not given a flag. Both decoding methods set
            /// it from the header.
            /// </summary>
            private int _flag = -1;
            public int Flag
            {
                get { return _flag; }
                set { _flag = value; }
            }

            /// <summary>
            /// The -1 default stays on rows from GetRecordSAVEVALUESV1_0_10, which sets IntervalMs
            /// instead of this field.
            /// </summary>
            private int _interval = -1;
            public int Interval
            {
                get { return _interval; }
                set { _interval = value; }
            }

            /// <summary>
            /// The -1 default stays on rows from GetRecordSAVEVALUES, which sets Interval instead
            /// of this field.
            /// </summary>
            private float _intervalMs = -1;
            public float IntervalMs
            {
                get { return _intervalMs; }
                set { _intervalMs = value; }
            }

            /// <summary>
            /// Both decoding methods replace the -1 default with the caller's profileId before
            /// adding the row.
            /// </summary>
            private int _profile = -1;
            public int Profile
            {
                get { return _profile; }
                set { _profile = value; }
            }

            /// <summary>
            /// This is the item type. For a row of type 6 to 9, L1 to L4 may later be replaced by
            /// the four values from GetNewCos.
            /// </summary>
            public Int16 RecordType { get; set; }
            /// <summary>
            /// L1 to L4 hold the item's four floats after the NaN-to-zero step, unless a write-back
            /// replaced them.
            /// </summary>
            public float L1 { get; set; }
            public float L2 { get; set; }
            public float L3 { get; set; }
            public float L4 { get; set; }           
        }

        /// <summary>
        /// GetRecordFLAG fills one of these per kept buffer, from the last 20-byte item it decoded.
        /// </summary>
        public class PLA404recordSQL_FLAG
        {
            public DateTime RECORD_DATETIME { get; set; }
            public DateTime RECORD_DATETIMESTOP { get; set; }
            public int RECORD_TYPE { get; set; }

            private int _profile = -1;
            public int Profile
            {
                get { return _profile; }
                set { _profile = value; }
            }
        }

        /// <summary>
        /// GetRecordENERGIES fills one of these per 52-byte item. Each decimal is the raw Int64
        /// counter divided by 10.
        /// </summary>
        public class PLA404recordSQL_ENERGY
        {
            public DateTime RECORD_DATETIME { get; set; }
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
        /// GetRecordEVENT fills one of these per kept buffer, with times built from seconds plus a
        /// 32-bit fraction.
        /// </summary>
        public class PLA404recordSQL_EVENT
        {
            public DateTime RECORD_DATETIME { get; set; }
            public DateTime RECORD_DATETIMESTOP { get; set; }
            public byte RECORD_TYPE { get; set; }
            public byte PHASE { get; set; }
            public UInt16 SCOPE_START { get; set; }
            public UInt16 SCOPE_STOP { get; set; }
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
        /// This class is shared by both transient methods. Rows from the older layout differ only
        /// in CRATIO staying 0.
        /// </summary>
        public class PLA404recordSQL_TRANS
        {
            public DateTime RECORD_DATETIME { get; set; }
            public UInt32 SCOPE_START { get; set; }
            public byte PHASE { get; set; }
            public byte RECORD_TYPE { get; set; }
            public float RATIO { get; set; }
            /// <summary>
            /// Stays 0 for transients read in the layout without this field.
            /// </summary>
            public float CRATIO { get; set; } = 0;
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
        /// Unlike the other record classes, this one has no Profile field.
        /// </summary>
        public class PLA404recordSQL_PROFILE
        {
            public string NAME { get; set; }
            public DateTime RECORD_DATETIME { get; set; }
            public DateTime RECORD_DATETIMESTOP { get; set; }
        }

        /// <summary>
        /// GetRecordRippleControl fills one of these per buffer that passes the date check and is
        /// long enough.
        /// </summary>
        public class PLA404recordSQL_RIPPLECONTROL
        {
            public byte Header { get; set; }
            public byte Phase { get; set; }
            public byte WrongBit { get; set; }
            public byte Reserve { get; set; }
            public DateTime RecordDateTime { get; set; }
            /// <summary>
            /// Fixed sizes match the copy lengths in GetRecordRippleControl; changing either side
            /// breaks the other.
            /// </summary>
            public byte[] Message { get; set; } = new byte[8];
            public byte[] Data { get; set; } = new byte[26400];

            /// <summary>
            /// Here Profile is an auto-property that starts at -1, with the same default as the
            /// backing-field form used by the other classes.
            /// </summary>
            public int Profile { get; set; } = -1;
        }
    }
}
