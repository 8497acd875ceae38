// Stand-in for a USB (MTP) device of the WPD library (no package registry serves it; the real one
// is Windows Portable Devices): a device is a folder under the folder named by the environment
// variable PMS_WPD_ROOT, its name the device id, holding the device's files in the device's own
// layout, so a path such as /PLA44/data/ lies inside it.
using System;
using System.IO;
using System.Linq;
using log4net;

namespace WpdUsingMtpLibrary
{
    public class PortableDevice
    {
        /// <summary>
        /// Environment variable naming the folder that holds one subfolder per device.
        /// </summary>
        internal const string RootVariable = "PMS_WPD_ROOT";

        private string _deviceFolder;

        public PortableDevice(string deviceId)
        {
            DeviceId = deviceId;
        }

        public string DeviceId { get; private set; }

        public ILog Log { get; set; }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Device path of the current folder, e.g. "/PLA44/data/".
        /// </summary>
        public string CurrentFolderPath { get; private set; }

        /// <summary>
        /// Throws IOException when no device with this id is attached (no such folder).
        /// </summary>
        public void Connect()
        {
            string root = Environment.GetEnvironmentVariable(RootVariable);
            string folder = string.IsNullOrEmpty(root) || string.IsNullOrEmpty(DeviceId) ? null : Path.Combine(root, DeviceId);
            if (folder == null || !Directory.Exists(folder))
                throw new IOException("Portable device '" + DeviceId + "' is not connected.");
            _deviceFolder = folder;
            CurrentFolderPath = "/";
            IsConnected = true;
            if (Log != null) Log.Info("WPD device connected: " + DeviceId);
        }

        public void Disconnect()
        {
            IsConnected = false;
            if (Log != null) Log.Info("WPD device disconnected: " + DeviceId);
        }

        /// <summary>
        /// An absolute path starts from the device's root; any other is taken from the current
        /// folder. Throws DirectoryNotFoundException when the folder does not exist.
        /// </summary>
        public void ChangeDir(string path)
        {
            string devicePath = path.StartsWith("/") ? path : CurrentFolderPath + path;
            if (!devicePath.EndsWith("/")) devicePath += "/";
            if (!Directory.Exists(LocalPath(devicePath)))
                throw new DirectoryNotFoundException("No folder " + devicePath + " on device " + DeviceId + ".");
            CurrentFolderPath = devicePath;
        }

        /// <summary>
        /// Names of the folders and files in the current folder.
        /// </summary>
        public string[] GetFileDirList()
        {
            return Directory.GetFileSystemEntries(LocalPath(CurrentFolderPath))
                .Select(Path.GetFileName)
                .OrderBy(name => name, StringComparer.Ordinal)
                .ToArray();
        }

        public byte[] DownloadFile(string fileName)
        {
            byte[] data = File.ReadAllBytes(LocalPath(CurrentFolderPath + fileName));
            if (Log != null) Log.Info("WPD download " + CurrentFolderPath + fileName + ": " + data.Length + " bytes");
            return data;
        }

        /// <summary>
        /// Writes the file into the current folder, replacing one of the same name.
        /// </summary>
        public bool UploadFile(string fileName, byte[] data)
        {
            File.WriteAllBytes(LocalPath(CurrentFolderPath + fileName), data);
            if (Log != null) Log.Info("WPD upload " + CurrentFolderPath + fileName + ": " + data.Length + " bytes");
            return true;
        }

        /// <summary>
        /// Deletes a file, or a folder (with its contents when recursive) of the current folder.
        /// </summary>
        public void Delete(string name, bool recursive)
        {
            string local = LocalPath(CurrentFolderPath + name);
            if (Directory.Exists(local))
                Directory.Delete(local, recursive);
            else
                File.Delete(local);
            if (Log != null) Log.Info("WPD delete " + CurrentFolderPath + name);
        }

        private string LocalPath(string devicePath)
        {
            if (!IsConnected)
                throw new InvalidOperationException("Portable device '" + DeviceId + "' is not connected.");
            string[] parts = devicePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Aggregate(_deviceFolder, Path.Combine);
        }
    }
}
