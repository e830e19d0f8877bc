using System;
using ServerTestModel;

namespace ServerTestBLL
{
    public class UserInfoBLL
    {
        public static UserInfo GetUserByLoginID(string loginId)
        {
            throw new NotImplementedException();
        }

        public static int AddUser(UserInfo user)
        {
            throw new NotImplementedException();
        }
    }

    public class RoleInfoBLL
    {
        public static RoleInfo GetRoleInfoByRoleName(string roleName)
        {
            throw new NotImplementedException();
        }
    }
}
