/*
 * Builds and sends one HTML mail over SMTP on port 25. The caller constructs an instance with the
 * server, account and password, calls Login to create the SmtpClient, passes the six-slot field
 * array to SetmsgUn, and then calls SendMails. SendMails reads both client and msgUn, so the two
 * earlier calls must come first. EmialCodes is a single static map shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace ServerTest.ADL
{
    /// <summary>
    /// 通过SMTP(端口25)发送HTML邮件
    /// </summary>
    public class SMail
    {
        /// <summary>
        /// 已发送的邮箱注册代码: 邮箱 -> 代码
        /// </summary>
        public static Dictionary<string, string> EmialCodes = new Dictionary<string, string>();

        private string host;
        private string from;
        private string password;
        private string[] msgUn;
        private SmtpClient client;

        public SMail(string host, string from, string password)
        {
            this.host = host;
            this.from = from;
            this.password = password;
        }

        /// <summary>
        /// msgUn: 发件人, 收件人, 主题, 发件人显示名, (未用), HTML内容
        /// </summary>
        public void SetmsgUn(string[] msgUn)
        {
            this.msgUn = msgUn;
        }

        public void Login()
        {
            // Creating the SmtpClient opens no connection; the network is first used inside Send.
            client = new SmtpClient(host, 25);
            client.Credentials = new NetworkCredential(from, password);
        }

        /// <summary>
        /// false when the mail does not go out
        /// </summary>
        public bool SendMails()
        {
            try
            {
                // Slots read: 0 is the sender address, 3 the sender display name, 1 the recipient,
                // 2 the subject and 5 the HTML body. The using block disposes the message after
                // Send.
                using (MailMessage msg = new MailMessage(new MailAddress(msgUn[0], msgUn[3], Encoding.UTF8), new MailAddress(msgUn[1])))
                {
                    msg.Subject = msgUn[2];
                    msg.SubjectEncoding = Encoding.UTF8;
                    msg.Body = msgUn[5];
                    msg.BodyEncoding = Encoding.UTF8;
                    msg.IsBodyHtml = true;
                    client.Send(msg);
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a malformed address, a short or missing msgUn, or Login
                // never having been called, comes back as false rather than as an exception.
                return false;
            }
        }
    }
}
