using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using PMS;
using WeifenLuo.WinFormsUI.Docking;

namespace cs_torviTo
{
    /// <summary>
    /// Helpers of the viewer's windows: settings of the configuration files, open windows by
    /// their Tag, known colours, the file of a serialized object and the flags of a value row.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The value of an appSettings key; throws when the key is missing.
        /// </summary>
        public static string GetAppSetting(Configuration config, string key)
        {
            return Utilities.GetAppSetting(config, key);
        }

        /// <summary>
        /// Sets an appSettings key (adding it when missing) and saves the configuration file.
        /// </summary>
        public static void UpdateAppSettings(Configuration config, string key, string value)
        {
            Utilities.UpdateAppSettings(config, key, value);
        }

        /// <summary>
        /// The open window whose Tag is tag: among the MDI children when the panel shows its
        /// documents as MDI windows, else among the panel's contents (documents and docked panes,
        /// hidden ones included); null when there is none.
        /// </summary>
        public static IDockContent FindDocument(DockPanel dockPanel, Form[] mdiChildren, string tag)
        {
            if (dockPanel == null || dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                return mdiChildren == null ? null : mdiChildren.Where(form => form.Tag as string == tag).OfType<IDockContent>().FirstOrDefault();
            }
            return dockPanel.Contents.FirstOrDefault(content => content.DockHandler.Form.Tag as string == tag);
        }

        /// <summary>
        /// The known colours (system colours left out) by their ARGB value.
        /// </summary>
        public static readonly ILookup<int, Color> KnownColorsWithArgb =
            Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
                .Select(Color.FromKnownColor)
                .Where(color => !color.IsSystemColor)
                .ToLookup(color => color.ToArgb());

        /// <summary>
        /// Writes the object to the file as XML. The data contract serializer needs no
        /// parameterless constructor, so the [Serializable] classes here (IdentifyDevice and what it
        /// holds) are written field by field.
        /// </summary>
        public static void Serialize<T>(string path, T obj)
        {
            using (var stream = File.Create(path))
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, obj);
            }
        }

        /// <summary>
        /// Reads an object written by Serialize.
        /// </summary>
        public static T Deserialize<T>(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        // The FLAG of a measured value row marks an interval in which an event happened, one bit
        // per event type, by the event's record type (as the events table numbers them).
        private const int InterruptionBit = 1 << 2;
        private const int DipBit = 1 << 3;
        private const int SwellBit = 1 << 4;

        public static bool IsSwellSet(int flag)
        {
            return (flag & SwellBit) != 0;
        }

        public static bool IsDipSet(int flag)
        {
            return (flag & DipBit) != 0;
        }

        public static bool IsIntSet(int flag)
        {
            return (flag & InterruptionBit) != 0;
        }

        public static bool DeviceTypeIsNotG2(TYPE_DEVICE deviceType)
        {
            return Utilities.DeviceTypeIsNotG2(deviceType);
        }
    }
}
