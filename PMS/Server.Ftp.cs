using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace PMS
{
    /// <summary>
    /// The PLA34 and PLA404 files on the device (FTP, or USB-MTP when the device is plugged in),
    /// like the PLA44 set in Server.cs.
    /// </summary>
    public partial class Server
    {
        /// <summary>
        /// The worker of a download started over USB (StartDownloadingDataFromPlaUsb).
        /// </summary>
        private PLA.SQLworker _wpdWorker;

        public override byte[] Pla34LoadDateTime(string guid, string serialNumber)
        {
            return PlaDownloadFile(guid, serialNumber, "/PLA34/system/", "device_info.dat", -1);
        }

        public override bool Pla34SaveDateTime(string guid, string serialNumber, byte[] fileStream)
        {
            return PlaUploadFile(guid, serialNumber, "/PLA34/system/", "device_info.dat", fileStream);
        }

        public override List<string> Pla34LoadProfilesOnFtp(string guid, string serialNumber)
        {
            return Common.LoadProfilesOnFtp(PlaFtpDevice(guid, serialNumber), serialNumber, TYPE_DEVICE.PLA34, DevicesOnlineInfo[guid]);
        }

        public override Dictionary<string, string> Pla34LoadProfilesOnFtpAndSize(string guid, string serialNumber)
        {
            return Common.LoadProfilesOnFtpAndSize(PlaFtpDevice(guid, serialNumber), serialNumber, TYPE_DEVICE.PLA34);
        }

        public override void Pla34DeleteProfileFromFtp(string guid, string serialNumber, string profileName)
        {
            PlaDeleteProfile(guid, serialNumber, "/PLA34/data/", profileName);
        }

        /// <summary>
        /// The table of the page from the device's online worker, null when it has none. Every
        /// PLA404 page shows values of the GLOBAL table (instantaneous values, harmonics, energies).
        /// </summary>
        public override DataTable Pla404GetFtpOnlineData(string guid, PLA404Enum.ONLINE_PAGE pageName)
        {
            int idx = FindOnlineWorker(guid);
            if (idx == -1) return null;
            DataSet ds = WorkersOnlinePla44[idx].ds;
            return ds == null ? null : ds.Tables["GLOBAL"];
        }

        public override byte[] Pla404LoadFtpConfiguration(string guid, string serialNumber, int commId = -1)
        {
            return PlaDownloadFile(guid, serialNumber, "/PLA404/system/configure/", "sys_config.dat", commId);
        }

        public override bool Pla404SaveFtpConfiguration(string guid, string serialNumber, byte[] fileStream)
        {
            return PlaUploadFile(guid, serialNumber, "/PLA404/system/configure/", "sys_config.dat", fileStream);
        }

        /// <summary>
        /// The client's request (which folders to erase) goes to the device as
        /// immediate_changes_config.dat; the device erases them.
        /// </summary>
        public override bool Pla404EraseSelectedFolders(string guid, string serialNumber, byte[] fileStream)
        {
            return PlaUploadFile(guid, serialNumber, "/PLA404/system/configure/", "immediate_changes_config.dat", fileStream);
        }

        public override byte[] Pla404LoadDateTime(string guid, string serialNumber)
        {
            return PlaDownloadFile(guid, serialNumber, "/PLA404/system/", "device_info.dat", -1);
        }

        public override bool Pla404SaveDateTime(string guid, string serialNumber, byte[] fileStream)
        {
            return PlaUploadFile(guid, serialNumber, "/PLA404/system/", "device_info.dat", fileStream);
        }

        public override List<string> Pla404LoadProfilesOnFtp(string guid, string serialNumber)
        {
            return Common.LoadProfilesOnFtp(PlaFtpDevice(guid, serialNumber), serialNumber, TYPE_DEVICE.PLA404, DevicesOnlineInfo[guid]);
        }

        public override Dictionary<string, string> Pla404LoadProfilesOnFtpAndSize(string guid, string serialNumber)
        {
            return Common.LoadProfilesOnFtpAndSize(PlaFtpDevice(guid, serialNumber), serialNumber, TYPE_DEVICE.PLA404);
        }

        public override void Pla404DeleteProfileFromFtp(string guid, string serialNumber, string profileName)
        {
            PlaDeleteProfile(guid, serialNumber, "/PLA404/data/", profileName);
        }

        public override string GetWpdId(string serialNumber)
        {
            return Utilities.GetMyDeviceWpdId(serialNumber);
        }

        /// <summary>
        /// Downloads the device's data once over USB (the portable device selectedDeviceId), with
        /// an SQL worker of its own; WpdDownloadIsActive, WpdDownloadPercentageInFolder and
        /// WpdDownloadFiles tell the client how far it is. The device is the one the server logs
        /// over FTP, so the data goes to the same tables.
        /// </summary>
        public override void StartDownloadingDataFromPlaUsb(TYPE_DEVICE typeDevice, string guid, string locate, string selectedDeviceId)
        {
            IDevices device = ListDevices.FirstOrDefault(d => d.GUID == guid);
            if (device == null)
                throw new InvalidOperationException(typeDevice + " " + locate + " (" + guid + ") is not among the devices of the server.");

            ClearWpdDownloadInformations();
            _wpdWorker = new PLA.SQLworker(new List<IDevices> { device }, DevicesOnlineInfo)
            {
                ConnectionString = _connectionString,
                SQL_MIN_TIMEOUT = _sqlMinTimeout
            };
            _wpdWorker.ProgressChanged += WusbProgressChanged;
            _wpdWorker.RunWorkerCompleted += WusbRunWorkerCompleted;
            WpdDownloadIsActive = true;
            _wpdWorker.RunWorkerAsync(new WpdUsingMtpLibrary.PortableDevice(selectedDeviceId));
        }

        public override void CancelWpdDownloadFiles()
        {
            if (_wpdWorker != null && _wpdWorker.IsBusy)
                _wpdWorker.CancelAsync();
        }

        /// <summary>
        /// The device of the running SQL worker for the FTP route; null when the device is plugged
        /// in over USB (the listing then goes there by serial number).
        /// </summary>
        private IDevices PlaFtpDevice(string guid, string serialNumber)
        {
            int idx;
            return string.IsNullOrEmpty(PlaWpdId(serialNumber)) ? FindModWorkersSql(guid, out idx) : null;
        }

        private static string PlaWpdId(string serialNumber)
        {
            try
            {
                return Utilities.GetMyDeviceWpdId(serialNumber);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return string.Empty;
            }
        }

        /// <summary>
        /// The FTP session of the device: with the address and account of the running SQL
        /// worker's device or, without one, of the channel row commId; null without either.
        /// </summary>
        private FtpClient PlaFtpClient(string guid, int commId)
        {
            int idx;
            IDevices dev = FindModWorkersSql(guid, out idx);
            if (dev != null)
            {
                Hashtable props = (Hashtable)dev.COMMinterface.CommIdentification;
                return new FtpClient((string)props["ip"], ((DeviceTCP)dev).FtpUser, ((DeviceTCP)dev).FtpPasswd, 30, (int)props["port"], (bool)props["withPing"]);
            }
            PMSdsServer.DataTableCommRow dtcRow = DSserver.DataTableComm.Rows.Cast<PMSdsServer.DataTableCommRow>().FirstOrDefault(r => r.ID == commId);
            return dtcRow == null ? null : new FtpClient(dtcRow.PORT_TCP_IP, dtcRow.FTP_USER, dtcRow.FTP_PASSWD, 30, dtcRow.PORT_TCP_PORT, dtcRow.PORT_TCP_WITH_PING);
        }

        /// <summary>
        /// The file of the device's folder over USB when it is plugged in, else over FTP; empty
        /// when it cannot be read.
        /// </summary>
        private byte[] PlaDownloadFile(string guid, string serialNumber, string folder, string fileName, int commId)
        {
            string wpdId = PlaWpdId(serialNumber);
            byte[] ret;
            if (string.IsNullOrEmpty(wpdId))
            {
                FtpClient ftpClient = PlaFtpClient(guid, commId);
                if (ftpClient == null) return new byte[0];
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir(folder);
                    ftpClient.Download(fileName);
                    ret = ftpClient.GetBuffer();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = new byte[0];
                }
                ftpClient.Close();
            }
            else
            {
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                try
                {
                    pd.Connect();
                    pd.ChangeDir(folder);
                    ret = pd.DownloadFile(fileName);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = new byte[0];
                }
                pd.Disconnect();
            }
            return ret;
        }

        /// <summary>
        /// Writes the file into the device's folder over USB when it is plugged in, else over FTP
        /// to the device of the running SQL worker; false when it is not written.
        /// </summary>
        private bool PlaUploadFile(string guid, string serialNumber, string folder, string fileName, byte[] fileStream)
        {
            string wpdId = PlaWpdId(serialNumber);
            bool ret;
            if (string.IsNullOrEmpty(wpdId))
            {
                FtpClient ftpClient = PlaFtpClient(guid, -1);
                if (ftpClient == null) return false;
                try
                {
                    ftpClient.Login();
                    ftpClient.ChangeDir(folder);
                    ret = ftpClient.UploadBytes(fileName, fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }
                ftpClient.Close();
            }
            else
            {
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                try
                {
                    pd.Connect();
                    pd.ChangeDir(folder);
                    ret = pd.UploadFile(fileName, fileStream);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    ret = false;
                }
                pd.Disconnect();
            }
            return ret;
        }

        /// <summary>
        /// Deletes the profile folder (one folder of dataFolder) with its contents, like
        /// Pla44DeleteProfileFromFtp.
        /// </summary>
        private void PlaDeleteProfile(string guid, string serialNumber, string dataFolder, string profileName)
        {
            if (!IsProfileFolderName(profileName))
            {
                Trace.WriteLine("Invalid profile name: " + profileName);
                return;
            }

            string wpdId = PlaWpdId(serialNumber);
            if (string.IsNullOrEmpty(wpdId))
            {
                FtpClient ftpClient = PlaFtpClient(guid, -1);
                if (ftpClient == null) return;
                try
                {
                    ftpClient.Login();
                    DeleteFtpFolder(ftpClient, dataFolder + profileName);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
                ftpClient.Close();
            }
            else
            {
                WpdUsingMtpLibrary.PortableDevice pd = new WpdUsingMtpLibrary.PortableDevice(wpdId);
                try
                {
                    pd.Connect();
                    pd.ChangeDir(dataFolder);
                    pd.Delete(profileName, true);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
                pd.Disconnect();
            }
        }
    }
}
