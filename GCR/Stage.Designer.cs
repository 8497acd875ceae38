namespace GCR
{
    partial class Stage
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
            this.groupBoxStage = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelStage = new System.Windows.Forms.TableLayoutPanel();
            this.label_STAGE_STATUS = new System.Windows.Forms.Label();
            this.comboBox_STAGE_STATUS = new System.Windows.Forms.ComboBox();
            this.label_STAGE_POWER = new System.Windows.Forms.Label();
            this.numericUpDown_STAGE_POWER = new System.Windows.Forms.NumericUpDown();
            this.label_STAGE_DISCHARGE = new System.Windows.Forms.Label();
            this.numericUpDown_STAGE_DISCHARGE = new System.Windows.Forms.NumericUpDown();
            this.label_STAGE_OFFDELAY = new System.Windows.Forms.Label();
            this.numericUpDown_STAGE_OFFDELAY = new System.Windows.Forms.NumericUpDown();
            this.label_STAGE_OFFCOUNT = new System.Windows.Forms.Label();
            this.numericUpDown_STAGE_OFFCOUNT = new System.Windows.Forms.NumericUpDown();
            this.label_STAGE_FLAGS = new System.Windows.Forms.Label();
            this.groupBoxStage.SuspendLayout();
            this.tableLayoutPanelStage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_STAGE_POWER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_STAGE_DISCHARGE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_STAGE_OFFDELAY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_STAGE_OFFCOUNT)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStage
            // 
            this.groupBoxStage.Controls.Add(this.tableLayoutPanelStage);
            this.groupBoxStage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxStage.Name = "groupBoxStage";
            this.groupBoxStage.TabIndex = 0;
            this.groupBoxStage.TabStop = false;
            this.groupBoxStage.Text = "Stage";
            // 
            // tableLayoutPanelStage
            // 
            this.tableLayoutPanelStage.ColumnCount = 1;
            this.tableLayoutPanelStage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStage.Controls.Add(this.label_STAGE_STATUS, 0, 0);
            this.tableLayoutPanelStage.Controls.Add(this.comboBox_STAGE_STATUS, 0, 1);
            this.tableLayoutPanelStage.Controls.Add(this.label_STAGE_POWER, 0, 2);
            this.tableLayoutPanelStage.Controls.Add(this.numericUpDown_STAGE_POWER, 0, 3);
            this.tableLayoutPanelStage.Controls.Add(this.label_STAGE_DISCHARGE, 0, 4);
            this.tableLayoutPanelStage.Controls.Add(this.numericUpDown_STAGE_DISCHARGE, 0, 5);
            this.tableLayoutPanelStage.Controls.Add(this.label_STAGE_OFFDELAY, 0, 6);
            this.tableLayoutPanelStage.Controls.Add(this.numericUpDown_STAGE_OFFDELAY, 0, 7);
            this.tableLayoutPanelStage.Controls.Add(this.label_STAGE_OFFCOUNT, 0, 8);
            this.tableLayoutPanelStage.Controls.Add(this.numericUpDown_STAGE_OFFCOUNT, 0, 9);
            this.tableLayoutPanelStage.Controls.Add(this.label_STAGE_FLAGS, 0, 10);
            this.tableLayoutPanelStage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStage.Name = "tableLayoutPanelStage";
            this.tableLayoutPanelStage.RowCount = 11;
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStage.TabIndex = 0;
            // 
            // label_STAGE_STATUS
            // 
            this.label_STAGE_STATUS.AutoSize = true;
            this.label_STAGE_STATUS.Name = "label_STAGE_STATUS";
            this.label_STAGE_STATUS.TabIndex = 0;
            this.label_STAGE_STATUS.Text = "Mode";
            // 
            // comboBox_STAGE_STATUS
            // 
            this.comboBox_STAGE_STATUS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_STAGE_STATUS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_STAGE_STATUS.Name = "comboBox_STAGE_STATUS";
            this.comboBox_STAGE_STATUS.TabIndex = 1;
            // 
            // label_STAGE_POWER
            // 
            this.label_STAGE_POWER.AutoSize = true;
            this.label_STAGE_POWER.Name = "label_STAGE_POWER";
            this.label_STAGE_POWER.TabIndex = 2;
            this.label_STAGE_POWER.Text = "Power [kvar]";
            // 
            // numericUpDown_STAGE_POWER
            // 
            this.numericUpDown_STAGE_POWER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDown_STAGE_POWER.DecimalPlaces = 1;
            this.numericUpDown_STAGE_POWER.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_STAGE_POWER.Name = "numericUpDown_STAGE_POWER";
            this.numericUpDown_STAGE_POWER.TabIndex = 3;
            // 
            // label_STAGE_DISCHARGE
            // 
            this.label_STAGE_DISCHARGE.AutoSize = true;
            this.label_STAGE_DISCHARGE.Name = "label_STAGE_DISCHARGE";
            this.label_STAGE_DISCHARGE.TabIndex = 4;
            this.label_STAGE_DISCHARGE.Text = "Discharge time [s]";
            // 
            // numericUpDown_STAGE_DISCHARGE
            // 
            this.numericUpDown_STAGE_DISCHARGE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDown_STAGE_DISCHARGE.DecimalPlaces = 1;
            this.numericUpDown_STAGE_DISCHARGE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_STAGE_DISCHARGE.Name = "numericUpDown_STAGE_DISCHARGE";
            this.numericUpDown_STAGE_DISCHARGE.TabIndex = 5;
            // 
            // label_STAGE_OFFDELAY
            // 
            this.label_STAGE_OFFDELAY.AutoSize = true;
            this.label_STAGE_OFFDELAY.Name = "label_STAGE_OFFDELAY";
            this.label_STAGE_OFFDELAY.TabIndex = 6;
            this.label_STAGE_OFFDELAY.Text = "Switch-off delay [s]";
            // 
            // numericUpDown_STAGE_OFFDELAY
            // 
            this.numericUpDown_STAGE_OFFDELAY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDown_STAGE_OFFDELAY.DecimalPlaces = 1;
            this.numericUpDown_STAGE_OFFDELAY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_STAGE_OFFDELAY.Name = "numericUpDown_STAGE_OFFDELAY";
            this.numericUpDown_STAGE_OFFDELAY.TabIndex = 7;
            // 
            // label_STAGE_OFFCOUNT
            // 
            this.label_STAGE_OFFCOUNT.AutoSize = true;
            this.label_STAGE_OFFCOUNT.Name = "label_STAGE_OFFCOUNT";
            this.label_STAGE_OFFCOUNT.TabIndex = 8;
            this.label_STAGE_OFFCOUNT.Text = "Switching count";
            // 
            // numericUpDown_STAGE_OFFCOUNT
            // 
            this.numericUpDown_STAGE_OFFCOUNT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDown_STAGE_OFFCOUNT.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_STAGE_OFFCOUNT.Name = "numericUpDown_STAGE_OFFCOUNT";
            this.numericUpDown_STAGE_OFFCOUNT.TabIndex = 9;
            // 
            // label_STAGE_FLAGS
            // 
            this.label_STAGE_FLAGS.AutoSize = true;
            this.label_STAGE_FLAGS.Name = "label_STAGE_FLAGS";
            this.label_STAGE_FLAGS.TabIndex = 10;
            this.label_STAGE_FLAGS.Text = "0x0000";
            // 
            // Stage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxStage);
            this.Name = "Stage";
            this.Size = new System.Drawing.Size(130, 290);
            this.groupBoxStage.ResumeLayout(false);
            this.tableLayoutPanelStage.ResumeLayout(false);
            this.tableLayoutPanelStage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_STAGE_POWER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_STAGE_DISCHARGE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_STAGE_OFFDELAY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_STAGE_OFFCOUNT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxStage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStage;
        private System.Windows.Forms.Label label_STAGE_STATUS;
        private System.Windows.Forms.ComboBox comboBox_STAGE_STATUS;
        private System.Windows.Forms.Label label_STAGE_POWER;
        private System.Windows.Forms.NumericUpDown numericUpDown_STAGE_POWER;
        private System.Windows.Forms.Label label_STAGE_DISCHARGE;
        public System.Windows.Forms.NumericUpDown numericUpDown_STAGE_DISCHARGE;
        private System.Windows.Forms.Label label_STAGE_OFFDELAY;
        public System.Windows.Forms.NumericUpDown numericUpDown_STAGE_OFFDELAY;
        private System.Windows.Forms.Label label_STAGE_OFFCOUNT;
        public System.Windows.Forms.NumericUpDown numericUpDown_STAGE_OFFCOUNT;
        private System.Windows.Forms.Label label_STAGE_FLAGS;
    }
}
