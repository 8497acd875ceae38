namespace FCR
{
    partial class StageMAN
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
            this.labelStage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelStage
            // 
            this.labelStage.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelStage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelStage.Name = "labelStage";
            this.labelStage.Size = new System.Drawing.Size(85, 24);
            this.labelStage.TabIndex = 0;
            this.labelStage.Text = "1";
            this.labelStage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StageMAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelStage);
            this.Name = "StageMAN";
            this.Size = new System.Drawing.Size(85, 190);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelStage;
    }
}
