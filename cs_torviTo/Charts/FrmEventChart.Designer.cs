namespace cs_torviTo.Charts
{
    partial class FrmEventChart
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
            this.tChart1 = new Steema.TeeChart.TChart();
            this.labelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tChart1
            // 
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tChart1.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.tChart1.Legend.CheckBoxes = true;
            this.tChart1.Location = new System.Drawing.Point(0, 24);
            this.tChart1.Name = "tChart1";
            this.tChart1.Size = new System.Drawing.Size(784, 437);
            this.tChart1.TabIndex = 0;
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo.Location = new System.Drawing.Point(0, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.labelInfo.Size = new System.Drawing.Size(784, 24);
            this.labelInfo.TabIndex = 1;
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmEventChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.labelInfo);
            this.Name = "FrmEventChart";
            this.ShowIcon = false;
            this.Text = "Event";
            this.ResumeLayout(false);

        }

        #endregion

        private Steema.TeeChart.TChart tChart1;
        private System.Windows.Forms.Label labelInfo;
    }
}
