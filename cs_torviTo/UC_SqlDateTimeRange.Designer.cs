namespace cs_torviTo
{
    partial class UC_SqlDateTimeRange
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
            this.radioButtonToday = new System.Windows.Forms.RadioButton();
            this.radioButtonLastweek = new System.Windows.Forms.RadioButton();
            this.radioButtonLastmonth = new System.Windows.Forms.RadioButton();
            this.radioButtonLastYear = new System.Windows.Forms.RadioButton();
            this.radioButtonInterval = new System.Windows.Forms.RadioButton();
            this.labelFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.labelTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // radioButtonToday
            // 
            this.radioButtonToday.AutoSize = true;
            this.radioButtonToday.Location = new System.Drawing.Point(3, 3);
            this.radioButtonToday.Name = "radioButtonToday";
            this.radioButtonToday.Size = new System.Drawing.Size(55, 17);
            this.radioButtonToday.TabIndex = 0;
            this.radioButtonToday.Text = "Today";
            this.radioButtonToday.UseVisualStyleBackColor = true;
            this.radioButtonToday.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonLastweek
            // 
            this.radioButtonLastweek.AutoSize = true;
            this.radioButtonLastweek.Location = new System.Drawing.Point(3, 25);
            this.radioButtonLastweek.Name = "radioButtonLastweek";
            this.radioButtonLastweek.Size = new System.Drawing.Size(54, 17);
            this.radioButtonLastweek.TabIndex = 1;
            this.radioButtonLastweek.Text = "Week";
            this.radioButtonLastweek.UseVisualStyleBackColor = true;
            this.radioButtonLastweek.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonLastmonth
            // 
            this.radioButtonLastmonth.AutoSize = true;
            this.radioButtonLastmonth.Checked = true;
            this.radioButtonLastmonth.Location = new System.Drawing.Point(3, 47);
            this.radioButtonLastmonth.Name = "radioButtonLastmonth";
            this.radioButtonLastmonth.Size = new System.Drawing.Size(55, 17);
            this.radioButtonLastmonth.TabIndex = 2;
            this.radioButtonLastmonth.TabStop = true;
            this.radioButtonLastmonth.Text = "Month";
            this.radioButtonLastmonth.UseVisualStyleBackColor = true;
            this.radioButtonLastmonth.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonLastYear
            // 
            this.radioButtonLastYear.AutoSize = true;
            this.radioButtonLastYear.Location = new System.Drawing.Point(3, 69);
            this.radioButtonLastYear.Name = "radioButtonLastYear";
            this.radioButtonLastYear.Size = new System.Drawing.Size(47, 17);
            this.radioButtonLastYear.TabIndex = 3;
            this.radioButtonLastYear.Text = "Year";
            this.radioButtonLastYear.UseVisualStyleBackColor = true;
            this.radioButtonLastYear.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonInterval
            // 
            this.radioButtonInterval.AutoSize = true;
            this.radioButtonInterval.Location = new System.Drawing.Point(3, 91);
            this.radioButtonInterval.Name = "radioButtonInterval";
            this.radioButtonInterval.Size = new System.Drawing.Size(60, 17);
            this.radioButtonInterval.TabIndex = 4;
            this.radioButtonInterval.Text = "Interval";
            this.radioButtonInterval.UseVisualStyleBackColor = true;
            this.radioButtonInterval.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // labelFrom
            // 
            this.labelFrom.Location = new System.Drawing.Point(3, 117);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(40, 20);
            this.labelFrom.TabIndex = 5;
            this.labelFrom.Text = "From";
            this.labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerFrom.Enabled = false;
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(46, 117);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerFrom.TabIndex = 6;
            // 
            // labelTo
            // 
            this.labelTo.Location = new System.Drawing.Point(3, 143);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(40, 20);
            this.labelTo.TabIndex = 7;
            this.labelTo.Text = "To";
            this.labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerTo.Enabled = false;
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(46, 143);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerTo.TabIndex = 8;
            // 
            // UC_SqlDateTimeRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.radioButtonInterval);
            this.Controls.Add(this.radioButtonLastYear);
            this.Controls.Add(this.radioButtonLastmonth);
            this.Controls.Add(this.radioButtonLastweek);
            this.Controls.Add(this.radioButtonToday);
            this.MaximumSize = new System.Drawing.Size(200, 180);
            this.Name = "UC_SqlDateTimeRange";
            this.Size = new System.Drawing.Size(200, 170);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.RadioButton radioButtonToday;
        public System.Windows.Forms.RadioButton radioButtonLastweek;
        public System.Windows.Forms.RadioButton radioButtonLastmonth;
        public System.Windows.Forms.RadioButton radioButtonLastYear;
        public System.Windows.Forms.RadioButton radioButtonInterval;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label labelTo;
        public System.Windows.Forms.DateTimePicker dateTimePickerTo;
    }
}
