using System;
using System.Collections.Generic;
using WpdUsingMtpLibrary;

namespace PMS.PLA
{
    /// <summary>
    /// Reading the device: the files of a folder, their splitting into records, the Modbus
    /// requests of a save and the stored record.
    /// </summary>
    public partial class SQLworker
    {
        /// <summary>
        /// Splits a save_values file at the delimiter into records. lastFileSize is the length
        /// already stored of the file with the last generator; partFile tells that this is that
        /// file, so only what has been added since is returned.
        /// </summary>
        private FileData SplitArrByte(byte[] data, byte[] delimiter, int lastFileSize, bool partFile, TYPE_DEVICE typeDevice)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Splits a flags (false) or energy (true) file into records.
        /// </summary>
        private FileData SplitArrByte(byte[] data, bool isEnergy)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Splits a file into records of recordLength bytes.
        /// </summary>
        private FileData SplitArrByte(byte[] data, int recordLength)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Adds to files the files of the folder listing (FTP LIST lines, or names when wpd) from
        /// the one numbered generator on.
        /// </summary>
        private void FTPgetFirstFile(int generator, string[] listing, ref List<FTPfile> files, bool wpd = false)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads numRegisters from startAddress with function fce; an empty array when the device
        /// does not answer.
        /// </summary>
        private byte[] SQLExecuteCommands(IDevices device, byte fce, ushort startAddress, ushort numRegisters)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The profile stored in the ProfileInfo.dat of a profile folder, over FTP or, with a
        /// portable device, over USB-MTP.
        /// </summary>
        private ProfileInfo GetProfileInfoFromfile(IDevices device, PortableDevice portableDevice, string profilePath, bool isRunning)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Transfers the events_records and tran_records files of a PLA404, like
        /// InsertPLA44record2SQL_DataEventTrans.
        /// </summary>
        private DeviceVersion InsertPLA404record2SQL_DataEventTrans(IDevices device, int generator, string ftpPath, DeviceOnlineInfo doi, int profileId = -1)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Stores one measured record (the record's XML) of a Modbus device in its table.
        /// </summary>
        private void InsertRecDevMeasure_SQL(string tableName, DateTime recordDateTime, byte[] data)
        {
            throw new NotImplementedException();
        }
    }
}
