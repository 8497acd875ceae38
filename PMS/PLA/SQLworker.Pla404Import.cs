/*
 * Downloads PLA404 log files from a device, either over FTP or through the USB device held in
 * _selectedDevice, and writes the parsed records into per-device SQL tables.
 * InsertPLA404record2SQL opens the connection and lists the folder at ftpPath. It selects the
 * files from generator onward, sizes the pending work for doi.Oraculum, then downloads each file
 * and parses it in place. PLA404ParseRecordFile repeats the same per-folder parsing for one file
 * the caller has already downloaded. In both, lastFolder picks the splitter, record parser and
 * insert routine, each file's serial number is compared with device.DevVersion, and parse and
 * insert times go to doi.Oraculum. A confirmed serial mismatch raises SerialNumberException to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;

namespace PMS.PLA
{
	public partial class SQLworker : BackgroundWorker
	{
		/// <summary>
		/// Imports every listed file whose FileId is at least generator and returns the device
		/// version, which may have been read or refreshed along the way. Communication failures are
		/// recorded on DevicesOnlineInfo and logged rather than thrown, and early returns hand back
		/// the current device.DevVersion. lastFileSize, together with generator, marks a
		/// save-values file that was already imported before. lastDate and profileId are only
		/// passed through to the record parsers.
		/// </summary>
		private DeviceVersion InsertPLA404record2SQL(IDevices device, int generator, DateTime lastDate, string ftpPath, string lastFolder, DeviceOnlineInfo doi, int lastFileSize = -1, int profileId = -1)
        {
			// A USB device can only be read through _selectedDevice, so without one the method
			// returns at once with the current version.
			if (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB && _selectedDevice == null)
			{
				return device.DevVersion;
			}
			
			// Filled by FTPgetFirstFile from the directory listing; both the sizing pass and the
			// import loop walk it in this order.
			List<FTPfile> listfiles = new List<FTPfile>();

            // Set only when the USB branch is taken. It later decides the download call, which
            // connection GetDeviceVersion re-reads from, and how the connection is closed at the
            // end.
            bool isPortablePlaUsb = false;

            // Replaced by a configured client in the FTP branch; when a USB device is selected
            // this instance is never used.
            FtpClient ftp = new FtpClient();

            // With no USB device selected, the device is reached by FTP using the ip, port and
            // withPing entries of its COMM identification hashtable and the FTP credentials of
            // DeviceTCP, so the device must be a DeviceTCP.
            if (_selectedDevice == null)
            {
                string ip = (string)((Hashtable)device.COMMinterface.CommIdentification)["ip"];
                int port = (int)((Hashtable)device.COMMinterface.CommIdentification)["port"];
                bool withPing = (bool)((Hashtable)device.COMMinterface.CommIdentification)["withPing"];
                var login = ((DeviceTCP)device).FtpUser; 
                var password = ((DeviceTCP)device).FtpPasswd;                
                ftp = new FtpClient(ip, login, password , 30, port, withPing);

                // A version of 0.0.0 means the version has not been read yet, so it is fetched
                // once over the new client before any file is listed.
                if (device.DevVersion.Version == new Version(0, 0, 0))
                {
					device.DevVersion = GetDeviceVersion(ftp, device.GUID, device.Type_device);
                }

                byte[] bytes = { };
                try
                {
                    ftp.Login();
                    ftp.ChangeDir(ftpPath);
                    string[] tt = ftp.GetFileDirList();
                    // Over FTP an empty listing counts as a communication failure and is recorded
                    // before returning; the USB branch returns on an empty listing without
                    // recording anything.
                    if (tt.Length == 0)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new System.Exception("DeviceCommunicationError"), (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                        return device.DevVersion;
                    }
                    // generator is passed so FTPgetFirstFile can select files from that id on; the
                    // selection comes back through listfiles.
                    FTPgetFirstFile(generator, tt, ref listfiles);
                }
                catch (FtpClient.FtpException ex)
                {
                    if (ex.Message == "550")
                        bytes = new byte[0];
                    // FTP protocol errors during login, directory change or listing are recorded
                    // but do not return. The method goes on with whatever listfiles holds,
                    // possibly nothing, in which case both loops do nothing and the client is
                    // closed at the end.
                    DevicesOnlineInfo[device.GUID].AddNewException(new System.Exception("DeviceCommunicationError", ex), (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                }
                catch (Exception ex)
                {
                    // Any other failure is traced, the client is closed and the error recorded
                    // before returning.
                    Trace.WriteLine(ex.Message);
                    ftp.Close();
                    DevicesOnlineInfo[device.GUID].AddNewException(new System.Exception("DeviceCommunicationError", ex), (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                    return device.DevVersion;
                }
            }
            else
            {
                isPortablePlaUsb = true;
                // Same one-time version read as in the FTP branch, but through the selected USB
                // device.
                if (device.DevVersion.Version == new Version(0, 0, 0))
                {
					device.DevVersion = GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device);
                }
                byte[] bytes = { };
                try
                {
                    // Connect must come before ChangeDir and the listing; this one connection is
                    // reused for every download below.
                    _selectedDevice.Connect();
                    _selectedDevice.ChangeDir(ftpPath);
                    string[] tt = _selectedDevice.GetFileDirList();
                    if (tt.Length == 0)
                    {
                        return device.DevVersion;
                    }
                    // Same file selection as the FTP branch, with the extra flag set to true for
                    // the USB source.
                    FTPgetFirstFile(generator, tt, ref listfiles, true);
                }
                catch (Exception ex)
                {
					// On USB, any error while connecting, changing folder or listing is recorded,
					// traced and logged as a warning, and the method returns.
					DevicesOnlineInfo[device.GUID].AddNewException(new System.Exception("DeviceCommunicationError", ex), (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                    Trace.WriteLine(ex.Message);
                    log.Warn("Problem with connection to device through USB: " + ex.Message);
                    return device.DevVersion;
                }
            }

            // Reaching here means the listing step completed, so the device is marked as having
            // communicated now.
            DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;

            // Sizing pass: sums the lengths of the files the import loop will fetch so doi can
            // estimate the work. Example: generator 5, files 4, 5 and 6 of 100, 200 and 300 bytes,
            // lastFolder "/save_values/" and lastFileSize 200. File 4 is older and file 5 is
            // unchanged, so totalSize is 300.
            int totalSize = 0;
            foreach (FTPfile file in listfiles)
            {
                if (file.FileId < generator)
                    continue;
                // A save-values file with the generator's id and the same length as last time
                // holds nothing new, so it is not counted.
                if (file.FileId == generator && lastFolder == "/save_values/" && file.FileLength == lastFileSize)
                    continue;
                totalSize += file.FileLength;
            }
            // The completed-folder count is derived from the current folder through
            // GetFolderNumber.
            doi.FoldersCompleted = GetFolderNumber(lastFolder);
            doi.Oraculum.TotalSize = totalSize;
            
            foreach (FTPfile file in listfiles)
            {
                // Cancellation is checked before each download and again before parsing, and
                // returns straight away with the current version.
                if (CancellationPending)
                    return device.DevVersion;

                // Same filter as the sizing pass, except that the unchanged save-values check here
                // compares ftpPath with the full path "/PLA404/data/save_values/" instead of
                // testing lastFolder.
                if (file.FileId < generator) continue;
                if (file.FileId == generator && ftpPath == "/PLA404/data/save_values/" &&
                    file.FileLength == lastFileSize) continue;
                // Stays empty if a download fails without ending the loop; the zero-length check
                // below then skips the file.
                byte[] bytes = { };
                if (isPortablePlaUsb)
                {
                    try
                    {
                        // On USB a failed download gets one retry after reconnecting. If the retry
                        // also fails, the error is recorded, both messages are logged and the loop
                        // stops.
                        bytes = _selectedDevice.DownloadFile(file.FileName);
                        // Progress is the file's index over the last index. With 5 files, the
                        // third (index 2) reports 2 * 100 / 4 = 50 percent and the last reports
                        // 100. Only the USB path reports progress.
                        ReportProgress((int)((double)listfiles.IndexOf(file) * 100 / (listfiles.Count - 1)), new string[] { ftpPath, file.FileName });
                    }
                    catch (Exception exception)
                    {
                        try
                        {
                            _selectedDevice.Connect();
                            bytes = _selectedDevice.DownloadFile(file.FileName);
                            ReportProgress((int)((double)listfiles.IndexOf(file) * 100 / (listfiles.Count - 1)), new string[] { ftpPath, file.FileName });
                        }
                        catch (Exception e)
                        {
							DevicesOnlineInfo[device.GUID].AddNewException(new System.Exception("DeviceCommunicationError", e), (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                            log.Warn("Original error: " + exception.Message + "\r\nActual error: " + e.Message);
                            break;
                        }
                    }
                }
                else
                {
                    // The outer try also covers the reconnect-and-retry path and GetBuffer, so an
                    // error there lands in the catch blocks below.
                    try
                    {
                        // Times the download, including any reconnect and retry, for the download
                        // speed estimate.
                        var sw = new Stopwatch();
                        sw.Start();
                        try
                        {
                            // Download fills the client's internal buffer, which is read back with
                            // GetBuffer afterwards.
                            ftp.Download(file.FileName);
                        }
                        catch
                        {
                            // On a failed download the old client is closed, ignoring any error
                            // from that, and a new one is built. The new client is logged in and
                            // moved to ftpPath before one retry.
                            try
                            {
                                ftp.Close();
                            }
                            catch
                            { }
                            string ip = (string)((Hashtable)device.COMMinterface.CommIdentification)["ip"];
                            int port = (int)((Hashtable)device.COMMinterface.CommIdentification)["port"];
                            bool withPing = (bool)((Hashtable)device.COMMinterface.CommIdentification)["withPing"];
                            var login = ((DeviceTCP)device).FtpUser;
                            var password = ((DeviceTCP)device).FtpPasswd;
                            ftp = new FtpClient(ip, login, password, 30, port, withPing);
                            ftp.Login();
                            ftp.ChangeDir(ftpPath);
                            ftp.Download(file.FileName);
                        }
                        bytes = ftp.GetBuffer();
                        sw.Stop();
                        // The speed is computed from the elapsed time and the number of bytes
                        // actually received.
                        doi.Oraculum.SetDownloadSpeed(sw.Elapsed, bytes.Length);
						DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    }
                    catch (FtpClient.FtpException exception)
                    {
						// FTP protocol errors are recorded and logged. Only error 550 ends the
						// loop; other errors leave bytes empty, so this file is skipped and the
						// next one is tried.
						DevicesOnlineInfo[device.GUID].AddNewException(new System.Exception("DeviceCommunicationError", exception), (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                        log.Warn("File " + file.FileName + ": " + exception.Message);
                        if (exception.Message == "550")
                            break;
                    }
                    catch (Exception ex)
                    {
						// Any other error is recorded and logged, and ends the import loop; the
						// connection is still closed after the loop.
						DevicesOnlineInfo[device.GUID].AddNewException(new System.Exception("DeviceCommunicationError", ex), (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB));
                        log.Warn("File " + file.FileName + ": " + ex.Message);
                        break;
                    }
                }

                // Empty downloads, whether from a failed transfer above or a file that really is
                // empty, are skipped with a warning and add nothing to the tables.
                if (bytes.Length == 0)
                {
                    log.Warn("File " + file.FileName + " was skipped because it has 0 length.");
                    continue;
                }

                // Checked again after the download so that a cancellation during a long transfer
                // takes effect before parsing starts.
                if (CancellationPending)
                    return device.DevVersion;

                // Started before splitting, so the reported parse speed includes splitting, the
                // serial check and any version re-read, not just record parsing.
                Stopwatch parseStopwatch = new Stopwatch();
                parseStopwatch.Start();

                // lastFolder selects the format. Each branch writes records into Type_device +
                // tableid + GUID and passes a generator table, "G_" + Type_device + typetable +
                // GUID, to the insert. For flags these are Type_device + "_F_" + GUID and "G_" +
                // Type_device + "_F0_" + GUID. A folder that matches no branch is downloaded but
                // not stored.
                if (lastFolder == "/save_values/")
                {
                    //cast table
					string tableid = "_";
					string typetable = "_0_";
                    // Splits the data on FTP_DELIMITER, also passing lastFileSize and whether this
                    // file is the generator file. A null result skips the file without inserting
                    // anything.
                    var fd = SplitArrByte(bytes, PLA404class.FTP_DELIMITER, lastFileSize, (file.FileId == generator), TYPE_DEVICE.PLA404);
                    if (fd == null) continue;

                    // Unlike the other folders, a save-values file with an empty serial number
                    // also counts as a mismatch here.
                    if (device.DevVersion.SerialNumber != fd.SerialNumber)
                    {
                        // From table version 1.0.0 on, a mismatch throws at once. Older devices
                        // get one chance: the version is re-read over the current connection and
                        // the check repeated, throwing only if the serial still differs.
                        if (device.DevVersion.Version >= _tableVersion1_0_0)
                        {
                            throw new SerialNumberException();
                        }

                        device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                        if (device.DevVersion.SerialNumber != fd.SerialNumber)
                        { 
                            throw new SerialNumberException();
                        }
                    }

					
					
					//cast type
					string typetable2 = "_0L_";
					
					//cast counter
                    int counter = bytes.Length;

                    //cast data
					List<byte[]> data = fd.Data;

                    // The record layout is chosen by the version read from the file itself, not by
                    // device.DevVersion. Files at 1.0.10 or later use the newer parser and the
                    // matching insert.
                    if (fd.Version >= _tableVersion1_0_10)
                    {
                        List<PLA404recordSQL.PLA404recordSQL_SAVEVALUES> record = PLA404recordSQL.GetRecordSAVEVALUESV1_0_10(data, lastDate, profileId);
                        // Parse timing stops here; the same stopwatch is then restarted so the
                        // insert is timed on its own.
                        parseStopwatch.Stop();
                        doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

                        parseStopwatch.Restart();
                        // Besides the values and generator tables, the "_0L_" table name and
                        // counter, the file's byte length, are passed to the insert.
                        SinksSQL.BatchInsertV1_0_10(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device+typetable + device.GUID, file.FileId, "G_" + device.Type_device+typetable2 + device.GUID, counter, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                        parseStopwatch.Stop();
                        doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                    }
                    else
                    {
                        List<PLA404recordSQL.PLA404recordSQL_SAVEVALUES> record = PLA404recordSQL.GetRecordSAVEVALUES(data, lastDate, profileId);
                        parseStopwatch.Stop();
                        doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

                        parseStopwatch.Restart();
                        SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, "G_" + device.Type_device + typetable2 + device.GUID, counter, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                        parseStopwatch.Stop();
                        doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                    }
                }
				else if (lastFolder == "/flags/")
				{
					string tableid = "_F_";
					string typetable = "_F0_";
					// Flags files use the boolean SplitArrByte overload with false; the
					// save_energy branch uses it with true.
					var fd = SplitArrByte(bytes, false);

                    // For flags, events, transactions and energy, an empty serial number in the
                    // file skips the serial check entirely.
                    if (device.DevVersion.SerialNumber != fd.SerialNumber && !String.IsNullOrEmpty(fd.SerialNumber))
                    {
                        if (device.DevVersion.Version >= _tableVersion1_0_0)
                        {
                            throw new SerialNumberException();
                        }

                        device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                        if (device.DevVersion.SerialNumber != fd.SerialNumber)
                        { 
                            throw new SerialNumberException();
                        }
                    }

					List<PLA404recordSQL.PLA404recordSQL_FLAG> record = PLA404recordSQL.GetRecordFLAG(fd.Data, lastDate, profileId);
					parseStopwatch.Stop();
					doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

					parseStopwatch.Restart();
					SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device+typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
					parseStopwatch.Stop();
					doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
				}
				else if (lastFolder == "/events_heads/")
				{
					string tableid = "_E_";
					string typetable = "_E0_";
					// Event heads are split into fixed-length records of EVENTS_HEAD_LENGHT bytes.
					var fd = SplitArrByte(bytes, PLA404class.EVENTS_HEAD_LENGHT);

                    if (device.DevVersion.SerialNumber != fd.SerialNumber && !String.IsNullOrEmpty(fd.SerialNumber))
                    {
                        if (device.DevVersion.Version >= _tableVersion1_0_0) // if PLA404 is v1.0.0
                        {
                            throw new SerialNumberException();
                        }

                        device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                        if (device.DevVersion.SerialNumber != fd.SerialNumber)
                        { 
                            throw new SerialNumberException();
                        }
                    }

					List<PLA404recordSQL.PLA404recordSQL_EVENT> record = PLA404recordSQL.GetRecordEVENT(fd.Data, lastDate, profileId);
					parseStopwatch.Stop();
					doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

					parseStopwatch.Restart();
					SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device+typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
					parseStopwatch.Stop();
					doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
				}
				else if (lastFolder == "/tran_heads/")
				{
					string tableid = "_T_";
					string typetable = "_T0_";
                    // The first split uses the pre-1.0.20 record length, which is enough to read
                    // the file's version. Files at 1.0.20 or later are split again with
                    // EVENTS_TRANS_LENGHTV1_0_20.
                    var fd = SplitArrByte(bytes, PLA404class.EVENTS_TRANS_LENGHT);
                    if (fd.Version >= _tableVersion1_0_20)
                    {
                        fd = SplitArrByte(bytes, PLA404class.EVENTS_TRANS_LENGHTV1_0_20);
                    }
                

                    if (device.DevVersion.SerialNumber != fd.SerialNumber && !String.IsNullOrEmpty(fd.SerialNumber))
                    {
                        if (device.DevVersion.Version >= _tableVersion1_0_0) // if PLA404 is v1.0.0
                        {
                            throw new SerialNumberException();
                        }

                        device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                        if (device.DevVersion.SerialNumber != fd.SerialNumber)
                        { 
                            throw new SerialNumberException();
                        }
                    }

					// The parser and the insert both follow fd.Version, so a file always goes into
					// the table with the layout it was parsed for.
					List<PLA404recordSQL.PLA404recordSQL_TRANS> record = (fd.Version >= _tableVersion1_0_20) ? PLA404recordSQL.GetRecordTRANSV1_0_20(fd.Data, lastDate, profileId) : PLA404recordSQL.GetRecordTRANS(fd.Data, lastDate, profileId);
					parseStopwatch.Stop();
					doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

					parseStopwatch.Restart();
                    if (fd.Version >= _tableVersion1_0_20)
                    {
                        SinksSQL.BatchInsertV1_0_20(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                        parseStopwatch.Stop();
                        doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                    }
                    else
                    {
                        SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                        parseStopwatch.Stop();
                        doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                    }
				}
				else if (lastFolder == "/save_energy/")
				{
					string tableid = "_W_";
					string typetable = "_W0_";
					// Energy files use the boolean SplitArrByte overload with true.
					var fd = SplitArrByte(bytes, true);

                    if (device.DevVersion.SerialNumber != fd.SerialNumber && !String.IsNullOrEmpty(fd.SerialNumber))
                    {
                        if (device.DevVersion.Version >= _tableVersion1_0_0) // if PLA404 is v1.0.0
                        {
                            throw new SerialNumberException();
                        }

                        device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                        if (device.DevVersion.SerialNumber != fd.SerialNumber)
                        { 
                            throw new SerialNumberException();
                        }
                    }

					List<PLA404recordSQL.PLA404recordSQL_ENERGY> record = PLA404recordSQL.GetRecordENERGIES(fd.Data, lastDate, profileId);
					parseStopwatch.Stop();
					doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

					parseStopwatch.Restart();
					SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device+typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
					parseStopwatch.Stop();
					doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
				}
                else if (lastFolder == "/ripple_control/")
                {
                    string tableid = "_R_";
                    string typetable = "_R0_";
                    string assintance_type = "_RD_";
                    // Ripple-control files are split into fixed records of 26416 bytes.
                    var fd = SplitArrByte(bytes, 26416);
                    // Only files at 1.0.30 or later are serial-checked; older files are stored
                    // without the check. The threshold for throwing at once is also 1.0.30 here,
                    // not 1.0.0.
                    if(fd.Version >= _tableVersion1_0_30)
                    {
                        if (device.DevVersion.SerialNumber != fd.SerialNumber && !String.IsNullOrEmpty(fd.SerialNumber))
                        {
                            if (device.DevVersion.Version >= _tableVersion1_0_30)
                            {
                                throw new SerialNumberException();
                            }

                            device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                            if (device.DevVersion.SerialNumber != fd.SerialNumber)
                            { 
                                throw new SerialNumberException();
                            }
                        }
                    }
                    List<PLA404recordSQL.PLA404recordSQL_RIPPLECONTROL> record = PLA404recordSQL.GetRecordRippleControl(fd.Data, lastDate, profileId);
                    parseStopwatch.Stop();
                    doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

                    parseStopwatch.Restart();
                    // This insert takes a third table, Type_device + "_RD_" + GUID, besides the
                    // data and generator tables.
                    SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, device.Type_device + assintance_type + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                    parseStopwatch.Stop();
                    doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                }            
            }

            // Closing follows the branch chosen at the start. It is not reached after a
            // cancellation return or a SerialNumberException.
            if (!isPortablePlaUsb)
            {
                ftp.Close();
            }
            else
            {
                _selectedDevice.Disconnect();
            }

			// The returned version may have been read at connect time or refreshed by a serial
			// re-check.
			return device.DevVersion;
        }

		/// <summary>
		/// Parses and stores one file already downloaded by the caller, with the same folder
		/// dispatch, serial checks, tables and timings as the import loop. ftp and isPortablePlaUsb
		/// only decide which connection GetDeviceVersion re-reads from; neither is opened or closed
		/// here. There is no zero-length or cancellation check. A lastFolder that matches no branch
		/// leaves the method without storing anything.
		/// </summary>
		public void PLA404ParseRecordFile(IDevices device, int generator, string lastFolder, DateTime lastDate, DeviceOnlineInfo doi, 
                    FtpClient ftp, bool isPortablePlaUsb, FTPfile file, byte[] bytes, int lastFileSize = -1, int profileId = -1)
		{
			//cast values table
			string tableid = "_";
			// Defaults for the values table; every branch assigns its own pair before using them.
			string typetable = "_0_";

			//cast values counter
			Stopwatch parseStopwatch = new Stopwatch();
			parseStopwatch.Start();

			if (lastFolder == "/save_values/")
			{
				//cast table
				tableid = "_";
				typetable = "_0_";
				var fd = SplitArrByte(bytes, PLA404class.FTP_DELIMITER, lastFileSize, (file.FileId == generator), TYPE_DEVICE.PLA404);
			    // A null split result ends the method without storing anything, as the continue
			    // does in the import loop.
			    if (fd == null) return;

			    // As in the import loop, an empty serial number in a save-values file still counts
			    // as a mismatch.
			    if (device.DevVersion.SerialNumber != fd.SerialNumber)
			    {
			        if (device.DevVersion.Version >= _tableVersion1_0_0)
			        {
						throw new SerialNumberException();
			        }

			        device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
			        if (device.DevVersion.SerialNumber != fd.SerialNumber)
			        { 
						throw new SerialNumberException();
					}
			    }


				//cast type
				string typetable2 = "_0L_";

				//cast counter
				int counter = bytes.Length;

				//cast data
				List<byte[]> data = fd.Data;

                // The file's own version picks between the 1.0.10 layout and the older one for
                // both parsing and inserting.
                if (fd.Version >= _tableVersion1_0_10)
                {
                    List<PLA404recordSQL.PLA404recordSQL_SAVEVALUES> record = PLA404recordSQL.GetRecordSAVEVALUESV1_0_10(data, lastDate, profileId);
                    parseStopwatch.Stop();
                    doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

                    parseStopwatch.Restart();
                    SinksSQL.BatchInsertV1_0_10(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId,
                        "G_" + device.Type_device + typetable2 + device.GUID, counter, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                    parseStopwatch.Stop();
                    doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                }
                else
                {
                    List<PLA404recordSQL.PLA404recordSQL_SAVEVALUES> record = PLA404recordSQL.GetRecordSAVEVALUES(data, lastDate, profileId);
                    parseStopwatch.Stop();
                    doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

                    parseStopwatch.Restart();
                    SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId,
                        "G_" + device.Type_device + typetable2 + device.GUID, counter, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                    parseStopwatch.Stop();
                    doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                }
			}
			else if (lastFolder == "/flags/")
			{
				tableid = "_F_";
				typetable = "_F0_";
				var fd = SplitArrByte(bytes, false);

                // Here an empty serial number skips the check, unlike the save-values branch
                // above.
                if (device.DevVersion.SerialNumber != fd.SerialNumber && !String.IsNullOrEmpty(fd.SerialNumber))
                {
                    if (device.DevVersion.Version >= _tableVersion1_0_0)
                    {
						throw new SerialNumberException();
                    }

                    device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                    if (device.DevVersion.SerialNumber != fd.SerialNumber)
                    {
						throw new SerialNumberException();
					}
                }

				List<PLA404recordSQL.PLA404recordSQL_FLAG> record = PLA404recordSQL.GetRecordFLAG(fd.Data, lastDate, profileId);
				parseStopwatch.Stop();
				doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

				parseStopwatch.Restart();
				// Flags go into Type_device + "_F_" + GUID, with the generator table named with
				// "_F0_".
				SinksSQL.BatchInsert(this.ConnectionString, device.Type_device+ tableid + device.GUID, record, "G_" + device.Type_device+ typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
				parseStopwatch.Stop();
				doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
			}
			else if (lastFolder == "/events_heads/")
			{
				tableid = "_E_";
				typetable = "_E0_";
				var fd = SplitArrByte(bytes, PLA404class.EVENTS_HEAD_LENGHT);

                if (device.DevVersion.SerialNumber != fd.SerialNumber&& !String.IsNullOrEmpty(fd.SerialNumber))
                {
                    if (device.DevVersion.Version >= _tableVersion1_0_0)  // if PLA404 is v1.0.0
                    {
						throw new SerialNumberException();
                    }

                    device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                    if (device.DevVersion.SerialNumber != fd.SerialNumber)
                    {
						throw new SerialNumberException();
					}
                }

				List<PLA404recordSQL.PLA404recordSQL_EVENT> record = PLA404recordSQL.GetRecordEVENT(fd.Data, lastDate, profileId);
				parseStopwatch.Stop();
				doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

				parseStopwatch.Restart();
				SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
				parseStopwatch.Stop();
				doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
			}
			else if (lastFolder == "/tran_heads/")
			{
				tableid = "_T_";
				typetable = "_T0_";
                // Same two-step split as in the import loop: the first pass yields the version,
                // and files from 1.0.20 on are split again with their own record length.
                var fd = SplitArrByte(bytes, PLA404class.EVENTS_TRANS_LENGHT);
                if (fd.Version >= _tableVersion1_0_20)
                {
                    fd = SplitArrByte(bytes, PLA404class.EVENTS_TRANS_LENGHTV1_0_20);
                }

                if (device.DevVersion.SerialNumber != fd.SerialNumber && !String.IsNullOrEmpty(fd.SerialNumber))
                {
                    if (device.DevVersion.Version >= _tableVersion1_0_0)  // if PLA404 is v1.0.0
                    {
						throw new SerialNumberException();
                    }

                    device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                    if (device.DevVersion.SerialNumber != fd.SerialNumber)
                    {
						throw new SerialNumberException();
					}
                }

                // Parser and insert are both chosen by fd.Version, keeping each file's layout and
                // target routine matched.
                List<PLA404recordSQL.PLA404recordSQL_TRANS> record = (fd.Version >= _tableVersion1_0_20) ? PLA404recordSQL.GetRecordTRANSV1_0_20(fd.Data, lastDate, profileId) : PLA404recordSQL.GetRecordTRANS(fd.Data, lastDate, profileId);
                parseStopwatch.Stop();
				doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

				parseStopwatch.Restart();
                if (fd.Version >= _tableVersion1_0_20)
                {
                    SinksSQL.BatchInsertV1_0_20(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
				    parseStopwatch.Stop();
				    doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                }
                else
                {
                    SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
				    parseStopwatch.Stop();
				    doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
                }
			}
			else if (lastFolder == "/save_energy/")
			{
				tableid = "_W_";
				typetable = "_W0_";
				// Energy files use the boolean SplitArrByte overload with true, the counterpart of
				// the flags branch.
				var fd = SplitArrByte(bytes, true);

                if (device.DevVersion.SerialNumber != fd.SerialNumber&& !String.IsNullOrEmpty(fd.SerialNumber))
                {
                    if (device.DevVersion.Version >= _tableVersion1_0_0)  // if PLA404 is v1.0.0
                    {
						throw new SerialNumberException();
                    }

                    device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                    if (device.DevVersion.SerialNumber != fd.SerialNumber)
                    {
						throw new SerialNumberException();
					}
                }

				List<PLA404recordSQL.PLA404recordSQL_ENERGY> record = PLA404recordSQL.GetRecordENERGIES(fd.Data, lastDate, profileId);
				parseStopwatch.Stop();
				doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

				parseStopwatch.Restart();
				SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
				parseStopwatch.Stop();
				doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
			}
            else if (lastFolder == "/ripple_control/")
            {
                tableid = "_R_";
                typetable = "_R0_";
                string assintance_type = "_RD_";
                var fd = SplitArrByte(bytes, 26416);

                // As in the import loop, only ripple-control files at 1.0.30 or later are
                // serial-checked, and 1.0.30 is also the threshold for throwing at once.
                if (fd.Version >= _tableVersion1_0_30)
                {
                    if (device.DevVersion.SerialNumber != fd.SerialNumber && !String.IsNullOrEmpty(fd.SerialNumber))
                    {
                        if (device.DevVersion.Version >= _tableVersion1_0_30)
                        {
                            throw new SerialNumberException();
                        }

                        device.DevVersion = (isPortablePlaUsb) ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                        if (device.DevVersion.SerialNumber != fd.SerialNumber)
                        {
                            throw new SerialNumberException();
                        }
                    }
                }

                List<PLA404recordSQL.PLA404recordSQL_RIPPLECONTROL> record = PLA404recordSQL.GetRecordRippleControl(fd.Data, lastDate, profileId);
                parseStopwatch.Stop();
                doi.Oraculum.SetParseSpeed(parseStopwatch.Elapsed, bytes.Length);

                parseStopwatch.Restart();
                // Also writes the "_RD_" companion table alongside the data and generator tables.
                SinksSQL.BatchInsert(this.ConnectionString, device.Type_device + tableid + device.GUID, device.Type_device + assintance_type + device.GUID, record, "G_" + device.Type_device + typetable + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                parseStopwatch.Stop();
                doi.Oraculum.SetInsertSpeed(parseStopwatch.Elapsed, bytes.Length);
            }
        }
	}
}
