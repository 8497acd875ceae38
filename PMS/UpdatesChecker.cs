/*
 * Fetches and parses small XML version files, one per product kind, from the folder in UpdatesUrl
 * on a background worker, and raises OnVersionArrived with each result. Requests made while the
 * worker is busy are queued in _buffer and started one at a time, oldest first, from the
 * completion handler. GetCurrentVersion is separate: it reads the installed version from the
 * registry, trying the plain key first and then the Wow6432Node key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;

namespace PMS
{
    internal class UpdatesChecker
    {
        private BackgroundWorker bgw;

        /// <summary>
        /// The folder the version files are published in (setting UpdatesUrl of PMS.exe.config);
        /// with none, every check ends with version 0.
        /// </summary>
        public static string UpdatesUrl;

        public const string PmsVersion = "pms_client_version.xml";
        public const string Pla34Version = "pla34_version.xml";
        public const string Pla44Version = "pla44_version.xml";
        public const string Pla404Version = "pla404_version.xml";

        public event VersionArrivedHandler OnVersionArrived;

        /// <summary>
        /// Requests waiting for the worker, served first in, first out.
        /// </summary>
        private List<VersionFor> _buffer = new List<VersionFor>();

        public UpdatesChecker()
        {
            bgw = new BackgroundWorker();
            bgw.WorkerSupportsCancellation = true;
            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
        }

        public void GetVersionAsync(VersionFor versionFor)
        {
            // A request made while a check is running is queued instead of started, since
            // RunWorkerAsync on a busy worker throws InvalidOperationException.
            if (bgw.IsBusy)
                _buffer.Add(versionFor);
            else
                bgw.RunWorkerAsync(versionFor);
        }

        public Version GetCurrentVersion()
        {
            Utility.ModifyRegistry.ModifyRegistry registry = new Utility.ModifyRegistry.ModifyRegistry();
            registry.SubKey = "Software\\JALVIRIA\\PMS client\\Settings";
            string version = registry.Read("Version");
            // Only a null from the first key triggers the Wow6432Node lookup. Missing or empty
            // values give a 0.0 Version, and Version.Parse throws on a malformed value such as
            // "1.x".
            if (version == null)
            {
                registry.SubKey = "Software\\Wow6432Node\\JALVIRIA\\PMS client\\Settings";
                version = registry.Read("Version");
            }
            return string.IsNullOrEmpty(version) ? new Version() : Version.Parse(version);
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            VersionFor versionFor = (VersionFor)e.Argument;
            UpdateInfo info = checkUpdate(versionFor);
            e.Result = info;
        }

        private UpdateInfo checkUpdate(VersionFor versionFor)
        {
            XmlTextReader reader = null;
            UpdateInfo info = new UpdateInfo() { VersionFor = versionFor };
            string url;
            // PMS and any value not listed here both map to the client version file.
            switch (versionFor)
            {
                case VersionFor.PLA34:
                    url = Pla34Version;
                    break;
                case VersionFor.PLA44:
                    url = Pla44Version;
                    break;
                case VersionFor.PLA404:
                    url = Pla404Version;
                    break;
                default:
                    url = PmsVersion;
                    break;
            }
            try
            {
                // The file name is resolved against UpdatesUrl as the base, so the base needs a
                // trailing slash: without one, Uri combining replaces the base's last path segment
                // instead of appending to it.
                reader = new XmlTextReader(new Uri(new Uri(UpdatesUrl), url).AbsoluteUri);
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.MoveToContent();
                string elementName = string.Empty;
                // Only a root element named pms, pla34, pla44 or pla404 is read. Any other root
                // leaves info with only VersionFor set and all other fields null, not the zero
                // version that the catch sets.
                if (reader.NodeType == XmlNodeType.Element
                    && (reader.Name == "pms" || reader.Name == "pla34" || reader.Name == "pla44" || reader.Name == "pla404"))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // The most recently opened element decides where each text node goes.
                            // Text under unknown elements is ignored, and a repeated element
                            // overwrites the earlier value.
                            elementName = reader.Name;
                        }
                        else if (reader.NodeType == XmlNodeType.Text && reader.HasValue)
                        {
                            switch (elementName)
                            {
                                case "title":
                                    info.Title = reader.Value;
                                    break;
                                case "version":
                                    // A malformed version string throws here, and the catch then
                                    // blanks every field already read and sets the version to
                                    // 0.0.0.0.
                                    info.Version = new Version(reader.Value);
                                    break;
                                case "comment":
                                    info.Comment = reader.Value;
                                    break;
                                case "instreadme":
                                    info.Instreadme = reader.Value;
                                    break;
                                case "url":
                                    info.URL = reader.Value;
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                info.Comment = "";
                info.Instreadme = "";
                info.Title = "";
                info.URL = "";
                info.Version = new Version(0, 0, 0, 0);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return info;
        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnVersionArrived != null)
                OnVersionArrived((UpdateInfo)e.Result);
            // The oldest queued request is taken from the front and started once the previous
            // result has been delivered.
            if (_buffer.Any())
            {
                VersionFor next = _buffer[0];
                _buffer.RemoveAt(0);
                bgw.RunWorkerAsync(next);
            }
        }
    }
}
