/*
 * Plain data holders for a user account and its role. AddUser reads UserRole.RoleID, while
 * GetUserByLoginID leaves UserRole null.
 */
namespace ServerTestModel
{
    /// <summary>
    /// 用户账号
    /// </summary>
    public class UserInfo
    {
        public string LoginID { get; set; }
        public string LoginPwd { get; set; }
        public string UserName { get; set; }
        public bool Gender { get; set; }
        public string Email { get; set; }
        public string CompanyName { get; set; }
        public RoleInfo UserRole { get; set; }
    }

    /// <summary>
    /// 用户角色
    /// </summary>
    public class RoleInfo
    {
        public int RoleID { get; set; }
        public string RoleName { get; set; }
    }
}
