/*
 * Holds the state of a device configuration form built on PMS.ClassDeviceConfig. The state is a
 * CultureInfo, a string-keyed dictionary of byte arrays, a fixed-size device info buffer, memory
 * usage figures that start at -1, the name and dates of a loaded profile, a hardware version, and
 * a BackgroundWorker with a wait dialog. The rest declares the Windows Forms controls, grouped by
 * tab page, among them measurement, inputs and outputs, display, Ethernet, transients, events,
 * NTP, alarms, memory, e-mail and profiles. Only fields are declared here, so no order of calls is
 * set. Fields set to null or -1 keep those values until assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using PMS.CustomComponents;


namespace PLA34
{
    public partial class FormConfigure : PMS.ClassDeviceConfig
    {
        #region Atributes

        #region Local declarations
        /// <summary>
        /// No initializer, so null until assigned. Number formatting and parsing that get a null
        /// IFormatProvider fall back to the current thread culture. Cultures differ in decimal
        /// separator, so 3.5 may be written or expected as 3,5.
        /// </summary>
        private CultureInfo culture;

        /// <summary>
        /// Private compile-time constant of 32, so only this class reads it. Its value is built
        /// into each expression that uses it, and changing it changes all of them at once.
        /// </summary>
        private const int HEADER_LENGHT=32;
        /// <summary>
        /// Starts empty. Add throws ArgumentException for a key already present, while assigning
        /// through the indexer replaces the stored array. Reading a missing key through the indexer
        /// throws KeyNotFoundException; TryGetValue does not.
        /// </summary>
        private Dictionary<string, byte[]> dictConf = new Dictionary<string, byte[]>();
        /// <summary>
        /// Read once when the form is constructed. Later changes to the system's time zone list do
        /// not show up in this read-only collection while the form is open.
        /// </summary>
        System.Collections.ObjectModel.ReadOnlyCollection<TimeZoneInfo> timeZoneCollection = TimeZoneInfo.GetSystemTimeZones();
        /// <summary>
        /// Length is fixed at Pla34FileSizes.DEVICE_INFO_SIZE when the form is created, and the array stays
        /// zero-filled until written. Copying a longer source into it throws instead of growing it.
        /// </summary>
        private byte[] _deviceInfoFile = new byte[Pla34FileSizes.DEVICE_INFO_SIZE];
        /// <summary>
        /// All five start at -1, which no percentage of used space takes. A -1 still present means
        /// no value has been assigned yet.
        /// </summary>
        int _eHpercent = -1, _eRpercent = -1, _tHpercent = -1, _tRpercent = -1, _sVpercent = -1;
        /// <summary>
        /// Same -1 starting value as the percentages above, below any real byte count.
        /// </summary>
        int _freeMemory = -1, _freeMemoryForValues = -1;
        /// <summary>
        /// Divisor of 1024 × 1024 bytes per megabyte, so 3145728 bytes gives 3.0. Not every byte
        /// count above 16777216 has an exact float form, so after conversion two nearby counts can
        /// give the same result.
        /// </summary>
        private const float ToMegabytes = 1048576.0f;
        /// <summary>
        /// Null until assigned. The two DateTime fields below default to DateTime.MinValue, so an
        /// unset start or end compares earlier than any real date.
        /// </summary>
        String _loadedProfileName;
        /// <summary>
        /// DateTime ordering and equality compare Ticks only and ignore Kind. A UTC value and a
        /// local value with the same clock reading therefore count as equal, even though they mark
        /// different instants.
        /// </summary>
        DateTime _loadedProfileStart;
        DateTime _loadedProfileEnd;
        /// <summary>
        /// Starts false, which a bool field would also hold with no initializer, so the assignment
        /// changes nothing at run time.
        /// </summary>
        bool _isLoadingFromDevice=false;
        
        /// <summary>
        /// Null until assigned, so reading a member such as Major before then throws
        /// NullReferenceException.
        /// </summary>
        System.Version _hwVersion;

        //new style of write the config in the device
        System.ComponentModel.BackgroundWorker _bgwWriteConfig = null;
        /// <summary>
        /// The BackgroundWorker above runs DoWork on a thread-pool thread, where the controls of
        /// this form must not be touched. ProgressChanged and RunWorkerCompleted are raised back on
        /// the UI thread when RunWorkerAsync was called from it. This dialog field is null until
        /// assigned.
        /// </summary>
        private PMS.PleaseWaitServerDlg _waitDlg;
        private bool _connectedAsWpd;
        private bool _settingProfile;

        #endregion

        #region Controls
        /// <summary>
        /// Fields in this region have no initializer, so each stays null until assigned. Reaching a
        /// control before then throws NullReferenceException.
        /// </summary>
        private ToolStrip toolStrip1;
        /// <summary>
        /// Click on a ToolStripButton is raised on the UI thread. A handler that does long work
        /// here blocks every control of the form until it returns.
        /// </summary>
        private ToolStripButton toolStripButton_WRITECONFIG;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_IMPORTCONFIG;
        private ToolStripButton toolStripButton_EXPORTCONFIG;
        /// <summary>
        /// SelectedIndex counts only pages still held in TabPages. Removing a page from that
        /// collection hides it and moves the index of each later page down by one.
        /// </summary>
        private TabControl tabControlConfig;
        private TabPage tabPage_main;
        private GroupBox groupBox_main1;
        /// <summary>
        /// Public, like several controls below, so code outside this form can reach it. Setting
        /// SelectedIndex outside -1 to Items.Count - 1 throws ArgumentOutOfRangeException, and -1
        /// means nothing is selected.
        /// </summary>
        public ComboBox combo_MeasurementFrequency;
        /// <summary>
        /// Setting Value outside Minimum to Maximum throws ArgumentOutOfRangeException. A value
        /// read from the device or a file has to be inside that range before it is shown. This
        /// holds for every NumericUpDown in this form.
        /// </summary>
        public NumericUpDown num_MeasurementCurrentTransformerPrimary;
        private Label label_main1_FREQ;
        /// <summary>
        /// Value is a decimal. A cast to int drops the fraction, so 2.7 becomes 2. Convert.ToInt32
        /// rounds half to even instead, giving 3 for 2.7 and 2 for 2.5.
        /// </summary>
        public NumericUpDown num_MeasurementVoltageTransformerPrimary;
        private TabPage tabPage_io;
        private GroupBox groupBox2_io;
        public NumericUpDown num_IO2_weight;
        private Label label_channe12_typeof;
        private Label label_channe12_weight;
        private Label label_channe12_source;
        public ComboBox combo_IO2_PS;
        public ComboBox combo_IO2_K;
        private GroupBox groupBox1_io;
        private Label label_channe11_typeof;
        public ComboBox combo_IO1_K;
        public ComboBox combo_IO1_PS;
        private Label label_channe11_source;
        private Label label_channe11_weight;
        public NumericUpDown num_IO1_weight;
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
        private StatusStrip statusStripConfigure;
        private ToolStripStatusLabel toolStripStatusLabelConfigure;
        /// <summary>
        /// Windows Forms timer. Tick is raised on the UI thread, only while Enabled is true and the
        /// message loop runs, so a handler that blocks also freezes the form.
        /// </summary>
        private Timer timerRefreshTime;
        private Label label1;
        /// <summary>
        /// SelectedIndexChanged is raised when SelectedIndex is set in code as well as when the
        /// user picks an item. Filling this combo from stored data therefore runs the same handler
        /// a click would.
        /// </summary>
        public ComboBox combo_TypeConnectionUI;
        private GroupBox groupBoxAverage;
        public ComboBox combo_MeasurementTypeAverage;
        private Label labelAverageType;
        private Label labelAverageRange;
        /// <summary>
        /// Private, unlike the transformer and nominal-value NumericUpDown fields in this group, so
        /// code outside the form cannot reach it directly.
        /// </summary>
        private NumericUpDown num_MeasurementTimeAverage;
        private Label label_TR_V_secondary;
        private Label label_main_TR_A_secondary;
        public NumericUpDown num_MeasurementCurrentTransformerSecundary;
        public NumericUpDown num_MeasurementVoltageTransformerSecundary;
        public ComboBox combo_MeasurementFlicker;
        private Label labelFlicker;
        private Label labelNominal;
        public NumericUpDown num_MeasurementNominalVoltage;
        private TabPage tabPage_display;
        private GroupBox groupBoxDisplay;
        private Label labelDisplayBright;
        private Label labelDisplayRefresh;
        public NumericUpDown num_DisplayTimeForShowValue;
        private TabPage tabPage_ethernet;
        private GroupBox groupBoxEthernet;
        /// <summary>
        /// CheckedChanged is raised when Checked is set in code as well as on a click, and only
        /// when the value actually changes. Setting true on a box already checked raises nothing.
        /// </summary>
        private CheckBox check_EthernetYesNo;
        public NumericUpDown num_EthernetWebPort;
        private Label labelFTPport;
        public TextBox textBox_EthernetIPAddress;
        private Label label_TCP_TCPIP;
        public TextBox textBox_EthernetMask;
        private Label label_MASK;
        private GroupBox groupBoxWebServer;
        /// <summary>
        /// PasswordChar or UseSystemPasswordChar only hide characters on screen. Text still returns
        /// the full string as typed.
        /// </summary>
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
        /// <summary>
        /// TCP port numbers run from 0 to 65535 and fit a ushort. A Maximum above 65535 would allow
        /// values that no port can take.
        /// </summary>
        public NumericUpDown num_EthernetModbusPort;
        private Label labelModbusPort;
        private CheckBox check_EthernetModbusYesNo;
        private CheckBox check_MeasurementVoltageTransformerYesNo;
        private GroupBox groupBoxCurrentTransformers;
        private CheckBox check_MeasurementCurrentTransformerYesNo;
        private GroupBox groupBoxVoltageTransformers;
        private Label label_main_TR_A_primary;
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
        /// <summary>
        /// SelectedIndex is -1 when no entry is selected. Items.RemoveAt(-1) throws
        /// ArgumentOutOfRangeException, so a delete step needs that case checked first.
        /// </summary>
        private ListBox listBoxNTP;
        private uc_NTPpicker uc_NTPpicker1;
        private uc_NTPpicker uc_NTPpicker4;
        private uc_NTPpicker uc_NTPpicker3;
        private uc_NTPpicker uc_NTPpicker2;
        private GroupBox groupBoxTimeZone;
        /// <summary>
        /// If an offset is rebuilt from this field and num_UTC_offset_min as hours plus minutes,
        /// the minutes must carry the sign of the hours. Otherwise -5 hours with 30 minutes gives
        /// -4:30, not -5:30.
        /// </summary>
        private NumericUpDown num_UTC_offset_hour;
        private Label label41;
        private Label labelUTCoffset;
        private NumericUpDown num_UTC_offset_min;
        private GroupBox groupBoxDaylight;
        private Label labelDaylightStop;
        private DateTimePicker dateTimePicker_daylight_End;
        private Label labelDaylightStart;
        /// <summary>
        /// Setting DateTimePicker.Value outside MinDate to MaxDate throws
        /// ArgumentOutOfRangeException. So DateTime.MinValue, the value of an unset DateTime field,
        /// cannot be shown. The same holds for every date picker in this form.
        /// </summary>
        private DateTimePicker dateTimePicker_daylight_Start;
        /// <summary>
        /// Text length is bounded only by MaxLength, 32767 by default. Counting characters does not
        /// count bytes: in UTF-8 each "µ" takes two bytes and each "€" three.
        /// </summary>
        private TextBox textBox_IO1_unit;
        private Label labelIOunit1;
        private Label labelIOunit2;
        private TextBox textBox_IO2_unit;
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
        /// The six alarm groups C1 to C6 each have the same five controls: SOURCE, LIMIT, OPERAND,
        /// DELAY and MINTIME. The uc_Alarm fields below likewise run from 1 to 6, so a control
        /// added to one group needs its counterparts in the other five.
        /// </summary>
        private GroupBox groupBox6_alarms;
        private Label label_alarm6_duration;
        private Label label_alarm6_mintime;
        public NumericUpDown numericUpDown_C6_MINTIME;
        public NumericUpDown numericUpDown_C6_DELAY;
        private Label label_alarm6_operand;
        /// <summary>
        /// SelectedItem is null while nothing is selected. Calling ToString on it then throws
        /// NullReferenceException, which holds for each OPERAND and SOURCE combo here.
        /// </summary>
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
        private Label label46;
        private Label label48;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private Label labelAlarmK2;
        public ComboBox combo_AlarmComp4;
        public ComboBox combo_AlarmComp3;
        private CheckBox check_Alarm2;
        private Label labelAlarmK1;
        public ComboBox combo_AlarmComp2;
        public ComboBox combo_AlarmComp1;
        private CheckBox check_Alarm1;
        /// <summary>
        /// Declared in the order 3, 2, 1, 6, 5, 4. With no initializers, declaration order changes
        /// nothing at run time.
        /// </summary>
        private uc_Alarm uc_Alarm3;
        private uc_Alarm uc_Alarm2;
        private uc_Alarm uc_Alarm1;
        private uc_Alarm uc_Alarm6;
        private uc_Alarm uc_Alarm5;
        private uc_Alarm uc_Alarm4;
        /// <summary>
        /// The field has the same name as its type. Inside the class, C# reads a member access
        /// through this name as the field for instance members and as the type for static members.
        /// </summary>
        private uc_ValuePLA34selector uc_ValuePLA34selector;
        /// <summary>
        /// Shows its icon beside a control after SetError is called with a message, and each
        /// control keeps its own message.
        /// </summary>
        private ErrorProvider errorProvider1;
        public ComboBox combo_EventReference;
        public TextBox textBox_EthernetExtFtpIp;
        private TabPage tabPage_memory;
        private GroupBox groupBoxFlash;
        private PMS.uc_splitterSelector uc_splitterSelector1;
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
        /// <summary>
        /// Assigning a new Image does not dispose the one shown before. An image created in code
        /// and then replaced stays in memory until it is disposed.
        /// </summary>
        private PictureBox pictureBoxTypeConnection;
        private GroupBox groupBoxEraseData;
        private Button buttonEraseSelected;
        /// <summary>
        /// Eight erase check boxes follow, each independent of the others, so any mix can be
        /// checked at once, including none.
        /// </summary>
        private CheckBox checkBoxErasePowerCuts;
        private CheckBox checkBoxEraseEnergy;
        private CheckBox checkBoxEraseFlags;
        private CheckBox checkBoxEraseTransients;
        private CheckBox checkBoxEraseEvents;
        private CheckBox checkBoxEraseMinMax;
        private CheckBox checkBoxEraseValues;
        private CheckBox checkBoxEraseElectricityMeter;
        private GroupBox groupBoxTcpConverter;
        public NumericUpDown numericUpDownTcpConverterTimeout;
        private Label labelTcpConverterTimeout;
        private CheckBox checkBoxTcpConverterYesNo;
        private ComboBox cmb_Backlight;
        private TabPage tabPage_email;
        private GroupBox groupBoxSmtp;
        private NumericUpDown numericUpDownSmtpPort;
        private Label labelSmtpPort;
        private TextBox textBoxSmtpEmail;
        private Label labelSmtpEmail;
        /// <summary>
        /// As with the web and FTP password boxes, any masking affects display only. Text returns
        /// the whole string.
        /// </summary>
        private TextBox textBoxSmtpPassword;
        private Label labelSmtpPassword;
        private TextBox textBoxSmtpUsername;
        private Label labelSmtpUsername;
        private TextBox textBoxSmtpAddress;
        private Label labelSmtpServer;
        private GroupBox groupBoxRecipients;
        /// <summary>
        /// Declared in the order 2, 1, 4, 3, which has no effect at run time since none of them has
        /// an initializer.
        /// </summary>
        private PMS.EmailRecipientSettings emailRecipientSettings2;
        private PMS.EmailRecipientSettings emailRecipientSettings1;
        private PMS.EmailRecipientSettings emailRecipientSettings4;
        private PMS.EmailRecipientSettings emailRecipientSettings3;
        private GroupBox groupBoxSendWhen;
        /// <summary>
        /// Eight e-mail check boxes follow. Each is independent, so any combination can be checked
        /// together, including none.
        /// </summary>
        private CheckBox checkBoxEmailAlarm;
        private CheckBox checkBoxEmailAbs;
        private CheckBox checkBoxEmailDiff;
        private CheckBox checkBoxEmailSwell;
        private CheckBox checkBoxEmailDip;
        private CheckBox checkBoxEmailImax;
        private CheckBox checkBoxEmailInt;
        private CheckBox checkBoxEmailRvc;
        public ComboBox combo_IO1_DO;
        private Label labelDigiOut1;
        public ComboBox combo_IO2_DO;
        private Label labelDigiOut2;
        private Button button1;
        /// <summary>
        /// When ShowCheckBox is true and the box is cleared, Value still returns the last date
        /// shown. Only Checked tells whether a date was chosen.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        private Label labelRefresTimeMs;
        private GroupBox groupBox3;
        /// <summary>
        /// The ten labels after it are five count labels followed by five percentage labels. Their
        /// place in the grid comes from each control's cell position, and declaration order plays
        /// no part in layout.
        /// </summary>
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
        private Label labelSendTimeInterval;
        private PMS.uc_TimeIntervalPickerHMS uc_TimeIntervalPickerSendTime;
        public ComboBox combo_DisplayLanguage;
        private Label labelDisplayLang;
        private GroupBox groupBoxRogowskiTransformer;
        private ComboBox combo_RogowskiTransformerRatio;
        private Label labelRogowskiTransformerRatio;
        private GroupBox groupBoxRS485;
        private Label label_IDRS485;
        public ComboBox combo_RS485Parity;
        private NumericUpDown num_RS485Id;
        public ComboBox combo_RS485StopBit;
        private Label labelBaudRate;
        private Label labelStopBits;
        /// <summary>
        /// With DropDownStyle set to DropDown, the user can type a value that is not in Items.
        /// SelectedIndex is then -1 while Text is not empty, so a baud rate read only from
        /// SelectedItem would be missed.
        /// </summary>
        public ComboBox combo_RS485Bd;
        private Label labelParity;
        private GroupBox groupBoxRVC;
        private Label labelRVCtreshold;
        public NumericUpDown num_RVCTreshold;
        public NumericUpDown num_RVCHysterese;
        private Label labelRVChyst;
        private GroupBox groupBoxRippleControl;
        private Label labelRVCripple;
        public NumericUpDown num_RippleControl;
        private NumericUpDown numericUpDownDaylightOffset;
        private Label labelDaylightOffset;
        private Label labelRogowskiPrimary;
        public NumericUpDown numericUpDownRogowskiPrimary;
        public NumericUpDown numericUpDownRogowskiSecondary;
        private Label labelRogowskiSecondary;
        private Label labelSn;
        private Label labelAboutSn;
        private TabPage tabPage_Profiles;
        private GroupBox groupBoxActualProfile;
        private CheckBox checkBoxProfileEnd;
        /// <summary>
        /// Value keeps a time of day even when Format shows only the date. Two pickers set to the
        /// same day can still compare unequal unless their Date parts are compared, and the same
        /// holds for the start picker.
        /// </summary>
        private DateTimePicker dateTimePickerProfileEnd;
        private DateTimePicker dateTimePickerProfileStart;
        private Label labelProfileEnd;
        private Label labelProfileStart;
        private TextBox textBoxProfileName;
        private Label labelProfileName;
        private GroupBox groupBoxProfiles;
        private Button buttonProfileDelete;
        private CheckBox checkBoxProfileStartImmediatelly;
        private CheckBox checkBoxAllowCurrentEvents;
        private Label labelProfileStatus;
        private Button buttonStopProfile;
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
        /// <summary>
        /// Setting Enabled false on a GroupBox makes the Enabled of every child read false as well.
        /// Each child's own setting returns when the group is enabled again.
        /// </summary>
        private GroupBox groupBoxRippleControlAnalyze;
        /// <summary>
        /// A ListView, with the ProfileName and ProfileSize column headers below. The columns
        /// appear only when View is Details. The size column shows text only for items that carry a
        /// second subitem.
        /// </summary>
        private ListView listBoxProfiles;
        /// <summary>
        /// The ColumnHeader fields share nothing with _loadedProfileName despite the name. Setting
        /// Width to -1 sizes a column to its longest item, and -2 sizes it to its header text.
        /// </summary>
        private ColumnHeader ProfileName;
        /// <summary>
        /// ListView.Sorting orders items by their Text only, that is the first column. Without a
        /// custom ListViewItemSorter, the size column never drives the order, and text order would
        /// put "10" before "9".
        /// </summary>
        private ColumnHeader ProfileSize;
        private Label MemoryEmptySpace;
        private GroupBox groupBoxDhcp;
        private CheckBox checkBoxDhcpActive;
        /// <summary>
        /// Four independent sine-wave check boxes follow; any combination of them can be checked at
        /// once.
        /// </summary>
        private CheckBox checkBoxSaveSineWaveSwell;
        private CheckBox checkBoxSaveSineWaveDip;
        private CheckBox checkBoxSaveSineWaveInt;
        private CheckBox checkBoxSaveSineWaveImax;
        #endregion

        #endregion
    }
}
