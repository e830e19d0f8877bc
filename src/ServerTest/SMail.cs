using System;
using System.Collections.Generic;

namespace ServerTest.ADL
{
    public class SMail
    {
        public static Dictionary<string, string> EmialCodes = new Dictionary<string, string>();

        public SMail(string host, string from, string password)
        {
        }

        public void SetmsgUn(string[] msgUn)
        {
        }

        public void Login()
        {
        }

        public bool SendMails()
        {
            return false;
        }
    }
}
