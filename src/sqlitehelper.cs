/*
 * Wraps the SQLite lesson database: every call opens its own connection from the given connection
 * string, runs one command built by CreateCommand and closes the connection again, so no
 * connection is shared between calls. The static constructor creates both tables before any member
 * is first used, so callers never meet a missing table. GetDataTable reads rows into a DataTable,
 * ExecuteNonQuery runs writes, and ToJson wraps a table under a name for JSON output.
 */
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace chatroom
{
    /// <summary>
    /// The lesson database, a file beside the program. Its tables are created when missing.
    /// </summary>
    public class sqlitehelper
    {
        // Native SQLite gets no backslash mapping under Mono, so the path is built with Path.Combine.
        public static string connStr = "Data Source=" + Path.Combine(Application.StartupPath, "jp_video.db");

        static sqlitehelper()
        {
            // Both statements use if not exists, so running them on every start leaves existing
            // rows alone.
            ExecuteNonQuery(connStr, CommandType.Text, "create table if not exists jp_videointro(VoaId text, Pic text, Title text, Title_cn text, Sound text, ReadCount text, Category text, CreatTime text, HotFlg text, DescCn text)", null);
            ExecuteNonQuery(connStr, CommandType.Text, "create table if not exists videosdetail(VoaId text, detail text)", null);
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection conn, CommandType type, string sql, SQLiteParameter[] pars)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            cmd.CommandType = type;
            // A null parameter array means the SQL has no placeholders.
            if (pars != null)
            {
                cmd.Parameters.AddRange(pars);
            }
            return cmd;
        }

        public static DataTable GetDataTable(string connStr, CommandType type, string sql, SQLiteParameter[] pars)
        {
            DataTable table = new DataTable();
            // Blank or whitespace SQL returns an empty table without opening a connection.
            if (string.IsNullOrWhiteSpace(sql))
            {
                return table;
            }
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(CreateCommand(conn, type, sql, pars)))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }

        public static int ExecuteNonQuery(string connStr, CommandType type, string sql, SQLiteParameter[] pars)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                // Returns the count of affected rows; the connection is still disposed when the
                // using block ends, though the return sits inside it.
                return CreateCommand(conn, type, sql, pars).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// {"name": [ {"column": value, ...}, ... ]}
        /// </summary>
        public static string ToJson(DataTable table, string name)
        {
            return JsonConvert.SerializeObject(new Dictionary<string, DataTable>() { { name, table } });
        }
    }
}
