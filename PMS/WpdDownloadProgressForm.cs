using System;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Follows the server's download of a device's data over USB: the share of the current
    /// folder done and the files written; closes when the server has finished. Cancel asks the
    /// server to stop.
    /// </summary>
    public partial class WpdDownloadProgressForm : Form
    {
        private readonly string _guid;

        public WpdDownloadProgressForm(MyResourceManager res, string guid)
        {
            InitializeComponent();
            _guid = guid;
            Text = res.GetString("DownloadInformation");
        }

        public AbstractRemoteServer Server { get; set; }

        private void WpdDownloadProgressForm_Load(object sender, EventArgs e)
        {
            labelDevice.Text = _guid;
            timerRefresh.Start();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            progressBarFolder.Value = Math.Max(0, Math.Min(100, Server.WpdDownloadPercentageInFolder));
            var files = Server.WpdDownloadFiles;
            for (int i = listBoxFiles.Items.Count; i < files.Count; i++)
                listBoxFiles.Items.Add(files[i]);
            if (!Server.WpdDownloadIsActive)
            {
                timerRefresh.Stop();
                DialogResult = DialogResult.OK;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Server.CancelWpdDownloadFiles();
        }

        private void WpdDownloadProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerRefresh.Stop();
        }
    }
}
