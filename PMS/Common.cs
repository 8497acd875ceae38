/*
 * Lists the profile folders kept in a PLA device's data folder, chosen by device type, and can
 * also read each profile's size. With no IDevices object the device is reached as a portable
 * device found by serial number; otherwise over FTP, using the address, port and ping flag from
 * the device's communication identification and the credentials of the DeviceTCP. Errors during
 * listing are caught and the collected results, possibly empty or partial, are returned; the first
 * method also reports them on the DeviceOnlineInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using WpdUsingMtpLibrary;

namespace PMS
{
    static class Common
    {
        public static List<string> LoadProfilesOnFtp(IDevices mod, string serialNumber, TYPE_DEVICE deviceType, DeviceOnlineInfo deviceOnlineInfo)
        {
            List<string> profiles = new List<string>();
            string pathDataFolder = string.Empty;

            // Any type not listed leaves the path empty.
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA34:
                    pathDataFolder = "/PLA34/data/";
                    break;
                case TYPE_DEVICE.PLA44:
                    pathDataFolder = "/PLA44/data/";
                    break;
                case TYPE_DEVICE.PLA404:
                    pathDataFolder = "/PLA404/data/";
                    break;
            }

            // A null mod selects the portable-device route, so the second argument passed to
            // AddNewException in this branch is always true.
            if (mod == null)
            {
                string id = string.Empty;
                try
                {
                    id = Utilities.GetMyDeviceWpdId(serialNumber);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    deviceOnlineInfo.AddNewException(new Exception("DeviceCommunicationError"), mod == null);
                    deviceOnlineInfo.FoldersCompleted = 8;
                }
                var pd = new PortableDevice(id);
                try
                {
                    pd.Connect();
                    pd.ChangeDir(pathDataFolder);
                    profiles.AddRange(pd.GetFileDirList());
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    deviceOnlineInfo.AddNewException(new Exception("DeviceCommunicationError"), mod == null);
                    deviceOnlineInfo.FoldersCompleted = 8;
                }
                finally
                {
                    // Runs after success and failure alike, so the device is disconnected even
                    // when listing failed.
                    pd.Disconnect();
                }
            }
            else
            {
                // These casts sit outside the try: mod must be a DeviceTCP and CommIdentification
                // a Hashtable holding an ip string, an int port and a bool withPing, or the
                // exception reaches the caller.
                Hashtable cominfo = (Hashtable)mod.COMMinterface.CommIdentification;
                string ipm = (string)cominfo["ip"];
                int portm = (int)cominfo["port"];
                bool withPing = (bool)cominfo["withPing"];
                string user = ((DeviceTCP)mod).FtpUser;
                string passwd = ((DeviceTCP)mod).FtpPasswd;

                FtpClient client = new FtpClient(ipm, user, passwd, 30, portm, withPing);
                try
                {
                    client.Login();
                    client.ChangeDir(pathDataFolder);

                    var dirLines = client.GetFileDirList();
                    // The FTP listing is read as Unix-style lines: only lines starting with d
                    // count as directories, and the name is the last space-separated word, so a
                    // line ending in "Profile1" yields "Profile1", while a name containing spaces
                    // yields only its last word.
                    profiles.AddRange(dirLines.Where(row => row.StartsWith("d")).Select(row => row.Split(' ').Last()));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    deviceOnlineInfo.AddNewException(new Exception("DeviceCommunicationError"), mod == null);
                    deviceOnlineInfo.FoldersCompleted = 8;
                }
                // Close follows the catch rather than a finally, so it runs after success and
                // after any caught error.
                client.Close();
            }
            return profiles;
        }

        /// <summary>
        /// Maps each profile folder name to its size as a decimal string; the size comes from
        /// ProfileInfo.dat in that folder.
        /// </summary>
        public static Dictionary<string, string> LoadProfilesOnFtpAndSize(IDevices mod, string serialNumber, TYPE_DEVICE deviceType)
        {
            Dictionary<string, string> profiles = new Dictionary<string, string>();
            string pathDataFolder = string.Empty;

            switch (deviceType)
            {
                case TYPE_DEVICE.PLA34:
                    pathDataFolder = "/PLA34/data/";
                    break;
                case TYPE_DEVICE.PLA44:
                    pathDataFolder = "/PLA44/data/";
                    break;
                case TYPE_DEVICE.PLA404:
                    pathDataFolder = "/PLA404/data/";
                    break;
            }

            if (mod == null)
            {
                string id = string.Empty;
                try
                {
                    id = Utilities.GetMyDeviceWpdId(serialNumber);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                PortableDevice pd = new PortableDevice(id);
                // Connect and ChangeDir run before the try, so failures there propagate to the
                // caller instead of being traced.
                pd.Connect();
                pd.ChangeDir(pathDataFolder);
                try
                {
                    List<string> directories = new List<string>();
                    directories.AddRange(pd.GetFileDirList());
                    foreach (var directory in directories)
                    {
                        pd.ChangeDir(pathDataFolder + directory);

                        var fileToRead = pd.DownloadFile("ProfileInfo.dat");

                        byte[] profileSizeByteArray = new byte[4];
                        // The size is the 4 bytes at offsets 28 to 31, stored big-endian;
                        // reversing them lets BitConverter read them on a little-endian host.
                        // Bytes 00 00 01 00 become 00 01 00 00 and give 256.
                        System.Array.Copy(fileToRead, 28, profileSizeByteArray, 0, 4);
                        System.Array.Reverse(profileSizeByteArray);
                        int profileSize = BitConverter.ToInt32(profileSizeByteArray, 0);

                        // Add throws on a duplicate name, and any error here ends the whole loop,
                        // so the dictionary then holds only the folders read before it; a file
                        // shorter than 32 bytes stops it the same way.
                        profiles.Add(directory, profileSize.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                pd.Disconnect();
            }
            else
            {
                Hashtable cominfo = (Hashtable)mod.COMMinterface.CommIdentification;
                string ipm = (string)cominfo["ip"];
                int portm = (int)cominfo["port"];
                bool withPing = (bool)cominfo["withPing"];
                string user = ((DeviceTCP)mod).FtpUser;
                string passwd = ((DeviceTCP)mod).FtpPasswd;

                FtpClient client = new FtpClient(ipm, user, passwd, 30, portm, withPing);
                try
                {
                    client.Login();
                    client.ChangeDir(pathDataFolder);

                    string[] dirLines = client.GetFileDirList();
                    List<string> directories = new List<string>();
                    directories.AddRange(dirLines.Where(row => row.StartsWith("d")).Select(row => row.Split(' ').Last()));

                    foreach (var directory in directories)
                    {
                        // The path is absolute each time, so no return to the parent folder is
                        // needed between folders.
                        client.ChangeDir(pathDataFolder + directory);

                        client.Download("ProfileInfo.dat");
                        var fileToRead = client.GetBuffer();

                        byte[] profileSizeByteArray = new byte[4];
                        System.Array.Copy(fileToRead, 28, profileSizeByteArray, 0, 4);
                        System.Array.Reverse(profileSizeByteArray);
                        int profileSize = BitConverter.ToInt32(profileSizeByteArray, 0);

                        profiles.Add(directory, profileSize.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                client.Close();
            }
            return profiles;
        }
    }
}
