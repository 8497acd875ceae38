/*
 * Loading sets the title, attaches AddFirmware to the checker's OnVersionArrived event and then
 * starts three version requests, and each answer adds one list row. Res must be assigned before
 * the form loads, because both methods read it.
 */
using System;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// The latest published firmware of the PLA34, PLA44 and PLA404, a row each as the answers
    /// come in.
    /// </summary>
    public partial class frmUpdateFirmware : Form
    {
        private readonly UpdatesChecker _checker = new UpdatesChecker();

        public frmUpdateFirmware()
        {
            InitializeComponent();
        }

        public MyResourceManager Res { get; set; }

        private void frmUpdateFirmware_Load(object sender, EventArgs e)
        {
            Text = Res.GetString("ShowLatestFirmware");
            _checker.OnVersionArrived += AddFirmware;
            _checker.GetVersionAsync(VersionFor.PLA34);
            _checker.GetVersionAsync(VersionFor.PLA44);
            _checker.GetVersionAsync(VersionFor.PLA404);
        }

        private void AddFirmware(UpdateInfo updateInfo)
        {
            // Answers that arrive after the dialog has been disposed are dropped.
            if (IsDisposed)
                return;
            // A null version, or one whose major number is 0 such as 0.5, shows the localized
            // not-available text instead of a number.
            bool known = updateInfo.Version != null && updateInfo.Version.Major > 0;
            listViewFirmware.Items.Add(new ListViewItem(new[]
            {
                updateInfo.VersionFor.ToString(),
                known ? updateInfo.Version.ToString() : Res.GetString("UpdateInfoNotAvailable"),
                updateInfo.Comment,
                updateInfo.URL
            }));
        }
    }
}
