namespace PMS
{
    partial class FrmDevices
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStripDevicesMenu;
        private System.Windows.Forms.ToolStripButton toolStripButton_SQL;
        private System.Windows.Forms.ToolStripButton toolStripButton_READ;
        private System.Windows.Forms.ToolStripButton toolStripButton_CONFIGDEVICE;
        private System.Windows.Forms.ToolStripButton toolStripButtonUsb;
        private System.Windows.Forms.TreeView treeView1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDevices));
            this.toolStripDevicesMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_READ = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SQL = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CONFIGDEVICE = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUsb = new System.Windows.Forms.ToolStripButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.toolStripDevicesMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripDevicesMenu
            // 
            this.toolStripDevicesMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripDevicesMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_READ,
            this.toolStripButton_SQL,
            this.toolStripButton_CONFIGDEVICE,
            this.toolStripButtonUsb});
            this.toolStripDevicesMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripDevicesMenu.Name = "toolStripDevicesMenu";
            this.toolStripDevicesMenu.Size = new System.Drawing.Size(247, 54);
            this.toolStripDevicesMenu.TabIndex = 16;
            // 
            // toolStripButton_READ
            // 
            this.toolStripButton_READ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_READ.Image")));
            this.toolStripButton_READ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_READ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_READ.Name = "toolStripButton_READ";
            this.toolStripButton_READ.Size = new System.Drawing.Size(71, 51);
            this.toolStripButton_READ.Text = "Monitoring";
            this.toolStripButton_READ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_READ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_READ.Click += new System.EventHandler(this.ToolStripButton_READ_Click);
            // 
            // toolStripButton_SQL
            // 
            this.toolStripButton_SQL.AutoSize = false;
            this.toolStripButton_SQL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SQL.Image")));
            this.toolStripButton_SQL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_SQL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SQL.Name = "toolStripButton_SQL";
            this.toolStripButton_SQL.Size = new System.Drawing.Size(70, 51);
            this.toolStripButton_SQL.Text = "Database";
            this.toolStripButton_SQL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_SQL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_SQL.Click += new System.EventHandler(this.ToolStripButton_SQL_Click);
            // 
            // toolStripButton_CONFIGDEVICE
            // 
            this.toolStripButton_CONFIGDEVICE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_CONFIGDEVICE.Image")));
            this.toolStripButton_CONFIGDEVICE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_CONFIGDEVICE.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_CONFIGDEVICE.Name = "toolStripButton_CONFIGDEVICE";
            this.toolStripButton_CONFIGDEVICE.Size = new System.Drawing.Size(64, 51);
            this.toolStripButton_CONFIGDEVICE.Text = "Configure";
            this.toolStripButton_CONFIGDEVICE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_CONFIGDEVICE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_CONFIGDEVICE.Click += new System.EventHandler(this.ToolStripButton_CONFIGDEVICE_Click);
            // 
            // toolStripButtonUsb
            // 
            this.toolStripButtonUsb.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUsb.Image")));
            this.toolStripButtonUsb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonUsb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUsb.Name = "toolStripButtonUsb";
            this.toolStripButtonUsb.Size = new System.Drawing.Size(54, 51);
            this.toolStripButtonUsb.Text = "USB";
            this.toolStripButtonUsb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonUsb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonUsb.Visible = false;
            this.toolStripButtonUsb.Click += new System.EventHandler(this.ToolStripButtonUsb_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 54);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(247, 362);
            this.treeView1.TabIndex = 23;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView1_NodeMouseClick);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView1_NodeMouseDoubleClick);
            this.treeView1.Validating += new System.ComponentModel.CancelEventHandler(this.TreeView1_Validating);
            // 
            // FrmDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 416);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.ControlBox = false;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStripDevicesMenu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmDevices";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmDevices";
            this.Load += new System.EventHandler(this.FrmDevices_Load);
            this.Resize += new System.EventHandler(this.FrmDevices_Resize);
            this.toolStripDevicesMenu.ResumeLayout(false);
            this.toolStripDevicesMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
