namespace cs_torviTo.Charts
{
    partial class FrmLineGraph33
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLineGraph33));
            this.tChart1 = new Steema.TeeChart.TChart();
            this.legendScrollBar1 = new Steema.TeeChart.Tools.LegendScrollBar();
            this.chartController1 = new Steema.TeeChart.ChartController();
            this.toolStripButtonEditor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolBtn_Preview = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInfoTable = new System.Windows.Forms.ToolStripButton();
            this.toolBtn_Export = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAnnotations = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStatistics = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonConfigure = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLimits = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolBtn_Copy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtn_Rotate = new System.Windows.Forms.ToolStripButton();
            this.toolBtn_Editor = new System.Windows.Forms.ToolStripButton();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.panelChart.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChart
            // 
            this.panelChart.Controls.Add(this.tChart1);
            this.panelChart.Controls.Add(this.buttonNext);
            this.panelChart.Controls.Add(this.buttonPrevious);
            this.panelChart.Controls.Add(this.toolStrip1);
            this.panelChart.Controls.Add(this.chartController1);
            this.panelChart.SizeChanged += new System.EventHandler(this.PanelChartSizeChanged);
            // 
            // panel1
            // 
            this.panel1.Visible = false;
            // 
            // tChart1
            // 
            this.tChart1.Aspect.ColorPaletteIndex = 20;
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Axes.Automatic = true;
            this.tChart1.Axes.Bottom.Grid.Visible = false;
            this.tChart1.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Bottom.Title.Font.Brush.Color = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tChart1.Axes.Left.AxisPen.Visible = false;
            this.tChart1.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tChart1.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.Gray;
            this.tChart1.Axes.Left.MaximumOffset = 10;
            this.tChart1.Axes.Left.MinimumOffset = 10;
            this.tChart1.Axes.Left.MinorTicks.Visible = false;
            this.tChart1.Axes.Left.Ticks.Visible = false;
            this.tChart1.Axes.Left.Title.Font.Brush.Color = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tChart1.Axes.Right.AxisPen.Visible = false;
            this.tChart1.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tChart1.Axes.Right.MaximumOffset = 10;
            this.tChart1.Axes.Right.MinimumOffset = 10;
            this.tChart1.Axes.Right.Ticks.Visible = false;
            this.tChart1.Axes.Top.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tChart1.Footer.Lines = new string[] { "footer" };
            this.tChart1.Header.Font.Brush.Color = System.Drawing.Color.Gray;
            this.tChart1.Header.Lines = new string[] { "No data" };
            this.tChart1.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.tChart1.Legend.CheckBoxes = true;
            this.tChart1.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tChart1.Legend.Pen.Visible = false;
            this.tChart1.Legend.Shadow.Visible = false;
            this.tChart1.Legend.Symbol.Width = 10;
            this.tChart1.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.tChart1.Legend.TopLeftPos = 0;
            this.tChart1.Legend.Transparent = true;
            this.tChart1.Location = new System.Drawing.Point(30, 31);
            this.tChart1.Name = "tChart1";
            this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tChart1.Panel.Brush.Gradient.Visible = false;
            this.tChart1.Panel.MarginBottom = 1D;
            this.tChart1.Panel.MarginLeft = 5D;
            this.tChart1.Panel.MarginRight = 5D;
            this.tChart1.Panel.MarginTop = 5D;
            this.tChart1.Size = new System.Drawing.Size(634, 376);
            this.tChart1.TabIndex = 0;
            this.tChart1.Tools.Add(this.legendScrollBar1);
            this.tChart1.Walls.Back.Brush.Visible = false;
            this.tChart1.Walls.Back.Transparent = true;
            this.tChart1.Walls.Back.Visible = false;
            this.tChart1.Walls.Visible = false;
            this.tChart1.Zoom.MinPixels = 10;
            this.tChart1.Zoomed += new System.EventHandler(this.tChart1_Zoomed);
            this.tChart1.UndoneZoom += new System.EventHandler(this.tChart1_UndoneZoom);
            this.tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(this.tChart1_AfterDraw);
            this.tChart1.BeforeDrawSeries += new Steema.TeeChart.PaintChartEventHandler(this.tChart1_BeforeDrawSeries);
            this.tChart1.BeforeDrawAxes += new Steema.TeeChart.PaintChartEventHandler(this.tChart1_BeforeDrawAxes);
            this.tChart1.GetAxesChartRect += new Steema.TeeChart.GetAxesChartRectEventHandler(this.tChart1_GetAxesChartRect);
            this.tChart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tChart1_MouseMove);
            // 
            // legendScrollBar1
            // 
            this.legendScrollBar1.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.Raised;
            this.legendScrollBar1.DrawStyle = Steema.TeeChart.Tools.ScrollBarDrawStyle.Always;
            this.legendScrollBar1.Horizontal = false;
            this.legendScrollBar1.Pen.Color = System.Drawing.SystemColors.WindowFrame;
            this.legendScrollBar1.Position = 0;
            this.legendScrollBar1.Size = 18;
            this.legendScrollBar1.ThumbBrush.Color = System.Drawing.Color.Silver;
            // 
            // chartController1
            // 
            this.chartController1.Chart = this.tChart1;
            this.chartController1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(694, 25);
            this.chartController1.TabIndex = 2;
            this.chartController1.Text = "chartController1";
            this.chartController1.Visible = false;
            // 
            // toolStripButtonEditor
            // 
            this.toolStripButtonEditor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEditor.Image")));
            this.toolStripButtonEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditor.Name = "toolStripButtonEditor";
            this.toolStripButtonEditor.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonEditor.Text = "editor";
            this.toolStripButtonEditor.Click += new System.EventHandler(this.ToolStripButtonEditorClick);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtn_Preview,
            this.toolStripButtonInfoTable,
            this.toolBtn_Export,
            this.toolStripButtonAnnotations,
            this.toolStripButtonStatistics,
            this.toolStripButtonConfigure,
            this.toolStripButtonLimits,
            this.toolStripButtonRefresh,
            this.toolBtn_Copy,
            this.toolStripSeparator1,
            this.toolBtn_Rotate,
            this.toolBtn_Editor});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(694, 31);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolBtn_Preview
            // 
            this.toolBtn_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtn_Preview.Image = global::cs_torviTo.Properties.Resources.printer;
            this.toolBtn_Preview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtn_Preview.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.toolBtn_Preview.Name = "toolBtn_Preview";
            this.toolBtn_Preview.Size = new System.Drawing.Size(28, 28);
            this.toolBtn_Preview.Text = "Print";
            this.toolBtn_Preview.Click += new System.EventHandler(this.ToolBtnPreviewClick);
            // 
            // toolStripButtonInfoTable
            // 
            this.toolStripButtonInfoTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInfoTable.Image = global::cs_torviTo.Properties.Resources.information;
            this.toolStripButtonInfoTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInfoTable.Name = "toolStripButtonInfoTable";
            this.toolStripButtonInfoTable.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonInfoTable.Text = "Info table";
            this.toolStripButtonInfoTable.Click += new System.EventHandler(this.ToolStripButtonInfoTableClick);
            // 
            // toolBtn_Export
            // 
            this.toolBtn_Export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtn_Export.Image = global::cs_torviTo.Properties.Resources.table_export;
            this.toolBtn_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtn_Export.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.toolBtn_Export.Name = "toolBtn_Export";
            this.toolBtn_Export.Size = new System.Drawing.Size(28, 28);
            this.toolBtn_Export.Text = "Export";
            this.toolBtn_Export.Click += new System.EventHandler(this.ToolBtnExportClick);
            // 
            // toolStripButtonAnnotations
            // 
            this.toolStripButtonAnnotations.Checked = true;
            this.toolStripButtonAnnotations.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonAnnotations.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAnnotations.Image = global::cs_torviTo.Properties.Resources.note;
            this.toolStripButtonAnnotations.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAnnotations.Name = "toolStripButtonAnnotations";
            this.toolStripButtonAnnotations.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonAnnotations.Text = "Annotations";
            this.toolStripButtonAnnotations.Click += new System.EventHandler(this.toolStripButtonAnnotations_Click);
            // 
            // toolStripButtonStatistics
            // 
            this.toolStripButtonStatistics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStatistics.Image = global::cs_torviTo.Properties.Resources.ruler;
            this.toolStripButtonStatistics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStatistics.Name = "toolStripButtonStatistics";
            this.toolStripButtonStatistics.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonStatistics.Text = "Statistics";
            this.toolStripButtonStatistics.Click += new System.EventHandler(this.toolStripButtonStatistics_Click);
            // 
            // toolStripButtonConfigure
            // 
            this.toolStripButtonConfigure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonConfigure.Image = global::cs_torviTo.Properties.Resources.setting_tools;
            this.toolStripButtonConfigure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConfigure.Name = "toolStripButtonConfigure";
            this.toolStripButtonConfigure.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonConfigure.Text = "Configure";
            this.toolStripButtonConfigure.Visible = false;
            this.toolStripButtonConfigure.Click += new System.EventHandler(this.toolStripButtonConfigure_Click);
            // 
            // toolStripButtonLimits
            // 
            this.toolStripButtonLimits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLimits.Image = global::cs_torviTo.Properties.Resources.limits;
            this.toolStripButtonLimits.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLimits.Name = "toolStripButtonLimits";
            this.toolStripButtonLimits.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonLimits.Text = "Show limits";
            this.toolStripButtonLimits.Click += new System.EventHandler(this.toolStripButtonLimits_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::cs_torviTo.Properties.Resources.update;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolBtn_Copy
            // 
            this.toolBtn_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBtn_Copy.Image = ((System.Drawing.Image)(resources.GetObject("toolBtn_Copy.Image")));
            this.toolBtn_Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtn_Copy.Name = "toolBtn_Copy";
            this.toolBtn_Copy.Size = new System.Drawing.Size(39, 28);
            this.toolBtn_Copy.Text = "Copy";
            this.toolBtn_Copy.Visible = false;
            this.toolBtn_Copy.Click += new System.EventHandler(this.ToolBtnCopyClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolBtn_Rotate
            // 
            this.toolBtn_Rotate.CheckOnClick = true;
            this.toolBtn_Rotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBtn_Rotate.Image = ((System.Drawing.Image)(resources.GetObject("toolBtn_Rotate.Image")));
            this.toolBtn_Rotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtn_Rotate.Name = "toolBtn_Rotate";
            this.toolBtn_Rotate.Size = new System.Drawing.Size(45, 28);
            this.toolBtn_Rotate.Text = "Rotate";
            this.toolBtn_Rotate.Visible = false;
            this.toolBtn_Rotate.CheckedChanged += new System.EventHandler(this.ToolBtnRotateCheckedChanged);
            this.toolBtn_Rotate.Click += new System.EventHandler(this.ToolBtnRotateClick);
            // 
            // toolBtn_Editor
            // 
            this.toolBtn_Editor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolBtn_Editor.Image = ((System.Drawing.Image)(resources.GetObject("toolBtn_Editor.Image")));
            this.toolBtn_Editor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtn_Editor.Name = "toolBtn_Editor";
            this.toolBtn_Editor.Size = new System.Drawing.Size(61, 28);
            this.toolBtn_Editor.Text = "Edit chart";
            this.toolBtn_Editor.Visible = false;
            this.toolBtn_Editor.Click += new System.EventHandler(this.ToolBtnEditorClick);
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonPrevious.Location = new System.Drawing.Point(0, 31);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(30, 376);
            this.buttonPrevious.TabIndex = 4;
            this.buttonPrevious.Text = "<";
            this.buttonPrevious.UseVisualStyleBackColor = true;
            this.buttonPrevious.Click += new System.EventHandler(this.ButtonPreviousClick);
            // 
            // buttonNext
            // 
            this.buttonNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonNext.Location = new System.Drawing.Point(664, 31);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(30, 376);
            this.buttonNext.TabIndex = 5;
            this.buttonNext.Text = ">";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.ButtonNextClick);
            // 
            // FrmLineGraph33
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(694, 476);
            this.Name = "FrmLineGraph33";
            this.panelChart.ResumeLayout(false);
            this.panelChart.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.ChartController chartController1;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditor;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        protected System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolBtn_Preview;
        private System.Windows.Forms.ToolStripButton toolBtn_Export;
        private System.Windows.Forms.ToolStripButton toolBtn_Copy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolBtn_Rotate;
        private System.Windows.Forms.ToolStripButton toolBtn_Editor;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPrevious;
        private System.Windows.Forms.ToolStripButton toolStripButtonInfoTable;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private Steema.TeeChart.Tools.LegendScrollBar legendScrollBar1;
        private System.Windows.Forms.ToolStripButton toolStripButtonConfigure;
        private System.Windows.Forms.ToolStripButton toolStripButtonAnnotations;
        private System.Windows.Forms.ToolStripButton toolStripButtonStatistics;
        private System.Windows.Forms.ToolStripButton toolStripButtonLimits;
    }
}
