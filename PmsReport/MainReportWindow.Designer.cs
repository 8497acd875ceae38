namespace PmsReport
{
    partial class MainReportWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainReportWindow));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonDevices = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelPage = new System.Windows.Forms.Panel();
            this.pictureBoxPrintable = new System.Windows.Forms.PictureBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrintable)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSettings,
            this.toolStripDropDownButtonDevices});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonSettings
            // 
            this.toolStripButtonSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSettings.Image")));
            this.toolStripButtonSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSettings.Name = "toolStripButtonSettings";
            this.toolStripButtonSettings.Size = new System.Drawing.Size(134, 22);
            this.toolStripButtonSettings.Text = "toolStripButtonSettings";
            this.toolStripButtonSettings.Click += new System.EventHandler(this.toolStripButtonSettings_Click);
            // 
            // toolStripDropDownButtonDevices
            // 
            this.toolStripDropDownButtonDevices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonDevices.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonDevices.Image")));
            this.toolStripDropDownButtonDevices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonDevices.Name = "toolStripDropDownButtonDevices";
            this.toolStripDropDownButtonDevices.Size = new System.Drawing.Size(198, 22);
            this.toolStripDropDownButtonDevices.Text = "toolStripDropDownButtonDevices";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.panelPage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 536);
            this.panel1.TabIndex = 1;
            // 
            // panelPage
            // 
            this.panelPage.BackColor = System.Drawing.Color.White;
            this.panelPage.Controls.Add(this.pictureBoxPrintable);
            this.panelPage.Location = new System.Drawing.Point(187, 88);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(200, 100);
            this.panelPage.TabIndex = 1;
            // 
            // pictureBoxPrintable
            // 
            this.pictureBoxPrintable.BackColor = System.Drawing.Color.White;
            this.pictureBoxPrintable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPrintable.Location = new System.Drawing.Point(18, 16);
            this.pictureBoxPrintable.Name = "pictureBoxPrintable";
            this.pictureBoxPrintable.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxPrintable.TabIndex = 0;
            this.pictureBoxPrintable.TabStop = false;
            this.pictureBoxPrintable.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPrintable_Paint);
            this.pictureBoxPrintable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPrintable_MouseClick);
            this.pictureBoxPrintable.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPrintable_MouseDoubleClick);
            this.pictureBoxPrintable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPrintable_MouseDown);
            this.pictureBoxPrintable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPrintable_MouseMove);
            this.pictureBoxPrintable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPrintable_MouseUp);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // MainReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MainReportWindow";
            this.Text = "Main report window";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.SizeChanged += new System.EventHandler(this.MainReportWindow_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrintable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxPrintable;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Panel panelPage;
        private System.Windows.Forms.ToolStripButton toolStripButtonSettings;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonDevices;
    }
}
