/*
 * Recovers a forgotten password. A click on the button checks the typed login name and email, then
 * looks the user up through ServerTestBLL.UserInfoBLL on a worker thread while the click handler
 * waits on allDone. If the stored email matches, the stored password goes to a second background
 * thread, which disables the button through Invoke, builds and sends a localized HTML mail with
 * SMail, reports the result and enables the button again. CheckedPassword repeats the same checks
 * but moves focus changes through Invoke, so it can run off the thread that owns the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Text.RegularExpressions;

namespace TEMPerHUM
{
    public partial class ForgotPwdForm : Form
    {
        #region 字段
        private string strRegexEmial = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        #endregion 

        #region 属性
        public bool blloginid;
        #endregion 

        #region 构造函数
        public ForgotPwdForm()
        {
            InitializeComponent();
        }
        #endregion

        #region 函数方法

        /// <summary>
        /// Written by GetUserInfoById on the worker thread and read by CheckedLoginId only after
        /// allDone is signalled; null means no user was found for the login name.
        /// </summary>
        ServerTestModel.UserInfo user = null;
        /// <summary>
        /// Set by CheckedPassword: null after any failed check, or the stored password when the
        /// login name and email match.
        /// </summary>
        string password=null;

        /// <summary>
        /// 同步机制，使用ManualResetEvent类通知一个或多个正在等待的线程已发生事件
        /// </summary>
        System.Threading.ManualResetEvent allDone = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// 异步根据登录ID获得用户信息
        /// </summary>
        /// <param name="o"></param>
        public void GetUserInfoById(Object o)
        {
            // Cleared before the lookup so that no result from an earlier click stays visible
            // while this lookup runs.
            user = null;
            user = ServerTestBLL.UserInfoBLL.GetUserByLoginID(o.ToString());
            // Releases CheckedLoginId, which is blocked in WaitOne, so it reads user only after
            // this lookup has stored its result.
            allDone.Set();

        }


        /// <summary>
        /// 根据登录名输入检验
        /// </summary>
        public bool CheckedLoginId(ref string pwd)
        {
            // Both inputs are trimmed, so a field holding only spaces counts as empty.
            string loginid = this.txtLoginId.Text.Trim();
            string email = this.txtEmail.Text.Trim();
          
            if (loginid == "" || loginid == null)
            {
                this.txtLoginId.Focus();
                // Every message has a Chinese and an English text. The Chinese text is shown only
                // when the Language setting equals the simplified Chinese value; any other value
                // gives English.
                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入登录名!");
                }
                else
                {
                    MessageBox.Show("Please enter the login name!");
                }
                return false;
            }
            if (email == "" || email == null)
            {
                this.txtEmail.Focus();
                 if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入注册邮箱！");
                }
                else
                {
                    MessageBox.Show("Please enter the registered email!");
                }
                return false;
            }

            bool isStrRegexEmial = Regex.IsMatch(email, strRegexEmial);
            if (!isStrRegexEmial)
            {
                this.txtEmail.Focus();
                this.txtEmail.SelectAll();
                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("邮箱格式不正确！");
                }
                else
                {
                    MessageBox.Show("The format of your email address is incorrect!");
                }
                return false;
            }

            // The lookup runs on a separate background thread, but this method still waits for it
            // before going on, so its result can be returned right away.
            System.Threading.Thread threadGetuser = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(GetUserInfoById));
            threadGetuser.IsBackground = true;
            // Resetting before Start makes WaitOne wait for this lookup, not return at once on a
            // signal left over from an earlier click.
            allDone.Reset();
            threadGetuser.Start(loginid);
            allDone.WaitOne();

            if (user == null)
            {
                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("登录名不存在！");
                }
                else
                {
                    MessageBox.Show("Login name does not exist!");
                }
                return false;
            }
            if (user.Email.Equals(email))
            {
                // pwd is written only on success, so on every false return the caller keeps the
                // value it passed in.
                pwd = user.LoginPwd;

                return true;
            }
            else
            {
                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("注册邮箱错误！");
                }
                else
                {
                    MessageBox.Show("Registered email error!");
                }
                return false;
            }
        }

       
        /// <summary>
        /// Signature used with Invoke so that Controlfouse runs on the thread that owns the form's
        /// handle.
        /// </summary>
        public delegate void FouseControl(Control control);

        /// <summary>
        /// 根据登录名输入检验
        /// </summary>
        public void CheckedPassword()
        {
            // Reset first so that any failed check below leaves password null.
            password = null;
            string loginid = this.txtLoginId.Text.Trim();
            string email = this.txtEmail.Text.Trim();

            FouseControl con= new FouseControl(Controlfouse);

            if (loginid == "" || loginid == null)
            {
                // Invoke runs Controlfouse on the UI thread, so this method can focus and select a
                // text box even when it is called from another thread.
                this.Invoke(con, new object[] { this.txtLoginId});
                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入登录名!");
                }
                else
                {
                    MessageBox.Show("Please enter the login name!");
                }
                return;
            }
            if (email == "" || email == null)
            {
                this.Invoke(con, new object[] { this.txtEmail});

                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入注册邮箱！");
                }
                else
                {
                    MessageBox.Show("Please enter the registered email!");
                }
                return;
            }
            else
            {
                bool isStrRegexEmial = Regex.IsMatch(email, strRegexEmial);
                if (!isStrRegexEmial)
                {
                    this.Invoke(con, new object[] { this.txtEmail});

                    if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("邮箱格式不正确！");
                    }
                    else
                    {
                        MessageBox.Show("The format of your email address is incorrect!");
                    }
                    return;
                }
            }

            // Unlike CheckedLoginId, the lookup here runs directly on the calling thread, without
            // allDone.
            ServerTestModel.UserInfo user2 = ServerTestBLL.UserInfoBLL.GetUserByLoginID(loginid);

            if (user2 == null)
            {
                this.Invoke(con, new object[] { this.txtLoginId});

                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("登录名不存在！");
                }
                else
                {
                    MessageBox.Show("Login name does not exist!");
                }
                return;
            }
            if (user2.Email.Equals(email))
            {
                password = user2.LoginPwd;
            }
            else
            {
                this.Invoke(con, new object[] { this.txtEmail});

                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("注册邮箱错误！");
                }
                else
                {
                    MessageBox.Show("Registered email error!");
                }
            }
        }

        /// <summary>
        /// 获焦
        /// </summary>
        public void Controlfouse(Control con)
        {
            // The cast needs a TextBox; any other Control throws InvalidCastException.
            TextBox txt=(TextBox)con;
            txt.Focus();
            txt.SelectAll();
        }


        #region 发送邮件
        ServerTest.ADL.SMail smial;
        /// <summary>
        /// 发送邮件
        /// </summary>
        public void SendEmialPwd(string loginid,string pwd,string emial)
        {
            // A new SMail instance is created for each send and kept in smial.
            smial = new ServerTest.ADL.SMail("mail.mailhost.example", "sender@mailhost.example", "<SMTP_PASSWORD>");
            
            //主题
            string SmailTitle = "";
            if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
            {
                SmailTitle = "ObtaFen温度采集系列系统找回密码";
            }
            else
            {
                SmailTitle = "ObtaFen the temperature acquisition Series system to retrieve password";
            }

            string context = "";

            if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
            {
                // The body is HTML: the login name and password are joined into a centred div,
                // with <br/> between the notice lines.
                context+="<div align='center'>尊敬的"+loginid+"用户：<br/>您的密码为："+pwd+"";
                context +="<br/>为了您帐号的安全，收到邮件时请及时删除,并修改密码。";
                context +="<br/>本邮件由ObtaFen温度采集系列系统自动发出，请勿直接回复！";
                context +="<br/>公司网站：http://www.company.example</div>";
            }
            else
            {
                context+="<div align='center'>Dear"+loginid+"users：<br/>Your password is："+pwd+"";
                context +="<br/>When a message is received for the security of your account, please delete, and modify the password.";
                context +="<br/>The the Mail Series system temperature acquisition by ObtaFen automatically issued, do not reply directly!";
                context += "<br/>Company Website:http://www.company.example</div>";

            }

            // Passed to SetmsgUn by position. In order it holds the sender address, the recipient
            // typed by the user, the localized subject, a fixed display name, an empty entry and
            // the HTML body.
            string[] msgUn = { "sender@mailhost.example", emial, SmailTitle, "ObtaFen", "", context };
            smial.SetmsgUn(msgUn);

            // Authentication runs before sending. The bool from SendMails alone decides which
            // result message is shown.
            smial.Login();//身份认证  
            bool sendsmail = smial.SendMails();//真正发送Email

            if (sendsmail == true)
            {
                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("邮件已发出，注意及时查收!");
                }
                else
                {
                    MessageBox.Show("The message has been sent to pay attention to timely check!");
                }
            }
            else
            {
                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("邮件发送失败");
                }
                else
                {
                    MessageBox.Show("Mail failed to send");
                }
            }
           
        }
        #endregion



        #region 按钮发生实践
        /// <summary>
        /// 采用回调技术
        /// </summary>
        /// <param name="bl"></param>
        public delegate void BtnEnable(bool bl);
        /// <summary>
        /// 设置按钮
        /// </summary>
        /// <param name="bl"></param>
        public void EnableButton(bool bl)
        {
            this.button1.Enabled = bl;
        }
        public void SendEmial(object pwd)
        {
            string loginid = this.txtLoginId.Text.Trim();
            string email = this.txtEmail.Text.Trim();


            // Invoke needs a delegate, so the button can only be changed on the UI thread.
            BtnEnable bte = new BtnEnable(EnableButton);

            // Invoke needs a window handle. When the form has none, the button update is skipped
            // but the mail is still sent.
            if (this.IsHandleCreated)
            {
                this.Invoke(bte, new object[] { false });

            }
            SendEmialPwd(loginid, pwd.ToString(), email);

            // Keeps the button disabled for at least 300 ms after the send returns.
            System.Threading.Thread.Sleep(300);

            if (this.IsHandleCreated)
            {
                this.Invoke(bte, new object[] { true });

            }
        }

        #endregion
        #endregion

        #region 事件
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string pwd = "";
                // CheckedLoginId shows its own message on every failure, so nothing more is done
                // here when it returns false.
                if (CheckedLoginId(ref pwd))
                {
                    // Sending runs on a background thread, so the click handler returns while the
                    // mail is sent. IsBackground means this thread does not keep the process alive
                    // when the application exits.
                    System.Threading.Thread sendthread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SendEmial));
                    sendthread.IsBackground = true;
                    sendthread.Start(pwd);
                }

            }
            catch (Exception)
            {
                // Any exception thrown during validation or thread start is turned into one
                // generic, localized error message.
                if (TH1000_V1._0.Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("系统未知错误！");
                }
                else
                {
                    MessageBox.Show("System unknown error!");
                }
            }
        }
        #endregion
    }
}
