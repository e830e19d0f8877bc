/*
 * Networking window of the client. It shows the login dialog, creates one Client and wires its
 * callbacks, then polls with timerLogin until either the first user list arrives or ten ticks
 * pass. The first user list marks the window as logged in, starts the heartbeat timer and fills
 * the device list. Chat text and periodic temperature readings go to the selected or checked
 * devices through SendTo, which asks the server for hole punching when a peer is not connected.
 * The static senduserlist and the per-MAC counts in userconnecteds decide where readings go; a
 * device is dropped once its count reaches five.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using TEMPerHUM;
using TestCommon;
using TH1000_V1._0;
using Properties = TH1000_V1._0.Properties;

namespace TestClient
{
    /// <summary>
    /// 网络服务：登录服务器，在线设备，对话，互发温度
    /// </summary>
    public partial class frmClient : Form
    {
        //正在发送温度的设备
        public static List<User> senduserlist = new List<User>();
        //mac -> 未回应的发送次数
        public static Dictionary<string, int> userconnecteds = new Dictionary<string, int>();
        /// <summary>
        /// Main window: its OuterTemp and InnerTemp feed the outgoing readings, and it is handed to
        /// the Client. It must be set before the form loads.
        /// </summary>
        public Form1 mianForm;
        public Client _client;
        /// <summary>
        /// Becomes true on the first user-list callback and is never reset in this class. It gates
        /// LoginTrue and chooses between Logout and Dispose when the form closes.
        /// </summary>
        private bool logined = false;
        /// <summary>
        /// Counts timerLogin ticks since the last login attempt. At 500 ms per tick, ten ticks give
        /// up after about five seconds.
        /// </summary>
        private int waitcount = 0;

        public frmClient()
        {
            InitializeComponent();
        }

        private static void ShowMsg(string english, string chinese)
        {
            // Only the exact Chinese setting string picks the Chinese text; any other value shows
            // English.
            MessageBox.Show(Properties.Settings.Default.Language == "简体中文" ? chinese : english);
        }

        private void frmClient_Load(object sender, EventArgs e)
        {
            ShowLogin();
        }

        /// <summary>
        /// 显示登录窗口并向服务器登录
        /// </summary>
        private void ShowLogin()
        {
            LoginForm login = new LoginForm();
            // Cancelling the login dialog ends this whole form. BeginInvoke queues Close to run
            // after the Load handler returns, rather than inside it.
            if (login.ShowDialog() != DialogResult.OK)
            {
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            // The Client and its callbacks are created only once and reused when the login is
            // retried, so the handlers are not attached twice.
            if (_client == null)
            {
                _client = new Client();
                _client.form1 = mianForm;
                _client.OnUserChanged = UserChanged;
                _client.OnNewUserSendDeviceMsg = SendDevice;
                _client.OnUserMessageWriteText = WriteText;
                _client.OnAddLogCurreData = AddReadings;
            }
            // Reset before each attempt so that timerLogin reacts only to the answer to this
            // attempt.
            Client.IsLogin = false;
            waitcount = 0;
            _client.Login(login.LoginID, login.LoginPwd);
            _client.Start();
            timerLogin.Start();
        }

        //等待服务器的登录回应
        private void timerLogin_Tick(object sender, EventArgs e)
        {
            waitcount++;
            // A set IsLogin is handled as a rejected login: the user is told the credentials are
            // wrong, and the login dialog opens again. A successful login arrives instead as
            // UserChanged, which stops this timer.
            if (Client.IsLogin)
            {
                timerLogin.Stop();
                ShowMsg("User name or password is wrong!", "用户名或密码错误！");
                ShowLogin();
            }
            else if (waitcount >= 10)
            {
                // After ten ticks with neither outcome the form closes. FormClosing then disposes
                // the client, because logined is still false.
                timerLogin.Stop();
                ShowMsg("The server does not answer, please try again later!", "服务器没有响应，请稍后再试！");
                Close();
            }
        }

        /// <summary>
        /// 显示登录后的状态（切换语言后也调用）
        /// </summary>
        public void LoginTrue()
        {
            // Does nothing until the first user list has arrived, so a language switch before
            // login leaves the title and label unchanged.
            if (!logined)
            {
                return;
            }
            if (Properties.Settings.Default.Language == "简体中文")
            {
                Text = "网络服务 - " + _client._LocalUserName;
                lblState.Text = "已登录：" + _client._LocalUserName;
            }
            else
            {
                Text = "Network Services - " + _client._LocalUserName;
                lblState.Text = "Logged in: " + _client._LocalUserName;
            }
        }

        private void UserChanged(UserCollection users)
        {
            // The first user list is taken as proof of a successful login: stop the wait timer,
            // start the 5 s heartbeat, then show the form and its title.
            if (!logined)
            {
                logined = true;
                timerLogin.Stop();
                timer1.Start();
                Visible = true;
                LoginTrue();
            }
            // The flag is cleared first so this announcement happens once per request. Every other
            // device in the list is then told whether this machine has a thermometer; the device's
            // own MAC is skipped.
            if (_client.exitsdevice)
            {
                _client.exitsdevice = false;
                lock (_client._userList)
                {
                    foreach (User u in users)
                    {
                        if (u.Mac != _client.Mac)
                        {
                            SendDevice(u);
                        }
                    }
                }
            }
            ShowUsers();
        }

        private static string ShowName(User user)
        {
            return string.IsNullOrEmpty(user.RemarksName) ? user.FullName : user.RemarksName;
        }

        /// <summary>
        /// 在线设备列表：备注名，是否接有温度计
        /// </summary>
        private void ShowUsers()
        {
            // Selection and check marks are saved by MAC (kept in Tag) before Clear and restored
            // afterwards, so a refresh keeps them for devices that are still listed.
            string selected = lvUsers.SelectedItems.Count > 0 ? (string)lvUsers.SelectedItems[0].Tag : null;
            List<string> checkeds = new List<string>();
            foreach (ListViewItem item in lvUsers.CheckedItems)
            {
                checkeds.Add((string)item.Tag);
            }
            bool chinese = Properties.Settings.Default.Language == "简体中文";
            lvUsers.Items.Clear();
            lock (_client._userList)
            {
                foreach (User u in _client._userList)
                {
                    if (u.Mac != _client.Mac)
                    {
                        // Second column is the yes or no of ExistDevice, worded in the current
                        // language.
                        ListViewItem item = new ListViewItem(new string[] { ShowName(u), u.ExistDevice ? (chinese ? "有" : "Yes") : (chinese ? "无" : "No") });
                        item.Tag = u.Mac;
                        item.Checked = checkeds.Contains(u.Mac);
                        item.Selected = u.Mac == selected;
                        lvUsers.Items.Add(item);
                    }
                }
            }
        }

        private User SelectedUser()
        {
            if (lvUsers.SelectedItems.Count == 0)
            {
                ShowMsg("Please select a device!", "请选择设备！");
                return null;
            }
            return _client._userList.Find((string)lvUsers.SelectedItems[0].Tag);
        }

        /// <summary>
        /// 告诉对方本机是否接有温度计
        /// </summary>
        private void SendDevice(User user)
        {
            P2P_ClientExistDevice msg = new P2P_ClientExistDevice();
            msg.Mac = _client.Mac;
            // A handle of -1 from OpenUSBDevice with Form1's vid and pid sends Type 0; any other
            // value sends 1.
            msg.Type = MyDLL.OpenUSBDevice(Form1.vid, Form1.pid).ToInt32() == -1 ? 0 : 1;
            // Queued on the thread pool so the send does not block the UI thread.
            ThreadPool.QueueUserWorkItem(delegate { _client.ClientToMsg(user, msg); });
        }

        /// <summary>
        /// 未连通时先请服务器打洞，再发送
        /// </summary>
        private void SendTo(User user, P2P_MessageBase msg)
        {
            // Runs on the thread pool. If the peer is not connected, it requests hole punching and
            // polls at most 10 × 300 ms = 3 s, then sends whether or not IsConnected became true.
            ThreadPool.QueueUserWorkItem(delegate
            {
                if (!user.IsConnected)
                {
                    _client.HolePunching(user);
                    for (int i = 0; i < 10 && !user.IsConnected; i++)
                    {
                        Thread.Sleep(300);
                    }
                }
                _client.SendMessage(msg, user);
            });
        }

        //发送对话
        private void button1_Click(object sender, EventArgs e)
        {
            User user = SelectedUser();
            if (user == null)
            {
                return;
            }
            // A newline is appended to the sent text, and WriteText turns "\n" into "\r\n" for
            // display. The local echo below adds "\r\n" itself.
            P2P_TalkMessage talk = new P2P_TalkMessage(txtMessage.Text + "\n");
            talk.Mac = _client.Mac;
            SendTo(user, talk);
            txtChat.AppendText(_client._LocalUserName + ": " + txtMessage.Text + "\r\n");
            txtMessage.Clear();
        }

        private void WriteText(P2P_MessageBase message, int type)
        {
            User user = _client._userList.Find(message.Mac);
            // The sender is shown by remark or full name, or by raw MAC when it is not in the user
            // list. The cast requires every message routed here to be a P2P_TalkMessage; type is
            // not read.
            txtChat.AppendText((user == null ? message.Mac : ShowName(user)) + ": " + ((P2P_TalkMessage)message).Message.Replace("\n", "\r\n"));
        }

        private void btnEditNote_Click(object sender, EventArgs e)
        {
            User user = SelectedUser();
            if (user == null)
            {
                return;
            }
            EditUserNote note = new EditUserNote();
            note.user = user;
            // The list is redrawn only on OK, so that the new remark appears.
            if (note.ShowDialog() == DialogResult.OK)
            {
                ShowUsers();
            }
        }

        //开始向勾选的设备发送温度
        private void button2_Click(object sender, EventArgs e)
        {
            // Each click rebuilds the recipient list from the rows checked right now. With nothing
            // checked, the timer still ticks but sends nothing.
            senduserlist.Clear();
            foreach (ListViewItem item in lvUsers.CheckedItems)
            {
                senduserlist.Add(_client._userList.Find((string)item.Tag));
            }
            timer2.Start();
        }

        /// <summary>
        /// 停止发送温度
        /// </summary>
        public void button3_Click_1(object sender, EventArgs e)
        {
            // Stops only the periodic sends. senduserlist and the per-device counts stay as they
            // are until the start button rebuilds the list.
            timer2.Stop();
        }

        private static string Reading(double? temp)
        {
            // A null reading is sent as the text "Overflow" instead of a number.
            if (temp == null)
            {
                return "Overflow";
            }
            // True sends Celsius unchanged. False converts to Fahrenheit with two decimals; for
            // example, 25 gives 25 × 1.8 + 32 = "77.00F".
            if (Properties.Settings.Default.Units)
            {
                return temp + "C";
            }
            return (temp.Value * 1.8 + 32).ToString("0.00") + "F";
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            P2P_TH1000_TEMPerInfoMsg info = new P2P_TH1000_TEMPerInfoMsg();
            info.Mac = _client.Mac;
            info.UserName = _client._LocalUserName;
            // Formatted with the current culture, so the receiver shows this machine's date style.
            info.DateTime = DateTime.Now.ToString();
            info.Thermocouple = Reading(mianForm.OuterTemp);
            info.Inside = Reading(mianForm.InnerTemp);
            // ToArray gives a snapshot, so removing a device inside the loop does not disturb the
            // enumeration.
            foreach (User u in senduserlist.ToArray())
            {
                int n;
                // A MAC with no entry leaves n at 0.
                userconnecteds.TryGetValue(u.Mac, out n);
                //多次没有回应：不再发送
                if (n >= 5)
                {
                    // Once the count reaches five, the device is dropped. If nothing resets its
                    // entry, ticks 1 to 5 send (counts 1 to 5) and tick 6 removes it, about 12 s
                    // after start at 2 s per tick.
                    senduserlist.Remove(u);
                    continue;
                }
                // The count goes up before the send is queued, whether or not that send later
                // succeeds.
                userconnecteds[u.Mac] = n + 1;
                SendTo(u, info);
            }
        }

        //显示其他设备发来的温度
        private void AddReadings(P2P_TH1000_TEMPerInfoMsg info)
        {
            User user = _client._userList.Find(info.Mac);
            // Newest reading is inserted at the top. When the sender is not in the user list, the
            // name carried in the message is shown.
            lvReadings.Items.Insert(0, new ListViewItem(new string[] { user == null ? info.UserName : ShowName(user), info.DateTime, info.Thermocouple, info.Inside }));
        }

        //心跳包
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Sent every 5 s, from the time the first user list arrives until the form closes.
            _client.SendServerMsg(new Heartbeatpackets(new User(_client._LocalUserName, _client.Mac, null)));
        }

        private void frmClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // All timers stop first, so no tick touches _client while it is being shut down.
            timerLogin.Stop();
            timer1.Stop();
            timer2.Stop();
            if (_client != null)
            {
                // After a successful login the client logs out; otherwise it is only disposed.
                if (logined)
                {
                    _client.Logout();
                }
                else
                {
                    _client.Dispose();
                }
            }
        }
    }
}
