namespace FCR
{
    public partial class uc_onlineFCR12T : PMS.CustomComponents.uc_DeviceFCR
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uc_onlineFCR12T()
            : base()
        {
            InitializeComponent();
        }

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_onlineFCR12T));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.dataGridViewMAIN = new System.Windows.Forms.DataGridView();
            this.panelMainReadTop = new System.Windows.Forms.Panel();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonMain_Null = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMain_Graph = new System.Windows.Forms.ToolStripButton();
            this.tabPageHarmonics = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewHARM = new System.Windows.Forms.DataGridView();
            this.ColumnHarm_VOLT19_TEXT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHarm_VOLT19_UNIT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHarm_VOLT19_VAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolStripHarm = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHarm_Null = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHarm_Graph_U = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHarm_Graph_A = new System.Windows.Forms.ToolStripButton();
            this.tabPageStage = new System.Windows.Forms.TabPage();
            this.dataGridViewSTAGES = new System.Windows.Forms.DataGridView();
            this.ColumnStage_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStage_STATUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStage_NUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStage_HOUR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTop = new System.Windows.Forms.Panel();
            this.toolStripStages = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonStagesClear = new System.Windows.Forms.ToolStripButton();
            this.tabPageMAN = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.stageMAN1 = new FCR.StageMAN();
            this.stageMAN2 = new FCR.StageMAN();
            this.stageMAN3 = new FCR.StageMAN();
            this.stageMAN4 = new FCR.StageMAN();
            this.stageMAN5 = new FCR.StageMAN();
            this.stageMAN6 = new FCR.StageMAN();
            this.stageMAN7 = new FCR.StageMAN();
            this.stageMAN8 = new FCR.StageMAN();
            this.stageMAN9 = new FCR.StageMAN();
            this.stageMAN10 = new FCR.StageMAN();
            this.stageMAN11 = new FCR.StageMAN();
            this.stageMAN12 = new FCR.StageMAN();
            this.toolStripMAN = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonMAN = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMain_TEXT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMain_UNIT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMain_VAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMAIN)).BeginInit();
            this.panelMainReadTop.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.tabPageHarmonics.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHARM)).BeginInit();
            this.panel4.SuspendLayout();
            this.toolStripHarm.SuspendLayout();
            this.tabPageStage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSTAGES)).BeginInit();
            this.panelTop.SuspendLayout();
            this.toolStripStages.SuspendLayout();
            this.tabPageMAN.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStripMAN.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageMain);
            this.tabControl1.Controls.Add(this.tabPageHarmonics);
            this.tabControl1.Controls.Add(this.tabPageStage);
            this.tabControl1.Controls.Add(this.tabPageMAN);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(644, 370);
            this.tabControl1.TabIndex = 19;
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.dataGridViewMAIN);
            this.tabPageMain.Controls.Add(this.panelMainReadTop);
            this.tabPageMain.Location = new System.Drawing.Point(4, 22);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Size = new System.Drawing.Size(636, 344);
            this.tabPageMain.TabIndex = 0;
            this.tabPageMain.Text = "Main monitor";
            this.tabPageMain.UseVisualStyleBackColor = true;
            // 
            // dataGridViewMAIN
            // 
            this.dataGridViewMAIN.AllowUserToAddRows = false;
            this.dataGridViewMAIN.AllowUserToDeleteRows = false;
            this.dataGridViewMAIN.AllowUserToResizeRows = false;
            this.dataGridViewMAIN.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewMAIN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMAIN.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMAIN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewMAIN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMain_TEXT,
            this.ColumnMain_UNIT,
            this.ColumnMain_VAL});
            this.dataGridViewMAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMAIN.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMAIN.EnableHeadersVisualStyles = false;
            this.dataGridViewMAIN.Location = new System.Drawing.Point(0, 30);
            this.dataGridViewMAIN.MultiSelect = false;
            this.dataGridViewMAIN.Name = "dataGridViewMAIN";
            this.dataGridViewMAIN.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewMAIN.RowHeadersVisible = false;
            this.dataGridViewMAIN.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMAIN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMAIN.ShowCellErrors = false;
            this.dataGridViewMAIN.ShowCellToolTips = false;
            this.dataGridViewMAIN.ShowEditingIcon = false;
            this.dataGridViewMAIN.ShowRowErrors = false;
            this.dataGridViewMAIN.Size = new System.Drawing.Size(636, 314);
            this.dataGridViewMAIN.TabIndex = 12;
            // 
            // panelMainReadTop
            // 
            this.panelMainReadTop.Controls.Add(this.toolStripMain);
            this.panelMainReadTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMainReadTop.Location = new System.Drawing.Point(0, 0);
            this.panelMainReadTop.Name = "panelMainReadTop";
            this.panelMainReadTop.Size = new System.Drawing.Size(636, 30);
            this.panelMainReadTop.TabIndex = 11;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonMain_Null,
            this.toolStripButtonMain_Graph});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(636, 25);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripButtonMain_Null
            // 
            this.toolStripButtonMain_Null.Image = global::FCR.Properties.Resources.delete;
            this.toolStripButtonMain_Null.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMain_Null.Name = "toolStripButtonMain_Null";
            this.toolStripButtonMain_Null.Size = new System.Drawing.Size(54, 22);
            this.toolStripButtonMain_Null.Text = "Clear";
            this.toolStripButtonMain_Null.Visible = false;
            // 
            // toolStripButtonMain_Graph
            // 
            this.toolStripButtonMain_Graph.Image = global::FCR.Properties.Resources.chart_bar;
            this.toolStripButtonMain_Graph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMain_Graph.Name = "toolStripButtonMain_Graph";
            this.toolStripButtonMain_Graph.Size = new System.Drawing.Size(59, 22);
            this.toolStripButtonMain_Graph.Text = "Graph";
            // 
            // tabPageHarmonics
            // 
            this.tabPageHarmonics.Controls.Add(this.panel1);
            this.tabPageHarmonics.Controls.Add(this.panel4);
            this.tabPageHarmonics.Location = new System.Drawing.Point(4, 22);
            this.tabPageHarmonics.Name = "tabPageHarmonics";
            this.tabPageHarmonics.Size = new System.Drawing.Size(636, 366);
            this.tabPageHarmonics.TabIndex = 4;
            this.tabPageHarmonics.Text = "Harmonics";
            this.tabPageHarmonics.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridViewHARM);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(692, 336);
            this.panel1.TabIndex = 16;
            // 
            // dataGridViewHARM
            // 
            this.dataGridViewHARM.AllowUserToAddRows = false;
            this.dataGridViewHARM.AllowUserToDeleteRows = false;
            this.dataGridViewHARM.AllowUserToResizeColumns = false;
            this.dataGridViewHARM.AllowUserToResizeRows = false;
            this.dataGridViewHARM.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewHARM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewHARM.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHARM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewHARM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewHARM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnHarm_VOLT19_TEXT,
            this.ColumnHarm_VOLT19_UNIT,
            this.ColumnHarm_VOLT19_VAL});
            this.dataGridViewHARM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewHARM.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewHARM.EnableHeadersVisualStyles = false;
            this.dataGridViewHARM.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewHARM.MultiSelect = false;
            this.dataGridViewHARM.Name = "dataGridViewHARM";
            this.dataGridViewHARM.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewHARM.RowHeadersVisible = false;
            this.dataGridViewHARM.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewHARM.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGridViewHARM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewHARM.ShowCellErrors = false;
            this.dataGridViewHARM.ShowCellToolTips = false;
            this.dataGridViewHARM.ShowEditingIcon = false;
            this.dataGridViewHARM.ShowRowErrors = false;
            this.dataGridViewHARM.Size = new System.Drawing.Size(692, 336);
            this.dataGridViewHARM.TabIndex = 14;
            // 
            // ColumnHarm_VOLT19_TEXT
            // 
            this.ColumnHarm_VOLT19_TEXT.DataPropertyName = "Text";
            this.ColumnHarm_VOLT19_TEXT.FillWeight = 89.54314F;
            this.ColumnHarm_VOLT19_TEXT.HeaderText = "Text value";
            this.ColumnHarm_VOLT19_TEXT.Name = "ColumnHarm_VOLT19_TEXT";
            this.ColumnHarm_VOLT19_TEXT.ReadOnly = true;
            this.ColumnHarm_VOLT19_TEXT.Width = 300;
            // 
            // ColumnHarm_VOLT19_UNIT
            // 
            this.ColumnHarm_VOLT19_UNIT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnHarm_VOLT19_UNIT.DataPropertyName = "Unit";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnHarm_VOLT19_UNIT.DefaultCellStyle = dataGridViewCellStyle40;
            this.ColumnHarm_VOLT19_UNIT.FillWeight = 89.54314F;
            this.ColumnHarm_VOLT19_UNIT.HeaderText = "Unit";
            this.ColumnHarm_VOLT19_UNIT.Name = "ColumnHarm_VOLT19_UNIT";
            this.ColumnHarm_VOLT19_UNIT.ReadOnly = true;
            this.ColumnHarm_VOLT19_UNIT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnHarm_VOLT19_UNIT.Width = 50;
            // 
            // ColumnHarm_VOLT19_VAL
            // 
            this.ColumnHarm_VOLT19_VAL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnHarm_VOLT19_VAL.DataPropertyName = "Value";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnHarm_VOLT19_VAL.DefaultCellStyle = dataGridViewCellStyle43;
            this.ColumnHarm_VOLT19_VAL.FillWeight = 89.54314F;
            this.ColumnHarm_VOLT19_VAL.HeaderText = "Value";
            this.ColumnHarm_VOLT19_VAL.Name = "ColumnHarm_VOLT19_VAL";
            this.ColumnHarm_VOLT19_VAL.ReadOnly = true;
            this.ColumnHarm_VOLT19_VAL.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnHarm_VOLT19_VAL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnHarm_VOLT19_VAL.Width = 70;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.toolStripHarm);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(636, 30);
            this.panel4.TabIndex = 1;
            // 
            // toolStripHarm
            // 
            this.toolStripHarm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHarm_Null,
            this.toolStripButtonHarm_Graph_U,
            this.toolStripButtonHarm_Graph_A});
            this.toolStripHarm.Location = new System.Drawing.Point(0, 0);
            this.toolStripHarm.Name = "toolStripHarm";
            this.toolStripHarm.Size = new System.Drawing.Size(636, 25);
            this.toolStripHarm.TabIndex = 2;
            this.toolStripHarm.Text = "toolStrip1";
            // 
            // toolStripButtonHarm_Null
            // 
            this.toolStripButtonHarm_Null.Image = global::FCR.Properties.Resources.delete;
            this.toolStripButtonHarm_Null.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHarm_Null.Name = "toolStripButtonHarm_Null";
            this.toolStripButtonHarm_Null.Size = new System.Drawing.Size(54, 22);
            this.toolStripButtonHarm_Null.Text = "Clear";
            this.toolStripButtonHarm_Null.Visible = false;
            // 
            // toolStripButtonHarm_Graph_U
            // 
            this.toolStripButtonHarm_Graph_U.Image = global::FCR.Properties.Resources.chart_bar;
            this.toolStripButtonHarm_Graph_U.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHarm_Graph_U.Name = "toolStripButtonHarm_Graph_U";
            this.toolStripButtonHarm_Graph_U.Size = new System.Drawing.Size(174, 22);
            this.toolStripButtonHarm_Graph_U.Text = "Graph harmonických napětí";
            // 
            // toolStripButtonHarm_Graph_A
            // 
            this.toolStripButtonHarm_Graph_A.Image = global::FCR.Properties.Resources.chart_bar;
            this.toolStripButtonHarm_Graph_A.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHarm_Graph_A.Name = "toolStripButtonHarm_Graph_A";
            this.toolStripButtonHarm_Graph_A.Size = new System.Drawing.Size(180, 22);
            this.toolStripButtonHarm_Graph_A.Text = "Graph harmonických proudů";
            // 
            // tabPageStage
            // 
            this.tabPageStage.Controls.Add(this.dataGridViewSTAGES);
            this.tabPageStage.Controls.Add(this.panelTop);
            this.tabPageStage.Location = new System.Drawing.Point(4, 22);
            this.tabPageStage.Name = "tabPageStage";
            this.tabPageStage.Size = new System.Drawing.Size(636, 366);
            this.tabPageStage.TabIndex = 3;
            this.tabPageStage.Text = "Stages info";
            this.tabPageStage.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSTAGES
            // 
            this.dataGridViewSTAGES.AllowUserToAddRows = false;
            this.dataGridViewSTAGES.AllowUserToDeleteRows = false;
            this.dataGridViewSTAGES.AllowUserToResizeColumns = false;
            this.dataGridViewSTAGES.AllowUserToResizeRows = false;
            this.dataGridViewSTAGES.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewSTAGES.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSTAGES.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle45.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSTAGES.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle45;
            this.dataGridViewSTAGES.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSTAGES.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnStage_NO,
            this.ColumnStage_STATUS,
            this.ColumnStage_NUM,
            this.ColumnStage_HOUR});
            this.dataGridViewSTAGES.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGridViewSTAGES.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSTAGES.EnableHeadersVisualStyles = false;
            this.dataGridViewSTAGES.Location = new System.Drawing.Point(0, 30);
            this.dataGridViewSTAGES.MultiSelect = false;
            this.dataGridViewSTAGES.Name = "dataGridViewSTAGES";
            this.dataGridViewSTAGES.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewSTAGES.RowHeadersVisible = false;
            this.dataGridViewSTAGES.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSTAGES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewSTAGES.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSTAGES.ShowCellErrors = false;
            this.dataGridViewSTAGES.ShowCellToolTips = false;
            this.dataGridViewSTAGES.ShowEditingIcon = false;
            this.dataGridViewSTAGES.ShowRowErrors = false;
            this.dataGridViewSTAGES.Size = new System.Drawing.Size(579, 336);
            this.dataGridViewSTAGES.TabIndex = 13;
            // 
            // ColumnStage_NO
            // 
            this.ColumnStage_NO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnStage_NO.DataPropertyName = "IDstage";
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnStage_NO.DefaultCellStyle = dataGridViewCellStyle46;
            this.ColumnStage_NO.HeaderText = "Stage No:";
            this.ColumnStage_NO.Name = "ColumnStage_NO";
            this.ColumnStage_NO.ReadOnly = true;
            this.ColumnStage_NO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnStage_STATUS
            // 
            this.ColumnStage_STATUS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnStage_STATUS.DataPropertyName = "StatusText";
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnStage_STATUS.DefaultCellStyle = dataGridViewCellStyle47;
            this.ColumnStage_STATUS.FillWeight = 300F;
            this.ColumnStage_STATUS.HeaderText = "Status";
            this.ColumnStage_STATUS.Name = "ColumnStage_STATUS";
            this.ColumnStage_STATUS.ReadOnly = true;
            this.ColumnStage_STATUS.Width = 170;
            // 
            // ColumnStage_NUM
            // 
            this.ColumnStage_NUM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnStage_NUM.DataPropertyName = "Cycles";
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnStage_NUM.DefaultCellStyle = dataGridViewCellStyle48;
            this.ColumnStage_NUM.FillWeight = 150F;
            this.ColumnStage_NUM.HeaderText = "Output cycles";
            this.ColumnStage_NUM.Name = "ColumnStage_NUM";
            this.ColumnStage_NUM.ReadOnly = true;
            this.ColumnStage_NUM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnStage_HOUR
            // 
            this.ColumnStage_HOUR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnStage_HOUR.DataPropertyName = "Hours";
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnStage_HOUR.DefaultCellStyle = dataGridViewCellStyle49;
            this.ColumnStage_HOUR.FillWeight = 150F;
            this.ColumnStage_HOUR.HeaderText = "Working time";
            this.ColumnStage_HOUR.Name = "ColumnStage_HOUR";
            this.ColumnStage_HOUR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnStage_HOUR.Width = 150;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.toolStripStages);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(636, 30);
            this.panelTop.TabIndex = 2;
            // 
            // toolStripStages
            // 
            this.toolStripStages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonStagesClear});
            this.toolStripStages.Location = new System.Drawing.Point(0, 0);
            this.toolStripStages.Name = "toolStripStages";
            this.toolStripStages.Size = new System.Drawing.Size(984, 25);
            this.toolStripStages.TabIndex = 3;
            this.toolStripStages.Text = "toolStrip1";
            this.toolStripStages.Visible = false;
            // 
            // toolStripButtonStagesClear
            // 
            this.toolStripButtonStagesClear.Image = global::FCR.Properties.Resources.delete;
            this.toolStripButtonStagesClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStagesClear.Name = "toolStripButtonStagesClear";
            this.toolStripButtonStagesClear.Size = new System.Drawing.Size(54, 22);
            this.toolStripButtonStagesClear.Text = "Clear";
            // 
            // tabPageMAN
            // 
            this.tabPageMAN.Controls.Add(this.tableLayoutPanel1);
            this.tabPageMAN.Controls.Add(this.toolStripMAN);
            this.tabPageMAN.Location = new System.Drawing.Point(4, 22);
            this.tabPageMAN.Name = "tabPageMAN";
            this.tabPageMAN.Size = new System.Drawing.Size(636, 366);
            this.tabPageMAN.TabIndex = 5;
            this.tabPageMAN.Text = "Manuální ovládání stupňů";
            this.tabPageMAN.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.stageMAN1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN6, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN8, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN9, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN10, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN11, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.stageMAN12, 5, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 35);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(559, 425);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // stageMAN1
            // 
            this.stageMAN1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN1.Location = new System.Drawing.Point(3, 3);
            this.stageMAN1.Name = "stageMAN1";
            this.stageMAN1.RES = null;
            this.stageMAN1.Size = new System.Drawing.Size(87, 194);
            this.stageMAN1.StageID = 0;
            this.stageMAN1.TabIndex = 27;
            // 
            // stageMAN2
            // 
            this.stageMAN2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN2.Location = new System.Drawing.Point(96, 3);
            this.stageMAN2.Name = "stageMAN2";
            this.stageMAN2.RES = null;
            this.stageMAN2.Size = new System.Drawing.Size(87, 194);
            this.stageMAN2.StageID = 1;
            this.stageMAN2.TabIndex = 28;
            // 
            // stageMAN3
            // 
            this.stageMAN3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN3.Location = new System.Drawing.Point(189, 3);
            this.stageMAN3.Name = "stageMAN3";
            this.stageMAN3.RES = null;
            this.stageMAN3.Size = new System.Drawing.Size(87, 194);
            this.stageMAN3.StageID = 2;
            this.stageMAN3.TabIndex = 29;
            // 
            // stageMAN4
            // 
            this.stageMAN4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN4.Location = new System.Drawing.Point(282, 3);
            this.stageMAN4.Name = "stageMAN4";
            this.stageMAN4.RES = null;
            this.stageMAN4.Size = new System.Drawing.Size(87, 194);
            this.stageMAN4.StageID = 3;
            this.stageMAN4.TabIndex = 30;
            // 
            // stageMAN5
            // 
            this.stageMAN5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN5.Location = new System.Drawing.Point(375, 3);
            this.stageMAN5.Name = "stageMAN5";
            this.stageMAN5.RES = null;
            this.stageMAN5.Size = new System.Drawing.Size(87, 194);
            this.stageMAN5.StageID = 4;
            this.stageMAN5.TabIndex = 31;
            // 
            // stageMAN6
            // 
            this.stageMAN6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN6.Location = new System.Drawing.Point(468, 3);
            this.stageMAN6.Name = "stageMAN6";
            this.stageMAN6.RES = null;
            this.stageMAN6.Size = new System.Drawing.Size(88, 194);
            this.stageMAN6.StageID = 5;
            this.stageMAN6.TabIndex = 32;
            // 
            // stageMAN7
            // 
            this.stageMAN7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN7.Location = new System.Drawing.Point(3, 203);
            this.stageMAN7.Name = "stageMAN7";
            this.stageMAN7.RES = null;
            this.stageMAN7.Size = new System.Drawing.Size(87, 219);
            this.stageMAN7.StageID = 6;
            this.stageMAN7.TabIndex = 33;
            // 
            // stageMAN8
            // 
            this.stageMAN8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN8.Location = new System.Drawing.Point(96, 203);
            this.stageMAN8.Name = "stageMAN8";
            this.stageMAN8.RES = null;
            this.stageMAN8.Size = new System.Drawing.Size(87, 219);
            this.stageMAN8.StageID = 7;
            this.stageMAN8.TabIndex = 34;
            // 
            // stageMAN9
            // 
            this.stageMAN9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN9.Location = new System.Drawing.Point(189, 203);
            this.stageMAN9.Name = "stageMAN9";
            this.stageMAN9.RES = null;
            this.stageMAN9.Size = new System.Drawing.Size(87, 219);
            this.stageMAN9.StageID = 8;
            this.stageMAN9.TabIndex = 35;
            // 
            // stageMAN10
            // 
            this.stageMAN10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN10.Location = new System.Drawing.Point(282, 203);
            this.stageMAN10.Name = "stageMAN10";
            this.stageMAN10.RES = null;
            this.stageMAN10.Size = new System.Drawing.Size(87, 219);
            this.stageMAN10.StageID = 9;
            this.stageMAN10.TabIndex = 36;
            // 
            // stageMAN11
            // 
            this.stageMAN11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN11.Location = new System.Drawing.Point(375, 203);
            this.stageMAN11.Name = "stageMAN11";
            this.stageMAN11.RES = null;
            this.stageMAN11.Size = new System.Drawing.Size(87, 219);
            this.stageMAN11.StageID = 10;
            this.stageMAN11.TabIndex = 37;
            // 
            // stageMAN12
            // 
            this.stageMAN12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageMAN12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageMAN12.Location = new System.Drawing.Point(468, 203);
            this.stageMAN12.Name = "stageMAN12";
            this.stageMAN12.RES = null;
            this.stageMAN12.Size = new System.Drawing.Size(88, 219);
            this.stageMAN12.StageID = 11;
            this.stageMAN12.TabIndex = 38;
            // 
            // toolStripMAN
            // 
            this.toolStripMAN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonMAN});
            this.toolStripMAN.Location = new System.Drawing.Point(0, 0);
            this.toolStripMAN.Name = "toolStripMAN";
            this.toolStripMAN.Size = new System.Drawing.Size(636, 25);
            this.toolStripMAN.TabIndex = 2;
            this.toolStripMAN.Text = "toolStrip1";
            // 
            // toolStripButtonMAN
            // 
            this.toolStripButtonMAN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMAN.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripButtonMAN.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMAN.Image")));
            this.toolStripButtonMAN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMAN.Name = "toolStripButtonMAN";
            this.toolStripButtonMAN.Size = new System.Drawing.Size(74, 22);
            this.toolStripButtonMAN.Text = "MAN režim";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Text";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn1.FillWeight = 34.79382F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Text value";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 300;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Unit";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewTextBoxColumn2.HeaderText = "Unit";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 50;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "value";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn3.FillWeight = 360.8247F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Value";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 70;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Text";
            this.dataGridViewTextBoxColumn4.FillWeight = 89.54314F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Text value";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 300;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Unit";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewTextBoxColumn5.FillWeight = 89.54314F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Unit";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.Width = 50;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Value";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewTextBoxColumn6.FillWeight = 89.54314F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Value";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 70;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "IDstage";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewTextBoxColumn7.HeaderText = "Stage No:";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn8.DataPropertyName = "StatusText";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewTextBoxColumn8.FillWeight = 300F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Status";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 170;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Cycles";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewTextBoxColumn9.FillWeight = 150F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Output cycles";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Hours";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGridViewTextBoxColumn10.FillWeight = 150F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Working time";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 150;
            // 
            // ColumnMain_TEXT
            // 
            this.ColumnMain_TEXT.DataPropertyName = "Text";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnMain_TEXT.DefaultCellStyle = dataGridViewCellStyle38;
            this.ColumnMain_TEXT.FillWeight = 34.79382F;
            this.ColumnMain_TEXT.HeaderText = "Text value";
            this.ColumnMain_TEXT.Name = "ColumnMain_TEXT";
            this.ColumnMain_TEXT.ReadOnly = true;
            this.ColumnMain_TEXT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnMain_TEXT.Width = 300;
            // 
            // ColumnMain_UNIT
            // 
            this.ColumnMain_UNIT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnMain_UNIT.DataPropertyName = "Unit";
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnMain_UNIT.DefaultCellStyle = dataGridViewCellStyle41;
            this.ColumnMain_UNIT.HeaderText = "Unit";
            this.ColumnMain_UNIT.Name = "ColumnMain_UNIT";
            this.ColumnMain_UNIT.ReadOnly = true;
            this.ColumnMain_UNIT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnMain_UNIT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnMain_UNIT.Width = 50;
            // 
            // ColumnMain_VAL
            // 
            this.ColumnMain_VAL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnMain_VAL.DataPropertyName = "value";
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnMain_VAL.DefaultCellStyle = dataGridViewCellStyle42;
            this.ColumnMain_VAL.FillWeight = 360.8247F;
            this.ColumnMain_VAL.HeaderText = "Value";
            this.ColumnMain_VAL.Name = "ColumnMain_VAL";
            this.ColumnMain_VAL.ReadOnly = true;
            this.ColumnMain_VAL.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnMain_VAL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnMain_VAL.Width = 70;
            // 
            // uc_onlineFCR12T
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tabControl1);
            this.Name = "uc_onlineFCR12T";
            this.Size = new System.Drawing.Size(644, 392);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMAIN)).EndInit();
            this.panelMainReadTop.ResumeLayout(false);
            this.panelMainReadTop.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.tabPageHarmonics.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHARM)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.toolStripHarm.ResumeLayout(false);
            this.toolStripHarm.PerformLayout();
            this.tabPageStage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSTAGES)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.toolStripStages.ResumeLayout(false);
            this.toolStripStages.PerformLayout();
            this.tabPageMAN.ResumeLayout(false);
            this.tabPageMAN.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.toolStripMAN.ResumeLayout(false);
            this.toolStripMAN.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageMain;
        private System.Windows.Forms.DataGridView dataGridViewMAIN;
        private System.Windows.Forms.Panel panelMainReadTop;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolStripButtonMain_Null;
        private System.Windows.Forms.ToolStripButton toolStripButtonMain_Graph;
        private System.Windows.Forms.TabPage tabPageHarmonics;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridViewHARM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHarm_VOLT19_TEXT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHarm_VOLT19_UNIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHarm_VOLT19_VAL;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStrip toolStripHarm;
        private System.Windows.Forms.ToolStripButton toolStripButtonHarm_Null;
        private System.Windows.Forms.ToolStripButton toolStripButtonHarm_Graph_U;
        private System.Windows.Forms.ToolStripButton toolStripButtonHarm_Graph_A;
        private System.Windows.Forms.TabPage tabPageStage;
        private System.Windows.Forms.DataGridView dataGridViewSTAGES;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStage_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStage_STATUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStage_NUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStage_HOUR;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ToolStrip toolStripStages;
        private System.Windows.Forms.ToolStripButton toolStripButtonStagesClear;
        private System.Windows.Forms.TabPage tabPageMAN;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private StageMAN stageMAN1;
        private StageMAN stageMAN2;
        private StageMAN stageMAN3;
        private StageMAN stageMAN4;
        private StageMAN stageMAN5;
        private StageMAN stageMAN6;
        private StageMAN stageMAN7;
        private StageMAN stageMAN8;
        private StageMAN stageMAN9;
        private StageMAN stageMAN10;
        private StageMAN stageMAN11;
        private StageMAN stageMAN12;
        private System.Windows.Forms.ToolStrip toolStripMAN;
        private System.Windows.Forms.ToolStripButton toolStripButtonMAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMain_TEXT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMain_UNIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMain_VAL;
    }
}
