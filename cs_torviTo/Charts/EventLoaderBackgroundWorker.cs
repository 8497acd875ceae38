namespace cs_torviTo.Charts
{
    using PqdifJalviria;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The state is kept in static fields, so a second Load call overwrites the settings of a
    /// worker that has not finished yet.
    /// </summary>
    internal static class EventLoaderBackgroundWorker
    {
        #region Variable declaration

        private static string _newTableName;
        private static ResourceManager _res;
        private static IdentifyDevice _identifyDevice;

        #endregion

        #region void Load(string newTableName, ResourceManager res, IdentifyDevice identifyDevice, DataRow row)

        /// <summary>
        /// Loads the specified string.
        /// </summary>
        /// <param name="newTableName">Measurement table name in case of new system</param>
        /// <param name="res">Resource manager</param>
        /// <param name="identifyDevice">IdentifyDevice object</param>
        /// <param name="row">File row</param>
        public static void Load(string newTableName, ResourceManager res, IdentifyDevice identifyDevice, DataRow row)
        {
            _newTableName = newTableName;
            _res = res;
            _identifyDevice = identifyDevice;

            // The database read runs on a worker thread. The completed handler runs on the thread
            // that started the worker, so the chart form is created there.
            var bgw = new BackgroundWorker();
            bgw.DoWork += BgwDoWork;
            bgw.RunWorkerCompleted += BgwRunWorkerCompleted;
            bgw.RunWorkerAsync(row);
        }

        #endregion

        #region EventTransientData LoadAndGetData(string newTableName, ResourceManager res, IdentifyDevice identifyDevice, DataRow row)

        /// <summary>
        /// Loads the and get data.
        /// </summary>
        /// <param name="newTableName">Measurement table name in case of new system</param>
        /// <param name="res">Resource manager</param>
        /// <param name="identifyDevice">IdentifyDevice object</param>
        /// <param name="row">File row</param>
        /// <returns></returns>
        public static EventTransientData LoadAndGetData(string newTableName, ResourceManager res, IdentifyDevice identifyDevice, DataRow row)
        {
            _newTableName = newTableName;
            _res = res;
            _identifyDevice = identifyDevice;

            // This is the synchronous variant: it builds no chart and returns the decoded data for
            // evaluation.
            return ProcessResult(GetDataFromDatabase(row), false);
        }

        #endregion

        #region BackgroundWorker methods

        /// <summary>
        /// Handles the DoWork event of the BGW control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private static void BgwDoWork(object sender, DoWorkEventArgs e)
        {
            var row = (DataRow)e.Argument;
            e.Result = GetDataFromDatabase(row);
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the BGW control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private static void BgwRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(_res.GetString("NO_DATA"), _res.GetString("NO_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ProcessResult(e.Result, true);
        }

        #endregion

        #region object GetDataFromDatabase(DataRow row)

        /// <summary>
        /// Gets the data from database based on the specified row.
        /// </summary>
        /// <param name="row">File row</param>
        /// <returns></returns>
        private static object GetDataFromDatabase(DataRow row)
        {
            // Item order matters, because ProcessResult reads the items by index: dataset, scope,
            // start time, type, phase, stop time, max, min.
            var result = new List<object>();

            //ako fajl nije trostruk da se izbegne
            if (row.Table.Columns.Contains("DATA_ID"))
            {
                var id = (long)row["DATA_ID"];
                DataSet ds = new DataSet();

                //try to retrieve blob from all of the connection strings and pick first non - null values                        
                var connectionStrings = Form1.GetConnectionStrings(_identifyDevice, null);
                // Every connection string is queried, and the first non-null blob wins, so earlier
                // connections take priority.
                var allBlobs = connectionStrings.Select(connectionString => SinksSql.GetHdoBlobFromDatabase(connectionString, _newTableName, id, _identifyDevice.ProfileId, _identifyDevice.SupportsProfiles)).ToList();
                var blob = allBlobs.FirstOrDefault(oneBlob => oneBlob != null);

                // A null return makes ProcessResult do nothing, after the message has been shown.
                if (blob == null)
                {
                    // Note that MessageBox is also called from the worker thread when reached
                    // through Load.
                    MessageBox.Show(_res.GetString("NO_DATA"), _res.GetString("NO_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return null;
                }
                
                ds.Tables.Add(GetFloatSerieAsDataTable(blob, "RIPPLE_CONTROL"));

                result.Add(ds);
                result.Add((DateTime)row["RECORD_DATETIME"]);
            }
            else
            {
                var fileId = row["ID_FILEDATA"].ToString();
                bool scopeStopExists = row.Table.Columns.Contains("SCOPE_STOP");
                var extractedData = new byte[(int)row["NUMBYTES"]];                                 //takes the data at the right place for events and transients, without those metadata bytes
                DataSet ds = new DataSet();

                //try to retrieve blob from all of the connection strings and pick first non - null values
                var connectionStrings = Form1.GetConnectionStrings(_identifyDevice, null);
                var allBlobs = connectionStrings.Select(connectionString => SinksSql.GetBlobFromDatabase(connectionString, _newTableName, fileId, _identifyDevice.ProfileId, _identifyDevice.SupportsProfiles)).ToList();
                var blob = allBlobs.FirstOrDefault(oneBlob => oneBlob != null);

                if (blob == null)
                {
                    // Only the event path falls back to metadata; the transient path shows a
                    // message and returns null.
                    if (scopeStopExists)//ovde kod events
                    {
                        // When the blob is missing, the event path still returns the row
                        // metadata with null waveform and scope so the summary can be shown. The
                        // same eight-item shape is reused by every failure exit below.
                        result.Add(null); result.Add(null); result.Add(row["RECORD_DATETIME"]); result.Add(row["RECORD_TYPE"]); result.Add(row["PHASE"]); result.Add(row["RECORD_DATETIMESTOP"]); result.Add(row["VALUE_MAX"]); result.Add(row["VALUE_MIN"]);
                        return result;
                    }
                    else
                    {
                        MessageBox.Show(_res.GetString("NO_DATA"), _res.GetString("NO_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }
                }

                var returnMarker = Encoding.ASCII.GetBytes("NRUTER");
                Version fileVersion = null;
                string headerId = string.Empty;
                // A blob that starts with this marker has a version in bytes 7..9 and a header id
                // in bytes 10..17. When the marker is absent, both keep their defaults.
                if (Equals(blob, returnMarker, 0))
                {
                    fileVersion = new Version(blob[7], blob[8], blob[9]);
                    headerId = ByteArrayToString(blob[10], blob[11], blob[12], blob[13], blob[14], blob[15], blob[16], blob[17]);
                }

                if (scopeStopExists)//ovde kod events
                {
                    #region Get data

                    try
                    {
                        // An OFFSET or NUMBYTES outside the blob makes Array.Copy throw; this is
                        // treated as unreadable data rather than a crash.
                        Array.Copy(blob, (int)row["OFFSET"], extractedData, 0, extractedData.Length);
                    }
                    catch
                    {
                        result.Add(null); result.Add(null); result.Add(row["RECORD_DATETIME"]); result.Add(row["RECORD_TYPE"]); result.Add(row["PHASE"]); result.Add(row["RECORD_DATETIMESTOP"]); result.Add(row["VALUE_MAX"]); result.Add(row["VALUE_MIN"]);
                        return result;
                    }

                    // SCOPE_START and SCOPE_STOP are one-based in the row and are stored
                    // zero-based here.
                    var scope = new[] { (int)row["SCOPE_START"] - 1, (int)row["SCOPE_STOP"] - 1 };
                    var checkNum = new byte[2];
                    try
                    {
                        Array.Copy(extractedData, 6, checkNum, 0, 2);
                    }
                    catch
                    {
                        result.Add(null); result.Add(null); result.Add(row["RECORD_DATETIME"]); result.Add(row["RECORD_TYPE"]); result.Add(row["PHASE"]); result.Add(row["RECORD_DATETIMESTOP"]); result.Add(row["VALUE_MAX"]); result.Add(row["VALUE_MIN"]);
                        return result;
                    }

                    // The two check bytes are stored big-endian; reversing them lets BitConverter
                    // read them on a little-endian machine.
                    Array.Reverse(checkNum);
                    var checkValue = BitConverter.ToUInt16(checkNum, 0);

                    // The check number is compared with column 13 by position, unlike the transient
                    // branch, which reads CHECK_NUM by name; a change to the column order of the
                    // event query changes what is compared here.
                    if (checkValue != (int)row[13])
                    {
                        result.Add(null); result.Add(null); result.Add(row["RECORD_DATETIME"]); result.Add(row["RECORD_TYPE"]); result.Add(row["PHASE"]); result.Add(row["RECORD_DATETIMESTOP"]); result.Add(row["VALUE_MAX"]); result.Add(row["VALUE_MIN"]);
                        return result;
                    }

                    // Each sample is a 4-byte float and there are 8 channels (U1..U4, I1..I4), so
                    // the payload is split into 8 equal parts; the 14 bytes taken off cover the
                    // 8-byte header plus trailing bytes. Example: 1294 bytes give (1294-14)/32 =
                    // 40 samples per channel.
                    int numberOfBytes = (extractedData.Length - 14) / (4 * 8);

                    for (int i = 0; i < 8; i++)
                    {
                        string tableName = i < 4 ? "U" : "I";
                        tableName += i < 4 ? i + 1 : i - 3;

                        var serie = new byte[numberOfBytes * 4];
                        // Channel i starts at byte 8 + i * samples * 4, after the header; with 40
                        // samples, I1 (i = 4) starts at 8 + 640 = 648.
                        Array.Copy(extractedData, (i * numberOfBytes * 4) + 8, serie, 0, numberOfBytes * 4);

                        ds.Tables.Add(GetFloatSerieAsDataTable(serie, tableName));
                    }

                    result.Add(ds);
                    result.Add(scope);
                    result.Add(row["RECORD_DATETIME"]);
                    result.Add(row["RECORD_TYPE"]);
                    result.Add(row["PHASE"]);
                    result.Add(row["RECORD_DATETIMESTOP"]);
                    result.Add(row["VALUE_MAX"]);
                    result.Add(row["VALUE_MIN"]);

                    #endregion
                }
                else//ovde za transients
                {
                    #region Get data

                    try
                    {
                        Array.Copy(blob, (int)row["OFFSET"], extractedData, 0, extractedData.Length);
                    }
                    catch
                    {
                        MessageBox.Show(_res.GetString("NO_DATA"), _res.GetString("NO_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }

                    var scope = new[] { (int)row["SCOPE_START"] - 1 };
                    var checkNum = new byte[2];
                    try
                    {
                        Array.Copy(extractedData, 6, checkNum, 0, 2);
                    }
                    catch
                    {
                        MessageBox.Show(_res.GetString("NO_DATA"), _res.GetString("NO_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }

                    Array.Reverse(checkNum);
                    var checkValue = BitConverter.ToUInt16(checkNum, 0);

                    if (checkValue != (int)row["CHECK_NUM"])
                    {
                        MessageBox.Show(_res.GetString("NO_DATA"), _res.GetString("NO_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }

                    // CRATIO is read through its string form so any numeric column type converts.
                    // Zero, or no CRATIO column (older transient tables), means no current channels
                    // are stored.
                    if (row.Table.Columns.Contains("CRATIO") && Convert.ToDouble(row["CRATIO"].ToString()) != 0)
                    {
                        // Same layout as events but with 2-byte samples, so each channel gets
                        // (length - 14) / 16 samples.
                        int numberOfBytes = (extractedData.Length - 14) / (2 * 8);

                        for (int i = 0; i < 8; i++)
                        {
                            string tableName = i < 4 ? "U" : "I";
                            tableName += i < 4 ? i + 1 : i - 3;

                            var serie = new byte[numberOfBytes * 2];
                            Array.Copy(extractedData, (i * numberOfBytes * 2) + 8, serie, 0, numberOfBytes * 2);

                            if (i < 4)
                                ds.Tables.Add(GetShortSerieAsDataTable(serie, tableName, Convert.ToDouble(row["RATIO"].ToString())));
                            else
                                ds.Tables.Add(GetShortSerieAsDataTable(serie, tableName, Convert.ToDouble(row["CRATIO"].ToString())));
                        }
                    }
                    else
                    {
                        // With CRATIO zero no current channels are decoded, so the payload is
                        // split across only the four voltage channels.
                        int numberOfBytes = (extractedData.Length - 14) / (2 * 4);

                        for (int i = 0; i < 4; i++)
                        {
                            string tableName = "U";
                            tableName += i + 1;

                            var serie = new byte[numberOfBytes * 2];
                            Array.Copy(extractedData, (i * numberOfBytes * 2) + 8, serie, 0, numberOfBytes * 2);

                            ds.Tables.Add(GetShortSerieAsDataTable(serie, tableName, Convert.ToDouble(row["RATIO"].ToString())));
                        }
                    }

                    result.Add(ds);
                    result.Add(scope);
                    result.Add(row["RECORD_DATETIME"]);
                    result.Add(row["RECORD_TYPE"]);
                    result.Add(row["PHASE"]);

                    #endregion
                }
            }

            return result;
        }

        #endregion

        #region TransientData ProcessResult(object databaseData, bool showChart)

        /// <summary>
        /// Processes the result of retrieving events or transients from database.
        /// </summary>
        /// <param name="databaseData">Events or transients list object.</param>
        /// <param name="showChart">if set to <c>true</c> [show chart].</param>
        /// <returns></returns>
        private static EventTransientData ProcessResult(object databaseData, bool showChart)
        {
            if (databaseData == null)
                return null;

            #region Variable declaration

            var list = (List<object>)databaseData;
            DateTime recordDate;
            string recordDateStr;
            int phase;
            string eventChartUnit = "";

            #endregion

            // The list shape selects the chart: 2 items is ripple control, 8 items is an event,
            // and 5 items is a transient.
            if (list.Count == 2)
            {
                // The group starts at 100, 333, 632, and each loop pass appends the entry two back
                // plus 100 and the entry three back plus 33. After 44 passes it holds 91 values.
                var channelInheritanceGroup = new List<int> { 100, 333, 632 };

                for (int i = 0; i < 88; i += 2)
                {
                    // ReSharper disable RedundantArithmeticOperation
                    channelInheritanceGroup.Add(channelInheritanceGroup[i + 2] + 100);
                    channelInheritanceGroup.Add(channelInheritanceGroup[i + 3] + 33);
                    // ReSharper restore RedundantArithmeticOperation
                }

                if (showChart)
                {
                    var frm = new FrmEventChart(_res, (DataSet)list[0], 1, "I-I", channelInheritanceGroup.ToArray(), _identifyDevice, FrmEventChart.GraphType.RippleControl) { Start = ((DateTime)list[1]).ToString(@"dd.MM.yyyy HH:mm:ss.fff") };
                    frm.Show();
                }
            }
            else
            {
                recordDate = (DateTime)list[2];
                recordDateStr = recordDate.ToString(@"dd.MM.yyyy HH:mm:ss.fff");
                phase = (int)list[4];

                // More than five items means the row had a SCOPE_STOP column, which the loader
                // handles on its event path.
                if (list.Count > 5)     //events
                {
                    switch ((int)list[3])
                    {
                        case 1:
                            eventChartUnit = "RVC";
                            break;

                        case 2:
                            eventChartUnit = "INT";
                            break;

                        case 3:
                            eventChartUnit = "DIP";
                            break;

                        case 4:
                            eventChartUnit = "SWELL";
                            break;

                        case 5:
                            eventChartUnit = "IMAX";
                            break;
                    }
                    var recordDateStopDate = (DateTime)list[5];
                    var recordDateStop = recordDateStopDate.ToString(@"dd.MM.yyyy HH:mm:ss.fff");
                    var duration = recordDateStopDate.Subtract(recordDate).ToString(@"hh\:mm\:ss\.fff");
                    var minimum = list[7].ToString();
                    var maximum = list[6].ToString();

                    // Both leading items are null when the waveform could not be read or checked;
                    // only the summary values can be shown then, and no data is returned.
                    if (list[0] == null && list[1] == null)
                    {
                        if (showChart)
                        {
                            var frm = new FrmEventChart(_res, phase, eventChartUnit, _identifyDevice, FrmEventChart.GraphType.Event)
                            {
                                Start = recordDateStr,
                                End = recordDateStop,
                                StartDate = recordDate,
                                EndDate = recordDateStopDate,
                                Duration = duration,
                                Minimum = eventChartUnit == "IMAX" ? minimum + " A" : minimum + " V",
                                Maximum = eventChartUnit == "IMAX" ? maximum + " A" : maximum + " V"
                            };
                            frm.Show();
                            return null;
                        }
                        return null;
                    }

                    if (showChart)
                    {
                        var frm = new FrmEventChart(_res, (DataSet)list[0], phase, eventChartUnit, (int[])list[1], _identifyDevice, FrmEventChart.GraphType.Event)
                        {
                            Start = recordDateStr,
                            End = recordDateStop,
                            StartDate = recordDate,
                            EndDate = recordDateStopDate,
                            Duration = duration,
                            Minimum = eventChartUnit == "IMAX" ? minimum + " A" : minimum + " V",
                            Maximum = eventChartUnit == "IMAX" ? maximum + " A" : maximum + " V"
                        };
                        frm.Show();
                        return null;
                    }
                    // The window start is the record time moved back 10 ms for each sample before
                    // the scope start.
                    return new EventTransientData(phase, recordDate.AddMilliseconds(-10 * ((int[])list[1])[0]), recordDate, (DataSet)list[0], eventChartUnit, (int)list[3], true);
                }

                switch ((int)list[3])
                {
                    case 1:
                        eventChartUnit = "ABS-U";
                        break;

                    case 2:
                        eventChartUnit = "DIF-U";
                        break;

                    case 3:
                        eventChartUnit = "ABS-I";
                        break;

                    case 4:
                        eventChartUnit = "DIF-I";
                        break;

                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        eventChartUnit = "GEN";
                        break;
                }

                if (showChart)
                {
                    var frm = new FrmEventChart(_res, (DataSet)list[0], phase, eventChartUnit, (int[])list[1], _identifyDevice, FrmEventChart.GraphType.Transient) { Start = recordDateStr };
                    frm.Show();
                    return null;
                }

                // Transient samples are 240 ticks (24 microseconds) apart, so the window start is
                // moved back that far for each pre-trigger sample.
                return new EventTransientData(phase, recordDate.AddTicks(-240 * ((int[])list[1])[0]), recordDate, (DataSet)list[0], eventChartUnit, (int)list[3], false);
            }
            return null;
        }

        #endregion

        #region string ByteArrayToString(params byte[] ba)

        /// <summary>
        /// Byte array to string conversion.
        /// </summary>
        /// <param name="ba">Byte array</param>
        /// <returns></returns>
        private static string ByteArrayToString(params byte[] ba)
        {
            // Gives uppercase hex with no separators, so 8 bytes become 16 characters.
            string bas = BitConverter.ToString(ba);
            return bas.Replace("-", "");
        }

        #endregion

        /// <summary>
        /// Checks whether the separator bytes occur in the source at the specified index.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="separator">The separator.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        private static bool Equals(byte[] source, byte[] separator, int index)
        {
            // True when every separator byte matches the source starting at index; running past
            // the end of the source counts as a mismatch.
            return
                !separator.Where((t, i) => index + i >= source.Length || source[index + i] != t).Any();
        }

        #region DataTable GetFloatSerieAsDataTable(byte[] process, string tableName)

        /// <summary>
        /// Gets the float serie as data table.
        /// </summary>
        /// <param name="process">Byte array</param>
        /// <param name="tableName">Name of the table</param>
        /// <returns></returns>
        private static DataTable GetFloatSerieAsDataTable(byte[] process, string tableName)
        {
            var table = new DataTable(tableName);
            table.Columns.Add("x", typeof(int));
            table.Columns.Add("y", typeof(float));

            // A trailing group of fewer than 4 bytes would make Array.Copy throw, so the length
            // must be a multiple of 4.
            for (int i = 0; i < process.Length; i += 4)
            {
                var val = new byte[4];

                Array.Copy(process, i, val, 0, 4);
                // Values are stored big-endian, so the 4 bytes are reversed before BitConverter
                // reads them.
                Array.Reverse(val);

                // ReSharper disable PossibleNullReferenceException
                table.Rows.Add(i / 4, BitConverter.ToSingle(val, 0));
                // ReSharper restore PossibleNullReferenceException
            }

            return table;
        }

        #endregion

        #region DataTable GetShortSerieAsDataTable(byte[] process, string tableName, double ratio)

        /// <summary>
        /// Gets the short serie as data table.
        /// </summary>
        /// <param name="process">Byte array</param>
        /// <param name="tableName">Name of the table</param>
        /// <param name="ratio">Ratio</param>
        /// <returns></returns>
        private static DataTable GetShortSerieAsDataTable(byte[] process, string tableName, double ratio)
        {
            var table = new DataTable(tableName);
            table.Columns.Add("x", typeof(int));
            table.Columns.Add("y", typeof(float));

            for (int i = 0; i < process.Length; i += 2)
            {
                var val = new byte[2];

                Array.Copy(process, i, val, 0, 2);
                Array.Reverse(val);

                // ReSharper disable PossibleNullReferenceException
                table.Rows.Add(i / 2, BitConverter.ToInt16(val, 0) * ratio);
                // ReSharper restore PossibleNullReferenceException
            }

            return table;
        }

        #endregion
    }
}
