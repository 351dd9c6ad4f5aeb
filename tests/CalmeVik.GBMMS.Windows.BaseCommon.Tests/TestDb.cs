/*
 * Gives tests a freshly rebuilt database and thin wrappers over DbHelper for seeding and querying.
 * Reset drops the whole public schema with cascade and replays the schema script, so it comes
 * before a test's Exec and Scalar calls.
 */
using System;
using System.IO;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Tests
{
    /// <summary>
    /// 测试数据库 gbmms_test：每个测试前按 db/schema.sql 重建
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// The script text is cached here after the first Reset, so the file is found and read once
        /// per process.
        /// </summary>
        private static string schema;

        /// <summary>
        /// 清空并重建全部表
        /// </summary>
        public static void Reset()
        {
            if (schema == null)
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "db", "schema.sql")))
                {
                    dir = dir.Parent;
                }
                schema = File.ReadAllText(Path.Combine(dir.FullName, "db", "schema.sql"));
            }
            DbHelper.ExecuteNonQuery("drop schema public cascade; create schema public; " + schema);
        }

        /// <summary>
        /// 执行测试数据的 SQL
        /// </summary>
        public static void Exec(string sql, params object[] values)
        {
            DbHelper.ExecuteNonQuery(sql, values);
        }

        /// <summary>
        /// 查询一个值
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            return DbHelper.ExecuteScalar(sql, values);
        }
    }
}
