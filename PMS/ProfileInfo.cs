using System;

namespace PMS
{
    /// <summary>
    /// A measuring profile of a PLA44, PLA34 or PLA404: its folder under /PLAxx/data/ on the
    /// device, its time span, and its row in the device's profile table.
    /// </summary>
    public class ProfileInfo
    {
        /// <summary>
        /// Folder name of the profile on the device.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ID of the profile row the last download used.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// ID of the profile row the downloaded records are stored under.
        /// </summary>
        public int DatabaseId { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        /// <summary>
        /// A stored profile of another time span has the same folder name.
        /// </summary>
        public bool IsNameAlreadyTaken { get; set; }
    }
}
