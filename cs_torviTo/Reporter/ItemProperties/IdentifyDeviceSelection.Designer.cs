namespace cs_torviTo.Reporter.ItemProperties
{
    partial class IdentifyDeviceSelection
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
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

        private void InitializeComponent()
        {
            this.groupBoxDevices = new System.Windows.Forms.GroupBox();
            this.treeViewDevice = new System.Windows.Forms.TreeView();
            this.groupBoxValues = new System.Windows.Forms.GroupBox();
            this.tabControlValue = new System.Windows.Forms.TabControl();
            this.toolStripComboBoxSelectDatabase = new System.Windows.Forms.ComboBox();
            this.groupBoxTimeInterval = new System.Windows.Forms.GroupBox();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.uC_SqlDateTimeRange1 = new UC_SqlDateTimeRange();
            this.groupBoxDevices.SuspendLayout();
            this.groupBoxValues.SuspendLayout();
            this.groupBoxTimeInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDevices
            // 
            this.groupBoxDevices.Controls.Add(this.toolStripComboBoxSelectDatabase);
            this.groupBoxDevices.Controls.Add(this.treeViewDevice);
            this.groupBoxDevices.Location = new System.Drawing.Point(13, 13);
            this.groupBoxDevices.Name = "groupBoxDevices";
            this.groupBoxDevices.Size = new System.Drawing.Size(294, 321);
            this.groupBoxDevices.TabIndex = 0;
            this.groupBoxDevices.TabStop = false;
            this.groupBoxDevices.Text = "Devices";
            // 
            // treeViewDevice
            // 
            this.treeViewDevice.Location = new System.Drawing.Point(7, 20);
            this.treeViewDevice.Name = "treeViewDevice";
            this.treeViewDevice.Size = new System.Drawing.Size(281, 268);
            this.treeViewDevice.TabIndex = 0;
            this.treeViewDevice.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewDeviceBeforeSelect);
            this.treeViewDevice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewDeviceAfterSelect);
            // 
            // groupBoxValues
            // 
            this.groupBoxValues.Controls.Add(this.tabControlValue);
            this.groupBoxValues.Location = new System.Drawing.Point(313, 13);
            this.groupBoxValues.Name = "groupBoxValues";
            this.groupBoxValues.Size = new System.Drawing.Size(373, 321);
            this.groupBoxValues.TabIndex = 1;
            this.groupBoxValues.TabStop = false;
            this.groupBoxValues.Text = "Values";
            // 
            // tabControlValue
            // 
            this.tabControlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlValue.Location = new System.Drawing.Point(3, 16);
            this.tabControlValue.Name = "tabControlValue";
            this.tabControlValue.SelectedIndex = 0;
            this.tabControlValue.Size = new System.Drawing.Size(367, 302);
            this.tabControlValue.TabIndex = 4;
            this.tabControlValue.SelectedIndexChanged += new System.EventHandler(this.TabControlValueSelectedIndexChanged);
            // 
            // toolStripComboBoxSelectDatabase
            // 
            this.toolStripComboBoxSelectDatabase.FormattingEnabled = true;
            this.toolStripComboBoxSelectDatabase.Items.AddRange(new object[]
            {
                "Online databáze",
                "Flash databáze"
            });
            this.toolStripComboBoxSelectDatabase.Location = new System.Drawing.Point(6, 294);
            this.toolStripComboBoxSelectDatabase.Name = "toolStripComboBoxSelectDatabase";
            this.toolStripComboBoxSelectDatabase.Size = new System.Drawing.Size(282, 21);
            this.toolStripComboBoxSelectDatabase.TabIndex = 1;
            // 
            // groupBoxTimeInterval
            // 
            this.groupBoxTimeInterval.Controls.Add(this.uC_SqlDateTimeRange1);
            this.groupBoxTimeInterval.Location = new System.Drawing.Point(692, 13);
            this.groupBoxTimeInterval.Name = "groupBoxTimeInterval";
            this.groupBoxTimeInterval.Size = new System.Drawing.Size(216, 321);
            this.groupBoxTimeInterval.TabIndex = 2;
            this.groupBoxTimeInterval.TabStop = false;
            this.groupBoxTimeInterval.Text = "Time interval";
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(752, 340);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 3;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(833, 340);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // uC_SqlDateTimeRange1
            // 
            this.uC_SqlDateTimeRange1.From = new System.DateTime(2016, 1, 6, 12, 43, 44, 248);
            this.uC_SqlDateTimeRange1.Location = new System.Drawing.Point(7, 20);
            this.uC_SqlDateTimeRange1.MaximumSize = new System.Drawing.Size(200, 180);
            this.uC_SqlDateTimeRange1.Name = "uC_SqlDateTimeRange1";
            this.uC_SqlDateTimeRange1.Res = null;
            this.uC_SqlDateTimeRange1.Size = new System.Drawing.Size(200, 180);
            this.uC_SqlDateTimeRange1.TabIndex = 0;
            this.uC_SqlDateTimeRange1.To = new System.DateTime(2016, 1, 6, 12, 43, 44, 248);
            // 
            // IdentifyDeviceSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 378);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.groupBoxTimeInterval);
            this.Controls.Add(this.groupBoxValues);
            this.Controls.Add(this.groupBoxDevices);
            this.Name = "IdentifyDeviceSelection";
            this.Text = "IdentifyDeviceSelection";
            this.Load += new System.EventHandler(this.IdentifyDeviceSelection_Load);
            this.groupBoxDevices.ResumeLayout(false);
            this.groupBoxValues.ResumeLayout(false);
            this.groupBoxTimeInterval.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxDevices;
        private System.Windows.Forms.TreeView treeViewDevice;
        private System.Windows.Forms.GroupBox groupBoxValues;
        private System.Windows.Forms.TabControl tabControlValue;
        private System.Windows.Forms.ComboBox toolStripComboBoxSelectDatabase;
        private System.Windows.Forms.GroupBox groupBoxTimeInterval;
        private UC_SqlDateTimeRange uC_SqlDateTimeRange1;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button buttonCancel;
    }
}
