/*
 * Only public string fields with no behavior: callers set and read each value directly, with two
 * recipient address and name pairs kept side by side.
 */
namespace TH1000_V1._0
{
    /// <summary>
    /// 邮件发送结构类（参数类）
    /// </summary>
    public class EmailInfo
    {
        public string username;
        public string address;
        public string pwd;
        public string STMP;
        public string title;
        public string contentstr;
        public string receamil1;
        public string receamil2;
        public string recname1;
        public string recname2;
    }
}
