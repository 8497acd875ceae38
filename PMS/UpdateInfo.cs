/*
 * Holds the fields read from one version file, together with the VersionFor value the check was
 * made for.
 */
using System;

namespace PMS
{
    public class UpdateInfo
    {
        public string Title { get; set; }
        public Version Version { get; set; }
        public string Comment { get; set; }
        public string Instreadme { get; set; }
        public string URL { get; set; }
        public VersionFor VersionFor { get; set; }
    }
}
