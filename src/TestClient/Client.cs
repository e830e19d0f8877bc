/*
 * Runs a UDP peer-to-peer client. It reaches a server whose address comes from ip.ini and whose
 * port is 21134, keeps the server's user list, punches NAT holes to other clients, and answers
 * their requests with temperature readings taken from Form1. A listener thread receives every
 * datagram on one socket and queues it to the thread pool. There HandleThreadData deserializes it
 * and branches on its runtime type while holding a lock on _userList. Results reach the UI only
 * through the delegate properties, each marshaled with BeginInvoke. The static flags IsOnline,
 * IsLogin and SendTrue are shared by all instances and polled by callers and by ClientToMsg.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TestCommon;
using TestClient;
using ServerTestModel;
using ServerTestBLL;
using System.Windows.Forms;
using TH1000_V1._0;
using Properties = TH1000_V1._0.Properties;


namespace TestClient
{
    /// <summary>
    /// 客户端通信类
    /// </summary>
    public class Client : IDisposable
    {
        #region 变量

        /// <summary>
        /// One socket carries all traffic, to the server and to peers alike, so peers reach the
        /// same local port and NAT mapping that the server has seen.
        /// </summary>
        public UdpClient _client = null;

        /// <summary>
        /// Counts, by peer MAC, the S2C_ClientASendTrue notices received. HandleThreadData only
        /// increments keys that already exist and this class never adds one, so a MAC missing from
        /// the dictionary is never counted.
        /// </summary>
        public Dictionary<string, int> userhole = new Dictionary<string, int>();

        /// <summary>
        /// 本机使用的网络连接
        /// </summary>
        public IPEndPoint _hostPoint;

        /// <summary>
        /// 接收在线client 地址
        /// </summary>
        private IPEndPoint _remotePoint;

        /// <summary>
        /// 用户列表
        /// </summary>
        public UserCollection _userList = null;

        /// <summary>
        /// 监听线程
        /// </summary>
        private Thread _listenThread;

        //本机名标识
        public string _LocalUserName = null;

        /// <summary>
        /// Holds the DateTime text of the last temperature report passed to the UI. One value
        /// serves all peers, not one per sender.
        /// </summary>
        private String datetime;
        #endregion

        #region
        public string Mac
        {
            get { return mac; }
            set { mac = value; }
        }
        /// <summary>
        /// This machine's MAC, fetched once in the constructor. It identifies this client in every
        /// outgoing message and tells it apart from the other entries of a user list.
        /// </summary>
        private string mac;//本机mac
        /// <summary>
        /// Set to true when a user list arrives from the server.
        /// </summary>
        public bool exitsdevice = false;
        public bool newuserlogin = false;
        /// <summary>
        /// count, usercount and errortype are written only from the last S2C_UserCountError, for
        /// callers to read.
        /// </summary>
        public int count = 0;
        public int usercount = 0;
        public int errortype = 0;
        /// <summary>
        /// Supplies the readings for talk commands 1 and 2. The Celsius reply to command 1 checks
        /// this for null, and when it is null it reports empty values, giving "Thermocouple:
        /// Inside:\n".
        /// </summary>
        public Form1 form1;

        /// <summary>
        /// Extra text copied into every hole-punching request that HolePunching sends to the
        /// server.
        /// </summary>
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }
        private string msg = null;

        /// <summary>
        /// Static, so every Client shares it. A P2P_ReactMessage from any user in the list sets it,
        /// and ClientToMsg clears it once it has seen it.
        /// </summary>
        public static bool SendTrue = false;
        /// <summary>
        /// Set when a user list or a heartbeat arrives, and cleared by Logout.
        /// </summary>
        public static bool IsOnline = false;

        /// <summary>
        /// Set to true only when an S2C_UserLogError arrives, and cleared by Logout. Login returns
        /// nothing, so callers must poll this flag to learn the outcome.
        /// </summary>
        public static bool IsLogin = false;

        #endregion

        #region 事件
        /// <summary>
        /// Every callback below is run through BeginInvoke on its delegate's Target cast to
        /// Control. Each handler must therefore be an instance method of a control whose window
        /// handle exists. BeginInvoke queues the call on the UI thread and returns at once.
        /// </summary>
        private WriteLogHandle _OnWriteMessage;
        public WriteLogHandle OnWriteMessage
        {
            get { return _OnWriteMessage; }
            set { _OnWriteMessage = value; }
        }


        private NewUserSendDeviceMsg _NewUserSendDeviceMsg;
        public NewUserSendDeviceMsg OnNewUserSendDeviceMsg
        {
            get { return _NewUserSendDeviceMsg; }
            set { _NewUserSendDeviceMsg = value; }
        }

        private UserChangedHandle _UserChangedHandle;

        public UserChangedHandle OnUserChanged
        {
            get { return _UserChangedHandle; }
            set { _UserChangedHandle = value; }
        }



        /// <summary>
        /// Receives each incoming P2P_TalkMessage, with type 2, after any reply to it has been
        /// sent.
        /// </summary>
        private UserMessageWriteTextBox _OnUserMessageWriteText;
        public UserMessageWriteTextBox OnUserMessageWriteText
        {
            get { return _OnUserMessageWriteText; }
            set { _OnUserMessageWriteText = value; }
        }

        private LogPanel _OnLogPanel;
        public LogPanel OnLogPanel
        {
            get { return _OnLogPanel; }
            set { _OnLogPanel = value; }
        }

        /// <summary>
        /// Receives temperature reports from peers, already stamped with the sender's real address
        /// and port and filtered by DateTime.
        /// </summary>
        private AddLogCurreData _OnAddLogCurreData;

        public AddLogCurreData OnAddLogCurreData
        {
            get { return _OnAddLogCurreData; }
            set { _OnAddLogCurreData = value; }
        }

      


        #endregion

        #region 构造函数
        /// <summary>
        /// Sets up, in order, the MAC, the server endpoint, the socket and an unstarted listener
        /// thread. If ip.ini cannot be read, serverip is null and IPAddress.Parse throws, so
        /// construction fails.
        /// </summary>
        public Client()
        {
            mac = TEMPerHUM.ClassModle.IPHelp.GetRemoteMac(TEMPerHUM.ClassModle.IPHelp.GetMyIPAddress());
            string serverip = GetServerIP();
            _remotePoint = new IPEndPoint(IPAddress.Any, 0);
            // All server traffic goes to the fixed port 21134 at the configured address.
            _hostPoint = new IPEndPoint(IPAddress.Parse(serverip), 21134);
            // The socket is not bound here; the first Send binds it to a free local port. Receive
            // needs a bound socket, so a message such as Login must go out before Run receives, or
            // the first Receive throws and Run ends.
            _client = new UdpClient();
            // ReuseAddress is set before the implicit bind so that the local port may be shared
            // with another socket.
            _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _userList = new UserCollection();
            _listenThread = new Thread(Run);
            // The zeroed four-byte input turns the option off, so an ICMP port-unreachable reply
            // to an earlier send does not make Receive throw and end the Run loop. Where the
            // option is unsupported, the SocketException is ignored.
            try { _client.Client.IOControl(-1744830452, new byte[4], null); } catch (SocketException) { } // SIO_UDP_CONNRESET: Windows only
        }

        #endregion

        //读取ip文件
        private string GetServerIP()
        {
            try
            {
                // ip.ini sits beside the executable and holds only the server address; surrounding
                // spaces and line breaks are trimmed. Any read error, such as a missing file,
                // returns null.
                var path = Application.StartupPath + "\\ip.ini";
                string ip = System.IO.File.ReadAllText(path);
                return ip.Trim();
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region 方法
        /// <summary>
        /// 启动通信线程
        /// </summary>
        public void Start()
        {
            //启动线程，开始监听
            if (_listenThread.ThreadState == ThreadState.Unstarted)
            {
                // The state check keeps a second Start from throwing ThreadStateException. Once
                // Run has ended, the thread stays stopped and this does nothing.
                _listenThread.Start();
            }
        }

        /// <summary>
        /// Stops the listener, closes the socket and empties the user list, after which the object
        /// can neither send nor receive. Unlike Dispose, it lets any exception reach the caller.
        /// </summary>
        public void CloseClient()
        {
            _listenThread.Abort();
            _client.Close();
            _userList.Clear();

        }

        /// <summary>
        /// 根据用户名和密码登录服务器
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        public void Login(string userName, string password)
        {
            // The name is stored first because later messages, such as user list requests,
            // hole-punch tests and logout, all carry _LocalUserName. The server's answer is
            // handled asynchronously by HandleThreadData.
            _LocalUserName = userName;
            C2S_LoginMessage msg = new C2S_LoginMessage(userName, password, mac);
            SendMessage(msg, _hostPoint);

        }

        public void SendServerMsg(Heartbeatpackets ht)
        {
            SendMessage(ht, _hostPoint);
        }

        /// <summary>
        /// 退出服务器
        /// </summary>
        public void Logout()
        {
            // The logout message goes out before Dispose closes the socket. Afterwards the static
            // flags are false and this instance cannot be used again.
            C2S_LogoutMessage msg = new C2S_LogoutMessage(_LocalUserName, mac);
            SendMessage(msg, _hostPoint);
            IsOnline = false;
            IsLogin = false;
            SendTrue = false;
            Dispose();
        }

        /// <summary>
        /// 从服务器下载用户列表
        /// </summary>
        public void DownloadUserList()
        {
            // The answer, an S2C_UserListMessage, replaces _userList completely in
            // HandleThreadData.
            C2S_GetUsersMessage msg = new C2S_GetUsersMessage(_LocalUserName);
            SendMessage(msg, _hostPoint);
        }

        /// <summary>
        /// 处理服务器端发送过来的用户列表数据
        /// </summary>
        /// <param name="users"></param>
        private void DisplayUsers(UserCollection users)
        {
            // Hands the UI the live _userList reference, not a copy, and the handler runs later on
            // the UI thread. This call is not wrapped in a try, so a failing BeginInvoke
            // propagates into HandleThreadData.
            if (_UserChangedHandle != null)
                (_UserChangedHandle.Target as Control).BeginInvoke(_UserChangedHandle, new object[] { users });
        }
        #endregion

        #region 消息接收方法
        /// <summary>
        /// 监听服务器端发送过来的消息
        /// </summary>
        private void Run()
        {
            // Receive blocks until a datagram arrives and sets _remotePoint to its sender. Each
            // datagram is queued to the thread pool together with that sender, so slow handling
            // never stalls receiving. Any exception, including those from closing the socket or
            // aborting the thread, ends the loop silently, and nothing restarts it.
            try
            {
                while (true)
                {
                    //NAT  EIM
                    Byte[] data = _client.Receive(ref _remotePoint);
                    ObjectEndPoint objecto = new ObjectEndPoint(data, _remotePoint);
                    ThreadPool.QueueUserWorkItem(new WaitCallback(HandleThreadData), objecto);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 处理接收到的客户端发送过来的消息
        /// </summary>
        public void HandleThreadData(object o)
        {
            // The whole dispatch holds the lock on _userList, so handlers run one at a time even
            // though the pool may start them in parallel. Anything that sleeps or blocks inside,
            // such as a MessageBox from SendMessage, delays every other incoming message.
            lock (_userList)
            {
                ObjectEndPoint objecto = o as ObjectEndPoint;
                // The datagram is expected to hold one serialized message object, and its runtime
                // type picks the branch below. A type that matches no branch is ignored.
                object msg = ObjectSerializer.Deserialize(objecto.obbyte);
                Type type = msg.GetType();

                //处理从服务器端发来的用户列表信息
                if (type == typeof(S2C_UserListMessage))
                {
                    IsOnline = true;
                    S2C_UserListMessage userinfo = (S2C_UserListMessage)msg;
                    // A user list replaces the current one entirely. LoadXMLByUser runs for every
                    // user whose MAC differs from this machine's, while every user, this machine
                    // included, is added.
                    _userList.Clear();
                    exitsdevice = true;
                    foreach (User u in userinfo.UserList)
                    {
                        if (!u.Mac.Equals(mac))
                        {
                            TEMPerHUM.XMLOperating.LoadXMLByUser(u);
                        }
                        _userList.Add(u);
                     }
                    DisplayUsers(_userList);
                }
                else if(type == typeof(S2C_UserAction))
                {
                    S2C_UserAction useraction = (S2C_UserAction)msg;

                    // A newly logged-in user is announced to the UI before being added to
                    // _userList, and then the updated list is shown.
                    if (useraction.Action == UserAction.Login)//添加用户
                    {
                        TEMPerHUM.XMLOperating.LoadXMLByUser(useraction.User);
                        this.NewUserSendMsg(useraction.User);
                        _userList.Add(useraction.User);
                        DisplayUsers(_userList);
                    }
                    else if (useraction.Action == UserAction.Logout)//删除用户
                    {
                        // Users are found by MAC. An unknown MAC removes nothing, yet the list is
                        // redisplayed either way.
                        User user = _userList.Find(useraction.User.Mac);
                        if (user != null)
                        {
                            _userList.Remove(user);
                            frmClient.senduserlist.Remove(user);
                        }
                        DisplayUsers(_userList);
                    }
                }
                //处理从服务器端发来的打洞消息
                else if (type == typeof(S2C_HolePunchingMessage))
                {
                    // This client is the target (B) of a connection request. It first confirms to
                    // whoever sent this notice, including the requester's endpoint, and then sends
                    // a test packet straight to that endpoint so that its own NAT opens a mapping
                    // towards A. The 50 ms sleep happens while the _userList lock is held.
                    S2C_HolePunchingMessage hReqMsg = (S2C_HolePunchingMessage)msg;
                    //通知目标A端已知悉B打洞消息
                    var cStrueMsg = new C2S_UserBSendATrue(_LocalUserName);
                    cStrueMsg.Mac = mac;
                    cStrueMsg.RemotePoint = hReqMsg.RemotePoint;
                    this.SendMessage(cStrueMsg, objecto.remotePoint);

                    P2P_HolePunchingTestMessage htMsg = new P2P_HolePunchingTestMessage(_LocalUserName);
                    htMsg.Mac = mac;
                    SendMessage(htMsg, hReqMsg.RemotePoint);
                    Thread.Sleep(50);
                }
                //处理从服务器端 客户端A已经收到打洞消息反馈
                else if (type == typeof(S2C_ClientASendTrue))
                {
                    // This client is the requester, and the target has confirmed. A dedicated
                    // thread now keeps sending test packets to the target's endpoint until the
                    // user, looked up by MAC, is marked connected.
                    var trueM = msg as S2C_ClientASendTrue;
                    User u = _userList.Find(trueM.Mac);
                    if (userhole.ContainsKey(trueM.Mac))
                    {
                        var i = userhole[trueM.Mac];
                        i++;
                        userhole[trueM.Mac] = i;
                    }
                    UserHolePunch Uholepunch = new UserHolePunch(trueM.RemotePoint, u);
                    // This field keeps only the latest hole-punch thread; earlier ones run on
                    // until they finish.
                    thread = new Thread(new ParameterizedThreadStart(SendHoleMsg));
                    thread.Start(Uholepunch);

                }

                //RestricitedCone 会使用该消息 Port restricted cone             			
                //收到打洞测试消息,回应一个确认消息		
                else if (type == typeof(P2P_HolePunchingTestMessage))
                {
                    // A peer's test packet reveals its real, post-NAT endpoint. That endpoint
                    // becomes the user's NetPoint and the user is marked connected, and the
                    // response sent back lets the peer do the same on its side.
                    P2P_HolePunchingTestMessage holeMsg = (P2P_HolePunchingTestMessage)msg;
                    UpdateConnection(holeMsg.Mac, objecto.remotePoint);
                    P2P_HolePunchingResponse responseMsg = new P2P_HolePunchingResponse(_LocalUserName);
                    responseMsg.Mac = mac;
                    SendMessage(responseMsg, objecto.remotePoint);
                }
                //RestricitedCone 会使用该消息
                //收到打洞测试消息的确认消息	
                else if (type == typeof(P2P_HolePunchingResponse))
                {
                    // The response completes the exchange on the requesting side, and the
                    // connected flag it sets ends SendHoleMsg's polling for this user.
                    P2P_HolePunchingResponse rpMsg = msg as P2P_HolePunchingResponse;
                    UpdateConnection(rpMsg.Mac, objecto.remotePoint);
                }
                //处理用户发送的聊天内容
                else if (type == typeof(P2P_TalkMessage))
                {
                    // Every talk message is acknowledged first. On the sender, that acknowledgment
                    // sets SendTrue and marks this machine connected.
                    var react = new P2P_ReactMessage(mac);
                    SendMessage(react, objecto.remotePoint);
                    var message = (P2P_TalkMessage)msg;
                    // Newlines are stripped, so "1\n" and "1" are the same command. Command 1
                    // replies with the current thermocouple and inside readings, command 2 with
                    // the average, maximum and minimum of both, and any other text gets no reply.
                    var s = message.Message.Replace("\n", "");
                    if (s.Equals("1"))
                    {
                        // Opening the USB device only tests that one is present. A handle of -1
                        // means none is attached, and the peer gets "No Device"; otherwise the
                        // readings come from form1.
                        IntPtr ipICTPort = MyDLL.OpenUSBDevice(Form1.vid, Form1.pid);
                        if (ipICTPort.ToInt32() == -1)
                        {
                            P2P_TalkMessage talkMsgicterror = new P2P_TalkMessage("No Device" + "\n");
                            talkMsgicterror.Mac = mac;
                            SendMessage(talkMsgicterror, objecto.remotePoint);
                        }
                        else
                        {
                            var val = "";
                            // Units true means Celsius, sent as stored. False converts with F = C
                            // * 1.8 + 32, so 25 becomes "77.00F". A null reading is reported as
                            // "Overflow".
                            if (Properties.Settings.Default.Units)
                            {
                                var tempouter = "";
                                var tempinner = "";

                                if (form1 != null)
                                {

                                    if (form1.OuterTemp != null)
                                    {
                                        tempouter = form1.OuterTemp + "C";
                                    }
                                    else
                                        tempouter = "Overflow";

                                    if (form1.InnerTemp != null)
                                    {
                                        tempinner = form1.InnerTemp + "C";
                                    }
                                    else
                                        tempinner = "Overflow";
                                }
                                // With OuterTemp 21.5 and InnerTemp null, this gives
                                // "Thermocouple:21.5C  Inside:Overflow\n".
                                val = "Thermocouple:" + tempouter + "  Inside:" + tempinner + "\n";
                            }
                            else
                            {
                                var tempouter = "";
                                var tempinner = "";
                                // Each Fahrenheit reading sits in its own try, so a failure, for
                                // example a null form1, leaves that value empty instead of ending
                                // the reply.
                                try
                                {
                                    if (form1.OuterTemp != null)
                                    {
                                        var F = form1.OuterTemp.Value * 1.8 + 32;
                                        tempouter = F.ToString("0.00") + "F";
                                    }
                                    else
                                        tempouter = "Overflow";
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    if (form1.InnerTemp != null)
                                    {
                                        var F = form1.InnerTemp.Value * 1.8 + 32;
                                        tempinner = F.ToString("0.00") + "F";
                                    }
                                    else
                                        tempinner = "Overflow";
                                }
                                catch (Exception)
                                {
                                }
                                val = "Thermocouple:" + tempouter + "  Inside:" + tempinner + "\n";
                            }
                            var talkMsgicterrorinfo = new P2P_TalkMessage(val);
                            talkMsgicterrorinfo.Mac = Mac;
                            SendMessage(talkMsgicterrorinfo, objecto.remotePoint);
                        }
                    }
                    if (s.Equals("2"))
                    {
                        IntPtr ipICTPort = MyDLL.OpenUSBDevice(Form1.vid, Form1.pid);
                        if (ipICTPort.ToInt32() == -1)
                        {
                            P2P_TalkMessage talkMsgicterror = new P2P_TalkMessage("No Device" + "\n");
                            talkMsgicterror.Mac = mac;
                            SendMessage(talkMsgicterror, objecto.remotePoint);
                        }
                        else
                        {
                            var values = "";
                            var txt1 = "";
                            var txt2 = "";
                            var txt3 = "";
                            var txt4 = "";
                            var txt5 = "";
                            var txt6 = "";
                            // vsensor[0] feeds the thermocouple values and vsensor[1] the inside
                            // values. A null entry reports "Overflow" for all three of its values.
                            if (Properties.Settings.Default.Units)
                            {
                                try
                                {
                                    if (form1 != null)
                                    {
                                        if (form1.vsensor != null && form1.vsensor[0] != null)
                                            txt1 = form1.vsensor[0].TempAvg.ToString("0.00") + "C";
                                        else
                                            txt1 = "Overflow";
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    if (form1 != null)
                                    {
                                        if (form1.vsensor != null && form1.vsensor[0] != null)
                                            txt2 = form1.vsensor[0].TempMax.ToString("0.00") + "C";
                                        else
                                            txt2 = "Overflow";
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                try
                                {
                                    if (form1.vsensor != null && form1.vsensor[0] != null)
                                    {
                                        txt3 = form1.vsensor[0].TempMin.ToString("0.00") + "C";
                                    }
                                    else
                                        txt3 = "Overflow";
                                }
                                catch (Exception)
                                {
                                }
                                // If vsensor itself is null, the inside values stay empty, while
                                // the thermocouple values above become "Overflow".
                                if (form1.vsensor != null)
                                {
                                    if (form1.vsensor[1] != null)
                                    {
                                        txt4 = form1.vsensor[1].TempAvg.ToString("0.00") + "C";
                                        txt5 = form1.vsensor[1].TempMax.ToString("0.00") + "C";
                                        txt6 = form1.vsensor[1].TempMin.ToString("0.00") + "C";
                                    }
                                    else
                                    {
                                        txt4 = "Overflow";
                                        txt5 = "Overflow";
                                        txt6 = "Overflow";
                                    }
                                }
                            }
                            else
                            {
                                if (form1.vsensor != null)
                                {
                                    if (form1.vsensor[1] != null)
                                    {
                                        var F = form1.vsensor[1].TempAvg * 1.8 + 32;
                                        txt4 = F.ToString("0.00") + "F";
                                        F = form1.vsensor[1].TempMax * 1.8 + 32;
                                        txt5 = F.ToString("0.00") + "F";
                                        F = form1.vsensor[1].TempMin * 1.8 + 32;
                                        txt6 = F.ToString("0.00") + "F";
                                    }
                                    else
                                    {
                                        txt4 = "Overflow";
                                        txt5 = "Overflow";
                                        txt6 = "Overflow";
                                    }
                                }
                                try
                                {
                                    if (form1.vsensor != null && form1.vsensor[0] != null)
                                    {
                                        var F = form1.vsensor[0].TempAvg * 1.8 + 32;
                                        txt1 = F.ToString("0.00") + "F";
                                    }
                                    else
                                        txt1 = "Overflow";
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    if (form1.vsensor != null && form1.vsensor[0] != null)
                                    {
                                        txt2 = (form1.vsensor[0].TempMax * 1.8 + 32).ToString("0.00") + "F";
                                    }
                                    else
                                        txt2 = "Overflow";
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    if (form1.vsensor != null && form1.vsensor[0] != null)
                                    {
                                        var F = form1.vsensor[0].TempMin * 1.8 + 32;
                                        txt3 = F.ToString("0.00") + "F";
                                    }
                                    else
                                        txt3 = "Overflow";
                                }
                                catch (Exception)
                                {
                                }

                            }
                            // The thermocouple fields are joined with no separator, as in "Avg
                            // Thermocouple:25.00CMax Thermocouple:30.00C...", while the inside
                            // line uses two spaces.
                            values = "Avg Thermocouple:" + txt1 + "Max Thermocouple:" + txt2 + "Min Thermocouple:" + txt3 + "\n"
                                + "Avg inside:" + txt4 + "  Max inside:" + txt5 + "  Min inside:" + txt6 + "\n";
                            var talkMsgicterrorinfo = new P2P_TalkMessage(values);
                            talkMsgicterrorinfo.Mac = Mac;
                            SendMessage(talkMsgicterrorinfo, objecto.remotePoint);

                        }

                    }
                    // The incoming text is passed to the UI with type 2 whether or not a command
                    // matched.
                    this.WriteTextBox(message, 2);
                }
                //心跳包
                else if (type == typeof(Heartbeatpackets))
                {
                    // A heartbeat marks this client online and updates a known user's NetPoint to
                    // the endpoint the message carries. Unknown MACs are ignored.
                    IsOnline = true;

                    var h = msg as Heartbeatpackets;
                    var user = _userList.Find(h.user.Mac);
                    if (user != null)
                    {
                        user.NetPoint = h.user.NetPoint;

                    }
                }
                else if (type == typeof(P2P_TH1000_TEMPerInfoMsg))
                {
                    // The report is acknowledged, and then its Ip and Prot are overwritten with
                    // the address the datagram actually came from.
                    var react = new P2P_ReactMessage(mac);
                    SendMessage(react, objecto.remotePoint);
                    P2P_TH1000_TEMPerInfoMsg ictInfo = msg as P2P_TH1000_TEMPerInfoMsg;
                    if (ictInfo != null)
                    {
                        ictInfo.Ip = objecto.remotePoint.Address.ToString();
                        ictInfo.Prot = objecto.remotePoint.Port.ToString();
                        // A report is forwarded only when its DateTime text differs from the last
                        // one forwarded, and the first report always passes. Reports stamped T1,
                        // T1, T2 forward the first and the third.
                        if (datetime != null)
                        {
                            if (!datetime.Equals(ictInfo.DateTime))
                            {
                                this.AddLogCurreData2(ictInfo);
                                datetime =  ictInfo.DateTime; 
                            }
                        }
                        else
                        {
                            datetime = ictInfo.DateTime;
                            this.AddLogCurreData2(ictInfo);
                        }
                    }
                }
                else if (type == typeof(P2P_ReactMessage))
                {
                    // An acknowledgment marks the sender connected and raises the static SendTrue
                    // that ClientToMsg waits for. It also resets the sender's counter in
                    // frmClient.userconnecteds when that MAC has one. Acknowledgments from MACs
                    // not in the list are ignored.
                    P2P_ReactMessage reactms = msg as P2P_ReactMessage;
                    var user = _userList.Find(reactms.Mac);
                    if (user != null)
                    {
                        user.IsConnected = true;
                        SendTrue = true;
                        var b = frmClient.userconnecteds.ContainsKey(reactms.Mac);
                        if (b)
                        {
                            frmClient.userconnecteds[reactms.Mac] = 0;
                        }
                    }
                }

                else if (type == typeof(S2C_UserLogError))
                {
                    IsLogin = true;
                }
                else if (type == typeof(P2P_ClientExistDevice))
                {
                    // A peer's device report is acknowledged and stored on its user: Type 1 means
                    // the peer has a device, and any other value means it has none. The list is
                    // redisplayed even when the MAC is unknown.
                    var react = new P2P_ReactMessage(mac);
                    SendMessage(react, objecto.remotePoint);
                    P2P_ClientExistDevice devicemsg = msg as P2P_ClientExistDevice;
                    if (devicemsg != null)
                    {
                        User user = _userList.Find(devicemsg.Mac);
                        if (user != null)
                        {
                            if (devicemsg.Type == 1)
                            {
                                user.ExistDevice = true;
                            }
                            else
                            {
                                user.ExistDevice = false;
                            }
                        }
                        DisplayUsers(_userList);
                    }
                }
                else if (type == typeof(S2C_UserCountError))
                {
                    // The error details are kept in public fields for the caller to read, and
                    // nothing is sent back.
                    S2C_UserCountError scuererro = msg as S2C_UserCountError;
                    if (scuererro != null)
                    {
                        errortype = scuererro.ErrorType;
                        count = scuererro.Count;
                        usercount = scuererro.Usercount;
                    }
                }
            }
        }


        /// <summary>
        /// Runs on its own thread for up to five rounds. Each round sends one test packet and then
        /// polls IsConnected ten times at 300 ms, so the method gives up after about 15 s. It stops
        /// as soon as a handler for a response or acknowledgment marks the user connected. The
        /// local userhole shadows the field of the same name.
        /// </summary>
        public void SendHoleMsg(object o)
        {
            UserHolePunch userhole = o as UserHolePunch;
            bool b = false;
            for (int i = 0; i < 5; i++)
            {
                P2P_HolePunchingTestMessage holepunc = new P2P_HolePunchingTestMessage(_LocalUserName);
                holepunc.Mac = Mac;
                this.SendMessage(holepunc, userhole.remotePoint);
                for (int j = 0; j < 10; j++)
                {
                    if (userhole.user.IsConnected)
                    {
                        b = true;
                        break;

                    }
                    Thread.Sleep(300);
                }
                if (b == true)
                {
                    break;
                }
            }
        }


        /// <summary>
        /// 更新目标用户的联接状态
        /// </summary>
        /// <param name="user"></param>
        /// <param name="ep"></param>
        private void UpdateConnection(string user, IPEndPoint ep)
        {
            // The user argument is a MAC, since both callers pass one. The peer's NetPoint becomes
            // the endpoint seen on the wire, IsConnected turns true, and the list is redisplayed.
            User _user = _userList.Find(user);
            if (_user != null)
            {
                bool flag = false;
                if (_user.FullName.Equals(_user.RemarksName))
                    flag = true;
                _user.NetPoint = ep;
                _user.IsConnected = true;
                if (flag)
                    _user.RemarksName = _user.FullName;
                DisplayUsers(_userList);
            }
        }

        #endregion

        #region 释放资源

        /// <summary>
        /// Aborts the listener and closes the socket but keeps the user list. Any exception is
        /// swallowed, so a second call, or a call after CloseClient, does not reach the caller.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _listenThread.Abort();
                _client.Close();
            }
            catch { }
        }

        #endregion

        #region 发送消息

        /// <summary>
        /// Sends to the endpoint last recorded for the user by hole punching or a heartbeat.
        /// </summary>
        public void SendMessage(MessageBase msg, User user)
        {
            this.SendMessage(msg, user.NetPoint);
        }

        /// <summary>
        /// A null message is ignored. Any serialization or send error is shown in a MessageBox on
        /// the calling thread, which blocks that thread until the box is dismissed; nothing is
        /// thrown to the caller.
        /// </summary>
        public void SendMessage(MessageBase msg, IPEndPoint remoteIP)
        {
            try
            {
                if (msg == null)
                {
                    return;
                }

                byte[] data = ObjectSerializer.Serialize(msg);
                _client.Send(data, data.Length, remoteIP);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Tries up to twice to deliver devicemsg and returns true once an acknowledgment sets
        /// SendTrue. Each try first punches a hole if needed, waiting up to 5 × 600 ms, and returns
        /// false at once if the user is still not connected. After sending, it polls SendTrue 20
        /// times at 200 ms. Here b true means "not yet acknowledged", so a run that fails takes
        /// about 2 × (3 + 4) s. The caller is blocked throughout.
        /// </summary>
        public bool ClientToMsg(User user, P2P_ClientExistDevice devicemsg)
        {
            int i = 0;
            bool b = true;
            do
            {
                if (!user.IsConnected)
                {
                    HolePunching(user);
                    for (int j = 0; j < 5; j++)
                    {
                        if (user.IsConnected)
                            break;
                        Thread.Sleep(600);
                    }
                }
                if (!user.IsConnected)
                {
                    break;
                }
                SendMessage(devicemsg, user);
                for (int j = 0; j < 20; j++)
                {
                    // SendTrue is static and set by an acknowledgment from any known peer, so a
                    // reply from another user also ends this wait. It is cleared here so the next
                    // wait starts fresh.
                    if (SendTrue)
                    {
                        SendTrue = false;
                        b = false;
                        break;
                    }
                    Thread.Sleep(200);
                }
                // This last check catches an acknowledgment that arrived during the final 200 ms
                // sleep, after the poll loop stopped looking.
                Thread.Sleep(10);
                if (SendTrue)
                {
                    SendTrue = false;
                    b = false;
                    break;
                }
                i++;
            }
            while (i != 2 && b != false);
            return !b;
        }

        /// <summary>
        /// 向指定用户发送打洞消息
        /// </summary>
        /// <param name="user"></param>
        public void HolePunching(User user)
        {
            // Asks the server to start the exchange, naming both MACs. This client learns the
            // result only through user.IsConnected, which the handlers set.
            C2S_HolePunchingRequestMessage msg = new C2S_HolePunchingRequestMessage(mac, user.Mac);
            msg.Msg = this.msg;
            this.SendMessage(msg, _hostPoint);
        }

        #endregion


        /// <summary>
        /// These delegate shapes match the callback properties; the UI supplies methods of these
        /// types.
        /// </summary>
        public delegate void NewUserSendDeviceMsg(User user);

        public delegate void UserMessageWriteTextBox(P2P_MessageBase message, int type);

        public delegate void LogPanel(User user);

        public delegate void HandleData(object o);

        public delegate void AddLogCurreData(P2P_TH1000_TEMPerInfoMsg tempinfo);

        Thread thread;
        #region 与UI 交互
        /// <summary>
        /// The helpers below queue a callback onto its control's UI thread. Errors from
        /// BeginInvoke, such as a form whose handle is gone, are swallowed so they never reach
        /// HandleThreadData.
        /// </summary>
        private void NewUserSendMsg(User user)
        {
            if (_NewUserSendDeviceMsg != null)
            {
                try
                {
                    (_NewUserSendDeviceMsg.Target as Control).BeginInvoke(_NewUserSendDeviceMsg, new object[] { user });
                }
                catch (Exception)
                {
                 
                }
            }
        }

        private void WriteTextBox(P2P_MessageBase message, int type)
        {
            if (_OnUserMessageWriteText != null)
            {
                try
                {
                    (_OnUserMessageWriteText.Target as Control).BeginInvoke(_OnUserMessageWriteText, new object[] { message, type });
                }
                catch (Exception)
                {
                }
            }
        }

        private void LoadLogPanel(User user)
        {
            if (_OnLogPanel != null)
            {
                try
                {
                    (_OnLogPanel.Target as Control).BeginInvoke(_OnLogPanel, new object[] { user });
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 处理日志信息显示
        /// </summary>
        private void DoWriteLog(string log)
        {
            // Unlike the other helpers, this one does not catch, so a failing BeginInvoke reaches
            // its caller.
            if (_OnWriteMessage != null)
                (_OnWriteMessage.Target as Control).BeginInvoke(_OnWriteMessage, new object[] { log });
        }

        /// <summary>
        /// Forwards a filtered temperature report. The handler receives the same message object,
        /// with Ip and Prot already set.
        /// </summary>
        private void AddLogCurreData2(P2P_TH1000_TEMPerInfoMsg tempinfo)
        {
            if (_OnAddLogCurreData != null)
            {
                try
                {
                    (_OnAddLogCurreData.Target as Control).BeginInvoke(_OnAddLogCurreData, new object[] { tempinfo });
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }
}
