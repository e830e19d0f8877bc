/*
 * Finds the host's own IPv4 address and looks up the MAC address of an IPv4 host through native
 * Windows calls. GetRemoteMac calls GetMyIPAddress only when given the loopback address, then asks
 * SendARP for the hardware address and formats its six bytes as dash-separated upper-case hex, or
 * returns an empty string when nothing usable comes back.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;

namespace TEMPerHUM.ClassModle
{
    class IPHelp
    {

        #region IPHelp
        [DllImport("Iphlpapi.dll")]
        static extern int SendARP(Int32 dest, Int32 host, ref Int64 mac, ref Int32 length);
        [DllImport("Ws2_32.dll")]
        static extern Int32 inet_addr(string ip);
        /// <summary>
        /// 获取本机的IP地址
        /// </summary>
        /// <returns>本机的IP地址</returns>
        public static string GetMyIPAddress()
        {
            IPAddress[] addressList = Dns.GetHostAddresses(Dns.GetHostName());//获取本机的IP列表

            //用循环添加localhost的IP地址
            StringCollection stringIP = new StringCollection();
            foreach (IPAddress ip in addressList)
            {
                // Only IPv4 addresses are kept, so the result is the first IPv4 address in the
                // order DNS returned them.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    stringIP.Add(ip.ToString());
                }
            }

            string[] strIP = new string[stringIP.Count];
            stringIP.CopyTo(strIP, 0);

            // A host with no IPv4 address gets "", for which no MAC is found.
            return strIP.Length > 0 ? strIP[0] : "";
        }
        #endregion
        #region DLL函数
        /// <summary>
        /// 获取客户端MAC地址
        /// </summary>
        /// <param name="clientIP">客户端IP</param>
        /// <returns>MAC地址</returns>
        public static string GetRemoteMac(string clientIP)
        {
            string ClientIP = clientIP;
            if (ClientIP == "127.0.0.1")
            {
                ClientIP = GetMyIPAddress();
            }

            Int32 intClientIP = inet_addr(ClientIP);
            Int64 maclong = 0;
            // Tells SendARP that the buffer holds six bytes, the length of a MAC address.
            Int32 addrLength = 6;
            try
            {
                SendARP(intClientIP, 0, ref maclong, ref addrLength);
            }
            catch
            {
                return "";
            }
            // Hex conversion drops leading zeros, so zero high bytes shorten the string, and
            // padding restores it to 12 digits.
            string maclongToHex = Convert.ToString(maclong, 16);
            if (maclongToHex.Length < 12)
            {
                maclongToHex = maclongToHex.PadLeft(12, '0');
            }
            string clientMAC;
            // All zeros means no address was filled in, and a value wider than six bytes also
            // gives an empty result.
            if (maclongToHex != "000000000000" && maclongToHex.Length == 12)
            {
                // The lowest byte of the long is the first MAC byte, so pairs are read from the
                // end: hex ccbbaa998877 gives 77-88-99-AA-BB-CC.
                string MAC1 = maclongToHex.Substring(10, 2);
                string MAC2 = maclongToHex.Substring(8, 2);
                string MAC3 = maclongToHex.Substring(6, 2);
                string MAC4 = maclongToHex.Substring(4, 2);
                string MAC5 = maclongToHex.Substring(2, 2);
                string MAC6 = maclongToHex.Substring(0, 2);

                clientMAC = MAC1 + "-" + MAC2 + "-" + MAC3 + "-" + MAC4 + "-" + MAC5 + "-" + MAC6;
            }
            else
            {
                clientMAC = "";
            }
            return clientMAC.ToUpper();
        }
        #endregion
    }
}
