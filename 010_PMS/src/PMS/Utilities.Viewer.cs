using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Helpers of the viewer: the device configuration stored in a database, the device tree, and
    /// starting the database service.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// True for the devices of the first generation (PLA33, FCR, GCR, ICR, read over Modbus);
        /// false for the PLA44, PLA34 and PLA404 (files over FTP or USB).
        /// </summary>
        public static bool DeviceTypeIsNotG2(TYPE_DEVICE typeDevice)
        {
            return typeDevice != TYPE_DEVICE.PLA44 && typeDevice != TYPE_DEVICE.PLA34 && typeDevice != TYPE_DEVICE.PLA404;
        }

        /// <summary>
        /// A node per device row: text "TYPE LOCATE", Tag the GUID, grey when the device is not in
        /// use. With onlyUsedDevices the devices not in use are left out. A device of
        /// historyDevices (GUID, end of its data) gets "(intervalTo date)" after its text.
        /// </summary>
        public static List<TreeNode> GetNodes(DataRowCollection rows, bool onlyUsedDevices, string intervalTo, Dictionary<string, DateTime> historyDevices)
        {
            var nodes = new List<TreeNode>();
            foreach (DataRow row in rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                bool used = row["USE_DEVICE"] is bool && (bool)row["USE_DEVICE"];
                if (onlyUsedDevices && !used)
                    continue;
                string guid = (string)row["GUID"];
                string text = row["TYPE_DEVICE"] + " " + (row["LOCATE"] as string ?? string.Empty);
                DateTime to;
                if (historyDevices != null && historyDevices.TryGetValue(guid, out to))
                    text += " (" + intervalTo + " " + to.ToShortDateString() + ")";
                var node = new TreeNode(text) { Tag = guid };
                if (!used)
                    node.ForeColor = SystemColors.GrayText;
                nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>
        /// The server's device configuration as a database keeps it (table CONFIG, file
        /// pms_ds_config.xml: the configuration DataSet written as XML without its schema).
        /// </summary>
        public static PMSdsServer GetConfigFromFile(byte[] file)
        {
            var ds = new PMSdsServer();
            using (var stream = new MemoryStream(file))
            {
                ds.ReadXml(stream, XmlReadMode.IgnoreSchema);
            }
            return ds;
        }

        /// <summary>
        /// Starts the Windows service and waits up to 30 s for it to run. Throws where the service
        /// is not installed or the system has no service control.
        /// </summary>
        public static void TurnOnService(string serviceName)
        {
            using (var service = new ServiceController(serviceName))
            {
                if (service.Status == ServiceControllerStatus.Running)
                    return;
                if (service.Status != ServiceControllerStatus.StartPending)
                    service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
            }
        }
    }
}
