namespace PMS
{
    partial class FrmOnlineDeviceInfo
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

        private void InitializeComponent()
        {
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelFirmwareVersion = new System.Windows.Forms.Label();
            this.labelHardwareVersion = new System.Windows.Forms.Label();
            this.labelLastCommunication = new System.Windows.Forms.Label();
            this.labelServiceStartedAt = new System.Windows.Forms.Label();
            this.labelServiceStartedAtValue = new System.Windows.Forms.Label();
            this.labelDeviceValue = new System.Windows.Forms.Label();
            this.labelLocationValue = new System.Windows.Forms.Label();
            this.labelFirmwareVersionValue = new System.Windows.Forms.Label();
            this.labelHardwareVersionValue = new System.Windows.Forms.Label();
            this.labelLastCommunicationValue = new System.Windows.Forms.Label();
            this.labelEstimatedEnd = new System.Windows.Forms.Label();
            this.labelEstimatedEndValue = new System.Windows.Forms.Label();
            this.labelCurrentProfile = new System.Windows.Forms.Label();
            this.labelCurrentProfileValue = new System.Windows.Forms.Label();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelSerialNumberValue = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.labelInformation1 = new System.Windows.Forms.Label();
            this.groupBoxAboutDevice = new System.Windows.Forms.GroupBox();
            this.groupBoxDownloadingInfo = new System.Windows.Forms.GroupBox();
            this.labelFolders = new System.Windows.Forms.Label();
            this.labelInformation2 = new System.Windows.Forms.Label();
            this.groupBoxDebug = new System.Windows.Forms.GroupBox();
            this.labelListOfErrors = new System.Windows.Forms.Label();
            this.labelGuidValue = new System.Windows.Forms.Label();
            this.labelGuid = new System.Windows.Forms.Label();
            this.labelDownloadError = new System.Windows.Forms.Label();
            this.buttonPause = new System.Windows.Forms.Button();
            this.groupBoxAboutDevice.SuspendLayout();
            this.groupBoxDownloadingInfo.SuspendLayout();
            this.groupBoxDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(6, 16);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(44, 13);
            this.labelDevice.TabIndex = 0;
            this.labelDevice.Text = "Device:";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(6, 29);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(51, 13);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location:";
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.AutoSize = true;
            this.labelFirmwareVersion.Location = new System.Drawing.Point(6, 42);
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.labelFirmwareVersion.Size = new System.Drawing.Size(89, 13);
            this.labelFirmwareVersion.TabIndex = 2;
            this.labelFirmwareVersion.Text = "Firmware version:";
            // 
            // labelHardwareVersion
            // 
            this.labelHardwareVersion.AutoSize = true;
            this.labelHardwareVersion.Location = new System.Drawing.Point(6, 55);
            this.labelHardwareVersion.Name = "labelHardwareVersion";
            this.labelHardwareVersion.Size = new System.Drawing.Size(93, 13);
            this.labelHardwareVersion.TabIndex = 3;
            this.labelHardwareVersion.Text = "Hardware version:";
            // 
            // labelLastCommunication
            // 
            this.labelLastCommunication.AutoSize = true;
            this.labelLastCommunication.Location = new System.Drawing.Point(6, 29);
            this.labelLastCommunication.Name = "labelLastCommunication";
            this.labelLastCommunication.Size = new System.Drawing.Size(104, 13);
            this.labelLastCommunication.TabIndex = 4;
            this.labelLastCommunication.Text = "Last communication:";
            // 
            // labelServiceStartedAt
            // 
            this.labelServiceStartedAt.AutoSize = true;
            this.labelServiceStartedAt.Location = new System.Drawing.Point(6, 16);
            this.labelServiceStartedAt.Name = "labelServiceStartedAt";
            this.labelServiceStartedAt.Size = new System.Drawing.Size(93, 13);
            this.labelServiceStartedAt.TabIndex = 6;
            this.labelServiceStartedAt.Text = "Service started at:";
            // 
            // labelServiceStartedAtValue
            // 
            this.labelServiceStartedAtValue.AutoSize = true;
            this.labelServiceStartedAtValue.Location = new System.Drawing.Point(223, 16);
            this.labelServiceStartedAtValue.Name = "labelServiceStartedAtValue";
            this.labelServiceStartedAtValue.Size = new System.Drawing.Size(0, 13);
            this.labelServiceStartedAtValue.TabIndex = 7;
            // 
            // labelDeviceValue
            // 
            this.labelDeviceValue.AutoSize = true;
            this.labelDeviceValue.Location = new System.Drawing.Point(223, 16);
            this.labelDeviceValue.Name = "labelDeviceValue";
            this.labelDeviceValue.Size = new System.Drawing.Size(0, 13);
            this.labelDeviceValue.TabIndex = 8;
            // 
            // labelLocationValue
            // 
            this.labelLocationValue.AutoSize = true;
            this.labelLocationValue.Location = new System.Drawing.Point(223, 29);
            this.labelLocationValue.Name = "labelLocationValue";
            this.labelLocationValue.Size = new System.Drawing.Size(0, 13);
            this.labelLocationValue.TabIndex = 9;
            // 
            // labelFirmwareVersionValue
            // 
            this.labelFirmwareVersionValue.AutoSize = true;
            this.labelFirmwareVersionValue.Location = new System.Drawing.Point(223, 42);
            this.labelFirmwareVersionValue.Name = "labelFirmwareVersionValue";
            this.labelFirmwareVersionValue.Size = new System.Drawing.Size(0, 13);
            this.labelFirmwareVersionValue.TabIndex = 10;
            // 
            // labelHardwareVersionValue
            // 
            this.labelHardwareVersionValue.AutoSize = true;
            this.labelHardwareVersionValue.Location = new System.Drawing.Point(223, 55);
            this.labelHardwareVersionValue.Name = "labelHardwareVersionValue";
            this.labelHardwareVersionValue.Size = new System.Drawing.Size(0, 13);
            this.labelHardwareVersionValue.TabIndex = 11;
            // 
            // labelLastCommunicationValue
            // 
            this.labelLastCommunicationValue.AutoSize = true;
            this.labelLastCommunicationValue.Location = new System.Drawing.Point(223, 29);
            this.labelLastCommunicationValue.Name = "labelLastCommunicationValue";
            this.labelLastCommunicationValue.Size = new System.Drawing.Size(0, 13);
            this.labelLastCommunicationValue.TabIndex = 12;
            // 
            // labelEstimatedEnd
            // 
            this.labelEstimatedEnd.AutoSize = true;
            this.labelEstimatedEnd.Location = new System.Drawing.Point(6, 68);
            this.labelEstimatedEnd.Name = "labelEstimatedEnd";
            this.labelEstimatedEnd.Size = new System.Drawing.Size(142, 13);
            this.labelEstimatedEnd.TabIndex = 14;
            this.labelEstimatedEnd.Text = "Current folder estimated end:";
            // 
            // labelEstimatedEndValue
            // 
            this.labelEstimatedEndValue.AutoSize = true;
            this.labelEstimatedEndValue.Location = new System.Drawing.Point(223, 68);
            this.labelEstimatedEndValue.Name = "labelEstimatedEndValue";
            this.labelEstimatedEndValue.Size = new System.Drawing.Size(0, 13);
            this.labelEstimatedEndValue.TabIndex = 15;
            // 
            // labelCurrentProfile
            // 
            this.labelCurrentProfile.AutoSize = true;
            this.labelCurrentProfile.Location = new System.Drawing.Point(6, 42);
            this.labelCurrentProfile.Name = "labelCurrentProfile";
            this.labelCurrentProfile.Size = new System.Drawing.Size(75, 13);
            this.labelCurrentProfile.TabIndex = 17;
            this.labelCurrentProfile.Text = "Current profile:";
            // 
            // labelCurrentProfileValue
            // 
            this.labelCurrentProfileValue.AutoSize = true;
            this.labelCurrentProfileValue.Location = new System.Drawing.Point(223, 42);
            this.labelCurrentProfileValue.Name = "labelCurrentProfileValue";
            this.labelCurrentProfileValue.Size = new System.Drawing.Size(0, 13);
            this.labelCurrentProfileValue.TabIndex = 18;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(6, 68);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(74, 13);
            this.labelSerialNumber.TabIndex = 19;
            this.labelSerialNumber.Text = "Serial number:";
            // 
            // labelSerialNumberValue
            // 
            this.labelSerialNumberValue.AutoSize = true;
            this.labelSerialNumberValue.Location = new System.Drawing.Point(223, 68);
            this.labelSerialNumberValue.Name = "labelSerialNumberValue";
            this.labelSerialNumberValue.Size = new System.Drawing.Size(0, 13);
            this.labelSerialNumberValue.TabIndex = 20;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(6, 49);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox1.Size = new System.Drawing.Size(334, 212);
            this.listBox1.TabIndex = 21;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 84);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(334, 23);
            this.progressBar1.TabIndex = 22;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(6, 126);
            this.progressBar2.Maximum = 8;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(334, 23);
            this.progressBar2.Step = 1;
            this.progressBar2.TabIndex = 23;
            // 
            // labelInformation1
            // 
            this.labelInformation1.AutoSize = true;
            this.labelInformation1.Location = new System.Drawing.Point(6, 89);
            this.labelInformation1.Name = "labelInformation1";
            this.labelInformation1.Size = new System.Drawing.Size(139, 13);
            this.labelInformation1.TabIndex = 24;
            this.labelInformation1.Text = "Downloading not started yet";
            this.labelInformation1.Visible = false;
            // 
            // groupBoxAboutDevice
            // 
            this.groupBoxAboutDevice.Controls.Add(this.labelDevice);
            this.groupBoxAboutDevice.Controls.Add(this.labelLocation);
            this.groupBoxAboutDevice.Controls.Add(this.labelFirmwareVersion);
            this.groupBoxAboutDevice.Controls.Add(this.labelHardwareVersion);
            this.groupBoxAboutDevice.Controls.Add(this.labelDeviceValue);
            this.groupBoxAboutDevice.Controls.Add(this.labelSerialNumberValue);
            this.groupBoxAboutDevice.Controls.Add(this.labelLocationValue);
            this.groupBoxAboutDevice.Controls.Add(this.labelSerialNumber);
            this.groupBoxAboutDevice.Controls.Add(this.labelFirmwareVersionValue);
            this.groupBoxAboutDevice.Controls.Add(this.labelHardwareVersionValue);
            this.groupBoxAboutDevice.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAboutDevice.Name = "groupBoxAboutDevice";
            this.groupBoxAboutDevice.Size = new System.Drawing.Size(348, 91);
            this.groupBoxAboutDevice.TabIndex = 25;
            this.groupBoxAboutDevice.TabStop = false;
            this.groupBoxAboutDevice.Text = "About device";
            // 
            // groupBoxDownloadingInfo
            // 
            this.groupBoxDownloadingInfo.Controls.Add(this.labelDownloadError);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelFolders);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelInformation2);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelServiceStartedAt);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelServiceStartedAtValue);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelInformation1);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelLastCommunication);
            this.groupBoxDownloadingInfo.Controls.Add(this.progressBar2);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelLastCommunicationValue);
            this.groupBoxDownloadingInfo.Controls.Add(this.progressBar1);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelCurrentProfile);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelCurrentProfileValue);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelEstimatedEndValue);
            this.groupBoxDownloadingInfo.Controls.Add(this.labelEstimatedEnd);
            this.groupBoxDownloadingInfo.Location = new System.Drawing.Point(12, 109);
            this.groupBoxDownloadingInfo.Name = "groupBoxDownloadingInfo";
            this.groupBoxDownloadingInfo.Size = new System.Drawing.Size(348, 160);
            this.groupBoxDownloadingInfo.TabIndex = 26;
            this.groupBoxDownloadingInfo.TabStop = false;
            this.groupBoxDownloadingInfo.Text = "Downloading informations";
            // 
            // labelFolders
            // 
            this.labelFolders.AutoSize = true;
            this.labelFolders.Location = new System.Drawing.Point(6, 110);
            this.labelFolders.Name = "labelFolders";
            this.labelFolders.Size = new System.Drawing.Size(44, 13);
            this.labelFolders.TabIndex = 27;
            this.labelFolders.Text = "Folders:";
            // 
            // labelInformation2
            // 
            this.labelInformation2.AutoSize = true;
            this.labelInformation2.Location = new System.Drawing.Point(6, 131);
            this.labelInformation2.Name = "labelInformation2";
            this.labelInformation2.Size = new System.Drawing.Size(78, 13);
            this.labelInformation2.TabIndex = 25;
            this.labelInformation2.Text = "Next download";
            this.labelInformation2.Visible = false;
            // 
            // groupBoxDebug
            // 
            this.groupBoxDebug.Controls.Add(this.buttonPause);
            this.groupBoxDebug.Controls.Add(this.labelListOfErrors);
            this.groupBoxDebug.Controls.Add(this.labelGuidValue);
            this.groupBoxDebug.Controls.Add(this.labelGuid);
            this.groupBoxDebug.Controls.Add(this.listBox1);
            this.groupBoxDebug.Location = new System.Drawing.Point(12, 275);
            this.groupBoxDebug.Name = "groupBoxDebug";
            this.groupBoxDebug.Size = new System.Drawing.Size(348, 298);
            this.groupBoxDebug.TabIndex = 27;
            this.groupBoxDebug.TabStop = false;
            this.groupBoxDebug.Text = "Additional informations";
            this.groupBoxDebug.Visible = false;
            // 
            // labelListOfErrors
            // 
            this.labelListOfErrors.AutoSize = true;
            this.labelListOfErrors.Location = new System.Drawing.Point(6, 33);
            this.labelListOfErrors.Name = "labelListOfErrors";
            this.labelListOfErrors.Size = new System.Drawing.Size(67, 13);
            this.labelListOfErrors.TabIndex = 24;
            this.labelListOfErrors.Text = "List of errors:";
            // 
            // labelGuidValue
            // 
            this.labelGuidValue.AutoSize = true;
            this.labelGuidValue.Location = new System.Drawing.Point(145, 16);
            this.labelGuidValue.Name = "labelGuidValue";
            this.labelGuidValue.Size = new System.Drawing.Size(0, 13);
            this.labelGuidValue.TabIndex = 23;
            // 
            // labelGuid
            // 
            this.labelGuid.AutoSize = true;
            this.labelGuid.Location = new System.Drawing.Point(6, 16);
            this.labelGuid.Name = "labelGuid";
            this.labelGuid.Size = new System.Drawing.Size(58, 13);
            this.labelGuid.TabIndex = 22;
            this.labelGuid.Text = "Device ID:";
            // 
            // labelDownloadError
            // 
            this.labelDownloadError.AutoSize = true;
            this.labelDownloadError.ForeColor = System.Drawing.Color.Red;
            this.labelDownloadError.Location = new System.Drawing.Point(6, 110);
            this.labelDownloadError.Name = "labelDownloadError";
            this.labelDownloadError.Size = new System.Drawing.Size(29, 13);
            this.labelDownloadError.TabIndex = 28;
            this.labelDownloadError.Text = "Error";
            // 
            // buttonPause
            // 
            this.buttonPause.Location = new System.Drawing.Point(265, 267);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(75, 23);
            this.buttonPause.TabIndex = 25;
            this.buttonPause.Text = "Pause";
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // FrmOnlineDeviceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(384, 592);
            this.Controls.Add(this.groupBoxDebug);
            this.Controls.Add(this.groupBoxDownloadingInfo);
            this.Controls.Add(this.groupBoxAboutDevice);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FrmOnlineDeviceInfo";
            this.Text = "FrmOnlineDeviceInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOnlineDeviceInfo_FormClosing);
            this.groupBoxAboutDevice.ResumeLayout(false);
            this.groupBoxAboutDevice.PerformLayout();
            this.groupBoxDownloadingInfo.ResumeLayout(false);
            this.groupBoxDownloadingInfo.PerformLayout();
            this.groupBoxDebug.ResumeLayout(false);
            this.groupBoxDebug.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.Label labelFirmwareVersion;
        private System.Windows.Forms.Label labelHardwareVersion;
        private System.Windows.Forms.Label labelLastCommunication;
        private System.Windows.Forms.Label labelServiceStartedAt;
        private System.Windows.Forms.Label labelServiceStartedAtValue;
        private System.Windows.Forms.Label labelDeviceValue;
        private System.Windows.Forms.Label labelLocationValue;
        private System.Windows.Forms.Label labelFirmwareVersionValue;
        private System.Windows.Forms.Label labelHardwareVersionValue;
        private System.Windows.Forms.Label labelLastCommunicationValue;
        private System.Windows.Forms.Label labelEstimatedEnd;
        private System.Windows.Forms.Label labelEstimatedEndValue;
        private System.Windows.Forms.Label labelCurrentProfile;
        private System.Windows.Forms.Label labelCurrentProfileValue;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.Label labelSerialNumberValue;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label labelInformation1;
        private System.Windows.Forms.GroupBox groupBoxAboutDevice;
        private System.Windows.Forms.GroupBox groupBoxDownloadingInfo;
        private System.Windows.Forms.Label labelInformation2;
        private System.Windows.Forms.Label labelFolders;
        private System.Windows.Forms.GroupBox groupBoxDebug;
        private System.Windows.Forms.Label labelGuid;
        private System.Windows.Forms.Label labelGuidValue;
        private System.Windows.Forms.Label labelListOfErrors;
        private System.Windows.Forms.Label labelDownloadError;
        private System.Windows.Forms.Button buttonPause;
    }
}
