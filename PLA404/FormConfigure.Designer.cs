namespace PLA404
{
    partial class FormConfigure
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_WRITECONFIG = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_IMPORTCONFIG = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EXPORTCONFIG = new System.Windows.Forms.ToolStripButton();
            this.statusStripConfigure = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConfigure = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlConfig = new System.Windows.Forms.TabControl();
            this.groupBox_main1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBox_main1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNominal = new System.Windows.Forms.Label();
            this.num_MeasurementNominalVoltage = new System.Windows.Forms.NumericUpDown();
            this.labelNominalCurrent = new System.Windows.Forms.Label();
            this.num_MeasurementNominalCurrent = new System.Windows.Forms.NumericUpDown();
            this.label_main1_FREQ = new System.Windows.Forms.Label();
            this.combo_MeasurementFrequency = new System.Windows.Forms.ComboBox();
            this.labelFlicker = new System.Windows.Forms.Label();
            this.combo_MeasurementFlicker = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBox2 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.combo_EnergyInterval = new System.Windows.Forms.ComboBox();
            this.groupBoxAverage = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxAverage = new System.Windows.Forms.TableLayoutPanel();
            this.labelAverageType = new System.Windows.Forms.Label();
            this.combo_MeasurementTypeAverage = new System.Windows.Forms.ComboBox();
            this.labelAverageRange = new System.Windows.Forms.Label();
            this.num_MeasurementTimeAverage = new System.Windows.Forms.NumericUpDown();
            this.groupBoxTypeConnection = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxTypeConnection = new System.Windows.Forms.TableLayoutPanel();
            this.combo_TypeConnectionUI = new System.Windows.Forms.ComboBox();
            this.pictureBoxTypeConnection = new System.Windows.Forms.PictureBox();
            this.groupBoxVoltageTransformers = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxVoltageTransformers = new System.Windows.Forms.TableLayoutPanel();
            this.label_TR_V_primary = new System.Windows.Forms.Label();
            this.num_MeasurementVoltageTransformerPrimary = new System.Windows.Forms.NumericUpDown();
            this.label_TR_V_secondary = new System.Windows.Forms.Label();
            this.num_MeasurementVoltageTransformerSecundary = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRogowskiTransformer = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxRogowskiTransformer = new System.Windows.Forms.TableLayoutPanel();
            this.labelRogowskiVsClamps = new System.Windows.Forms.Label();
            this.comboBoxRogowskiVsClamps = new System.Windows.Forms.ComboBox();
            this.labelRogowskiTransformerRatio = new System.Windows.Forms.Label();
            this.combo_RogowskiTransformerRatio = new System.Windows.Forms.ComboBox();
            this.labelRogowskiPrimary = new System.Windows.Forms.Label();
            this.numericUpDownRogowskiPrimary = new System.Windows.Forms.NumericUpDown();
            this.labelRogowskiSecondary = new System.Windows.Forms.Label();
            this.numericUpDownRogowskiSecondary = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel_tabPage_main = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_main = new System.Windows.Forms.TabPage();
            this.groupBoxEthernet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxEthernet = new System.Windows.Forms.TableLayoutPanel();
            this.check_EthernetYesNo = new System.Windows.Forms.CheckBox();
            this.label_TCP_TCPIP = new System.Windows.Forms.Label();
            this.textBox_EthernetIPAddress = new System.Windows.Forms.TextBox();
            this.label_MASK = new System.Windows.Forms.Label();
            this.textBox_EthernetMask = new System.Windows.Forms.TextBox();
            this.labelGateway = new System.Windows.Forms.Label();
            this.textBox_EthernetGate = new System.Windows.Forms.TextBox();
            this.labelMAC = new System.Windows.Forms.Label();
            this.textBox_EthernetMacAddress = new System.Windows.Forms.TextBox();
            this.labelPublicIp = new System.Windows.Forms.Label();
            this.textBox_EthernetExtFtpIp = new System.Windows.Forms.TextBox();
            this.groupBoxDhcp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxDhcp = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxDhcpActive = new System.Windows.Forms.CheckBox();
            this.groupBoxWebServer = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxWebServer = new System.Windows.Forms.TableLayoutPanel();
            this.check_EthernetWebServerYesNo = new System.Windows.Forms.CheckBox();
            this.labelWEBlogin = new System.Windows.Forms.Label();
            this.textBox_EthernetWebLogin = new System.Windows.Forms.TextBox();
            this.labelWEBpasswd = new System.Windows.Forms.Label();
            this.textBox_EthernetWebPassword = new System.Windows.Forms.TextBox();
            this.labelWEBport = new System.Windows.Forms.Label();
            this.num_EthernetWebPort = new System.Windows.Forms.NumericUpDown();
            this.groupBoxFTPserver = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxFTPserver = new System.Windows.Forms.TableLayoutPanel();
            this.check_EthernetFtpServerYesNo = new System.Windows.Forms.CheckBox();
            this.labelFTPlogin = new System.Windows.Forms.Label();
            this.textBox_EthernetFtpLogin = new System.Windows.Forms.TextBox();
            this.labelFTPpasswd = new System.Windows.Forms.Label();
            this.textBox_EthernetFtpPassword = new System.Windows.Forms.TextBox();
            this.labelFTPport = new System.Windows.Forms.Label();
            this.num_EthernetFtpPort = new System.Windows.Forms.NumericUpDown();
            this.groupBoxModBusTCP = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxModBusTCP = new System.Windows.Forms.TableLayoutPanel();
            this.check_EthernetModbusYesNo = new System.Windows.Forms.CheckBox();
            this.labelModbusPort = new System.Windows.Forms.Label();
            this.num_EthernetModbusPort = new System.Windows.Forms.NumericUpDown();
            this.groupBoxWifi = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxWifi = new System.Windows.Forms.TableLayoutPanel();
            this.labelWifiChannel = new System.Windows.Forms.Label();
            this.comboBoxWifiChannel = new System.Windows.Forms.ComboBox();
            this.labelWifiSsid = new System.Windows.Forms.Label();
            this.textBoxWifiSsid = new System.Windows.Forms.TextBox();
            this.labelWifiSecurity = new System.Windows.Forms.Label();
            this.comboBoxWifiSecurity = new System.Windows.Forms.ComboBox();
            this.labelWifiWepKey = new System.Windows.Forms.Label();
            this.textBoxWifiWepKey = new System.Windows.Forms.TextBox();
            this.labelWifiDhcpValidity = new System.Windows.Forms.Label();
            this.numericUpDownWifiDhcpValidity = new System.Windows.Forms.NumericUpDown();
            this.labelWifiDhcpNumberOfIps = new System.Windows.Forms.Label();
            this.numericUpDownWifiDhcpNumberOfIps = new System.Windows.Forms.NumericUpDown();
            this.buttonWifiSetDef = new System.Windows.Forms.Button();
            this.flowLayoutPanel_tabPage_ethernet = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_ethernet = new System.Windows.Forms.TabPage();
            this.groupBoxNTP = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxNTP = new System.Windows.Forms.TableLayoutPanel();
            this.uc_NTPpicker1 = new PMS.CustomComponents.uc_NTPpicker();
            this.uc_NTPpicker2 = new PMS.CustomComponents.uc_NTPpicker();
            this.uc_NTPpicker3 = new PMS.CustomComponents.uc_NTPpicker();
            this.uc_NTPpicker4 = new PMS.CustomComponents.uc_NTPpicker();
            this.buttonNTP = new System.Windows.Forms.Button();
            this.groupBoxNTPlist = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxNTPlist = new System.Windows.Forms.TableLayoutPanel();
            this.listBoxNTP = new System.Windows.Forms.ListBox();
            this.textBoxNtpAdd = new System.Windows.Forms.TextBox();
            this.buttonNtpAdd = new System.Windows.Forms.Button();
            this.buttonNtpDelete = new System.Windows.Forms.Button();
            this.groupBoxTimeZone = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxTimeZone = new System.Windows.Forms.TableLayoutPanel();
            this.combo_TimeZone = new System.Windows.Forms.ComboBox();
            this.labelUTCoffset = new System.Windows.Forms.Label();
            this.num_UTC_offset_hour = new System.Windows.Forms.NumericUpDown();
            this.num_UTC_offset_min = new System.Windows.Forms.NumericUpDown();
            this.groupBoxDaylight = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxDaylight = new System.Windows.Forms.TableLayoutPanel();
            this.labelDaylightStart = new System.Windows.Forms.Label();
            this.dateTimePicker_daylight_Start = new System.Windows.Forms.DateTimePicker();
            this.labelDaylightStop = new System.Windows.Forms.Label();
            this.dateTimePicker_daylight_End = new System.Windows.Forms.DateTimePicker();
            this.labelDaylightOffset = new System.Windows.Forms.Label();
            this.numericUpDownDaylightOffset = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBox1 = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonSetTimeFromPC = new System.Windows.Forms.Button();
            this.labelTimePC = new System.Windows.Forms.Label();
            this.flowLayoutPanel_tabPage_NTP = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_NTP = new System.Windows.Forms.TabPage();
            this.groupBoxTransient = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxTransient = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxVoltageTransient = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxVoltageTransient = new System.Windows.Forms.TableLayoutPanel();
            this.check_TransientAbsoluteYesNo = new System.Windows.Forms.CheckBox();
            this.check_TransientDifferentYesNo = new System.Windows.Forms.CheckBox();
            this.labelTransAbsolute = new System.Windows.Forms.Label();
            this.num_TransientAbsoluteTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelTatValue = new System.Windows.Forms.Label();
            this.labelTransDifferent = new System.Windows.Forms.Label();
            this.num_TransientDifferentTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelTdtValue = new System.Windows.Forms.Label();
            this.labelTransIncrease = new System.Windows.Forms.Label();
            this.num_TransientIncreaseValue = new System.Windows.Forms.NumericUpDown();
            this.labelTransDelayTime = new System.Windows.Forms.Label();
            this.num_TransientDelayTime = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCurrentTransient = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxCurrentTransient = new System.Windows.Forms.TableLayoutPanel();
            this.check_TransientAbsoluteCurrentYesNo = new System.Windows.Forms.CheckBox();
            this.check_TransientDifferentCurrentYesNo = new System.Windows.Forms.CheckBox();
            this.labelCurrentTransAbsolute = new System.Windows.Forms.Label();
            this.num_TransientAbsoluteCurrentTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelCurrentTatValue = new System.Windows.Forms.Label();
            this.labelCurrentTransDifferent = new System.Windows.Forms.Label();
            this.num_TransientDifferentCurrentTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelCurrentTdtValue = new System.Windows.Forms.Label();
            this.labelCurrentTransIncrease = new System.Windows.Forms.Label();
            this.num_TransientCurrentIncreaseValue = new System.Windows.Forms.NumericUpDown();
            this.labelCurrentTransDelayTime = new System.Windows.Forms.Label();
            this.num_TransientCurrentDelayTime = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRecordSettingsTran = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxRecordSettingsTran = new System.Windows.Forms.TableLayoutPanel();
            this.labelTransPreTrig = new System.Windows.Forms.Label();
            this.num_TransientPreTrig = new System.Windows.Forms.NumericUpDown();
            this.labelTpretValue = new System.Windows.Forms.Label();
            this.labelTransPosTrig = new System.Windows.Forms.Label();
            this.num_TransientPosTrig = new System.Windows.Forms.NumericUpDown();
            this.labelTpostValue = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel_tabPage_transient = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_transient = new System.Windows.Forms.TabPage();
            this.groupBoxEvent = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxEvent = new System.Windows.Forms.TableLayoutPanel();
            this.labelEventReference = new System.Windows.Forms.Label();
            this.combo_EventReference = new System.Windows.Forms.ComboBox();
            this.checkBoxAllowCurrentEvents = new System.Windows.Forms.CheckBox();
            this.groupBoxRecordSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxRecordSettings = new System.Windows.Forms.TableLayoutPanel();
            this.labelEventPreTrig = new System.Windows.Forms.Label();
            this.num_EventPreTrig = new System.Windows.Forms.NumericUpDown();
            this.labelEpretValue = new System.Windows.Forms.Label();
            this.labelEventPosTrig = new System.Windows.Forms.Label();
            this.num_EventPosTrig = new System.Windows.Forms.NumericUpDown();
            this.labelEpostValue = new System.Windows.Forms.Label();
            this.groupBoxEventVoltage = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxEventVoltage = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxOverVoltage = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxOverVoltage = new System.Windows.Forms.TableLayoutPanel();
            this.labelEventOverVoltageTresh = new System.Windows.Forms.Label();
            this.num_EventOverVoltageTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelEovtValue = new System.Windows.Forms.Label();
            this.labelEventOverVoltageHyst = new System.Windows.Forms.Label();
            this.num_EventOverVoltageHysterese = new System.Windows.Forms.NumericUpDown();
            this.labelEovhValue = new System.Windows.Forms.Label();
            this.checkBoxSaveSineWaveSwell = new System.Windows.Forms.CheckBox();
            this.groupBoxUnderVoltage = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxUnderVoltage = new System.Windows.Forms.TableLayoutPanel();
            this.labelEventUnderVoltageTresh = new System.Windows.Forms.Label();
            this.num_EventUnderVoltageTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelEuvtValue = new System.Windows.Forms.Label();
            this.labelEventUnderVoltageHyst = new System.Windows.Forms.Label();
            this.num_EventUnderVoltageHysterese = new System.Windows.Forms.NumericUpDown();
            this.labelEuvhValue = new System.Windows.Forms.Label();
            this.checkBoxSaveSineWaveDip = new System.Windows.Forms.CheckBox();
            this.groupBoxInterrupt = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxInterrupt = new System.Windows.Forms.TableLayoutPanel();
            this.labelEventInterrTresh = new System.Windows.Forms.Label();
            this.num_EventInterruptTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelEitValue = new System.Windows.Forms.Label();
            this.labelEventInterrHyst = new System.Windows.Forms.Label();
            this.num_EventInterruptHysterese = new System.Windows.Forms.NumericUpDown();
            this.labelEihValue = new System.Windows.Forms.Label();
            this.checkBoxSaveSineWaveInt = new System.Windows.Forms.CheckBox();
            this.groupBoxEventCurrent = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxEventCurrent = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxOverCurrent = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxOverCurrent = new System.Windows.Forms.TableLayoutPanel();
            this.labelEventOverCurrTresh = new System.Windows.Forms.Label();
            this.num_EventOverCurrentTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelEoctValue = new System.Windows.Forms.Label();
            this.labelEventOverCurrHyst = new System.Windows.Forms.Label();
            this.num_EventOverCurrentHysterese = new System.Windows.Forms.NumericUpDown();
            this.labelEochValue = new System.Windows.Forms.Label();
            this.checkBoxSaveSineWaveImax = new System.Windows.Forms.CheckBox();
            this.groupBoxRVC = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxRVC = new System.Windows.Forms.TableLayoutPanel();
            this.labelRVCtreshold = new System.Windows.Forms.Label();
            this.num_RVCTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelRVChyst = new System.Windows.Forms.Label();
            this.num_RVCHysterese = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRippleControl = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxRippleControl = new System.Windows.Forms.TableLayoutPanel();
            this.labelRVCripple = new System.Windows.Forms.Label();
            this.num_RippleControl = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRippleControlAnalyze = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxRippleControlAnalyze = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxAnalyzeRippleControl = new System.Windows.Forms.CheckBox();
            this.labelRippleControlFrequency = new System.Windows.Forms.Label();
            this.comboBoxRippleControlFrequency = new System.Windows.Forms.ComboBox();
            this.labelRippleControlPhase = new System.Windows.Forms.Label();
            this.comboBoxRippleControlPhase = new System.Windows.Forms.ComboBox();
            this.labelRippleControlTreshold = new System.Windows.Forms.Label();
            this.numRippleControlTreshold = new System.Windows.Forms.NumericUpDown();
            this.labelRippleControlHeaderTolerance = new System.Windows.Forms.Label();
            this.numRippleControlHeaderTolerance = new System.Windows.Forms.NumericUpDown();
            this.labelRippleControlLogic1Tolerance = new System.Windows.Forms.Label();
            this.numRippleControlLogic1Tolerance = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel_tabPage_event = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_event = new System.Windows.Forms.TabPage();
            this.uc_Alarm1 = new PMS.CustomComponents.uc_Alarm();
            this.uc_Alarm2 = new PMS.CustomComponents.uc_Alarm();
            this.uc_Alarm3 = new PMS.CustomComponents.uc_Alarm();
            this.uc_Alarm4 = new PMS.CustomComponents.uc_Alarm();
            this.uc_Alarm5 = new PMS.CustomComponents.uc_Alarm();
            this.uc_Alarm6 = new PMS.CustomComponents.uc_Alarm();
            this.flowLayoutPanel_tabPage_alarm = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_alarm = new System.Windows.Forms.TabPage();
            this.groupBoxFlash = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxFlash = new System.Windows.Forms.TableLayoutPanel();
            this.uc_splitterSelector1 = new PMS.uc_splitterSelector();
            this.labelEventsHeads = new System.Windows.Forms.Label();
            this.numEventsHead = new System.Windows.Forms.NumericUpDown();
            this.labelEventsRecords = new System.Windows.Forms.Label();
            this.numEventsRecord = new System.Windows.Forms.NumericUpDown();
            this.labelTransientsHeads = new System.Windows.Forms.Label();
            this.numTransHead = new System.Windows.Forms.NumericUpDown();
            this.labelTransientsRecords = new System.Windows.Forms.Label();
            this.numTransRecord = new System.Windows.Forms.NumericUpDown();
            this.labelSaveValues = new System.Windows.Forms.Label();
            this.numSaveValues = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBox3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelEventsHead = new System.Windows.Forms.Label();
            this.labelEventsHeadsPercent = new System.Windows.Forms.Label();
            this.labelEventsRecord = new System.Windows.Forms.Label();
            this.labelEventsRecordsPercent = new System.Windows.Forms.Label();
            this.labelTransHead = new System.Windows.Forms.Label();
            this.labelTransientsHeadsPercent = new System.Windows.Forms.Label();
            this.labelTransRecord = new System.Windows.Forms.Label();
            this.labelTransientsRecordsPercent = new System.Windows.Forms.Label();
            this.labelSaveValue = new System.Windows.Forms.Label();
            this.labelSaveValuesPercent = new System.Windows.Forms.Label();
            this.groupBoxEraseData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxEraseData = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxEraseMinMax = new System.Windows.Forms.CheckBox();
            this.checkBoxEraseEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxEraseTransients = new System.Windows.Forms.CheckBox();
            this.checkBoxEraseFlags = new System.Windows.Forms.CheckBox();
            this.checkBoxEraseEnergy = new System.Windows.Forms.CheckBox();
            this.checkBoxErasePowerCuts = new System.Windows.Forms.CheckBox();
            this.checkBoxEraseValues = new System.Windows.Forms.CheckBox();
            this.checkBoxEraseElectricityMeter = new System.Windows.Forms.CheckBox();
            this.buttonEraseSelected = new System.Windows.Forms.Button();
            this.flowLayoutPanel_tabPage_memory = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_memory = new System.Windows.Forms.TabPage();
            this.uc_ValuePLA404selector = new PMS.CustomComponents.uc_ValuePLA404selector();
            this.flowLayoutPanel_tabPage_log = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_log = new System.Windows.Forms.TabPage();
            this.groupBoxSmtp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxSmtp = new System.Windows.Forms.TableLayoutPanel();
            this.labelSmtpServer = new System.Windows.Forms.Label();
            this.textBoxSmtpAddress = new System.Windows.Forms.TextBox();
            this.labelSmtpPort = new System.Windows.Forms.Label();
            this.numericUpDownSmtpPort = new System.Windows.Forms.NumericUpDown();
            this.labelSmtpEmail = new System.Windows.Forms.Label();
            this.textBoxSmtpEmail = new System.Windows.Forms.TextBox();
            this.labelSmtpUsername = new System.Windows.Forms.Label();
            this.textBoxSmtpUsername = new System.Windows.Forms.TextBox();
            this.labelSmtpPassword = new System.Windows.Forms.Label();
            this.textBoxSmtpPassword = new System.Windows.Forms.TextBox();
            this.groupBoxRecipients = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxRecipients = new System.Windows.Forms.TableLayoutPanel();
            this.emailRecipientSettings1 = new PMS.EmailRecipientSettings();
            this.emailRecipientSettings2 = new PMS.EmailRecipientSettings();
            this.emailRecipientSettings3 = new PMS.EmailRecipientSettings();
            this.emailRecipientSettings4 = new PMS.EmailRecipientSettings();
            this.groupBoxSendWhen = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxSendWhen = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxEmailRvc = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailInt = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailImax = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailDip = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailSwell = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailDiff = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailAbs = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailAlarm = new System.Windows.Forms.CheckBox();
            this.labelSendTimeInterval = new System.Windows.Forms.Label();
            this.uc_TimeIntervalPickerSendTime = new PMS.uc_TimeIntervalPickerHMS();
            this.flowLayoutPanel_tabPage_email = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_email = new System.Windows.Forms.TabPage();
            this.groupBoxProfiles = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxProfiles = new System.Windows.Forms.TableLayoutPanel();
            this.listBoxProfiles = new System.Windows.Forms.ListView();
            this.ProfileName = new System.Windows.Forms.ColumnHeader();
            this.ProfileSize = new System.Windows.Forms.ColumnHeader();
            this.buttonProfileDelete = new System.Windows.Forms.Button();
            this.MemoryEmptySpace = new System.Windows.Forms.Label();
            this.groupBoxActualProfile = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_groupBoxActualProfile = new System.Windows.Forms.TableLayoutPanel();
            this.labelProfileName = new System.Windows.Forms.Label();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.labelProfileStart = new System.Windows.Forms.Label();
            this.dateTimePickerProfileStart = new System.Windows.Forms.DateTimePicker();
            this.checkBoxProfileStartImmediatelly = new System.Windows.Forms.CheckBox();
            this.labelProfileEnd = new System.Windows.Forms.Label();
            this.checkBoxProfileEnd = new System.Windows.Forms.CheckBox();
            this.dateTimePickerProfileEnd = new System.Windows.Forms.DateTimePicker();
            this.labelProfileStatus = new System.Windows.Forms.Label();
            this.buttonStopProfile = new System.Windows.Forms.Button();
            this.flowLayoutPanel_tabPage_Profiles = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_Profiles = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_panel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_about_info = new System.Windows.Forms.Label();
            this.label_about_hwtype = new System.Windows.Forms.Label();
            this.label_HW_TYPE = new System.Windows.Forms.Label();
            this.label_about_verhw = new System.Windows.Forms.Label();
            this.label_HW_VERSION = new System.Windows.Forms.Label();
            this.label_about_firm = new System.Windows.Forms.Label();
            this.label_SW_VERSION = new System.Windows.Forms.Label();
            this.labelAboutSn = new System.Windows.Forms.Label();
            this.labelSn = new System.Windows.Forms.Label();
            this.flowLayoutPanel_tabPage_about = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_about = new System.Windows.Forms.TabPage();
            this.timerRefreshTime = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStripConfigure.SuspendLayout();
            this.tabControlConfig.SuspendLayout();
            this.groupBox_main1.SuspendLayout();
            this.tableLayoutPanel_groupBox_main1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel_groupBox2.SuspendLayout();
            this.groupBoxAverage.SuspendLayout();
            this.tableLayoutPanel_groupBoxAverage.SuspendLayout();
            this.groupBoxTypeConnection.SuspendLayout();
            this.tableLayoutPanel_groupBoxTypeConnection.SuspendLayout();
            this.groupBoxVoltageTransformers.SuspendLayout();
            this.tableLayoutPanel_groupBoxVoltageTransformers.SuspendLayout();
            this.groupBoxRogowskiTransformer.SuspendLayout();
            this.tableLayoutPanel_groupBoxRogowskiTransformer.SuspendLayout();
            this.flowLayoutPanel_tabPage_main.SuspendLayout();
            this.tabPage_main.SuspendLayout();
            this.groupBoxEthernet.SuspendLayout();
            this.tableLayoutPanel_groupBoxEthernet.SuspendLayout();
            this.groupBoxDhcp.SuspendLayout();
            this.tableLayoutPanel_groupBoxDhcp.SuspendLayout();
            this.groupBoxWebServer.SuspendLayout();
            this.tableLayoutPanel_groupBoxWebServer.SuspendLayout();
            this.groupBoxFTPserver.SuspendLayout();
            this.tableLayoutPanel_groupBoxFTPserver.SuspendLayout();
            this.groupBoxModBusTCP.SuspendLayout();
            this.tableLayoutPanel_groupBoxModBusTCP.SuspendLayout();
            this.groupBoxWifi.SuspendLayout();
            this.tableLayoutPanel_groupBoxWifi.SuspendLayout();
            this.flowLayoutPanel_tabPage_ethernet.SuspendLayout();
            this.tabPage_ethernet.SuspendLayout();
            this.groupBoxNTP.SuspendLayout();
            this.tableLayoutPanel_groupBoxNTP.SuspendLayout();
            this.groupBoxNTPlist.SuspendLayout();
            this.tableLayoutPanel_groupBoxNTPlist.SuspendLayout();
            this.groupBoxTimeZone.SuspendLayout();
            this.tableLayoutPanel_groupBoxTimeZone.SuspendLayout();
            this.groupBoxDaylight.SuspendLayout();
            this.tableLayoutPanel_groupBoxDaylight.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel_groupBox1.SuspendLayout();
            this.flowLayoutPanel_tabPage_NTP.SuspendLayout();
            this.tabPage_NTP.SuspendLayout();
            this.groupBoxTransient.SuspendLayout();
            this.tableLayoutPanel_groupBoxTransient.SuspendLayout();
            this.groupBoxVoltageTransient.SuspendLayout();
            this.tableLayoutPanel_groupBoxVoltageTransient.SuspendLayout();
            this.groupBoxCurrentTransient.SuspendLayout();
            this.tableLayoutPanel_groupBoxCurrentTransient.SuspendLayout();
            this.groupBoxRecordSettingsTran.SuspendLayout();
            this.tableLayoutPanel_groupBoxRecordSettingsTran.SuspendLayout();
            this.flowLayoutPanel_tabPage_transient.SuspendLayout();
            this.tabPage_transient.SuspendLayout();
            this.groupBoxEvent.SuspendLayout();
            this.tableLayoutPanel_groupBoxEvent.SuspendLayout();
            this.groupBoxRecordSettings.SuspendLayout();
            this.tableLayoutPanel_groupBoxRecordSettings.SuspendLayout();
            this.groupBoxEventVoltage.SuspendLayout();
            this.tableLayoutPanel_groupBoxEventVoltage.SuspendLayout();
            this.groupBoxOverVoltage.SuspendLayout();
            this.tableLayoutPanel_groupBoxOverVoltage.SuspendLayout();
            this.groupBoxUnderVoltage.SuspendLayout();
            this.tableLayoutPanel_groupBoxUnderVoltage.SuspendLayout();
            this.groupBoxInterrupt.SuspendLayout();
            this.tableLayoutPanel_groupBoxInterrupt.SuspendLayout();
            this.groupBoxEventCurrent.SuspendLayout();
            this.tableLayoutPanel_groupBoxEventCurrent.SuspendLayout();
            this.groupBoxOverCurrent.SuspendLayout();
            this.tableLayoutPanel_groupBoxOverCurrent.SuspendLayout();
            this.groupBoxRVC.SuspendLayout();
            this.tableLayoutPanel_groupBoxRVC.SuspendLayout();
            this.groupBoxRippleControl.SuspendLayout();
            this.tableLayoutPanel_groupBoxRippleControl.SuspendLayout();
            this.groupBoxRippleControlAnalyze.SuspendLayout();
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.SuspendLayout();
            this.flowLayoutPanel_tabPage_event.SuspendLayout();
            this.tabPage_event.SuspendLayout();
            this.flowLayoutPanel_tabPage_alarm.SuspendLayout();
            this.tabPage_alarm.SuspendLayout();
            this.groupBoxFlash.SuspendLayout();
            this.tableLayoutPanel_groupBoxFlash.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel_groupBox3.SuspendLayout();
            this.groupBoxEraseData.SuspendLayout();
            this.tableLayoutPanel_groupBoxEraseData.SuspendLayout();
            this.flowLayoutPanel_tabPage_memory.SuspendLayout();
            this.tabPage_memory.SuspendLayout();
            this.flowLayoutPanel_tabPage_log.SuspendLayout();
            this.tabPage_log.SuspendLayout();
            this.groupBoxSmtp.SuspendLayout();
            this.tableLayoutPanel_groupBoxSmtp.SuspendLayout();
            this.groupBoxRecipients.SuspendLayout();
            this.tableLayoutPanel_groupBoxRecipients.SuspendLayout();
            this.groupBoxSendWhen.SuspendLayout();
            this.tableLayoutPanel_groupBoxSendWhen.SuspendLayout();
            this.flowLayoutPanel_tabPage_email.SuspendLayout();
            this.tabPage_email.SuspendLayout();
            this.groupBoxProfiles.SuspendLayout();
            this.tableLayoutPanel_groupBoxProfiles.SuspendLayout();
            this.groupBoxActualProfile.SuspendLayout();
            this.tableLayoutPanel_groupBoxActualProfile.SuspendLayout();
            this.flowLayoutPanel_tabPage_Profiles.SuspendLayout();
            this.tabPage_Profiles.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel_panel1.SuspendLayout();
            this.flowLayoutPanel_tabPage_about.SuspendLayout();
            this.tabPage_about.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementNominalVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementNominalCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementTimeAverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTypeConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementVoltageTransformerPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementVoltageTransformerSecundary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRogowskiPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRogowskiSecondary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EthernetWebPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EthernetFtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EthernetModbusPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWifiDhcpValidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWifiDhcpNumberOfIps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_UTC_offset_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_UTC_offset_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaylightOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientAbsoluteTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientDifferentTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientIncreaseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientAbsoluteCurrentTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientDifferentCurrentTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientCurrentIncreaseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientCurrentDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientPreTrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientPosTrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventPreTrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventPosTrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventOverVoltageTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventOverVoltageHysterese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventUnderVoltageTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventUnderVoltageHysterese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventInterruptTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventInterruptHysterese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventOverCurrentTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventOverCurrentHysterese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RVCTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RVCHysterese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RippleControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRippleControlTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRippleControlHeaderTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRippleControlLogic1Tolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEventsHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEventsRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTransHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTransRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaveValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_WRITECONFIG,
            this.toolStripSeparator1,
            this.toolStripButton_IMPORTCONFIG,
            this.toolStripButton_EXPORTCONFIG});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1024, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton_WRITECONFIG
            // 
            this.toolStripButton_WRITECONFIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_WRITECONFIG.Enabled = false;
            this.toolStripButton_WRITECONFIG.Name = "toolStripButton_WRITECONFIG";
            this.toolStripButton_WRITECONFIG.Text = "Write";
            this.toolStripButton_WRITECONFIG.Click += new System.EventHandler(this.toolStripButton_WRITECONFIG_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton_IMPORTCONFIG
            // 
            this.toolStripButton_IMPORTCONFIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_IMPORTCONFIG.Enabled = false;
            this.toolStripButton_IMPORTCONFIG.Name = "toolStripButton_IMPORTCONFIG";
            this.toolStripButton_IMPORTCONFIG.Text = "Import";
            this.toolStripButton_IMPORTCONFIG.Click += new System.EventHandler(this.toolStripButton_IMPORTCONFIG_Click);
            // 
            // toolStripButton_EXPORTCONFIG
            // 
            this.toolStripButton_EXPORTCONFIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_EXPORTCONFIG.Enabled = false;
            this.toolStripButton_EXPORTCONFIG.Name = "toolStripButton_EXPORTCONFIG";
            this.toolStripButton_EXPORTCONFIG.Text = "Export";
            this.toolStripButton_EXPORTCONFIG.Click += new System.EventHandler(this.toolStripButton_EXPORTCONFIG_Click);
            // 
            // statusStripConfigure
            // 
            this.statusStripConfigure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConfigure});
            this.statusStripConfigure.Location = new System.Drawing.Point(0, 706);
            this.statusStripConfigure.Name = "statusStripConfigure";
            this.statusStripConfigure.Size = new System.Drawing.Size(1024, 22);
            this.statusStripConfigure.TabIndex = 2;
            // 
            // toolStripStatusLabelConfigure
            // 
            this.toolStripStatusLabelConfigure.Name = "toolStripStatusLabelConfigure";
            // 
            // tabControlConfig
            // 
            this.tabControlConfig.Controls.Add(this.tabPage_main);
            this.tabControlConfig.Controls.Add(this.tabPage_ethernet);
            this.tabControlConfig.Controls.Add(this.tabPage_NTP);
            this.tabControlConfig.Controls.Add(this.tabPage_transient);
            this.tabControlConfig.Controls.Add(this.tabPage_event);
            this.tabControlConfig.Controls.Add(this.tabPage_alarm);
            this.tabControlConfig.Controls.Add(this.tabPage_memory);
            this.tabControlConfig.Controls.Add(this.tabPage_log);
            this.tabControlConfig.Controls.Add(this.tabPage_email);
            this.tabControlConfig.Controls.Add(this.tabPage_Profiles);
            this.tabControlConfig.Controls.Add(this.tabPage_about);
            this.tabControlConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlConfig.Location = new System.Drawing.Point(0, 25);
            this.tabControlConfig.Name = "tabControlConfig";
            this.tabControlConfig.SelectedIndex = 0;
            this.tabControlConfig.Size = new System.Drawing.Size(1024, 681);
            this.tabControlConfig.TabIndex = 1;
            // 
            // groupBox_main1
            // 
            this.groupBox_main1.Controls.Add(this.tableLayoutPanel_groupBox_main1);
            this.groupBox_main1.Name = "groupBox_main1";
            this.groupBox_main1.Size = new System.Drawing.Size(374, 139);
            this.groupBox_main1.TabIndex = 4;
            this.groupBox_main1.TabStop = false;
            this.groupBox_main1.Text = "Measuring inputs";
            // 
            // tableLayoutPanel_groupBox_main1
            // 
            this.tableLayoutPanel_groupBox_main1.ColumnCount = 2;
            this.tableLayoutPanel_groupBox_main1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBox_main1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tableLayoutPanel_groupBox_main1.Controls.Add(this.labelNominal, 0, 0);
            this.tableLayoutPanel_groupBox_main1.Controls.Add(this.num_MeasurementNominalVoltage, 1, 0);
            this.tableLayoutPanel_groupBox_main1.Controls.Add(this.labelNominalCurrent, 0, 1);
            this.tableLayoutPanel_groupBox_main1.Controls.Add(this.num_MeasurementNominalCurrent, 1, 1);
            this.tableLayoutPanel_groupBox_main1.Controls.Add(this.label_main1_FREQ, 0, 2);
            this.tableLayoutPanel_groupBox_main1.Controls.Add(this.combo_MeasurementFrequency, 1, 2);
            this.tableLayoutPanel_groupBox_main1.Controls.Add(this.labelFlicker, 0, 3);
            this.tableLayoutPanel_groupBox_main1.Controls.Add(this.combo_MeasurementFlicker, 1, 3);
            this.tableLayoutPanel_groupBox_main1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBox_main1.Name = "tableLayoutPanel_groupBox_main1";
            this.tableLayoutPanel_groupBox_main1.RowCount = 4;
            this.tableLayoutPanel_groupBox_main1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBox_main1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBox_main1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBox_main1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBox_main1.Size = new System.Drawing.Size(362, 114);
            this.tableLayoutPanel_groupBox_main1.TabIndex = 0;
            // 
            // labelNominal
            // 
            this.labelNominal.Name = "labelNominal";
            this.labelNominal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNominal.AutoSize = true;
            this.labelNominal.Text = "Nominal voltage (V)";
            // 
            // num_MeasurementNominalVoltage
            // 
            this.num_MeasurementNominalVoltage.Name = "num_MeasurementNominalVoltage";
            this.num_MeasurementNominalVoltage.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_MeasurementNominalVoltage.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementNominalVoltage.TabIndex = 0;
            this.num_MeasurementNominalVoltage.ValueChanged += new System.EventHandler(this.num_MeasurementNominalVoltage_ValueChanged);
            // 
            // labelNominalCurrent
            // 
            this.labelNominalCurrent.Name = "labelNominalCurrent";
            this.labelNominalCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNominalCurrent.AutoSize = true;
            this.labelNominalCurrent.Text = "Nominal current (A)";
            // 
            // num_MeasurementNominalCurrent
            // 
            this.num_MeasurementNominalCurrent.Name = "num_MeasurementNominalCurrent";
            this.num_MeasurementNominalCurrent.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_MeasurementNominalCurrent.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementNominalCurrent.TabIndex = 1;
            this.num_MeasurementNominalCurrent.ValueChanged += new System.EventHandler(this.num_MeasurementNominalCurrent_ValueChanged);
            // 
            // label_main1_FREQ
            // 
            this.label_main1_FREQ.Name = "label_main1_FREQ";
            this.label_main1_FREQ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_main1_FREQ.AutoSize = true;
            this.label_main1_FREQ.Text = "Frequency";
            // 
            // combo_MeasurementFrequency
            // 
            this.combo_MeasurementFrequency.Name = "combo_MeasurementFrequency";
            this.combo_MeasurementFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_MeasurementFrequency.FormattingEnabled = true;
            this.combo_MeasurementFrequency.Size = new System.Drawing.Size(180, 21);
            this.combo_MeasurementFrequency.TabIndex = 2;
            // 
            // labelFlicker
            // 
            this.labelFlicker.Name = "labelFlicker";
            this.labelFlicker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFlicker.AutoSize = true;
            this.labelFlicker.Text = "Flicker";
            // 
            // combo_MeasurementFlicker
            // 
            this.combo_MeasurementFlicker.Name = "combo_MeasurementFlicker";
            this.combo_MeasurementFlicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_MeasurementFlicker.FormattingEnabled = true;
            this.combo_MeasurementFlicker.Size = new System.Drawing.Size(180, 21);
            this.combo_MeasurementFlicker.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel_groupBox2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(374, 54);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Energy";
            // 
            // tableLayoutPanel_groupBox2
            // 
            this.tableLayoutPanel_groupBox2.ColumnCount = 2;
            this.tableLayoutPanel_groupBox2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBox2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tableLayoutPanel_groupBox2.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel_groupBox2.Controls.Add(this.combo_EnergyInterval, 1, 0);
            this.tableLayoutPanel_groupBox2.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBox2.Name = "tableLayoutPanel_groupBox2";
            this.tableLayoutPanel_groupBox2.RowCount = 1;
            this.tableLayoutPanel_groupBox2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBox2.Size = new System.Drawing.Size(362, 29);
            this.tableLayoutPanel_groupBox2.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Text = "Energy interval";
            // 
            // combo_EnergyInterval
            // 
            this.combo_EnergyInterval.Name = "combo_EnergyInterval";
            this.combo_EnergyInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_EnergyInterval.FormattingEnabled = true;
            this.combo_EnergyInterval.Size = new System.Drawing.Size(180, 21);
            this.combo_EnergyInterval.TabIndex = 5;
            // 
            // groupBoxAverage
            // 
            this.groupBoxAverage.Controls.Add(this.tableLayoutPanel_groupBoxAverage);
            this.groupBoxAverage.Name = "groupBoxAverage";
            this.groupBoxAverage.Size = new System.Drawing.Size(374, 82);
            this.groupBoxAverage.TabIndex = 9;
            this.groupBoxAverage.TabStop = false;
            this.groupBoxAverage.Text = "Average values";
            // 
            // tableLayoutPanel_groupBoxAverage
            // 
            this.tableLayoutPanel_groupBoxAverage.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxAverage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxAverage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tableLayoutPanel_groupBoxAverage.Controls.Add(this.labelAverageType, 0, 0);
            this.tableLayoutPanel_groupBoxAverage.Controls.Add(this.combo_MeasurementTypeAverage, 1, 0);
            this.tableLayoutPanel_groupBoxAverage.Controls.Add(this.labelAverageRange, 0, 1);
            this.tableLayoutPanel_groupBoxAverage.Controls.Add(this.num_MeasurementTimeAverage, 1, 1);
            this.tableLayoutPanel_groupBoxAverage.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxAverage.Name = "tableLayoutPanel_groupBoxAverage";
            this.tableLayoutPanel_groupBoxAverage.RowCount = 2;
            this.tableLayoutPanel_groupBoxAverage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxAverage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxAverage.Size = new System.Drawing.Size(362, 57);
            this.tableLayoutPanel_groupBoxAverage.TabIndex = 0;
            // 
            // labelAverageType
            // 
            this.labelAverageType.Name = "labelAverageType";
            this.labelAverageType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAverageType.AutoSize = true;
            this.labelAverageType.Text = "Average type";
            // 
            // combo_MeasurementTypeAverage
            // 
            this.combo_MeasurementTypeAverage.Name = "combo_MeasurementTypeAverage";
            this.combo_MeasurementTypeAverage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_MeasurementTypeAverage.FormattingEnabled = true;
            this.combo_MeasurementTypeAverage.Size = new System.Drawing.Size(180, 21);
            this.combo_MeasurementTypeAverage.TabIndex = 7;
            // 
            // labelAverageRange
            // 
            this.labelAverageRange.Name = "labelAverageRange";
            this.labelAverageRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAverageRange.AutoSize = true;
            this.labelAverageRange.Text = "Average interval";
            // 
            // num_MeasurementTimeAverage
            // 
            this.num_MeasurementTimeAverage.Name = "num_MeasurementTimeAverage";
            this.num_MeasurementTimeAverage.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_MeasurementTimeAverage.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementTimeAverage.TabIndex = 8;
            // 
            // groupBoxTypeConnection
            // 
            this.groupBoxTypeConnection.Controls.Add(this.tableLayoutPanel_groupBoxTypeConnection);
            this.groupBoxTypeConnection.Name = "groupBoxTypeConnection";
            this.groupBoxTypeConnection.Size = new System.Drawing.Size(218, 182);
            this.groupBoxTypeConnection.TabIndex = 11;
            this.groupBoxTypeConnection.TabStop = false;
            this.groupBoxTypeConnection.Text = "Connection";
            // 
            // tableLayoutPanel_groupBoxTypeConnection
            // 
            this.tableLayoutPanel_groupBoxTypeConnection.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxTypeConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tableLayoutPanel_groupBoxTypeConnection.Controls.Add(this.combo_TypeConnectionUI, 0, 0);
            this.tableLayoutPanel_groupBoxTypeConnection.Controls.Add(this.pictureBoxTypeConnection, 0, 1);
            this.tableLayoutPanel_groupBoxTypeConnection.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxTypeConnection.Name = "tableLayoutPanel_groupBoxTypeConnection";
            this.tableLayoutPanel_groupBoxTypeConnection.RowCount = 2;
            this.tableLayoutPanel_groupBoxTypeConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxTypeConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel_groupBoxTypeConnection.Size = new System.Drawing.Size(206, 157);
            this.tableLayoutPanel_groupBoxTypeConnection.TabIndex = 0;
            // 
            // combo_TypeConnectionUI
            // 
            this.combo_TypeConnectionUI.Name = "combo_TypeConnectionUI";
            this.combo_TypeConnectionUI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_TypeConnectionUI.FormattingEnabled = true;
            this.combo_TypeConnectionUI.Size = new System.Drawing.Size(180, 21);
            this.combo_TypeConnectionUI.TabIndex = 10;
            this.combo_TypeConnectionUI.SelectedIndexChanged += new System.EventHandler(this.combo_TypeConnectionUI_SelectedIndexChanged);
            // 
            // pictureBoxTypeConnection
            // 
            this.pictureBoxTypeConnection.Name = "pictureBoxTypeConnection";
            this.pictureBoxTypeConnection.Size = new System.Drawing.Size(200, 120);
            this.pictureBoxTypeConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxTypeConnection.TabStop = false;
            // 
            // groupBoxVoltageTransformers
            // 
            this.groupBoxVoltageTransformers.Controls.Add(this.tableLayoutPanel_groupBoxVoltageTransformers);
            this.groupBoxVoltageTransformers.Name = "groupBoxVoltageTransformers";
            this.groupBoxVoltageTransformers.Size = new System.Drawing.Size(294, 81);
            this.groupBoxVoltageTransformers.TabIndex = 14;
            this.groupBoxVoltageTransformers.TabStop = false;
            this.groupBoxVoltageTransformers.Text = "Voltage transformer";
            // 
            // tableLayoutPanel_groupBoxVoltageTransformers
            // 
            this.tableLayoutPanel_groupBoxVoltageTransformers.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxVoltageTransformers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxVoltageTransformers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxVoltageTransformers.Controls.Add(this.label_TR_V_primary, 0, 0);
            this.tableLayoutPanel_groupBoxVoltageTransformers.Controls.Add(this.num_MeasurementVoltageTransformerPrimary, 1, 0);
            this.tableLayoutPanel_groupBoxVoltageTransformers.Controls.Add(this.label_TR_V_secondary, 0, 1);
            this.tableLayoutPanel_groupBoxVoltageTransformers.Controls.Add(this.num_MeasurementVoltageTransformerSecundary, 1, 1);
            this.tableLayoutPanel_groupBoxVoltageTransformers.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxVoltageTransformers.Name = "tableLayoutPanel_groupBoxVoltageTransformers";
            this.tableLayoutPanel_groupBoxVoltageTransformers.RowCount = 2;
            this.tableLayoutPanel_groupBoxVoltageTransformers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxVoltageTransformers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxVoltageTransformers.Size = new System.Drawing.Size(282, 56);
            this.tableLayoutPanel_groupBoxVoltageTransformers.TabIndex = 0;
            // 
            // label_TR_V_primary
            // 
            this.label_TR_V_primary.Name = "label_TR_V_primary";
            this.label_TR_V_primary.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TR_V_primary.AutoSize = true;
            this.label_TR_V_primary.Text = "Primary (V)";
            // 
            // num_MeasurementVoltageTransformerPrimary
            // 
            this.num_MeasurementVoltageTransformerPrimary.Name = "num_MeasurementVoltageTransformerPrimary";
            this.num_MeasurementVoltageTransformerPrimary.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_MeasurementVoltageTransformerPrimary.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementVoltageTransformerPrimary.TabIndex = 12;
            // 
            // label_TR_V_secondary
            // 
            this.label_TR_V_secondary.Name = "label_TR_V_secondary";
            this.label_TR_V_secondary.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TR_V_secondary.AutoSize = true;
            this.label_TR_V_secondary.Text = "Secondary (V)";
            // 
            // num_MeasurementVoltageTransformerSecundary
            // 
            this.num_MeasurementVoltageTransformerSecundary.Name = "num_MeasurementVoltageTransformerSecundary";
            this.num_MeasurementVoltageTransformerSecundary.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_MeasurementVoltageTransformerSecundary.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementVoltageTransformerSecundary.TabIndex = 13;
            // 
            // groupBoxRogowskiTransformer
            // 
            this.groupBoxRogowskiTransformer.Controls.Add(this.tableLayoutPanel_groupBoxRogowskiTransformer);
            this.groupBoxRogowskiTransformer.Name = "groupBoxRogowskiTransformer";
            this.groupBoxRogowskiTransformer.Size = new System.Drawing.Size(374, 139);
            this.groupBoxRogowskiTransformer.TabIndex = 19;
            this.groupBoxRogowskiTransformer.TabStop = false;
            this.groupBoxRogowskiTransformer.Text = "Current input";
            // 
            // tableLayoutPanel_groupBoxRogowskiTransformer
            // 
            this.tableLayoutPanel_groupBoxRogowskiTransformer.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxRogowskiTransformer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxRogowskiTransformer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Controls.Add(this.labelRogowskiVsClamps, 0, 0);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Controls.Add(this.comboBoxRogowskiVsClamps, 1, 0);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Controls.Add(this.labelRogowskiTransformerRatio, 0, 1);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Controls.Add(this.combo_RogowskiTransformerRatio, 1, 1);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Controls.Add(this.labelRogowskiPrimary, 0, 2);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Controls.Add(this.numericUpDownRogowskiPrimary, 1, 2);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Controls.Add(this.labelRogowskiSecondary, 0, 3);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Controls.Add(this.numericUpDownRogowskiSecondary, 1, 3);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Name = "tableLayoutPanel_groupBoxRogowskiTransformer";
            this.tableLayoutPanel_groupBoxRogowskiTransformer.RowCount = 4;
            this.tableLayoutPanel_groupBoxRogowskiTransformer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxRogowskiTransformer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxRogowskiTransformer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRogowskiTransformer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRogowskiTransformer.Size = new System.Drawing.Size(362, 114);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.TabIndex = 0;
            // 
            // labelRogowskiVsClamps
            // 
            this.labelRogowskiVsClamps.Name = "labelRogowskiVsClamps";
            this.labelRogowskiVsClamps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRogowskiVsClamps.AutoSize = true;
            this.labelRogowskiVsClamps.Text = "Current input";
            // 
            // comboBoxRogowskiVsClamps
            // 
            this.comboBoxRogowskiVsClamps.Name = "comboBoxRogowskiVsClamps";
            this.comboBoxRogowskiVsClamps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRogowskiVsClamps.FormattingEnabled = true;
            this.comboBoxRogowskiVsClamps.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRogowskiVsClamps.TabIndex = 15;
            this.comboBoxRogowskiVsClamps.SelectedIndexChanged += new System.EventHandler(this.comboBoxRogowskiVsClamps_SelectedIndexChanged);
            // 
            // labelRogowskiTransformerRatio
            // 
            this.labelRogowskiTransformerRatio.Name = "labelRogowskiTransformerRatio";
            this.labelRogowskiTransformerRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRogowskiTransformerRatio.AutoSize = true;
            this.labelRogowskiTransformerRatio.Text = "Measuring range";
            // 
            // combo_RogowskiTransformerRatio
            // 
            this.combo_RogowskiTransformerRatio.Name = "combo_RogowskiTransformerRatio";
            this.combo_RogowskiTransformerRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_RogowskiTransformerRatio.FormattingEnabled = true;
            this.combo_RogowskiTransformerRatio.Size = new System.Drawing.Size(180, 21);
            this.combo_RogowskiTransformerRatio.TabIndex = 16;
            // 
            // labelRogowskiPrimary
            // 
            this.labelRogowskiPrimary.Name = "labelRogowskiPrimary";
            this.labelRogowskiPrimary.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRogowskiPrimary.AutoSize = true;
            this.labelRogowskiPrimary.Text = "Primary (A)";
            // 
            // numericUpDownRogowskiPrimary
            // 
            this.numericUpDownRogowskiPrimary.Name = "numericUpDownRogowskiPrimary";
            this.numericUpDownRogowskiPrimary.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownRogowskiPrimary.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownRogowskiPrimary.TabIndex = 17;
            // 
            // labelRogowskiSecondary
            // 
            this.labelRogowskiSecondary.Name = "labelRogowskiSecondary";
            this.labelRogowskiSecondary.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRogowskiSecondary.AutoSize = true;
            this.labelRogowskiSecondary.Text = "Secondary (A)";
            // 
            // numericUpDownRogowskiSecondary
            // 
            this.numericUpDownRogowskiSecondary.Name = "numericUpDownRogowskiSecondary";
            this.numericUpDownRogowskiSecondary.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownRogowskiSecondary.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownRogowskiSecondary.TabIndex = 18;
            // 
            // flowLayoutPanel_tabPage_main
            // 
            this.flowLayoutPanel_tabPage_main.Controls.Add(this.groupBox_main1);
            this.flowLayoutPanel_tabPage_main.Controls.Add(this.groupBox2);
            this.flowLayoutPanel_tabPage_main.Controls.Add(this.groupBoxAverage);
            this.flowLayoutPanel_tabPage_main.Controls.Add(this.groupBoxTypeConnection);
            this.flowLayoutPanel_tabPage_main.Controls.Add(this.groupBoxVoltageTransformers);
            this.flowLayoutPanel_tabPage_main.Controls.Add(this.groupBoxRogowskiTransformer);
            this.flowLayoutPanel_tabPage_main.AutoScroll = true;
            this.flowLayoutPanel_tabPage_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_main.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_main.Name = "flowLayoutPanel_tabPage_main";
            this.flowLayoutPanel_tabPage_main.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_main.TabIndex = 0;
            // 
            // tabPage_main
            // 
            this.tabPage_main.Controls.Add(this.flowLayoutPanel_tabPage_main);
            this.tabPage_main.Location = new System.Drawing.Point(4, 22);
            this.tabPage_main.Name = "tabPage_main";
            this.tabPage_main.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_main.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_main.TabIndex = 0;
            this.tabPage_main.Text = "Main parameters";
            this.tabPage_main.UseVisualStyleBackColor = true;
            // 
            // groupBoxEthernet
            // 
            this.groupBoxEthernet.Controls.Add(this.tableLayoutPanel_groupBoxEthernet);
            this.groupBoxEthernet.Name = "groupBoxEthernet";
            this.groupBoxEthernet.Size = new System.Drawing.Size(354, 190);
            this.groupBoxEthernet.TabIndex = 26;
            this.groupBoxEthernet.TabStop = false;
            this.groupBoxEthernet.Text = "Ethernet";
            // 
            // tableLayoutPanel_groupBoxEthernet
            // 
            this.tableLayoutPanel_groupBoxEthernet.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxEthernet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxEthernet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.check_EthernetYesNo, 0, 0);
            this.tableLayoutPanel_groupBoxEthernet.SetColumnSpan(this.check_EthernetYesNo, 2);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.label_TCP_TCPIP, 0, 1);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.textBox_EthernetIPAddress, 1, 1);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.label_MASK, 0, 2);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.textBox_EthernetMask, 1, 2);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.labelGateway, 0, 3);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.textBox_EthernetGate, 1, 3);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.labelMAC, 0, 4);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.textBox_EthernetMacAddress, 1, 4);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.labelPublicIp, 0, 5);
            this.tableLayoutPanel_groupBoxEthernet.Controls.Add(this.textBox_EthernetExtFtpIp, 1, 5);
            this.tableLayoutPanel_groupBoxEthernet.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxEthernet.Name = "tableLayoutPanel_groupBoxEthernet";
            this.tableLayoutPanel_groupBoxEthernet.RowCount = 6;
            this.tableLayoutPanel_groupBoxEthernet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEthernet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxEthernet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxEthernet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxEthernet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxEthernet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxEthernet.Size = new System.Drawing.Size(342, 165);
            this.tableLayoutPanel_groupBoxEthernet.TabIndex = 0;
            // 
            // check_EthernetYesNo
            // 
            this.check_EthernetYesNo.Name = "check_EthernetYesNo";
            this.check_EthernetYesNo.AutoSize = true;
            this.check_EthernetYesNo.Text = "Enabled";
            this.check_EthernetYesNo.UseVisualStyleBackColor = true;
            this.check_EthernetYesNo.TabIndex = 20;
            this.check_EthernetYesNo.CheckedChanged += new System.EventHandler(this.check_EthernetYesNo_CheckedChanged);
            // 
            // label_TCP_TCPIP
            // 
            this.label_TCP_TCPIP.Name = "label_TCP_TCPIP";
            this.label_TCP_TCPIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TCP_TCPIP.AutoSize = true;
            this.label_TCP_TCPIP.Text = "IP address";
            // 
            // textBox_EthernetIPAddress
            // 
            this.textBox_EthernetIPAddress.Name = "textBox_EthernetIPAddress";
            this.textBox_EthernetIPAddress.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetIPAddress.TabIndex = 21;
            // 
            // label_MASK
            // 
            this.label_MASK.Name = "label_MASK";
            this.label_MASK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MASK.AutoSize = true;
            this.label_MASK.Text = "Subnet mask";
            // 
            // textBox_EthernetMask
            // 
            this.textBox_EthernetMask.Name = "textBox_EthernetMask";
            this.textBox_EthernetMask.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetMask.TabIndex = 22;
            // 
            // labelGateway
            // 
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGateway.AutoSize = true;
            this.labelGateway.Text = "Gateway";
            // 
            // textBox_EthernetGate
            // 
            this.textBox_EthernetGate.Name = "textBox_EthernetGate";
            this.textBox_EthernetGate.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetGate.TabIndex = 23;
            // 
            // labelMAC
            // 
            this.labelMAC.Name = "labelMAC";
            this.labelMAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMAC.AutoSize = true;
            this.labelMAC.Text = "MAC address";
            // 
            // textBox_EthernetMacAddress
            // 
            this.textBox_EthernetMacAddress.Name = "textBox_EthernetMacAddress";
            this.textBox_EthernetMacAddress.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetMacAddress.TabIndex = 24;
            // 
            // labelPublicIp
            // 
            this.labelPublicIp.Name = "labelPublicIp";
            this.labelPublicIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPublicIp.AutoSize = true;
            this.labelPublicIp.Text = "External FTP server";
            // 
            // textBox_EthernetExtFtpIp
            // 
            this.textBox_EthernetExtFtpIp.Name = "textBox_EthernetExtFtpIp";
            this.textBox_EthernetExtFtpIp.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetExtFtpIp.TabIndex = 25;
            // 
            // groupBoxDhcp
            // 
            this.groupBoxDhcp.Controls.Add(this.tableLayoutPanel_groupBoxDhcp);
            this.groupBoxDhcp.Name = "groupBoxDhcp";
            this.groupBoxDhcp.Size = new System.Drawing.Size(218, 50);
            this.groupBoxDhcp.TabIndex = 28;
            this.groupBoxDhcp.TabStop = false;
            this.groupBoxDhcp.Text = "";
            // 
            // tableLayoutPanel_groupBoxDhcp
            // 
            this.tableLayoutPanel_groupBoxDhcp.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxDhcp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tableLayoutPanel_groupBoxDhcp.Controls.Add(this.checkBoxDhcpActive, 0, 0);
            this.tableLayoutPanel_groupBoxDhcp.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxDhcp.Name = "tableLayoutPanel_groupBoxDhcp";
            this.tableLayoutPanel_groupBoxDhcp.RowCount = 1;
            this.tableLayoutPanel_groupBoxDhcp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxDhcp.Size = new System.Drawing.Size(206, 25);
            this.tableLayoutPanel_groupBoxDhcp.TabIndex = 0;
            // 
            // checkBoxDhcpActive
            // 
            this.checkBoxDhcpActive.Name = "checkBoxDhcpActive";
            this.checkBoxDhcpActive.AutoSize = true;
            this.checkBoxDhcpActive.Text = "Enabled";
            this.checkBoxDhcpActive.UseVisualStyleBackColor = true;
            this.checkBoxDhcpActive.TabIndex = 27;
            // 
            // groupBoxWebServer
            // 
            this.groupBoxWebServer.Controls.Add(this.tableLayoutPanel_groupBoxWebServer);
            this.groupBoxWebServer.Name = "groupBoxWebServer";
            this.groupBoxWebServer.Size = new System.Drawing.Size(354, 134);
            this.groupBoxWebServer.TabIndex = 33;
            this.groupBoxWebServer.TabStop = false;
            this.groupBoxWebServer.Text = "Web server";
            // 
            // tableLayoutPanel_groupBoxWebServer
            // 
            this.tableLayoutPanel_groupBoxWebServer.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxWebServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxWebServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tableLayoutPanel_groupBoxWebServer.Controls.Add(this.check_EthernetWebServerYesNo, 0, 0);
            this.tableLayoutPanel_groupBoxWebServer.SetColumnSpan(this.check_EthernetWebServerYesNo, 2);
            this.tableLayoutPanel_groupBoxWebServer.Controls.Add(this.labelWEBlogin, 0, 1);
            this.tableLayoutPanel_groupBoxWebServer.Controls.Add(this.textBox_EthernetWebLogin, 1, 1);
            this.tableLayoutPanel_groupBoxWebServer.Controls.Add(this.labelWEBpasswd, 0, 2);
            this.tableLayoutPanel_groupBoxWebServer.Controls.Add(this.textBox_EthernetWebPassword, 1, 2);
            this.tableLayoutPanel_groupBoxWebServer.Controls.Add(this.labelWEBport, 0, 3);
            this.tableLayoutPanel_groupBoxWebServer.Controls.Add(this.num_EthernetWebPort, 1, 3);
            this.tableLayoutPanel_groupBoxWebServer.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxWebServer.Name = "tableLayoutPanel_groupBoxWebServer";
            this.tableLayoutPanel_groupBoxWebServer.RowCount = 4;
            this.tableLayoutPanel_groupBoxWebServer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxWebServer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxWebServer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxWebServer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxWebServer.Size = new System.Drawing.Size(342, 109);
            this.tableLayoutPanel_groupBoxWebServer.TabIndex = 0;
            // 
            // check_EthernetWebServerYesNo
            // 
            this.check_EthernetWebServerYesNo.Name = "check_EthernetWebServerYesNo";
            this.check_EthernetWebServerYesNo.AutoSize = true;
            this.check_EthernetWebServerYesNo.Text = "Enabled";
            this.check_EthernetWebServerYesNo.UseVisualStyleBackColor = true;
            this.check_EthernetWebServerYesNo.TabIndex = 29;
            this.check_EthernetWebServerYesNo.CheckedChanged += new System.EventHandler(this.check_EthernetWebServerYesNo_CheckedChanged);
            // 
            // labelWEBlogin
            // 
            this.labelWEBlogin.Name = "labelWEBlogin";
            this.labelWEBlogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWEBlogin.AutoSize = true;
            this.labelWEBlogin.Text = "Login";
            // 
            // textBox_EthernetWebLogin
            // 
            this.textBox_EthernetWebLogin.Name = "textBox_EthernetWebLogin";
            this.textBox_EthernetWebLogin.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetWebLogin.TabIndex = 30;
            // 
            // labelWEBpasswd
            // 
            this.labelWEBpasswd.Name = "labelWEBpasswd";
            this.labelWEBpasswd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWEBpasswd.AutoSize = true;
            this.labelWEBpasswd.Text = "Password";
            // 
            // textBox_EthernetWebPassword
            // 
            this.textBox_EthernetWebPassword.Name = "textBox_EthernetWebPassword";
            this.textBox_EthernetWebPassword.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetWebPassword.UseSystemPasswordChar = true;
            this.textBox_EthernetWebPassword.TabIndex = 31;
            // 
            // labelWEBport
            // 
            this.labelWEBport.Name = "labelWEBport";
            this.labelWEBport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWEBport.AutoSize = true;
            this.labelWEBport.Text = "Web port";
            // 
            // num_EthernetWebPort
            // 
            this.num_EthernetWebPort.Name = "num_EthernetWebPort";
            this.num_EthernetWebPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.num_EthernetWebPort.Size = new System.Drawing.Size(100, 20);
            this.num_EthernetWebPort.TabIndex = 32;
            // 
            // groupBoxFTPserver
            // 
            this.groupBoxFTPserver.Controls.Add(this.tableLayoutPanel_groupBoxFTPserver);
            this.groupBoxFTPserver.Name = "groupBoxFTPserver";
            this.groupBoxFTPserver.Size = new System.Drawing.Size(354, 134);
            this.groupBoxFTPserver.TabIndex = 38;
            this.groupBoxFTPserver.TabStop = false;
            this.groupBoxFTPserver.Text = "FTP server";
            // 
            // tableLayoutPanel_groupBoxFTPserver
            // 
            this.tableLayoutPanel_groupBoxFTPserver.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxFTPserver.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxFTPserver.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tableLayoutPanel_groupBoxFTPserver.Controls.Add(this.check_EthernetFtpServerYesNo, 0, 0);
            this.tableLayoutPanel_groupBoxFTPserver.SetColumnSpan(this.check_EthernetFtpServerYesNo, 2);
            this.tableLayoutPanel_groupBoxFTPserver.Controls.Add(this.labelFTPlogin, 0, 1);
            this.tableLayoutPanel_groupBoxFTPserver.Controls.Add(this.textBox_EthernetFtpLogin, 1, 1);
            this.tableLayoutPanel_groupBoxFTPserver.Controls.Add(this.labelFTPpasswd, 0, 2);
            this.tableLayoutPanel_groupBoxFTPserver.Controls.Add(this.textBox_EthernetFtpPassword, 1, 2);
            this.tableLayoutPanel_groupBoxFTPserver.Controls.Add(this.labelFTPport, 0, 3);
            this.tableLayoutPanel_groupBoxFTPserver.Controls.Add(this.num_EthernetFtpPort, 1, 3);
            this.tableLayoutPanel_groupBoxFTPserver.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxFTPserver.Name = "tableLayoutPanel_groupBoxFTPserver";
            this.tableLayoutPanel_groupBoxFTPserver.RowCount = 4;
            this.tableLayoutPanel_groupBoxFTPserver.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxFTPserver.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxFTPserver.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxFTPserver.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxFTPserver.Size = new System.Drawing.Size(342, 109);
            this.tableLayoutPanel_groupBoxFTPserver.TabIndex = 0;
            // 
            // check_EthernetFtpServerYesNo
            // 
            this.check_EthernetFtpServerYesNo.Name = "check_EthernetFtpServerYesNo";
            this.check_EthernetFtpServerYesNo.AutoSize = true;
            this.check_EthernetFtpServerYesNo.Text = "Enabled";
            this.check_EthernetFtpServerYesNo.UseVisualStyleBackColor = true;
            this.check_EthernetFtpServerYesNo.TabIndex = 34;
            this.check_EthernetFtpServerYesNo.CheckedChanged += new System.EventHandler(this.check_EthernetFtpServerYesNo_CheckedChanged);
            // 
            // labelFTPlogin
            // 
            this.labelFTPlogin.Name = "labelFTPlogin";
            this.labelFTPlogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFTPlogin.AutoSize = true;
            this.labelFTPlogin.Text = "Login";
            // 
            // textBox_EthernetFtpLogin
            // 
            this.textBox_EthernetFtpLogin.Name = "textBox_EthernetFtpLogin";
            this.textBox_EthernetFtpLogin.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetFtpLogin.TabIndex = 35;
            // 
            // labelFTPpasswd
            // 
            this.labelFTPpasswd.Name = "labelFTPpasswd";
            this.labelFTPpasswd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFTPpasswd.AutoSize = true;
            this.labelFTPpasswd.Text = "Password";
            // 
            // textBox_EthernetFtpPassword
            // 
            this.textBox_EthernetFtpPassword.Name = "textBox_EthernetFtpPassword";
            this.textBox_EthernetFtpPassword.Size = new System.Drawing.Size(160, 20);
            this.textBox_EthernetFtpPassword.UseSystemPasswordChar = true;
            this.textBox_EthernetFtpPassword.TabIndex = 36;
            // 
            // labelFTPport
            // 
            this.labelFTPport.Name = "labelFTPport";
            this.labelFTPport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFTPport.AutoSize = true;
            this.labelFTPport.Text = "FTP port";
            // 
            // num_EthernetFtpPort
            // 
            this.num_EthernetFtpPort.Name = "num_EthernetFtpPort";
            this.num_EthernetFtpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.num_EthernetFtpPort.Size = new System.Drawing.Size(100, 20);
            this.num_EthernetFtpPort.TabIndex = 37;
            // 
            // groupBoxModBusTCP
            // 
            this.groupBoxModBusTCP.Controls.Add(this.tableLayoutPanel_groupBoxModBusTCP);
            this.groupBoxModBusTCP.Name = "groupBoxModBusTCP";
            this.groupBoxModBusTCP.Size = new System.Drawing.Size(294, 78);
            this.groupBoxModBusTCP.TabIndex = 41;
            this.groupBoxModBusTCP.TabStop = false;
            this.groupBoxModBusTCP.Text = "Modbus TCP";
            // 
            // tableLayoutPanel_groupBoxModBusTCP
            // 
            this.tableLayoutPanel_groupBoxModBusTCP.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxModBusTCP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxModBusTCP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxModBusTCP.Controls.Add(this.check_EthernetModbusYesNo, 0, 0);
            this.tableLayoutPanel_groupBoxModBusTCP.SetColumnSpan(this.check_EthernetModbusYesNo, 2);
            this.tableLayoutPanel_groupBoxModBusTCP.Controls.Add(this.labelModbusPort, 0, 1);
            this.tableLayoutPanel_groupBoxModBusTCP.Controls.Add(this.num_EthernetModbusPort, 1, 1);
            this.tableLayoutPanel_groupBoxModBusTCP.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxModBusTCP.Name = "tableLayoutPanel_groupBoxModBusTCP";
            this.tableLayoutPanel_groupBoxModBusTCP.RowCount = 2;
            this.tableLayoutPanel_groupBoxModBusTCP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxModBusTCP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxModBusTCP.Size = new System.Drawing.Size(282, 53);
            this.tableLayoutPanel_groupBoxModBusTCP.TabIndex = 0;
            // 
            // check_EthernetModbusYesNo
            // 
            this.check_EthernetModbusYesNo.Name = "check_EthernetModbusYesNo";
            this.check_EthernetModbusYesNo.AutoSize = true;
            this.check_EthernetModbusYesNo.Text = "Enabled";
            this.check_EthernetModbusYesNo.UseVisualStyleBackColor = true;
            this.check_EthernetModbusYesNo.TabIndex = 39;
            this.check_EthernetModbusYesNo.CheckedChanged += new System.EventHandler(this.check_EthernetModbusYesNo_CheckedChanged);
            // 
            // labelModbusPort
            // 
            this.labelModbusPort.Name = "labelModbusPort";
            this.labelModbusPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelModbusPort.AutoSize = true;
            this.labelModbusPort.Text = "Modbus port";
            // 
            // num_EthernetModbusPort
            // 
            this.num_EthernetModbusPort.Name = "num_EthernetModbusPort";
            this.num_EthernetModbusPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.num_EthernetModbusPort.Size = new System.Drawing.Size(100, 20);
            this.num_EthernetModbusPort.TabIndex = 40;
            // 
            // groupBoxWifi
            // 
            this.groupBoxWifi.Controls.Add(this.tableLayoutPanel_groupBoxWifi);
            this.groupBoxWifi.Name = "groupBoxWifi";
            this.groupBoxWifi.Size = new System.Drawing.Size(374, 226);
            this.groupBoxWifi.TabIndex = 49;
            this.groupBoxWifi.TabStop = false;
            this.groupBoxWifi.Text = "Wi-Fi";
            // 
            // tableLayoutPanel_groupBoxWifi
            // 
            this.tableLayoutPanel_groupBoxWifi.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.labelWifiChannel, 0, 0);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.comboBoxWifiChannel, 1, 0);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.labelWifiSsid, 0, 1);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.textBoxWifiSsid, 1, 1);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.labelWifiSecurity, 0, 2);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.comboBoxWifiSecurity, 1, 2);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.labelWifiWepKey, 0, 3);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.textBoxWifiWepKey, 1, 3);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.labelWifiDhcpValidity, 0, 4);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.numericUpDownWifiDhcpValidity, 1, 4);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.labelWifiDhcpNumberOfIps, 0, 5);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.numericUpDownWifiDhcpNumberOfIps, 1, 5);
            this.tableLayoutPanel_groupBoxWifi.Controls.Add(this.buttonWifiSetDef, 0, 6);
            this.tableLayoutPanel_groupBoxWifi.SetColumnSpan(this.buttonWifiSetDef, 2);
            this.tableLayoutPanel_groupBoxWifi.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxWifi.Name = "tableLayoutPanel_groupBoxWifi";
            this.tableLayoutPanel_groupBoxWifi.RowCount = 7;
            this.tableLayoutPanel_groupBoxWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBoxWifi.Size = new System.Drawing.Size(362, 201);
            this.tableLayoutPanel_groupBoxWifi.TabIndex = 0;
            // 
            // labelWifiChannel
            // 
            this.labelWifiChannel.Name = "labelWifiChannel";
            this.labelWifiChannel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWifiChannel.AutoSize = true;
            this.labelWifiChannel.Text = "Channel";
            // 
            // comboBoxWifiChannel
            // 
            this.comboBoxWifiChannel.Name = "comboBoxWifiChannel";
            this.comboBoxWifiChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWifiChannel.FormattingEnabled = true;
            this.comboBoxWifiChannel.Size = new System.Drawing.Size(180, 21);
            this.comboBoxWifiChannel.TabIndex = 42;
            // 
            // labelWifiSsid
            // 
            this.labelWifiSsid.Name = "labelWifiSsid";
            this.labelWifiSsid.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWifiSsid.AutoSize = true;
            this.labelWifiSsid.Text = "SSID";
            // 
            // textBoxWifiSsid
            // 
            this.textBoxWifiSsid.Name = "textBoxWifiSsid";
            this.textBoxWifiSsid.Size = new System.Drawing.Size(160, 20);
            this.textBoxWifiSsid.TabIndex = 43;
            // 
            // labelWifiSecurity
            // 
            this.labelWifiSecurity.Name = "labelWifiSecurity";
            this.labelWifiSecurity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWifiSecurity.AutoSize = true;
            this.labelWifiSecurity.Text = "Encryption";
            // 
            // comboBoxWifiSecurity
            // 
            this.comboBoxWifiSecurity.Name = "comboBoxWifiSecurity";
            this.comboBoxWifiSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWifiSecurity.FormattingEnabled = true;
            this.comboBoxWifiSecurity.Size = new System.Drawing.Size(180, 21);
            this.comboBoxWifiSecurity.TabIndex = 44;
            // 
            // labelWifiWepKey
            // 
            this.labelWifiWepKey.Name = "labelWifiWepKey";
            this.labelWifiWepKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWifiWepKey.AutoSize = true;
            this.labelWifiWepKey.Text = "WEP key";
            // 
            // textBoxWifiWepKey
            // 
            this.textBoxWifiWepKey.Name = "textBoxWifiWepKey";
            this.textBoxWifiWepKey.Size = new System.Drawing.Size(160, 20);
            this.textBoxWifiWepKey.TabIndex = 45;
            // 
            // labelWifiDhcpValidity
            // 
            this.labelWifiDhcpValidity.Name = "labelWifiDhcpValidity";
            this.labelWifiDhcpValidity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWifiDhcpValidity.AutoSize = true;
            this.labelWifiDhcpValidity.Text = "DHCP lease time";
            // 
            // numericUpDownWifiDhcpValidity
            // 
            this.numericUpDownWifiDhcpValidity.Name = "numericUpDownWifiDhcpValidity";
            this.numericUpDownWifiDhcpValidity.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownWifiDhcpValidity.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWifiDhcpValidity.TabIndex = 46;
            // 
            // labelWifiDhcpNumberOfIps
            // 
            this.labelWifiDhcpNumberOfIps.Name = "labelWifiDhcpNumberOfIps";
            this.labelWifiDhcpNumberOfIps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWifiDhcpNumberOfIps.AutoSize = true;
            this.labelWifiDhcpNumberOfIps.Text = "DHCP addresses";
            // 
            // numericUpDownWifiDhcpNumberOfIps
            // 
            this.numericUpDownWifiDhcpNumberOfIps.Name = "numericUpDownWifiDhcpNumberOfIps";
            this.numericUpDownWifiDhcpNumberOfIps.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownWifiDhcpNumberOfIps.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWifiDhcpNumberOfIps.TabIndex = 47;
            // 
            // buttonWifiSetDef
            // 
            this.buttonWifiSetDef.Name = "buttonWifiSetDef";
            this.buttonWifiSetDef.Size = new System.Drawing.Size(140, 23);
            this.buttonWifiSetDef.Text = "Defaults";
            this.buttonWifiSetDef.UseVisualStyleBackColor = true;
            this.buttonWifiSetDef.TabIndex = 48;
            this.buttonWifiSetDef.Click += new System.EventHandler(this.buttonWifiSetDef_Click);
            // 
            // flowLayoutPanel_tabPage_ethernet
            // 
            this.flowLayoutPanel_tabPage_ethernet.Controls.Add(this.groupBoxEthernet);
            this.flowLayoutPanel_tabPage_ethernet.Controls.Add(this.groupBoxDhcp);
            this.flowLayoutPanel_tabPage_ethernet.Controls.Add(this.groupBoxWebServer);
            this.flowLayoutPanel_tabPage_ethernet.Controls.Add(this.groupBoxFTPserver);
            this.flowLayoutPanel_tabPage_ethernet.Controls.Add(this.groupBoxModBusTCP);
            this.flowLayoutPanel_tabPage_ethernet.Controls.Add(this.groupBoxWifi);
            this.flowLayoutPanel_tabPage_ethernet.AutoScroll = true;
            this.flowLayoutPanel_tabPage_ethernet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_ethernet.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_ethernet.Name = "flowLayoutPanel_tabPage_ethernet";
            this.flowLayoutPanel_tabPage_ethernet.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_ethernet.TabIndex = 0;
            // 
            // tabPage_ethernet
            // 
            this.tabPage_ethernet.Controls.Add(this.flowLayoutPanel_tabPage_ethernet);
            this.tabPage_ethernet.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ethernet.Name = "tabPage_ethernet";
            this.tabPage_ethernet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ethernet.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_ethernet.TabIndex = 1;
            this.tabPage_ethernet.Text = "Network";
            this.tabPage_ethernet.UseVisualStyleBackColor = true;
            // 
            // groupBoxNTP
            // 
            this.groupBoxNTP.Controls.Add(this.tableLayoutPanel_groupBoxNTP);
            this.groupBoxNTP.Name = "groupBoxNTP";
            this.groupBoxNTP.Size = new System.Drawing.Size(318, 200);
            this.groupBoxNTP.TabIndex = 55;
            this.groupBoxNTP.TabStop = false;
            this.groupBoxNTP.Text = "NTP servers";
            // 
            // tableLayoutPanel_groupBoxNTP
            // 
            this.tableLayoutPanel_groupBoxNTP.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxNTP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 306F));
            this.tableLayoutPanel_groupBoxNTP.Controls.Add(this.uc_NTPpicker1, 0, 0);
            this.tableLayoutPanel_groupBoxNTP.Controls.Add(this.uc_NTPpicker2, 0, 1);
            this.tableLayoutPanel_groupBoxNTP.Controls.Add(this.uc_NTPpicker3, 0, 2);
            this.tableLayoutPanel_groupBoxNTP.Controls.Add(this.uc_NTPpicker4, 0, 3);
            this.tableLayoutPanel_groupBoxNTP.Controls.Add(this.buttonNTP, 0, 4);
            this.tableLayoutPanel_groupBoxNTP.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxNTP.Name = "tableLayoutPanel_groupBoxNTP";
            this.tableLayoutPanel_groupBoxNTP.RowCount = 5;
            this.tableLayoutPanel_groupBoxNTP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel_groupBoxNTP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel_groupBoxNTP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel_groupBoxNTP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel_groupBoxNTP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBoxNTP.Size = new System.Drawing.Size(306, 175);
            this.tableLayoutPanel_groupBoxNTP.TabIndex = 0;
            // 
            // uc_NTPpicker1
            // 
            this.uc_NTPpicker1.Name = "uc_NTPpicker1";
            this.uc_NTPpicker1.Size = new System.Drawing.Size(300, 28);
            this.uc_NTPpicker1.TabIndex = 50;
            // 
            // uc_NTPpicker2
            // 
            this.uc_NTPpicker2.Name = "uc_NTPpicker2";
            this.uc_NTPpicker2.Size = new System.Drawing.Size(300, 28);
            this.uc_NTPpicker2.TabIndex = 51;
            // 
            // uc_NTPpicker3
            // 
            this.uc_NTPpicker3.Name = "uc_NTPpicker3";
            this.uc_NTPpicker3.Size = new System.Drawing.Size(300, 28);
            this.uc_NTPpicker3.TabIndex = 52;
            // 
            // uc_NTPpicker4
            // 
            this.uc_NTPpicker4.Name = "uc_NTPpicker4";
            this.uc_NTPpicker4.Size = new System.Drawing.Size(300, 28);
            this.uc_NTPpicker4.TabIndex = 53;
            // 
            // buttonNTP
            // 
            this.buttonNTP.Name = "buttonNTP";
            this.buttonNTP.Size = new System.Drawing.Size(140, 23);
            this.buttonNTP.Text = "Get network time";
            this.buttonNTP.UseVisualStyleBackColor = true;
            this.buttonNTP.TabIndex = 54;
            this.buttonNTP.Click += new System.EventHandler(this.buttonNTP_Click);
            // 
            // groupBoxNTPlist
            // 
            this.groupBoxNTPlist.Controls.Add(this.tableLayoutPanel_groupBoxNTPlist);
            this.groupBoxNTPlist.Name = "groupBoxNTPlist";
            this.groupBoxNTPlist.Size = new System.Drawing.Size(324, 216);
            this.groupBoxNTPlist.TabIndex = 60;
            this.groupBoxNTPlist.TabStop = false;
            this.groupBoxNTPlist.Text = "Known NTP servers";
            // 
            // tableLayoutPanel_groupBoxNTPlist
            // 
            this.tableLayoutPanel_groupBoxNTPlist.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxNTPlist.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tableLayoutPanel_groupBoxNTPlist.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel_groupBoxNTPlist.Controls.Add(this.listBoxNTP, 0, 0);
            this.tableLayoutPanel_groupBoxNTPlist.SetColumnSpan(this.listBoxNTP, 2);
            this.tableLayoutPanel_groupBoxNTPlist.Controls.Add(this.textBoxNtpAdd, 0, 1);
            this.tableLayoutPanel_groupBoxNTPlist.Controls.Add(this.buttonNtpAdd, 1, 1);
            this.tableLayoutPanel_groupBoxNTPlist.Controls.Add(this.buttonNtpDelete, 0, 2);
            this.tableLayoutPanel_groupBoxNTPlist.SetColumnSpan(this.buttonNtpDelete, 2);
            this.tableLayoutPanel_groupBoxNTPlist.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxNTPlist.Name = "tableLayoutPanel_groupBoxNTPlist";
            this.tableLayoutPanel_groupBoxNTPlist.RowCount = 3;
            this.tableLayoutPanel_groupBoxNTPlist.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tableLayoutPanel_groupBoxNTPlist.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBoxNTPlist.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBoxNTPlist.Size = new System.Drawing.Size(312, 191);
            this.tableLayoutPanel_groupBoxNTPlist.TabIndex = 0;
            // 
            // listBoxNTP
            // 
            this.listBoxNTP.Name = "listBoxNTP";
            this.listBoxNTP.FormattingEnabled = true;
            this.listBoxNTP.Size = new System.Drawing.Size(260, 121);
            this.listBoxNTP.TabIndex = 56;
            // 
            // textBoxNtpAdd
            // 
            this.textBoxNtpAdd.Name = "textBoxNtpAdd";
            this.textBoxNtpAdd.Size = new System.Drawing.Size(160, 20);
            this.textBoxNtpAdd.TabIndex = 57;
            // 
            // buttonNtpAdd
            // 
            this.buttonNtpAdd.Name = "buttonNtpAdd";
            this.buttonNtpAdd.Size = new System.Drawing.Size(140, 23);
            this.buttonNtpAdd.Text = "Add";
            this.buttonNtpAdd.UseVisualStyleBackColor = true;
            this.buttonNtpAdd.TabIndex = 58;
            this.buttonNtpAdd.Click += new System.EventHandler(this.buttonNtpAdd_Click);
            // 
            // buttonNtpDelete
            // 
            this.buttonNtpDelete.Name = "buttonNtpDelete";
            this.buttonNtpDelete.Size = new System.Drawing.Size(140, 23);
            this.buttonNtpDelete.Text = "Delete";
            this.buttonNtpDelete.UseVisualStyleBackColor = true;
            this.buttonNtpDelete.TabIndex = 59;
            this.buttonNtpDelete.Click += new System.EventHandler(this.buttonNtpDelete_Click);
            // 
            // groupBoxTimeZone
            // 
            this.groupBoxTimeZone.Controls.Add(this.tableLayoutPanel_groupBoxTimeZone);
            this.groupBoxTimeZone.Name = "groupBoxTimeZone";
            this.groupBoxTimeZone.Size = new System.Drawing.Size(400, 82);
            this.groupBoxTimeZone.TabIndex = 64;
            this.groupBoxTimeZone.TabStop = false;
            this.groupBoxTimeZone.Text = "Time zone";
            // 
            // tableLayoutPanel_groupBoxTimeZone
            // 
            this.tableLayoutPanel_groupBoxTimeZone.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxTimeZone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxTimeZone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxTimeZone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxTimeZone.Controls.Add(this.combo_TimeZone, 0, 0);
            this.tableLayoutPanel_groupBoxTimeZone.SetColumnSpan(this.combo_TimeZone, 3);
            this.tableLayoutPanel_groupBoxTimeZone.Controls.Add(this.labelUTCoffset, 0, 1);
            this.tableLayoutPanel_groupBoxTimeZone.Controls.Add(this.num_UTC_offset_hour, 1, 1);
            this.tableLayoutPanel_groupBoxTimeZone.Controls.Add(this.num_UTC_offset_min, 2, 1);
            this.tableLayoutPanel_groupBoxTimeZone.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxTimeZone.Name = "tableLayoutPanel_groupBoxTimeZone";
            this.tableLayoutPanel_groupBoxTimeZone.RowCount = 2;
            this.tableLayoutPanel_groupBoxTimeZone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxTimeZone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxTimeZone.Size = new System.Drawing.Size(388, 57);
            this.tableLayoutPanel_groupBoxTimeZone.TabIndex = 0;
            // 
            // combo_TimeZone
            // 
            this.combo_TimeZone.Name = "combo_TimeZone";
            this.combo_TimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_TimeZone.FormattingEnabled = true;
            this.combo_TimeZone.Size = new System.Drawing.Size(180, 21);
            this.combo_TimeZone.TabIndex = 61;
            this.combo_TimeZone.SelectedIndexChanged += new System.EventHandler(this.combo_TimeZone_SelectedIndexChanged);
            // 
            // labelUTCoffset
            // 
            this.labelUTCoffset.Name = "labelUTCoffset";
            this.labelUTCoffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUTCoffset.AutoSize = true;
            this.labelUTCoffset.Text = "UTC offset (h, min)";
            // 
            // num_UTC_offset_hour
            // 
            this.num_UTC_offset_hour.Name = "num_UTC_offset_hour";
            this.num_UTC_offset_hour.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            this.num_UTC_offset_hour.Minimum = new decimal(new int[] { 12, 0, 0, -2147483648 });
            this.num_UTC_offset_hour.Size = new System.Drawing.Size(100, 20);
            this.num_UTC_offset_hour.TabIndex = 62;
            // 
            // num_UTC_offset_min
            // 
            this.num_UTC_offset_min.Name = "num_UTC_offset_min";
            this.num_UTC_offset_min.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.num_UTC_offset_min.Minimum = new decimal(new int[] { 59, 0, 0, -2147483648 });
            this.num_UTC_offset_min.Size = new System.Drawing.Size(100, 20);
            this.num_UTC_offset_min.TabIndex = 63;
            // 
            // groupBoxDaylight
            // 
            this.groupBoxDaylight.Controls.Add(this.tableLayoutPanel_groupBoxDaylight);
            this.groupBoxDaylight.Name = "groupBoxDaylight";
            this.groupBoxDaylight.Size = new System.Drawing.Size(344, 109);
            this.groupBoxDaylight.TabIndex = 68;
            this.groupBoxDaylight.TabStop = false;
            this.groupBoxDaylight.Text = "Daylight saving time";
            // 
            // tableLayoutPanel_groupBoxDaylight
            // 
            this.tableLayoutPanel_groupBoxDaylight.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxDaylight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxDaylight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel_groupBoxDaylight.Controls.Add(this.labelDaylightStart, 0, 0);
            this.tableLayoutPanel_groupBoxDaylight.Controls.Add(this.dateTimePicker_daylight_Start, 1, 0);
            this.tableLayoutPanel_groupBoxDaylight.Controls.Add(this.labelDaylightStop, 0, 1);
            this.tableLayoutPanel_groupBoxDaylight.Controls.Add(this.dateTimePicker_daylight_End, 1, 1);
            this.tableLayoutPanel_groupBoxDaylight.Controls.Add(this.labelDaylightOffset, 0, 2);
            this.tableLayoutPanel_groupBoxDaylight.Controls.Add(this.numericUpDownDaylightOffset, 1, 2);
            this.tableLayoutPanel_groupBoxDaylight.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxDaylight.Name = "tableLayoutPanel_groupBoxDaylight";
            this.tableLayoutPanel_groupBoxDaylight.RowCount = 3;
            this.tableLayoutPanel_groupBoxDaylight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxDaylight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxDaylight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxDaylight.Size = new System.Drawing.Size(332, 84);
            this.tableLayoutPanel_groupBoxDaylight.TabIndex = 0;
            // 
            // labelDaylightStart
            // 
            this.labelDaylightStart.Name = "labelDaylightStart";
            this.labelDaylightStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDaylightStart.AutoSize = true;
            this.labelDaylightStart.Text = "Daylight saving starts";
            // 
            // dateTimePicker_daylight_Start
            // 
            this.dateTimePicker_daylight_Start.Name = "dateTimePicker_daylight_Start";
            this.dateTimePicker_daylight_Start.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePicker_daylight_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_daylight_Start.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker_daylight_Start.TabIndex = 65;
            // 
            // labelDaylightStop
            // 
            this.labelDaylightStop.Name = "labelDaylightStop";
            this.labelDaylightStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDaylightStop.AutoSize = true;
            this.labelDaylightStop.Text = "Daylight saving ends";
            // 
            // dateTimePicker_daylight_End
            // 
            this.dateTimePicker_daylight_End.Name = "dateTimePicker_daylight_End";
            this.dateTimePicker_daylight_End.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePicker_daylight_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_daylight_End.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker_daylight_End.TabIndex = 66;
            // 
            // labelDaylightOffset
            // 
            this.labelDaylightOffset.Name = "labelDaylightOffset";
            this.labelDaylightOffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDaylightOffset.AutoSize = true;
            this.labelDaylightOffset.Text = "Daylight offset (s)";
            // 
            // numericUpDownDaylightOffset
            // 
            this.numericUpDownDaylightOffset.Name = "numericUpDownDaylightOffset";
            this.numericUpDownDaylightOffset.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownDaylightOffset.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownDaylightOffset.TabIndex = 67;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel_groupBox1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(314, 108);
            this.groupBox1.TabIndex = 72;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device time";
            // 
            // tableLayoutPanel_groupBox1
            // 
            this.tableLayoutPanel_groupBox1.ColumnCount = 2;
            this.tableLayoutPanel_groupBox1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel_groupBox1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel_groupBox1.Controls.Add(this.dateTimePicker1, 0, 0);
            this.tableLayoutPanel_groupBox1.Controls.Add(this.button1, 1, 0);
            this.tableLayoutPanel_groupBox1.Controls.Add(this.buttonSetTimeFromPC, 0, 1);
            this.tableLayoutPanel_groupBox1.SetColumnSpan(this.buttonSetTimeFromPC, 2);
            this.tableLayoutPanel_groupBox1.Controls.Add(this.labelTimePC, 0, 2);
            this.tableLayoutPanel_groupBox1.SetColumnSpan(this.labelTimePC, 2);
            this.tableLayoutPanel_groupBox1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBox1.Name = "tableLayoutPanel_groupBox1";
            this.tableLayoutPanel_groupBox1.RowCount = 3;
            this.tableLayoutPanel_groupBox1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBox1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBox1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBox1.Size = new System.Drawing.Size(302, 83);
            this.tableLayoutPanel_groupBox1.TabIndex = 0;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker1.TabIndex = 69;
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 23);
            this.button1.Text = "Set device time";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.TabIndex = 70;
            this.button1.Click += new System.EventHandler(this.buttonSetdateTime_Click);
            // 
            // buttonSetTimeFromPC
            // 
            this.buttonSetTimeFromPC.Name = "buttonSetTimeFromPC";
            this.buttonSetTimeFromPC.Size = new System.Drawing.Size(140, 23);
            this.buttonSetTimeFromPC.Text = "Set the PC time";
            this.buttonSetTimeFromPC.UseVisualStyleBackColor = true;
            this.buttonSetTimeFromPC.TabIndex = 71;
            this.buttonSetTimeFromPC.Click += new System.EventHandler(this.buttonSetTimeFromPC_Click);
            // 
            // labelTimePC
            // 
            this.labelTimePC.Name = "labelTimePC";
            this.labelTimePC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTimePC.AutoSize = true;
            this.labelTimePC.Text = "PC time:";
            // 
            // flowLayoutPanel_tabPage_NTP
            // 
            this.flowLayoutPanel_tabPage_NTP.Controls.Add(this.groupBoxNTP);
            this.flowLayoutPanel_tabPage_NTP.Controls.Add(this.groupBoxNTPlist);
            this.flowLayoutPanel_tabPage_NTP.Controls.Add(this.groupBoxTimeZone);
            this.flowLayoutPanel_tabPage_NTP.Controls.Add(this.groupBoxDaylight);
            this.flowLayoutPanel_tabPage_NTP.Controls.Add(this.groupBox1);
            this.flowLayoutPanel_tabPage_NTP.AutoScroll = true;
            this.flowLayoutPanel_tabPage_NTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_NTP.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_NTP.Name = "flowLayoutPanel_tabPage_NTP";
            this.flowLayoutPanel_tabPage_NTP.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_NTP.TabIndex = 0;
            // 
            // tabPage_NTP
            // 
            this.tabPage_NTP.Controls.Add(this.flowLayoutPanel_tabPage_NTP);
            this.tabPage_NTP.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NTP.Name = "tabPage_NTP";
            this.tabPage_NTP.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NTP.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_NTP.TabIndex = 2;
            this.tabPage_NTP.Text = "Time";
            this.tabPage_NTP.UseVisualStyleBackColor = true;
            // 
            // groupBoxTransient
            // 
            this.groupBoxTransient.Controls.Add(this.tableLayoutPanel_groupBoxTransient);
            this.groupBoxTransient.Name = "groupBoxTransient";
            this.groupBoxTransient.Size = new System.Drawing.Size(488, 504);
            this.groupBoxTransient.TabIndex = 90;
            this.groupBoxTransient.TabStop = false;
            this.groupBoxTransient.Text = "Transients";
            // 
            // tableLayoutPanel_groupBoxTransient
            // 
            this.tableLayoutPanel_groupBoxTransient.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxTransient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 476F));
            this.tableLayoutPanel_groupBoxTransient.Controls.Add(this.groupBoxVoltageTransient, 0, 0);
            this.tableLayoutPanel_groupBoxTransient.Controls.Add(this.groupBoxCurrentTransient, 0, 1);
            this.tableLayoutPanel_groupBoxTransient.Controls.Add(this.groupBoxRecordSettingsTran, 0, 2);
            this.tableLayoutPanel_groupBoxTransient.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxTransient.Name = "tableLayoutPanel_groupBoxTransient";
            this.tableLayoutPanel_groupBoxTransient.RowCount = 3;
            this.tableLayoutPanel_groupBoxTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tableLayoutPanel_groupBoxTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tableLayoutPanel_groupBoxTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel_groupBoxTransient.Size = new System.Drawing.Size(476, 479);
            this.tableLayoutPanel_groupBoxTransient.TabIndex = 0;
            // 
            // groupBoxVoltageTransient
            // 
            this.groupBoxVoltageTransient.Controls.Add(this.tableLayoutPanel_groupBoxVoltageTransient);
            this.groupBoxVoltageTransient.Name = "groupBoxVoltageTransient";
            this.groupBoxVoltageTransient.Size = new System.Drawing.Size(470, 187);
            this.groupBoxVoltageTransient.TabIndex = 79;
            this.groupBoxVoltageTransient.TabStop = false;
            this.groupBoxVoltageTransient.Text = "Voltage";
            // 
            // tableLayoutPanel_groupBoxVoltageTransient
            // 
            this.tableLayoutPanel_groupBoxVoltageTransient.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxVoltageTransient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxVoltageTransient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxVoltageTransient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.check_TransientAbsoluteYesNo, 0, 0);
            this.tableLayoutPanel_groupBoxVoltageTransient.SetColumnSpan(this.check_TransientAbsoluteYesNo, 3);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.check_TransientDifferentYesNo, 0, 1);
            this.tableLayoutPanel_groupBoxVoltageTransient.SetColumnSpan(this.check_TransientDifferentYesNo, 3);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.labelTransAbsolute, 0, 2);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.num_TransientAbsoluteTreshold, 1, 2);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.labelTatValue, 2, 2);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.labelTransDifferent, 0, 3);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.num_TransientDifferentTreshold, 1, 3);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.labelTdtValue, 2, 3);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.labelTransIncrease, 0, 4);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.num_TransientIncreaseValue, 1, 4);
            this.tableLayoutPanel_groupBoxVoltageTransient.SetColumnSpan(this.num_TransientIncreaseValue, 2);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.labelTransDelayTime, 0, 5);
            this.tableLayoutPanel_groupBoxVoltageTransient.Controls.Add(this.num_TransientDelayTime, 1, 5);
            this.tableLayoutPanel_groupBoxVoltageTransient.SetColumnSpan(this.num_TransientDelayTime, 2);
            this.tableLayoutPanel_groupBoxVoltageTransient.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxVoltageTransient.Name = "tableLayoutPanel_groupBoxVoltageTransient";
            this.tableLayoutPanel_groupBoxVoltageTransient.RowCount = 6;
            this.tableLayoutPanel_groupBoxVoltageTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxVoltageTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxVoltageTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxVoltageTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxVoltageTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxVoltageTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxVoltageTransient.Size = new System.Drawing.Size(458, 162);
            this.tableLayoutPanel_groupBoxVoltageTransient.TabIndex = 0;
            // 
            // check_TransientAbsoluteYesNo
            // 
            this.check_TransientAbsoluteYesNo.Name = "check_TransientAbsoluteYesNo";
            this.check_TransientAbsoluteYesNo.AutoSize = true;
            this.check_TransientAbsoluteYesNo.Text = "Absolute transient";
            this.check_TransientAbsoluteYesNo.UseVisualStyleBackColor = true;
            this.check_TransientAbsoluteYesNo.TabIndex = 73;
            // 
            // check_TransientDifferentYesNo
            // 
            this.check_TransientDifferentYesNo.Name = "check_TransientDifferentYesNo";
            this.check_TransientDifferentYesNo.AutoSize = true;
            this.check_TransientDifferentYesNo.Text = "Differential transient";
            this.check_TransientDifferentYesNo.UseVisualStyleBackColor = true;
            this.check_TransientDifferentYesNo.TabIndex = 74;
            // 
            // labelTransAbsolute
            // 
            this.labelTransAbsolute.Name = "labelTransAbsolute";
            this.labelTransAbsolute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransAbsolute.AutoSize = true;
            this.labelTransAbsolute.Text = "Absolute threshold (%)";
            // 
            // num_TransientAbsoluteTreshold
            // 
            this.num_TransientAbsoluteTreshold.Name = "num_TransientAbsoluteTreshold";
            this.num_TransientAbsoluteTreshold.DecimalPlaces = 2;
            this.num_TransientAbsoluteTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_TransientAbsoluteTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_TransientAbsoluteTreshold.TabIndex = 75;
            this.num_TransientAbsoluteTreshold.ValueChanged += new System.EventHandler(this.num_TransientAbsoluteTreshold_ValueChanged);
            // 
            // labelTatValue
            // 
            this.labelTatValue.Name = "labelTatValue";
            this.labelTatValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTatValue.AutoSize = true;
            this.labelTatValue.Text = "";
            // 
            // labelTransDifferent
            // 
            this.labelTransDifferent.Name = "labelTransDifferent";
            this.labelTransDifferent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransDifferent.AutoSize = true;
            this.labelTransDifferent.Text = "Differential threshold (%)";
            // 
            // num_TransientDifferentTreshold
            // 
            this.num_TransientDifferentTreshold.Name = "num_TransientDifferentTreshold";
            this.num_TransientDifferentTreshold.DecimalPlaces = 2;
            this.num_TransientDifferentTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_TransientDifferentTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_TransientDifferentTreshold.TabIndex = 76;
            this.num_TransientDifferentTreshold.ValueChanged += new System.EventHandler(this.num_TransientDifferentTreshold_ValueChanged);
            // 
            // labelTdtValue
            // 
            this.labelTdtValue.Name = "labelTdtValue";
            this.labelTdtValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTdtValue.AutoSize = true;
            this.labelTdtValue.Text = "";
            // 
            // labelTransIncrease
            // 
            this.labelTransIncrease.Name = "labelTransIncrease";
            this.labelTransIncrease.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransIncrease.AutoSize = true;
            this.labelTransIncrease.Text = "Voltage increase";
            // 
            // num_TransientIncreaseValue
            // 
            this.num_TransientIncreaseValue.Name = "num_TransientIncreaseValue";
            this.num_TransientIncreaseValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_TransientIncreaseValue.Size = new System.Drawing.Size(100, 20);
            this.num_TransientIncreaseValue.TabIndex = 77;
            // 
            // labelTransDelayTime
            // 
            this.labelTransDelayTime.Name = "labelTransDelayTime";
            this.labelTransDelayTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransDelayTime.AutoSize = true;
            this.labelTransDelayTime.Text = "Delay";
            // 
            // num_TransientDelayTime
            // 
            this.num_TransientDelayTime.Name = "num_TransientDelayTime";
            this.num_TransientDelayTime.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_TransientDelayTime.Size = new System.Drawing.Size(100, 20);
            this.num_TransientDelayTime.TabIndex = 78;
            this.num_TransientDelayTime.ValueChanged += new System.EventHandler(this.num_TransientDelayTime_ValueChanged);
            // 
            // groupBoxCurrentTransient
            // 
            this.groupBoxCurrentTransient.Controls.Add(this.tableLayoutPanel_groupBoxCurrentTransient);
            this.groupBoxCurrentTransient.Name = "groupBoxCurrentTransient";
            this.groupBoxCurrentTransient.Size = new System.Drawing.Size(470, 187);
            this.groupBoxCurrentTransient.TabIndex = 86;
            this.groupBoxCurrentTransient.TabStop = false;
            this.groupBoxCurrentTransient.Text = "Current";
            // 
            // tableLayoutPanel_groupBoxCurrentTransient
            // 
            this.tableLayoutPanel_groupBoxCurrentTransient.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxCurrentTransient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxCurrentTransient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxCurrentTransient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.check_TransientAbsoluteCurrentYesNo, 0, 0);
            this.tableLayoutPanel_groupBoxCurrentTransient.SetColumnSpan(this.check_TransientAbsoluteCurrentYesNo, 3);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.check_TransientDifferentCurrentYesNo, 0, 1);
            this.tableLayoutPanel_groupBoxCurrentTransient.SetColumnSpan(this.check_TransientDifferentCurrentYesNo, 3);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.labelCurrentTransAbsolute, 0, 2);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.num_TransientAbsoluteCurrentTreshold, 1, 2);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.labelCurrentTatValue, 2, 2);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.labelCurrentTransDifferent, 0, 3);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.num_TransientDifferentCurrentTreshold, 1, 3);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.labelCurrentTdtValue, 2, 3);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.labelCurrentTransIncrease, 0, 4);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.num_TransientCurrentIncreaseValue, 1, 4);
            this.tableLayoutPanel_groupBoxCurrentTransient.SetColumnSpan(this.num_TransientCurrentIncreaseValue, 2);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.labelCurrentTransDelayTime, 0, 5);
            this.tableLayoutPanel_groupBoxCurrentTransient.Controls.Add(this.num_TransientCurrentDelayTime, 1, 5);
            this.tableLayoutPanel_groupBoxCurrentTransient.SetColumnSpan(this.num_TransientCurrentDelayTime, 2);
            this.tableLayoutPanel_groupBoxCurrentTransient.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxCurrentTransient.Name = "tableLayoutPanel_groupBoxCurrentTransient";
            this.tableLayoutPanel_groupBoxCurrentTransient.RowCount = 6;
            this.tableLayoutPanel_groupBoxCurrentTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxCurrentTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxCurrentTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxCurrentTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxCurrentTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxCurrentTransient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxCurrentTransient.Size = new System.Drawing.Size(458, 162);
            this.tableLayoutPanel_groupBoxCurrentTransient.TabIndex = 0;
            // 
            // check_TransientAbsoluteCurrentYesNo
            // 
            this.check_TransientAbsoluteCurrentYesNo.Name = "check_TransientAbsoluteCurrentYesNo";
            this.check_TransientAbsoluteCurrentYesNo.AutoSize = true;
            this.check_TransientAbsoluteCurrentYesNo.Text = "Absolute transient";
            this.check_TransientAbsoluteCurrentYesNo.UseVisualStyleBackColor = true;
            this.check_TransientAbsoluteCurrentYesNo.TabIndex = 80;
            // 
            // check_TransientDifferentCurrentYesNo
            // 
            this.check_TransientDifferentCurrentYesNo.Name = "check_TransientDifferentCurrentYesNo";
            this.check_TransientDifferentCurrentYesNo.AutoSize = true;
            this.check_TransientDifferentCurrentYesNo.Text = "Differential transient";
            this.check_TransientDifferentCurrentYesNo.UseVisualStyleBackColor = true;
            this.check_TransientDifferentCurrentYesNo.TabIndex = 81;
            // 
            // labelCurrentTransAbsolute
            // 
            this.labelCurrentTransAbsolute.Name = "labelCurrentTransAbsolute";
            this.labelCurrentTransAbsolute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentTransAbsolute.AutoSize = true;
            this.labelCurrentTransAbsolute.Text = "Absolute threshold (%)";
            // 
            // num_TransientAbsoluteCurrentTreshold
            // 
            this.num_TransientAbsoluteCurrentTreshold.Name = "num_TransientAbsoluteCurrentTreshold";
            this.num_TransientAbsoluteCurrentTreshold.DecimalPlaces = 2;
            this.num_TransientAbsoluteCurrentTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_TransientAbsoluteCurrentTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_TransientAbsoluteCurrentTreshold.TabIndex = 82;
            this.num_TransientAbsoluteCurrentTreshold.ValueChanged += new System.EventHandler(this.num_TransientAbsoluteCurrentTreshold_ValueChanged);
            // 
            // labelCurrentTatValue
            // 
            this.labelCurrentTatValue.Name = "labelCurrentTatValue";
            this.labelCurrentTatValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentTatValue.AutoSize = true;
            this.labelCurrentTatValue.Text = "";
            // 
            // labelCurrentTransDifferent
            // 
            this.labelCurrentTransDifferent.Name = "labelCurrentTransDifferent";
            this.labelCurrentTransDifferent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentTransDifferent.AutoSize = true;
            this.labelCurrentTransDifferent.Text = "Differential threshold (%)";
            // 
            // num_TransientDifferentCurrentTreshold
            // 
            this.num_TransientDifferentCurrentTreshold.Name = "num_TransientDifferentCurrentTreshold";
            this.num_TransientDifferentCurrentTreshold.DecimalPlaces = 2;
            this.num_TransientDifferentCurrentTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_TransientDifferentCurrentTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_TransientDifferentCurrentTreshold.TabIndex = 83;
            this.num_TransientDifferentCurrentTreshold.ValueChanged += new System.EventHandler(this.num_TransientDifferentCurrentTreshold_ValueChanged);
            // 
            // labelCurrentTdtValue
            // 
            this.labelCurrentTdtValue.Name = "labelCurrentTdtValue";
            this.labelCurrentTdtValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentTdtValue.AutoSize = true;
            this.labelCurrentTdtValue.Text = "";
            // 
            // labelCurrentTransIncrease
            // 
            this.labelCurrentTransIncrease.Name = "labelCurrentTransIncrease";
            this.labelCurrentTransIncrease.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentTransIncrease.AutoSize = true;
            this.labelCurrentTransIncrease.Text = "Current increase";
            // 
            // num_TransientCurrentIncreaseValue
            // 
            this.num_TransientCurrentIncreaseValue.Name = "num_TransientCurrentIncreaseValue";
            this.num_TransientCurrentIncreaseValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_TransientCurrentIncreaseValue.Size = new System.Drawing.Size(100, 20);
            this.num_TransientCurrentIncreaseValue.TabIndex = 84;
            // 
            // labelCurrentTransDelayTime
            // 
            this.labelCurrentTransDelayTime.Name = "labelCurrentTransDelayTime";
            this.labelCurrentTransDelayTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentTransDelayTime.AutoSize = true;
            this.labelCurrentTransDelayTime.Text = "Delay";
            // 
            // num_TransientCurrentDelayTime
            // 
            this.num_TransientCurrentDelayTime.Name = "num_TransientCurrentDelayTime";
            this.num_TransientCurrentDelayTime.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.num_TransientCurrentDelayTime.Size = new System.Drawing.Size(100, 20);
            this.num_TransientCurrentDelayTime.TabIndex = 85;
            // 
            // groupBoxRecordSettingsTran
            // 
            this.groupBoxRecordSettingsTran.Controls.Add(this.tableLayoutPanel_groupBoxRecordSettingsTran);
            this.groupBoxRecordSettingsTran.Name = "groupBoxRecordSettingsTran";
            this.groupBoxRecordSettingsTran.Size = new System.Drawing.Size(470, 81);
            this.groupBoxRecordSettingsTran.TabIndex = 89;
            this.groupBoxRecordSettingsTran.TabStop = false;
            this.groupBoxRecordSettingsTran.Text = "Recording";
            // 
            // tableLayoutPanel_groupBoxRecordSettingsTran
            // 
            this.tableLayoutPanel_groupBoxRecordSettingsTran.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxRecordSettingsTran.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxRecordSettingsTran.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxRecordSettingsTran.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Controls.Add(this.labelTransPreTrig, 0, 0);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Controls.Add(this.num_TransientPreTrig, 1, 0);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Controls.Add(this.labelTpretValue, 2, 0);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Controls.Add(this.labelTransPosTrig, 0, 1);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Controls.Add(this.num_TransientPosTrig, 1, 1);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Controls.Add(this.labelTpostValue, 2, 1);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Name = "tableLayoutPanel_groupBoxRecordSettingsTran";
            this.tableLayoutPanel_groupBoxRecordSettingsTran.RowCount = 2;
            this.tableLayoutPanel_groupBoxRecordSettingsTran.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRecordSettingsTran.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRecordSettingsTran.Size = new System.Drawing.Size(458, 56);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.TabIndex = 0;
            // 
            // labelTransPreTrig
            // 
            this.labelTransPreTrig.Name = "labelTransPreTrig";
            this.labelTransPreTrig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransPreTrig.AutoSize = true;
            this.labelTransPreTrig.Text = "Pre-trigger";
            // 
            // num_TransientPreTrig
            // 
            this.num_TransientPreTrig.Name = "num_TransientPreTrig";
            this.num_TransientPreTrig.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.num_TransientPreTrig.Size = new System.Drawing.Size(100, 20);
            this.num_TransientPreTrig.TabIndex = 87;
            this.num_TransientPreTrig.ValueChanged += new System.EventHandler(this.num_TransientPreTrig_ValueChanged);
            // 
            // labelTpretValue
            // 
            this.labelTpretValue.Name = "labelTpretValue";
            this.labelTpretValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTpretValue.AutoSize = true;
            this.labelTpretValue.Text = "";
            // 
            // labelTransPosTrig
            // 
            this.labelTransPosTrig.Name = "labelTransPosTrig";
            this.labelTransPosTrig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransPosTrig.AutoSize = true;
            this.labelTransPosTrig.Text = "Post-trigger";
            // 
            // num_TransientPosTrig
            // 
            this.num_TransientPosTrig.Name = "num_TransientPosTrig";
            this.num_TransientPosTrig.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.num_TransientPosTrig.Size = new System.Drawing.Size(100, 20);
            this.num_TransientPosTrig.TabIndex = 88;
            this.num_TransientPosTrig.ValueChanged += new System.EventHandler(this.num_TransientPosTrig_ValueChanged);
            // 
            // labelTpostValue
            // 
            this.labelTpostValue.Name = "labelTpostValue";
            this.labelTpostValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTpostValue.AutoSize = true;
            this.labelTpostValue.Text = "";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(200, 120);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabStop = false;
            // 
            // flowLayoutPanel_tabPage_transient
            // 
            this.flowLayoutPanel_tabPage_transient.Controls.Add(this.groupBoxTransient);
            this.flowLayoutPanel_tabPage_transient.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel_tabPage_transient.AutoScroll = true;
            this.flowLayoutPanel_tabPage_transient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_transient.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_transient.Name = "flowLayoutPanel_tabPage_transient";
            this.flowLayoutPanel_tabPage_transient.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_transient.TabIndex = 0;
            // 
            // tabPage_transient
            // 
            this.tabPage_transient.Controls.Add(this.flowLayoutPanel_tabPage_transient);
            this.tabPage_transient.Location = new System.Drawing.Point(4, 22);
            this.tabPage_transient.Name = "tabPage_transient";
            this.tabPage_transient.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_transient.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_transient.TabIndex = 3;
            this.tabPage_transient.Text = "Transients";
            this.tabPage_transient.UseVisualStyleBackColor = true;
            // 
            // groupBoxEvent
            // 
            this.groupBoxEvent.Controls.Add(this.tableLayoutPanel_groupBoxEvent);
            this.groupBoxEvent.Name = "groupBoxEvent";
            this.groupBoxEvent.Size = new System.Drawing.Size(488, 168);
            this.groupBoxEvent.TabIndex = 96;
            this.groupBoxEvent.TabStop = false;
            this.groupBoxEvent.Text = "Events";
            // 
            // tableLayoutPanel_groupBoxEvent
            // 
            this.tableLayoutPanel_groupBoxEvent.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxEvent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxEvent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel_groupBoxEvent.Controls.Add(this.labelEventReference, 0, 0);
            this.tableLayoutPanel_groupBoxEvent.Controls.Add(this.combo_EventReference, 1, 0);
            this.tableLayoutPanel_groupBoxEvent.Controls.Add(this.checkBoxAllowCurrentEvents, 0, 1);
            this.tableLayoutPanel_groupBoxEvent.SetColumnSpan(this.checkBoxAllowCurrentEvents, 2);
            this.tableLayoutPanel_groupBoxEvent.Controls.Add(this.groupBoxRecordSettings, 0, 2);
            this.tableLayoutPanel_groupBoxEvent.SetColumnSpan(this.groupBoxRecordSettings, 2);
            this.tableLayoutPanel_groupBoxEvent.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxEvent.Name = "tableLayoutPanel_groupBoxEvent";
            this.tableLayoutPanel_groupBoxEvent.RowCount = 3;
            this.tableLayoutPanel_groupBoxEvent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxEvent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEvent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel_groupBoxEvent.Size = new System.Drawing.Size(476, 143);
            this.tableLayoutPanel_groupBoxEvent.TabIndex = 0;
            // 
            // labelEventReference
            // 
            this.labelEventReference.Name = "labelEventReference";
            this.labelEventReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventReference.AutoSize = true;
            this.labelEventReference.Text = "Reference";
            // 
            // combo_EventReference
            // 
            this.combo_EventReference.Name = "combo_EventReference";
            this.combo_EventReference.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_EventReference.FormattingEnabled = true;
            this.combo_EventReference.Size = new System.Drawing.Size(180, 21);
            this.combo_EventReference.TabIndex = 91;
            // 
            // checkBoxAllowCurrentEvents
            // 
            this.checkBoxAllowCurrentEvents.Name = "checkBoxAllowCurrentEvents";
            this.checkBoxAllowCurrentEvents.AutoSize = true;
            this.checkBoxAllowCurrentEvents.Text = "Record current events";
            this.checkBoxAllowCurrentEvents.UseVisualStyleBackColor = true;
            this.checkBoxAllowCurrentEvents.TabIndex = 92;
            // 
            // groupBoxRecordSettings
            // 
            this.groupBoxRecordSettings.Controls.Add(this.tableLayoutPanel_groupBoxRecordSettings);
            this.groupBoxRecordSettings.Name = "groupBoxRecordSettings";
            this.groupBoxRecordSettings.Size = new System.Drawing.Size(470, 81);
            this.groupBoxRecordSettings.TabIndex = 95;
            this.groupBoxRecordSettings.TabStop = false;
            this.groupBoxRecordSettings.Text = "Recording";
            // 
            // tableLayoutPanel_groupBoxRecordSettings
            // 
            this.tableLayoutPanel_groupBoxRecordSettings.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxRecordSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxRecordSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxRecordSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxRecordSettings.Controls.Add(this.labelEventPreTrig, 0, 0);
            this.tableLayoutPanel_groupBoxRecordSettings.Controls.Add(this.num_EventPreTrig, 1, 0);
            this.tableLayoutPanel_groupBoxRecordSettings.Controls.Add(this.labelEpretValue, 2, 0);
            this.tableLayoutPanel_groupBoxRecordSettings.Controls.Add(this.labelEventPosTrig, 0, 1);
            this.tableLayoutPanel_groupBoxRecordSettings.Controls.Add(this.num_EventPosTrig, 1, 1);
            this.tableLayoutPanel_groupBoxRecordSettings.Controls.Add(this.labelEpostValue, 2, 1);
            this.tableLayoutPanel_groupBoxRecordSettings.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxRecordSettings.Name = "tableLayoutPanel_groupBoxRecordSettings";
            this.tableLayoutPanel_groupBoxRecordSettings.RowCount = 2;
            this.tableLayoutPanel_groupBoxRecordSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRecordSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRecordSettings.Size = new System.Drawing.Size(458, 56);
            this.tableLayoutPanel_groupBoxRecordSettings.TabIndex = 0;
            // 
            // labelEventPreTrig
            // 
            this.labelEventPreTrig.Name = "labelEventPreTrig";
            this.labelEventPreTrig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventPreTrig.AutoSize = true;
            this.labelEventPreTrig.Text = "Pre-trigger";
            // 
            // num_EventPreTrig
            // 
            this.num_EventPreTrig.Name = "num_EventPreTrig";
            this.num_EventPreTrig.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.num_EventPreTrig.Size = new System.Drawing.Size(100, 20);
            this.num_EventPreTrig.TabIndex = 93;
            this.num_EventPreTrig.ValueChanged += new System.EventHandler(this.num_EventPreTrig_ValueChanged);
            // 
            // labelEpretValue
            // 
            this.labelEpretValue.Name = "labelEpretValue";
            this.labelEpretValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEpretValue.AutoSize = true;
            this.labelEpretValue.Text = "";
            // 
            // labelEventPosTrig
            // 
            this.labelEventPosTrig.Name = "labelEventPosTrig";
            this.labelEventPosTrig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventPosTrig.AutoSize = true;
            this.labelEventPosTrig.Text = "Post-trigger";
            // 
            // num_EventPosTrig
            // 
            this.num_EventPosTrig.Name = "num_EventPosTrig";
            this.num_EventPosTrig.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.num_EventPosTrig.Size = new System.Drawing.Size(100, 20);
            this.num_EventPosTrig.TabIndex = 94;
            this.num_EventPosTrig.ValueChanged += new System.EventHandler(this.num_EventPosTrig_ValueChanged);
            // 
            // labelEpostValue
            // 
            this.labelEpostValue.Name = "labelEpostValue";
            this.labelEpostValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEpostValue.AutoSize = true;
            this.labelEpostValue.Text = "";
            // 
            // groupBoxEventVoltage
            // 
            this.groupBoxEventVoltage.Controls.Add(this.tableLayoutPanel_groupBoxEventVoltage);
            this.groupBoxEventVoltage.Name = "groupBoxEventVoltage";
            this.groupBoxEventVoltage.Size = new System.Drawing.Size(488, 367);
            this.groupBoxEventVoltage.TabIndex = 109;
            this.groupBoxEventVoltage.TabStop = false;
            this.groupBoxEventVoltage.Text = "Voltage";
            // 
            // tableLayoutPanel_groupBoxEventVoltage
            // 
            this.tableLayoutPanel_groupBoxEventVoltage.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxEventVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 476F));
            this.tableLayoutPanel_groupBoxEventVoltage.Controls.Add(this.groupBoxOverVoltage, 0, 0);
            this.tableLayoutPanel_groupBoxEventVoltage.Controls.Add(this.groupBoxUnderVoltage, 0, 1);
            this.tableLayoutPanel_groupBoxEventVoltage.Controls.Add(this.groupBoxInterrupt, 0, 2);
            this.tableLayoutPanel_groupBoxEventVoltage.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxEventVoltage.Name = "tableLayoutPanel_groupBoxEventVoltage";
            this.tableLayoutPanel_groupBoxEventVoltage.RowCount = 3;
            this.tableLayoutPanel_groupBoxEventVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel_groupBoxEventVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel_groupBoxEventVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel_groupBoxEventVoltage.Size = new System.Drawing.Size(476, 342);
            this.tableLayoutPanel_groupBoxEventVoltage.TabIndex = 0;
            // 
            // groupBoxOverVoltage
            // 
            this.groupBoxOverVoltage.Controls.Add(this.tableLayoutPanel_groupBoxOverVoltage);
            this.groupBoxOverVoltage.Name = "groupBoxOverVoltage";
            this.groupBoxOverVoltage.Size = new System.Drawing.Size(470, 106);
            this.groupBoxOverVoltage.TabIndex = 100;
            this.groupBoxOverVoltage.TabStop = false;
            this.groupBoxOverVoltage.Text = "Swell";
            // 
            // tableLayoutPanel_groupBoxOverVoltage
            // 
            this.tableLayoutPanel_groupBoxOverVoltage.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxOverVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxOverVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxOverVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxOverVoltage.Controls.Add(this.labelEventOverVoltageTresh, 0, 0);
            this.tableLayoutPanel_groupBoxOverVoltage.Controls.Add(this.num_EventOverVoltageTreshold, 1, 0);
            this.tableLayoutPanel_groupBoxOverVoltage.Controls.Add(this.labelEovtValue, 2, 0);
            this.tableLayoutPanel_groupBoxOverVoltage.Controls.Add(this.labelEventOverVoltageHyst, 0, 1);
            this.tableLayoutPanel_groupBoxOverVoltage.Controls.Add(this.num_EventOverVoltageHysterese, 1, 1);
            this.tableLayoutPanel_groupBoxOverVoltage.Controls.Add(this.labelEovhValue, 2, 1);
            this.tableLayoutPanel_groupBoxOverVoltage.Controls.Add(this.checkBoxSaveSineWaveSwell, 0, 2);
            this.tableLayoutPanel_groupBoxOverVoltage.SetColumnSpan(this.checkBoxSaveSineWaveSwell, 3);
            this.tableLayoutPanel_groupBoxOverVoltage.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxOverVoltage.Name = "tableLayoutPanel_groupBoxOverVoltage";
            this.tableLayoutPanel_groupBoxOverVoltage.RowCount = 3;
            this.tableLayoutPanel_groupBoxOverVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxOverVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxOverVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxOverVoltage.Size = new System.Drawing.Size(458, 81);
            this.tableLayoutPanel_groupBoxOverVoltage.TabIndex = 0;
            // 
            // labelEventOverVoltageTresh
            // 
            this.labelEventOverVoltageTresh.Name = "labelEventOverVoltageTresh";
            this.labelEventOverVoltageTresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventOverVoltageTresh.AutoSize = true;
            this.labelEventOverVoltageTresh.Text = "Threshold (%)";
            // 
            // num_EventOverVoltageTreshold
            // 
            this.num_EventOverVoltageTreshold.Name = "num_EventOverVoltageTreshold";
            this.num_EventOverVoltageTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_EventOverVoltageTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_EventOverVoltageTreshold.TabIndex = 97;
            this.num_EventOverVoltageTreshold.ValueChanged += new System.EventHandler(this.num_EventOverVoltageTreshold_ValueChanged);
            // 
            // labelEovtValue
            // 
            this.labelEovtValue.Name = "labelEovtValue";
            this.labelEovtValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEovtValue.AutoSize = true;
            this.labelEovtValue.Text = "";
            // 
            // labelEventOverVoltageHyst
            // 
            this.labelEventOverVoltageHyst.Name = "labelEventOverVoltageHyst";
            this.labelEventOverVoltageHyst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventOverVoltageHyst.AutoSize = true;
            this.labelEventOverVoltageHyst.Text = "Hysteresis (%)";
            // 
            // num_EventOverVoltageHysterese
            // 
            this.num_EventOverVoltageHysterese.Name = "num_EventOverVoltageHysterese";
            this.num_EventOverVoltageHysterese.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_EventOverVoltageHysterese.Size = new System.Drawing.Size(100, 20);
            this.num_EventOverVoltageHysterese.TabIndex = 98;
            this.num_EventOverVoltageHysterese.ValueChanged += new System.EventHandler(this.num_EventOverVoltageHysterese_ValueChanged);
            // 
            // labelEovhValue
            // 
            this.labelEovhValue.Name = "labelEovhValue";
            this.labelEovhValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEovhValue.AutoSize = true;
            this.labelEovhValue.Text = "";
            // 
            // checkBoxSaveSineWaveSwell
            // 
            this.checkBoxSaveSineWaveSwell.Name = "checkBoxSaveSineWaveSwell";
            this.checkBoxSaveSineWaveSwell.AutoSize = true;
            this.checkBoxSaveSineWaveSwell.Text = "Save the waveform";
            this.checkBoxSaveSineWaveSwell.UseVisualStyleBackColor = true;
            this.checkBoxSaveSineWaveSwell.Visible = false;
            this.checkBoxSaveSineWaveSwell.TabIndex = 99;
            // 
            // groupBoxUnderVoltage
            // 
            this.groupBoxUnderVoltage.Controls.Add(this.tableLayoutPanel_groupBoxUnderVoltage);
            this.groupBoxUnderVoltage.Name = "groupBoxUnderVoltage";
            this.groupBoxUnderVoltage.Size = new System.Drawing.Size(470, 106);
            this.groupBoxUnderVoltage.TabIndex = 104;
            this.groupBoxUnderVoltage.TabStop = false;
            this.groupBoxUnderVoltage.Text = "Dip";
            // 
            // tableLayoutPanel_groupBoxUnderVoltage
            // 
            this.tableLayoutPanel_groupBoxUnderVoltage.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxUnderVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxUnderVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxUnderVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxUnderVoltage.Controls.Add(this.labelEventUnderVoltageTresh, 0, 0);
            this.tableLayoutPanel_groupBoxUnderVoltage.Controls.Add(this.num_EventUnderVoltageTreshold, 1, 0);
            this.tableLayoutPanel_groupBoxUnderVoltage.Controls.Add(this.labelEuvtValue, 2, 0);
            this.tableLayoutPanel_groupBoxUnderVoltage.Controls.Add(this.labelEventUnderVoltageHyst, 0, 1);
            this.tableLayoutPanel_groupBoxUnderVoltage.Controls.Add(this.num_EventUnderVoltageHysterese, 1, 1);
            this.tableLayoutPanel_groupBoxUnderVoltage.Controls.Add(this.labelEuvhValue, 2, 1);
            this.tableLayoutPanel_groupBoxUnderVoltage.Controls.Add(this.checkBoxSaveSineWaveDip, 0, 2);
            this.tableLayoutPanel_groupBoxUnderVoltage.SetColumnSpan(this.checkBoxSaveSineWaveDip, 3);
            this.tableLayoutPanel_groupBoxUnderVoltage.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxUnderVoltage.Name = "tableLayoutPanel_groupBoxUnderVoltage";
            this.tableLayoutPanel_groupBoxUnderVoltage.RowCount = 3;
            this.tableLayoutPanel_groupBoxUnderVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxUnderVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxUnderVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxUnderVoltage.Size = new System.Drawing.Size(458, 81);
            this.tableLayoutPanel_groupBoxUnderVoltage.TabIndex = 0;
            // 
            // labelEventUnderVoltageTresh
            // 
            this.labelEventUnderVoltageTresh.Name = "labelEventUnderVoltageTresh";
            this.labelEventUnderVoltageTresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventUnderVoltageTresh.AutoSize = true;
            this.labelEventUnderVoltageTresh.Text = "Threshold (%)";
            // 
            // num_EventUnderVoltageTreshold
            // 
            this.num_EventUnderVoltageTreshold.Name = "num_EventUnderVoltageTreshold";
            this.num_EventUnderVoltageTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_EventUnderVoltageTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_EventUnderVoltageTreshold.TabIndex = 101;
            this.num_EventUnderVoltageTreshold.ValueChanged += new System.EventHandler(this.num_EventUnderVoltageTreshold_ValueChanged);
            // 
            // labelEuvtValue
            // 
            this.labelEuvtValue.Name = "labelEuvtValue";
            this.labelEuvtValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEuvtValue.AutoSize = true;
            this.labelEuvtValue.Text = "";
            // 
            // labelEventUnderVoltageHyst
            // 
            this.labelEventUnderVoltageHyst.Name = "labelEventUnderVoltageHyst";
            this.labelEventUnderVoltageHyst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventUnderVoltageHyst.AutoSize = true;
            this.labelEventUnderVoltageHyst.Text = "Hysteresis (%)";
            // 
            // num_EventUnderVoltageHysterese
            // 
            this.num_EventUnderVoltageHysterese.Name = "num_EventUnderVoltageHysterese";
            this.num_EventUnderVoltageHysterese.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_EventUnderVoltageHysterese.Size = new System.Drawing.Size(100, 20);
            this.num_EventUnderVoltageHysterese.TabIndex = 102;
            this.num_EventUnderVoltageHysterese.ValueChanged += new System.EventHandler(this.num_EventUnderVoltageHysterese_ValueChanged);
            // 
            // labelEuvhValue
            // 
            this.labelEuvhValue.Name = "labelEuvhValue";
            this.labelEuvhValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEuvhValue.AutoSize = true;
            this.labelEuvhValue.Text = "";
            // 
            // checkBoxSaveSineWaveDip
            // 
            this.checkBoxSaveSineWaveDip.Name = "checkBoxSaveSineWaveDip";
            this.checkBoxSaveSineWaveDip.AutoSize = true;
            this.checkBoxSaveSineWaveDip.Text = "Save the waveform";
            this.checkBoxSaveSineWaveDip.UseVisualStyleBackColor = true;
            this.checkBoxSaveSineWaveDip.Visible = false;
            this.checkBoxSaveSineWaveDip.TabIndex = 103;
            // 
            // groupBoxInterrupt
            // 
            this.groupBoxInterrupt.Controls.Add(this.tableLayoutPanel_groupBoxInterrupt);
            this.groupBoxInterrupt.Name = "groupBoxInterrupt";
            this.groupBoxInterrupt.Size = new System.Drawing.Size(470, 106);
            this.groupBoxInterrupt.TabIndex = 108;
            this.groupBoxInterrupt.TabStop = false;
            this.groupBoxInterrupt.Text = "Interruption";
            // 
            // tableLayoutPanel_groupBoxInterrupt
            // 
            this.tableLayoutPanel_groupBoxInterrupt.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxInterrupt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxInterrupt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxInterrupt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxInterrupt.Controls.Add(this.labelEventInterrTresh, 0, 0);
            this.tableLayoutPanel_groupBoxInterrupt.Controls.Add(this.num_EventInterruptTreshold, 1, 0);
            this.tableLayoutPanel_groupBoxInterrupt.Controls.Add(this.labelEitValue, 2, 0);
            this.tableLayoutPanel_groupBoxInterrupt.Controls.Add(this.labelEventInterrHyst, 0, 1);
            this.tableLayoutPanel_groupBoxInterrupt.Controls.Add(this.num_EventInterruptHysterese, 1, 1);
            this.tableLayoutPanel_groupBoxInterrupt.Controls.Add(this.labelEihValue, 2, 1);
            this.tableLayoutPanel_groupBoxInterrupt.Controls.Add(this.checkBoxSaveSineWaveInt, 0, 2);
            this.tableLayoutPanel_groupBoxInterrupt.SetColumnSpan(this.checkBoxSaveSineWaveInt, 3);
            this.tableLayoutPanel_groupBoxInterrupt.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxInterrupt.Name = "tableLayoutPanel_groupBoxInterrupt";
            this.tableLayoutPanel_groupBoxInterrupt.RowCount = 3;
            this.tableLayoutPanel_groupBoxInterrupt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxInterrupt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxInterrupt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxInterrupt.Size = new System.Drawing.Size(458, 81);
            this.tableLayoutPanel_groupBoxInterrupt.TabIndex = 0;
            // 
            // labelEventInterrTresh
            // 
            this.labelEventInterrTresh.Name = "labelEventInterrTresh";
            this.labelEventInterrTresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventInterrTresh.AutoSize = true;
            this.labelEventInterrTresh.Text = "Threshold (%)";
            // 
            // num_EventInterruptTreshold
            // 
            this.num_EventInterruptTreshold.Name = "num_EventInterruptTreshold";
            this.num_EventInterruptTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_EventInterruptTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_EventInterruptTreshold.TabIndex = 105;
            this.num_EventInterruptTreshold.ValueChanged += new System.EventHandler(this.num_EventInterruptTreshold_ValueChanged);
            // 
            // labelEitValue
            // 
            this.labelEitValue.Name = "labelEitValue";
            this.labelEitValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEitValue.AutoSize = true;
            this.labelEitValue.Text = "";
            // 
            // labelEventInterrHyst
            // 
            this.labelEventInterrHyst.Name = "labelEventInterrHyst";
            this.labelEventInterrHyst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventInterrHyst.AutoSize = true;
            this.labelEventInterrHyst.Text = "Hysteresis (%)";
            // 
            // num_EventInterruptHysterese
            // 
            this.num_EventInterruptHysterese.Name = "num_EventInterruptHysterese";
            this.num_EventInterruptHysterese.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_EventInterruptHysterese.Size = new System.Drawing.Size(100, 20);
            this.num_EventInterruptHysterese.TabIndex = 106;
            this.num_EventInterruptHysterese.ValueChanged += new System.EventHandler(this.num_EventInterruptHysterese_ValueChanged);
            // 
            // labelEihValue
            // 
            this.labelEihValue.Name = "labelEihValue";
            this.labelEihValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEihValue.AutoSize = true;
            this.labelEihValue.Text = "";
            // 
            // checkBoxSaveSineWaveInt
            // 
            this.checkBoxSaveSineWaveInt.Name = "checkBoxSaveSineWaveInt";
            this.checkBoxSaveSineWaveInt.AutoSize = true;
            this.checkBoxSaveSineWaveInt.Text = "Save the waveform";
            this.checkBoxSaveSineWaveInt.UseVisualStyleBackColor = true;
            this.checkBoxSaveSineWaveInt.Visible = false;
            this.checkBoxSaveSineWaveInt.TabIndex = 107;
            // 
            // groupBoxEventCurrent
            // 
            this.groupBoxEventCurrent.Controls.Add(this.tableLayoutPanel_groupBoxEventCurrent);
            this.groupBoxEventCurrent.Name = "groupBoxEventCurrent";
            this.groupBoxEventCurrent.Size = new System.Drawing.Size(488, 139);
            this.groupBoxEventCurrent.TabIndex = 114;
            this.groupBoxEventCurrent.TabStop = false;
            this.groupBoxEventCurrent.Text = "Current";
            // 
            // tableLayoutPanel_groupBoxEventCurrent
            // 
            this.tableLayoutPanel_groupBoxEventCurrent.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxEventCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 476F));
            this.tableLayoutPanel_groupBoxEventCurrent.Controls.Add(this.groupBoxOverCurrent, 0, 0);
            this.tableLayoutPanel_groupBoxEventCurrent.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxEventCurrent.Name = "tableLayoutPanel_groupBoxEventCurrent";
            this.tableLayoutPanel_groupBoxEventCurrent.RowCount = 1;
            this.tableLayoutPanel_groupBoxEventCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel_groupBoxEventCurrent.Size = new System.Drawing.Size(476, 114);
            this.tableLayoutPanel_groupBoxEventCurrent.TabIndex = 0;
            // 
            // groupBoxOverCurrent
            // 
            this.groupBoxOverCurrent.Controls.Add(this.tableLayoutPanel_groupBoxOverCurrent);
            this.groupBoxOverCurrent.Name = "groupBoxOverCurrent";
            this.groupBoxOverCurrent.Size = new System.Drawing.Size(470, 106);
            this.groupBoxOverCurrent.TabIndex = 113;
            this.groupBoxOverCurrent.TabStop = false;
            this.groupBoxOverCurrent.Text = "Overcurrent";
            // 
            // tableLayoutPanel_groupBoxOverCurrent
            // 
            this.tableLayoutPanel_groupBoxOverCurrent.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxOverCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxOverCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxOverCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxOverCurrent.Controls.Add(this.labelEventOverCurrTresh, 0, 0);
            this.tableLayoutPanel_groupBoxOverCurrent.Controls.Add(this.num_EventOverCurrentTreshold, 1, 0);
            this.tableLayoutPanel_groupBoxOverCurrent.Controls.Add(this.labelEoctValue, 2, 0);
            this.tableLayoutPanel_groupBoxOverCurrent.Controls.Add(this.labelEventOverCurrHyst, 0, 1);
            this.tableLayoutPanel_groupBoxOverCurrent.Controls.Add(this.num_EventOverCurrentHysterese, 1, 1);
            this.tableLayoutPanel_groupBoxOverCurrent.Controls.Add(this.labelEochValue, 2, 1);
            this.tableLayoutPanel_groupBoxOverCurrent.Controls.Add(this.checkBoxSaveSineWaveImax, 0, 2);
            this.tableLayoutPanel_groupBoxOverCurrent.SetColumnSpan(this.checkBoxSaveSineWaveImax, 3);
            this.tableLayoutPanel_groupBoxOverCurrent.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxOverCurrent.Name = "tableLayoutPanel_groupBoxOverCurrent";
            this.tableLayoutPanel_groupBoxOverCurrent.RowCount = 3;
            this.tableLayoutPanel_groupBoxOverCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxOverCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxOverCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxOverCurrent.Size = new System.Drawing.Size(458, 81);
            this.tableLayoutPanel_groupBoxOverCurrent.TabIndex = 0;
            // 
            // labelEventOverCurrTresh
            // 
            this.labelEventOverCurrTresh.Name = "labelEventOverCurrTresh";
            this.labelEventOverCurrTresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventOverCurrTresh.AutoSize = true;
            this.labelEventOverCurrTresh.Text = "Threshold (%)";
            // 
            // num_EventOverCurrentTreshold
            // 
            this.num_EventOverCurrentTreshold.Name = "num_EventOverCurrentTreshold";
            this.num_EventOverCurrentTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_EventOverCurrentTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_EventOverCurrentTreshold.TabIndex = 110;
            this.num_EventOverCurrentTreshold.ValueChanged += new System.EventHandler(this.num_EventOverCurrentTreshold_ValueChanged);
            // 
            // labelEoctValue
            // 
            this.labelEoctValue.Name = "labelEoctValue";
            this.labelEoctValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEoctValue.AutoSize = true;
            this.labelEoctValue.Text = "";
            // 
            // labelEventOverCurrHyst
            // 
            this.labelEventOverCurrHyst.Name = "labelEventOverCurrHyst";
            this.labelEventOverCurrHyst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventOverCurrHyst.AutoSize = true;
            this.labelEventOverCurrHyst.Text = "Hysteresis (%)";
            // 
            // num_EventOverCurrentHysterese
            // 
            this.num_EventOverCurrentHysterese.Name = "num_EventOverCurrentHysterese";
            this.num_EventOverCurrentHysterese.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_EventOverCurrentHysterese.Size = new System.Drawing.Size(100, 20);
            this.num_EventOverCurrentHysterese.TabIndex = 111;
            this.num_EventOverCurrentHysterese.ValueChanged += new System.EventHandler(this.num_EventOverCurrentHysterese_ValueChanged);
            // 
            // labelEochValue
            // 
            this.labelEochValue.Name = "labelEochValue";
            this.labelEochValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEochValue.AutoSize = true;
            this.labelEochValue.Text = "";
            // 
            // checkBoxSaveSineWaveImax
            // 
            this.checkBoxSaveSineWaveImax.Name = "checkBoxSaveSineWaveImax";
            this.checkBoxSaveSineWaveImax.AutoSize = true;
            this.checkBoxSaveSineWaveImax.Text = "Save the waveform";
            this.checkBoxSaveSineWaveImax.UseVisualStyleBackColor = true;
            this.checkBoxSaveSineWaveImax.Visible = false;
            this.checkBoxSaveSineWaveImax.TabIndex = 112;
            // 
            // groupBoxRVC
            // 
            this.groupBoxRVC.Controls.Add(this.tableLayoutPanel_groupBoxRVC);
            this.groupBoxRVC.Name = "groupBoxRVC";
            this.groupBoxRVC.Size = new System.Drawing.Size(294, 81);
            this.groupBoxRVC.TabIndex = 117;
            this.groupBoxRVC.TabStop = false;
            this.groupBoxRVC.Text = "Rapid voltage changes";
            // 
            // tableLayoutPanel_groupBoxRVC
            // 
            this.tableLayoutPanel_groupBoxRVC.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxRVC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxRVC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxRVC.Controls.Add(this.labelRVCtreshold, 0, 0);
            this.tableLayoutPanel_groupBoxRVC.Controls.Add(this.num_RVCTreshold, 1, 0);
            this.tableLayoutPanel_groupBoxRVC.Controls.Add(this.labelRVChyst, 0, 1);
            this.tableLayoutPanel_groupBoxRVC.Controls.Add(this.num_RVCHysterese, 1, 1);
            this.tableLayoutPanel_groupBoxRVC.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxRVC.Name = "tableLayoutPanel_groupBoxRVC";
            this.tableLayoutPanel_groupBoxRVC.RowCount = 2;
            this.tableLayoutPanel_groupBoxRVC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRVC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRVC.Size = new System.Drawing.Size(282, 56);
            this.tableLayoutPanel_groupBoxRVC.TabIndex = 0;
            // 
            // labelRVCtreshold
            // 
            this.labelRVCtreshold.Name = "labelRVCtreshold";
            this.labelRVCtreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRVCtreshold.AutoSize = true;
            this.labelRVCtreshold.Text = "RVC threshold (%)";
            // 
            // num_RVCTreshold
            // 
            this.num_RVCTreshold.Name = "num_RVCTreshold";
            this.num_RVCTreshold.DecimalPlaces = 2;
            this.num_RVCTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_RVCTreshold.Size = new System.Drawing.Size(100, 20);
            this.num_RVCTreshold.TabIndex = 115;
            // 
            // labelRVChyst
            // 
            this.labelRVChyst.Name = "labelRVChyst";
            this.labelRVChyst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRVChyst.AutoSize = true;
            this.labelRVChyst.Text = "RVC hysteresis (%)";
            // 
            // num_RVCHysterese
            // 
            this.num_RVCHysterese.Name = "num_RVCHysterese";
            this.num_RVCHysterese.DecimalPlaces = 2;
            this.num_RVCHysterese.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_RVCHysterese.Size = new System.Drawing.Size(100, 20);
            this.num_RVCHysterese.TabIndex = 116;
            // 
            // groupBoxRippleControl
            // 
            this.groupBoxRippleControl.Controls.Add(this.tableLayoutPanel_groupBoxRippleControl);
            this.groupBoxRippleControl.Name = "groupBoxRippleControl";
            this.groupBoxRippleControl.Size = new System.Drawing.Size(294, 53);
            this.groupBoxRippleControl.TabIndex = 119;
            this.groupBoxRippleControl.TabStop = false;
            this.groupBoxRippleControl.Text = "Ripple control";
            // 
            // tableLayoutPanel_groupBoxRippleControl
            // 
            this.tableLayoutPanel_groupBoxRippleControl.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxRippleControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxRippleControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel_groupBoxRippleControl.Controls.Add(this.labelRVCripple, 0, 0);
            this.tableLayoutPanel_groupBoxRippleControl.Controls.Add(this.num_RippleControl, 1, 0);
            this.tableLayoutPanel_groupBoxRippleControl.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxRippleControl.Name = "tableLayoutPanel_groupBoxRippleControl";
            this.tableLayoutPanel_groupBoxRippleControl.RowCount = 1;
            this.tableLayoutPanel_groupBoxRippleControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRippleControl.Size = new System.Drawing.Size(282, 28);
            this.tableLayoutPanel_groupBoxRippleControl.TabIndex = 0;
            // 
            // labelRVCripple
            // 
            this.labelRVCripple.Name = "labelRVCripple";
            this.labelRVCripple.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRVCripple.AutoSize = true;
            this.labelRVCripple.Text = "Ripple control threshold (%)";
            // 
            // num_RippleControl
            // 
            this.num_RippleControl.Name = "num_RippleControl";
            this.num_RippleControl.DecimalPlaces = 2;
            this.num_RippleControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_RippleControl.Size = new System.Drawing.Size(100, 20);
            this.num_RippleControl.TabIndex = 118;
            // 
            // groupBoxRippleControlAnalyze
            // 
            this.groupBoxRippleControlAnalyze.Controls.Add(this.tableLayoutPanel_groupBoxRippleControlAnalyze);
            this.groupBoxRippleControlAnalyze.Name = "groupBoxRippleControlAnalyze";
            this.groupBoxRippleControlAnalyze.Size = new System.Drawing.Size(374, 192);
            this.groupBoxRippleControlAnalyze.TabIndex = 126;
            this.groupBoxRippleControlAnalyze.TabStop = false;
            this.groupBoxRippleControlAnalyze.Text = "Ripple control messages";
            // 
            // tableLayoutPanel_groupBoxRippleControlAnalyze
            // 
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.checkBoxAnalyzeRippleControl, 0, 0);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.SetColumnSpan(this.checkBoxAnalyzeRippleControl, 2);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.labelRippleControlFrequency, 0, 1);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.comboBoxRippleControlFrequency, 1, 1);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.labelRippleControlPhase, 0, 2);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.comboBoxRippleControlPhase, 1, 2);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.labelRippleControlTreshold, 0, 3);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.numRippleControlTreshold, 1, 3);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.labelRippleControlHeaderTolerance, 0, 4);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.numRippleControlHeaderTolerance, 1, 4);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.labelRippleControlLogic1Tolerance, 0, 5);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Controls.Add(this.numRippleControlLogic1Tolerance, 1, 5);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Name = "tableLayoutPanel_groupBoxRippleControlAnalyze";
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.RowCount = 6;
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.Size = new System.Drawing.Size(362, 167);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.TabIndex = 0;
            // 
            // checkBoxAnalyzeRippleControl
            // 
            this.checkBoxAnalyzeRippleControl.Name = "checkBoxAnalyzeRippleControl";
            this.checkBoxAnalyzeRippleControl.AutoSize = true;
            this.checkBoxAnalyzeRippleControl.Text = "Analyse ripple control messages";
            this.checkBoxAnalyzeRippleControl.UseVisualStyleBackColor = true;
            this.checkBoxAnalyzeRippleControl.TabIndex = 120;
            // 
            // labelRippleControlFrequency
            // 
            this.labelRippleControlFrequency.Name = "labelRippleControlFrequency";
            this.labelRippleControlFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRippleControlFrequency.AutoSize = true;
            this.labelRippleControlFrequency.Text = "Frequency";
            // 
            // comboBoxRippleControlFrequency
            // 
            this.comboBoxRippleControlFrequency.Name = "comboBoxRippleControlFrequency";
            this.comboBoxRippleControlFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRippleControlFrequency.FormattingEnabled = true;
            this.comboBoxRippleControlFrequency.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRippleControlFrequency.TabIndex = 121;
            // 
            // labelRippleControlPhase
            // 
            this.labelRippleControlPhase.Name = "labelRippleControlPhase";
            this.labelRippleControlPhase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRippleControlPhase.AutoSize = true;
            this.labelRippleControlPhase.Text = "Phase";
            // 
            // comboBoxRippleControlPhase
            // 
            this.comboBoxRippleControlPhase.Name = "comboBoxRippleControlPhase";
            this.comboBoxRippleControlPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRippleControlPhase.FormattingEnabled = true;
            this.comboBoxRippleControlPhase.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRippleControlPhase.TabIndex = 122;
            // 
            // labelRippleControlTreshold
            // 
            this.labelRippleControlTreshold.Name = "labelRippleControlTreshold";
            this.labelRippleControlTreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRippleControlTreshold.AutoSize = true;
            this.labelRippleControlTreshold.Text = "Logic 1 threshold (%)";
            // 
            // numRippleControlTreshold
            // 
            this.numRippleControlTreshold.Name = "numRippleControlTreshold";
            this.numRippleControlTreshold.DecimalPlaces = 2;
            this.numRippleControlTreshold.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numRippleControlTreshold.Size = new System.Drawing.Size(100, 20);
            this.numRippleControlTreshold.TabIndex = 123;
            // 
            // labelRippleControlHeaderTolerance
            // 
            this.labelRippleControlHeaderTolerance.Name = "labelRippleControlHeaderTolerance";
            this.labelRippleControlHeaderTolerance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRippleControlHeaderTolerance.AutoSize = true;
            this.labelRippleControlHeaderTolerance.Text = "Header tolerance (ms)";
            // 
            // numRippleControlHeaderTolerance
            // 
            this.numRippleControlHeaderTolerance.Name = "numRippleControlHeaderTolerance";
            this.numRippleControlHeaderTolerance.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numRippleControlHeaderTolerance.Size = new System.Drawing.Size(100, 20);
            this.numRippleControlHeaderTolerance.TabIndex = 124;
            // 
            // labelRippleControlLogic1Tolerance
            // 
            this.labelRippleControlLogic1Tolerance.Name = "labelRippleControlLogic1Tolerance";
            this.labelRippleControlLogic1Tolerance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRippleControlLogic1Tolerance.AutoSize = true;
            this.labelRippleControlLogic1Tolerance.Text = "Message tolerance (ms)";
            // 
            // numRippleControlLogic1Tolerance
            // 
            this.numRippleControlLogic1Tolerance.Name = "numRippleControlLogic1Tolerance";
            this.numRippleControlLogic1Tolerance.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numRippleControlLogic1Tolerance.Size = new System.Drawing.Size(100, 20);
            this.numRippleControlLogic1Tolerance.TabIndex = 125;
            // 
            // flowLayoutPanel_tabPage_event
            // 
            this.flowLayoutPanel_tabPage_event.Controls.Add(this.groupBoxEvent);
            this.flowLayoutPanel_tabPage_event.Controls.Add(this.groupBoxEventVoltage);
            this.flowLayoutPanel_tabPage_event.Controls.Add(this.groupBoxEventCurrent);
            this.flowLayoutPanel_tabPage_event.Controls.Add(this.groupBoxRVC);
            this.flowLayoutPanel_tabPage_event.Controls.Add(this.groupBoxRippleControl);
            this.flowLayoutPanel_tabPage_event.Controls.Add(this.groupBoxRippleControlAnalyze);
            this.flowLayoutPanel_tabPage_event.AutoScroll = true;
            this.flowLayoutPanel_tabPage_event.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_event.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_event.Name = "flowLayoutPanel_tabPage_event";
            this.flowLayoutPanel_tabPage_event.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_event.TabIndex = 0;
            // 
            // tabPage_event
            // 
            this.tabPage_event.Controls.Add(this.flowLayoutPanel_tabPage_event);
            this.tabPage_event.Location = new System.Drawing.Point(4, 22);
            this.tabPage_event.Name = "tabPage_event";
            this.tabPage_event.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_event.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_event.TabIndex = 4;
            this.tabPage_event.Text = "Events";
            this.tabPage_event.UseVisualStyleBackColor = true;
            // 
            // uc_Alarm1
            // 
            this.uc_Alarm1.Name = "uc_Alarm1";
            this.uc_Alarm1.Size = new System.Drawing.Size(340, 170);
            this.uc_Alarm1.TabIndex = 127;
            // 
            // uc_Alarm2
            // 
            this.uc_Alarm2.Name = "uc_Alarm2";
            this.uc_Alarm2.Size = new System.Drawing.Size(340, 170);
            this.uc_Alarm2.TabIndex = 128;
            // 
            // uc_Alarm3
            // 
            this.uc_Alarm3.Name = "uc_Alarm3";
            this.uc_Alarm3.Size = new System.Drawing.Size(340, 170);
            this.uc_Alarm3.TabIndex = 129;
            // 
            // uc_Alarm4
            // 
            this.uc_Alarm4.Name = "uc_Alarm4";
            this.uc_Alarm4.Size = new System.Drawing.Size(340, 170);
            this.uc_Alarm4.TabIndex = 130;
            // 
            // uc_Alarm5
            // 
            this.uc_Alarm5.Name = "uc_Alarm5";
            this.uc_Alarm5.Size = new System.Drawing.Size(340, 170);
            this.uc_Alarm5.TabIndex = 131;
            // 
            // uc_Alarm6
            // 
            this.uc_Alarm6.Name = "uc_Alarm6";
            this.uc_Alarm6.Size = new System.Drawing.Size(340, 170);
            this.uc_Alarm6.TabIndex = 132;
            // 
            // flowLayoutPanel_tabPage_alarm
            // 
            this.flowLayoutPanel_tabPage_alarm.Controls.Add(this.uc_Alarm1);
            this.flowLayoutPanel_tabPage_alarm.Controls.Add(this.uc_Alarm2);
            this.flowLayoutPanel_tabPage_alarm.Controls.Add(this.uc_Alarm3);
            this.flowLayoutPanel_tabPage_alarm.Controls.Add(this.uc_Alarm4);
            this.flowLayoutPanel_tabPage_alarm.Controls.Add(this.uc_Alarm5);
            this.flowLayoutPanel_tabPage_alarm.Controls.Add(this.uc_Alarm6);
            this.flowLayoutPanel_tabPage_alarm.AutoScroll = true;
            this.flowLayoutPanel_tabPage_alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_alarm.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_alarm.Name = "flowLayoutPanel_tabPage_alarm";
            this.flowLayoutPanel_tabPage_alarm.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_alarm.TabIndex = 0;
            // 
            // tabPage_alarm
            // 
            this.tabPage_alarm.Controls.Add(this.flowLayoutPanel_tabPage_alarm);
            this.tabPage_alarm.Location = new System.Drawing.Point(4, 22);
            this.tabPage_alarm.Name = "tabPage_alarm";
            this.tabPage_alarm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_alarm.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_alarm.TabIndex = 5;
            this.tabPage_alarm.Text = "Alarms";
            this.tabPage_alarm.UseVisualStyleBackColor = true;
            // 
            // groupBoxFlash
            // 
            this.groupBoxFlash.Controls.Add(this.tableLayoutPanel_groupBoxFlash);
            this.groupBoxFlash.Name = "groupBoxFlash";
            this.groupBoxFlash.Size = new System.Drawing.Size(438, 293);
            this.groupBoxFlash.TabIndex = 139;
            this.groupBoxFlash.TabStop = false;
            this.groupBoxFlash.Text = "Memory split";
            // 
            // tableLayoutPanel_groupBoxFlash
            // 
            this.tableLayoutPanel_groupBoxFlash.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxFlash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxFlash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.uc_splitterSelector1, 0, 0);
            this.tableLayoutPanel_groupBoxFlash.SetColumnSpan(this.uc_splitterSelector1, 2);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.labelEventsHeads, 0, 1);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.numEventsHead, 1, 1);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.labelEventsRecords, 0, 2);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.numEventsRecord, 1, 2);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.labelTransientsHeads, 0, 3);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.numTransHead, 1, 3);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.labelTransientsRecords, 0, 4);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.numTransRecord, 1, 4);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.labelSaveValues, 0, 5);
            this.tableLayoutPanel_groupBoxFlash.Controls.Add(this.numSaveValues, 1, 5);
            this.tableLayoutPanel_groupBoxFlash.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxFlash.Name = "tableLayoutPanel_groupBoxFlash";
            this.tableLayoutPanel_groupBoxFlash.RowCount = 6;
            this.tableLayoutPanel_groupBoxFlash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel_groupBoxFlash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxFlash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxFlash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxFlash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxFlash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxFlash.Size = new System.Drawing.Size(426, 268);
            this.tableLayoutPanel_groupBoxFlash.TabIndex = 0;
            // 
            // uc_splitterSelector1
            // 
            this.uc_splitterSelector1.Name = "uc_splitterSelector1";
            this.uc_splitterSelector1.Size = new System.Drawing.Size(420, 120);
            this.uc_splitterSelector1.TabIndex = 133;
            // 
            // labelEventsHeads
            // 
            this.labelEventsHeads.Name = "labelEventsHeads";
            this.labelEventsHeads.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventsHeads.AutoSize = true;
            this.labelEventsHeads.Text = "Event heads";
            // 
            // numEventsHead
            // 
            this.numEventsHead.Name = "numEventsHead";
            this.numEventsHead.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numEventsHead.Size = new System.Drawing.Size(100, 20);
            this.numEventsHead.TabIndex = 134;
            // 
            // labelEventsRecords
            // 
            this.labelEventsRecords.Name = "labelEventsRecords";
            this.labelEventsRecords.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventsRecords.AutoSize = true;
            this.labelEventsRecords.Text = "Event records";
            // 
            // numEventsRecord
            // 
            this.numEventsRecord.Name = "numEventsRecord";
            this.numEventsRecord.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numEventsRecord.Size = new System.Drawing.Size(100, 20);
            this.numEventsRecord.TabIndex = 135;
            // 
            // labelTransientsHeads
            // 
            this.labelTransientsHeads.Name = "labelTransientsHeads";
            this.labelTransientsHeads.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransientsHeads.AutoSize = true;
            this.labelTransientsHeads.Text = "Transient heads";
            // 
            // numTransHead
            // 
            this.numTransHead.Name = "numTransHead";
            this.numTransHead.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numTransHead.Size = new System.Drawing.Size(100, 20);
            this.numTransHead.TabIndex = 136;
            // 
            // labelTransientsRecords
            // 
            this.labelTransientsRecords.Name = "labelTransientsRecords";
            this.labelTransientsRecords.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransientsRecords.AutoSize = true;
            this.labelTransientsRecords.Text = "Transient records";
            // 
            // numTransRecord
            // 
            this.numTransRecord.Name = "numTransRecord";
            this.numTransRecord.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numTransRecord.Size = new System.Drawing.Size(100, 20);
            this.numTransRecord.TabIndex = 137;
            // 
            // labelSaveValues
            // 
            this.labelSaveValues.Name = "labelSaveValues";
            this.labelSaveValues.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSaveValues.AutoSize = true;
            this.labelSaveValues.Text = "Recorded values";
            // 
            // numSaveValues
            // 
            this.numSaveValues.Name = "numSaveValues";
            this.numSaveValues.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numSaveValues.Size = new System.Drawing.Size(100, 20);
            this.numSaveValues.TabIndex = 138;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel_groupBox3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(364, 130);
            this.groupBox3.TabIndex = 140;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Memory usage";
            // 
            // tableLayoutPanel_groupBox3
            // 
            this.tableLayoutPanel_groupBox3.ColumnCount = 2;
            this.tableLayoutPanel_groupBox3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBox3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelEventsHead, 0, 0);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelEventsHeadsPercent, 1, 0);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelEventsRecord, 0, 1);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelEventsRecordsPercent, 1, 1);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelTransHead, 0, 2);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelTransientsHeadsPercent, 1, 2);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelTransRecord, 0, 3);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelTransientsRecordsPercent, 1, 3);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelSaveValue, 0, 4);
            this.tableLayoutPanel_groupBox3.Controls.Add(this.labelSaveValuesPercent, 1, 4);
            this.tableLayoutPanel_groupBox3.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBox3.Name = "tableLayoutPanel_groupBox3";
            this.tableLayoutPanel_groupBox3.RowCount = 5;
            this.tableLayoutPanel_groupBox3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBox3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBox3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBox3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBox3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBox3.Size = new System.Drawing.Size(352, 105);
            this.tableLayoutPanel_groupBox3.TabIndex = 0;
            // 
            // labelEventsHead
            // 
            this.labelEventsHead.Name = "labelEventsHead";
            this.labelEventsHead.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventsHead.AutoSize = true;
            this.labelEventsHead.Text = "";
            // 
            // labelEventsHeadsPercent
            // 
            this.labelEventsHeadsPercent.Name = "labelEventsHeadsPercent";
            this.labelEventsHeadsPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventsHeadsPercent.AutoSize = true;
            this.labelEventsHeadsPercent.Text = "";
            // 
            // labelEventsRecord
            // 
            this.labelEventsRecord.Name = "labelEventsRecord";
            this.labelEventsRecord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventsRecord.AutoSize = true;
            this.labelEventsRecord.Text = "";
            // 
            // labelEventsRecordsPercent
            // 
            this.labelEventsRecordsPercent.Name = "labelEventsRecordsPercent";
            this.labelEventsRecordsPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventsRecordsPercent.AutoSize = true;
            this.labelEventsRecordsPercent.Text = "";
            // 
            // labelTransHead
            // 
            this.labelTransHead.Name = "labelTransHead";
            this.labelTransHead.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransHead.AutoSize = true;
            this.labelTransHead.Text = "";
            // 
            // labelTransientsHeadsPercent
            // 
            this.labelTransientsHeadsPercent.Name = "labelTransientsHeadsPercent";
            this.labelTransientsHeadsPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransientsHeadsPercent.AutoSize = true;
            this.labelTransientsHeadsPercent.Text = "";
            // 
            // labelTransRecord
            // 
            this.labelTransRecord.Name = "labelTransRecord";
            this.labelTransRecord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransRecord.AutoSize = true;
            this.labelTransRecord.Text = "";
            // 
            // labelTransientsRecordsPercent
            // 
            this.labelTransientsRecordsPercent.Name = "labelTransientsRecordsPercent";
            this.labelTransientsRecordsPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTransientsRecordsPercent.AutoSize = true;
            this.labelTransientsRecordsPercent.Text = "";
            // 
            // labelSaveValue
            // 
            this.labelSaveValue.Name = "labelSaveValue";
            this.labelSaveValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSaveValue.AutoSize = true;
            this.labelSaveValue.Text = "";
            // 
            // labelSaveValuesPercent
            // 
            this.labelSaveValuesPercent.Name = "labelSaveValuesPercent";
            this.labelSaveValuesPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSaveValuesPercent.AutoSize = true;
            this.labelSaveValuesPercent.Text = "";
            // 
            // groupBoxEraseData
            // 
            this.groupBoxEraseData.Controls.Add(this.tableLayoutPanel_groupBoxEraseData);
            this.groupBoxEraseData.Name = "groupBoxEraseData";
            this.groupBoxEraseData.Size = new System.Drawing.Size(218, 256);
            this.groupBoxEraseData.TabIndex = 150;
            this.groupBoxEraseData.TabStop = false;
            this.groupBoxEraseData.Text = "Erase data";
            // 
            // tableLayoutPanel_groupBoxEraseData
            // 
            this.tableLayoutPanel_groupBoxEraseData.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxEraseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.checkBoxEraseMinMax, 0, 0);
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.checkBoxEraseEvents, 0, 1);
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.checkBoxEraseTransients, 0, 2);
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.checkBoxEraseFlags, 0, 3);
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.checkBoxEraseEnergy, 0, 4);
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.checkBoxErasePowerCuts, 0, 5);
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.checkBoxEraseValues, 0, 6);
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.checkBoxEraseElectricityMeter, 0, 7);
            this.tableLayoutPanel_groupBoxEraseData.Controls.Add(this.buttonEraseSelected, 0, 8);
            this.tableLayoutPanel_groupBoxEraseData.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxEraseData.Name = "tableLayoutPanel_groupBoxEraseData";
            this.tableLayoutPanel_groupBoxEraseData.RowCount = 9;
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxEraseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBoxEraseData.Size = new System.Drawing.Size(206, 231);
            this.tableLayoutPanel_groupBoxEraseData.TabIndex = 0;
            // 
            // checkBoxEraseMinMax
            // 
            this.checkBoxEraseMinMax.Name = "checkBoxEraseMinMax";
            this.checkBoxEraseMinMax.AutoSize = true;
            this.checkBoxEraseMinMax.Text = "Minimum, maximum and average values";
            this.checkBoxEraseMinMax.UseVisualStyleBackColor = true;
            this.checkBoxEraseMinMax.TabIndex = 141;
            // 
            // checkBoxEraseEvents
            // 
            this.checkBoxEraseEvents.Name = "checkBoxEraseEvents";
            this.checkBoxEraseEvents.AutoSize = true;
            this.checkBoxEraseEvents.Text = "Events";
            this.checkBoxEraseEvents.UseVisualStyleBackColor = true;
            this.checkBoxEraseEvents.TabIndex = 142;
            // 
            // checkBoxEraseTransients
            // 
            this.checkBoxEraseTransients.Name = "checkBoxEraseTransients";
            this.checkBoxEraseTransients.AutoSize = true;
            this.checkBoxEraseTransients.Text = "Transients";
            this.checkBoxEraseTransients.UseVisualStyleBackColor = true;
            this.checkBoxEraseTransients.TabIndex = 143;
            // 
            // checkBoxEraseFlags
            // 
            this.checkBoxEraseFlags.Name = "checkBoxEraseFlags";
            this.checkBoxEraseFlags.AutoSize = true;
            this.checkBoxEraseFlags.Text = "Flags";
            this.checkBoxEraseFlags.UseVisualStyleBackColor = true;
            this.checkBoxEraseFlags.TabIndex = 144;
            // 
            // checkBoxEraseEnergy
            // 
            this.checkBoxEraseEnergy.Name = "checkBoxEraseEnergy";
            this.checkBoxEraseEnergy.AutoSize = true;
            this.checkBoxEraseEnergy.Text = "Energy";
            this.checkBoxEraseEnergy.UseVisualStyleBackColor = true;
            this.checkBoxEraseEnergy.TabIndex = 145;
            // 
            // checkBoxErasePowerCuts
            // 
            this.checkBoxErasePowerCuts.Name = "checkBoxErasePowerCuts";
            this.checkBoxErasePowerCuts.AutoSize = true;
            this.checkBoxErasePowerCuts.Text = "Power cuts";
            this.checkBoxErasePowerCuts.UseVisualStyleBackColor = true;
            this.checkBoxErasePowerCuts.TabIndex = 146;
            // 
            // checkBoxEraseValues
            // 
            this.checkBoxEraseValues.Name = "checkBoxEraseValues";
            this.checkBoxEraseValues.AutoSize = true;
            this.checkBoxEraseValues.Text = "Recorded values";
            this.checkBoxEraseValues.UseVisualStyleBackColor = true;
            this.checkBoxEraseValues.TabIndex = 147;
            // 
            // checkBoxEraseElectricityMeter
            // 
            this.checkBoxEraseElectricityMeter.Name = "checkBoxEraseElectricityMeter";
            this.checkBoxEraseElectricityMeter.AutoSize = true;
            this.checkBoxEraseElectricityMeter.Text = "Electricity meter";
            this.checkBoxEraseElectricityMeter.UseVisualStyleBackColor = true;
            this.checkBoxEraseElectricityMeter.TabIndex = 148;
            // 
            // buttonEraseSelected
            // 
            this.buttonEraseSelected.Name = "buttonEraseSelected";
            this.buttonEraseSelected.Size = new System.Drawing.Size(140, 23);
            this.buttonEraseSelected.Text = "Erase";
            this.buttonEraseSelected.UseVisualStyleBackColor = true;
            this.buttonEraseSelected.TabIndex = 149;
            this.buttonEraseSelected.Click += new System.EventHandler(this.buttonEraseSelected_Click);
            // 
            // flowLayoutPanel_tabPage_memory
            // 
            this.flowLayoutPanel_tabPage_memory.Controls.Add(this.groupBoxFlash);
            this.flowLayoutPanel_tabPage_memory.Controls.Add(this.groupBox3);
            this.flowLayoutPanel_tabPage_memory.Controls.Add(this.groupBoxEraseData);
            this.flowLayoutPanel_tabPage_memory.AutoScroll = true;
            this.flowLayoutPanel_tabPage_memory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_memory.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_memory.Name = "flowLayoutPanel_tabPage_memory";
            this.flowLayoutPanel_tabPage_memory.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_memory.TabIndex = 0;
            // 
            // tabPage_memory
            // 
            this.tabPage_memory.Controls.Add(this.flowLayoutPanel_tabPage_memory);
            this.tabPage_memory.Location = new System.Drawing.Point(4, 22);
            this.tabPage_memory.Name = "tabPage_memory";
            this.tabPage_memory.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_memory.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_memory.TabIndex = 6;
            this.tabPage_memory.Text = "Memory";
            this.tabPage_memory.UseVisualStyleBackColor = true;
            // 
            // uc_ValuePLA404selector
            // 
            this.uc_ValuePLA404selector.Name = "uc_ValuePLA404selector";
            this.uc_ValuePLA404selector.Size = new System.Drawing.Size(450, 350);
            this.uc_ValuePLA404selector.TabIndex = 151;
            // 
            // flowLayoutPanel_tabPage_log
            // 
            this.flowLayoutPanel_tabPage_log.Controls.Add(this.uc_ValuePLA404selector);
            this.flowLayoutPanel_tabPage_log.AutoScroll = true;
            this.flowLayoutPanel_tabPage_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_log.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_log.Name = "flowLayoutPanel_tabPage_log";
            this.flowLayoutPanel_tabPage_log.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_log.TabIndex = 0;
            // 
            // tabPage_log
            // 
            this.tabPage_log.Controls.Add(this.flowLayoutPanel_tabPage_log);
            this.tabPage_log.Location = new System.Drawing.Point(4, 22);
            this.tabPage_log.Name = "tabPage_log";
            this.tabPage_log.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_log.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_log.TabIndex = 7;
            this.tabPage_log.Text = "Recorded values";
            this.tabPage_log.UseVisualStyleBackColor = true;
            // 
            // groupBoxSmtp
            // 
            this.groupBoxSmtp.Controls.Add(this.tableLayoutPanel_groupBoxSmtp);
            this.groupBoxSmtp.Name = "groupBoxSmtp";
            this.groupBoxSmtp.Size = new System.Drawing.Size(354, 165);
            this.groupBoxSmtp.TabIndex = 157;
            this.groupBoxSmtp.TabStop = false;
            this.groupBoxSmtp.Text = "SMTP server";
            // 
            // tableLayoutPanel_groupBoxSmtp
            // 
            this.tableLayoutPanel_groupBoxSmtp.ColumnCount = 2;
            this.tableLayoutPanel_groupBoxSmtp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxSmtp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.labelSmtpServer, 0, 0);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.textBoxSmtpAddress, 1, 0);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.labelSmtpPort, 0, 1);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.numericUpDownSmtpPort, 1, 1);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.labelSmtpEmail, 0, 2);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.textBoxSmtpEmail, 1, 2);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.labelSmtpUsername, 0, 3);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.textBoxSmtpUsername, 1, 3);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.labelSmtpPassword, 0, 4);
            this.tableLayoutPanel_groupBoxSmtp.Controls.Add(this.textBoxSmtpPassword, 1, 4);
            this.tableLayoutPanel_groupBoxSmtp.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxSmtp.Name = "tableLayoutPanel_groupBoxSmtp";
            this.tableLayoutPanel_groupBoxSmtp.RowCount = 5;
            this.tableLayoutPanel_groupBoxSmtp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxSmtp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxSmtp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxSmtp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxSmtp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxSmtp.Size = new System.Drawing.Size(342, 140);
            this.tableLayoutPanel_groupBoxSmtp.TabIndex = 0;
            // 
            // labelSmtpServer
            // 
            this.labelSmtpServer.Name = "labelSmtpServer";
            this.labelSmtpServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpServer.AutoSize = true;
            this.labelSmtpServer.Text = "SMTP server";
            // 
            // textBoxSmtpAddress
            // 
            this.textBoxSmtpAddress.Name = "textBoxSmtpAddress";
            this.textBoxSmtpAddress.Size = new System.Drawing.Size(160, 20);
            this.textBoxSmtpAddress.TabIndex = 152;
            this.textBoxSmtpAddress.TextChanged += new System.EventHandler(this.textBoxSmtpAddress_TextChanged);
            // 
            // labelSmtpPort
            // 
            this.labelSmtpPort.Name = "labelSmtpPort";
            this.labelSmtpPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpPort.AutoSize = true;
            this.labelSmtpPort.Text = "Port";
            // 
            // numericUpDownSmtpPort
            // 
            this.numericUpDownSmtpPort.Name = "numericUpDownSmtpPort";
            this.numericUpDownSmtpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownSmtpPort.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownSmtpPort.TabIndex = 153;
            this.numericUpDownSmtpPort.ValueChanged += new System.EventHandler(this.numericUpDownSmtpPort_ValueChanged);
            // 
            // labelSmtpEmail
            // 
            this.labelSmtpEmail.Name = "labelSmtpEmail";
            this.labelSmtpEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpEmail.AutoSize = true;
            this.labelSmtpEmail.Text = "Sender e-mail";
            // 
            // textBoxSmtpEmail
            // 
            this.textBoxSmtpEmail.Name = "textBoxSmtpEmail";
            this.textBoxSmtpEmail.Size = new System.Drawing.Size(160, 20);
            this.textBoxSmtpEmail.TabIndex = 154;
            this.textBoxSmtpEmail.TextChanged += new System.EventHandler(this.textBoxSmtpEmail_TextChanged);
            // 
            // labelSmtpUsername
            // 
            this.labelSmtpUsername.Name = "labelSmtpUsername";
            this.labelSmtpUsername.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpUsername.AutoSize = true;
            this.labelSmtpUsername.Text = "User name";
            // 
            // textBoxSmtpUsername
            // 
            this.textBoxSmtpUsername.Name = "textBoxSmtpUsername";
            this.textBoxSmtpUsername.Size = new System.Drawing.Size(160, 20);
            this.textBoxSmtpUsername.TabIndex = 155;
            this.textBoxSmtpUsername.TextChanged += new System.EventHandler(this.textBoxSmtpUsername_TextChanged);
            // 
            // labelSmtpPassword
            // 
            this.labelSmtpPassword.Name = "labelSmtpPassword";
            this.labelSmtpPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpPassword.AutoSize = true;
            this.labelSmtpPassword.Text = "Password";
            // 
            // textBoxSmtpPassword
            // 
            this.textBoxSmtpPassword.Name = "textBoxSmtpPassword";
            this.textBoxSmtpPassword.Size = new System.Drawing.Size(160, 20);
            this.textBoxSmtpPassword.UseSystemPasswordChar = true;
            this.textBoxSmtpPassword.TabIndex = 156;
            this.textBoxSmtpPassword.TextChanged += new System.EventHandler(this.textBoxSmtpPassword_TextChanged);
            // 
            // groupBoxRecipients
            // 
            this.groupBoxRecipients.Controls.Add(this.tableLayoutPanel_groupBoxRecipients);
            this.groupBoxRecipients.Name = "groupBoxRecipients";
            this.groupBoxRecipients.Size = new System.Drawing.Size(352, 329);
            this.groupBoxRecipients.TabIndex = 162;
            this.groupBoxRecipients.TabStop = false;
            this.groupBoxRecipients.Text = "Recipients";
            // 
            // tableLayoutPanel_groupBoxRecipients
            // 
            this.tableLayoutPanel_groupBoxRecipients.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxRecipients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tableLayoutPanel_groupBoxRecipients.Controls.Add(this.emailRecipientSettings1, 0, 0);
            this.tableLayoutPanel_groupBoxRecipients.Controls.Add(this.emailRecipientSettings2, 0, 1);
            this.tableLayoutPanel_groupBoxRecipients.Controls.Add(this.emailRecipientSettings3, 0, 2);
            this.tableLayoutPanel_groupBoxRecipients.Controls.Add(this.emailRecipientSettings4, 0, 3);
            this.tableLayoutPanel_groupBoxRecipients.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxRecipients.Name = "tableLayoutPanel_groupBoxRecipients";
            this.tableLayoutPanel_groupBoxRecipients.RowCount = 4;
            this.tableLayoutPanel_groupBoxRecipients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel_groupBoxRecipients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel_groupBoxRecipients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel_groupBoxRecipients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel_groupBoxRecipients.Size = new System.Drawing.Size(340, 304);
            this.tableLayoutPanel_groupBoxRecipients.TabIndex = 0;
            // 
            // emailRecipientSettings1
            // 
            this.emailRecipientSettings1.Name = "emailRecipientSettings1";
            this.emailRecipientSettings1.Size = new System.Drawing.Size(334, 68);
            this.emailRecipientSettings1.TabIndex = 158;
            // 
            // emailRecipientSettings2
            // 
            this.emailRecipientSettings2.Name = "emailRecipientSettings2";
            this.emailRecipientSettings2.Size = new System.Drawing.Size(334, 68);
            this.emailRecipientSettings2.TabIndex = 159;
            // 
            // emailRecipientSettings3
            // 
            this.emailRecipientSettings3.Name = "emailRecipientSettings3";
            this.emailRecipientSettings3.Size = new System.Drawing.Size(334, 68);
            this.emailRecipientSettings3.TabIndex = 160;
            // 
            // emailRecipientSettings4
            // 
            this.emailRecipientSettings4.Name = "emailRecipientSettings4";
            this.emailRecipientSettings4.Size = new System.Drawing.Size(334, 68);
            this.emailRecipientSettings4.TabIndex = 161;
            // 
            // groupBoxSendWhen
            // 
            this.groupBoxSendWhen.Controls.Add(this.tableLayoutPanel_groupBoxSendWhen);
            this.groupBoxSendWhen.Name = "groupBoxSendWhen";
            this.groupBoxSendWhen.Size = new System.Drawing.Size(348, 282);
            this.groupBoxSendWhen.TabIndex = 172;
            this.groupBoxSendWhen.TabStop = false;
            this.groupBoxSendWhen.Text = "Send an e-mail on";
            // 
            // tableLayoutPanel_groupBoxSendWhen
            // 
            this.tableLayoutPanel_groupBoxSendWhen.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxSendWhen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 336F));
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.checkBoxEmailRvc, 0, 0);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.checkBoxEmailInt, 0, 1);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.checkBoxEmailImax, 0, 2);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.checkBoxEmailDip, 0, 3);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.checkBoxEmailSwell, 0, 4);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.checkBoxEmailDiff, 0, 5);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.checkBoxEmailAbs, 0, 6);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.checkBoxEmailAlarm, 0, 7);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.labelSendTimeInterval, 0, 8);
            this.tableLayoutPanel_groupBoxSendWhen.Controls.Add(this.uc_TimeIntervalPickerSendTime, 0, 9);
            this.tableLayoutPanel_groupBoxSendWhen.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxSendWhen.Name = "tableLayoutPanel_groupBoxSendWhen";
            this.tableLayoutPanel_groupBoxSendWhen.RowCount = 10;
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBoxSendWhen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel_groupBoxSendWhen.Size = new System.Drawing.Size(336, 257);
            this.tableLayoutPanel_groupBoxSendWhen.TabIndex = 0;
            // 
            // checkBoxEmailRvc
            // 
            this.checkBoxEmailRvc.Name = "checkBoxEmailRvc";
            this.checkBoxEmailRvc.AutoSize = true;
            this.checkBoxEmailRvc.Text = "Rapid voltage change";
            this.checkBoxEmailRvc.UseVisualStyleBackColor = true;
            this.checkBoxEmailRvc.TabIndex = 163;
            // 
            // checkBoxEmailInt
            // 
            this.checkBoxEmailInt.Name = "checkBoxEmailInt";
            this.checkBoxEmailInt.AutoSize = true;
            this.checkBoxEmailInt.Text = "Interruption";
            this.checkBoxEmailInt.UseVisualStyleBackColor = true;
            this.checkBoxEmailInt.TabIndex = 164;
            // 
            // checkBoxEmailImax
            // 
            this.checkBoxEmailImax.Name = "checkBoxEmailImax";
            this.checkBoxEmailImax.AutoSize = true;
            this.checkBoxEmailImax.Text = "Overcurrent";
            this.checkBoxEmailImax.UseVisualStyleBackColor = true;
            this.checkBoxEmailImax.TabIndex = 165;
            // 
            // checkBoxEmailDip
            // 
            this.checkBoxEmailDip.Name = "checkBoxEmailDip";
            this.checkBoxEmailDip.AutoSize = true;
            this.checkBoxEmailDip.Text = "Dip";
            this.checkBoxEmailDip.UseVisualStyleBackColor = true;
            this.checkBoxEmailDip.TabIndex = 166;
            // 
            // checkBoxEmailSwell
            // 
            this.checkBoxEmailSwell.Name = "checkBoxEmailSwell";
            this.checkBoxEmailSwell.AutoSize = true;
            this.checkBoxEmailSwell.Text = "Swell";
            this.checkBoxEmailSwell.UseVisualStyleBackColor = true;
            this.checkBoxEmailSwell.TabIndex = 167;
            // 
            // checkBoxEmailDiff
            // 
            this.checkBoxEmailDiff.Name = "checkBoxEmailDiff";
            this.checkBoxEmailDiff.AutoSize = true;
            this.checkBoxEmailDiff.Text = "Differential transient";
            this.checkBoxEmailDiff.UseVisualStyleBackColor = true;
            this.checkBoxEmailDiff.TabIndex = 168;
            // 
            // checkBoxEmailAbs
            // 
            this.checkBoxEmailAbs.Name = "checkBoxEmailAbs";
            this.checkBoxEmailAbs.AutoSize = true;
            this.checkBoxEmailAbs.Text = "Absolute transient";
            this.checkBoxEmailAbs.UseVisualStyleBackColor = true;
            this.checkBoxEmailAbs.TabIndex = 169;
            // 
            // checkBoxEmailAlarm
            // 
            this.checkBoxEmailAlarm.Name = "checkBoxEmailAlarm";
            this.checkBoxEmailAlarm.AutoSize = true;
            this.checkBoxEmailAlarm.Text = "Alarm";
            this.checkBoxEmailAlarm.UseVisualStyleBackColor = true;
            this.checkBoxEmailAlarm.TabIndex = 170;
            // 
            // labelSendTimeInterval
            // 
            this.labelSendTimeInterval.Name = "labelSendTimeInterval";
            this.labelSendTimeInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSendTimeInterval.AutoSize = true;
            this.labelSendTimeInterval.Text = "Send interval";
            // 
            // uc_TimeIntervalPickerSendTime
            // 
            this.uc_TimeIntervalPickerSendTime.Name = "uc_TimeIntervalPickerSendTime";
            this.uc_TimeIntervalPickerSendTime.Size = new System.Drawing.Size(330, 28);
            this.uc_TimeIntervalPickerSendTime.TabIndex = 171;
            // 
            // flowLayoutPanel_tabPage_email
            // 
            this.flowLayoutPanel_tabPage_email.Controls.Add(this.groupBoxSmtp);
            this.flowLayoutPanel_tabPage_email.Controls.Add(this.groupBoxRecipients);
            this.flowLayoutPanel_tabPage_email.Controls.Add(this.groupBoxSendWhen);
            this.flowLayoutPanel_tabPage_email.AutoScroll = true;
            this.flowLayoutPanel_tabPage_email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_email.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_email.Name = "flowLayoutPanel_tabPage_email";
            this.flowLayoutPanel_tabPage_email.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_email.TabIndex = 0;
            // 
            // tabPage_email
            // 
            this.tabPage_email.Controls.Add(this.flowLayoutPanel_tabPage_email);
            this.tabPage_email.Location = new System.Drawing.Point(4, 22);
            this.tabPage_email.Name = "tabPage_email";
            this.tabPage_email.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_email.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_email.TabIndex = 8;
            this.tabPage_email.Text = "E-mail";
            this.tabPage_email.UseVisualStyleBackColor = true;
            // 
            // groupBoxProfiles
            // 
            this.groupBoxProfiles.Controls.Add(this.tableLayoutPanel_groupBoxProfiles);
            this.groupBoxProfiles.Name = "groupBoxProfiles";
            this.groupBoxProfiles.Size = new System.Drawing.Size(338, 245);
            this.groupBoxProfiles.TabIndex = 175;
            this.groupBoxProfiles.TabStop = false;
            this.groupBoxProfiles.Text = "Profiles in the device";
            // 
            // tableLayoutPanel_groupBoxProfiles
            // 
            this.tableLayoutPanel_groupBoxProfiles.ColumnCount = 1;
            this.tableLayoutPanel_groupBoxProfiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 326F));
            this.tableLayoutPanel_groupBoxProfiles.Controls.Add(this.listBoxProfiles, 0, 0);
            this.tableLayoutPanel_groupBoxProfiles.Controls.Add(this.buttonProfileDelete, 0, 1);
            this.tableLayoutPanel_groupBoxProfiles.Controls.Add(this.MemoryEmptySpace, 0, 2);
            this.tableLayoutPanel_groupBoxProfiles.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxProfiles.Name = "tableLayoutPanel_groupBoxProfiles";
            this.tableLayoutPanel_groupBoxProfiles.RowCount = 3;
            this.tableLayoutPanel_groupBoxProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tableLayoutPanel_groupBoxProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBoxProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBoxProfiles.Size = new System.Drawing.Size(326, 220);
            this.tableLayoutPanel_groupBoxProfiles.TabIndex = 0;
            // 
            // listBoxProfiles
            // 
            this.listBoxProfiles.Name = "listBoxProfiles";
            this.listBoxProfiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ProfileName,
            this.ProfileSize});
            this.listBoxProfiles.FullRowSelect = true;
            this.listBoxProfiles.HideSelection = false;
            this.listBoxProfiles.MultiSelect = false;
            this.listBoxProfiles.Size = new System.Drawing.Size(320, 160);
            this.listBoxProfiles.TabIndex = 173;
            this.listBoxProfiles.UseCompatibleStateImageBehavior = false;
            this.listBoxProfiles.View = System.Windows.Forms.View.Details;
            this.listBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.listBoxProfiles_SelectedIndexChanged);
            // 
            // ProfileName
            // 
            this.ProfileName.Text = "Profile";
            this.ProfileName.Width = 200;
            // 
            // ProfileSize
            // 
            this.ProfileSize.Text = "Size";
            this.ProfileSize.Width = 100;
            // 
            // buttonProfileDelete
            // 
            this.buttonProfileDelete.Name = "buttonProfileDelete";
            this.buttonProfileDelete.Size = new System.Drawing.Size(140, 23);
            this.buttonProfileDelete.Text = "Delete";
            this.buttonProfileDelete.UseVisualStyleBackColor = true;
            this.buttonProfileDelete.Enabled = false;
            this.buttonProfileDelete.TabIndex = 174;
            this.buttonProfileDelete.Click += new System.EventHandler(this.buttonProfileDelete_Click);
            // 
            // MemoryEmptySpace
            // 
            this.MemoryEmptySpace.Name = "MemoryEmptySpace";
            this.MemoryEmptySpace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MemoryEmptySpace.AutoSize = true;
            this.MemoryEmptySpace.Text = "";
            // 
            // groupBoxActualProfile
            // 
            this.groupBoxActualProfile.Controls.Add(this.tableLayoutPanel_groupBoxActualProfile);
            this.groupBoxActualProfile.Name = "groupBoxActualProfile";
            this.groupBoxActualProfile.Size = new System.Drawing.Size(550, 186);
            this.groupBoxActualProfile.TabIndex = 182;
            this.groupBoxActualProfile.TabStop = false;
            this.groupBoxActualProfile.Text = "Current profile";
            // 
            // tableLayoutPanel_groupBoxActualProfile
            // 
            this.tableLayoutPanel_groupBoxActualProfile.ColumnCount = 3;
            this.tableLayoutPanel_groupBoxActualProfile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_groupBoxActualProfile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tableLayoutPanel_groupBoxActualProfile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.labelProfileName, 0, 0);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.textBoxProfileName, 1, 0);
            this.tableLayoutPanel_groupBoxActualProfile.SetColumnSpan(this.textBoxProfileName, 2);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.labelProfileStart, 0, 1);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.dateTimePickerProfileStart, 1, 1);
            this.tableLayoutPanel_groupBoxActualProfile.SetColumnSpan(this.dateTimePickerProfileStart, 2);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.checkBoxProfileStartImmediatelly, 0, 2);
            this.tableLayoutPanel_groupBoxActualProfile.SetColumnSpan(this.checkBoxProfileStartImmediatelly, 3);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.labelProfileEnd, 0, 3);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.checkBoxProfileEnd, 1, 3);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.dateTimePickerProfileEnd, 2, 3);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.labelProfileStatus, 0, 4);
            this.tableLayoutPanel_groupBoxActualProfile.SetColumnSpan(this.labelProfileStatus, 3);
            this.tableLayoutPanel_groupBoxActualProfile.Controls.Add(this.buttonStopProfile, 0, 5);
            this.tableLayoutPanel_groupBoxActualProfile.SetColumnSpan(this.buttonStopProfile, 3);
            this.tableLayoutPanel_groupBoxActualProfile.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_groupBoxActualProfile.Name = "tableLayoutPanel_groupBoxActualProfile";
            this.tableLayoutPanel_groupBoxActualProfile.RowCount = 6;
            this.tableLayoutPanel_groupBoxActualProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxActualProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxActualProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_groupBoxActualProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_groupBoxActualProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_groupBoxActualProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel_groupBoxActualProfile.Size = new System.Drawing.Size(538, 161);
            this.tableLayoutPanel_groupBoxActualProfile.TabIndex = 0;
            // 
            // labelProfileName
            // 
            this.labelProfileName.Name = "labelProfileName";
            this.labelProfileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProfileName.AutoSize = true;
            this.labelProfileName.Text = "Name";
            // 
            // textBoxProfileName
            // 
            this.textBoxProfileName.Name = "textBoxProfileName";
            this.textBoxProfileName.Size = new System.Drawing.Size(160, 20);
            this.textBoxProfileName.TabIndex = 176;
            // 
            // labelProfileStart
            // 
            this.labelProfileStart.Name = "labelProfileStart";
            this.labelProfileStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProfileStart.AutoSize = true;
            this.labelProfileStart.Text = "Start";
            // 
            // dateTimePickerProfileStart
            // 
            this.dateTimePickerProfileStart.Name = "dateTimePickerProfileStart";
            this.dateTimePickerProfileStart.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerProfileStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerProfileStart.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerProfileStart.TabIndex = 177;
            // 
            // checkBoxProfileStartImmediatelly
            // 
            this.checkBoxProfileStartImmediatelly.Name = "checkBoxProfileStartImmediatelly";
            this.checkBoxProfileStartImmediatelly.AutoSize = true;
            this.checkBoxProfileStartImmediatelly.Text = "Start immediately";
            this.checkBoxProfileStartImmediatelly.UseVisualStyleBackColor = true;
            this.checkBoxProfileStartImmediatelly.TabIndex = 178;
            // 
            // labelProfileEnd
            // 
            this.labelProfileEnd.Name = "labelProfileEnd";
            this.labelProfileEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProfileEnd.AutoSize = true;
            this.labelProfileEnd.Text = "End";
            // 
            // checkBoxProfileEnd
            // 
            this.checkBoxProfileEnd.Name = "checkBoxProfileEnd";
            this.checkBoxProfileEnd.AutoSize = true;
            this.checkBoxProfileEnd.Text = "";
            this.checkBoxProfileEnd.UseVisualStyleBackColor = true;
            this.checkBoxProfileEnd.TabIndex = 179;
            // 
            // dateTimePickerProfileEnd
            // 
            this.dateTimePickerProfileEnd.Name = "dateTimePickerProfileEnd";
            this.dateTimePickerProfileEnd.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerProfileEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerProfileEnd.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerProfileEnd.TabIndex = 180;
            // 
            // labelProfileStatus
            // 
            this.labelProfileStatus.Name = "labelProfileStatus";
            this.labelProfileStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProfileStatus.AutoSize = true;
            this.labelProfileStatus.Text = "";
            // 
            // buttonStopProfile
            // 
            this.buttonStopProfile.Name = "buttonStopProfile";
            this.buttonStopProfile.Size = new System.Drawing.Size(140, 23);
            this.buttonStopProfile.Text = "Stop profile";
            this.buttonStopProfile.UseVisualStyleBackColor = true;
            this.buttonStopProfile.TabIndex = 181;
            this.buttonStopProfile.Click += new System.EventHandler(this.buttonStopProfile_Click);
            // 
            // flowLayoutPanel_tabPage_Profiles
            // 
            this.flowLayoutPanel_tabPage_Profiles.Controls.Add(this.groupBoxProfiles);
            this.flowLayoutPanel_tabPage_Profiles.Controls.Add(this.groupBoxActualProfile);
            this.flowLayoutPanel_tabPage_Profiles.AutoScroll = true;
            this.flowLayoutPanel_tabPage_Profiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_Profiles.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_Profiles.Name = "flowLayoutPanel_tabPage_Profiles";
            this.flowLayoutPanel_tabPage_Profiles.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_Profiles.TabIndex = 0;
            // 
            // tabPage_Profiles
            // 
            this.tabPage_Profiles.Controls.Add(this.flowLayoutPanel_tabPage_Profiles);
            this.tabPage_Profiles.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Profiles.Name = "tabPage_Profiles";
            this.tabPage_Profiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Profiles.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_Profiles.TabIndex = 9;
            this.tabPage_Profiles.Text = "Profiles";
            this.tabPage_Profiles.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel_panel1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(364, 130);
            this.panel1.TabIndex = 183;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // tableLayoutPanel_panel1
            // 
            this.tableLayoutPanel_panel1.ColumnCount = 2;
            this.tableLayoutPanel_panel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_panel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel_panel1.Controls.Add(this.label_about_info, 0, 0);
            this.tableLayoutPanel_panel1.SetColumnSpan(this.label_about_info, 2);
            this.tableLayoutPanel_panel1.Controls.Add(this.label_about_hwtype, 0, 1);
            this.tableLayoutPanel_panel1.Controls.Add(this.label_HW_TYPE, 1, 1);
            this.tableLayoutPanel_panel1.Controls.Add(this.label_about_verhw, 0, 2);
            this.tableLayoutPanel_panel1.Controls.Add(this.label_HW_VERSION, 1, 2);
            this.tableLayoutPanel_panel1.Controls.Add(this.label_about_firm, 0, 3);
            this.tableLayoutPanel_panel1.Controls.Add(this.label_SW_VERSION, 1, 3);
            this.tableLayoutPanel_panel1.Controls.Add(this.labelAboutSn, 0, 4);
            this.tableLayoutPanel_panel1.Controls.Add(this.labelSn, 1, 4);
            this.tableLayoutPanel_panel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel_panel1.Name = "tableLayoutPanel_panel1";
            this.tableLayoutPanel_panel1.RowCount = 5;
            this.tableLayoutPanel_panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_panel1.Size = new System.Drawing.Size(352, 105);
            this.tableLayoutPanel_panel1.TabIndex = 0;
            // 
            // label_about_info
            // 
            this.label_about_info.Name = "label_about_info";
            this.label_about_info.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_about_info.AutoSize = true;
            this.label_about_info.Text = "Device information";
            // 
            // label_about_hwtype
            // 
            this.label_about_hwtype.Name = "label_about_hwtype";
            this.label_about_hwtype.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_about_hwtype.AutoSize = true;
            this.label_about_hwtype.Text = "Device type:";
            // 
            // label_HW_TYPE
            // 
            this.label_HW_TYPE.Name = "label_HW_TYPE";
            this.label_HW_TYPE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HW_TYPE.AutoSize = true;
            this.label_HW_TYPE.Text = "PLA-404";
            // 
            // label_about_verhw
            // 
            this.label_about_verhw.Name = "label_about_verhw";
            this.label_about_verhw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_about_verhw.AutoSize = true;
            this.label_about_verhw.Text = "Hardware:";
            // 
            // label_HW_VERSION
            // 
            this.label_HW_VERSION.Name = "label_HW_VERSION";
            this.label_HW_VERSION.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HW_VERSION.AutoSize = true;
            this.label_HW_VERSION.Text = "";
            // 
            // label_about_firm
            // 
            this.label_about_firm.Name = "label_about_firm";
            this.label_about_firm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_about_firm.AutoSize = true;
            this.label_about_firm.Text = "Firmware:";
            // 
            // label_SW_VERSION
            // 
            this.label_SW_VERSION.Name = "label_SW_VERSION";
            this.label_SW_VERSION.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SW_VERSION.AutoSize = true;
            this.label_SW_VERSION.Text = "";
            // 
            // labelAboutSn
            // 
            this.labelAboutSn.Name = "labelAboutSn";
            this.labelAboutSn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAboutSn.AutoSize = true;
            this.labelAboutSn.Text = "Serial number:";
            // 
            // labelSn
            // 
            this.labelSn.Name = "labelSn";
            this.labelSn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSn.AutoSize = true;
            this.labelSn.Text = "";
            // 
            // flowLayoutPanel_tabPage_about
            // 
            this.flowLayoutPanel_tabPage_about.Controls.Add(this.panel1);
            this.flowLayoutPanel_tabPage_about.AutoScroll = true;
            this.flowLayoutPanel_tabPage_about.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_tabPage_about.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_tabPage_about.Name = "flowLayoutPanel_tabPage_about";
            this.flowLayoutPanel_tabPage_about.Size = new System.Drawing.Size(1010, 649);
            this.flowLayoutPanel_tabPage_about.TabIndex = 0;
            // 
            // tabPage_about
            // 
            this.tabPage_about.Controls.Add(this.flowLayoutPanel_tabPage_about);
            this.tabPage_about.Location = new System.Drawing.Point(4, 22);
            this.tabPage_about.Name = "tabPage_about";
            this.tabPage_about.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_about.Size = new System.Drawing.Size(1016, 655);
            this.tabPage_about.TabIndex = 10;
            this.tabPage_about.Text = "About";
            this.tabPage_about.UseVisualStyleBackColor = true;
            // 
            // timerRefreshTime
            // 
            this.timerRefreshTime.Tick += new System.EventHandler(this.timerRefreshTime_Tick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FormConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 728);
            this.Controls.Add(this.tabControlConfig);
            this.Controls.Add(this.statusStripConfigure);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormConfigure";
            this.Text = "Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConfigure_FormClosing);
            this.Load += new System.EventHandler(this.FormConfigurePLA404_Load);
            this.Shown += new System.EventHandler(this.FormConfigure_Shown);
            this.tabPage_about.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_about.ResumeLayout(false);
            this.tableLayoutPanel_panel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage_Profiles.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_Profiles.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxActualProfile.ResumeLayout(false);
            this.groupBoxActualProfile.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxProfiles.ResumeLayout(false);
            this.groupBoxProfiles.ResumeLayout(false);
            this.tabPage_email.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_email.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxSendWhen.ResumeLayout(false);
            this.groupBoxSendWhen.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxRecipients.ResumeLayout(false);
            this.groupBoxRecipients.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxSmtp.ResumeLayout(false);
            this.groupBoxSmtp.ResumeLayout(false);
            this.tabPage_log.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_log.ResumeLayout(false);
            this.tabPage_memory.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_memory.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxEraseData.ResumeLayout(false);
            this.groupBoxEraseData.ResumeLayout(false);
            this.tableLayoutPanel_groupBox3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxFlash.ResumeLayout(false);
            this.groupBoxFlash.ResumeLayout(false);
            this.tabPage_alarm.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_alarm.ResumeLayout(false);
            this.tabPage_event.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_event.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxRippleControlAnalyze.ResumeLayout(false);
            this.groupBoxRippleControlAnalyze.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxRippleControl.ResumeLayout(false);
            this.groupBoxRippleControl.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxRVC.ResumeLayout(false);
            this.groupBoxRVC.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxOverCurrent.ResumeLayout(false);
            this.groupBoxOverCurrent.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxEventCurrent.ResumeLayout(false);
            this.groupBoxEventCurrent.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxInterrupt.ResumeLayout(false);
            this.groupBoxInterrupt.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxUnderVoltage.ResumeLayout(false);
            this.groupBoxUnderVoltage.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxOverVoltage.ResumeLayout(false);
            this.groupBoxOverVoltage.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxEventVoltage.ResumeLayout(false);
            this.groupBoxEventVoltage.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxRecordSettings.ResumeLayout(false);
            this.groupBoxRecordSettings.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxEvent.ResumeLayout(false);
            this.groupBoxEvent.ResumeLayout(false);
            this.tabPage_transient.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_transient.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxRecordSettingsTran.ResumeLayout(false);
            this.groupBoxRecordSettingsTran.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxCurrentTransient.ResumeLayout(false);
            this.groupBoxCurrentTransient.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxVoltageTransient.ResumeLayout(false);
            this.groupBoxVoltageTransient.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxTransient.ResumeLayout(false);
            this.groupBoxTransient.ResumeLayout(false);
            this.tabPage_NTP.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_NTP.ResumeLayout(false);
            this.tableLayoutPanel_groupBox1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxDaylight.ResumeLayout(false);
            this.groupBoxDaylight.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxTimeZone.ResumeLayout(false);
            this.groupBoxTimeZone.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxNTPlist.ResumeLayout(false);
            this.groupBoxNTPlist.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxNTP.ResumeLayout(false);
            this.groupBoxNTP.ResumeLayout(false);
            this.tabPage_ethernet.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_ethernet.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxWifi.ResumeLayout(false);
            this.groupBoxWifi.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxModBusTCP.ResumeLayout(false);
            this.groupBoxModBusTCP.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxFTPserver.ResumeLayout(false);
            this.groupBoxFTPserver.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxWebServer.ResumeLayout(false);
            this.groupBoxWebServer.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxDhcp.ResumeLayout(false);
            this.groupBoxDhcp.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxEthernet.ResumeLayout(false);
            this.groupBoxEthernet.ResumeLayout(false);
            this.tabPage_main.ResumeLayout(false);
            this.flowLayoutPanel_tabPage_main.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxRogowskiTransformer.ResumeLayout(false);
            this.groupBoxRogowskiTransformer.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxVoltageTransformers.ResumeLayout(false);
            this.groupBoxVoltageTransformers.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxTypeConnection.ResumeLayout(false);
            this.groupBoxTypeConnection.ResumeLayout(false);
            this.tableLayoutPanel_groupBoxAverage.ResumeLayout(false);
            this.groupBoxAverage.ResumeLayout(false);
            this.tableLayoutPanel_groupBox2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel_groupBox_main1.ResumeLayout(false);
            this.groupBox_main1.ResumeLayout(false);
            this.tabControlConfig.ResumeLayout(false);
            this.statusStripConfigure.ResumeLayout(false);
            this.statusStripConfigure.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementNominalVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementNominalCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementTimeAverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTypeConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementVoltageTransformerPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementVoltageTransformerSecundary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRogowskiPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRogowskiSecondary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EthernetWebPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EthernetFtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EthernetModbusPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWifiDhcpValidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWifiDhcpNumberOfIps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_UTC_offset_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_UTC_offset_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaylightOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientAbsoluteTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientDifferentTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientIncreaseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientAbsoluteCurrentTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientDifferentCurrentTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientCurrentIncreaseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientCurrentDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientPreTrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TransientPosTrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventPreTrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventPosTrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventOverVoltageTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventOverVoltageHysterese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventUnderVoltageTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventUnderVoltageHysterese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventInterruptTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventInterruptHysterese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventOverCurrentTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_EventOverCurrentHysterese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RVCTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RVCHysterese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RippleControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRippleControlTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRippleControlHeaderTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRippleControlLogic1Tolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEventsHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEventsRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTransHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTransRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaveValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBox_main1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxAverage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxTypeConnection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxVoltageTransformers;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxRogowskiTransformer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_main;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxEthernet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxDhcp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxWebServer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxFTPserver;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxModBusTCP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxWifi;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_ethernet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxNTP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxNTPlist;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxTimeZone;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxDaylight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_NTP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxTransient;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxVoltageTransient;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxCurrentTransient;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxRecordSettingsTran;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_transient;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxEvent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxRecordSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxEventVoltage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxOverVoltage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxUnderVoltage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxInterrupt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxEventCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxOverCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxRVC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxRippleControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxRippleControlAnalyze;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_event;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_alarm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxFlash;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxEraseData;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_memory;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_log;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxSmtp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxRecipients;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxSendWhen;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_email;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxProfiles;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_groupBoxActualProfile;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_Profiles;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tabPage_about;
    }
}
