/*
 * Turns parsed device records into rows of Firebird tables and keeps the generators that record
 * how far storing has got, with table, generator and query helpers around them. Every typed
 * BatchInsert overload maps its records lazily to object arrays in the column order of one layout
 * constant and hands them to Insert. Insert opens one connection and writes the rows of one or two
 * tables through InsertRows in a single transaction. Only after the commit does it move the
 * generators with SetGenerator. A store error either goes back to the caller or is recorded in the
 * DeviceOnlineInfo the caller passes, and every public method opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using FirebirdSql.Data.FirebirdClient;

namespace PMS
{
    /// <summary>
    /// Firebird access of the server. Table and generator names are built by the callers from the
    /// device type, a suffix and the device GUID, and every name goes through ShortenTableName, so
    /// PLA404 names are stored as PLA04 and stay within Firebird's 31 characters (the viewer reads
    /// them the same way).
    /// Generators: Set/Create/DropGenerator take the name without "G_", GetGeneratorValue and the
    /// inserts take the "G_" name. The generator of a device folder holds the id of the last file
    /// stored from it, the "_0L_" one the length of the last values file, "_P_" the id of the last
    /// profile.
    /// The inserts give each row the id the caller passes with the generator (the file id), and
    /// store flag, event and transient times as seconds since 2000-01-01 (DECIMAL(18,4)).
    /// </summary>
    public static partial class SinksSQL
    {
        /// <summary>
        /// Origin of every seconds-based time column: ToSeconds subtracts it before dividing by
        /// ticks per second, and FromSeconds adds the ticks back to it. The last-record selects
        /// also return it when nothing is found, so an empty table reads as this very instant.
        /// </summary>
        private static readonly DateTime Time2000 = new DateTime(2000, 1, 1);

        #region Values (save_values)

        /// <summary>
        /// Unversioned PLA44 values go into the seven-column data layout and move only the file-id
        /// generator, with no length generator. Every row of one call carries generatorValue in its
        /// ID column, so ID is shared by the whole file and is not unique per row.
        /// </summary>
        public static void BatchInsert(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_DATA_DEF,
                records.Select(r => new object[] { generatorValue, r.RecordDatetime, r.RecordType, r.L1, r.L2, r.L3, r.L4 }),
                generatorName, generatorValue, viaWpd, doi);
        }

        /// <summary>
        /// Adds Flag and the whole-second Interval after the record time. After the rows commit it
        /// also moves the length generator to length, besides the file-id generator.
        /// </summary>
        public static void BatchInsertV1_0_30(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES> records,
            string generatorName, int generatorValue, string lengthGeneratorName, int length, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_DATAV1_0_30_DEF,
                records.Select(r => new object[] { generatorValue, r.RecordDatetime, r.Flag, r.Interval, r.RecordType, r.L1, r.L2, r.L3, r.L4 }),
                generatorName, generatorValue, viaWpd, doi, lengthGeneratorName, length);
        }

        /// <summary>
        /// Differs from the 1.0.30 layout by taking IntervalMs instead of Interval and by a Profile
        /// value placed before RecordType. The array must follow SQLTABLECOLUMN_DATAV1_0_50_DEF
        /// position by position, because InsertRows binds values by index, not by name.
        /// </summary>
        public static void BatchInsertV1_0_50(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES> records,
            string generatorName, int generatorValue, string lengthGeneratorName, int length, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_DATAV1_0_50_DEF,
                records.Select(r => new object[] { generatorValue, r.RecordDatetime, r.Flag, r.IntervalMs, r.Profile, r.RecordType, r.L1, r.L2, r.L3, r.L4 }),
                generatorName, generatorValue, viaWpd, doi, lengthGeneratorName, length);
        }

        /// <summary>
        /// Files without a version header: no flag, interval or profile.
        /// </summary>
        public static void BatchInsert(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_SAVEVALUES> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Same values, layout and generator handling as the unversioned PLA44 overload; the
            // PLA34 records go into the PLA44 data layout.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_DATA_DEF,
                records.Select(r => new object[] { generatorValue, r.RecordDatetime, r.RecordType, r.L1, r.L2, r.L3, r.L4 }),
                generatorName, generatorValue, viaWpd, doi);
        }

        /// <summary>
        /// Records of the 1.0.10 parser carry the whole-second interval.
        /// </summary>
        public static void BatchInsertV1_0_10(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_SAVEVALUES> records,
            string generatorName, int generatorValue, string lengthGeneratorName, int length, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Fills the PLA34 1.0.20 layout; BatchInsertV1_0_20 below differs only by putting
            // IntervalMs, not Interval, into the same position.
            Insert(connectionString, tableName, PLA34class.SQLTABLECOLUMN_DATAV1_0_20_DEF,
                records.Select(r => new object[] { generatorValue, r.RecordDatetime, r.Flag, r.Interval, r.Profile, r.RecordType, r.L1, r.L2, r.L3, r.L4 }),
                generatorName, generatorValue, viaWpd, doi, lengthGeneratorName, length);
        }

        public static void BatchInsertV1_0_20(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_SAVEVALUES> records,
            string generatorName, int generatorValue, string lengthGeneratorName, int length, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA34class.SQLTABLECOLUMN_DATAV1_0_20_DEF,
                records.Select(r => new object[] { generatorValue, r.RecordDatetime, r.Flag, r.IntervalMs, r.Profile, r.RecordType, r.L1, r.L2, r.L3, r.L4 }),
                generatorName, generatorValue, viaWpd, doi, lengthGeneratorName, length);
        }

        /// <summary>
        /// Even the base PLA404 overload writes Flag and Interval and moves the length generator,
        /// unlike the unversioned PLA44 and PLA34 ones.
        /// </summary>
        public static void BatchInsert(string connectionString, string tableName, List<PLA404recordSQL.PLA404recordSQL_SAVEVALUES> records,
            string generatorName, int generatorValue, string lengthGeneratorName, int length, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_DATA_DEF,
                records.Select(r => new object[] { generatorValue, r.RecordDatetime, r.Flag, r.Interval, r.RecordType, r.L1, r.L2, r.L3, r.L4 }),
                generatorName, generatorValue, viaWpd, doi, lengthGeneratorName, length);
        }

        public static void BatchInsertV1_0_10(string connectionString, string tableName, List<PLA404recordSQL.PLA404recordSQL_SAVEVALUES> records,
            string generatorName, int generatorValue, string lengthGeneratorName, int length, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // PLA404 counterpart of the PLA44 1.0.50 rows: IntervalMs and Profile come before
            // RecordType, and both generators are set after the commit.
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_DATAV1_0_10_DEF,
                records.Select(r => new object[] { generatorValue, r.RecordDatetime, r.Flag, r.IntervalMs, r.Profile, r.RecordType, r.L1, r.L2, r.L3, r.L4 }),
                generatorName, generatorValue, viaWpd, doi, lengthGeneratorName, length);
        }

        #endregion

        #region Flags, events, transients, energies, profiles

        /// <summary>
        /// Start and stop go through ToSeconds before type and profile. ToSeconds does not clamp,
        /// so a time before 2000-01-01 is stored as a negative number of seconds.
        /// </summary>
        public static void BatchInsert(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_FLAG> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_FLAGV1_0_50_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), ToSeconds(r.RECORD_DATETIMESTOP), r.RECORD_TYPE, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_FLAG> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA34class.SQLTABLECOLUMN_FLAGV1_0_20_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), ToSeconds(r.RECORD_DATETIMESTOP), r.RECORD_TYPE, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA404recordSQL.PLA404recordSQL_FLAG> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // The five values are the same as for the PLA44 and PLA34 flags; only the layout
            // constant is the PLA404 one.
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_FLAGV1_0_10_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), ToSeconds(r.RECORD_DATETIMESTOP), r.RECORD_TYPE, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_EVENT> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // OFFSET, NUMBYTES and ID_FILEDATA pass through ToInt, so unsigned values above
            // int.MaxValue keep their bits in INTEGER columns. SCOPE_START and SCOPE_STOP go in
            // unchanged, and the fifteen values must follow the event layout in order.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_EVENTV1_0_50_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), ToSeconds(r.RECORD_DATETIMESTOP), r.RECORD_TYPE, r.PHASE,
                    r.SCOPE_START, r.SCOPE_STOP, r.VALUE_MAX, r.VALUE_MIN, ToInt(r.OFFSET), ToInt(r.NUMBYTES), ToInt(r.ID_FILEDATA), r.RECORD_MASK, r.CHECK_NUM, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_EVENT> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA34class.SQLTABLECOLUMN_EVENTV1_0_20_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), ToSeconds(r.RECORD_DATETIMESTOP), r.RECORD_TYPE, r.PHASE,
                    r.SCOPE_START, r.SCOPE_STOP, r.VALUE_MAX, r.VALUE_MIN, ToInt(r.OFFSET), ToInt(r.NUMBYTES), ToInt(r.ID_FILEDATA), r.RECORD_MASK, r.CHECK_NUM, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA404recordSQL.PLA404recordSQL_EVENT> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Same fifteen values as the PLA44 and PLA34 event overloads, written with the PLA404
            // event layout.
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_EVENTV1_0_10_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), ToSeconds(r.RECORD_DATETIMESTOP), r.RECORD_TYPE, r.PHASE,
                    r.SCOPE_START, r.SCOPE_STOP, r.VALUE_MAX, r.VALUE_MIN, ToInt(r.OFFSET), ToInt(r.NUMBYTES), ToInt(r.ID_FILEDATA), r.RECORD_MASK, r.CHECK_NUM, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        /// <summary>
        /// Transient heads before 1.0.60: no CRATIO.
        /// </summary>
        public static void BatchInsert(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_TRANS> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Transients have no stop time. Unlike events, SCOPE_START also goes through ToInt,
            // and it sits after RECORD_MASK, so these arrays are ordered differently from event
            // rows.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_TRANSV1_0_50_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), r.RECORD_TYPE, r.PHASE, r.RATIO,
                    ToInt(r.OFFSET), ToInt(r.NUMBYTES), r.RECORD_MASK, ToInt(r.SCOPE_START), ToInt(r.ID_FILEDATA), r.CHECK_NUM, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsertV1_0_60(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_TRANS> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // The only difference from the overload above is CRATIO, appended as a thirteenth
            // value to match the 1.0.60 layout.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_TRANSV1_0_60_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), r.RECORD_TYPE, r.PHASE, r.RATIO,
                    ToInt(r.OFFSET), ToInt(r.NUMBYTES), r.RECORD_MASK, ToInt(r.SCOPE_START), ToInt(r.ID_FILEDATA), r.CHECK_NUM, r.Profile, r.CRATIO }),
                generatorName, generatorValue, viaWpd, doi);
        }

        /// <summary>
        /// Transient heads before 1.0.40: no CRATIO (the PLA34 table has the PLA44 columns).
        /// </summary>
        public static void BatchInsert(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_TRANS> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_TRANSV1_0_50_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), r.RECORD_TYPE, r.PHASE, r.RATIO,
                    ToInt(r.OFFSET), ToInt(r.NUMBYTES), r.RECORD_MASK, ToInt(r.SCOPE_START), ToInt(r.ID_FILEDATA), r.CHECK_NUM, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsertV1_0_40(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_TRANS> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // PLA34 transients get CRATIO from 1.0.40 on, in PLA34's own layout, with the same
            // value order as the PLA44 1.0.60 overload.
            Insert(connectionString, tableName, PLA34class.SQLTABLECOLUMN_TRANSV1_0_40_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), r.RECORD_TYPE, r.PHASE, r.RATIO,
                    ToInt(r.OFFSET), ToInt(r.NUMBYTES), r.RECORD_MASK, ToInt(r.SCOPE_START), ToInt(r.ID_FILEDATA), r.CHECK_NUM, r.Profile, r.CRATIO }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA404recordSQL.PLA404recordSQL_TRANS> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Base PLA404 transient rows have twelve values without CRATIO; the 1.0.20 overload
            // below appends it.
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_TRANSV1_0_10_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), r.RECORD_TYPE, r.PHASE, r.RATIO,
                    ToInt(r.OFFSET), ToInt(r.NUMBYTES), r.RECORD_MASK, ToInt(r.SCOPE_START), ToInt(r.ID_FILEDATA), r.CHECK_NUM, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsertV1_0_20(string connectionString, string tableName, List<PLA404recordSQL.PLA404recordSQL_TRANS> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_TRANSV1_0_20_DEF,
                records.Select(r => new object[] { generatorValue, ToSeconds(r.RECORD_DATETIME), r.RECORD_TYPE, r.PHASE, r.RATIO,
                    ToInt(r.OFFSET), ToInt(r.NUMBYTES), r.RECORD_MASK, ToInt(r.SCOPE_START), ToInt(r.ID_FILEDATA), r.CHECK_NUM, r.Profile, r.CRATIO }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_ENERGY> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Unlike flags, events and transients, RECORD_DATETIME is passed as the DateTime
            // itself, without ToSeconds.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_ENERGYV1_0_50_DEF,
                records.Select(r => new object[] { generatorValue, r.RECORD_DATETIME, r.ACTIVE_CONSUMPTION, r.IND_CONSUMPTION, r.CAP_CONSUMPTION,
                    r.ACTIVE_DISTRIBUTION, r.IND_DISTRIBUTION, r.CAP_DISTRIBUTION, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_ENERGY> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA34class.SQLTABLECOLUMN_ENERGYV1_0_20_DEF,
                records.Select(r => new object[] { generatorValue, r.RECORD_DATETIME, r.ACTIVE_CONSUMPTION, r.IND_CONSUMPTION, r.CAP_CONSUMPTION,
                    r.ACTIVE_DISTRIBUTION, r.IND_DISTRIBUTION, r.CAP_DISTRIBUTION, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA404recordSQL.PLA404recordSQL_ENERGY> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_ENERGYV1_0_10_DEF,
                records.Select(r => new object[] { generatorValue, r.RECORD_DATETIME, r.ACTIVE_CONSUMPTION, r.IND_CONSUMPTION, r.CAP_CONSUMPTION,
                    r.ACTIVE_DISTRIBUTION, r.IND_DISTRIBUTION, r.CAP_DISTRIBUTION, r.Profile }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA44recordSQL.PLA44recordSQL_PROFILE> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Start and stop go in as DateTime values. All profiles inserted by one call share the
            // ID generatorValue, so PlaUpdateProfileEnd on that ID changes the stop time of every
            // one of them.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_PROFILE_DEF,
                records.Select(r => new object[] { generatorValue, r.NAME, r.RECORD_DATETIME, r.RECORD_DATETIMESTOP }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA34recordSQL.PLA34recordSQL_PROFILE> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA34class.SQLTABLECOLUMN_PROFILE_DEF,
                records.Select(r => new object[] { generatorValue, r.NAME, r.RECORD_DATETIME, r.RECORD_DATETIMESTOP }),
                generatorName, generatorValue, viaWpd, doi);
        }

        public static void BatchInsert(string connectionString, string tableName, List<PLA404recordSQL.PLA404recordSQL_PROFILE> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_PROFILE_DEF,
                records.Select(r => new object[] { generatorValue, r.NAME, r.RECORD_DATETIME, r.RECORD_DATETIMESTOP }),
                generatorName, generatorValue, viaWpd, doi);
        }

        #endregion

        #region Ripple control

        // Each record is a row of the ripple table and its samples a row of the data table. DATA_ID
        // links them; it is taken from the record's time and phase, so a record keeps its id in
        // every database the viewer reads (a copied record finds the same data row).

        public static void BatchInsert(string connectionString, string tableName, string dataTableName, List<PLA44recordSQL.PLA44recordSQL_RIPPLECONTROL> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // The record row stores Message as hex text; the data row computes DataId again from
            // the same time and phase, so the pair matches without a lookup. Passing null and 0
            // skips the length generator, and Insert writes the data rows before the record rows
            // in the same transaction.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_RIPPLECONTROL_DEF,
                records.Select(r => new object[] { generatorValue, r.Header, r.Phase, r.WrongBit, r.Reserve, r.RecordDateTime, ToHex(r.Message), DataId(r.RecordDateTime, r.Phase), r.Profile }),
                generatorName, generatorValue, viaWpd, doi, null, 0,
                dataTableName, PLA44class.SQLTABLECOLUMN_RIPPLECONTROL_DATA_DEF,
                records.Select(r => new object[] { DataId(r.RecordDateTime, r.Phase), r.Data, r.Profile }));
        }

        public static void BatchInsert(string connectionString, string tableName, string dataTableName, List<PLA34recordSQL.PLA34recordSQL_RIPPLECONTROL> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // PLA34 ripple records use both PLA44 layouts, the record one and the data one.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_RIPPLECONTROL_DEF,
                records.Select(r => new object[] { generatorValue, r.Header, r.Phase, r.WrongBit, r.Reserve, r.RecordDateTime, ToHex(r.Message), DataId(r.RecordDateTime, r.Phase), r.Profile }),
                generatorName, generatorValue, viaWpd, doi, null, 0,
                dataTableName, PLA44class.SQLTABLECOLUMN_RIPPLECONTROL_DATA_DEF,
                records.Select(r => new object[] { DataId(r.RecordDateTime, r.Phase), r.Data, r.Profile }));
        }

        public static void BatchInsert(string connectionString, string tableName, string dataTableName, List<PLA404recordSQL.PLA404recordSQL_RIPPLECONTROL> records,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // PLA404 ripple records have their own record and data layouts but the same values and
            // order as the other two overloads.
            Insert(connectionString, tableName, PLA404class.SQLTABLECOLUMN_RIPPLECONTROL_DEF,
                records.Select(r => new object[] { generatorValue, r.Header, r.Phase, r.WrongBit, r.Reserve, r.RecordDateTime, ToHex(r.Message), DataId(r.RecordDateTime, r.Phase), r.Profile }),
                generatorName, generatorValue, viaWpd, doi, null, 0,
                dataTableName, PLA404class.SQLTABLECOLUMN_RIPPLECONTROL_DATA_DEF,
                records.Select(r => new object[] { DataId(r.RecordDateTime, r.Phase), r.Data, r.Profile }));
        }

        /// <summary>
        /// Example: a record at tick count T on phase 2 gets T + 2. Records with the same time and
        /// phase get the same id.
        /// </summary>
        private static long DataId(DateTime recordDateTime, byte phase)
        {
            return recordDateTime.Ticks + phase;
        }

        private static string ToHex(byte[] message)
        {
            // BitConverter gives pairs of upper-case hex digits joined by dashes; bytes 0x0A and
            // 0xFF become "0A-FF" and then "0AFF", two characters per byte. An empty array gives
            // an empty string.
            return BitConverter.ToString(message).Replace("-", "");
        }

        #endregion

        #region Event and transient data (blobs)

        /// <summary>
        /// Stores the raw file of event or transient records (the _ED_ and _TD_ tables of every
        /// device have the same columns) and sets the generator.
        /// </summary>
        public static void BlobInsert(string connectionString, string tableName, int idFileData, int checkNum, byte[] data,
            string generatorName, int generatorValue, int profileId, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Writes a single row, whose ID gets generatorValue while ID_FILEDATA is a separate
            // value. The PLA44 layout is used for every device type, and no length generator is
            // moved.
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_EVENT_DATA_DEF,
                new[] { new object[] { generatorValue, idFileData, checkNum, data, profileId } },
                generatorName, generatorValue, viaWpd, doi);
        }

        /// <summary>
        /// Replaces the stored raw file of the same file id and profile (the file grew on the
        /// device since it was stored).
        /// </summary>
        public static void BlobUpdate(string connectionString, string tableName, int idFileData, int checkNum, byte[] data,
            int profileId, bool viaWpd, DeviceOnlineInfo doi = null)
        {
            // Every row with the file id and profile is rewritten, and no generator is moved here,
            // unlike BlobInsert. When no row matches, nothing changes and no error is raised.
            try
            {
                using (var conn = new FbConnection(connectionString))
                using (var cmd = new FbCommand("update " + tableName.ShortenTableName() +
                    " set CHECK_NUM = @checkNum, B_REC = @data where ID_FILEDATA = @idFileData and PROFILE = @profile", conn))
                {
                    conn.Open();
                    cmd.Parameters.Add("@checkNum", checkNum);
                    cmd.Parameters.Add("@data", data);
                    cmd.Parameters.Add("@idFileData", idFileData);
                    cmd.Parameters.Add("@profile", profileId);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Same error route as Insert: without a DeviceOnlineInfo the exception is rethrown
                // with its stack trace. Otherwise it is handed to AddNewException and the call
                // returns normally.
                if (doi == null)
                    throw;
                doi.AddNewException(ex, viaWpd);
            }
        }

        #endregion

        /// <summary>
        /// Inserts the rows (values in the order of the column list, which is one of the tables'
        /// _DEF constants; the names are quoted, see CreateTableDevice) in one transaction with one
        /// prepared statement per table, then sets the generators, so they move only when the rows
        /// are stored. With a DeviceOnlineInfo an error is recorded for the device (on the route the
        /// caller names) and the caller goes on with its next file; without one it is thrown.
        /// </summary>
        private static void Insert(string connectionString, string tableName, string columns, IEnumerable<object[]> rows,
            string generatorName, int generatorValue, bool viaWpd, DeviceOnlineInfo doi,
            string lengthGeneratorName = null, int length = 0,
            string dataTableName = null, string dataColumns = null, IEnumerable<object[]> dataRows = null)
        {
            try
            {
                // One connection serves both the transaction and the generator updates after it.
                using (var conn = new FbConnection(connectionString))
                {
                    conn.Open();
                    using (var transaction = conn.BeginTransaction())
                    {
                        // The data table goes first, so the linked data rows exist by the time the
                        // record rows are written. An exception anywhere before Commit skips it,
                        // so none of the rows of either table is committed.
                        if (dataTableName != null)
                            InsertRows(conn, transaction, dataTableName, dataColumns, dataRows);
                        // rows is a lazy Select over the caller's list, so records are mapped to
                        // arrays only here. Any exception thrown while mapping therefore happens
                        // inside the transaction as well.
                        InsertRows(conn, transaction, tableName, columns, rows);
                        transaction.Commit();
                    }
                    // Generators are set after the transaction has ended and outside it. With an
                    // empty record list nothing is inserted, yet the generators still move to the
                    // given values. If this step throws, the rows stay committed and the error
                    // takes the same route as an insert error.
                    SetGenerator(conn, generatorName, generatorValue);
                    // Overloads without a length generator pass null, so only the one generator is
                    // set.
                    if (lengthGeneratorName != null)
                        SetGenerator(conn, lengthGeneratorName, length);
                }
            }
            catch (Exception ex)
            {
                // Without a DeviceOnlineInfo the caller sees the exception. With one, the error is
                // kept by the device and Insert returns normally, so the return alone does not
                // tell whether the rows were stored.
                if (doi == null)
                    throw;
                doi.AddNewException(ex, viaWpd);
            }
        }

        private static void InsertRows(FbConnection conn, FbTransaction transaction, string tableName, string columns, IEnumerable<object[]> rows)
        {
            // Example: the list "(ID,RECORD_DATETIME,L1)" gives the statement insert into T
            // ("ID","RECORD_DATETIME","L1") values (@p0,@p1,@p2). Only the ends of the list are
            // trimmed, so each piece goes between the quotes exactly as split.
            var names = columns.Trim(' ', '(', ')').Split(',');
            var sql = "insert into " + tableName.ShortenTableName() + " (\"" + string.Join("\",\"", names) + "\") values (" +
                      string.Join(",", names.Select((name, i) => "@p" + i)) + ")";
            using (var cmd = new FbCommand(sql, conn, transaction))
            {
                // Parameters start without a value, so the statement is prepared once and then
                // only the values change from row to row.
                for (var i = 0; i < names.Length; i++)
                    cmd.Parameters.Add(new FbParameter("@p" + i, null));
                cmd.Prepare();
                foreach (var row in rows)
                {
                    // Values are bound by position, so row[i] fills the i-th name. A row with
                    // fewer values than names throws IndexOutOfRangeException, while extra values
                    // are ignored.
                    for (var i = 0; i < names.Length; i++)
                        cmd.Parameters[i].Value = row[i];
                    // One execution per row, all inside the caller's transaction. A failing row
                    // ends the loop with the earlier rows still uncommitted.
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Seconds since 2000-01-01, as the DECIMAL(18,4) time columns hold them.
        /// </summary>
        private static decimal ToSeconds(DateTime dateTime)
        {
            // Example: 2000-01-01 00:01:30.5 is 905,000,000 ticks, and dividing by 10,000,000
            // gives 90.5. Rounding to four places keeps tenths of milliseconds, and times before
            // 2000 give negative seconds. Math.Round on decimal sends a midpoint to the even digit
            // by default.
            return Math.Round((decimal)(dateTime - Time2000).Ticks / TimeSpan.TicksPerSecond, 4);
        }

        private static DateTime FromSeconds(decimal seconds)
        {
            // Inverse of ToSeconds: 90.5 times 10,000,000 gives 905,000,000 ticks after the
            // origin. The cast to long drops any fraction of a tick, which a four-place value
            // never has.
            return Time2000.AddTicks((long)(seconds * TimeSpan.TicksPerSecond));
        }

        /// <summary>
        /// The unsigned fields go into INTEGER columns bit for bit; they are read back with
        /// (uint)(int).
        /// </summary>
        private static int ToInt(uint value)
        {
            // Example: 4294967295 becomes -1 and 2147483648 becomes int.MinValue, while values up
            // to int.MaxValue keep their number.
            return unchecked((int)value);
        }

        #region Generators and tables

        /// <summary>
        /// gen_id with a step of 0 reads the current value without moving it. Convert.ToInt32
        /// throws OverflowException once the generator has grown past the int range.
        /// </summary>
        public static int GetGeneratorValue(string connectionString, string generatorName)
        {
            using (var conn = new FbConnection(connectionString))
            using (var cmd = new FbCommand("select gen_id(" + generatorName.ShortenTableName() + ", 0) from rdb$database", conn))
            {
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public static void SetGeneratorValue(string connectionString, string generatorName, int value)
        {
            using (var conn = new FbConnection(connectionString))
            {
                conn.Open();
                // Adds the prefix and runs SetGenerator on a freshly opened connection, with no
                // transaction.
                SetGenerator(conn, "G_" + generatorName, value);
            }
        }

        /// <summary>
        /// Moves the generator to the value by adding the difference, so the value goes in as a
        /// parameter.
        /// </summary>
        private static void SetGenerator(FbConnection conn, string generatorName, int value)
        {
            var name = generatorName.ShortenTableName();
            // Example: if the generator holds 40 and value is 57, the step is 57 - 40 = 17 and
            // gen_id leaves 57. A smaller value gives a negative step and moves the generator
            // back.
            using (var cmd = new FbCommand("select gen_id(" + name + ", cast(@value as bigint) - gen_id(" + name + ", 0)) from rdb$database", conn))
            {
                cmd.Parameters.Add("@value", value);
                // The scalar is the generator's new value; nothing here needs it, so it is
                // discarded.
                cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Creates the generator G_ + name with its initial value.
        /// </summary>
        public static void CreateGenerator(string connectionString, string generatorName, int initValue)
        {
            using (var conn = new FbConnection(connectionString))
            {
                conn.Open();
                // A sequence of the same name already present makes this throw, and nothing here
                // catches it, so the initial value is then not set.
                using (var cmd = new FbCommand("create sequence " + ("G_" + generatorName).ShortenTableName(), conn))
                    cmd.ExecuteNonQuery();
                // SetGenerator works from whatever value the new sequence holds, so the start
                // value Firebird gives it does not matter.
                SetGenerator(conn, "G_" + generatorName, initValue);
            }
        }

        public static void DropGenerator(string connectionString, string generatorName)
        {
            // Like the other schema helpers, this catches nothing; every error reaches the caller.
            Execute(connectionString, "drop sequence " + ("G_" + generatorName).ShortenTableName());
        }

        /// <summary>
        /// Creates a table; the columns are one of the SQLTABLECOLUMN layouts. Their names are
        /// quoted, as in the inserts: OFFSET is a reserved word in Firebird 3 (the names are upper
        /// case, so quoted they stay the same names).
        /// </summary>
        public static void CreateTableDevice(string connectionString, string tableName, string tableColumns)
        {
            // Example: "(ID INTEGER, RECORD_DATETIME DECIMAL(18,4))" becomes "("ID" INTEGER,
            // "RECORD_DATETIME" DECIMAL(18,4))". Only upper-case identifiers right after "(" or
            // "," and before a blank are matched, so type names and the digits stay as they are. A
            // lower-case name, or one with no type after it, stays unquoted.
            var columns = Regex.Replace(tableColumns.Trim(), @"(?<=[(,]\s*)([A-Z_][A-Z0-9_]*)(?=\s)", "\"$1\"");
            Execute(connectionString, "create table " + tableName.ShortenTableName() + " " + columns);
        }

        public static void DropTableDevice(string connectionString, string tableName)
        {
            Execute(connectionString, "drop table " + tableName.ShortenTableName());
        }

        /// <summary>
        /// The table of stored configurations: the server's device configuration is kept in each
        /// database as the file pms_ds_config.xml (read by the viewer by TEXT, the newest row).
        /// A database that has the table keeps it: the live database gets it when it is made, and
        /// a split writes the configuration into it again when it archives it.
        /// </summary>
        public static void CreateTableConfig(string connectionString)
        {
            using (var conn = Open(connectionString))
            {
                // The table and the sequence are checked and created separately, so a database
                // holding only one of them gets the other.
                if (!RelationExists(conn, "CONFIG"))
                    ExecuteOn(conn, "create table CONFIG (ID INTEGER, TEXT VARCHAR(100), B_REC BLOB SUB_TYPE binary SEGMENT SIZE 4096)");
                if (!GeneratorExists(conn, "G_CONFIG"))
                    ExecuteOn(conn, "create sequence G_CONFIG");
            }
        }

        public static void Insert2TableConfig(string connectionString, string text, byte[] data)
        {
            using (var conn = new FbConnection(connectionString))
            using (var cmd = new FbCommand("insert into CONFIG (ID, TEXT, B_REC) values (gen_id(G_CONFIG, 1), @text, @data)", conn))
            {
                conn.Open();
                cmd.Parameters.Add("@text", text);
                cmd.Parameters.Add("@data", data);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs one statement on its own connection with no explicit transaction and no catch, so
        /// every Firebird error reaches the caller.
        /// </summary>
        private static void Execute(string connectionString, string sql)
        {
            using (var conn = new FbConnection(connectionString))
            using (var cmd = new FbCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Names of the user tables (one column).
        /// </summary>
        public static DataTable GetTableNames(string connectionString)
        {
            // RDB$RELATION_NAME is blank-padded, hence the trim. A null RDB$SYSTEM_FLAG counts as
            // a user relation, and rows with view BLR are views and are left out.
            return Select(connectionString, "select trim(RDB$RELATION_NAME) from RDB$RELATIONS where coalesce(RDB$SYSTEM_FLAG, 0) = 0 and RDB$VIEW_BLR is null");
        }

        /// <summary>
        /// Names of the user generators (one column).
        /// </summary>
        public static DataTable GetGeneratorNames(string connectionString)
        {
            // Applies the same trimming and system-flag rule as GetTableNames.
            return Select(connectionString, "select trim(RDB$GENERATOR_NAME) from RDB$GENERATORS where coalesce(RDB$SYSTEM_FLAG, 0) = 0");
        }

        #endregion

        #region Selects

        /// <summary>
        /// Time of the newest record; 2000-01-01 when the table is empty or missing.
        /// </summary>
        public static DateTime SelectDateTimeLastRecord(string connectionString, string tableName)
        {
            return SelectDateTime(connectionString, "max", tableName, false, Time2000);
        }

        /// <summary>
        /// As SelectDateTimeLastRecord, for tables with the time in seconds since 2000-01-01.
        /// </summary>
        public static DateTime SelectDateTimeLastRecordDecimal(string connectionString, string tableName)
        {
            return SelectDateTime(connectionString, "max", tableName, true, Time2000);
        }

        /// <summary>
        /// Time of the oldest record; DateTime.MaxValue when the table is empty or missing.
        /// </summary>
        public static DateTime SelectDateTimeFirstRecord(string connectionString, string tableName)
        {
            return SelectDateTime(connectionString, "min", tableName, false, DateTime.MaxValue);
        }

        public static DateTime SelectDateTimeFirstRecordDecimal(string connectionString, string tableName)
        {
            // Decimal counterpart of SelectDateTimeFirstRecord: returns the oldest time converted
            // from seconds, or DateTime.MaxValue.
            return SelectDateTime(connectionString, "min", tableName, true, DateTime.MaxValue);
        }

        /// <summary>
        /// aggregate is written into the statement as text, and only "max" or "min" are passed to
        /// it. Every table read this way must have a RECORD_DATETIME column.
        /// </summary>
        private static DateTime SelectDateTime(string connectionString, string aggregate, string tableName, bool isDecimal, DateTime noRecord)
        {
            try
            {
                using (var conn = new FbConnection(connectionString))
                using (var cmd = new FbCommand("select " + aggregate + "(RECORD_DATETIME) from " + tableName.ShortenTableName(), conn))
                {
                    conn.Open();
                    var value = cmd.ExecuteScalar();
                    // max and min over an empty table still return one row whose value is null,
                    // which becomes noRecord.
                    if (value == null || value == DBNull.Value)
                        return noRecord;
                    // Example: a decimal maximum of 90.5 comes back as 2000-01-01 00:01:30.5. The
                    // cast must fit the column type, since an InvalidCastException is not an
                    // FbException and passes the catch below.
                    return isDecimal ? FromSeconds((decimal)value) : (DateTime)value;
                }
            }
            catch (FbException)
            {
                // Any Firebird error, such as a table that does not exist, reads as no record.
                return noRecord;
            }
        }

        /// <summary>
        /// The day of every record of the table (for the database analysis); empty when the table
        /// is missing or has no record time.
        /// </summary>
        public static List<DateTime> SelectDateTimesFromTable(string connectionString, string tableName)
        {
            var days = new List<DateTime>();
            try
            {
                // Returns one day per row, with duplicates kept and in no set order, and the time
                // of day dropped. Nulls and values of other types are skipped.
                foreach (DataRow row in Select(connectionString, "select RECORD_DATETIME from " + tableName.ShortenTableName()).Rows)
                {
                    if (row[0] is DateTime)
                        days.Add(((DateTime)row[0]).Date);
                    else if (row[0] is decimal)
                        days.Add(FromSeconds((decimal)row[0]).Date);
                }
            }
            catch (FbException)
            {
                // Select fills the whole table before the loop starts, so a Firebird error comes
                // before any day has been added.
                days.Clear();
            }
            return days;
        }

        /// <summary>
        /// Number of rows; 0 when the table is missing.
        /// </summary>
        public static int SelectRowsCountOfTable(string connectionString, string tableName)
        {
            try
            {
                using (var conn = new FbConnection(connectionString))
                using (var cmd = new FbCommand("select count(*) from " + tableName.ShortenTableName(), conn))
                {
                    conn.Open();
                    // count(*) is converted to int; a missing table and an empty one both give 0.
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (FbException)
            {
                return 0;
            }
        }

        /// <summary>
        /// select columns from table where condition (the caller's SQL).
        /// </summary>
        public static DataTable SelectFrom(string connectionString, string columns, string tableName, string condition)
        {
            // Uses no parameters: columns and condition go into the statement as text. The caller
            // must therefore write them as valid Firebird SQL, with any values as literals.
            return Select(connectionString, "select " + columns + " from " + tableName.ShortenTableName() + " where " + condition);
        }

        /// <summary>
        /// All rows of a device's profile table.
        /// </summary>
        public static DataTable PlaGetProfiles(string connectionString, string tableName)
        {
            return Select(connectionString, "select * from " + tableName.ShortenTableName());
        }

        public static void PlaUpdateProfileEnd(string connectionString, string tableName, int id, DateTime end)
        {
            using (var conn = new FbConnection(connectionString))
            using (var cmd = new FbCommand("update " + tableName.ShortenTableName() + " set RECORD_DATETIMESTOP = @end where ID = @id", conn))
            {
                conn.Open();
                cmd.Parameters.Add("@end", end);
                cmd.Parameters.Add("@id", id);
                cmd.ExecuteNonQuery();
            }
        }

        private static DataTable Select(string connectionString, string sql)
        {
            var table = new DataTable();
            using (var conn = new FbConnection(connectionString))
            using (var adapter = new FbDataAdapter(sql, conn))
            {
                // Fill opens the closed connection itself and closes it afterwards, so no Open
                // call is needed. The columns take the names and types Firebird reports.
                adapter.Fill(table);
            }
            return table;
        }

        #endregion

        /// <summary>
        /// Runs the caller's statement; a Firebird error is handed back instead of thrown.
        /// </summary>
        public static void ExecuteNonQuery(string connectionString, string sql, out FbException fbException)
        {
            // Set before the call so it stays null on success. Only FbException is handed back;
            // other exceptions still propagate.
            fbException = null;
            try
            {
                Execute(connectionString, sql);
            }
            catch (FbException ex)
            {
                fbException = ex;
            }
        }

        /// <summary>
        /// Recomputes the selectivity of every user index; a Firebird error is handed back.
        /// </summary>
        public static void PerformSetStatistics(string connectionString, out FbException fbException)
        {
            fbException = null;
            try
            {
                // Trimmed because index names are blank-padded; a null system flag counts as a
                // user index.
                var indices = Select(connectionString, "select trim(RDB$INDEX_NAME) from RDB$INDICES where coalesce(RDB$SYSTEM_FLAG, 0) = 0");
                foreach (DataRow row in indices.Rows)
                    Execute(connectionString, "set statistics index " + row[0]);
            }
            catch (FbException ex)
            {
                fbException = ex;
            }
        }
    }
}
