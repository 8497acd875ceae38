/*
 * Handles the main window's menu commands: program settings, server restart, service mode, device
 * editing and starting or stopping the server's SQL thread. Settings go from the application
 * configuration into the settings dialog. After OK they go back into the configuration and into
 * fields such as _firebird, _debug and PHASE_COLOR. Device edits are made on a copy of the server
 * data set, which is handed to the _bgwCreateSqlTables worker. The worker creates or deletes
 * per-device SQL tables through _srv, reports each failure to the UI thread and waits on
 * _resetEventErrorSql until that report is acknowledged. When the worker ends, the server is
 * restarted, the device grid reloads and the wait dialog opened by the edit command is closed.
 */
using System;
using System.Collections;
using System.Configuration;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PMS
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Конфигурация 
		/// </summary>
		private void SettingToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Fills every dialog control from the configuration, with a fallback wherever a value
			// is missing or unreadable. On OK it writes everything back and applies the values
			// kept in fields. The dialog is disposed when the using block ends, so all its
			// properties are read inside it.
			using (var frmConfig = new frmProgramSetting(_srv) { Res = _res })
			{
				try
				{
					// A missing or non-boolean DebugMode value leaves debugging off.
					frmConfig.checkBoxDebug.Checked = Boolean.Parse(_configurationApp.GetAppSetting("DebugMode"));
				}
				catch
				{
					frmConfig.checkBoxDebug.Checked = false;
				}
				try
				{
					// The SQL box is offered only when a Windows service named FirebirdService1 is
					// installed. Otherwise it is shown unchecked and disabled, and that unchecked
					// state is what OK then saves as SQLmode.
					if (ServiceController.GetServices().Any(s => s.ServiceName == FirebirdService1))
					{
						frmConfig.checkBoxSQL.Enabled = true;
						frmConfig.checkBoxSQL.Checked = Boolean.Parse(_configurationApp.GetAppSetting("SQLmode"));
					}
					else
					{
						frmConfig.checkBoxSQL.Enabled = false;
						frmConfig.checkBoxSQL.Checked = false;
					}
				}
				catch
				{
					// Without the service list (Mono) the box shows the mode in use.
					frmConfig.checkBoxSQL.Checked = _firebird;
				}
				frmConfig.RefreshOnlineInterval = _onlineRefreshInterval;
				frmConfig.checkBoxStartupOnline.Checked = Boolean.Parse(_configurationApp.GetAppSetting("StartupOnline"));

				#region Language settings

				// The switch assumes the LANGUAGES names are listed in the order en-GB, cs-CZ,
				// ru-RU, pl-PL. The combo box is bound to those names, and the selected index is
				// what maps back to a locale on OK. An unknown locale selects index 0.
				var locale = _configurationApp.AppSettings.Settings["Locale"].Value;
				frmConfig.comboBoxLanguages.DataSource = Enum.GetNames(typeof(LANGUAGES));
				switch (locale)
				{
					case "en-GB":
						frmConfig.comboBoxLanguages.SelectedIndex = 0;
						break;
					case "cs-CZ":
						frmConfig.comboBoxLanguages.SelectedIndex = 1;
						break;
					case "ru-RU":
						frmConfig.comboBoxLanguages.SelectedIndex = 2;
						break;
					case "pl-PL":
						frmConfig.comboBoxLanguages.SelectedIndex = 3;
						break;
					default:
						frmConfig.comboBoxLanguages.SelectedIndex = 0;
						break;
				}
				// Cleared after the index is set in code, so the flag starts false whatever that
				// assignment triggered. Only a later change makes OK write a new Locale.
				frmConfig.IsLanguageChanged = false;
				#endregion

				#region Online setting

				// The items are the localized texts of the DigitsStyle names in declaration order.
				// The stored _onlineDigitsStyle is therefore a position in that enum, not a text.
				foreach (string name in Enum.GetNames(typeof(DigitsStyle)))
				{
					frmConfig.comboBoxOnlineNumbersStyle.Items.Add(_res.GetString(name));
				}
				frmConfig.comboBoxOnlineNumbersStyle.SelectedIndex = _onlineDigitsStyle;
				frmConfig.numericUpDownValidDigits.Value = _onlineValidDigits;
				#endregion

				#region Net Remoting setting

				// A value that is not a valid IP address is shown as the loopback address instead.
				// Each port falls back to its own default when missing or not an integer. A
				// numeric box throws if the port lies outside its Minimum to Maximum range.
				string iPaddrStr = _configurationApp.GetAppSetting("NetRemotingAppServerIPaddress");
				System.Net.IPAddress iPaddr;
				if (!System.Net.IPAddress.TryParse(iPaddrStr, out iPaddr)) iPaddrStr = "127.0.0.1";
				int portNum;
				if (!Int32.TryParse(_configurationApp.GetAppSetting("NetRemotingAppServerPort"), out portNum)) portNum = 59998;
				int portNumEvents;
				if (!Int32.TryParse(_configurationApp.GetAppSetting("NetRemotingAppServerPortEvents"), out portNumEvents)) portNumEvents = 59999;
				int portNumListen;
				if (!Int32.TryParse(_configurationApp.GetAppSetting("NetRemotingAppServerPortListen"), out portNumListen)) portNumListen = 59997;
				frmConfig.maskedTextBoxIP.Text = iPaddrStr;
				frmConfig.numericUpDown_NetRemotingAppServerIPaddress.Value = portNum;
				frmConfig.numericUpDown_NetRemotingAppServerPortEvents.Value = portNumEvents;
				frmConfig.numericUpDown_NetRemotingAppServerPortListen.Value = portNumListen;

				#endregion

				#region Color setting

				// Each phase colour is stored as the signed integer from Color.ToArgb; for
				// example, opaque red is -65536. When the key is missing or not a number, the
				// current PHASE_COLOR value is kept. The finally block then shows the colour and
				// writes it back to PHASE_COLOR, so this happens even if the dialog is later
				// cancelled. L2 to L5 follow the same steps.
				Color colorL1 = PHASE_COLOR.L1;
				try
				{
					colorL1 = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL1"].Value));
				}
				catch (Exception eh)
				{
					Console.WriteLine(eh.Message);
				}
				finally
				{
					frmConfig.panelC1.BackColor = colorL1;
					PHASE_COLOR.L1 = colorL1;
				}
				Color colorL2 = PHASE_COLOR.L2;
				try
				{
					colorL2 = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL2"].Value));
				}
				catch (Exception ei)
				{
					Console.WriteLine(ei.Message);
				}
				finally
				{
					frmConfig.panelC2.BackColor = colorL2;
					PHASE_COLOR.L2 = colorL2;
				}
				Color colorL3 = PHASE_COLOR.L3;
				try
				{
					colorL3 = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL3"].Value));
				}
				catch (Exception ej)
				{
					Console.WriteLine(ej.Message);
				}
				finally
				{
					frmConfig.panelC3.BackColor = colorL3;
					PHASE_COLOR.L3 = colorL3;
				}
				Color colorL4 = PHASE_COLOR.L4;
				try
				{
					colorL4 = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL4"].Value));
				}
				catch (Exception ek)
				{
					Console.WriteLine(ek.Message);
				}
				finally
				{
					frmConfig.panelC4.BackColor = colorL4;
					PHASE_COLOR.L4 = colorL4;
				}
				Color colorL5 = PHASE_COLOR.L5;
				try
				{
					colorL5 = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL5"].Value));
				}
				catch (Exception el)
				{
					Console.WriteLine(el.Message);
				}
				finally
				{
					frmConfig.panelC5.BackColor = colorL5;
					PHASE_COLOR.L5 = colorL5;
				}
				#endregion

				try
				{
					// Setting SelectedIndex throws for a missing, non-numeric or out-of-range
					// stored index, and theme 7 is selected instead.
					frmConfig.listBoxChartThemes.SelectedIndex = Convert.ToInt32(_configurationApp.AppSettings.Settings["ChartTheme"].Value);
				}
				catch
				{
					frmConfig.listBoxChartThemes.SelectedIndex = 7;
				}
				try
				{
					// The stored text is a custom date format: quoted literal text followed by
					// yyyyMMdd, so the date part renders as eight digits, year then month then
					// day. An empty value gets the same default as a failed read.
					frmConfig.textBoxOldDatabaseNameFormat.Text = _configurationApp.GetAppSetting("OldDbNameFormat");
					if (string.IsNullOrEmpty(frmConfig.textBoxOldDatabaseNameFormat.Text))
					{
						frmConfig.textBoxOldDatabaseNameFormat.Text = "\"JALVIRIA old database \"yyyyMMdd";
					}
				}
				catch
				{
					frmConfig.textBoxOldDatabaseNameFormat.Text = "\"JALVIRIA old database \"yyyyMMdd";
				}
				
				try
				{
					frmConfig.textBoxSaveOldDatabaseTo.Text = _configurationApp.GetAppSetting("SaveOldDbTo");
				}
				catch
				{
					frmConfig.textBoxSaveOldDatabaseTo.Text = string.Empty;
				}
				try
				{
					frmConfig.CreateDbAutomatically = Boolean.Parse(_configurationApp.GetAppSetting("CreateDbAutomatically"));
				}
				catch
				{
					frmConfig.CreateDbAutomatically = false;
				}
				try
				{
					// NextDbCreation and AutomaticDbInterval reach the dialog as the raw stored
					// strings. The fallbacks, when reading fails, are an empty string and "1 0 0".
					frmConfig.NextDbCreation = (_configurationApp.GetAppSetting("NextDbCreation"));
				}
				catch
				{
					frmConfig.NextDbCreation = string.Empty;
				}
				try
				{
					frmConfig.AutomaticDbInterval = (_configurationApp.GetAppSetting("AutomaticDbInterval"));
				}
				catch
				{
					frmConfig.AutomaticDbInterval = "1 0 0";
				}

				#region LAN settings

				try
				{
					frmConfig.numericUpDownOnlinePoints.Value = Decimal.Parse(_configurationApp.GetAppSetting("TotalOnlinePoints"));
				}
				catch
				{
					frmConfig.numericUpDownOnlinePoints.Value = 1000;
				}
				#endregion

				#region Email settings

				try
				{
					// EmailSettings holds Base64 text of a binary-serialized Pla33EmailSettings.
					// The binder limits which types the formatter may create. Any failure here
					// lands in the catch: a missing key, bad Base64 or a rejected type.
					var s = _configurationApp.GetAppSetting("EmailSettings");
					var ms = new MemoryStream(Convert.FromBase64String(s));
					var binForm = new BinaryFormatter { Binder = new EmailSettingsBinder() };
					var emailSettings = (Pla33EmailSettings)binForm.Deserialize(ms);
					frmConfig.SmtpAddress = emailSettings.Host;
					frmConfig.SmtpPort = emailSettings.Port;
					frmConfig.SmtpEmail = emailSettings.Email;
					frmConfig.SmtpUsername = emailSettings.Username;
					frmConfig.SmtpPassword = emailSettings.Password;
					// Recipients fill the four slots in order. With five or more, the default
					// branch takes the first four and ignores the rest.
					switch (emailSettings.Recipients.Count)
					{
						case 0:
							break;
						case 1:
							frmConfig.VerifiedEmail1 = emailSettings.Recipients[0];
							break;
						case 2:
							frmConfig.VerifiedEmail1 = emailSettings.Recipients[0];
							frmConfig.VerifiedEmail2 = emailSettings.Recipients[1];
							break;
						case 3:
							frmConfig.VerifiedEmail1 = emailSettings.Recipients[0];
							frmConfig.VerifiedEmail2 = emailSettings.Recipients[1];
							frmConfig.VerifiedEmail3 = emailSettings.Recipients[2];
							break;
						default:
							frmConfig.VerifiedEmail1 = emailSettings.Recipients[0];
							frmConfig.VerifiedEmail2 = emailSettings.Recipients[1];
							frmConfig.VerifiedEmail3 = emailSettings.Recipients[2];
							frmConfig.VerifiedEmail4 = emailSettings.Recipients[3];
							break;
					}
				}
				catch
				{
					// After a failed read the SMTP fields are reset, with port 25. The recipient
					// slots are left as the dialog created them.
					frmConfig.SmtpAddress = string.Empty;
					frmConfig.SmtpPort = 25;
					frmConfig.SmtpEmail = string.Empty;
					frmConfig.SmtpUsername = string.Empty;
					frmConfig.SmtpPassword = string.Empty;
				}
				
				#endregion

                #region Service password file loading
				try
				{
					// The dialog gets the current password state. If that throws, it is prepared
					// as removed with Utilities.PredefinedPassword.
					frmConfig.PrepareServicePasswordFromFile(_isPasswordRemoved, _servicePassword);
				}
				catch
				{
					frmConfig.PrepareServicePasswordFromFile(true, Utilities.PredefinedPassword);
				}

				#endregion

                #region MTP support setting
				try
				{
					frmConfig.checkBoxMtpSupport.Checked = Boolean.Parse(_configurationApp.GetAppSetting("MTPSupport"));
				}
				catch
				{
					// MTP support defaults to on when the setting is missing or not a boolean.
					frmConfig.checkBoxMtpSupport.Checked = true;
				}
				#endregion

				// Nothing is written to the configuration or applied to fields unless the dialog
				// returns OK.
				if (frmConfig.ShowDialog() == DialogResult.OK)
				{
					// The writes go to a newly opened mapped configuration of _configFile, which
					// replaces the object held in _configurationApp.
					_configurationApp = ConfigurationManager.OpenMappedExeConfiguration(_configFile, ConfigurationUserLevel.None);

					_configurationApp.UpdateAppSettings("StartupOnline", frmConfig.checkBoxStartupOnline.Checked.ToString());

					_configurationApp.UpdateAppSettings("DebugMode", frmConfig.checkBoxDebug.Checked.ToString());
					_configurationApp.UpdateAppSettings("SQLmode", frmConfig.checkBoxSQL.Checked.ToString());

					// The interval is kept in the field and saved with the invariant culture, so
					// the stored number carries no culture-specific formatting.
					_onlineRefreshInterval = (int)frmConfig.RefreshOnlineInterval;
					_configurationApp.UpdateAppSettings("OnlineRefresh", _onlineRefreshInterval.ToString(CultureInfo.InvariantCulture));

					_configurationApp.UpdateAppSettings("OldDbNameFormat", frmConfig.textBoxOldDatabaseNameFormat.Text);
					
					_configurationApp.UpdateAppSettings("SaveOldDbTo", frmConfig.textBoxSaveOldDatabaseTo.Text);

					_configurationApp.UpdateAppSettings("CreateDbAutomatically", frmConfig.CreateDbAutomatically.ToString());

					_configurationApp.UpdateAppSettings("NextDbCreation", frmConfig.NextDbCreation);

					_configurationApp.UpdateAppSettings("AutomaticDbInterval", frmConfig.AutomaticDbInterval);

					_configurationApp.UpdateAppSettings("TotalOnlinePoints", frmConfig.numericUpDownOnlinePoints.Value.ToString(CultureInfo.InvariantCulture));

					// The fields change first so that FirebirdEnable sends the new SQL mode. If
					// the server can't be reached, the error is logged and shown, and the
					// remaining settings are still saved.
					_debug = frmConfig.checkBoxDebug.Checked;
					_firebird = frmConfig.checkBoxSQL.Checked;
					try
					{
						if (_srv != null) _srv.FirebirdEnable(_firebird);
					}
					catch(Exception ex)
					{
						Log.Error("Error with connecting to the server: " + ex);
						MessageBox.Show(_res.GetString("ErrorConnectToService"), "PMS error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// Locale is written only when the user picked another language. The
					// index-to-locale mapping is the reverse of the switch that preselected the
					// language; any other index writes nothing.
					if (frmConfig.IsLanguageChanged)
					{
						switch (frmConfig.comboBoxLanguages.SelectedIndex)
						{
							case 0:
								_configurationApp.UpdateAppSettings("Locale", "en-GB");
								break;
							case 1:
								_configurationApp.UpdateAppSettings("Locale", "cs-CZ");
								break;
							case 2:
								_configurationApp.UpdateAppSettings("Locale", "ru-RU");
								break;
							case 3:
								_configurationApp.UpdateAppSettings("Locale", "pl-PL");
								break;
						}
						MessageBox.Show(_res.GetString("LanguageChanged"), "PMS client", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					// Saved as the position in DigitsStyle and the digit count, the same forms
					// that were loaded into the dialog.
					_onlineDigitsStyle = frmConfig.comboBoxOnlineNumbersStyle.SelectedIndex;
					_onlineValidDigits = (int)frmConfig.numericUpDownValidDigits.Value;
					_configurationApp.UpdateAppSettings("OnlineDigitsStyle", _onlineDigitsStyle.ToString(CultureInfo.InvariantCulture));
					_configurationApp.UpdateAppSettings("OnlineValidDigits", _onlineValidDigits.ToString(CultureInfo.InvariantCulture));

					// The address text is saved as typed. The first port comes from the box named
					// numericUpDown_NetRemotingAppServerIPaddress, which was filled from
					// NetRemotingAppServerPort.
					_configurationApp.UpdateAppSettings("NetRemotingAppServerIPaddress", frmConfig.maskedTextBoxIP.Text);
					_configurationApp.UpdateAppSettings("NetRemotingAppServerPort", frmConfig.numericUpDown_NetRemotingAppServerIPaddress.Value.ToString());
					_configurationApp.UpdateAppSettings("NetRemotingAppServerPortEvents", frmConfig.numericUpDown_NetRemotingAppServerPortEvents.Value.ToString());
					_configurationApp.UpdateAppSettings("NetRemotingAppServerPortListen", frmConfig.numericUpDown_NetRemotingAppServerPortListen.Value.ToString());

					var emailSett = new Pla33EmailSettings();
					emailSett.Host = frmConfig.SmtpAddress;
					emailSett.Port = frmConfig.SmtpPort;
					emailSett.Email = frmConfig.SmtpEmail;
					emailSett.Username = frmConfig.SmtpUsername;
					emailSett.Password = frmConfig.SmtpPassword;
					// Only non-empty slots are kept, in slot order. If slot 2 is left blank while
					// slot 3 is filled, slot 3 is stored as the second recipient and reappears in
					// slot 2 next time.
					var recipients = new List<string>();
					if (!string.IsNullOrEmpty(frmConfig.VerifiedEmail1))
					{
						recipients.Add(frmConfig.VerifiedEmail1);
					}
					if (!string.IsNullOrEmpty(frmConfig.VerifiedEmail2))
					{
						recipients.Add(frmConfig.VerifiedEmail2);
					}
					if (!string.IsNullOrEmpty(frmConfig.VerifiedEmail3))
					{
						recipients.Add(frmConfig.VerifiedEmail3);
					}
					if (!string.IsNullOrEmpty(frmConfig.VerifiedEmail4))
					{
						recipients.Add(frmConfig.VerifiedEmail4);
					}
					emailSett.Recipients = recipients;
					// Serialized in the form it is read back in: BinaryFormatter bytes, then
					// Base64, so the result fits in a text setting. The binder only matters when
					// reading.
					var emailms = new MemoryStream();
					var binaryFormatter = new BinaryFormatter();
					binaryFormatter.Serialize(emailms, emailSett);
					var emailByte = emailms.ToArray();
					var base64string = Convert.ToBase64String(emailByte);
					_configurationApp.UpdateAppSettings("EmailSettings", base64string);
                    
					// The password is held as bytes and saved as Base64, together with the flag
					// that says whether it was removed.
					_isPasswordRemoved = frmConfig.IsPasswordRemoved;
					_servicePassword = frmConfig.NewPassword;
                    _configurationApp.UpdateAppSettings("ServicePassword", Convert.ToBase64String((_servicePassword)));
                    _configurationApp.UpdateAppSettings("IsServicePasswordRemoved", _isPasswordRemoved.ToString());

					// Colours are written as ToArgb integers, the form parsed when the dialog
					// opens. PHASE_COLOR gets the same values for the running session.
					_configurationApp.UpdateAppSettings("colorL1", frmConfig.panelC1.BackColor.ToArgb().ToString());
					_configurationApp.UpdateAppSettings("colorL2", frmConfig.panelC2.BackColor.ToArgb().ToString());
					_configurationApp.UpdateAppSettings("colorL3", frmConfig.panelC3.BackColor.ToArgb().ToString());
					_configurationApp.UpdateAppSettings("colorL4", frmConfig.panelC4.BackColor.ToArgb().ToString());
					_configurationApp.UpdateAppSettings("colorL5", frmConfig.panelC5.BackColor.ToArgb().ToString());
					
					PHASE_COLOR.L1 = frmConfig.panelC1.BackColor;
					PHASE_COLOR.L2 = frmConfig.panelC2.BackColor;
					PHASE_COLOR.L3 = frmConfig.panelC3.BackColor;
					PHASE_COLOR.L4 = frmConfig.panelC4.BackColor;
					PHASE_COLOR.L5 = frmConfig.panelC5.BackColor;

					_configurationApp.UpdateAppSettings("ChartTheme", frmConfig.listBoxChartThemes.SelectedIndex.ToString());
                    _configurationApp.UpdateAppSettings("MTPSupport", frmConfig.checkBoxMtpSupport.Checked.ToString());
					// The device panel, when it exists, gets the new MTP setting at once. The
					// chart theme is applied from the dialog last.
					this._mtpSupport = frmConfig.checkBoxMtpSupport.Checked;
					if (this._frmDevices != null)
						this._frmDevices.MtpSupport = this._mtpSupport;
					ChartTheme.Theme = frmConfig.GetTheme;
				}
			}
		}

		/// <summary>
		/// Restricts the stored e-mail settings to their own types when read back.
		/// </summary>
		private sealed class EmailSettingsBinder : SerializationBinder
		{
			/// <summary>
			/// Builds the assembly-qualified name from the two parts and accepts only
			/// Pla33EmailSettings, List&lt;string&gt; and string. Any other type throws
			/// SerializationException, and so does a name that doesn't resolve (GetType then
			/// returns null). Either way the e-mail settings read fails into its catch.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				var type = Type.GetType(typeName + ", " + assemblyName);
				if (type == typeof(Pla33EmailSettings) || type == typeof(List<string>) || type == typeof(string))
				{
					return type;
				}
				throw new SerializationException("Unexpected type in e-mail settings: " + typeName);
			}
		}

		/// <summary>
		/// Stopped and start Online measuremnet thread 
		/// </summary>
		private void StartStopOnlineMeasureToolStripMenuItemClick(object sender, EventArgs e)
		{
			// After confirmation, CloseDocuments(true) runs before the restart. Any error from
			// RestartServer is shown through PMSexceptions, and the documents stay closed.
			if (MessageBox.Show("Really restart JALVIRIA PMS server?", "PMS server", MessageBoxButtons.YesNo,
								 MessageBoxIcon.Question) == DialogResult.Yes)
			{
				CloseDocuments(true);
				try
				{
					_srv.RestartServer(false);
				}
				catch (Exception ex)
				{
					PMSexceptions.ShowMsgException(ex);
				}
			}
		}

        /// <summary>
        /// Job  for create tables when  new device connect,
        /// </summary>
        private void BgwCreateSqlTablesDoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread with the Hashtable built in
			// EditDeviceToolStripMenuItemClick; only its "ds" entry is used. Added device rows get
			// their SQL tables and deleted rows lose theirs. Then the changes are accepted and the
			// set is sent to the server as the new device configuration.
			Hashtable table = (Hashtable)e.Argument;
			var ds = (PMSdsServer)table["ds"];
			if (ds.HasChanges())
			{
				// The copy had all changes accepted before the edit dialog opened, so the Added
				// rows are exactly the devices created in that dialog.
				DataSet dsAdded = ds.GetChanges(DataRowState.Added);
				if (dsAdded != null)
				{
					Log.Info("Nové přístroje: " + dsAdded.Tables["DataTableDevices"].Rows.Count);
					foreach (DataRow r in dsAdded.Tables["DataTableDevices"].Rows)
					{
						string typeDevice = (string) r["TYPE_DEVICE"];
						string guid = (string)r["GUID"];
						// Rows whose GUID is not exactly 20 characters long are skipped, and no
						// tables are made for them.
						if (guid.Length != 20) continue;
						Log.Info("Nový přístroj: " + typeDevice + "|" + guid);
                        // The stored type name is parsed into TYPE_DEVICE outside the per-device
                        // try blocks. A name that is not an enum member therefore ends the whole
                        // job.
                        var td = (TYPE_DEVICE) Enum.Parse(typeof (TYPE_DEVICE), typeDevice);
						switch (td)
						{
							case TYPE_DEVICE.PLA33:
								// Tables are created only in SQL mode. If creation fails, that
								// device's tables are deleted, any error from the delete is
								// ignored, and the message goes to the UI thread. Every device
								// type below follows the same pattern.
								try
								{
									if (_firebird)
									{
										CreateTablesPla33(td, guid);
									}
								}
								catch (Exception ex)
								{
									try
									{
										DeleteTablesPla33(typeDevice, guid);
									}
									catch
									{
									}
									// A progress value of 1 marks an error for
									// BgwCreateSqlTablesProgressChanged. WaitOne returns when that
									// handler sets _resetEventErrorSql or after 20000 ms,
									// whichever comes first, and then the loop moves to the next
									// device.
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case TYPE_DEVICE.PLA44:
								try
								{
									if (_firebird)
									{
										CreateTablesPla44(td, guid);
									}
								}
								catch (Exception ex)
								{
									try
									{
										DeleteTablesPla44(typeDevice, guid);
									}
									catch
									{
									}
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case TYPE_DEVICE.PLA34:
								try
								{
									if (_firebird)
									{
										CreateTablesPla34(td, guid);
									}
								}
								catch (Exception ex)
								{
									try
									{
										DeleteTablesPla34(typeDevice, guid);
									}
									catch
									{
									}
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case TYPE_DEVICE.PLA404:
								try
								{
									if (_firebird)
									{
										CreateTablesPla404(td, guid);
									}
								}
								catch (Exception ex)
								{
									try
									{
										DeleteTablesPla404(typeDevice, guid);
									}
									catch
									{
									}
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case TYPE_DEVICE.FCR:
								try
								{
									if (_firebird)
									{
										CreateTablesFcr(td, guid);
									}
								}
								catch (Exception ex)
								{
									try
									{
										DeleteTablesFcr(typeDevice, guid);
									}
									catch
									{
									}
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case TYPE_DEVICE.GCR:
								try
								{
									if (_firebird)
									{
										CreateTablesGcr(td, guid);
									}
								}
								catch (Exception ex)
								{
									try
									{
										DeleteTablesGcr(typeDevice, guid);
									}
									catch
									{
									}
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case TYPE_DEVICE.ICR:
								try
								{
									if (_firebird)
									{
										CreateTablesIcr(td, guid);
									}
								}
								catch (Exception ex)
								{
									try
									{
										DeleteTablesIcr(typeDevice, guid);
									}
									catch
									{
									}
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;

						}
					}
				}
				// Values of deleted rows can't be read. RejectChanges on this extracted copy turns
				// them back into readable rows, while ds itself still holds the deletions.
				DataSet dsDeleted = ds.GetChanges(DataRowState.Deleted);
				if (dsDeleted != null)
				{
					dsDeleted.RejectChanges();
					foreach (DataRow r in dsDeleted.Tables["DataTableDevices"].Rows)
					{
						string typeDevice = (string) r["TYPE_DEVICE"];
						string guid = (string)r["GUID"];
						if (guid.Length != 20) continue;
						// The type is matched as text here, so an unknown type name is skipped
						// rather than thrown.
						switch (typeDevice)
						{
							case "PLA33":
								try
								{
									if (_firebird)
									{
										DeleteTablesPla33(typeDevice, guid);
									}
								}
								catch (Exception ex)
								{
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case "PLA44":
								try
								{
									if (_firebird)
									{
										DeleteTablesPla44(typeDevice, guid);
									}
								}
								catch (Exception ex)
								{
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case "PLA404":
								try
								{
									if (_firebird)
									{
										DeleteTablesPla404(typeDevice, guid);
									}
								}
								catch (Exception ex)
								{

									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case "PLA34":
								try
								{
									if (_firebird)
									{
										DeleteTablesPla34(typeDevice, guid);
									}
								}
								catch (Exception ex)
								{
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case "FCR":
								try
								{
									if (_firebird)
									{
										DeleteTablesFcr(typeDevice, guid);
									}
								}
								catch (Exception ex)
								{
									_bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
								}
								break;
							case "GCR":
                                try
                                {
                                    if (_firebird)
                                    {
                                        DeleteTablesGcr(typeDevice, guid);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
                                }
                                break;
							case "ICR":
                                try
                                {
                                    if (_firebird)
                                    {
                                        DeleteTablesIcr(typeDevice, guid);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _bgwCreateSqlTables.ReportProgress(1, ex.Message);
									_resetEventErrorSql.WaitOne(20000);
                                }
                                break;
						}
					}
				}
			}
			// Runs even when nothing changed. AcceptChanges clears every row state before
			// SetDevConfigure sends the set. An error goes through the same progress path with the
			// same 20-second wait.
			try
			{
				ds.AcceptChanges();
				_srv.SetDevConfigure(ds);
			}
			catch (Exception ex)
			{
				_bgwCreateSqlTables.ReportProgress(1, ex.Message);
                _resetEventErrorSql.WaitOne(20000);
			}
			e.Result = ds;
		}

		private void BgwCreateSqlTablesProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Only progress value 1 carries an error message. The box is modal on the UI thread,
			// and setting the event after it closes releases the worker waiting in WaitOne.
			if (e.ProgressPercentage != 1) return;
			MessageBox.Show((string)e.UserState, "PMS application. Failed SQL command or Firebird SQL server not responding!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			_resetEventErrorSql.Set();
		}

		private void BgwCreateSqlTablesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Once the job ends, the server is restarted with true, the device grid reloads from
			// the server data, and the wait dialog opened by EditDeviceToolStripMenuItemClick gets
			// ShouldCloseNow.
			_srv.RestartServer(true);
			_frmDevices.ReloadDataGrid(_srv.DSserver);
			_waitDlg.ShouldCloseNow = true;
		}

		/// <summary>
		/// These are one-line forwards to _srv per device type. The delete calls take the type name
		/// as text, the form the deleted-rows switch works with.
		/// </summary>
		private void DeleteTablesPla33(string typeDevice, string guid)
		{
			this._srv.Pla33DeleteTables(typeDevice, guid);
		}

		private void DeleteTablesPla44(string typeDevice, string guid)
		{
			this._srv.Pla44DeleteTables(typeDevice, guid);
		}


		private void DeleteTablesPla34(string typeDevice, string guid)
		{
			this._srv.Pla34DeleteTables(typeDevice, guid);
		}

		private void DeleteTablesPla404(string typeDevice, string guid)
		{
			this._srv.Pla404DeleteTables(typeDevice, guid);
		}

		private void DeleteTablesFcr(string typeDevice, string guid)
		{
			this._srv.FcrDeleteTables(typeDevice, guid);
		}
        private void DeleteTablesIcr(string typeDevice, string guid)
        {
            this._srv.IcrDeleteTables(typeDevice, guid);
        }
        private void DeleteTablesGcr(string typeDevice, string guid)
        {
            this._srv.GcrDeleteTables(typeDevice, guid);
        }

		/// <summary>
		/// The create calls take the parsed TYPE_DEVICE value, the form the added-rows switch works
		/// with.
		/// </summary>
		private void CreateTablesPla33(TYPE_DEVICE td, string guid)
		{
			this._srv.Pla33CreateTables(td, guid);
		}
		private void CreateTablesPla44(TYPE_DEVICE td, string guid)
		{
			this._srv.Pla44CreateTables(td, guid);
		}
		
		private void CreateTablesPla34(TYPE_DEVICE td, string guid)
		{
			this._srv.Pla34CreateTables(td, guid);
		}
		private void CreateTablesPla404(TYPE_DEVICE td, string guid)
		{
			this._srv.Pla404CreateTables(td, guid);
		}
		private void CreateTablesFcr(TYPE_DEVICE td, string guid)
		{
			this._srv.FcrCreateTables(td, guid);
		}
        private void CreateTablesIcr(TYPE_DEVICE td, string guid)
        {
            this._srv.IcrCreateTables(td, guid);
        }
        private void CreateTablesGcr(TYPE_DEVICE td, string guid)
        {
            this._srv.GcrCreateTables(td, guid);
        }

		private void ServisToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Entering service mode needs the password check, when Utilities says one is required,
			// then a connected server and a confirmation. A refused password or a No unchecks the
			// item again.
			if (servisToolStripMenuItem.Checked)
			{
				if (Utilities.CheckIfPasswordIsRequired(_isPasswordRemoved, _servicePassword))
				{
					var passwordForm = new PasswordVerificationForm(_res);
					if (passwordForm.ShowDialog() != DialogResult.OK)
					{
						servisToolStripMenuItem.Checked = false;
						return;
					}
				}
				// With no connected server, no confirmation is asked and ChangeServiceMode is not
				// called.
				if (_statusSemaphoreClient.IsConnectedServer)
				{
					if (MessageBox.Show(_res.GetString("CONFIRMSERVICEMODE"), _res.GetString("APP_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						ChangeServiceMode(true, false);
					}
					else servisToolStripMenuItem.Checked = false;
				}
			}
			else
			{
				// Leaving service mode needs neither the password nor a confirmation.
				ChangeServiceMode(false, false);
			}

		}

		/// <summary>
		/// Service mode: the device panel offers configuration instead of monitoring, the device
		/// list and the communication can be edited, and the server pauses its online reading
		/// meanwhile. With reconnect the mode is applied again to a new link to the server.
		/// </summary>
		private void ChangeServiceMode(bool on, bool reconnect)
		{
			_isServiceMode = on;
			servisToolStripMenuItem.Checked = on;
			// A normal switch closes the open documents first. On a reconnect they are kept.
			if (!reconnect)
			{
				CloseDocuments(true);
			}
			if (_frmDevices != null)
			{
				_frmDevices.SetServiceMode(on);
				_frmDevices.ReloadDataGrid(_srv.DSserver);
			}
			// The communication and server-restart menu items are usable only in service mode.
			communicationToolStripMenuItem.Enabled = on;
			restartServerToolStripMenuItem.Enabled = on;
			if (on)
			{
				// Online reading is paused and resumed under this machine's name. After resuming,
				// CreateWaitHandles is called again.
				_srv.PauseOnlineRead(Environment.MachineName);
			}
			else
			{
				_srv.ResumeOnlineRead(Environment.MachineName);
				CreateWaitHandles();
			}
		}
		private void ExitToolStripMenuItemClick(object sender, EventArgs e)
		{
			this.Close();
		}

		private void EditDeviceToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (this._frmDevices != null)
			{
				// The dialog edits a copy of the server data set with all changes accepted, so
				// after OK its Added and Deleted rows are exactly the edits made. ds is passed by
				// reference, so the dialog may replace it.
				var ds = (PMSdsServer) _srv.DSserver.Copy();
				ds.AcceptChanges();
				using (var frmEditDevice = new frmEditDevice(ref ds))
				{
					frmEditDevice.Res = _res;
					frmEditDevice.Srv = _srv;
					if (frmEditDevice.ShowDialog() == DialogResult.OK)
					{
						// The worker reads only the "ds" entry of this table.
						var table = new Hashtable();
						table["srv"] = this._srv;
						table["ds"] = ds;
						_waitDlg = new PleaseWaitServerDlg()
						{
							Msg = _res.GetString("FCR12_FormConfigure_PROGRESSBAR_SAVECONFIGURE")
						};
						try
						{
							// Waits on the UI thread for an earlier run to finish, polling once a
							// second. After ten sleeps, about 10 seconds, it throws, and the catch
							// shows a message and calls Application.Exit.
							var kTimeOutSeconds = 0;
							while (_bgwCreateSqlTables.IsBusy)
							{
								if (kTimeOutSeconds == 10) throw new System.TimeoutException("Time for backgroundWorker exceeded.");
								Thread.Sleep(1000);
								kTimeOutSeconds++;
							}
						}
						catch (System.TimeoutException tex)
						{
							Console.WriteLine(tex);
							MessageBox.Show("Error caused by BackgroundWorker. Application will be closed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							Application.Exit();
						}
						_bgwCreateSqlTables.RunWorkerAsync(table);
						// ShowDialog blocks until the dialog closes.
						// BgwCreateSqlTablesRunWorkerCompleted sets its ShouldCloseNow when the
						// job ends.
						_waitDlg.ShowDialog();
					}
				}
			}
			else
			{
				// Without a device panel, nothing is edited and only a warning is shown.
				MessageBox.Show(_res.GetString("FormMain_STATUSLABEL_COMMINTERFACE_NULL"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void RemoveDeviceToolStripMenuItemClick(object sender, EventArgs e)
		{
		}

		private void StartStopSqlMeasureToolStripMenuItemClick(object sender, EventArgs e)
		{
			// The item's Checked state, as read when the click fires, decides whether the server's
			// SQL thread is started or stopped.
			if (this.startStopSQLMeasureToolStripMenuItem.Checked)
			{
				this._srv.StartSQLthread();
			}
			else
			{
				this._srv.StopSQLthread();
			}
		}
	}
}
