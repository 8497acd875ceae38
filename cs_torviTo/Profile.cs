using System;

namespace cs_torviTo
{
    /// <summary>
    /// A measuring profile of a G2 device: a row of its profile table (TYPE_P_GUID). NewName is
    /// the name the user gave it (empty when none); a deleted profile stays in the table, marked.
    /// </summary>
    public class Profile
    {
        public string Guid { get; set; }
        public int Id { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string Name { get; set; }
        public string NewName { get; set; }
        public bool Deleted { get; set; }

        /// <summary>
        /// Text of the profile's node: its new name, or its name while it has none, and its time
        /// span.
        /// </summary>
        public override string ToString()
        {
            return (string.IsNullOrEmpty(NewName) ? Name : NewName) + " (" + From.ToString("g") + " - " + To.ToString("g") + ")";
        }
    }
}
