/*
 * Hosts the main window of a measurement viewer. It reads connection and display settings from
 * shared config files, builds a docked device panel from the configuration stored in the current
 * database and in the databases recorded in a history file, and opens tables, line graphs, bar
 * charts, reports or PQDIF exports for the data a user requests. A request from the device panel,
 * or from a graph's previous, next or refresh button, runs SelectQueryMeasureData on a background
 * worker while a modal progress form blocks input; the completion handler closes that form and
 * dispatches the result by chart type. The static connection string and history data set are
 * shared by instance and static helpers, so SetAfterSingleApp must run before any panel is built
 * or any query runs. Windows are found again through their Tag keys, and a graph or table window
 * for a device is closed and recreated for each new result.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

using System.Windows.Forms;
using cs_torviTo.Export;
using cs_torviTo.Charts;
using PqdifJalviria;
using PMS;
using WeifenLuo.WinFormsUI.Docking;

#endregion

namespace cs_torviTo
{   /// <summary>
	/// Description of Form1.
	/// </summary>
	/// 
	public partial class Form1 : Form
	{
        #region Properties

        /// <summary>
        /// The open configuration that settings such as Locale, ShowOnlyOneChart and
        /// CreateAutomaticFolders are read from and written to. SetAfterSingleApp leaves it on
        /// torviTo.exe.config, and SettingToolStripMenuItemClick reopens it after the settings
        /// dialog closes.
        /// </summary>
        private Configuration _configurationApp;
		
		/// <summary>
		/// Source of every translated text. GetString looks keys up for the thread's
		/// CurrentUICulture, which SetGuiLanguage sets, and the same manager is handed to each
		/// child form so they all translate alike.
		/// </summary>
		private ResourceManager _res = null;
		/// <summary>
		/// Culture last applied by SetGuiLanguage to both the formatting culture and the UI culture
		/// of the thread.
		/// </summary>
		private CultureInfo _cultureInfo = null;

        /// <summary>
        /// Connection string of the current database. It is static so the static
        /// GetConnectionStrings can test it, and it is left empty when neither config file supplies
        /// one.
        /// </summary>
        internal static string _connectionString;

        /// <summary>
        /// Runs every measurement load. Each starter checks IsBusy first, so a second request made
        /// while a load runs is dropped rather than queued.
        /// </summary>
        private readonly BackgroundWorker _bgwSelectSql;
        /// <summary>
        /// The failure of the last load, set by SelectQueryMeasureData on the worker and shown by
        /// the completion handler on the UI thread.
        /// </summary>
        private Exception _selectSqlError;
        /// <summary>
        /// Modal progress form shared by the load and the profile deletion. Each starter replaces
        /// it, and the matching completion handler closes it, which ends the blocking ShowDialog
        /// call in the starter.
        /// </summary>
        private FormProgressBar _pbar;

        /// <summary>
        /// Record of databases used before, loaded from Utilities.PmsDsHistoryPath at start-up. Its
        /// Devices rows supply extra connection strings, end dates and device GUIDs for queries,
        /// for profiles and for the device panel.
        /// </summary>
        private static PMS.PmsDsHistory _pmsDsHistory = new PMS.PmsDsHistory();


        // GUI
        private FrmDevices _frmDevices = null;
        /// <summary>
        /// Date range panel; ChangeDates writes shifted ranges into it and ValueTabIndexChanged
        /// switches its energy view on and off.
        /// </summary>
        private FrmDateTime _frmDateTime = null;
        
        /// <summary>
        /// Each of these fields holds the last window of its kind that was found or created. Every
        /// Show method overwrites its field, so it tracks the newest window, not all open ones.
        /// </summary>
        private FrmTable _frmTable = null;
        private FrmLineGraph _frmLineGraph = null;
        private FrmLineGraph33 _frmLineGraph33 = null;
        private FrmInfoTable _frmInfoTable = null;
        private FrmTwoBarCharts _frmTwoBarCharts = null;

        /// <summary>
        /// Tag values by which Common.FindDocument finds the device and date panels again among the
        /// docked and MDI children.
        /// </summary>
        private const string FormIdDevices = "FRM_DEVICES";
        private const string FormIdDatetime = "FRM_DATETIME";

        /// <summary>
        /// Value tab last chosen in the device panel. New tables and line graphs open on it unless
        /// a caller asks for the events or transients tab.
        /// </summary>
        private int _tabControlValueTab;

        /// <summary>
        /// Export progress form for the PQDIF worker; the worker's completion handler writes the
        /// outcome into it.
        /// </summary>
        private ExportGridProgress _egp;
        private readonly BackgroundWorker _bgwPqdifExport;

        /// <summary>
        /// Created anew for each deletion, so each worker instance carries only one set of
        /// handlers.
        /// </summary>
        private BackgroundWorker _bgwDeleteProfile;
        #endregion

        #region Constructors

        public Form1(string[] args)
        {
            InitializeComponent();

            // Cancellation support lets the progress form's cancel button call CancelAsync; the
            // query itself is not interrupted, its result is only discarded afterwards.
            _bgwSelectSql = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _bgwSelectSql.DoWork += BgwSelectSqlDoWork;
            _bgwSelectSql.ProgressChanged += BgwSelectSqlProgressChanged;
            _bgwSelectSql.RunWorkerCompleted += BgwSelectSqlRunWorkerCompleted;

            // The export worker supports no cancellation, so calling CancelAsync on it would
            // throw; once started it runs to the end.
            _bgwPqdifExport = new BackgroundWorker { WorkerReportsProgress = false, WorkerSupportsCancellation = false };
            _bgwPqdifExport.DoWork += BgwPqdifExportDoWork;
            _bgwPqdifExport.RunWorkerCompleted += BgwPqdifExportRunWorkerCompleted;
        }

        #endregion

        #region EventHandlers

        #region Form1

        private void Form1Load(object sender, EventArgs e)
        {
            // Order matters here. SetAfterSingleApp loads the connection string, resources and
            // language that both panels need, I18N translates the menus, and only then are the
            // device and date panels created.
            SetAfterSingleApp();
            I18N();
            ShowFrmDevices();
            ShowFrmDateTime();
        }

        #endregion

        #region SetAfterSingleApp

        /// <summary>
        /// Prepares the process-wide state before any panel opens: the connection string, the phase
        /// colours and chart theme, the resource manager and language, and the device history. The
        /// setting reads fall back to defaults instead of failing, so start-up continues with a
        /// missing or incomplete config file.
        /// </summary>
        private void SetAfterSingleApp()
		{
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += CurrentDomainUnhandledException;

            // Primary settings file under the common application data folder. The map is kept
            // because the fallback path writes to this file and it is reopened further down.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap() { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)+"\\JALVIRIA_PMS\\Config\\torviTo.exe.config" };
            try
            {
                // If opening this file or reading ConnectStringSQL throws, the catch takes the
                // connection string from pms_service.config instead.
                _configurationApp = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

                _connectionString = Common.GetAppSetting(_configurationApp, "ConnectStringSQL");
            }
            catch
            {
                // Get connecting string from pms_service.config
                try
                {
                    ExeConfigurationFileMap map2 = new ExeConfigurationFileMap() { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\pms_service.config" };
                    _configurationApp = ConfigurationManager.OpenMappedExeConfiguration(map2, ConfigurationUserLevel.None);
                    _connectionString = Common.GetAppSetting(_configurationApp, "ConnectStringSQL");

                    // Copies the fallback value into the primary file, so the next start finds
                    // ConnectStringSQL there and skips this path.
                    Configuration configNew = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                    Common.UpdateAppSettings(configNew, "ConnectStringSQL", _connectionString);
                }
                catch 
                {
                    // With no readable connection string the rest of start-up still runs;
                    // ShowFrmDevices then gets no configuration and shows one of its error
                    // messages.
                    _connectionString = "";
                }
                finally
                {
                   if(_connectionString == String.Empty)
                   {
                       _connectionString = "";
                   }
                }
            }

            #region get settings from pms.exe.config

            try
            {
                // Colours and the chart theme are read from PMS.exe.config. If that file cannot be
                // opened, every colour keeps its current value and the theme falls back as in the
                // catch below.
                ExeConfigurationFileMap map2 = new ExeConfigurationFileMap() { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\PMS.exe.config" };
                var configGuiColors = ConfigurationManager.OpenMappedExeConfiguration(map2, ConfigurationUserLevel.None);

                // Each phase colour starts from its current value and is overwritten only when the
                // setting parses as one 32-bit ARGB integer. The finally block writes back
                // whichever value won, so a missing or invalid key leaves that colour unchanged.
                Color color = PHASE_COLOR.L1;
                try
                {
                    color =  
                        Color.FromArgb(Convert.ToInt32(configGuiColors.AppSettings.Settings["colorL1"].Value));
                }
                catch 
                {
                }
                finally
                {
                    PHASE_COLOR.L1 = color;
                }

                // Same fallback as L1: the current colour stays unless colorL2 parses.
                color = PHASE_COLOR.L2;
                try
                {
                    color =
                        Color.FromArgb(Convert.ToInt32(configGuiColors.AppSettings.Settings["colorL2"].Value));
                }
                catch
                {
                }
                finally
                {
                    PHASE_COLOR.L2 = color;
                }

                // Same fallback for colorL3.
                color = PHASE_COLOR.L3;
                try
                {
                    color =
                        Color.FromArgb(Convert.ToInt32(configGuiColors.AppSettings.Settings["colorL3"].Value));
                }
                catch
                {
                }
                finally
                {
                    PHASE_COLOR.L3 = color;
                }

                // Same fallback for colorL4.
                color = PHASE_COLOR.L4;
                try
                {
                    color =
                        Color.FromArgb(Convert.ToInt32(configGuiColors.AppSettings.Settings["colorL4"].Value));
                }
                catch
                {
                }
                finally
                {
                    PHASE_COLOR.L4 = color;
                }

                // Same fallback for colorL5.
                color = PHASE_COLOR.L5;
                try
                {
                    color =
                        Color.FromArgb(Convert.ToInt32(configGuiColors.AppSettings.Settings["colorL5"].Value));
                }
                catch
                {
                }
                finally
                {
                    PHASE_COLOR.L5 = color;
                }
                // Throws when ChartTheme is missing or not an integer; the catch then selects
                // theme 7, while the colours set above stay in effect.
                ChartTheme.Theme = ChartTheme.GetTheme(Convert.ToInt32(configGuiColors.AppSettings.Settings["ChartTheme"].Value));
            }
            catch 
            {
                ChartTheme.Theme = ChartTheme.GetTheme(7);
            }
            #endregion

			// Must be set before SetGuiLanguage, which calls I18N and reads texts from it.
			_res = new ResourceManager("cs_torviTo.Locale", Assembly.GetExecutingAssembly());

			// Reopened from the primary map because the fallback path leaves _configurationApp on
			// pms_service.config. Locale and every later setting are read from and saved to
			// torviTo.exe.config.
			_configurationApp = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
	        string languageTag = string.Empty;
	        try
	        {
	            // A missing or unreadable Locale falls back to the thread's current UI culture, so
	            // a first start shows the system language. SetGuiLanguage runs in both cases and
	            // translates the menus.
	            languageTag = Common.GetAppSetting(_configurationApp, "Locale");
	        }
	        catch 
	        {
	            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
	            languageTag = ci.IetfLanguageTag;
	        }
	        finally
	        {
                SetGuiLanguage(languageTag);   
	        }

		    // Without a history file the history stays empty, and queries and the device panel use
		    // only the current database.
		    if (File.Exists(Utilities.PmsDsHistoryPath))
            {
                _pmsDsHistory.ReadXml(Utilities.PmsDsHistoryPath);
            }
		}
		
		#endregion

		#region I18N

        /// <summary>
        /// Applies the current UI culture to the window title and menu texts, then re-translates
        /// the device and date panels when they exist. The device panel is rebuilt through
        /// FrmDevices_RefreshDevices, which closes and recreates it. Any exception silently stops
        /// the remaining steps, so texts after a failing step keep the previous language.
        /// </summary>
        private void I18N()
        {
			// The title comes from the assembly's company, product and version attributes, so it
			// does not change with the language.
			Text = Application.CompanyName + " " + Application.ProductName + " (" + Application.ProductVersion + ")";

            try
            {
                mainToolStripMenuItem.Text = _res.GetString("MENUITEMFILE");
                settingToolStripMenuItem.Text = _res.GetString("MENUITEMSETTING");
                konecToolStripMenuItem.Text = _res.GetString("MENUITEMFILEEXIT");
                jazykToolStripMenuItem.Text = _res.GetString("MENUITEMSETTINGLANGUAGE");
                helpToolStripMenuItem.Text = _res.GetString("MENUITEMHELPABOUT");
                aboutToolStripMenuItem.Text = _res.GetString("MENUITEMHELPABOUT");
                settingsToolStripMenuItem.Text = _res.GetString("MENUITEMSETTINGS");
                reportToolStripMenuItem.Text = _res.GetString("MENUITEMREPORT");

                // At start-up this finds nothing, because SetAfterSingleApp runs before
                // ShowFrmDevices; on a later language change it finds the open panel.
                _frmDevices = Common.FindDocument(dockPanel1, MdiChildren, FormIdDevices) as FrmDevices;
                if (_frmDevices != null)
                {
                    _frmDevices.I18N();
                    // The rebuild reloads devices and profiles from the databases, so changing the
                    // language also refreshes the device list.
                    FrmDevices_RefreshDevices();
                }

                _frmDateTime = Common.FindDocument(dockPanel1, MdiChildren, FormIdDatetime) as FrmDateTime;
                if (_frmDateTime != null)
                {
                    _frmDateTime.I18N();
                }
            }
            catch
            {
                // ignored
            }

        }

        #endregion

        #region BgwSelectSql

        /// <summary>
        /// Runs on the worker thread with the IdentifyDevice passed to RunWorkerAsync. The error
        /// field is cleared first, so an error from an earlier load is not shown again. A cancel
        /// request does not stop the query: cancellation is checked only after it returns, and then
        /// the data is dropped.
        /// </summary>
        private void BgwSelectSqlDoWork(object sender, DoWorkEventArgs e)
        {
            IdentifyDevice device = (IdentifyDevice) e.Argument;
            _selectSqlError = null;
            DataSet selectQuerySqlResult = SelectQueryMeasureData(device);
            if (_bgwSelectSql.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                // A failed query leaves Dataset null here; the completion handler uses that null
                // as its failure signal.
                device.Dataset = selectQuerySqlResult;
                e.Result = device;
            }
        }

        private static void BgwSelectSqlProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void BgwSelectSqlRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The cancel handler is removed and the progress form closed in every outcome; closing
            // the form returns control from the ShowDialog call that started the load.
            _pbar.OnCancel -= Pbar_OnCancel;
            _pbar.Close();
            // A cancelled load only restores the panel and the cursor. e.Result is not set on this
            // path, and reading it here would throw.
            if (e.Cancelled)
            {
                _frmDevices.EnableGui(true);
                Cursor = Cursors.Default;
            }
            else
            {
                Cursor = Cursors.Default;
                _frmDevices.EnableGui(true);
                // A null data set means SelectQueryMeasureData failed; its error is shown here, on
                // the UI thread, once the progress form is closed.
                if (((IdentifyDevice)e.Result).Dataset == null)
                {
                    // For an ArgumentException the first line of the message is used as a resource
                    // key. A message whose first line is ROWS_LOADED, for example, would show that
                    // key's translation; when the resources have no entry for the line, the
                    // untranslated line itself is shown.
                    if (_selectSqlError is ArgumentException)
                    {
                        // translated first row of caught exception, because it could be changed to english independently on language
                        string firstRow = _selectSqlError.Message.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)[0];
                        MessageBox.Show(_res.GetString("ERROR_OCCURRED") + ": " + ((String.IsNullOrEmpty(_res.GetString(firstRow))) ? firstRow : _res.GetString(firstRow)), _res.GetString("ERROR_OCCURRED"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (_selectSqlError != null)
                    {
                        // Other errors are shown with their whole message. A null error, as when
                        // there was no connection string to query, closes quietly without any
                        // message.
                        MessageBox.Show(_res.GetString("ERROR_OCCURRED") + ": " + _selectSqlError.Message, _res.GetString("ERROR_OCCURRED"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                // Counts rows across every table of the result; for example 120 measured rows and
                // 3 event rows show 123. When the Pue merge built the result, this counts the rows
                // of its outer table, one per device GUID.
                toolStripStatusLabel1.Text = String.Format("{0}: {1}", _res.GetString("ROWS_LOADED"), ((IdentifyDevice)e.Result).Dataset.Tables.Cast<DataTable>().Sum(table => table.Rows.Count));
                // Dispatches on the chart type chosen in the request. Types not listed open
                // nothing, and Pqdif writes a file instead of opening a window.
                switch (((IdentifyDevice)e.Result).ChartType)
                {
                    case ChartTypes.Table:
                    case ChartTypes.PueTable:
                        ShowTable((IdentifyDevice)e.Result);
                        break;
                    case ChartTypes.PueGraph:
                        ShowGraphType44((IdentifyDevice)e.Result);
                        break;
                    case ChartTypes.LineGraph:
                        ShowLineGraph((IdentifyDevice)e.Result);
                        break;
                    case ChartTypes.En50160:
                    case ChartTypes.PGC69kV:
                    case ChartTypes.PGC115_230kV:
                    case ChartTypes.PGC500kV:
                    case ChartTypes.PDC:
                    case ChartTypes.PGC69kV_short:
                    case ChartTypes.PGC115_230kV_short:
                    case ChartTypes.PGC500kV_short:
                    case ChartTypes.PDC_short:
                        ShowReport((IdentifyDevice)e.Result);
                        break;
                    case ChartTypes.BarGraph:
                    case ChartTypes.TwoBarGraphs:
                    case ChartTypes.PueBarGraph:
                        ShowTwoBarGraphs((IdentifyDevice)e.Result);
                        break;
                    case ChartTypes.Pqdif:
                        CreatePqdif((IdentifyDevice)e.Result);
						break;
                }
            }
        }

        #endregion BgwSelectSql

        #region BgwPqdifExport

        private void BgwPqdifExportDoWork(object sender, DoWorkEventArgs e)
        {
            
            // CreatePqdif builds this list in a fixed order: the column table, the phase titles,
            // the save-interval label and the device with its loaded data set.
            List<object> arguments = (List<object>)e.Argument;

            DataTable table = (DataTable)arguments[0];
            List<string> titles = (List<string>)arguments[1];
            string saveInterval = (string)arguments[2];
            IdentifyDevice device = (IdentifyDevice)arguments[3];

            Devices deviceType;
            // Each analyser is written as its own PQDIF device kind; only the analysers export, so
            // every other type is written as the PLA44.
            switch (device.DeviceType)
            {
                case TYPE_DEVICE.PLA33:
                    deviceType = Devices.PLA33;
                    break;
                case TYPE_DEVICE.PLA34:
                    deviceType = Devices.PLA34;
                    break;
                case TYPE_DEVICE.PLA404:
                    deviceType = Devices.PLA404;
                    break;
                default:
                    deviceType = Devices.PLA44;
                    break;
            }
            

            List<EventTransientData> eventData = new List<EventTransientData>();
            // For each selected event ("E") or transient ("T") value, the Events or Transients
            // rows whose RECORD_TYPE is one above the value's RootNode (the transient RootNode 4
            // stands for the record types 5 to 8) are loaded one by one. A missing
            // table or a failed load drops the rest of that value, and the loop moves on.
            for (int i = 0; i < device.Values.Count; i++)
            {
                try
                {
                    switch (device.Values[i].TableId)
                    {
                        case "E":
                            List<DataRow> devicesEvent = device.Dataset.Tables["Events"].Rows.Cast<DataRow>().Where(r => (int)r["RECORD_TYPE"] == device.Values[i].RootNode + 1).ToList();
                            for (int j = 0; j < devicesEvent.Count; j++)
                            {
                                // Events are loaded under a key joining device type, the marker
                                // _ED_ and the GUID, while transients below use _TD_, so the two
                                // kinds get separate keys. Records are added in row order.
                                eventData.Add(EventLoaderBackgroundWorker.LoadAndGetData(device.DeviceType + "_ED_" + device.Guid, _res, device, devicesEvent[j]));
                            }
                            break;

                        case "T":
                            List<DataRow> devicesTransient = device.Dataset.Tables["Transients"].Rows.Cast<DataRow>().Where(r => Math.Min((int)r["RECORD_TYPE"], 5) == device.Values[i].RootNode + 1).ToList();
                            for (int j = 0; j < devicesTransient.Count; j++)
                            {
                                eventData.Add(EventLoaderBackgroundWorker.LoadAndGetData(device.DeviceType + "_TD_" + device.Guid, _res, device, devicesTransient[j]));
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }
            
            // The observation type here is always SeparateTimes, the one the file is written for.
            PqdifJalviria.ObservationTypes observationType = ObservationTypes.SeparateTimes;
            // Writes to the path held by the device panel, passing the collected events along with
            // the measured data and the column table.
            PqdifCreator.CreatePqdifFile(_frmDevices.PqdifFile, device.Dataset, table, titles, saveInterval, deviceType, observationType, eventData);
        }

        private void BgwPqdifExportRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork, including one from PqdifCreator, arrives here as
            // e.Error and is shown in the export form in place of the success text.
            if (e.Error != null)
            {
                _egp.SetFinish(_res.GetString("ERROR_OCCURRED") + ": " + e.Error.Message);
                return;
            }
            _egp.SetFinish(_res.GetString("ExportGridFileCreated"));
        }

        #endregion BgwExport

        #region FrmTable

        /// <summary>
        /// Forwards info-table requests from tables and line graphs, so every window opens the same
        /// shared info window.
        /// </summary>
        private void FrmTable_OnShowInfoTable(List<InfoTable> infoTable, IdentifyDevice identifyDevice, bool isEnergy)
        {
            ShowInfoTable(infoTable, identifyDevice, isEnergy);
        }

        #endregion FrmTable

        #region FrmDevices

        /// <summary>
        /// Starts a load for a request from the device panel. The panel is disabled and the cursor
        /// changed before the worker starts; ShowDialog then blocks this handler, while the UI
        /// keeps processing messages, until the completion handler closes the progress form. A
        /// request arriving while a load runs is ignored.
        /// </summary>
        private void FrmDevices_OnSelectSQL(object param)
		{
            try
            {
				if (_bgwSelectSql.IsBusy) return;
                _frmDevices.EnableGui(false);
                Cursor = Cursors.AppStarting;
                _pbar = new FormProgressBar { Text = _res.GetString("LOADINGDATA"), Marquee = true };
                _pbar.OnCancel += Pbar_OnCancel;
                _bgwSelectSql.RunWorkerAsync(param);
                _pbar.ShowDialog();
			}
			catch (Exception obj)
			{
				// Any failure to start is shown as the exception's full text, stack trace
				// included.
				MessageBox.Show(obj + "");
			}
		}

        /// <summary>
        /// Only sets CancellationPending; the running query finishes first and its result is then
        /// thrown away.
        /// </summary>
        private void Pbar_OnCancel()
        {
            _bgwSelectSql.CancelAsync();
        }

        /// <summary>
        /// Serves as the panel's own refresh event and runs after profile changes; reload is true,
        /// so the panel is always rebuilt rather than reused.
        /// </summary>
        private void FrmDevices_RefreshDevices()
        {
            ShowFrmDevices(true);
        }

        private void FrmDevices_SetDateTime(DateTime from, DateTime to)
        {
            _frmDateTime.SetValuesDateTime(from, to);
        }

        private void FrmDevices_RenameProfile()
        {
            // Both a device and a profile must be selected. The rename then goes to every database
            // that GetConnectionStrings returns for the profile's range, not only to the current
            // one.
            if (_frmDevices.SelectedDevice != null && _frmDevices.SelectedProfile != null)
            {
                EditProfile frm = new EditProfile { Profile = _frmDevices.SelectedProfile };
                frm.I18N(_res);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string newName = frm.Profile.NewName;
                    IEnumerable<string> connectionStrings = GetConnectionStrings(_frmDevices.SelectedDevice, _frmDevices.SelectedProfile);
                    foreach (string connectionString in connectionStrings)
                    {
                        // The profile is identified in each database by the selected device's
                        // ProfileId; the profile object only supplies the range used to choose
                        // databases.
                        SinksSql.RenameProfileInDatabase(connectionString, _frmDevices.SelectedDevice, _frmDevices.SelectedDevice.ProfileId, newName);
                    }
                    // Rebuilding the panel reloads the profiles, so the new name appears.
                    FrmDevices_RefreshDevices();
                }
            }
            else
            {
                MessageBox.Show(_res.GetString("SelectDeviceFirst"), _res.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmDevices_DeleteProfile()
        {
            if (_frmDevices.SelectedDevice != null && _frmDevices.SelectedProfile != null)
            {
                // The prompt shows the profile's NewName when set, otherwise its Name, together
                // with the device. Button2 makes Cancel the default, so pressing Enter does not
                // delete.
                if (MessageBox.Show(String.Format(_res.GetString("DeleteProfileQuestion"), ((string.IsNullOrEmpty(_frmDevices.SelectedProfile.NewName)) ? _frmDevices.SelectedProfile.Name : _frmDevices.SelectedProfile.NewName), _frmDevices.SelectedDevice), _res.GetString("WARNING"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // The device and profile are passed in a tuple and read back from e.Argument
                    // on the worker thread.
                    _bgwDeleteProfile = new BackgroundWorker();
                    _bgwDeleteProfile.DoWork += BgwDeleteProfileDoWork;
                    _bgwDeleteProfile.RunWorkerCompleted += BgwDeleteProfileRunWorkerCompleted;
                    // SupportsCancellation is false because nothing subscribes to this form's
                    // cancel event.
                    _pbar = new FormProgressBar { Text = _res.GetString("DeletingProfile"), Marquee = true, SupportsCancellation = false, HasOwnText = true };
                    _bgwDeleteProfile.RunWorkerAsync(new Tuple<IdentifyDevice, Profile>(_frmDevices.SelectedDevice, _frmDevices.SelectedProfile));
                    _pbar.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show(_res.GetString("SelectDeviceFirst"), _res.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BgwDeleteProfileRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing ends the ShowDialog call in FrmDevices_DeleteProfile; the rebuild then drops
            // the deleted profile from the list.
            _pbar.Close();
            FrmDevices_RefreshDevices();
        }

        /// <summary>
        /// Deletes the profile from each database that GetConnectionStrings returns for the device
        /// and the profile's range.
        /// </summary>
        private void BgwDeleteProfileDoWork(object sender, DoWorkEventArgs e)
        {
            Tuple<IdentifyDevice, Profile> identifyDeviceAndProfile = (Tuple<IdentifyDevice, Profile>)e.Argument;
            IEnumerable<string> connectionStrings = GetConnectionStrings(identifyDeviceAndProfile.Item1, identifyDeviceAndProfile.Item2);
            foreach (string connectionString in connectionStrings)
            {
                SinksSql.DeleteProfileFromDatabase(connectionString, identifyDeviceAndProfile.Item1, identifyDeviceAndProfile.Item1.ProfileId);
            }

        }
         #endregion FrmDevices

        #endregion EventHandlers

        #region Methods

        #region ShowFrmDevices

        /// <summary>
        /// Shows the device panel, rebuilding it when reload is true or when none exists. A rebuild
        /// closes the old panel, wires a new one, reads the current and every history database's
        /// configuration, gathers profiles, and docks the panel on the left. If the current
        /// configuration cannot be read even after starting the guardian service, a message is
        /// shown and the method returns without showing the new panel.
        /// </summary>
        public void ShowFrmDevices(bool reload = false)
        {
            _frmDevices = Common.FindDocument(dockPanel1, MdiChildren, FormIdDevices) as FrmDevices;
            // Without reload an existing panel is only brought forward and keeps its loaded
            // devices.
            if (_frmDevices != null && !reload)
            {
                _frmDevices.Show();
            }
            else
            {
                if (reload)
                {
                    try
                    {
                        // When no panel exists this call throws, and the empty catch lets the
                        // rebuild continue.
                        _frmDevices.Close();
                    }
                    catch
                    {
                    }
                }
                // The Tag makes later FindDocument calls return this panel, and every panel event
                // is routed back to this form's handlers.
                _frmDevices = new FrmDevices { Res = _res, Tag = FormIdDevices };
                _frmDevices.OnSelectSql += FrmDevices_OnSelectSQL;
                _frmDevices.ValueTabIndexChanged += ValueTabIndexChanged;

                _frmDevices.RefreshDevices += FrmDevices_RefreshDevices;
                _frmDevices.SetDateTime += FrmDevices_SetDateTime;
                _frmDevices.RenameProfile += FrmDevices_RenameProfile;
                _frmDevices.DeleteProfile += FrmDevices_DeleteProfile;



                #region SetRecords
                
                // A null configuration means the current database could not be read; the next step
                // starts the guardian service and retries once.
                PMSdsServer pmSdsServer = GetConfigFromDatabase();

                if(pmSdsServer == null)
                {
                    try
                    {
                        Utilities.TurnOnService("FirebirdGuardianDefaultInstance");
                        pmSdsServer = GetConfigFromDatabase();
                    }
                    catch
                    {
                    }

                }

                if (pmSdsServer == null)
                {
					
                    try
                    {
                        // if there is running service and no data is load
                        // we walk through this path
                        ServiceController ctrlFireBird = new ServiceController("FirebirdServerDefaultInstance");
                        // If the server service exists but is stopped, only a warning is shown.
                        // ServiceController throws when no such service is installed, which leads
                        // to the catch.
                        if (ctrlFireBird.Status != ServiceControllerStatus.Running)
                        {
                            MessageBox.Show(_res.GetString("FIREBIRD_NOT_RUN"), _res.GetString("WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    catch
                    {
                        if (_connectionString.Contains("localhost") || _connectionString.Contains("127.0.0.1") ||
                            _connectionString.Contains(LocalIpAddress()))
                        {
                            MessageBox.Show(_res.GetString("FIREBIRD_NOT_INSTALLED"), _res.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    MessageBox.Show(_res.GetString("DEVICES_NOT_FOUND"), _res.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // get connectionStrings from current server and history
                List<string> connectionStrings = GetConnectionStrings();
                // load configuration from databases
                List<PMSdsServer> configurations = connectionStrings.Select(GetConfigFromDatabase).ToList();
                // Collects one description per unreadable database; an identical description is
                // added only once.
                List<string> wrongPaths = new List<string>();

                // detect wrong configurations - from old version
                for (int i = 0; i < configurations.Count; i++)
                {
                    // A null entry is a database whose stored configuration could not be read. Its
                    // Database, DataSource and Port parts are taken from the connection string by
                    // prefix, the entry is removed, and i-- keeps the loop from skipping the
                    // element that moves into slot i.
                    if (configurations[i] == null)
                    {
                        string[] connectionStringParts = connectionStrings[i].Split(';');
                        string database = connectionStringParts.Where(part => part.StartsWith("Database=")).First().Replace("Database=", "");
                        string dataSource = connectionStringParts.Where(part => part.StartsWith("DataSource=")).First().Replace("DataSource=", "");
                        string port = connectionStringParts.Where(part => part.StartsWith("Port=")).First().Replace("Port=", "");
                        string wrongPath = _res.GetString("OLD_DATABASE_ERROR_FILE") + " " + database + ", " + _res.GetString("OLD_DATABASE_ERROR_LOCATION") + " " + dataSource + ", " + _res.GetString("OLD_DATABASE_ERROR_PORT") + " " + port;
                        if (wrongPaths.All(path => path != wrongPath))
                        {
                            wrongPaths.Add(wrongPath);
                        }
                        configurations.RemoveAt(i);
                        i--;
                    }
                }

                // show message about wrong configurations
                if (wrongPaths.Count > 0)
                {
                    // The message names the settings path to the database tab using the same
                    // resource keys as the menus, so it matches the current language, and then
                    // lists each unreadable database on its own line.
                    string message = _res.GetString("OLD_DATABASE_ERROR_LINE1") + "\r\n" + "\"" + _res.GetString("MENUITEMSETTINGS") + "->" + _res.GetString("MENUITEMSETTING") + "->" + _res.GetString("PROGRAMSETTINGS_TABDATABASES") + "\"" + "\r\n" + _res.GetString("OLD_DATABASE_ERROR_LINE2") + "\r\n" + _res.GetString("OLD_DATABASE_ERROR_LINE3");
                    foreach (string wrongPath in wrongPaths)
                    {
                        message = message + "\r\n" + wrongPath;
                    }
                    MessageBox.Show(message, "JALVIRIA PMS Eval", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // convert configurations to list of tables
                List<PMSdsServer.DataTableDevicesDataTable> tablesDevices = configurations.Select(server => server.DataTableDevices).ToList();
                // devices of the current configuration
                PMSdsServer.DataTableDevicesDataTable dataTableDevices = pmSdsServer.DataTableDevices;

                
                // Profiles are gathered first from the current database for its enabled devices,
                // then from each history database for the devices recorded with it.
                List<DeviceProfiles> deviceProfiles = new List<DeviceProfiles>();

                // convert devices to list of profiles
                foreach (PMSdsServer.DataTableDevicesRow deviceRow in dataTableDevices.Rows)
                {
                    // Only devices for which DeviceTypeIsNotG2 is false and USE_DEVICE is set get
                    // profiles; the type text is parsed into TYPE_DEVICE by name.
                    if (!Utilities.DeviceTypeIsNotG2((TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), deviceRow.TYPE_DEVICE)) && deviceRow.USE_DEVICE)
                    {
                        try
                        {
                            DeviceProfiles deviceProfile = new DeviceProfiles(deviceRow.GUID, (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), deviceRow.TYPE_DEVICE));
                            DataTable table = SinksSql.SelectProfiles(_connectionString, new IdentifyDevice(deviceProfile.Guid, deviceProfile.DeviceType, ""));
                            deviceProfile.AddProfilesFromDatabase(table);
                            deviceProfiles.Add(deviceProfile);
                        }
                        catch (DataException e)
                        {
                            // A DataException whose inner message contains -204 is written to the
                            // console; any other DataException is dropped silently. In both cases
                            // the device is left out of the profile list.
                            if (e.InnerException.Message.Contains("-204"))
                            {
                                Console.WriteLine(e);
                            }
                        }
                    }
                }
                // if some of history devices is from devices in current config add it as profiles
                foreach (PmsDsHistory.DevicesRow historicalDevice in _pmsDsHistory.Devices.Rows)
                {
                    // History devices are not filtered by USE_DEVICE, and their profiles come from
                    // the database recorded with them rather than from the current one.
                    if (!Utilities.DeviceTypeIsNotG2((TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), historicalDevice.Type)))
                    {
                        try
                        {
                            DeviceProfiles deviceProfile = new DeviceProfiles(historicalDevice.Guid, (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), historicalDevice.Type));
                            DataTable table = SinksSql.SelectProfiles(historicalDevice.ConnectionString, new IdentifyDevice(deviceProfile.Guid, deviceProfile.DeviceType, ""));
                            deviceProfile.AddProfilesFromDatabase(table);
                            deviceProfiles.Add(deviceProfile);
                        }
                        catch (DataException e)
                        {
                            if (e.InnerException.Message.Contains("-204"))
                            {
                                Console.WriteLine(e);
                            }
                        }
                    }
                }

                int createAutmaticFolders;
                try
                {
                    // A missing or non-integer setting gives 0. SettingToolStripMenuItemClick
                    // stores the combo box index here, so that index and the
                    // AutomaticFoldersIntervals value correspond.
                    createAutmaticFolders = int.Parse(Common.GetAppSetting(_configurationApp, "CreateAutomaticFolders"));
                }
                catch
                {
                    createAutmaticFolders = 0;
                }
                AutomaticFoldersIntervals automaticFoldersIntervals = (AutomaticFoldersIntervals)createAutmaticFolders;

                List<DeviceProfiles> goodProfiles = new List<DeviceProfiles>();
                for (int j = 0; j < deviceProfiles.Count; j++)
                {
                    var deviceProfile = deviceProfiles[j];
                    // Drops profiles marked Deleted. deviceProfile is the same object as the list
                    // entry, so its Profiles list is replaced in place and goodProfiles holds the
                    // same objects as deviceProfiles.
                    deviceProfile.Profiles = deviceProfiles[j].Profiles.Where(p => p.Deleted == false).ToList();
                    goodProfiles.Add(deviceProfile);
                }

                // The panel receives the current device table, the device table of every readable
                // configuration, the history rows, the filtered profiles and the folder interval.
                _frmDevices.ReloadDevice(dataTableDevices, tablesDevices, _pmsDsHistory.Devices, goodProfiles, automaticFoldersIntervals);
                #endregion

                // Layout is suspended while the panel is attached and resumed once after both
                // branches.
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmDevices.MdiParent = this;
                    _frmDevices.Show();
                }
                else
                {
                    // In docking mode, the panel's close button only hides it, so FindDocument
                    // still finds it later; the Close of a reload disposes it.
                    _frmDevices.HideOnClose = true;
                    _frmDevices.Show(dockPanel1, DockState.DockLeft);
                }
            }
            dockPanel1.ResumeLayout(true, true);
        }



        /// <summary>
        /// Returns the first IPv4 address in this host's DNS entry, or an empty string when there
        /// is none; IPv6 addresses are skipped.
        /// </summary>
        public static string LocalIpAddress()
        {
            String localIP = "";
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork))
            {
                localIP = ip.ToString();
                break;
            }
            return localIP;
        }

        #endregion

        #region ShowFrmDateTime

        /// <summary>
        /// Reuses an existing date panel or creates one docked on the right. HideOnClose is false,
        /// so closing the panel disposes it and the next call here creates a new one.
        /// </summary>
        private void ShowFrmDateTime()
        {
            _frmDateTime = Common.FindDocument(dockPanel1, MdiChildren, FormIdDatetime) as FrmDateTime;
            if (_frmDateTime != null)
            {
                _frmDateTime.Show();
            }
            else
            {
                _frmDateTime = new FrmDateTime(_res) { Tag = FormIdDatetime};
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmDateTime.MdiParent = this;
                    _frmDateTime.Show();
                }
                else
                {
                    _frmDateTime.HideOnClose = false;
                    _frmDateTime.Show(dockPanel1, DockState.DockRight);
                }
            }

            dockPanel1.ResumeLayout(true, true);

            
        }
        #endregion

        #region ShowLineGraph

        /// <summary>
        /// Vykresli graf 
        /// </summary>
        private void ShowLineGraph(IdentifyDevice identifyDevice)
        {
            // Devices for which DeviceTypeIsNotG2 is true get the FrmLineGraph33 window; all
            // others get FrmLineGraph, which also forwards event requests.
            if (Utilities.DeviceTypeIsNotG2(identifyDevice.DeviceType))
            {
                ShowGraphType33(identifyDevice);
            }
            else
            {
                ShowGraphType44(identifyDevice);
            }
        }

        #endregion

        #region ShowTwoBarGraphs

        /// <summary>
        /// Keeps one bar-chart window per device GUID: an existing one is closed and replaced, so
        /// repeated loads do not stack windows. Both branches then build the window the same way,
        /// with resources, translation, tag, device, button and refresh handlers and Reload before
        /// it is shown as a document.
        /// </summary>
        private void ShowTwoBarGraphs(IdentifyDevice identifyDevice)
        {
            string tableName = "FRM_TWOBARGRAPH_" + identifyDevice.Guid;

            _frmTwoBarCharts = Common.FindDocument(dockPanel1, MdiChildren, tableName) as FrmTwoBarCharts;
            if (_frmTwoBarCharts != null)
            {
                _frmTwoBarCharts.Close();
                _frmTwoBarCharts = new FrmTwoBarCharts { Res = _res };
                _frmTwoBarCharts.I18N();
                _frmTwoBarCharts.Tag = tableName;
                _frmTwoBarCharts.IdentifyDevice = identifyDevice;
                _frmTwoBarCharts.ButtonClicked += FrmGraphButtonClicked;
                _frmTwoBarCharts.RefreshClicked += FrmGraphRefreshClicked;
                _frmTwoBarCharts.Reload();
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmTwoBarCharts.MdiParent = this;
                    _frmTwoBarCharts.Show();
                }
                else
                {
                    _frmTwoBarCharts.Show(dockPanel1, DockState.Document);
                }
            }
            else
            {
                _frmTwoBarCharts = new FrmTwoBarCharts { Res = _res };
                _frmTwoBarCharts.I18N();
                _frmTwoBarCharts.Tag = tableName;
                _frmTwoBarCharts.IdentifyDevice = identifyDevice;
                _frmTwoBarCharts.ButtonClicked += FrmGraphButtonClicked;
                _frmTwoBarCharts.RefreshClicked += FrmGraphRefreshClicked;
                _frmTwoBarCharts.Reload();
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmTwoBarCharts.MdiParent = this;
                    _frmTwoBarCharts.Show();
                }
                else
                {
                    _frmTwoBarCharts.Show(dockPanel1, DockState.Document);
                }
            }
            dockPanel1.ResumeLayout(true, true);

        }

        #endregion

        #region ShowTable


        /// <summary>
        /// Vykresli tabulku 
        /// </summary>
        private void ShowTable(IdentifyDevice identifyDevice, bool isEventsFromGraph = false, bool isTransientsFromGraph = false)
        {

            string tableName = identifyDevice.TableName;
            // Drops as many leading characters as the device type's name has and as many trailing
            // characters as the GUID has. For example, with type PLA33 (5 characters), a
            // 36-character GUID and a 50-character TableName, Substring(5, 9) keeps the 9
            // characters between them.
            tableName = tableName.Substring(identifyDevice.DeviceType.ToString().Length, (tableName.Length - identifyDevice.Guid.Length - identifyDevice.DeviceType.ToString().Length));
            // The window key holds the GUID and that middle part, so each device and table kind
            // gets its own window.
            string nameTable = "FRM_TABLE_" + identifyDevice.Guid + tableName;
            _frmTable = Common.FindDocument(dockPanel1, MdiChildren, nameTable) as FrmTable;
            // Events from a graph open on tab 1, more transients on tab 2, and any other request
            // on the tab last chosen in the device panel; the events flag wins if both are set.
            int valueTab = isEventsFromGraph ? 1 : isTransientsFromGraph ? 2 : _tabControlValueTab;
            if (_frmTable != null)
            {
                // An existing window with the same key is closed and replaced by a fresh one built
                // from the new result.
                _frmTable.Close();
                _frmTable = new FrmTable(_res) { Tag = nameTable, TabControlValueTab = valueTab};
                _frmTable.OnShowInfoTable += FrmTable_OnShowInfoTable;
                _frmTable.ButtonClicked += FrmGraphButtonClicked;
                _frmTable.ShowEvents += FrmLineGraph_ShowEvents;
                _frmTable.RefreshClicked += FrmGraphRefreshClicked;
                _frmTable.IdentifyDevice = identifyDevice;
				_frmTable.Reload();
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmTable.MdiParent = this;
                    _frmTable.Show();
                }
                else
                {
                    _frmTable.Show(dockPanel1, DockState.Document);
                }
            }
            else
            {
                _frmTable = new FrmTable(_res) { Tag = nameTable, TabControlValueTab = valueTab};
                _frmTable.OnShowInfoTable += FrmTable_OnShowInfoTable;
                _frmTable.ButtonClicked += FrmGraphButtonClicked;
                _frmTable.ShowEvents += FrmLineGraph_ShowEvents;
                _frmTable.RefreshClicked += FrmGraphRefreshClicked;
                _frmTable.IdentifyDevice = identifyDevice;
				_frmTable.Reload();
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmTable.MdiParent = this;
                    _frmTable.Show();
                }
                else
                {
                    _frmTable.Show(dockPanel1, DockState.Document);
                }
            }
            dockPanel1.ResumeLayout(true, true);
        }

        #endregion

        #region ShowFrmInfoTable

        /// <summary>
        /// All info requests share one window under the fixed tag FRM_INFOTABLE. An existing window
        /// is only brought forward, so the passed infoTables, device and energy flag are used only
        /// when the window is created.
        /// </summary>
        private void ShowInfoTable(List<InfoTable> infoTables, IdentifyDevice identifyDevice, bool isEnergy)
        {
            _frmInfoTable = Common.FindDocument(dockPanel1, MdiChildren, "FRM_INFOTABLE") as FrmInfoTable;
            if (_frmInfoTable != null)
            {
                _frmInfoTable.Show();
            }
            else
            {
                _frmInfoTable = new FrmInfoTable { Tag = "FRM_INFOTABLE", IdentifyDevice = identifyDevice, Res = _res };
                _frmInfoTable.Reload(infoTables, isEnergy);
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmInfoTable.MdiParent = this;
                    _frmInfoTable.Show();
                }
                else
                {
                    // In docking mode the window floats at 50,50 with a size of 700 by 400 instead
                    // of docking.
                    _frmInfoTable.Show(dockPanel1, new Rectangle(new Point(50, 50), new Size(700, 400)));
                }
            }
            dockPanel1.ResumeLayout(true, true);

        }

        #endregion

        #region ShorReport

        /// <summary>
        /// Vytvori a zobrazi report
        /// </summary>
        private void ShowReport(IdentifyDevice identifyDevice)
        {
            // Splits the loaded tables into named report tables and passes them to
            // DataForReporter. Each Clone copies only the schema and ImportRow then copies
            // matching rows, so the loaded data set is left unchanged. Chart types not listed here
            // produce no report.
            switch (identifyDevice.ChartType)
            {
                case ChartTypes.En50160:
                    DataSet dsEn = new DataSet("DataSet");
                    DataTable tableV = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableV.TableName = "Voltages";
                    DataTable tableHz = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableHz.TableName = "Frequency";
                    DataTable tablePstLtGen = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tablePstLtGen.TableName = "LongFlicker";
                    DataTable tableUnbal = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableUnbal.TableName = "VoltageUnbalance";
                    DataTable tableHar = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableHar.TableName = "Harmonics";
                    DataTable tableN = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Clone();
                    tableN.TableName = "Interruptions";
                    DataTable tableD = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Clone();
                    tableD.TableName = "Dips";
                    DataTable tableS = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Clone();
                    tableS.TableName = "Swells";

                    
                    // Rows are sorted by TYPE_VALUE; a value that matches no case and lies outside
                    // 61 to 84 is not used. For example 70 goes to Harmonics, while 85 is dropped.
                    foreach (DataRow row in identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Rows)
                    {

                        switch ((int)row["TYPE_VALUE"])
                        {
                            case 0:  // L-N
                                tableV.ImportRow(row);
                                break;
                            case 10:  // Hz
                                tableHz.ImportRow(row);
                                break;
                            case 27:  //Anb
                                tableUnbal.ImportRow(row);
                                break;
                            case 31:  //PstLtGen
                                tablePstLtGen.ImportRow(row);
                                break;
                            default:  //voltage harmonics
                                if ((int)row["TYPE_VALUE"] > 60 && (int)row["TYPE_VALUE"] < 85)  //harmonics
                                {
                                    tableHar.ImportRow(row);
                                }
                                break;
                        }
                    }

                    // Events are sorted by the integer in column 3; codes other than 2, 3 and 4
                    // are left out of the report.
                    foreach (DataRow row in identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Rows)
                    {

                        switch ((int)row[3])
                        {
                            case 2:  // Interruption
                                tableN.ImportRow(row);
                                break;
                            case 3:  // Pokles
                                tableD.ImportRow(row);
                                break;
                            case 4:  // Prepeti
                                tableS.ImportRow(row);
                                break;
                        }

                    }

                    // The order of this array is the order of the tables in the report data set.
                    dsEn.Tables.AddRange(new DataTable[] { tableV, tableHz, tablePstLtGen, tableUnbal, tableHar, tableN, tableD, tableS });
                    // The title is the device type, followed by a dash and the location when one
                    // is set; a PLA33 device at location Hall gives PLA33 - Hall.
                    string titleEn = identifyDevice.DeviceType.ToString();
                    titleEn += String.IsNullOrEmpty(identifyDevice.Locate) ? "" : " - " + identifyDevice.Locate;
                    DataForReporter.MakeReport(dsEn, titleEn, _res, identifyDevice.From, identifyDevice.To, identifyDevice.ChartType);

                    break;
                case ChartTypes.PDC:
                case ChartTypes.PGC500kV:
                case ChartTypes.PGC115_230kV:
                case ChartTypes.PGC69kV:
                case ChartTypes.PDC_short:
                case ChartTypes.PGC500kV_short:
                case ChartTypes.PGC115_230kV_short:
                case ChartTypes.PGC69kV_short:

                    // These chart types share one report layout with a wider split than En50160,
                    // including power factor, short flicker, zero-sequence unbalance, TDD, current
                    // harmonics and long events.
                    DataSet dsPN = new DataSet("DataSet");
                    DataTable tableVN = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableVN.TableName = "Voltages";
                    DataTable tableTHDU = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableTHDU.TableName = "THDU";
                    DataTable tablePf = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tablePf.TableName = "PowerFactor";
                    DataTable tablePfSum = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tablePfSum.TableName = "PowerFactorSum";
                    DataTable tableHz1 = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableHz1.TableName = "Frequency";
                    DataTable tablePst = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tablePst.TableName = "ShortFlicker";
                    DataTable tablePstLt = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tablePstLt.TableName = "LongFlicker";
                    DataTable tableUnb = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableUnb.TableName = "VoltageUnbalance";
                    DataTable tableUnb0 = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableUnb0.TableName = "VoltageUnbalance0";
                    DataTable tableTDD = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableTDD.TableName = "TDDI";
                    DataTable tableHarVoltage = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableHarVoltage.TableName = "Harmonics";
                    DataTable tableHar1 = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Clone();
                    tableHar1.TableName = "HarmonicsCurrent";
                    DataTable tableN1 = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Clone();
                    tableN1.TableName = "Interruptions";
                    DataTable tableD1 = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Clone();
                    tableD1.TableName = "Dips";
                    DataTable tableS1 = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Clone();
                    tableS1.TableName = "Swells";
                    DataTable tableUV = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Clone();
                    tableUV.TableName = "Undervoltages";
                    DataTable tableOV = identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Clone();
                    tableOV.TableName = "Overvoltages";
                    
                    // Values 61 to 84 and 573 to 596 go to the voltage harmonics table and 253 to
                    // 276 to the current harmonics table; any other unmatched value is dropped.
                    // For example 580 lands in Harmonics and 260 in HarmonicsCurrent.
                    foreach (DataRow row in identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("MeasuredData")].Rows)
                    {

                        switch ((int)row["TYPE_VALUE"])
                        {
                            case 0:   // UAB
                            case 1:   // UAN
                                tableVN.ImportRow(row);
                                break;
                            case 2:   //THDUA
                            case 3:   //THDUB
                                tableTHDU.ImportRow(row);
                                break;
                            case 7:   //PFAN
                                tablePf.ImportRow(row);
                                break;
                            case 8:   //PFSUM
                                tablePfSum.ImportRow(row);
                                break;
                            case 10:  // Hz
                                tableHz1.ImportRow(row);
                                break;
                            case 27:  //Anb
                                tableUnb.ImportRow(row);
                                break;
                            case 30:  //PstGen
                                tablePst.ImportRow(row);
                                break;
                            case 31:  //PstLtGen
                                tablePstLt.ImportRow(row);
                                break;
                            case 32:  //Anb0
                                tableUnb0.ImportRow(row);
                                break;
                            case 56:  //TDDI
                                tableTDD.ImportRow(row);
                                break;
                            default:   //harmonics and interharmonics
                                if (((int)row["TYPE_VALUE"] > 60 && (int)row["TYPE_VALUE"] < 85) || ((int)row["TYPE_VALUE"] > 572 && (int)row["TYPE_VALUE"] < 597))    //harmonics
                                {
                                    tableHarVoltage.ImportRow(row);
                                }
                                else if ((int)row["TYPE_VALUE"] > 252 && (int)row["TYPE_VALUE"] < 277)    //harmonics
                                {
                                    tableHar1.ImportRow(row);
                                }
                                break;
                        }
                    }
                    

                    foreach (DataRow row in identifyDevice.Dataset.Tables[identifyDevice.Dataset.Tables.IndexOf("Events")].Rows)
                    {
                        // The event's duration is the DateTime in column 2 minus the one in column
                        // 1.
                        TimeSpan eventLength = ((DateTime)row[2]) - ((DateTime)row[1]);
                        
                        switch ((int)row[3])
                        {
                            case 2:  // Interruption
                                tableN1.ImportRow(row);
                                break;
                            case 3:  // Dip < 1 min
                                // The one-minute limit is inclusive: an event lasting exactly
                                // 00:01:00 counts as a dip, one of 00:01:01 as an undervoltage.
                                // Swells below are split the same way into Swells and
                                // Overvoltages.
                                if (eventLength <= new TimeSpan(0, 1, 0))
                                    tableD1.ImportRow(row);
                                else
                                    tableUV.ImportRow(row);
                                break;
                            case 4:  // Swell < 1 min
                                if (eventLength <= new TimeSpan(0, 1, 0))
                                    tableS1.ImportRow(row);
                                else
                                    tableOV.ImportRow(row);
                                break;
                        }

                    }

                    // Builds the report from the title, the culture's resources, the device range
                    // and the chart type, which picks the limits applied in the report.
                    dsPN.Tables.AddRange(new[] { tableVN, tableTHDU, tablePf, tablePfSum, tableHz1, tablePst, tablePstLt, tableUnb, tableUnb0, tableTDD, tableHarVoltage, tableHar1, tableN1, tableD1, tableUV, tableS1, tableOV });
                    
                    string titlePN = identifyDevice.DeviceType.ToString();
                    titlePN += String.IsNullOrEmpty(identifyDevice.Locate) ? "" : " - " + identifyDevice.Locate;
                    DataForReporter.MakeReport(dsPN, titlePN, _res, identifyDevice.From, identifyDevice.To, identifyDevice.ChartType);
                    break;
            }
        }

        #endregion

        #region GetConfigFromDatabase

        /// <summary>
        /// Reads the configuration of the current database; a null result means it could not be
        /// read.
        /// </summary>
        public PMSdsServer GetConfigFromDatabase()
        {
            return GetConfigFromDatabase(_connectionString);
        }

        /// <summary>
        /// Fetches the blob stored under CONFIG and pms_ds_config.xml and parses it into the
        /// configuration data set. Any failure, whether in the connection, the lookup or the
        /// parsing, returns null, which ShowFrmDevices treats as an unreadable database.
        /// </summary>
        private PMSdsServer GetConfigFromDatabase(string connectionString)
        {
            try
            {
                return Utilities.GetConfigFromFile(SinksSql.GetBlobConfigFromDatabase(connectionString, "CONFIG", "pms_ds_config.xml"));
            }
            catch
            {
                return null;
            }
        }

        #endregion GetConfigFromDatabase

        #region ShowGraph

        /// <summary>
        /// Vykresli graf
        /// </summary>
        private void ShowGraphType33(IdentifyDevice identifyDevice)
        {
            // Same key format as ShowGraphType44, so both line graph kinds are looked up under
            // FRM_LINEGRAPH_ plus the GUID.
            string nameGraph = "FRM_LINEGRAPH_" + identifyDevice.Guid;
            _frmLineGraph33 = Common.FindDocument(dockPanel1, MdiChildren, nameGraph) as FrmLineGraph33;
            bool showOnlyOneChart;
            // A missing or invalid ShowOnlyOneChart setting means false.
            try
            {
                showOnlyOneChart = Convert.ToBoolean(Common.GetAppSetting(_configurationApp, "ShowOnlyOneChart"));
            }
            catch
            {
                showOnlyOneChart = false;
            }
            // As in the other Show methods, an existing window is closed and rebuilt; both
            // branches set the same properties, and Reload runs before the window is shown.
            if (_frmLineGraph33 != null)
            {
                _frmLineGraph33.Close();
                _frmLineGraph33 = new FrmLineGraph33 { Res = _res, TabControlValueTab = _tabControlValueTab };
                _frmLineGraph33.I18N();
                _frmLineGraph33.Tag = nameGraph;
                _frmLineGraph33.IdentifyDevice = identifyDevice;
                _frmLineGraph33.ButtonClicked += FrmGraphButtonClicked;
                _frmLineGraph33.RefreshClicked += FrmGraphRefreshClicked;
                _frmLineGraph33.OnShowInfoTable += FrmTable_OnShowInfoTable;
                _frmLineGraph33.OnlyOneChart = showOnlyOneChart;
                _frmLineGraph33.Reload();
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmLineGraph33.MdiParent = this;
                    _frmLineGraph33.Show();
                }
                else
                {
                    _frmLineGraph33.Show(dockPanel1, DockState.Document);
                }
            }
            else
            {
                _frmLineGraph33 = new FrmLineGraph33 { Res = _res, TabControlValueTab = _tabControlValueTab };
                _frmLineGraph33.I18N();
                _frmLineGraph33.Tag = nameGraph;
                _frmLineGraph33.IdentifyDevice = identifyDevice;
                _frmLineGraph33.ButtonClicked += FrmGraphButtonClicked;
                _frmLineGraph33.RefreshClicked += FrmGraphRefreshClicked;
                _frmLineGraph33.OnShowInfoTable += FrmTable_OnShowInfoTable;
                _frmLineGraph33.OnlyOneChart = showOnlyOneChart;
                _frmLineGraph33.Reload();
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmLineGraph33.MdiParent = this;
                    _frmLineGraph33.Show();
                }
                else
                {
                    _frmLineGraph33.Show(dockPanel1, DockState.Document);
                }
            }
            dockPanel1.ResumeLayout(true, true);
        }

        private void ShowGraphType44(IdentifyDevice identifyDevice)
        {
            // Unlike ShowOnlyOneChart, a missing or invalid ShowEventsByDefault means true.
            bool showEventsByDefault;
            try
            {
                showEventsByDefault = Convert.ToBoolean(Common.GetAppSetting(_configurationApp, "ShowEventsByDefault"));
            }
            catch
            {
                showEventsByDefault = true;
            }

            bool showOnlyOneChart;
            try
            {
                showOnlyOneChart = Convert.ToBoolean(Common.GetAppSetting(_configurationApp, "ShowOnlyOneChart"));
            }
            catch
            {
                showOnlyOneChart = false;
            }
            string nameGraph = "FRM_LINEGRAPH_" + identifyDevice.Guid;
			
            _frmLineGraph = Common.FindDocument(dockPanel1, MdiChildren, nameGraph) as FrmLineGraph;
			// A device that already has ActiveSeries keeps its own ShowEvents value; otherwise the
			// configured default applies. This runs before the window receives the device, so
			// Reload sees the result.
			identifyDevice.ShowEvents = identifyDevice.ActiveSeries != null ? identifyDevice.ShowEvents : showEventsByDefault;
			if (_frmLineGraph != null)
            {
                _frmLineGraph.Close();
                _frmLineGraph = new FrmLineGraph { Res = _res, TabControlValueTab = _tabControlValueTab };
                _frmLineGraph.I18N();
                _frmLineGraph.Tag = nameGraph;
                _frmLineGraph.IdentifyDevice = identifyDevice;
                _frmLineGraph.ButtonClicked += FrmGraphButtonClicked;
                _frmLineGraph.RefreshClicked += FrmGraphRefreshClicked;
                _frmLineGraph.OnShowInfoTable += FrmTable_OnShowInfoTable;
				// Only this graph type forwards ShowEvents requests, which open the events tab of
				// the table window.
				_frmLineGraph.ShowEvents += FrmLineGraph_ShowEvents;
                _frmLineGraph.OnlyOneChart = showOnlyOneChart;
                _frmLineGraph.Reload();
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmLineGraph.MdiParent = this;
                    _frmLineGraph.Show();
                }
                else
                {
                    _frmLineGraph.Show(dockPanel1, DockState.Document);
                }
            }
            else
            {
                _frmLineGraph = new FrmLineGraph { Res = _res, TabControlValueTab = _tabControlValueTab };
                _frmLineGraph.I18N();
                _frmLineGraph.Tag = nameGraph;
                _frmLineGraph.IdentifyDevice = identifyDevice;
                _frmLineGraph.ButtonClicked += FrmGraphButtonClicked;
                _frmLineGraph.RefreshClicked += FrmGraphRefreshClicked;
                _frmLineGraph.OnShowInfoTable += FrmTable_OnShowInfoTable;
				_frmLineGraph.ShowEvents += FrmLineGraph_ShowEvents;
                _frmLineGraph.OnlyOneChart = showOnlyOneChart;
                _frmLineGraph.Reload();
                dockPanel1.SuspendLayout(true);
                if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    _frmLineGraph.MdiParent = this;
                    _frmLineGraph.Show();
                }
                else
                {
                    _frmLineGraph.Show(dockPanel1, DockState.Document);
                }
            }
            dockPanel1.ResumeLayout(true, true);
        }

		private void FrmLineGraph_ShowEvents(ShowEventsEventArgs e)
		{
			// Opens the device's table on the events tab, tab 1.
			ShowTable(e.IdentifyDevice, true, false);
		}

		#endregion
		
		#region FrmGraphButtonClicked
		
		// zpracuje buttons pro presun okna

        private void FrmGraphButtonClicked(PrevNextButtonEventArgs e)
        {
            // identifyDevice is the same object as e.IdentifyDevice, so the shift changes the
            // window's device in place. Each case moves From by one period and sets To one period
            // after the new From, so the range becomes exactly one period long. A month range from
            // 31 January moves on to 28 or 29 February, since AddMonths clamps to the month's last
            // day, and To becomes 28 or 29 March.
            IdentifyDevice identifyDevice = e.IdentifyDevice;
            switch (e.IdentifyDevice.SelectedRadio)
            {
                // For a day range starting 10 March, Previous gives 9 to 10 March and Next gives
                // 11 to 12 March.
                case SelectedRadio.Day:
                    if (e.PrevNextButton == PrevNextButton.Previous)
                    {
                        identifyDevice.From = e.IdentifyDevice.From.AddDays(-1);
                        identifyDevice.To = identifyDevice.From.AddDays(1);
                    }
                    else
                    {
                        identifyDevice.From = e.IdentifyDevice.From.AddDays(1);
                        identifyDevice.To = identifyDevice.From.AddDays(1);
                    }
                    break;

                case SelectedRadio.Week:
                    if (e.PrevNextButton == PrevNextButton.Previous)
                    {
                        identifyDevice.From = e.IdentifyDevice.From.AddDays(-7);
                        identifyDevice.To = identifyDevice.From.AddDays(7);
                    }
                    else
                    {
                        identifyDevice.From = e.IdentifyDevice.From.AddDays(7);
                        identifyDevice.To = identifyDevice.From.AddDays(7);
                    }
                    break;

                case SelectedRadio.Month:
                    if (e.PrevNextButton == PrevNextButton.Previous)
                    {
                        identifyDevice.From = e.IdentifyDevice.From.AddMonths(-1);
                        identifyDevice.To = identifyDevice.From.AddMonths(1);
                    }
                    else
                    {
                        identifyDevice.From = e.IdentifyDevice.From.AddMonths(1);
                        identifyDevice.To = identifyDevice.From.AddMonths(1);
                    }
                    break;

                // All three yearly views shift by one whole year.
                case SelectedRadio.YearByWeeks:
                case SelectedRadio.YearByMonths:
                case SelectedRadio.Year:
                    if (e.PrevNextButton == PrevNextButton.Previous)
                    {
                        identifyDevice.From = e.IdentifyDevice.From.AddYears(-1);
                        identifyDevice.To = identifyDevice.From.AddYears(1);
                    }
                    else
                    {
                        identifyDevice.From = e.IdentifyDevice.From.AddYears(1);
                        identifyDevice.To = identifyDevice.From.AddYears(1);
                    }
                    break;

            }

            // The date panel is updated before the load starts, so it shows the new range.
            ChangeDates(identifyDevice.From, identifyDevice.To);

            // The load then runs like a device-panel request, with the shifted device as argument;
            // a click during a running load still changes the dates but loads nothing.
            try
            {
                if (_bgwSelectSql.IsBusy) return;
                _frmDevices.EnableGui(false);
                Cursor = Cursors.AppStarting;
                _pbar = new FormProgressBar { Text = _res.GetString("LOADINGDATA"), Marquee = true };
                _pbar.OnCancel += Pbar_OnCancel;
                _bgwSelectSql.RunWorkerAsync(identifyDevice);
                _pbar.ShowDialog();
            }
            catch (Exception obj)
            {
                MessageBox.Show(obj + "");
            }
        }



		/// <summary>
		/// Writes to whichever range control the date panel currently shows; IsEnergyVisible is set
		/// by ValueTabIndexChanged.
		/// </summary>
		private void ChangeDates(DateTime from, DateTime to)
		{
		    if (_frmDateTime.IsEnergyVisible)
		    {
                _frmDateTime.uC_EnergySqlDateTimeRange1.SetData(from, to);
		    }
		    else
		    {
                _frmDateTime.uC_SqlDateTimeRange1.SetData(from, to);
		    }
		}
		


		#endregion

		#region FrmGraphRefreshClicked

        /// <summary>
        /// Reloads the same device and range through the select worker; a click made while a load
        /// runs is ignored.
        /// </summary>
        private void FrmGraphRefreshClicked(RefreshResultsEventArgs e)
        {
            IdentifyDevice identifyDevice = e.IdentifyDevice;
            try
            {
                if (_bgwSelectSql.IsBusy) return;
                _frmDevices.EnableGui(false);
                Cursor = Cursors.AppStarting;
                _pbar = new FormProgressBar { Text = _res.GetString("LOADINGDATA"), Marquee = true };
                _pbar.OnCancel += Pbar_OnCancel;
                _bgwSelectSql.RunWorkerAsync(identifyDevice);
                _pbar.ShowDialog();
            }
            catch (Exception obj)
            {
                MessageBox.Show(obj + "");
                
            }
        }

        #endregion
        #region CurrentDomain_UnhandledException

        private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }

        #endregion

        #region Menu items

        /// <summary>
        /// Opens the settings dialog with the language list preselected from the current UI
        /// culture; an unknown culture selects index 0. Indices 0 to 3 match the indices the
        /// language menu items pass to Languages.GetLanguageTag.
        /// </summary>
        private void SettingToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (FrmProgramSetting frm = new FrmProgramSetting(this))
            {
                frm.SetHistory(_pmsDsHistory);
                frm.Res = _res;
                CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
                string languageTag = ci.IetfLanguageTag;
                frm.comboBoxLanguages.DataSource = Enum.GetNames(typeof(LANGUAGES));
                switch (languageTag)
                {
                    case "en-GB":
                        frm.comboBoxLanguages.SelectedIndex = 0;
                        break;
                    case "cs-CZ":
                        frm.comboBoxLanguages.SelectedIndex = 1;
                        break;
                    case "ru-RU":
                        frm.comboBoxLanguages.SelectedIndex = 2;
                        break;
                    case "pl-PL":
                        frm.comboBoxLanguages.SelectedIndex = 3;
                        break;
                    default:
                        frm.comboBoxLanguages.SelectedIndex = 0;
                        break;
                }
                // Cancel leaves settings, language and the device panel unchanged.
                if (frm.ShowDialog() != DialogResult.OK) return;

                ExeConfigurationFileMap map = new ExeConfigurationFileMap() { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\torviTo.exe.config" };
                // The config is reopened after the dialog closes so the connection string is read
                // back from the file as it now stands.
                _configurationApp = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                _connectionString = Common.GetAppSetting(_configurationApp, "ConnectStringSQL");
                // The combo index maps back to a tag through the same table the menu items use,
                // and the Locale saved here is what SetAfterSingleApp reads at the next start.
                string newLanguageTag = Languages.GetLanguageTag(frm.comboBoxLanguages.SelectedIndex);
                Common.UpdateAppSettings(_configurationApp, "Locale", newLanguageTag);
                // When the device panel is open, SetGuiLanguage already rebuilds it through I18N.
                // ShowFrmDevices below rebuilds it again with the new folder setting.
                SetGuiLanguage(newLanguageTag);
                // The folder setting is stored as the combo box index, which ShowFrmDevices casts
                // to AutomaticFoldersIntervals.
                Common.UpdateAppSettings(_configurationApp, "CreateAutomaticFolders", frm.comboBoxAutomaticProfilesFolders.SelectedIndex.ToString());
                ShowFrmDevices(true);
            }
        }

        private void EndToolStripMenuItemClick(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void AboutToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (frmAbout frm = new frmAbout())
            {
                frm.Res = _res;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The language menu items switch the language for this session only; they do not write
        /// Locale, so the next start uses the saved language.
        /// </summary>
        private void EnglishToolStripMenuItemClick(object sender, EventArgs e)
        {
            SetGuiLanguage(Languages.GetLanguageTag(0));
        }

        private void CzechToolStripMenuItem1Click(object sender, EventArgs e)
        {
            SetGuiLanguage(Languages.GetLanguageTag(1));
        }

        private void RussianToolStripMenuItemClick(object sender, EventArgs e)
        {
            SetGuiLanguage(Languages.GetLanguageTag(2));
        }

        private void PolishToolStripMenuItemClick(object sender, EventArgs e)
        {
            SetGuiLanguage(Languages.GetLanguageTag(3));
        }

        #endregion

        #region SelectQueryFireBirdSql

        /// <summary>
        /// Runs on the select worker thread. Queries every database that
        /// GetConnectionStrings(device) returns and combines the results. On error it keeps the
        /// exception in _selectSqlError and returns null; the completion handler shows it.
        /// </summary>
        public DataSet SelectQueryMeasureData(IdentifyDevice device)
        {
            try
            {
                // May move To to the current time; the same device object is returned, so the
                // change stays in the request.
                device = SetCorrectEndDateTime(device);
                IEnumerable<string> connectionStrings = GetConnectionStrings(device);
                // Queries each database in turn; one failing query ends the whole load through the
                // catch.
                List<DataSet> resultDataSets = connectionStrings.Select(connectionString => SinksSql.SelectTableMeasure(connectionString, device)).ToList();
                // With no connection strings the method returns null without setting an error, and
                // the completion handler then closes without any message.
                if (resultDataSets.Any())
                {
                    DataSet result = resultDataSets[0];
                    // Pue results from several databases are combined per device, not row by row:
                    // each result's first table holds one data set per row, and data sets with the
                    // same DataSetName are merged. Two databases each returning a data set named
                    // by the device GUID give one merged row for that GUID. GUIDs are taken as the
                    // main device, then its sub-devices, and a GUID with no data set gets no row.
                    if (resultDataSets.Count > 1 && (device.ChartType == ChartTypes.PueBarGraph || device.ChartType == ChartTypes.PueGraph || device.ChartType == ChartTypes.PueTable))
                    {
                        DataTable table = new DataTable("DataSets");
                        table.Columns.Add("Column", typeof(DataSet));

                        List<DataSet> dataSets = new List<DataSet>();
                        foreach (DataSet dataSet in resultDataSets)
                        {
                            dataSets.AddRange(dataSet.Tables[0].Rows.Cast<DataRow>().Select(row => (DataSet)row[0]));
                        }

                        List<string> guidList = new List<string> {device.Guid};
                        guidList.AddRange(device.Devices.Select(deviceGuid => deviceGuid.Guid));

                        foreach (string guid in guidList)
                        {
                            List<DataSet> dataSetParticular = dataSets.Where(dataSet => dataSet.DataSetName == guid).ToList();
                            if (dataSetParticular.Count > 0)
                            {
                                DataSet merged = dataSetParticular[0];
                                for (int i = 1; i < dataSetParticular.Count; i++)
                                {
                                    merged.Merge(dataSetParticular[i]);
                                }
                                table.Rows.Add(new object[] {merged});
                            }
                        }

                        DataSet outerDataSet = new DataSet("PueDataSet");
                        outerDataSet.Tables.Add(table);
                        return outerDataSet;
                    }

                    // Otherwise every later result is merged into the first. Non-Pue results, even
                    // from a single database, then pass through RemoveDuplicates, while a single
                    // Pue result is returned as loaded.
                    for (int i = 1; i < resultDataSets.Count; i++)
                    {
                        result.Merge(resultDataSets[i]);
                    }
                    if (device.ChartType != ChartTypes.PueBarGraph && device.ChartType != ChartTypes.PueGraph &&
                        device.ChartType != ChartTypes.PueTable)
                    {
                        result = RemoveDuplicates(result);
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                // A message box of this worker thread could not be closed while the progress form
                // is modal on the UI thread; the completion handler shows it.
                _selectSqlError = e;
            }
            return null;

        }

        #endregion

        #region CreatePqdif

        /// <summary>
        /// Builds the list of columns to export from the selected values, then runs the PQDIF
        /// worker while the export form is shown modally. The column table starts as an empty copy
        /// of MeasuredValues44Table's schema, and each selected value adds rows by its TableId. A
        /// value whose handling throws is skipped without a message.
        /// </summary>
        private void CreatePqdif(IdentifyDevice device)
        {
            // Titles for four phases and three phase pairs, in this order, passed through to the
            // writer.
            List<string> titles = new List<string> { _res.GetString("L1"), _res.GetString("L2"), _res.GetString("L3"), _res.GetString("L4"), _res.GetString("L1-L2"), _res.GetString("L2-L3"), _res.GetString("L3-L1") };

            DataTable table = MeasuredValues.MeasuredValues44Table.Clone();
            bool harmonicVal = false;
            bool transientVal = false;

            for (int i = 0; i < device.Values.Count; i++)
            {
                try
                {
                    switch (device.Values[i].TableId)
                    {
                        case "E":
                            // Any number of event values adds the two event rows only once,
                            // guarded by the flag; transients below work the same way with ids
                            // 10200 and 10201.
                            if (!harmonicVal)
                            {
                                table.Rows.Add(new object[]
                                                   {
                                                       10100,
                                                       _res.GetString("PLA44VOLT_LN"),
                                                       4
                                                   });
                                table.Rows.Add(new object[]
                                                   {
                                                       10101,
                                                       _res.GetString("PLA44CURR_LN"),
                                                       4
                                                   });
                                
                                harmonicVal = true;
                            }
                            break;
                        
                        case "T":
                            if (!transientVal)
                            {
                                table.Rows.Add(new object[]
                                                   {
                                                       10200,
                                                       _res.GetString("PLA44VOLT_LN"),
                                                       4
                                                   });
                                table.Rows.Add(new object[]
                                                   {
                                                       10201,
                                                       _res.GetString("PLA44CURR_LN"),
                                                       4
                                                   });
                                
                                transientVal = true;
                            }
                            break;
                        case "W":
                            // RootNode 0 to 5 maps to ids 10000 to 10005; any other RootNode adds
                            // no row.
                            switch (device.Values[i].RootNode)
                            {
                                case 0:
                                    table.Rows.Add(new object[]
                                                    {
                                                        10000,
                                                        _res.GetString("ACTIVE_CONSUMPTION"),
                                                        1
                                                    });
                                    break;

                                case 1:
                                    table.Rows.Add(new object[]
                                                            {
                                                        10001,
                                                        _res.GetString("IND_CONSUMPTION"),
                                                        1
                                                    });
                                    break;

                                case 2:
                                    table.Rows.Add(new object[]
                                                    {
                                                        10002,
                                                        _res.GetString("CAP_CONSUMPTION"),
                                                        1
                                                    });
                                    break;

                                case 3:
                                    table.Rows.Add(new object[]
                                                    {
                                                        10003,
                                                        _res.GetString("ACTIVE_DISTRIBUTION"),
                                                        1
                                                    });
                                    break;

                                case 4:
                                    table.Rows.Add(new object[]
                                                    {
                                                        10004,
                                                        _res.GetString("IND_DISTRIBUTION"),
                                                        1
                                                    });
                                    break;

                                case 5:
                                    table.Rows.Add(new object[]
                                                        {
                                                            10005,
                                                            _res.GetString("CAP_DISTRIBUTION"),
                                                            1
                                                        });
                                    break;
                            }
                            break;

                        default:
                            string voltages = "";

                            // Looks up the value's definition by Id; when no row matches, indexing
                            // with [0] throws and the catch skips the value.
                            DataRow measValTableRow = MeasuredValues.MeasuredValues44Table.Select(
                                @"Id = " + device.Values[i].RootNode)[0];

                            if (device.Values[i].RootNode >= 0)
                            {
                                voltages = (string)measValTableRow["Name"];
                            }

                            // A harmonic name carries its order as two digits before a
                            // three-character phase. For a 10-character name, characters 0 to 4
                            // are kept, characters 5 and 6 give the order, so 07 becomes 7, and
                            // characters 7 to 9 are the phase. The shortened name is translated
                            // and the order is put into its placeholder.
                            if (voltages.Contains("HARM"))
                            {
                                string sufix = voltages.Substring(0, voltages.Length - 5);
                                string phase = voltages.Substring(voltages.Length - 3, 3);
                                string prefix = (Convert.ToInt32(voltages.Substring(voltages.Length - 5, 2))).ToString();
                                voltages = sufix + phase;
                                voltages = String.Format(_res.GetString(voltages), prefix);
                            }
                            else
                            {
                                voltages = _res.GetString(voltages);
                            }

                            // The new row copies the definition's first and third columns, with
                            // the translated name between them.
                            table.Rows.Add(new object[] { measValTableRow[0], voltages, measValTableRow[2] });
                                

                            break;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            // The order of this list must match the casts in BgwPqdifExportDoWork.
            List<object> arguments = new List<object> { table, titles, _res.GetString("SAVE_INTERVAL"), device };

            _egp = new ExportGridProgress { Text = _res.GetString("EXPORT_BUTTON") };
            _egp.SetFinishing(_res.GetString("EXPORT_BUTTON"));
            // The worker starts before ShowDialog, which then blocks here until the export form is
            // closed.
            _bgwPqdifExport.RunWorkerAsync(arguments);
            _egp.ShowDialog();
            
        }
        #endregion

            #region ValueTabIndexChanged

        /// <summary>
        /// Remembers the value tab for new tables and graphs; tab 3 switches the date panel to its
        /// energy range, and any other tab back to the normal one.
        /// </summary>
        private void ValueTabIndexChanged(int tab)
        {
            _tabControlValueTab = tab;
            _frmDateTime.IsEnergyVisible = tab == 3;
        }

        #endregion ValueTabIndexChanged
        #region SetGuiLanguage

        /// <summary>
        /// Sets both the formatting culture and the UI culture of the calling thread, so numbers,
        /// dates and resource lookups follow the language. Only the four known tags update the menu
        /// check marks; any other tag leaves them as they were. I18N then re-translates the window
        /// and rebuilds the device panel if it is open.
        /// </summary>
        private void SetGuiLanguage(string languageTag)
        {
            // The CultureInfo constructor throws for a tag that the system does not recognise.
            _cultureInfo = new CultureInfo(languageTag);
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _cultureInfo;

            switch (languageTag)
            {
                case "en-GB":
                    englishToolStripMenuItem1.Checked = true;
                    czechToolStripMenuItem1.Checked = false;
                    polishToolStripMenuItem.Checked = false;
                    russianToolStripMenuItem.Checked = false;
                    break;
                case "cs-CZ":
                    englishToolStripMenuItem1.Checked = false;
                    czechToolStripMenuItem1.Checked = true;
                    polishToolStripMenuItem.Checked = false;
                    russianToolStripMenuItem.Checked = false;
                    break;
                case "ru-RU":
                    englishToolStripMenuItem1.Checked = false;
                    czechToolStripMenuItem1.Checked = false;
                    polishToolStripMenuItem.Checked = false;
                    russianToolStripMenuItem.Checked = true;
                    break;
                case "pl-PL":
                    englishToolStripMenuItem1.Checked = false;
                    czechToolStripMenuItem1.Checked = false;
                    polishToolStripMenuItem.Checked = true;
                    russianToolStripMenuItem.Checked = false;
                    break;
            }

            // Change Localizing 
            I18N();

        }

        #endregion

        #region GetConnectionStrings

        /// <summary>
        /// Lists the databases to query for a device: the current one when it has the table named
        /// by device type and GUID, then each history database holding the device or a sub-device
        /// whose recorded To is not before the request's From. A given profile's From replaces the
        /// device's. For example, a history row ending 31 January is skipped for a request from 1
        /// February. A string is added only once, with the current database first.
        /// </summary>
        public static IEnumerable<string> GetConnectionStrings(IdentifyDevice device, Profile profile = null)
        {
            List<string> result = new List<string>();
            if (SinksSql.CheckIfTableExists(_connectionString, string.Format("{0}_{1}", device.DeviceType, device.Guid)))
            {
                result.Add(_connectionString);
            }
            // With an empty history only the current database can be returned, and the list is
            // empty when that database lacks the table.
            if (_pmsDsHistory.Devices.Rows.Count > 0)
            {
                DateTime from = profile == null ? device.From : profile.From;
                DateTime to = profile == null ? device.To : profile.To;

                List<string> guids = new List<string> { device.Guid };
                if (device.Devices != null)
                {
                    guids.AddRange(device.Devices.Select(identifyDevice => identifyDevice.Guid));
                }

                List<PmsDsHistory.DevicesRow> rows = new List<PmsDsHistory.DevicesRow>();
                foreach (var rows1 in guids.Select(device1 => _pmsDsHistory.Devices.Where(devi => devi.Guid == device1 && devi.To >= from)))
                {
                    rows.AddRange(rows1);
                }

                foreach (var row in rows.Where(row => !result.Contains(row.ConnectionString)))
                {
                    result.Add(row.ConnectionString);
                }
            }
            
            return result;
        }

        /// <summary>
        /// Returns the current connection string first, then the string of every history row, with
        /// repeats kept.
        /// </summary>
        public List<string> GetConnectionStrings()
        {
            List<string> result = new List<string> { _connectionString };
            result.AddRange(_pmsDsHistory.Devices.Rows.Cast<PmsDsHistory.DevicesRow>().Select(row => row.ConnectionString));
            return result;
        }

        #endregion GetConnectionStrings

        #region RemoveDuplicates

        /// <summary>
        /// Builds a copy of each table, sorted by RECORD_DATETIME when that column exists, then
        /// removes a row whenever it equals the next one. Only neighbours are compared, so
        /// duplicates must sit next to each other after sorting. For rows A, A and B, i = 0 removes
        /// the first A, i-- returns to 0, and the remaining A is compared with B. Tables without
        /// the column keep their order, and no row of the input tables is removed.
        /// </summary>
        private DataSet RemoveDuplicates(DataSet dataSet)
        {
            DataSet noDuplicateDataset = new DataSet(dataSet.DataSetName);
            foreach (DataTable table in dataSet.Tables)
            {
                DataView view = table.DefaultView;
                if (table.Columns.Contains("RECORD_DATETIME"))
                {
                    view.Sort = "RECORD_DATETIME asc";
                }
                DataTable sortedTable = view.ToTable();
                for (int i = 0; i < sortedTable.Rows.Count - 1; i++)
                {
                    if (TwoRowsEquals(sortedTable.Rows[i], sortedTable.Rows[i + 1]))
                    {
                        sortedTable.Rows.RemoveAt(i);
                        i--;
                    }
                }
                noDuplicateDataset.Tables.Add(sortedTable);
            }

            return noDuplicateDataset;
        }

        #endregion

        #region TwoRowsEquals

        /// <summary>
        /// Compares two rows of the same table by text, ignoring the ID column. DateTimes are
        /// compared through the current culture's general G format, other values through ToString,
        /// so DBNull and an empty string count as equal.
        /// </summary>
        public static bool TwoRowsEquals(DataRow row1, DataRow row2)
        {
            object[] array1 = new object[row1.Table.Columns.Count];
            object[] array2 = new object[row1.Table.Columns.Count];
            for (int i = 0; i < row1.Table.Columns.Count; i++)
            {
                // The ID slot stays null in both arrays, and the null check below skips it.
                if (row1.Table.Columns[i].ColumnName != "ID")
                {
                    array1[i] = row1.ItemArray[i];
                    array2[i] = row2.ItemArray[i];
                }
            }

            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] is DateTime)
                {
                    // compare DateTimes - milliseconds are ignored
                    if (((DateTime)array1[i]).ToString("G") != ((DateTime)array2[i]).ToString("G")) return false;
                }
                else if (array1[i] != null)
                {
                    if (array1[i].ToString() != array2[i].ToString())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion

        #region ActualizeToolStripMenuItem_Click
        
        /// <summary>
        /// Rebuilds the device panel from the databases, as the panel's own refresh does.
        /// </summary>
        private void ActualizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFrmDevices(true);
        }
        #endregion

        #region SetCorrectEndDateTime

        /// <summary>
        /// Applies only to the Day, Week, Month, YearByWeeks and YearByMonths views; the plain Year
        /// view keeps its end. A day range ending today at 23:59:59 is cut to the current time,
        /// while one ending tomorrow at 00:00:00 keeps its end because it lies on midnight.
        /// </summary>
        private IdentifyDevice SetCorrectEndDateTime(IdentifyDevice identifyDevice)
        {
            // if the range ends within a day from now and not at midnight, load data up to the current time
            switch (identifyDevice.SelectedRadio)
            {
                case SelectedRadio.Day:
                    
                    if (identifyDevice.To - DateTime.Now < new TimeSpan(1, 0, 0, 0) &&
                    (identifyDevice.To.Hour != 0 || identifyDevice.To.Minute != 0 || identifyDevice.To.Second != 0))
                    {
                        identifyDevice.To = DateTime.Now;
                    }
                    break;

                case SelectedRadio.Week:
                    
                    if (identifyDevice.To - DateTime.Now < new TimeSpan(1, 0, 0, 0) &&
                    (identifyDevice.To.Hour != 0 || identifyDevice.To.Minute != 0 || identifyDevice.To.Second != 0))
                    {
                        identifyDevice.To = DateTime.Now;
                    }
                    break;

                case SelectedRadio.Month:

                    if (identifyDevice.To - DateTime.Now < new TimeSpan(1, 0, 0, 0) &&
                    (identifyDevice.To.Hour != 0 || identifyDevice.To.Minute != 0 || identifyDevice.To.Second != 0))
                    {
                        identifyDevice.To = DateTime.Now;
                    }
                    break;

                case SelectedRadio.YearByWeeks:
                case SelectedRadio.YearByMonths:

                    if (identifyDevice.To - DateTime.Now < new TimeSpan(1, 0, 0, 0) &&
                    (identifyDevice.To.Hour != 0 || identifyDevice.To.Minute != 0 || identifyDevice.To.Second != 0))
                    {
                        identifyDevice.To = DateTime.Now;
                    }
                    break;

            }
            return identifyDevice;
        }

        #endregion
        #region ReportToolStripMenuItemClick

        private void ReportToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (_frmDevices.SelectedDevice == null)
            {
                MessageBox.Show("You have to select device first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region ReportToolStripMenuItem1Click

        void ReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Opens the device's table on the transients tab, tab 2.
        /// </summary>
        public void ShowMoreTransients(IdentifyDevice device)
        {
            ShowTable(device, false, true);
        }
        #endregion
    }
}
