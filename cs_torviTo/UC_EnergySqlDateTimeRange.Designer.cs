namespace cs_torviTo
{
    partial class UC_EnergySqlDateTimeRange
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
            this.radioButtonDay = new System.Windows.Forms.RadioButton();
            this.radioButtonMonth = new System.Windows.Forms.RadioButton();
            this.radioButtonYearByWeeks = new System.Windows.Forms.RadioButton();
            this.radioButtonYearByMonths = new System.Windows.Forms.RadioButton();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // radioButtonDay
            // 
            this.radioButtonDay.AutoSize = true;
            this.radioButtonDay.Checked = true;
            this.radioButtonDay.Location = new System.Drawing.Point(3, 3);
            this.radioButtonDay.Name = "radioButtonDay";
            this.radioButtonDay.Size = new System.Drawing.Size(44, 17);
            this.radioButtonDay.TabIndex = 0;
            this.radioButtonDay.TabStop = true;
            this.radioButtonDay.Text = "Day";
            this.radioButtonDay.UseVisualStyleBackColor = true;
            // 
            // radioButtonMonth
            // 
            this.radioButtonMonth.AutoSize = true;
            this.radioButtonMonth.Location = new System.Drawing.Point(3, 25);
            this.radioButtonMonth.Name = "radioButtonMonth";
            this.radioButtonMonth.Size = new System.Drawing.Size(55, 17);
            this.radioButtonMonth.TabIndex = 1;
            this.radioButtonMonth.Text = "Month";
            this.radioButtonMonth.UseVisualStyleBackColor = true;
            // 
            // radioButtonYearByWeeks
            // 
            this.radioButtonYearByWeeks.AutoSize = true;
            this.radioButtonYearByWeeks.Location = new System.Drawing.Point(3, 47);
            this.radioButtonYearByWeeks.Name = "radioButtonYearByWeeks";
            this.radioButtonYearByWeeks.Size = new System.Drawing.Size(95, 17);
            this.radioButtonYearByWeeks.TabIndex = 2;
            this.radioButtonYearByWeeks.Text = "Year by weeks";
            this.radioButtonYearByWeeks.UseVisualStyleBackColor = true;
            // 
            // radioButtonYearByMonths
            // 
            this.radioButtonYearByMonths.AutoSize = true;
            this.radioButtonYearByMonths.Location = new System.Drawing.Point(3, 69);
            this.radioButtonYearByMonths.Name = "radioButtonYearByMonths";
            this.radioButtonYearByMonths.Size = new System.Drawing.Size(99, 17);
            this.radioButtonYearByMonths.TabIndex = 3;
            this.radioButtonYearByMonths.Text = "Year by months";
            this.radioButtonYearByMonths.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDate.Location = new System.Drawing.Point(3, 95);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerDate.TabIndex = 4;
            // 
            // UC_EnergySqlDateTimeRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateTimePickerDate);
            this.Controls.Add(this.radioButtonYearByMonths);
            this.Controls.Add(this.radioButtonYearByWeeks);
            this.Controls.Add(this.radioButtonMonth);
            this.Controls.Add(this.radioButtonDay);
            this.MaximumSize = new System.Drawing.Size(200, 180);
            this.Name = "UC_EnergySqlDateTimeRange";
            this.Size = new System.Drawing.Size(200, 125);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonDay;
        private System.Windows.Forms.RadioButton radioButtonMonth;
        private System.Windows.Forms.RadioButton radioButtonYearByWeeks;
        private System.Windows.Forms.RadioButton radioButtonYearByMonths;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
    }
}
