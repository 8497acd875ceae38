using System.ComponentModel;
using System.Data;

namespace PMS.PLA44
{
    /// <summary>
    /// Keeps the online values of one PLA device in ds while it runs; the server hands ds's
    /// tables to the client's online pages.
    /// </summary>
    public class ONLINEworker : BackgroundWorker
    {
        private readonly IDevices _device;

        public DataSet ds;

        public ONLINEworker(IDevices device)
        {
            _device = device;
        }
    }
}
