/*
 * Gives SQLite access for the BLL classes: each call opens its own connection from the Bull
 * connection string, runs one command and disposes the connection. The first Open in the process
 * runs App_Data/schema.sql before the connection is returned. ExecuteTable and ExecuteSql take SQL
 * with named parameters. Insert and Update build their statements from the parameter names, taking
 * each column name from its parameter name without the leading @.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using Mono.Data.Sqlite;

namespace EvreTix.Common
{
    /// <summary>
    /// SQLite 数据库访问：连接 web.config 的连接字符串 Bull，首次使用时执行 App_Data/schema.sql 建表
    /// </summary>
    public class SqlHelper
    {
        private static readonly object locker = new object();
        /// <summary>
        /// Shared by all requests in the application domain. It becomes true only after the schema
        /// script has run without throwing, so a failed script is tried again on the next Open.
        /// </summary>
        private static bool created;

        private static SqliteConnection Open()
        {
            string dataDirectory = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data");
            string connectionString = ConfigurationManager.ConnectionStrings["Bull"].ConnectionString;
            // The |DataDirectory| token in the connection string is replaced by the App_Data path
            // plus a separator, so a file name written after the token lands inside App_Data.
            SqliteConnection conn = new SqliteConnection(connectionString.Replace("|DataDirectory|", dataDirectory + Path.DirectorySeparatorChar));
            conn.Open();
            // The lock makes concurrent first requests run the schema script once. The connection
            // is opened before the lock, so a connection failure never reaches the script.
            lock (locker)
            {
                if (!created)
                {
                    // The whole file is sent as one command text, so it may hold several
                    // statements. It runs again at every application start, so its statements must
                    // be able to run against an existing database.
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(dataDirectory, "schema.sql")), conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    created = true;
                }
            }
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, SqliteParameter[] parameters)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // When the caller passes no parameters, the params array is empty and nothing is
            // added.
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        /// <summary>
        /// 查询，返回数据表
        /// </summary>
        public static DataTable ExecuteTable(string sql, params SqliteParameter[] parameters)
        {
            // Fill copies the rows into the DataTable, so the table stays usable after the
            // connection is disposed.
            using (SqliteConnection conn = Open())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(Command(conn, sql, parameters)))
            {
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 执行命令，返回受影响的行数
        /// </summary>
        public static int ExecuteSql(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 插入一行（参数名即列名），返回新行的 ID
        /// </summary>
        public static int Insert(string table, params SqliteParameter[] parameters)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (SqliteParameter parameter in parameters)
            {
                // Substring(1) drops the @, so parameters @A and @B produce columns "A,B" and
                // values "@A,@B".
                columns.Append(columns.Length > 0 ? "," : "").Append(parameter.ParameterName.Substring(1));
                values.Append(values.Length > 0 ? "," : "").Append(parameter.ParameterName);
            }
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, "INSERT INTO " + table + " (" + columns + ") VALUES (" + values + "); SELECT last_insert_rowid();", parameters))
            {
                // last_insert_rowid is a 64-bit value, and Convert.ToInt32 throws
                // OverflowException if it exceeds the int range.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// 按 ID 更新一行（参数名即列名），返回受影响的行数
        /// </summary>
        public static int Update(string table, int ID, params SqliteParameter[] parameters)
        {
            StringBuilder sets = new StringBuilder();
            foreach (SqliteParameter parameter in parameters)
            {
                // Parameters @A and @B produce the clause "A=@A,B=@B".
                sets.Append(sets.Length > 0 ? "," : "").Append(parameter.ParameterName.Substring(1)).Append("=").Append(parameter.ParameterName);
            }
            SqliteParameter[] all = new SqliteParameter[parameters.Length + 1];
            parameters.CopyTo(all, 0);
            // @ID is appended after the field parameters and used in the WHERE clause, so callers
            // must not include an @ID of their own. Three fields become four parameters.
            all[parameters.Length] = new SqliteParameter("@ID", ID);
            return ExecuteSql("UPDATE " + table + " SET " + sets + " WHERE ID=@ID", all);
        }
    }
}
