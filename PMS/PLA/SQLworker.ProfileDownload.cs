/*
 * Copies measurement data from PLA devices into SQL, one device profile at a time.
 * DownloadFromPlaFtp lists the profiles found on the device and matches them by name and start
 * time against the device's profile table (<type>_P_<GUID>) and its generator. It first resumes
 * the profile the generator points at, then handles each remaining finished profile by inserting
 * it, updating its end time or skipping it, and downloads the running profile last. Each download
 * goes to a per-device method; for PLA404 that is DownloadFromPla404Ftp, which walks eight data
 * folders in a fixed order. Every step records progress and errors in DevicesOnlineInfo under the
 * device GUID, and a true result from any download means stop now, so callers return true at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using log4net;


namespace PMS.PLA
{
    public partial class SQLworker : BackgroundWorker
    {
        /// <summary>
        /// Shared by all SQLworker instances and named after the declaring type; only the
        /// serial-number mismatch warnings go through it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds a list of byte arrays together with a version and a serial number; all three
        /// fields are readonly, so they are set only by the constructor.
        /// </summary>
        private class FileData
        {
            public readonly List<byte[]> Data;
            public readonly Version Version;
            public readonly string SerialNumber;

            /// <summary>
            /// Keeps the list reference it is given rather than a copy, so later changes the caller
            /// makes to that list show through Data.
            /// </summary>
            public FileData(List<byte[]> data, Version version, string serialnumber)
            {
                Data = data;
                Version = version;
                SerialNumber = serialnumber;
            }
        }

        /// <summary>
        /// Downloads each PLA404 data folder for one profile into its own SQL table. Each folder
        /// step reads the last stored record time and the generator for that table, then passes
        /// them to an insert helper, which returns the device version. An exception inside a step
        /// is recorded and the next folder still runs, but the SQL reads before each try block are
        /// outside it, so their failures reach the caller. Returns true when cancellation is
        /// pending after any folder, otherwise false after setting FoldersCompleted to 8.
        /// </summary>
        private bool DownloadFromPla404Ftp(IDevices device, ProfileInfo profileInfo, ref DoWorkEventArgs e)
        {
            // Both locals are reused by every folder step, and each step overwrites them with its
            // own table's values before use.
            DateTime lastRegister;
            int generator;
            #region values2SQLtable

            // Names are built from the device type enum and the GUID; for a PLA404 device this
            // reads table PLA404_<GUID> and generator G_PLA404_0_<GUID>.
            lastRegister = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device + "_" + device.GUID);
                Trace.WriteLine("Record last date in SQL: " + lastRegister);
                generator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_0_" + device.GUID);
                Trace.WriteLine("Generator last in SQL: " + generator);

                // Stays -1 when the generator read below fails, and in that case -1 is what the
                // save_values insert receives.
                int generatorLog = -1;
                try
                {
                    generatorLog = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_0L_" + device.GUID);
                }
                catch (Exception)
                {
                   
                    // A failed read is recorded as "GetGeneratorError" but does not stop the
                    // folder; the second argument is true only for USB devices, and every error
                    // report in this file passes it the same way.
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("GetGeneratorError"), (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }
                try
                {
                    // Refreshed before every folder step, so a long download keeps showing recent
                    // activity for the device.
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                    {
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;
                    }

                    // With no profile the default folder /PLA404/data/save_values/ is read; with a
                    // profile named P1 the folder is /PLA404/data/P1/save_values/ and the
                    // profile's DatabaseId is passed too. "/save_values/" is the same key that
                    // GetFolderNumber maps to 0.
                    device.DevVersion = profileInfo == null
                        ? InsertPLA404record2SQL(device, generator, lastRegister, "/PLA404/data/save_values/",
                            "/save_values/", DevicesOnlineInfo[device.GUID], generatorLog)
                        : InsertPLA404record2SQL(device, generator, lastRegister,
                            "/PLA404/data/" + profileInfo.Name + "/save_values/", "/save_values/", DevicesOnlineInfo[device.GUID],
                            generatorLog, profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    // When the insert throws, the assignment to DevVersion never happens, so the
                    // device keeps the version it had before this step.
                    log.Warn("PLA404 SaveValues: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    // Any other failure is recorded for the device and the method moves on to the
                    // next folder instead of ending.
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }
            

            // Checked after each folder so a cancel takes effect between folders. Returning true
            // makes DownloadFromPlaFtp return true at once as well.
            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }

            #endregion values2SQLtable

            #region flags2SQLtable

            // Flags use the Decimal variant of the last-record read, like the event and transient
            // heads, while save_values, save_energy and ripple_control use the plain one. The
            // table suffix is _F_ and the generator suffix is _F0_.
            lastRegister = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_F_" + device.GUID);
                generator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_F0_" + device.GUID);
                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                    {
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;
                    }

                    // Passes -1 as the log generator only in the profile branch; the branch
                    // without a profile leaves that argument to its default.
                    device.DevVersion = profileInfo == null
                        ? InsertPLA404record2SQL(device, generator, lastRegister, "/PLA404/data/flags/", "/flags/",
                            DevicesOnlineInfo[device.GUID])
                        : InsertPLA404record2SQL(device, generator, lastRegister,
                            "/PLA404/data/" + profileInfo.Name + "/flags/", "/flags/", DevicesOnlineInfo[device.GUID],
                            -1, profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA404 Flags: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }
            

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }

            #endregion flags2SQLtable

            #region events_heads2SQLtable

            // Event heads use table suffix _E_ and generator suffix _E0_; otherwise the step has
            // the same shape as the flags step.
            lastRegister = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_E_" + device.GUID);
                generator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_E0_" + device.GUID);
                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                    {
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;
                    }

                    device.DevVersion = profileInfo == null
                        ? InsertPLA404record2SQL(device, generator, lastRegister, "/PLA404/data/events_heads/",
                            "/events_heads/", DevicesOnlineInfo[device.GUID])
                        : InsertPLA404record2SQL(device, generator, lastRegister,
                            "/PLA404/data/" + profileInfo.Name + "/events_heads/", "/events_heads/",
                            DevicesOnlineInfo[device.GUID], -1, profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA404 Events: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }

            

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }

            #endregion events_heads2SQLtable

            #region tran_heads2SQLtable

            // Transient heads use table suffix _T_ and generator suffix _T0_.
            lastRegister = SinksSQL.SelectDateTimeLastRecordDecimal(ConnectionString, device.Type_device.ToString() + "_T_" + device.GUID);
                generator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_T0_" + device.GUID);
                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                    {
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;
                    }

                    device.DevVersion = profileInfo == null
                        ? InsertPLA404record2SQL(device, generator, lastRegister, "/PLA404/data/tran_heads/",
                            "/tran_heads/", DevicesOnlineInfo[device.GUID])
                        : InsertPLA404record2SQL(device, generator, lastRegister,
                            "/PLA404/data/" + profileInfo.Name + "/tran_heads/", "/tran_heads/",
                            DevicesOnlineInfo[device.GUID], -1, profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA404 Transients: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }

            

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }

            #endregion tran_heads2SQLtable

            #region events_records2SQLtable

            // Event records need no last-record time. Only the _E1_ generator is read, and the
            // _DataEventTrans helper takes neither a date nor a folder key.
            generator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_E1_" + device.GUID);
                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                    {
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;
                    }

                    // Without a profile the folder is /PLA404/data/events_records/, and with one
                    // it is /PLA404/data/<name>/events_records/ plus the profile's DatabaseId.
                    device.DevVersion = profileInfo == null
                        ? InsertPLA404record2SQL_DataEventTrans(device, generator, "/PLA404/data/events_records/",
                            DevicesOnlineInfo[device.GUID])
                        : InsertPLA404record2SQL_DataEventTrans(device, generator,
                            "/PLA404/data/" + profileInfo.Name + "/events_records/", DevicesOnlineInfo[device.GUID], profileInfo.DatabaseId);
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
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }

            

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }

            #endregion events_records2SQLtable

            #region tran_records2SQLtable

            // Transient records are handled the same way as event records, using the _T1_
            // generator and the tran_records folder.
            generator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_T1_" + device.GUID);
                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                    {
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;
                    }

                    device.DevVersion = profileInfo == null
                        ? InsertPLA404record2SQL_DataEventTrans(device, generator, "/PLA404/data/tran_records/",
                            DevicesOnlineInfo[device.GUID])
                        : InsertPLA404record2SQL_DataEventTrans(device, generator,
                            "/PLA404/data/" + profileInfo.Name + "/tran_records/", DevicesOnlineInfo[device.GUID], profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA404 Transients data: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }
            

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }

            #endregion tran_records2SQLtable

            #region energy2SQLtable

            // Energy reads its last record time from the _W_ table with the plain DateTime
            // variant, and reads its generator from _W0_.
            lastRegister = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device + "_W_" + device.GUID);
                generator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device + "_W0_" + device.GUID);
                try
                {
                    DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    if (profileInfo != null)
                    {
                        DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;
                    }

                    device.DevVersion = profileInfo == null
                        ? InsertPLA404record2SQL(device, generator, lastRegister, "/PLA404/data/save_energy/",
                            "/save_energy/", DevicesOnlineInfo[device.GUID])
                        : InsertPLA404record2SQL(device, generator, lastRegister,
                            "/PLA404/data/" + profileInfo.Name + "/save_energy/", "/save_energy/",
                            DevicesOnlineInfo[device.GUID], -1, profileInfo.DatabaseId);
                }
                catch (SerialNumberException)
                {
                    log.Warn("PLA404 Energy: Serial number does not match.");
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(ex, (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }
            

            if (CancellationPending)
            {
                e.Result = Result;
                return true;
            }

            #endregion energy2SQLtable

            #region ripple_control2SQLTable

            // DevVersion has been reassigned by every successful step above, so this compares the
            // version returned last. Ripple-control data is read only when that version is at
            // least _tableVersion1_0_20.
            if (device.DevVersion.Version >= _tableVersion1_0_20)
            {
                #region ripple_controle2SQLtable

                // Uses table suffix _R_ and generator suffix _R0_, the last suffix that
                // ClearGenerators also sets.
                lastRegister = SinksSQL.SelectDateTimeLastRecord(ConnectionString, device.Type_device.ToString() + "_R_" + device.GUID);
                    generator = SinksSQL.GetGeneratorValue(ConnectionString, "G_" + device.Type_device.ToString() + "_R0_" + device.GUID);
                    try
                    {
                        DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                        if (profileInfo != null)
                        {
                            DevicesOnlineInfo[device.GUID].ProfileName = profileInfo.Name;
                        }

                        device.DevVersion = profileInfo == null
                            ? this.InsertPLA404record2SQL(device, generator, lastRegister, "/PLA404/data/ripple_control/",
                                "/ripple_control/", DevicesOnlineInfo[device.GUID])
                            : this.InsertPLA404record2SQL(device, generator, lastRegister,
                                "/PLA404/data/" + profileInfo.Name + "/ripple_control/", "/ripple_control/",
                                DevicesOnlineInfo[device.GUID], -1, profileInfo.DatabaseId);
                    }
                    catch (SerialNumberException)
                    {
                        log.Warn("PLA404 RippleControl: Serial number does not match.");
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("SerialNumberException"),
                            device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                        DevicesOnlineInfo[device.GUID].AddNewException(ex,
                            (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                    }

                

                // This is the last cancellation point; passing it means every folder step has run.
                if (CancellationPending)
                {
                    e.Result = Result;
                    return true;
                }

                #endregion ripple_controle2SQLtable
            }

            #endregion ripple_control2SQLTable

            // GetFolderNumber(Completed) is 8, which marks the whole profile as done for this
            // device.
            DevicesOnlineInfo[device.GUID].FoldersCompleted = GetFolderNumber(Completed);
            return false;
        }


        #region WPD & FTP
        #region PLA404
        #endregion PLA404

        /// <summary>
        /// Decides which device profiles to download and in what order, keeping the profile table
        /// in step with the device. Returns true only when a per-device download returns true, for
        /// example a cancel in DownloadFromPla404Ftp. Every other exit, including error exits,
        /// returns false. lastProfile is only read here, to recognise the last assigned profile.
        /// </summary>
        private bool DownloadFromPlaFtp(IDevices device, ref ProfileInfo lastProfile, ref DoWorkEventArgs e)
        {
            // Stays null unless the WPD id lookup yields nothing, in which case the device itself
            // is handed to LoadProfilesOnFtp.
            IDevices wpdDevice = null;
            var wpdDeviceId = "";
            try
            {
                // A failed lookup is only printed, so wpdDeviceId stays "" and is treated the same
                // as "not found".
                wpdDeviceId = Utilities.GetMyDeviceWpdId(device.DevVersion.SerialNumber);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            if (string.IsNullOrEmpty(wpdDeviceId))
            {
                wpdDevice = device;
            }
                
            DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
            // Sets the progress marker to -2 (Started) before any folder work begins.
            DevicesOnlineInfo[device.GUID].FoldersCompleted = GetFolderNumber(Started);
            // Holds profile names; entries are removed as they are handled, and the loop below
            // runs until the list is empty.
            var ftpProfileList = Common.LoadProfilesOnFtp(wpdDevice, device.DevVersion.SerialNumber, device.Type_device, DevicesOnlineInfo[device.GUID]);
            ProfileInfo runnigProfile = null;

            // The profile table and its generator are read once here to find the profile the
            // generator currently points at.
            DataTable DT = SinksSQL.PlaGetProfiles(ConnectionString, device.Type_device + "_P_" + device.GUID);
            int profileGenerator = SinksSQL.GetGeneratorValue(ConnectionString,
                "G_" + device.Type_device + "_P_" + device.GUID);

            // The (int) cast expects an integer ID column. At most one row is used, the first with
            // ID equal to the generator.
            var rowList = DT.Rows.Cast<DataRow>().Where(dr => (int)dr["ID"] == profileGenerator);
            if (rowList.Any())
            {
                // Only the first space-separated token of NAME is compared; for NAME "P1 extra"
                // the device path is P1.
                var profilePath = rowList.First()["NAME"].ToString().Split(' ').First();
                // The stored profile is resumed only if the device still lists it.
                if (ftpProfileList.Contains(profilePath))
                {
                    //Depending on the device
                    ProfileInfo file = null;
                    try
                    {
                        switch (device.Type_device)
                        {
                           
                            case TYPE_DEVICE.PLA44:
                                // The device folder is built from the device type, e.g.
                                // /PLA44/data/P1 for a PLA44 device.
                                file = GetProfileInfoFromfile(device, _selectedDevice, "/PLA44/data/" + profilePath, false);
                                break;
                            case TYPE_DEVICE.PLA34:
                                file = GetProfileInfoFromfile(device, _selectedDevice, "/PLA34/data/" + profilePath, false);
                                break;
                            case TYPE_DEVICE.PLA404:
                                file = GetProfileInfoFromfile(device, _selectedDevice, "/PLA404/data/" + profilePath, false);
                                break;
                        }
                    }
                    catch
                    {
                        // A failure to read the profile file abandons the whole download for this
                        // device, not just this profile.
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("ProfileInfoException"), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        return false;
                    }
                   
                    // Ties the downloaded data to the database row the generator points at.
                    file.DatabaseId = profileGenerator;
                    switch (device.Type_device)
                    {

                        case TYPE_DEVICE.PLA44:
                            if (DownloadFromPla44Ftp(device, file, ref e) != false)
                                return true;
                            break;
                        case TYPE_DEVICE.PLA34:
                            if (DownloadFromPla34Ftp(device, file, ref e) != false)
                                return true;
                            break;
                        case TYPE_DEVICE.PLA404:
                            if (DownloadFromPla404Ftp(device, file, ref e) != false)
                                return true;
                            break;
                    }

                    // By De Morgan this returns when (FTP errors and the device uses FTP) or (WPD
                    // errors and a WPD id exists), so a failed resume is not followed by other
                    // profiles.
                    if (!((!DevicesOnlineInfo[device.GUID].DownloadWithErrorFtp || device.COMMinterface.PROTOCOL != TYPE_PROTOCOL.FTP)
                         && (!DevicesOnlineInfo[device.GUID].DownloadWithErrorWpd || string.IsNullOrEmpty(wpdDeviceId))))
                    {
                        return false;
                    }
                    // A resumed profile that is still running (start before now and end after now,
                    // both in UTC) ends the method here, so the remaining profiles wait for a
                    // later call.
                    if ((file.Start < DateTime.Now.ToUniversalTime()) && (file.End > DateTime.Now.ToUniversalTime()))
                    {
                        return false;
                    }
                    // Only a finished resumed profile is dropped from the list, so the loop below
                    // does not download it a second time.
                    ftpProfileList.Remove(profilePath);
                }
            }

            // Each pass handles the first remaining name. Every path either removes that name or
            // leaves the loop, so the loop always ends.
            while (ftpProfileList.Count > 0)
            {
                // Read again on every pass because earlier passes may have inserted rows or
                // changed the generator through ClearGenerators.
                DT = SinksSQL.PlaGetProfiles(ConnectionString, device.Type_device + "_P_" + device.GUID);
                profileGenerator = SinksSQL.GetGeneratorValue(ConnectionString,
                    "G_" + device.Type_device + "_P_" + device.GUID);
                ProfileInfo file = null;
                // The profile being handled is always the first name in the list, so every path
                // must remove it before using continue.
                var profile = ftpProfileList.First();
                try
                {
                    switch (device.Type_device)
                    {
                        case TYPE_DEVICE.PLA44:
                            file = GetProfileInfoFromfile(device, _selectedDevice, "/PLA44/data/" + profile, false);
                            break;
                        case TYPE_DEVICE.PLA34:
                            file = GetProfileInfoFromfile(device, _selectedDevice, "/PLA34/data/" + profile, false);
                            break;
                        case TYPE_DEVICE.PLA404:
                            file = GetProfileInfoFromfile(device, _selectedDevice, "/PLA404/data/" + profile, false);
                            break;
                    }
                }
                catch
                {
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("ProfileInfoException"), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                    // A profile that cannot be read ends the loop; names still in the list are
                    // left for a later call.
                    break;
                }

                // The running profile is not downloaded here. It is kept for the final step, so
                // finished profiles are stored before it.
                if (file.Start < DateTime.Now.ToUniversalTime() && file.End > DateTime.Now.ToUniversalTime())
                {
                    //en la ultima profile se toma la profile en curso _0_ 
                    runnigProfile = file;
                    // Records the generator value read at the start of this pass; this stays the
                    // running profile's DatabaseId unless a new row is inserted after the loop.
                    runnigProfile.DatabaseId = profileGenerator;
                    ftpProfileList.Remove(profile);
                }
                else
                {
                    try
                    {
                        // Rows are matched by the first token of NAME, the same rule used for the
                        // resumed profile above.
                        var matchingProfiles = DT.Rows.Cast<DataRow>().
                            Where(row =>
                                row["NAME"].ToString().Split(' ').First() == profile);
                        if (matchingProfiles.Any())
                        {
                            #region profile in  SQLDB
                            // Takes the first row with the same name whose start time equals the
                            // file's start under AreDateTimesEquals.
                            DataRow profileByDateMatch = null;
                            foreach (DataRow findProfile in matchingProfiles)
                            {
                                if (AreDateTimesEquals(((DateTime)findProfile["RECORD_DATETIME"]), file.Start))
                                {
                                    profileByDateMatch = findProfile;
                                    break;
                                }
                            }

                            if (profileByDateMatch != null)
                            {
                                // The matched row is the one most recently used when its ID equals
                                // lastProfile.Id or the current generator value.
                                if ((lastProfile != null && (int)profileByDateMatch["ID"] == lastProfile.Id) ||
                                    (int)profileByDateMatch["ID"] == profileGenerator)
                                {
                                    //el profile existe en la base de datos y es igual a la ultima asignada
                                    if (DT.Columns.Contains("DELETED") &&
                                        (string)profileByDateMatch["DELETED"] == "1")
                                    {
                                        // Rows whose DELETED column holds "1" are skipped without
                                        // a download. A non-string value there throws, and the
                                        // outer catch then reports ProfileInfoException and ends
                                        // the loop.
                                        ftpProfileList.Remove(profile);
                                        continue;
                                    }

                                    // Id comes from lastProfile when it is given and from the
                                    // generator otherwise, while DatabaseId always points at the
                                    // matched row.
                                    file.Id = lastProfile == null ? profileGenerator : lastProfile.Id;
                                    file.DatabaseId = (int)profileByDateMatch["ID"];

                                    //depending on the device
                                    switch (device.Type_device)
                                    {

                                        case TYPE_DEVICE.PLA44:
                                            if (DownloadFromPla44Ftp(device, file, ref e) != false)
                                                return true;
                                            break;
                                        case TYPE_DEVICE.PLA34:
                                            if (DownloadFromPla34Ftp(device, file, ref e) != false)
                                                return true;
                                            break;
                                        case TYPE_DEVICE.PLA404:
                                            if (DownloadFromPla404Ftp(device, file, ref e) != false)
                                                return true;
                                            break;
                                    }

                                    

                                    // After a download with errors the loop stops and the name
                                    // stays in the list; after a clean download the name is
                                    // removed and the next one is handled.
                                    if ((DevicesOnlineInfo[device.GUID].DownloadWithErrorFtp &&
                                        device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.FTP) ||
                                        (DevicesOnlineInfo[device.GUID].DownloadWithErrorWpd &&
                                            !String.IsNullOrEmpty(wpdDeviceId)))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        ftpProfileList.Remove(profile);
                                        continue;
                                    }


                                }
                                else
                                {
                                    //el profile existe y no es el ultimo entonces
                                    //checar si las fechas estan conformes

                                    try
                                    {
                                        // For an older stored profile only the end time is brought
                                        // in line with the file; its data is not downloaded again.
                                        if (!AreDateTimesEquals(file.End, (DateTime)profileByDateMatch["RECORD_DATETIMESTOP"]))
                                        {
                                            //The info is not in the SQLdb
                                            SinksSQL.PlaUpdateProfileEnd(ConnectionString,
                                                        device.Type_device + "_P_" + device.GUID,
                                                        (int)profileByDateMatch["ID"], file.End);
                                            ftpProfileList.Remove(profile);
                                            continue;
                                        }
                                        else
                                        {
                                            ftpProfileList.Remove(profile);
                                            continue;
                                        }
                                    }
                                    catch
                                    {
                                        // Any failure here, such as a RECORD_DATETIMESTOP value
                                        // that is not a DateTime, still drops the name so the loop
                                        // moves on.
                                        ftpProfileList.Remove(profile);
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                //the profile does not exist in SQL and has different date. 
                                //Send the profile to SQL and download all data
                                //the name is already taken
                                file.IsNameAlreadyTaken = true;
                                // Same name but a different start time: a new row is inserted, and
                                // the ID it returns becomes the target for the data.
                                file.DatabaseId = SinksSQL.PlaInsertProfile(ConnectionString,
                                device.Type_device + "_P_" + device.GUID, file);

                                // Called after every new profile row and before its download, so
                                // that each per-folder generator starts from -1.
                                ClearGenerators(device);

                                switch (device.Type_device)
                                {

                                    case TYPE_DEVICE.PLA44:
                                        if (DownloadFromPla44Ftp(device, file, ref e) != false)
                                            return true;
                                        break;
                                    case TYPE_DEVICE.PLA34:
                                        if (DownloadFromPla34Ftp(device, file, ref e) != false)
                                            return true;
                                        break;
                                    case TYPE_DEVICE.PLA404:
                                        if (DownloadFromPla404Ftp(device, file, ref e) != false)
                                            return true;
                                        break;
                                }
                                if ((DevicesOnlineInfo[device.GUID].DownloadWithErrorFtp &&
                                     device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.FTP) ||
                                    (DevicesOnlineInfo[device.GUID].DownloadWithErrorWpd &&
                                     !String.IsNullOrEmpty(wpdDeviceId)))
                                {
                                    // The same error rule as for a matched profile: stop on
                                    // download errors, otherwise drop the name and go on.
                                    break;
                                }
                                else
                                {
                                    ftpProfileList.Remove(profile);
                                    continue;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            //profile does not exist

                            file.DatabaseId = SinksSQL.PlaInsertProfile(ConnectionString,
                                device.Type_device + "_P_" + device.GUID, file);

                            // The name is not in the table at all, so it is inserted and its
                            // generators are cleared in the same way as above.
                            ClearGenerators(device);

                            switch (device.Type_device)
                            {

                                case TYPE_DEVICE.PLA44:
                                    if (DownloadFromPla44Ftp(device, file, ref e) != false)
                                        return true;
                                    break;
                                case TYPE_DEVICE.PLA34:
                                    if (DownloadFromPla34Ftp(device, file, ref e) != false)
                                        return true;
                                    break;
                                case TYPE_DEVICE.PLA404:
                                    if (DownloadFromPla404Ftp(device, file, ref e) != false)
                                        return true;
                                    break;
                            }

                           

                            if ((DevicesOnlineInfo[device.GUID].DownloadWithErrorFtp && device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.FTP) ||
                                    (DevicesOnlineInfo[device.GUID].DownloadWithErrorWpd && !String.IsNullOrEmpty(wpdDeviceId)))
                            {
                                // Stops the loop on download errors; later names and the running
                                // profile still in the list wait for the next call.
                                break;
                            }
                            else
                            {

                                ftpProfileList.Remove(profile);
                                continue;
                            }
                        }
                    }
                    catch
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("ProfileInfoException"), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        break;
                    }
                }
            }

            // The running profile is skipped only when both conditions hold: FTP errors on an FTP
            // device and WPD errors with a WPD id. For example, FTP errors on an FTP device with
            // no WPD id still lead to a download.
            if (runnigProfile != null && ((!DevicesOnlineInfo[device.GUID].DownloadWithErrorFtp || device.COMMinterface.PROTOCOL != TYPE_PROTOCOL.FTP) ||
                                    (!DevicesOnlineInfo[device.GUID].DownloadWithErrorWpd || String.IsNullOrEmpty(wpdDeviceId))))
            {
                // Checks by name only. When a row already exists, no insert is made and the
                // generator value captured in the loop is kept as DatabaseId.
                DT = SinksSQL.PlaGetProfiles(ConnectionString, device.Type_device + "_P_" + device.GUID);
                var anyMatchingProfile = DT.Rows.Cast<DataRow>().Where(row =>
                               row["NAME"].ToString().Split(' ').First() == runnigProfile.Name);
                if (!anyMatchingProfile.Any())
                {
                    runnigProfile.DatabaseId = SinksSQL.PlaInsertProfile(ConnectionString,
                        device.Type_device + "_P_" + device.GUID, runnigProfile);

                    ClearGenerators(device);

                } 
                // Downloads the running profile last, using the same per-device dispatch as the
                // other branches.
                switch (device.Type_device)
                {
                  

                    case TYPE_DEVICE.PLA44:
                        if (DownloadFromPla44Ftp(device, runnigProfile, ref e) != false)
                            return true;
                        break;
                    case TYPE_DEVICE.PLA34:
                        if (DownloadFromPla34Ftp(device, runnigProfile, ref e) != false)
                            return true;
                        break;
                    case TYPE_DEVICE.PLA404:
                        if (DownloadFromPla404Ftp(device, runnigProfile, ref e) != false)
                            return true;
                        break;
                }
            }

            // Reached when nothing asked to stop, including after loop breaks caused by errors.
            return false;
        }

        /// <summary>
        /// Sets nine generator entries to -1, one for each folder suffix used in
        /// DownloadFromPla404Ftp (_0_, _0L_, _E0_, _E1_, _F0_, _T0_, _T1_, _W0_ and _R0_).
        /// </summary>
        private void ClearGenerators(IDevices device)
        {
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_0_" + device.GUID, -1);
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_0L_" + device.GUID, -1);
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_E0_" + device.GUID, -1);
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_E1_" + device.GUID, -1);
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_F0_" + device.GUID, -1);
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_T0_" + device.GUID, -1);
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_T1_" + device.GUID, -1);
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_W0_" + device.GUID, -1);
            SinksSQL.SetGeneratorValue(ConnectionString, device.Type_device + "_R0_" + device.GUID, -1);
        }

        #endregion WPD & FTP

        /// <summary>
        /// True on exact equality. Also true when both values agree down to the second and at least
        /// one of them is DateTime.MaxValue, so MaxValue matches 9999-12-31 23:59:59.000. Two
        /// ordinary times that differ only in milliseconds compare unequal.
        /// </summary>
        private bool AreDateTimesEquals(DateTime dateTime1, DateTime dateTime2)
        {
            return dateTime1 == dateTime2 || (dateTime1.Year == dateTime2.Year && dateTime1.Month == dateTime2.Month && dateTime1.Day == dateTime2.Day && dateTime1.Hour == dateTime2.Hour 
                && dateTime1.Minute == dateTime2.Minute && dateTime1.Second == dateTime2.Second && ((dateTime1 == DateTime.MaxValue) || (dateTime2 == DateTime.MaxValue)));
        }

        /// <summary>
        /// Turns a folder key into the progress number stored in FoldersCompleted: 0 to 7 in the
        /// order DownloadFromPla404Ftp processes the folders, 8 for Completed, -2 for Started and
        /// -3 for WithoutSQL. Those three names must be constants because they are used as case
        /// labels. An unknown key returns 0, the same as "/save_values/".
        /// </summary>
        private int GetFolderNumber(string folderName)
        {
            switch (folderName)
            {
                case "/save_values/":
                    return 0;

                case "/flags/":
                    return 1;

                case "/events_heads/":
                    return 2;

                case "/tran_heads/":
                    return 3;

                case "/events_records/":
                    return 4;

                case "/tran_records/":
                    return 5;

                case "/save_energy/":
                    return 6;

                case "/ripple_control/":
                    return 7;

                case Completed:
                    return 8;

                case Started:
                    return -2;

                case WithoutSQL:
                    return -3;

                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Plain holder for a file name, a date, an id and a length, with no behaviour of its own.
    /// </summary>
    public class FTPfile
    {
        public string FileName { get; set; }
        public DateTime FileDate { get; set; }
        public int FileId { get; set; }
        public int FileLength { get; set; }

        /// <summary>
        /// The date is the local time at construction, not a time taken from the file.
        /// </summary>
        public FTPfile(string fileName, int fileId, int fileLength)
        {
            this.FileName = fileName;
            this.FileDate = DateTime.Now;
            this.FileId = fileId;
            this.FileLength = fileLength;
        }

        /// <summary>
        /// FileLength is not set here, so it keeps the default 0.
        /// </summary>
        public FTPfile(string fileName, DateTime fileDate, int fileId)
        {
            this.FileName = fileName;
            this.FileDate = fileDate;
            this.FileId = fileId;
        }
    }

}
