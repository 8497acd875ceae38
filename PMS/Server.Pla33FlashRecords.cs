/*
 * Records where flash measurements stop on a device and manages their bookkeeping in the
 * _dsWorkFlash data set, which is saved to and reloaded from an XML file. Stop addresses and the
 * map of error and page blocks are read from the device and stored in active, recent and
 * last-profile rows, or in the _deviceFlashInfoBlock cache. The download entry points pause online
 * reading and SQL work, reload the data set, pick the last matching row and pass it in a Hashtable
 * to a background worker. If no worker starts, both are resumed at once. The worker bodies write
 * the download result back into that row and return the same Hashtable as the result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Modbus.Utility;

namespace PMS
{
	public partial class Server : AbstractRemoteServer
	{
		#region Override methods
		/// <summary>
		/// Method save last address to *.xml file for finding/searching in flash memory
		/// </summary>
		public override void Pla33SaveLastAddressFlashActiveMeasurement(string guid, DeviceVersion version, bool saveToXml)
		{
			// Every active measurement row for the device is stopped in turn, and the device is
			// read once per row.
			var tableActiveMeasurements = _dsWorkFlash.TableFlashActiveMeasurement.Where(o => o.GUID == guid);

			foreach (PMSdsWorkFlash.TableFlashActiveMeasurementRow r in tableActiveMeasurements)
			{
				// A returned 0 means the device reply was missing or had an unexpected length, so
				// the else branch marks the row as failed.
				uint addr = ReadingAddressStartStopFlash(guid, 75, false);

				if (addr != 0)
				{
					Thread.Sleep(200);
					// Integer division is used only for the log text; for example, addr 262144
					// gives block 2.
					uint block = addr / 131072;
				
					LogWrite(LoggingService.ELogLevel.Info, LoggingService.LocationID.SERVER, DateTime.Now + ": Stop flash record in block/address: " + block + "/" + addr);
					var dt = GetDateTimeofFlashBlock(r.GUID, r.FIRST_ADDRESS, version);
					// The previous last address is kept in _addressHelper, which
					// Pla33SaveRecentAddressFlashMeasurement uses as the retrieve address.
					_addressHelper = r.LAST_ADDRESS;
					r.LAST_ADDRESS = addr;
					r.FIRST_DATETIME = dt;
					r.IS_ACTIVE = false;
				}
				else
				{
					LogWrite(LoggingService.ELogLevel.logWARNING, LoggingService.LocationID.SERVER, DateTime.Now + ": Could not stop the flash record.");
					r.LAST_ADDRESS = 0;
					// A fixed past date with a zero last address marks a stop that could not be
					// read.
					r.FIRST_DATETIME = new DateTime(1999, 12, 31);
					r.IS_ACTIVE = false;
				}
			}

			if (saveToXml)
			{
				// Changes are accepted before writing, so the rows are saved as current rows
				// rather than as pending changes.
				_dsWorkFlash.AcceptChanges();
				_dsWorkFlash.WriteXml(GetConfigFlashPathString(), XmlWriteMode.WriteSchema);
			}
		}

		/// <summary>
		/// Method save recent address stop flash record to *.xml file
		/// It's necessary for finding in flash memory when ActiveMeasurement record was started and stopped
		/// </summary>
		/// <param name="guid">DeviceGUID</param>
		/// <param name="version">DeviceVersion</param>
		[Obsolete("Obsolete since version 1.2.3.9. Please use method 'Pla33SaveLastAddressFlashActiveMeasurement'")]
		public override void Pla33SaveRecentAddressFlashMeasurement(string guid, DeviceVersion version)
		{
			// Locking _dsWorkFlash keeps other code that locks the same object out while the
			// recent row is built and added.
			lock (_dsWorkFlash)
			{
				// Only one recent row is created per call; each matching active row writes its
				// values into it, and it is added even when no row matches.
				var newRow = _dsWorkFlash.TableFlashRecentMeasurement.NewTableFlashRecentMeasurementRow();

				var tableActiveMeasurements = _dsWorkFlash.TableFlashActiveMeasurement.Where(o => o.GUID == guid);

				foreach (PMSdsWorkFlash.TableFlashActiveMeasurementRow r in tableActiveMeasurements)
				{
					PMSdsWorkFlash.TableFlashActiveMeasurementRow recentRow =
						_dsWorkFlash.TableFlashActiveMeasurement.NewTableFlashActiveMeasurementRow();
					recentRow.ItemArray = r.ItemArray;

					newRow["GUID"] = r.GUID;
					newRow["TEXT"] = r.TEXT;
					newRow["SAVE_INTERVAL"] = r.SAVE_INTERVAL;
					newRow["FIRST_ADDRESS"] = r.FIRST_ADDRESS;
					newRow["LAST_ADDRESS"] = r.LAST_ADDRESS;
					// The stored helper address is used only when it lies inside the record range;
					// for example, with FIRST 1000 and LAST 5000, a helper of 3000 is kept, while
					// 6000 falls back to 1000.
					newRow["RETRIEVE_ADDRESS"] = _addressHelper >= r.FIRST_ADDRESS && _addressHelper <= r.LAST_ADDRESS ? _addressHelper : r.FIRST_ADDRESS;
					newRow["FIRST_DATETIME"] = r.FIRST_DATETIME;
					try
					{
						// If the device time cannot be read, the local clock is used instead.
						newRow["LAST_DATETIME"] = Pla33GetDeviceDateTime(guid, version);
					}
					catch
					{
						newRow["LAST_DATETIME"] = DateTime.Now;
					}

					newRow["SELECT_VALUES"] = r.SELECT_VALUES;
				}

				_dsWorkFlash.TableFlashRecentMeasurement.AddTableFlashRecentMeasurementRow(newRow);
			}

			if (_dsWorkFlash.HasChanges())
			{
				_dsWorkFlash.AcceptChanges();
				// The path is the common application data folder joined with the
				// ConfigFlashPathString setting.
				string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + _appSettings.AppSettings.Settings["ConfigFlashPathString"].Value;
				_dsWorkFlash.WriteXml(path, XmlWriteMode.WriteSchema);
			}
		}

		/// <summary>
		/// Method reads the current flash record address from the device
		/// </summary>
		/// <param name="guid">DeviceGUID</param>
		/// <param name="fce">fce</param>
		/// <param name="clearFlash">false if no clear flash</param>
		/// <returns>Flash address or 0</returns>
		uint ReadingAddressStartStopFlash(string guid, byte fce, bool clearFlash)
		{
			uint addr = 0;
			uint ceAddress = 0;
			
			// A device without a cached block map has the default one: no page address is sent.
			if (clearFlash)
				ceAddress = (_deviceFlashInfoBlock.FirstOrDefault(obj => obj.Guid == guid) ?? new Pla33FlashInfo()).Page3;

			// The page address is sent only when clearing, taken from Page3 of the cached block
			// map for this device.
			byte[] byWr = ReadFlash(3000, 2, guid, fce, ceAddress);

			// Only replies of 7, 9 or 124 bytes are parsed; any other reply leaves the result at
			// 0.
			if(byWr != null && (byWr.Length == 7 || byWr.Length == 9 || byWr.Length == 124))
			{
				// The 32-bit address comes from reply bytes 3 to 6, passed to the helper in
				// reverse order.
				addr = ModbusUtility.GetUInt32(byWr[6], byWr[5], byWr[4], byWr[3]);
			}
			
			return addr;
		}

		/// <summary>
		/// Insert last profile address into flash memory data set and save it
		/// </summary>
		/// <param name="guid">DeviceGUID</param>
		/// <param name="addrFlashFirstDefault">First flash address</param>
		/// <param name="offset">Name offset</param>
		/// <param name="dateTime">Time of updating</param>
		/// <param name="interval">Interval of the profile's records [min]</param>
		/// <param name="path">Full path to folder</param>
		void InsertGuidToDataSetWorkFlash(string guid, uint addrFlashFirstDefault, uint offset, DateTime dateTime, ushort interval, string path)
		{
			// A new row is always added, even when a row for this GUID already exists, and the
			// data set is saved to the given path at once.
			var newRow = _dsWorkFlash.TableLastProfileRecentAddress.NewTableLastProfileRecentAddressRow();

			newRow["GUID"] = guid;
			newRow["LAST_ADDRESS"] = addrFlashFirstDefault;
			newRow["LAST_OFFSET"] = offset;
			newRow["LAST_DATETIME"] = dateTime;
			newRow["INTERVAL"] = interval;

			_dsWorkFlash.TableLastProfileRecentAddress.AddTableLastProfileRecentAddressRow(newRow);

			_dsWorkFlash.AcceptChanges();
			_dsWorkFlash.WriteXml(path, XmlWriteMode.WriteSchema);
		}
		
		/// <summary>
		/// Method delete record (row) from flash recent measure
		/// </summary>
		/// <param name="id">Recent measurement ID</param>
		public override void Pla33DeleteRowFlashRecentMeasure(int id)
		{
			try
			{
				// The in-memory data set is replaced by the saved XML file before the row is
				// removed.
				_dsWorkFlash.Clear();
				_dsWorkFlash.ReadXml(GetConfigFlashPathString());

				string guid = string.Empty;

				var res = _dsWorkFlash.TableFlashRecentMeasurement.Where(o => o.ID == id).ToList();

				foreach (PMSdsWorkFlash.TableFlashRecentMeasurementRow r in res)
				{
					guid = r.GUID; 

					_dsWorkFlash.TableFlashRecentMeasurement.RemoveTableFlashRecentMeasurementRow(r);
				}

				if (_dsWorkFlash.HasChanges())
				{
					_dsWorkFlash.AcceptChanges();
					_dsWorkFlash.WriteXml(GetConfigFlashPathString(), XmlWriteMode.WriteSchema);
				}

				// The binary download file is named from the measurement ID and the GUID of the
				// removed row; if no row matched, the GUID part is empty.
				string file = "PLA33_" + id + "_" + guid + ".bin";
				string path = GetMeasurementFlashBinPathString();
				
				// Any failure, whether in reading, writing or deleting, is swallowed, so the
				// caller gets no error.
				File.Delete(path + @file);

			}
			catch
			{
			}
		}

		/// <summary>
		/// Method for starting background worker to download/retieve parameters from flash memory
		/// </summary>
		/// <param name="devVersion">Device version</param>
		/// <param name="id">ActiveMeasurement ID</param>
		/// <param name="origBeginInterval">Original begin interval</param>
		/// <param name="beginInterval">Begin interval</param>
		/// <param name="endInterval">End interval</param>
		/// <param name="continueDownload">Continue download</param>
		public override void Pla33DownloadStartFlashRecentMeasure(DeviceVersion devVersion, int id,
			DateTime origBeginInterval, DateTime beginInterval, DateTime endInterval, bool continueDownload = false)
		{
			// Online reading and SQL work for the device are paused before flash access; they stay
			// paused when the worker is started and the method returns.
			PauseOnlineRead("DownloadStartFlashRecentMeasure");
			PauseSql(devVersion.Guid);

			try
			{
				_dsWorkFlash.Clear();
				_dsWorkFlash.ReadXml(GetConfigFlashPathString());
				
				var res = _dsWorkFlash.TableFlashRecentMeasurement.Where(o=>o.ID == id).ToList();
				DataRow dataRow = null;

				// If several rows share the ID, the last one is passed; if none match, the worker
				// gets a null row.
				foreach (PMSdsWorkFlash.TableFlashRecentMeasurementRow r in res)
				{
					dataRow = r;
				}

				// A busy worker means the request is dropped, and pausing is undone below.
				if (!_backgroudWorkerReadFlash.IsBusy)
				{
					var hash = new Hashtable
					{
						{"guid", devVersion.Guid},
						{"dr", dataRow},
						{"origBeginInterval", origBeginInterval},
						{"beginInterval", beginInterval},
						{"endInterval", endInterval},
						{"fileName", String.Empty},
						{"deviceVersion", devVersion},
						{"continueDownload", continueDownload}
					};

					_backgroudWorkerReadFlash.RunWorkerAsync(hash);
					return;
				}
			}
			catch
			{
			}
			// No worker started: nothing resumes logging on its completion.
			ResumeSql(devVersion.Guid);
			ResumeOnlineRead("DownloadStartFlashRecentMeasure");
		}

		/// <summary>
		/// Method for starting background worker to partially download parameters of the active measurement from flash memory
		/// </summary>
		/// <param name="devVersion">Device version</param>
		/// <param name="guid">DeviceGUID</param>
		public override void Pla33DownloadStartFlashRecentMeasure(DeviceVersion devVersion, string guid)
		{
			PauseOnlineRead("DownloadStartFlashRecentMeasure");
			PauseSql(devVersion.Guid);

			try
			{
				_dsWorkFlash.Clear();
				_dsWorkFlash.ReadXml(GetConfigFlashPathString());

				// Partial download works on the active measurement row of the device instead of a
				// recent row.
				var res = _dsWorkFlash.TableFlashActiveMeasurement.Where(o => o.GUID == guid).ToList();
				DataRow dataRow = null;

				foreach (PMSdsWorkFlash.TableFlashActiveMeasurementRow r in res)
				{
					dataRow = r;
				}

				if (!_backgroudWorkerReadPartialFlash.IsBusy)
				{
					var hash = new Hashtable
					{
						{"guid", devVersion.Guid},
						{"dr", dataRow},
						{"deviceVersion", devVersion}
					};

					_backgroudWorkerReadPartialFlash.RunWorkerAsync(hash);
					return;
				}
			}
			catch
			{
			}
			// Reached when the worker is busy or an exception occurs, so the pauses taken above
			// are released.
			ResumeSql(devVersion.Guid);
			ResumeOnlineRead("DownloadStartFlashRecentMeasure");
		}
		
		/// <summary>
		/// Method for reading blocks
		/// </summary>
		/// <param name="devVersion">Device version</param>
		public override Pla33FlashInfo Pla33ReadInfoBlocks(DeviceVersion devVersion)
		{
			PauseOnlineRead("ReadInfoBlocks");
			PauseSql(devVersion.Guid);

			// The block map starts empty and is filled from table pages read from the device.
			var devinfo = new Pla33FlashInfo { Guid = devVersion.Guid };
			int errIter = 0;
			bool cutErrorRecords = false;
			int iterNewPageAdd = 0;
			uint FLASH_ADDR_ADDR = 0;

			// Only this hardware type has its blocks read; any other type gets an empty
			// Pla33FlashInfo and nothing is cached.
			if (devVersion.HW == TYPE_HW.HW_PLA3_3TO5V)
			{
				bool finished = false;

				while (true)
				{
					DateTime dateStart = DateTime.Now;
					Log.Info("Reading flash started at: " + dateStart);
					// Each read fetches one page of the table, starting at FLASH_ADDR_ADDR, which
					// moves forward by 120 per page.
					var buffer = ReadNativeFlash(devVersion.Guid, 72, FLASH_ADDR_ADDR);

					if(buffer == null) break;

					// A missing or short reply ends the scan. Longer replies are not parsed, but
					// the read address still moves on.
					if (buffer.Length < 124) break;
					
					if (buffer.Length == 124)
					{
						try
						{
							// Each page holds 30 four-byte addresses starting at byte 2, so bytes
							// 2 to 121 are read.
							uint offset = 2;

							for (int iterator = 0; iterator < 30; iterator++)
							{
								uint address = ModbusUtility.GetUInt32(buffer[offset + 3], buffer[offset + 2],
									buffer[offset + 1], buffer[offset]);

								// errIter counts entries across all pages, so this check applies
								// only to the very first entry: all ones or zero there means no
								// valid table, and default blocks are used.
								if (address == uint.MaxValue && errIter == 0 || 
									address == uint.MinValue && errIter == 0)
								{
									devinfo.AddDefaultBlocks();
									devinfo.ErrorText = "First flash memory address value = " + address.ToString("X");
									Log.Warn(devVersion.Guid + "First flash memory address value = " + address.ToString("X"));
									finished = true;
									break;
								}

								if (address != uint.MinValue)
								{
									// After a zero separator, the next three non-zero addresses
									// become Page1, Page2 and Page3, and the third one ends the
									// scan.
									if (cutErrorRecords)
									{
										switch (iterNewPageAdd)
										{
											case 0:
												devinfo.Page1 = address;
												Log.Info("Page 1 added.");
												break;
											case 1:
												devinfo.Page2 = address;
												Log.Info("Page 2 added.");
												break;
											case 2:
												devinfo.Page3 = address;
												Log.Info("Page 3 added.");
												finished = true;
												break;
										}

										if (finished) break;

										iterNewPageAdd++;
									}
									else
									{
										// Per the log text, addresses above this value lie beyond
										// the flash size, so the whole map falls back to defaults.
										if (address > 536870912)
										{
											devinfo.AddDefaultBlocks();
											devinfo.ErrorText = "Error block address is bigger than flash size";
											Log.Warn("Error block address is bigger than flash size");
											finished = true;
											break;
										}

										devinfo.AddErrorBlock(address);

										// More than 80 error blocks also resets the map to
										// defaults.
										if (devinfo.ErrorBlocks.Count > 80)
										{
											devinfo.AddDefaultBlocks();
											devinfo.ErrorText = "Memory error blocks count exceeded";
											Log.Warn("Memory error blocks count exceeded");
											finished = true;
											break;
										}
									}
								}
								else
								{
									// A zero entry ends the error block list and restarts page
									// counting at Page1.
									cutErrorRecords = true;
									iterNewPageAdd = 0;
								}

								LogWrite(LoggingService.ELogLevel.DEBUG, LoggingService.LocationID.SERVER_FLASH,
									DateTime.Now + " ReadInfoBlocks: " + address + Environment.NewLine);

								offset += 4;

								errIter++;
							}
						}
						catch
						{
							// Any parsing exception ends the scan with whatever was collected so
							// far.
							break;
						}
					}

					if (finished) break;

					FLASH_ADDR_ADDR += 120;
					
					Thread.Sleep(20);
				}

				DateTime dateEnd2 = DateTime.Now;
				Log.Info("Reading flash ended at: " + dateEnd2);


				lock (_locker)
				{
					// Under _locker, any earlier entry for this device is replaced by the new map,
					// so the cache holds one entry per GUID.
					if (_deviceFlashInfoBlock != null)
					{
						_deviceFlashInfoBlock.RemoveAll(obj => obj.Guid == devVersion.Guid);
						_deviceFlashInfoBlock.Add(devinfo);
					}
				}

				ResumeSql(devVersion.Guid);
				ResumeOnlineRead("ReadInfoBlocks");

				return devinfo;
			}
			
			ResumeSql(devVersion.Guid);
			ResumeOnlineRead("ReadInfoBlocks");
			return new Pla33FlashInfo();
		}
		#endregion

		#region Background worker raising messages
		
		//Ver. 3.2
		void BackgroudWorkerReadFlashDoWork(object sender, DoWorkEventArgs e)
		{
			// The argument is also kept in _readFlashArgument, so other code can reach it while
			// the download runs.
			Hashtable arg = _readFlashArgument = (Hashtable)e.Argument;

			var dr = (DataRow)arg["dr"];

			// The download result becomes the row's RETRIEVE_ADDRESS, and the updated Hashtable
			// becomes the worker result.
			dr["RETRIEVE_ADDRESS"] = ThreadDownloadFlashPla33V32Cm(arg);
			arg["dr"] = dr;
			e.Result = arg;
		}

		//Ver. 3.2
		void BackgroudWorkerReadPartialFlashDoWork(object sender, DoWorkEventArgs e)
		{
			Hashtable arg = _readPartialFlashArgument = (Hashtable)e.Argument;

			// Unlike the full download, the "dr" entry is replaced with whatever the partial
			// download returns.
			var dr = ThreadPartiallyDownloadFlashPla33V32Cm(arg);
			arg["dr"] = dr;
			e.Result = arg;
		}
		#endregion
	}
}
