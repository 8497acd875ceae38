using Microsoft.Win32;

namespace Utility.ModifyRegistry
{
    /// <summary>
    /// Reads values of a key under HKEY_LOCAL_MACHINE.
    /// </summary>
    public class ModifyRegistry
    {
        /// <summary>
        /// The key under HKEY_LOCAL_MACHINE, e.g. "Software\\JALVIRIA\\PMS client\\Settings".
        /// </summary>
        public string SubKey { get; set; }

        /// <summary>
        /// The value's text; null when the key or the value is missing.
        /// </summary>
        public string Read(string keyName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SubKey))
            {
                object value = key == null ? null : key.GetValue(keyName);
                return value == null ? null : value.ToString();
            }
        }
    }
}
