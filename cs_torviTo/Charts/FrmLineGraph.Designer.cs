namespace cs_torviTo.Charts
{
    partial class FrmLineGraph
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
            this.toolStripButtonShowEvents = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEvents = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonShowEvents,
            this.toolStripButtonEvents});
            // 
            // toolStripButtonShowEvents
            // 
            this.toolStripButtonShowEvents.CheckOnClick = true;
            this.toolStripButtonShowEvents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShowEvents.Name = "toolStripButtonShowEvents";
            this.toolStripButtonShowEvents.Size = new System.Drawing.Size(79, 28);
            this.toolStripButtonShowEvents.Text = "Show events";
            this.toolStripButtonShowEvents.Click += new System.EventHandler(this.ToolStripButtonShowEventsClick);
            // 
            // toolStripButtonEvents
            // 
            this.toolStripButtonEvents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonEvents.Name = "toolStripButtonEvents";
            this.toolStripButtonEvents.Size = new System.Drawing.Size(45, 28);
            this.toolStripButtonEvents.Text = "Events";
            this.toolStripButtonEvents.Click += new System.EventHandler(this.ToolStripButtonEventsClick);
            // 
            // tChart1
            // 
            this.tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(this.TChart1AfterDrawEvents);
            // 
            // FrmLineGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(694, 476);
            this.Name = "FrmLineGraph";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton toolStripButtonShowEvents;
        private System.Windows.Forms.ToolStripButton toolStripButtonEvents;
    }
}
