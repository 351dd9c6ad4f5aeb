/*
 * Runs parameterized SQL on PostgreSQL through Npgsql; each public method opens its own connection
 * from the GBMMS connection string and closes it on return, so no connection or transaction spans
 * two calls. Values bind in order to @p0, @p1 and so on.
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 数据库访问：执行带参数的命令，参数依次为 @p0、@p1 …
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// 配置文件中的连接字符串 GBMMS
        /// </summary>
        private static string ConnectionString
        {
            // Read on every call; a missing GBMMS entry makes the indexer return null and this
            // line throw.
            get { return ConfigurationManager.ConnectionStrings["GBMMS"].ConnectionString; }
        }

        private static NpgsqlCommand CreateCommand(NpgsqlConnection conn, string sql, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                // Null is sent as DBNull.Value so it becomes SQL NULL; the number of values must
                // match the placeholders in the text.
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 查询，返回数据表
        /// </summary>
        public static DataTable ExecuteTable(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(CreateCommand(conn, sql, values)))
            {
                DataTable table = new DataTable();
                // Fill opens and closes the connection itself, which is why no Open call appears
                // here.
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// 执行命令，返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                return CreateCommand(conn, sql, values).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询第一行第一列
        /// </summary>
        public static object ExecuteScalar(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                // Yields null when the query returns no row.
                return CreateCommand(conn, sql, values).ExecuteScalar();
            }
        }
    }
}
