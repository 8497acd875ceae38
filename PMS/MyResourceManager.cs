using System.Reflection;
using System.Resources;

namespace PMS
{
    /// <summary>
    /// Resource manager of the program's texts (resource "PMS.Locale"). GetString returns null for a
    /// key the resources do not hold, which EnumLocalize relies on.
    /// </summary>
    public class MyResourceManager : ResourceManager
    {
        public MyResourceManager(string baseName, Assembly assembly)
            : base(baseName, assembly)
        {
        }
    }
}
