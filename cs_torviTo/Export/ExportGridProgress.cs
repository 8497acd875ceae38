using System;
using System.Windows.Forms;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Progress of a file export: the rows written so far out of Total, or the phase the export is
    /// in (preparing, finishing); at the end the result text, and the dialog can be closed.
    /// </summary>
    public partial class ExportGridProgress : Form
    {
        public ExportGridProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The number of rows the counter goes up to; set again for each table of an export.
        /// </summary>
        public int Total { get; set; }

        public void SetCounter(int counter)
        {
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Maximum = Math.Max(Total, 1);
            progressBar.Value = Math.Max(0, Math.Min(counter, progressBar.Maximum));
            labelState.Text = counter + " / " + Total;
        }

        public void SetFinishing(string text)
        {
            progressBar.Style = ProgressBarStyle.Marquee;
            labelState.Text = text;
        }

        public void SetFinish(string text)
        {
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Value = progressBar.Maximum;
            labelState.Text = text;
            buttonClose.Enabled = true;
        }
    }
}
