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
