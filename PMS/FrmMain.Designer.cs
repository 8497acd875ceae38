namespace PMS
{
    partial class FrmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MeasurViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.startStopOnlineMeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopSQLMeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.communicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkFirmwareUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.testCrcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testModbusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testCrossControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testPLAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pLA33LoadOldBinFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSQL = new System.Windows.Forms.ToolStripStatusLabel();
            this.dockPanelMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.menuStrip.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.dockPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.MeasurViewToolStripMenuItem,
            this.toolStripSeparator1,
            this.settingToolStripMenuItem,
            this.servisToolStripMenuItem,
            this.toolStripSeparator3,
            this.startStopOnlineMeasureToolStripMenuItem,
            this.startStopSQLMeasureToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.ConnectToolStripMenuItemClick);
            // 
            // MeasurViewToolStripMenuItem
            // 
            this.MeasurViewToolStripMenuItem.Name = "MeasurViewToolStripMenuItem";
            this.MeasurViewToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.MeasurViewToolStripMenuItem.Text = "Measurements";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.settingToolStripMenuItem.Text = "Settings";
            this.settingToolStripMenuItem.Click += new System.EventHandler(this.SettingToolStripMenuItemClick);
            // 
            // servisToolStripMenuItem
            // 
            this.servisToolStripMenuItem.CheckOnClick = true;
            this.servisToolStripMenuItem.Name = "servisToolStripMenuItem";
            this.servisToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.servisToolStripMenuItem.Text = "Service";
            this.servisToolStripMenuItem.Click += new System.EventHandler(this.ServisToolStripMenuItemClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(217, 6);
            // 
            // startStopOnlineMeasureToolStripMenuItem
            // 
            this.startStopOnlineMeasureToolStripMenuItem.Name = "startStopOnlineMeasureToolStripMenuItem";
            this.startStopOnlineMeasureToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.startStopOnlineMeasureToolStripMenuItem.Text = "Restart server";
            this.startStopOnlineMeasureToolStripMenuItem.Click += new System.EventHandler(this.StartStopOnlineMeasureToolStripMenuItemClick);
            // 
            // startStopSQLMeasureToolStripMenuItem
            // 
            this.startStopSQLMeasureToolStripMenuItem.CheckOnClick = true;
            this.startStopSQLMeasureToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.startStopSQLMeasureToolStripMenuItem.Checked = true;
            this.startStopSQLMeasureToolStripMenuItem.Name = "startStopSQLMeasureToolStripMenuItem";
            this.startStopSQLMeasureToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.startStopSQLMeasureToolStripMenuItem.Text = "SQL storage";
            this.startStopSQLMeasureToolStripMenuItem.Click += new System.EventHandler(this.StartStopSqlMeasureToolStripMenuItemClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(217, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItemClick);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.editDeviceToolStripMenuItem,
            this.removeDeviceToolStripMenuItem,
            this.toolStripSeparator5,
            this.communicationToolStripMenuItem,
            this.restartServerToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.newToolStripMenuItem.Text = "New device";
            // 
            // editDeviceToolStripMenuItem
            // 
            this.editDeviceToolStripMenuItem.Name = "editDeviceToolStripMenuItem";
            this.editDeviceToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.editDeviceToolStripMenuItem.Text = "Edit devices";
            this.editDeviceToolStripMenuItem.Click += new System.EventHandler(this.EditDeviceToolStripMenuItemClick);
            // 
            // removeDeviceToolStripMenuItem
            // 
            this.removeDeviceToolStripMenuItem.Name = "removeDeviceToolStripMenuItem";
            this.removeDeviceToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.removeDeviceToolStripMenuItem.Text = "Remove device";
            this.removeDeviceToolStripMenuItem.Click += new System.EventHandler(this.RemoveDeviceToolStripMenuItemClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(217, 6);
            // 
            // communicationToolStripMenuItem
            // 
            this.communicationToolStripMenuItem.Name = "communicationToolStripMenuItem";
            this.communicationToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.communicationToolStripMenuItem.Text = "Communication";
            this.communicationToolStripMenuItem.Click += new System.EventHandler(this.CommunicationToolStripMenuItemClick);
            // 
            // restartServerToolStripMenuItem
            // 
            this.restartServerToolStripMenuItem.Name = "restartServerToolStripMenuItem";
            this.restartServerToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.restartServerToolStripMenuItem.Text = "Restart server";
            this.restartServerToolStripMenuItem.Click += new System.EventHandler(this.RestartServerToolStripMenuItemClick);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItemHelp,
            this.aboutToolStripMenuItem,
            this.updateInfoToolStripMenuItem,
            this.checkFirmwareUpdatesToolStripMenuItem,
            this.toolStripSeparator6,
            this.testCrcToolStripMenuItem,
            this.testModbusToolStripMenuItem,
            this.testCrossControlsToolStripMenuItem,
            this.testPLAToolStripMenuItem,
            this.pLA33LoadOldBinFileToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItemHelp
            // 
            this.helpToolStripMenuItemHelp.Name = "helpToolStripMenuItemHelp";
            this.helpToolStripMenuItemHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItemHelp.Size = new System.Drawing.Size(220, 22);
            this.helpToolStripMenuItemHelp.Text = "Help";
            this.helpToolStripMenuItemHelp.Click += new System.EventHandler(this.helpToolStripMenuItemHelp_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItemClick);
            // 
            // updateInfoToolStripMenuItem
            // 
            this.updateInfoToolStripMenuItem.Name = "updateInfoToolStripMenuItem";
            this.updateInfoToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.updateInfoToolStripMenuItem.Text = "Check for updates";
            this.updateInfoToolStripMenuItem.Click += new System.EventHandler(this.UpdateInfoToolStripMenuItemClick);
            // 
            // checkFirmwareUpdatesToolStripMenuItem
            // 
            this.checkFirmwareUpdatesToolStripMenuItem.Name = "checkFirmwareUpdatesToolStripMenuItem";
            this.checkFirmwareUpdatesToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.checkFirmwareUpdatesToolStripMenuItem.Text = "Latest firmware";
            this.checkFirmwareUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkFirmwareUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(217, 6);
            // 
            // testCrcToolStripMenuItem
            // 
            this.testCrcToolStripMenuItem.Name = "testCrcToolStripMenuItem";
            this.testCrcToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.testCrcToolStripMenuItem.Text = "Test CRC";
            this.testCrcToolStripMenuItem.Click += new System.EventHandler(this.TestCrcToolStripMenuItemClick);
            // 
            // testModbusToolStripMenuItem
            // 
            this.testModbusToolStripMenuItem.Name = "testModbusToolStripMenuItem";
            this.testModbusToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.testModbusToolStripMenuItem.Text = "Test Modbus";
            this.testModbusToolStripMenuItem.Click += new System.EventHandler(this.TestModbusToolStripMenuItemClick);
            // 
            // testCrossControlsToolStripMenuItem
            // 
            this.testCrossControlsToolStripMenuItem.Name = "testCrossControlsToolStripMenuItem";
            this.testCrossControlsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.testCrossControlsToolStripMenuItem.Text = "Test cross controls";
            this.testCrossControlsToolStripMenuItem.Click += new System.EventHandler(this.TestCrossControlsToolStripMenuItemClick);
            // 
            // testPLAToolStripMenuItem
            // 
            this.testPLAToolStripMenuItem.Name = "testPLAToolStripMenuItem";
            this.testPLAToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.testPLAToolStripMenuItem.Text = "Test PLA44 file";
            this.testPLAToolStripMenuItem.Click += new System.EventHandler(this.TestPlaToolStripMenuItemClick);
            // 
            // pLA33LoadOldBinFileToolStripMenuItem
            // 
            this.pLA33LoadOldBinFileToolStripMenuItem.Name = "pLA33LoadOldBinFileToolStripMenuItem";
            this.pLA33LoadOldBinFileToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.pLA33LoadOldBinFileToolStripMenuItem.Text = "PLA33 old file to CSV";
            this.pLA33LoadOldBinFileToolStripMenuItem.Click += new System.EventHandler(this.PLa33LoadOldBinFileToolStripMenuItemClick);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConnect,
            this.toolStripStatusLabelSQL});
            this.statusStripMain.Location = new System.Drawing.Point(0, 707);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(1008, 22);
            this.statusStripMain.TabIndex = 2;
            this.statusStripMain.Text = "statusStrip";
            // 
            // toolStripStatusLabelConnect
            // 
            this.toolStripStatusLabelConnect.Name = "toolStripStatusLabelConnect";
            this.toolStripStatusLabelConnect.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabelConnect.Text = "Offline";
            // 
            // toolStripStatusLabelSQL
            // 
            this.toolStripStatusLabelSQL.Name = "toolStripStatusLabelSQL";
            this.toolStripStatusLabelSQL.Size = new System.Drawing.Size(0, 17);
            // 
            // dockPanelMain
            // 
            this.dockPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelMain.Location = new System.Drawing.Point(0, 24);
            this.dockPanelMain.Name = "dockPanelMain";
            this.dockPanelMain.Size = new System.Drawing.Size(1008, 683);
            this.dockPanelMain.TabIndex = 1;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.dockPanelMain);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmMain";
            this.Text = "PMS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMainFormClosing);
            this.Load += new System.EventHandler(this.FrmMainLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmMain_HelpRequested);
            this.dockPanelMain.ResumeLayout(false);
            this.dockPanelMain.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
