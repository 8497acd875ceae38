// Stand-in for the WPD library's list of attached devices (no package registry serves it): one
// device for each subfolder of the folder named by PMS_WPD_ROOT (see PortableDevice).
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace WpdUsingMtpLibrary
{
    public class PortableDeviceCollection : Collection<PortableDevice>
    {
        public void Refresh()
        {
            Clear();
            string root = Environment.GetEnvironmentVariable(PortableDevice.RootVariable);
            if (string.IsNullOrEmpty(root) || !Directory.Exists(root)) return;
            foreach (string folder in Directory.GetDirectories(root))
                Add(new PortableDevice(Path.GetFileName(folder)));
        }
    }
}
