namespace PMS.CustomComponents
{
    partial class uc_ValueSelector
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
            this.labelList = new System.Windows.Forms.Label();
            this.comboBoxList = new System.Windows.Forms.ComboBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.uc_TimeIntervalPicker = new PMS.uc_TimeIntervalPickerHMS();
            this.labelSizes = new System.Windows.Forms.Label();
            this.treeViewValues = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // labelList
            // 
            this.labelList.AutoSize = true;
            this.labelList.Location = new System.Drawing.Point(3, 7);
            this.labelList.Name = "labelList";
            this.labelList.TabIndex = 0;
            this.labelList.Text = "List";
            // 
            // comboBoxList
            // 
            this.comboBoxList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxList.Location = new System.Drawing.Point(110, 3);
            this.comboBoxList.Name = "comboBoxList";
            this.comboBoxList.Size = new System.Drawing.Size(60, 21);
            this.comboBoxList.TabIndex = 1;
            this.comboBoxList.SelectedIndexChanged += new System.EventHandler(this.comboBoxList_SelectedIndexChanged);
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(3, 35);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.TabIndex = 2;
            this.labelInterval.Text = "Interval";
            // 
            // uc_TimeIntervalPicker
            // 
            this.uc_TimeIntervalPicker.Location = new System.Drawing.Point(110, 30);
            this.uc_TimeIntervalPicker.Name = "uc_TimeIntervalPicker";
            this.uc_TimeIntervalPicker.Size = new System.Drawing.Size(330, 28);
            this.uc_TimeIntervalPicker.TabIndex = 3;
            // 
            // labelSizes
            // 
            this.labelSizes.AutoSize = true;
            this.labelSizes.Location = new System.Drawing.Point(3, 62);
            this.labelSizes.Name = "labelSizes";
            this.labelSizes.TabIndex = 4;
            // 
            // treeViewValues
            // 
            this.treeViewValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewValues.CheckBoxes = true;
            this.treeViewValues.Location = new System.Drawing.Point(3, 82);
            this.treeViewValues.Name = "treeViewValues";
            this.treeViewValues.Size = new System.Drawing.Size(444, 265);
            this.treeViewValues.TabIndex = 5;
            this.treeViewValues.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewValues_AfterCheck);
            // 
            // uc_ValueSelector
            // 
            this.Controls.Add(this.labelList);
            this.Controls.Add(this.comboBoxList);
            this.Controls.Add(this.labelInterval);
            this.Controls.Add(this.uc_TimeIntervalPicker);
            this.Controls.Add(this.labelSizes);
            this.Controls.Add(this.treeViewValues);
            this.Name = "uc_ValueSelector";
            this.Size = new System.Drawing.Size(450, 350);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelList;
        private System.Windows.Forms.ComboBox comboBoxList;
        private System.Windows.Forms.Label labelInterval;
        private PMS.uc_TimeIntervalPickerHMS uc_TimeIntervalPicker;
        private System.Windows.Forms.Label labelSizes;
        private System.Windows.Forms.TreeView treeViewValues;
    }
}
