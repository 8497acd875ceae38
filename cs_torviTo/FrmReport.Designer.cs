namespace cs_torviTo
{
    partial class FrmReport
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelReport = new System.Windows.Forms.Label();
            this.labelNominal = new System.Windows.Forms.Label();
            this.numericUpDownNominal = new System.Windows.Forms.NumericUpDown();
            this.buttonSavePdf = new System.Windows.Forms.Button();
            this.dataGridViewCriteria = new System.Windows.Forms.DataGridView();
            this.dataGridViewEvents = new System.Windows.Forms.DataGridView();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNominal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonSavePdf);
            this.panelTop.Controls.Add(this.numericUpDownNominal);
            this.panelTop.Controls.Add(this.labelNominal);
            this.panelTop.Controls.Add(this.labelReport);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(884, 84);
            this.panelTop.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(0, 20);
            this.labelTitle.TabIndex = 0;
            // 
            // labelReport
            // 
            this.labelReport.AutoSize = true;
            this.labelReport.Location = new System.Drawing.Point(12, 34);
            this.labelReport.Name = "labelReport";
            this.labelReport.Size = new System.Drawing.Size(0, 13);
            this.labelReport.TabIndex = 1;
            // 
            // labelNominal
            // 
            this.labelNominal.AutoSize = true;
            this.labelNominal.Location = new System.Drawing.Point(12, 58);
            this.labelNominal.Name = "labelNominal";
            this.labelNominal.Size = new System.Drawing.Size(86, 13);
            this.labelNominal.TabIndex = 2;
            this.labelNominal.Text = "Nominal voltage";
            // 
            // numericUpDownNominal
            // 
            this.numericUpDownNominal.DecimalPlaces = 1;
            this.numericUpDownNominal.Location = new System.Drawing.Point(160, 56);
            this.numericUpDownNominal.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownNominal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownNominal.Name = "numericUpDownNominal";
            this.numericUpDownNominal.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownNominal.TabIndex = 3;
            this.numericUpDownNominal.Value = new decimal(new int[] { 230, 0, 0, 0 });
            this.numericUpDownNominal.ValueChanged += new System.EventHandler(this.NumericUpDownNominalValueChanged);
            // 
            // buttonSavePdf
            // 
            this.buttonSavePdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSavePdf.Location = new System.Drawing.Point(772, 53);
            this.buttonSavePdf.Name = "buttonSavePdf";
            this.buttonSavePdf.Size = new System.Drawing.Size(100, 23);
            this.buttonSavePdf.TabIndex = 4;
            this.buttonSavePdf.Text = "Save PDF";
            this.buttonSavePdf.UseVisualStyleBackColor = true;
            this.buttonSavePdf.Click += new System.EventHandler(this.ButtonSavePdfClick);
            // 
            // dataGridViewCriteria
            // 
            this.dataGridViewCriteria.AllowUserToAddRows = false;
            this.dataGridViewCriteria.AllowUserToDeleteRows = false;
            this.dataGridViewCriteria.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCriteria.Location = new System.Drawing.Point(0, 84);
            this.dataGridViewCriteria.Name = "dataGridViewCriteria";
            this.dataGridViewCriteria.ReadOnly = true;
            this.dataGridViewCriteria.RowHeadersVisible = false;
            this.dataGridViewCriteria.Size = new System.Drawing.Size(884, 297);
            this.dataGridViewCriteria.TabIndex = 1;
            // 
            // dataGridViewEvents
            // 
            this.dataGridViewEvents.AllowUserToAddRows = false;
            this.dataGridViewEvents.AllowUserToDeleteRows = false;
            this.dataGridViewEvents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewEvents.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridViewEvents.Location = new System.Drawing.Point(0, 381);
            this.dataGridViewEvents.Name = "dataGridViewEvents";
            this.dataGridViewEvents.ReadOnly = true;
            this.dataGridViewEvents.RowHeadersVisible = false;
            this.dataGridViewEvents.Size = new System.Drawing.Size(884, 180);
            this.dataGridViewEvents.TabIndex = 2;
            // 
            // FrmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.dataGridViewCriteria);
            this.Controls.Add(this.dataGridViewEvents);
            this.Controls.Add(this.panelTop);
            this.Name = "FrmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNominal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEvents)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelReport;
        private System.Windows.Forms.Label labelNominal;
        private System.Windows.Forms.NumericUpDown numericUpDownNominal;
        private System.Windows.Forms.Button buttonSavePdf;
        private System.Windows.Forms.DataGridView dataGridViewCriteria;
        private System.Windows.Forms.DataGridView dataGridViewEvents;
    }
}
