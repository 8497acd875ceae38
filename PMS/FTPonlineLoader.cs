/*
 * Downloads a chosen set of binary measurement files from a PLA44, PLA34 or PLA404 device and
 * decodes them into that device's online DataSet. It reaches the device through a Windows Portable
 * Device found by serial number, or over FTP if no such device is found. RunLoader picks the
 * device-specific table object, remote directory and file list, then connects. For each requested
 * file it reads an embedded XML template: each element names a field, in order, and the element's
 * text gives that field's byte length. A cursor walks the downloaded buffer in step with the
 * template, converting big-endian values into rows keyed by element name. Failures are logged and
 * skipped, so a DataSet is always returned.
 */
using System;
using System.IO;
using System.Data;

using System.Collections.Generic;
using System.Threading;
using System.Xml;
using System.Globalization;
using System.Diagnostics;

using System.Linq;

using WpdUsingMtpLibrary;

namespace PMS
{
    /// <summary>
    /// Holds connection settings and the names of the wanted files. One RunLoader call does the
    /// whole connect, download, decode and disconnect cycle, so an instance needs no other setup.
    /// Dispose releases nothing, because no connection or stream outlives a RunLoader call.
    /// </summary>
    public class FTPonlineLoader : IDisposable
    {

        /// <summary>
        /// Read only by the guard in Dispose(bool).
        /// </summary>
        private bool disposed;
        /// <summary>
        /// FTP connection settings, used only to build the FtpClient in RunLoader. They are ignored
        /// when a portable device with the matching serial number is found.
        /// </summary>
        private string FTPhost;
        private string FTPuser;
        private string FTPpass;
        private int FTPport;
        /// <summary>
        /// Supplies the serial number for the portable-device lookup and is passed to the table
        /// object that owns the DataSet being filled.
        /// </summary>
        private DeviceVersion deviceVersion;

        /// <summary>
        /// Names of the remote files to load. The reference is stored as given, so RunLoader
        /// filters against the caller's own list. Names that are not in the device's file list are
        /// ignored.
        /// </summary>
        private List<string> _files;
        /// <summary>
        /// Passed straight through to the FtpClient constructor.
        /// </summary>
        private bool _withPing;

        /// <summary>
        /// Static, so a RATIO read from one file is also used for the scope rows of later files,
        /// later calls and other instances until another RATIO replaces it. It is 1 until the first
        /// RATIO is read.
        /// </summary>
        private static float RatioScope = 1f;
        /// <summary>
        /// Static like RatioScope. A TIME field sets it, and it is stamped onto MAX and MIN rows. A
        /// MAX or MIN field read before any TIME therefore takes the value left by an earlier file
        /// or call, or DateTime.MinValue if no TIME was ever read.
        /// </summary>
        private static DateTime TimeMaxMin;

        /// <summary>
        /// Used only by the StopWatch helper. It is never reset, so every logged figure is
        /// cumulative.
        /// </summary>
        private Stopwatch stopWatch = new Stopwatch();

        /// <summary>
        /// The kind of template section currently being parsed. Section element names of both
        /// device families map onto it, and it decides how each following field is decoded and
        /// which table receives it.
        /// </summary>
        private enum TYPE_FTP
        {
            /// <summary>
            /// Each file starts in NONE. Fields met before any recognised section element reach the
            /// default branch, which neither stores them nor moves the cursor past their bytes.
            /// </summary>
            NONE = 0,
            GLOBAL = 1,
            HARM = 2,
            SCOPE_U_LN = 3,
            SCOPE_U_LL = 4,
            SCOPE_I = 5,
            MAX = 6,
            MIN = 7,
            AVG = 8,
            ENERGY = 9,
            IO = 10,
        }

        /// <summary>
        /// Only stores its arguments; no connection is opened until RunLoader runs.
        /// </summary>
        public FTPonlineLoader(string FTPhost, string FTPuser, string FTPpass, int FTPport, DeviceVersion deviceVersion, List<string> files, bool withPing)
        {
            this.FTPhost = FTPhost;
            this.FTPuser = FTPuser;
            this.FTPpass = FTPpass;
            this.FTPport = FTPport;
            this.deviceVersion = deviceVersion;
            this._files = files;
            this._withPing = withPing;
        }

       
        /// <summary>
        /// Connects, downloads each wanted file, decodes it against its template and returns the
        /// filled DataSet. Connect, download and decode errors are logged and do not stop the call;
        /// a failed file just leaves its rows as they were. The protocol matters only when no
        /// portable device is found: then FTP is used if protocol is FTP, and otherwise nothing is
        /// downloaded at all.
        /// </summary>
        public DataSet RunLoader(TYPE_DEVICE deviceType, TYPE_PROTOCOL protocol)
        {
            // A PLA44 table is the fallback. For a device type outside the three cases the call
            // returns a PLA44-shaped DataSet, with an empty file list and no file loaded.
            G2OnlineTables deviceTable = new PLA44onlineTables(deviceVersion);
            // Stays empty for a device type outside the three cases, so ChangeDir is then called
            // with an empty path.
            string tempName = string.Empty; 
            // Each entry holds the remote file name at index 0 and the manifest name of its XML
            // layout template at index 1.
            List<string[]> ftpFiles = new List<string[]>(0);

            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                    deviceTable = new PLA44onlineTables(deviceVersion);                    
                    // Remote directory holding the online files. The same path is used for FTP and
                    // for the portable device.
                    tempName = @"/PLA44/online";
                    ftpFiles = PLA44class.FTPfiles();
                    break;
                case TYPE_DEVICE.PLA34:
                    deviceTable = new PLA34onlineTables(deviceVersion);                    
                    tempName = @"/PLA34/online";
                    ftpFiles = PLA34class.FTPfiles();
                    break;
                case TYPE_DEVICE.PLA404:
                    deviceTable = new PLA404onlineTables(deviceVersion);                    
                    tempName = @"/PLA404/online";
                    ftpFiles = PLA404class.FTPfiles();
                    break;
                default:
                    break;
            }

