/*
 * Runs as a BackgroundWorker that walks the device list and gathers each device's measurement data
 * on a schedule. FTP-type PLA devices are downloaded every 60 seconds. Other devices have their
 * selected value blocks read by register commands in T_Measure, which stores one XML-serialized
 * row per due time through InsertRecDevMeasure_SQL. Pause and Resume flip the go flag under
 * locker, and the worker blocks on that flag before each device. Per-device status is written into
 * the DevicesOnlineInfo dictionary passed in by the caller. When started with a PortableDevice
 * argument, the list is walked once instead of in a loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using WpdUsingMtpLibrary;

namespace PMS.PLA
{
	public partial class SQLworker : BackgroundWorker
	{
		private const bool LogAll = false;

		/// <summary>
		/// Walked in order on every pass of OnDoWork. It is also read by Pause and Resume, so it
		/// should hold the same devices the worker iterates.
		/// </summary>
		public List<IDevices> Devices;

		/// <summary>
		/// Set by the worker thread while it is blocked on locker waiting for go to become true,
		/// and cleared once it is released.
		/// </summary>
		public bool IsPaused;

		/// <summary>
		/// True only while a SQL save in OnDoWork is in progress. Pause polls it so it returns only
		/// after the current save ends, or after 60 seconds.
		/// </summary>
		public bool IsRunning;

		/// <summary>
		/// Set from outside. While both this and the device's IsActive are true, a due SQL read is
		/// held back for up to about 30 seconds.
		/// </summary>
		public bool IsClientActive;

		/// <summary>
		/// Guarded by locker. False makes the worker wait in Monitor.Wait before its next device,
		/// and true releases it.
		/// </summary>
		private bool go;

		/// <summary>
		/// The same dictionary instance the caller passed in, keyed by device GUID. The worker and
		/// Pause/Resume write status into it, so the caller sees progress without events.
		/// </summary>
		private readonly ConcurrentDictionary<string, DeviceOnlineInfo> DevicesOnlineInfo;

		/// <summary>
		/// Status tags handed to GetFolderNumber to fill FoldersCompleted: started before a
		/// download or save, completed after a save, and without-SQL when nothing is configured for
		/// saving.
		/// </summary>
		private const string Completed = "COMPLETED";
		private const string Started = "STARTED";
		private const string WithoutSQL = "WITHOUT_SQL";

		public string ConnectionString
		{
			get;
			set;
		}

		/// <summary>
		/// Minimum number of seconds between any two SQL saves. It is measured against one shared
		/// lastSaveTime, so it spaces saves across all devices, not per device.
		/// </summary>
		public int SQL_MIN_TIMEOUT
		{
			get;
			set;
		}

		public float Result = 0f;

		private object locker = new object();
		private object locker2 = new object();

		/// <summary>
		/// Firmware thresholds compared in OnDoWork. At or above them, PLA44 (1.0.50), PLA34
		/// (1.0.30) and PLA404 (1.0.10) use the shared DownloadFromPlaFtp path.
		/// </summary>
		private readonly Version _tableVersion1_0_30 = new Version(1, 0, 30);
		private readonly Version _tableVersion1_0_50 = new Version(1, 0, 50);
		private readonly Version _tableVersion1_0_10 = new Version(1, 0, 10);
		private readonly Version _tableVersion1_0_0 = new Version(1, 0, 0);
		private readonly Version _tableVersion1_0_60 = new Version(1, 0, 60);
		private readonly Version _tableVersion1_0_40 = new Version(1, 0, 40);
		private readonly Version _tableVersion1_0_20 = new Version(1, 0, 20);

		/// <summary>
		/// Stops the worker before its next device, then busy-waits in 50 ms steps while IsRunning
		/// is true. After 60 seconds it logs a warning and forces IsRunning false to leave the
		/// loop. A save already in T_Measure is not interrupted, because the worker only checks go
		/// at the top of each device.
		/// </summary>
		public void Pause()
		{
			lock (this.locker)
			{
				this.go = false;
				Monitor.Pulse(this.locker);
			}
			DateTime start = DateTime.Now;
			TimeSpan timeout = TimeSpan.FromSeconds(60.0);
			while (this.IsRunning)
			{
				Thread.Sleep(50);
				if (start + timeout > DateTime.Now)
				{
					continue;
				}
				log.Warn("SQL Pause() is frozen!");
				this.IsRunning = false;
			}
			// Devices without an entry in the dictionary are skipped, so a device added to the
			// public list later does not throw here.
			foreach (IDevices device in this.Devices)
			{
				if (this.DevicesOnlineInfo.ContainsKey(device.GUID))
				{
					this.DevicesOnlineInfo[device.GUID].DownloadingIsPaused = true;
				}
			}
		}

		/// <summary>
		/// Clears the paused marks first, then sets go and pulses locker, which wakes the worker if
		/// it is blocked in Monitor.Wait in OnDoWork.
		/// </summary>
		public void Resume()
		{
			foreach (IDevices device in this.Devices)
			{
				if (this.DevicesOnlineInfo.ContainsKey(device.GUID))
				{
					this.DevicesOnlineInfo[device.GUID].DownloadingIsPaused = false;
				}
			}
			lock (this.locker)
			{
				this.go = true;
				Monitor.Pulse(this.locker);
			}
			Trace.WriteLine("SQL WORKER Resume()");
		}

		public SQLworker()
		{
			base.WorkerReportsProgress = true;
			base.WorkerSupportsCancellation = true;
		}

		/// <summary>
		/// TryAdd leaves an existing entry for a GUID untouched. Status the caller already holds in
		/// the shared dictionary therefore survives a new worker.
		/// </summary>
		public SQLworker(List<IDevices> devs, ConcurrentDictionary<string, DeviceOnlineInfo> devicesOnlineInfo)
			: this()
		{
			this.Devices = devs;
			this.DevicesOnlineInfo = devicesOnlineInfo;
			foreach (IDevices device in devs)
			{
				this.DevicesOnlineInfo.TryAdd(device.GUID, new DeviceOnlineInfo());
			}
		}

		/// <summary>
		/// Taken from the DoWork argument. When it is non-null, FTP devices are downloaded
		/// immediately regardless of schedule, a zero device version is read over USB, and the
		/// device list is walked only once.
		/// </summary>
		private PortableDevice _selectedDevice;

		protected override void OnDoWork(DoWorkEventArgs e)
		{
			base.OnDoWork(e);
			_selectedDevice = e.Argument as PortableDevice;
			if (_selectedDevice != null) _selectedDevice.Log = log;
			this.go = true;
			this.IsPaused = false;
			this.IsRunning = false;
			// Starts far in the past so the first SQL_MIN_TIMEOUT check passes at once.
			DateTime lastSaveTime = new DateTime(2000, 1, 1);

			Thread.Sleep(15000);// počkám než se stihne načíst CPairinfo.xml 
			//řeším kvuli nacitani  bool ped = device.ActivatePLAengineerData;
			ProfileInfo profileInfo = null;
			while (!CancellationPending)
			{

				foreach (IDevices device in this.Devices)
				{
					if (CancellationPending)
					{
						e.Result = this.Result;
						return;
					}
					// Blocks here while paused. The while loop re-checks go after each wake, so a
					// Pulse that leaves go false puts the worker back to waiting.
					lock (this.locker)
					{
						while (!this.go)
						{
							this.IsPaused = true;
							Monitor.Wait(this.locker);
						}
						this.IsPaused = false;
					}
					if (device.IsUseDevice)
					{
						// FTP devices ignore their configured interval, which is forced to 60
						// seconds. Other protocols take the register-read path in the else branch.
						if (device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.FTP || device.COMMinterface.PROTOCOL == TYPE_PROTOCOL.FTP_MGSLIV)
						{
							device.DB_scan_interval = 60;
							if (_selectedDevice != null || DateTime.Now > device.DB_next_datetime_save)
							{
								Trace.WriteLine("FTP SQL TICK " + DateTime.Now);
								// The version chooses the layout of the device's folders below; a
								// device plugged in over USB before it was read gets it from there.
								if (_selectedDevice != null && device.DevVersion.Version == new Version(0, 0, 0))
									device.DevVersion = GetDeviceVersion(_selectedDevice, device.GUID, device.Type_device);

								// Firmware at or above the type's threshold uses the shared FTP
								// download. Older firmware uses the type-specific download and
								// records the start time and Started status first. A true result
								// from any download ends the whole work method at once. Device
								// types not listed here get no download but are still rescheduled
								// below.
								switch (device.Type_device)
								{
									case TYPE_DEVICE.PLA44:
										if (device.DevVersion.Version >= _tableVersion1_0_50)
										{
											if (DownloadFromPlaFtp(device, ref profileInfo, ref e)) return;
										}
										else
										{
											DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
											DevicesOnlineInfo[device.GUID].FoldersCompleted = this.GetFolderNumber(Started);

											if (DownloadFromPla44Ftp(device, null, ref e)) return;
										}
										break;
									case TYPE_DEVICE.PLA34:
										if (device.DevVersion.Version >= _tableVersion1_0_30)
										{
											if (DownloadFromPlaFtp(device, ref profileInfo, ref e))
												return;
										}
										else
										{
											DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
											DevicesOnlineInfo[device.GUID].FoldersCompleted = this.GetFolderNumber(Started);

											if (DownloadFromPla34Ftp(device, null, ref e))
												return;
										}
										break;
									case TYPE_DEVICE.PLA404:
										if (device.DevVersion.Version >= _tableVersion1_0_10)
										{
											if (DownloadFromPlaFtp(device, ref profileInfo, ref e))
												return;
										}
										else
										{
											DevicesOnlineInfo[device.GUID].LastCommunication = DateTime.Now;
											DevicesOnlineInfo[device.GUID].FoldersCompleted = this.GetFolderNumber(Started);

											if (DownloadFromPla404Ftp(device, null, ref e))
												return;
										}
										break;
								}

								// The next FTP run is measured from now, not from the previous due
								// time. For example, a download ending at 10:00:42 is next due at
								// 10:01:42.
								device.DB_next_datetime_save = DateTime.Now.AddSeconds((int)device.DB_scan_interval);
								DevicesOnlineInfo[device.GUID].DownloadingPlanned = device.DB_next_datetime_save;
							}
						}
						else
						{
							// A device needs saving enabled and a positive interval. Otherwise it
							// is only marked as without SQL.
							if (device.DB_use_savedata && device.DB_scan_interval > 0.0)
							{
								// Moves the due time onto the interval grid before comparing it
								// with now. See CheckNextDateTimeSave.
								device.DB_next_datetime_save = CheckNextDateTimeSave(device.DB_next_datetime_save, device.DB_scan_interval);
								TimeSpan sinceLastSave = DateTime.Now - lastSaveTime;
								if (sinceLastSave.TotalSeconds > (double)this.SQL_MIN_TIMEOUT && DateTime.Now > device.DB_next_datetime_save)
								{
									log.Info(string.Concat("SQL start saving: ", device.Type_device, " ", device.Locate));
									// At least one set bit in DB_select_values is required. Each
									// set bit selects the value block of the same index that
									// T_Measure reads.
									BitArray selectedValues = Utilities.ConvertByteArrToBitArr(device.DB_select_values);
									bool anySelected = false;
									foreach (bool value in selectedValues)
									{
										if (value)
										{
											anySelected = true;
											break;
										}
									}
									if (anySelected)
									{
										this.IsRunning = true;

										//Pokud nepadl httplistener a je v _selectedDevice.OnConnectedTestIsDeviceOnline(); vetev pokud je logování on line tak nechám SQL read chvili čekat
										DateTime start = DateTime.Now;
										// The wait continues only while both the device's online
										// flag and the client flag are true, and it gives up after
										// about 30 seconds so the save still happens.
										while (device.IsActive && this.IsClientActive)
										{
											if (device.IsActive) Trace.WriteLine(DateTime.Now + " " + device.Type_device + " - " + device.Locate + " AKTIVNÍ ONLINE KOMUNIKACE Čekám 1sec");
											if (this.IsClientActive) Trace.WriteLine(DateTime.Now + " " + device.Type_device + " - " + device.Locate + " AKTIVNÍ KLIENT KOMUNIKACE Čekám 1sec");
											if (device.IsActive) ReportProgress(0, DateTime.Now + " " + device.Type_device + " - " + device.Locate + " AKTIVNÍ ONLINE KOMUNIKACE Čekám 1sec");
											if (this.IsClientActive) ReportProgress(0, DateTime.Now + " " + device.Type_device + " - " + device.Locate + " AKTIVNÍ KLIENT KOMUNIKACE Čekám 1sec");
											Thread.Sleep(1000);
											if ((DateTime.Now - start).TotalSeconds > 30)
											{
												Trace.WriteLine(DateTime.Now + " " + device.Type_device + " - " + device.Locate + " Uvolňuji SQL čtení po 30sec aktivní komunikace!!!");
												ReportProgress(0, DateTime.Now + " " + device.Type_device + " - " + device.Locate + " Uvolňuji SQL čtení po 30sec aktivní komunikace!!!");
												break;
											}
										}

										// FoldersCompleted goes Started before the read and
										// Completed after it, whatever T_Measure returns.
										DevicesOnlineInfo[device.GUID].FoldersCompleted = this.GetFolderNumber(Started);
										// The row is stamped with the scheduled due time rather
										// than the actual read time.
										bool isSaved = this.T_Measure(device, device.DB_next_datetime_save);
										DevicesOnlineInfo[device.GUID].FoldersCompleted = this.GetFolderNumber(Completed);
										// Advances from the previous due time, not from now, to
										// keep saves on the grid. For example, a 10:15:00 due time
										// with a rounded interval of 900 gives 10:30:00 even if
										// the save ran at 10:15:20.
										device.DB_next_datetime_save = device.DB_next_datetime_save.AddSeconds((double)Utilities.RoundToSixty(device.DB_scan_interval));
										log.Info("SQL stop saving: " + device.Type_device + " " + device.Locate + " Next datetime save: " + device.DB_next_datetime_save);
										this.IsRunning = false;
										lastSaveTime = DateTime.Now;
										DevicesOnlineInfo[device.GUID].DownloadingPlanned = device.DB_next_datetime_save;
									}
									else
									{
										DevicesOnlineInfo[device.GUID].FoldersCompleted = this.GetFolderNumber(WithoutSQL);
									}
								}
							}
							else
							{
								DevicesOnlineInfo[device.GUID].FoldersCompleted = this.GetFolderNumber(WithoutSQL);
							}
						}
					}
					// A short pause between devices.
					System.Threading.Thread.Sleep(10);
				}

				if (_selectedDevice != null) //pokud jsem MTP jede to jednou není to smyčka
				{
					break;
				}
			}
			e.Result = this.Result;
		}

		/// <summary>
		/// Returns the first time on the interval grid at or after nextDateTimeSave. If even one
		/// interval past it is already in the past, it restarts from now. For a positive rounded
		/// interval that recursion ends after one step, because now plus the interval is not before
		/// now. A time already on the grid is returned unchanged.
		/// </summary>
		private DateTime CheckNextDateTimeSave(DateTime nextDateTimeSave, double interval)
		{
			DateTime alignedDateTime = new DateTime(nextDateTimeSave.Year, nextDateTimeSave.Month, nextDateTimeSave.Day);
			interval = Utilities.RoundToSixty(interval);
			if (nextDateTimeSave.AddSeconds(interval) < DateTime.Now)
			{
				return this.CheckNextDateTimeSave(DateTime.Now, interval);
			}
			// Example with a rounded interval of 900: 10:07:00 is 36420 s after midnight, and
			// 36420 % 900 = 420, so it is not on the grid and falls to the stepping below.
			if ((nextDateTimeSave - alignedDateTime).TotalSeconds % (double)((int)interval) == 0.0)
			{
				return nextDateTimeSave;
			}
			// Only intervals that divide 60 (for example 30 or 60) are stepped from the start of
			// the hour. Others, such as 900, are stepped from midnight. 10:07:00 with 900 steps
			// from 00:00 to 10:15:00, and with 30 it steps from 10:00:00 to 10:07:00.
			if (60 % (int)interval == 0)
			{
				alignedDateTime = new DateTime(nextDateTimeSave.Year, nextDateTimeSave.Month, nextDateTimeSave.Day, nextDateTimeSave.Hour, 0, 0);
				while (nextDateTimeSave > alignedDateTime)
				{
					alignedDateTime = alignedDateTime.AddSeconds(interval);
				}
			}
			else
			{
				while (nextDateTimeSave > alignedDateTime)
				{
					alignedDateTime = alignedDateTime.AddSeconds(interval);
				}
			}
			return alignedDateTime;
		}

		protected override void OnProgressChanged(ProgressChangedEventArgs e)
		{
			base.OnProgressChanged(e);
		}

		/// <summary>
		/// Always clears IsRunning so a pending Pause stops waiting, then logs any error or
		/// cancellation before raising the base completion event.
		/// </summary>
		protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
		{
			this.IsRunning = false;
			if (e == null)
			{
				Trace.WriteLine("RunWorkerCompletedEventArgs e is null");
				log.Warn("RunWorkerCompletedEventArgs e is null");
			}
			else
			{
				try
				{
					if (e.Error == null)
					{
						Trace.WriteLine("RunWorkerCompletedEventArgs e.Error is null");
					}
					else
					{
						Trace.WriteLine(e.Error.Message);
						log.Warn("SQLworker - OnRunWorkerCompleted. Error: " + e.Error.Message);
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine("RunWorkerCompletedEventArgs some problem occured: " + ex);
					log.Warn("RunWorkerCompletedEventArgs some problem occured: " + ex);
				}
				if (e.Cancelled)
				{
					Trace.WriteLine("SQLworker was cancelled.");
					log.Warn("SQLworker was cancelled.");
				}
			}
			base.OnRunWorkerCompleted(e);
		}

		/// <summary>
		/// Builds one row of the device type's table in a typed dataset, with ID 1 and the given
		/// time. It fills the row block by block for every selected bit, sends PLA33 alarm emails,
		/// and then writes the dataset as XML into one record keyed by type and GUID. It returns
		/// false only when a PLA33 block read comes back empty, and in that case nothing is stored.
		/// Failures on ICR, GCR and FCR blocks leave default values in their columns, and the row
		/// is still saved.
		/// </summary>
		private bool T_Measure(IDevices device, DateTime actualDateTime)
		{
			using (PMSdsDeviceMeasure dsMeasure = new PMSdsDeviceMeasure())
			{
				DataRow dataRow = null;
				// The row type comes from DevVersion.TypeDevice, while the record key below uses
				// Type_device.
				switch (device.DevVersion.TypeDevice)
				{
					case TYPE_DEVICE.PLA33:
						dataRow = dsMeasure.PLA33.NewPLA33Row();
						(dataRow as PMSdsDeviceMeasure.PLA33Row).ID = 1;
						(dataRow as PMSdsDeviceMeasure.PLA33Row).RECORD_DATETIME = actualDateTime;
						break;
					case TYPE_DEVICE.ICR:
						dataRow = dsMeasure.ICR.NewICRRow();
						(dataRow as PMSdsDeviceMeasure.ICRRow).ID = 1;
						(dataRow as PMSdsDeviceMeasure.ICRRow).RECORD_DATETIME = actualDateTime;
						break;
					case TYPE_DEVICE.GCR:
						dataRow = dsMeasure.GCR.NewGCRRow();
						(dataRow as PMSdsDeviceMeasure.GCRRow).ID = 1;
						(dataRow as PMSdsDeviceMeasure.GCRRow).RECORD_DATETIME = actualDateTime;
						break;
					case TYPE_DEVICE.FCR:
						dataRow = dsMeasure.FCR.NewFCRRow();
						(dataRow as PMSdsDeviceMeasure.FCRRow).ID = 1;
						(dataRow as PMSdsDeviceMeasure.FCRRow).RECORD_DATETIME = actualDateTime;
						break;
				}

				List<ClassPla33EmailAlarm> list = new List<ClassPla33EmailAlarm>();

				BitArray selectedValues = Utilities.ConvertByteArrToBitArr(device.DB_select_values);

				// The bit index doubles as the index into the type's block list, so the order of
				// bits must match the order of that list.
				for (int index = 0; index < selectedValues.Count; index++)
				{
					if (selectedValues.Get(index) == false)
						continue;

					byte[] receivedSqlBytes = new byte[0];

					switch (device.DevVersion.TypeDevice)
					{
						case TYPE_DEVICE.PLA33:
							var block = PLA33values.SQLvalueList()[index];

							int columnsCount = block.ListConstText.Count;

							ushort countInBytes = 0;

							ushort startModbusReg = block.StartModbusReg;

							int deviceMajorFw = device.DevVersion.Major;
							int deviceMinorFw = device.DevVersion.Minor;
							//Posunuti registru pro vyssi versi tabulek
							//PLA v6.2

							if ((deviceMajorFw == 6 && deviceMinorFw >= 2) || deviceMajorFw > 6)
							{
								switch (startModbusReg)
								{
									case 100:
										startModbusReg = 622; //Akumulace rychly
										break;
									case 136:
										startModbusReg = 658; //Akutmulace Qv
										break;
									case 144:
										startModbusReg = 666; //Akutmulace Qc
										break;
									case 150:
										startModbusReg = 672; //Akutmulace Tv
										break;
									case 154:
										startModbusReg = 676; //Akutmulace Tc
										break;
									case 208:
										startModbusReg = 730; //Akutmulace Tc
										break;
									case 262:
										startModbusReg = 784; //Gsm
										break;
								}
							}

							//Pro stav ValvesStatus a DT_stop je potreba poslat delsi pozadavek protoze tam neni jen jeden znak ale musi jich byt vic
							//toto je specialni pripad je nutne poslat cely bok nacitame 5 znaku ( 10 00 a pak 00 C000 ) zde se vycita jen ten konec dle navodu PLA33 modbus
							//specifikace.
							if (startModbusReg == 310)
							{
								// The value passed as the count depends on firmware: 12 for 3.5
								// and later, 10 for earlier versions.
								if ((deviceMajorFw == 3 && deviceMinorFw >= 5) || deviceMajorFw >= 4) //PLA v3.5
								{
									countInBytes = 12;
								}
								else //pro PLA v3.4 a nizsi
								{
									countInBytes = 10;
								}

								// 2 cisla z mala cast zuzit prouda, a mala cast zuzit prouda DIV 8 ma velka cast zuzit prouda
								//tak datum casi , vtsup  10 byte
								//tak datum casi , vtsup  12 byte (PLA v3.5)
								receivedSqlBytes = SQLExecuteCommands(device, 3, startModbusReg, countInBytes);
							}
							else
							{
								// Passes two per column as the count, using command 3, the Modbus
								// read-holding-registers function.
								receivedSqlBytes = SQLExecuteCommands(device, 3, startModbusReg,
																	  (ushort)(columnsCount * 2)); //cteme V (4 byte)
							}

							// An empty reply aborts the whole record. The exception is logged
							// against the device and false is returned, so OnDoWork still
							// reschedules and marks the device Completed.
							if (receivedSqlBytes.Length != 0)
							{
								Trace.WriteLine(DateTime.Now + " " + device.Type_device + " - " + device.Locate + " SQL čtení - přijato byte " + receivedSqlBytes.Count() + " BLOCK:" + index + "");
								ReportProgress(0, device.Type_device + " - " + device.Locate + " SQL čtení - přijato byte " + receivedSqlBytes.Count() + " BLOCK:" + index + "");

							}
							else
							{
								log.Warn("SQL problem saving: " + device.Type_device + " " +
										 device.Locate +
										 " SQL reading not responding after repeating! Cannot write data (return null)");

								this.ReportProgress(0,
													device.Type_device + " - " + device.Locate +
													" SQL čtení - chyba i po opakování !RETURN!");
								DevicesOnlineInfo[device.GUID].AddNewException(new Exception("PLA33ReadingProblem"),
																			   false);

								return false;
							}

							List<PLA33values.SqlRecord> cValues1;

							cValues1 = block.GetData(receivedSqlBytes);

							foreach (var value in cValues1)
							{
								dataRow[value.SqlColText] = value.SqlValue;

								// Pro vsechny upozorneni pro Email se posilaji do list, tady se to projde a poslou se
								foreach (var sendAlarm in device.Pla33EmailAlarms)
								{
									// Pokud je column pro alarm nebo curr c 
									if (sendAlarm.SqlValue.Name == value.SqlColText && sendAlarm.IsActivateAlarm(value.SqlValue))
									{
										list.Add(sendAlarm);
										break;
									}
								}

							}

							break;

						case TYPE_DEVICE.ICR:
							ICRvalues.SQLBlock blockICR = ICRvalues.SQLvalueList()[index];

							ushort countICR = (ushort) blockICR.ListConstText.Count;
							ushort startModbusRegICR = blockICR.StartModbusReg;

							List<ICRvalues.SQLrecord> recordsICR = new List<ICRvalues.SQLrecord>();
							try
							{
								// ICR blocks are read with command 65 and parsed only if at least
								// 5 bytes came back. A shorter reply leaves the block's columns at
								// their defaults without any error.
								receivedSqlBytes = SQLExecuteCommands(device, 65,
									startModbusRegICR,
									countICR);

								if (receivedSqlBytes.Count() >= 5)
								{
									Trace.WriteLine("Přijato byte: " + receivedSqlBytes.Count());

									recordsICR = blockICR.GetData(receivedSqlBytes);
								}
							}
							catch (Exception ex)
							{
								ReportProgress(0,
									DateTime.Now + ": ICR value error read");
								DevicesOnlineInfo[device.GUID].AddNewException(ex, false);
							}
							finally
							{
								//Pokud se nepodari nacist hodnoty jedou se timto ( a jen newRow je prazdny a jsou v tom default hodnoty)
								foreach (var value in recordsICR)
								{
									dataRow[value.SQLcolText] = value.SQLvalue;
								}
							}

							break;
						case TYPE_DEVICE.GCR:
							GCRvalues.SqlBlock blockGCR;
							// Major firmware version 10 uses its own block list, and all other
							// versions share the default list.
							switch (device.DevVersion.Major)
							{
								case 10:
									blockGCR = GCRvalues.SqlValueList_V10()[index];
									break;
								default:
									blockGCR = GCRvalues.SqlValueList()[index];
									break;
							}

							ushort countGCR = (ushort) blockGCR.ListConstText.Count;
							ushort startModbusRegGCR = blockGCR.StartModbusReg;

							List<GCRvalues.SqlRecord> recordsGCR = new List<GCRvalues.SqlRecord>();
							try
							{
								// Register 34 is read with command 3 and any non-empty reply is
								// parsed as UInt16. Every other block uses command 65 and needs
								// more than 5 bytes.
								if (blockGCR.StartModbusReg == 34)
								{
									// these values are in UInt16, not in Double
									receivedSqlBytes = SQLExecuteCommands(device, 3,
																   startModbusRegGCR,
																   countGCR);
									if (receivedSqlBytes.Length > 0)
										recordsGCR = blockGCR.GetDataUInt16(receivedSqlBytes);
								}
								else
								{
									receivedSqlBytes = SQLExecuteCommands(device, 65,
									   startModbusRegGCR,
									   countGCR);

									if (receivedSqlBytes.Count() > 5)
									{
										recordsGCR = blockGCR.GetData(receivedSqlBytes);
									}
								}
							}
							catch (Exception ex)
							{
								ReportProgress(0,
									DateTime.Now + ": GCR value error read");
								DevicesOnlineInfo[device.GUID].AddNewException(ex, false);
							}
							finally
							{
								foreach (var value in recordsGCR)
								{
									dataRow[value.SQLcolText] = value.SQLvalue;
								}
							}

							break;
						case TYPE_DEVICE.FCR:
							FCR_values.SqlBlock blockFCR;
							// Majors 7 and 8 have their own block lists. Any other major falls
							// back to the V6 list.
							switch (device.DevVersion.Major)
							{
								case 7:
									blockFCR = FCR_values.SQLvalueList_V7()[index];
									break;
								case 8:
									blockFCR = FCR_values.SQLvalueList_V8()[index];
									break;
								default:
									blockFCR = FCR_values.SQLvalueList_V6()[index];
									break;
							}

							ushort countFCR = (ushort) blockFCR.ListConstText.Count;
							ushort startModbusRegFCR = blockFCR.StartModbusReg;

							List<FCR_values.SqlRecord> recordsFCR = new List<FCR_values.SqlRecord>();
							try
							{
								//Toto je jenom pro ty co jeste nemaji novy FW g00
								if (blockFCR.StartModbusReg == 34)
								{
									// these values are in UInt16, not in Double
									receivedSqlBytes = SQLExecuteCommands(device, 3,
																   startModbusRegFCR,
																   countFCR);
									if (receivedSqlBytes.Length > 0) recordsFCR = blockFCR.GetDataUInt16(receivedSqlBytes);
								}
								else
								{
									receivedSqlBytes = SQLExecuteCommands(device, 65,
																   startModbusRegFCR,
																   countFCR);

									if (receivedSqlBytes.Count() > 5)
									{
										recordsFCR = blockFCR.GetData(receivedSqlBytes);
									}
								}
							}
							catch (Exception ex)
							{
								ReportProgress(0, DateTime.Now + ": FCR value error read");
								DevicesOnlineInfo[device.GUID].AddNewException(ex, false);
							}
							finally
							{
								foreach (var value in recordsFCR)
								{
									dataRow[value.SqlColText] = value.SqlValue;
								}
							}

							break;
					}
				}

				switch (device.DevVersion.TypeDevice)
				{
					case TYPE_DEVICE.PLA33:
						bool output = true;
						// All alarms gathered across the PLA33 blocks go out in one email for the
						// device's location before the row is added.
						if (list.Count > 0)
						{
							Pla33AlarmEmailSender pla33Mailer = new Pla33AlarmEmailSender();
							pla33Mailer.CreateAndSendEmail(list, device.Locate);
						}

						if (output) dsMeasure.PLA33.AddPLA33Row(dataRow as PMSdsDeviceMeasure.PLA33Row);
						break;
					case TYPE_DEVICE.ICR:
						dsMeasure.ICR.AddICRRow(dataRow as PMSdsDeviceMeasure.ICRRow);
						break;
					case TYPE_DEVICE.GCR:
						dsMeasure.GCR.AddGCRRow(dataRow as PMSdsDeviceMeasure.GCRRow);
						break;
					case TYPE_DEVICE.FCR:
						dsMeasure.FCR.AddFCRRow(dataRow as PMSdsDeviceMeasure.FCRRow);
						break;
				}

				byte[] byteData = new byte[1];

				using (MemoryStream stream = new MemoryStream())
				{
					// Writes only the data rows without the schema, so the stored bytes hold this
					// single row in the dataset's XML form.
					dsMeasure.WriteXml(stream, XmlWriteMode.IgnoreSchema);
					byteData = stream.ToArray();
				}

				// The record is keyed by device type joined to the GUID with an underscore, and
				// timed with the scheduled due time.
				InsertRecDevMeasure_SQL(device.Type_device + "_" + device.GUID, actualDateTime, byteData);
				// Both timestamps take the scheduled due time rather than the moment the read
				// finished.
				DevicesOnlineInfo[device.GUID].LastCommunication = actualDateTime;
				DevicesOnlineInfo[device.GUID].LastTimeFromFile = actualDateTime;
			}
			ReportProgress(0, device.Type_device + " - " + device.Locate + " SQL record is saved");

			return true;
		}
	}
}
