// Stand-in for the GEObüro database, a SQL Server that cannot be had here: a SQLite file.
// A new file gets the schema of GEObueroDB.sql; the few T-SQL forms that the module's queries use are mapped onto SQLite.
using Microsoft.Data.Sqlite;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using VELVORA.Core.Contracts.Data;
using VELVORA.Core.Data;

namespace VELVORA.GEObüroDB.V1_2
{
    public class GEObüroDbConnector : IDbConnector, IDisposable
    {
        private readonly SqliteConnection connection;

        public GEObüroDbConnector(string file)
        {
            SQLitePCL.Batteries_V2.Init();
            var neu = !File.Exists(file) || new FileInfo(file).Length == 0;
            connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ToString());
            connection.Open();
            connection.CreateFunction("YEAR", (string datum) => datum is null ? (int?)null : DateTime.Parse(datum, CultureInfo.InvariantCulture).Year);
            if (neu)
            {
                using (var schema = new StreamReader(typeof(GEObüroDbConnector).Assembly.GetManifestResourceStream("GEObueroDB.sql")))
                    this.ExecuteNonQuery(schema.ReadToEnd());
            }
        }

        public IDbCommand CreateCommand(string sql)
        {
            var command = connection.CreateCommand();
            command.CommandText = ToSqlite(sql);
            return command;
        }

        /// <summary>IF OBJECT_ID(...) IS NOT NULL DROP TABLE, ISNULL(, a #table (the connection's own) and bare #Name columns as SQLite knows them.</summary>
        public static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"CREATE\s+TABLE\s+\[#", "CREATE TEMP TABLE [#", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"IF\s+OBJECT_ID\([^)]*\)\s+IS\s+NOT\s+NULL\s+DROP\s+TABLE", "DROP TABLE IF EXISTS", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\(", "IFNULL(", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"(?<![\[\w])#[\w#]+", "[$0]");
        }

        public void Dispose() => connection.Dispose();
    }
}
