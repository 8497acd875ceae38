/*
 * Shows a live status panel for one device, polled once a second by a WinForms timer that the
 * first LoadData call starts. The host must set Srv, Device and Res before polling: the Res setter
 * fills the static captions through I18N, and the Device setter blanks the old values through
 * Clear. Each LoadData pass first fills the device identity labels, then reads the server's
 * DeviceOnlineInfo entry for the device's GUID and picks one layout from its FoldersCompleted
 * code. The pause button and form closing stop the timer; any exception in a pass ends that pass
 * silently.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PMS
{
    public partial class FrmOnlineDeviceInfo : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public AbstractRemoteServer Srv;
        public MyResourceManager UnitResources;
        private MyDevice _device;
        private MyResourceManager _res;

        /// <summary>
        /// Assigning this also relabels every static caption, so it must be set after the
        /// constructor has built the controls.
        /// </summary>
        public MyResourceManager Res
        {
            set
            {
                _res = value;
                I18N();
            }
            get { return _res; }
        }

        /// <summary>
        /// Assigning a new device wipes all displayed values, including identity, so nothing from
        /// the previous device remains until the next LoadData.
        /// </summary>
        public MyDevice Device
        {
            set
            {
                _device = value;
                Clear();
            }
            get { return _device; }
        }

        /// <summary>
        /// When true, LoadData shows the group with the device ID and the error list.
        /// </summary>
        public bool Debug;
        /// <summary>
        /// Wall-clock time the current folder is expected to finish; DateTime.MinValue (the
        /// default) means no estimate, which hides the estimate row.
        /// </summary>
        private DateTime _remainingDateTime;
        /// <summary>
        /// Prediction last used to compute _remainingDateTime; the end time is recomputed only when
        /// the server's prediction changes, so it stays fixed between ticks.
        /// </summary>
        private TimeSpan _lastPrediction;
        private System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Starts at -1 so the first LoadData always resets the estimate state.
        /// </summary>
        private int _lastFolderNumber = -1;

        public FrmOnlineDeviceInfo()
        {
            InitializeComponent();
            // Polls every 1000 ms; started lazily by LoadData rather than here, so no tick runs
            // before the host has set Srv, Device and Res.
            _timer = new Timer();
            _timer.Interval = 1000;
            _timer.Tick += Timer_Tick;
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            LoadData();
        }

        public void LoadData()
        {
            // Makes any call to LoadData also start polling; after a pause, this restarts the
            // timer without changing the pause button's text.
            if (!_timer.Enabled)
            {
                _timer.Start();    
            }
            
            try
            {
                groupBoxDebug.Visible = Debug;

                labelGuidValue.Text = Device.GUID;

                labelDownloadError.Visible = false;

                DateTime serviceStartedAt = Srv.ServerStartedAt;

                Version hardwareVersion = new Version(0, 0, 0, 0);

                String hardwareVersionString = "";
                String serialNumberString = "";

                if (Utilities.DeviceTypeIsNotG2(Device.TYPE_DEVICE))
                {
                    if (Device.VERSION_DEVICE != null) hardwareVersionString = Device.VERSION_DEVICE.HW.ToString();   
                }   
                else
                {
                    if (Device.VERSION_DEVICE != null)
                    {
                        if (Device.VERSION_DEVICE.HwVersion != null)
                        {
                            hardwareVersion = new Version(Device.VERSION_DEVICE.HwVersion);
                        }

                        // Serial number is a hex string of ASCII codes taken two characters per
                        // byte, e.g. "3132" gives bytes 0x31, 0x32 and the text "12"; an odd
                        // trailing character is ignored.
                        for (int i = 0; i < Device.VERSION_DEVICE.SerialNumber.Length / 2; i++)
                        {
                            serialNumberString += Encoding.ASCII.GetString(new byte[] { Convert.ToByte(Device.VERSION_DEVICE.SerialNumber.Substring(i * 2, 2), 16) });
                        }
                    }

                    hardwareVersionString = hardwareVersion.Build + "." + hardwareVersion.Revision;
                }

                labelServiceStartedAtValue.Text = serviceStartedAt.ToString();
                labelDeviceValue.Text = Device.TYPE_DEVICE.ToString();
                labelLocationValue.Text = Device.LOCATE;

                if (Utilities.DeviceTypeIsNotG2(Device.TYPE_DEVICE))
                {
                    // The server keeps a Modbus device's firmware once its configuration page saved
                    // the logging settings; until then a missing version shows "0.0", as below.
                    labelFirmwareVersionValue.Text = Device.VERSION_DEVICE == null ? new Version().ToString() : Device.VERSION_DEVICE.Version.ToString(2);
                    
                    labelSerialNumber.Visible = false;
                }   
                else
                {
                    // Unlike the branch above, all defined parts of the version are shown, not
                    // just major.minor.
                    labelFirmwareVersionValue.Text = Device.VERSION_DEVICE == null ? new Version().ToString() : Device.VERSION_DEVICE.Version.ToString();

                    labelSerialNumber.Visible = true;
                }

                labelHardwareVersionValue.Text = hardwareVersionString;
                labelSerialNumberValue.Text = serialNumberString;

                labelGuidValue.Text = Device.GUID;

                // A device the server has no online entry for, or one with USE_DEVICE false, keeps
                // its identity shown but gets the "not downloaded" layout.
                if (!Srv.DevicesOnlineInfo.ContainsKey(Device.GUID) || !Device.USE_DEVICE)
                {
                    NotDownloadedDevice();
                    return;
                }

                labelLastCommunication.Visible = true;
                labelServiceStartedAt.Text = Res.GetString("ServiceStartedAt");

                DeviceOnlineInfo deviceOnlineInfo = Srv.DevicesOnlineInfo[Device.GUID];

                // A paused download clears everything, identity included, and reuses the
                // service-started caption to say it is paused.
                if (deviceOnlineInfo.DownloadingIsPaused)
                {
                    Clear();
                    labelLastCommunication.Visible = false;
                    labelServiceStartedAt.Text = Res.GetString("DownloadPaused");
                    return;
                }

                labelLastCommunication.Visible = true;
                labelServiceStartedAt.Text = Res.GetString("ServiceStartedAt");

                // When the folder count changes, the old prediction belongs to the previous
                // folder, so both estimate fields go back to their defaults; the estimate row then
                // stays hidden until a new, different prediction arrives.
                if (_lastFolderNumber != deviceOnlineInfo.FoldersCompleted)
                {
                    _lastPrediction = new TimeSpan();
                    _remainingDateTime = new DateTime();
                    _lastFolderNumber = deviceOnlineInfo.FoldersCompleted;
                }

                // not downloaded device
                if (deviceOnlineInfo.FoldersCompleted == -3)
                {
                    NotDownloadedDevice();
                    return;
                }

                // searching new data
                else if (deviceOnlineInfo.FoldersCompleted == -2)
                {
                    labelEstimatedEndValue.Text = "";
                    labelCurrentProfileValue.Text = "";
                    progressBar1.Value = 0;
                    progressBar2.Value = 0;
                    progressBar1.Visible = false;
                    progressBar2.Visible = false;
                    labelEstimatedEnd.Visible = false;
                    labelCurrentProfile.Visible = false;
                    labelFolders.Visible = false;
                    labelInformation1.Text = Res.GetString("SearchingNewData");
                    labelInformation1.Visible = true;
                    labelInformation2.Visible = false;
                }

                // preparing download
                else if (deviceOnlineInfo.FoldersCompleted == -1)
                {
                    labelEstimatedEndValue.Text = "";
                    labelCurrentProfileValue.Text = "";
                    progressBar1.Value = 0;
                    progressBar2.Value = 0;
                    progressBar1.Visible = false;
                    progressBar2.Visible = false;
                    labelEstimatedEnd.Visible = false;
                    labelCurrentProfile.Visible = false;
                    labelFolders.Visible = false;
                    labelInformation1.Text = Res.GetString("PreparingDownload");
                    labelInformation1.Visible = true;
                    labelInformation2.Text = Res.GetString("PreparingDownloadPrediction");
                    labelInformation2.Visible = true;
                }

                // completed download
                else if (deviceOnlineInfo.FoldersCompleted == 8)
                {
                    labelEstimatedEndValue.Text = "";
                    labelCurrentProfileValue.Text = "";
                    progressBar1.Value = 0;
                    progressBar2.Value = 0;
                    progressBar1.Visible = false;
                    progressBar2.Visible = false;
                    labelEstimatedEnd.Visible = false;
                    labelCurrentProfile.Visible = false;
                    labelFolders.Visible = false;
                    if (deviceOnlineInfo.DownloadWithErrorFtp)
                    {
                        labelInformation1.Text = Res.GetString("DownloadCompletedError");
                        // The exception message is used as a resource key to find the text shown.
                        labelDownloadError.Text = Res.GetString(deviceOnlineInfo.LastException.Message);
                        labelDownloadError.Visible = true;
                    }
                    else
                    {
                        labelInformation1.Text = Res.GetString("DownloadCompleted");
                    }
                    
                    labelInformation1.Visible = true;
                    // DownloadingPlanned is appended with its default string form after the
                    // localized caption.
                    labelInformation2.Text = Res.GetString("NextDownloadPlan") + " " + deviceOnlineInfo.DownloadingPlanned;
                    labelInformation2.Visible = true;
                }

                else
                {
                    labelInformation1.Visible = false;
                    labelInformation2.Visible = false;
                    progressBar1.Visible = true;
                    progressBar2.Visible = true;
                    labelCurrentProfile.Visible = true;
                    labelFolders.Text = Res.GetString("Folders") + " (" + deviceOnlineInfo.FoldersCompleted + "/" + 8 + ")";
                    labelFolders.Visible = true;
                    if (deviceOnlineInfo.Oraculum.Prediction != _lastPrediction)
                    {
                        // E.g. a 90-second prediction read at 10:00:00 gives an estimated end of
                        // 10:01:30, kept until the prediction value changes.
                        _remainingDateTime = DateTime.Now.Add(deviceOnlineInfo.Oraculum.Prediction);
                        _lastPrediction = deviceOnlineInfo.Oraculum.Prediction;
                    }

                    if (_remainingDateTime > DateTime.MinValue)
                    {
                        labelEstimatedEndValue.Text = _remainingDateTime.ToString();
                        labelEstimatedEnd.Visible = true;
                    }
                    else
                    {
                        labelEstimatedEndValue.Text = "";
                        labelEstimatedEnd.Visible = false;
                    }

                    labelCurrentProfileValue.Text = deviceOnlineInfo.ProfileName;

                    // Percent of bytes processed in the current folder, e.g. 250 of 1000 bytes
                    // gives 25 on the default 0–100 bar; a zero TotalSize leaves the bar at its
                    // previous value and avoids dividing by zero.
                    if (deviceOnlineInfo.Oraculum.TotalSize > 0)
                    {
                        progressBar1.Value = (int)(deviceOnlineInfo.Oraculum.ProcessedBytes * 100d / deviceOnlineInfo.Oraculum.TotalSize);        
                    }

                    progressBar2.Value = deviceOnlineInfo.FoldersCompleted;
                }

                labelLastCommunicationValue.Text = deviceOnlineInfo.LastCommunication.ToString();

                // Rebuilt on every tick, with the list iterated from its last entry to its first,
                // so the last-added error is on top.
                listBox1.Items.Clear();
                for (int i = deviceOnlineInfo.ListOfExceptions.Count - 1; i >= 0; i--)
                {
                    listBox1.Items.Add(deviceOnlineInfo.ListOfExceptions[i].Time + " - " + Res.GetString(deviceOnlineInfo.ListOfExceptions[i].Exception.Message));
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Used for both the missing-entry case and code -3; device identity stays visible, only
        /// download details are cleared.
        /// </summary>
        private void NotDownloadedDevice()
        {
            Clear(true);
            labelLastCommunication.Visible = false;
            labelServiceStartedAt.Text = Res.GetString("DeviceNotDownloaded");
        }

        /// <summary>
        /// Returns the download group to its blank state; with keepDeviceInfo false it also blanks
        /// the identity values. It does not touch the device ID label or the captions set by I18N.
        /// </summary>
        private void Clear(bool keepDeviceInfo = false)
        {
            if (!keepDeviceInfo)
            {
                labelDeviceValue.Text = "";
                labelLocationValue.Text = "";
                labelFirmwareVersionValue.Text = "";
                labelHardwareVersionValue.Text = "";
                labelSerialNumberValue.Text = "";
            }
            
            labelEstimatedEndValue.Text = "";
            labelCurrentProfileValue.Text = "";
            progressBar1.Value = 0;
            progressBar2.Value = 0;
            progressBar1.Visible = false;
            progressBar2.Visible = false;
            labelEstimatedEnd.Visible = false;
            labelCurrentProfile.Visible = false;
            labelFolders.Visible = false;
            labelInformation1.Text = "";
            labelInformation1.Visible = false;
            labelInformation2.Text = "";
            labelInformation2.Visible = false;
            labelServiceStartedAtValue.Text = "";
            labelLastCommunicationValue.Text = "";
            listBox1.Items.Clear();
            labelDownloadError.Visible = false;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Stops polling so no tick runs LoadData against a closed form.
        /// </summary>
        private void FrmOnlineDeviceInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            _timer.Stop();
        }

        /// <summary>
        /// Toggles polling; "Continue" means the timer is stopped and the next click restarts it.
        /// </summary>
        private void buttonPause_Click(object sender, EventArgs e)
        {
            if (_timer.Enabled)
            {
                _timer.Stop();
                buttonPause.Text = "Continue";
            }
            else
            {
                _timer.Start();
                buttonPause.Text = "Pause";
            }
           
        }

        /// <summary>
        /// Fills only the static captions; the texts that change with the download state are looked
        /// up from Res on each LoadData pass instead.
        /// </summary>
        private void I18N()
        {
            groupBoxAboutDevice.Text = Res.GetString("PLA44_ABOUT");
            labelDevice.Text = Res.GetString("PLA44_DEVICE_TYPE");
            labelHardwareVersion.Text = Res.GetString("PLA44_HARDWARE");
            labelFirmwareVersion.Text = Res.GetString("PLA44_FIRMWARE");
            labelSerialNumber.Text = Res.GetString("PLA44_SN");
            labelLocation.Text = _res.GetString("FormEditDevice_TABID_LABELLOCATE");
            groupBoxDownloadingInfo.Text = Res.GetString("DownloadInformation");
            labelLastCommunication.Text = Res.GetString("LastCommunication");
            labelCurrentProfile.Text = Res.GetString("CurrentProfile");
            labelEstimatedEnd.Text = Res.GetString("CurrentFolderEstimate");
            labelFolders.Text = Res.GetString("Folders");
        }
    }
}
