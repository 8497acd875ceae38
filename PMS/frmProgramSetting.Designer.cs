namespace PMS
{
    partial class frmProgramSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageServer = new System.Windows.Forms.TabPage();
            this.tabPageColors = new System.Windows.Forms.TabPage();
            this.tabPageDatabase = new System.Windows.Forms.TabPage();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.tabPagePassword = new System.Windows.Forms.TabPage();
            this.checkBoxStartupOnline = new System.Windows.Forms.CheckBox();
            this.checkBoxDebug = new System.Windows.Forms.CheckBox();
            this.checkBoxSQL = new System.Windows.Forms.CheckBox();
            this.checkBoxMtpSupport = new System.Windows.Forms.CheckBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.labelRefresh = new System.Windows.Forms.Label();
            this.numericUpDownRefresh = new System.Windows.Forms.NumericUpDown();
            this.labelNumbersStyle = new System.Windows.Forms.Label();
            this.comboBoxOnlineNumbersStyle = new System.Windows.Forms.ComboBox();
            this.labelValidDigits = new System.Windows.Forms.Label();
            this.numericUpDownValidDigits = new System.Windows.Forms.NumericUpDown();
            this.labelOnlinePoints = new System.Windows.Forms.Label();
            this.numericUpDownOnlinePoints = new System.Windows.Forms.NumericUpDown();
            this.labelIP = new System.Windows.Forms.Label();
            this.maskedTextBoxIP = new System.Windows.Forms.MaskedTextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.numericUpDown_NetRemotingAppServerIPaddress = new System.Windows.Forms.NumericUpDown();
            this.labelPortEvents = new System.Windows.Forms.Label();
            this.numericUpDown_NetRemotingAppServerPortEvents = new System.Windows.Forms.NumericUpDown();
            this.labelPortListen = new System.Windows.Forms.Label();
            this.numericUpDown_NetRemotingAppServerPortListen = new System.Windows.Forms.NumericUpDown();
            this.labelC1 = new System.Windows.Forms.Label();
            this.panelC1 = new System.Windows.Forms.Panel();
            this.labelC2 = new System.Windows.Forms.Label();
            this.panelC2 = new System.Windows.Forms.Panel();
            this.labelC3 = new System.Windows.Forms.Label();
            this.panelC3 = new System.Windows.Forms.Panel();
            this.labelC4 = new System.Windows.Forms.Label();
            this.panelC4 = new System.Windows.Forms.Panel();
            this.labelC5 = new System.Windows.Forms.Label();
            this.panelC5 = new System.Windows.Forms.Panel();
            this.labelChartTheme = new System.Windows.Forms.Label();
            this.listBoxChartThemes = new System.Windows.Forms.ListBox();
            this.labelOldDatabaseNameFormat = new System.Windows.Forms.Label();
            this.textBoxOldDatabaseNameFormat = new System.Windows.Forms.TextBox();
            this.labelSaveOldDatabaseTo = new System.Windows.Forms.Label();
            this.textBoxSaveOldDatabaseTo = new System.Windows.Forms.TextBox();
            this.checkBoxCreateDbAutomatically = new System.Windows.Forms.CheckBox();
            this.labelNextDb = new System.Windows.Forms.Label();
            this.dateTimePickerNextDb = new System.Windows.Forms.DateTimePicker();
            this.labelInterval = new System.Windows.Forms.Label();
            this.numericUpDownYears = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonths = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDays = new System.Windows.Forms.NumericUpDown();
            this.labelSmtpAddress = new System.Windows.Forms.Label();
            this.textBoxSmtpAddress = new System.Windows.Forms.TextBox();
            this.labelSmtpPort = new System.Windows.Forms.Label();
            this.numericUpDownSmtpPort = new System.Windows.Forms.NumericUpDown();
            this.labelSmtpEmail = new System.Windows.Forms.Label();
            this.textBoxSmtpEmail = new System.Windows.Forms.TextBox();
            this.labelSmtpUsername = new System.Windows.Forms.Label();
            this.textBoxSmtpUsername = new System.Windows.Forms.TextBox();
            this.labelSmtpPassword = new System.Windows.Forms.Label();
            this.textBoxSmtpPassword = new System.Windows.Forms.TextBox();
            this.labelRecipients = new System.Windows.Forms.Label();
            this.textBoxEmail1 = new System.Windows.Forms.TextBox();
            this.textBoxEmail2 = new System.Windows.Forms.TextBox();
            this.textBoxEmail3 = new System.Windows.Forms.TextBox();
            this.textBoxEmail4 = new System.Windows.Forms.TextBox();
            this.checkBoxPasswordRemoved = new System.Windows.Forms.CheckBox();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.labelConfirmPassword = new System.Windows.Forms.Label();
            this.textBoxConfirmPassword = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnlinePoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NetRemotingAppServerIPaddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NetRemotingAppServerPortEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NetRemotingAppServerPortListen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).BeginInit();
            this.tabControlSettings.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageServer.SuspendLayout();
            this.tabPageColors.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            this.tabPageEmail.SuspendLayout();
            this.tabPagePassword.SuspendLayout();
            this.panelC1.SuspendLayout();
            this.panelC2.SuspendLayout();
            this.panelC3.SuspendLayout();
            this.panelC4.SuspendLayout();
            this.panelC5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageGeneral);
            this.tabControlSettings.Controls.Add(this.tabPageServer);
            this.tabControlSettings.Controls.Add(this.tabPageColors);
            this.tabControlSettings.Controls.Add(this.tabPageDatabase);
            this.tabControlSettings.Controls.Add(this.tabPageEmail);
            this.tabControlSettings.Controls.Add(this.tabPagePassword);
            this.tabControlSettings.Location = new System.Drawing.Point(12, 12);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(460, 300);
            this.tabControlSettings.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.checkBoxStartupOnline);
            this.tabPageGeneral.Controls.Add(this.checkBoxDebug);
            this.tabPageGeneral.Controls.Add(this.checkBoxSQL);
            this.tabPageGeneral.Controls.Add(this.checkBoxMtpSupport);
            this.tabPageGeneral.Controls.Add(this.labelLanguage);
            this.tabPageGeneral.Controls.Add(this.comboBoxLanguages);
            this.tabPageGeneral.Controls.Add(this.labelRefresh);
            this.tabPageGeneral.Controls.Add(this.numericUpDownRefresh);
            this.tabPageGeneral.Controls.Add(this.labelNumbersStyle);
            this.tabPageGeneral.Controls.Add(this.comboBoxOnlineNumbersStyle);
            this.tabPageGeneral.Controls.Add(this.labelValidDigits);
            this.tabPageGeneral.Controls.Add(this.numericUpDownValidDigits);
            this.tabPageGeneral.Controls.Add(this.labelOnlinePoints);
            this.tabPageGeneral.Controls.Add(this.numericUpDownOnlinePoints);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(452, 274);
            this.tabPageGeneral.TabIndex = 1;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageServer
            // 
            this.tabPageServer.Controls.Add(this.labelIP);
            this.tabPageServer.Controls.Add(this.maskedTextBoxIP);
            this.tabPageServer.Controls.Add(this.labelPort);
            this.tabPageServer.Controls.Add(this.numericUpDown_NetRemotingAppServerIPaddress);
            this.tabPageServer.Controls.Add(this.labelPortEvents);
            this.tabPageServer.Controls.Add(this.numericUpDown_NetRemotingAppServerPortEvents);
            this.tabPageServer.Controls.Add(this.labelPortListen);
            this.tabPageServer.Controls.Add(this.numericUpDown_NetRemotingAppServerPortListen);
            this.tabPageServer.Location = new System.Drawing.Point(4, 22);
            this.tabPageServer.Name = "tabPageServer";
            this.tabPageServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageServer.Size = new System.Drawing.Size(452, 274);
            this.tabPageServer.TabIndex = 2;
            this.tabPageServer.Text = "Server";
            this.tabPageServer.UseVisualStyleBackColor = true;
            // 
            // tabPageColors
            // 
            this.tabPageColors.Controls.Add(this.labelC1);
            this.tabPageColors.Controls.Add(this.panelC1);
            this.tabPageColors.Controls.Add(this.labelC2);
            this.tabPageColors.Controls.Add(this.panelC2);
            this.tabPageColors.Controls.Add(this.labelC3);
            this.tabPageColors.Controls.Add(this.panelC3);
            this.tabPageColors.Controls.Add(this.labelC4);
            this.tabPageColors.Controls.Add(this.panelC4);
            this.tabPageColors.Controls.Add(this.labelC5);
            this.tabPageColors.Controls.Add(this.panelC5);
            this.tabPageColors.Controls.Add(this.labelChartTheme);
            this.tabPageColors.Controls.Add(this.listBoxChartThemes);
            this.tabPageColors.Location = new System.Drawing.Point(4, 22);
            this.tabPageColors.Name = "tabPageColors";
            this.tabPageColors.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageColors.Size = new System.Drawing.Size(452, 274);
            this.tabPageColors.TabIndex = 3;
            this.tabPageColors.Text = "Colours";
            this.tabPageColors.UseVisualStyleBackColor = true;
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.labelOldDatabaseNameFormat);
            this.tabPageDatabase.Controls.Add(this.textBoxOldDatabaseNameFormat);
            this.tabPageDatabase.Controls.Add(this.labelSaveOldDatabaseTo);
            this.tabPageDatabase.Controls.Add(this.textBoxSaveOldDatabaseTo);
            this.tabPageDatabase.Controls.Add(this.checkBoxCreateDbAutomatically);
            this.tabPageDatabase.Controls.Add(this.labelNextDb);
            this.tabPageDatabase.Controls.Add(this.dateTimePickerNextDb);
            this.tabPageDatabase.Controls.Add(this.labelInterval);
            this.tabPageDatabase.Controls.Add(this.numericUpDownYears);
            this.tabPageDatabase.Controls.Add(this.numericUpDownMonths);
            this.tabPageDatabase.Controls.Add(this.numericUpDownDays);
            this.tabPageDatabase.Location = new System.Drawing.Point(4, 22);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDatabase.Size = new System.Drawing.Size(452, 274);
            this.tabPageDatabase.TabIndex = 4;
            this.tabPageDatabase.Text = "Database";
            this.tabPageDatabase.UseVisualStyleBackColor = true;
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.Controls.Add(this.labelSmtpAddress);
            this.tabPageEmail.Controls.Add(this.textBoxSmtpAddress);
            this.tabPageEmail.Controls.Add(this.labelSmtpPort);
            this.tabPageEmail.Controls.Add(this.numericUpDownSmtpPort);
            this.tabPageEmail.Controls.Add(this.labelSmtpEmail);
            this.tabPageEmail.Controls.Add(this.textBoxSmtpEmail);
            this.tabPageEmail.Controls.Add(this.labelSmtpUsername);
            this.tabPageEmail.Controls.Add(this.textBoxSmtpUsername);
            this.tabPageEmail.Controls.Add(this.labelSmtpPassword);
            this.tabPageEmail.Controls.Add(this.textBoxSmtpPassword);
            this.tabPageEmail.Controls.Add(this.labelRecipients);
            this.tabPageEmail.Controls.Add(this.textBoxEmail1);
            this.tabPageEmail.Controls.Add(this.textBoxEmail2);
            this.tabPageEmail.Controls.Add(this.textBoxEmail3);
            this.tabPageEmail.Controls.Add(this.textBoxEmail4);
            this.tabPageEmail.Location = new System.Drawing.Point(4, 22);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmail.Size = new System.Drawing.Size(452, 274);
            this.tabPageEmail.TabIndex = 5;
            this.tabPageEmail.Text = "E-mail";
            this.tabPageEmail.UseVisualStyleBackColor = true;
            // 
            // tabPagePassword
            // 
            this.tabPagePassword.Controls.Add(this.checkBoxPasswordRemoved);
            this.tabPagePassword.Controls.Add(this.labelNewPassword);
            this.tabPagePassword.Controls.Add(this.textBoxNewPassword);
            this.tabPagePassword.Controls.Add(this.labelConfirmPassword);
            this.tabPagePassword.Controls.Add(this.textBoxConfirmPassword);
            this.tabPagePassword.Location = new System.Drawing.Point(4, 22);
            this.tabPagePassword.Name = "tabPagePassword";
            this.tabPagePassword.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePassword.Size = new System.Drawing.Size(452, 274);
            this.tabPagePassword.TabIndex = 6;
            this.tabPagePassword.Text = "Password";
            this.tabPagePassword.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartupOnline
            // 
            this.checkBoxStartupOnline.AutoSize = true;
            this.checkBoxStartupOnline.Location = new System.Drawing.Point(12, 12);
            this.checkBoxStartupOnline.Name = "checkBoxStartupOnline";
            this.checkBoxStartupOnline.Size = new System.Drawing.Size(134, 17);
            this.checkBoxStartupOnline.TabIndex = 7;
            this.checkBoxStartupOnline.Text = "Connect at start-up";
            this.checkBoxStartupOnline.UseVisualStyleBackColor = true;
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.AutoSize = true;
            this.checkBoxDebug.Location = new System.Drawing.Point(12, 35);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new System.Drawing.Size(80, 17);
            this.checkBoxDebug.TabIndex = 8;
            this.checkBoxDebug.Text = "Debug mode";
            this.checkBoxDebug.UseVisualStyleBackColor = true;
            // 
            // checkBoxSQL
            // 
            this.checkBoxSQL.AutoSize = true;
            this.checkBoxSQL.Location = new System.Drawing.Point(12, 58);
            this.checkBoxSQL.Name = "checkBoxSQL";
            this.checkBoxSQL.Size = new System.Drawing.Size(158, 17);
            this.checkBoxSQL.TabIndex = 9;
            this.checkBoxSQL.Text = "SQL database (Firebird)";
            this.checkBoxSQL.UseVisualStyleBackColor = true;
            // 
            // checkBoxMtpSupport
            // 
            this.checkBoxMtpSupport.AutoSize = true;
            this.checkBoxMtpSupport.Location = new System.Drawing.Point(12, 81);
            this.checkBoxMtpSupport.Name = "checkBoxMtpSupport";
            this.checkBoxMtpSupport.Size = new System.Drawing.Size(122, 17);
            this.checkBoxMtpSupport.TabIndex = 10;
            this.checkBoxMtpSupport.Text = "USB (MTP) devices";
            this.checkBoxMtpSupport.UseVisualStyleBackColor = true;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(12, 110);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(54, 13);
            this.labelLanguage.TabIndex = 11;
            this.labelLanguage.Text = "Language:";
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(180, 107);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(160, 21);
            this.comboBoxLanguages.TabIndex = 12;
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // labelRefresh
            // 
            this.labelRefresh.AutoSize = true;
            this.labelRefresh.Location = new System.Drawing.Point(12, 138);
            this.labelRefresh.Name = "labelRefresh";
            this.labelRefresh.Size = new System.Drawing.Size(120, 13);
            this.labelRefresh.TabIndex = 13;
            this.labelRefresh.Text = "Online refresh (ms):";
            // 
            // numericUpDownRefresh
            // 
            this.numericUpDownRefresh.Location = new System.Drawing.Point(180, 136);
            this.numericUpDownRefresh.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDownRefresh.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownRefresh.Name = "numericUpDownRefresh";
            this.numericUpDownRefresh.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownRefresh.TabIndex = 14;
            this.numericUpDownRefresh.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // labelNumbersStyle
            // 
            this.labelNumbersStyle.AutoSize = true;
            this.labelNumbersStyle.Location = new System.Drawing.Point(12, 166);
            this.labelNumbersStyle.Name = "labelNumbersStyle";
            this.labelNumbersStyle.Size = new System.Drawing.Size(90, 13);
            this.labelNumbersStyle.TabIndex = 15;
            this.labelNumbersStyle.Text = "Online numbers:";
            // 
            // comboBoxOnlineNumbersStyle
            // 
            this.comboBoxOnlineNumbersStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOnlineNumbersStyle.FormattingEnabled = true;
            this.comboBoxOnlineNumbersStyle.Location = new System.Drawing.Point(180, 163);
            this.comboBoxOnlineNumbersStyle.Name = "comboBoxOnlineNumbersStyle";
            this.comboBoxOnlineNumbersStyle.Size = new System.Drawing.Size(160, 21);
            this.comboBoxOnlineNumbersStyle.TabIndex = 16;
            // 
            // labelValidDigits
            // 
            this.labelValidDigits.AutoSize = true;
            this.labelValidDigits.Location = new System.Drawing.Point(12, 194);
            this.labelValidDigits.Name = "labelValidDigits";
            this.labelValidDigits.Size = new System.Drawing.Size(78, 13);
            this.labelValidDigits.TabIndex = 17;
            this.labelValidDigits.Text = "Valid digits:";
            // 
            // numericUpDownValidDigits
            // 
            this.numericUpDownValidDigits.Location = new System.Drawing.Point(180, 192);
            this.numericUpDownValidDigits.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownValidDigits.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownValidDigits.Name = "numericUpDownValidDigits";
            this.numericUpDownValidDigits.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownValidDigits.TabIndex = 18;
            this.numericUpDownValidDigits.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // labelOnlinePoints
            // 
            this.labelOnlinePoints.AutoSize = true;
            this.labelOnlinePoints.Location = new System.Drawing.Point(12, 222);
            this.labelOnlinePoints.Name = "labelOnlinePoints";
            this.labelOnlinePoints.Size = new System.Drawing.Size(144, 13);
            this.labelOnlinePoints.TabIndex = 19;
            this.labelOnlinePoints.Text = "Points of online graphs:";
            // 
            // numericUpDownOnlinePoints
            // 
            this.numericUpDownOnlinePoints.Location = new System.Drawing.Point(180, 220);
            this.numericUpDownOnlinePoints.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownOnlinePoints.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownOnlinePoints.Name = "numericUpDownOnlinePoints";
            this.numericUpDownOnlinePoints.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownOnlinePoints.TabIndex = 20;
            this.numericUpDownOnlinePoints.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(12, 15);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(90, 13);
            this.labelIP.TabIndex = 21;
            this.labelIP.Text = "Server address:";
            // 
            // maskedTextBoxIP
            // 
            this.maskedTextBoxIP.Location = new System.Drawing.Point(180, 12);
            this.maskedTextBoxIP.Name = "maskedTextBoxIP";
            this.maskedTextBoxIP.Size = new System.Drawing.Size(120, 20);
            this.maskedTextBoxIP.TabIndex = 22;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 43);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(72, 13);
            this.labelPort.TabIndex = 23;
            this.labelPort.Text = "Server port:";
            // 
            // numericUpDown_NetRemotingAppServerIPaddress
            // 
            this.numericUpDown_NetRemotingAppServerIPaddress.Location = new System.Drawing.Point(180, 41);
            this.numericUpDown_NetRemotingAppServerIPaddress.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_NetRemotingAppServerIPaddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NetRemotingAppServerIPaddress.Name = "numericUpDown_NetRemotingAppServerIPaddress";
            this.numericUpDown_NetRemotingAppServerIPaddress.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown_NetRemotingAppServerIPaddress.TabIndex = 24;
            this.numericUpDown_NetRemotingAppServerIPaddress.Value = new decimal(new int[] {
            59998,
            0,
            0,
            0});
            // 
            // labelPortEvents
            // 
            this.labelPortEvents.AutoSize = true;
            this.labelPortEvents.Location = new System.Drawing.Point(12, 71);
            this.labelPortEvents.Name = "labelPortEvents";
            this.labelPortEvents.Size = new System.Drawing.Size(126, 13);
            this.labelPortEvents.TabIndex = 25;
            this.labelPortEvents.Text = "Server messages port:";
            // 
            // numericUpDown_NetRemotingAppServerPortEvents
            // 
            this.numericUpDown_NetRemotingAppServerPortEvents.Location = new System.Drawing.Point(180, 69);
            this.numericUpDown_NetRemotingAppServerPortEvents.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_NetRemotingAppServerPortEvents.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NetRemotingAppServerPortEvents.Name = "numericUpDown_NetRemotingAppServerPortEvents";
            this.numericUpDown_NetRemotingAppServerPortEvents.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown_NetRemotingAppServerPortEvents.TabIndex = 26;
            this.numericUpDown_NetRemotingAppServerPortEvents.Value = new decimal(new int[] {
            59999,
            0,
            0,
            0});
            // 
            // labelPortListen
            // 
            this.labelPortListen.AutoSize = true;
            this.labelPortListen.Location = new System.Drawing.Point(12, 99);
            this.labelPortListen.Name = "labelPortListen";
            this.labelPortListen.Size = new System.Drawing.Size(72, 13);
            this.labelPortListen.TabIndex = 27;
            this.labelPortListen.Text = "Client port:";
            // 
            // numericUpDown_NetRemotingAppServerPortListen
            // 
            this.numericUpDown_NetRemotingAppServerPortListen.Location = new System.Drawing.Point(180, 97);
            this.numericUpDown_NetRemotingAppServerPortListen.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_NetRemotingAppServerPortListen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NetRemotingAppServerPortListen.Name = "numericUpDown_NetRemotingAppServerPortListen";
            this.numericUpDown_NetRemotingAppServerPortListen.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown_NetRemotingAppServerPortListen.TabIndex = 28;
            this.numericUpDown_NetRemotingAppServerPortListen.Value = new decimal(new int[] {
            59997,
            0,
            0,
            0});
            // 
            // labelC1
            // 
            this.labelC1.AutoSize = true;
            this.labelC1.Location = new System.Drawing.Point(12, 15);
            this.labelC1.Name = "labelC1";
            this.labelC1.Size = new System.Drawing.Size(12, 13);
            this.labelC1.TabIndex = 29;
            this.labelC1.Text = "L1";
            // 
            // panelC1
            // 
            this.panelC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelC1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelC1.Location = new System.Drawing.Point(50, 12);
            this.panelC1.Name = "panelC1";
            this.panelC1.Size = new System.Drawing.Size(60, 20);
            this.panelC1.TabIndex = 30;
            this.panelC1.Click += new System.EventHandler(this.panelColor_Click);
            // 
            // labelC2
            // 
            this.labelC2.AutoSize = true;
            this.labelC2.Location = new System.Drawing.Point(12, 43);
            this.labelC2.Name = "labelC2";
            this.labelC2.Size = new System.Drawing.Size(12, 13);
            this.labelC2.TabIndex = 31;
            this.labelC2.Text = "L2";
            // 
            // panelC2
            // 
            this.panelC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelC2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelC2.Location = new System.Drawing.Point(50, 40);
            this.panelC2.Name = "panelC2";
            this.panelC2.Size = new System.Drawing.Size(60, 20);
            this.panelC2.TabIndex = 32;
            this.panelC2.Click += new System.EventHandler(this.panelColor_Click);
            // 
            // labelC3
            // 
            this.labelC3.AutoSize = true;
            this.labelC3.Location = new System.Drawing.Point(12, 71);
            this.labelC3.Name = "labelC3";
            this.labelC3.Size = new System.Drawing.Size(12, 13);
            this.labelC3.TabIndex = 33;
            this.labelC3.Text = "L3";
            // 
            // panelC3
            // 
            this.panelC3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelC3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelC3.Location = new System.Drawing.Point(50, 68);
            this.panelC3.Name = "panelC3";
            this.panelC3.Size = new System.Drawing.Size(60, 20);
            this.panelC3.TabIndex = 34;
            this.panelC3.Click += new System.EventHandler(this.panelColor_Click);
            // 
            // labelC4
            // 
            this.labelC4.AutoSize = true;
            this.labelC4.Location = new System.Drawing.Point(12, 99);
            this.labelC4.Name = "labelC4";
            this.labelC4.Size = new System.Drawing.Size(12, 13);
            this.labelC4.TabIndex = 35;
            this.labelC4.Text = "L4";
            // 
            // panelC4
            // 
            this.panelC4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelC4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelC4.Location = new System.Drawing.Point(50, 96);
            this.panelC4.Name = "panelC4";
            this.panelC4.Size = new System.Drawing.Size(60, 20);
            this.panelC4.TabIndex = 36;
            this.panelC4.Click += new System.EventHandler(this.panelColor_Click);
            // 
            // labelC5
            // 
            this.labelC5.AutoSize = true;
            this.labelC5.Location = new System.Drawing.Point(12, 127);
            this.labelC5.Name = "labelC5";
            this.labelC5.Size = new System.Drawing.Size(6, 13);
            this.labelC5.TabIndex = 37;
            this.labelC5.Text = "N";
            // 
            // panelC5
            // 
            this.panelC5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelC5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelC5.Location = new System.Drawing.Point(50, 124);
            this.panelC5.Name = "panelC5";
            this.panelC5.Size = new System.Drawing.Size(60, 20);
            this.panelC5.TabIndex = 38;
            this.panelC5.Click += new System.EventHandler(this.panelColor_Click);
            // 
            // labelChartTheme
            // 
            this.labelChartTheme.AutoSize = true;
            this.labelChartTheme.Location = new System.Drawing.Point(180, 15);
            this.labelChartTheme.Name = "labelChartTheme";
            this.labelChartTheme.Size = new System.Drawing.Size(72, 13);
            this.labelChartTheme.TabIndex = 39;
            this.labelChartTheme.Text = "Chart theme:";
            // 
            // listBoxChartThemes
            // 
            this.listBoxChartThemes.FormattingEnabled = true;
            this.listBoxChartThemes.Location = new System.Drawing.Point(180, 35);
            this.listBoxChartThemes.Name = "listBoxChartThemes";
            this.listBoxChartThemes.Size = new System.Drawing.Size(180, 160);
            this.listBoxChartThemes.TabIndex = 40;
            // 
            // labelOldDatabaseNameFormat
            // 
            this.labelOldDatabaseNameFormat.AutoSize = true;
            this.labelOldDatabaseNameFormat.Location = new System.Drawing.Point(12, 15);
            this.labelOldDatabaseNameFormat.Name = "labelOldDatabaseNameFormat";
            this.labelOldDatabaseNameFormat.Size = new System.Drawing.Size(108, 13);
            this.labelOldDatabaseNameFormat.TabIndex = 41;
            this.labelOldDatabaseNameFormat.Text = "Old database name:";
            // 
            // textBoxOldDatabaseNameFormat
            // 
            this.textBoxOldDatabaseNameFormat.Location = new System.Drawing.Point(180, 12);
            this.textBoxOldDatabaseNameFormat.Name = "textBoxOldDatabaseNameFormat";
            this.textBoxOldDatabaseNameFormat.Size = new System.Drawing.Size(200, 20);
            this.textBoxOldDatabaseNameFormat.TabIndex = 42;
            // 
            // labelSaveOldDatabaseTo
            // 
            this.labelSaveOldDatabaseTo.AutoSize = true;
            this.labelSaveOldDatabaseTo.Location = new System.Drawing.Point(12, 43);
            this.labelSaveOldDatabaseTo.Name = "labelSaveOldDatabaseTo";
            this.labelSaveOldDatabaseTo.Size = new System.Drawing.Size(132, 13);
            this.labelSaveOldDatabaseTo.TabIndex = 43;
            this.labelSaveOldDatabaseTo.Text = "Save old databases to:";
            // 
            // textBoxSaveOldDatabaseTo
            // 
            this.textBoxSaveOldDatabaseTo.Location = new System.Drawing.Point(180, 40);
            this.textBoxSaveOldDatabaseTo.Name = "textBoxSaveOldDatabaseTo";
            this.textBoxSaveOldDatabaseTo.Size = new System.Drawing.Size(200, 20);
            this.textBoxSaveOldDatabaseTo.TabIndex = 44;
            // 
            // checkBoxCreateDbAutomatically
            // 
            this.checkBoxCreateDbAutomatically.AutoSize = true;
            this.checkBoxCreateDbAutomatically.Location = new System.Drawing.Point(12, 70);
            this.checkBoxCreateDbAutomatically.Name = "checkBoxCreateDbAutomatically";
            this.checkBoxCreateDbAutomatically.Size = new System.Drawing.Size(176, 17);
            this.checkBoxCreateDbAutomatically.TabIndex = 45;
            this.checkBoxCreateDbAutomatically.Text = "New database automatically";
            this.checkBoxCreateDbAutomatically.UseVisualStyleBackColor = true;
            // 
            // labelNextDb
            // 
            this.labelNextDb.AutoSize = true;
            this.labelNextDb.Location = new System.Drawing.Point(12, 99);
            this.labelNextDb.Name = "labelNextDb";
            this.labelNextDb.Size = new System.Drawing.Size(108, 13);
            this.labelNextDb.TabIndex = 46;
            this.labelNextDb.Text = "Next new database:";
            // 
            // dateTimePickerNextDb
            // 
            this.dateTimePickerNextDb.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerNextDb.Location = new System.Drawing.Point(180, 96);
            this.dateTimePickerNextDb.Name = "dateTimePickerNextDb";
            this.dateTimePickerNextDb.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerNextDb.TabIndex = 47;
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(12, 127);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(168, 13);
            this.labelInterval.TabIndex = 48;
            this.labelInterval.Text = "Every (years, months, days):";
            // 
            // numericUpDownYears
            // 
            this.numericUpDownYears.Location = new System.Drawing.Point(180, 125);
            this.numericUpDownYears.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownYears.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownYears.Name = "numericUpDownYears";
            this.numericUpDownYears.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownYears.TabIndex = 49;
            this.numericUpDownYears.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownMonths
            // 
            this.numericUpDownMonths.Location = new System.Drawing.Point(236, 125);
            this.numericUpDownMonths.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownMonths.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownMonths.Name = "numericUpDownMonths";
            this.numericUpDownMonths.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownMonths.TabIndex = 50;
            // 
            // numericUpDownDays
            // 
            this.numericUpDownDays.Location = new System.Drawing.Point(292, 125);
            this.numericUpDownDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownDays.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownDays.Name = "numericUpDownDays";
            this.numericUpDownDays.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownDays.TabIndex = 51;
            // 
            // labelSmtpAddress
            // 
            this.labelSmtpAddress.AutoSize = true;
            this.labelSmtpAddress.Location = new System.Drawing.Point(12, 15);
            this.labelSmtpAddress.Name = "labelSmtpAddress";
            this.labelSmtpAddress.Size = new System.Drawing.Size(72, 13);
            this.labelSmtpAddress.TabIndex = 52;
            this.labelSmtpAddress.Text = "SMTP server:";
            // 
            // textBoxSmtpAddress
            // 
            this.textBoxSmtpAddress.Location = new System.Drawing.Point(180, 12);
            this.textBoxSmtpAddress.Name = "textBoxSmtpAddress";
            this.textBoxSmtpAddress.Size = new System.Drawing.Size(200, 20);
            this.textBoxSmtpAddress.TabIndex = 53;
            // 
            // labelSmtpPort
            // 
            this.labelSmtpPort.AutoSize = true;
            this.labelSmtpPort.Location = new System.Drawing.Point(12, 43);
            this.labelSmtpPort.Name = "labelSmtpPort";
            this.labelSmtpPort.Size = new System.Drawing.Size(60, 13);
            this.labelSmtpPort.TabIndex = 54;
            this.labelSmtpPort.Text = "SMTP port:";
            // 
            // numericUpDownSmtpPort
            // 
            this.numericUpDownSmtpPort.Location = new System.Drawing.Point(180, 41);
            this.numericUpDownSmtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSmtpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSmtpPort.Name = "numericUpDownSmtpPort";
            this.numericUpDownSmtpPort.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownSmtpPort.TabIndex = 55;
            this.numericUpDownSmtpPort.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // labelSmtpEmail
            // 
            this.labelSmtpEmail.AutoSize = true;
            this.labelSmtpEmail.Location = new System.Drawing.Point(12, 71);
            this.labelSmtpEmail.Name = "labelSmtpEmail";
            this.labelSmtpEmail.Size = new System.Drawing.Size(42, 13);
            this.labelSmtpEmail.TabIndex = 56;
            this.labelSmtpEmail.Text = "Sender:";
            // 
            // textBoxSmtpEmail
            // 
            this.textBoxSmtpEmail.Location = new System.Drawing.Point(180, 68);
            this.textBoxSmtpEmail.Name = "textBoxSmtpEmail";
            this.textBoxSmtpEmail.Size = new System.Drawing.Size(200, 20);
            this.textBoxSmtpEmail.TabIndex = 57;
            // 
            // labelSmtpUsername
            // 
            this.labelSmtpUsername.AutoSize = true;
            this.labelSmtpUsername.Location = new System.Drawing.Point(12, 99);
            this.labelSmtpUsername.Name = "labelSmtpUsername";
            this.labelSmtpUsername.Size = new System.Drawing.Size(60, 13);
            this.labelSmtpUsername.TabIndex = 58;
            this.labelSmtpUsername.Text = "User name:";
            // 
            // textBoxSmtpUsername
            // 
            this.textBoxSmtpUsername.Location = new System.Drawing.Point(180, 96);
            this.textBoxSmtpUsername.Name = "textBoxSmtpUsername";
            this.textBoxSmtpUsername.Size = new System.Drawing.Size(200, 20);
            this.textBoxSmtpUsername.TabIndex = 59;
            // 
            // labelSmtpPassword
            // 
            this.labelSmtpPassword.AutoSize = true;
            this.labelSmtpPassword.Location = new System.Drawing.Point(12, 127);
            this.labelSmtpPassword.Name = "labelSmtpPassword";
            this.labelSmtpPassword.Size = new System.Drawing.Size(54, 13);
            this.labelSmtpPassword.TabIndex = 60;
            this.labelSmtpPassword.Text = "Password:";
            // 
            // textBoxSmtpPassword
            // 
            this.textBoxSmtpPassword.Location = new System.Drawing.Point(180, 124);
            this.textBoxSmtpPassword.Name = "textBoxSmtpPassword";
            this.textBoxSmtpPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxSmtpPassword.TabIndex = 61;
            this.textBoxSmtpPassword.UseSystemPasswordChar = true;
            // 
            // labelRecipients
            // 
            this.labelRecipients.AutoSize = true;
            this.labelRecipients.Location = new System.Drawing.Point(12, 155);
            this.labelRecipients.Name = "labelRecipients";
            this.labelRecipients.Size = new System.Drawing.Size(66, 13);
            this.labelRecipients.TabIndex = 62;
            this.labelRecipients.Text = "Recipients:";
            // 
            // textBoxEmail1
            // 
            this.textBoxEmail1.Location = new System.Drawing.Point(180, 152);
            this.textBoxEmail1.Name = "textBoxEmail1";
            this.textBoxEmail1.Size = new System.Drawing.Size(200, 20);
            this.textBoxEmail1.TabIndex = 63;
            // 
            // textBoxEmail2
            // 
            this.textBoxEmail2.Location = new System.Drawing.Point(180, 178);
            this.textBoxEmail2.Name = "textBoxEmail2";
            this.textBoxEmail2.Size = new System.Drawing.Size(200, 20);
            this.textBoxEmail2.TabIndex = 64;
            // 
            // textBoxEmail3
            // 
            this.textBoxEmail3.Location = new System.Drawing.Point(180, 204);
            this.textBoxEmail3.Name = "textBoxEmail3";
            this.textBoxEmail3.Size = new System.Drawing.Size(200, 20);
            this.textBoxEmail3.TabIndex = 65;
            // 
            // textBoxEmail4
            // 
            this.textBoxEmail4.Location = new System.Drawing.Point(180, 230);
            this.textBoxEmail4.Name = "textBoxEmail4";
            this.textBoxEmail4.Size = new System.Drawing.Size(200, 20);
            this.textBoxEmail4.TabIndex = 66;
            // 
            // checkBoxPasswordRemoved
            // 
            this.checkBoxPasswordRemoved.AutoSize = true;
            this.checkBoxPasswordRemoved.Location = new System.Drawing.Point(12, 12);
            this.checkBoxPasswordRemoved.Name = "checkBoxPasswordRemoved";
            this.checkBoxPasswordRemoved.Size = new System.Drawing.Size(212, 17);
            this.checkBoxPasswordRemoved.TabIndex = 67;
            this.checkBoxPasswordRemoved.Text = "No password for the service mode";
            this.checkBoxPasswordRemoved.UseVisualStyleBackColor = true;
            // 
            // labelNewPassword
            // 
            this.labelNewPassword.AutoSize = true;
            this.labelNewPassword.Location = new System.Drawing.Point(12, 43);
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelNewPassword.Size = new System.Drawing.Size(78, 13);
            this.labelNewPassword.TabIndex = 68;
            this.labelNewPassword.Text = "New password:";
            // 
            // textBoxNewPassword
            // 
            this.textBoxNewPassword.Location = new System.Drawing.Point(180, 40);
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxNewPassword.TabIndex = 69;
            this.textBoxNewPassword.UseSystemPasswordChar = true;
            // 
            // labelConfirmPassword
            // 
            this.labelConfirmPassword.AutoSize = true;
            this.labelConfirmPassword.Location = new System.Drawing.Point(12, 71);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new System.Drawing.Size(102, 13);
            this.labelConfirmPassword.TabIndex = 70;
            this.labelConfirmPassword.Text = "Confirm password:";
            // 
            // textBoxConfirmPassword
            // 
            this.textBoxConfirmPassword.Location = new System.Drawing.Point(180, 68);
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxConfirmPassword.TabIndex = 71;
            this.textBoxConfirmPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(316, 320);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 72;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(397, 320);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 73;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // colorDialog
            // 
            // 
            // frmProgramSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 355);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControlSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmProgramSetting";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmProgramSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnlinePoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NetRemotingAppServerIPaddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NetRemotingAppServerPortEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NetRemotingAppServerPortListen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).EndInit();
            this.panelC5.ResumeLayout(false);
            this.panelC5.PerformLayout();
            this.panelC4.ResumeLayout(false);
            this.panelC4.PerformLayout();
            this.panelC3.ResumeLayout(false);
            this.panelC3.PerformLayout();
            this.panelC2.ResumeLayout(false);
            this.panelC2.PerformLayout();
            this.panelC1.ResumeLayout(false);
            this.panelC1.PerformLayout();
            this.tabPagePassword.ResumeLayout(false);
            this.tabPagePassword.PerformLayout();
            this.tabPageEmail.ResumeLayout(false);
            this.tabPageEmail.PerformLayout();
            this.tabPageDatabase.ResumeLayout(false);
            this.tabPageDatabase.PerformLayout();
            this.tabPageColors.ResumeLayout(false);
            this.tabPageColors.PerformLayout();
            this.tabPageServer.ResumeLayout(false);
            this.tabPageServer.PerformLayout();
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabControlSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageServer;
        private System.Windows.Forms.TabPage tabPageColors;
        private System.Windows.Forms.TabPage tabPageDatabase;
        private System.Windows.Forms.TabPage tabPageEmail;
        private System.Windows.Forms.TabPage tabPagePassword;
        public System.Windows.Forms.CheckBox checkBoxStartupOnline;
        public System.Windows.Forms.CheckBox checkBoxDebug;
        public System.Windows.Forms.CheckBox checkBoxSQL;
        public System.Windows.Forms.CheckBox checkBoxMtpSupport;
        private System.Windows.Forms.Label labelLanguage;
        public System.Windows.Forms.ComboBox comboBoxLanguages;
        private System.Windows.Forms.Label labelRefresh;
        private System.Windows.Forms.NumericUpDown numericUpDownRefresh;
        private System.Windows.Forms.Label labelNumbersStyle;
        public System.Windows.Forms.ComboBox comboBoxOnlineNumbersStyle;
        private System.Windows.Forms.Label labelValidDigits;
        public System.Windows.Forms.NumericUpDown numericUpDownValidDigits;
        private System.Windows.Forms.Label labelOnlinePoints;
        public System.Windows.Forms.NumericUpDown numericUpDownOnlinePoints;
        private System.Windows.Forms.Label labelIP;
        public System.Windows.Forms.MaskedTextBox maskedTextBoxIP;
        private System.Windows.Forms.Label labelPort;
        public System.Windows.Forms.NumericUpDown numericUpDown_NetRemotingAppServerIPaddress;
        private System.Windows.Forms.Label labelPortEvents;
        public System.Windows.Forms.NumericUpDown numericUpDown_NetRemotingAppServerPortEvents;
        private System.Windows.Forms.Label labelPortListen;
        public System.Windows.Forms.NumericUpDown numericUpDown_NetRemotingAppServerPortListen;
        private System.Windows.Forms.Label labelC1;
        public System.Windows.Forms.Panel panelC1;
        private System.Windows.Forms.Label labelC2;
        public System.Windows.Forms.Panel panelC2;
        private System.Windows.Forms.Label labelC3;
        public System.Windows.Forms.Panel panelC3;
        private System.Windows.Forms.Label labelC4;
        public System.Windows.Forms.Panel panelC4;
        private System.Windows.Forms.Label labelC5;
        public System.Windows.Forms.Panel panelC5;
        private System.Windows.Forms.Label labelChartTheme;
        public System.Windows.Forms.ListBox listBoxChartThemes;
        private System.Windows.Forms.Label labelOldDatabaseNameFormat;
        public System.Windows.Forms.TextBox textBoxOldDatabaseNameFormat;
        private System.Windows.Forms.Label labelSaveOldDatabaseTo;
        public System.Windows.Forms.TextBox textBoxSaveOldDatabaseTo;
        private System.Windows.Forms.CheckBox checkBoxCreateDbAutomatically;
        private System.Windows.Forms.Label labelNextDb;
        private System.Windows.Forms.DateTimePicker dateTimePickerNextDb;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownYears;
        private System.Windows.Forms.NumericUpDown numericUpDownMonths;
        private System.Windows.Forms.NumericUpDown numericUpDownDays;
        private System.Windows.Forms.Label labelSmtpAddress;
        private System.Windows.Forms.TextBox textBoxSmtpAddress;
        private System.Windows.Forms.Label labelSmtpPort;
        private System.Windows.Forms.NumericUpDown numericUpDownSmtpPort;
        private System.Windows.Forms.Label labelSmtpEmail;
        private System.Windows.Forms.TextBox textBoxSmtpEmail;
        private System.Windows.Forms.Label labelSmtpUsername;
        private System.Windows.Forms.TextBox textBoxSmtpUsername;
        private System.Windows.Forms.Label labelSmtpPassword;
        private System.Windows.Forms.TextBox textBoxSmtpPassword;
        private System.Windows.Forms.Label labelRecipients;
        private System.Windows.Forms.TextBox textBoxEmail1;
        private System.Windows.Forms.TextBox textBoxEmail2;
        private System.Windows.Forms.TextBox textBoxEmail3;
        private System.Windows.Forms.TextBox textBoxEmail4;
        private System.Windows.Forms.CheckBox checkBoxPasswordRemoved;
        private System.Windows.Forms.Label labelNewPassword;
        private System.Windows.Forms.TextBox textBoxNewPassword;
        private System.Windows.Forms.Label labelConfirmPassword;
        private System.Windows.Forms.TextBox textBoxConfirmPassword;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
