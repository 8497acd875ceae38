using System;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Modal "please wait" box shown while a background worker or thread waits for the server.
    /// The worker sets Msg and, when done, ShouldCloseNow (both from any thread); the box shows
    /// the message and closes itself on its next tick, even when ShouldCloseNow was set before
    /// ShowDialog. A worker may set DialogResult (Abort) to end it with that result.
    /// </summary>
    public partial class PleaseWaitServerDlg : Form
    {
        private volatile string _msg = "";
        private volatile bool _shouldCloseNow;

        public PleaseWaitServerDlg()
        {
            InitializeComponent();
        }

        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        public bool ShouldCloseNow
        {
            get { return _shouldCloseNow; }
            set { _shouldCloseNow = value; }
        }

        private void PleaseWaitServerDlg_Load(object sender, EventArgs e)
        {
            labelMsg.Text = _msg;
            timerRefresh.Start();
        }

        /// <summary>
        /// Under Mono, Close() does nothing while a message box stands over the box, so it is
        /// tried again on each tick until the box is closed.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            labelMsg.Text = _msg;
            if (_shouldCloseNow)
                Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timerRefresh.Stop();
            base.OnFormClosed(e);
        }
    }
}
