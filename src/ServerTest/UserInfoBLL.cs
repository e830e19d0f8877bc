/*
 * Reads and writes user accounts and role ids in a PostgreSQL database through Npgsql. Each method
 * opens its own connection from the shared static ConnectionString and disposes it before
 * returning, so no connection or transaction spans two calls. AddUser needs UserRole already set,
 * which GetRoleInfoByRoleName can supply from a role name.
 */
using System;
using Npgsql;
using ServerTestModel;

namespace ServerTestBLL
{
    public class UserInfoBLL
    {
        /// <summary>
        /// 用户数据库 (src/ServerTest/schema.sql); the environment variable TH1000_DB replaces it.
        /// </summary>
        public static string ConnectionString = Environment.GetEnvironmentVariable("TH1000_DB")
            ?? "Host=127.0.0.1;Database=th1000;Username=th1000;Password=th1000";

        public static UserInfo GetUserByLoginID(string loginId)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT login_id, login_pwd, user_name, gender, email, company_name FROM users WHERE login_id = @id", conn))
            {
                // The login id is bound as a parameter, so its text never becomes part of the SQL.
                cmd.Parameters.AddWithValue("id", loginId);
                conn.Open();
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    // No matching row gives null. If several rows match, only the first is read.
                    if (!dr.Read())
                    {
                        return null;
                    }
                    UserInfo user = new UserInfo();
                    // Columns are read by position in SELECT order. A NULL in any of them makes
                    // its getter throw.
                    user.LoginID = dr.GetString(0);
                    user.LoginPwd = dr.GetString(1);
                    user.UserName = dr.GetString(2);
                    user.Gender = dr.GetBoolean(3);
                    user.Email = dr.GetString(4);
                    user.CompanyName = dr.GetString(5);
                    return user;
                }
            }
        }

        public static int AddUser(UserInfo user)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO users (login_id, login_pwd, user_name, gender, email, company_name, role_id) VALUES (@id, @pwd, @name, @gender, @email, @company, @role)", conn))
            {
                cmd.Parameters.AddWithValue("id", user.LoginID);
                cmd.Parameters.AddWithValue("pwd", user.LoginPwd);
                cmd.Parameters.AddWithValue("name", user.UserName);
                cmd.Parameters.AddWithValue("gender", user.Gender);
                cmd.Parameters.AddWithValue("email", user.Email);
                cmd.Parameters.AddWithValue("company", user.CompanyName);
                // UserRole must be set; a null role throws here, before the connection is opened.
                cmd.Parameters.AddWithValue("role", user.UserRole.RoleID);
                conn.Open();
                // Returns the number of inserted rows, which is 1 for this single-row insert. A
                // constraint violation comes out of Npgsql as an exception.
                return cmd.ExecuteNonQuery();
            }
        }
    }

    public class RoleInfoBLL
    {
        public static RoleInfo GetRoleInfoByRoleName(string roleName)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(UserInfoBLL.ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT role_id FROM roles WHERE role_name = @name", conn))
            {
                cmd.Parameters.AddWithValue("name", roleName);
                conn.Open();
                RoleInfo role = new RoleInfo();
                // ExecuteScalar gives null when no role has that name, so the cast throws instead
                // of returning a role. The role_id column must map to Int32 for the unboxing to
                // succeed.
                role.RoleID = (int)cmd.ExecuteScalar();
                role.RoleName = roleName;
                return role;
            }
        }
    }
}
