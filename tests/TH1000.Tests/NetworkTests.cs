using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using ServerTestBLL;
using ServerTestModel;
using TEMPerHUM;
using TestClient;
using TestCommon;
using TH1000_V1._0;
using Xunit;

namespace TH1000.Tests
{
    // Network Services (job 14): frmClient and Client against the server stand-in (stubs/Server) on
    // 127.0.0.1:21134. The second device is a Client in this process with its own Mac.
    public class NetworkTests : IClassFixture<NetworkTests.Server>
    {
        /// <summary>
        /// Class fixture: one server process for every test of this class. The accounts are added
        /// once and kept.
        /// </summary>
        public class Server : IDisposable
        {
            Process p;
            public Server()
            {
                AddAccount("nettest1", "pw1");
                AddAccount("nettest2", "pw2");
                File.WriteAllText(Application.StartupPath + "\\ip.ini", "127.0.0.1"); // where Client reads it in this host
                Start();
            }
            static void AddAccount(string id, string pwd)
            {
                // Adds only a missing account, so repeated runs against the same store add no
                // duplicates.
                if (UserInfoBLL.GetUserByLoginID(id) == null)
                {
                    UserInfoBLL.AddUser(new UserInfo { LoginID = id, LoginPwd = pwd, UserName = id, Email = id + "@mail.vendor.example", CompanyName = "", UserRole = RoleInfoBLL.GetRoleInfoByRoleName("会员") });
                }
            }
            public void Start()
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the output folder to the one holding TH1000.sln, which the server
                // path is relative to.
                while (!File.Exists(Path.Combine(dir, "TH1000.sln")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                ManualResetEvent up = new ManualResetEvent(false);
                p = new Process { StartInfo = new ProcessStartInfo("mono", Path.Combine(dir, "stubs/Server/bin/Debug/net48/Server.exe")) { UseShellExecute = false, RedirectStandardOutput = true } };
                // Any output line counts as ready, so the server must print nothing before it
                // listens.
                p.OutputDataReceived += delegate { up.Set(); };
                p.Start();
                p.BeginOutputReadLine();
                Assert.True(up.WaitOne(10000));
            }
            public void Dispose()
            {
                // Waiting for exit lets Start in LogInErrors bind the port again.
                p.Kill();
                p.WaitForExit();
            }
        }

        // The other device: its Client's delegates land on this control, as they land on frmClient.
        class Peer : Control
        {
            public const string Mac = "0A-00-00-00-00-02";
            public Client C;
            public List<string> Talk = new List<string>();
            public List<P2P_TH1000_TEMPerInfoMsg> Readings = new List<P2P_TH1000_TEMPerInfoMsg>();
            void OnTalk(P2P_MessageBase m, int type) { Talk.Add(((P2P_TalkMessage)m).Message); }
            void OnReading(P2P_TH1000_TEMPerInfoMsg m) { Readings.Add(m); }
            public static Peer LogIn(Form1 f)
            {
                // Created on the UI thread so its handle belongs to the loop that the Client's
                // delegates are marshalled to.
                Peer p = Ui.Invoke(() => { Peer x = new Peer(); x.CreateControl(); return x; });
                p.C = new Client();
                // Its own Mac, so each side appears as a separate entry in the other's user list.
                p.C.Mac = Mac;
                p.C.form1 = f;
                p.C.OnUserMessageWriteText = p.OnTalk;
                p.C.OnAddLogCurreData = p.OnReading;
                p.C.Login("nettest2", "pw2");
                p.C.Start();
                // Waits until the server's user list has reached the peer.
                Assert.True(Ui.WaitFor(() => p.C._userList.Count > 0, 5000));
                return p;
            }
        }

