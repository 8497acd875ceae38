/*
 * Moves the server's settings between the app config and a remote client, and runs the maintenance
 * jobs. ReadConfiguration packs the settings into one '$'-separated string, and WriteConfiguration
 * unpacks the same field order and saves each value through UpdateAppSettings. A daily timer
 * drives PerformNewDatabaseCreation, which reads a separate config file and starts a database
 * split once the stored next date has come. Database analysis and database split run on background
 * workers, and callers poll the shared progress and result properties those workers set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;

namespace PMS
{
	/// <summary>
	///     Server - provedení serverového rozhraní
	/// </summary>
	public partial class Server : AbstractRemoteServer
	{
		/// <summary>
		///     Private function to get value of parameter in appsettings by key (used only for parameters for email!)
		/// </summary>
		/// <returns>
		///     Dictionary object - key: name of parameter; value: value of parameter
		/// </returns>
		private IDictionary AppSettingsReadEmailParam()
		{
			// Every key is read in its own try block, so one missing or unparsable setting gets
			// its default without affecting the others. A missing key makes the Settings indexer
			// return null, and .Value then throws into the catch.
			IDictionary dict = new Hashtable();

			try
			{
				dict["MAIL_SMTP_ADDRESS"] = _appSettings.AppSettings.Settings["MAIL_SMTP_ADDRESS"].Value;
			}
			catch
			{
				dict["MAIL_SMTP_ADDRESS"] = "192.168.1.110";
			}

			try
			{
				// A non-numeric value fails int.Parse and falls back to port 25.
				dict["MAIL_SMTP_PORT"] = int.Parse(_appSettings.AppSettings.Settings["MAIL_SMTP_PORT"].Value);
			}
			catch
			{
				dict["MAIL_SMTP_PORT"] = 25;
			}

			try
			{
				// Only text that bool.Parse accepts, such as "true" or "False", is used; anything
				// else gives false.
				dict["MAIL_SMTP_SSL"] = bool.Parse(_appSettings.AppSettings.Settings["MAIL_SMTP_SSL"].Value);
			}
			catch
			{
				dict["MAIL_SMTP_SSL"] = false;
			}

			try
			{
				dict["MAIL_FROM"] = _appSettings.AppSettings.Settings["MAIL_FROM"].Value;
			}
			catch
			{
				dict["MAIL_FROM"] = "noreply@company.example";
			}

			try
			{
				dict["MAIL_TO"] = _appSettings.AppSettings.Settings["MAIL_TO"].Value;
			}
			catch
			{
				dict["MAIL_TO"] = "spravce@company.example";
			}

			try
			{
				dict["MAIL_COPY"] = _appSettings.AppSettings.Settings["MAIL_COPY"].Value;
			}
			catch
			{
				dict["MAIL_COPY"] = string.Empty;
			}

			try
			{
				dict["MAIL_SMTP_USERNAME"] = _appSettings.AppSettings.Settings["MAIL_SMTP_USERNAME"].Value;
			}
			catch
			{
				dict["MAIL_SMTP_USERNAME"] = string.Empty;
			}

			try
			{
				dict["MAIL_SMTP_PASSWORD"] = _appSettings.AppSettings.Settings["MAIL_SMTP_PASSWORD"].Value;
			}
			catch
			{
				dict["MAIL_SMTP_PASSWORD"] = string.Empty;
			}

			try
			{
				dict["MAIL_SMTP_DOMAIN"] = _appSettings.AppSettings.Settings["MAIL_SMTP_DOMAIN"].Value;
			}
			catch
			{
				dict["MAIL_SMTP_DOMAIN"] = string.Empty;
			}

			// Subject and Body are always empty here and are left for the caller to fill before
			// sending.
			dict["Subject"] = string.Empty;
			dict["Body"] = string.Empty;

			return dict;
		}

		/// <summary>
		///     Vrací záznamy v požadovaném množství
		/// </summary>
		/// <param name="numRows">Počet záznamů</param>
		/// <returns>
		///     Log záznam
		/// </returns>
		public override string GetLog(int numRows)
		{
			var r = string.Empty;

			// The lock covers both the read and the clear, so no entry queued under the same lock
			// can be lost between them.
			lock (_lockerLog)
			{
				// Zero drains the whole queue. A positive count takes at most that many of the
				// oldest entries. A negative count matches neither path and returns an empty
				// string.
				if (numRows == 0)
				{
					// Aggregate walks the queue oldest first, so the text keeps the order in which
					// entries were queued.
					r = _listLog.Aggregate(r, (current, rec) => current + rec);
					_listLog.Clear();
				}
				else
				{
					for (int i = 0; i < numRows && _listLog.Count > 0; i++)
					{
						r += _listLog.Dequeue();
					}
				}
			}

			return r;
		}

		/// <summary>
		///     Načte informace pro konfigurační okénko
		/// </summary>
		/// <returns>
		///     Všechna nastavení z konfiguráku serveru
		/// </returns>
		public override string ReadConfiguration()
		{
			// Index 0 is a fixed tag, and fields 1 to 21 follow in the exact order that
			// WriteConfiguration reads them. The trailing '$' leaves an empty 23rd element after
			// Split. A value that contains '$' shifts every later field.
			string r = "r_Configure$";

			// Unlike TCPportGUI below, these keys have no default. A missing key throws
			// NullReferenceException out of this method.
			r += _appSettings.AppSettings.Settings["ConnectStringSQL"].Value + "$";
			r += _appSettings.AppSettings.Settings["ConfigPathString"].Value + "$";
			r += _appSettings.AppSettings.Settings["ConfigFlashPathString"].Value + "$";
			r += _appSettings.AppSettings.Settings["MeasurementFlashBinPathString"].Value + "$";
			r += _appSettings.AppSettings.Settings["NetRemotingPortAppServer"].Value + "$";
			r += _appSettings.AppSettings.Settings["NetRemotingPortAppEvents"].Value + "$";
			try
			{
				r += _appSettings.AppSettings.Settings["TCPportGUI"].Value + "$";
			}
			catch
			{
				// A missing TCPportGUI is reported as 50000 but is not written to the file.
				r += "50000$";
			}
			r += _appSettings.AppSettings.Settings["LogPathString"].Value + "$";
			r += _appSettings.AppSettings.Settings["LogLevel"].Value + "$";
			r += _appSettings.AppSettings.Settings["SleepBeforeFlashRead"].Value + "$";

			IDictionary emailParams = AppSettingsReadEmailParam();
			r += (string) emailParams["MAIL_SMTP_ADDRESS"] + "$";
			// The port is boxed as an int and the SSL flag as a bool, so concatenation gives "25"
			// and "True" or "False".
			r += emailParams["MAIL_SMTP_PORT"] + "$";
			r += emailParams["MAIL_SMTP_SSL"] + "$";
			r += (string) emailParams["MAIL_FROM"] + "$";
			r += (string) emailParams["MAIL_TO"] + "$";
			r += (string) emailParams["MAIL_COPY"] + "$";
			r += (string) emailParams["MAIL_SMTP_USERNAME"] + "$";
			r += (string) emailParams["MAIL_SMTP_PASSWORD"] + "$";
			r += (string) emailParams["MAIL_SMTP_DOMAIN"] + "$";

			// Field 20 is "True" only when both interface-test settings are exactly "0".
			// WriteConfiguration maps "True" back to those two zeros.
			if (_appSettings.AppSettings.Settings["IFACE_TEST_MAX_ERR_COUNT"].Value == "0" &&
			    _appSettings.AppSettings.Settings["IFACE_TEST_INTERVAL"].Value == "0")
			{
				r += "True$";
			}
			else
			{
				r += "False$";
			}

			r += _appSettings.AppSettings.Settings["SQL_MIN_TIMEOUT"].Value + "$";
			return r;
		}

		/// <summary>
		///     Zapíše požadované nastavení konfiguráku
		/// </summary>
		/// <param name="s">Zakódovaný string</param>
		public override void WriteConfiguration(string s)
		{
			// The input is expected in the layout that ReadConfiguration builds, including the
			// leading tag at index 0.
			string[] ss = s.Split('$');

            if (!ss.Any())
            {
                return;
            }

            // Each call saves the config file on its own. A string with fewer than 22 fields
            // throws IndexOutOfRangeException partway through, and the settings before that point
            // stay saved.
            UpdateAppSettings("ConnectStringSQL", ss[1]);
            UpdateAppSettings("ConfigPathString", ss[2]);
            UpdateAppSettings("ConfigFlashPathString", ss[3]);
            UpdateAppSettings("MeasurementFlashBinPathString", ss[4]);
            UpdateAppSettings("NetRemotingPortAppServer", ss[5]);
            UpdateAppSettings("NetRemotingPortAppEvents", ss[6]);
            UpdateAppSettings("TCPportGUI", ss[7]);
            UpdateAppSettings("LogPathString", ss[8]);
            UpdateAppSettings("LogLevel", ss[9]);
            UpdateAppSettings("SleepBeforeFlashRead", ss[10]);

            UpdateAppSettings("MAIL_SMTP_ADDRESS", ss[11]);
            UpdateAppSettings("MAIL_SMTP_PORT", ss[12]);
            UpdateAppSettings("MAIL_SMTP_SSL", ss[13]);
            UpdateAppSettings("MAIL_FROM", ss[14]);
            UpdateAppSettings("MAIL_TO", ss[15]);
            UpdateAppSettings("MAIL_COPY", ss[16]);
            UpdateAppSettings("MAIL_SMTP_USERNAME", ss[17]);
            UpdateAppSettings("MAIL_SMTP_PASSWORD", ss[18]);
            UpdateAppSettings("MAIL_SMTP_DOMAIN", ss[19]);

            // The comparison is case-sensitive, so "true" takes the else branch.
            if (ss[20] == "True")
            {
                UpdateAppSettings("IFACE_TEST_MAX_ERR_COUNT", "0");
                UpdateAppSettings("IFACE_TEST_INTERVAL", "0");
            }
            else
            {
                // Any value other than "True" writes the fixed pair 3 and 20, not the values the
                // file held before.
                UpdateAppSettings("IFACE_TEST_MAX_ERR_COUNT", "3");
                UpdateAppSettings("IFACE_TEST_INTERVAL", "20");
            }

            UpdateAppSettings("SQL_MIN_TIMEOUT", ss[21]);
		}

		/// <summary>
		/// Sets a new value for a setting in .config file
		/// </summary>
		/// <param name="settingName">Setting name</param>
		/// <param name="settingValue">New value</param>
		private void UpdateAppSettings(string settingName, string settingValue)
		{
            try
            {
                try
                {
                    // Removing first and then adding replaces the value even if the key already
                    // existed.
                    _appSettings.AppSettings.Settings.Remove(settingName);
                }
                catch
                {}

                _appSettings.AppSettings.Settings.Add(settingName, settingValue);
                // Full mode writes every setting, not only the changed one. RefreshSection makes
                // later ConfigurationManager reads see the new value.
                _appSettings.Save(ConfigurationSaveMode.Full);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch //When the configuration file does not exist or is read only
            {
                // The failure is only logged, so WriteConfiguration goes on with the next setting.
                LogWrite(LoggingService.ELogLevel.ERROR, "TCP_SERVER", DateTime.Now + " Configuration file is read only or not exist!");
                return;
            }
		}

		/// <summary>
		/// Handles the Timer.Elapsed event of the dailyCrobJobsTimer control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
		private void DailyCronJobsTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Maintenance is performed on each timer tick, and only the database split job is
			// performed by PerformCronJobs.
			PerformCronJobs();
		}

		/// <summary>
		/// Performs the cron jobs.
		/// </summary>
		private void PerformCronJobs()
		{
			PerformNewDatabaseCreation();
		}

        /// <summary>
        /// Performs the statistics computation.
        /// </summary>
        private void PerformSetStatistics()
        {
            FbException ex;
            // Errors come back through the out parameter, and only a non-null exception with a
            // non-zero ErrorCode is logged.
            SinksSQL.PerformSetStatistics(_connectionString, out ex);

            if (ex != null && ex.ErrorCode != 0)
            {
                Log.Error("Error while performing statistics: " + ex.Message);
            }

        }

		/// <summary>
		/// Performs the new database creation.
		/// </summary>
		private void PerformNewDatabaseCreation()
		{
			Log.Info("InNewDatabaseCreation");
			ExeConfigurationFileMap map = new ExeConfigurationFileMap();
			// This file is separate from _appSettings. Without it the method does nothing.
			map.ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + "JALVIRIA_PMS" + @"\" + "Config" + @"\" + "PMS.exe.config";
			Log.Info("File exists?");
			if (File.Exists(map.ExeConfigFilename))
			{
				Log.Info("File exists.");
				Configuration dbCreationConfig = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
				//configuration
				string oldNameFormat = "";
				try
				{
					oldNameFormat = Utilities.GetAppSetting(dbCreationConfig, "OldDbNameFormat");
					if (String.IsNullOrEmpty(oldNameFormat))
					{
						// Characters inside double quotes form the literal part of the name, and
						// yyyyMMdd is the date part that is formatted.
						oldNameFormat = "\"JALVIRIA old database \"yyyyMMdd";
					}
				}
				catch
				{
					oldNameFormat = "\"JALVIRIA old database \"yyyyMMdd";
				}
				string newdbpath = "";
				try
				{
					newdbpath = Utilities.GetAppSetting(dbCreationConfig, "SaveOldDbTo");
				}
				catch
				{
					newdbpath = String.Empty;
				}

				bool createAutomatically = false;
				try
				{
					// A missing or non-boolean value turns the automatic split off.
					createAutomatically = Boolean.Parse(Utilities.GetAppSetting(dbCreationConfig, "CreateDbAutomatically"));
				}
				catch
				{
					createAutomatically = false;
				}

				string nextDb = "";
				try
				{
					nextDb = Utilities.GetAppSetting(dbCreationConfig, "NextDbCreation");
				}
				catch
				{
					nextDb = String.Empty;
				}

				string interval = "";
				try
				{
					interval = Utilities.GetAppSetting(dbCreationConfig, "AutomaticDbInterval");
				}
				catch
				{
					// The interval is "years months days"; this default means one year.
					interval = "1 0 0";
				}

				if (createAutomatically == true && !String.IsNullOrEmpty(nextDb))
				{
					// The date is stored as "dd. MM. yyyy" by the code below. Removing the dots
					// and splitting on spaces gives day, month and year, which are passed to
					// DateTime in reverse. A parse error here is not caught.
					string[] nextSplitString = nextDb.Replace(".", "").Split(' ');
					if (nextSplitString.Length == 3)
					{
						DateTime nextDbDate = new DateTime(Int32.Parse(nextSplitString[2]), Int32.Parse(nextSplitString[1]), Int32.Parse(nextSplitString[0]));
						Log.Info("Time when split database automatically: " + nextDbDate);
						// Only the date part is compared, so a due or overdue date triggers the
						// split on the first tick of that day or any later day.
						if (nextDbDate.Date <= DateTime.Now.Date)
						{
							Log.Info("Time to split database automatically.");
							string[] split = interval.Split(' ');
							if (split.Length == 3)
							{
								int years = Convert.ToInt32(split[0]);
								int months = Convert.ToInt32(split[1]);
								int days = Convert.ToInt32(split[2]);

								// The old database goes to the SaveOldDbTo folder, under a name
								// built from the format.
								string pathOld = Path.Combine(newdbpath, Utilities.ShowFormatOverview(oldNameFormat));

								// Null times and devices are passed on to the split worker. The
								// call only starts the worker, so the next date below is saved
								// before the split has finished.
								SplitCurrentDatabase(null, null, pathOld);

								// The next date counts from today, not from the old due date. Days
								// are added first, then months, then years; for example, "0 1 0"
								// gives one month from now.
								nextDbDate = DateTime.Now;
								nextDbDate = nextDbDate.AddDays(days);
								nextDbDate = nextDbDate.AddMonths(months);
								nextDbDate = nextDbDate.AddYears(years);

								nextDb = nextDbDate.ToString("dd. MM. yyyy");
								Utilities.UpdateAppSettings(dbCreationConfig, "NextDbCreation", nextDb);
							}
						}
					}
				}

			}

		}

		/// <summary>
		/// Retrieves the date times for database analysis.
		/// </summary>
		public override void GetDateTimesForDatabaseAnalysis()
		{
			// The flags are reset before the worker starts, so a poller never sees a finished flag
			// or data set from an earlier run. RunWorkerAsync throws InvalidOperationException if
			// an analysis is still running.
			AnalysisFinished = false;
			AnalysisDevicesCount = DSserver.DataTableDevices.Rows.Count;
			AnalysisDevicesProcessed = 0;
			AnalysisDataSet = null;
			_bgwAnalysis.RunWorkerAsync();
		}

		/// <summary>
		/// The body tor the background worker to make an analysis of the database
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
		private void BgwMakeAnalysis(object sender, DoWorkEventArgs e)
		{
			// Each device row yields one key, "TYPE[LOCATE] - GUID". Every table of that device is
			// listed under the same key, and its row counts are summed into one number.
			int i = 0;
			var lstDateTime = new List<Tuple<string, List<DateTime>>>();
			var rowsCounts = new Dictionary<string, int>();
			foreach (PMSdsServer.DataTableDevicesRow dt in DSserver.DataTableDevices.Rows)
			{
				int rowCount = 0;
				// An unknown TYPE_DEVICE string makes Enum.Parse throw. A known type not listed in
				// the switch adds no dates and a row count of 0.
				switch ((TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), dt.TYPE_DEVICE))
				{
					case TYPE_DEVICE.FCR:
					case TYPE_DEVICE.GCR:
					case TYPE_DEVICE.ICR:
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_" + dt.GUID)));
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_" + dt.GUID);
						break;
					case TYPE_DEVICE.PLA33:
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_" + dt.GUID)));
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_F_" + dt.GUID)));
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_P_" + dt.GUID)));
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_" + dt.GUID);
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_F_" + dt.GUID);
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_P_" + dt.GUID);
						break;
					case TYPE_DEVICE.PLA44:
					case TYPE_DEVICE.PLA34:
					case TYPE_DEVICE.PLA404:
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_" + dt.GUID)));
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_E_" + dt.GUID)));
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_F_" + dt.GUID)));
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_T_" + dt.GUID)));
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_W_" + dt.GUID)));
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_ED_" + dt.GUID)));
						lstDateTime.Add(Tuple.Create(dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID, SinksSQL.SelectDateTimesFromTable(_connectionString, dt.TYPE_DEVICE + "_TD_" + dt.GUID)));
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_" + dt.GUID);
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_E_" + dt.GUID);
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_F_" + dt.GUID);
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_T_" + dt.GUID);
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_W_" + dt.GUID);
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_ED_" + dt.GUID);
						rowCount += SinksSQL.SelectRowsCountOfTable(_connectionString, dt.TYPE_DEVICE + "_TD_" + dt.GUID);
						break;
				}
				// Two devices with the same key overwrite each other here, while their dates are
				// merged under the single key below.
				rowsCounts[dt.TYPE_DEVICE + "[" + dt.LOCATE + "] - " + dt.GUID] = rowCount;
				i++;
				// The progress value is the number of devices processed, not a percentage. The
				// progress handler stores it for comparison with AnalysisDevicesCount.
				_bgwAnalysis.ReportProgress(i);
				// Setting e.Cancel does not stop the loop. It only makes the completion handler
				// discard the result.
				if (_bgwAnalysis.CancellationPending) { e.Cancel = true; }
			}

			// The dates are turned into counts per distinct timestamp for each key. For example,
			// if three tables of one PLA33 device each hold the same timestamp, that timestamp
			// gets a count of 3.
			var dic = new Dictionary<string, Dictionary<DateTime, int>>();
			foreach (var dts in lstDateTime)
			{
				if (dic.ContainsKey(dts.Item1))
				{
					foreach (var dt in dts.Item2)
					{
						if (dic[dts.Item1].ContainsKey(dt))
						{
							dic[dts.Item1][dt] = dic[dts.Item1][dt] + 1;
						}
						else
						{
							dic[dts.Item1].Add(dt, 1);
						}
					}
				}
				else
				{
					var d = new Dictionary<DateTime, int>();
					foreach (var dt in dts.Item2)
					{
						if (d.ContainsKey(dt))
						{
							d[dt] = d[dt] + 1;
						}
						else
						{
							d.Add(dt, 1);
						}
					}
					dic.Add(dts.Item1, d);
				}
				if (_bgwAnalysis.CancellationPending) { e.Cancel = true; }
			}

			// Each key becomes one DataTable named after it. A key with no dates still gets an
			// empty table.
			var result = new DataSet("DateTables");
			foreach (var dtable in dic)
			{
				DataTable tbl = new DataTable(dtable.Key);
				tbl.Columns.Add("DateTime", typeof(DateTime));
				tbl.Columns.Add("Count", typeof(int));
				foreach (var row in dtable.Value)
				{
					tbl.Rows.Add(row.Key, row.Value);
				}
				result.Tables.Add(tbl);
				if (_bgwAnalysis.CancellationPending) { e.Cancel = true; }
			}

            var countsTable = new DataTable("Counts");
            countsTable.Columns.Add("Guid", typeof(string));
            countsTable.Columns.Add("Count", typeof(string));
            // Each device's row count goes with its own key.
            foreach (var key in dic.Keys)
            {
                // Every key in dic was also written to rowsCounts, so this lookup cannot miss.
                // Devices of types outside the switch have no entry in dic and get no row here.
                countsTable.Rows.Add(key, rowsCounts[key]);
            }

            result.Tables.Add(countsTable);
            e.Result = result;
		}

		/// <summary>
		/// Handles the progress change of time datetime search in database
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
		private void BgwAnalysisProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Runs on the thread the worker reports progress to, so this property lags the worker
			// by the events still waiting to be handled.
			AnalysisDevicesProcessed = e.ProgressPercentage;
		}

		/// <summary>
		/// Handles the db analysis completed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
		private void BgwAnalysisCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed analysis leaves no data set.
			AnalysisDataSet = e.Cancelled || e.Error != null ? null : (DataSet)e.Result;
			// This is set after the data set, so a poller that sees it finished also sees the
			// result.
			AnalysisFinished = true;
		}

		/// <summary>
		/// Prepares the split the current database to specified by times, devices and newPathToOld.
		/// </summary>
		/// <param name="times">The times.</param>
		/// <param name="devices">The devices.</param>
		/// <param name="newPathToOld">The new path to old.</param>
		public override void SplitCurrentDatabase(Dictionary<DateTime, DateTime> times, List<Dictionary<string, TYPE_DEVICE>> devices, string newPathToOld)
		{
			// The progress fields are cleared before the worker starts, so pollers see a fresh run
			// from the first check.
			DatabaseSplitCompleted = false;
			DatabaseSplitErrors = new List<string>();
			DbSplitFilesCount = 0;
			DbSplitFilesCurrent = 0;
			DbSplitFilesCurrentName = string.Empty;
			var parameters = new Hashtable();
			parameters["times"] = times;
			parameters["devices"] = devices;
			parameters["newPathToOld"] = newPathToOld;
			// The three arguments reach the worker as one Hashtable under these keys. A call made
			// while the split worker is still busy throws InvalidOperationException.
			_bgwDatabaseSplit.RunWorkerAsync(parameters);
		}
	}
}
