using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using WpdUsingMtpLibrary;

namespace PMS.PLA
{
    /// <summary>
    /// Reading the device: the files of a folder, their splitting into records, the Modbus
    /// requests of a save and the stored record.
    /// A data file of a PLA44, PLA34 or PLA404 (all folders but events_records and tran_records,
    /// whose files are stored whole) starts with the device's header of FileHeaderLength bytes:
    /// the device type in ASCII, zero-filled to 6 bytes ("PLA44", "PLA34", "PLA404"), the
    /// firmware version (major, minor, build and a zero byte) and the serial number (8 bytes,
    /// kept as 16 hex digits like DeviceVersion.SerialNumber). In save_values the header ends with
    /// the delimiter like each record; the other files hold records of a fixed length after it.
    /// Files of firmware older than the header have none.
    /// </summary>
    public partial class SQLworker
    {
        private const int FileHeaderLength = 18;

        private static readonly DateTime ProfileEpoch = new DateTime(2000, 1, 1);

        /// <summary>
        /// Splits a save_values file at the delimiter into records. lastFileSize is the length
        /// already stored of the file with the last generator; partFile tells that this is that
        /// file, so only what has been added since is returned. Null when the file holds no
        /// record to store.
        /// </summary>
        private FileData SplitArrByte(byte[] data, byte[] delimiter, int lastFileSize, bool partFile, TYPE_DEVICE typeDevice)
        {
            var chunks = new List<byte[]>();
            var offsets = new List<int>();
            int start = 0;
            for (int i = 0; i <= data.Length - delimiter.Length; i++)
            {
                if (!IsAt(data, i, delimiter))
                    continue;
                chunks.Add(data.Skip(start).Take(i - start).ToArray());
                offsets.Add(start);
                start = i + delimiter.Length;
                i = start - 1;
            }
            if (start < data.Length)
            {
                chunks.Add(data.Skip(start).ToArray());
                offsets.Add(start);
            }

            Version version = null;
            string serialNumber = null;
            int first = 0;
            if (chunks.Count > 0 && chunks[0].Length == FileHeaderLength && IsAt(chunks[0], 0, HeaderName(typeDevice.ToString())))
            {
                ReadHeader(chunks[0], out version, out serialNumber);
                first = 1;
            }

            var records = new List<byte[]>();
            for (int i = first; i < chunks.Count; i++)
            {
                if (chunks[i].Length == 0)
                    continue;
                // The records stored before start below lastFileSize.
                if (partFile && offsets[i] < lastFileSize)
                    continue;
                records.Add(chunks[i]);
            }
            return records.Count == 0 ? null : new FileData(records, version, serialNumber);
        }

        /// <summary>
        /// Splits a flags (false: 20-byte records) or energy (true: 52-byte blocks) file into
        /// records.
        /// </summary>
        private FileData SplitArrByte(byte[] data, bool isEnergy)
        {
            return SplitArrByte(data, isEnergy ? 52 : 20);
        }

        /// <summary>
        /// Splits a file into records of recordLength bytes; an incomplete record at the end is
        /// left for the next pass.
        /// </summary>
        private FileData SplitArrByte(byte[] data, int recordLength)
        {
            Version version = null;
            string serialNumber = null;
            int start = 0;
            if (data.Length >= FileHeaderLength && IsAt(data, 0, Encoding.ASCII.GetBytes("PLA")))
            {
                ReadHeader(data, out version, out serialNumber);
                start = FileHeaderLength;
            }

            var records = new List<byte[]>();
            for (int i = start; i + recordLength <= data.Length; i += recordLength)
            {
                byte[] record = new byte[recordLength];
                Array.Copy(data, i, record, 0, recordLength);
                records.Add(record);
            }
            return new FileData(records, version, serialNumber);
        }

        private static byte[] HeaderName(string typeDevice)
        {
            byte[] name = new byte[6];
            Encoding.ASCII.GetBytes(typeDevice).CopyTo(name, 0);
            return name;
        }

        private static bool IsAt(byte[] data, int index, byte[] pattern)
        {
            if (index + pattern.Length > data.Length)
                return false;
            for (int i = 0; i < pattern.Length; i++)
            {
                if (data[index + i] != pattern[i])
                    return false;
            }
            return true;
        }

        private static void ReadHeader(byte[] header, out Version version, out string serialNumber)
        {
            version = new Version(header[6], header[7], header[8]);
            serialNumber = BitConverter.ToString(header, 10, 8).Replace("-", "");
        }

