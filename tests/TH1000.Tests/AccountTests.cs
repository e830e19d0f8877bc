/*
 * xUnit tests that drive the account forms the way a user would and check their messages, the
 * PostgreSQL rows behind them and the mails they send. Each test creates a form through Show, then
 * fills text boxes and calls the form's check methods inside Ui.Invoke. Buttons that lead to a
 * MessageBox are pressed through Click, which returns the box's text. Users are inserted with
 * AddUser under fresh ids from NewId, so reruns do not hit rows left by earlier runs. Mailed codes
 * and passwords are read back from the SMTP sink's log through LastMail.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Npgsql;
using ServerTest.ADL;
using ServerTestBLL;
using ServerTestModel;
using TEMPerHUM;
using Xunit;
using Settings = TH1000_V1._0.Properties.Settings;

namespace TH1000.Tests
{
// Accounts (job 14): LoginForm, RegisterForm, ForgotPwdForm on PostgreSQL (src/ServerTest/schema.sql)
// and the SMTP sink, whose log (SMTP_LOG) holds every mail sent.
public class AccountTests
{
    /// <summary>
    /// xUnit builds a new instance of this class for each test, so the language is set to English
    /// before every test; all expected texts below are the English strings.
    /// </summary>
    public AccountTests()
    {
        Settings.Default.Language = "English";
    }

    static string NewId()
    {
        // Ticks currently has 18 digits, so dropping the first 6 leaves the fast-changing 12. For
        // example, 638412345678901234 gives "t345678901234", 13 characters. That is inside the 4
        // to 16 length rule, and the leading letter satisfies the rule that rejects ids starting
        // with a digit.
        return "t" + DateTime.Now.Ticks.ToString().Substring(6);
    }

    static Control C(Form f, string name) { return Ui.Get<Control>(f, name); }

    static T Show<T>(Func<T> create) where T : Form
    {
        // Creating and showing inside one Ui.Invoke ties the form's handle to that thread. The
        // later BeginInvoke calls on the form are marshalled back to the same thread.
        return Ui.Invoke(() => { T f = create(); f.Show(); return f; });
    }

    // Clicks a button the way a user does; returns the MessageBox it leads to.
    static string Click(Form f, string button)
    {
        // BeginInvoke returns at once, whereas Invoke would wait for the click handler. That
        // handler stays blocked while its MessageBox is open, so this order lets the test thread
        // go on to read the box.
        f.BeginInvoke(new MethodInvoker(((Button)C(f, button)).PerformClick));
        return Ui.WaitMessageBox(10000);
    }

    // The decoded HTML body of the last mail to that address in the SMTP sink's log.
    static string LastMail(string to)
    {
        // Fails with InvalidOperationException from Last if no logged mail was addressed to this
        // address.
        string log = File.ReadAllText(Environment.GetEnvironmentVariable("SMTP_LOG") ?? "/tmp/th1000-smtp.log");
        string mail = log.Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None).Last(m => m.Contains("\nTo: " + to + "\n"));
        // The body starts after the blank line that ends the headers and runs to the first '-',
        // where the MIME boundary begins. Base64 never contains '-', and FromBase64String skips
        // the leading newlines.
        string body = mail.Substring(mail.IndexOf("\n\n")).Split('-')[0];
        return Encoding.UTF8.GetString(Convert.FromBase64String(body));
    }

    static string AddUser(string id)
    {
        // The password "secret1" and the name here are what ForgotPasswordMailsIt and
        // UsersAreStoredInPostgres expect to read back.
        UserInfo user = new UserInfo { LoginID = id, LoginPwd = "secret1", UserName = "张三", Gender = true, Email = id + "@example.com", CompanyName = "Co" };
        user.UserRole = RoleInfoBLL.GetRoleInfoByRoleName("会员");
        // AddUser reports 1 on success; anything else fails the calling test at once.
        Assert.Equal(1, UserInfoBLL.AddUser(user));
        return id;
    }

    [Fact]
    public void RegisterMailsCodeAndAddsMember()
    {
        string id = NewId(), mail = id + "@example.com";
        RegisterForm f = Show(() => new RegisterForm());
        Ui.Invoke(() =>
        {
            C(f, "txtRegisterID").Text = id;
            C(f, "txtRegisterPwd").Text = "secret1";
            C(f, "txtRegisterPwds").Text = "secret2";
            C(f, "txtRegisterEmail").Text = mail;
            C(f, "txtRegisterName").Text = "张三";
            ((Button)C(f, "button2")).PerformClick();
        });
        // The first attempt uses mismatched passwords: registration must stop at the password
        // label while the id itself passes.
        Assert.Equal("*Inconsistent with the original password input", C(f, "lblPwdsMsg").Text);
        Assert.Equal("✔", C(f, "lblIDMsg").Text);

        // Calling CheckedLoginPwds directly refreshes the form's password check without another
        // click.
        Ui.Invoke(() => { C(f, "txtRegisterPwds").Text = "secret1"; f.CheckedLoginPwds(); });
        Assert.Equal("The message has been sent, pay attention to timely check the expiration time of 10 minutes", Click(f, "button1"));
        // The code is four word characters between "registration code:" and the next HTML tag.
        string code = Regex.Match(LastMail(mail), "registration code:(\\w{4})<").Groups[1].Value;
        Ui.Invoke(() => { C(f, "txtRegisterEmailCode").Text = code; f.CheckedEmialCode(); });
        // The code stands for the address it was mailed to only.
        Ui.Invoke(() => { C(f, "txtRegisterEmail").Text = "other" + mail; f.CheckedEmial(); });
        Assert.False(f.blEmailCode);
        // Both checks run again because changing the address cleared the code's validity.
        Ui.Invoke(() => { C(f, "txtRegisterEmail").Text = mail; f.CheckedEmial(); f.CheckedEmialCode(); });
        Assert.Equal("Registration is successful!", Click(f, "button2"));
        Ui.Invoke(f.Close);

        Assert.Equal("张三", UserInfoBLL.GetUserByLoginID(id).UserName);
        // The role is checked through a join on role_id, so a user stored with any role other than
        // "会员" fails here.
        using (NpgsqlConnection db = new NpgsqlConnection(UserInfoBLL.ConnectionString))
        using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT role_name FROM users JOIN roles USING (role_id) WHERE login_id = @id", db))
        {
            cmd.Parameters.AddWithValue("id", id);
            db.Open();
            Assert.Equal("会员", cmd.ExecuteScalar());
        }
    }

    [Fact]
    public void ForgotPasswordMailsIt()
    {
        string id = AddUser(NewId());
        ForgotPwdForm f = Show(() => new ForgotPwdForm());
        // The checks run in order: login name empty, then name unknown, then e-mail mismatch. Each
        // fix in turn brings the next message.
        Assert.Equal("Please enter the login name!", Click(f, "button1"));
        Ui.Invoke(() => { C(f, "txtLoginId").Text = "nobody"; C(f, "txtEmail").Text = "other@example.com"; });
        Assert.Equal("Login name does not exist!", Click(f, "button1"));
        Ui.Invoke(() => C(f, "txtLoginId").Text = id);
        Assert.Equal("Registered email error!", Click(f, "button1"));
        Ui.Invoke(() => C(f, "txtEmail").Text = id + "@example.com");
        Assert.Equal("The message has been sent to pay attention to timely check!", Click(f, "button1"));
        Ui.Invoke(f.Close);
        // The mailed text uses a full-width colon "：", and the match must use the same character.
        Assert.Contains("Your password is：secret1", LastMail(id + "@example.com"));
    }

    [Fact]
    public void LoginDialogReturnsIdAndPasswordAndOpensAccountForms()
    {
        LoginForm f = Show(() => new LoginForm());
        Assert.Equal("Please enter your login id and password!", Click(f, "btnLogin"));
        foreach (string button in new[] { "btnRegister", "btnForgotPwd" })
        {
            f.BeginInvoke(new MethodInvoker(((Button)C(f, button)).PerformClick));
            Form opened = null;
            // WaitFor polls for up to 5000 ms for a visible RegisterForm or ForgotPwdForm.
            // BeginInvoke keeps the test thread free in case the button opens the form modally.
            Assert.True(Ui.WaitFor(() => (opened = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && (o is RegisterForm || o is ForgotPwdForm))) != null, 5000));
            Ui.Invoke(opened.Close);
        }
        Ui.Invoke(() =>
        {
            C(f, "txtLoginId").Text = "alice";
            C(f, "txtLoginPwd").Text = "secret1";
            ((Button)C(f, "btnLogin")).PerformClick();
        });
        // The click ran synchronously inside Ui.Invoke, so DialogResult and the returned id and
        // password are already set here.
        Assert.Equal(DialogResult.OK, f.DialogResult);
        Assert.Equal("alice", f.LoginID);
        Assert.Equal("secret1", f.LoginPwd);
        Ui.Invoke(f.Close);
    }

    [Fact]
    public void RegisterFieldRules()
    {
        string taken = AddUser(NewId());
        RegisterForm f = Show(() => new RegisterForm());
        // Each row pairs an input with the exact label text expected. The rows are: empty; "abc",
        // one character short of 4; a leading digit; the id AddUser just stored; and a valid mix
        // of Chinese, letters, digits and underscore.
        string[,] ids = { { "", "*Please enter your login id!" }, { "abc", "*Please input the length 4-16 of the login name" },
            { "1abc", "Only by letters, numbers, underline and Chinese composition\nIn Chinese or Letters Lyric " },
            { taken, "*Login id already exists" }, { "张三_01", "✔" } };
        for (int i = 0; i < ids.GetLength(0); i++)
        {
            Ui.Invoke(() => { C(f, "txtRegisterID").Text = ids[i, 0]; f.CheckedLoginId(); });
            Assert.Equal(ids[i, 1], C(f, "lblIDMsg").Text);
        }
        // "a@b" is rejected for lacking a dot in the domain, while subdomains and '.' or '-' in
        // the local part pass.
        string[,] mails = { { "", "*Please enter the mailbox" }, { "a@b", "*Please enter a valid E-mail address" }, { "a.b-c@mail.example.com", "✔" } };
        for (int i = 0; i < mails.GetLength(0); i++)
        {
            Ui.Invoke(() => { C(f, "txtRegisterEmail").Text = mails[i, 0]; f.CheckedEmial(); });
            Assert.Equal(mails[i, 1], C(f, "lblEmialMsg").Text);
        }
        // Five characters are one below the 6 to 12 range.
        Ui.Invoke(() => { C(f, "txtRegisterPwd").Text = "12345"; f.CheckedLoginPwd(); });
        Assert.Equal("*Password length of 6-12 characters", C(f, "lblPwdMsg").Text);
        Ui.Invoke(f.Close);
    }

    [Fact]
    public void RegisterCodeIsCheckedAndExpires()
    {
        RegisterForm f = Show(() => new RegisterForm());
        Ui.Invoke(() => { C(f, "txtRegisterEmail").Text = "a@example.com"; C(f, "txtRegisterEmailCode").Text = "Ab12"; f.CheckedEmialCode(); });
        Assert.Equal("*The mailbox filled unsent registered code or has expired", C(f, "lblEmailCodeMsg").Text);
        // Writing the static dictionary directly stands in for a mailed code, so no mail is needed
        // for the mismatch and expiry checks.
        SMail.EmialCodes["a@example.com"] = "Ab13";
        Assert.False(Ui.Invoke(() => f.CheckedEmialCode()));
        Assert.Equal("*E-mail verification code error", C(f, "lblEmailCodeMsg").Text);
        Assert.True(Ui.Invoke(() =>
        {
            C(f, "txtRegisterEmailCode").Text = "Ab13";
            Timer timer1 = Ui.Get<Timer>(f, "timer1");
            // Shortening timer1 to 50 ms makes the ten-minute expiry fire at once. The correct
            // code is checked right before the timer ticks, so CheckedEmialCode still returns
            // true.
            timer1.Interval = 50;
            timer1.Enabled = true;
            return f.CheckedEmialCode();
        }));
        Assert.Equal("The send mailbox validation code has expired, please re-send", Ui.WaitMessageBox());
        // Assert.Empty checks the whole static dictionary, not only this address.
        Assert.Empty(SMail.EmialCodes);
        Assert.False(f.blEmailCode);
        Ui.Invoke(f.Close);
    }

    [Fact]
    public void UsersAreStoredInPostgres()
    {
        string id = AddUser(NewId());
        UserInfo user = UserInfoBLL.GetUserByLoginID(id);
        // The stored values are compared as one array, so a wrong field shows both arrays at once.
        Assert.Equal(new object[] { "secret1", "张三", true, id + "@example.com", "Co" }, new object[] { user.LoginPwd, user.UserName, user.Gender, user.Email, user.CompanyName });
        Assert.Null(UserInfoBLL.GetUserByLoginID("nobody"));
    }
}
}
