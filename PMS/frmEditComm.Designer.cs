namespace PMS
{
    partial class frmEditComm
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
            this.dataGridViewComm = new System.Windows.Forms.DataGridView();
            this.columnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnTypeComm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnProtocol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortCom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortComBaudrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortComDatabits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortComParity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortComStopbits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortComReadTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortComWriteTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortComRetries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortComRetriesWait = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsbBaudrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsbDatabits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsbParity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsbStopbits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsbReadTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsbWriteTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsbRetries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortUsbRetriesWait = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortTcpIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortTcpPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortTcpWithPing = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnPortTcpReadTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortTcpWriteTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortTcpRetries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPortTcpRetriesWait = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFtpUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFtpPasswd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComm)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewComm
            // 
            this.dataGridViewComm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnId,
            this.columnUse,
            this.columnTypeComm,
            this.columnProtocol,
            this.columnPortCom,
            this.columnPortComBaudrate,
            this.columnPortComDatabits,
            this.columnPortComParity,
            this.columnPortComStopbits,
            this.columnPortComReadTimeout,
            this.columnPortComWriteTimeout,
            this.columnPortComRetries,
            this.columnPortComRetriesWait,
            this.columnPortUsb,
            this.columnPortUsbBaudrate,
            this.columnPortUsbDatabits,
            this.columnPortUsbParity,
            this.columnPortUsbStopbits,
            this.columnPortUsbReadTimeout,
            this.columnPortUsbWriteTimeout,
            this.columnPortUsbRetries,
            this.columnPortUsbRetriesWait,
            this.columnPortTcpIp,
            this.columnPortTcpPort,
            this.columnPortTcpWithPing,
            this.columnPortTcpReadTimeout,
            this.columnPortTcpWriteTimeout,
            this.columnPortTcpRetries,
            this.columnPortTcpRetriesWait,
            this.columnFtpUser,
            this.columnFtpPasswd});
            this.dataGridViewComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewComm.AutoGenerateColumns = false;
            this.dataGridViewComm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewComm.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewComm.Name = "dataGridViewComm";
            this.dataGridViewComm.Size = new System.Drawing.Size(760, 300);
            this.dataGridViewComm.TabIndex = 0;
            // 
            // columnId
            // 
            this.columnId.DataPropertyName = "ID";
            this.columnId.HeaderText = "ID";
            this.columnId.Name = "columnId";
            this.columnId.ReadOnly = true;
            // 
            // columnUse
            // 
            this.columnUse.DataPropertyName = "USE";
            this.columnUse.HeaderText = "USE";
            this.columnUse.Name = "columnUse";
            // 
            // columnTypeComm
            // 
            this.columnTypeComm.DataPropertyName = "TYPE_COMM";
            this.columnTypeComm.HeaderText = "TYPE_COMM";
            this.columnTypeComm.Name = "columnTypeComm";
            // 
            // columnProtocol
            // 
            this.columnProtocol.DataPropertyName = "PROTOCOL";
            this.columnProtocol.HeaderText = "PROTOCOL";
            this.columnProtocol.Name = "columnProtocol";
            // 
            // columnPortCom
            // 
            this.columnPortCom.DataPropertyName = "PORT_COM";
            this.columnPortCom.HeaderText = "PORT_COM";
            this.columnPortCom.Name = "columnPortCom";
            // 
            // columnPortComBaudrate
            // 
            this.columnPortComBaudrate.DataPropertyName = "PORT_COM_BAUDRATE";
            this.columnPortComBaudrate.HeaderText = "PORT_COM_BAUDRATE";
            this.columnPortComBaudrate.Name = "columnPortComBaudrate";
            // 
            // columnPortComDatabits
            // 
            this.columnPortComDatabits.DataPropertyName = "PORT_COM_DATABITS";
            this.columnPortComDatabits.HeaderText = "PORT_COM_DATABITS";
            this.columnPortComDatabits.Name = "columnPortComDatabits";
            // 
            // columnPortComParity
            // 
            this.columnPortComParity.DataPropertyName = "PORT_COM_PARITY";
            this.columnPortComParity.HeaderText = "PORT_COM_PARITY";
            this.columnPortComParity.Name = "columnPortComParity";
            // 
            // columnPortComStopbits
            // 
            this.columnPortComStopbits.DataPropertyName = "PORT_COM_STOPBITS";
            this.columnPortComStopbits.HeaderText = "PORT_COM_STOPBITS";
            this.columnPortComStopbits.Name = "columnPortComStopbits";
            // 
            // columnPortComReadTimeout
            // 
            this.columnPortComReadTimeout.DataPropertyName = "PORT_COM_READ_TIMEOUT";
            this.columnPortComReadTimeout.HeaderText = "PORT_COM_READ_TIMEOUT";
            this.columnPortComReadTimeout.Name = "columnPortComReadTimeout";
            // 
            // columnPortComWriteTimeout
            // 
            this.columnPortComWriteTimeout.DataPropertyName = "PORT_COM_WRITE_TIMEOUT";
            this.columnPortComWriteTimeout.HeaderText = "PORT_COM_WRITE_TIMEOUT";
            this.columnPortComWriteTimeout.Name = "columnPortComWriteTimeout";
            // 
            // columnPortComRetries
            // 
            this.columnPortComRetries.DataPropertyName = "PORT_COM_RETRIES";
            this.columnPortComRetries.HeaderText = "PORT_COM_RETRIES";
            this.columnPortComRetries.Name = "columnPortComRetries";
            // 
            // columnPortComRetriesWait
            // 
            this.columnPortComRetriesWait.DataPropertyName = "PORT_COM_RETRIES_WAIT";
            this.columnPortComRetriesWait.HeaderText = "PORT_COM_RETRIES_WAIT";
            this.columnPortComRetriesWait.Name = "columnPortComRetriesWait";
            // 
            // columnPortUsb
            // 
            this.columnPortUsb.DataPropertyName = "PORT_USB";
            this.columnPortUsb.HeaderText = "PORT_USB";
            this.columnPortUsb.Name = "columnPortUsb";
            // 
            // columnPortUsbBaudrate
            // 
            this.columnPortUsbBaudrate.DataPropertyName = "PORT_USB_BAUDRATE";
            this.columnPortUsbBaudrate.HeaderText = "PORT_USB_BAUDRATE";
            this.columnPortUsbBaudrate.Name = "columnPortUsbBaudrate";
            // 
            // columnPortUsbDatabits
            // 
            this.columnPortUsbDatabits.DataPropertyName = "PORT_USB_DATABITS";
            this.columnPortUsbDatabits.HeaderText = "PORT_USB_DATABITS";
            this.columnPortUsbDatabits.Name = "columnPortUsbDatabits";
            // 
            // columnPortUsbParity
            // 
            this.columnPortUsbParity.DataPropertyName = "PORT_USB_PARITY";
            this.columnPortUsbParity.HeaderText = "PORT_USB_PARITY";
            this.columnPortUsbParity.Name = "columnPortUsbParity";
            // 
            // columnPortUsbStopbits
            // 
            this.columnPortUsbStopbits.DataPropertyName = "PORT_USB_STOPBITS";
            this.columnPortUsbStopbits.HeaderText = "PORT_USB_STOPBITS";
            this.columnPortUsbStopbits.Name = "columnPortUsbStopbits";
            // 
            // columnPortUsbReadTimeout
            // 
            this.columnPortUsbReadTimeout.DataPropertyName = "PORT_USB_READ_TIMEOUT";
            this.columnPortUsbReadTimeout.HeaderText = "PORT_USB_READ_TIMEOUT";
            this.columnPortUsbReadTimeout.Name = "columnPortUsbReadTimeout";
            // 
            // columnPortUsbWriteTimeout
            // 
            this.columnPortUsbWriteTimeout.DataPropertyName = "PORT_USB_WRITE_TIMEOUT";
            this.columnPortUsbWriteTimeout.HeaderText = "PORT_USB_WRITE_TIMEOUT";
            this.columnPortUsbWriteTimeout.Name = "columnPortUsbWriteTimeout";
            // 
            // columnPortUsbRetries
            // 
            this.columnPortUsbRetries.DataPropertyName = "PORT_USB_RETRIES";
            this.columnPortUsbRetries.HeaderText = "PORT_USB_RETRIES";
            this.columnPortUsbRetries.Name = "columnPortUsbRetries";
            // 
            // columnPortUsbRetriesWait
            // 
            this.columnPortUsbRetriesWait.DataPropertyName = "PORT_USB_RETRIES_WAIT";
            this.columnPortUsbRetriesWait.HeaderText = "PORT_USB_RETRIES_WAIT";
            this.columnPortUsbRetriesWait.Name = "columnPortUsbRetriesWait";
            // 
            // columnPortTcpIp
            // 
            this.columnPortTcpIp.DataPropertyName = "PORT_TCP_IP";
            this.columnPortTcpIp.HeaderText = "PORT_TCP_IP";
            this.columnPortTcpIp.Name = "columnPortTcpIp";
            // 
            // columnPortTcpPort
            // 
            this.columnPortTcpPort.DataPropertyName = "PORT_TCP_PORT";
            this.columnPortTcpPort.HeaderText = "PORT_TCP_PORT";
            this.columnPortTcpPort.Name = "columnPortTcpPort";
            // 
            // columnPortTcpWithPing
            // 
            this.columnPortTcpWithPing.DataPropertyName = "PORT_TCP_WITH_PING";
            this.columnPortTcpWithPing.HeaderText = "PORT_TCP_WITH_PING";
            this.columnPortTcpWithPing.Name = "columnPortTcpWithPing";
            // 
            // columnPortTcpReadTimeout
            // 
            this.columnPortTcpReadTimeout.DataPropertyName = "PORT_TCP_READ_TIMEOUT";
            this.columnPortTcpReadTimeout.HeaderText = "PORT_TCP_READ_TIMEOUT";
            this.columnPortTcpReadTimeout.Name = "columnPortTcpReadTimeout";
            // 
            // columnPortTcpWriteTimeout
            // 
            this.columnPortTcpWriteTimeout.DataPropertyName = "PORT_TCP_WRITE_TIMEOUT";
            this.columnPortTcpWriteTimeout.HeaderText = "PORT_TCP_WRITE_TIMEOUT";
            this.columnPortTcpWriteTimeout.Name = "columnPortTcpWriteTimeout";
            // 
            // columnPortTcpRetries
            // 
            this.columnPortTcpRetries.DataPropertyName = "PORT_TCP_RETRIES";
            this.columnPortTcpRetries.HeaderText = "PORT_TCP_RETRIES";
            this.columnPortTcpRetries.Name = "columnPortTcpRetries";
            // 
            // columnPortTcpRetriesWait
            // 
            this.columnPortTcpRetriesWait.DataPropertyName = "PORT_TCP_RETRIES_WAIT";
            this.columnPortTcpRetriesWait.HeaderText = "PORT_TCP_RETRIES_WAIT";
            this.columnPortTcpRetriesWait.Name = "columnPortTcpRetriesWait";
            // 
            // columnFtpUser
            // 
            this.columnFtpUser.DataPropertyName = "FTP_USER";
            this.columnFtpUser.HeaderText = "FTP_USER";
            this.columnFtpUser.Name = "columnFtpUser";
            // 
            // columnFtpPasswd
            // 
            this.columnFtpPasswd.DataPropertyName = "FTP_PASSWD";
            this.columnFtpPasswd.HeaderText = "FTP_PASSWD";
            this.columnFtpPasswd.Name = "columnFtpPasswd";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(616, 326);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(697, 326);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // frmEditComm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridViewComm);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmEditComm";
            this.Text = "Communication";
            this.Load += new System.EventHandler(this.frmEditComm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewComm;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnTypeComm;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnProtocol;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortCom;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortComBaudrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortComDatabits;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortComParity;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortComStopbits;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortComReadTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortComWriteTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortComRetries;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortComRetriesWait;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsb;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsbBaudrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsbDatabits;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsbParity;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsbStopbits;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsbReadTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsbWriteTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsbRetries;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortUsbRetriesWait;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortTcpIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortTcpPort;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnPortTcpWithPing;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortTcpReadTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortTcpWriteTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortTcpRetries;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPortTcpRetriesWait;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFtpUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFtpPasswd;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
