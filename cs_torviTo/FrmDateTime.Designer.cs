namespace cs_torviTo
{
    partial class FrmDateTime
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
            this.uC_SqlDateTimeRange1 = new cs_torviTo.UC_SqlDateTimeRange();
            this.uC_EnergySqlDateTimeRange1 = new cs_torviTo.UC_EnergySqlDateTimeRange();
            this.SuspendLayout();
            // 
            // uC_SqlDateTimeRange1
            // 
            this.uC_SqlDateTimeRange1.Location = new System.Drawing.Point(6, 6);
            this.uC_SqlDateTimeRange1.MaximumSize = new System.Drawing.Size(200, 180);
            this.uC_SqlDateTimeRange1.Name = "uC_SqlDateTimeRange1";
            this.uC_SqlDateTimeRange1.Res = null;
            this.uC_SqlDateTimeRange1.Size = new System.Drawing.Size(200, 170);
            this.uC_SqlDateTimeRange1.TabIndex = 0;
            // 
            // uC_EnergySqlDateTimeRange1
            // 
            this.uC_EnergySqlDateTimeRange1.Location = new System.Drawing.Point(6, 6);
            this.uC_EnergySqlDateTimeRange1.MaximumSize = new System.Drawing.Size(200, 180);
            this.uC_EnergySqlDateTimeRange1.Name = "uC_EnergySqlDateTimeRange1";
            this.uC_EnergySqlDateTimeRange1.Res = null;
            this.uC_EnergySqlDateTimeRange1.Size = new System.Drawing.Size(200, 125);
            this.uC_EnergySqlDateTimeRange1.TabIndex = 1;
            this.uC_EnergySqlDateTimeRange1.Visible = false;
            // 
            // FrmDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 261);
            this.Controls.Add(this.uC_EnergySqlDateTimeRange1);
            this.Controls.Add(this.uC_SqlDateTimeRange1);
            this.Name = "FrmDateTime";
            this.Text = "Interval";
            this.ResumeLayout(false);

        }

        #endregion

        public cs_torviTo.UC_SqlDateTimeRange uC_SqlDateTimeRange1;
        public cs_torviTo.UC_EnergySqlDateTimeRange uC_EnergySqlDateTimeRange1;
    }
}
