using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// The published version of the program beside the one running, with its notes and download
    /// address. Opened without UpdateInfo it asks for the published version itself.
    /// </summary>
    public partial class frmUpdate : Form
    {
        public frmUpdate()
        {
            InitializeComponent();
        }

        public MyResourceManager Res { get; set; }
        public UpdateInfo UpdateInfo { get; set; }

        private void frmUpdate_Load(object sender, EventArgs e)
        {
            Text = Res.GetString("CHECK_UPDATE");
            labelCurrentValue.Text = Application.ProductVersion;
            if (UpdateInfo != null)
            {
                ShowUpdateInfo(UpdateInfo);
            }
            else
            {
                var checker = new UpdatesChecker();
                checker.OnVersionArrived += ShowUpdateInfo;
                checker.GetVersionAsync(VersionFor.PMS);
            }
        }

        private void ShowUpdateInfo(UpdateInfo updateInfo)
        {
            if (IsDisposed)
                return;
            UpdateInfo = updateInfo;
            if (updateInfo.Version == null || updateInfo.Version.Major == 0)
            {
                labelAvailableValue.Text = Res.GetString("UpdateInfoNotAvailable");
                return;
            }
            labelAvailableValue.Text = updateInfo.Version + " " + updateInfo.Title;
            textBoxComment.Text = updateInfo.Comment + Environment.NewLine + updateInfo.Instreadme;
            linkLabelUrl.Text = updateInfo.URL;
        }

        private void linkLabelUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(linkLabelUrl.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
