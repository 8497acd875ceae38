// Replacement of the database copy tool fbcopy: copies rows of tables from one Firebird
// database into the same tables of another, as the definition file that
// NewDatabaseCreator.CopyDataBetweenDatabases writes says. Usage:
//   fbcopy.exe FROM_DB TO_DB DEF_FILE
// A database is given as user:password@host:path. Each line of the definition file is
//   TABLE:COLUMN,COLUMN,...::CONDITION
// where CONDITION is empty (the whole table) or a "where ..." clause on the source table. The
// tables must exist in both databases; the rows of each table are copied in one transaction.
// Exit code 0 when every table was copied, 1 otherwise (the failures are written to stderr).
using System;
using System.IO;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;

namespace FbCopy
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: fbcopy.exe user:password@host:path user:password@host:path definitions");
                return 2;
            }
            var failed = false;
            using (var from = new FbConnection(ConnectionString(args[0])))
            using (var to = new FbConnection(ConnectionString(args[1])))
            {
                from.Open();
                to.Open();
                foreach (var line in File.ReadAllLines(args[2]).Where(l => l.Trim().Length > 0))
                {
                    try
                    {
                        Console.WriteLine(line.Split(':')[0] + ": " + CopyTable(from, to, line) + " rows");
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(line + ": " + ex.Message);
                        failed = true;
                    }
                }
            }
            return failed ? 1 : 0;
        }

        /// <summary>
        /// user:password@host:path as a connection string.
        /// </summary>
        private static string ConnectionString(string database)
        {
            var at = database.IndexOf('@');
            var credentials = database.Substring(0, at);
            var location = database.Substring(at + 1);
            var colon = credentials.IndexOf(':');
            var hostEnd = location.IndexOf(':');
            return new FbConnectionStringBuilder
            {
                UserID = credentials.Substring(0, colon),
                Password = credentials.Substring(colon + 1),
                DataSource = location.Substring(0, hostEnd),
                Database = location.Substring(hostEnd + 1),
                Charset = "NONE",
                Pooling = false,
            }.ToString();
        }

        private static int CopyTable(FbConnection from, FbConnection to, string definition)
        {
            var parts = definition.Split(new[] { ':' }, 4);
            var table = parts[0].Trim();
            var columns = parts[1].Split(',').Select(c => "\"" + c.Trim() + "\"").ToArray();
            var condition = parts.Length > 3 ? parts[3].Trim() : string.Empty;

            var rows = 0;
            using (var select = new FbCommand("select " + string.Join(",", columns) + " from " + table + " " + condition, from))
            using (var reader = select.ExecuteReader())
            using (var transaction = to.BeginTransaction())
            using (var insert = new FbCommand("insert into " + table + " (" + string.Join(",", columns) + ") values (" +
                                              string.Join(",", columns.Select((c, i) => "@p" + i)) + ")", to, transaction))
            {
                for (var i = 0; i < columns.Length; i++)
                    insert.Parameters.Add(new FbParameter("@p" + i, null));
                insert.Prepare();
                while (reader.Read())
                {
                    for (var i = 0; i < columns.Length; i++)
                        insert.Parameters[i].Value = reader.GetValue(i);
                    insert.ExecuteNonQuery();
                    rows++;
                }
                transaction.Commit();
            }
            return rows;
        }
    }
}
