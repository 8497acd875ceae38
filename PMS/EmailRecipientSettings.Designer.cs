namespace PMS
{
    partial class EmailRecipientSettings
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxRecipient = new System.Windows.Forms.GroupBox();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.buttonVerify = new System.Windows.Forms.Button();
            this.labelState = new System.Windows.Forms.Label();
            this.groupBoxRecipient.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRecipient
            // 
            this.groupBoxRecipient.Controls.Add(this.textBoxAddress);
            this.groupBoxRecipient.Controls.Add(this.buttonVerify);
            this.groupBoxRecipient.Controls.Add(this.labelState);
            this.groupBoxRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRecipient.Name = "groupBoxRecipient";
            this.groupBoxRecipient.TabIndex = 0;
            this.groupBoxRecipient.TabStop = false;
            this.groupBoxRecipient.Text = "Recipient";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(8, 20);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(220, 20);
            this.textBoxAddress.TabIndex = 0;
            // 
            // buttonVerify
            // 
            this.buttonVerify.Location = new System.Drawing.Point(234, 18);
            this.buttonVerify.Name = "buttonVerify";
            this.buttonVerify.Size = new System.Drawing.Size(90, 23);
            this.buttonVerify.TabIndex = 1;
            this.buttonVerify.Text = "Verify";
            this.buttonVerify.UseVisualStyleBackColor = true;
            this.buttonVerify.Click += new System.EventHandler(this.buttonVerify_Click);
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(8, 46);
            this.labelState.Name = "labelState";
            this.labelState.TabIndex = 2;
            // 
            // EmailRecipientSettings
            // 
            this.Controls.Add(this.groupBoxRecipient);
            this.Name = "EmailRecipientSettings";
            this.Size = new System.Drawing.Size(334, 68);
            this.groupBoxRecipient.ResumeLayout(false);
            this.groupBoxRecipient.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxRecipient;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Button buttonVerify;
        private System.Windows.Forms.Label labelState;
    }
}
