/*
 * Holds the state fields and controls of the PLA404 configuration form, which the profile, clock
 * and Wi-Fi methods of FormConfigure read and set. The profile methods use the profile name box,
 * date pickers and check boxes both as input and to show the state. While the state is View, those
 * methods disable the name, the start and start-immediately, and enable only the stop button.
 * SaveDeviceDateTime sends _deviceInfoFile through the server object and reports the outcome on
 * the status strip. HwVersion exposes _hwVersion to callers outside the form, and
 * OnServerException shows a server message to the user.
 */
namespace PLA404 {
    using PMS;
    using PMS.CustomComponents;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class FormConfigure : ClassDeviceConfig {
        private CultureInfo culture = null;
        /// <summary>
        /// Holds 32 (0x20). As a const, its value is built into each place that uses it.
        /// </summary>
        private const int HEADER_LENGHT = 0x20;
        /// <summary>
        /// Starts null, so any use before it is filled has to allow for null.
        /// </summary>
        private Dictionary<string, byte[]> dictConf = null;
        /// <summary>
        /// A ReadOnlyCollection only wraps a list, so no time zone can be added or removed through
        /// this field. It starts null until code assigns it.
        /// </summary>
        private ReadOnlyCollection<TimeZoneInfo> timeZoneCollection;

        /// <summary>
        /// Starts null, so code reading it has to allow for the case where it was never filled.
        /// </summary>
        private byte[] _deviceInfoFile = null;
        /// <summary>
        /// Being int, this and the four percent fields after it hold whole numbers only. A value
        /// computed in floating point has to be rounded or cast before it is stored here, and any
        /// fraction is lost.
        /// </summary>
        private int _eHpercent;
        private int _eRpercent;
        private int _tHpercent;
        private int _tRpercent;
        private int _sVpercent;
        private int _freeMemory;
        private int _freeMemoryForValues;
        /// <summary>
        /// 1048576 is 1024 * 1024. It is a float so that dividing an int by it is done in floating
        /// point instead of integer division. For example, 1572864 / ToMegabytes gives 1.5, where
        /// dividing by the int 1048576 would give 1. 5242880 / ToMegabytes gives 5.0.
        /// </summary>
        private const float ToMegabytes = 1048576f;
        /// <summary>
        /// Starts null, so code that reads the loaded profile name before a load has to handle
        /// null.
        /// </summary>
        private string _loadedProfileName;
        /// <summary>
        /// Like _loadedProfileEnd below, this is a DateTime struct. Until it is assigned it holds
        /// DateTime.MinValue, not null, so "no profile loaded" cannot be detected by a null test on
        /// either field.
        /// </summary>
        private DateTime _loadedProfileStart;
        private DateTime _loadedProfileEnd;
        private bool _isLoadingFromDevice = false;
        private System.Version _hwVersion = new System.Version(1, 0, 0, 0);
        /// <summary>
        /// Null until a worker is created. A BackgroundWorker runs its DoWork handler on a
        /// thread-pool thread, so that handler cannot touch this form's controls directly; only
        /// ProgressChanged and RunWorkerCompleted come back on the UI thread.
        /// </summary>
        private BackgroundWorker _bgwWriteConfig = null;
        private PleaseWaitServerDlg _waitDlg;
        /// <summary>
        /// ShowReconnectUSB shows its plug-in-again message only when this is true. While it is
        /// false, as it starts, that method does nothing.
        /// </summary>
        private bool _connectedAsWpd;
        private bool _settingProfile;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_WRITECONFIG;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_IMPORTCONFIG;
        private ToolStripButton toolStripButton_EXPORTCONFIG;
        private TabControl tabControlConfig;
        private TabPage tabPage_main;
        private GroupBox groupBox_main1;
        /// <summary>
        /// Some controls are public rather than private, so code outside this form can read and set
        /// them directly. Renaming one, removing it or making it private breaks those callers.
        /// </summary>
        public ComboBox combo_MeasurementFrequency;
        private Label label_main1_FREQ;
        public NumericUpDown num_MeasurementVoltageTransformerPrimary;
        private TabPage tabPage_log;
        private TabPage tabPage_about;
        private Label label_about_info;
        private Panel panel1;
        private PictureBox pictureBox2;
        private Label label71;
        private PictureBox pictureBox1;
        private Label label_SW_VERSION;
        private Label label_HW_VERSION;
        private Label label_HW_TYPE;
        private Label label_about_firm;
        private Label label_about_verhw;
        private Label label_about_hwtype;
        /// <summary>
        /// SaveDeviceDateTime calls Refresh on this strip right after changing its label. That
        /// makes the new text paint at once instead of waiting for the next normal repaint.
        /// </summary>
        private StatusStrip statusStripConfigure;
        /// <summary>
        /// SaveDeviceDateTime writes the saved message here in a regular font when
        /// Pla404SaveDateTime returns true. It writes the disconnected message in bold when it
        /// returns false, and each call builds a new Font from the form's Font.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabelConfigure;
        /// <summary>
        /// Fully qualified because System.Threading is imported as well, and it has its own Timer.
        /// A bare "Timer" here would be ambiguous and would not compile. This one is the Windows
        /// Forms timer, whose Tick is raised on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timerRefreshTime;
        private Label label1;
        public ComboBox combo_TypeConnectionUI;
        private GroupBox groupBoxAverage;
        public ComboBox combo_MeasurementTypeAverage;
        private Label labelAverageType;
        private Label labelAverageRange;
        private NumericUpDown num_MeasurementTimeAverage;
        private Label label_TR_V_secondary;
        public NumericUpDown num_MeasurementVoltageTransformerSecundary;
        public ComboBox combo_MeasurementFlicker;
        private Label labelFlicker;
        private Label labelNominal;
        public NumericUpDown num_MeasurementNominalVoltage;
        private TabPage tabPage_ethernet;
        private GroupBox groupBoxEthernet;
        private CheckBox check_EthernetYesNo;
        public NumericUpDown num_EthernetWebPort;
        private Label labelFTPport;
        public TextBox textBox_EthernetIPAddress;
        private Label label_TCP_TCPIP;
        public TextBox textBox_EthernetMask;
        private Label label_MASK;
        private GroupBox groupBoxWebServer;
        public TextBox textBox_EthernetWebPassword;
        private Label labelWEBpasswd;
        public TextBox textBox_EthernetWebLogin;
        private Label labelWEBlogin;
        private CheckBox check_EthernetWebServerYesNo;
        public TextBox textBox_EthernetMacAddress;
        private Label labelMAC;
        public TextBox textBox_EthernetGate;
        private Label labelGateway;
        private GroupBox groupBoxModBusTCP;
        public NumericUpDown num_EthernetModbusPort;
        private Label labelModbusPort;
        private CheckBox check_EthernetModbusYesNo;
        private GroupBox groupBoxVoltageTransformers;
        private Label label_TR_V_primary;
        private GroupBox groupBoxFTPserver;
        public TextBox textBox_EthernetFtpPassword;
        private Label labelFTPpasswd;
        public TextBox textBox_EthernetFtpLogin;
        private Label labelFTPlogin;
        private CheckBox check_EthernetFtpServerYesNo;
        public NumericUpDown num_EthernetFtpPort;
        private Label labelWEBport;
        private TabPage tabPage_transient;
        private GroupBox groupBoxTransient;
        private PictureBox pictureBox3;
        private CheckBox check_TransientDifferentYesNo;
        private CheckBox check_TransientAbsoluteYesNo;
        private NumericUpDown num_TransientPreTrig;
        private Label labelTransPosTrig;
        private NumericUpDown num_TransientPosTrig;
        private Label labelTransPreTrig;
        private Label labelTransDelayTime;
        private NumericUpDown num_TransientDelayTime;
        private Label labelTransIncrease;
        private NumericUpDown num_TransientIncreaseValue;
        private Label labelTransDifferent;
        private NumericUpDown num_TransientDifferentTreshold;
        private Label labelTransAbsolute;
        private NumericUpDown num_TransientAbsoluteTreshold;
        private TabPage tabPage_event;
        private GroupBox groupBoxEvent;
        private Label labelEventUnderVoltageHyst;
        private NumericUpDown num_EventUnderVoltageHysterese;
        private Label labelEventUnderVoltageTresh;
        private NumericUpDown num_EventUnderVoltageTreshold;
        private Label labelEventOverVoltageHyst;
        private NumericUpDown num_EventOverVoltageHysterese;
        private Label labelEventOverVoltageTresh;
        private NumericUpDown num_EventOverVoltageTreshold;
        private Label labelEventPosTrig;
        private NumericUpDown num_EventPosTrig;
        private Label labelEventPreTrig;
        private NumericUpDown num_EventPreTrig;
        private PictureBox pictureBox4;
        private Label labelEventReference;
        private Label labelEventOverCurrHyst;
        private NumericUpDown num_EventOverCurrentHysterese;
        private Label labelEventOverCurrTresh;
        private NumericUpDown num_EventOverCurrentTreshold;
        private Label labelEventInterrHyst;
        private NumericUpDown num_EventInterruptHysterese;
        private Label labelEventInterrTresh;
        private NumericUpDown num_EventInterruptTreshold;
        private TabPage tabPage_NTP;
        private GroupBox groupBoxNTP;
        private GroupBox groupBoxNTPlist;
        private ComboBox combo_TimeZone;
        private Button buttonNTP;
        private Label label42;
        private Button buttonNtpDelete;
        private Button buttonNtpAdd;
        private TextBox textBoxNtpAdd;
        private ListBox listBoxNTP;
        private uc_NTPpicker uc_NTPpicker1;
        private uc_NTPpicker uc_NTPpicker4;
        private uc_NTPpicker uc_NTPpicker3;
        private uc_NTPpicker uc_NTPpicker2;
        private GroupBox groupBoxTimeZone;
        private NumericUpDown num_UTC_offset_hour;
        private Label label41;
        private Label labelUTCoffset;
        private NumericUpDown num_UTC_offset_min;
        private GroupBox groupBoxDaylight;
        private Label labelDaylightStop;
        private DateTimePicker dateTimePicker_daylight_End;
        private Label labelDaylightStart;
        private DateTimePicker dateTimePicker_daylight_Start;
        private TabPage tabPage_alarm;
        private Panel panelAlarm;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label61;
        private Label label62;
        private Label label59;
        private Label label60;
        private Label label58;
        private Label label57;
        private Label label56;
        private Label labelLine1;
        private Label label_alarm_K2;
        private Label label_alarm_K1;
        /// <summary>
        /// The six alarm groups, C1 to C6, each declare the same five public controls: SOURCE and
        /// OPERAND combo boxes, and LIMIT, DELAY and MINTIME numeric fields. A change made to one
        /// group's set has to be made to all six to keep them alike.
        /// </summary>
        private GroupBox groupBox6_alarms;
        private Label label_alarm6_duration;
        private Label label_alarm6_mintime;
        public NumericUpDown numericUpDown_C6_MINTIME;
        public NumericUpDown numericUpDown_C6_DELAY;
        private Label label_alarm6_operand;
        public ComboBox comboBox_C6_OPERAND;
        private Label label_alarm6_value;
        public NumericUpDown numericUpDown_C6_LIMIT;
        private Label label_alarm6_mvalue;
        public ComboBox comboBox_C6_SOURCE;
        private GroupBox groupBox5_alarms;
        private Label label_alarm5_duration;
        private Label label_alarm5_mintime;
        public NumericUpDown numericUpDown_C5_MINTIME;
        public NumericUpDown numericUpDown_C5_DELAY;
        private Label label_alarm5_operand;
        public ComboBox comboBox_C5_OPERAND;
        private Label label_alarm5_value;
        public NumericUpDown numericUpDown_C5_LIMIT;
        private Label label_alarm5_mvalue;
        public ComboBox comboBox_C5_SOURCE;
        private GroupBox groupBox4_alarms;
        private Label label_alarm4_duration;
        private Label label_alarm4_mintime;
        public NumericUpDown numericUpDown_C4_MINTIME;
        public NumericUpDown numericUpDown_C4_DELAY;
        private Label label_alarm4_operand;
        public ComboBox comboBox_C4_OPERAND;
        private Label label_alarm4_value;
        public NumericUpDown numericUpDown_C4_LIMIT;
        private Label label_alarm4_mvalue;
        public ComboBox comboBox_C4_SOURCE;
        private GroupBox groupBox3_alarms;
        private Label label_alarm3_duration;
        public NumericUpDown numericUpDown_C3_MINTIME;
        private Label label_alarm3_mintime;
        public NumericUpDown numericUpDown_C3_DELAY;
        private Label label_alarm3_operand;
        public ComboBox comboBox_C3_OPERAND;
        private Label label_alarm3_value;
        public NumericUpDown numericUpDown_C3_LIMIT;
        private Label label_alarm3_mvalue;
        public ComboBox comboBox_C3_SOURCE;
        private GroupBox groupBox2_alarms;
        private Label label_alarm2_duration;
        public NumericUpDown numericUpDown_C2_MINTIME;
        private Label label_alarm2_mintime;
        public NumericUpDown numericUpDown_C2_DELAY;
        private Label label_alarm2_operand;
        public ComboBox comboBox_C2_OPERAND;
        private Label label_alarm2_value;
        public NumericUpDown numericUpDown_C2_LIMIT;
        private Label label_alarm2_mvalue;
        public ComboBox comboBox_C2_SOURCE;
        private GroupBox groupBox1_alarms;
        private Label label_alarm1_duration;
        public NumericUpDown numericUpDown_C1_MINTIME;
        private Label label_alarm1_mintime;
        public NumericUpDown numericUpDown_C1_DELAY;
        private Label label_alarm1_operand;
        public ComboBox comboBox_C1_OPERAND;
        private Label label_alarm1_value;
        public NumericUpDown numericUpDown_C1_LIMIT;
        private Label label_alarm1_mvalue;
        public ComboBox comboBox_C1_SOURCE;
        private uc_Alarm uc_Alarm3;
        private uc_Alarm uc_Alarm2;
        private uc_Alarm uc_Alarm1;
        private uc_Alarm uc_Alarm6;
        private uc_Alarm uc_Alarm5;
        private uc_Alarm uc_Alarm4;
        private uc_ValuePLA404selector uc_ValuePLA404selector;
        private ErrorProvider errorProvider1;
        public ComboBox combo_EventReference;
        public TextBox textBox_EthernetExtFtpIp;
        private TabPage tabPage_memory;
        private GroupBox groupBoxFlash;
        private uc_splitterSelector uc_splitterSelector1;
        private GroupBox groupBox1;
        private Label labelEventsHead;
        private NumericUpDown numEventsHead;
        private Label labelEventsRecord;
        private NumericUpDown numSaveValues;
        private Label labelSaveValue;
        private NumericUpDown numTransRecord;
        private Label labelTransRecord;
        private Label labelTransHead;
        private NumericUpDown numTransHead;
        private NumericUpDown numEventsRecord;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private GroupBox groupBox2;
        public ComboBox combo_EnergyInterval;
        private Label label7;
        private Label labelPublicIp;
        private Label labelEovtValue;
        private Label labelEuvtValue;
        private Label labelEovhValue;
        private Label labelEuvhValue;
        public NumericUpDown num_MeasurementNominalCurrent;
        private Label labelNominalCurrent;
        private Label labelEoctValue;
        private Label labelEochValue;
        private Label labelEitValue;
        private Label labelEihValue;
        private Label labelTdtValue;
        private Label labelTatValue;
        private GroupBox groupBoxEventVoltage;
        private GroupBox groupBoxInterrupt;
        private GroupBox groupBoxUnderVoltage;
        private GroupBox groupBoxOverVoltage;
        private GroupBox groupBoxOverCurrent;
        private GroupBox groupBoxEventCurrent;
        private GroupBox groupBoxRecordSettings;
        private Label labelEpostValue;
        private Label labelEpretValue;
        private Label labelTpostValue;
        private Label labelTpretValue;
        private GroupBox groupBoxDifferentTran;
        private GroupBox groupBoxAbsoluteTran;
        private GroupBox groupBoxIncreaseTran;
        private GroupBox groupBoxRecordSettingsTran;
        private GroupBox groupBoxTypeConnection;
        private PictureBox pictureBoxTypeConnection;
        private GroupBox groupBoxEraseData;
        private Button buttonEraseSelected;
        private CheckBox checkBoxErasePowerCuts;
        private CheckBox checkBoxEraseEnergy;
        private CheckBox checkBoxEraseFlags;
        private CheckBox checkBoxEraseTransients;
        private CheckBox checkBoxEraseEvents;
        private CheckBox checkBoxEraseMinMax;
        private CheckBox checkBoxEraseValues;
        private CheckBox checkBoxEraseElectricityMeter;
        private TabPage tabPage_email;
        private GroupBox groupBoxSmtp;
        private NumericUpDown numericUpDownSmtpPort;
        private Label labelSmtpPort;
        private TextBox textBoxSmtpEmail;
        private Label labelSmtpEmail;
        private TextBox textBoxSmtpPassword;
        private Label labelSmtpPassword;
        private TextBox textBoxSmtpUsername;
        private Label labelSmtpUsername;
        private TextBox textBoxSmtpAddress;
        private Label labelSmtpServer;
        private GroupBox groupBoxRecipients;
        private EmailRecipientSettings emailRecipientSettings2;
        private EmailRecipientSettings emailRecipientSettings1;
        private EmailRecipientSettings emailRecipientSettings4;
        private EmailRecipientSettings emailRecipientSettings3;
        private GroupBox groupBoxSendWhen;
        private CheckBox checkBoxEmailAlarm;
        private CheckBox checkBoxEmailAbs;
        private CheckBox checkBoxEmailDiff;
        private CheckBox checkBoxEmailSwell;
        private CheckBox checkBoxEmailDip;
        private CheckBox checkBoxEmailImax;
        private CheckBox checkBoxEmailInt;
        private CheckBox checkBoxEmailRvc;
        private Button button1;
        /// <summary>
        /// buttonSetTimeFromPC_Click sets this to DateTime.Now only after SendDeviceDateTimeFromPC
        /// has returned. The shown time is therefore slightly later than the clock that was sent,
        /// by as long as the save call took.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel2;
        private Label labelEventsHeads;
        private Label labelEventsRecords;
        private Label labelTransientsHeads;
        private Label labelTransientsRecords;
        private Label labelSaveValues;
        private Label labelEventsHeadsPercent;
        private Label labelEventsRecordsPercent;
        private Label labelTransientsHeadsPercent;
        private Label labelTransientsRecordsPercent;
        private Label labelSaveValuesPercent;
        private uc_TimeIntervalPickerHMS uc_TimeIntervalPickerSendTime;
        private Label labelSendTimeInterval;
        private GroupBox groupBoxRogowskiTransformer;
        /// <summary>
        /// FillRogowskiRatio clears and refills this list each time comboBoxRogowskiVsClamps
        /// changes, so the items are never edited in place. Both lists have four entries, so an
        /// index from 0 to 3 survives the switch. For example, index 2 shows "2000 A" with coils
        /// and "200 A" after switching to clamps: the position is kept, not the current value.
        /// </summary>
        private ComboBox combo_RogowskiTransformerRatio;
        private Label labelRogowskiTransformerRatio;
        private GroupBox groupBoxRVC;
        private Label labelRVCtreshold;
        public NumericUpDown num_RVCTreshold;
        public NumericUpDown num_RVCHysterese;
        private Label labelRVChyst;
        private Label labelRVCripple;
        public NumericUpDown num_RippleControl;
        private GroupBox groupBoxRippleControl;
        private Label labelDaylightOffset;
        private NumericUpDown numericUpDownDaylightOffset;
        private Label labelRogowskiPrimary;
        public NumericUpDown numericUpDownRogowskiPrimary;
        public NumericUpDown numericUpDownRogowskiSecondary;
        private Label labelRogowskiSecondary;
        private Label labelSn;
        private Label labelAboutSn;
        private TabPage tabPage_Profiles;
        private GroupBox groupBoxActualProfile;
        /// <summary>
        /// When this is unchecked, SetProfileState() passes a null end to ProfileStateOf, whatever
        /// dateTimePickerProfileEnd shows. buttonStopProfile_Click checks it before writing, so a
        /// stop always sends an end time.
        /// </summary>
        private CheckBox checkBoxProfileEnd;
        /// <summary>
        /// buttonStopProfile_Click sets this to DateTime.Now and then calls
        /// executeMenu_writeConfigure. The running profile therefore ends at the moment of the
        /// click, as sent in the written configuration.
        /// </summary>
        private DateTimePicker dateTimePickerProfileEnd;
        /// <summary>
        /// SetProfileState(byte[]) always reads this as the start, but SetProfileState() replaces
        /// it with DateTime.Now when checkBoxProfileStartImmediatelly is checked. ShowProfileState
        /// disables it while the state is View.
        /// </summary>
        private DateTimePicker dateTimePickerProfileStart;
        private Label labelProfileEnd;
        private Label labelProfileStart;
        /// <summary>
        /// SetProfileState() trims this text before building the state, while
        /// SetProfileState(byte[]) passes it untrimmed. A name with surrounding spaces can
        /// therefore give different input to ProfileStateOf on the two paths.
        /// </summary>
        private TextBox textBoxProfileName;
        private Label labelProfileName;
        private GroupBox groupBoxProfiles;
        /// <summary>
        /// Enabled only while listBoxProfiles has a selection, and FillExistingProfiles disables it
        /// after each refill. The click handler still returns early on an empty selection, so a
        /// stale enabled state does no harm.
        /// </summary>
        private Button buttonProfileDelete;
        private CheckBox checkBoxAllowCurrentEvents;
        /// <summary>
        /// Disabled together with the profile name and start while the state is View. A running
        /// profile's start cannot be reset to now through this box.
        /// </summary>
        private CheckBox checkBoxProfileStartImmediatelly;
        /// <summary>
        /// Its text comes from the resource key "ProfileState" followed by the state's name. For
        /// example, state View looks up "ProfileStateView", so each state value needs a matching
        /// resource string.
        /// </summary>
        private Label labelProfileStatus;
        /// <summary>
        /// ShowProfileState enables this only when the state is View, the reverse of the name,
        /// start and start-immediately controls.
        /// </summary>
        private Button buttonStopProfile;
        /// <summary>
        /// A click sends the PC clock first and updates dateTimePicker1 second. If the save fails,
        /// the picker still moves to now, and only the bold status text shows the failure.
        /// </summary>
        private Button buttonSetTimeFromPC;
        private Label labelTimePC;
        private ComboBox comboBoxRippleControlPhase;
        private Label labelRippleControlPhase;
        private NumericUpDown numRippleControlLogic1Tolerance;
        private Label labelRippleControlLogic1Tolerance;
        private NumericUpDown numRippleControlTreshold;
        private Label labelRippleControlTreshold;
        private ComboBox comboBoxRippleControlFrequency;
        private Label labelRippleControlFrequency;
        private CheckBox checkBoxAnalyzeRippleControl;
        private Label labelRippleControlHeaderTolerance;
        private NumericUpDown numRippleControlHeaderTolerance;
        private GroupBox groupBoxCurrentTransient;
        private GroupBox groupBox5;
        private CheckBox check_TransientAbsoluteCurrentYesNo;
        private Label labelCurrentTransAbsolute;
        private NumericUpDown num_TransientAbsoluteCurrentTreshold;
        private Label labelCurrentTatValue;
        private GroupBox groupBox6;
        private Label labelCurrentTransDelayTime;
        private NumericUpDown num_TransientCurrentDelayTime;
        private NumericUpDown num_TransientCurrentIncreaseValue;
        private Label labelCurrentTransIncrease;
        private GroupBox groupBox4;
        private CheckBox check_TransientDifferentCurrentYesNo;
        private Label labelCurrentTransDifferent;
        private NumericUpDown num_TransientDifferentCurrentTreshold;
        private Label labelCurrentTdtValue;
        private GroupBox groupBoxVoltageTransient;
        private GroupBox groupBoxRippleControlAnalyze;
        private GroupBox groupBoxWifi;
        private Label labelWifiChannel;
        /// <summary>
        /// buttonWifiSetDef_Click sets this to index 0 as the default.
        /// </summary>
        private ComboBox comboBoxWifiChannel;
        private TextBox textBoxWifiSsid;
        private Label labelWifiSsid;
        private Label labelWifiSecurity;
        /// <summary>
        /// IsWepKeyCorrect checks the key length only for index 1 (5 characters or 10 hex digits)
        /// and index 2 (13 characters or 26 hex digits). Index 0, and any other index including -1,
        /// accepts any key. buttonWifiSetDef_Click resets this to index 0.
        /// </summary>
        private ComboBox comboBoxWifiSecurity;
        private NumericUpDown numericUpDownWifiDhcpValidity;
        private Label labelWifiDhcpValidity;
        private NumericUpDown numericUpDownWifiDhcpNumberOfIps;
        private Label labelWifiDhcpNumberOfIps;
        /// <summary>
        /// IsWepKeyCorrect trims spaces and NUL characters from both ends before counting. With
        /// security index 1, "  abcde\0" becomes "abcde" and passes on length alone. "012345678G"
        /// fails because one of its ten characters is not hex. An empty key fails for indexes 1 and
        /// 2, even though All over no characters is true.
        /// </summary>
        private TextBox textBoxWifiWepKey;
        private Label labelWifiWepKey;
        /// <summary>
        /// Clears the WEP key along with resetting the channel and security indexes. Because
        /// security goes to index 0, IsWepKeyCorrect accepts the empty key that follows.
        /// </summary>
        private Button buttonWifiSetDef;
        /// <summary>
        /// This is a ListView, not a ListBox, whatever the name says. Its columns are the
        /// ProfileName and ProfileSize headers declared next.
        /// </summary>
        private ListView listBoxProfiles;
        /// <summary>
        /// FillExistingProfiles fills these two columns from Pla404LoadProfilesOnFtpAndSize.
        /// buttonProfileDelete_Click takes the selected item's Text as the name to delete, and a
        /// ListView item's Text is what it shows in its first column. The name must therefore stay
        /// in that column.
        /// </summary>
        private ColumnHeader ProfileName;
        private ColumnHeader ProfileSize;
        private Label MemoryEmptySpace;
        /// <summary>
        /// FillRogowskiRatio shows the clamp ranges only at index 1. Every other index, including
        /// -1 with nothing selected, gives the coil ranges.
        /// </summary>
        private ComboBox comboBoxRogowskiVsClamps;
        private Label labelRogowskiVsClamps;
        private GroupBox groupBoxDhcp;
        private CheckBox checkBoxDhcpActive;
        private CheckBox checkBoxSaveSineWaveSwell;
        private CheckBox checkBoxSaveSineWaveDip;
        private CheckBox checkBoxSaveSineWaveInt;
        private CheckBox checkBoxSaveSineWaveImax;

        /// <summary>
        /// The setter does no checking, so null or any version is stored as given. A later get
        /// returns that same reference. System.Version is immutable, so holding a shared reference
        /// cannot let its value change under this form.
        /// </summary>
        public System.Version HwVersion {
            get {
                return this._hwVersion;
            }
            set {
                this._hwVersion = value;
            }
        }

        /// <summary>
        /// Shows msg in a modal box, and the call returns only after the user closes it, so the
        /// caller waits that long. No owner window is passed, so the box is not tied to this form.
        /// </summary>
        public void OnServerException(byte exception, string msg) {
            // MessageBox.Show with only a text argument shows an empty caption. The other boxes in
            // this form pass the APP_CAPTION resource as their caption.
            MessageBox.Show(msg);
        }
    }
}
