namespace PmsReport
{
    partial class MainSettings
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
            this.numericUpDownMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.labelMarginLeft = new System.Windows.Forms.Label();
            this.groupBoxMargins = new System.Windows.Forms.GroupBox();
            this.labelMarginBottom = new System.Windows.Forms.Label();
            this.numericUpDownMarginBottom = new System.Windows.Forms.NumericUpDown();
            this.labelMarginTop = new System.Windows.Forms.Label();
            this.numericUpDownMarginTop = new System.Windows.Forms.NumericUpDown();
            this.labelMarginRight = new System.Windows.Forms.Label();
            this.numericUpDownMarginRight = new System.Windows.Forms.NumericUpDown();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxTimeInterval = new System.Windows.Forms.GroupBox();
            this.checkBoxUseForAll = new System.Windows.Forms.CheckBox();
            this.uC_SqlDateTimeRange1 = new cs_torviTo.UC_SqlDateTimeRange();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginLeft)).BeginInit();
            this.groupBoxMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginRight)).BeginInit();
            this.groupBoxTimeInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownMarginLeft
            // 
            this.numericUpDownMarginLeft.DecimalPlaces = 2;
            this.numericUpDownMarginLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownMarginLeft.Location = new System.Drawing.Point(59, 19);
            this.numericUpDownMarginLeft.Name = "numericUpDownMarginLeft";
            this.numericUpDownMarginLeft.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMarginLeft.TabIndex = 0;
            // 
            // labelMarginLeft
            // 
            this.labelMarginLeft.AutoSize = true;
            this.labelMarginLeft.Location = new System.Drawing.Point(6, 21);
            this.labelMarginLeft.Name = "labelMarginLeft";
            this.labelMarginLeft.Size = new System.Drawing.Size(25, 13);
            this.labelMarginLeft.TabIndex = 1;
            this.labelMarginLeft.Text = "Left";
            // 
            // groupBoxMargins
            // 
            this.groupBoxMargins.Controls.Add(this.labelMarginBottom);
            this.groupBoxMargins.Controls.Add(this.numericUpDownMarginBottom);
            this.groupBoxMargins.Controls.Add(this.labelMarginTop);
            this.groupBoxMargins.Controls.Add(this.numericUpDownMarginTop);
            this.groupBoxMargins.Controls.Add(this.labelMarginRight);
            this.groupBoxMargins.Controls.Add(this.numericUpDownMarginRight);
            this.groupBoxMargins.Controls.Add(this.labelMarginLeft);
            this.groupBoxMargins.Controls.Add(this.numericUpDownMarginLeft);
            this.groupBoxMargins.Location = new System.Drawing.Point(12, 12);
            this.groupBoxMargins.Name = "groupBoxMargins";
            this.groupBoxMargins.Size = new System.Drawing.Size(195, 226);
            this.groupBoxMargins.TabIndex = 2;
            this.groupBoxMargins.TabStop = false;
            this.groupBoxMargins.Text = "Margins";
            // 
            // labelMarginBottom
            // 
            this.labelMarginBottom.AutoSize = true;
            this.labelMarginBottom.Location = new System.Drawing.Point(6, 99);
            this.labelMarginBottom.Name = "labelMarginBottom";
            this.labelMarginBottom.Size = new System.Drawing.Size(40, 13);
            this.labelMarginBottom.TabIndex = 7;
            this.labelMarginBottom.Text = "Bottom";
            // 
            // numericUpDownMarginBottom
            // 
            this.numericUpDownMarginBottom.DecimalPlaces = 2;
            this.numericUpDownMarginBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownMarginBottom.Location = new System.Drawing.Point(59, 97);
            this.numericUpDownMarginBottom.Name = "numericUpDownMarginBottom";
            this.numericUpDownMarginBottom.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMarginBottom.TabIndex = 6;
            // 
            // labelMarginTop
            // 
            this.labelMarginTop.AutoSize = true;
            this.labelMarginTop.Location = new System.Drawing.Point(6, 73);
            this.labelMarginTop.Name = "labelMarginTop";
            this.labelMarginTop.Size = new System.Drawing.Size(26, 13);
            this.labelMarginTop.TabIndex = 5;
            this.labelMarginTop.Text = "Top";
            // 
            // numericUpDownMarginTop
            // 
            this.numericUpDownMarginTop.DecimalPlaces = 2;
            this.numericUpDownMarginTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownMarginTop.Location = new System.Drawing.Point(59, 71);
            this.numericUpDownMarginTop.Name = "numericUpDownMarginTop";
            this.numericUpDownMarginTop.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMarginTop.TabIndex = 4;
            // 
            // labelMarginRight
            // 
            this.labelMarginRight.AutoSize = true;
            this.labelMarginRight.Location = new System.Drawing.Point(6, 47);
            this.labelMarginRight.Name = "labelMarginRight";
            this.labelMarginRight.Size = new System.Drawing.Size(32, 13);
            this.labelMarginRight.TabIndex = 3;
            this.labelMarginRight.Text = "Right";
            // 
            // numericUpDownMarginRight
            // 
            this.numericUpDownMarginRight.DecimalPlaces = 2;
            this.numericUpDownMarginRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownMarginRight.Location = new System.Drawing.Point(59, 45);
            this.numericUpDownMarginRight.Name = "numericUpDownMarginRight";
            this.numericUpDownMarginRight.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMarginRight.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(697, 526);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(616, 526);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxTimeInterval
            // 
            this.groupBoxTimeInterval.Controls.Add(this.checkBoxUseForAll);
            this.groupBoxTimeInterval.Controls.Add(this.uC_SqlDateTimeRange1);
            this.groupBoxTimeInterval.Location = new System.Drawing.Point(213, 12);
            this.groupBoxTimeInterval.Name = "groupBoxTimeInterval";
            this.groupBoxTimeInterval.Size = new System.Drawing.Size(216, 226);
            this.groupBoxTimeInterval.TabIndex = 5;
            this.groupBoxTimeInterval.TabStop = false;
            this.groupBoxTimeInterval.Text = "Time interval";
            // 
            // checkBoxUseForAll
            // 
            this.checkBoxUseForAll.AutoSize = true;
            this.checkBoxUseForAll.Location = new System.Drawing.Point(6, 19);
            this.checkBoxUseForAll.Name = "checkBoxUseForAll";
            this.checkBoxUseForAll.Size = new System.Drawing.Size(172, 17);
            this.checkBoxUseForAll.TabIndex = 1;
            this.checkBoxUseForAll.Text = "Use same interval for all values";
            this.checkBoxUseForAll.UseVisualStyleBackColor = true;
            this.checkBoxUseForAll.CheckedChanged += new System.EventHandler(this.checkBoxUseForAll_CheckedChanged);
            // 
            // uC_SqlDateTimeRange1
            // 
            this.uC_SqlDateTimeRange1.Enabled = false;
            this.uC_SqlDateTimeRange1.From = new System.DateTime(2016, 1, 7, 11, 39, 49, 193);
            this.uC_SqlDateTimeRange1.Location = new System.Drawing.Point(6, 42);
            this.uC_SqlDateTimeRange1.MaximumSize = new System.Drawing.Size(200, 180);
            this.uC_SqlDateTimeRange1.Name = "uC_SqlDateTimeRange1";
            this.uC_SqlDateTimeRange1.Res = null;
            this.uC_SqlDateTimeRange1.Size = new System.Drawing.Size(200, 180);
            this.uC_SqlDateTimeRange1.TabIndex = 0;
            this.uC_SqlDateTimeRange1.To = new System.DateTime(2016, 1, 7, 11, 39, 49, 193);
            // 
            // MainSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.groupBoxTimeInterval);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxMargins);
            this.Name = "MainSettings";
            this.Text = "MainSettings";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginLeft)).EndInit();
            this.groupBoxMargins.ResumeLayout(false);
            this.groupBoxMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginRight)).EndInit();
            this.groupBoxTimeInterval.ResumeLayout(false);
            this.groupBoxTimeInterval.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDownMarginLeft;
        private System.Windows.Forms.Label labelMarginLeft;
        private System.Windows.Forms.GroupBox groupBoxMargins;
        private System.Windows.Forms.Label labelMarginRight;
        private System.Windows.Forms.NumericUpDown numericUpDownMarginRight;
        private System.Windows.Forms.Label labelMarginBottom;
        private System.Windows.Forms.NumericUpDown numericUpDownMarginBottom;
        private System.Windows.Forms.Label labelMarginTop;
        private System.Windows.Forms.NumericUpDown numericUpDownMarginTop;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBoxTimeInterval;
        private System.Windows.Forms.CheckBox checkBoxUseForAll;
        public cs_torviTo.UC_SqlDateTimeRange uC_SqlDateTimeRange1;
    }
}
