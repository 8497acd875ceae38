/*
 * Imports PLA34 log files into SQL Server for one device, reading them over FTP or, when
 * `_selectedDevice` is set, over a USB connection. Both methods list the given device folder, keep
 * only files whose id is at least `generator`, and download them in listing order. They then hand
 * each file's bytes to `SinksSQL`: the first method parses them into records through
 * `SplitArrByte` and `PLA34recordSQL`, and the second stores each whole file as a blob. Per-device
 * state is shared through `DevicesOnlineInfo[device.GUID]`, which collects errors and the last
 * communication time, and through `doi.Oraculum`, which receives total size and download, parse
 * and insert timings. Each method returns `device.DevVersion`, which the first may have refreshed
 * along the way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace PMS.PLA
{
	public partial class SQLworker : BackgroundWorker
	{
	    ///<summary>
	    ///  Read log files from one device from FTP server and insert data measured by device to SQL data base.
	    ///</summary>		
		private DeviceVersion InsertPLA34record2SQL(IDevices device, int generator, DateTime lastDate, string ftpPath, string lastFolder, DeviceOnlineInfo doi, int lastFileSize = -1, int profileId = -1)
		{
            // A USB device can only be read through `_selectedDevice`, so without one there is
            // nothing to import and the stored version is returned unchanged.
            if (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB && _selectedDevice == null)
			        return device.DevVersion;

                // `lsFiles` is filled from the directory listing by `FTPgetFirstFile`, and `isUSB`
                // later selects the download, reconnect and close calls for the active transport.
                var lsFiles = new List<FTPfile>();
                var isUSB = false;
                // This client is only a placeholder; the network branch replaces it with a
                // configured one, and the USB branch never uses it.
                var ftp = new FtpClient();
                if (_selectedDevice == null)
                {
                
                    // The identification hashtable must hold "ip", "port" and "withPing". The int
                    // and bool casts throw if a key is absent, and this happens outside the try
                    // below, so such an error goes straight to the caller.
                    var iface = (Hashtable)device.COMMinterface.CommIdentification;
                    var ip = (string)iface["ip"];
                    var port = (int)iface["port"];
                    var withPing = (bool)iface["withPing"];
                    // The network path assumes the device is a `DeviceTCP`, which carries the FTP
                    // credentials.
                    var user = ((DeviceTCP)device).FtpUser;
                    var passwd = ((DeviceTCP)device).FtpPasswd;

                    ftp = new FtpClient(ip, user, passwd, 30, port, withPing);

                    //Retrieve version of device
                    if (device.DevVersion.Version == new Version(0, 0, 0))
                        device.DevVersion = GetDeviceVersion(ftp, device.GUID, device.Type_device);
                    
                    var responseFileList = new byte[0];
                    try
                    {
                        // Login must come before `ChangeDir`, and `ChangeDir` before listing,
                        // because the listing is taken of the current remote folder.
                        ftp.Login();
                        ftp.ChangeDir(ftpPath);
                        var directoryData = ftp.GetFileDirList();

                        // An empty listing is treated as a communication failure on the network
                        // path, unlike the USB path below, which returns silently.
                        if (directoryData.Length == 0)
                        {
                            DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError"), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                            return device.DevVersion;
                        }
                        // `FTPgetFirstFile` turns the raw listing into `FTPfile` entries and takes
                        // `generator` into account while doing so.
                        FTPgetFirstFile(generator, directoryData, ref lsFiles, false);
                    }
                    catch (FtpClient.FtpException e)
                    {

                        // After an FTP protocol error the failure is recorded but the method does
                        // not return. Execution continues with whatever `lsFiles` holds, so the
                        // loops may run over nothing and the connection is still closed at the
                        // end.
                        if (e.Message == "550") responseFileList = new byte[0];
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", e), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                    }
                    catch (Exception ex)
                    {
                        // Any other error during login or listing closes the client and ends the
                        // import for this device.
                        Trace.WriteLine(ex.Message);
                        ftp.Close();
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", ex), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        return device.DevVersion;
                    }
                }
                else
                {
                    // With a selected USB device the same listing steps run through
                    // `_selectedDevice`, and every later download and the final disconnect go
                    // through it as well.
                    isUSB = true;
                    //Retrieve version of device
                    if (device.DevVersion.Version == new Version(0, 0, 0))
                        device.DevVersion = GetDeviceVersion(_selectedDevice,   device.GUID, device.Type_device);

                    var responseFileList = new byte[0];
					try
					{
                        _selectedDevice.Connect();
						_selectedDevice.ChangeDir(ftpPath);
						var directoryData = _selectedDevice.GetFileDirList();

						// An empty USB listing returns without recording any exception.
						if (directoryData.Length == 0)
						{
							return device.DevVersion;
						}
						FTPgetFirstFile(generator, directoryData, ref lsFiles, true);
					}
					catch (Exception e)
					{
                        // A USB connect or listing failure is recorded, traced and logged, then
                        // the import stops for this device.
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", e), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        Trace.WriteLine(e.Message);
                        log.Warn("Problem with connection to device through USB: " + e.Message);
                        return device.DevVersion;

					}
				}
				// Reaching this point means the listing step completed, which counts as a
				// successful contact with the device.
				DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
				//Compute maximal value of progressbar (total size of files).								
				var totalSize = 0;
				// The progress total sums only the files that the download loop will actually
				// fetch. For example, with generator 5 and files 4, 5 and 6 of 100, 200 and 300
				// bytes, the total is 500, or 300 if file 5 is skipped by the next rule.
				foreach (var file in lsFiles)
				{
					//Skip file if it is smaller that the last log file was (value generator). 
					if (file.FileId < generator) continue;
					// A file whose id equals the generator and whose length equals `lastFileSize`
					// holds nothing new, so its size is left out of the total.
					if (file.FileId == generator && lastFolder == "/save_values/" && file.FileLength == lastFileSize) continue;					
					totalSize += file.FileLength;
				}
                // `doi` is updated before any download so its progress figures cover the folder
                // being imported.
                doi.FoldersCompleted = GetFolderNumber(lastFolder);
                doi.Oraculum.TotalSize = totalSize;
				// Files are handled in listing order. Each pass downloads one file, parses it
				// according to `lastFolder`, and inserts the records.
				foreach (var file in lsFiles)
				{
					//Device is in process of stopping the device.
					if (CancellationPending) return device.DevVersion;

					//file is n ewer than generator (the last generator id)					
					if (file.FileId < generator) continue;
					//Data file with generator id does not cotain anything new
					if (file.FileId == generator && ftpPath == "/PLA34/data/save_values/" && file.FileLength == lastFileSize) continue;	

                    // `arrByte` stays empty when a download fails without breaking the loop, which
                    // sends the file to the zero-length skip below.
                    var arrByte = new byte[0];
					//DAT file
					if (isUSB)
					{
						try
						{
                            // Progress is the file's position in the whole list, not in the
                            // filtered subset. For example, the third of five files reports 2 *
                            // 100 / 4 = 50.
                            arrByte = _selectedDevice.DownloadFile(file.FileName);
						    ReportProgress((int)(lsFiles.IndexOf(file) * 100.0 / (lsFiles.Count - 1)), new[] { ftpPath, file.FileName });							

						}
						catch (Exception e)
						{
						    // A failed USB download gets one retry after reconnecting the device.
						    try
						    {
						        _selectedDevice.Connect();
                                arrByte = _selectedDevice.DownloadFile(file.FileName);
                                ReportProgress((int)(lsFiles.IndexOf(file) * 100.0 / (lsFiles.Count - 1)), new[] { ftpPath, file.FileName });	
						    }
						    catch (Exception e2)
						    {
                                // If the retry also fails, the first error is the one recorded and
                                // both messages are logged. The loop then ends, so no later file
                                // is read, but the disconnect below still runs.
                                DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", e), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                                log.Warn("Original error: " + e.Message + "\r\nActual error: " + e2.Message);

						        break;
						    }												
						}								
					}
					else
					{
						try
                        {
                            // The stopwatch covers the whole download, including any reconnect and
                            // retry, so the reported speed reflects the real time spent.
                            var sw = new Stopwatch();
                            sw.Start();
                            try
                            {
                                ftp.Download(file.FileName);
                            }
                            catch
                            {
                                // On any download error the old client is closed, ignoring errors
                                // from closing, and a fresh client is built from the same
                                // identification. It logs in, returns to `ftpPath` and tries the
                                // same file once more.
                                try
                                {
                                    ftp.Close();
                                }
                                catch
                                {
                                }
                                var iface = (Hashtable)device.COMMinterface.CommIdentification;
                                var ip = (string)iface["ip"];
                                var port = (int)iface["port"];
                                var withPing = (bool)iface["withPing"];
                                var user = ((DeviceTCP)device).FtpUser;
                                var passwd = ((DeviceTCP)device).FtpPasswd;

                                ftp = new FtpClient(ip, user, passwd, 30, port, withPing);
                                ftp.Login();
                                ftp.ChangeDir(ftpPath);
                                ftp.Download(file.FileName);
                            }

                            // `Download` leaves the file content in the client, and `GetBuffer`
                            // retrieves it.
                            arrByte = ftp.GetBuffer();
                            sw.Stop();
                            doi.Oraculum.SetDownloadSpeed(sw.Elapsed, arrByte.Length);
                            DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;

							
						}
						catch (FtpClient.FtpException ee)
						{
						    // For an FTP error other than "550", the loop goes on with an empty
						    // `arrByte`, so this file is logged and skipped and the next one is
						    // tried. A "550" stops the whole folder.
						    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", ee), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
							log.Warn("File " + file.FileName + ": " + ee.Message);

							if (ee.Message == "550") break;
						}
						catch (Exception ee)
                        {
                            // Any non-FTP error, such as one thrown while reconnecting, ends the
                            // loop after recording it.
                            DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", ee), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
						    log.Warn("File " + file.FileName + ": " + ee.Message);
							break;
						}
					}
					
					// Empty downloads are skipped, so the parsers and inserts below never see a
					// zero-length buffer.
					if (arrByte.Length == 0)
					{
						log.Warn("File " + file.FileName + " was skipped because it has 0 length.");
						continue;
					}
					
					//Device is in process of stopping the device and it hasn't finish downloading file. 
					if (CancellationPending) return device.DevVersion;
					// `sw2` first times parsing and is then restarted to time the SQL insert. Each
					// branch below reports the two phases separately against the same byte count.
					var sw2 = new Stopwatch();
					sw2.Start();
					//Separate content of DAT file to table columns.
					if (lastFolder == "/save_values/") //DAT
					{
                        // Table names are built from the device type, a folder suffix and the
                        // GUID. For a device of type PLA34, records go to "PLA34_" plus the GUID,
                        // and the last imported file id goes to "G_PLA34_0_" plus the GUID.
                        var tabPloha = "_";
                        var tabPloha_Last = "_0_";

						// `SplitArrByte` receives `lastFileSize` and whether this file is the
						// generator file. A null result means there is nothing to import, and the
						// file is skipped.
						var dataFile = SplitArrByte(arrByte, PLA34class.FTP_DELIMITER, lastFileSize, file.FileId == generator, TYPE_DEVICE.PLA34);
					    if (dataFile == null) continue;
					    // A file without a version uses the oldest record layout, which is parsed
					    // without `profileId`.
					    if (dataFile.Version == null)
						{
							var lsData = dataFile.Data;
							var recordsSave = PLA34recordSQL.GetRecordSAVEVALUES(lsData, lastDate);
						    sw2.Stop();
                            doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
					        sw2.Restart();
							//Insert data to table in SQL database.  
							SinksSQL.BatchInsert(ConnectionString, device.Type_device + tabPloha + device.GUID, recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);

						    // Versioned files older than 1.0.10 match neither branch, so nothing
						    // from them is inserted.
						    sw2.Stop();
                            doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
						}
						else if (dataFile.Version >= _tableVersion1_0_10)
						{
                            // From 1.0.10 the file carries a serial number. If the device's known
                            // version is already 1.0.10 or later, a mismatch throws at once.
                            // Otherwise the version is read again from the device and compared
                            // once more. Unlike the other folders, an empty serial number in a DAT
                            // file also counts as a mismatch.
                            if (device.DevVersion.SerialNumber != dataFile.SerialNumber)
                            {
                                if (device.DevVersion.Version >= _tableVersion1_0_10)
                                    throw new SerialNumberException();

                                device.DevVersion = isUSB ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                                if (device.DevVersion.SerialNumber != dataFile.SerialNumber)
                                    throw new SerialNumberException();
                            }
						    
                            // These formats also store the file length, in a "G_..._0L_..." table,
                            // alongside the last file id.
                            var tabPloha_LastLength = "_0L_";
                            var length = arrByte.Length;
						    var lsData = dataFile.Data;
						    // Files from 1.0.30 on use their own record parser, but share the same
						    // insert routine as 1.0.20.
						    if (dataFile.Version >= _tableVersion1_0_30)
						    {
						        var recordsSave = PLA34recordSQL.GetRecordSAVEVALUESV1_0_30(lsData, lastDate, profileId);
						        
						        sw2.Stop();
                                doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
						        sw2.Restart();
						        
						        SinksSQL.BatchInsertV1_0_20(ConnectionString, device.Type_device + tabPloha + device.GUID, recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID, file.FileId,
						            "G_" + device.Type_device + tabPloha_LastLength + device.GUID, length, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);

						        sw2.Stop();
                                doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
						    }
						    else
						    {
						        // Versions from 1.0.10 up to, but not including, 1.0.30 use the
						        // 1.0.10 parser and insert.
						        var recordsSave = PLA34recordSQL.GetRecordSAVEVALUESV1_0_10(lsData, lastDate, profileId);

                                sw2.Stop();
                                doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
                                sw2.Restart();
						        
                                SinksSQL.BatchInsertV1_0_10(ConnectionString, device.Type_device + tabPloha + device.GUID, recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID, file.FileId, 
                                    "G_"+ device.Type_device + tabPloha_LastLength + device.GUID, length, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);

                                sw2.Stop();
                                doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
						    }
						}
					}
					else if (lastFolder == "/flags/") //CSF
					{
                        // Flag files use the "_F_" and "_F0_" table suffixes and are parsed with
                        // `SplitArrByte(arrByte, false)`.
                        var tabPloha = "_F_";
                        var tabPloha_Last = "_F0_";
					    
                        var dataFile = SplitArrByte(arrByte, false);
                        if (dataFile.Version >= _tableVersion1_0_10)
                        {
                            // The serial check runs only when the file actually carries a serial
                            // number, so an empty one is accepted here.
                            if (device.DevVersion.SerialNumber != dataFile.SerialNumber && !string.IsNullOrEmpty(dataFile.SerialNumber))
                            {
                                if (device.DevVersion.Version >= _tableVersion1_0_10)
                                    throw new SerialNumberException();

                                device.DevVersion = isUSB ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                                if (device.DevVersion.SerialNumber != dataFile.SerialNumber)
                                    throw new SerialNumberException();
                            }
                        }

                        var recordsSave = PLA34recordSQL.GetRecordFLAG(dataFile.Data, lastDate, profileId);
                        
						sw2.Stop();
                        doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
						sw2.Restart();
						
						SinksSQL.BatchInsert(ConnectionString, device.Type_device + tabPloha + device.GUID, recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);

						sw2.Stop();
                        doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
					}
					else if (lastFolder == "/events_heads/") //dia EV0
					{
                        // Event head files are split at `PLA34class.EVENTS_HEAD_LENGHT`, and the
                        // serial check follows the same pattern as the flags.
                        var tabPloha = "_E_";
                        var tabPloha_Last = "_E0_";
					    
                        var dataFile = SplitArrByte(arrByte, PLA34class.EVENTS_HEAD_LENGHT);
                        if (dataFile.Version >= _tableVersion1_0_10)
                        {
                            if (device.DevVersion.SerialNumber != dataFile.SerialNumber && !string.IsNullOrEmpty(dataFile.SerialNumber))
                            {
                                if (device.DevVersion.Version >= _tableVersion1_0_10)
                                    throw new SerialNumberException();

                                device.DevVersion = isUSB ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                                if (device.DevVersion.SerialNumber != dataFile.SerialNumber)
                                    throw new SerialNumberException();
                            }
                        }
                        
					    var recordsSave = PLA34recordSQL.GetRecordEVENT(dataFile.Data, lastDate, profileId);

						sw2.Stop();
                        doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
						sw2.Restart();

					    SinksSQL.BatchInsert(ConnectionString, device.Type_device + tabPloha + device.GUID, recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
						
						sw2.Stop();
                        doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
					}
					else if (lastFolder == "/tran_heads/") //cav TR0
					{
                        var tabPloha = "_T_";
                        var tabPloha_Last = "_T0_";
					    
                        //Read trans head into bytearray
                        var dataFile = SplitArrByte(arrByte, PLA34class.EVENTS_TRANS_LENGHT);
                        //Records of version 1.0.40 and later have another length
                        if (dataFile.Version >= _tableVersion1_0_40)
                            dataFile = SplitArrByte(arrByte, PLA34class.EVENTS_TRANS_LENGHTV1_0_40);

                        // The serial check uses the version from the final split, so it follows
                        // the same 1.0.10 threshold whichever record length was applied.
                        if (dataFile.Version >= _tableVersion1_0_10)
                        {
                            if (device.DevVersion.SerialNumber != dataFile.SerialNumber && !string.IsNullOrEmpty(dataFile.SerialNumber))
                            {
                                if (device.DevVersion.Version >= _tableVersion1_0_10)
                                    throw new SerialNumberException();

                                device.DevVersion = isUSB ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                                if (device.DevVersion.SerialNumber != dataFile.SerialNumber)
                                    throw new SerialNumberException();
                            }
                        }

                        // The parser and the insert routine must agree on layout, so both are
                        // chosen by the same 1.0.40 test.
                        var recordsSave = dataFile.Version >= _tableVersion1_0_40 ? PLA34recordSQL.GetRecordTRANSV1_0_40(dataFile.Data, lastDate, profileId) : PLA34recordSQL.GetRecordTRANS(dataFile.Data, lastDate, profileId) ;
						
						sw2.Stop();
                        doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
						sw2.Restart();

					    if (dataFile.Version >= _tableVersion1_0_40)
					    {
					        SinksSQL.BatchInsertV1_0_40(ConnectionString, device.Type_device + tabPloha + device.GUID,
					            recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID,
					            file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                            
                            sw2.Stop();
                            doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
                        }
                        else
                        {
                            SinksSQL.BatchInsert(ConnectionString, device.Type_device + tabPloha + device.GUID,
                            recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID,
                            file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                            
                        sw2.Stop();
                            doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
						}
					}
					else if (lastFolder == "/save_energy/") //EN1
					{
                        // Energy files use the "_W_" and "_W0_" suffixes and are parsed with
                        // `SplitArrByte(arrByte, true)`.
                        var tabPloha = "_W_";
                        var tabPloha_Last = "_W0_";

                        var dataFile = SplitArrByte(arrByte, true);
                        if (dataFile.Version >= _tableVersion1_0_10)
                        {
                            if (device.DevVersion.SerialNumber != dataFile.SerialNumber && !string.IsNullOrEmpty(dataFile.SerialNumber))
                            {
                                if (device.DevVersion.Version >= _tableVersion1_0_10)
                                    throw new SerialNumberException();

                                device.DevVersion = isUSB ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                                if (device.DevVersion.SerialNumber != dataFile.SerialNumber)
                                    throw new SerialNumberException();
                            }
                        }

                        var recordsSave = PLA34recordSQL.GetRecordENERGIES(dataFile.Data, lastDate, profileId);

						sw2.Stop();
                        doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
						sw2.Restart();

						SinksSQL.BatchInsert(ConnectionString, device.Type_device + tabPloha + device.GUID, recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);

						sw2.Stop();
                        doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);

					}
					else if (lastFolder == "/ripple_control/") //RC1
					{
						// Ripple control uses a third table, with the "_RD_" suffix, alongside the
						// record and generator tables. Its serial check starts at 1.0.30 instead
						// of 1.0.10.
						var tabPloha = "_R_";
					    var tabPloha_Last = "_R0_";
                        var tabPloha_day = "_RD_";
					    
                        var dataFile = SplitArrByte(arrByte, 26416);
                        if (dataFile.Version >= _tableVersion1_0_30)
                        {
                            if (device.DevVersion.SerialNumber != dataFile.SerialNumber && !string.IsNullOrEmpty(dataFile.SerialNumber))
                            {
                                if (device.DevVersion.Version >= _tableVersion1_0_30)
                                    throw new SerialNumberException();

                                device.DevVersion = isUSB ? GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device) : GetDeviceVersion(ftp, device.GUID, device.Type_device);
                                if (device.DevVersion.SerialNumber != dataFile.SerialNumber)
                                    throw new SerialNumberException();
                            }
                        }
                            
                        var recordsSave = PLA34recordSQL.GetRecordRippleControl(dataFile.Data, lastDate, profileId);

						sw2.Stop();
                        doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
						sw2.Restart();

						// This `BatchInsert` overload takes the day table name as its second table
						// argument.
						SinksSQL.BatchInsert(ConnectionString, device.Type_device + tabPloha + device.GUID, device.Type_device + tabPloha_day + device.GUID, recordsSave, "G_" + device.Type_device + tabPloha_Last + device.GUID, file.FileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);

						sw2.Stop();
                        doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
					}
				}

				// The connection is closed on the transport that was used, both after the loop
				// ends normally and after a `break`.
				if (!isUSB)
				{
				    ftp.Close();
				}
				else
				{
				    _selectedDevice.Disconnect();
				}
				// The returned version may differ from the one on entry when it was first read or
				// re-read during the serial checks.
				return device.DevVersion;
		}

        /// <summary>
        /// Read log files []_EVENTS_RECORD_* or []_TRAN_RECORD_* and insert data measured by device to SQL data base.
        /// </summary>     
        private DeviceVersion InsertPLA34record2SQL_DataEventTrans(IDevices device, int generator, string ftpPath, DeviceOnlineInfo doi, int profileId = -1)
        {
            // Path.GetDirectoryName drops the trailing slash (and on Windows converts "/" to "\"),
            // so splitting on both and taking the last part gives the final folder name. Example:
            // "/PLA34/data/tran_records/" becomes "/tran_records/".
            var lastFolder = "/" + Path.GetDirectoryName(ftpPath).Split('\\', '/').Last() + "/";
            // As in the record import, a USB device without `_selectedDevice` cannot be read and
            // is left untouched.
            if (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB && _selectedDevice == null)
                return device.DevVersion;

            var lsFiles = new List<FTPfile>();
            var isUSB = false;
            var ftp = new FtpClient();

            // The folder decides the table suffixes. For "/PLA34/data/tran_records/", blobs go to
            // a table ending in "_TD_" plus the GUID, and the generator to one ending in "_T1_"
            // plus the GUID. Event records use "_ED_" and "_E1_".
            var tabPloha = string.Empty;
            var tabPloha_day = string.Empty;
            if (ftpPath == "/PLA34/data/tran_records/" || lastFolder == "/tran_records/")
            {
                tabPloha = "_TD_";
                tabPloha_day = "_T1_";
            }
            else if (ftpPath == "/events_records/" || lastFolder == "/events_records/")
            {
                tabPloha = "_ED_";
                tabPloha_day = "_E1_";
            }

            // Unlike the record import, this method does not read the device version; it only
            // returns whatever `device.DevVersion` already holds.
            if (_selectedDevice == null)
            {

                var iface = (Hashtable)device.COMMinterface.CommIdentification;
                var ip = (string)iface["ip"];
                var port = (int)iface["port"];
                var withPing = (bool)iface["withPing"];
                var user = ((DeviceTCP) device).FtpUser;
                var passwd = ((DeviceTCP) device).FtpPasswd;
                
                ftp = new FtpClient(ip, user, passwd, 30, port, withPing);

                var responseFileList = new byte[0];
                try
                {
                    ftp.Login();
                    ftp.ChangeDir(ftpPath);
                    var directoryData = ftp.GetFileDirList();

                    // An empty listing returns without recording an error, on either transport.
                    if (directoryData.Length == 0) return device.DevVersion;
                    FTPgetFirstFile(generator, directoryData, ref lsFiles, false);
                }
                catch (FtpClient.FtpException e)
                {
                    // As in the record import, an FTP protocol error during listing is recorded
                    // and execution falls through to the loops.
                    if (e.Message == "550") responseFileList = new byte[0];
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", e), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    ftp.Close();
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", ex), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                    return device.DevVersion;
                }
            }
            else
            {
                isUSB = true;

                var responseFileList = new byte[0];
                try
                {
                    _selectedDevice.Connect();
                    _selectedDevice.ChangeDir(ftpPath);
                    var directoryData = _selectedDevice.GetFileDirList();

                    if (directoryData.Length == 0) return device.DevVersion;
                    FTPgetFirstFile(generator, directoryData, ref lsFiles, true);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", e), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                    return device.DevVersion;
                }
            }
            // Only a completed listing step updates the last communication time here.
            DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;

            //Compute maximal value of progressbar (total size of files).								
            var totalSize = 0;
            // There is no last-size rule in this method, so the generator file is always
            // downloaded again and counted in the total.
            foreach (var file in lsFiles)
            {
                //Skip file if it is smaller that the last log file was (value generator). 
                if (file.FileId < generator) continue;
                totalSize += file.FileLength;
            }
            doi.FoldersCompleted = GetFolderNumber(lastFolder);
            doi.Oraculum.TotalSize = totalSize;
            // Each file at or above the generator is downloaded whole and stored as one blob, with
            // no parsing of its records.
            foreach (var file in lsFiles)
            {
                //Device is in process of stopping the device.
                if (CancellationPending) return device.DevVersion;

                //file is n ewer than generator (the last generator id)					
                if (file.FileId < generator) continue;

                var arrByte = new byte[0];
                if (isUSB)
                {
                    try
                    {
                        // Unlike the record import, a failed USB download is not retried; it is
                        // recorded and ends the loop.
                        arrByte = _selectedDevice.DownloadFile(file.FileName);
                        ReportProgress((int)(lsFiles.IndexOf(file) * 100.0 / (lsFiles.Count - 1)), new[] { ftpPath, file.FileName });                  
                    }
                    catch (Exception e)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", e), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        break;
                    }
                }
                else
                {
                    try
                    {
                        var sw = new Stopwatch();
                        sw.Start();
                        try
                        {
                            // The FTP retry matches the record import: close, rebuild the client
                            // from the identification, log in, change to `ftpPath`, and download
                            // once more.
                            ftp.Download(file.FileName);
                        }
                        catch
                        {
                            try
                            {
                                ftp.Close();
                            }
                            catch
                            {
                            }
                            var iface = (Hashtable)device.COMMinterface.CommIdentification;
                            var ip = (string)iface["ip"];
                            var port = (int)iface["port"];
                            var withPing = (bool)iface["withPing"];
                            var user = ((DeviceTCP)device).FtpUser;
                            var passwd = ((DeviceTCP)device).FtpPasswd;

                            ftp = new FtpClient(ip, user, passwd, 30, port, withPing);
                            ftp.Login();
                            ftp.ChangeDir(ftpPath);
                            ftp.Download(file.FileName);
                        }
                        arrByte = ftp.GetBuffer();
                        sw.Stop();
                        doi.Oraculum.SetDownloadSpeed(sw.Elapsed, arrByte.Length);
                        DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
                    }
                    catch (FtpClient.FtpException ee)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", ee), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        log.Warn("File " + file.FileName + ": " + ee.Message);
                        // A "550" stops the folder, while other FTP errors leave `arrByte` empty,
                        // so the file is skipped below.
                        if (ee.Message == "550") break;
                    }
                    catch (Exception ee)
                    {
                        DevicesOnlineInfo[device.GUID].AddNewException(new Exception("DeviceCommunicationError", ee), device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB);
                        log.Warn("File " + file.FileName + ": " + ee.Message);
                        break;
                    }
                }
					
                if (arrByte.Length == 0)
                {
                    log.Warn("File " + file.FileName + " was skipped because it has 0 length.");
                    continue;
                }

                var sw2 = new Stopwatch();
                sw2.Start();

                // The first two bytes are read as a big-endian 16-bit value. On a little-endian
                // machine, reversing bytes 0x01 0x02 before `ToInt16` gives 0x0102, which is 258.
                // A one-byte file makes `Array.Copy` throw, and the value falls back to 0.
                var ar = new byte[2];
                short value1_4 = 0;
                try
                {
                    Array.Copy(arrByte, 0, ar, 0, 2);
                    Array.Reverse(ar);
                    value1_4 = BitConverter.ToInt16(ar, 0);
                }
                catch
                {
                    value1_4 = 0;
                }
                // The parse time covers only reading the two-byte header value, since the file
                // itself is stored unparsed.
                sw2.Stop();
                doi.Oraculum.SetParseSpeed(sw2.Elapsed, arrByte.Length);
                sw2.Restart();

                // The generator file was stored before, so its blob is updated in place. Any newer
                // file is inserted, and its id is written to the generator table.
                if (file.FileId == generator)
                    SinksSQL.BlobUpdate(ConnectionString, device.Type_device + tabPloha + device.GUID, file.FileId, value1_4, arrByte, profileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                else
                {
                    SinksSQL.BlobInsert(ConnectionString, device.Type_device + tabPloha + device.GUID, file.FileId, value1_4, arrByte,
                                       "G_" + device.Type_device + tabPloha_day + device.GUID, file.FileId, profileId, device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.USB, doi);
                }
                sw2.Stop();
                doi.Oraculum.SetInsertSpeed(sw2.Elapsed, arrByte.Length);
			}
            // The connection is closed on the transport that was used once the loop finishes or
            // breaks.
            if (!isUSB)
            {
                ftp.Close();
            }
            else
            {
                _selectedDevice.Disconnect();
            }
            return device.DevVersion;
		}
	}
}
