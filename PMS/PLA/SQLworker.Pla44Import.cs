/*
 * Downloads PLA44 data files from one device folder and writes their contents into per-device SQL
 * tables. The transport is FTP for TCP devices, or the portable-device connection when
 * _selectedDevice is set. Both import methods list the folder, let FTPgetFirstFile pick files from
 * the generator id on, and add their sizes into doi.Oraculum. They then download each file, decode
 * it by folder and hand it to a SinksSQL writer, timing the download, parse and insert. The two
 * GetDeviceVersion overloads read sys_config.dat, so the cached DevVersion can be filled in, or
 * refreshed when a file's serial number disagrees with it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel;
using WpdUsingMtpLibrary;
using System.Diagnostics;

namespace PMS.PLA
{
    public partial class SQLworker : BackgroundWorker
    {
        /// <summary>
        /// Zapis do SQl databaze - opraveno, tj. pouziti generatoru
        /// </summary>
        private DeviceVersion InsertPLA44record2SQL(IDevices device, int generator, DateTime lastDate, string ftpPath, string lastFolder, DeviceOnlineInfo doi, int lastFileSize = -1, int profileId = -1)
        {
            // Imports the files of the folder named by lastFolder (found on the device at ftpPath)
            // whose id is at least generator, then returns the device's version record, which may
            // have been refreshed along the way. A USB device with no _selectedDevice has no
            // transport here, so the cached version is returned untouched.
            if (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB && _selectedDevice == null)
            {
                return device.DevVersion;
            }

            // bak marks the portable-device path; it decides, for every later step, whether
            // _selectedDevice or ftp is used and which connection is closed at the end. ftp starts
            // as an empty client so the variable is set on both paths.
            List<FTPfile> lFTPfiles = new List<FTPfile>();
            bool bak = false;
            var ftp = new FtpClient();
            if (_selectedDevice == null)
            {
                // TCP connection data comes from the CommIdentification hashtable. These casts run
                // before the try block, so a missing key or wrong type is not turned into a
                // recorded device exception.
                Hashtable identificationData = (Hashtable)device.COMMinterface.CommIdentification;
                string ip = (string)identificationData["ip"];
                int port = (int)identificationData["port"];
                bool withPing = (bool)identificationData["withPing"];
                string username = ((DeviceTCP)device).FtpUser;
                string password = ((DeviceTCP)device).FtpPasswd;
                ftp = new FtpClient(ip, username, password, 30, port, withPing);

                // A version of 0.0.0 is treated as not yet read, so sys_config.dat is fetched
                // first. GetDeviceVersion logs in on its own, and Login below is then called again
                // on the same client.
                if (device.DevVersion.Version == new Version(0, 0, 0))
                    device.DevVersion = GetDeviceVersion(ftp, device.GUID, (TYPE_DEVICE)device.Type_device);
                try
                {
                    ftp.Login();
                    ftp.ChangeDir(ftpPath);
                    var serachHashFiles = ftp.GetFileDirList();


                    // On the FTP path an empty listing is recorded as a communication error and
                    // ends the import for this folder.
                    if (serachHashFiles.Length == 0)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError")
                            , (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB)
                            );
                        ftp.Close();
                        return device.DevVersion;
                    }

                    // FTPgetFirstFile fills lFTPfiles from the listing, given generator; both
                    // loops below still filter by FileId themselves.
                    FTPgetFirstFile(generator, serachHashFiles, ref lFTPfiles);
                }
                catch (FtpClient.FtpException frce)
                {
                    // An FtpException during login, directory change or listing is only recorded.
                    // The method carries on with whatever lFTPfiles holds, possibly nothing, and
                    // the connection is closed at the end.
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", frce)
                       , (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB)
                       );
                }
                catch (Exception r)
                {
                    // Any other exception closes the client and returns at once.
                    Trace.WriteLine(r.Message);
                    ftp.Close();
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", r)
                        , (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB)
                        );

                    return device.DevVersion;
                }
            }
            else
            {
                bak = true;
                // The PortableDevice overload leaves the connection state as it found it, so the
                // Connect below is still needed.
                if (device.DevVersion.Version == new Version(0, 0, 0))
                    device.DevVersion = GetDeviceVersion(_selectedDevice, device.GUID, (TYPE_DEVICE)device.Type_device);

                try
                {
                    _selectedDevice.Connect();
                    _selectedDevice.ChangeDir(ftpPath);
                    var serachHashFiles = _selectedDevice.GetFileDirList();

                    // On this path an empty listing returns without recording an exception, unlike
                    // the FTP path.
                    if (serachHashFiles.Length == 0)
                    {
                        return device.DevVersion;
                    }

                    FTPgetFirstFile(generator, serachHashFiles, ref lFTPfiles, true);
                }
                catch (Exception exceptionD)
                {
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", exceptionD)
                        , (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB)
                        );

                    Trace.WriteLine(exceptionD.Message);
                    log.Warn ("Problem with connection to device through USB: " + exceptionD.Message);
                    return device.DevVersion;
                }
            }
            // Reaching here means the folder was listed, so the device counts as having
            // communicated.
            DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;

            // Sums the lengths of exactly the files the second loop will try to import, using the
            // same two skip rules, so doi.Oraculum.TotalSize matches the work ahead. Example: ids
            // 15, 16 and 17 with lengths 100, 200 and 300 and generator 16 give 500. In
            // /save_values/ with lastFileSize 200, file 16 is also skipped and the total is 300.
            int originOraculumSize = 0;
            foreach (var t in lFTPfiles)
            {
                if (t.FileId < generator)
                    continue;
                // In /save_values/ the file named by generator is skipped while its length equals
                // lastFileSize. If it has grown, it is imported again. With the default
                // lastFileSize of -1 this never matches.
                if (t.FileId == generator && lastFolder == "/save_values/" && t.FileLength == lastFileSize)
                    continue;
                originOraculumSize += t.FileLength;
            }
            // FoldersCompleted and the total size are set before any download starts.
            doi.FoldersCompleted = GetFolderNumber(lastFolder);
            doi.Oraculum.TotalSize = originOraculumSize;
            foreach (var t in lFTPfiles)
            {
                // Cancellation is checked before each download and returns the current version.
                if (CancellationPending)
                {
                    return device.DevVersion;
                }

                if (t.FileId < generator)
                    continue;
                if (t.FileId == generator && lastFolder == "/save_values/" && t.FileLength == lastFileSize)
                    continue;

                // Starts empty, so a download that yields no bytes is caught by the zero-length
                // check below.
                byte[] ftp_data_buffer = new byte[0];
                if (bak)
                {
                    try
                    {
                        ftp_data_buffer = _selectedDevice.DownloadFile(t.FileName);
                        // Progress is the file's position in the whole list, skipped files
                        // included. With 5 listed files, the one at index 2 reports 2 * 100 / 4 =
                        // 50.
                        ReportProgress((int)(lFTPfiles.IndexOf(t) * 100.0 / (lFTPfiles.Count - 1)), new string[2] { ftpPath, t.FileName });
                    }
                    catch (Exception exception)
                    {
                        // One retry after reconnecting. If that also fails, the error is recorded,
                        // both messages are logged and the loop ends, so no later file of this
                        // folder is imported.
                        try
                        {
                            _selectedDevice.Connect();
                            ftp_data_buffer = _selectedDevice.DownloadFile(t.FileName);
                            ReportProgress((int)(lFTPfiles.IndexOf(t) * 100.0 / (lFTPfiles.Count - 1)), new string[2] { ftpPath, t.FileName });
                        }
                        catch (Exception secondAttepmtException)
                        {
                            DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", secondAttepmtException)
                                , (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB)
                                );

                            log.Warn("Original error: " + exception.Message + "\r\nActual error: " + secondAttepmtException.Message);
                            break;
                        }
                    }
                }
                else
                {
                    try
                    {
                        // The stopwatch also covers the retry, so a reconnect lowers the measured
                        // download speed.
                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        try
                        {
                            ftp.Download(t.FileName);
                        }
                        catch
                        {
                            // If the first download fails, the client is dropped and a new one is
                            // built from the same identification data; it logs in, returns to
                            // ftpPath and downloads once more. A failure there reaches the outer
                            // catch blocks.
                            try
                            {
                                ftp.Close();
                            }
                            catch { }
                            Hashtable identificationData = (Hashtable)device.COMMinterface.CommIdentification;
                            var ip = (string)identificationData["ip"];
                            var port = (int)identificationData["port"];
                            var withPing = (bool)identificationData["withPing"];
                            var username = ((DeviceTCP)device).FtpUser;
                            var password = ((DeviceTCP)device).FtpPasswd;
                            ftp = new FtpClient(ip, username, password, 30, port, withPing);
                            ftp.Login();
                            ftp.ChangeDir(ftpPath);
                            ftp.Download(t.FileName);
                        }
                        ftp_data_buffer = ftp.GetBuffer();
                        sw.Stop();
                        doi.Oraculum.SetDownloadSpeed(sw.Elapsed, ftp_data_buffer.Length);
                        // LastCommunication is refreshed after each successful FTP download; the
                        // portable-device path does not refresh it per file.
                        DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    }
                    catch (FtpClient.FtpException frce)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", frce)
                            , device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);

                        log.Warn("File " + t.FileName + ": " + frce.Message);
                        // Any FTP error stops the folder, so later files cannot move the generator
                        // past a file that was not imported.
                        break;
                    }
                    catch (Exception exD)
                    {
                        // Failures other than FtpException are recorded and logged the same way
                        // and also end the loop.
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", exD)
                            , device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);

                        log.Warn("File " + t.FileName + ": " + exD.Message);
                        break;
                    }
                }

                // Zero-length files are skipped with continue rather than break, so later files
                // still import.
                if (ftp_data_buffer.Length == 0)
                {
                    log.Warn("File " + t.FileName + " was skipped because it has 0 length.");
                    continue;
                }
                // Checked again after the download, so a cancelled run writes nothing for the file
                // it just fetched.
                if (CancellationPending)
                {
                    return device.DevVersion;
                }
                // In every branch sw1 is stopped after parsing for SetParseSpeed, then restarted
                // to time the SQL write for SetInsertSpeed.
                var sw1 = new Stopwatch();
                sw1.Start();

                // lastFolder picks the decoder and the table names. With device type T and GUID g,
                // the data table is T + room + g and the second name is "G_" + T + index + g. For
                // example, room "_F_" with index "_F0_" gives T_F_g and G_T_F0_g. A lastFolder
                // that matches no branch downloads the file and writes nothing.
                if (lastFolder == "/save_values/")
                {

                    string room = "_";
                    string index = "_0_";
                    // SplitArrByte is given lastFileSize and whether this file is the one named by
                    // generator; a null result skips the file.
                    FileData fd = SplitArrByte(ftp_data_buffer, PLA44class.FTP_DELIMITER, lastFileSize,
                        t.FileId == generator, TYPE_DEVICE.PLA44
                        );
                    if (fd == null)
                        continue;
                    // A null Version uses the plain record decoder and BatchInsert. Versions from
                    // 1.0.30 on go through the serial check and the versioned writers.
                    if (fd.Version == null)
                    {
                        List<byte[]> data = fd.Data;
                        List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES> lSAVEVALUES = PLA44recordSQL.GetRecordSAVEVALUES(data, lastDate);
                        sw1.Stop();
                        doi.Oraculum.SetParseSpeed(sw1.Elapsed, ftp_data_buffer.Length);

                        sw1.Restart();
                        SinksSQL.BatchInsert(ConnectionString, device.Type_device.ToString() + room + device.GUID, lSAVEVALUES,
                            "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                        sw1.Stop();
                        doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                    }
                    else if (fd.Version >= _tableVersion1_0_30)
                    {
                        //check if serial numbers aren't different (device has been replaced) than download version immediately if not 
                        if (device.DevVersion.SerialNumber != fd.SerialNumber)
                        {
                            // If the cached version is already 1.0.30 or later, a mismatch throws
                            // at once. Otherwise the version is re-read from the device and
                            // compared again, and only a second mismatch throws. Unlike the other
                            // folders, an empty serial in the file is not exempt here.
                            // SerialNumberException is not caught in this method.
                            if (device.DevVersion.Version >= _tableVersion1_0_30)
                                throw new SerialNumberException();

                            // The re-read uses the transport in use. The PortableDevice overload
                            // returns to the folder it found, so the next DownloadFile looks in
                            // ftpPath again.
                            device.DevVersion = bak ? GetDeviceVersion(_selectedDevice, device.GUID, (TYPE_DEVICE)device.Type_device) : GetDeviceVersion(ftp, device.GUID, (TYPE_DEVICE)device.Type_device);
                            if (device.DevVersion.SerialNumber != fd.SerialNumber)
                                throw new SerialNumberException();
                        }

                        // From 1.0.30 the writer also gets a third table name, "G_" + T + "_0L_" +
                        // g, and recordSize, the length of the whole downloaded file.
                        string indexL = "_0L_";
                        int recordSize = ftp_data_buffer.Length;

                        List<byte[]> dataD = fd.Data;
                        // 1.0.50 and later use their own decoder and writer; from 1.0.30 up to
                        // 1.0.50 the V1_0_30 pair is used.
                        if (fd.Version >= _tableVersion1_0_50)
                        {
                            List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES> lSAVEVALUES =
                                PLA44recordSQL.GetRecordSAVEVALUESV1_0_50(dataD, lastDate, profileId);

                            sw1.Stop();
                            doi.Oraculum.SetParseSpeed(sw1.Elapsed, ftp_data_buffer.Length);

                            sw1.Restart();
                            SinksSQL.BatchInsertV1_0_50(ConnectionString, device.Type_device.ToString() + room + device.GUID, lSAVEVALUES,
                                "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId,
                                "G_" + device.Type_device.ToString() + indexL + device.GUID, recordSize, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                            sw1.Stop();
                            doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                        }
                        else
                        {
                            List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES>
                                lSAVEVALUES = PLA44recordSQL.GetRecordSAVEVALUESV1_0_30(dataD, lastDate, profileId);

                            sw1.Stop();
                            doi.Oraculum.SetParseSpeed(sw1.Elapsed, ftp_data_buffer.Length);

                            sw1.Restart();
                            SinksSQL.BatchInsertV1_0_30(ConnectionString, device.Type_device.ToString() + room + device.GUID,
                                lSAVEVALUES, "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId,
                                "G_" + device.Type_device.ToString() + indexL + device.GUID, recordSize, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                            sw1.Stop();
                            doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                        }
                    }
                }
                else if (lastFolder == "/flags/")
                {
                    string room = "_F_";
                    string index = "_F0_";
                    // Flag files are split with the false argument; /save_energy/ passes true.
                    FileData fd = SplitArrByte(ftp_data_buffer, false);
                    if (fd.Version >= _tableVersion1_0_30)
                    {
                        // An empty serial number in the file skips the check; every folder below
                        // keeps the same rule.
                        if (device.DevVersion.SerialNumber != fd.SerialNumber && !string.IsNullOrEmpty(fd.SerialNumber))
                        {
                            if (device.DevVersion.Version >= _tableVersion1_0_30)
                                throw new SerialNumberException();

                            device.DevVersion = bak ? GetDeviceVersion(_selectedDevice, device.GUID, (TYPE_DEVICE)device.Type_device) : GetDeviceVersion(ftp, device.GUID, (TYPE_DEVICE)device.Type_device);
                            if (device.DevVersion.SerialNumber != fd.SerialNumber)
                                throw new SerialNumberException();
                        }
                    }
                    // Records are decoded whatever the version, so files below 1.0.30 or without a
                    // version still import.
                    List<PLA44recordSQL.PLA44recordSQL_FLAG> lFLAG = PLA44recordSQL.GetRecordFLAG(fd.Data, lastDate, profileId);

                    sw1.Stop();
                    doi.Oraculum.SetParseSpeed(sw1.Elapsed, ftp_data_buffer.Length);

                    sw1.Restart();
                    SinksSQL.BatchInsert(ConnectionString, device.Type_device.ToString() + room + device.GUID,
                        lFLAG, "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                    sw1.Stop();
                    doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                }
                else if (lastFolder == "/events_heads/")
                {
                    string room = "_E_";
                    string index = "_E0_";

                    // Event heads are split with the fixed record length
                    // PLA44class.EVENTS_HEAD_LENGHT.
                    FileData fd = SplitArrByte(ftp_data_buffer, PLA44class.EVENTS_HEAD_LENGHT);
                    if (fd.Version >= _tableVersion1_0_30)
                    {
                        if (device.DevVersion.SerialNumber != fd.SerialNumber && !string.IsNullOrEmpty(fd.SerialNumber))
                        {
                            if (device.DevVersion.Version >= _tableVersion1_0_30)
                                throw new SerialNumberException();

                            device.DevVersion = bak ? GetDeviceVersion(_selectedDevice, device.GUID, (TYPE_DEVICE)device.Type_device) : GetDeviceVersion(ftp, device.GUID, (TYPE_DEVICE)device.Type_device);
                            if (device.DevVersion.SerialNumber != fd.SerialNumber)
                                throw new SerialNumberException();
                        }
                    }
                    List<PLA44recordSQL.PLA44recordSQL_EVENT> lEVENT = PLA44recordSQL.GetRecordEVENT(fd.Data, lastDate, profileId);

                    sw1.Stop();
                    doi.Oraculum.SetParseSpeed(sw1.Elapsed, ftp_data_buffer.Length);

                    sw1.Restart();
                    SinksSQL.BatchInsert(ConnectionString, device.Type_device.ToString() + room + device.GUID,
                        lEVENT, "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                    sw1.Stop();
                    doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                }
                else if (lastFolder == "/tran_heads/")
                {
                    string room = "_T_";
                    string index = "_T0_";

                    // The file is first split with the older record length only to read its header
                    // version. From 1.0.60 on it is split again with the longer length, and the
                    // same version check then chooses the decoder and the writer.
                    FileData fd = SplitArrByte(ftp_data_buffer, PLA44class.EVENTS_TRANS_LENGHT);
                    if (fd.Version >= _tableVersion1_0_60)
                        fd = SplitArrByte(ftp_data_buffer, PLA44class.EVENTS_TRANS_LENGHTV1_0_60);

                    if (fd.Version >= _tableVersion1_0_30)
                    {
                        if (device.DevVersion.SerialNumber != fd.SerialNumber && !string.IsNullOrEmpty(fd.SerialNumber))
                        {
                            if (device.DevVersion.Version >= _tableVersion1_0_30)
                                throw new SerialNumberException();

                            device.DevVersion = bak ? GetDeviceVersion(_selectedDevice, device.GUID, (TYPE_DEVICE)device.Type_device) : GetDeviceVersion(ftp, device.GUID, (TYPE_DEVICE)device.Type_device);
                            if (device.DevVersion.SerialNumber != fd.SerialNumber)
                                throw new SerialNumberException();
                        }
                    }
                    List<PLA44recordSQL.PLA44recordSQL_TRANS> lTRANS = fd.Version >= _tableVersion1_0_60
                        ? PLA44recordSQL.GetRecordTRANSV1_0_60(fd.Data, lastDate, profileId)
                        : PLA44recordSQL.GetRecordTRANS(fd.Data, lastDate, profileId);

                    sw1.Stop();
                    doi.Oraculum.SetParseSpeed(sw1.Elapsed, ftp_data_buffer.Length);

                    sw1.Restart();
                    // Only 1.0.60 and later files go to BatchInsertV1_0_60; older ones use the
                    // generic BatchInsert.
                    if (fd.Version >= _tableVersion1_0_60)
                    {
                        SinksSQL.BatchInsertV1_0_60(ConnectionString, device.Type_device.ToString() + room + device.GUID, lTRANS,
                        "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                        sw1.Stop();
                        doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                    }
                    else
                    {
                        SinksSQL.BatchInsert(ConnectionString, device.Type_device.ToString() + room + device.GUID, lTRANS,
                        "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                        sw1.Stop();
                        doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                    }
                }
                else if (lastFolder == "/save_energy/")
                {
                    string room = "_W_";
                    string index = "_W0_";

                    FileData fd = SplitArrByte(ftp_data_buffer, true);
                    if (fd.Version >= _tableVersion1_0_30)
                    {
                        if (device.DevVersion.SerialNumber != fd.SerialNumber && !string.IsNullOrEmpty(fd.SerialNumber))
                        {
                            if (device.DevVersion.Version >= _tableVersion1_0_30)
                                throw new SerialNumberException();

                            device.DevVersion = bak ? GetDeviceVersion(_selectedDevice, device.GUID, (TYPE_DEVICE)device.Type_device) : GetDeviceVersion(ftp, device.GUID, (TYPE_DEVICE)device.Type_device);
                            if (device.DevVersion.SerialNumber != fd.SerialNumber)
                                throw new SerialNumberException();
                        }
                    }
                    List<PLA44recordSQL.PLA44recordSQL_ENERGY> lENERGY = PLA44recordSQL.GetRecordENERGIES(fd.Data, lastDate, profileId);

                    sw1.Stop();
                    doi.Oraculum.SetParseSpeed(sw1.Elapsed, ftp_data_buffer.Length);

                    sw1.Restart();
                    SinksSQL.BatchInsert(ConnectionString, device.Type_device.ToString() + room + device.GUID,
                        lENERGY, "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                    sw1.Stop();
                    doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                }
                else if (lastFolder == "/ripple_control/")
                {
                    string room = "_R_";
                    string index = "_R0_";
                    // Ripple control data goes into two data tables, T + "_R_" + g and T + "_RD_"
                    // + g, both passed to one BatchInsert call together with the G_ name.
                    string roomD = "_RD_";

                    // The record length is written as a literal here, unlike the named PLA44class
                    // lengths of the other folders.
                    FileData fd = SplitArrByte(ftp_data_buffer, 26416);
                    if (fd.Version >= _tableVersion1_0_30)
                    {
                        if (device.DevVersion.SerialNumber != fd.SerialNumber && !string.IsNullOrEmpty(fd.SerialNumber))
                        {
                            if (device.DevVersion.Version >= _tableVersion1_0_30)
                                throw new SerialNumberException();

                            device.DevVersion = bak ? GetDeviceVersion(_selectedDevice, device.GUID, (TYPE_DEVICE)device.Type_device) : GetDeviceVersion(ftp, device.GUID, (TYPE_DEVICE)device.Type_device);
                            if (device.DevVersion.SerialNumber != fd.SerialNumber)
                                throw new SerialNumberException();
                        }
                    }
                    List<PLA44recordSQL.PLA44recordSQL_RIPPLECONTROL> lRIPPLECONTROL = PLA44recordSQL.GetRecordRippleControl(fd.Data, lastDate, profileId);

                    sw1.Stop();
                    doi.Oraculum.SetParseSpeed(sw1.Elapsed, ftp_data_buffer.Length);

                    sw1.Restart();
                    SinksSQL.BatchInsert(ConnectionString, device.Type_device.ToString() + room + device.GUID,
                        device.Type_device.ToString() + roomD + device.GUID, lRIPPLECONTROL, "G_" + device.Type_device.ToString() + index + device.GUID, t.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                    sw1.Stop();
                    doi.Oraculum.SetInsertSpeed(sw1.Elapsed, ftp_data_buffer.Length);
                }
            }
            // Closes the transport that was opened: the FTP client on the TCP path, the portable
            // device otherwise.
            if (!bak)
                ftp.Close();
            else
            {
                _selectedDevice.Disconnect();
            }

            // The returned version can differ from the one passed in, after a 0.0.0 read or a
            // serial-number re-read.
            return device.DevVersion;
        }

        /// <summary>
        /// Function for transfer data from event_data and tran_data folders
        /// </summary>
        private DeviceVersion InsertPLA44record2SQL_DataEventTrans(IDevices device,
            int generator, string ftpPath, DeviceOnlineInfo doi, int profileId = -1)
        {
            // Takes the last folder name of ftpPath and wraps it in slashes. For example,
            // "/PLA44/data/tran_records/" gives Path.GetDirectoryName "\PLA44\data\tran_records"
            // on Windows ("/PLA44/data/tran_records" elsewhere), which yields "/tran_records/".
            // This lets both full and short paths select the same tables.
            string room2Find = "/" + Path.GetDirectoryName(ftpPath).Split('\\', '/').Last() + "/";

            // Stores whole files from the event or transaction record folders as blobs, one call
            // per file, with no record decoding. Unlike the first method it never reads or checks
            // the device version, and the file named by generator is always downloaded again. A
            // USB device without _selectedDevice returns the cached version.
            if (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB && _selectedDevice == null)
            {
                return device.DevVersion;
            }

            List<FTPfile> lFTPfiles = new List<FTPfile>();
            bool bak = false;
            var ftp = new FtpClient();
            string room1 = string.Empty;
            string room2 = string.Empty;

            // The folder picks the table parts: tran_records gives _TD_ and _T1_, events_records
            // gives _ED_ and _E1_. Any other folder leaves both empty, so the names become T + g
            // and "G_" + T + g.
            if (ftpPath == "/PLA44/data/tran_records/" || room2Find == "/tran_records/")
            {
                room1 = "_TD_";
                room2 = "_T1_";
            }
            else if (ftpPath == "/events_records/" || room2Find == "/events_records/")
            {
                room1 = "_ED_";
                room2 = "_E1_";
            }

            if (_selectedDevice == null)
            {
                Hashtable identificationData = (Hashtable)device.COMMinterface.CommIdentification;
                string ip = (string)identificationData["ip"];
                int port = (int)identificationData["port"];
                bool withPing = (bool)identificationData["withPing"];
                string username = ((DeviceTCP)device).FtpUser;
                string password = ((DeviceTCP)device).FtpPasswd;
                ftp = new FtpClient(ip, username, password, 30, port, withPing);

                try
                {
                    ftp.Login();
                    ftp.ChangeDir(ftpPath);
                    var serachHashFiles = ftp.GetFileDirList();

                    // On this path an empty listing returns without recording an exception.
                    if (serachHashFiles.Length == 0)
                    {
                        ftp.Close();
                        return device.DevVersion;
                    }
                    FTPgetFirstFile(generator, serachHashFiles, ref lFTPfiles);
                }
                catch (FtpClient.FtpException frce)
                {
                    // As in the first method, an FtpException while listing is recorded but does
                    // not return.
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", frce)
                        , device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception r)
                {
                    Trace.WriteLine(r.Message);
                    ftp.Close();
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", r)
                        , device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);

                    return device.DevVersion;
                }
            }
            else
            {
                bak = true;

                try
                {
                    _selectedDevice.Connect();
                    _selectedDevice.ChangeDir(ftpPath);
                    var serachHashFiles = _selectedDevice.GetFileDirList();

                    if (serachHashFiles.Length == 0)
                        return device.DevVersion;
                    FTPgetFirstFile(generator, serachHashFiles, ref lFTPfiles, true);
                }
                catch (Exception exceptionD)
                {
                    Trace.WriteLine(exceptionD.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", exceptionD)
                        , device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);

                    return device.DevVersion;
                }
            }

            DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;

            // Only the generator filter applies here, so the total includes the generator's own
            // file.
            int originOraculumTotalSize = 0;
            foreach (var firstFile in lFTPfiles)
            {
                if (firstFile.FileId < generator)
                    continue;
                originOraculumTotalSize += firstFile.FileLength;
            }
            // FoldersCompleted comes from the short folder name, so a full or a short ftpPath
            // gives the same value.
            doi.FoldersCompleted = GetFolderNumber(room2Find);
            doi.Oraculum.TotalSize = originOraculumTotalSize;
            foreach (var t in lFTPfiles)
            {
                if (CancellationPending)
                {
                    return device.DevVersion;
                }
                if (t.FileId < generator)
                    continue;

                byte[] rawData = new byte[0];
                if (bak)
                {
                    try
                    {
                        // This path has no reconnect retry: the first failure records the error
                        // and ends the loop.
                        rawData = _selectedDevice.DownloadFile(t.FileName);
                        ReportProgress((int)(lFTPfiles.IndexOf(t) * 100.0 / (lFTPfiles.Count - 1)), new string[2] { ftpPath, t.FileName });
                    }
                    catch (Exception exception)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", exception)
                            , device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);

                        break;
                    }
                }
                else
                {
                    try
                    {
                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        try
                        {
                            // Same one-time rebuild of the FTP client as in the first method; a
                            // second failure reaches the catch blocks below.
                            ftp.Download(t.FileName);
                        }
                        catch
                        {
                            try
                            {
                                ftp.Close();
                            }
                            catch { }
                            Hashtable identificationData = (Hashtable)device.COMMinterface.CommIdentification;
                            string ip = (string)identificationData["ip"];
                            int port = (int)identificationData["port"];
                            bool withPing = (bool)identificationData["withPing"];
                            string username = ((DeviceTCP)device).FtpUser;
                            string password = ((DeviceTCP)device).FtpPasswd;
                            ftp = new FtpClient(ip, username, password, 30, port, withPing);
                            ftp.Login();
                            ftp.ChangeDir(ftpPath);
                            ftp.Download(t.FileName);
                        }
                        rawData = ftp.GetBuffer();
                        sw.Stop();
                        doi.Oraculum.SetDownloadSpeed(sw.Elapsed, rawData.Length);
                        DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    }
                    catch (FtpClient.FtpException frce)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", frce)
                                , device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        log.Warn("File " + t.FileName + ": " + frce.Message);
                        break;
                    }
                    catch (Exception exD)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", exD)
                           , device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        log.Warn("File " + t.FileName + ": " + exD.Message);
                        break;
                    }
                }
                if (rawData.Length == 0)
                {
                    log.Warn("File " + t.FileName + " was skipped because it has 0 length.");
                    continue;
                }
                var sw1 = new Stopwatch();
                sw1.Start();
                // The first two bytes are read as a big-endian 16-bit id: reversing them lets
                // BitConverter decode them on a little-endian machine, so 0x01 0x2C gives 300. A
                // one-byte file makes Array.Copy throw and the id becomes 0; empty files never
                // reach this step.
                byte[] ts = new byte[2];
                Int16 id;
                try
                {
                    Array.Copy(rawData, 0, ts, 0, 2);
                    Array.Reverse(ts);
                    id = BitConverter.ToInt16(ts, 0);
                }
                catch
                {
                    id = 0;
                }
                // The parse time here covers only the id extraction.
                sw1.Stop();
                doi.Oraculum.SetParseSpeed(sw1.Elapsed, rawData.Length);

                sw1.Restart();
                // The file named by generator is written with BlobUpdate. Every later id goes
                // through BlobInsert, which also receives the G_ table name and the file id.
                if (t.FileId == generator)
                {
                    SinksSQL.BlobUpdate(ConnectionString, device.Type_device.ToString() + room1 + device.GUID, t.FileId, id, rawData, profileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                }
                else
                {
                    SinksSQL.BlobInsert(ConnectionString, device.Type_device.ToString() + room1 + device.GUID, t.FileId, id, rawData,
                        "G_" + device.Type_device.ToString() + room2 + device.GUID, t.FileId, profileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                }
                sw1.Stop();
                doi.Oraculum.SetInsertSpeed(sw1.Elapsed, rawData.Length);
            }

            if (!bak)
                ftp.Close();
            else
            {
                _selectedDevice.Disconnect();
            }

            return device.DevVersion;
        }

        /// <summary>
        /// Reads sys_config.dat from the type's configure folder over FTP and lets
        /// HWVersion.GetDeviceVersion build the version from it. It logs in by itself and does not
        /// close the client. Any failure, a missing file included, gives an empty buffer, and a
        /// version is still built from that.
        /// </summary>
        private static DeviceVersion GetDeviceVersion(FtpClient ftp, string guid, TYPE_DEVICE typeDevice)
        {
            byte[] versionBuffer;
            // Each type keeps its configuration under its own root (/PLA44/, /PLA34/, /PLA404/).
            string serverConfigPath = "/" + typeDevice + "/system/configure/";
            try
            {
                ftp.Login();
                ftp.ChangeDir(serverConfigPath);
                ftp.Download("sys_config.dat");
                versionBuffer = ftp.GetBuffer();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                versionBuffer = new byte[0];
            }

            return HWVersion.GetDeviceVersion(null, guid, typeDevice, ref versionBuffer);
        }

        /// <summary>
        /// Reads the same file through a portable device and leaves it as it was: a disconnected
        /// device is connected and then disconnected again, and a connected one is sent back to its
        /// previous folder.
        /// </summary>
        private static DeviceVersion GetDeviceVersion(PortableDevice driveInfo, string guid, TYPE_DEVICE typeDevice)
        {
            byte[] versionBuffer;
            string serverConfigPath = "/" + typeDevice + "/system/configure/";
            string currentFolder = string.Empty;
            try
            {
                bool wasConnected = true;
                if (!driveInfo.IsConnected)
                {
                    wasConnected = false;
                    driveInfo.Connect();
                }
                else
                {
                    // The current folder is only recorded for a device that was already connected;
                    // a fresh connection has no folder to go back to.
                    currentFolder = driveInfo.CurrentFolderPath;
                }
                driveInfo.ChangeDir(serverConfigPath);
                versionBuffer = driveInfo.DownloadFile(@"sys_config.dat");
                if (!wasConnected)
                {
                    driveInfo.Disconnect();
                }
                else {
                    if (!string.IsNullOrEmpty(currentFolder))
                        driveInfo.ChangeDir(currentFolder);
                }
            }
            catch (Exception ex)
            {
                // Failures give an empty buffer, as in the FTP overload.
                Trace.WriteLine(ex.Message);
                versionBuffer = new byte[0];
            }

            return HWVersion.GetDeviceVersion(null, guid, typeDevice, ref versionBuffer);
        }
    }
}
