/*
 * Moves each data type of one PLA44 or PLA34 device into SQL, one section after another. Each
 * section first reads its resume point from the database: a last-record timestamp from the type's
 * table, and a counter from a generator whose name is G_ followed by the device type, a section
 * suffix and the GUID. It then passes both, with the device folder path for that type, to the
 * matching insert routine. Failures inside a section are stored against the device in
 * DevicesOnlineInfo, and the next section still runs. Every insert overwrites device.DevVersion,
 * and that value decides whether ripple control is fetched at the end.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace PMS.PLA
{
    public partial class SQLworker : BackgroundWorker
    {
        /// <summary>
        /// Pulls every PLA44 data type for one device in a fixed order: values, flags, event heads,
        /// transient heads, event records, transient records, energy, then ripple control. Returns
        /// true when cancellation stopped it (e.Result is set), and false when every section ran.
        /// </summary>
        private bool DownloadFromPla44Ftp(IDevices device, ProfileInfo profileInfo, ref DoWorkEventArgs e)
        {
            // The last stored timestamp and the generator value are where the download resumes.
            // Both are read outside any try block, so a failure in these reads leaves the method
            // instead of being logged against the device.
            var StartDateTime = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device + "_" + device.GUID);
            // StartDateTime and StartGenerator are shared by every section below and overwritten
            // section by section. A section that skipped its own reads would resume from the
            // previous data type's position.
            Trace.WriteLine("Record last date in SQL: " + StartDateTime);

            // For a device whose Type_device prints as T and whose GUID prints as g, the table
            // read above is T_g and this generator is G_T_0_g. Later sections put their own letter
            // code into the same pattern.
            var StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_0_" + device.GUID);
            Trace.WriteLine("Generator last in SQL: " + StartGenerator);

            // The default of -1 is passed on when the logical-card generator cannot be read. The
            // failure is recorded as "GetGeneratorError" and the values download still runs.
            var StartGeneratorL = -1;
            try
            {
                // The 0L generator, G_T_0L_g in the same example, reaches only the values insert
                // below, as lastFileSize. Every other section passes -1 there.
                StartGeneratorL = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_0L_" + device.GUID);
            }
            catch
            {
                // The second argument is true only for USB devices. Every AddNewException
                // call in this method uses the same test.
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("GetGeneratorError"), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            #region SaveValues

                // Without a profile the insert gets folder /PLA44/data/save_values/ and profileId
                // -1. With a profile named P it gets /PLA44/data/P/save_values/ and that profile's
                // DatabaseId. The second path, /save_values/, is the same either way.
                try
                {
                    // LastCommunication is stamped before the download is tried, so it moves
                    // forward even when the insert below throws.
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    // ProfileName is written only when a profile is given, so a pass without one
                    // leaves whatever name the device entry already had.
                    if (profileInfo != null)
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                    // DevVersion is replaced by whatever each insert returns. The ripple-control
                    // version check at the end reads the value left by the last section that
                    // succeeded.
                    device.DevVersion = (profileInfo == null)
                            ? InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                                "/PLA44/data/save_values/",
                                "/save_values/",
                                DevicesOnlineInfo[device.GUID],
                                lastFileSize: StartGeneratorL,
                                profileId: -1)
                            : InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                                "/PLA44/data/" + profileInfo.Name + "/save_values/",
                                "/save_values/",
                                DevicesOnlineInfo[device.GUID],
                                lastFileSize: StartGeneratorL,
                                profileId: profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    // This goes to log4net at Warn level, while other failures go only to Trace.
                    // Because the stored exception text is the same for every section, the section
                    // name in this warning is what shows where the mismatch happened.
                    log.Warn("PLA44 SaveValues: Serial number does not match.");
                    // A serial mismatch is logged and recorded as a plain Exception named
                    // "SerialNumberException". The next section still runs.
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    // Trace gets only the message, while AddNewException below gets the exception
                    // object itself.
                    Trace.WriteLine(ex.Message);
                    // Any other failure is recorded per device and swallowed, so one failing data
                    // type does not block the rest.
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }

            // Cancellation is checked only between sections, so a download already in progress
            // finishes before the method returns.
            if (CancellationPending)
            {
                // Returning true is the only cancellation signal to the caller. e.Cancel is never
                // set here, and e changes only through its Result.
                e.Result = Result;
                return true;
            }
            #endregion

            #region Flags

            // Flags, event heads and transient heads read their resume point with the Decimal
            // variant. Values, energy and ripple control use the plain DateTime variant.
            StartDateTime = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_F_" + device.GUID);
            // Each data type has its own table suffix (F, E, T, W, R) and generator suffix (F0,
            // E0, E1, T0, T1, W0, R0). Mixing them up would resume from another type's position.
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_F0_" + device.GUID);

                // In the running example this section reads table T_F_g and generator G_T_F0_g.
                try
                {
                    // LastCommunication is stamped again by every section. After a pass it holds
                    // the time the last attempted section began, not the time the download ended.
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                    // Flags use the same insert routine as values, with lastFileSize -1. The
                    // folder is /PLA44/data/flags/, or /PLA44/data/P/flags/ for a profile named P,
                    // and the subfolder is /flags/.
                    device.DevVersion = (profileInfo == null)
                        ? InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/flags/",
                            "/flags/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: -1) 
                        : InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/" + profileInfo.Name + "/flags/",
                            "/flags/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: profileInfo.DatabaseId); 
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA44 Flags: Serial number does not match.");
                    // The caught SerialNumberException is not bound to a variable. Only a new
                    // Exception carrying that name is stored, so nothing from the original reaches
                    // the device entry.
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    // This trace line has no section label, so a message seen here can come from
                    // any section.
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Events Head

            // Event heads read table T_E_g and generator G_T_E0_g. The E1 generator read later
            // belongs to event records, so the heads and records of events keep separate
            // positions.
            StartDateTime = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_E_" + device.GUID);
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_E0_" + device.GUID);

                try
                { 
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                    // Heads go through the same InsertPLA44record2SQL routine as values and flags,
                    // with the events_heads folder and subfolder.
                    device.DevVersion = (profileInfo == null)
                        ? InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/events_heads/",
                            "/events_heads/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: -1) 
                        : InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/" + profileInfo.Name + "/events_heads/",
                            "/events_heads/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: profileInfo.DatabaseId); 
                }
                catch (SerialNumberException)
                {
                    // "Events" marks the heads section here. The records section further down logs
                    // "Events data".
                    log.Warn("PLA44 Events: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Tran Head

            // Transient heads read table T_T_g and generator G_T_T0_g. Transient records later use
            // G_T_T1_g instead.
            StartDateTime = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_T_" + device.GUID);
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_T0_" + device.GUID);

                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                    // As with event heads, the subfolder /tran_heads/ repeats the last segment of
                    // the folder path.
                    device.DevVersion = (profileInfo == null)
                        ? InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/tran_heads/",
                            "/tran_heads/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: -1) 
                        : InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/" + profileInfo.Name + "/tran_heads/",
                            "/tran_heads/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: profileInfo.DatabaseId); 
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA44 Transients: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Events Record

            // Event records have no timestamp resume point. They resume only from the E1
            // generator, and StartDateTime is not used here.
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_E1_" + device.GUID);

                // Only the folder, generator, device entry and profileId are passed here. The
                // profile still decides the folder segment and profileId, as in the other
                // sections.
                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                    // Records go through the DataEventTrans variant, which takes no subfolder and
                    // no logical-card generator.
                    device.DevVersion = (profileInfo == null)
                        ? InsertPLA44record2SQL_DataEventTrans(device, StartGenerator,
                            "/PLA44/data/events_records/",
                            DevicesOnlineInfo[device.GUID],
                            profileId: -1) 
                        : InsertPLA44record2SQL_DataEventTrans(device, StartGenerator,
                            "/PLA44/data/" + profileInfo.Name + "/events_records/",
                            DevicesOnlineInfo[device.GUID],
                            profileId: profileInfo.DatabaseId); 
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA44 Events data: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }

            // This check runs even when the records insert threw, the same as after every other
            // section.
            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Tran Record

            // Transient records resume only from the T1 generator, the same way as event records.
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_T1_" + device.GUID);

                // The T1 generator, G_T_T1_g in the running example, is read outside this try. A
                // database failure while reading it leaves the method without adding anything to
                // DevicesOnlineInfo.
                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                    device.DevVersion = (profileInfo == null)
                        ? InsertPLA44record2SQL_DataEventTrans(device, StartGenerator,
                            "/PLA44/data/tran_records/",
                            DevicesOnlineInfo[device.GUID],
                            profileId: -1) 
                        : InsertPLA44record2SQL_DataEventTrans(device, StartGenerator,
                            "/PLA44/data/" + profileInfo.Name + "/tran_records/",
                            DevicesOnlineInfo[device.GUID],
                            profileId: profileInfo.DatabaseId); 
                }
                catch (SerialNumberException)
                {
                    // "Transients data" tells a mismatch here apart from the heads section, which
                    // logs "Transients".
                    log.Warn("PLA44 Transients data: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Save Energy

            // Energy goes back to the plain DateTime lookup on the W table.
            StartDateTime = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device + "_W_" + device.GUID);
            // In the running example the energy generator is G_T_W0_g.
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_W0_" + device.GUID);

                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                    // Energy is the last section that runs for every device. If it succeeds, the
                    // DevVersion it returns is the one the ripple-control check below reads.
                    device.DevVersion = (profileInfo == null)
                            ? InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/save_energy/",
                            "/save_energy/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: -1)
                            : InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/" + profileInfo.Name + "/save_energy/",
                            "/save_energy/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA44 Energy: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }

            // This check comes before the version test, so a cancelled pass never reaches ripple
            // control.
            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region RippleControl

            // Ripple control is downloaded only when the device version is at least
            // _tableVersion1_0_60. If every earlier section threw, the version checked here is the
            // one the device carried before this call.
            if (device.DevVersion.Version >= _tableVersion1_0_60)
            {
                // This section's reads are inside the version check, so older devices never touch
                // the R table or the R0 generator.
                StartDateTime = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device.ToString() + "_R_" + device.GUID);
                // In the running example these are table T_R_g and generator G_T_R0_g. Both reads
                // are outside the try, like those of the other sections.
                StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_R0_" + device.GUID);
                    try
                    {
                        DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                        if (profileInfo != null)
                            DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                        // This insert also overwrites DevVersion, but nothing later in the method
                        // reads the new value.
                        device.DevVersion = (profileInfo == null)
                            ? InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/ripple_control/",
                            "/ripple_control/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: -1)
                            : InsertPLA44record2SQL(device, StartGenerator, StartDateTime,
                            "/PLA44/data/" + profileInfo.Name + "/ripple_control/",
                            "/ripple_control/",
                            DevicesOnlineInfo[device.GUID],
                            lastFileSize: -1,
                            profileId: profileInfo.DatabaseId);
                    }
                    catch (SerialNumberException)
                    {
                        log.Warn("PLA44 RippleControl: Serial number does not match.");
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                            device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                        DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                    }

                // When the version is below the threshold, this check is skipped along with the
                // section, and the method goes on to set FoldersCompleted.
                if (CancellationPending)
                {
                    e.Result = Result;
                    return true;
                }
            }
            #endregion

            // FoldersCompleted is updated only when all sections ran. A cancelled pass returns
            // earlier and leaves it unchanged.
            DevicesOnlineInfo[device.GUID].FoldersCompleted = GetFolderNumber(Completed);
            // False is returned even if every section threw. Such failures appear only in
            // DevicesOnlineInfo, through AddNewException.
            return false;
        }

        /// <summary>
        /// The PLA34 counterpart of the method above. It uses the same section order, table
        /// suffixes and generator suffixes, reads from /PLA34/ folders, and calls the PLA34 insert
        /// routines. Returns true on cancellation and false when finished.
        /// </summary>
        private bool DownloadFromPla34Ftp(IDevices device, ProfileInfo profileInfo, ref DoWorkEventArgs e)
        {
            #region SaveValues

            // The resume point for values is read outside any try block, so a database failure
            // here leaves the method.
            var StartDateTime = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device + "_" + device.GUID);
            // Values use table T_g and generator G_T_0_g, the same names as in the PLA44 method,
            // so for a given device both methods resume from the same rows.
            Trace.WriteLine("Record last date in SQL: " + StartDateTime);

            var StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_0_" + device.GUID);
            Trace.WriteLine("Generator last in SQL: " + StartGenerator);

            // Stays -1 if the logical-card generator cannot be read. The values download still
            // runs with that value.
            var StartGeneratorL = -1;
            // Unlike the 0_ read above, this read is guarded. In the same example it reads
            // generator G_T_0L_g.
            try
            {
                StartGeneratorL = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_0L_" + device.GUID);
            }
            catch
            {
                // This entry carries only the name GetGeneratorError. The database exception that
                // caused it is not kept.
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("GetGeneratorError"), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
                

            // Without a profile the folder is /PLA34/data/save_values/ and profileId is -1. With a
            // profile named P it is /PLA34/data/P/save_values/ with that profile's DatabaseId.
            try
            {
                DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                // With profileInfo null, ProfileName keeps whatever value the entry already had.
                if (profileInfo != null)
                    DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                // DevVersion is overwritten by each successful insert. The ripple-control gate at
                // the end depends on the last one.
                device.DevVersion = (profileInfo == null)
                    ? InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/save_values/",
                        "/save_values/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: StartGeneratorL,
                        profileId: -1) 
                    : InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/" + profileInfo.Name + "/save_values/",
                        "/save_values/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: StartGeneratorL,
                        profileId: profileInfo.DatabaseId);
            }
            catch (SerialNumberException)
            {
                // Recorded as a plain Exception named "SerialNumberException". Processing moves on
                // to the next section.
                log.Warn("PLA34 SaveValues: Serial number does not match.");
                // The caught exception is not bound to a variable, so nothing from it reaches the
                // stored entry.
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                    device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            catch (Exception ex)
            {
                // Only the message goes to Trace, and no section label is added.
                Trace.WriteLine(ex.Message);
                DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }

            // Checked between sections only. A running download is not interrupted.
            if (CancellationPending)
            {
                // e.Cancel is left unchanged. The caller learns of the stop only from the true
                // return value, and finds the worker's Result in e.
                e.Result = Result;
                return true;
            }
            #endregion

            #region Flags

            // Flags, event heads and transient heads resume from the Decimal timestamp lookup.
            StartDateTime = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_F_" + device.GUID);
            // Flags use generator G_T_F0_g in the same example, together with the Decimal
            // timestamp lookup on table T_F_g.
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_F0_" + device.GUID);

            try
            {
                DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                if (profileInfo != null)
                    DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                // lastFileSize is -1 for flags and for every later section. Only values passes the
                // 0L generator.
                device.DevVersion = (profileInfo == null)
                    ? InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/flags/",
                        "/flags/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: -1) 
                    : InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/" + profileInfo.Name + "/flags/",
                        "/flags/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: profileInfo.DatabaseId);
            }
            catch (SerialNumberException)
            {
                // The section name in this warning is the only record of which section had the
                // mismatch.
                log.Warn("PLA34 Flags: Serial number does not match.");
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                    device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Events Head

            // Event heads read table T_E_g and generator G_T_E0_g. E1 is kept for event records.
            StartDateTime = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_E_" + device.GUID);
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_E0_" + device.GUID);

            try
            {
                DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                if (profileInfo != null)
                    DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                // Heads use the same InsertPLA34record2SQL routine as values, with the subfolder
                // /events_heads/.
                device.DevVersion = (profileInfo == null)
                    ? InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/events_heads/",
                        "/events_heads/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: -1) 
                    : InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/" + profileInfo.Name + "/events_heads/",
                        "/events_heads/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: profileInfo.DatabaseId);
            }
            catch (SerialNumberException)
            {
                log.Warn("PLA34 Events: Serial number does not match.");
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                    device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Tran Head

            // Transient heads read table T_T_g and generator G_T_T0_g. T1 is read later for the
            // records.
            StartDateTime = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_T_" + device.GUID);
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_T0_" + device.GUID);

            try
            {
                DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                if (profileInfo != null)
                    DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                device.DevVersion = (profileInfo == null)
                    ? InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/tran_heads/",
                        "/tran_heads/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: -1) 
                    : InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/" + profileInfo.Name + "/tran_heads/",
                        "/tran_heads/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: profileInfo.DatabaseId);
            }
            catch (SerialNumberException)
            {
                // "Transients" marks the heads section. The records section logs "Transients
                // data".
                log.Warn("PLA34 Transients: Serial number does not match.");
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                    device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Events Record

            // Event records resume only from the E1 generator. No timestamp is read for them.
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_E1_" + device.GUID);

            // The E1 generator read just above is not in a try. A database failure there leaves
            // the method without recording anything against the device.
            try
            {
                DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                if (profileInfo != null)
                    DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                // The DataEventTrans variant takes no timestamp, subfolder or lastFileSize. The
                // profile still decides the folder segment and profileId.
                device.DevVersion = (profileInfo == null)
                    ? InsertPLA34record2SQL_DataEventTrans(device, StartGenerator,
                        "/PLA34/data/events_records/",
                        DevicesOnlineInfo[device.GUID],
                        profileId: -1) 
                    : InsertPLA34record2SQL_DataEventTrans(device, StartGenerator,
                        "/PLA34/data/" + profileInfo.Name + "/events_records/",
                        DevicesOnlineInfo[device.GUID],
                        profileId: profileInfo.DatabaseId);
            }
            catch (SerialNumberException)
            {
                log.Warn("PLA34 Events data: Serial number does not match.");
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                    device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }

            // This check runs even if the insert threw, as after every section.
            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Tran Record

            // Transient records resume only from the T1 generator.
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_T1_" + device.GUID);

            // In the same example this section resumes from generator G_T_T1_g.
            try
            {
                DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                if (profileInfo != null)
                    DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                device.DevVersion = (profileInfo == null)
                    ? InsertPLA34record2SQL_DataEventTrans(device, StartGenerator,
                        "/PLA34/data/tran_records/",
                        DevicesOnlineInfo[device.GUID],
                        profileId: -1) 
                    : InsertPLA34record2SQL_DataEventTrans(device, StartGenerator,
                        "/PLA34/data/" + profileInfo.Name + "/tran_records/",
                        DevicesOnlineInfo[device.GUID],
                        profileId: profileInfo.DatabaseId);
            }
            catch (SerialNumberException)
            {
                log.Warn("PLA34 Transients data: Serial number does not match.");
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                    device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region Save Energy

            // Energy uses the plain DateTime lookup on the W table.
            StartDateTime = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device + "_W_" + device.GUID);
            // The energy generator is G_T_W0_g. As with values, Type_device is joined without
            // ToString, which gives the same text for a non-null value because string
            // concatenation calls ToString.
            StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_W0_" + device.GUID);

            try
            {
                DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                if (profileInfo != null)
                    DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                // This is the last section every device runs. If it succeeds, the DevVersion it
                // returns is what the ripple-control test below reads.
                device.DevVersion = (profileInfo == null)
                        ? InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/save_energy/",
                        "/save_energy/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: -1)
                        : InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/" + profileInfo.Name + "/save_energy/",
                        "/save_energy/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: profileInfo.DatabaseId);
            }
            catch (SerialNumberException)
            {
                log.Warn("PLA34 Energy: Serial number does not match.");
                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                    device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
            }
            
            // This check comes before the version test, so a cancelled pass never starts ripple
            // control.
            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }
            #endregion

            #region RippleControl

            // PLA34 devices need only _tableVersion1_0_40 for ripple control, a lower threshold
            // than the PLA44 check.
            if (device.DevVersion.Version >= _tableVersion1_0_40)
            {
                // In the same example these are table T_R_g and generator G_T_R0_g, both read
                // outside the try below.
                StartDateTime = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device.ToString() + "_R_" + device.GUID);
                StartGenerator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_R0_" + device.GUID);

                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;

                    // This insert also overwrites DevVersion, but nothing after it in the method
                    // reads the new value.
                    device.DevVersion = (profileInfo == null)
                        ? InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/ripple_control/",
                        "/ripple_control/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: -1)
                        : InsertPLA34record2SQL(device, StartGenerator, StartDateTime,
                        "/PLA34/data/" + profileInfo.Name + "/ripple_control/",
                        "/ripple_control/",
                        DevicesOnlineInfo[device.GUID],
                        lastFileSize: -1,
                        profileId: profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA34 RippleControl: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }

                // When the version is below the threshold, this check is skipped together with the
                // section, and the method falls through to FoldersCompleted.
                if (CancellationPending)
                {
                    e.Result = Result;
                    return true;
                }
            }
            #endregion

            // Reached only without cancellation, so FoldersCompleted reflects a full pass.
            DevicesOnlineInfo[device.GUID].FoldersCompleted = GetFolderNumber(Completed);
            // False means the pass was not cancelled. Sections that failed show up only through
            // the entries added by AddNewException.
            return false;
        }

    }


}
