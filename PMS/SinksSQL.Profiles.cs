using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace PMS
{
    public static partial class SinksSQL
    {
        /// <summary>
        /// Adds the profile to the device's profile table with the next id of its generator
        /// (G_ + table) and returns that id. NAME is the profile's folder name; when a stored
        /// profile already has it (a new campaign in the same folder), its start follows after a
        /// space.
        /// </summary>
        public static int PlaInsertProfile(string connectionString, string tableName, ProfileInfo profile)
        {
            var name = profile.IsNameAlreadyTaken
                ? profile.Name + " " + profile.Start.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                : profile.Name;
            var id = GetGeneratorValue(connectionString, "G_" + tableName) + 1;
            Insert(connectionString, tableName, PLA44class.SQLTABLECOLUMN_PROFILE_DEF,
                new[] { new object[] { id, name, profile.Start, profile.End } },
                "G_" + tableName, id, false, null);
            return id;
        }

        /// <summary>
        /// Adds the rows of a table whose columns are those of the device's table (a PLA33 load
        /// profile as Server's conversion gives it), numbering ID on from the generator (G_ +
        /// table), which then holds the last one.
        /// </summary>
        public static void BatchInsert(string connectionString, string tableName, DataTable rows)
        {
            var id = GetGeneratorValue(connectionString, "G_" + tableName);
            var idColumn = rows.Columns.IndexOf("ID");
            var values = new List<object[]>();
            foreach (DataRow row in rows.Rows)
            {
                var items = row.ItemArray;
                items[idColumn] = ++id;
                values.Add(items);
            }
            Insert(connectionString, tableName, string.Join(",", rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName)),
                values, "G_" + tableName, id, false, null);
        }
    }
}
