namespace PMS
{
    partial class frmEditDevice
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
            this.dataGridViewDevices = new System.Windows.Forms.DataGridView();
            this.columnGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTypeDevice = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnLocate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUseDevice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnKeyidDtcomm = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnIdrs485 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDevices
            // 
            this.dataGridViewDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnGuid,
            this.columnTypeDevice,
            this.columnLocate,
            this.columnUseDevice,
            this.columnKeyidDtcomm,
            this.columnIdrs485});
            this.dataGridViewDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDevices.AutoGenerateColumns = false;
            this.dataGridViewDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevices.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewDevices.Name = "dataGridViewDevices";
            this.dataGridViewDevices.Size = new System.Drawing.Size(760, 300);
            this.dataGridViewDevices.TabIndex = 0;
            // 
            // columnGuid
            // 
            this.columnGuid.DataPropertyName = "GUID";
            this.columnGuid.HeaderText = "GUID";
            this.columnGuid.Name = "columnGuid";
            this.columnGuid.ReadOnly = true;
            // 
            // columnTypeDevice
            // 
            this.columnTypeDevice.DataPropertyName = "TYPE_DEVICE";
            this.columnTypeDevice.HeaderText = "TYPE_DEVICE";
            this.columnTypeDevice.Name = "columnTypeDevice";
            // 
            // columnLocate
            // 
            this.columnLocate.DataPropertyName = "LOCATE";
            this.columnLocate.HeaderText = "LOCATE";
            this.columnLocate.Name = "columnLocate";
            // 
            // columnUseDevice
            // 
            this.columnUseDevice.DataPropertyName = "USE_DEVICE";
            this.columnUseDevice.HeaderText = "USE_DEVICE";
            this.columnUseDevice.Name = "columnUseDevice";
            // 
            // columnKeyidDtcomm
            // 
            this.columnKeyidDtcomm.DataPropertyName = "KEYID_DTCOMM";
            this.columnKeyidDtcomm.HeaderText = "KEYID_DTCOMM";
            this.columnKeyidDtcomm.Name = "columnKeyidDtcomm";
            // 
            // columnIdrs485
            // 
            this.columnIdrs485.DataPropertyName = "IDRS485";
            this.columnIdrs485.HeaderText = "IDRS485";
            this.columnIdrs485.Name = "columnIdrs485";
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
            // frmEditDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridViewDevices);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmEditDevice";
            this.Text = "Devices";
            this.Load += new System.EventHandler(this.frmEditDevice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewDevices;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnGuid;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnTypeDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLocate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnUseDevice;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnKeyidDtcomm;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnIdrs485;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
