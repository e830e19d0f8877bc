// Stand-in for the vendor's Network Services server: UDP port 21134, TestCommon's messages,
// accounts checked through ServerTestBLL, online devices keyed by MAC.
using System;
using System.Net;
using System.Net.Sockets;
using ServerTestBLL;
using ServerTestModel;
using TestCommon;

namespace Server
{
    class Program
    {
        static UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Any, 21134));
        static UserCollection users = new UserCollection();

        static void Main()
        {
            Console.WriteLine("listening on UDP 21134");
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = server.Receive(ref from);
                try
                {
                    Handle(ObjectSerializer.Deserialize(data), from);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        static void Send(MessageBase msg, IPEndPoint to)
        {
            byte[] data = ObjectSerializer.Serialize(msg);
            server.Send(data, data.Length, to);
        }

        static void SendOthers(MessageBase msg, string mac)
        {
            foreach (User u in users)
            {
                if (u.Mac != mac)
                {
                    Send(msg, u.NetPoint);
                }
            }
        }

        static void Handle(object msg, IPEndPoint from)
        {
            Console.WriteLine(msg.GetType().Name + " from " + from);
            if (msg is C2S_LoginMessage)
            {
                C2S_LoginMessage login = (C2S_LoginMessage)msg;
                UserInfo account = UserInfoBLL.GetUserByLoginID(login.UserName);
                if (account == null || account.LoginPwd != login.Password)
                {
                    Send(new S2C_UserLogError(), from);
                    return;
                }
                User user = new User(login.UserName, login.Mac, from);
                User old = users.Find(login.Mac);
                if (old != null)
                {
                    users.Remove(old);
                }
                users.Add(user);
                Send(new S2C_UserListMessage(users), from);
                SendOthers(new S2C_UserAction(user, UserAction.Login), user.Mac);
            }
            else if (msg is C2S_GetUsersMessage)
            {
                Send(new S2C_UserListMessage(users), from);
            }
            else if (msg is C2S_LogoutMessage)
            {
                User user = users.Find(((C2S_LogoutMessage)msg).Mac);
                if (user != null)
                {
                    users.Remove(user);
                    SendOthers(new S2C_UserAction(user, UserAction.Logout), user.Mac);
                }
            }
            else if (msg is C2S_HolePunchingRequestMessage)
            {
                User b = users.Find(((C2S_HolePunchingRequestMessage)msg).ToMac);
                if (b != null)
                {
                    Send(new S2C_HolePunchingMessage(from), b.NetPoint);
                }
            }
            else if (msg is C2S_UserBSendATrue)
            {
                C2S_UserBSendATrue bTrue = (C2S_UserBSendATrue)msg;
                Send(new S2C_ClientASendTrue(bTrue.Mac, from), bTrue.RemotePoint);
            }
            else if (msg is Heartbeatpackets)
            {
                User user = users.Find(((Heartbeatpackets)msg).user.Mac);
                if (user != null)
                {
                    user.NetPoint = from;
                    SendOthers(new Heartbeatpackets(user), user.Mac);
                }
            }
        }
    }
}
