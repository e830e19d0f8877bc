/*
 * Plain holders that pair a remote IPEndPoint with either a raw byte payload or a User; they only
 * store what they are given and check nothing.
 */
using TestCommon;
using System.Net;

namespace TestClient
{
    public class ObjectEndPoint
    {
        public byte[] obbyte;
        public System.Net.IPEndPoint remotePoint;
        public ObjectEndPoint(byte[] data, IPEndPoint remoteIP)
        {
            // Stores the caller's array reference without copying it, so later changes to that
            // array show through here.
            obbyte = data;
            remotePoint = remoteIP;
        }
    }
    public class UserHolePunch
    {
        public IPEndPoint remotePoint;
        public User user;
        /// <summary>
        /// Leaves both fields null until set.
        /// </summary>
        public UserHolePunch() { }
        public UserHolePunch(IPEndPoint _remotePoint, User _user)
        {
            remotePoint = _remotePoint;
            user = _user;
        }
    }
    
}