        // Form1 with device readings, this program logged in as nettest1, and the other device as nettest2.
        sealed class Net : IDisposable
        {
            public Form1 F;
            public frmClient A;
            public Peer P;
            public string Mac { get { return A._client.Mac; } }
            public Net()
            {
                F = NewForm1();
                A = LogIn(F, "pw1");
                Assert.True(Ui.WaitFor(() => Ui.Get<Label>(A, "lblState").Text == "Logged in: nettest1", 5000));
                P = Peer.LogIn(F);
                Assert.True(Ui.WaitFor(() => Rows(A, "lvUsers").StartsWith("nettest2|"), 5000));
                Told();
            }
            // This program has told the peer about its thermometer (frmClient, on a device's log-in).
            // Client.ClientToMsg looks for the answer every 200 ms and sends again if logged out before.
            public void Told()
            {
                // 8 s leaves room for the 200 ms resend cycle.
                Assert.True(Ui.WaitFor(() => P.C._userList.Find(Mac) != null && P.C._userList.Find(Mac).ExistDevice, 8000));
                Thread.Sleep(1000);
            }
            public void Dispose()
            {
                // P is null when a test has already logged the peer out.
                if (P != null)
                {
                    P.C.Logout();
                }
                // A test may already have closed A.
                Ui.Invoke(delegate { if (!A.IsDisposed) A.Close(); });
            }
        }

        Server server;
        public NetworkTests(Server server) { this.server = server; }

        static Form1 NewForm1()
        {
            Ui.Readings("25.5 21.25");
            TH1000_V1._0.Properties.Settings.Default.Language = "English"; // Reset under Mono keeps the saved value
            TH1000_V1._0.Properties.Settings.Default.Save();
            Form1 f = Ui.NewForm1();
            // Each form gets a fresh temporary XML file, so saved notes and lists do not carry
            // over between tests.
            XMLOperating.xmlpath = Path.GetTempFileName();
            XMLOperating.CreateXML(XMLOperating.xmlpath);
            return f;
        }

