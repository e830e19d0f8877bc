/*
 * Checks that choosing a language in Form1 renames Form1, an open network window and forms created
 * afterwards. It also checks that both SetLang helpers get past menu separators, and that the
 * saved choice is used on the next start. Work that reads or sets the UI culture goes through
 * AsUser, so it runs in the UI thread's own context. Each test ends by setting the UI thread back
 * to en-US and, where the language was saved, saving English again.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garvoria.LanguageLibrary;
using TEMPerHUM;
using TestClient;
using TH1000_V1._0;
using TH1000_V1._0.ClassModle;
using Xunit;
using Settings = TH1000_V1._0.Properties.Settings;

namespace TH1000.Tests
{
    public class LanguageTests
    {
        private static string Text(Control owner, string name)
        {
            return Ui.Invoke(() => Ui.Get<Control>(owner, name).Text);
        }

        /// <summary>
        /// On the UI thread as a click runs there: Ui.Invoke carries the test thread's context,
        /// whose UI culture would undo the one SetLang sets.
        /// </summary>
        private static T AsUser<T>(Func<T> func)
        {
            // The using ends the suppression on the same thread that began it, once Ui.Invoke has
            // returned.
            using (ExecutionContext.SuppressFlow())
            {
                return Ui.Invoke(func);
            }
        }

        private static void Choose(Form1 form, int index)
        {
            AsUser(() => Ui.Get<ComboBox>(form, "cBLanguage").SelectedIndex = index);
        }

        private static string[] RegisterTexts()
        {
            return AsUser(delegate
            {
                // Texts are read from a RegisterForm created after the choice, and the form is
                // then disposed.
                using (RegisterForm register = new RegisterForm())
                {
                    return new[] { register.Text, Ui.Get<Label>(register, "label3").Text };
                }
            });
        }

        private static void EnglishUi()
        {
            // Sets the UI thread back to en-US so that later tests start in English.
            AsUser(() => Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US"));
        }

        [Fact]
        public void EachLanguageTurnsForm1AndFormsOpenedAfterwards()
        {
            Ui.NoDevice();
            Form1 form = Ui.NewForm1();
            // Takes the no-device message box that shows on start.
            Ui.WaitMessageBox();
            // An open Network Services window, as btnNetworkServices leaves it in Form1.client.
            frmClient services = Ui.Invoke(() => new frmClient());
            FieldInfo client = typeof(Form1).GetField("client", BindingFlags.Instance | BindingFlags.NonPublic);
            // Set by reflection because the field is private.
            client.SetValue(form, services);
            try
            {
                Choose(form, 1);
                Assert.Equal("设置", Text(form, "btnSet"));
                // The window title and the chName header are joined into one string so both are
                // checked at once.
                Assert.Equal("网络服务设备", Ui.Invoke(() => services.Text + Ui.Get<ColumnHeader>(services, "chName").Text));
                Assert.Equal(new[] { "注册", "确认密码：" }, RegisterTexts());
                // Forms created after the choice use the chosen language.
                Assert.Equal("登录", AsUser(() => new LoginForm().Text));

                Choose(form, 0);
                Assert.Equal("Set", Text(form, "btnSet"));
                Assert.Equal("Network ServicesDevice", Ui.Invoke(() => services.Text + Ui.Get<ColumnHeader>(services, "chName").Text));
                Assert.Equal(new[] { "Register", "Confirm Password:" }, RegisterTexts());
            }
            finally
            {
                // Clears the field and the culture so that later tests see neither.
                client.SetValue(form, null);
                EnglishUi();
            }
        }

        [Fact]
        public void SetLangAppliesTheLanguageGivenAndPassesMenuSeparators()
        {
            try
            {
                foreach (Action<string, Form, Type> setLang in new Action<string, Form, Type>[] { SetLanguage.SetLang, SetLanguage1.SetLang })
                {
                    // Each round starts from English, so each helper's result is its own.
                    EnglishUi();
                    Assert.Equal("登录", AsUser(delegate
                    {
                        using (LoginForm login = new LoginForm())
                        {
                            MenuStrip menu = new MenuStrip();
                            ToolStripMenuItem file = new ToolStripMenuItem("File");
                            // Separators sit both in a drop-down and at the top level of the menu,
                            // so SetLang meets each kind while it renames items.
                            file.DropDownItems.Add(new ToolStripSeparator());
                            menu.Items.AddRange(new ToolStripItem[] { file, new ToolStripSeparator() });
                            login.Controls.Add(menu);
                            setLang("zh-CHS", login, typeof(LoginForm));
                            return login.Text;
                        }
                    }));
                }
            }
            finally
            {
                EnglishUi();
            }
        }

        [Fact]
        public void TheNextStartUsesTheLanguageChosenLast()
        {
            Ui.NoDevice();
            Form1 first = Ui.NewForm1();
            Assert.Equal("can't find divice , please check.", Ui.WaitMessageBox());
            // Choosing a language saves it, and Reload reads it back as a new start would.
            Choose(first, 1);
            Settings.Default.Reload();
            Form1 next = Ui.Invoke(() => new Form1());
            try
            {
                // The form is shown from a new thread because the no-device message box is modal
                // and the test must read it.
                new Thread(() => AsUser(() => { next.Show(); return 0; })).Start();
                Assert.Equal("没有找到设备,请检查.", Ui.WaitMessageBox());
                Assert.Equal("设置", Text(next, "btnSet"));
                // The combo box shows the saved language by its name.
                Assert.Equal("简体中文", Text(next, "cBLanguage"));
                Assert.Equal("忘记密码", AsUser(() => new ForgotPwdForm().Text));
            }
            finally
            {
                Ui.Invoke(next.Hide);
                // English is saved again so that later starts are in English.
                Settings.Default.Language = "English";
                Settings.Default.Save();
                EnglishUi();
            }
        }
    }
}
