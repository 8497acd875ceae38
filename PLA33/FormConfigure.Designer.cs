namespace PLA33
{
    partial class FormConfigure
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_WRITECONFIG = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_IMPORTCONFIG = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EXPORTCONFIG = new System.Windows.Forms.ToolStripButton();
            this.statusStripConfigure = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConfigure = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlConfig = new System.Windows.Forms.TabControl();
            this.tabPage_main = new System.Windows.Forms.TabPage();
            this.groupBoxMeasurement = new System.Windows.Forms.GroupBox();
            this.labelTypeConnection = new System.Windows.Forms.Label();
            this.combo_TypeConnection = new System.Windows.Forms.ComboBox();
            this.labelCurrentTransformerPrimary = new System.Windows.Forms.Label();
            this.num_MeasurementCurrentTransformerPrimary = new System.Windows.Forms.NumericUpDown();
            this.labelCurrentTransformerSecundary = new System.Windows.Forms.Label();
            this.num_MeasurementCurrentTransformerSecundary = new System.Windows.Forms.NumericUpDown();
            this.labelVoltageTransformerPrimary = new System.Windows.Forms.Label();
            this.num_MeasurementVoltageTransformerPrimary = new System.Windows.Forms.NumericUpDown();
            this.labelVoltageTransformerSecundary = new System.Windows.Forms.Label();
            this.num_MeasurementVoltageTransformerSecundary = new System.Windows.Forms.NumericUpDown();
            this.labelMeasurementFrequency = new System.Windows.Forms.Label();
            this.combo_MeasurementFrequency = new System.Windows.Forms.ComboBox();
            this.labelMeasurementTimeAverage = new System.Windows.Forms.Label();
            this.num_MeasurementTimeAverage = new System.Windows.Forms.NumericUpDown();
            this.tabPage_time = new System.Windows.Forms.TabPage();
            this.groupBoxDateTime = new System.Windows.Forms.GroupBox();
            this.labelDateTimePC = new System.Windows.Forms.Label();
            this.dateTimePicker_PC = new System.Windows.Forms.DateTimePicker();
            this.labelDateTimeDevice = new System.Windows.Forms.Label();
            this.dateTimePicker_DEVICE = new System.Windows.Forms.DateTimePicker();
            this.buttonSetdateTime = new System.Windows.Forms.Button();
            this.buttonReloadTime_DEVICE = new System.Windows.Forms.Button();
            this.tabPage_about = new System.Windows.Forms.TabPage();
            this.labelVersionText = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelHardwareText = new System.Windows.Forms.Label();
            this.labelHardware = new System.Windows.Forms.Label();
            this.timerRefreshTime = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStripConfigure.SuspendLayout();
            this.tabControlConfig.SuspendLayout();
            this.tabPage_main.SuspendLayout();
            this.groupBoxMeasurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementCurrentTransformerPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementCurrentTransformerSecundary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementVoltageTransformerPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementVoltageTransformerSecundary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementTimeAverage)).BeginInit();
            this.tabPage_time.SuspendLayout();
            this.groupBoxDateTime.SuspendLayout();
            this.tabPage_about.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_WRITECONFIG,
            this.toolStripButton_IMPORTCONFIG,
            this.toolStripButton_EXPORTCONFIG});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(484, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton_WRITECONFIG
            // 
            this.toolStripButton_WRITECONFIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_WRITECONFIG.Enabled = false;
            this.toolStripButton_WRITECONFIG.Name = "toolStripButton_WRITECONFIG";
            this.toolStripButton_WRITECONFIG.Size = new System.Drawing.Size(39, 22);
            this.toolStripButton_WRITECONFIG.Text = "Write";
            this.toolStripButton_WRITECONFIG.Click += new System.EventHandler(this.toolStripButton_WRITECONFIG_Click);
            // 
            // toolStripButton_IMPORTCONFIG
            // 
            this.toolStripButton_IMPORTCONFIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_IMPORTCONFIG.Name = "toolStripButton_IMPORTCONFIG";
            this.toolStripButton_IMPORTCONFIG.Size = new System.Drawing.Size(47, 22);
            this.toolStripButton_IMPORTCONFIG.Text = "Import";
            this.toolStripButton_IMPORTCONFIG.Click += new System.EventHandler(this.toolStripButton_IMPORTCONFIG_Click);
            // 
            // toolStripButton_EXPORTCONFIG
            // 
            this.toolStripButton_EXPORTCONFIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_EXPORTCONFIG.Name = "toolStripButton_EXPORTCONFIG";
            this.toolStripButton_EXPORTCONFIG.Size = new System.Drawing.Size(45, 22);
            this.toolStripButton_EXPORTCONFIG.Text = "Export";
            this.toolStripButton_EXPORTCONFIG.Click += new System.EventHandler(this.toolStripButton_EXPORTCONFIG_Click);
            // 
            // statusStripConfigure
            // 
            this.statusStripConfigure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConfigure});
            this.statusStripConfigure.Location = new System.Drawing.Point(0, 339);
            this.statusStripConfigure.Name = "statusStripConfigure";
            this.statusStripConfigure.Size = new System.Drawing.Size(484, 22);
            this.statusStripConfigure.TabIndex = 2;
            // 
            // toolStripStatusLabelConfigure
            // 
            this.toolStripStatusLabelConfigure.Name = "toolStripStatusLabelConfigure";
            this.toolStripStatusLabelConfigure.Size = new System.Drawing.Size(0, 17);
            // 
            // tabControlConfig
            // 
            this.tabControlConfig.Controls.Add(this.tabPage_main);
            this.tabControlConfig.Controls.Add(this.tabPage_time);
            this.tabControlConfig.Controls.Add(this.tabPage_about);
            this.tabControlConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlConfig.Location = new System.Drawing.Point(0, 25);
            this.tabControlConfig.Name = "tabControlConfig";
            this.tabControlConfig.SelectedIndex = 0;
            this.tabControlConfig.Size = new System.Drawing.Size(484, 314);
            this.tabControlConfig.TabIndex = 1;
            // 
            // tabPage_main
            // 
            this.tabPage_main.Controls.Add(this.groupBoxMeasurement);
            this.tabPage_main.Location = new System.Drawing.Point(4, 22);
            this.tabPage_main.Name = "tabPage_main";
            this.tabPage_main.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_main.Size = new System.Drawing.Size(476, 288);
            this.tabPage_main.TabIndex = 0;
            this.tabPage_main.Text = "Measurement";
            this.tabPage_main.UseVisualStyleBackColor = true;
            // 
            // groupBoxMeasurement
            // 
            this.groupBoxMeasurement.Controls.Add(this.labelTypeConnection);
            this.groupBoxMeasurement.Controls.Add(this.combo_TypeConnection);
            this.groupBoxMeasurement.Controls.Add(this.labelCurrentTransformerPrimary);
            this.groupBoxMeasurement.Controls.Add(this.num_MeasurementCurrentTransformerPrimary);
            this.groupBoxMeasurement.Controls.Add(this.labelCurrentTransformerSecundary);
            this.groupBoxMeasurement.Controls.Add(this.num_MeasurementCurrentTransformerSecundary);
            this.groupBoxMeasurement.Controls.Add(this.labelVoltageTransformerPrimary);
            this.groupBoxMeasurement.Controls.Add(this.num_MeasurementVoltageTransformerPrimary);
            this.groupBoxMeasurement.Controls.Add(this.labelVoltageTransformerSecundary);
            this.groupBoxMeasurement.Controls.Add(this.num_MeasurementVoltageTransformerSecundary);
            this.groupBoxMeasurement.Controls.Add(this.labelMeasurementFrequency);
            this.groupBoxMeasurement.Controls.Add(this.combo_MeasurementFrequency);
            this.groupBoxMeasurement.Controls.Add(this.labelMeasurementTimeAverage);
            this.groupBoxMeasurement.Controls.Add(this.num_MeasurementTimeAverage);
            this.groupBoxMeasurement.Location = new System.Drawing.Point(6, 6);
            this.groupBoxMeasurement.Name = "groupBoxMeasurement";
            this.groupBoxMeasurement.Size = new System.Drawing.Size(460, 222);
            this.groupBoxMeasurement.TabIndex = 0;
            this.groupBoxMeasurement.TabStop = false;
            this.groupBoxMeasurement.Text = "Measurement";
            // 
            // labelTypeConnection
            // 
            this.labelTypeConnection.AutoSize = true;
            this.labelTypeConnection.Location = new System.Drawing.Point(12, 25);
            this.labelTypeConnection.Name = "labelTypeConnection";
            this.labelTypeConnection.Size = new System.Drawing.Size(61, 13);
            this.labelTypeConnection.TabIndex = 0;
            this.labelTypeConnection.Text = "Connection";
            // 
            // combo_TypeConnection
            // 
            this.combo_TypeConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_TypeConnection.Items.AddRange(new object[] {
            "Star (4 wires)",
            "Delta (3 wires)"});
            this.combo_TypeConnection.Location = new System.Drawing.Point(260, 22);
            this.combo_TypeConnection.Name = "combo_TypeConnection";
            this.combo_TypeConnection.Size = new System.Drawing.Size(180, 21);
            this.combo_TypeConnection.TabIndex = 1;
            // 
            // labelCurrentTransformerPrimary
            // 
            this.labelCurrentTransformerPrimary.AutoSize = true;
            this.labelCurrentTransformerPrimary.Location = new System.Drawing.Point(12, 52);
            this.labelCurrentTransformerPrimary.Name = "labelCurrentTransformerPrimary";
            this.labelCurrentTransformerPrimary.Size = new System.Drawing.Size(165, 13);
            this.labelCurrentTransformerPrimary.TabIndex = 2;
            this.labelCurrentTransformerPrimary.Text = "Current transformer, primary [A]";
            // 
            // num_MeasurementCurrentTransformerPrimary
            // 
            this.num_MeasurementCurrentTransformerPrimary.Location = new System.Drawing.Point(260, 50);
            this.num_MeasurementCurrentTransformerPrimary.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_MeasurementCurrentTransformerPrimary.Name = "num_MeasurementCurrentTransformerPrimary";
            this.num_MeasurementCurrentTransformerPrimary.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementCurrentTransformerPrimary.TabIndex = 3;
            // 
            // labelCurrentTransformerSecundary
            // 
            this.labelCurrentTransformerSecundary.AutoSize = true;
            this.labelCurrentTransformerSecundary.Location = new System.Drawing.Point(12, 79);
            this.labelCurrentTransformerSecundary.Name = "labelCurrentTransformerSecundary";
            this.labelCurrentTransformerSecundary.Size = new System.Drawing.Size(183, 13);
            this.labelCurrentTransformerSecundary.TabIndex = 4;
            this.labelCurrentTransformerSecundary.Text = "Current transformer, secondary [A]";
            // 
            // num_MeasurementCurrentTransformerSecundary
            // 
            this.num_MeasurementCurrentTransformerSecundary.Location = new System.Drawing.Point(260, 77);
            this.num_MeasurementCurrentTransformerSecundary.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_MeasurementCurrentTransformerSecundary.Name = "num_MeasurementCurrentTransformerSecundary";
            this.num_MeasurementCurrentTransformerSecundary.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementCurrentTransformerSecundary.TabIndex = 5;
            // 
            // labelVoltageTransformerPrimary
            // 
            this.labelVoltageTransformerPrimary.AutoSize = true;
            this.labelVoltageTransformerPrimary.Location = new System.Drawing.Point(12, 106);
            this.labelVoltageTransformerPrimary.Name = "labelVoltageTransformerPrimary";
            this.labelVoltageTransformerPrimary.Size = new System.Drawing.Size(165, 13);
            this.labelVoltageTransformerPrimary.TabIndex = 6;
            this.labelVoltageTransformerPrimary.Text = "Voltage transformer, primary [V]";
            // 
            // num_MeasurementVoltageTransformerPrimary
            // 
            this.num_MeasurementVoltageTransformerPrimary.Location = new System.Drawing.Point(260, 104);
            this.num_MeasurementVoltageTransformerPrimary.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_MeasurementVoltageTransformerPrimary.Name = "num_MeasurementVoltageTransformerPrimary";
            this.num_MeasurementVoltageTransformerPrimary.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementVoltageTransformerPrimary.TabIndex = 7;
            // 
            // labelVoltageTransformerSecundary
            // 
            this.labelVoltageTransformerSecundary.AutoSize = true;
            this.labelVoltageTransformerSecundary.Location = new System.Drawing.Point(12, 133);
            this.labelVoltageTransformerSecundary.Name = "labelVoltageTransformerSecundary";
            this.labelVoltageTransformerSecundary.Size = new System.Drawing.Size(183, 13);
            this.labelVoltageTransformerSecundary.TabIndex = 8;
            this.labelVoltageTransformerSecundary.Text = "Voltage transformer, secondary [V]";
            // 
            // num_MeasurementVoltageTransformerSecundary
            // 
            this.num_MeasurementVoltageTransformerSecundary.Location = new System.Drawing.Point(260, 131);
            this.num_MeasurementVoltageTransformerSecundary.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_MeasurementVoltageTransformerSecundary.Name = "num_MeasurementVoltageTransformerSecundary";
            this.num_MeasurementVoltageTransformerSecundary.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementVoltageTransformerSecundary.TabIndex = 9;
            // 
            // labelMeasurementFrequency
            // 
            this.labelMeasurementFrequency.AutoSize = true;
            this.labelMeasurementFrequency.Location = new System.Drawing.Point(12, 160);
            this.labelMeasurementFrequency.Name = "labelMeasurementFrequency";
            this.labelMeasurementFrequency.Size = new System.Drawing.Size(120, 13);
            this.labelMeasurementFrequency.TabIndex = 10;
            this.labelMeasurementFrequency.Text = "Nominal frequency [Hz]";
            // 
            // combo_MeasurementFrequency
            // 
            this.combo_MeasurementFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_MeasurementFrequency.Items.AddRange(new object[] {
            "50",
            "60"});
            this.combo_MeasurementFrequency.Location = new System.Drawing.Point(260, 157);
            this.combo_MeasurementFrequency.Name = "combo_MeasurementFrequency";
            this.combo_MeasurementFrequency.Size = new System.Drawing.Size(100, 21);
            this.combo_MeasurementFrequency.TabIndex = 11;
            // 
            // labelMeasurementTimeAverage
            // 
            this.labelMeasurementTimeAverage.AutoSize = true;
            this.labelMeasurementTimeAverage.Location = new System.Drawing.Point(12, 187);
            this.labelMeasurementTimeAverage.Name = "labelMeasurementTimeAverage";
            this.labelMeasurementTimeAverage.Size = new System.Drawing.Size(108, 13);
            this.labelMeasurementTimeAverage.TabIndex = 12;
            this.labelMeasurementTimeAverage.Text = "Averaging time [min]";
            // 
            // num_MeasurementTimeAverage
            // 
            this.num_MeasurementTimeAverage.Location = new System.Drawing.Point(260, 185);
            this.num_MeasurementTimeAverage.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.num_MeasurementTimeAverage.Name = "num_MeasurementTimeAverage";
            this.num_MeasurementTimeAverage.Size = new System.Drawing.Size(100, 20);
            this.num_MeasurementTimeAverage.TabIndex = 13;
            // 
            // tabPage_time
            // 
            this.tabPage_time.Controls.Add(this.groupBoxDateTime);
            this.tabPage_time.Location = new System.Drawing.Point(4, 22);
            this.tabPage_time.Name = "tabPage_time";
            this.tabPage_time.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_time.Size = new System.Drawing.Size(476, 288);
            this.tabPage_time.TabIndex = 1;
            this.tabPage_time.Text = "Date and time";
            this.tabPage_time.UseVisualStyleBackColor = true;
            // 
            // groupBoxDateTime
            // 
            this.groupBoxDateTime.Controls.Add(this.labelDateTimePC);
            this.groupBoxDateTime.Controls.Add(this.dateTimePicker_PC);
            this.groupBoxDateTime.Controls.Add(this.labelDateTimeDevice);
            this.groupBoxDateTime.Controls.Add(this.dateTimePicker_DEVICE);
            this.groupBoxDateTime.Controls.Add(this.buttonSetdateTime);
            this.groupBoxDateTime.Controls.Add(this.buttonReloadTime_DEVICE);
            this.groupBoxDateTime.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDateTime.Name = "groupBoxDateTime";
            this.groupBoxDateTime.Size = new System.Drawing.Size(460, 110);
            this.groupBoxDateTime.TabIndex = 0;
            this.groupBoxDateTime.TabStop = false;
            this.groupBoxDateTime.Text = "Date and time";
            // 
            // labelDateTimePC
            // 
            this.labelDateTimePC.AutoSize = true;
            this.labelDateTimePC.Location = new System.Drawing.Point(12, 25);
            this.labelDateTimePC.Name = "labelDateTimePC";
            this.labelDateTimePC.Size = new System.Drawing.Size(21, 13);
            this.labelDateTimePC.TabIndex = 0;
            this.labelDateTimePC.Text = "PC";
            // 
            // dateTimePicker_PC
            // 
            this.dateTimePicker_PC.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateTimePicker_PC.Enabled = false;
            this.dateTimePicker_PC.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_PC.Location = new System.Drawing.Point(100, 22);
            this.dateTimePicker_PC.Name = "dateTimePicker_PC";
            this.dateTimePicker_PC.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker_PC.TabIndex = 1;
            // 
            // labelDateTimeDevice
            // 
            this.labelDateTimeDevice.AutoSize = true;
            this.labelDateTimeDevice.Location = new System.Drawing.Point(12, 52);
            this.labelDateTimeDevice.Name = "labelDateTimeDevice";
            this.labelDateTimeDevice.Size = new System.Drawing.Size(41, 13);
            this.labelDateTimeDevice.TabIndex = 2;
            this.labelDateTimeDevice.Text = "Device";
            // 
            // dateTimePicker_DEVICE
            // 
            this.dateTimePicker_DEVICE.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateTimePicker_DEVICE.Enabled = false;
            this.dateTimePicker_DEVICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_DEVICE.Location = new System.Drawing.Point(100, 49);
            this.dateTimePicker_DEVICE.Name = "dateTimePicker_DEVICE";
            this.dateTimePicker_DEVICE.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker_DEVICE.TabIndex = 3;
            // 
            // buttonSetdateTime
            // 
            this.buttonSetdateTime.Location = new System.Drawing.Point(260, 20);
            this.buttonSetdateTime.Name = "buttonSetdateTime";
            this.buttonSetdateTime.Size = new System.Drawing.Size(180, 23);
            this.buttonSetdateTime.TabIndex = 4;
            this.buttonSetdateTime.Text = "Set the PC time in the device";
            this.buttonSetdateTime.UseVisualStyleBackColor = true;
            this.buttonSetdateTime.Click += new System.EventHandler(this.buttonSetdateTime_Click);
            // 
            // buttonReloadTime_DEVICE
            // 
            this.buttonReloadTime_DEVICE.Location = new System.Drawing.Point(260, 47);
            this.buttonReloadTime_DEVICE.Name = "buttonReloadTime_DEVICE";
            this.buttonReloadTime_DEVICE.Size = new System.Drawing.Size(180, 23);
            this.buttonReloadTime_DEVICE.TabIndex = 5;
            this.buttonReloadTime_DEVICE.Text = "Read the device time";
            this.buttonReloadTime_DEVICE.UseVisualStyleBackColor = true;
            this.buttonReloadTime_DEVICE.Click += new System.EventHandler(this.buttonReloadTime_DEVICE_Click);
            // 
            // tabPage_about
            // 
            this.tabPage_about.Controls.Add(this.labelVersionText);
            this.tabPage_about.Controls.Add(this.labelVersion);
            this.tabPage_about.Controls.Add(this.labelHardwareText);
            this.tabPage_about.Controls.Add(this.labelHardware);
            this.tabPage_about.Location = new System.Drawing.Point(4, 22);
            this.tabPage_about.Name = "tabPage_about";
            this.tabPage_about.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_about.Size = new System.Drawing.Size(476, 288);
            this.tabPage_about.TabIndex = 2;
            this.tabPage_about.Text = "About";
            this.tabPage_about.UseVisualStyleBackColor = true;
            // 
            // labelVersionText
            // 
            this.labelVersionText.AutoSize = true;
            this.labelVersionText.Location = new System.Drawing.Point(12, 15);
            this.labelVersionText.Name = "labelVersionText";
            this.labelVersionText.Size = new System.Drawing.Size(49, 13);
            this.labelVersionText.TabIndex = 0;
            this.labelVersionText.Text = "Firmware";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(100, 15);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(0, 13);
            this.labelVersion.TabIndex = 1;
            // 
            // labelHardwareText
            // 
            this.labelHardwareText.AutoSize = true;
            this.labelHardwareText.Location = new System.Drawing.Point(12, 40);
            this.labelHardwareText.Name = "labelHardwareText";
            this.labelHardwareText.Size = new System.Drawing.Size(53, 13);
            this.labelHardwareText.TabIndex = 2;
            this.labelHardwareText.Text = "Hardware";
            // 
            // labelHardware
            // 
            this.labelHardware.AutoSize = true;
            this.labelHardware.Location = new System.Drawing.Point(100, 40);
            this.labelHardware.Name = "labelHardware";
            this.labelHardware.Size = new System.Drawing.Size(0, 13);
            this.labelHardware.TabIndex = 3;
            // 
            // timerRefreshTime
            // 
            this.timerRefreshTime.Interval = 1000;
            this.timerRefreshTime.Tick += new System.EventHandler(this.timerRefreshTime_Tick);
            // 
            // FormConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.tabControlConfig);
            this.Controls.Add(this.statusStripConfigure);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormConfigure";
            this.Text = "PLA33";
            this.Load += new System.EventHandler(this.FormConfigure_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStripConfigure.ResumeLayout(false);
            this.statusStripConfigure.PerformLayout();
            this.tabControlConfig.ResumeLayout(false);
            this.tabPage_main.ResumeLayout(false);
            this.groupBoxMeasurement.ResumeLayout(false);
            this.groupBoxMeasurement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementCurrentTransformerPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementCurrentTransformerSecundary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementVoltageTransformerPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementVoltageTransformerSecundary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MeasurementTimeAverage)).EndInit();
            this.tabPage_time.ResumeLayout(false);
            this.groupBoxDateTime.ResumeLayout(false);
            this.groupBoxDateTime.PerformLayout();
            this.tabPage_about.ResumeLayout(false);
            this.tabPage_about.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_WRITECONFIG;
        private System.Windows.Forms.ToolStripButton toolStripButton_IMPORTCONFIG;
        private System.Windows.Forms.ToolStripButton toolStripButton_EXPORTCONFIG;
        private System.Windows.Forms.StatusStrip statusStripConfigure;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConfigure;
        private System.Windows.Forms.TabControl tabControlConfig;
        private System.Windows.Forms.TabPage tabPage_main;
        private System.Windows.Forms.GroupBox groupBoxMeasurement;
        private System.Windows.Forms.Label labelTypeConnection;
        private System.Windows.Forms.ComboBox combo_TypeConnection;
        private System.Windows.Forms.Label labelCurrentTransformerPrimary;
        private System.Windows.Forms.NumericUpDown num_MeasurementCurrentTransformerPrimary;
        private System.Windows.Forms.Label labelCurrentTransformerSecundary;
        private System.Windows.Forms.NumericUpDown num_MeasurementCurrentTransformerSecundary;
        private System.Windows.Forms.Label labelVoltageTransformerPrimary;
        private System.Windows.Forms.NumericUpDown num_MeasurementVoltageTransformerPrimary;
        private System.Windows.Forms.Label labelVoltageTransformerSecundary;
        private System.Windows.Forms.NumericUpDown num_MeasurementVoltageTransformerSecundary;
        private System.Windows.Forms.Label labelMeasurementFrequency;
        private System.Windows.Forms.ComboBox combo_MeasurementFrequency;
        private System.Windows.Forms.Label labelMeasurementTimeAverage;
        private System.Windows.Forms.NumericUpDown num_MeasurementTimeAverage;
        private System.Windows.Forms.TabPage tabPage_time;
        private System.Windows.Forms.GroupBox groupBoxDateTime;
        private System.Windows.Forms.Label labelDateTimePC;
        private System.Windows.Forms.DateTimePicker dateTimePicker_PC;
        private System.Windows.Forms.Label labelDateTimeDevice;
        private System.Windows.Forms.DateTimePicker dateTimePicker_DEVICE;
        private System.Windows.Forms.Button buttonSetdateTime;
        private System.Windows.Forms.Button buttonReloadTime_DEVICE;
        private System.Windows.Forms.TabPage tabPage_about;
        private System.Windows.Forms.Label labelVersionText;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelHardwareText;
        private System.Windows.Forms.Label labelHardware;
        private System.Windows.Forms.Timer timerRefreshTime;
    }
}
