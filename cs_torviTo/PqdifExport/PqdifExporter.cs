using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using cs_torviTo.Charts;
using log4net;
using PqdifJalviria;

namespace cs_torviTo.PqdifExport
{
    /// <summary>
    /// One export of the PQDIF export service: every device of the service's device list
    /// (SerializedIdentifyDevices) with its chosen values, the records since its last export (the
    /// first time those of the last export interval), into a PQDIF file of its own in the export
    /// folder, as the viewer's PQDIF export (Form1.CreatePqdif) writes one. The settings are in the
    /// service's configuration file (%CommonAppData%/JALVIRIA_PMS/Config/PqdifExportService.exe.config):
    /// ConnectStringSQL, PqdifExportInterval (ms, 0 = no export) and PqdifExportFolder.
    /// </summary>
    public class PqdifExporter
    {
        private static readonly string ConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "JALVIRIA_PMS", "Config", "PqdifExportService.exe.config");

        private readonly Configuration _config;
        private readonly ResourceManager _res = new ResourceManager("cs_torviTo.Locale", typeof(PqdifExporter).Assembly);
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Per device table, the record time the next export starts from: a second after the last
        // record exported. The server stores records up to a minute after their time, so a
        // record stored late is still exported next time.
        private static readonly Dictionary<string, DateTime> NextFrom = new Dictionary<string, DateTime>();

        public event PqdifExportFinishedEventHandler PqdifExportFinished;

        public PqdifExporter()
        {
            _config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = ConfigPath }, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// The time between two exports in ms; 0 (also when not set) means no export.
        /// </summary>
        public long GetExportInterval()
        {
            var setting = _config.AppSettings.Settings["PqdifExportInterval"];
            return setting == null ? 0 : long.Parse(setting.Value);
        }

        /// <summary>
        /// Starts the export on a worker thread and returns; PqdifExportFinished is raised once
        /// when every device has been exported or has failed.
        /// </summary>
        public void Export()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (sender, e) => ExportDevices();
            worker.RunWorkerCompleted += (sender, e) =>
            {
                if (PqdifExportFinished != null)
                    PqdifExportFinished(e.Error == null, e.Error == null ? null : e.Error.Message);
            };
            worker.RunWorkerAsync();
        }

        private void ExportDevices()
        {
            string connectionString = Common.GetAppSetting(_config, "ConnectStringSQL");
            string folder = Common.GetAppSetting(_config, "PqdifExportFolder");
            List<IdentifyDevice> devices = SerializedIdentifyDevices.Load();
            if (devices == null)
                throw new InvalidOperationException("The device list of the PQDIF export cannot be read.");
            // The events' waveforms are read through the viewer's connection.
            Form1._connectionString = connectionString;
            Directory.CreateDirectory(folder);

            DateTime to = DateTime.Now;
            DateTime from = to.AddMilliseconds(-GetExportInterval());
            var errors = new List<string>();
            foreach (IdentifyDevice device in devices)
            {
                try
                {
                    device.TableName = device.DeviceType + "_" + device.Guid;
                    DateTime next;
                    if (!NextFrom.TryGetValue(device.TableName, out next))
                        NextFrom[device.TableName] = next = from;
                    device.From = next;
                    device.To = to;
                    device.Sql = string.Empty;
                    device.ChartType = ChartTypes.Pqdif;
                    device.Dataset = SinksSql.SelectTableMeasure(connectionString, device);
                    List<DateTime> times = device.Dataset.Tables.Cast<DataTable>().Where(t => t.Columns.Contains("RECORD_DATETIME"))
                        .SelectMany(t => t.Rows.Cast<DataRow>()).Select(r => (DateTime)r["RECORD_DATETIME"]).ToList();
                    if (times.Count == 0)
                    {
                        log.Info(string.Format("{0}: no records since {1}, nothing to export", device.TableName, device.From));
                        continue;
                    }
                    string fileName = Path.Combine(folder, device.DeviceType + "_" + device.Guid + "_" + to.ToString("yyyyMMdd_HHmmss") + ".pqd");
                    CreatePqdif(device, fileName);
                    NextFrom[device.TableName] = times.Max().AddSeconds(1);
                }
                catch (Exception ex)
                {
                    errors.Add(device.DeviceType + "_" + device.Guid + ": " + ex.Message);
                }
            }
            if (errors.Count > 0)
                throw new Exception(string.Join(Environment.NewLine, errors));
        }

        /// <summary>
        /// The file of one device as Form1.CreatePqdif and BgwPqdifExportDoWork make it: the seven
        /// channel titles, the catalogue rows (Id, Name, CountL) of the chosen values, the
        /// waveforms of the chosen event and transient types.
        /// </summary>
        private void CreatePqdif(IdentifyDevice device, string fileName)
        {
            var titles = new List<string> { _res.GetString("L1"), _res.GetString("L2"), _res.GetString("L3"), _res.GetString("L4"), _res.GetString("L1-L2"), _res.GetString("L2-L3"), _res.GetString("L3-L1") };
            string[] energies = { "ACTIVE_CONSUMPTION", "IND_CONSUMPTION", "CAP_CONSUMPTION", "ACTIVE_DISTRIBUTION", "IND_DISTRIBUTION", "CAP_DISTRIBUTION" };
            DataTable table = MeasuredValues.MeasuredValues44Table.Clone();
            var eventData = new List<EventTransientData>();
            foreach (StructValues value in device.Values)
            {
                switch (value.TableId)
                {
                    case "E":
                    case "T":
                        bool isEvent = value.TableId == "E";
                        int id = isEvent ? 10100 : 10200;
                        if (table.Select("Id = " + id).Length == 0)
                        {
                            table.Rows.Add(id, _res.GetString("PLA44VOLT_LN"), 4);
                            table.Rows.Add(id + 1, _res.GetString("PLA44CURR_LN"), 4);
                        }
                        // Record types are one above the value's RootNode; the transient type 4
                        // (GEN) stands for the record types 5 to 8.
                        DataTable records = device.Dataset.Tables[isEvent ? "Events" : "Transients"];
                        foreach (DataRow row in records.Rows.Cast<DataRow>().Where(r => Math.Min((int)r["RECORD_TYPE"], 5) == value.RootNode + 1).ToList())
                            eventData.Add(EventLoaderBackgroundWorker.LoadAndGetData(device.DeviceType + (isEvent ? "_ED_" : "_TD_") + device.Guid, _res, device, row));
                        break;
                    case "W":
                        if (value.RootNode >= 0 && value.RootNode < energies.Length)
                            table.Rows.Add(10000 + value.RootNode, _res.GetString(energies[value.RootNode]), 1);
                        break;
                    default:
                        DataRow catalogue = MeasuredValues.MeasuredValues44Table.Select("Id = " + value.RootNode)[0];
                        var name = (string)catalogue["Name"];
                        name = name.Contains("HARM")
                            ? string.Format(_res.GetString(name.Substring(0, name.Length - 5) + name.Substring(name.Length - 3)), Convert.ToInt32(name.Substring(name.Length - 5, 2)))
                            : _res.GetString(name);
                        table.Rows.Add(catalogue[0], name, catalogue[2]);
                        break;
                }
            }

            PqdifCreator.CreatePqdifFile(fileName, device.Dataset, table, titles, _res.GetString("SAVE_INTERVAL"), (Devices)Enum.Parse(typeof(Devices), device.DeviceType.ToString()),
                ObservationTypes.SeparateTimes, eventData);
        }
    }
}
