namespace FCR
{
    partial class FormConfigure
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_WRITECONFIG = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_IMPORTCONFIG = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EXPORTCONFIG = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_UNLOCK = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.statusStripConfigure = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConfigure = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlConfig = new System.Windows.Forms.TabControl();
            this.tabPage_main = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxMeasurement = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelMeasurement = new System.Windows.Forms.TableLayoutPanel();
            this.label_main_REG_I_TR = new System.Windows.Forms.Label();
            this.num_REG_I_TR = new System.Windows.Forms.NumericUpDown();
            this.label_main_REG_U_TR = new System.Windows.Forms.Label();
            this.num_REG_U_TR = new System.Windows.Forms.NumericUpDown();
            this.label_REG_COCO = new System.Windows.Forms.Label();
            this.comboBox_REG_COCO = new System.Windows.Forms.ComboBox();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
            this.label51_REG_UN = new System.Windows.Forms.Label();
            this.num51_REG_UN = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRegulation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelRegulation = new System.Windows.Forms.TableLayoutPanel();
            this.label_main_REG_COS1 = new System.Windows.Forms.Label();
            this.comboBox_INDCAP_REG_COS1 = new System.Windows.Forms.ComboBox();
            this.num_REG_COS1 = new System.Windows.Forms.NumericUpDown();
            this.label_main_REG_COS2 = new System.Windows.Forms.Label();
            this.comboBox_INDCAP_REG_COS2 = new System.Windows.Forms.ComboBox();
            this.num_REG_COS2 = new System.Windows.Forms.NumericUpDown();
            this.label_main_REG__COS = new System.Windows.Forms.Label();
            this.comboBox_REG__COS = new System.Windows.Forms.ComboBox();
            this.label_main_REG_SHTD = new System.Windows.Forms.Label();
            this.num_REG_SHTD = new System.Windows.Forms.NumericUpDown();
            this.label_REG_RCPO = new System.Windows.Forms.Label();
            this.num_REG_RCPO = new System.Windows.Forms.NumericUpDown();
            this.label_REG_TACO = new System.Windows.Forms.Label();
            this.num_REG_TACO = new System.Windows.Forms.NumericUpDown();
            this.label_REG_CASC = new System.Windows.Forms.Label();
            this.num_REG_CASC = new System.Windows.Forms.NumericUpDown();
            this.labelMinCurrent = new System.Windows.Forms.Label();
            this.numericUpDownMinCurrent = new System.Windows.Forms.NumericUpDown();
            this.groupBoxOthers = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelOthers = new System.Windows.Forms.TableLayoutPanel();
            this.check_REG_C_ST = new System.Windows.Forms.CheckBox();
            this.check_REG_E_IC = new System.Windows.Forms.CheckBox();
            this.label51_REG_CODE = new System.Windows.Forms.Label();
            this.num_REG_CODE = new System.Windows.Forms.NumericUpDown();
            this.linkLabelDisableCode = new System.Windows.Forms.LinkLabel();
            this.tabPage_alarm_V5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelAlarmV5 = new System.Windows.Forms.TableLayoutPanel();
            this.label_ALARM_UNDERVOLTAGE = new System.Windows.Forms.Label();
            this.comboBox_ALARM_UNDERVOLTAGE = new System.Windows.Forms.ComboBox();
            this.label_ALARM_OVERVOLTAGE = new System.Windows.Forms.Label();
            this.comboBox_ALARM_OVERVOLTAGE = new System.Windows.Forms.ComboBox();
            this.label_ALARM_UNDERCURRENT = new System.Windows.Forms.Label();
            this.comboBox_ALARM_UNDERCURRENT = new System.Windows.Forms.ComboBox();
            this.label_ALARM_OVERCURRENT = new System.Windows.Forms.Label();
            this.comboBox_ALARM_OVERCURRENT = new System.Windows.Forms.ComboBox();
            this.label_ALARM_EFFECT = new System.Windows.Forms.Label();
            this.comboBox_ALARM_EFFECT = new System.Windows.Forms.ComboBox();
            this.label_ALARM_HARMONIC = new System.Windows.Forms.Label();
            this.comboBox_ALARM_HARMONIC = new System.Windows.Forms.ComboBox();
            this.label_ALARM_TEMPERATURE = new System.Windows.Forms.Label();
            this.comboBox_ALARM_TEMPERATURE = new System.Windows.Forms.ComboBox();
            this.label_ALARM_SWITCH_COUNT = new System.Windows.Forms.Label();
            this.comboBox_ALARM_SWITCH_COUNT = new System.Windows.Forms.ComboBox();
            this.label51_REG_TEPV = new System.Windows.Forms.Label();
            this.num51_REG_TEPV = new System.Windows.Forms.NumericUpDown();
            this.label51_REG_TEPA = new System.Windows.Forms.Label();
            this.num51_REG_TEPA = new System.Windows.Forms.NumericUpDown();
            this.tabPage_alarm_V6 = new System.Windows.Forms.TabPage();
            this.tableLayoutAlarmV6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelAlarmName = new System.Windows.Forms.Label();
            this.labelAlarmValue = new System.Windows.Forms.Label();
            this.labelAlarmDuration = new System.Windows.Forms.Label();
            this.labelAlarmStage = new System.Windows.Forms.Label();
            this.check_REG_RSAL = new System.Windows.Forms.CheckBox();
            this.check_REG_ULAL = new System.Windows.Forms.CheckBox();
            this.num_REG_UL = new System.Windows.Forms.NumericUpDown();
            this.num_REG_T_UL = new System.Windows.Forms.NumericUpDown();
            this.check_REG_O_UL = new System.Windows.Forms.CheckBox();
            this.check_REG_UHAL = new System.Windows.Forms.CheckBox();
            this.num_REG_UH = new System.Windows.Forms.NumericUpDown();
            this.num_REG_T_UH = new System.Windows.Forms.NumericUpDown();
            this.check_REG_O_UH = new System.Windows.Forms.CheckBox();
            this.check_REG_ILAL = new System.Windows.Forms.CheckBox();
            this.num_REG_IL = new System.Windows.Forms.NumericUpDown();
            this.num_REG_T_IL = new System.Windows.Forms.NumericUpDown();
            this.check_REG_O_IL = new System.Windows.Forms.CheckBox();
            this.check_REG_IHAL = new System.Windows.Forms.CheckBox();
            this.num_REG_IH = new System.Windows.Forms.NumericUpDown();
            this.num_REG_T_IH = new System.Windows.Forms.NumericUpDown();
            this.check_REG_O_IH = new System.Windows.Forms.CheckBox();
            this.check_REG_COAL = new System.Windows.Forms.CheckBox();
            this.num_REG__CO = new System.Windows.Forms.NumericUpDown();
            this.num_REG_T_CO = new System.Windows.Forms.NumericUpDown();
            this.check_REG_O_CO = new System.Windows.Forms.CheckBox();
            this.check_REG_HUAL = new System.Windows.Forms.CheckBox();
            this.num_REG_THDU = new System.Windows.Forms.NumericUpDown();
            this.num_REG_T_HU = new System.Windows.Forms.NumericUpDown();
            this.check_REG_O_HU = new System.Windows.Forms.CheckBox();
            this.check_REG_HIAL = new System.Windows.Forms.CheckBox();
            this.num_REG_THDI = new System.Windows.Forms.NumericUpDown();
            this.num_REG_T_HI = new System.Windows.Forms.NumericUpDown();
            this.check_REG_O_HI = new System.Windows.Forms.CheckBox();
            this.check_REG_OTAL = new System.Windows.Forms.CheckBox();
            this.num_REG_TEPA = new System.Windows.Forms.NumericUpDown();
            this.num_REG_T_TE = new System.Windows.Forms.NumericUpDown();
            this.check_REG_O_TE = new System.Windows.Forms.CheckBox();
            this.label_REG_TEPV = new System.Windows.Forms.Label();
            this.num_REG_TEPV = new System.Windows.Forms.NumericUpDown();
            this.tabPage_harm = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelHarm = new System.Windows.Forms.TableLayoutPanel();
            this.label_HARM_COMPONENT_3TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_3TH = new System.Windows.Forms.NumericUpDown();
            this.label_HARM_COMPONENT_5TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_5TH = new System.Windows.Forms.NumericUpDown();
            this.label_HARM_COMPONENT_7TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_7TH = new System.Windows.Forms.NumericUpDown();
            this.label_HARM_COMPONENT_9TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_9TH = new System.Windows.Forms.NumericUpDown();
            this.label_HARM_COMPONENT_11TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_11TH = new System.Windows.Forms.NumericUpDown();
            this.label_HARM_COMPONENT_13TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_13TH = new System.Windows.Forms.NumericUpDown();
            this.label_HARM_COMPONENT_15TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_15TH = new System.Windows.Forms.NumericUpDown();
            this.label_HARM_COMPONENT_17TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_17TH = new System.Windows.Forms.NumericUpDown();
            this.label_HARM_COMPONENT_19TH = new System.Windows.Forms.Label();
            this.numericUpDown_HARM_COMPONENT_19TH = new System.Windows.Forms.NumericUpDown();
            this.label_DISTORSION_LIMIT = new System.Windows.Forms.Label();
            this.numericUpDown_DISTORSION_LIMIT = new System.Windows.Forms.NumericUpDown();
            this.tabPage_stage = new System.Windows.Forms.TabPage();
            this.stage1 = new FCR.Stage();
            this.stage2 = new FCR.Stage();
            this.stage3 = new FCR.Stage();
            this.stage4 = new FCR.Stage();
            this.stage5 = new FCR.Stage();
            this.stage6 = new FCR.Stage();
            this.stage7 = new FCR.Stage();
            this.stage8 = new FCR.Stage();
            this.stage9 = new FCR.Stage();
            this.stage10 = new FCR.Stage();
            this.stage11 = new FCR.Stage();
            this.stage12 = new FCR.Stage();
            this.tabPage_log = new System.Windows.Forms.TabPage();
            this.groupBoxSQL = new System.Windows.Forms.GroupBox();
            this.checkedListBoxSQLValues = new System.Windows.Forms.CheckedListBox();
            this.groupBoxStorageSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelStorage = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxStorage = new System.Windows.Forms.ComboBox();
            this.panelStorageIntervalUpload = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.uc_TimeIntervalPickerUpload = new PMS.uc_TimeIntervalPickerHMS();
            this.tabPage_about = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.statusStripConfigure.SuspendLayout();
            this.tabControlConfig.SuspendLayout();
            this.tabPage_main.SuspendLayout();
            this.flowLayoutPanelMain.SuspendLayout();
            this.groupBoxMeasurement.SuspendLayout();
            this.tableLayoutPanelMeasurement.SuspendLayout();
            this.groupBoxRegulation.SuspendLayout();
            this.tableLayoutPanelRegulation.SuspendLayout();
            this.groupBoxOthers.SuspendLayout();
            this.tableLayoutPanelOthers.SuspendLayout();
            this.tabPage_alarm_V5.SuspendLayout();
            this.tableLayoutPanelAlarmV5.SuspendLayout();
            this.tabPage_alarm_V6.SuspendLayout();
            this.tableLayoutAlarmV6.SuspendLayout();
            this.tabPage_harm.SuspendLayout();
            this.tableLayoutPanelHarm.SuspendLayout();
            this.tabPage_stage.SuspendLayout();
            this.tabPage_log.SuspendLayout();
            this.groupBoxSQL.SuspendLayout();
            this.groupBoxStorageSettings.SuspendLayout();
            this.tableLayoutPanelStorage.SuspendLayout();
            this.panelStorageIntervalUpload.SuspendLayout();
            this.tabPage_about.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_I_TR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_U_TR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num51_REG_UN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_COS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_COS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_SHTD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_RCPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_TACO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_CASC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num51_REG_TEPV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num51_REG_TEPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_UL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_UL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_UH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_UH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_IL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_IL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_IH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_IH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG__CO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_CO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_THDU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_HU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_THDI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_HI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_TEPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_TE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_TEPV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_3TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_5TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_7TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_9TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_11TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_13TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_15TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_17TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_19TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DISTORSION_LIMIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_WRITECONFIG,
            this.toolStripSeparator1,
            this.toolStripButton_IMPORTCONFIG,
            this.toolStripButton_EXPORTCONFIG,
            this.toolStripSeparator2,
            this.toolStripButton_UNLOCK,
            this.toolStripSeparator3,
            this.toolStripButton1});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton_WRITECONFIG
            // 
            this.toolStripButton_WRITECONFIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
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
            this.toolStripButton_IMPORTCONFIG.Name = "toolStripButton_IMPORTCONFIG";
            this.toolStripButton_IMPORTCONFIG.Text = "Import";
            this.toolStripButton_IMPORTCONFIG.Click += new System.EventHandler(this.toolStripButton_IMPORTCONFIG_Click);
            // 
            // toolStripButton_EXPORTCONFIG
            // 
            this.toolStripButton_EXPORTCONFIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_EXPORTCONFIG.Name = "toolStripButton_EXPORTCONFIG";
            this.toolStripButton_EXPORTCONFIG.Text = "Export";
            this.toolStripButton_EXPORTCONFIG.Click += new System.EventHandler(this.toolStripButton_EXPORTCONFIG_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButton_UNLOCK
            // 
            this.toolStripButton_UNLOCK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_UNLOCK.Name = "toolStripButton_UNLOCK";
            this.toolStripButton_UNLOCK.Text = "Unlock";
            this.toolStripButton_UNLOCK.Click += new System.EventHandler(this.toolStripButton_UNLOCK_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Reset";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // statusStripConfigure
            // 
            this.statusStripConfigure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConfigure});
            this.statusStripConfigure.Name = "statusStripConfigure";
            this.statusStripConfigure.TabIndex = 1;
            // 
            // toolStripStatusLabelConfigure
            // 
            this.toolStripStatusLabelConfigure.Name = "toolStripStatusLabelConfigure";
            // 
            // tabControlConfig
            // 
            this.tabControlConfig.Controls.Add(this.tabPage_main);
            this.tabControlConfig.Controls.Add(this.tabPage_alarm_V5);
            this.tabControlConfig.Controls.Add(this.tabPage_alarm_V6);
            this.tabControlConfig.Controls.Add(this.tabPage_harm);
            this.tabControlConfig.Controls.Add(this.tabPage_stage);
            this.tabControlConfig.Controls.Add(this.tabPage_log);
            this.tabControlConfig.Controls.Add(this.tabPage_about);
            this.tabControlConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlConfig.SelectedIndex = 0;
            this.tabControlConfig.Name = "tabControlConfig";
            this.tabControlConfig.TabIndex = 2;
            // 
            // tabPage_main
            // 
            this.tabPage_main.Controls.Add(this.flowLayoutPanelMain);
            this.tabPage_main.Name = "tabPage_main";
            this.tabPage_main.Text = "Main";
            this.tabPage_main.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelMain
            // 
            this.flowLayoutPanelMain.AutoScroll = true;
            this.flowLayoutPanelMain.Controls.Add(this.groupBoxMeasurement);
            this.flowLayoutPanelMain.Controls.Add(this.groupBoxRegulation);
            this.flowLayoutPanelMain.Controls.Add(this.groupBoxOthers);
            this.flowLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
            this.flowLayoutPanelMain.TabIndex = 3;
            // 
            // groupBoxMeasurement
            // 
            this.groupBoxMeasurement.Controls.Add(this.tableLayoutPanelMeasurement);
            this.groupBoxMeasurement.Size = new System.Drawing.Size(390, 170);
            this.groupBoxMeasurement.Name = "groupBoxMeasurement";
            this.groupBoxMeasurement.TabIndex = 4;
            this.groupBoxMeasurement.TabStop = false;
            this.groupBoxMeasurement.Text = "Measurement";
            // 
            // tableLayoutPanelMeasurement
            // 
            this.tableLayoutPanelMeasurement.AutoSize = true;
            this.tableLayoutPanelMeasurement.ColumnCount = 2;
            this.tableLayoutPanelMeasurement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMeasurement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMeasurement.Controls.Add(this.label_main_REG_I_TR, 0, 0);
            this.tableLayoutPanelMeasurement.Controls.Add(this.num_REG_I_TR, 1, 0);
            this.tableLayoutPanelMeasurement.Controls.Add(this.label_main_REG_U_TR, 0, 1);
            this.tableLayoutPanelMeasurement.Controls.Add(this.num_REG_U_TR, 1, 1);
            this.tableLayoutPanelMeasurement.Controls.Add(this.label_REG_COCO, 0, 2);
            this.tableLayoutPanelMeasurement.Controls.Add(this.comboBox_REG_COCO, 1, 2);
            this.tableLayoutPanelMeasurement.Controls.Add(this.labelFrequency, 0, 3);
            this.tableLayoutPanelMeasurement.Controls.Add(this.comboBoxFrequency, 1, 3);
            this.tableLayoutPanelMeasurement.Controls.Add(this.label51_REG_UN, 0, 4);
            this.tableLayoutPanelMeasurement.Controls.Add(this.num51_REG_UN, 1, 4);
            this.tableLayoutPanelMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMeasurement.RowCount = 5;
            this.tableLayoutPanelMeasurement.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMeasurement.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMeasurement.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMeasurement.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMeasurement.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMeasurement.Name = "tableLayoutPanelMeasurement";
            this.tableLayoutPanelMeasurement.TabIndex = 5;
            // 
            // label_main_REG_I_TR
            // 
            this.label_main_REG_I_TR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_main_REG_I_TR.AutoSize = true;
            this.label_main_REG_I_TR.Name = "label_main_REG_I_TR";
            this.label_main_REG_I_TR.TabIndex = 6;
            // 
            // num_REG_I_TR
            // 
            this.num_REG_I_TR.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_I_TR.Name = "num_REG_I_TR";
            this.num_REG_I_TR.Size = new System.Drawing.Size(100, 20);
            this.num_REG_I_TR.TabIndex = 7;
            // 
            // label_main_REG_U_TR
            // 
            this.label_main_REG_U_TR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_main_REG_U_TR.AutoSize = true;
            this.label_main_REG_U_TR.Name = "label_main_REG_U_TR";
            this.label_main_REG_U_TR.TabIndex = 8;
            // 
            // num_REG_U_TR
            // 
            this.num_REG_U_TR.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_U_TR.Name = "num_REG_U_TR";
            this.num_REG_U_TR.Size = new System.Drawing.Size(100, 20);
            this.num_REG_U_TR.TabIndex = 9;
            // 
            // label_REG_COCO
            // 
            this.label_REG_COCO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_REG_COCO.AutoSize = true;
            this.label_REG_COCO.Name = "label_REG_COCO";
            this.label_REG_COCO.TabIndex = 10;
            // 
            // comboBox_REG_COCO
            // 
            this.comboBox_REG_COCO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_REG_COCO.FormattingEnabled = true;
            this.comboBox_REG_COCO.Name = "comboBox_REG_COCO";
            this.comboBox_REG_COCO.Size = new System.Drawing.Size(120, 21);
            this.comboBox_REG_COCO.TabIndex = 11;
            // 
            // labelFrequency
            // 
            this.labelFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.TabIndex = 12;
            this.labelFrequency.Text = "Frequency";
            this.labelFrequency.Visible = false;
            // 
            // comboBoxFrequency
            // 
            this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequency.FormattingEnabled = true;
            this.comboBoxFrequency.Name = "comboBoxFrequency";
            this.comboBoxFrequency.Size = new System.Drawing.Size(120, 21);
            this.comboBoxFrequency.TabIndex = 13;
            this.comboBoxFrequency.Visible = false;
            // 
            // label51_REG_UN
            // 
            this.label51_REG_UN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51_REG_UN.AutoSize = true;
            this.label51_REG_UN.Name = "label51_REG_UN";
            this.label51_REG_UN.TabIndex = 14;
            // 
            // num51_REG_UN
            // 
            this.num51_REG_UN.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num51_REG_UN.Name = "num51_REG_UN";
            this.num51_REG_UN.Size = new System.Drawing.Size(100, 20);
            this.num51_REG_UN.TabIndex = 15;
            // 
            // groupBoxRegulation
            // 
            this.groupBoxRegulation.Controls.Add(this.tableLayoutPanelRegulation);
            this.groupBoxRegulation.Size = new System.Drawing.Size(390, 270);
            this.groupBoxRegulation.Name = "groupBoxRegulation";
            this.groupBoxRegulation.TabIndex = 16;
            this.groupBoxRegulation.TabStop = false;
            this.groupBoxRegulation.Text = "Regulation";
            // 
            // tableLayoutPanelRegulation
            // 
            this.tableLayoutPanelRegulation.AutoSize = true;
            this.tableLayoutPanelRegulation.ColumnCount = 3;
            this.tableLayoutPanelRegulation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRegulation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRegulation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRegulation.Controls.Add(this.label_main_REG_COS1, 0, 0);
            this.tableLayoutPanelRegulation.Controls.Add(this.comboBox_INDCAP_REG_COS1, 1, 0);
            this.tableLayoutPanelRegulation.Controls.Add(this.num_REG_COS1, 2, 0);
            this.tableLayoutPanelRegulation.Controls.Add(this.label_main_REG_COS2, 0, 1);
            this.tableLayoutPanelRegulation.Controls.Add(this.comboBox_INDCAP_REG_COS2, 1, 1);
            this.tableLayoutPanelRegulation.Controls.Add(this.num_REG_COS2, 2, 1);
            this.tableLayoutPanelRegulation.Controls.Add(this.label_main_REG__COS, 0, 2);
            this.tableLayoutPanelRegulation.Controls.Add(this.comboBox_REG__COS, 1, 2);
            this.tableLayoutPanelRegulation.Controls.Add(this.label_main_REG_SHTD, 0, 3);
            this.tableLayoutPanelRegulation.Controls.Add(this.num_REG_SHTD, 1, 3);
            this.tableLayoutPanelRegulation.Controls.Add(this.label_REG_RCPO, 0, 4);
            this.tableLayoutPanelRegulation.Controls.Add(this.num_REG_RCPO, 1, 4);
            this.tableLayoutPanelRegulation.Controls.Add(this.label_REG_TACO, 0, 5);
            this.tableLayoutPanelRegulation.Controls.Add(this.num_REG_TACO, 1, 5);
            this.tableLayoutPanelRegulation.Controls.Add(this.label_REG_CASC, 0, 6);
            this.tableLayoutPanelRegulation.Controls.Add(this.num_REG_CASC, 1, 6);
            this.tableLayoutPanelRegulation.Controls.Add(this.labelMinCurrent, 0, 7);
            this.tableLayoutPanelRegulation.Controls.Add(this.numericUpDownMinCurrent, 1, 7);
            this.tableLayoutPanelRegulation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRegulation.RowCount = 8;
            this.tableLayoutPanelRegulation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegulation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegulation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegulation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegulation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegulation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegulation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegulation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegulation.Name = "tableLayoutPanelRegulation";
            this.tableLayoutPanelRegulation.TabIndex = 17;
            // 
            // label_main_REG_COS1
            // 
            this.label_main_REG_COS1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_main_REG_COS1.AutoSize = true;
            this.label_main_REG_COS1.Name = "label_main_REG_COS1";
            this.label_main_REG_COS1.TabIndex = 18;
            // 
            // comboBox_INDCAP_REG_COS1
            // 
            this.comboBox_INDCAP_REG_COS1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_INDCAP_REG_COS1.FormattingEnabled = true;
            this.comboBox_INDCAP_REG_COS1.Name = "comboBox_INDCAP_REG_COS1";
            this.comboBox_INDCAP_REG_COS1.Size = new System.Drawing.Size(120, 21);
            this.comboBox_INDCAP_REG_COS1.TabIndex = 19;
            // 
            // num_REG_COS1
            // 
            this.num_REG_COS1.DecimalPlaces = 2;
            this.num_REG_COS1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_REG_COS1.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_REG_COS1.Name = "num_REG_COS1";
            this.num_REG_COS1.Size = new System.Drawing.Size(100, 20);
            this.num_REG_COS1.TabIndex = 20;
            // 
            // label_main_REG_COS2
            // 
            this.label_main_REG_COS2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_main_REG_COS2.AutoSize = true;
            this.label_main_REG_COS2.Name = "label_main_REG_COS2";
            this.label_main_REG_COS2.TabIndex = 21;
            // 
            // comboBox_INDCAP_REG_COS2
            // 
            this.comboBox_INDCAP_REG_COS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_INDCAP_REG_COS2.FormattingEnabled = true;
            this.comboBox_INDCAP_REG_COS2.Name = "comboBox_INDCAP_REG_COS2";
            this.comboBox_INDCAP_REG_COS2.Size = new System.Drawing.Size(120, 21);
            this.comboBox_INDCAP_REG_COS2.TabIndex = 22;
            // 
            // num_REG_COS2
            // 
            this.num_REG_COS2.DecimalPlaces = 2;
            this.num_REG_COS2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_REG_COS2.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_REG_COS2.Name = "num_REG_COS2";
            this.num_REG_COS2.Size = new System.Drawing.Size(100, 20);
            this.num_REG_COS2.TabIndex = 23;
            // 
            // label_main_REG__COS
            // 
            this.label_main_REG__COS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_main_REG__COS.AutoSize = true;
            this.label_main_REG__COS.Name = "label_main_REG__COS";
            this.label_main_REG__COS.TabIndex = 24;
            // 
            // comboBox_REG__COS
            // 
            this.comboBox_REG__COS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_REG__COS.FormattingEnabled = true;
            this.comboBox_REG__COS.Name = "comboBox_REG__COS";
            this.comboBox_REG__COS.Size = new System.Drawing.Size(120, 21);
            this.comboBox_REG__COS.TabIndex = 25;
            // 
            // label_main_REG_SHTD
            // 
            this.label_main_REG_SHTD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_main_REG_SHTD.AutoSize = true;
            this.label_main_REG_SHTD.Name = "label_main_REG_SHTD";
            this.label_main_REG_SHTD.TabIndex = 26;
            // 
            // num_REG_SHTD
            // 
            this.num_REG_SHTD.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_SHTD.Name = "num_REG_SHTD";
            this.num_REG_SHTD.Size = new System.Drawing.Size(100, 20);
            this.num_REG_SHTD.TabIndex = 27;
            // 
            // label_REG_RCPO
            // 
            this.label_REG_RCPO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_REG_RCPO.AutoSize = true;
            this.label_REG_RCPO.Name = "label_REG_RCPO";
            this.label_REG_RCPO.TabIndex = 28;
            // 
            // num_REG_RCPO
            // 
            this.num_REG_RCPO.DecimalPlaces = 1;
            this.num_REG_RCPO.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_RCPO.Name = "num_REG_RCPO";
            this.num_REG_RCPO.Size = new System.Drawing.Size(100, 20);
            this.num_REG_RCPO.TabIndex = 29;
            // 
            // label_REG_TACO
            // 
            this.label_REG_TACO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_REG_TACO.AutoSize = true;
            this.label_REG_TACO.Name = "label_REG_TACO";
            this.label_REG_TACO.TabIndex = 30;
            // 
            // num_REG_TACO
            // 
            this.num_REG_TACO.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_TACO.Name = "num_REG_TACO";
            this.num_REG_TACO.Size = new System.Drawing.Size(100, 20);
            this.num_REG_TACO.TabIndex = 31;
            // 
            // label_REG_CASC
            // 
            this.label_REG_CASC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_REG_CASC.AutoSize = true;
            this.label_REG_CASC.Name = "label_REG_CASC";
            this.label_REG_CASC.TabIndex = 32;
            // 
            // num_REG_CASC
            // 
            this.num_REG_CASC.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_REG_CASC.Name = "num_REG_CASC";
            this.num_REG_CASC.Size = new System.Drawing.Size(100, 20);
            this.num_REG_CASC.TabIndex = 33;
            // 
            // labelMinCurrent
            // 
            this.labelMinCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMinCurrent.AutoSize = true;
            this.labelMinCurrent.Name = "labelMinCurrent";
            this.labelMinCurrent.TabIndex = 34;
            this.labelMinCurrent.Text = "Minimum current";
            this.labelMinCurrent.Visible = false;
            // 
            // numericUpDownMinCurrent
            // 
            this.numericUpDownMinCurrent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownMinCurrent.Name = "numericUpDownMinCurrent";
            this.numericUpDownMinCurrent.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownMinCurrent.TabIndex = 35;
            this.numericUpDownMinCurrent.Visible = false;
            // 
            // groupBoxOthers
            // 
            this.groupBoxOthers.Controls.Add(this.tableLayoutPanelOthers);
            this.groupBoxOthers.Size = new System.Drawing.Size(390, 150);
            this.groupBoxOthers.Name = "groupBoxOthers";
            this.groupBoxOthers.TabIndex = 36;
            this.groupBoxOthers.TabStop = false;
            this.groupBoxOthers.Text = "Others";
            // 
            // tableLayoutPanelOthers
            // 
            this.tableLayoutPanelOthers.AutoSize = true;
            this.tableLayoutPanelOthers.ColumnCount = 2;
            this.tableLayoutPanelOthers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOthers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOthers.Controls.Add(this.check_REG_C_ST, 0, 0);
            this.tableLayoutPanelOthers.Controls.Add(this.check_REG_E_IC, 0, 1);
            this.tableLayoutPanelOthers.Controls.Add(this.label51_REG_CODE, 0, 2);
            this.tableLayoutPanelOthers.Controls.Add(this.num_REG_CODE, 1, 2);
            this.tableLayoutPanelOthers.Controls.Add(this.linkLabelDisableCode, 0, 3);
            this.tableLayoutPanelOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelOthers.RowCount = 4;
            this.tableLayoutPanelOthers.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOthers.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOthers.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOthers.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOthers.Name = "tableLayoutPanelOthers";
            this.tableLayoutPanelOthers.TabIndex = 37;
            // 
            // check_REG_C_ST
            // 
            this.check_REG_C_ST.AutoSize = true;
            this.check_REG_C_ST.Name = "check_REG_C_ST";
            this.check_REG_C_ST.TabIndex = 38;
            this.check_REG_C_ST.Text = "C_ST";
            this.check_REG_C_ST.UseVisualStyleBackColor = true;
            // 
            // check_REG_E_IC
            // 
            this.check_REG_E_IC.AutoSize = true;
            this.check_REG_E_IC.Name = "check_REG_E_IC";
            this.check_REG_E_IC.TabIndex = 39;
            this.check_REG_E_IC.Text = "E_IC";
            this.check_REG_E_IC.UseVisualStyleBackColor = true;
            this.check_REG_E_IC.CheckedChanged += new System.EventHandler(this.check_REG_E_IC_CheckedChanged);
            // 
            // label51_REG_CODE
            // 
            this.label51_REG_CODE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51_REG_CODE.AutoSize = true;
            this.label51_REG_CODE.Name = "label51_REG_CODE";
            this.label51_REG_CODE.TabIndex = 40;
            // 
            // num_REG_CODE
            // 
            this.num_REG_CODE.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.num_REG_CODE.Name = "num_REG_CODE";
            this.num_REG_CODE.Size = new System.Drawing.Size(100, 20);
            this.num_REG_CODE.TabIndex = 41;
            // 
            // linkLabelDisableCode
            // 
            this.linkLabelDisableCode.AutoSize = true;
            this.linkLabelDisableCode.Name = "linkLabelDisableCode";
            this.linkLabelDisableCode.TabIndex = 42;
            this.linkLabelDisableCode.Text = "Clear code";
            this.linkLabelDisableCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDisableCode_LinkClicked);
            // 
            // tabPage_alarm_V5
            // 
            this.tabPage_alarm_V5.Controls.Add(this.tableLayoutPanelAlarmV5);
            this.tabPage_alarm_V5.Name = "tabPage_alarm_V5";
            this.tabPage_alarm_V5.Text = "Alarms";
            this.tabPage_alarm_V5.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelAlarmV5
            // 
            this.tableLayoutPanelAlarmV5.AutoSize = true;
            this.tableLayoutPanelAlarmV5.ColumnCount = 2;
            this.tableLayoutPanelAlarmV5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAlarmV5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label_ALARM_UNDERVOLTAGE, 0, 0);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.comboBox_ALARM_UNDERVOLTAGE, 1, 0);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label_ALARM_OVERVOLTAGE, 0, 1);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.comboBox_ALARM_OVERVOLTAGE, 1, 1);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label_ALARM_UNDERCURRENT, 0, 2);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.comboBox_ALARM_UNDERCURRENT, 1, 2);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label_ALARM_OVERCURRENT, 0, 3);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.comboBox_ALARM_OVERCURRENT, 1, 3);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label_ALARM_EFFECT, 0, 4);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.comboBox_ALARM_EFFECT, 1, 4);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label_ALARM_HARMONIC, 0, 5);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.comboBox_ALARM_HARMONIC, 1, 5);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label_ALARM_TEMPERATURE, 0, 6);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.comboBox_ALARM_TEMPERATURE, 1, 6);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label_ALARM_SWITCH_COUNT, 0, 7);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.comboBox_ALARM_SWITCH_COUNT, 1, 7);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label51_REG_TEPV, 0, 8);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.num51_REG_TEPV, 1, 8);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.label51_REG_TEPA, 0, 9);
            this.tableLayoutPanelAlarmV5.Controls.Add(this.num51_REG_TEPA, 1, 9);
            this.tableLayoutPanelAlarmV5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelAlarmV5.RowCount = 10;
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlarmV5.Name = "tableLayoutPanelAlarmV5";
            this.tableLayoutPanelAlarmV5.TabIndex = 43;
            // 
            // label_ALARM_UNDERVOLTAGE
            // 
            this.label_ALARM_UNDERVOLTAGE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ALARM_UNDERVOLTAGE.AutoSize = true;
            this.label_ALARM_UNDERVOLTAGE.Name = "label_ALARM_UNDERVOLTAGE";
            this.label_ALARM_UNDERVOLTAGE.TabIndex = 44;
            // 
            // comboBox_ALARM_UNDERVOLTAGE
            // 
            this.comboBox_ALARM_UNDERVOLTAGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ALARM_UNDERVOLTAGE.FormattingEnabled = true;
            this.comboBox_ALARM_UNDERVOLTAGE.Name = "comboBox_ALARM_UNDERVOLTAGE";
            this.comboBox_ALARM_UNDERVOLTAGE.Size = new System.Drawing.Size(120, 21);
            this.comboBox_ALARM_UNDERVOLTAGE.TabIndex = 45;
            // 
            // label_ALARM_OVERVOLTAGE
            // 
            this.label_ALARM_OVERVOLTAGE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ALARM_OVERVOLTAGE.AutoSize = true;
            this.label_ALARM_OVERVOLTAGE.Name = "label_ALARM_OVERVOLTAGE";
            this.label_ALARM_OVERVOLTAGE.TabIndex = 46;
            // 
            // comboBox_ALARM_OVERVOLTAGE
            // 
            this.comboBox_ALARM_OVERVOLTAGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ALARM_OVERVOLTAGE.FormattingEnabled = true;
            this.comboBox_ALARM_OVERVOLTAGE.Name = "comboBox_ALARM_OVERVOLTAGE";
            this.comboBox_ALARM_OVERVOLTAGE.Size = new System.Drawing.Size(120, 21);
            this.comboBox_ALARM_OVERVOLTAGE.TabIndex = 47;
            // 
            // label_ALARM_UNDERCURRENT
            // 
            this.label_ALARM_UNDERCURRENT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ALARM_UNDERCURRENT.AutoSize = true;
            this.label_ALARM_UNDERCURRENT.Name = "label_ALARM_UNDERCURRENT";
            this.label_ALARM_UNDERCURRENT.TabIndex = 48;
            // 
            // comboBox_ALARM_UNDERCURRENT
            // 
            this.comboBox_ALARM_UNDERCURRENT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ALARM_UNDERCURRENT.FormattingEnabled = true;
            this.comboBox_ALARM_UNDERCURRENT.Name = "comboBox_ALARM_UNDERCURRENT";
            this.comboBox_ALARM_UNDERCURRENT.Size = new System.Drawing.Size(120, 21);
            this.comboBox_ALARM_UNDERCURRENT.TabIndex = 49;
            // 
            // label_ALARM_OVERCURRENT
            // 
            this.label_ALARM_OVERCURRENT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ALARM_OVERCURRENT.AutoSize = true;
            this.label_ALARM_OVERCURRENT.Name = "label_ALARM_OVERCURRENT";
            this.label_ALARM_OVERCURRENT.TabIndex = 50;
            // 
            // comboBox_ALARM_OVERCURRENT
            // 
            this.comboBox_ALARM_OVERCURRENT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ALARM_OVERCURRENT.FormattingEnabled = true;
            this.comboBox_ALARM_OVERCURRENT.Name = "comboBox_ALARM_OVERCURRENT";
            this.comboBox_ALARM_OVERCURRENT.Size = new System.Drawing.Size(120, 21);
            this.comboBox_ALARM_OVERCURRENT.TabIndex = 51;
            // 
            // label_ALARM_EFFECT
            // 
            this.label_ALARM_EFFECT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ALARM_EFFECT.AutoSize = true;
            this.label_ALARM_EFFECT.Name = "label_ALARM_EFFECT";
            this.label_ALARM_EFFECT.TabIndex = 52;
            // 
            // comboBox_ALARM_EFFECT
            // 
            this.comboBox_ALARM_EFFECT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ALARM_EFFECT.FormattingEnabled = true;
            this.comboBox_ALARM_EFFECT.Name = "comboBox_ALARM_EFFECT";
            this.comboBox_ALARM_EFFECT.Size = new System.Drawing.Size(120, 21);
            this.comboBox_ALARM_EFFECT.TabIndex = 53;
            // 
            // label_ALARM_HARMONIC
            // 
            this.label_ALARM_HARMONIC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ALARM_HARMONIC.AutoSize = true;
            this.label_ALARM_HARMONIC.Name = "label_ALARM_HARMONIC";
            this.label_ALARM_HARMONIC.TabIndex = 54;
            // 
            // comboBox_ALARM_HARMONIC
            // 
            this.comboBox_ALARM_HARMONIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ALARM_HARMONIC.FormattingEnabled = true;
            this.comboBox_ALARM_HARMONIC.Name = "comboBox_ALARM_HARMONIC";
            this.comboBox_ALARM_HARMONIC.Size = new System.Drawing.Size(120, 21);
            this.comboBox_ALARM_HARMONIC.TabIndex = 55;
            // 
            // label_ALARM_TEMPERATURE
            // 
            this.label_ALARM_TEMPERATURE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ALARM_TEMPERATURE.AutoSize = true;
            this.label_ALARM_TEMPERATURE.Name = "label_ALARM_TEMPERATURE";
            this.label_ALARM_TEMPERATURE.TabIndex = 56;
            // 
            // comboBox_ALARM_TEMPERATURE
            // 
            this.comboBox_ALARM_TEMPERATURE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ALARM_TEMPERATURE.FormattingEnabled = true;
            this.comboBox_ALARM_TEMPERATURE.Name = "comboBox_ALARM_TEMPERATURE";
            this.comboBox_ALARM_TEMPERATURE.Size = new System.Drawing.Size(120, 21);
            this.comboBox_ALARM_TEMPERATURE.TabIndex = 57;
            // 
            // label_ALARM_SWITCH_COUNT
            // 
            this.label_ALARM_SWITCH_COUNT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ALARM_SWITCH_COUNT.AutoSize = true;
            this.label_ALARM_SWITCH_COUNT.Name = "label_ALARM_SWITCH_COUNT";
            this.label_ALARM_SWITCH_COUNT.TabIndex = 58;
            // 
            // comboBox_ALARM_SWITCH_COUNT
            // 
            this.comboBox_ALARM_SWITCH_COUNT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ALARM_SWITCH_COUNT.FormattingEnabled = true;
            this.comboBox_ALARM_SWITCH_COUNT.Name = "comboBox_ALARM_SWITCH_COUNT";
            this.comboBox_ALARM_SWITCH_COUNT.Size = new System.Drawing.Size(120, 21);
            this.comboBox_ALARM_SWITCH_COUNT.TabIndex = 59;
            // 
            // label51_REG_TEPV
            // 
            this.label51_REG_TEPV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51_REG_TEPV.AutoSize = true;
            this.label51_REG_TEPV.Name = "label51_REG_TEPV";
            this.label51_REG_TEPV.TabIndex = 60;
            // 
            // num51_REG_TEPV
            // 
            this.num51_REG_TEPV.DecimalPlaces = 1;
            this.num51_REG_TEPV.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num51_REG_TEPV.Name = "num51_REG_TEPV";
            this.num51_REG_TEPV.Size = new System.Drawing.Size(100, 20);
            this.num51_REG_TEPV.TabIndex = 61;
            // 
            // label51_REG_TEPA
            // 
            this.label51_REG_TEPA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51_REG_TEPA.AutoSize = true;
            this.label51_REG_TEPA.Name = "label51_REG_TEPA";
            this.label51_REG_TEPA.TabIndex = 62;
            // 
            // num51_REG_TEPA
            // 
            this.num51_REG_TEPA.DecimalPlaces = 1;
            this.num51_REG_TEPA.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num51_REG_TEPA.Name = "num51_REG_TEPA";
            this.num51_REG_TEPA.Size = new System.Drawing.Size(100, 20);
            this.num51_REG_TEPA.TabIndex = 63;
            // 
            // tabPage_alarm_V6
            // 
            this.tabPage_alarm_V6.Controls.Add(this.tableLayoutAlarmV6);
            this.tabPage_alarm_V6.Name = "tabPage_alarm_V6";
            this.tabPage_alarm_V6.Text = "Alarms";
            this.tabPage_alarm_V6.UseVisualStyleBackColor = true;
            // 
            // tableLayoutAlarmV6
            // 
            this.tableLayoutAlarmV6.AutoSize = true;
            this.tableLayoutAlarmV6.ColumnCount = 4;
            this.tableLayoutAlarmV6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutAlarmV6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutAlarmV6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutAlarmV6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutAlarmV6.Controls.Add(this.labelAlarmName, 0, 0);
            this.tableLayoutAlarmV6.Controls.Add(this.labelAlarmValue, 1, 0);
            this.tableLayoutAlarmV6.Controls.Add(this.labelAlarmDuration, 2, 0);
            this.tableLayoutAlarmV6.Controls.Add(this.labelAlarmStage, 3, 0);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_RSAL, 0, 1);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_ULAL, 0, 2);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_UL, 1, 2);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_T_UL, 2, 2);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_O_UL, 3, 2);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_UHAL, 0, 3);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_UH, 1, 3);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_T_UH, 2, 3);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_O_UH, 3, 3);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_ILAL, 0, 4);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_IL, 1, 4);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_T_IL, 2, 4);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_O_IL, 3, 4);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_IHAL, 0, 5);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_IH, 1, 5);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_T_IH, 2, 5);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_O_IH, 3, 5);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_COAL, 0, 6);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG__CO, 1, 6);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_T_CO, 2, 6);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_O_CO, 3, 6);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_HUAL, 0, 7);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_THDU, 1, 7);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_T_HU, 2, 7);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_O_HU, 3, 7);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_HIAL, 0, 8);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_THDI, 1, 8);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_T_HI, 2, 8);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_O_HI, 3, 8);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_OTAL, 0, 9);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_TEPA, 1, 9);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_T_TE, 2, 9);
            this.tableLayoutAlarmV6.Controls.Add(this.check_REG_O_TE, 3, 9);
            this.tableLayoutAlarmV6.Controls.Add(this.label_REG_TEPV, 0, 10);
            this.tableLayoutAlarmV6.Controls.Add(this.num_REG_TEPV, 1, 10);
            this.tableLayoutAlarmV6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutAlarmV6.RowCount = 11;
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutAlarmV6.Name = "tableLayoutAlarmV6";
            this.tableLayoutAlarmV6.TabIndex = 64;
            // 
            // labelAlarmName
            // 
            this.labelAlarmName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlarmName.AutoSize = true;
            this.labelAlarmName.Name = "labelAlarmName";
            this.labelAlarmName.TabIndex = 65;
            this.labelAlarmName.Text = "Alarm";
            // 
            // labelAlarmValue
            // 
            this.labelAlarmValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlarmValue.AutoSize = true;
            this.labelAlarmValue.Name = "labelAlarmValue";
            this.labelAlarmValue.TabIndex = 66;
            this.labelAlarmValue.Text = "Value";
            // 
            // labelAlarmDuration
            // 
            this.labelAlarmDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlarmDuration.AutoSize = true;
            this.labelAlarmDuration.Name = "labelAlarmDuration";
            this.labelAlarmDuration.TabIndex = 67;
            this.labelAlarmDuration.Text = "Delay [s]";
            // 
            // labelAlarmStage
            // 
            this.labelAlarmStage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlarmStage.AutoSize = true;
            this.labelAlarmStage.Name = "labelAlarmStage";
            this.labelAlarmStage.TabIndex = 68;
            this.labelAlarmStage.Text = "Output";
            // 
            // check_REG_RSAL
            // 
            this.check_REG_RSAL.AutoSize = true;
            this.check_REG_RSAL.Name = "check_REG_RSAL";
            this.check_REG_RSAL.TabIndex = 69;
            this.check_REG_RSAL.Text = "Switch count alarm";
            this.check_REG_RSAL.UseVisualStyleBackColor = true;
            // 
            // check_REG_ULAL
            // 
            this.check_REG_ULAL.AutoSize = true;
            this.check_REG_ULAL.Name = "check_REG_ULAL";
            this.check_REG_ULAL.TabIndex = 70;
            this.check_REG_ULAL.Text = "ULAL";
            this.check_REG_ULAL.UseVisualStyleBackColor = true;
            this.check_REG_ULAL.CheckedChanged += new System.EventHandler(this.check_REG_ULAL_CheckedChanged);
            // 
            // num_REG_UL
            // 
            this.num_REG_UL.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_UL.Name = "num_REG_UL";
            this.num_REG_UL.Size = new System.Drawing.Size(100, 20);
            this.num_REG_UL.TabIndex = 71;
            // 
            // num_REG_T_UL
            // 
            this.num_REG_T_UL.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_T_UL.Name = "num_REG_T_UL";
            this.num_REG_T_UL.Size = new System.Drawing.Size(100, 20);
            this.num_REG_T_UL.TabIndex = 72;
            // 
            // check_REG_O_UL
            // 
            this.check_REG_O_UL.AutoSize = true;
            this.check_REG_O_UL.Name = "check_REG_O_UL";
            this.check_REG_O_UL.TabIndex = 73;
            this.check_REG_O_UL.Text = "Output";
            this.check_REG_O_UL.UseVisualStyleBackColor = true;
            // 
            // check_REG_UHAL
            // 
            this.check_REG_UHAL.AutoSize = true;
            this.check_REG_UHAL.Name = "check_REG_UHAL";
            this.check_REG_UHAL.TabIndex = 74;
            this.check_REG_UHAL.Text = "UHAL";
            this.check_REG_UHAL.UseVisualStyleBackColor = true;
            this.check_REG_UHAL.CheckedChanged += new System.EventHandler(this.check_REG_UHAL_CheckedChanged);
            // 
            // num_REG_UH
            // 
            this.num_REG_UH.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_UH.Name = "num_REG_UH";
            this.num_REG_UH.Size = new System.Drawing.Size(100, 20);
            this.num_REG_UH.TabIndex = 75;
            // 
            // num_REG_T_UH
            // 
            this.num_REG_T_UH.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_T_UH.Name = "num_REG_T_UH";
            this.num_REG_T_UH.Size = new System.Drawing.Size(100, 20);
            this.num_REG_T_UH.TabIndex = 76;
            // 
            // check_REG_O_UH
            // 
            this.check_REG_O_UH.AutoSize = true;
            this.check_REG_O_UH.Name = "check_REG_O_UH";
            this.check_REG_O_UH.TabIndex = 77;
            this.check_REG_O_UH.Text = "Output";
            this.check_REG_O_UH.UseVisualStyleBackColor = true;
            // 
            // check_REG_ILAL
            // 
            this.check_REG_ILAL.AutoSize = true;
            this.check_REG_ILAL.Name = "check_REG_ILAL";
            this.check_REG_ILAL.TabIndex = 78;
            this.check_REG_ILAL.Text = "ILAL";
            this.check_REG_ILAL.UseVisualStyleBackColor = true;
            this.check_REG_ILAL.CheckedChanged += new System.EventHandler(this.check_REG_ILAL_CheckedChanged);
            // 
            // num_REG_IL
            // 
            this.num_REG_IL.DecimalPlaces = 1;
            this.num_REG_IL.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_IL.Name = "num_REG_IL";
            this.num_REG_IL.Size = new System.Drawing.Size(100, 20);
            this.num_REG_IL.TabIndex = 79;
            // 
            // num_REG_T_IL
            // 
            this.num_REG_T_IL.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_T_IL.Name = "num_REG_T_IL";
            this.num_REG_T_IL.Size = new System.Drawing.Size(100, 20);
            this.num_REG_T_IL.TabIndex = 80;
            // 
            // check_REG_O_IL
            // 
            this.check_REG_O_IL.AutoSize = true;
            this.check_REG_O_IL.Name = "check_REG_O_IL";
            this.check_REG_O_IL.TabIndex = 81;
            this.check_REG_O_IL.Text = "Output";
            this.check_REG_O_IL.UseVisualStyleBackColor = true;
            // 
            // check_REG_IHAL
            // 
            this.check_REG_IHAL.AutoSize = true;
            this.check_REG_IHAL.Name = "check_REG_IHAL";
            this.check_REG_IHAL.TabIndex = 82;
            this.check_REG_IHAL.Text = "IHAL";
            this.check_REG_IHAL.UseVisualStyleBackColor = true;
            this.check_REG_IHAL.CheckedChanged += new System.EventHandler(this.check_REG_IHAL_CheckedChanged);
            // 
            // num_REG_IH
            // 
            this.num_REG_IH.DecimalPlaces = 1;
            this.num_REG_IH.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_IH.Name = "num_REG_IH";
            this.num_REG_IH.Size = new System.Drawing.Size(100, 20);
            this.num_REG_IH.TabIndex = 83;
            // 
            // num_REG_T_IH
            // 
            this.num_REG_T_IH.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_T_IH.Name = "num_REG_T_IH";
            this.num_REG_T_IH.Size = new System.Drawing.Size(100, 20);
            this.num_REG_T_IH.TabIndex = 84;
            // 
            // check_REG_O_IH
            // 
            this.check_REG_O_IH.AutoSize = true;
            this.check_REG_O_IH.Name = "check_REG_O_IH";
            this.check_REG_O_IH.TabIndex = 85;
            this.check_REG_O_IH.Text = "Output";
            this.check_REG_O_IH.UseVisualStyleBackColor = true;
            // 
            // check_REG_COAL
            // 
            this.check_REG_COAL.AutoSize = true;
            this.check_REG_COAL.Name = "check_REG_COAL";
            this.check_REG_COAL.TabIndex = 86;
            this.check_REG_COAL.Text = "COAL";
            this.check_REG_COAL.UseVisualStyleBackColor = true;
            this.check_REG_COAL.CheckedChanged += new System.EventHandler(this.check_REG_COAL_CheckedChanged);
            // 
            // num_REG__CO
            // 
            this.num_REG__CO.DecimalPlaces = 2;
            this.num_REG__CO.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_REG__CO.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_REG__CO.Name = "num_REG__CO";
            this.num_REG__CO.Size = new System.Drawing.Size(100, 20);
            this.num_REG__CO.TabIndex = 87;
            // 
            // num_REG_T_CO
            // 
            this.num_REG_T_CO.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_T_CO.Name = "num_REG_T_CO";
            this.num_REG_T_CO.Size = new System.Drawing.Size(100, 20);
            this.num_REG_T_CO.TabIndex = 88;
            // 
            // check_REG_O_CO
            // 
            this.check_REG_O_CO.AutoSize = true;
            this.check_REG_O_CO.Name = "check_REG_O_CO";
            this.check_REG_O_CO.TabIndex = 89;
            this.check_REG_O_CO.Text = "Output";
            this.check_REG_O_CO.UseVisualStyleBackColor = true;
            // 
            // check_REG_HUAL
            // 
            this.check_REG_HUAL.AutoSize = true;
            this.check_REG_HUAL.Name = "check_REG_HUAL";
            this.check_REG_HUAL.TabIndex = 90;
            this.check_REG_HUAL.Text = "HUAL";
            this.check_REG_HUAL.UseVisualStyleBackColor = true;
            this.check_REG_HUAL.CheckedChanged += new System.EventHandler(this.check_REG_HUAL_CheckedChanged);
            // 
            // num_REG_THDU
            // 
            this.num_REG_THDU.DecimalPlaces = 1;
            this.num_REG_THDU.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_REG_THDU.Name = "num_REG_THDU";
            this.num_REG_THDU.Size = new System.Drawing.Size(100, 20);
            this.num_REG_THDU.TabIndex = 91;
            // 
            // num_REG_T_HU
            // 
            this.num_REG_T_HU.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_T_HU.Name = "num_REG_T_HU";
            this.num_REG_T_HU.Size = new System.Drawing.Size(100, 20);
            this.num_REG_T_HU.TabIndex = 92;
            // 
            // check_REG_O_HU
            // 
            this.check_REG_O_HU.AutoSize = true;
            this.check_REG_O_HU.Name = "check_REG_O_HU";
            this.check_REG_O_HU.TabIndex = 93;
            this.check_REG_O_HU.Text = "Output";
            this.check_REG_O_HU.UseVisualStyleBackColor = true;
            // 
            // check_REG_HIAL
            // 
            this.check_REG_HIAL.AutoSize = true;
            this.check_REG_HIAL.Name = "check_REG_HIAL";
            this.check_REG_HIAL.TabIndex = 94;
            this.check_REG_HIAL.Text = "HIAL";
            this.check_REG_HIAL.UseVisualStyleBackColor = true;
            this.check_REG_HIAL.CheckedChanged += new System.EventHandler(this.check_REG_HIAL_CheckedChanged);
            // 
            // num_REG_THDI
            // 
            this.num_REG_THDI.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_THDI.Name = "num_REG_THDI";
            this.num_REG_THDI.Size = new System.Drawing.Size(100, 20);
            this.num_REG_THDI.TabIndex = 95;
            // 
            // num_REG_T_HI
            // 
            this.num_REG_T_HI.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_T_HI.Name = "num_REG_T_HI";
            this.num_REG_T_HI.Size = new System.Drawing.Size(100, 20);
            this.num_REG_T_HI.TabIndex = 96;
            // 
            // check_REG_O_HI
            // 
            this.check_REG_O_HI.AutoSize = true;
            this.check_REG_O_HI.Name = "check_REG_O_HI";
            this.check_REG_O_HI.TabIndex = 97;
            this.check_REG_O_HI.Text = "Output";
            this.check_REG_O_HI.UseVisualStyleBackColor = true;
            // 
            // check_REG_OTAL
            // 
            this.check_REG_OTAL.AutoSize = true;
            this.check_REG_OTAL.Name = "check_REG_OTAL";
            this.check_REG_OTAL.TabIndex = 98;
            this.check_REG_OTAL.Text = "OTAL";
            this.check_REG_OTAL.UseVisualStyleBackColor = true;
            this.check_REG_OTAL.CheckedChanged += new System.EventHandler(this.check_REG_OTAL_CheckedChanged);
            // 
            // num_REG_TEPA
            // 
            this.num_REG_TEPA.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_REG_TEPA.Name = "num_REG_TEPA";
            this.num_REG_TEPA.Size = new System.Drawing.Size(100, 20);
            this.num_REG_TEPA.TabIndex = 99;
            // 
            // num_REG_T_TE
            // 
            this.num_REG_T_TE.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_REG_T_TE.Name = "num_REG_T_TE";
            this.num_REG_T_TE.Size = new System.Drawing.Size(100, 20);
            this.num_REG_T_TE.TabIndex = 100;
            // 
            // check_REG_O_TE
            // 
            this.check_REG_O_TE.AutoSize = true;
            this.check_REG_O_TE.Name = "check_REG_O_TE";
            this.check_REG_O_TE.TabIndex = 101;
            this.check_REG_O_TE.Text = "Output";
            this.check_REG_O_TE.UseVisualStyleBackColor = true;
            // 
            // label_REG_TEPV
            // 
            this.label_REG_TEPV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_REG_TEPV.AutoSize = true;
            this.label_REG_TEPV.Name = "label_REG_TEPV";
            this.label_REG_TEPV.TabIndex = 102;
            this.label_REG_TEPV.Text = "Fan temperature";
            // 
            // num_REG_TEPV
            // 
            this.num_REG_TEPV.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_REG_TEPV.Name = "num_REG_TEPV";
            this.num_REG_TEPV.Size = new System.Drawing.Size(100, 20);
            this.num_REG_TEPV.TabIndex = 103;
            // 
            // tabPage_harm
            // 
            this.tabPage_harm.Controls.Add(this.tableLayoutPanelHarm);
            this.tabPage_harm.Name = "tabPage_harm";
            this.tabPage_harm.Text = "Harmonics";
            this.tabPage_harm.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelHarm
            // 
            this.tableLayoutPanelHarm.AutoSize = true;
            this.tableLayoutPanelHarm.ColumnCount = 2;
            this.tableLayoutPanelHarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_3TH, 0, 0);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_3TH, 1, 0);
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_5TH, 0, 1);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_5TH, 1, 1);
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_7TH, 0, 2);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_7TH, 1, 2);
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_9TH, 0, 3);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_9TH, 1, 3);
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_11TH, 0, 4);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_11TH, 1, 4);
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_13TH, 0, 5);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_13TH, 1, 5);
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_15TH, 0, 6);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_15TH, 1, 6);
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_17TH, 0, 7);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_17TH, 1, 7);
            this.tableLayoutPanelHarm.Controls.Add(this.label_HARM_COMPONENT_19TH, 0, 8);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_HARM_COMPONENT_19TH, 1, 8);
            this.tableLayoutPanelHarm.Controls.Add(this.label_DISTORSION_LIMIT, 0, 9);
            this.tableLayoutPanelHarm.Controls.Add(this.numericUpDown_DISTORSION_LIMIT, 1, 9);
            this.tableLayoutPanelHarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHarm.RowCount = 10;
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHarm.Name = "tableLayoutPanelHarm";
            this.tableLayoutPanelHarm.TabIndex = 104;
            // 
            // label_HARM_COMPONENT_3TH
            // 
            this.label_HARM_COMPONENT_3TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_3TH.AutoSize = true;
            this.label_HARM_COMPONENT_3TH.Name = "label_HARM_COMPONENT_3TH";
            this.label_HARM_COMPONENT_3TH.TabIndex = 105;
            // 
            // numericUpDown_HARM_COMPONENT_3TH
            // 
            this.numericUpDown_HARM_COMPONENT_3TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_3TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_3TH.Name = "numericUpDown_HARM_COMPONENT_3TH";
            this.numericUpDown_HARM_COMPONENT_3TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_3TH.TabIndex = 106;
            // 
            // label_HARM_COMPONENT_5TH
            // 
            this.label_HARM_COMPONENT_5TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_5TH.AutoSize = true;
            this.label_HARM_COMPONENT_5TH.Name = "label_HARM_COMPONENT_5TH";
            this.label_HARM_COMPONENT_5TH.TabIndex = 107;
            // 
            // numericUpDown_HARM_COMPONENT_5TH
            // 
            this.numericUpDown_HARM_COMPONENT_5TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_5TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_5TH.Name = "numericUpDown_HARM_COMPONENT_5TH";
            this.numericUpDown_HARM_COMPONENT_5TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_5TH.TabIndex = 108;
            // 
            // label_HARM_COMPONENT_7TH
            // 
            this.label_HARM_COMPONENT_7TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_7TH.AutoSize = true;
            this.label_HARM_COMPONENT_7TH.Name = "label_HARM_COMPONENT_7TH";
            this.label_HARM_COMPONENT_7TH.TabIndex = 109;
            // 
            // numericUpDown_HARM_COMPONENT_7TH
            // 
            this.numericUpDown_HARM_COMPONENT_7TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_7TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_7TH.Name = "numericUpDown_HARM_COMPONENT_7TH";
            this.numericUpDown_HARM_COMPONENT_7TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_7TH.TabIndex = 110;
            // 
            // label_HARM_COMPONENT_9TH
            // 
            this.label_HARM_COMPONENT_9TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_9TH.AutoSize = true;
            this.label_HARM_COMPONENT_9TH.Name = "label_HARM_COMPONENT_9TH";
            this.label_HARM_COMPONENT_9TH.TabIndex = 111;
            // 
            // numericUpDown_HARM_COMPONENT_9TH
            // 
            this.numericUpDown_HARM_COMPONENT_9TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_9TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_9TH.Name = "numericUpDown_HARM_COMPONENT_9TH";
            this.numericUpDown_HARM_COMPONENT_9TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_9TH.TabIndex = 112;
            // 
            // label_HARM_COMPONENT_11TH
            // 
            this.label_HARM_COMPONENT_11TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_11TH.AutoSize = true;
            this.label_HARM_COMPONENT_11TH.Name = "label_HARM_COMPONENT_11TH";
            this.label_HARM_COMPONENT_11TH.TabIndex = 113;
            // 
            // numericUpDown_HARM_COMPONENT_11TH
            // 
            this.numericUpDown_HARM_COMPONENT_11TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_11TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_11TH.Name = "numericUpDown_HARM_COMPONENT_11TH";
            this.numericUpDown_HARM_COMPONENT_11TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_11TH.TabIndex = 114;
            // 
            // label_HARM_COMPONENT_13TH
            // 
            this.label_HARM_COMPONENT_13TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_13TH.AutoSize = true;
            this.label_HARM_COMPONENT_13TH.Name = "label_HARM_COMPONENT_13TH";
            this.label_HARM_COMPONENT_13TH.TabIndex = 115;
            // 
            // numericUpDown_HARM_COMPONENT_13TH
            // 
            this.numericUpDown_HARM_COMPONENT_13TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_13TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_13TH.Name = "numericUpDown_HARM_COMPONENT_13TH";
            this.numericUpDown_HARM_COMPONENT_13TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_13TH.TabIndex = 116;
            // 
            // label_HARM_COMPONENT_15TH
            // 
            this.label_HARM_COMPONENT_15TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_15TH.AutoSize = true;
            this.label_HARM_COMPONENT_15TH.Name = "label_HARM_COMPONENT_15TH";
            this.label_HARM_COMPONENT_15TH.TabIndex = 117;
            // 
            // numericUpDown_HARM_COMPONENT_15TH
            // 
            this.numericUpDown_HARM_COMPONENT_15TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_15TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_15TH.Name = "numericUpDown_HARM_COMPONENT_15TH";
            this.numericUpDown_HARM_COMPONENT_15TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_15TH.TabIndex = 118;
            // 
            // label_HARM_COMPONENT_17TH
            // 
            this.label_HARM_COMPONENT_17TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_17TH.AutoSize = true;
            this.label_HARM_COMPONENT_17TH.Name = "label_HARM_COMPONENT_17TH";
            this.label_HARM_COMPONENT_17TH.TabIndex = 119;
            // 
            // numericUpDown_HARM_COMPONENT_17TH
            // 
            this.numericUpDown_HARM_COMPONENT_17TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_17TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_17TH.Name = "numericUpDown_HARM_COMPONENT_17TH";
            this.numericUpDown_HARM_COMPONENT_17TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_17TH.TabIndex = 120;
            // 
            // label_HARM_COMPONENT_19TH
            // 
            this.label_HARM_COMPONENT_19TH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_HARM_COMPONENT_19TH.AutoSize = true;
            this.label_HARM_COMPONENT_19TH.Name = "label_HARM_COMPONENT_19TH";
            this.label_HARM_COMPONENT_19TH.TabIndex = 121;
            // 
            // numericUpDown_HARM_COMPONENT_19TH
            // 
            this.numericUpDown_HARM_COMPONENT_19TH.DecimalPlaces = 1;
            this.numericUpDown_HARM_COMPONENT_19TH.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_HARM_COMPONENT_19TH.Name = "numericUpDown_HARM_COMPONENT_19TH";
            this.numericUpDown_HARM_COMPONENT_19TH.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_HARM_COMPONENT_19TH.TabIndex = 122;
            // 
            // label_DISTORSION_LIMIT
            // 
            this.label_DISTORSION_LIMIT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DISTORSION_LIMIT.AutoSize = true;
            this.label_DISTORSION_LIMIT.Name = "label_DISTORSION_LIMIT";
            this.label_DISTORSION_LIMIT.TabIndex = 123;
            // 
            // numericUpDown_DISTORSION_LIMIT
            // 
            this.numericUpDown_DISTORSION_LIMIT.DecimalPlaces = 1;
            this.numericUpDown_DISTORSION_LIMIT.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_DISTORSION_LIMIT.Name = "numericUpDown_DISTORSION_LIMIT";
            this.numericUpDown_DISTORSION_LIMIT.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_DISTORSION_LIMIT.TabIndex = 124;
            // 
            // tabPage_stage
            // 
            this.tabPage_stage.Controls.Add(this.stage1);
            this.tabPage_stage.Controls.Add(this.stage2);
            this.tabPage_stage.Controls.Add(this.stage3);
            this.tabPage_stage.Controls.Add(this.stage4);
            this.tabPage_stage.Controls.Add(this.stage5);
            this.tabPage_stage.Controls.Add(this.stage6);
            this.tabPage_stage.Controls.Add(this.stage7);
            this.tabPage_stage.Controls.Add(this.stage8);
            this.tabPage_stage.Controls.Add(this.stage9);
            this.tabPage_stage.Controls.Add(this.stage10);
            this.tabPage_stage.Controls.Add(this.stage11);
            this.tabPage_stage.Controls.Add(this.stage12);
            this.tabPage_stage.AutoScroll = true;
            this.tabPage_stage.Name = "tabPage_stage";
            this.tabPage_stage.Text = "Stages";
            this.tabPage_stage.UseVisualStyleBackColor = true;
            // 
            // stage1
            // 
            this.stage1.Location = new System.Drawing.Point(3, 3);
            this.stage1.Size = new System.Drawing.Size(130, 290);
            this.stage1.Name = "stage1";
            this.stage1.TabIndex = 125;
            // 
            // stage2
            // 
            this.stage2.Location = new System.Drawing.Point(136, 3);
            this.stage2.Size = new System.Drawing.Size(130, 290);
            this.stage2.Name = "stage2";
            this.stage2.TabIndex = 126;
            // 
            // stage3
            // 
            this.stage3.Location = new System.Drawing.Point(269, 3);
            this.stage3.Size = new System.Drawing.Size(130, 290);
            this.stage3.Name = "stage3";
            this.stage3.TabIndex = 127;
            // 
            // stage4
            // 
            this.stage4.Location = new System.Drawing.Point(402, 3);
            this.stage4.Size = new System.Drawing.Size(130, 290);
            this.stage4.Name = "stage4";
            this.stage4.TabIndex = 128;
            // 
            // stage5
            // 
            this.stage5.Location = new System.Drawing.Point(535, 3);
            this.stage5.Size = new System.Drawing.Size(130, 290);
            this.stage5.Name = "stage5";
            this.stage5.TabIndex = 129;
            // 
            // stage6
            // 
            this.stage6.Location = new System.Drawing.Point(668, 3);
            this.stage6.Size = new System.Drawing.Size(130, 290);
            this.stage6.Name = "stage6";
            this.stage6.TabIndex = 130;
            // 
            // stage7
            // 
            this.stage7.Location = new System.Drawing.Point(3, 296);
            this.stage7.Size = new System.Drawing.Size(130, 290);
            this.stage7.Name = "stage7";
            this.stage7.TabIndex = 131;
            // 
            // stage8
            // 
            this.stage8.Location = new System.Drawing.Point(136, 296);
            this.stage8.Size = new System.Drawing.Size(130, 290);
            this.stage8.Name = "stage8";
            this.stage8.TabIndex = 132;
            // 
            // stage9
            // 
            this.stage9.Location = new System.Drawing.Point(269, 296);
            this.stage9.Size = new System.Drawing.Size(130, 290);
            this.stage9.Name = "stage9";
            this.stage9.TabIndex = 133;
            // 
            // stage10
            // 
            this.stage10.Location = new System.Drawing.Point(402, 296);
            this.stage10.Size = new System.Drawing.Size(130, 290);
            this.stage10.Name = "stage10";
            this.stage10.TabIndex = 134;
            // 
            // stage11
            // 
            this.stage11.Location = new System.Drawing.Point(535, 296);
            this.stage11.Size = new System.Drawing.Size(130, 290);
            this.stage11.Name = "stage11";
            this.stage11.TabIndex = 135;
            // 
            // stage12
            // 
            this.stage12.Location = new System.Drawing.Point(668, 296);
            this.stage12.Size = new System.Drawing.Size(130, 290);
            this.stage12.Name = "stage12";
            this.stage12.TabIndex = 136;
            // 
            // tabPage_log
            // 
            this.tabPage_log.Controls.Add(this.groupBoxSQL);
            this.tabPage_log.Controls.Add(this.groupBoxStorageSettings);
            this.tabPage_log.Name = "tabPage_log";
            this.tabPage_log.Text = "Logging";
            this.tabPage_log.UseVisualStyleBackColor = true;
            // 
            // groupBoxSQL
            // 
            this.groupBoxSQL.Controls.Add(this.checkedListBoxSQLValues);
            this.groupBoxSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSQL.Name = "groupBoxSQL";
            this.groupBoxSQL.TabIndex = 137;
            this.groupBoxSQL.TabStop = false;
            this.groupBoxSQL.Text = "Logged values";
            // 
            // checkedListBoxSQLValues
            // 
            this.checkedListBoxSQLValues.CheckOnClick = true;
            this.checkedListBoxSQLValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxSQLValues.FormattingEnabled = true;
            this.checkedListBoxSQLValues.Name = "checkedListBoxSQLValues";
            this.checkedListBoxSQLValues.TabIndex = 138;
            this.checkedListBoxSQLValues.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxSQLValues_ItemCheck);
            // 
            // groupBoxStorageSettings
            // 
            this.groupBoxStorageSettings.Controls.Add(this.tableLayoutPanelStorage);
            this.groupBoxStorageSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxStorageSettings.Size = new System.Drawing.Size(800, 120);
            this.groupBoxStorageSettings.Name = "groupBoxStorageSettings";
            this.groupBoxStorageSettings.TabIndex = 139;
            this.groupBoxStorageSettings.TabStop = false;
            this.groupBoxStorageSettings.Text = "Logging";
            // 
            // tableLayoutPanelStorage
            // 
            this.tableLayoutPanelStorage.AutoSize = true;
            this.tableLayoutPanelStorage.ColumnCount = 1;
            this.tableLayoutPanelStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStorage.Controls.Add(this.comboBoxStorage, 0, 0);
            this.tableLayoutPanelStorage.Controls.Add(this.panelStorageIntervalUpload, 0, 1);
            this.tableLayoutPanelStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStorage.RowCount = 2;
            this.tableLayoutPanelStorage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStorage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStorage.Name = "tableLayoutPanelStorage";
            this.tableLayoutPanelStorage.TabIndex = 140;
            // 
            // comboBoxStorage
            // 
            this.comboBoxStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStorage.FormattingEnabled = true;
            this.comboBoxStorage.Name = "comboBoxStorage";
            this.comboBoxStorage.Size = new System.Drawing.Size(120, 21);
            this.comboBoxStorage.TabIndex = 141;
            this.comboBoxStorage.SelectedIndexChanged += new System.EventHandler(this.comboBoxStorage_SelectedIndexChanged);
            // 
            // panelStorageIntervalUpload
            // 
            this.panelStorageIntervalUpload.Controls.Add(this.label2);
            this.panelStorageIntervalUpload.Controls.Add(this.uc_TimeIntervalPickerUpload);
            this.panelStorageIntervalUpload.Size = new System.Drawing.Size(360, 56);
            this.panelStorageIntervalUpload.Name = "panelStorageIntervalUpload";
            this.panelStorageIntervalUpload.TabIndex = 142;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.TabIndex = 143;
            this.label2.Text = "Saving interval";
            // 
            // uc_TimeIntervalPickerUpload
            // 
            this.uc_TimeIntervalPickerUpload.Location = new System.Drawing.Point(3, 24);
            this.uc_TimeIntervalPickerUpload.Size = new System.Drawing.Size(330, 28);
            this.uc_TimeIntervalPickerUpload.Name = "uc_TimeIntervalPickerUpload";
            this.uc_TimeIntervalPickerUpload.TabIndex = 144;
            // 
            // tabPage_about
            // 
            this.tabPage_about.Controls.Add(this.pictureBox2);
            this.tabPage_about.Name = "tabPage_about";
            this.tabPage_about.Text = "About";
            this.tabPage_about.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(12, 12);
            this.pictureBox2.Size = new System.Drawing.Size(120, 60);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabIndex = 145;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // FormConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 660);
            this.Controls.Add(this.tabControlConfig);
            this.Controls.Add(this.statusStripConfigure);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormConfigure";
            this.Text = "FormConfigure";
            this.Load += new System.EventHandler(this.FormConfigureFCR_Load);
            this.Resize += new System.EventHandler(this.FormConfigure_Resize);
            this.tabPage_about.ResumeLayout(false);
            this.tabPage_about.PerformLayout();
            this.panelStorageIntervalUpload.ResumeLayout(false);
            this.panelStorageIntervalUpload.PerformLayout();
            this.tableLayoutPanelStorage.ResumeLayout(false);
            this.tableLayoutPanelStorage.PerformLayout();
            this.groupBoxStorageSettings.ResumeLayout(false);
            this.groupBoxStorageSettings.PerformLayout();
            this.groupBoxSQL.ResumeLayout(false);
            this.groupBoxSQL.PerformLayout();
            this.tabPage_log.ResumeLayout(false);
            this.tabPage_log.PerformLayout();
            this.tabPage_stage.ResumeLayout(false);
            this.tabPage_stage.PerformLayout();
            this.tableLayoutPanelHarm.ResumeLayout(false);
            this.tableLayoutPanelHarm.PerformLayout();
            this.tabPage_harm.ResumeLayout(false);
            this.tabPage_harm.PerformLayout();
            this.tableLayoutAlarmV6.ResumeLayout(false);
            this.tableLayoutAlarmV6.PerformLayout();
            this.tabPage_alarm_V6.ResumeLayout(false);
            this.tabPage_alarm_V6.PerformLayout();
            this.tableLayoutPanelAlarmV5.ResumeLayout(false);
            this.tableLayoutPanelAlarmV5.PerformLayout();
            this.tabPage_alarm_V5.ResumeLayout(false);
            this.tabPage_alarm_V5.PerformLayout();
            this.tableLayoutPanelOthers.ResumeLayout(false);
            this.tableLayoutPanelOthers.PerformLayout();
            this.groupBoxOthers.ResumeLayout(false);
            this.groupBoxOthers.PerformLayout();
            this.tableLayoutPanelRegulation.ResumeLayout(false);
            this.tableLayoutPanelRegulation.PerformLayout();
            this.groupBoxRegulation.ResumeLayout(false);
            this.groupBoxRegulation.PerformLayout();
            this.tableLayoutPanelMeasurement.ResumeLayout(false);
            this.tableLayoutPanelMeasurement.PerformLayout();
            this.groupBoxMeasurement.ResumeLayout(false);
            this.groupBoxMeasurement.PerformLayout();
            this.flowLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanelMain.PerformLayout();
            this.tabPage_main.ResumeLayout(false);
            this.tabPage_main.PerformLayout();
            this.tabControlConfig.ResumeLayout(false);
            this.statusStripConfigure.ResumeLayout(false);
            this.statusStripConfigure.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_I_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_U_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num51_REG_UN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_COS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_COS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_SHTD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_RCPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_TACO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_CASC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num51_REG_TEPV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num51_REG_TEPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_UL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_UL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_UH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_UH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_IL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_IL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_IH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_IH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG__CO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_CO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_THDU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_HU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_THDI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_HI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_TEPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_T_TE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_REG_TEPV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_3TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_5TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_7TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_9TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_11TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_13TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_15TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_17TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HARM_COMPONENT_19TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DISTORSION_LIMIT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_WRITECONFIG;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_IMPORTCONFIG;
        private System.Windows.Forms.ToolStripButton toolStripButton_EXPORTCONFIG;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_UNLOCK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.StatusStrip statusStripConfigure;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConfigure;
        private System.Windows.Forms.TabControl tabControlConfig;
        private System.Windows.Forms.TabPage tabPage_main;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBoxMeasurement;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMeasurement;
        private System.Windows.Forms.Label label_main_REG_I_TR;
        public System.Windows.Forms.NumericUpDown num_REG_I_TR;
        private System.Windows.Forms.Label label_main_REG_U_TR;
        public System.Windows.Forms.NumericUpDown num_REG_U_TR;
        private System.Windows.Forms.Label label_REG_COCO;
        private System.Windows.Forms.ComboBox comboBox_REG_COCO;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.ComboBox comboBoxFrequency;
        private System.Windows.Forms.Label label51_REG_UN;
        public System.Windows.Forms.NumericUpDown num51_REG_UN;
        private System.Windows.Forms.GroupBox groupBoxRegulation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRegulation;
        private System.Windows.Forms.Label label_main_REG_COS1;
        private System.Windows.Forms.ComboBox comboBox_INDCAP_REG_COS1;
        public System.Windows.Forms.NumericUpDown num_REG_COS1;
        private System.Windows.Forms.Label label_main_REG_COS2;
        private System.Windows.Forms.ComboBox comboBox_INDCAP_REG_COS2;
        public System.Windows.Forms.NumericUpDown num_REG_COS2;
        private System.Windows.Forms.Label label_main_REG__COS;
        private System.Windows.Forms.ComboBox comboBox_REG__COS;
        private System.Windows.Forms.Label label_main_REG_SHTD;
        public System.Windows.Forms.NumericUpDown num_REG_SHTD;
        private System.Windows.Forms.Label label_REG_RCPO;
        public System.Windows.Forms.NumericUpDown num_REG_RCPO;
        private System.Windows.Forms.Label label_REG_TACO;
        public System.Windows.Forms.NumericUpDown num_REG_TACO;
        private System.Windows.Forms.Label label_REG_CASC;
        public System.Windows.Forms.NumericUpDown num_REG_CASC;
        private System.Windows.Forms.Label labelMinCurrent;
        public System.Windows.Forms.NumericUpDown numericUpDownMinCurrent;
        private System.Windows.Forms.GroupBox groupBoxOthers;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOthers;
        private System.Windows.Forms.CheckBox check_REG_C_ST;
        private System.Windows.Forms.CheckBox check_REG_E_IC;
        private System.Windows.Forms.Label label51_REG_CODE;
        public System.Windows.Forms.NumericUpDown num_REG_CODE;
        private System.Windows.Forms.LinkLabel linkLabelDisableCode;
        private System.Windows.Forms.TabPage tabPage_alarm_V5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAlarmV5;
        private System.Windows.Forms.Label label_ALARM_UNDERVOLTAGE;
        private System.Windows.Forms.ComboBox comboBox_ALARM_UNDERVOLTAGE;
        private System.Windows.Forms.Label label_ALARM_OVERVOLTAGE;
        private System.Windows.Forms.ComboBox comboBox_ALARM_OVERVOLTAGE;
        private System.Windows.Forms.Label label_ALARM_UNDERCURRENT;
        private System.Windows.Forms.ComboBox comboBox_ALARM_UNDERCURRENT;
        private System.Windows.Forms.Label label_ALARM_OVERCURRENT;
        private System.Windows.Forms.ComboBox comboBox_ALARM_OVERCURRENT;
        private System.Windows.Forms.Label label_ALARM_EFFECT;
        private System.Windows.Forms.ComboBox comboBox_ALARM_EFFECT;
        private System.Windows.Forms.Label label_ALARM_HARMONIC;
        private System.Windows.Forms.ComboBox comboBox_ALARM_HARMONIC;
        private System.Windows.Forms.Label label_ALARM_TEMPERATURE;
        private System.Windows.Forms.ComboBox comboBox_ALARM_TEMPERATURE;
        private System.Windows.Forms.Label label_ALARM_SWITCH_COUNT;
        private System.Windows.Forms.ComboBox comboBox_ALARM_SWITCH_COUNT;
        private System.Windows.Forms.Label label51_REG_TEPV;
        public System.Windows.Forms.NumericUpDown num51_REG_TEPV;
        private System.Windows.Forms.Label label51_REG_TEPA;
        public System.Windows.Forms.NumericUpDown num51_REG_TEPA;
        private System.Windows.Forms.TabPage tabPage_alarm_V6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutAlarmV6;
        private System.Windows.Forms.Label labelAlarmName;
        private System.Windows.Forms.Label labelAlarmValue;
        private System.Windows.Forms.Label labelAlarmDuration;
        private System.Windows.Forms.Label labelAlarmStage;
        private System.Windows.Forms.CheckBox check_REG_RSAL;
        private System.Windows.Forms.CheckBox check_REG_ULAL;
        public System.Windows.Forms.NumericUpDown num_REG_UL;
        public System.Windows.Forms.NumericUpDown num_REG_T_UL;
        private System.Windows.Forms.CheckBox check_REG_O_UL;
        private System.Windows.Forms.CheckBox check_REG_UHAL;
        public System.Windows.Forms.NumericUpDown num_REG_UH;
        public System.Windows.Forms.NumericUpDown num_REG_T_UH;
        private System.Windows.Forms.CheckBox check_REG_O_UH;
        private System.Windows.Forms.CheckBox check_REG_ILAL;
        public System.Windows.Forms.NumericUpDown num_REG_IL;
        public System.Windows.Forms.NumericUpDown num_REG_T_IL;
        private System.Windows.Forms.CheckBox check_REG_O_IL;
        private System.Windows.Forms.CheckBox check_REG_IHAL;
        public System.Windows.Forms.NumericUpDown num_REG_IH;
        public System.Windows.Forms.NumericUpDown num_REG_T_IH;
        private System.Windows.Forms.CheckBox check_REG_O_IH;
        private System.Windows.Forms.CheckBox check_REG_COAL;
        public System.Windows.Forms.NumericUpDown num_REG__CO;
        public System.Windows.Forms.NumericUpDown num_REG_T_CO;
        private System.Windows.Forms.CheckBox check_REG_O_CO;
        private System.Windows.Forms.CheckBox check_REG_HUAL;
        public System.Windows.Forms.NumericUpDown num_REG_THDU;
        public System.Windows.Forms.NumericUpDown num_REG_T_HU;
        private System.Windows.Forms.CheckBox check_REG_O_HU;
        private System.Windows.Forms.CheckBox check_REG_HIAL;
        public System.Windows.Forms.NumericUpDown num_REG_THDI;
        public System.Windows.Forms.NumericUpDown num_REG_T_HI;
        private System.Windows.Forms.CheckBox check_REG_O_HI;
        private System.Windows.Forms.CheckBox check_REG_OTAL;
        public System.Windows.Forms.NumericUpDown num_REG_TEPA;
        public System.Windows.Forms.NumericUpDown num_REG_T_TE;
        private System.Windows.Forms.CheckBox check_REG_O_TE;
        private System.Windows.Forms.Label label_REG_TEPV;
        public System.Windows.Forms.NumericUpDown num_REG_TEPV;
        private System.Windows.Forms.TabPage tabPage_harm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHarm;
        private System.Windows.Forms.Label label_HARM_COMPONENT_3TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_3TH;
        private System.Windows.Forms.Label label_HARM_COMPONENT_5TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_5TH;
        private System.Windows.Forms.Label label_HARM_COMPONENT_7TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_7TH;
        private System.Windows.Forms.Label label_HARM_COMPONENT_9TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_9TH;
        private System.Windows.Forms.Label label_HARM_COMPONENT_11TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_11TH;
        private System.Windows.Forms.Label label_HARM_COMPONENT_13TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_13TH;
        private System.Windows.Forms.Label label_HARM_COMPONENT_15TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_15TH;
        private System.Windows.Forms.Label label_HARM_COMPONENT_17TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_17TH;
        private System.Windows.Forms.Label label_HARM_COMPONENT_19TH;
        public System.Windows.Forms.NumericUpDown numericUpDown_HARM_COMPONENT_19TH;
        private System.Windows.Forms.Label label_DISTORSION_LIMIT;
        public System.Windows.Forms.NumericUpDown numericUpDown_DISTORSION_LIMIT;
        private System.Windows.Forms.TabPage tabPage_stage;
        private FCR.Stage stage1;
        private FCR.Stage stage2;
        private FCR.Stage stage3;
        private FCR.Stage stage4;
        private FCR.Stage stage5;
        private FCR.Stage stage6;
        private FCR.Stage stage7;
        private FCR.Stage stage8;
        private FCR.Stage stage9;
        private FCR.Stage stage10;
        private FCR.Stage stage11;
        private FCR.Stage stage12;
        private System.Windows.Forms.TabPage tabPage_log;
        private System.Windows.Forms.GroupBox groupBoxSQL;
        private System.Windows.Forms.CheckedListBox checkedListBoxSQLValues;
        private System.Windows.Forms.GroupBox groupBoxStorageSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStorage;
        private System.Windows.Forms.ComboBox comboBoxStorage;
        private System.Windows.Forms.Panel panelStorageIntervalUpload;
        private System.Windows.Forms.Label label2;
        private PMS.uc_TimeIntervalPickerHMS uc_TimeIntervalPickerUpload;
        private System.Windows.Forms.TabPage tabPage_about;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
