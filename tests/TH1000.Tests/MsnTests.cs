using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using TH1000_V1._0;
using Xunit;

namespace TH1000.Tests
{
    // MSN tab (job 11) against an in-test peer on 127.0.0.1:1863 speaking the DotMSN stand-in's lines.
    public class MsnTests
    {
        /// <summary>
        /// Listens on loopback port 1863 from construction. It accepts lazily on the first Read, so
        /// the form must have connected by then.
        /// </summary>
        class Peer : IDisposable
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 1863);
            TcpClient client;
            StreamReader reader;
            StreamWriter writer;
            public Peer() { listener.Start(); }
            public string Read()
            {
                if (client == null)
                {
                    Task<TcpClient> accept = listener.AcceptTcpClientAsync();
                    // Fails after 10 s if the form never dialled the port.
                    Assert.True(accept.Wait(10000), "no connection to the peer");
                    client = accept.Result;
                    // Each ReadLine blocks at most 10 s, so a missing reply ends the test with an
                    // IOException instead of hanging the run.
                    client.ReceiveTimeout = 10000;
                    // UTF-8 without a BOM, because a BOM would prefix the first line and break the
                    // exact matches, including the Chinese replies.
                    reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
                    // AutoFlush sends each line at once; otherwise the form would wait on lines
                    // still held in the buffer.
                    writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
                }
                return reader.ReadLine();
            }
            /// <summary>
            /// Only usable after a Read has accepted the client; writer is null before that.
            /// </summary>
            public void Write(string line) { writer.WriteLine(line); }
            /// <summary>
            /// Stopping the listener frees port 1863 for the next Peer, which binds the same port.
            /// </summary>
            public void Dispose() { if (client != null) client.Close(); listener.Stop(); }
        }

        static Control C(Form1 f, string name) { return Ui.Get<Control>(f, name); }

        static bool Shown(Form1 f, string name) { return C(f, name).Visible; }

        static string[] Contacts(Form1 f)
        {
            // Contacts are the children of the tree's first root node. An empty list still shows
            // one placeholder child, "Null" in English and "空" in Chinese.
            return ((TreeView)C(f, "tVContactor")).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        static Form1 Open()
        {
            Form1 f = Ui.NewForm1();
            Ui.Invoke(() => ((TabControl)C(f, "tabControl1")).SelectedTab = (TabPage)C(f, "tabPage3"));
            return f;
        }

        static void Click(Form1 f, string account, string password)
        {
            Ui.Invoke(() =>
            {
                C(f, "MSNname").Text = account;
                C(f, "MSNpassword").Text = password;
            });
            // BeginInvoke, not Invoke, so the test thread stays free to play the peer while the
            // click is handled.
            f.BeginInvoke(new MethodInvoker(((Button)C(f, "btnMSNLoad")).PerformClick));
        }

        /// <summary>
        /// Login exchange is USR with account and password, OK, SYN, then one LST per contact and
        /// END. It ends with two contacts and the online picture.
        /// </summary>
        static void LogIn(Form1 f, Peer peer)
        {
            Click(f, "me@x.example", "secret1");
            Assert.Equal("USR me@x.example secret1", peer.Read());
            peer.Write("OK");
            Assert.Equal("SYN", peer.Read());
            peer.Write("LST ann@x.example");
            peer.Write("LST bob@x.example");
            peer.Write("END");
            Assert.True(Ui.WaitFor(() => Contacts(f).Length == 2 && Shown(f, "picMSNOnline"), 5000));
        }

        [Fact]
        public void LogIn_ShowsLoadingThenOnlineAndContacts()
        {
            Ui.Readings("25 20");
            using (Peer peer = new Peer())
            {
                Form1 f = Open();
                Assert.Equal(new[] { "Null" }, Ui.Invoke(() => Contacts(f)));
                Click(f, "me@x.example", "secret1");
                Assert.Equal("USR me@x.example secret1", peer.Read());
                Assert.True(Ui.WaitFor(() => C(f, "lloadTimeTips").Text == "1     Loading......" && Shown(f, "picMSNLoading") && !Shown(f, "MSNname"), 5000));
                peer.Write("OK");
                Assert.Equal("SYN", peer.Read());
                peer.Write("LST ann@x.example");
                peer.Write("LST bob@x.example");
                peer.Write("END");
                Assert.True(Ui.WaitFor(() => Contacts(f).Length == 2 && Shown(f, "picMSNOnline") && !Shown(f, "picMSNLoading"), 5000));
                Assert.Equal(new[] { "ann@x.example", "bob@x.example" }, Ui.Invoke(() => Contacts(f)));
                Assert.Equal("me@x.example is OnLine.", Ui.Invoke(() => C(f, "lloadTimeTips").Text));
            }
        }

        [Fact]
        public void LogIn_InvalidAccountShortPasswordAndRefused()
        {
            Ui.Readings("25 20");
            Form1 f = Open();
            using (Peer peer = new Peer())
            {
                // An account without '@', like the 5-character password below, is refused before
                // anything is sent, so no Read follows.
                Click(f, "me.x.example", "secret1");
                Assert.Equal("User name or password is invalid，Please Re-enter.", Ui.WaitMessageBox());
                Click(f, "me@x.example", "12345");
                Assert.Equal("User name or password is invalid，Please Re-enter.", Ui.WaitMessageBox());
                Click(f, "me@x.example", "wrong12");
                // The USR line is read but not checked. NO makes the login fail and brings back
                // the offline fields.
                peer.Read();
                peer.Write("NO");
                Assert.Equal("Login failed ，Please try again.", Ui.WaitMessageBox());
                Assert.True(Ui.WaitFor(() => Shown(f, "MSNname") && Shown(f, "picMSNOffline"), 5000));
            }
            // A new Peer on the same port, because the first went away with its connection and the
            // form must log in again.
            using (Peer peer = new Peer())
            {
                LogIn(f, peer);
                Assert.True(Ui.WaitFor(() => Shown(f, "lloadTimeTips") && C(f, "lloadTimeTips").Text == "me@x.example is OnLine.", 5000));
            }
        }

        [Fact]
        public void Contact_IsToldToSend1AndGetsReadings()
        {
            Ui.Readings("25 20");
            using (Peer peer = new Peer())
            {
                Form1 f = Open();
                Assert.True(Ui.WaitFor(() => f.vsensor[0] != null && f.vsensor[0].Temperature == 25, 5000));
                LogIn(f, peer);
                peer.Write("MSG bob@x.example hello");
                // The prompt comes twice after a message other than "1". Both lines must be read
                // before sending "1", or the next Read gets a prompt instead of the table.
                Assert.Equal("MSG bob@x.example view realtime temperature please send  1", peer.Read());
                Assert.Equal("MSG bob@x.example view realtime temperature please send  1", peer.Read());
                peer.Write("MSG bob@x.example 1");
                string table = peer.Read();
                // "\\n" is a backslash and an n inside the line, not a break, so the whole table
                // arrives as one line.
                Assert.StartsWith("MSG bob@x.example Name                  RealTime  Max  Min  Average\\nThermocouple  25.00", table);
                Assert.Contains("\\nInside                   20.00", table);
            }
        }

        [Fact]
        public void Contact_NoDeviceInChinese()
        {
            Ui.NoDevice();
            using (Peer peer = new Peer())
            {
                Form1 f = Open();
                // Without a readings file the form shows a message box at start, which is closed
                // here before the tab is used.
                Assert.NotNull(Ui.WaitMessageBox());
                // The language setting also switches the replies sent to contacts.
                Ui.Invoke(() => ((ComboBox)C(f, "cBLanguage")).SelectedItem = "简体中文");
                LogIn(f, peer);
                peer.Write("MSG bob@x.example 1");
                Assert.Equal("MSG bob@x.example 实时温度发送1", peer.Read());
                Assert.Equal("MSG bob@x.example 未找到设备或者尚未开始读取温度，请检查。", peer.Read());
                peer.Write("MSG bob@x.example 你好");
                Assert.Equal("MSG bob@x.example 实时温度发送1", peer.Read());
            }
        }

        [Fact]
        public void LogOut_ClearsContactsAndShowsFields()
        {
            Ui.Readings("25 20");
            using (Peer peer = new Peer())
            {
                Form1 f = Open();
                LogIn(f, peer);
                Ui.Invoke(() => ((Button)C(f, "btnMSNlogout")).PerformClick());
                Assert.Equal("OUT", peer.Read());
                Assert.True(Ui.WaitFor(() => Shown(f, "MSNname") && Shown(f, "MSNpassword") && Shown(f, "picMSNOffline") && !Shown(f, "picMSNOnline") && !Shown(f, "lloadTimeTips"), 5000));
                Assert.Equal(new[] { "Null" }, Ui.Invoke(() => Contacts(f)));
                Ui.Invoke(() => ((ComboBox)C(f, "cBLanguage")).SelectedItem = "简体中文");
                Assert.Equal(new[] { "空" }, Ui.Invoke(() => Contacts(f)));
            }
        }
    }
}
