namespace cs_torviTo.Charts
{
    partial class FrmTwoBarCharts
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.splitContainerCharts = new System.Windows.Forms.SplitContainer();
            this.tChartActive = new Steema.TeeChart.TChart();
            this.tChartReactive = new Steema.TeeChart.TChart();
            this.panelChart.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCharts)).BeginInit();
            this.splitContainerCharts.Panel1.SuspendLayout();
            this.splitContainerCharts.Panel2.SuspendLayout();
            this.splitContainerCharts.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChart
            // 
            this.panelChart.Controls.Add(this.splitContainerCharts);
            this.panelChart.Controls.Add(this.toolStrip1);
            // 
            // panel1
            // 
            this.panel1.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPrevious,
            this.toolStripButtonNext,
            this.toolStripButtonRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(694, 31);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonPrevious
            // 
            this.toolStripButtonPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrevious.Name = "toolStripButtonPrevious";
            this.toolStripButtonPrevious.Size = new System.Drawing.Size(23, 28);
            this.toolStripButtonPrevious.Text = "<";
            this.toolStripButtonPrevious.Click += new System.EventHandler(this.ToolStripButtonPreviousClick);
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Size = new System.Drawing.Size(23, 28);
            this.toolStripButtonNext.Text = ">";
            this.toolStripButtonNext.Click += new System.EventHandler(this.ToolStripButtonNextClick);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::cs_torviTo.Properties.Resources.update;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.ToolStripButtonRefreshClick);
            // 
            // splitContainerCharts
            // 
            this.splitContainerCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCharts.Location = new System.Drawing.Point(0, 31);
            this.splitContainerCharts.Name = "splitContainerCharts";
            this.splitContainerCharts.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCharts.Panel1
            // 
            this.splitContainerCharts.Panel1.Controls.Add(this.tChartActive);
            // 
            // splitContainerCharts.Panel2
            // 
            this.splitContainerCharts.Panel2.Controls.Add(this.tChartReactive);
            this.splitContainerCharts.Size = new System.Drawing.Size(694, 415);
            this.splitContainerCharts.SplitterDistance = 205;
            this.splitContainerCharts.TabIndex = 1;
            // 
            // tChartActive
            // 
            this.tChartActive.Aspect.View3D = false;
            this.tChartActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tChartActive.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.tChartActive.Legend.CheckBoxes = true;
            this.tChartActive.Location = new System.Drawing.Point(0, 0);
            this.tChartActive.Name = "tChartActive";
            this.tChartActive.Size = new System.Drawing.Size(694, 205);
            this.tChartActive.TabIndex = 0;
            // 
            // tChartReactive
            // 
            this.tChartReactive.Aspect.View3D = false;
            this.tChartReactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tChartReactive.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.tChartReactive.Legend.CheckBoxes = true;
            this.tChartReactive.Location = new System.Drawing.Point(0, 0);
            this.tChartReactive.Name = "tChartReactive";
            this.tChartReactive.Size = new System.Drawing.Size(694, 206);
            this.tChartReactive.TabIndex = 0;
            // 
            // FrmTwoBarCharts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(694, 476);
            this.Name = "FrmTwoBarCharts";
            this.panelChart.ResumeLayout(false);
            this.panelChart.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainerCharts.Panel1.ResumeLayout(false);
            this.splitContainerCharts.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCharts)).EndInit();
            this.splitContainerCharts.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrevious;
        private System.Windows.Forms.ToolStripButton toolStripButtonNext;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.SplitContainer splitContainerCharts;
        private Steema.TeeChart.TChart tChartActive;
        private Steema.TeeChart.TChart tChartReactive;
    }
}