        static T WaitForm<T>() where T : Form
        {
            T form = null;
            // Only a visible form counts; hidden ones from earlier tests may still be open.
            Assert.True(Ui.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible)) != null, 5000));
            return form;
        }

        // Network Services button of Form1, then the log-in dialog.
        static frmClient LogIn(Form1 f, string pwd)
        {
            Client.IsOnline = false; // one flag per process, which the peer's Client sets too
            // Task.Run because the button shows a modal LoginForm and Ui.Call blocks until the
            // handler returns. The test thread must stay free to fill in the dialog.
            Task.Run(() => Ui.Call(f, "button1_Click_1", null, EventArgs.Empty));
            LoginForm login = WaitForm<LoginForm>();
            Ui.Invoke(delegate { Ui.Get<TextBox>(login, "txtLoginId").Text = "nettest1"; Ui.Get<TextBox>(login, "txtLoginPwd").Text = pwd; Ui.Get<Button>(login, "btnLogin").PerformClick(); });
            // The frmClient that Form1 keeps in its field "client".
            return Ui.Get<frmClient>(f, "client");
        }

        static string Rows(frmClient a, string list)
        {
            // Rows are joined by ";" and sub-items by "|", for example "nettest2|Yes". An empty
            // list gives "".
            return Ui.Invoke(() => string.Join(";", Ui.Get<ListView>(a, list).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))));
        }

        static string Chat(frmClient a) { return Ui.Get<TextBox>(a, "txtChat").Text; }

        static void Select(frmClient a) { Ui.Invoke(() => Ui.Get<ListView>(a, "lvUsers").Items[0].Selected = true); }

        [Fact]
        public void LogInAndOut()
        {
            using (Net n = new Net())
            {
                Assert.True(Ui.Invoke(() => n.A.Visible));
                Ui.Invoke(n.A.Close);
                Assert.True(Ui.WaitFor(() => n.P.C._userList.Find(n.Mac) == null, 5000));
            }
        }

        [Fact]
        public void LogInErrors()
        {
            Form1 f = NewForm1();
            frmClient a = LogIn(f, "wrong");
            Assert.Equal("User name or password is wrong!", Ui.WaitMessageBox());
            LoginForm again = WaitForm<LoginForm>();
            // Cancelling the dialog reopened after the error disposes frmClient.
            Ui.Invoke(delegate { again.DialogResult = DialogResult.Cancel; });
            Assert.True(Ui.WaitFor(() => a.IsDisposed, 5000));
            // The server is stopped for the no-answer path, and finally starts it again for the
            // other tests sharing the fixture.
            server.Dispose();
            try
            {
                a = LogIn(f, "pw1");
                // Longer wait, because the message appears only once the client gives up on the
                // server.
                Assert.Equal("The server does not answer, please try again later!", Ui.WaitMessageBox(10000));
                Assert.True(Ui.WaitFor(() => a.IsDisposed, 5000));
            }
            finally
            {
                server.Start();
            }
        }

        [Fact]
        public void DeviceListShowsThermometers()
        {
            using (Net n = new Net())
            {
                // The peer announces a device of Type 1, which the list shows as "Yes".
                n.P.C.ClientToMsg(n.P.C._userList.Find(n.Mac), new P2P_ClientExistDevice { Mac = Peer.Mac, Type = 1 });
                Assert.True(Ui.WaitFor(() => Rows(n.A, "lvUsers") == "nettest2|Yes", 5000));
            }
        }

        [Fact]
        public void RenameDevice()
        {
            using (Net n = new Net())
            {
                Select(n.A);
                // Task.Run because the note dialog is modal.
                Task.Run(() => Ui.Call(n.A, "btnEditNote_Click", null, EventArgs.Empty));
                EditUserNote note = WaitForm<EditUserNote>();
                Task.Run(() => Ui.Invoke(delegate { Ui.Get<TextBox>(note, "txtRemark").Text = "Kitchen"; Ui.Get<Button>(note, "btnOK").PerformClick(); }));
                Assert.Equal("Modified successfully!", Ui.WaitMessageBox());
                Assert.True(Ui.WaitFor(() => Rows(n.A, "lvUsers").StartsWith("Kitchen|"), 5000));
                Ui.Invoke(n.A.Close);
                // A new log-in shows the note is kept by the server. The peer is then told again,
                // as after any log-in.
                n.A = LogIn(n.F, "pw1");
                Assert.True(Ui.WaitFor(() => Rows(n.A, "lvUsers").StartsWith("Kitchen|"), 5000));
                n.Told();
            }
        }

        [Fact]
        public void TalkIsAnsweredWithReadings()
        {
            using (Net n = new Net())
            {
                Select(n.A);
                Ui.Invoke(delegate { Ui.Get<TextBox>(n.A, "txtMessage").Text = "1"; Ui.Get<Button>(n.A, "button1").PerformClick(); });
                Assert.True(Ui.WaitFor(() => Chat(n.A).Contains("nettest2: Thermocouple:25.5C  Inside:21.25C"), 8000));
                Ui.Invoke(delegate { Ui.Get<TextBox>(n.A, "txtMessage").Text = "2"; Ui.Get<Button>(n.A, "button1").PerformClick(); });
                Assert.True(Ui.WaitFor(() => Chat(n.A).Contains("nettest2: Avg Thermocouple:25.50C"), 8000));
                // Each talk message arrives with "\n" appended to the text.
                Assert.Equal(new[] { "1\n", "2\n" }, Ui.Invoke(() => n.P.Talk.ToArray()));
            }
        }

        [Fact]
        public void ReadingsGoBothWays()
        {
            using (Net n = new Net())
            {
                // Checking the row and pressing button2 starts sending readings to that device.
                Ui.Invoke(delegate { Ui.Get<ListView>(n.A, "lvUsers").Items[0].Checked = true; Ui.Get<Button>(n.A, "button2").PerformClick(); });
                Assert.True(Ui.WaitFor(() => n.P.Readings.Any(r => r.Thermocouple == "25.5C" && r.Inside == "21.25C" && r.UserName == "nettest1"), 8000));
                Assert.True(Ui.WaitFor(() => frmClient.userconnecteds[Peer.Mac] == 0, 5000));
                Ui.Invoke(() => n.A.button3_Click_1(null, null));
                Assert.False(n.A.timer2.Enabled);
                n.P.C.SendMessage(new P2P_TH1000_TEMPerInfoMsg { Mac = Peer.Mac, UserName = "nettest2", DateTime = "12:00", Thermocouple = "30C", Inside = "20C" }, n.P.C._userList.Find(n.Mac));
                Assert.True(Ui.WaitFor(() => Rows(n.A, "lvReadings") == "nettest2|12:00|30C|20C", 5000));
                Ui.Invoke(delegate { Ui.Get<Button>(n.A, "button2").PerformClick(); });
                // Once the peer logs out, both the user list and the send list must empty.
                n.P.C.Logout();
                n.P = null;
                Assert.True(Ui.WaitFor(() => Rows(n.A, "lvUsers") == "" && frmClient.senduserlist.Count == 0, 5000));
            }
        }

        [Fact]
        public void HeartbeatsRefreshTheAddress()
        {
            using (Net n = new Net())
            {
                User a = n.P.C._userList.Find(n.Mac);
                IPEndPoint real = a.NetPoint;
                // A wrong address; heartbeats must put the real one back within 8 s.
                a.NetPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9);
                Assert.True(Ui.WaitFor(() => real.Equals(n.P.C._userList.Find(n.Mac).NetPoint), 8000));
            }
        }

        [Fact]
        public void EveryMessageSurvivesTheSerializer()
        {
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 5000);
            User u = new User("u", "AA", ep);
            UserCollection list = new UserCollection();
            list.Add(u);
            MessageBase[] all = {
                new C2S_LoginMessage("u", "p", "AA"), new C2S_LogoutMessage("u", "AA"), new C2S_GetUsersMessage("u"),
                new C2S_HolePunchingRequestMessage("AA", "BB"), new C2S_UserBSendATrue("u") { Mac = "BB", RemotePoint = ep },
                new Heartbeatpackets(u), new S2C_UserListMessage(list), new S2C_UserAction(u, UserAction.Logout),
                new S2C_HolePunchingMessage(ep), new S2C_ClientASendTrue("BB", ep), new S2C_UserLogError(),
                new S2C_UserCountError { ErrorType = 1, Count = 2, Usercount = 3 }, new P2P_HolePunchingTestMessage("u") { Mac = "AA" },
                new P2P_HolePunchingResponse("u") { Mac = "AA" }, new P2P_TalkMessage("1\n") { Mac = "AA" }, new P2P_ReactMessage("AA"),
                new P2P_ClientExistDevice { Mac = "AA", Type = 1 },
                new P2P_TH1000_TEMPerInfoMsg { Mac = "AA", DateTime = "12:00", UserName = "u", Thermocouple = "25.5C", Inside = "21C" } };
            foreach (MessageBase m in all)
            {
                object back = ObjectSerializer.Deserialize(ObjectSerializer.Serialize(m));
                Assert.IsType(m.GetType(), back);
                // A round trip must give the same type and the same serialized form.
                Assert.Equal(ObjectSerializer.Serialize(m), ObjectSerializer.Serialize(back));
            }
        }

        [Fact]
        public void UsersAreFoundByMac()
        {
            UserCollection list = new UserCollection();
            User u = new User("u", "0A-0B", null);
            list.Add(u);
            list.Add(new User("v", "0C-0D", null));
            // Find ignores the case of the Mac.
            Assert.Same(u, list.Find("0a-0b"));
            list.Remove(u);
            Assert.Null(list.Find("0A-0B"));
        }
    }
}
