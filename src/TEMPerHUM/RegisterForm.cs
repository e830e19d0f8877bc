/*
 * Runs a registration window: each input box is checked when focus leaves it, and each check
 * stores its verdict in a public flag and shows a red message or a green tick beside the box. The
 * login-id check runs on a background thread because it looks the id up through UserInfoBLL, and
 * it hands its result back to the UI thread with Invoke; the other checks run directly on the UI
 * thread. Sending an email code also runs on a background thread, saves the code in the shared
 * static SMail.EmialCodes dictionary keyed by address, and starts a timer that later clears every
 * saved code. Registering needs all five flags true, then adds the user and resets the form.
 */
using ServerTest.ADL;
using ServerTestBLL;
using ServerTestModel;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Properties = TH1000_V1._0.Properties;

namespace TEMPerHUM
{
    public partial class RegisterForm : Form
    {
        // 判断控件验证通过
        public bool blLoginId = false;
        /// <summary>
        /// Each flag is set to false at the start of its check and becomes true only on the success
        /// branch, so a check that is running or that fails leaves its flag false.
        /// </summary>
        public bool blLoginPwd = false;
        public bool blLoginPwds = false;
        public bool blEmail = false;
        public bool blEmailCode = false;
        //正则表达式验证
        private string regexid = "^[\\u4E00-\\u9FA5A-Za-z][a-zA-Z0-9_\\u4E00-\\u9FA5]{3,18}$";
        /// <summary>
        /// Accepts a local part of word characters, dots and hyphens, then either a bracketed
        /// numeric host or dotted labels, ending in 2–4 letters or 1–3 digits.
        /// </summary>
        private string strRegexEmial = "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
        //发送邮件线程
        private System.Threading.Thread thread = null;

        private int i = 0;
        private bool bl = false;
        /// <summary>
        /// Holds the mail sender built by the latest SendEmialCode call; a new one is created on
        /// every send.
        /// </summary>
        private SMail smial = null;
        /// <summary>
        /// false while rdoMan is checked, which is the designer default, and true once rdoWman is
        /// checked; it is copied into UserInfo.Gender on registration.
        /// </summary>
        public bool sexbl = false;

        public RegisterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used with Invoke so that the background login-id check can update lblIDMsg on the UI
        /// thread.
        /// </summary>
        public delegate void SelectLoginId(string msg, Color color);

