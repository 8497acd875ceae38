using System;
using System.Collections.Generic;
using System.Data;
using PMS;

namespace cs_torviTo
{
    /// <summary>
    /// The profiles of one device, read from its profile table.
    /// </summary>
    public class DeviceProfiles
    {
        public string Guid { get; private set; }
        public TYPE_DEVICE DeviceType { get; private set; }
        public List<Profile> Profiles { get; set; }

        public DeviceProfiles(string guid, TYPE_DEVICE deviceType)
        {
            Guid = guid;
            DeviceType = deviceType;
            Profiles = new List<Profile>();
        }

        /// <summary>
        /// Adds a profile per row of the profile table (ID, NAME, RECORD_DATETIME,
        /// RECORD_DATETIMESTOP, and NEW_NAME and DELETED once a profile was renamed or deleted).
        /// </summary>
        public void AddProfilesFromDatabase(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                Profiles.Add(new Profile
                {
                    Guid = Guid,
                    Id = Convert.ToInt32(row["ID"]),
                    Name = row["NAME"] as string ?? string.Empty,
                    From = (DateTime)row["RECORD_DATETIME"],
                    To = (DateTime)row["RECORD_DATETIMESTOP"],
                    NewName = table.Columns.Contains("NEW_NAME") ? row["NEW_NAME"] as string ?? string.Empty : string.Empty,
                    Deleted = table.Columns.Contains("DELETED") && (row["DELETED"] as string ?? string.Empty).Trim() == "1"
                });
            }
        }
    }
}
