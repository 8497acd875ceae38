using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace PMS.PLA44
{
    /// <summary>
    /// Keeps the online values of one PLA device in ds while it runs; the server hands ds's
    /// tables to the client's online pages. While the client has online pages of the device open
    /// (IsActive, set by Server.Pla44SetOnlineStatus) it reads all the device's online files over
    /// FTP about once a second; ds keeps the last values when the pages close.
    /// </summary>
    public class ONLINEworker : BackgroundWorker
    {
        private readonly IDevices _device;

        public DataSet ds;

        public ONLINEworker(IDevices device)
        {
            _device = device;
            WorkerSupportsCancellation = true;
        }

        public IDevices Device
        {
            get { return _device; }
        }

        /// <summary>
        /// A failed read is traced and tried again on the next round.
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            while (!CancellationPending)
            {
                if (_device.IsActive)
                {
                    try
                    {
                        // The channel's address as Server.Pla44LoadFtpConfiguration reads it.
                        Hashtable props = (Hashtable)_device.COMMinterface.CommIdentification;
                        DeviceTCP tcp = (DeviceTCP)_device;
                        List<string> files = OnlineFiles(_device.Type_device).Select(f => f[0]).ToList();
                        using (var loader = new FTPonlineLoader((string)props["ip"], tcp.FtpUser, tcp.FtpPasswd, (int)props["port"], _device.DevVersion, files, (bool)props["withPing"]))
                        {
                            ds = loader.RunLoader(_device.Type_device, _device.COMMinterface.PROTOCOL);
                        }
                        ReportProgress(0, _device.GUID);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("ONLINEworker " + _device.GUID + ": " + ex.Message);
                    }
                }
                Thread.Sleep(1000);
            }
            e.Cancel = true;
        }

        private static List<string[]> OnlineFiles(TYPE_DEVICE type)
        {
            switch (type)
            {
                case TYPE_DEVICE.PLA34:
                    return PLA34class.FTPfiles();
                case TYPE_DEVICE.PLA404:
                    return PLA404class.FTPfiles();
                default:
                    return PLA44class.FTPfiles();
            }
        }
    }
}
