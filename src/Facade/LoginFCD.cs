/*
 * Reads every row of userinfo, ordered by id, into UserInfo objects.
 */
using System.Data;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 登录与用户
    /// </summary>
    public class LoginFCD
    {
        /// <summary>
        /// 取得全部用户
        /// </summary>
        /// <returns>用户，显示 Name，值为 ID</returns>
        public UserInfo[] GetUserInfo()
        {
            DataTable tbl = DbHelper.ExecuteTable("select id, name from userinfo order by id");
            UserInfo[] users = new UserInfo[tbl.Rows.Count];
            for (int i = 0; i < users.Length; i++)
            {
                // The cast needs id to come back as a 32-bit integer; a null name becomes an empty
                // string through DBNull's ToString.
                users[i] = new UserInfo { ID = (int)tbl.Rows[i]["id"], Name = tbl.Rows[i]["name"].ToString() };
            }
            return users;
        }
    }
}