        /// <summary>
        /// Sets both text and colour, because one label shows either an error in red or the tick in
        /// green.
        /// </summary>
        public void ShowLoginIdText(string msg,Color color)
        {
            lblIDMsg.Text = msg;
            lblIDMsg.ForeColor = color;
        }
        /// <summary>
        /// 检测用户名是否合法
        /// </summary>
        public void CheckedLoginId()
        {
            
            // Cleared before the 300 ms pause, so a registration click made during the check sees
            // the id as not yet valid.
            blLoginId = false;
            System.Threading.Thread.Sleep(300);
            // Once the form's handle is gone, the Invoke calls below could not reach a window, so
            // the worker thread is stopped here.
            if (!txtRegisterID.IsHandleCreated)
            {
                thread.Abort();
            }
           
            // Starts empty, so when reading the text throws, the value still reaches the empty
            // branch below.
            string strLoginId="";
            try
            {
                 strLoginId = txtRegisterID.Text.Trim();
            }
            catch (Exception)
            {
                
                thread.Abort();
            }
           
            //判断空
            SelectLoginId ShowText = new SelectLoginId(ShowLoginIdText);
            // All the paths below end in one Invoke, so every message is shown on the UI thread
            // even though this method usually runs on the worker thread.
            if (strLoginId == null || strLoginId == "")
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
             
       
                    this.Invoke(ShowText, "*请输入用户名!", Color.Red);
                }
                else
                {
                    this.Invoke(ShowText, "*Please enter your login id!", Color.Red);
                }
            }
            //判断长度是否合法
            else if (strLoginId.Length >= 4 && strLoginId.Length <= 16)
            {
                //判断是否以字母开头的字母
                bool bl = System.Text.RegularExpressions.Regex.IsMatch(strLoginId, regexid);
                // The pattern needs a letter or Chinese character first, followed by 3–18 letters,
                // digits, underscores or Chinese characters; together with the 4–16 length test,
                // "ab_1" passes and "1abc" fails.
                if (bl)
                {
                    //判断LoginID是否重复
                    UserInfo user = UserInfoBLL.GetUserByLoginID(strLoginId);
                    // A null result means no user holds the id yet, which is the only way
                    // blLoginId becomes true.
                    if (user != null)
                    {
                        if (Properties.Settings.Default.Language == "简体中文")
                        {
                            
                            this.Invoke(ShowText, "*用户名已存在!", Color.Red);
                        }
                        else
                        {
                            this.Invoke(ShowText, "*Login id already exists", Color.Red);
                        }
                    }
                    else
                    {
                        // The flag is set before the tick is shown, so the UI never shows a tick
                        // while the flag is still false.
                        blLoginId = true;
                        this.Invoke(ShowText, "✔", Color.Green);
                    }
                }
                else
                {
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        this.Invoke(ShowText, "*只能由字母、数字、下划线和中文组成\n以中文或字母开头", Color.Red);
                    }
                    else
                    {
                        this.Invoke(ShowText, "Only by letters, numbers, underline and Chinese composition\nIn Chinese or Letters Lyric ", Color.Red);
                    }
                  
                }
            }
            else
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    this.Invoke(ShowText, "*请输入长度为4-16的字符", Color.Red);
                }
                else
                {
                    this.Invoke(ShowText, "*Please input the length 4-16 of the login name", Color.Red); 
                }
              
            }
        }

        /// <summary>
        /// 验证密码
        /// </summary>
        public bool CheckedLoginPwd()
        {
            // The length check uses the trimmed text, as the password is stored trimmed.
            blLoginPwd = false;
            // The same trimmed value is compared by CheckedLoginPwds, so both checks judge one
            // string.
            string pwd = txtRegisterPwd.Text.Trim();
            if (pwd == null || pwd == "")
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    lblPwdMsg.Text = "*请输入密码";

                }
                else
                {
                    lblPwdMsg.Text = "*Please enter a password";
                }
                lblPwdMsg.ForeColor = Color.Red;
            }
            else if (pwd.Length >= 6 && pwd.Length <= 12)
            {
                // Accepts 6 to 12 characters: "abc12" (5) fails and "abc123" (6) passes.
                lblPwdMsg.Text = "✔";
                lblPwdMsg.ForeColor = Color.Green;
                blLoginPwd = true;
                // The confirmation is checked again, so when the password changes after a match,
                // the confirmation tick and flag follow the new value.
                CheckedLoginPwds();
            }
            else
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    lblPwdMsg.Text = "*密码长度为6-12";
                }
                else
                {
                    lblPwdMsg.Text = "*Password length of 6-12 characters";
                }
                lblPwdMsg.ForeColor = Color.Red;
            }
            return blLoginPwd;
        }
        /// <summary>
        /// 验证确认密码
        /// </summary>
        public bool CheckedLoginPwds()
        {
            blLoginPwds = false;
            // Comparison uses both trimmed texts, so "abc123 " and "abc123" count as equal.
            string pwds = txtRegisterPwds.Text.Trim();
            if (pwds == null || pwds == "")
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    lblPwdsMsg.Text = "*请输入确认密码";

                }
                else 
                {
                    lblPwdsMsg.Text = "*Please enter the confirmation password";
                }
                lblPwdsMsg.ForeColor = Color.Red;
            }
            else if (pwds.Equals(txtRegisterPwd.Text.Trim()))
            {
                // The match is an exact, case-sensitive string comparison.
                lblPwdsMsg.Text = "✔";
                lblPwdsMsg.ForeColor = Color.Green;
                blLoginPwds = true;
            }
            else
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    lblPwdsMsg.Text = "*两次密码输入不一致";

                }
                else
                {
                    lblPwdsMsg.Text = "*Inconsistent with the original password input";
                }
                lblPwdsMsg.ForeColor = Color.Red;
            }
            return blLoginPwds;
        }
        /// <summary>
        /// 验证邮箱
        /// </summary>
        public bool CheckedEmial()
        {
            blEmail = false;
            // The trimmed text is the key that CheckedEmialCode and SendEmialCode use for the code
            // dictionary.
            string emial = txtRegisterEmail.Text.Trim();
            if (emial == null || emial == "")
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    lblEmialMsg.Text = "*请输入邮箱";

                }
                else
                {
                    lblEmialMsg.Text = "*Please enter the mailbox";
                
                }
                lblEmialMsg.ForeColor = Color.Red;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(emial, strRegexEmial))
            {
                // Only this branch sets blEmail, which is the flag button1_Click needs before it
                // sends a code.
                lblEmialMsg.Text = "✔";
                lblEmialMsg.ForeColor = Color.Green;
                blEmail = true;
                // An accepted code stands for the address it was sent to, so it is checked again.
                if (blEmailCode)
                {
                    // Runs only if a code was already accepted, so changing to an address with no
                    // stored code, or with a different code, turns that code invalid.
                    CheckedEmialCode();
                }
            }
            else
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    lblEmialMsg.Text = "*请输入合法的邮箱地址";

                }
                else
                {
                    lblEmialMsg.Text = "*Please enter a valid E-mail address";
                    
                }
                lblEmialMsg.ForeColor = Color.Red;
            }



            return blEmail;
        }
        /// <summary>
        /// 验证邮箱代码
        /// </summary>
        public bool CheckedEmialCode()
        {
            blEmailCode = false;
            // Compared with the code stored under the current address, not the address the code
            // was typed for; changing the email box changes which code is expected.
            string emialCode = txtRegisterEmailCode.Text.Trim();
            if (emialCode == "" || emialCode == null)
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    lblEmailCodeMsg.Text = "*请输入邮箱注册代码";

                }
                else
                {
                    lblEmailCodeMsg.Text = "*Please enter the mailbox registration code";
               
                }
                lblEmailCodeMsg.ForeColor = Color.Red;
            }
            else if (SMail.EmialCodes.ContainsKey(txtRegisterEmail.Text.Trim()))
            {
                // The key exists only after a successful send to this exact trimmed address, and
                // until the timer, a registration or the form's closing clears the dictionary.
                string strEmialCode = SMail.EmialCodes[txtRegisterEmail.Text.Trim()];
                // An exact, case-sensitive comparison: a stored "aB3x" does not match a typed
                // "ab3x".
                if (emialCode.Equals(strEmialCode))
                {
                    lblEmailCodeMsg.Text = "✔";
                    lblEmailCodeMsg.ForeColor = Color.Green;
                    blEmailCode = true;
                }
                else
                {
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        lblEmailCodeMsg.Text = "*邮箱验证码错误！";

                    }
                    else
                    {
                        lblEmailCodeMsg.Text = "*E-mail verification code error";
                    }
                    lblEmailCodeMsg.ForeColor = Color.Red;
                }

            }
            else
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    lblEmailCodeMsg.Text = "*填写的邮箱未发送注册代码或已过期！";

                }
                else
                {
                    lblEmailCodeMsg.Text = "*The mailbox filled unsent registered code or has expired";
                
                }

                lblEmailCodeMsg.ForeColor = Color.Red;
            }

            return blEmailCode;
        }

        //验证用户名是否可用
        private void txtRegisterID_Leave(object sender, EventArgs e)
        {
            // A new check starts only when none is running; a leave made during a running check
            // starts nothing, and the running check reads whatever text the box holds after its
            // pause.
            if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped)
            {
                thread = new System.Threading.Thread(CheckedLoginId);
                thread.IsBackground = true; //设置为后台线程--当窗口关闭时结束线程
                thread.Start();
            }

        }
        //验证密码
        private void txtRegisterPwd_Leave(object sender, EventArgs e)
        {
            CheckedLoginPwd();
        }
        //验证确认密码
        private void txtRegisterPwds_Leave(object sender, EventArgs e)
        {
            CheckedLoginPwds();
        }
        //验证邮箱
        private void txtRegisterEmail_Leave(object sender, EventArgs e)
        {
            CheckedEmial();
        }

        //还原发送邮箱代码按钮可用
        public delegate void ChangBtnEnable(Control control, bool bl);
        /// <summary>
        /// Used with Invoke from the sending thread to enable button1 again.
        /// </summary>
        public void ChangEnable(Control control, bool bl)
        {
            control.Enabled = bl;
        }
        public delegate void StartTimer();
        /// <summary>
        /// Run through Invoke so that the timer is started on the UI thread, where its Tick handler
        /// then runs.
        /// </summary>
        public void ChangTimerEnabled()
        {
            timer1.Enabled = true;
        }
        /// <summary>
        /// 发送邮箱代码
        /// </summary>
        public void SendEmialCode()
        {
            // Runs on the background thread started by button1_Click, so the UI stays responsive
            // while the mail server is contacted.
            smial = new SMail("mail.vendor.example", "register@mail.vendor.example", "<smtp-password>");
            string emial = txtRegisterEmail.Text.Trim();


            //主题
            string subject = "";
            //发送内容
            if (Properties.Settings.Default.Language == "简体中文")
            {
                subject = "欢迎注册ObtaFen温度采集系列系统";
            }
            else
            {
                subject = "The Welcome Registration ObtaFen temperature acquisition Series";
            }
            string content = "";
            // The code is generated before sending but saved only after a successful send, so a
            // failed send leaves any earlier code for the address unchanged.
            string emialCode = GetEmialCode();
            if (Properties.Settings.Default.Language == "简体中文")
            {
                content += "<div align='center'>尊敬的用户：<br/>" + "您的邮箱注册代码为：" + emialCode;
                content += "<br/>" + "本邮件由ObtaFen温度采集系列系统自动发出，请勿直接回复！";
                content += "<br/>" + "公司网站:http://www.vendor.example</div>";
            }
            else
            {
                content += "<div align='center'>Dear user:<br/>" + " your mailbox registration code:" + emialCode;
                content += "<br/>" + "The the Mail Series system temperature acquisition by ObtaFen automatically issued, do not reply directly!";
                content += "<br/>" + "Company Website:http://www.vendor.example</div>";

            }

            //发送列表
            string[] msgUn = new string[] { "register@mail.vendor.example", emial, subject, "ObtaFen", "", content };
            // The array order follows what SMail.SetmsgUn expects: sender, recipient, subject,
            // display name, an empty entry, and the HTML body.
            smial.SetmsgUn(msgUn);
            //登录到smtp服务器
            smial.Login();
            //发送邮件
            bool blMail = smial.SendMails();
            // SendMails' result alone decides between saving the code and showing the failure
            // message.
            if (blMail)
            {


                //保存已发送邮箱验证代码
                if (SMail.EmialCodes.ContainsKey(emial))
                {
                    // A resend to the same address replaces the earlier code, so only the newest
                    // code is accepted.
                    SMail.EmialCodes[emial] = emialCode;
                }
                else
                {
                    SMail.EmialCodes.Add(emial, emialCode);
                }


                // The timer is started only when it is not already running, so a resend does not
                // restart it: a code sent at 0 minutes and another at 5 minutes both expire at the
                // 10-minute tick set in the designer.
                if (!timer1.Enabled)
                {
                    StartTimer st = new StartTimer(ChangTimerEnabled);//开启定时器
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(st);
                    }
                }

                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("邮件已发出，注意及时查收!过期时间10分钟");

                }
                else
                {
                    MessageBox.Show("The message has been sent, pay attention to timely check the expiration time of 10 minutes");
                    
                
                }



              
            

            }
            else
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("邮件发送失败，请检查邮箱是否正确");

                }
                else
                {
                    MessageBox.Show("Send an e-mail, check the mailbox is correct");

                }
          
        
            }

            // Runs after both success and failure, so the send button is enabled again either way.
            ChangBtnEnable cb = new ChangBtnEnable(ChangEnable);
            if (this.IsHandleCreated)
            {
          
                this.Invoke(cb, button1, true);
            }


        }

        /// <summary>
        /// 生成邮箱代码
        /// </summary>
        public string GetEmialCode()
        {
            string emialCode = "";
            // Characters are drawn from this array; an entry that appears more than once is more
            // likely to be picked.
            string[] emialChar = { "a", "7", "8", "9", "1", "b", "c", "d", "f", "G", "E", "H", "I", "j", "k", "l", "m", "n", "o", "p", "Q",
                                       "R", "s", "Y", "Z", "U", "1", "2", "3", "4", "5", "6", "A", "B", "O", "0", "F", "F", "0", "O"};
            // Fills four fresh random bytes for each of the four characters, so the code is always
            // four characters long.
            using (System.Security.Cryptography.RNGCryptoServiceProvider crand = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    crand.GetBytes(buffer);
                    // The unsigned 32-bit value taken modulo the array length always gives an
                    // index inside the array.
                    int ach = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)emialChar.Length);//返回小于指定数目的非负数
                    emialCode += emialChar[ach];

                }
            }
            return emialCode;
        }

        /// <summary>
        /// Only the text boxes are cleared; the message labels, the flags and the radio buttons
        /// keep their state.
        /// </summary>
        public void CleareText()
        {
            txtRegisterCompanyName.Clear();
            txtRegisterEmail.Clear();
            txtRegisterEmailCode.Clear();
            txtRegisterID.Clear();
            txtRegisterName.Clear();
            txtRegisterPwd.Clear();
            txtRegisterPwds.Clear();
        }
        private void RegisterForm_Load(object sender, EventArgs e)
        {

        }
        //点击发送验证代码
        private void button1_Click(object sender, EventArgs e)
        {
            // Depends on the last CheckedEmial result, so the address must have passed its check
            // when focus last left the box.
            if (blEmail)
            {
                button1.Enabled = false;
                // The button is disabled first, and SendEmialCode enables it again, which keeps a
                // second send from starting while one is running.
                System.Threading.Thread sendEmail = new System.Threading.Thread(SendEmialCode);
                sendEmail.IsBackground = true; //设置为后台线程--当窗口关闭时结束线程
                sendEmail.Start();
            }
            else
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入合法的邮箱！");

                }
                else
                {
                    MessageBox.Show("Please enter a valid E-mail!");
                    
                }
                
            }

            
        }

        //验证验证码
        private void txtRegisterEmailCode_Leave(object sender, EventArgs e)
        {
            CheckedEmialCode();
        }



        private void timer1_Tick(object sender, EventArgs e)
        {
            // Clears the codes for every address, not only the last one sent, because one timer
            // covers all codes.
            SMail.EmialCodes.Clear();
            timer1.Enabled = false;

            if (Properties.Settings.Default.Language == "简体中文")
            {
                lblEmailCodeMsg.Text = "*发送的邮箱验证代码已过期！";

            }
            else
            {
                lblEmailCodeMsg.Text = "*The send mailbox authentication code has expired!";
                
            }
          
            lblEmailCodeMsg.ForeColor = Color.Red;
            // Cleared so that registration is refused until a new code is sent and checked again.
            blEmailCode = false;

         

            if (Properties.Settings.Default.Language == "简体中文")
            {
                MessageBox.Show("发送的邮箱验证代码已过期,请重新发送！");

            }
            else
            {
                MessageBox.Show("The send mailbox validation code has expired, please re-send");

            }
           
        }

        //注册
        private void button2_Click(object sender, EventArgs e)
        {
            // Registration relies on the stored flags and does not check again here; each flag
            // reflects the field's state at its last check.
            if (blLoginId&&blLoginPwd&&blLoginPwds&&blEmail&&blEmailCode)
            {
                UserInfo user = new UserInfo();
                user.LoginID = txtRegisterID.Text.Trim();
                user.LoginPwd = txtRegisterPwd.Text.Trim();
                user.UserName = txtRegisterName.Text.Trim();
                user.Gender = sexbl;
                user.Email = txtRegisterEmail.Text.Trim();
                user.CompanyName = txtRegisterCompanyName.Text.Trim();
                // Every new user gets the role looked up by this fixed name.
                RoleInfo role = RoleInfoBLL.GetRoleInfoByRoleName("会员");
                user.UserRole = role;
               // A result greater than zero counts as success; zero or less shows the failure
               // message and keeps all inputs.
               int result= UserInfoBLL.AddUser(user);
               if (result > 0)
               {
                   // Used codes are discarded and the expiry timer stopped, so a code cannot be
                   // used for a second registration.
                   SMail.EmialCodes.Clear();
                   timer1.Enabled = false;
                   CleareText();

                   // Flags are reset by hand, because clearing the text boxes does not raise their
                   // Leave events.
                   blLoginId = false;
                   blLoginPwd = false;
                   blLoginPwds = false;
                   blEmail = false;
                   blEmailCode = false;
                   if (Properties.Settings.Default.Language == "简体中文")
                   {
                       MessageBox.Show("注册成功！");
                   }
                   else
                   {
                       MessageBox.Show("Registration is successful!");
                     
                   }
                
               }
               else
               {
                   if (Properties.Settings.Default.Language == "简体中文")
                   {
                       MessageBox.Show("系统繁忙注册失败！");
                   }
                   else
                   {
                       MessageBox.Show("System is busy registration failed！");
                   
                   }
              
               }
                
            }
            else
            {
                // The checks run in reverse field order, so the last Focus call lands on the
                // topmost invalid field, with the login id first.
                if (!blEmailCode)
                {
                    CheckedEmialCode();
                    txtRegisterEmailCode.Focus();
                    txtRegisterEmailCode.SelectAll();
                }
                if (!blEmail)
                {
                    CheckedEmial();
                    txtRegisterEmail.Focus();
                    txtRegisterEmail.SelectAll();
                }
                if (!blLoginPwds)
                {
                    CheckedLoginPwds();
                    txtRegisterPwds.Focus();
                    txtRegisterPwds.SelectAll();
                }
                if (!blLoginPwd)
                {
                    CheckedLoginPwd();
                    txtRegisterPwd.Focus();
                    txtRegisterPwd.SelectAll();
                }
                if (!blLoginId)
                {
                    // Here the login-id check runs on the UI thread itself, so it pauses the
                    // window for its 300 ms sleep and the database lookup, and its Invoke calls
                    // run directly.
                    CheckedLoginId();
                    txtRegisterID.Focus();
                    txtRegisterID.SelectAll();
                }
            }

        }

        private void rdoMan_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMan.Checked)
            {
                // Both radio buttons raise CheckedChanged when the choice switches; only the one
                // that became checked sets sexbl.
                sexbl = false;
            }
        }

        private void rdoWman_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoWman.Checked)
            {
                // true here pairs with false in rdoMan_CheckedChanged, and this value is passed
                // unchanged to UserInfo.Gender.
                sexbl = true;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            CleareText();
        }

        private void RegisterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dictionary is static and outlives this form, so codes sent in this window are
            // removed when it closes.
            SMail.EmialCodes.Clear();
        }
    }
}
