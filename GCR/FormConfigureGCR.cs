/*
 * Windows Forms editor for a GCR device's configuration. On load it picks a register layout by the
 * device's major version, reads the configuration in fixed blocks into a GCRdevice subclass held
 * in _device, and shows the values on tab pages. Version 10 devices use GCRdevice_V10 with their
 * own alarm tab and a code-based lock. Every other case uses GCRdevice_V with the older alarm and
 * harmonic tabs. The stage count read from the device decides how many of the twelve Stage
 * controls are numbered and shown, and a BackgroundWorker wired in the constructor carries the
 * write, progress and completion handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PMS;

namespace GCR
{
    /// <summary>
    /// Class that performs the configuration of the GCR12
    /// </summary>
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Holds the decoded configuration. It starts as a plain GCRdevice and is replaced on load
        /// by GCRdevice_V10 or GCRdevice_V. The load code casts it back to that type to call the
        /// version-specific ReadConfigPart methods, so those casts only hold after the matching
        /// assignment.
        /// </summary>
        GCRdevice _device = null;
        private const float AUTO = 10000f;
        private const float OFF = 10001f;
        private const float ON = 10002f;
        private const int MASTERKEY = 6570;
        /// <summary>
        /// Equal to int.MinValue. On load, a REG_CODE with this value is treated like 0 and -1,
        /// which leaves the form unlocked.
        /// </summary>
        private const int DifferentZero = -2147483648;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_WRITECONFIG;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_IMPORTCONFIG;
        private ToolStripButton toolStripButton_EXPORTCONFIG;
        private TabControl tabControlConfig;
        private TabPage tabPage_main;
        private Label label_main_EFFECT1;
        public NumericUpDown numericUpDown_EFFECT1;
        private TabPage tabPage_alarm;
        private Label label_ALARM_UNDERVOLTAGE;
        public ComboBox comboBox_ALARM_UNDERVOLTAGE;
        private TabPage tabPage_harm;
        private Label label_HARM_COMPONENT_3TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_3TH;
        private TabPage tabPage_stage;
        private TabPage tabPage_about;
        private Panel panel1;
        private PictureBox pictureBox2;
        private Label label71;
        private PictureBox pictureBox1;
        private StatusStrip statusStripConfigure;
        private ToolStripStatusLabel toolStripStatusLabelConfigure;
        private Label label_main_EFFECT2;
        public NumericUpDown numericUpDown_EFFECT2;
        public NumericUpDown numericUpDown_CURRENT_CONVERSION;
        private Label label_CURRENT_CONVERSION;
        public NumericUpDown numericUpDown_VOLTAGE_CONVERSION;
        private Label label_VOLTAGE_CONVERSION;
        public NumericUpDown numericUpDown_SWITCH_OFF_LATENCY;
        private Label label_SWITCH_OFF_LATENCY;
        private ComboBox comboBox_INDCAP_EFFECT2;
        private ComboBox comboBox_AVG_IND_EFFECT;
        private ComboBox comboBox_INDCAP_EFFECT1;
        private Label label_AVG_IND_EFFECT;
        private Label label_CONNECTION_CONFIG;
        private ComboBox comboBox_CONNECTION_CONFIG;
        private Label label_ALARM_SWITCH_COUNT;
        public ComboBox comboBox_ALARM_SWITCH_COUNT;
        private Label label_ALARM_TEMPERATURE;
        public ComboBox comboBox_ALARM_TEMPERATURE;
        private Label label_ALARM_HARMONIC;
        public ComboBox comboBox_ALARM_HARMONIC;
        private Label label_ALARM_EFFECT;
        public ComboBox comboBox_ALARM_EFFECT;
        private Label label_ALARM_OVERCURRENT;
        public ComboBox comboBox_ALARM_OVERCURRENT;
        private Label label_ALARM_UNDERCURRENT;
        public ComboBox comboBox_ALARM_UNDERCURRENT;
        private Label label_ALARM_OVERVOLTAGE;
        public ComboBox comboBox_ALARM_OVERVOLTAGE;
        private Label label_HARM_COMPONENT_19TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_19TH;
        private Label label_HARM_COMPONENT_17TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_17TH;
        private Label label_HARM_COMPONENT_15TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_15TH;
        private Label label_HARM_COMPONENT_13TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_13TH;
        private Label label_HARM_COMPONENT_11TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_11TH;
        private Label label_HARM_COMPONENT_9TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_9TH;
        private Label label_HARM_COMPONENT_7TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_7TH;
        private Label label_HARM_COMPONENT_5TH;
        public NumericUpDown numericUpDown_HARM_COMPONENT_5TH;
        private Stage stage2;
        private Stage stage1;
        private Stage stage8;
        private Stage stage7;
        private Stage stage6;
        private Stage stage5;
        private Stage stage4;
        private Stage stage3;
        private Stage stage9;
        private Stage stage10;
        private Stage stage11;
        private Stage stage12;
        private Label label1;
        private Label label_about_info;
        private Label label_SW_VERSION;
        private Label label_HW_VERSION;
        private Label label_HW_TYPE;
        private Label label_about_firm;
        private Label label_about_hwtype;
        private Label label_about_verhw;
        private Label label_THDU_LIMIT;
        public NumericUpDown numericUpDown_THDU_LIMIT;
        private Label label_DISTORSION_LIMIT;
        public NumericUpDown numericUpDown_DISTORSION_LIMIT;
        private Label label_MAX_TEMP_ALARM;
        public NumericUpDown numericUpDown_MAX_TEMP_ALARM;
        private Label label_FAN_TEMP;
        public NumericUpDown numericUpDown_FAN_TEMP;
        private Label label_COSFI_SWITCHING;
        private ComboBox comboBox_COSFI_SWITCHING;
        private Label label_SAVE_MAX;
        private ComboBox comboBox_SAVE_MAX;
        public NumericUpDown numericUpDown_COSFI_PERIOD;
        private Label label_COSFI_PERIOD;
        private TabPage tabPage_log;
        private GroupBox groupBoxStorageSettings;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panelStorageIntervalUpload;
        private Label label2;
        private uc_TimeIntervalPickerHMS uc_TimeIntervalPickerUpload;
        private ComboBox comboBoxStorage;
        private GroupBox groupBoxSQL;
        private CheckedListBox checkedListBoxSQLValues;
        private Label label_REG_TACO;
        public NumericUpDown num_REG_TACO;
        private CheckBox check_REG_C_ST;
        private CheckBox check_REG_E_IC;
        public NumericUpDown num_REG_CASC;
        private Label label_REG_CASC;
        private Label label51_REG_CODE;
        public NumericUpDown num_REG_CODE;
        private LinkLabel linkLabelDisableCode;
        private ToolStripButton toolStripButton_UNLOCK;
        private ToolStripSeparator toolStripSeparator2;
        private TabPage tabPage_alarm_V10;
        private TableLayoutPanel tableLayoutAlarmV10;
        private Label labelAlarmName;
        private Label labelAlarmValue;
        private Label labelAlarmDuration;
        private Label labelAlarmStage;
        private CheckBox check_REG_ULAL;
        private CheckBox check_REG_UHAL;
        private CheckBox check_REG_ILAL;
        private CheckBox check_REG_IHAL;
        private CheckBox check_REG_COAL;
        private CheckBox check_REG_HUAL;
        private CheckBox check_REG_HIAL;
        private CheckBox check_REG_OTAL;
        private NumericUpDown num_REG_UL;
        private NumericUpDown num_REG_UH;
        private NumericUpDown num_REG_IL;
        private NumericUpDown num_REG_IH;
        private NumericUpDown num_REG__CO;
        private NumericUpDown num_REG_THDU;
        private NumericUpDown num_REG_THDI;
        private NumericUpDown num_REG_TEPA;
        private NumericUpDown num_REG_T_UL;
        private NumericUpDown num_REG_T_UH;
        private NumericUpDown num_REG_T_IL;
        private NumericUpDown num_REG_T_IH;
        private NumericUpDown num_REG_T_CO;
        private NumericUpDown num_REG_T_HU;
        private NumericUpDown num_REG_T_HI;
        private NumericUpDown num_REG_T_TE;
        private CheckBox check_REG_O_UL;
        private CheckBox check_REG_O_UH;
        private CheckBox check_REG_O_IL;
        private CheckBox check_REG_O_IH;
        private CheckBox check_REG_O_CO;
        private CheckBox check_REG_O_HU;
        private CheckBox check_REG_O_HI;
        private CheckBox check_REG_O_TE;
        private Label label_REG_TEPV;
        private NumericUpDown num_REG_TEPV;
        private CheckBox check_REG_RSAL;
        private GroupBox groupBoxMeasurement;
        private GroupBox groupBoxRegulation;
        private GroupBox groupBoxOthers;
        /// <summary>
        /// Filled by addStages in numeric order, so index i holds stage(i + 1), whatever order the
        /// stage fields are declared in. Nothing in this class clears it, so each addStages call
        /// appends another twelve entries after the first set.
        /// </summary>
        private List<Stage> stages = new List<Stage>();
        private IContainer components = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public FormConfigure()
        {
            // InitializeComponent has to run first because it creates the controls, such as
            // uc_TimeIntervalPickerUpload, that the lines below configure.
            InitializeComponent();
            // Gives _device a value from construction; the load handler replaces it with the
            // version-specific type before any configuration is read.
            _device = new GCRdevice();

            this.frmProgressBar = new FormProgressBar();
            this.bgw = new BackgroundWorker();
            // Without this, BackgroundWorker.ReportProgress throws InvalidOperationException, so
            // the ProgressChanged handler wired below could never be reached.
            this.bgw.WorkerReportsProgress = true;
            this.bgw.DoWork += new DoWorkEventHandler(bgwWriteConfig_DoWork);
            this.bgw.ProgressChanged += new ProgressChangedEventHandler(this.bgw_ProgressChanged);
            this.bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwWriteConfig_RunWorkerCompleted);
            // The upload interval picker is limited to hours and minutes by hiding its millisecond
            // and second parts.
            this.uc_TimeIntervalPickerUpload.IsMsecShown = false;
            this.uc_TimeIntervalPickerUpload.IsSecShown = false;
        }

        /// <summary>
        /// Hides every control on the stage tab, then lists the twelve Stage controls in order and
        /// numbers and shows only the first NUM_STAGES. The foreach casts each child control to
        /// Stage, so any other control placed on that tab page would raise InvalidCastException.
        /// NUM_STAGES must not exceed 12, or the list indexer throws ArgumentOutOfRangeException at
        /// stages[12].
        /// </summary>
        private void addStages()
        {
            foreach (Stage s in this.tabPage_stage.Controls)
            {
                s.Visible = false;
            }

            stages.Add(stage1);
            stages.Add(stage2);
            stages.Add(stage3);
            stages.Add(stage4);
            stages.Add(stage5);
            stages.Add(stage6);
            stages.Add(stage7);
            stages.Add(stage8);
            stages.Add(stage9);
            stages.Add(stage10);
            stages.Add(stage11);
            stages.Add(stage12);

            // For example, with NUM_STAGES = 5, stage1 to stage5 get IDs 1 to 5 and become
            // visible, while stage6 to stage12 stay hidden from the loop above.
            for (int i = 0; i < _device.NUM_STAGES; i++)
            {
                stages[i].ID = (i + 1);
                stages[i].Visible = true;
            }
        }

        /// <summary>
        /// Method that reads the configuration from the device
        /// </summary>
        private void FormConfigureGCR_Load(object sender, EventArgs e)
        {
            try
            {
                // The layout is chosen before anything is read. Only a DevVersion already known as
                // major 10 takes this branch; a null DevVersion or any other major goes to the
                // else branch, which queries the version itself.
                if (DevVersion != null && DevVersion.Major == 10)
                {
                    // IsConnected is set here on the version 10 path only.
                    IsConnected = true;
                    this._device = new GCRdevice_V10();

                    i18n_V10();
                    fillListBox_V10();
                    base.TabText = DevVersion + ": " + this.DeviceLocate;

                    // Version 10 devices use tabPage_alarm_V10 instead, so the older alarm and
                    // harmonic pages are taken out of the tab control.
                    tabControlConfig.TabPages.Remove(tabPage_alarm);
                    tabControlConfig.TabPages.Remove(tabPage_harm);
                  
                    // The stage count is read before the configuration blocks, because parts 2 to
                    // 6 and 18 are given _device.NUM_STAGES, which is consulted only after
                    // ReadNumStages has received the count.
                    int numStages = this.readNumStages();
                    _device.ReadNumStages(numStages);
                    // With zero stages no configuration is read: a warning is shown and editing,
                    // writing and export are disabled, while import stays enabled.
                    if (numStages == 0)
                    {
                        MessageBox.Show(this._res.GetString("PLA33_FormConfigure_ERROR1"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.tabControlConfig.Enabled = false;
                        this.toolStripButton_WRITECONFIG.Enabled = false;
                        this.toolStripButton_EXPORTCONFIG.Enabled = false;
                    }
                    else
                    {
                        // Shows the wait cursor while the blocks are read; the finally block below
                        // restores the default cursor on every exit.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        ((GCRdevice_V10)this._device).ReadConfigPart1(this.readConfiguration(300, 6));
                        ((GCRdevice_V10)this._device).ReadConfigPart2(this.readConfiguration(312, 12), _device.NUM_STAGES);
                        ((GCRdevice_V10)this._device).ReadConfigPart3(this.readConfiguration(336, 12), _device.NUM_STAGES);
                        ((GCRdevice_V10)this._device).ReadConfigPart4(this.readConfiguration(360, 12), _device.NUM_STAGES);
                        ((GCRdevice_V10)this._device).ReadConfigPart5(this.readConfiguration(384, 12), _device.NUM_STAGES);
                        ((GCRdevice_V10)this._device).ReadConfigPart6(this.readConfiguration(408, 12), _device.NUM_STAGES);
                        ((GCRdevice_V10)this._device).ReadConfigPart7(this.readConfiguration(432, 6));
                        ((GCRdevice_V10)this._device).ReadConfigPart8(this.readConfiguration(444, 4));
                        ((GCRdevice_V10)this._device).ReadConfigPart9(this.readConfiguration(452, 4));
                        ((GCRdevice_V10)this._device).ReadConfigPart10(this.readConfiguration(460, 4));
                        ((GCRdevice_V10)this._device).ReadConfigPart11(this.readConfiguration(468, 4));
                        ((GCRdevice_V10)this._device).ReadConfigPart12(this.readConfiguration(476, 4));
                        ((GCRdevice_V10)this._device).ReadConfigPart13(this.readConfiguration(484, 4));
                        ((GCRdevice_V10)this._device).ReadConfigPart14(this.readConfiguration(492, 4));
                        ((GCRdevice_V10)this._device).ReadConfigPart15(this.readConfiguration(500, 4));
                        ((GCRdevice_V10)this._device).ReadConfigPart16(this.readConfiguration(508, 2));
                        ((GCRdevice_V10)this._device).ReadConfigPart17(this.readConfiguration(512, 6));
                        ((GCRdevice_V10)this._device).ReadConfigPart18(this.readConfigurationShort(21, 12), _device.NUM_STAGES);
                        // Typed alias of _device, used to read REG_CODE for the lock decision.
                        GCRdevice_V10 gdev = (GCRdevice_V10)_device;

                        // Runs after the block reads and before refreshFormConfigure_V10, so the
                        // stage list is built and numbered from NUM_STAGES by the time the form is
                        // refreshed.
                        addStages();
                        // A REG_CODE of 0, -1 or int.MinValue leaves the form unlocked and
                        // disables the unlock button, since there is nothing left to unlock. Any
                        // other value locks the version 10 settings.
                        if (gdev.REG_CODE == 0 || gdev.REG_CODE == -1 || gdev.REG_CODE == DifferentZero)
                        {
                            this.UnlockV10();
                            this.toolStripButton_UNLOCK.Enabled = false;
                        }
                        else
                        {
                            this.LockV10();
                        }
                        this.refreshFormConfigure_V10();

                        // Fills the SQL value list last, after the device values are on the form.
                        fill_SQLCheckedListBox(StorageParam.SQLvalues);

                    }
                }
                else
                {
                    // Queries the version from the server using _srv, _guid and _deviceType,
                    // passing _configurationPacket by reference so the call can update it.
                    // Whatever major version comes back, this branch always uses the GCRdevice_V
                    // layout.
                    base.DevVersion = HWVersion.GetDeviceVersion(_srv, _guid, _deviceType, ref _configurationPacket);
                    this._device = new GCRdevice_V();

                    i18n();
                    fillListBox();
                    base.TabText = DevVersion + ": " + this.DeviceLocate;
                
                    // The older layout keeps its alarm and harmonic pages and drops the version 10
                    // alarm page.
                    tabControlConfig.TabPages.Remove(tabPage_alarm_V10);
                    int numStages = this.readNumStages();
                    _device.ReadNumStages(numStages);
                    if (numStages == 0)
                    {
                        MessageBox.Show(this._res.GetString("PLA33_FormConfigure_ERROR1"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.tabControlConfig.Enabled = false;
                        this.toolStripButton_WRITECONFIG.Enabled = false;
                        this.toolStripButton_EXPORTCONFIG.Enabled = false;
                    }
                    else
                    {
                        // Part numbering follows the call order, not the address order: Part7
                        // reads a short block at 368 before Part8 reads the block at 356. Each
                        // block is passed straight to its Part method, so a reordering would pair
                        // blocks with the wrong decoder.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        ((GCRdevice_V)this._device).ReadConfigPart1(this.readConfiguration(200, 6));
                        ((GCRdevice_V)this._device).ReadConfigPart2(this.readConfiguration(212, 12));
                        ((GCRdevice_V)this._device).ReadConfigPart3(this.readConfiguration(236, 12));
                        ((GCRdevice_V)this._device).ReadConfigPart4(this.readConfiguration(260, 12));
                        ((GCRdevice_V)this._device).ReadConfigPart5(this.readConfiguration(284, 12));
                        ((GCRdevice_V)this._device).ReadConfigPart6(this.readConfiguration(308, 24));
                        ((GCRdevice_V)this._device).ReadConfigPart7(this.readConfigurationShort(368, 12));
                        ((GCRdevice_V)this._device).ReadConfigPart8(this.readConfiguration(356, 6));

                        // Stages are numbered and shown only after the reads, so that
                        // refreshFormConfigure sees the final stage list.
                        addStages();
                        this.refreshFormConfigure();

                        fill_SQLCheckedListBox(StorageParam.SQLvalues);
                    }
                }


            }
            catch (OnErrorReadConfiguration err)
            {
                // Only OnErrorReadConfiguration is caught here; it gets the same disabling as the
                // zero-stage case, plus the exception text. Any other exception leaves the method
                // after the finally block.
                MessageBox.Show(_res.GetString("PLA33_FormConfigure_ERROR1") + Environment.NewLine + err.ToString(), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tabControlConfig.Enabled = false;
                this.toolStripButton_WRITECONFIG.Enabled = false;
                this.toolStripButton_EXPORTCONFIG.Enabled = false;
            }
            finally
            {
                // Runs on every exit, including the zero-stage path and exceptions, so a
                // WaitCursor set above is always reset.
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Method that receive messages from server
        /// </summary>
        /// <param name="Msg">
        /// The received message
        /// </param>
        public void MessageFromServer(string Msg)
        {
            switch (Msg)
            {
                case "SINK_RELOAD_CONFIGUREDATA":
                    break;
                case "SINK_STOP_ONLINE_MEASURE":
                    break;
                case "SINK_START_ONLINE_MEASURE":
                    break;
            }
        }
        /// <summary>
        /// Method that receive messages from server
        /// </summary>
        /// <param name="Msg">
        /// The received message
        /// </param>
        public void OnServerException(byte exception, string msg)
        {
            MessageBox.Show(msg);
        }

        #region Funciones

        /// <summary>
        /// Sets captions from _res by resource key for the older layout; only this path calls it.
        /// The keys for the alarm and harmonic pages are set here because those pages stay in the
        /// tab control on this path.
        /// </summary>
        private void i18n()
        {
            this.Text = this._res.GetString("GCR12_FormConfigure_TEXT");
            this.toolStripButton_WRITECONFIG.Text = this._res.GetString("PLA33_FormConfigure_MENUITEM1");
            this.toolStripButton_IMPORTCONFIG.Text = this._res.GetString("PLA33_FormConfigure_MENUITEM2");
            this.toolStripButton_EXPORTCONFIG.Text = this._res.GetString("PLA33_FormConfigure_MENUITEM3");
            this.tabPage_main.Text = this._res.GetString("FCR12_FormConfigure_TABSTAGES_MAIN");
            this.tabPage_alarm.Text = this._res.GetString("FCR12_FormConfigure_TABSTAGES_ALARM");
            this.tabPage_harm.Text = this._res.GetString("FCR12_FormConfigure_TABSTAGES_HARMONIC");
            this.tabPage_stage.Text = this._res.GetString("FCR12_FormConfigure_TABSTAGES_STAGE");
            this.tabPage_about.Text = this._res.GetString("PLA33_FormConfigure_TEXT_TABABOUT");

            this.label_main_EFFECT1.Text = this._res.GetString("FCR12_REG_EFFECT1");
            this.label_main_EFFECT2.Text = this._res.GetString("FCR12_REG_EFFECT2");
            this.label_CURRENT_CONVERSION.Text = this._res.GetString("FCR12_REG_CURRENT_CONVERSION");
            this.label_VOLTAGE_CONVERSION.Text = this._res.GetString("FCR12_REG_VOLTAGE_CONVERSION");
            this.label_SWITCH_OFF_LATENCY.Text = this._res.GetString("FCR12_REG_SWITCH_OFF_LATENCY");
            this.label_CONNECTION_CONFIG.Text = this._res.GetString("FCR12_REG_CONNECTION_CONFIG");
            this.label_AVG_IND_EFFECT.Text = this._res.GetString("FCR12_REG_AVG_IND_EFFECT");
            this.label_COSFI_PERIOD.Text = this._res.GetString("GCR12_REG_COSFI_PERIOD");
            this.label_COSFI_SWITCHING.Text = this._res.GetString("GCR12_REG_COSFI_SWITCHING");
            this.label_SAVE_MAX.Text = this._res.GetString("GCR12_REG_SAVE_MAX");

            this.label_ALARM_UNDERVOLTAGE.Text = this._res.GetString("FCR12_REG_ALARM_UNDERVOLTAGE");
            this.label_ALARM_OVERVOLTAGE.Text = this._res.GetString("FCR12_REG_ALARM_OVERVOLTAGE");
            this.label_ALARM_UNDERCURRENT.Text = this._res.GetString("FCR12_REG_ALARM_UNDERCURRENT");
            this.label_ALARM_OVERCURRENT.Text = this._res.GetString("FCR12_REG_ALARM_OVERCURRENT");
            this.label_ALARM_EFFECT.Text = this._res.GetString("FCR12_REG_ALARM_EFFECT");
            this.label_ALARM_HARMONIC.Text = this._res.GetString("FCR12_REG_ALARM_HARMONIC");
            this.label_ALARM_TEMPERATURE.Text = this._res.GetString("FCR12_REG_ALARM_TEMPERATURE");
            this.label_ALARM_SWITCH_COUNT.Text = this._res.GetString("FCR12_REG_ALARM_SWITCH_COUNT");
            this.label_DISTORSION_LIMIT.Text = this._res.GetString("FCR12_REG_HARM_CURRENT_DISTORTION");
            this.label_THDU_LIMIT.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_DISTORSION");

            this.label_FAN_TEMP.Text = this._res.GetString("GCR12_REG_FAN_TEMP");
            this.label_MAX_TEMP_ALARM.Text = this._res.GetString("GCR12_REG_MAX_TEMP_ALARM");

            this.label_HARM_COMPONENT_3TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_3RD");
            this.label_HARM_COMPONENT_5TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_5RD");
            this.label_HARM_COMPONENT_7TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_7RD");
            this.label_HARM_COMPONENT_9TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_9RD");
            this.label_HARM_COMPONENT_11TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_11RD");
            this.label_HARM_COMPONENT_13TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_13RD");
            this.label_HARM_COMPONENT_15TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_15RD");
            this.label_HARM_COMPONENT_17TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_17RD");
            this.label_HARM_COMPONENT_19TH.Text = this._res.GetString("FCR12_REG_HARM_VOLTAGE_19RD");

            this.groupBoxStorageSettings.Text = this._res.GetString("FCR_STORAGE_SETTINGS");
            this.groupBoxSQL.Text = this._res.GetString("FCR_SQL_VALUES");
            this.label2.Text = this._res.GetString("FCR_SAVING_INTERVAL");
            this.tabPage_log.Text = this._res.GetString("FCR_LOG");
            this.groupBoxMeasurement.Text = this._res.GetString("FCR_MEASUREMENT");
            this.groupBoxRegulation.Text = this._res.GetString("FCR_REGULATION");
            this.groupBoxOthers.Text = this._res.GetString("FCR_OTHERS");
            // The picker receives _res before its own i18n is called, so that call has the form's
            // resource source available.
            this.uc_TimeIntervalPickerUpload.RES = this._res;
            this.uc_TimeIntervalPickerUpload.i18n();
        }

        #endregion
    }
}
