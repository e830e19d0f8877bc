using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TH1000_V1._0;
using Xunit;

namespace TH1000.Tests
{
    public class EmailTests
    {
        /// <summary>The e-mail tab filled in as a user does, for the SMTP server on 127.0.0.1.</summary>
        private static void Fill(Form1 f, string port, string subject)
        {
            Ui.Invoke(delegate
            {
                Ui.Get<TextBox>(f, "tbx_sendEMailName").Text = "th1000";
                Ui.Get<ComboBox>(f, "comboBox_emailType").SelectedIndex = 3;
                Ui.Get<TextBox>(f, "textBox4").Text = "127.0.0.1";
                Ui.Get<TextBox>(f, "txtport").Text = port;
                Ui.Get<TextBox>(f, "txtUserName").Text = "th1000";
                Ui.Get<TextBox>(f, "tbx_sendEMailPassword").Text = "secret";
                Ui.Get<TextBox>(f, "txtreceviceEmailName").Text = "watch@example.com";
                Ui.Get<TextBox>(f, "txtsubject").Text = subject;
                Ui.Get<TextBox>(f, "txtAddRemarks").Text = "炉温";
            });
        }

        private static void Click(Form1 f, string checkBox)
        {
            // CheckBox.OnClick toggles Checked and raises Click, so two calls switch a box on and
            // then off again.
            Ui.Call(Ui.Get<CheckBox>(f, checkBox), "OnClick", EventArgs.Empty);
        }

        /// <summary>Decoded body of the mail with this subject in the SMTP server's output; null if none.</summary>
        private static string Mail(string subject)
        {
            // The log path comes from SMTP_LOG, or from the default when that variable is unset.
            string log = Environment.GetEnvironmentVariable("SMTP_LOG") ?? "/tmp/th1000-smtp.log";
            foreach (string m in File.ReadAllText(log).Split(new string[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None))
            {
                if (m.Contains("Subject: " + subject + "\n"))
                {
                    // The body starts after the first blank line and is base64. '-' is not a
                    // base64 character, so splitting there drops the MIME boundary that follows
                    // the body.
                    return Encoding.UTF8.GetString(Convert.FromBase64String(m.Substring(m.IndexOf("\n\n") + 2).Split('-')[0]));
                }
            }
            return null;
        }

        [Fact]
        public void ContinuousModeMailsTheReadings()
        {
            Ui.Readings("25 20");
            Form1 f = Ui.NewForm1();
            // A fresh subject keeps mails from earlier runs out of the match.
            string subject = "TH1000 " + Guid.NewGuid().ToString("N");
            Fill(f, "25", subject);
            // Readings must be shown before sending, so that the mail carries 25.00 and 20.00.
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(f, "lbThermocoupleRT").Text == "25.00", 10000));
            Click(f, "ckbEmailenable");
            Click(f, "ckb_1by1");
            string body = null;
            // Polls the log up to 100 times, 100 ms apart, which is about 10 s in all.
            for (int i = 0; i < 100 && body == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                body = Mail(subject);
            }
            // The second click turns continuous mode off so that sending stops.
            Click(f, "ckb_1by1");
            Assert.Contains("炉温", body);
            Assert.Contains("ThermocoupleTemp:\t25.00", body);
            Assert.Contains("InsideTemp:\t20.00", body);
        }

        [Fact]
        public void UnreachableServerCountsAFailure()
        {
            Ui.Readings("25 20");
            Form1 f = Ui.NewForm1();
            Fill(f, "1", "unreachable");
            // Port 1 gives a failed send. Calling the timer tick directly makes exactly one
            // attempt, after which the label should read 0/1.
            Ui.Call(f, "timer1by1Email_Tick", null, EventArgs.Empty);
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(f, "lb_allmail").Text == "0/1", 10000));
        }

        [Fact]
        public void InvalidPortShowsItsMessageAndStopsSending()
        {
            Ui.Readings("25 20");
            Form1 f = Ui.NewForm1();
            Fill(f, "2x5", "port");
            Click(f, "ckbEmailenable");
            Click(f, "ckb_1by1");
            // A port containing a letter is refused, and continuous mode is unchecked again.
            Assert.Equal("Please enter a valid port!", Ui.WaitMessageBox());
            Assert.False(Ui.Invoke(() => Ui.Get<CheckBox>(f, "ckb_1by1").Checked));
        }

        /// <summary>Default limits: thermocouple 0..100 C, inside 0..50 C.</summary>
        [Fact]
        public void AlarmDecisionFollowsTheLimitsInCelsiusAndFahrenheit()
        {
            Ui.Readings("25 20");
            Form1 f = Ui.NewForm1();
            Assert.False(Alarm(f, "25 20"));
            // 150 C is above the 100 C limit. In F it is 302 F against 212 F, still an alarm,
            // while 25 C (77 F) is not.
            Assert.True(Alarm(f, "150 20"));
            Ui.Invoke(delegate { Ui.Get<RadioButton>(f, "rBF").Checked = true; });
            Assert.True(Alarm(f, "150 20"));
            Assert.False(Alarm(f, "25 20"));
        }

        private static bool Alarm(Form1 f, string reading)
        {
            Ui.Readings(reading);
            double outer = double.Parse(reading.Split(' ')[0]);
            // OuterTemp is compared with the C value even after F is chosen. A match shows that
            // the form has taken this reading.
            Assert.True(Ui.WaitFor(() => f.OuterTemp == outer, 10000));
            return Ui.Invoke(() => f.checkeAlarmByValue());
        }
    }
}
