using System;
using System.Collections.Generic;
using System.Data;

namespace PMS
{
    /// <summary>
    /// The PLA34 and PLA404 files on the device (FTP, or USB-MTP when the device is plugged in),
    /// like the PLA44 set in Server.cs.
    /// </summary>
    public partial class Server
    {
        public override byte[] Pla34LoadDateTime(string guid, string serialNumber)
        {
            throw new NotImplementedException();
        }

        public override bool Pla34SaveDateTime(string guid, string serialNumber, byte[] fileStream)
        {
            throw new NotImplementedException();
        }

        public override List<string> Pla34LoadProfilesOnFtp(string guid, string serialNumber)
        {
            throw new NotImplementedException();
        }

        public override Dictionary<string, string> Pla34LoadProfilesOnFtpAndSize(string guid, string serialNumber)
        {
            throw new NotImplementedException();
        }

        public override void Pla34DeleteProfileFromFtp(string guid, string serialNumber, string profileName)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        public override bool Pla404SaveFtpConfiguration(string guid, string serialNumber, byte[] fileStream)
        {
            throw new NotImplementedException();
        }

        public override bool Pla404EraseSelectedFolders(string guid, string serialNumber, byte[] fileStream)
        {
            throw new NotImplementedException();
        }

        public override byte[] Pla404LoadDateTime(string guid, string serialNumber)
        {
            throw new NotImplementedException();
        }

        public override bool Pla404SaveDateTime(string guid, string serialNumber, byte[] fileStream)
        {
            throw new NotImplementedException();
        }

        public override List<string> Pla404LoadProfilesOnFtp(string guid, string serialNumber)
        {
            throw new NotImplementedException();
        }

        public override Dictionary<string, string> Pla404LoadProfilesOnFtpAndSize(string guid, string serialNumber)
        {
            throw new NotImplementedException();
        }

        public override void Pla404DeleteProfileFromFtp(string guid, string serialNumber, string profileName)
        {
            throw new NotImplementedException();
        }

        public override string GetWpdId(string serialNumber)
        {
            throw new NotImplementedException();
        }

        public override void StartDownloadingDataFromPlaUsb(TYPE_DEVICE typeDevice, string guid, string locate, string selectedDeviceId)
        {
            throw new NotImplementedException();
        }

        public override void CancelWpdDownloadFiles()
        {
            throw new NotImplementedException();
        }
    }
}
