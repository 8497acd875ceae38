namespace PMS
{
    partial class uc_TimeIntervalPickerHMS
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.numericUpDownHours = new System.Windows.Forms.NumericUpDown();
            this.labelHours = new System.Windows.Forms.Label();
            this.numericUpDownMinutes = new System.Windows.Forms.NumericUpDown();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.numericUpDownSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.numericUpDownMilliseconds = new System.Windows.Forms.NumericUpDown();
            this.labelMilliseconds = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMilliseconds)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.numericUpDownHours);
            this.flowLayoutPanel1.Controls.Add(this.labelHours);
            this.flowLayoutPanel1.Controls.Add(this.numericUpDownMinutes);
            this.flowLayoutPanel1.Controls.Add(this.labelMinutes);
            this.flowLayoutPanel1.Controls.Add(this.numericUpDownSeconds);
            this.flowLayoutPanel1.Controls.Add(this.labelSeconds);
            this.flowLayoutPanel1.Controls.Add(this.numericUpDownMilliseconds);
            this.flowLayoutPanel1.Controls.Add(this.labelMilliseconds);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // numericUpDownHours
            // 
            this.numericUpDownHours.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDownHours.Name = "numericUpDownHours";
            this.numericUpDownHours.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownHours.TabIndex = 0;
            // 
            // labelHours
            // 
            this.labelHours.AutoSize = true;
            this.labelHours.Name = "labelHours";
            this.labelHours.Text = "h";
            // 
            // numericUpDownMinutes
            // 
            this.numericUpDownMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownMinutes.Name = "numericUpDownMinutes";
            this.numericUpDownMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownMinutes.TabIndex = 1;
            // 
            // labelMinutes
            // 
            this.labelMinutes.AutoSize = true;
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Text = "min";
            // 
            // numericUpDownSeconds
            // 
            this.numericUpDownSeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownSeconds.Name = "numericUpDownSeconds";
            this.numericUpDownSeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownSeconds.TabIndex = 2;
            // 
            // labelSeconds
            // 
            this.labelSeconds.AutoSize = true;
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Text = "s";
            // 
            // numericUpDownMilliseconds
            // 
            this.numericUpDownMilliseconds.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericUpDownMilliseconds.Name = "numericUpDownMilliseconds";
            this.numericUpDownMilliseconds.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownMilliseconds.TabIndex = 3;
            // 
            // labelMilliseconds
            // 
            this.labelMilliseconds.AutoSize = true;
            this.labelMilliseconds.Name = "labelMilliseconds";
            this.labelMilliseconds.Text = "ms";
            // 
            // uc_TimeIntervalPickerHMS
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "uc_TimeIntervalPickerHMS";
            this.Size = new System.Drawing.Size(330, 28);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMilliseconds)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.NumericUpDown numericUpDownHours;
        private System.Windows.Forms.Label labelHours;
        private System.Windows.Forms.NumericUpDown numericUpDownMinutes;
        private System.Windows.Forms.Label labelMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownSeconds;
        private System.Windows.Forms.Label labelSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownMilliseconds;
        private System.Windows.Forms.Label labelMilliseconds;
    }
}
