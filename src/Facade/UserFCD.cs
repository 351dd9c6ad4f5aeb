/*
 * Looks up one role and sub-permission pair in role_permission. An empty table means the role
 * lacks it, and any row means the role has it.
 */
using System.Data;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 用户权限
    /// </summary>
    public class UserFCD
    {
        /// <summary>
        /// 取得角色拥有的子权限，没有时返回空表
        /// </summary>
        /// <param name="roleID">角色ID</param>
        /// <param name="subCode">子权限代码</param>
        public DataTable GetRolePermissionSubCode(int roleID, string subCode)
        {
            return DbHelper.ExecuteTable(
                "select role_id as \"RoleID\", sub_code as \"SubCode\" from role_permission where role_id = @p0 and sub_code = @p1",
                roleID, subCode);
        }
    }
}
