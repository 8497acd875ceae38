namespace PmsReport.ItemProperties
{
    partial class TextProperties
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
            this.groupBoxText = new System.Windows.Forms.GroupBox();
            this.checkBoxChangeSizeBasedOnText = new System.Windows.Forms.CheckBox();
            this.panelFontColor = new System.Windows.Forms.Panel();
            this.labelFontColor = new System.Windows.Forms.Label();
            this.buttonFont = new System.Windows.Forms.Button();
            this.labelFontName = new System.Windows.Forms.Label();
            this.labelFont = new System.Windows.Forms.Label();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.labelText = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBoxText.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxText
            // 
            this.groupBoxText.Controls.Add(this.checkBoxChangeSizeBasedOnText);
            this.groupBoxText.Controls.Add(this.panelFontColor);
            this.groupBoxText.Controls.Add(this.labelFontColor);
            this.groupBoxText.Controls.Add(this.buttonFont);
            this.groupBoxText.Controls.Add(this.labelFontName);
            this.groupBoxText.Controls.Add(this.labelFont);
            this.groupBoxText.Controls.Add(this.textBoxText);
            this.groupBoxText.Controls.Add(this.labelText);
            this.groupBoxText.Location = new System.Drawing.Point(3, 3);
            this.groupBoxText.Name = "groupBoxText";
            this.groupBoxText.Size = new System.Drawing.Size(314, 304);
            this.groupBoxText.TabIndex = 0;
            this.groupBoxText.TabStop = false;
            this.groupBoxText.Text = "Text";
            // 
            // checkBoxChangeSizeBasedOnText
            // 
            this.checkBoxChangeSizeBasedOnText.AutoSize = true;
            this.checkBoxChangeSizeBasedOnText.Location = new System.Drawing.Point(9, 270);
            this.checkBoxChangeSizeBasedOnText.Name = "checkBoxChangeSizeBasedOnText";
            this.checkBoxChangeSizeBasedOnText.Size = new System.Drawing.Size(150, 17);
            this.checkBoxChangeSizeBasedOnText.TabIndex = 7;
            this.checkBoxChangeSizeBasedOnText.Text = "Change size based on text";
            this.checkBoxChangeSizeBasedOnText.UseVisualStyleBackColor = true;
            this.checkBoxChangeSizeBasedOnText.CheckedChanged += new System.EventHandler(this.checkBoxChangeSizeBasedOnText_CheckedChanged);
            // 
            // panelFontColor
            // 
            this.panelFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFontColor.Location = new System.Drawing.Point(58, 240);
            this.panelFontColor.Name = "panelFontColor";
            this.panelFontColor.Size = new System.Drawing.Size(93, 20);
            this.panelFontColor.TabIndex = 6;
            this.panelFontColor.Click += new System.EventHandler(this.panelFontColor_Click);
            // 
            // labelFontColor
            // 
            this.labelFontColor.AutoSize = true;
            this.labelFontColor.Location = new System.Drawing.Point(6, 242);
            this.labelFontColor.Name = "labelFontColor";
            this.labelFontColor.Size = new System.Drawing.Size(34, 13);
            this.labelFontColor.TabIndex = 5;
            this.labelFontColor.Text = "Color:";
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(233, 209);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(75, 23);
            this.buttonFont.TabIndex = 4;
            this.buttonFont.Text = "Change";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // labelFontName
            // 
            this.labelFontName.AutoEllipsis = true;
            this.labelFontName.Location = new System.Drawing.Point(55, 214);
            this.labelFontName.Name = "labelFontName";
            this.labelFontName.Size = new System.Drawing.Size(172, 13);
            this.labelFontName.TabIndex = 3;
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new System.Drawing.Point(6, 214);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(31, 13);
            this.labelFont.TabIndex = 2;
            this.labelFont.Text = "Font:";
            // 
            // textBoxText
            // 
            this.textBoxText.Location = new System.Drawing.Point(9, 36);
            this.textBoxText.Multiline = true;
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxText.Size = new System.Drawing.Size(299, 164);
            this.textBoxText.TabIndex = 1;
            this.textBoxText.TextChanged += new System.EventHandler(this.textBoxText_TextChanged);
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(6, 20);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(31, 13);
            this.labelText.TabIndex = 0;
            this.labelText.Text = "Text:";
            // 
            // TextProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxText);
            this.Name = "TextProperties";
            this.Size = new System.Drawing.Size(320, 310);
            this.groupBoxText.ResumeLayout(false);
            this.groupBoxText.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxText;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.Label labelFont;
        private System.Windows.Forms.Label labelFontName;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.Label labelFontColor;
        private System.Windows.Forms.Panel panelFontColor;
        private System.Windows.Forms.CheckBox checkBoxChangeSizeBasedOnText;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