            FtpClient ftp = null; ;
            if(protocol == TYPE_PROTOCOL.FTP)
            {
                // Built only for FTP. Otherwise ftp stays null, which is why each later use of it
                // sits behind the same protocol check.
                ftp = new FtpClient(FTPhost, FTPuser, FTPpass, 30, FTPport, _withPing);
            }

            PortableDevice device = null;
            
            // A portable device whose ID is found from the device's serial number takes priority
            // over FTP. If the lookup throws or returns an empty ID, device stays null and the FTP
            // path applies.
            string wpdId;
            try
            {
                wpdId = Utilities.GetMyDeviceWpdId(deviceVersion.SerialNumber);
                if (!string.IsNullOrEmpty(wpdId))
                {
                    device = new PortableDevice(wpdId);
                }
            }
            catch(Exception e)
            {
                // Lookup errors go to the console and are not rethrown, so the loader falls back
                // to FTP.
                Console.WriteLine(e);
            }

            try
            {
                // A failed login or connect is only traced. The file loop still runs; each
                // download then fails or returns nothing, so every file is skipped.
                try
                {
                    if (device == null)
                    {
                        if (protocol == TYPE_PROTOCOL.FTP)
                        {
                            ftp.Login();
                        }
                    }
                    else
                    {
                        device.Connect();
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("DataSet RunLoader() -> ftp.Login(); " + e.Message);
                }

                // Changing into the online directory lets the downloads below use the bare file
                // names from the device list.
                try
                {
                    if (device == null)
                    {
                        if (protocol == TYPE_PROTOCOL.FTP)
                        {
                            ftp.ChangeDir(tempName);
                        }
                    }
                    else
                    {
                        device.ChangeDir(tempName);                    
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("DataSet RunLoader() -> ftp.ChangeDir(@..); " + e.Message);
                }

                // Keeps only the device's files that the caller asked for, in the device list's
                // order, matching names exactly and case-sensitively. For example, with device
                // names A, B, C and requested names C, A, D, the loop processes A and then C.
                ftpFiles = ftpFiles.Where(ftpFile => _files.Contains(ftpFile[0])).ToList();

                foreach (string[] ftpFile in ftpFiles)
                {
                    // ftpInit is the remote file name and resName the template that describes its
                    // byte layout.
                    string ftpInit = ftpFile[0];
                    string resName = ftpFile[1];

                    
                    // Stays empty when neither path applies. Any download exception also resets it
                    // to empty, so one failed file does not stop the others.
                    byte[] buffer = new byte[0];
                    try
                    {
                        if (device == null)
                        {
                            if (protocol == TYPE_PROTOCOL.FTP)
                            {
                                // FTP downloads into the client's own buffer, which is read back
                                // with GetBuffer. The portable device returns the bytes directly.
                                ftp.Download(ftpInit);
                                buffer = ftp.GetBuffer();
                            }
                        }
                        else
                        {
                            buffer = device.DownloadFile(ftpInit);                        
                        }
                    }
                    catch
                    {
                        buffer = new byte[0];                    
                    }

                    // With an empty buffer there is nothing to decode. The file's rows keep their
                    // earlier values, and AcceptChanges is not called for it.
                    if(buffer.Length == 0)
                    {
                        Trace.WriteLine("FTP lenght = 0");                    
                        continue;
                    }

                    // Pauses 10 ms between download and decoding; another 10 ms pause follows each
                    // file.
                    Thread.Sleep(10);

                    try
                    {
                        // Templates are embedded resources in the assembly that defines DeviceTCP,
                        // looked up by full manifest name. A missing template throws; the per-file
                        // catch below logs it and skips that file.
                        using (Stream manStrm = typeof(DeviceTCP).Assembly.GetManifestResourceStream(resName))
                        {
                            if (manStrm == null)
                                throw new Exception("Template " + resName + " not exist in project!");

                            // Reads the template node by node. An element start records its name,
                            // and for a section element also sets the section type. The text
                            // inside a field element is that field's length in bytes. Whitespace
                            // and end-element nodes fall through the switch, so field order in the
                            // template must match byte order in the file.
                            XmlTextReader xmlReader = new XmlTextReader(manStrm);
                            string elementName = string.Empty;

                            // Per-file state declared inside the loop. Each file starts with
                            // version 0, cursor 0, no section and default IO channel values.
                            byte version = 0;

                            // Byte offset in buffer where the next field starts. Each decoded
                            // field moves it forward by its stated length. For example, after a
                            // 4-byte field at offset 8, the next field is read from offset 12.
                            int FTPiterator = 0;

                            TYPE_FTP FTPtype = TYPE_FTP.NONE;

                            // Gathered field by field for the current IO channel and written to
                            // its row only when that channel's UNITS field arrives. Channel 2
                            // reuses the same variables, and the defaults Not_Use, 1 and 0 apply
                            // until a field sets them.
                            PLA44Enum.TYPE_K IOtype1PLA44 = PLA44Enum.TYPE_K.Not_Use;
                            PLA34Enum.TYPE_K IOtype1PLA34 = PLA34Enum.TYPE_K.Not_Use;
                            float IOweight1 = 1;
                            int IOvalue1 = 0;

                            // Rows written before this file's DATETIME field get this base date.
                            DateTime dateTnow = new DateTime(2000, 1, 1);

                            while (xmlReader.Read())
                            {
                                switch (xmlReader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        // elementName stays set until the next element start, so
                                        // the Text node that follows knows which field it belongs
                                        // to.
                                        elementName = xmlReader.Name;

                                        // Only section elements change FTPtype. Any other name,
                                        // such as a field name, leaves the current section in
                                        // force.
                                        switch (elementName)
                                        {
                                            //PLA44
                                            case "PLA44_FTP_GLOBAL":
                                                FTPtype = TYPE_FTP.GLOBAL;
                                                break;

                                            // All harmonic, group and interharmonic sections share
                                            // the GLOBAL decoding and write to the GLOBAL table.
                                            case "PLA44_FTP_HARM_U_LN":
                                            case "PLA44_FTP_GROUP_HARM_U_LN":
                                            case "PLA44_FTP_GROUP_INTERHARM_U_LN":
                                            case "PLA44_FTP_HARM_U_LL":
                                            case "PLA44_FTP_GROUP_HARM_U_LL":
                                            case "PLA44_FTP_GROUP_INTERHARM_U_LL":
                                            case "PLA44_FTP_HARM_I":
                                            case "PLA44_FTP_GROUP_HARM_I":
                                            case "PLA44_FTP_GROUP_INTERHARM_I":
                                            case "PLA44_FTP_HARM_P":
                                            case "PLA44_FTP_HARM_Q":
                                                FTPtype = TYPE_FTP.HARM;
                                                break;

                                            case "PLA44_FTP_SCOPE_U_LN":
                                                FTPtype = TYPE_FTP.SCOPE_U_LN;
                                                break;

                                            case "PLA44_FTP_SCOPE_U_LL":
                                                FTPtype = TYPE_FTP.SCOPE_U_LL;
                                                break;

                                            case "PLA44_FTP_SCOPE_I":
                                                FTPtype = TYPE_FTP.SCOPE_I;
                                                break;

                                            case "PLA44_FTP_MAX":
                                                FTPtype = TYPE_FTP.MAX;
                                                break;

                                            case "PLA44_FTP_MIN":
                                                FTPtype = TYPE_FTP.MIN;
                                                break;

                                            case "PLA44_FTP_AVG":
                                                FTPtype = TYPE_FTP.AVG;
                                                break;

                                            case "PLA44_FTP_ENERGY":
                                                FTPtype = TYPE_FTP.ENERGY;
                                                break;

                                            // In this section the fields are told apart by element
                                            // name in the IO branch below, not by section type
                                            // alone.
                                            case "PLA44_FTP_INPUTS_OUTPUTS":
                                                FTPtype = TYPE_FTP.IO;
                                                break;


                                            //PLA34
                                            case "PLA34_FTP_GLOBAL":
                                                // PLA34 section names map to the same types as the
                                                // PLA44 ones, so both families share the decoding
                                                // branches below.
                                                FTPtype = TYPE_FTP.GLOBAL;
                                                break;

                                            case "PLA34_FTP_HARM_U_LN":
                                            case "PLA34_FTP_GROUP_HARM_U_LN":
                                            case "PLA34_FTP_GROUP_INTERHARM_U_LN":
                                            case "PLA34_FTP_HARM_U_LL":
                                            case "PLA34_FTP_GROUP_HARM_U_LL":
                                            case "PLA34_FTP_GROUP_INTERHARM_U_LL":
                                            case "PLA34_FTP_HARM_I":
                                            case "PLA34_FTP_GROUP_HARM_I":
                                            case "PLA34_FTP_GROUP_INTERHARM_I":
                                            case "PLA34_FTP_HARM_P":
                                            case "PLA34_FTP_HARM_Q":
                                                FTPtype = TYPE_FTP.HARM;
                                                break;

                                            case "PLA34_FTP_SCOPE_U_LN":
                                                FTPtype = TYPE_FTP.SCOPE_U_LN;
                                                break;

                                            case "PLA34_FTP_SCOPE_U_LL":
                                                FTPtype = TYPE_FTP.SCOPE_U_LL;
                                                break;

                                            case "PLA34_FTP_SCOPE_I":
                                                FTPtype = TYPE_FTP.SCOPE_I;
                                                break;

                                            case "PLA34_FTP_MAX":
                                                FTPtype = TYPE_FTP.MAX;
                                                break;

                                            case "PLA34_FTP_MIN":
                                                FTPtype = TYPE_FTP.MIN;
                                                break;

                                            case "PLA34_FTP_AVG":
                                                FTPtype = TYPE_FTP.AVG;
                                                break;

                                            case "PLA34_FTP_ENERGY":
                                                FTPtype = TYPE_FTP.ENERGY;
                                                break;

                                            case "PLA34_FTP_INPUTS_OUTPUTS":
                                                FTPtype = TYPE_FTP.IO;
                                                break;


                                        }
                                        break;

                                    case XmlNodeType.Text:


                                        // VERSION, DATETIME, RATIO, TIME and NULL are recognised
                                        // by name in any section and handled before the
                                        // section-based branches. Each ends with a break that
                                        // leaves the Text case.
                                        if (elementName == "VERSION")
                                        {
                                            // The field is copied and skipped by its stated
                                            // length; version then stamps every row written later
                                            // in this file.
                                            int byteCount = Int32.Parse(xmlReader.Value, NumberFormatInfo.InvariantInfo);
                                            Byte[] bytesFtp = new Byte[byteCount];
                                            Array.Copy(buffer, FTPiterator, bytesFtp, 0, byteCount);
                                            version = buffer[0];
                                            FTPiterator = FTPiterator + byteCount;
                                            break;
                                        }

                                        if (elementName == "DATETIME")
                                        {
                                            // DATETIME holds two 4-byte big-endian integers:
                                            // seconds since 2000-01-01 first, then a sub-second
                                            // count. On a little-endian host, reversing all 8
                                            // bytes puts the second integer at offset 0 and the
                                            // first at offset 4, each in the byte order
                                            // BitConverter expects.
                                            int byteCount = Int32.Parse(xmlReader.Value, NumberFormatInfo.InvariantInfo);
                                            Byte[] bytesFtp = new Byte[byteCount];
                                            Array.Copy(buffer, FTPiterator, bytesFtp, 0, byteCount);

                                            Array.Reverse(bytesFtp);
                                            // This is integer division: a raw count of 4800 gives
                                            // 100 ms, and 4847 also gives 100. With 3600 seconds
                                            // the timestamp becomes 2000-01-01 01:00:00.100.
                                            var milliseconds = BitConverter.ToInt32(bytesFtp, 0) / 48;
                                            var seconds = BitConverter.ToInt32(bytesFtp, 4);

                                            // Rebuilt from the base date each time, so a second
                                            // DATETIME in the same file replaces the first rather
                                            // than adding to it.
                                            dateTnow = new DateTime(2000, 1, 1);
                                            dateTnow = dateTnow.AddSeconds(seconds);
                                            dateTnow = dateTnow.AddMilliseconds(milliseconds);

                                            FTPiterator = FTPiterator + byteCount;
                                            break;
                                        }

                                        if (elementName == "RATIO")
                                        {
                                            // RATIO is a 4-byte big-endian float, reversed for
                                            // BitConverter. It lands in the static RatioScope used
                                            // by all later scope rows.
                                            int byteCount = Int32.Parse(xmlReader.Value, NumberFormatInfo.InvariantInfo);
                                            Byte[] bytesFtp = new Byte[byteCount];
                                            Array.Copy(buffer, FTPiterator, bytesFtp, 0, byteCount);
                                            Array.Reverse(bytesFtp);
                                            RatioScope = BitConverter.ToSingle(bytesFtp, 0);
                                            FTPiterator = FTPiterator + byteCount;
                                            break;
                                        }

                                        if (elementName == "TIME")
                                        {
                                            // TIME is a 4-byte big-endian count of seconds since
                                            // 2000-01-01; for example, 86400 gives 2000-01-02
                                            // 00:00:00. The result is stamped onto MAX and MIN
                                            // rows.
                                            int byteCount = Int32.Parse(xmlReader.Value, NumberFormatInfo.InvariantInfo);
                                            Byte[] bytesFtp = new Byte[byteCount];
                                            Array.Copy(buffer, FTPiterator, bytesFtp, 0, byteCount);

                                            Array.Reverse(bytesFtp);
                                            int itime = BitConverter.ToInt32(bytesFtp, 0);

                                            TimeMaxMin = new DateTime(2000, 1, 1);
                                            TimeMaxMin = TimeMaxMin.AddSeconds(itime);

                                            FTPiterator = FTPiterator + byteCount;
                                            break;
                                        }

                                        if (elementName == "NULL")
                                        {
                                            // NULL marks padding: the cursor skips its bytes
                                            // without reading them.
                                            int byteCount = Int32.Parse(xmlReader.Value, NumberFormatInfo.InvariantInfo);                                        
                                            FTPiterator = FTPiterator + byteCount;
                                            break;
                                        }

                                        // Any other field is copied out at the cursor by its
                                        // stated length and then decoded by section. A length that
                                        // runs past the end of the buffer makes Array.Copy throw;
                                        // the per-file catch then skips the rest of the file.
                                        int countByte = Int32.Parse(xmlReader.Value, NumberFormatInfo.InvariantInfo);
                                        Byte[] bytesFTP = new Byte[countByte];
                                        Array.Copy(buffer, FTPiterator, bytesFTP, 0, countByte);

                                        switch (FTPtype)
                                        {
                                            case TYPE_FTP.GLOBAL:
                                            case TYPE_FTP.HARM:
                                                {
                                                    // GLOBAL and HARM values are 4-byte big-endian
                                                    // floats, reversed for BitConverter on a
                                                    // little-endian host. For example, the file bytes 3F
                                                    // 80 00 00 decode to 1.0.
                                                    Array.Reverse(bytesFTP);
                                                    float glbHarmValue = Utilities.NaN2zero(BitConverter.ToSingle(bytesFTP, 0));
                                                    // Rows.Find searches the table's primary key, so the
                                                    // field's element name must equal a key value in the
                                                    // GLOBAL table.
                                                    DataRow row = deviceTable.DataSetValues.Tables["GLOBAL"].Rows.Find(elementName);

                                                    try
                                                    {
                                                        // A missing row is turned into an exception so the
                                                        // catch traces it. The finally block still moves the
                                                        // cursor, keeping later fields aligned.
                                                        if (row == null) throw new Exception("Řádek v tabulce nenalezen! - " + elementName);

                                                        row.BeginEdit();
                                                        // Rows not marked in use are left unchanged, but the
                                                        // cursor still moves past their bytes.
                                                        if ((bool)row["USE"])
                                                        {
                                                            row["DATETIME"] = dateTnow;
                                                            row["VERSION"] = version;
                                                            row["VALUE"] = glbHarmValue;
                                                        }                                                    
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        Trace.WriteLine(e.Message);
                                                        // On any error, including a USE value that cannot be
                                                        // cast to bool, the row's value is set to 0 before
                                                        // the edit ends.
                                                        if (row != null) row["VALUE"] = 0;
                                                    }
                                                    finally
                                                    {
                                                        if (row != null) row.EndEdit();
                                                        // In finally, so the cursor moves whether or not the
                                                        // row was found or written.
                                                        FTPiterator = FTPiterator + countByte;
                                                    }
                                                }
                                                break;
                                            case TYPE_FTP.SCOPE_U_LN:
                                                {
                                                    // Each scope table holds a single row. The whole
                                                    // field is stored as raw bytes, not reversed,
                                                    // together with the current RatioScope. Rows[0] sits
                                                    // outside the try, so an empty table throws to the
                                                    // per-file catch.
                                                    DataRow row = deviceTable.DataSetValues.Tables["SCOPE_U_LN"].Rows[0];
                                                    try
                                                    {
                                                        row.BeginEdit();
                                                        row["DATETIME"] = dateTnow;
                                                        row["VERSION"] = version;
                                                        row["RATIO"] = RatioScope;
                                                        row["DATA"] = bytesFTP;
                                                        row.EndEdit();
                                                    }
                                                    catch
                                                    {
                                                        // On failure the row gets the base date, version 0
                                                        // and empty data; RATIO is left as it was.
                                                        row.BeginEdit();
                                                        row["DATETIME"] = new DateTime(2000, 1, 1);
                                                        row["VERSION"] = 0;
                                                        row["DATA"] = new byte[0];
                                                        row.EndEdit();
                                                    }
                                                }
                                                break;
                                            case TYPE_FTP.SCOPE_U_LL:
                                                {
                                                    // Same handling as SCOPE_U_LN, but written to the
                                                    // SCOPE_U_LL table.
                                                    DataRow row = deviceTable.DataSetValues.Tables["SCOPE_U_LL"].Rows[0];
                                                    try
                                                    {
                                                        row.BeginEdit();
                                                        row["DATETIME"] = dateTnow;
                                                        row["VERSION"] = version;
                                                        row["RATIO"] = RatioScope;
                                                        row["DATA"] = bytesFTP;
                                                        row.EndEdit();
                                                    }
                                                    catch
                                                    {
                                                        row.BeginEdit();
                                                        row["DATETIME"] = new DateTime(2000, 1, 1);
                                                        row["VERSION"] = 0;
                                                        row["DATA"] = new byte[0];
                                                        row.EndEdit();
                                                    }
                                                }
                                                break;
                                            case TYPE_FTP.SCOPE_I:
                                                {
                                                    // Same handling as SCOPE_U_LN, but written to the
                                                    // SCOPE_I table.
                                                    DataRow row = deviceTable.DataSetValues.Tables["SCOPE_I"].Rows[0];
                                                    try
                                                    {
                                                        row.BeginEdit();
                                                        row["DATETIME"] = dateTnow;
                                                        row["VERSION"] = version;
                                                        row["RATIO"] = RatioScope;
                                                        row["DATA"] = bytesFTP;
                                                        row.EndEdit();
                                                    }
                                                    catch
                                                    {
                                                        row.BeginEdit();
                                                        row["DATETIME"] = new DateTime(2000, 1, 1);
                                                        row["VERSION"] = 0;
                                                        row["DATA"] = new byte[0];
                                                        row.EndEdit();
                                                    }
                                                }
                                                break;
                                            case TYPE_FTP.MAX:
                                                {
                                                    Array.Reverse(bytesFTP);
                                                    // Unlike GLOBAL and HARM, the MAX, MIN and AVG
                                                    // branches store the float as decoded, without
                                                    // passing it through Utilities.NaN2zero.
                                                    float glbHarmValue = BitConverter.ToSingle(bytesFTP, 0);
                                                    DataRow row = deviceTable.DataSetValues.Tables["MAX"].Rows.Find(elementName);

                                                    try
                                                    {
                                                        if (row == null)
                                                        {
                                                            // A missing MAX row is traced here and again in the
                                                            // catch, where the element name is added to the
                                                            // message.
                                                            Trace.WriteLine("Řádek v tabulce nenalezen! - " + elementName);
                                                            throw new Exception("Řádek v tabulce nenalezen! - " + elementName);
                                                        }

                                                        row.BeginEdit();
                                                        if ((bool)row["USE"])
                                                        {
                                                            row["DATETIME"] = dateTnow;
                                                            row["VERSION"] = version;
                                                            row["VALUE"] = glbHarmValue;
                                                            // MAX and MIN rows also take TimeMaxMin, the last
                                                            // TIME read, which may come from an earlier file or
                                                            // call.
                                                            row["TIME"] = TimeMaxMin;
                                                        }
                                                        
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        Trace.WriteLine(elementName + " " + e.Message);
                                                        if (row != null) row["VALUE"] = 0;
                                                    }
                                                    finally
                                                    {
                                                        if (row != null) row.EndEdit();
                                                        FTPiterator = FTPiterator + countByte;
                                                    }
                                                }
                                                break;
                                            case TYPE_FTP.MIN:
                                                {
                                                    Array.Reverse(bytesFTP);
                                                    float glbHarmValue = BitConverter.ToSingle(bytesFTP, 0);

                                                    if (elementName == "")
                                                    {
                                                        Trace.WriteLine(elementName);
                                                    }
                                                    // Looks up the MIN table by element name, as for
                                                    // MAX.
                                                    DataRow row = deviceTable.DataSetValues.Tables["MIN"].Rows.Find(elementName);

                                                    try
                                                    {
                                                        if (row == null) throw new Exception("Řádek v tabulce nenalezen! - " + elementName);

                                                        row.BeginEdit();
                                                        if ((bool)row["USE"])
                                                        {
                                                            row["DATETIME"] = dateTnow;
                                                            row["VERSION"] = version;
                                                            row["VALUE"] = glbHarmValue;
                                                            row["TIME"] = TimeMaxMin;
                                                        }
                                                        
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        Trace.WriteLine(e.Message);
                                                        if (row != null) row["VALUE"] = 0;
                                                    }
                                                    finally
                                                    {
                                                        if (row != null) row.EndEdit();
                                                        FTPiterator = FTPiterator + countByte;
                                                    }
                                                }
                                                break;
                                            case TYPE_FTP.AVG:
                                                {
                                                    Array.Reverse(bytesFTP);
                                                    float glbHarmValue = BitConverter.ToSingle(bytesFTP, 0);
                                                    // AVG rows get timestamp, version and value only; no
                                                    // TIME column is written.
                                                    DataRow row = deviceTable.DataSetValues.Tables["AVG"].Rows.Find(elementName);

                                                    try
                                                    {
                                                        if (row == null) throw new Exception("Řádek v tabulce nenalezen! - " + elementName);

                                                        row.BeginEdit();
                                                        if ((bool)row["USE"])
                                                        {
                                                            row["DATETIME"] = dateTnow;
                                                            row["VERSION"] = version;
                                                            row["VALUE"] = glbHarmValue;
                                                        }                                                    
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        Trace.WriteLine(e.Message);
                                                        if (row != null) row["VALUE"] = 0;
                                                    }
                                                    finally
                                                    {
                                                        if (row != null) row.EndEdit();
                                                        FTPiterator = FTPiterator + countByte;
                                                    }
                                                }
                                                break;
                                            case TYPE_FTP.ENERGY:
                                                {
                                                    Array.Reverse(bytesFTP);
                                                    // ENERGY values are 8-byte big-endian integers in
                                                    // tenths, so a raw 12345 becomes 1234.5.
                                                    // DECIMALPLACE is set to 1 to match. They are
                                                    // written to the GLOBAL table, not to a table of
                                                    // their own.
                                                    long energyFTP = BitConverter.ToInt64(bytesFTP, 0);
                                                    double eValue = (double)energyFTP / 10;

                                                    DataRow row = deviceTable.DataSetValues.Tables["GLOBAL"].Rows.Find(elementName);

                                                    try
                                                    {
                                                        if (row == null) throw new Exception("Řádek v tabulce nenalezen! - " + elementName);

                                                        row.BeginEdit();
                                                        if ((bool)row["USE"])
                                                        {
                                                            row["DATETIME"] = dateTnow;
                                                            row["VERSION"] = version;
                                                            row["DECIMALPLACE"] = 1;
                                                            row["VALUE"] = eValue;
                                                        }
                                                        
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        Trace.WriteLine(e.Message);
                                                        if (row != null) row["VALUE"] = 0;
                                                    }
                                                    finally
                                                    {
                                                        if (row != null) row.EndEdit();
                                                        FTPiterator = FTPiterator + countByte;
                                                    }
                                                }
                                                break;
                                            case TYPE_FTP.IO:
                                                switch (elementName)
                                                {
                                                    // TYPE, WEIGHT and VALUE only fill local variables;
                                                    // nothing reaches a row until the matching UNITS
                                                    // field.
                                                    case "INPUTS_OUTPUTS_TYPE_1":
                                                        Array.Reverse(bytesFTP);
                                                        switch (deviceType)
                                                        {
                                                            case TYPE_DEVICE.PLA34:
                                                                // The integer is cast to the device family's enum;
                                                                // C# enum casts accept values that name no defined
                                                                // member.
                                                                IOtype1PLA34 = (PLA34Enum.TYPE_K)BitConverter.ToInt32(bytesFTP, 0);
                                                                break;
                                                            // A PLA404 writes its files in the PLA44 format,
                                                            // channel types included.
                                                            case TYPE_DEVICE.PLA404:
                                                            case TYPE_DEVICE.PLA44:
                                                                IOtype1PLA44 = (PLA44Enum.TYPE_K)BitConverter.ToInt32(bytesFTP, 0);
                                                                break;
                                                            default:
                                                                break;
                                                        }

                                                        FTPiterator = FTPiterator + countByte;
                                                        break;
                                                    case "INPUTS_OUTPUTS_WEIGHT_1":
                                                        Array.Reverse(bytesFTP);
                                                        // WEIGHT is a 4-byte big-endian float.
                                                        IOweight1 = BitConverter.ToSingle(bytesFTP, 0);
                                                        FTPiterator = FTPiterator + countByte;
                                                        break;
                                                    case "INPUTS_OUTPUTS_VALUE_1":
                                                        Array.Reverse(bytesFTP);
                                                        // VALUE is a 4-byte big-endian integer.
                                                        IOvalue1 = BitConverter.ToInt32(bytesFTP, 0);
                                                        FTPiterator = FTPiterator + countByte;
                                                        break;
                                                    case "INPUTS_OUTPUTS_UNITS_1":
                                                        // UNITS is plain ASCII padded with zero bytes, so it
                                                        // is not reversed and the trailing NULs are trimmed.
                                                        string IOunits1 = System.Text.Encoding.ASCII.GetString(bytesFTP).TrimEnd((Char)0);
                                                        // Channel 1 writes to the first IO row. The row must
                                                        // already exist, or the index throws outside this
                                                        // try and the rest of the file is skipped.
                                                        DataRow rowIO = deviceTable.DataSetValues.Tables["IO"].Rows[0];

                                                        try
                                                        {
                                                            rowIO.BeginEdit();
                                                            rowIO["DATETIME"] = dateTnow;
                                                            rowIO["VERSION"] = version;
                                                            // For a device type outside the three cases, TYPE is
                                                            // not written.
                                                            switch (deviceType)
                                                            {
                                                                case TYPE_DEVICE.PLA34:
                                                                    rowIO["TYPE"] = IOtype1PLA34;
                                                                    break;
                                                                case TYPE_DEVICE.PLA404:
                                                                case TYPE_DEVICE.PLA44:
                                                                    rowIO["TYPE"] = IOtype1PLA44;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                            rowIO["WEIGHT"] = IOweight1;
                                                            rowIO["VALUE"] = IOvalue1;
                                                            rowIO["UNITS"] = IOunits1;
                                                            rowIO.EndEdit();
                                                        }
                                                        catch
                                                        {
                                                            rowIO.BeginEdit();
                                                            rowIO["DATETIME"] = new DateTime(2000, 1, 1);
                                                            rowIO["VERSION"] = 0;
                                                            switch (deviceType)
                                                            {
                                                                case TYPE_DEVICE.PLA34:
                                                                    rowIO["TYPE"] = PLA34Enum.TYPE_K.Not_Use;
                                                                    break;
                                                                case TYPE_DEVICE.PLA404:
                                                                case TYPE_DEVICE.PLA44:
                                                                    rowIO["TYPE"] = PLA44Enum.TYPE_K.Not_Use;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                            rowIO["WEIGHT"] = 1;
                                                            rowIO["VALUE"] = 0;
                                                            rowIO["UNITS"] = "";
                                                            rowIO.EndEdit();
                                                        }

                                                        FTPiterator = FTPiterator + countByte;
                                                        break;
                                                    // Channel 2 writes into the same locals as channel
                                                    // 1. If the template leaves out a channel 2 field,
                                                    // that channel's row takes channel 1's value for it.
                                                    case "INPUTS_OUTPUTS_TYPE_2":
                                                        Array.Reverse(bytesFTP);
                                                        switch (deviceType)
                                                        {
                                                            case TYPE_DEVICE.PLA34:
                                                                IOtype1PLA34 = (PLA34Enum.TYPE_K)BitConverter.ToInt32(bytesFTP, 0);
                                                                break;
                                                            case TYPE_DEVICE.PLA404:
                                                            case TYPE_DEVICE.PLA44:
                                                                IOtype1PLA44 = (PLA44Enum.TYPE_K)BitConverter.ToInt32(bytesFTP, 0);
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                        FTPiterator = FTPiterator + countByte;
                                                        break;
                                                    case "INPUTS_OUTPUTS_WEIGHT_2":
                                                        Array.Reverse(bytesFTP);
                                                        IOweight1 = BitConverter.ToSingle(bytesFTP, 0);
                                                        FTPiterator = FTPiterator + countByte;
                                                        break;
                                                    case "INPUTS_OUTPUTS_VALUE_2":
                                                        Array.Reverse(bytesFTP);
                                                        IOvalue1 = BitConverter.ToInt32(bytesFTP, 0);
                                                        FTPiterator = FTPiterator + countByte;
                                                        break;
                                                    case "INPUTS_OUTPUTS_UNITS_2":
                                                        string IOunits2 = System.Text.Encoding.ASCII.GetString(bytesFTP).TrimEnd((Char)0);
                                                        // Channel 2 writes to the second IO row, with the
                                                        // same fallback as channel 1.
                                                        DataRow rowIO2 = deviceTable.DataSetValues.Tables["IO"].Rows[1];
                                                        try
                                                        {
                                                            rowIO2.BeginEdit();
                                                            rowIO2["DATETIME"] = dateTnow;
                                                            rowIO2["VERSION"] = version;
                                                            switch (deviceType)
                                                            {
                                                                case TYPE_DEVICE.PLA34:
                                                                    rowIO2["TYPE"] = IOtype1PLA34;
                                                                    break;
                                                                case TYPE_DEVICE.PLA404:
                                                                case TYPE_DEVICE.PLA44:
                                                                    rowIO2["TYPE"] = IOtype1PLA44;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                            rowIO2["WEIGHT"] = IOweight1;
                                                            rowIO2["VALUE"] = IOvalue1;
                                                            rowIO2["UNITS"] = IOunits2;
                                                            rowIO2.EndEdit();
                                                        }
                                                        catch
                                                        {
                                                            rowIO2.BeginEdit();
                                                            rowIO2["DATETIME"] = new DateTime(2000, 1, 1);
                                                            rowIO2["VERSION"] = 0;
                                                            switch (deviceType)
                                                            {
                                                                case TYPE_DEVICE.PLA34:
                                                                    rowIO2["TYPE"] = PLA34Enum.TYPE_K.Not_Use;
                                                                    break;
                                                                case TYPE_DEVICE.PLA404:
                                                                case TYPE_DEVICE.PLA44:
                                                                    rowIO2["TYPE"] = PLA44Enum.TYPE_K.Not_Use;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                            rowIO2["WEIGHT"] = 1;
                                                            rowIO2["VALUE"] = 0;
                                                            rowIO2["UNITS"] = "";
                                                            rowIO2.EndEdit();
                                                        }
                                                        FTPiterator = FTPiterator + countByte;
                                                        break;
                                                    // IO fields with any other name are neither stored
                                                    // nor skipped in the buffer.
                                                    default:
                                                        break;
                                                }
                                                break;
                                            default:
                                                break;
                                        }

                                        break;

                                    // End tags reset neither elementName nor the section, so a
                                    // section stays in force until another section element starts.
                                    case XmlNodeType.EndElement:
                                        break;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A decoding error ends only this file; rows already written for it stay
                        // as written.
                        Trace.WriteLine(e.Message);
                    }
                    finally
                    {
                        // Runs for every file that got past the empty-buffer check, committing its
                        // edits so the returned DataSet shows no pending changes.
                        deviceTable.DataSetValues.AcceptChanges();
                    }

                    Thread.Sleep(10);
                }
            }
            catch (Exception e)
            {
                // Catches failures outside the per-file handling, such as a null _files list in
                // the filter. The connection is still closed below.
                Trace.WriteLine("public DataSet RunLoader() " + e.Message);
            }

            // Closes whichever connection was used. This code sits outside the try blocks, so an
            // exception from Close or Disconnect leaves the method.
            if(device == null)
            {
                if (ftp != null)
                {
                    ftp.Close();
                }
            }
            else
            {
                device.Disconnect();
            }
            // Returned even when no file loaded, holding the values written during this call and
            // whatever the table object already held.
            DataSet ret = deviceTable.DataSetValues;
            
            return ret;
        }

        /// <summary>
        /// Logs the elapsed time under a label. Stopping the watch around the write keeps the
        /// logging itself out of the measurement.
        /// </summary>
        private void StopWatch(string s)
        {
            stopWatch.Stop();
            Trace.WriteLine(s + ": " + stopWatch.Elapsed);
            stopWatch.Start();
        }

        #region "Dispose"

        /// <summary>
        /// Nothing is released, because the class holds no disposable resources. disposed is set on
        /// every call, so repeated calls do nothing further.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Protect from being called multiple times.
                if (disposing)
                {
                }

                // Clean up unmanaged resources here
            }
            disposed = true;
        }

        #region IDisposable Members

        /// <summary>
        /// SuppressFinalize follows the usual dispose pattern; the class declares no finalizer of
        /// its own.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        #endregion
    }
}
