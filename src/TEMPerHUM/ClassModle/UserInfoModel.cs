/*
 * Holds one static UserInfo instance shared across the whole application.
 */
using ServerTestModel;

namespace TEMPerHUM.ClassModle
{
    class UserInfoModel
    {
        public static UserInfo myinfo;
    }

}
