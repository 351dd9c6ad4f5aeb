/*
 * Reads, checks and inserts rows of base_info, each identified by the is_mdc flag, a kind and a
 * code, through DbHelper with positional parameters.
 */
using System;
using System.Data;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 基础信息：单位、分类、剂型、生产厂商
    /// </summary>
    public class BaseInfoFCD
    {
        /// <summary>
        /// 取得一类基础信息，列 Code、Name
        /// </summary>
        /// <param name="isMdc">true 西药，false 中药</param>
        /// <param name="kind">类别，如"单位"</param>
        public DataTable GetBaseInfo(bool isMdc, string kind)
        {
            // Quoted aliases keep the names as Code and Name, since PostgreSQL folds unquoted
            // names to lower case; BaseInfoFrm's grid and CommonFCD read them by these names.
            return DbHelper.ExecuteTable(
                "select code as \"Code\", name as \"Name\" from base_info where is_mdc = @p0 and kind = @p1 order by code",
                isMdc, kind);
        }

        /// <summary>
        /// 该类别中代码是否已存在
        /// </summary>
        public bool IsExistBaseInfo(bool isMdc, string kind, string code)
        {
            // count(*) comes back as a 64-bit integer, which Convert.ToInt32 accepts.
            return Convert.ToInt32(DbHelper.ExecuteScalar(
                "select count(*) from base_info where is_mdc = @p0 and kind = @p1 and code = @p2",
                isMdc, kind, code)) > 0;
        }

        /// <summary>
        /// 新增基础信息
        /// </summary>
        public void InsertBaseInfo(bool isMdc, string kind, string code, string name)
        {
            DbHelper.ExecuteNonQuery(
                "insert into base_info (is_mdc, kind, code, name) values (@p0, @p1, @p2, @p3)",
                isMdc, kind, code, name);
        }
    }
}
