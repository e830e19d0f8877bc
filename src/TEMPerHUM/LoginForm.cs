/*
 * Collects a login id and password and returns them to the caller through public fields plus
 * DialogResult.OK; the form itself never contacts the server. The register and forgot-password
 * buttons open their own modal dialogs and leave this one open.
 */
using System;
using System.Windows.Forms;
using Properties = TH1000_V1._0.Properties;

namespace TEMPerHUM
{
    /// <summary>
    /// 网络服务登录窗口
    /// </summary>
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Filled only when the dialog closes with OK; both values are trimmed before being stored.
        /// </summary>
        public string LoginID;
        public string LoginPwd;

        public LoginForm()
        {
            InitializeComponent();
        }

        //登录
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty. The message language follows the language
            // setting, and the dialog stays open so the user can correct the fields.
            if (txtLoginId.Text.Trim() == "" || txtLoginPwd.Text.Trim() == "")
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入用户名和密码!");
                }
                else
                {
                    MessageBox.Show("Please enter your login id and password!");
                }
                return;
            }
            LoginID = txtLoginId.Text.Trim();
            LoginPwd = txtLoginPwd.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        //注册
        private void btnRegister_Click(object sender, EventArgs e)
        {
            RegisterForm register = new RegisterForm();
            register.ShowDialog();
        }

        //找回密码
        private void btnForgotPwd_Click(object sender, EventArgs e)
        {
            ForgotPwdForm forgot = new ForgotPwdForm();
            forgot.ShowDialog();
        }
    }
}