        /// <summary>
        /// Adds to files the files of the folder listing (FTP LIST lines, or names when wpd) from
        /// the one numbered generator on, in the order of their numbers. A file is named by its
        /// number ("00000012.dat"); folders and other names are left out.
        /// </summary>
        private void FTPgetFirstFile(int generator, string[] listing, ref List<FTPfile> files, bool wpd = false)
        {
            var found = new List<FTPfile>();
            foreach (string line in listing)
            {
                string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || (!wpd && line.StartsWith("d")))
                    continue;
                string name = parts.Last();
                int id;
                if (!int.TryParse(Path.GetFileNameWithoutExtension(name), NumberStyles.None, CultureInfo.InvariantCulture, out id) || id < generator)
                    continue;
                int length = 0;
                if (!wpd && parts.Length > 4)
                    int.TryParse(parts[4], NumberStyles.None, CultureInfo.InvariantCulture, out length);
                found.Add(new FTPfile(name, id, length));
            }
            files.AddRange(found.OrderBy(file => file.FileId));
        }

        /// <summary>
        /// Reads numRegisters from startAddress with function fce; an empty array when the device
        /// does not answer, after three tries.
        /// </summary>
        private byte[] SQLExecuteCommands(IDevices device, byte fce, ushort startAddress, ushort numRegisters)
        {
            for (int attempt = 0; attempt < 3; attempt++)
            {
                byte[] answer = device.ReadHoldingRegisters(fce, startAddress, numRegisters);
                if (answer != null && answer.Length > 0)
                    return answer;
            }
            return new byte[0];
        }

        /// <summary>
        /// The profile stored in the ProfileInfo.dat of a profile folder, over FTP or, with a
        /// portable device, over USB-MTP. The file holds the profile's name (16 bytes ASCII,
        /// zero-filled), its start and end (seconds since 1.1.2000 UTC, big-endian; an end of
        /// FFFFFFFF is open), 4 reserved bytes and the size of its data (bytes 28-31). A running
        /// profile has no end yet.
        /// </summary>
        private ProfileInfo GetProfileInfoFromfile(IDevices device, PortableDevice portableDevice, string profilePath, bool isRunning)
        {
            byte[] file;
            if (portableDevice == null)
            {
                Hashtable identificationData = (Hashtable)device.COMMinterface.CommIdentification;
                var ftp = new FtpClient((string)identificationData["ip"], ((DeviceTCP)device).FtpUser, ((DeviceTCP)device).FtpPasswd,
                    30, (int)identificationData["port"], (bool)identificationData["withPing"]);
                try
                {
                    ftp.Login();
                    ftp.ChangeDir(profilePath);
                    ftp.Download("ProfileInfo.dat");
                    file = ftp.GetBuffer();
                }
                finally
                {
                    ftp.Close();
                }
            }
            else
            {
                // A connection already open (a download in progress) stays open.
                bool wasConnected = portableDevice.IsConnected;
                if (!wasConnected)
                    portableDevice.Connect();
                portableDevice.ChangeDir(profilePath);
                file = portableDevice.DownloadFile("ProfileInfo.dat");
                if (!wasConnected)
                    portableDevice.Disconnect();
            }

            uint end = ReadUInt32(file, 20);
            return new ProfileInfo
            {
                Name = Encoding.ASCII.GetString(file, 0, 16).TrimEnd('\0'),
                Start = ProfileEpoch.AddSeconds(ReadUInt32(file, 16)),
                End = isRunning || end == uint.MaxValue ? DateTime.MaxValue : ProfileEpoch.AddSeconds(end)
            };
        }

        private static uint ReadUInt32(byte[] data, int index)
        {
            byte[] value = new byte[4];
            Array.Copy(data, index, value, 0, 4);
            Array.Reverse(value);
            return BitConverter.ToUInt32(value, 0);
        }

        /// <summary>
        /// Transfers the events_records and tran_records files of a PLA404, like
        /// InsertPLA44record2SQL_DataEventTrans. The PLA34 method takes the tables from the
        /// device's type and the folder's name, so it serves the PLA404 as it is.
        /// </summary>
        private DeviceVersion InsertPLA404record2SQL_DataEventTrans(IDevices device, int generator, string ftpPath, DeviceOnlineInfo doi, int profileId = -1)
        {
            return InsertPLA34record2SQL_DataEventTrans(device, generator, ftpPath, doi, profileId);
        }

        /// <summary>
        /// Stores one measured record (the record's XML) of a Modbus device in its table, under
        /// the next ID.
        /// </summary>
        private void InsertRecDevMeasure_SQL(string tableName, DateTime recordDateTime, byte[] data)
        {
            string table = tableName.ShortenTableName();
            using (var conn = new FbConnection(ConnectionString))
            using (var cmd = new FbCommand("insert into " + table + " (ID, RECORD_DATETIME, B_REC) values ((select coalesce(max(ID), 0) + 1 from " + table + "), @time, @data)", conn))
            {
                conn.Open();
                cmd.Parameters.Add("@time", recordDateTime);
                cmd.Parameters.Add("@data", data);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
