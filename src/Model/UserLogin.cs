namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 当前登录用户
    /// </summary>
    public static class UserLogin
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public static string UserName { get; set; }

        /// <summary>
        /// 角色ID，0 为管理员
        /// </summary>
        public static int RoleID { get; set; }
    }
}
