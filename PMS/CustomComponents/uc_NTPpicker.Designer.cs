namespace PMS.CustomComponents
{
    partial class uc_NTPpicker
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
            this.labelNTPindex = new System.Windows.Forms.Label();
            this.comboBoxServer = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelNTPindex
            // 
            this.labelNTPindex.Location = new System.Drawing.Point(3, 6);
            this.labelNTPindex.Name = "labelNTPindex";
            this.labelNTPindex.Size = new System.Drawing.Size(110, 15);
            this.labelNTPindex.TabIndex = 0;
            this.labelNTPindex.Text = "NTP";
            // 
            // comboBoxServer
            // 
            this.comboBoxServer.Location = new System.Drawing.Point(116, 3);
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.Size = new System.Drawing.Size(180, 21);
            this.comboBoxServer.TabIndex = 1;
            // 
            // uc_NTPpicker
            // 
            this.Controls.Add(this.labelNTPindex);
            this.Controls.Add(this.comboBoxServer);
            this.Name = "uc_NTPpicker";
            this.Size = new System.Drawing.Size(300, 28);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelNTPindex;
        private System.Windows.Forms.ComboBox comboBoxServer;
    }
}
