using System;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Progress window shown while a background worker talks to a device or the server. The
    /// caption is the form's Text; the worker's progress sets ProgressValue (percent), or the bar
    /// runs as a marquee when the length of the work is not known.
    /// </summary>
    public partial class FormProgressBar : Form
    {
        public delegate void DelegateOnCancelHandler();

        /// <summary>
        /// Raised when the user presses Cancel; the window closes after it.
        /// </summary>
        public event DelegateOnCancelHandler OnCancel;

        private bool _supportsCancellation = true;
        private bool _hasOwnText;

        public FormProgressBar()
        {
            InitializeComponent();
        }

        public int ProgressValue
        {
            get { return progressBar.Value; }
            set { progressBar.Value = value; }
        }

        public bool Marquee
        {
            get { return progressBar.Style == ProgressBarStyle.Marquee; }
            set { progressBar.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks; }
        }

        /// <summary>
        /// Shows the Cancel button (shown unless set to false).
        /// </summary>
        public bool SupportsCancellation
        {
            get { return _supportsCancellation; }
            set
            {
                _supportsCancellation = value;
                buttonCancel.Visible = value;
            }
        }

        /// <summary>
        /// Shows OwnText under the bar.
        /// </summary>
        public bool HasOwnText
        {
            get { return _hasOwnText; }
            set
            {
                _hasOwnText = value;
                labelOwnText.Visible = value;
            }
        }

        public string OwnText
        {
            get { return labelOwnText.Text; }
            set { labelOwnText.Text = value; }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (OnCancel != null)
                OnCancel();
            Close();
        }
    }
}
