/*
 * Keeps the server configuration as a PMSdsServer data set in an XML file. Its path is the common
 * application data folder followed by the ConfigPathString app setting. Reads return a fresh data
 * set from the file, or an empty one if the file cannot be read. SetComConfigure and
 * SetDevConfigure each replace one table from the given set and write the file back with its
 * schema, leaving the other tables as they were read. A shared lock around each read, change and
 * write keeps two writers from losing each other's table.
 */
namespace PMS
{
    using System;
    using System.IO;
    using System.Configuration;
    using System.Data;
    public static class SinksConfigure
    {
        /// <summary>
        /// Serialises the read, change and write of the configuration file.
        /// </summary>
        private static readonly object _fileLock = new object();

        /// <summary>
        /// Replaces only the comm table with copies of DS's rows; the device table and the others
        /// keep what the file held. readConfig takes the same lock again, which Monitor allows on
        /// the same thread.
        /// </summary>
        public static void SetComConfigure(Configuration AppSettings, PMSdsServer DS)
        {
            string appPath =  getAppPath(AppSettings);


            lock (_fileLock)
            {
                PMSdsServer local_DS = readConfig(appPath);
                local_DS.DataTableComm.Clear();
                // poplnit novimi hodnotami.
                foreach (PMSdsServer.DataTableCommRow DR in DS.DataTableComm)
                {
                    local_DS.DataTableComm.ImportRow(DR);
                }
                local_DS.WriteXml(appPath, XmlWriteMode.WriteSchema);
            }
        }
        public static void SetDevConfigure(Configuration AppSettings, PMSdsServer DS)
        {
            string appPath = getAppPath(AppSettings);

            lock (_fileLock)
            {
                PMSdsServer localDs = readConfig(appPath);
                localDs.DataTableDevices.Clear();
                // poplnit novimi hodnotami.
                foreach (PMSdsServer.DataTableDevicesRow dr in DS.DataTableDevices)
                {
                    localDs.DataTableDevices.ImportRow(dr);
                }
                localDs.WriteXml(appPath, XmlWriteMode.WriteSchema);
            }

        }

        public static PMSdsServer ReadConfiguration(Configuration AppSettings)
        {
          string appPath = getAppPath(AppSettings);
          return readConfig(appPath);
        }

        /// <summary>
        /// Writes the file's contents as XML without schema; an unreadable file gives the XML of an
        /// empty data set.
        /// </summary>
        public static byte[] ReadBytesConfiguration(Configuration AppSettings)
        {
            var bytes= new byte[0];
            using (var outStream = new MemoryStream())
            {
                var appPath = getAppPath(AppSettings);
                var localDs = readConfig(appPath);
                localDs.WriteXml(outStream, XmlWriteMode.IgnoreSchema);
               bytes = outStream.ToArray();
            }
            return bytes;
        }
        public static byte[] ConvertDataSetToBytes(PMSdsServer ds)
        {
            using (var outStream = new MemoryStream())
            {
                ds.WriteXml(outStream, XmlWriteMode.IgnoreSchema);
                return outStream.ToArray();
            }
        }
        /// <summary>
        /// The path is built by plain string concatenation, so the setting must start with a path
        /// separator to land inside the folder.
        /// </summary>
        private static string getAppPath(Configuration appSettings)
        {
            var result = "";
            result = Environment.GetFolderPath(
                        Environment.SpecialFolder.CommonApplicationData) +
                        appSettings.AppSettings.Settings["ConfigPathString"].Value.ToString();
            PMSdsServer ds = readConfig(result);
            return result;
        }

        /// <summary>
        /// A missing or unreadable file is ignored and gives an empty data set, never an exception.
        /// The lock keeps a write of the file from being read half done.
        /// </summary>
        private static PMSdsServer readConfig(string path)
        {
            PMSdsServer _DS = new PMSdsServer();
            lock (_fileLock)
            {
                try
                {
                    _DS.ReadXml(path);
                }
                catch { }
            }

            return _DS;
        }
    }
}
