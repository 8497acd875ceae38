/*
 * A device configuration form for PLA34 and PLA44 devices. Setting HwVersion shows either the
 * current-transformer or the Rogowski controls, and for one version it hides the I/O, RS485 and
 * TCP converter sections. The constructor sets up a background worker that saves a configuration
 * byte array through the server, so the UI thread does not block. Callers start it with
 * RunWorkerAsync and a Byte[] argument. The completion handler then reports the result, reloads
 * the profiles and closes the wait dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using PMS;

namespace PLA34
{
	public partial class FormConfigure : ClassDeviceConfig
	{
		#region Private members

		private readonly byte[] header = new byte[32];
		private readonly Version _version10 = new Version(0, 0, 1, 0);
		private readonly Version _version20 = new Version(0, 0, 2, 0);
		private readonly Version _version25 = new Version(0, 0, 2, 50);

		private readonly Version _fwVersion1_0_10 = new Version("1.0.10");
		private readonly Version _fwVersion1_0_20 = new Version("1.0.20");
		private readonly Version _fwVersion1_0_21 = new Version("1.0.21");
		private readonly Version _fwVersion1_0_30 = new Version("1.0.30");
		private readonly Version _fwVersion1_0_40 = new Version("1.0.40");
		private readonly Version _fwVersion1_0_50 = new Version("1.0.50");
		private readonly Version _fwVersion1_0_70 = new Version("1.0.70");
		private readonly Version _fwVersion1_0_71 = new Version("1.0.71");
		private readonly Version _fwVersion1_1_1 = new Version("1.1.1");
		private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer{Interval = 400};
		private readonly DataSet dsNTP = new DataSet();

		private string _verifiedEmail1 = String.Empty;
		private string _verifiedEmail2 = String.Empty;
		private string _verifiedEmail3 = String.Empty;
		private string _verifiedEmail4 = String.Empty;
		PMS.ProfileState _profileState = PMS.ProfileState.UNKNOWN_STATE;
		#endregion

        /// <summary>
        /// Is triggered when ServerString wants to show an exception MessageBox
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="msg"></param>
        public void OnServerException(Byte exception, String msg)
        {
            MessageBox.Show(msg);
        }

		public Version HwVersion
		{
			get { return _hwVersion; }
			set
			{
				if ((value == _version20) || (value == _version25))
				{
					groupBoxCurrentTransformers.Visible = false;
					groupBoxRogowskiTransformer.Visible = true;

					if (value == _version25)
					{
						// The tab is removed and never re-added, even if a later set picks another
						// version.
						tabControlConfig.TabPages.Remove(tabPage_io);
						groupBoxRS485.Visible = false;
						groupBoxTcpConverter.Visible = false;
					}
					_hwVersion = value;
				}
				else
				{
					groupBoxCurrentTransformers.Visible = true;
					groupBoxRogowskiTransformer.Visible = false;
					_hwVersion = _version10;
				}
			}
		}

        public FormConfigure()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			uc_splitterSelector1.OnChangeValues += uc_splitterSelector1_OnChangeValues;

			// Widens the limits to the whole decimal range, so the weight controls never clamp a
			// typed value.
			num_IO1_weight.Minimum = Convert.ToDecimal(Decimal.MinValue);
			num_IO2_weight.Minimum = Convert.ToDecimal(Decimal.MinValue);
			num_IO1_weight.Maximum = Convert.ToDecimal(Decimal.MaxValue);
			num_IO2_weight.Maximum = Convert.ToDecimal(Decimal.MaxValue);

			_bgwWriteConfig = new System.ComponentModel.BackgroundWorker();
			_bgwWriteConfig.DoWork += _bgwWriteConfig_DoWork;
			_bgwWriteConfig.RunWorkerCompleted += _bgwWriteConfig_RunWorkerCompleted;

		}
		/// <summary>
		/// Writes configuration to the PLA
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void _bgwWriteConfig_DoWork(object sender, DoWorkEventArgs e)
		{
			// The argument must be a Byte[]; any other type throws here, on the worker thread.
			var data = (Byte[]) e.Argument;
			// PLA44 devices use the PLA44 save call, and every other device type uses the PLA34
			// call. The returned Boolean becomes the worker's result.
			var b = DeviceType == TYPE_DEVICE.PLA44 ? _srv.Pla44SaveFtpConfiguration(this.Guid, DevVersion.SerialNumber, data) : _srv.Pla34SaveFtpConfiguration(this.Guid, DevVersion.SerialNumber, data);
			e.Result = b;
		}
		void _bgwWriteConfig_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// If DoWork threw, reading e.Result throws a TargetInvocationException that wraps
				// the original error. The second catch shows the inner message.
				var b = (Boolean) e.Result;

				if (b)
				{
					toolStripStatusLabelConfigure.Font = new Font(Font, FontStyle.Regular);
					toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGSAVED");
					statusStripConfigure.Refresh();
				}
				else
				{
					toolStripStatusLabelConfigure.Font = new Font(Font, FontStyle.Bold);
					toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_DISCONNECTED");
					statusStripConfigure.Refresh();
					MessageBox.Show(_res.GetString("PLA33_FormConfigure_DISCONNECTED"), _res.GetString("APP_CAPTION"),
					                MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// The profile list and state are reloaded whether or not the save succeeded.
				FillExistingProfiles();
				SetProfileState();
			}
			catch (ArgumentOutOfRangeException exception)
			{
				MessageBox.Show(exception.Message, "", MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
			catch (System.Reflection.TargetInvocationException exception)
			{
				MessageBox.Show((exception.InnerException ?? exception).Message, "", MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
			// This runs after success, failure and both caught exception types, so the wait dialog
			// closes and the cursor resets in each of those cases.
			_waitDlg.ShouldCloseNow = true;
			Cursor = Cursors.Default;
			if (_settingProfile)
			{
				//profile set
				ShowReconnectUSB();
			}
		}
	}
}
