/*
 * Reads and writes a list of IdentifyDevice records, either at a fixed file under the machine-wide
 * application data folder or at a path the caller gives.
 */
using System;
using System.Collections.Generic;

namespace cs_torviTo.PqdifExport {
    public static class SerializedIdentifyDevices {

        public static List<IdentifyDevice> Load() {
            return Load(_path);
        }

        public static List<IdentifyDevice> Load(string path) {
            // Any exception while reading becomes null, so callers must check for null; Save has
            // no such guard.
            try {
                return Common.Deserialize<List<IdentifyDevice>>(path);
            } catch {
                return null;
            }
        }

        public static void Save(List<IdentifyDevice> identifyDevices) {
            Save(_path, identifyDevices);
        }

        public static void Save(string path, List<IdentifyDevice> identifyDevices) {
            Common.Serialize(path, identifyDevices);
        }

        /// <summary>
        /// Set once, by joining the all-users data folder and a backslash-separated suffix.
        /// </summary>
        private static readonly string _path = 
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + 
            @"\JALVIRIA_PMS\Config\pqdif_devices.xml";
    }
}
