namespace cs_torviTo.Charts
{
    partial class FrmInfoTable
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
            this.dataGridViewInfo = new System.Windows.Forms.DataGridView();
            this.ColumnColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDateTimeMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDateTimeMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAverage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInfo)).BeginInit();
            this.panelChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChart
            // 
            this.panelChart.Controls.Add(this.dataGridViewInfo);
            // 
            // panel1
            // 
            this.panel1.Visible = false;
            // 
            // dataGridViewInfo
            // 
            this.dataGridViewInfo.AllowUserToAddRows = false;
            this.dataGridViewInfo.AllowUserToDeleteRows = false;
            this.dataGridViewInfo.AutoGenerateColumns = false;
            this.dataGridViewInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnColumn,
            this.ColumnMin,
            this.ColumnDateTimeMin,
            this.ColumnMax,
            this.ColumnDateTimeMax,
            this.ColumnAverage,
            this.ColumnSum,
            this.ColumnCount});
            this.dataGridViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewInfo.Name = "dataGridViewInfo";
            this.dataGridViewInfo.ReadOnly = true;
            this.dataGridViewInfo.RowHeadersVisible = false;
            this.dataGridViewInfo.Size = new System.Drawing.Size(694, 446);
            this.dataGridViewInfo.TabIndex = 0;
            // 
            // ColumnColumn
            // 
            this.ColumnColumn.DataPropertyName = "Column";
            this.ColumnColumn.HeaderText = "Column";
            this.ColumnColumn.Name = "ColumnColumn";
            this.ColumnColumn.ReadOnly = true;
            this.ColumnColumn.Width = 180;
            // 
            // ColumnMin
            // 
            this.ColumnMin.DefaultCellStyle.Format = "N3";
            this.ColumnMin.DataPropertyName = "MIN";
            this.ColumnMin.HeaderText = "Min";
            this.ColumnMin.Name = "ColumnMin";
            this.ColumnMin.ReadOnly = true;
            this.ColumnMin.Width = 80;
            // 
            // ColumnDateTimeMin
            // 
            this.ColumnDateTimeMin.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
            this.ColumnDateTimeMin.DataPropertyName = "DateTimeMIN";
            this.ColumnDateTimeMin.HeaderText = "Time of min";
            this.ColumnDateTimeMin.Name = "ColumnDateTimeMin";
            this.ColumnDateTimeMin.ReadOnly = true;
            this.ColumnDateTimeMin.Width = 130;
            // 
            // ColumnMax
            // 
            this.ColumnMax.DefaultCellStyle.Format = "N3";
            this.ColumnMax.DataPropertyName = "MAX";
            this.ColumnMax.HeaderText = "Max";
            this.ColumnMax.Name = "ColumnMax";
            this.ColumnMax.ReadOnly = true;
            this.ColumnMax.Width = 80;
            // 
            // ColumnDateTimeMax
            // 
            this.ColumnDateTimeMax.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
            this.ColumnDateTimeMax.DataPropertyName = "DateTimeMAX";
            this.ColumnDateTimeMax.HeaderText = "Time of max";
            this.ColumnDateTimeMax.Name = "ColumnDateTimeMax";
            this.ColumnDateTimeMax.ReadOnly = true;
            this.ColumnDateTimeMax.Width = 130;
            // 
            // ColumnAverage
            // 
            this.ColumnAverage.DefaultCellStyle.Format = "N3";
            this.ColumnAverage.DataPropertyName = "AVERAGE";
            this.ColumnAverage.HeaderText = "Average";
            this.ColumnAverage.Name = "ColumnAverage";
            this.ColumnAverage.ReadOnly = true;
            this.ColumnAverage.Width = 80;
            // 
            // ColumnSum
            // 
            this.ColumnSum.DefaultCellStyle.Format = "N3";
            this.ColumnSum.DataPropertyName = "Sum";
            this.ColumnSum.HeaderText = "Sum";
            this.ColumnSum.Name = "ColumnSum";
            this.ColumnSum.ReadOnly = true;
            this.ColumnSum.Width = 80;
            // 
            // ColumnCount
            // 
            this.ColumnCount.DataPropertyName = "Count";
            this.ColumnCount.HeaderText = "Count";
            this.ColumnCount.Name = "ColumnCount";
            this.ColumnCount.ReadOnly = true;
            this.ColumnCount.Width = 60;
            // 
            // FrmInfoTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(694, 476);
            this.Name = "FrmInfoTable";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInfo)).EndInit();
            this.panelChart.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDateTimeMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDateTimeMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAverage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCount;
    }
}
