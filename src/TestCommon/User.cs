/*
 * Defines a device entry, User, keyed by Mac, and UserCollection, a typed list over
 * CollectionBase's inner ArrayList with add, remove, index and lookup by Mac.
 */
using System;
using System.Collections;
using System.Net;

namespace TestCommon
{
    public delegate void WriteLogHandle(string msg);

    public delegate void UserChangedHandle(UserCollection users);

    /// <summary>
    /// 在线用户（设备），以 MAC 区分
    /// </summary>
    [Serializable]
    public class User
    {
        public string FullName;
        public string Mac;
        public string RemarksName;
        public IPEndPoint NetPoint;
        public bool IsConnected;
        public bool ExistDevice;

        public User(string fullName, string mac, IPEndPoint netPoint)
        {
            FullName = fullName;
            Mac = mac;
            NetPoint = netPoint;
        }
    }

    [Serializable]
    public class UserCollection : CollectionBase
    {
        public void Add(User user)
        {
            InnerList.Add(user);
        }

        /// <summary>
        /// User does not override Equals, so removal matches by reference: the exact stored
        /// instance must be passed, not an equal-looking copy.
        /// </summary>
        public void Remove(User user)
        {
            InnerList.Remove(user);
        }

        public User this[int index]
        {
            get { return (User)InnerList[index]; }
        }

        public User Find(string mac)
        {
            foreach (User user in this)
            {
                // The comparison ignores case, so "aa-bb" finds a user stored as "AA-BB". Add does
                // not reject duplicates, so the first match is returned, or null if nothing
                // matches.
                if (string.Compare(mac, user.Mac, true) == 0)
                {
                    return user;
                }
            }
            return null;
        }
    }
}
