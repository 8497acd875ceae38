namespace PMS.CustomComponents
{
    partial class uc_Alarm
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
            this.groupBoxAlarm = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSource = new System.Windows.Forms.Label();
            this.comboBoxSource = new System.Windows.Forms.ComboBox();
            this.labelOperand = new System.Windows.Forms.Label();
            this.comboBoxOperand = new System.Windows.Forms.ComboBox();
            this.labelLimit = new System.Windows.Forms.Label();
            this.numericUpDownLimit = new System.Windows.Forms.NumericUpDown();
            this.labelDuration = new System.Windows.Forms.Label();
            this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this.labelMinTime = new System.Windows.Forms.Label();
            this.numericUpDownMinTime = new System.Windows.Forms.NumericUpDown();
            this.groupBoxAlarm.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAlarm
            // 
            this.groupBoxAlarm.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAlarm.Name = "groupBoxAlarm";
            this.groupBoxAlarm.TabIndex = 0;
            this.groupBoxAlarm.TabStop = false;
            this.groupBoxAlarm.Text = "Alarm";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelSource, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSource, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelOperand, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOperand, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelLimit, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownLimit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDuration, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownDuration, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMinTime, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownMinTime, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelSource
            // 
            this.labelSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSource.AutoSize = true;
            this.labelSource.Name = "labelSource";
            this.labelSource.Text = "Value";
            // 
            // comboBoxSource
            // 
            this.comboBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSource.Name = "comboBoxSource";
            this.comboBoxSource.Size = new System.Drawing.Size(200, 21);
            this.comboBoxSource.TabIndex = 0;
            // 
            // labelOperand
            // 
            this.labelOperand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperand.AutoSize = true;
            this.labelOperand.Name = "labelOperand";
            this.labelOperand.Text = "Operand";
            // 
            // comboBoxOperand
            // 
            this.comboBoxOperand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperand.Name = "comboBoxOperand";
            this.comboBoxOperand.Size = new System.Drawing.Size(60, 21);
            this.comboBoxOperand.TabIndex = 1;
            // 
            // labelLimit
            // 
            this.labelLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLimit.AutoSize = true;
            this.labelLimit.Name = "labelLimit";
            this.labelLimit.Text = "Limit";
            // 
            // numericUpDownLimit
            // 
            this.numericUpDownLimit.DecimalPlaces = 2;
            this.numericUpDownLimit.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDownLimit.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericUpDownLimit.Name = "numericUpDownLimit";
            this.numericUpDownLimit.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownLimit.TabIndex = 2;
            // 
            // labelDuration
            // 
            this.labelDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDuration.AutoSize = true;
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Text = "Duration (s)";
            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownDuration.TabIndex = 3;
            // 
            // labelMinTime
            // 
            this.labelMinTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMinTime.AutoSize = true;
            this.labelMinTime.Name = "labelMinTime";
            this.labelMinTime.Text = "Minimum time (s)";
            // 
            // numericUpDownMinTime
            // 
            this.numericUpDownMinTime.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownMinTime.Name = "numericUpDownMinTime";
            this.numericUpDownMinTime.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownMinTime.TabIndex = 4;
            // 
            // uc_Alarm
            // 
            this.Controls.Add(this.groupBoxAlarm);
            this.Name = "uc_Alarm";
            this.Size = new System.Drawing.Size(340, 170);
            this.groupBoxAlarm.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinTime)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAlarm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.ComboBox comboBoxSource;
        private System.Windows.Forms.Label labelOperand;
        private System.Windows.Forms.ComboBox comboBoxOperand;
        private System.Windows.Forms.Label labelLimit;
        private System.Windows.Forms.NumericUpDown numericUpDownLimit;
        private System.Windows.Forms.Label labelDuration;
        private System.Windows.Forms.NumericUpDown numericUpDownDuration;
        private System.Windows.Forms.Label labelMinTime;
        private System.Windows.Forms.NumericUpDown numericUpDownMinTime;
    }
}
