/*
 * Defines the message classes exchanged between clients and the server, and directly between
 * clients. Every message derives from MessageBase and is marked [Serializable], so
 * ObjectSerializer can turn it into bytes and back, and a receiver picks its handling from the
 * object's runtime type. The C2S prefix marks client-to-server messages, S2C marks
 * server-to-client messages, and P2P marks client-to-client messages. Fields of type User and
 * UserCollection depend on those classes also being [Serializable], because BinaryFormatter
 * requires it of every object in the graph.
 */
using System;
using System.Net;

namespace TestCommon
{
    /// <summary>
    /// 消息基类：客户端与服务器、客户端之间传送的所有消息
    /// </summary>
    [Serializable]
    public abstract class MessageBase
    {
    }

    /// <summary>
    /// 客户端之间（点对点）传送的消息
    /// </summary>
    [Serializable]
    public abstract class P2P_MessageBase : MessageBase
    {
        /// <summary>
        /// Every P2P message inherits this field, but only P2P_ReactMessage's constructor sets it.
        /// For the other P2P types the sender must assign it after construction, or it travels as
        /// null.
        /// </summary>
        public string Mac;
    }

    /// <summary>
    /// Carried by S2C_UserAction to tell the receiver whether the enclosed user logged in or out.
    /// </summary>
    public enum UserAction
    {
        Login,
        Logout
    }

    #region 客户端发往服务器的消息
    /// <summary>
    /// BinaryFormatter writes type and field names into the bytes, so both ends must use matching
    /// builds of these classes. Renaming a class or field stops older peers from reading the
    /// message.
    /// </summary>
    [Serializable]
    public class C2S_LoginMessage : MessageBase
    {
        public string UserName;
        public string Password;
        public string Mac;

        public C2S_LoginMessage(string userName, string password, string mac)
        {
            UserName = userName;
            Password = password;
            Mac = mac;
        }
    }

    [Serializable]
    public class C2S_LogoutMessage : MessageBase
    {
        public string UserName;
        public string Mac;

        public C2S_LogoutMessage(string userName, string mac)
        {
            UserName = userName;
            Mac = mac;
        }
    }

    [Serializable]
    public class C2S_GetUsersMessage : MessageBase
    {
        public string UserName;

        public C2S_GetUsersMessage(string userName)
        {
            UserName = userName;
        }
    }

    /// <summary>
    /// 请求服务器通知 ToMac 向 FromMac 打洞
    /// </summary>
    [Serializable]
    public class C2S_HolePunchingRequestMessage : MessageBase
    {
        public string FromMac;
        public string ToMac;
        /// <summary>
        /// The constructor does not set this field, so it stays null unless assigned afterwards.
        /// </summary>
        public string Msg;

        public C2S_HolePunchingRequestMessage(string fromMac, string toMac)
        {
            FromMac = fromMac;
            ToMac = toMac;
        }
    }

    /// <summary>
    /// B 端告诉服务器已收到打洞消息，由服务器转告 A 端
    /// </summary>
    [Serializable]
    public class C2S_UserBSendATrue : MessageBase
    {
        public string UserName;
        public string Mac;
        public IPEndPoint RemotePoint;

        /// <summary>
        /// Only UserName is set here; Mac and RemotePoint stay null until the sender fills them in.
        /// </summary>
        public C2S_UserBSendATrue(string userName)
        {
            UserName = userName;
        }
    }

    /// <summary>
    /// 心跳包：告诉服务器本机仍在线及当前地址
    /// </summary>
    [Serializable]
    public class Heartbeatpackets : MessageBase
    {
        /// <summary>
        /// The whole User object is serialized with the packet, including NetPoint and both flags,
        /// not only its Mac.
        /// </summary>
        public User user;

        public Heartbeatpackets(User user)
        {
            this.user = user;
        }
    }
    #endregion

    #region 服务器发往客户端的消息
    [Serializable]
    public class S2C_UserListMessage : MessageBase
    {
        /// <summary>
        /// The collection is serialized as a whole, so the receiver gets its own new User objects
        /// rather than references to the sender's.
        /// </summary>
        public UserCollection UserList;

        public S2C_UserListMessage(UserCollection users)
        {
            UserList = users;
        }
    }

    [Serializable]
    public class S2C_UserAction : MessageBase
    {
        public User User;
        public UserAction Action;

        public S2C_UserAction(User user, UserAction action)
        {
            User = user;
            Action = action;
        }
    }

    [Serializable]
    public class S2C_HolePunchingMessage : MessageBase
    {
        public IPEndPoint RemotePoint;

        public S2C_HolePunchingMessage(IPEndPoint remotePoint)
        {
            RemotePoint = remotePoint;
        }
    }

    [Serializable]
    public class S2C_ClientASendTrue : MessageBase
    {
        public string Mac;
        public IPEndPoint RemotePoint;

        public S2C_ClientASendTrue(string mac, IPEndPoint remotePoint)
        {
            Mac = mac;
            RemotePoint = remotePoint;
        }
    }

    /// <summary>
    /// 登录失败（用户名或密码错误）
    /// </summary>
    [Serializable]
    public class S2C_UserLogError : MessageBase
    {
    }

    [Serializable]
    public class S2C_UserCountError : MessageBase
    {
        /// <summary>
        /// This class has only the implicit default constructor, so ErrorType, Count and Usercount
        /// are 0 until the sender assigns them.
        /// </summary>
        public int ErrorType;
        public int Count;
        public int Usercount;
    }
    #endregion

    #region 客户端之间的消息
    [Serializable]
    public class P2P_HolePunchingTestMessage : P2P_MessageBase
    {
        public string UserName;

        public P2P_HolePunchingTestMessage(string userName)
        {
            UserName = userName;
        }
    }

    [Serializable]
    public class P2P_HolePunchingResponse : P2P_MessageBase
    {
        public string UserName;

        public P2P_HolePunchingResponse(string userName)
        {
            UserName = userName;
        }
    }

    [Serializable]
    public class P2P_TalkMessage : P2P_MessageBase
    {
        public string Message;

        public P2P_TalkMessage(string message)
        {
            Message = message;
        }
    }

    /// <summary>
    /// 收到消息后的回应
    /// </summary>
    [Serializable]
    public class P2P_ReactMessage : P2P_MessageBase
    {
        public P2P_ReactMessage(string mac)
        {
            Mac = mac;
        }
    }

    /// <summary>
    /// 告诉对方本机是否接有温度计（Type 为 1 表示有）
    /// </summary>
    [Serializable]
    public class P2P_ClientExistDevice : P2P_MessageBase
    {
        /// <summary>
        /// A new instance has Type 0, not 1, until the sender sets it.
        /// </summary>
        public int Type;
    }

    /// <summary>
    /// 发送给其他设备的当前温度
    /// </summary>
    [Serializable]
    public class P2P_TH1000_TEMPerInfoMsg : P2P_MessageBase
    {
        /// <summary>
        /// Every field, including the time and both readings, is a string. Numbers and dates travel
        /// as whatever text the sender formatted, and the receiver must parse them.
        /// </summary>
        public string Ip;
        public string Prot;
        public string DateTime;
        public string UserName;
        public string Thermocouple;
        public string Inside;
    }
    #endregion
}
