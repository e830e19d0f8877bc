/*
 * Reads two temperatures from a USB device on a background thread: a thermocouple channel
 * (vsensor[0]) and an inside channel (vsensor[1]). Each reading updates live, max, min and average
 * labels, a log grid, a CSV file and a two-series chart. Alarms go out by sound, email, MSN chat
 * and window messages. ThFuncReadTemperature shares vsensor, OuterTemp/InnerTemp, the curve bounds
 * and bUnits with UI-thread handlers, and it reaches every control through Invoke or BeginInvoke.
 * Form1_Load runs LoadData first, then starts the reader explicitly. Email timers validate with
 * CheckEmail and then call RunThread, which reuses up to five SendEmail workers, each waking on
 * its own ManualResetEvent.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Garvoria.LanguageLibrary;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using DotMSN;
using System.Media;
using System.Text.RegularExpressions;
using MessageStruct;
using TEMPerHUM;
using ServerTestBLL;
using ServerTestModel;
using TestCommon;
using TestClient;


namespace TH1000_V1._0
{
    public partial class Form1 : Form
    {
        #region 声明变量
        /// <summary>
        /// Win32 query of the machine's network state; btnMSNLoad_Click only tries an MSN login
        /// when this returns true, and ignores the flag value it fills.
        /// </summary>
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
        /// <summary>
        /// vid and pid are passed to every MyDLL.OpenUSBDevice call in this class: the reader
        /// thread, rBStart_CheckedChanged, btnApplyC_Click and GetMsg.
        /// </summary>
        public static int vid = 0x0C45;
        public static int pid = 0x7403;

        /// <summary>
        /// btnMSNLoad_Click creates a fresh Messenger, and StartMSN replaces it again, so this
        /// field always holds the instance of the latest login attempt; btnMSNlogout_Click reads
        /// it.
        /// </summary>
        private Messenger messenger;
        /// <summary>
        /// Created at the end of LoadData and used only by timerSound_Tick, which Play()s or
        /// Stop()s it every time the timer fires.
        /// </summary>
        private SoundPlayer player;

        /// <summary>
        /// 值最大
        /// </summary>
        double rmax = 0.0;
        /// <summary>
        /// 值最小
        /// </summary>
        double rmin = 0.0;
        /// <summary>
        /// 值平均
        /// </summary>
        double ravg = 0.0;
        /// <summary>
        /// 值最大
        /// </summary>
        double nmax = 0.0;
        /// <summary>
        /// 值最小
        /// </summary>
        double nmin = 0.0;
        /// <summary>
        /// 值平均
        /// </summary>
        double navg = 0.0;

        //温度曲线 显示的最大最小值
        double maxcurvevalue = 0.0;
        /// <summary>
        /// Display-unit bounds for the chart's left axis, widened by the reader thread whenever a
        /// valid reading lies outside them. Both start at 0, so the axis always includes 0:
        /// readings between 20 and 25 give an axis of -5 to 30 after the padding in
        /// DrawTemperatureCurvetwo.
        /// </summary>
        double mincurvevalue = 0.0;

        /// <summary>
        /// The single reader thread. rBStop_CheckedChanged suspends it, rBStart_CheckedChanged
        /// resumes it, and btnApplyC_Click, rBC_CheckedChanged and rBF_CheckedChanged suspend it
        /// around their work and then resume it.
        /// </summary>
        public Thread thRead;

        /// <summary>
        /// Only indexes 0 (thermocouple) and 1 (inside) are ever created, and that happens in
        /// ThFuncReadTemperature. Before the reader's first successful open, both are null, which
        /// is what the vsensor[0] != null checks in the unit handlers and
        /// Conversation_MessageReceived test for.
        /// </summary>
        public CSensor[] vsensor = new CSensor[3];//包括外界温度 和 内置温度单位 软件启动时的温度值
        /// <summary>
        /// Set after a failed device write so the error box appears only once; while it is set,
        /// each loop tries to reopen the device, and it clears again when the open succeeds.
        /// </summary>
        public bool isshowbl = false;//读取失败标志
        /// <summary>
        /// Stays false until Form1_Load has applied the saved unit, so the first CheckedChanged
        /// raised by that programmatic change only sets this flag and does not convert statistics
        /// or clear the chart.
        /// </summary>
        public bool unitsload = false;//单位change事件读取配置安全标志
        /// <summary>
        /// Folder for CSV logs, read once by ThFuncReadTemperature when it opens its writer;
        /// changing it later affects only the next file the thread creates.
        /// </summary>
        private string sFolder = Properties.Settings.Default.SavePath;//数据保存路径
        /// <summary>
        /// Display unit shared by the reader thread and UI handlers: true shows Celsius, false
        /// Fahrenheit. The reader checks it on every loop, so a switch takes effect at the next
        /// reading.
        /// </summary>
        private bool bUnits = Properties.Settings.Default.Units;//true为摄氏度，false为华氏度
        /// <summary>
        /// btnApplyC_Click sets IsSetCalib and zeroes count. The reader then reuses
        /// vsensor[1].Temperature instead of decoding the inside bytes. Trace: count goes 0→1→2→3
        /// over three loops, and the fourth loop clears the flag while still reusing the held
        /// value, so four readings are held.
        /// </summary>
        private bool IsSetCalib = false;
        private int count = 0;
        public String SoftVersion = " V2.0";//软件版本

        //记录当前的温度
        public double? OuterTemp = null;
        /// <summary>
        /// Latest readings in Celsius, rounded to 2 places, or null when the reading is outside its
        /// valid range. The reader thread writes them, and checkeAlarmByValue compares them with
        /// the Celsius alarm limits.
        /// </summary>
        public double? InnerTemp = null;
        Thread thread;//邮件线程
        /// <summary>
        /// Counts valid readings for the inside and outside channels. Each count is the divisor of
        /// its channel's running average, and iloglinecount is also the row number. Both start at 1
        /// and only advance after a valid reading.
        /// </summary>
        int iloglinecount = 1;
        int outtempcount = 1;
        /// <summary>
        /// Email success (ii) and failure (jj) totals shown as "ii/ii+jj" in lb_allmail; SendEmail
        /// bumps them with Interlocked because several workers may finish at once.
        /// </summary>
        int ii = 0;
        int jj = 0;
        /// <summary>
        /// Condition of each SendEmail worker's outer loop; while it stays true, a worker goes back
        /// to waiting on its event after every send.
        /// </summary>
        public bool IsExists = true;
        /// <summary>
        /// Slot i pairs worker thread i with event allDone[i]; RunThread names the thread after i,
        /// so SendEmail can find its own event. The arrays cap the pool at five concurrent senders.
        /// </summary>
        public Thread[] EmailThreads = new Thread[5];//发送邮箱默认开启的最大线程数量
        public ManualResetEvent[] allDone = new ManualResetEvent[5];

        /// <summary>
        /// Delegate signatures used to hand work from the reader thread, the MSN callbacks and the
        /// thread-pool helpers to the UI thread through Invoke or BeginInvoke.
        /// </summary>
        private delegate void AddTeechart(ref double HorizontalPoint);
        private delegate void ChangeCalibration(double TCalibration, double ICalibration);
        private delegate void ChangeDataGridViewRow(string sloglinecount, string sdate, double RealTemperature, double InsideT, StreamWriter fileWriter);
        private delegate void ChangeTemperature(double RealTemperature, double RealTemperatureMax, double RealTemperatureMin, double RealTemperatureAve, double InsideT, double InsideTMax, double InsideTMin, double InsideTAve, bool blcolor);
        private delegate void MSNLoad();
        private delegate void ShowLoadString(string Svalue);
        private delegate void ShowOffline();
        private delegate void ShowOnlinepic();
        public delegate void ShowVersionText(string version);
        private delegate void addtree(string Sroot, string SdelChild, string SaddChild);
        private delegate void drawcurvetwo(double HorizontalPoint);
        #endregion

        #region 主窗体
        public Form1()
        {
            InitializeComponent();
        }
        #region 开始和暂停
        /// <summary>
        /// 开始读取温度
        /// </summary>
        private void rBStart_CheckedChanged(object sender, EventArgs e)
        {
            // Opens the device only to prove it is present, then continues a paused reader or
            // starts a new one; any exception here, including one from Resume, is swallowed.
            try
            {
                if (rBStart.Checked)
                {
                    // The open call signals a missing device by returning a handle whose integer
                    // value is -1, which every caller in this class tests for.
                    IntPtr openDevice = MyDLL.OpenUSBDevice(vid, pid);
                    if (openDevice.ToInt32() == -1)
                    {
                        if (Properties.Settings.Default.Language == "English")
                        {
                            MessageBox.Show("can't find divice , please check.");
                        }
                        else if (Properties.Settings.Default.Language == "简体中文")
                        {
                            MessageBox.Show("没有找到设备,请检查.");
                        }
                        return;
                    }

                    // A live thread here was paused earlier by rBStop_CheckedChanged, so it is
                    // resumed rather than duplicated; a finished or never-started thread is
                    // replaced.
                    if (thRead != null && thRead.IsAlive)
                    {
                        thRead.Resume();//继续线程运行
                    }
                    else
                    {
                        // Background and highest priority: the reader dies with the process and is
                        // favoured over UI work during its short bursts between sleeps.
                        thRead = new Thread(ThFuncReadTemperature);//线程创建
                        thRead.IsBackground = true;//设置线程在应用程序关闭时自动结束
                        thRead.Priority = ThreadPriority.Highest;//设置优先级
                        thRead.Start();//线程启动
                    }
                }
            }
            catch (Exception)
            {
                
            }
            
        }

        /// <summary>
        /// 读取设备版本
        /// </summary>
        public void GetVersion(IntPtr PDevice, ushort OutputLength, ushort InputLength)
        {
            // Sends one command buffer, reads two 9-byte reports, decodes each as ASCII and
            // removes NUL padding. The literal "0is" is also removed from the second report before
            // the two are joined. If the write fails, an empty string is shown.
            ulong nBytesWritten = 0, nBytesRead = 0;
            byte[] readbuffer = new byte[9];
            byte[] OutputBuffer = { 00, 0x01, 134, 0, 0, 0, 0, 0, 0 };
            string version = "";
            if (MyDLL.WriteUSB(PDevice, OutputBuffer, OutputLength, ref nBytesWritten))
            {
                for (int i = 0; i < 2; i++)
                {
                    MyDLL.ReadUSB(PDevice, readbuffer, InputLength, ref nBytesRead);
                    string part = Encoding.ASCII.GetString(readbuffer);
                    if (i == 0)
                    {
                        part = part.Replace("\0", "");
                    }
                    if (i == 1)
                    {
                        part = part.Replace("\0", "");
                        part = part.Replace("0is", "");
                    }
                    version += part;
                }
            }
            // Invoke blocks this calling thread (the reader) until the UI thread has written the
            // label.
            ShowVersionText showversion = new ShowVersionText(ShowVersion);
            this.Invoke(showversion, new object[] { version });
        }

        public void ShowVersion(string version)
        {
            lblVersion.Text = version;
        }

        /*线程执行体 读取温度*/
        private void ThFuncReadTemperature()
        {
            // bl flips on every successful loop and is passed to ChangeRealTemperature as blcolor,
            // so labels alternate between alarm colours and blue from one reading to the next.
            bool bl = false;
            ulong nBytesWritten = 0, nBytesRead = 0;
            double HorizontalPoint = 0;
            // OutputBuffer is written before every reading; CalibrationBuffer is written once at
            // start-up to fetch the corrections stored in the device.
            byte[] OutputBuffer = { 00, 0x01, 0x80, 0, 0, 0, 0, 0, 0 };
            byte[] CalibrationBuffer = { 00, 0x01, 0x82, 0, 0, 0, 0, 0, 0 };
            byte[] readbuffer = new byte[9];
            byte[] calibrationbuffer = new byte[9];
            // The thread opens its own handle and asks the device for its report lengths rather
            // than using the fixed length 9 that btnApplyC_Click uses.
            IntPtr openDevice = MyDLL.OpenUSBDevice(Form1.vid, Form1.pid);
            if (openDevice.ToInt32() == -1)//检测设备
            {
                if (Properties.Settings.Default.Language == "English")
                {
                    MessageBox.Show("can't find divice , please check.");
                }
                else if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("没有找到设备,请检查.");
                }
                return;
            }

            ushort OutputLength = MyDLL.GetOutputLength(openDevice);
            ushort InputLength = MyDLL.GetInputLength(openDevice);

            // vsensor becomes non-null from here on, which unblocks the unit handlers and the chat
            // reply that check vsensor[0].
            vsensor[0] = new CSensor();
            vsensor[1] = new CSensor();
            if (MyDLL.WriteUSB(openDevice, OutputBuffer, OutputLength, ref nBytesWritten))
            {
                MyDLL.ReadUSB(openDevice, readbuffer, InputLength, ref nBytesRead);
                MyDLL.WriteUSB(openDevice, CalibrationBuffer, OutputLength, ref nBytesWritten);
                MyDLL.ReadUSB(openDevice, calibrationbuffer, InputLength, ref nBytesRead);

                //获取输入校正值
                if (calibrationbuffer[4] <= 127)
                {
                    // Calibration byte 4 is read as a signed byte: values up to 127 are positive,
                    // larger ones mean minus (256 - value). The thermocouple value is then divided
                    // by 4 with integer division: byte 10 gives 2, and byte 250 gives -6/4 = -1.
                    vsensor[0].TempCorrection = calibrationbuffer[4] / 4;
                }
                else
                {
                    int temp = 256 - calibrationbuffer[4];
                    vsensor[0].TempCorrection = -1 * temp / 4;
                }
                if (calibrationbuffer[3] <= 127)
                {
                    // The inside correction comes from byte 3 as a whole signed degree, with no
                    // scaling: byte 3 gives 3, byte 254 gives -2.
                    vsensor[1].TempCorrection = calibrationbuffer[3];
                }
                else
                {
                    int temp = 256 - calibrationbuffer[3];
                    vsensor[1].TempCorrection = -1 * temp;
                }

                double InsideTemperature = 0.0;
                ChangeCalibration changecalibration = new ChangeCalibration(CalibrationTextChange);
                // BeginInvoke lets CalibrationTextChange fill the calibration boxes in the current
                // unit without holding up the reader.
                this.BeginInvoke(changecalibration, vsensor[0].TempCorrection, vsensor[1].TempCorrection);

                /*读取第一次的值*/
                if (bUnits)
                {
                    // Thermocouple value = (byte5 * 256 + byte6) * 0.25 + correction. Example:
                    // bytes 0x01 and 0x90 give 400 * 0.25 = 100.0 °C, or 100 * 1.8 + 32 = 212 °F
                    // when bUnits is false.
                    vsensor[0].Temperature = Convert.ToInt32((256 * readbuffer[5]) + readbuffer[6]) * 0.25 + vsensor[0].TempCorrection;
                }
                else
                {
                    vsensor[0].Temperature = (Convert.ToInt32((256 * readbuffer[5]) + readbuffer[6]) * 0.25 + vsensor[0].TempCorrection) * 1.8 + 32;
                }
                // Seeds the history fields and max/min/average with this first reading so that
                // later shifts and comparisons never start from zero.
                vsensor[0].TempLastFive = vsensor[0].Temperature; vsensor[0].TempLastFour = vsensor[0].Temperature; vsensor[0].TempLastThree = vsensor[0].Temperature; vsensor[0].TempLastThree = vsensor[0].Temperature;
                vsensor[0].TempLastTwo = vsensor[0].Temperature; vsensor[0].TempLastOne = vsensor[0].Temperature; vsensor[0].TempLast = vsensor[0].Temperature;
                vsensor[0].TempMax = vsensor[0].Temperature; vsensor[0].TempMin = vsensor[0].Temperature; vsensor[0].TempAvg = vsensor[0].Temperature;
                if (readbuffer[3] <= 128)
                {
                    // Inside value = byte 3 in whole degrees plus the high nibble of byte 4 in
                    // sixteenths: byte 3 = 25 and byte 4 = 0x80 give 25 + 8 * 0.0625 = 25.5.
                    // Exactly 128 is still read as positive.
                    InsideTemperature = readbuffer[3] + (((readbuffer[4] >> 4) & 15) * 0.0625);
                }
                else
                {
                    // Negative case: the whole part is 256 - byte3, and (~nibble + 1) is minus the
                    // nibble. Trace: byte 3 = 254 and nibble 8 give -(2 + (-8 * 0.0625)) = -(2 -
                    // 0.5) = -1.5.
                    InsideTemperature = -1 * (Convert.ToDouble(256 - readbuffer[3]) + (((~((readbuffer[4] >> 4) & 15)) + 1) * 0.0625));
                }
                if (bUnits)
                {
                    vsensor[1].Temperature = InsideTemperature;
                }
                else
                {
                    vsensor[1].Temperature = InsideTemperature * 1.8 + 32;
                }
                vsensor[1].TempLastFive = vsensor[1].Temperature; vsensor[1].TempLastFour = vsensor[1].Temperature; vsensor[1].TempLastThree = vsensor[1].Temperature;
                vsensor[1].TempLastTwo = vsensor[1].Temperature; vsensor[1].TempLastOne = vsensor[1].Temperature; vsensor[1].TempLast = vsensor[1].Temperature;
                vsensor[1].TempMax = vsensor[1].Temperature; vsensor[1].TempMin = vsensor[1].Temperature; vsensor[1].TempAvg = vsensor[1].Temperature;
            }
            else
            {
                if (Properties.Settings.Default.Language == "English")
                {
                    MessageBox.Show("Read temperature failed , please check.");
                }
                else if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("读取温度失败,请检查");
                }
                return;
            }
            // The version is fetched only once per reader start, before the loop, and the log
            // folder is created if it is missing.
            GetVersion(openDevice, OutputLength, InputLength);
            Directory.CreateDirectory(sFolder);
            // The name is built from local time fields without zero padding: year, "Y", month,
            // "M", day, "D", hour, "h", minute, "m", second, "s.csv". A month of 3 yields "3M",
            // not "03M".
            string logFilePath = DateTime.Now.Year.ToString() + "Y" + DateTime.Now.Month.ToString() + "M" + DateTime.Now.Day.ToString() + "D" + DateTime.Now.Hour.ToString() + "h" + DateTime.Now.Minute.ToString() + "m" + DateTime.Now.Second.ToString() + "s.csv";
            // The writer stays open for the thread's life and is handed to AddDataGridViewRow,
            // which writes one line per reading and flushes at once, so a killed process keeps
            // every row written so far. Encoding.Default is the system ANSI code page.
            StreamWriter writer = new StreamWriter(sFolder + "\\" + logFilePath, false, Encoding.Default);

            while (true)
            {
                // Recovery after a failed write: each loop reopens the device, and clearing
                // isshowbl once it is found lets the next failure show its message again.
                if (isshowbl)
                {
                    openDevice = MyDLL.OpenUSBDevice(Form1.vid, Form1.pid);
                    if (openDevice.ToInt32() != -1)
                    {
                        isshowbl = false;
                    }
                }
                /*读取第二次的值*/
                if (MyDLL.WriteUSB(openDevice, OutputBuffer, OutputLength, ref nBytesWritten))
                {
                    // Fresh reading for this cycle; the same byte positions as the first read are
                    // decoded below.
                    MyDLL.ReadUSB(openDevice, readbuffer, InputLength, ref nBytesRead);

                    double currentInTempValue = 0;
                    double currentOutTempValue = 0;
                    bool insidevalid = false;
                    bool outsidevalid = false;
                    // Only the Celsius branch shifts the TempLast* history; the Fahrenheit branch
                    // updates just the current value.
                    if (bUnits)
                    {
                        vsensor[0].TempLastFive = vsensor[0].TempLastFour; vsensor[0].TempLastFour = vsensor[0].TempLastThree;
                        vsensor[0].TempLastThree = vsensor[0].TempLastTwo; vsensor[0].TempLastTwo = vsensor[0].TempLastOne;
                        vsensor[0].TempLastOne = vsensor[0].TempLast; vsensor[0].TempLast = vsensor[0].Temperature;
                        // currentOutTempValue stays in Celsius in both branches. It feeds the
                        // range check and OuterTemp, while vsensor[0].Temperature holds the
                        // display-unit value.
                        currentOutTempValue= Convert.ToInt32((256 * readbuffer[5]) + readbuffer[6]) * 0.25 + vsensor[0].TempCorrection;
                        vsensor[0].Temperature = Convert.ToInt32((256 * readbuffer[5]) + readbuffer[6]) * 0.25 + vsensor[0].TempCorrection;
                    }
                    else
                    {
                        currentOutTempValue = Convert.ToInt32((256 * readbuffer[5]) + readbuffer[6]) * 0.25 + vsensor[0].TempCorrection;
                        vsensor[0].Temperature = (Convert.ToInt32((256 * readbuffer[5]) + readbuffer[6]) * 0.25 + vsensor[0].TempCorrection) * 1.8 + 32;
                    }

                    // Valid thermocouple range is 0 < °C < 1023, both ends excluded. An invalid
                    // reading is still displayed and logged (as "Overflow"), but it does not touch
                    // the curve bounds, the extrema or the average.
                    if (currentOutTempValue > 0 && currentOutTempValue < 1023)
                    {
                        if (maxcurvevalue < vsensor[0].Temperature)
                        {
                            maxcurvevalue = vsensor[0].Temperature;
                        }
                        if (mincurvevalue > vsensor[0].Temperature)
                        {
                            mincurvevalue = vsensor[0].Temperature;
                        }
                        outsidevalid = true;
                        if (outtempcount > 1)
                        {
                            vsensor[0].TempMax = vsensor[0].Temperature > vsensor[0].TempMax ? vsensor[0].Temperature : vsensor[0].TempMax;
                            vsensor[0].TempMin = vsensor[0].Temperature < vsensor[0].TempMin ? vsensor[0].Temperature : vsensor[0].TempMin;
                            // Running mean: avg += (x - avg) / n. Trace: avg 20 with n = 2 and x =
                            // 22 gives 21; then n = 3 and x = 24 gives 21 + 1 = 22, the mean of
                            // 20, 22 and 24.
                            vsensor[0].TempAvg = (vsensor[0].Temperature - vsensor[0].TempAvg) / outtempcount + vsensor[0].TempAvg;
                        }
                        else
                        {
                            // On the first valid reading in the loop, n is 1, so the statistics
                            // restart from this value and the seed from before the loop is
                            // dropped.
                            vsensor[0].TempMax = vsensor[0].TempMin = vsensor[0].TempAvg = vsensor[0].Temperature;
                        }
                    }
                    vsensor[0].Time = DateTime.Now.ToString();

                    /*实时温度*/
                    double currentValue = 0.0;
                    // While a new calibration settles, the inside value is held for a few loops
                    // instead of being decoded from the device.
                    if (IsSetCalib)
                    {
                        if (count < 3)
                        {
                            count++;
                        }
                        else
                        {
                            IsSetCalib = false;
                        }
                        currentInTempValue = vsensor[1].Temperature;
                    }
                    else
                    {
                        if (readbuffer[3] <= 128)
                        {
                            // Same decoding as at start-up, but with vsensor[1].TempCorrection
                            // added, so the correction is applied in Celsius before any unit
                            // conversion.
                            currentValue = readbuffer[3] + (((readbuffer[4] >> 4) & 15) * 0.0625) + vsensor[1].TempCorrection;
                        }
                        else
                        {
                            // Negative branch of the same two's-complement decoding, plus the
                            // correction.
                            currentValue = -1 * (Convert.ToDouble(256 - readbuffer[3]) + (((~((readbuffer[4] >> 4) & 15)) + 1) * 0.0625)) + vsensor[1].TempCorrection;
                        }

                        currentInTempValue = currentValue;

                    }
                    // In Celsius, the history is shifted and the new value stored as is; in
                    // Fahrenheit, only the current value is converted (x * 1.8 + 32).
                    if (bUnits)
                    {
                        vsensor[1].TempLastFive = vsensor[1].TempLastFour; vsensor[1].TempLastFour = vsensor[1].TempLastThree;
                        vsensor[1].TempLastThree = vsensor[1].TempLastTwo; vsensor[1].TempLastTwo = vsensor[1].TempLastOne;
                        vsensor[1].TempLastOne = vsensor[1].TempLast; vsensor[1].TempLast = vsensor[1].Temperature;
                        vsensor[1].Temperature = currentInTempValue;
                    }
                    else
                    {
                        vsensor[1].Temperature = currentInTempValue * 1.8 + 32;
                    }

                    // Valid inside range is -40 < °C < 120, both ends excluded; the same gate
                    // controls the curve bounds, the statistics and the advance of iloglinecount.
                    if (currentInTempValue > -40 && currentInTempValue < 120)
                    {
                        insidevalid = true;
                        if (maxcurvevalue < vsensor[1].Temperature)
                        {
                            maxcurvevalue = vsensor[1].Temperature;
                        }
                        if (mincurvevalue > vsensor[1].Temperature)
                        {
                            mincurvevalue = vsensor[1].Temperature;
                        }

                        if (iloglinecount > 1)
                        {
                            vsensor[1].TempMax = vsensor[1].Temperature > vsensor[1].TempMax ? vsensor[1].Temperature : vsensor[1].TempMax;
                            vsensor[1].TempMin = vsensor[1].Temperature < vsensor[1].TempMin ? vsensor[1].Temperature : vsensor[1].TempMin;
                            // Same running mean as the thermocouple channel, but divided by
                            // iloglinecount, the valid inside count.
                            vsensor[1].TempAvg = (vsensor[1].Temperature - vsensor[1].TempAvg) / iloglinecount + vsensor[1].TempAvg;
                        }
                        else
                        {
                            vsensor[1].TempMax = vsensor[1].TempMin = vsensor[1].TempAvg = vsensor[1].Temperature;
                        }
                    }
                    vsensor[1].Time = DateTime.Now.ToString();
                    // Flipped on every successful read, so ChangeRealTemperature alternates
                    // between alarm colours (true) and plain blue (false).
                    bl = !bl;
                    ChangeTemperature ChangeRealT = new ChangeTemperature(ChangeRealTemperature);
                    object[] paramsChange = new object[]{vsensor[0].Temperature,vsensor[0].TempMax,vsensor[0].TempMin,vsensor[0].TempAvg
                                                        ,vsensor[1].Temperature,vsensor[1].TempMax,vsensor[1].TempMin,vsensor[1].TempAvg,bl};
                    // The doubles are boxed into the object array now, so the UI thread shows this
                    // cycle's values even if the reader has moved on when the post runs.
                    this.BeginInvoke(ChangeRealT, paramsChange);
                    ChangeDataGridViewRow addrow = new ChangeDataGridViewRow(AddDataGridViewRow);
                    // The row number is the count of valid inside readings, so consecutive rows
                    // share a number while the inside channel is out of range.
                    object[] paramsRow = new object[] { iloglinecount.ToString(), vsensor[0].Time, vsensor[0].Temperature, vsensor[1].Temperature, writer };
                    this.BeginInvoke(addrow, paramsRow);

                    if (currentOutTempValue > 0 && currentOutTempValue < 1023)
                    {
                        // Stored in Celsius whatever the display unit, because checkeAlarmByValue
                        // compares it with the Celsius alarm limits.
                        this.OuterTemp = Math.Round(currentOutTempValue, 2);
                    }
                    else
                    {
                        this.OuterTemp = null;
                    }
                    if (currentInTempValue > -40 && currentInTempValue < 120)
                    {
                        this.InnerTemp = Math.Round(currentInTempValue, 2);
                    }
                    else
                    {
                        this.InnerTemp = null;
                    }

                    // DrawCurve runs on a thread-pool thread; EndInvoke waits for it and copies
                    // back the incremented HorizontalPoint through the ref parameter, so each
                    // reading gets the next x position.
                    AddTeechart ATeechart = new AddTeechart(DrawCurve);
                    IAsyncResult runFlag = ATeechart.BeginInvoke(ref HorizontalPoint, null, null);
                    ATeechart.EndInvoke(ref HorizontalPoint, runFlag);

                    // The counters advance only after a valid reading, which keeps them equal to 1
                    // + the number of samples in each channel's average.
                    if (insidevalid)
                    {
                        try
                        {
                            iloglinecount++;
                        }
                        catch (Exception)
                        {
                            iloglinecount = 2;
                        }
                        
                    }

                    if (outsidevalid)
                    {
                        try
                        {
                            outtempcount++;
                        }
                        catch (Exception)
                        {
                            outtempcount = 2;
                        }
                    }
                        
                }
                else
                {
                    // A failed write shows the message once, then sets isshowbl so the following
                    // loops try to reopen the device quietly.
                    if (!isshowbl)
                    {
                        if (Properties.Settings.Default.Language == "English")
                        {
                            MessageBox.Show("input data failed , please check.");
                        }
                        else if (Properties.Settings.Default.Language == "简体中文")
                        {
                            MessageBox.Show("输入设备数据失败,请检查");
                        }
                        isshowbl = true;
                    }

                }
                //休眠
                int sleepS = Properties.Settings.Default.TimeS * 1000;
                // The interval is read from settings on every cycle, so btnSet_Click takes effect
                // after the current sleep. Example: H = 0, M = 1, S = 30 gives 60000 + 30000 =
                // 90000 ms. The largest values the controls allow (24, 60, 60) give 90,060,000 ms,
                // well inside int.
                int sleepM = Properties.Settings.Default.TimeM * 60 * 1000;
                int sleepH = Properties.Settings.Default.TimeH * 60 * 60 * 1000;
                int sleeptime = sleepS + sleepM + sleepH;
                Thread.Sleep(sleeptime);
            }
        }
        #endregion

        #region 加载配置信息
        public void LoadData()
        {
            // Fills every control from saved settings and then re-runs the checkbox handlers so
            // that timers and group states match the loaded values. Each NumericUpDown and the
            // scroll bar throw ArgumentOutOfRangeException if a saved value lies outside their
            // Minimum..Maximum.
            this.Text += SoftVersion;//软件名称+版本
            tBFolder.Text = Properties.Settings.Default.SavePath;//保存日志路径

            int timeS = Properties.Settings.Default.TimeS;
            nudtimeS.Value = (decimal)timeS;
            int timeM = Properties.Settings.Default.TimeM;
            nudtimeM.Value = (decimal)timeM;
            int timeH = Properties.Settings.Default.TimeH;
            nudtimeH.Value = (decimal)timeH;

            cBLanguage.Text = Properties.Settings.Default.Language;


            #region 报警设置

            // Alarm limits are saved in Celsius and converted only for display: a saved 30 shows
            // as 30 * 1.8 + 32 = 86 when the unit is Fahrenheit.
            if (Properties.Settings.Default.Units)
            {
                txtnzLowerTemp.Text = Properties.Settings.Default.NzLowerTemp.ToString();
                txtnzUpperTemp.Text = Properties.Settings.Default.NzUpperTemp.ToString();
                txtrdLowerTemp.Text = Properties.Settings.Default.RdLowerTemp.ToString();
                txtrdUpperTemp.Text = Properties.Settings.Default.RdUpperTemp.ToString();
            }
            else
            {
                txtnzLowerTemp.Text = (Properties.Settings.Default.NzLowerTemp * 1.8 + 32).ToString();
                txtnzUpperTemp.Text = (Properties.Settings.Default.NzUpperTemp * 1.8 + 32).ToString();
                txtrdLowerTemp.Text = (Properties.Settings.Default.RdLowerTemp * 1.8 + 32).ToString();
                txtrdUpperTemp.Text = (Properties.Settings.Default.RdUpperTemp * 1.8 + 32).ToString();
            }

            #endregion

            #region 发送邮箱的设置
            tbx_sendEMailName.Text = Properties.Settings.Default.SendEmailName;
            comboBox_emailType.Text = Properties.Settings.Default.SendEmailAddress;
            textBox4.Text = Properties.Settings.Default.SendEmailSTMP;
            tbx_sendEMailPassword.Text = Properties.Settings.Default.SendEmailPwd;
            hScrollBar_EmailInterval.Value = Properties.Settings.Default.Email_hScrollBar;
            txtreceviceEmailName.Text = Properties.Settings.Default.ReceiverEmail1;
            txtrecvName.Text = Properties.Settings.Default.ReceiverEmailName1;
            txtreceviceEmailName2.Text = Properties.Settings.Default.ReceiverEmail2;
            txtrecvName2.Text = Properties.Settings.Default.ReceiverEmailName2;
            ckb_AlarmSend.Checked = Properties.Settings.Default.IsAlarmEmail;
            ckb_1by1.Checked = Properties.Settings.Default.IsSendEmail;
            txtsubject.Text = Properties.Settings.Default.Subject;
            txtAddRemarks.Text = Properties.Settings.Default.AddRemarks;
            hScrollBar_EmailInterval.Value = Properties.Settings.Default.Email_hScrollBar;
            txtreceviceEmailName.Text = Properties.Settings.Default.ReceiverEmail1;
            txtrecvName.Text = Properties.Settings.Default.ReceiverEmailName1;
            txtreceviceEmailName2.Text = Properties.Settings.Default.ReceiverEmail2;
            txtrecvName2.Text = Properties.Settings.Default.ReceiverEmailName2;
            ckbEmailenable.Checked = Properties.Settings.Default.ISEnabledEmail;
            txtUserName.Text = Properties.Settings.Default.EmailUserName;
            txtport.Text = Properties.Settings.Default.SmtpPort + "";
            #endregion

            // Timer intervals and the progress bar maximum must be set before the click handlers
            // below enable the timers.
            hScrollBar2EmailTimerInterval();
            // Calling the click handlers directly applies the loaded states. If email is disabled,
            // every mode and timer is switched off and saved off. When both modes were saved on,
            // ckb_1by1_Click unchecks the alarm mode, so only continuous sending ends up running.
            ckbEmailenable_Click(null, null);
            if (ckbEmailenable.Checked)
            {
                ckb_AlarmSend_Click(null, null);
                ckb_1by1_Click(null, null);
            }
            if (ckb_AlarmSend.Checked)
            {
                ckb_AlarmSend_Click(null, null);
            }
            if (ckb_1by1.Checked)
            {
                ckb_1by1_Click(null, null);
            }
            // The saved sound choice sets the radio button and timerSound together; RadSound_Click
            // keeps them in step afterwards.
            if (Properties.Settings.Default.SoundAlarm)
            {
                radbtn1.Checked = true;
                timerSound.Enabled = true;                
            }
            else
            {
                radbtn2.Checked = true;
                timerSound.Enabled = false;                
            }
            // The wave file path is resolved against the program folder; SoundPlayer reads the
            // file only when Play is first called.
            player = new SoundPlayer(Application.StartupPath + "\\music\\alert.wav");            
        }
        #endregion

        #region 语言包设置
        /// <summary>
        /// Path of the user remarks XML, set in Form1_Load and also copied into
        /// TEMPerHUM.XMLOperating.xmlpath.
        /// </summary>
        public static string xmlpath = "";
        /// <summary>
        /// 设置语言包
        /// </summary>
        /// <param name="language">传入值为:中文 zh-CHS,英语:en-US</param>
        public void SetLanguageBystr(string language)
        {

            // Applies the language code through SetLanguage.SetLang to one instance of each form
            // type. For frmClient, an existing network window is retranslated and LoginTrue() is
            // called on it; otherwise a new frmClient instance is passed.
            LoginForm loginform = new LoginForm();
            frmClient frm = new frmClient();
            ChangePasswordForm loginCHangePass = new ChangePasswordForm();
            UserInfoForm loginUserInfoForm = new UserInfoForm();
            RegisterForm registerForm = new RegisterForm();
            EditInfoForm editUser = new EditInfoForm();
            EditUserNote useNotes = new EditUserNote();

            SetLanguage.SetLang(language, loginform, typeof(LoginForm));

            //登录状态改变语言提示--也修改未登录的语言提示
            if (client != null)
            {
                SetLanguage.SetLang(language, client, typeof(frmClient));
                client.LoginTrue();
            }
            else
            {
                SetLanguage.SetLang(language, frm, typeof(frmClient));
            }
            SetLanguage.SetLang(language, loginUserInfoForm, typeof(UserInfoForm));
            SetLanguage.SetLang(language, registerForm, typeof(RegisterForm));
            SetLanguage.SetLang(language, editUser, typeof(EditInfoForm));
            SetLanguage.SetLang(language, useNotes, typeof(EditUserNote));
        }
        #endregion

        #region 应用程序退出
        public void Application_ApplicationExit(Object o, EventArgs e)
        {
        }
        #endregion

       

        #region 主界面加载
        /// <summary>
        /// Load order matters. LoadData fills controls and creates the sound player, the language
        /// texts are applied, and the reader is started. Next the unit controls are set while
        /// unitsload is false, so their handlers only flip the flag. Last, the log folder and
        /// remarks XML are prepared.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            LoadData();
            picMSNLoading.Hide();
            picMSNOnline.Hide();
            tVContactor.ExpandAll();
            // A fixed 160×150 size replaces whatever size the resources gave both reading groups.
            gBThermocoupleN.Size = new Size(160, 150);
            gBInsideN.Size = new Size(160, 150);

            if (Properties.Settings.Default.Language == "English")
            {
                ChangeToEnglish();
                SetLanguageBystr("en-US");
            }
            else if (Properties.Settings.Default.Language == "简体中文")
            {
                ChangeToChinese();
                SetLanguageBystr("zh-CHS");
            }
            // rBStart is already checked when the form is built, so setting it again raises no
            // CheckedChanged event; the handler is called directly to start reading.
            rBStart.Checked = true;
            rBStart_CheckedChanged(sender, e);
            if (Properties.Settings.Default.Units == true)
            {
                rBC.Checked = true;
                bUnits = true;
                lbThermocoupleRTS.Text = "C";
                lbInsideRTS.Text = "C";
                lblunits1.Text = "C"; lblunits2.Text = "C"; lblunits3.Text = "C";
                lblunits4.Text = "C"; lblunits5.Text = "C"; lblunits6.Text = "C";
            }
            else if (Properties.Settings.Default.Units == false)
            {
                rBF.Checked = true;
                bUnits = false;
                lbThermocoupleRTS.Text = "F";
                lbInsideRTS.Text = "F";
                lblunits1.Text = "F"; lblunits2.Text = "F"; lblunits3.Text = "F";
                lblunits4.Text = "F"; lblunits5.Text = "F"; lblunits6.Text = "F";
            }
            // From here on, a change of unit radio button converts the statistics and saved-limit
            // displays.
            unitsload = true;
            try
            {
                // With no saved path, a Data folder under My Documents becomes the default and is
                // saved back. File.Exists is false for a folder, so CreateDirectory always runs;
                // it does nothing when the folder is already there.
                string mydocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal); //用代码获取我的文档的路径      
                if (Properties.Settings.Default.SavePath == null || Properties.Settings.Default.SavePath == "")
                {
                    var sf = mydocPath + @"\ObtaFen\TH1000 V2.0\Data";
                    if (!File.Exists(sf))
                    {
                        Directory.CreateDirectory(sf);
                    }
                    Properties.Settings.Default.SavePath = sf;
                    Properties.Settings.Default.Save();
                    sFolder = sf;
                }
                else
                {
                    if (!File.Exists(sFolder))
                    {
                        Directory.CreateDirectory(sFolder);
                    }
                }
                tBFolder.Text = Properties.Settings.Default.SavePath;


                // When the XML file is missing, its folder and an empty file are created first,
                // then CreateXML fills it.
                xmlpath = mydocPath + @"\ObtaFen\TH1000 V2.0\UserRemarks.xml";
                if (!File.Exists(xmlpath))
                {
                    Directory.CreateDirectory(mydocPath + @"\ObtaFen\TH1000 V2.0");
                    File.Create(xmlpath).Close();
                    TEMPerHUM.XMLOperating.CreateXML(xmlpath);
                }
                TEMPerHUM.XMLOperating.xmlpath = xmlpath;

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }
        #endregion

        #region 关闭界面
        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            
            // Logs out the network client, disposes its window if it has a handle, ends the helper
            // process p if it is still running, and finally kills this process. Killing the
            // process stops the reader and email threads at once; logged rows survive because each
            // one is flushed.
            try
            {
                if (Client.IsOnline && client != null)
                {
                    if (client._client != null)
                    {
                        client._client.Logout();
                    }
                    if (client.IsHandleCreated)
                    {
                        client.Dispose();
                    }
                }
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // Runs even after an exception above, so closing the window always terminates the
                // process.
                Process.GetCurrentProcess().Kill();
            }
        }
        #endregion

        /// <summary>
        /// The network service window; null until button1_Click_1 first creates it, and replaced
        /// there if its handle has been destroyed.
        /// </summary>
        private frmClient client;
        /// <summary>
        /// 显示页面实时温度
        /// </summary>
        /// <param name="RealTemperature"></param>
        public void ChangeRealTemperature(double RealTemperature, double RealTemperatureMax, double RealTemperatureMin, double RealTemperatureAve, double InsideT, double InsideTMax, double InsideTMin, double InsideTAve, bool blcolor)
        {

            // The valid ranges are restated in the display unit. In Fahrenheit, 1023 becomes
            // 1873.4, the lower bound 32, 120 becomes 248, and -40 stays -40. Values outside a
            // range show "Overflow"; others show with two decimals.
            double max = 1023;
            double min = 0;
            double inmax = 120;
            double inmin = -40;
            if (!bUnits)
            {
                max = max * 1.8 + 32;
                min = 32;
                inmax = inmax * 1.8 + 32;
                inmin = inmin * 1.8 + 32;
            }

            // Each label is tested against the same exclusive bounds used when the statistics were
            // collected.
            if (RealTemperature > min && RealTemperature < max)
            {
                lbThermocoupleRT.Text = RealTemperature.ToString("F2");
            }
            else
            {
                lbThermocoupleRT.Text = "Overflow";
            }

            if (RealTemperatureMax > min && RealTemperature < max)
            {
                this.lbThermocoupleMax.Text = RealTemperatureMax.ToString("F2");
            }
            else
            {
                lbThermocoupleMax.Text = "Overflow";
            }

            if (RealTemperatureMin > min && RealTemperature < max)
            {
                lbThermocoupleMin.Text = RealTemperatureMin.ToString("F2");
            }
            else
            {
                lbThermocoupleMin.Text = "Overflow";
            }


            if (RealTemperatureAve > min && RealTemperatureAve < max)
            {
                lbThermocoupleAve.Text = RealTemperatureAve.ToString("F2");
            }
            else
            {
                lbThermocoupleAve.Text = "Overflow";
            }

            if (InsideT > inmin && InsideT < inmax)
            {
                lbInsideRT.Text = InsideT.ToString("F2");
            }
            else
            {
                lbInsideRT.Text = "Overflow";
            }

            if (InsideTMax > inmin && InsideTMax < inmax)
            {
                lbInsideMax.Text = InsideTMax.ToString("F2");
            }
            else
            {
                lbInsideMax.Text = "Overflow";
            }

            if (InsideTMin > inmin && InsideTMin < inmax)
            {
                lbInsideMin.Text = InsideTMin.ToString("F2");
            }
            else
            {
                lbInsideMin.Text = "Overflow";
            }

            if (InsideTAve > inmin && InsideTAve < inmax)
            {
                lbInsideAve.Text = InsideTAve.ToString("F2");
            }
            else
            {
                lbInsideAve.Text = "Overflow";
            }

            // Alarm colour: red when a channel is outside its saved limits, green otherwise. Blue
            // on every other reading (blcolor false) makes the labels blink.
            if (blcolor == true)
            {
                // Limits are saved in Celsius, so Fahrenheit values are converted back first: a
                // display of 86 °F becomes 30 °C, which is red against an upper limit of 25.
                double tc = bUnits ? RealTemperature : (RealTemperature - 32) / 1.8;//报警值以摄氏度保存
                double ic = bUnits ? InsideT : (InsideT - 32) / 1.8;
                Color clrRed = tc > Properties.Settings.Default.RdUpperTemp || tc < Properties.Settings.Default.RdLowerTemp ? Color.Red : Color.Green;
                Color clrBlue = ic > Properties.Settings.Default.NzUpperTemp || ic < Properties.Settings.Default.NzLowerTemp ? Color.Red : Color.Green;
                lbThermocoupleRT.ForeColor = clrRed;
                lbThermocoupleMax.ForeColor = clrRed; lbThermocoupleMin.ForeColor = clrRed; lbThermocoupleAve.ForeColor = clrRed;
                lbInsideRT.ForeColor = clrBlue;
                lbInsideMax.ForeColor = clrBlue; lbInsideMin.ForeColor = clrBlue; lbInsideAve.ForeColor = clrBlue;
            }
            else
            {
                lbThermocoupleRT.ForeColor = Color.Blue;
                lbThermocoupleMax.ForeColor = Color.Blue;
                lbThermocoupleMin.ForeColor = Color.Blue;
                lbThermocoupleAve.ForeColor = Color.Blue;
                lbInsideRT.ForeColor = Color.Blue;
                lbInsideMax.ForeColor = Color.Blue;
                lbInsideMin.ForeColor = Color.Blue;
                lbInsideAve.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Unit suffix shared with sendMessageToEmail, which overwrites it with " C" or " F";
        /// AddDataGridViewRow resets it on every call before using it.
        /// </summary>
        String units = "";
        /// <summary>
        /// 向DataGridView中增加一行
        /// </summary>
        /// <param name="sloglinecount">序号</param>
        /// <param name="sdate">时间</param>
        /// <param name="RealTemperature">实时温度</param>
        public void AddDataGridViewRow(string sloglinecount, string sdate, double RealTemperature, double InsideT, StreamWriter fileWriter)
        {
            // Runs on the UI thread, so the grid and the StreamWriter are only touched there. Each
            // reading adds one grid row and one file line such as "5 , <time> , 23.50C , 24.13C",
            // with "Overflow" in place of any value outside its range.
            double max = 1023;
            double min = 0;
            double inmax = 120;
            double inmin = -40;
            if (!bUnits)
            {
                units = "F";
                max = max * 1.8 + 32;
                min = 32;
                inmax = inmax * 1.8 + 32;
                inmin = inmin * 1.8 + 32;
            }
            else
            {
                units = "C";
            }
            // A one-element array passed to String.Join yields its single element unchanged, so
            // the line keeps its " , " separators.
            string[] sValue = new string[1];
            if (RealTemperature > min && RealTemperature < max)
            {
                sValue[0] = sloglinecount + " , " + sdate + " , " + RealTemperature.ToString("F2") + units + " , ";
                if (InsideT > inmin && InsideT < inmax)
                {
                    sValue[0] = sValue[0] + InsideT.ToString("F2") + units;
                    dGVTemperatureLogN.Rows.Add(sloglinecount, sdate, RealTemperature.ToString("F2") + units, InsideT.ToString("F2") + units);
                }
                else
                {
                    sValue[0] = sValue[0] + "Overflow";
                    dGVTemperatureLogN.Rows.Add(sloglinecount, sdate, RealTemperature.ToString("F2") + units, "Overflow");
                }
                
            }
            else
            {
                sValue[0] = sloglinecount + " , " + sdate + " , " + "Overflow" + " , ";
                if (InsideT > inmin && InsideT < inmax)
                {
                    sValue[0] = sValue[0] + InsideT.ToString("F2") + units;
                    dGVTemperatureLogN.Rows.Add(sloglinecount, sdate,  "Overflow",InsideT.ToString("F2") + units);
                }
                else
                {
                    sValue[0] = sValue[0] + "Overflow";
                    dGVTemperatureLogN.Rows.Add(sloglinecount, sdate,"Overflow","Overflow"); 
                }
                
            }

            // Scrolls the grid so the newest row stays visible.
            dGVTemperatureLogN.FirstDisplayedScrollingRowIndex = dGVTemperatureLogN.RowCount - 1;//使显示总是最新行
            fileWriter.WriteLine(String.Join(",", sValue));
            fileWriter.Flush();
        }

        /// <summary>
        /// 绘制温度曲线
        /// </summary>
        /// <param name="HorizontalPoint"></param>
        public void DrawCurve(ref double HorizontalPoint)
        {
            // Runs on a thread-pool thread. It posts the drawing with the current x value and then
            // advances the x value by one, so points land at 0, 1, 2… for as long as the reader
            // runs.
            drawcurvetwo drawcurvetwo = new drawcurvetwo(DrawTemperatureCurvetwo);
            object[] objparam = new object[] { HorizontalPoint };
            this.BeginInvoke(drawcurvetwo, objparam);
            HorizontalPoint = HorizontalPoint + 1;
        }

        //画曲线2
        /// <summary>
        /// 去曲线2数据
        /// 将读取到的外界温度和内存温度值分别加到tchart控件中的两个串口中  
        /// </summary>
        /// <param name="HorizontalPoint"></param>
        public void DrawTemperatureCurvetwo(double HorizontalPoint)
        {
            // vsensor is read when the UI thread runs this method, not when the reading was taken.
            // Series 0 gets the thermocouple and series 1 the inside value, each labelled with the
            // current time as HH-mm-ss, and a point is added only when the value is inside its
            // range.
            double max = 1023;
            double min = 0;
            double inmax = 120;
            double inmin = -40;
            if (!bUnits)
            {
                max = max * 1.8 + 32;
                min = 32;
                inmax = inmax * 1.8 + 32;
                inmin = inmin * 1.8 + 32;
            }
            if (vsensor[0].Temperature > min && vsensor[0].Temperature < max)
            {
                axTChart1.Series(0).AddXY(HorizontalPoint, vsensor[0].Temperature, DateTime.Now.ToString("HH-mm-ss"), 5);
            }
            if (vsensor[1].Temperature > inmin && vsensor[1].Temperature < inmax)
            {
                axTChart1.Series(1).AddXY(HorizontalPoint, vsensor[1].Temperature, DateTime.Now.ToString("HH-mm-ss"), 5);
            }
            // The left axis is padded by 5 display units on each side of the widest valid readings
            // seen so far.
            axTChart1.Axis.Left.SetMinMax(mincurvevalue - 5, maxcurvevalue + 5);
        }

      

        private void StartMSN()
        {
            // Runs on a delegate thread started by btnMSNLoad_Click. It subscribes to the
            // Messenger events and starts a counter thread for the tips label, and Connect blocks
            // until the login finishes. The counter thread is then aborted, and SynchronizeList
            // leads to SynchronizationCompleted. On any failure, the offline controls return and
            // the counter is stopped.
            Thread Tips = null;
            messenger = new Messenger();
            try
            {
                if (!messenger.Connected)
                {
                    //触发联系人载入完成细节  
                    messenger.SynchronizationCompleted += new Messenger.SynchronizationCompletedHandler(messenger_SynchronizationCompleted);
                    //触发有联系人连接到聊天消息  
                    messenger.ConversationCreated += new Messenger.ConversationCreatedHandler(messenger_ConversationCreated);

                    // The tips label counts seconds while Connect blocks; the counter thread is
                    // aborted on both the success and the failure paths.
                    Tips = new Thread(LoadTimeTipsFun);
                    Tips.Start();

                    //登录到MSN  
                    messenger.Connect(MSNname.Text, MSNpassword.Text);
                    // Reached only after Connect returns, so the counter stops as soon as the
                    // login completes.
                    Tips.Abort();
                    ShowLoadString loadstring = new ShowLoadString(ShowLoadingStringTips);
                    object[] paramsLoad = new object[] { MSNname.Text + " is OnLine." };
                    this.BeginInvoke(loadstring, paramsLoad);

                    //发送同步所有联系人的请求  
                    messenger.SynchronizeList();
                }
            }
            catch (Exception)
            {
                ShowLoadString loadstring = new ShowLoadString(ShowLoadingStringTips);
                object[] paramsLoad = new object[] { "" };
                this.BeginInvoke(loadstring, paramsLoad);
                this.BeginInvoke(new ShowOffline(ShowOfflinepic));
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("登录失败，请重新登录");
                }
                else
                {
                    MessageBox.Show("Login failed ，Please try again.");
                }
                if (Tips != null)
                {
                    Tips.Abort();
                }
            }
        }

        //获取实时温度并触发
        private void messenger_ConversationCreated(Messenger sender, ConversationEventArgs e)
        {
            //触发联系人进入会话  
            e.Conversation.ContactJoin += new Conversation.ContactJoinHandler(Conversation_ContactJoin);
            //触发接收到消息  
            e.Conversation.MessageReceived += new Conversation.MessageReceivedHandler(Conversation_MessageReceived);
        }

        private void Conversation_MessageReceived(Conversation sender, MessageEventArgs e)
        {
            // A message of exactly "1" gets a table of current, max, min and average values for
            // both channels in the saved language. Any other text gets the instruction to send 1,
            // and a null vsensor[0] gets a "not reading" reply.
            if (e.Message.Text == "1")
            {
                if (vsensor[0] == null)
                {
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        sender.SendMessage("未找到设备或者尚未开始读取温度，请检查。");
                    }
                    if (Properties.Settings.Default.Language == "English")
                    {
                        sender.SendMessage("Can't find divice or not begin to read temperature,please check device.");
                    }
                }
                else
                {
                    string strsender = "";
                    if (Properties.Settings.Default.Language == "English")
                    {
                        strsender = strsender + "Thermocouple  " + vsensor[0].Temperature.ToString("F2") + "         "
                        + vsensor[0].TempMax.ToString("F2") + "  " + vsensor[0].TempMin.ToString("F2") + "   " + vsensor[0].TempAvg.ToString("F2") +
                     "\nInside                   " + vsensor[1].Temperature.ToString("F2") + "         "
                       + vsensor[1].TempMax.ToString("F2") + "  " + vsensor[1].TempMin.ToString("F2") + "   " + vsensor[1].TempAvg.ToString("F2") + "\n";
                        sender.SendMessage("Name                  RealTime  Max  Min  Average\n" + strsender);
                    }
                    else if (Properties.Settings.Default.Language == "简体中文")
                    {
                        strsender = strsender + "热电偶 " + vsensor[0].Temperature.ToString("F2") + "    " + vsensor[0].TempMax.ToString("F2") + "  " + vsensor[0].TempMin.ToString("F2") + "   " + vsensor[0].TempAvg.ToString("F2") +
                                                "\n内置   " + vsensor[1].Temperature.ToString("F2") + "    " + vsensor[1].TempMax.ToString("F2") + "  " + vsensor[1].TempMin.ToString("F2") + "   " + vsensor[1].TempAvg.ToString("F2") + "\n";
                        sender.SendMessage("名称  实时温度 最大温度 最小温度 平均温度\n" + strsender);
                    }
                }
            }
            else
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    sender.SendMessage("实时温度发送1");
                }
                else if (Properties.Settings.Default.Language == "English")
                {
                    sender.SendMessage("view realtime temperature please send  1");
                }
            }
        }

        private void Conversation_ContactJoin(Conversation sender, ContactEventArgs e)
        {
            if (Properties.Settings.Default.Language == "简体中文")
            {
                sender.SendMessage("实时温度发送1");
            }
            else if (Properties.Settings.Default.Language == "English")
            {
                sender.SendMessage("view realtime temperature please send  1");
            }
        }

        /// <summary>
        /// Raised by the Messenger, not on the UI thread, so the status picture and every contact
        /// node are changed through BeginInvoke.
        /// </summary>
        private void messenger_SynchronizationCompleted(Messenger sender, EventArgs e)
        {
            messenger.Owner.Status = MSNStatus.Online;
            this.BeginInvoke(new ShowOnlinepic(OnlinePicShow));

            //发送联系人并从所有联系人节点中删除空的联系人  
            foreach (Contact cont in messenger.AllList)
            {
                // Each contact is posted with the placeholder key "null" to delete; only the first
                // delete finds that node, and later calls just add names.
                addtree ADDTree = new addtree(addAllContactor);
                object[] paramtree = new object[] { "allcontactors", "null", cont.Name };
                this.BeginInvoke(ADDTree, paramtree);
            }
        }
        #region 登录或者退出
        /// <summary>
        /// 登录
        /// </summary>
        private void btnMSNLoad_Click(object sender, EventArgs e)
        {
           
            try
            {
                // Login needs a network connection, a user name containing "@" and a password of
                // at least 6 characters. The inputs are then hidden behind a loading picture while
                // StartMSN runs asynchronously.
                int iInternetState = 0;
                var flag=InternetGetConnectedState(ref iInternetState, 0);
                if (flag)
                {

                    // The only checks are an "@" anywhere in the name and Length > 5, so "a@" with
                    // password "123456" passes on to the server.
                    if (MSNname.Text.Contains("@") && MSNpassword.Text.Length > 5)
                    {
                        messenger = new Messenger();
                        MSNname.Hide();
                        MSNpassword.Hide();
                        picMSNOffline.Hide();
                        picMSNOnline.Hide();
                        picMSNLoading.Show();
                        lloadTimeTips.Show();
                        MSNLoad msnload = new MSNLoad(StartMSN);
                        msnload.BeginInvoke(null, null);

                    }
                    else
                    {
                        if (Properties.Settings.Default.Language == "简体中文")
                        {
                            MessageBox.Show("用户名或者密码无效，请重新输入");
                        }
                        else if (Properties.Settings.Default.Language == "English")
                        {
                            MessageBox.Show("User name or password is invalid，Please Re-enter.");
                        }
                    }
                }
                else
                {
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("网络连接异常，请检查。");
                    }
                    else if (Properties.Settings.Default.Language == "English")
                    {
                        MessageBox.Show("Network Connection Exception, Please Check.");
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnMSNlogout_Click(object sender, EventArgs e)
        {
            // Acts only when the tips label has text and the messenger is connected; it sets the
            // status offline, closes the connection and restores the login inputs and the
            // placeholder contact node.
            if (lloadTimeTips.Text != ""&&messenger.Connected)
            {
                messenger.Owner.Status = MSNStatus.Offline;
                messenger.CloseConnection();
                picMSNOnline.Hide();
                picMSNOffline.Show();
                MSNname.Show();
                MSNpassword.Show();
                lloadTimeTips.Hide();
                // The search runs over all levels by key; index 0 relies on the "allcontactors"
                // root node that the form builds at start-up.
                TreeNode[] arrRootnodes = tVContactor.Nodes.Find("allcontactors", true);
                arrRootnodes[0].Nodes.Clear();
                arrRootnodes[0].Nodes.Add("null", Properties.Settings.Default.Language == "简体中文" ? "空" : "Null");
            }
        }
        #endregion

        #region 窗体实时变化-委托回调

        private void OnlinePicShow()
        {
            picMSNLoading.Hide();
            picMSNOnline.Show();
        }
        /// <summary>
        /// Removes the child with key SdelChild (RemoveByKey does nothing when no child has that
        /// key) and then adds SaddChild as a new child text.
        /// </summary>
        private void addAllContactor(string Sroot, string SdelChild, string SaddChild)
        {
            TreeNode[] arrRootnodes = tVContactor.Nodes.Find(Sroot, true);
            arrRootnodes[0].Nodes.RemoveByKey(SdelChild);
            arrRootnodes[0].Nodes.Add(SaddChild);
        }

        private void ShowOfflinepic()
        {
            picMSNLoading.Hide();
            picMSNOnline.Hide();
            picMSNOffline.Show();
            MSNname.Show();
            MSNpassword.Show();
            lloadTimeTips.Hide();
        }
        #endregion

        #region 登录加载动画

        /// <summary>
        /// Loops until StartMSN aborts it, posting "n     Loading......" once a second, with n
        /// counting up from 1. Its local count is separate from the field of the same name.
        /// </summary>
        private void LoadTimeTipsFun()
        {
            string stip = "";
            int count = 1;
            while (true)
            {
                stip = count.ToString() + "     Loading......";
                ShowLoadString loadstring = new ShowLoadString(ShowLoadingStringTips);
                object[] paramsLoad = new object[] { stip };
                this.BeginInvoke(loadstring, paramsLoad);
                count++;
                Thread.Sleep(1000);

            }
            
        }

        /// <summary>
        /// 设置状态加载
        /// </summary>
        /// <param name="Svalue"></param>
        private void ShowLoadingStringTips(string Svalue)
        {
            lloadTimeTips.Text = Svalue;
        }

        #endregion

        /// <summary>
        /// 停止读取温度
        /// </summary>
        private void rBStop_CheckedChanged(object sender, EventArgs e)
        {
            // Suspends the reader (a paused reader keeps its log file and statistics). When the
            // network client is online with its timer2 running, its button3_Click_1 handler is
            // also called.
            try
            {
                if (rBStop.Checked)
                {
                    if (thRead != null)
                    {
                        thRead.Suspend();
                        if (Client.IsOnline && client.timer2.Enabled)//当在线时停止数据发送
                        {
                            client.button3_Click_1(null, null);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            
        }
        #region 切换语言
        /// <summary>
        /// 语言选择
        /// </summary>
        private void cBLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the choice, retranslates this form and the other forms, and sends the language
            // name with code 103 to the helper process if it is running.
            if (cBLanguage.SelectedItem.ToString() == "English")
            {
                Properties.Settings.Default.Language = "English";
                ChangeToEnglish();
                SetLanguageBystr("en-US");
                // p is the helper started by StartSkype; SkypeHandle is the window handle it
                // reported through WM_COPYDATA.
                if (p != null && !p.HasExited)
                {
                    ProcessMessage.SendMsg(SkypeHandle, "English", 103);
                }
            }
            else if (cBLanguage.SelectedItem.ToString() == "简体中文")
            {
                Properties.Settings.Default.Language = "简体中文";
                ChangeToChinese();
                SetLanguageBystr("zh-CHS");
                if (p != null && !p.HasExited)
                {
                    ProcessMessage.SendMsg(SkypeHandle, "Chinese", 103);
                }
            }
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// 英文翻译
        /// </summary>
        public void ChangeToEnglish()
        {
            // Fixed English captions for every visible control. Column headers go by index 0 to 3,
            // and the tree texts target the root and its first child.
            gbtimeset.Text = "Read interval set";
            btnSet.Text = "Set";

            gBThermocoupleN.Text = "Thermocouple";
            lbThermocoupleMaxN.Text = "Max Temp:";
            lbThermocoupleMinN.Text = "Min Temp:";
            lbThermocoupleAveN.Text = "Avg Temp:";
            rBStart.Text = "Start";
            rBStop.Text = "Pause";
            btnQuit.Text = "Exit";

            dGVTemperatureLogN.Columns[0].HeaderText = "Number";
            dGVTemperatureLogN.Columns[1].HeaderText = "Date";
            dGVTemperatureLogN.Columns[2].HeaderText = "Thermocouple";
            dGVTemperatureLogN.Columns[3].HeaderText = "Inside";


            btnMSNLoad.Text = "Log In";
            btnMSNlogout.Text = "Log Out";
            tVContactor.Nodes[0].Text = "All Contacter";
            tVContactor.Nodes[0].Nodes[0].Text = "Null";

            gBInsideN.Text = "Inside";
            lbInsideMaxN.Text = "Max Temp:";
            lbInsideMinN.Text = "Min Temp:";
            lbInsideAveN.Text = "Avg Temp:";

            tabPage1.Text = "Log";
            tabPage2.Text = "Curve";

            gBWrBtoSS.Text = "Control";
            tabPage4.Text = "Setting";
            btnSelectFolder.Text = "Select Log Folder";
            gBCalibration.Text = "Setting  Calibration";
            btnApplyC.Text = "save";
            lbThermocoupleSet.Text = "Thermocouple";
            lbInsideSet.Text = "Inside";
            rBC.Text = "C";
            rBF.Text = "F";
            gBUnits.Text = "Units Controls";

            #region 报警设置
            gbAlarmSetNz.Text = "The Inside temperature alarm set";
            gbAlarmSetRd.Text = "The thermocouple temperature alarm set";
            lblLowerSetNz.Text = "Lower limit alarm value:";
            lblUpperSetNz.Text = "Upper limit alarm value:";
            lblLowerSetRd.Text = "Lower limit alarm value:";
            lblUpperSetRd.Text = "Upper limit alarm value:";
            btnRdAlarmSet.Text = "Set";
            btnNzAlarmSet.Text = "Set";
            #endregion

            #region 发送Email设置
            gbSendEmailSet.Text = "Transceiver mailbox setup";
            gbsendinterval.Text = "send interval";
            gbsendmode.Text = "send mode";
            gbsucceed.Text = "succeed rate";
            gbtime1s.Text = "remaining time";

            gbrecEmailSet.Text = "receiver email";

            lblAddress.Text = "Email Address:";
            lblpwd.Text = "Password:";
            lblsubject.Text = "Subject:";
            lblremarks.Text = "Add remarks:";
            ckb_1by1.Text = "continuous";
            ckb_AlarmSend.Text = "when alarm";
            ckbEmailenable.Text = "email send enabled";
            btn_applyemail.Text = "Save";
            lblrecEmail1.Text = "TO1";
            lblrecEmail2.Text = "TO2";
            lblrecName1.Text = "Name1";
            lblrecName2.Text = "Name2";

            #endregion

            btnNetworkServices.Text = "Network Services";
            groupBox1.Text = "Device version";
            lblTimeSetH.Text = "Hour";
            lblTimeSetM.Text = "Minute";
            lblTimeSetS.Text = "Seconds";
            lblMSNID.Text = "ID:";
            lblMSNPasswrod.Text = "Password:";
            


            lblUserName.Text = "User Name:";
            lblport.Text = "SMTP Port:";

            gbStartAl.Text = "Sound Alarm";
            radbtn1.Text = "start";
            radbtn2.Text = "stop";
        }
        /// <summary>
        /// 中文翻译
        /// </summary>
        public void ChangeToChinese()
        {
            // Chinese counterpart of ChangeToEnglish; it covers the same controls, indexes and
            // tree nodes.
            gbtimeset.Text = "时间间隔设置";
            btnSet.Text = "设置";

            gBThermocoupleN.Text = "热电偶";
            lbThermocoupleMaxN.Text = "温度最大值:";
            lbThermocoupleMinN.Text = "温度最小值:";
            lbThermocoupleAveN.Text = "温度平均值:";
            rBStart.Text = "开始测温";
            rBStop.Text = "暂停测温";
            btnQuit.Text = "退出";

            dGVTemperatureLogN.Columns[0].HeaderText = "编号";
            dGVTemperatureLogN.Columns[1].HeaderText = "日期";
            dGVTemperatureLogN.Columns[2].HeaderText = "热电偶温度";
            dGVTemperatureLogN.Columns[3].HeaderText = "内置温度";


            btnMSNLoad.Text = "登陆";
            btnMSNlogout.Text = "注销";
            tVContactor.Nodes[0].Text = "所有联系人";
            tVContactor.Nodes[0].Nodes[0].Text = "空";

            gBInsideN.Text = "内置";
            lbInsideMaxN.Text = "温度最大值:";
            lbInsideMinN.Text = "温度最小值:";
            lbInsideAveN.Text = "温度平均值:";
            tabPage1.Text = "日志";
            tabPage2.Text = "图表";

            gBWrBtoSS.Text = "测温控制";
            tabPage4.Text = "设定";
            btnSelectFolder.Text = "选择日志保存目录";
            gBCalibration.Text = "校准设定区";
            btnApplyC.Text = "保存";
            lbThermocoupleSet.Text = "热电偶";
            lbInsideSet.Text = "内置";
            rBC.Text = "摄氏度C";
            rBF.Text = "华氏度F";
            gBUnits.Text = "单位控制";
            #region 报警设置
            gbAlarmSetNz.Text = "内置温度报警设置";
            gbAlarmSetRd.Text = "热电偶温度报警设置";
            lblLowerSetNz.Text = "下限报警值:";
            lblUpperSetNz.Text = "上限报警值:";
            lblLowerSetRd.Text = "下限报警值:";
            lblUpperSetRd.Text = "上限报警值:";
            btnRdAlarmSet.Text = "设置";
            btnNzAlarmSet.Text = "设置";
            #endregion

            #region 发送Email设置
            gbSendEmailSet.Text = "发送邮箱设置";
            gbsendinterval.Text = "发送邮件时间间隔";
            gbsendmode.Text = "发送模式";
            gbsucceed.Text = "成功率";
            gbtime1s.Text = "剩余时间";
            gbrecEmailSet.Text = "接收邮箱设置";

            lblAddress.Text = "邮箱地址:";
            lblpwd.Text = "邮箱密码：";
            lblsubject.Text = "标题:";
            lblremarks.Text = "添加内容:";
            ckb_1by1.Text = "连续发送";
            ckb_AlarmSend.Text = "报警发送";
            ckbEmailenable.Text = "启用发送邮件";
            btn_applyemail.Text = "保存";
            lblrecEmail1.Text = "接收Email地址1";
            lblrecEmail2.Text = "接收Email地址2";
            lblrecName1.Text = "名称1";
            lblrecName2.Text = "名称2";
            #endregion

            btnNetworkServices.Text = "网络服务";
            groupBox1.Text = "设备版本";
            lblTimeSetH.Text = "时";
            lblTimeSetM.Text = "分";
            lblTimeSetS.Text = "秒";
            lblMSNID.Text = "用户名:";
            lblMSNPasswrod.Text = "密 码:";

            lblUserName.Text = "用户名：";
            lblport.Text = "SMTP端口：";

            gbStartAl.Text = "声音报警";
            radbtn1.Text = "启动";
            radbtn2.Text = "停止";
        }
        #endregion

        #region 退出功能
        /// <summary>
        /// 点击退出
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            // Same shutdown path as Form1_FormClosed: log out and dispose the network client, end
            // the helper process, then always kill this process in the finally block.
            try
            {
                if (Client.IsOnline && client!=null)
                {
                    if (client._client != null)
                    {
                        client._client.Logout();
                    }                    
                    if (client.IsHandleCreated)
                    {
                        client.Dispose();
                    }
                    
                }
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                }
            }
            catch (Exception)
            {
                
            }
            finally
            {
                Process.GetCurrentProcess().Kill();
            }
        }
        #endregion

        /// <summary>
        /// 选择保存日志路径
        /// </summary>
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            // An empty SelectedPath is treated as no choice. A new folder is saved at once but is
            // used only when the reader next opens a log file, since the current file stays open.
            folderBrowserDialog1.ShowDialog();
            if (folderBrowserDialog1.SelectedPath != "")
            {
                tBFolder.Text = folderBrowserDialog1.SelectedPath;
                this.sFolder = tBFolder.Text;
                Properties.Settings.Default.SavePath = this.sFolder;
                Properties.Settings.Default.Save();
            }

        }

        /// <summary>
        /// 校正设置
        /// </summary>
        private void btnApplyC_Click(object sender, EventArgs e)
        {
            //保存文本值为空时
            if (tBThermocoupleC.Text == "")
            {
                // Empty boxes count as a correction of 0.
                tBThermocoupleC.Text = "0";
            }
            if (tBInsideC.Text == "")
            {
                tBInsideC.Text = "0";
            }

            bool bl = false;
            // In Celsius, both boxes must parse as integers ("1.5" is rejected). In Fahrenheit,
            // any number is accepted, since it only has to survive the conversion to Celsius.
            if (bUnits)
            {
                try
                {
                    Convert.ToInt32(tBThermocoupleC.Text);
                    Convert.ToInt32(tBInsideC.Text);
                }
                catch (Exception)
                {
                    bl = true;
                }
                if (bl)
                {
                    if (Properties.Settings.Default.Language == "English")
                    {
                        MessageBox.Show("Please enter an integer!");
                    }
                    else if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("请输入整数！");
                    }
                    return;
                }
            }
            else
            {
                try
                {
                    Convert.ToInt32((Convert.ToDouble(tBThermocoupleC.Text) - 32) / 1.8);
                    Convert.ToInt32((Convert.ToDouble(tBInsideC.Text) - 32) / 1.8);
                }
                catch (Exception)
                {
                    bl = true;
                }
                if (bl)
                {
                    if (Properties.Settings.Default.Language == "English")
                    {
                        MessageBox.Show("Please enter an integer!");
                    }
                    else if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("请输入整数！");
                    }
                    return;
                }
            }

            // The reader is suspended so it does not use the device while the new corrections are
            // written.
            if (thRead != null)
            {
                thRead.Suspend();//挂起线程                
            }

            double tCalibration = 0.0;
            double iCalibration = 0.0;
            double truetC = 0.0;
            double trueiC = 0.0;

            // Byte 4 receives the inside correction and byte 5 the thermocouple correction times
            // 4, the inverse of the decoding in ThFuncReadTemperature. Celsius example:
            // thermocouple -2 gives 256 - 8 = 248, which decodes back to -8 / 4 = -2.
            byte[] OutputBuffer = { 00, 0x01, 129, 3, 00, 0, 0, 00, 00 };
            string tc = tBThermocoupleC.Text;
            tCalibration = double.Parse(tc);
            iCalibration = double.Parse(tBInsideC.Text);
            if (bUnits)
            {
                if (iCalibration >= 0)
                {
                    OutputBuffer[4] = System.Convert.ToByte(iCalibration);
                }
                else
                {
                    iCalibration = -1 * iCalibration;
                    OutputBuffer[4] = System.Convert.ToByte(256 - iCalibration);
                }
                if (tCalibration >= 0)
                {
                    // Convert.ToByte throws OverflowException outside 0..255, so a thermocouple
                    // value of 64 (giving 256) or an inside value of 256 fails here.
                    OutputBuffer[5] = System.Convert.ToByte(tCalibration * 4);
                }
                else
                {
                    double tNegative = -1 * tCalibration;
                    OutputBuffer[5] = System.Convert.ToByte(256 - (tNegative * 4));
                }
                trueiC = iCalibration;
                truetC = tCalibration;
            }
            else
            {
                // A correction is a temperature difference, so Fahrenheit is only divided by 1.8,
                // with no -32, and rounded to one decimal: 9 °F gives 5.0 and -4 °F gives -2.2.
                // Convert.ToInt32 then rounds to the nearest integer, so -2.2 is stored as byte
                // 256 - 2 = 254.
                trueiC = Math.Round(iCalibration / 1.8, 1);//校正值是温差，小数方式为四舍五入，保留小数点后1位
                truetC = Math.Round(tCalibration / 1.8, 1);

                if (trueiC >= 0)
                {
                    OutputBuffer[4] = System.Convert.ToByte(Convert.ToInt32(trueiC));
                }
                else
                {
                    trueiC = -1 * trueiC;
                    OutputBuffer[4] = System.Convert.ToByte(256 - Convert.ToInt32(trueiC));
                }
                if (truetC >= 0)
                {
                    // Thermocouple: the whole-degree Celsius value times 4, e.g. 9 °F → 5 → byte
                    // 20.
                    OutputBuffer[5] = System.Convert.ToByte(Convert.ToInt32(truetC) * 4);
                }
                else
                {
                    double tNegative = -1 * truetC;
                    OutputBuffer[5] = System.Convert.ToByte(256 - Convert.ToInt32(tNegative) * 4);
                }
            }

            // The device is reopened here on the UI thread with fixed report lengths of 9; if it
            // is missing, the reader is resumed before returning.
            IntPtr openDevice = MyDLL.OpenUSBDevice(vid, pid);
            if (openDevice.ToInt32() == -1)//检测设备
            {
                if (Properties.Settings.Default.Language == "English")
                {
                    MessageBox.Show("No device found!");
                }
                else if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("未找到设备！");
                }
                if (thRead != null)
                {
                    thRead.Resume();
                }
                return;
            }
            UInt16 OutputLength = 9;
            UInt16 InputLength = 9;
            ulong nBytesWritten = 0, nBytesRead = 0;
            byte[] readbuffer2 = new byte[9];
            byte[] OutputBuffer1 ={ 00, 0x01, 133, 3, 1, 00, 0, 00, 00 };
            byte[] readbuffer1 = new byte[9];

            // Three write/read pairs in fixed order: OutputBuffer1, then the correction buffer,
            // then OutputBuffer2, whose reply is read back.
            MyDLL.WriteUSB(openDevice, OutputBuffer1, OutputLength, ref nBytesWritten);
            MyDLL.ReadUSB(openDevice, readbuffer1, InputLength, ref nBytesRead);
            MyDLL.WriteUSB(openDevice, OutputBuffer, OutputLength, ref nBytesWritten);
            MyDLL.ReadUSB(openDevice, readbuffer2, InputLength, ref nBytesRead);

            byte[] OutputBuffer2 = { 00, 0x01, 130, 0, 0, 0, 00, 00, 00 };
            byte[] readbuffer = new byte[9];
            MyDLL.WriteUSB(openDevice, OutputBuffer2, OutputLength, ref nBytesWritten);
            MyDLL.ReadUSB(openDevice, readbuffer, InputLength, ref nBytesRead);
            if (readbuffer[4] <= 127)
            {
                // The thermocouple correction decoded from the reply is replaced right below by
                // the value the user entered.
                vsensor[0].TempCorrection = readbuffer[4] / 4;
            }
            else
            {
                int temp = 256 - readbuffer[4];
                vsensor[0].TempCorrection = -1 * temp / 4;
            }
            // In Celsius, the entered values are kept as typed; in Fahrenheit, they are kept as
            // the rounded whole-degree Celsius values written to the device.
            if (bUnits)
            {
                vsensor[0].TempCorrection = truetC;
                vsensor[1].TempCorrection = trueiC;
            }
            else
            {
                vsensor[0].TempCorrection = Convert.ToInt32(truetC);
                vsensor[1].TempCorrection = Convert.ToInt32(trueiC);
            }

            if (thRead != null)
            {
                thRead.Resume();
            }
            // Makes the reader hold the last inside value for four loops before decoding again.
            IsSetCalib = true;
            count = 0;

            if (Properties.Settings.Default.Language == "English")
            {
                MessageBox.Show("Set successfully,Need to restart the software to take effect!");
            }
            else if (Properties.Settings.Default.Language == "简体中文")
            {
                MessageBox.Show("设置成功,需要重新启动软件才能生效！");
            }

            // Starts a new copy of the executable, logs out the network client, then kills this
            // process so the new copy reads the corrections from the device.
            string file = Application.ExecutablePath;
            Process.Start(file);
            try
            {
                if (Client.IsOnline && client != null)
                {
                    if (client._client != null)
                    {
                        client._client.Logout();
                    }
                    if (client.IsHandleCreated)
                    {
                        client.Dispose();
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 摄氏度
        /// </summary>
        private void rBC_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to Celsius saves the unit and refreshes the suffix labels, the calibration
            // boxes and the alarm boxes from the Celsius settings. With the reader suspended, the
            // running max, min and average are converted from Fahrenheit, e.g. 212 becomes 100.
            // The chart is then cleared, since its points are in the old unit.
            if (rBC.Checked)
            {
                if (unitsload)
                {
                    bUnits = true;
                    Properties.Settings.Default.Units = bUnits;
                    lbThermocoupleRTS.Text = "C";
                    lbInsideRTS.Text = "C";
                    Properties.Settings.Default.Save();
                    if (vsensor[0] != null)//未找到设备时没有读数
                    {
                        tBThermocoupleC.Text = vsensor[0].TempCorrection.ToString();
                        tBInsideC.Text = vsensor[1].TempCorrection.ToString();
                    }
                    lblunits1.Text = "C"; lblunits2.Text = "C"; lblunits3.Text = "C";
                    lblunits4.Text = "C"; lblunits5.Text = "C"; lblunits6.Text = "C";
                    txtrdLowerTemp.Text = Properties.Settings.Default.RdLowerTemp.ToString();
                    txtrdUpperTemp.Text = Properties.Settings.Default.RdUpperTemp.ToString();
                    txtnzLowerTemp.Text = Properties.Settings.Default.NzLowerTemp.ToString();
                    txtnzUpperTemp.Text = Properties.Settings.Default.NzUpperTemp.ToString();
                    if (thRead != null)
                    {
                        thRead.Suspend();
                    }
                    // Only the statistics are converted; each current Temperature is replaced in
                    // the new unit by the reader's next loop.
                    if (vsensor[0] != null)
                    {
                        double tMax = vsensor[0].TempMax;
                        double tMin = vsensor[0].TempMin;
                        double tAvg = vsensor[0].TempAvg;

                        double iMax = vsensor[1].TempMax;
                        double iMin = vsensor[1].TempMin;
                        double iAvg = vsensor[1].TempAvg;
                        vsensor[0].TempMax = (tMax - 32) / 1.8;
                        vsensor[0].TempMin = (tMin - 32) / 1.8;
                        vsensor[0].TempAvg = (tAvg - 32) / 1.8;

                        vsensor[1].TempAvg = (iAvg - 32) / 1.8;
                        vsensor[1].TempMin = (iMin - 32) / 1.8;
                        vsensor[1].TempMax = (iMax - 32) / 1.8;
                    }
                    if (thRead != null)
                    {
                        thRead.Resume();
                    }
                    // The chart is cleared after the reader resumes here, while rBF_CheckedChanged
                    // clears it before resuming.
                    clearcurve();                    
                }
                else
                {
                    unitsload = true;
                }
            }
        }

        /// <summary>
        /// Removes every point from every series; the x counter in the reader keeps counting, so
        /// new points continue from the next x position.
        /// </summary>
        public void clearcurve()
        {
            #region 刷新曲线
            for (int i = 0; i < this.axTChart1.SeriesCount; i++)
            {
                this.axTChart1.Series(i).Clear();
            }
            #endregion
        }

        /// <summary>
        /// 华氏度
        /// </summary>
        private void rBF_CheckedChanged(object sender, EventArgs e)
        {
            // Inverse of rBC_CheckedChanged: saves Fahrenheit, shows limits as x * 1.8 + 32,
            // converts the running statistics the same way while the reader is suspended, and
            // clears the chart.
            if (rBF.Checked)
            {
                if (unitsload)
                {
                    bUnits = false;
                    Properties.Settings.Default.Units = bUnits;
                    lbThermocoupleRTS.Text = "F";
                    lbInsideRTS.Text = "F";
                    Properties.Settings.Default.Save();
                    if (vsensor[0] != null)//未找到设备时没有读数
                    {
                        // Corrections are differences, so they are only scaled by 1.8 and rounded:
                        // 2 °C shows as 3.6 → 4.
                        tBThermocoupleC.Text = Convert.ToInt32(vsensor[0].TempCorrection * 1.8) + "";
                        tBInsideC.Text = Convert.ToInt32(vsensor[1].TempCorrection * 1.8) + "";
                    }
                    lblunits1.Text = "F"; lblunits2.Text = "F"; lblunits3.Text = "F";
                    lblunits4.Text = "F"; lblunits5.Text = "F"; lblunits6.Text = "F";

                    txtrdLowerTemp.Text = (Properties.Settings.Default.RdLowerTemp * 1.8 + 32) + "";
                    txtrdUpperTemp.Text = (Properties.Settings.Default.RdUpperTemp * 1.8 + 32) + "";
                    txtnzLowerTemp.Text = (Properties.Settings.Default.NzLowerTemp * 1.8 + 32) + "";
                    txtnzUpperTemp.Text = (Properties.Settings.Default.NzUpperTemp * 1.8 + 32) + "";
                    if (thRead != null)
                    {
                        thRead.Suspend();
                    }
                    if (vsensor[0] != null)
                    {
                        double tMax = vsensor[0].TempMax;
                        double tMin = vsensor[0].TempMin;
                        double tAvg = vsensor[0].TempAvg;
                        double iMax = vsensor[1].TempMax;
                        double iMin = vsensor[1].TempMin;
                        double iAvg = vsensor[1].TempAvg;

                        vsensor[0].TempMax = (tMax * 1.8 + 32);
                        vsensor[0].TempMin = (tMin * 1.8 + 32);
                        vsensor[0].TempAvg = (tAvg * 1.8 + 32);

                        vsensor[1].TempAvg = (iAvg * 1.8 + 32);
                        vsensor[1].TempMin = (iMin * 1.8 + 32);
                        vsensor[1].TempMax = (iMax * 1.8 + 32);
                    }


                    clearcurve();
                    if (thRead != null)
                    {
                        thRead.Resume();
                    }
                }
                else
                {
                    unitsload = true;
                }
            }
        }

        //控制台中calibration textchange 事件处理函数
        private void CalibrationTextChange(double TCalibration, double ICalibration)
        {
            // Runs on the UI thread when the reader posts the corrections read at start-up; in
            // Fahrenheit, -1 shows as -1.8 → -2.
            if (bUnits)
            {
                tBThermocoupleC.Text = TCalibration.ToString();
                tBInsideC.Text = ICalibration.ToString();
            }
            else
            {
                tBThermocoupleC.Text = Convert.ToInt32(TCalibration * 1.8) + "";
                tBInsideC.Text = Convert.ToInt32(ICalibration * 1.8) + "";
            }
        }



        /// <summary>
        /// 更新时间间隔
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Saves hours, minutes and seconds; the reader picks them up at its next sleep.
            int timeS = (int)nudtimeS.Value;
            int timeM = (int)nudtimeM.Value;
            int timeH = (int)nudtimeH.Value;
            // All three zero would make the reader loop without sleeping, so that choice is
            // refused.
            if (timeS == 0 && timeM == 0 && timeH == 0)
            {
                if (Properties.Settings.Default.Language == "English")
                {
                    MessageBox.Show("Please enter a time!");
                }
                else
                {
                    MessageBox.Show("请输入时间！");
                }
                return;
            }
            Properties.Settings.Default.TimeS = timeS;
            Properties.Settings.Default.TimeM = timeM;
            Properties.Settings.Default.TimeH = timeH;
            Properties.Settings.Default.Save();
            if (Properties.Settings.Default.Language == "English")
            {
                MessageBox.Show("Set successfully!");
            }
            else
            {
                MessageBox.Show("设置成功！");
            }
        }




        #region 发送邮箱事件

        /// <summary>
        /// 发送邮箱类型的更改
        /// </summary>
        private void comboBox_emailType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of the five preset indexes fills textBox4 with an SMTP host and txtaddress with
            // the domain that SendEmail puts after "@" in the sender address; other indexes leave
            // both boxes unchanged.
            switch (comboBox_emailType.SelectedIndex)
            {
                case 0:
                    //hotmail.com
                    textBox4.Text = "smtp.live.com";
                    txtaddress.Text = "live.cn";
                    break;
                case 1:
                    //msn.com
                    textBox4.Text = "smtp.live.com";
                    txtaddress.Text = "msn.com";
                    break;
                case 2:
                    //gmail.com
                    textBox4.Text = "smtp.gmail.com";
                    txtaddress.Text = "gmail.com";
                    break;
                case 3:
                    textBox4.Text = "mail.obtafen.com";
                    txtaddress.Text = "obtafen.com";
                    break;
                case 4:
                    //163.com
                    textBox4.Text = "smtp.163.com";
                    txtaddress.Text = "163.com";
                    break;
            }
        }

        /// <summary>
        /// 发送时间间隔
        /// </summary>
        private void hScrollBar2EmailTimerInterval()
        {
            // Maps the scroll value onto one interval for both email timers. Values 1–59 mean
            // seconds, 60–118 mean minutes 1–59, and 119–179 mean hours 1–61. Examples: 30 → 30000
            // ms, 75 → 16 min = 960000 ms, 130 → 12 h = 43,200,000 ms. A value of 180 matches no
            // branch and leaves the intervals as they were.
            if (hScrollBar_EmailInterval.Value < 60)
            {
                tbx_TimeInterval.Text = Convert.ToString(hScrollBar_EmailInterval.Value);
                textBox_S_M_H.Text = "seconds";
                timer1by1Email.Interval = hScrollBar_EmailInterval.Value * 1000;
                label_timer1by1emailInterval.Text = Convert.ToString(timer1by1Email.Interval);
                timerAlarmEmail.Interval = Convert.ToInt32(label_timer1by1emailInterval.Text);
            }
            // Minute range: minutes = value - 59, so 60 gives 1 minute.
            if (hScrollBar_EmailInterval.Value >= 60 && hScrollBar_EmailInterval.Value < 119)
            {
                tbx_TimeInterval.Text = Convert.ToString(hScrollBar_EmailInterval.Value - 60 + 1);
                textBox_S_M_H.Text = "minuts";
                int miniute = hScrollBar_EmailInterval.Value - 60 + 1;
                label_timer1by1emailInterval.Text = (miniute * 60 * 1000).ToString();
                timer1by1Email.Interval = miniute * 60 * 1000;
                timerAlarmEmail.Interval = miniute * 60 * 1000;
            }
            // Hour range: hours = value - 118, so 179 gives 61 hours (219,600,000 ms, still within
            // int).
            if (hScrollBar_EmailInterval.Value >= 119 && hScrollBar_EmailInterval.Value < 180)
            {
                tbx_TimeInterval.Text = Convert.ToString(hScrollBar_EmailInterval.Value - 119 + 1);
                textBox_S_M_H.Text = "hours";
                int hour = hScrollBar_EmailInterval.Value - 119 + 1;
                label_timer1by1emailInterval.Text = (hour * 60 * 60 * 1000).ToString();
                timer1by1Email.Interval = hour * 60 * 60 * 1000;
                timerAlarmEmail.Interval = hour * 60 * 60 * 1000;
            }
            // The countdown bar counts seconds, so its maximum is the interval in seconds, e.g.
            // 960 for 16 minutes.
            progressBar_emailRemain.Maximum = timer1by1Email.Interval / 1000;
        }

        /// <summary>
        /// 滚动条邮件发送时间间隔
        /// </summary>
        private void hScrollBar_EmailInterval_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            hScrollBar2EmailTimerInterval();
        }

        /// <summary>
        /// 启用邮件发送
        /// </summary>
        private void ckbEmailenable_CheckedChanged(object sender, EventArgs e)
        {
        }

        public static string re = @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
        /// <summary>
        /// 邮箱判断是否合法(true为正确的格式，false是错误的格式)
        /// </summary>
        /// <param name="emial"></param>
        /// <returns></returns>
        public static bool checkemial(string emial)
        {

            // Only the pattern match decides the result; empty or whitespace input fails because
            // the pattern needs characters on both sides of "@" and a dot.
            bool isRight = System.Text.RegularExpressions.Regex.IsMatch(emial, re); // 邮箱格式验证
            if (isRight)
            {

                return true;
            }
            else
            {

                return false;
            }
        }
        /// <summary>
        /// 当邮箱填写错误时的提示
        /// </summary>
        /// <returns></returns>
        public bool CheckEmail()
        {
            // Checks in order: sender name, domain, sender format, user name, password, SMTP host,
            // port, at least one receiver, then each receiver's format. The first failure calls
            // emialerror, which turns off both sending modes, shows a message and returns false.
            // Because each timer tick calls this, bad settings switch the modes off at the first
            // tick.
            bool blemail = true;
            if (tbx_sendEMailName.Text == null || tbx_sendEMailName.Text == "")
            {
                blemail = false;
                emialerror();
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入发送邮箱的名称!");
                }
                else
                {
                    MessageBox.Show("Please enter the name of the sender mailbox!");
                }
                return blemail;
            }
            if (txtaddress.Text == null || txtaddress.Text == "")
            {
                blemail = false;
                emialerror();
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入发送邮箱的后缀!");
                }
                else
                {
                    MessageBox.Show("Please enter send mailbox suffix!");
                }
                return blemail;
            }
            // The format check joins the name with the combo box text, while SendEmail joins it
            // with txtaddress.
            if (tbx_sendEMailName.Text != "" && tbx_sendEMailName.Text != null && comboBox_emailType.Text != null && comboBox_emailType.Text != "")
            {
                string sendEmail = tbx_sendEMailName.Text + "@" + comboBox_emailType.Text;
                if (!checkemial(sendEmail))
                {
                    blemail = false;
                    emialerror();
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("发送邮箱地址格式不合法！");
                    }
                    else
                    {
                        MessageBox.Show("Send E-mail address format is not legitimate!");
                    }
                    return blemail;
                }
            }
            if (txtUserName.Text == null || txtUserName.Text == "")
            {
                blemail = false;
                emialerror();
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入发送邮箱的用户名!");
                }
                else
                {
                    MessageBox.Show("Please enter the send mailbox user name!");
                }
                return blemail;
            }
            if (tbx_sendEMailPassword.Text == null || tbx_sendEMailPassword.Text == "")
            {
                blemail = false;
                emialerror();
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入发送邮箱的密码!");
                }
                else
                {
                    MessageBox.Show("Enter the password sent mailbox!");
                }
                return blemail;
            }
            if (textBox4.Text == null || textBox4.Text == "")
            {
                blemail = false;
                emialerror();
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入发送邮箱SMTP!");
                }
                else
                {
                    MessageBox.Show("Please enter the send-mail SMTP!");
                }
                return blemail;
            }

            if (txtport.Text == null || txtport.Text == "")
            {
                blemail = false;
                emialerror();
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入SMTP的端口!");
                }
                else
                {
                    MessageBox.Show("Please enter the smtp port!");
                }
                return blemail;
            }
            // The port must parse as an int; no range is checked here.
            int nPort;
            bool bPortTrueOrFale = int.TryParse(txtport.Text, out nPort);
            if (!bPortTrueOrFale)
            {
                emialerror();
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入合法的端口!");
                }
                else
                {
                    MessageBox.Show("Please enter a valid port!");
                }
                return false;
            }
            //接收邮箱至少输入一个
            if (txtreceviceEmailName.Text == "" || txtreceviceEmailName.Text == null)
            {
                // Only when both receiver boxes are empty is the check failed; one address is
                // enough.
                if (txtreceviceEmailName2.Text == null || txtreceviceEmailName2.Text == "")
                {
                    blemail = false;
                    emialerror();
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("请输入一个或两个接收邮箱地址！");
                    }
                    else
                    {
                        MessageBox.Show("Please enter one or two receive E-mail address!");
                    }
                    return blemail;
                }
            }
            if (txtreceviceEmailName.Text != "" && txtreceviceEmailName.Text != null)
            {
                string txtreceiceTo1 = txtreceviceEmailName.Text;
                if (!checkemial(txtreceiceTo1))
                {
                    blemail = false;
                    emialerror();
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("接收邮箱地址1不合法！");
                    }
                    else
                    {
                        MessageBox.Show("Receive e-mail address 1 is not legitimate!");
                    }
                    return blemail;
                }
            }
            if (txtreceviceEmailName2.Text != "" && txtreceviceEmailName2.Text != null)
            {
                string TO2 = txtreceviceEmailName2.Text;
                if (!checkemial(TO2))
                {
                    blemail = false;
                    emialerror();
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("接收邮箱地址2不合法！");
                    }
                    else
                    {
                        MessageBox.Show("Receive e-mail address 2 is not legitimate!");
                    }
                    return blemail;
                }
            }
            return blemail;

        }


        private void ckb_1by1_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region 发送类型触发
        /// <summary>
        /// 当报警发送email
        /// </summary>
        private void ckb_AlarmSend_Click(object sender, EventArgs e)
        {
            // Alarm mode starts its send timer and the one-second countdown, fills the countdown
            // bar and locks the interval scroll bar so the shown interval cannot change while
            // sending.
            if (ckb_AlarmSend.Checked)
            {
                timerAlarmEmail.Enabled = true;
                timerTiming.Enabled = true;
                progressBar_emailRemain.Value = progressBar_emailRemain.Maximum;
                hScrollBar_EmailInterval.Enabled = false;
            }
            else
            {
                timerTiming.Enabled = false;
                timerAlarmEmail.Enabled = false;
                progressBar_emailRemain.Value = 0;
                label_Remain.Text = "0";
                hScrollBar_EmailInterval.Enabled = true;

            }
            Properties.Settings.Default.IsAlarmEmail = ckb_AlarmSend.Checked;
            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// 间隔时间发送email
        /// </summary>
        private void ckb_1by1_Click(object sender, EventArgs e)
        {
            // Continuous mode starts its own timer and the countdown. It also unchecks alarm mode
            // and stops its timer, so the two modes never run together; turning it off stops the
            // countdown and unlocks the scroll bar.
            if (ckb_1by1.Checked)
            {
                timer1by1Email.Enabled = true;
                timerTiming.Enabled = true;
                // Unchecking in code raises no Click, so IsAlarmEmail in the settings keeps
                // whatever value it had.
                ckb_AlarmSend.Checked = false;
                timerAlarmEmail.Enabled = false;
                progressBar_emailRemain.Value = progressBar_emailRemain.Maximum;
                hScrollBar_EmailInterval.Enabled = false;
            }
            else
            {
                timer1by1Email.Enabled = false;
                timerTiming.Enabled = false;
                progressBar_emailRemain.Value = 0;
                label_Remain.Text = "0";
                hScrollBar_EmailInterval.Enabled = true;
            }
            Properties.Settings.Default.IsSendEmail = ckb_1by1.Checked;
            Properties.Settings.Default.Save();
        }
        #endregion

        #region 2个邮件定时器事件
        /// <summary>
        /// 取消定时器的勾选
        /// </summary>
        public void emialerror()
        {
            // Switches off whichever sending mode is on and saves it as off, resets the countdown
            // display and unlocks the interval scroll bar.
            if (ckb_AlarmSend.Checked)
            {
                ckb_AlarmSend.Checked = false;
                timerAlarmEmail.Enabled = false;
                progressBar_emailRemain.Value = 0;
                label_Remain.Text = "0";
                timerTiming.Enabled = false;
                Properties.Settings.Default.IsAlarmEmail = false;
                Properties.Settings.Default.Save();
            }
            if (ckb_1by1.Checked)
            {
                ckb_1by1.Checked = false;
                timer1by1Email.Enabled = false;
                progressBar_emailRemain.Value = 0;
                label_Remain.Text = "0";
                timerTiming.Enabled = false;
                Properties.Settings.Default.IsSendEmail = false;
                Properties.Settings.Default.Save();
            }
            hScrollBar_EmailInterval.Enabled = true;
        }
        /// <summary>
        /// 1by1邮件时间到了执行
        /// </summary>
        private void timer1by1Email_Tick(object sender, EventArgs e)
        {
            // Every tick revalidates the settings, so edits made after the mode was started are
            // used by the next send.
            bool blemail = CheckEmail();
            if (blemail)
            {
                RunThread();
            }
        }

        /// <summary>
        /// 判断当前温度值是否超出报警范围
        /// </summary>
        public bool checkeAlarmByValue()
        {
            // Returns true when either channel is outside its saved limits. A null OuterTemp
            // returns false and writes a warning into lbltemperror.
            if (OuterTemp == null)
            {
                if (Properties.Settings.Default.Language == "English")
                {
                    lbltemperror.Text = "No device or unopened reading device temp";
                }
                else
                {
                    lbltemperror.Text = "没有设备或未开启读取设备温度";
                }
                lbltemperror.ForeColor = Color.Red;
                return false;
            }
            lbltemperror.Text = "";
            if (this.OuterTemp >= 1000 && this.OuterTemp <= 0)
            {
                return false;
            }
            if (this.InnerTemp >= 120 && this.InnerTemp <= -40)
            {
                return false;
            }
            // Comparisons use the Celsius values against the Celsius limits. A null InnerTemp
            // makes every comparison false, so then only the thermocouple is checked.
            if (Properties.Settings.Default.Units)
            {
                if (OuterTemp > Properties.Settings.Default.RdUpperTemp)
                {
                    return true;
                }
                if (OuterTemp < Properties.Settings.Default.RdLowerTemp)
                {
                    return true;
                }
                if (InnerTemp > Properties.Settings.Default.NzUpperTemp)
                {
                    return true;
                }
                if (InnerTemp < Properties.Settings.Default.NzLowerTemp)
                {
                    return true;
                }
            }
            else
            {
                // Both sides get the same x * 1.8 + 32, so this branch gives the same answers as
                // the Celsius one: 30 °C against a limit of 25 is 86 > 77, still true.
                if (OuterTemp * 1.8 + 32 > (Properties.Settings.Default.RdUpperTemp * 1.8 + 32))
                {
                    return true;
                }
                if (OuterTemp * 1.8 + 32 < (Properties.Settings.Default.RdLowerTemp * 1.8 + 32))
                {
                    return true;
                }
                if (InnerTemp * 1.8 + 32 > (Properties.Settings.Default.NzUpperTemp * 1.8 + 32))
                {
                    return true;
                }
                if (InnerTemp * 1.8 + 32 < (Properties.Settings.Default.NzLowerTemp * 1.8 + 32))
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// 报警邮件
        /// </summary>
        private void timerAlarmEmail_Tick(object sender, EventArgs e)
        {
            // Alarm mode sends only when the settings are valid and a limit is currently exceeded;
            // otherwise the tick does nothing.
            bool blemail = CheckEmail();
            
                if (blemail)
                {

                    if (checkeAlarmByValue())
                    {
                        RunThread();
                    }
                
            }
        }
        #endregion

        /// <summary>
        /// 发送email
        /// </summary>
        public void SendEmail()
        {
            // Worker body. Each pass resets its own event, builds the message from the current
            // control texts, sends it, records success or failure, updates the UI and then waits
            // until RunThread signals it again.
            while (IsExists)
            {
                try
                {
                    // RunThread names each worker after its slot, so the name is the index of this
                    // worker's event.
                    int index = Convert.ToInt32(Thread.CurrentThread.Name);
                    // The reset comes before the send, so one Set from RunThread releases exactly
                    // one more pass.
                    allDone[index].Reset();

                    MailMessage mMailMessage = new MailMessage();
                    string emaisendNmae = tbx_sendEMailName.Text + "@" + txtaddress.Text;//邮箱地址               
                    // txtUserName is the SMTP login and tbx_sendEMailPassword its password; the
                    // sender address is tbx_sendEMailName + "@" + txtaddress.
                    string strFrom = txtUserName.Text;//发送的名称
                    string m_strSmtpAddress = textBox4.Text; //SMTP服务器
                    int port = Convert.ToInt32(txtport.Text);
                    string m_strUserName = tbx_sendEMailPassword.Text;
                    string emaireletore = txtreceviceEmailName.Text;
                    string emaireletore2 = txtreceviceEmailName2.Text;
                    string emaitorename1 = txtrecvName.Text;
                    string emaitorename2 = txtrecvName2.Text;
                    string emailtitle = txtsubject.Text;
                    //设置邮件的内容
                    String emailcontent = "";
                    // A non-empty remark is placed before the body text; sendMessageToEmail starts
                    // with the same remark, so that text appears twice.
                    if (txtAddRemarks.Text != "")
                    {
                        emailcontent = emailcontent + txtAddRemarks.Text + "\n" + sendMessageToEmail();
                    }
                    else
                    {
                        emailcontent = sendMessageToEmail();
                    }
                    mMailMessage.From = new MailAddress(emaisendNmae);//发件人邮箱
                    // Adds whichever receivers are filled in, with their display names; CheckEmail
                    // has already refused the case where both are empty.
                    if (emaireletore != "" && emaireletore2 != "")
                    {
                        mMailMessage.To.Add(new MailAddress(emaireletore, emaitorename1));
                        mMailMessage.To.Add(new MailAddress(emaireletore2, emaitorename2));
                    }
                    else if (emaireletore != "")
                    {
                        mMailMessage.To.Add(new MailAddress(emaireletore, emaitorename1));
                    }
                    else if (emaireletore2 != "")
                    {
                        mMailMessage.To.Add(new MailAddress(emaireletore2, emaitorename2));
                    }
                    mMailMessage.Body = emailcontent;
                    mMailMessage.BodyEncoding = Encoding.UTF8;
                    mMailMessage.Subject = emailtitle;
                    SmtpClient mSmtpClient = new SmtpClient();
                    mSmtpClient.Host = m_strSmtpAddress;
                    mSmtpClient.Port = port;
                    mSmtpClient.EnableSsl = false;
                    mSmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    //关于特殊的邮箱的设置
                    if (mSmtpClient.Host == "smtp.gmail.com")
                    {
                        // One preset host is forced to port 587 with SSL; three other preset hosts
                        // keep the entered port but switch SSL on.
                        mSmtpClient.Port = 587;
                        mSmtpClient.EnableSsl = true;
                    }
                    else if (mSmtpClient.Host == "smtp.live.com" || mSmtpClient.Host == "smtp.msn.com" || mSmtpClient.Host == "smtp.163.com")
                    {
                        mSmtpClient.EnableSsl = true;
                    }
                    try
                    {
                        //测试发送邮件如果成功会计数信息
                        mSmtpClient.Credentials = new NetworkCredential(strFrom, m_strUserName);//发送邮箱的用户名和密码根据实际修改
                        mSmtpClient.Send(mMailMessage);
                        // Interlocked keeps the counts correct when several workers finish at the
                        // same moment.
                        Interlocked.Increment(ref ii);
                    }
                    catch (SmtpException)
                    {
                        Interlocked.Increment(ref jj);
                    }
                    catch (Exception)
                    {
                        Interlocked.Increment(ref jj);
                    }
                    finally
                    {
                        mMailMessage.Dispose();
                        // Invoke waits until the UI thread has shown "successes/total" before this
                        // worker goes back to waiting.
                        changeUIValue changeText = new changeUIValue(this.changeText);
                        object[] sendData = new object[] { ii, jj };
                        this.Invoke(changeText, sendData);
                        // Parks the worker; RunThread later finds it in WaitSleepJoin state and
                        // Sets its event to send again.
                        allDone[index].WaitOne();
                    }
                }
                catch (Exception)
                {

                }
            }

        }

        /// <summary>
        /// 运行线程发送email
        /// </summary>
        public void RunThread()
        {
            // Scans the slots in order and acts on the first match. An empty or finished slot gets
            // a new worker; a slot whose worker is waiting gets its event Set. If every worker is
            // busy, the tick sends nothing.
            for (int i = 0; i < EmailThreads.Length; i++)
            {
                if (EmailThreads[i] == null || EmailThreads[i].ThreadState == System.Threading.ThreadState.Stopped)
                {
                    EmailThreads[i] = new Thread(SendEmail);
                    EmailThreads[i].IsBackground = true;
                    EmailThreads[i].Name = i.ToString();
                    allDone[i] = new ManualResetEvent(false);
                    EmailThreads[i].Start();
                    break;
                }
                else if ((EmailThreads[i].ThreadState & System.Threading.ThreadState.WaitSleepJoin) == System.Threading.ThreadState.WaitSleepJoin)
                {
                    // One Set releases one waiting worker, which resets its event at the top of
                    // its loop before sending.
                    allDone[i].Set();
                    break;
                }
            }
        }



        /// <summary>
        /// 发送邮件线程
        /// </summary>
        /// <param name="o"></param>
        public void SendEmial(object o)
        {
            // One-shot sender built from an EmailInfo instead of the controls. The subject is
            // prefixed with "TH1000:", and the full sender address doubles as the login. Errors
            // while setting From are ignored, and receivers are added without display names.
            MailMessage mMailMessage = new MailMessage();
            EmailInfo ei = o as EmailInfo;

            // The address is username + "@" + address, both taken from the EmailInfo.
            string emaisendNmae = ei.username + "@" + ei.address;
            string m_strSmtpAddress = ei.STMP; //SMTP服务器
            string m_strPassword = ei.pwd;
            string emaireletore = ei.receamil1;
            string emaireletore2 = ei.receamil2;
            // The body comes only from sendMessageToEmail; ei.contentstr is not read here.
            string emailtitle = "TH1000:" + ei.title;
            //设置邮件的内容
            String emailcontent = "";
            emailcontent = sendMessageToEmail();
            try
            {
                mMailMessage.From = new MailAddress(emaisendNmae);//发件人邮箱
            }
            catch (Exception)
            {

            }
            if (emaireletore != "" && emaireletore != null)
            {
                mMailMessage.To.Add(emaireletore);
            }
            if (emaireletore2 != "" && emaireletore2 != null)
            {
                mMailMessage.To.Add(emaireletore2);
            }
            mMailMessage.Subject = emailtitle;

            mMailMessage.Body = emailcontent;
            SmtpClient mSmtpClient = new SmtpClient();
            mSmtpClient.Host = m_strSmtpAddress;
            // Credentials are set again before Send, replacing the default credentials chosen
            // here.
            mSmtpClient.UseDefaultCredentials = true;

            //关于特殊的邮箱的设置
            
            if (mSmtpClient.Host == "smtp.gmail.com")
            {
                mSmtpClient.Port = 587;
                mSmtpClient.EnableSsl = true;
            }
            else if (mSmtpClient.Host == "mail.obtafen.com")
            {

            }
            else
            {
                mSmtpClient.EnableSsl = false;
            }
            try
            {
                mSmtpClient.Credentials = new NetworkCredential(emaisendNmae, m_strPassword);//发送邮箱的用户名和密码根据实际修改
                mSmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                mSmtpClient.Send(mMailMessage);
                // These counters use plain increments here, while SendEmail uses Interlocked.
                ii++;
            }
            catch (SmtpException)
            {
                jj++;
            }
            catch (Exception)
            {
                jj++;
            }
            finally
            {
                changeUIValue changeText = new changeUIValue(this.changeText);
                object[] sendData = new object[] { ii, jj };
                this.Invoke(changeText, sendData);
            }
        }

        public delegate void ShowSuccessRate(int ii, int jj, string errormsg);
        /// <summary>
        /// Shows "successes/total": ii = 3 and jj = 1 give "3/4". The errormsg argument is ignored.
        /// </summary>
        public void ShowSuccess(int ii, int jj, string errormsg)
        {
            lb_allmail.Text = Convert.ToString(ii) + "/" + Convert.ToString(ii + jj);
        }
        public delegate void changeUIValue(int ii, int jj);
        /// <summary>
        /// Same text as ShowSuccess; it is the target of the Invoke calls in both send methods.
        /// </summary>
        public void changeText(int ii, int jj)
        {
            lb_allmail.Text = Convert.ToString(ii) + "/" + Convert.ToString(ii + jj);
        }

        /// <summary>
        /// 获得发送邮件的内容
        /// </summary>
        /// <returns></returns>
        public string sendMessageToEmail()
        {
            // Builds the email body from the label texts, so values carry their two-decimal
            // formatting or "Overflow". It also resets the calibration captions to English and
            // overwrites the shared units field.
            string str = "";//邮箱中发送的内容
            lbThermocoupleSet.Text = "Thermocouple";
            lbInsideSet.Text = "Inside";
            units = "";
            if (Properties.Settings.Default.Units)
            {
                units = " C";
            }
            else
            {
                units = " F";
            }
            // These branches compute values that are not kept; the body uses the label texts
            // below.
            if (OuterTemp != null)
            {
                double str1 = Convert.ToDouble(OuterTemp);
                str1.ToString();
            }
            if (InnerTemp != null)
            {
                double str2 = Convert.ToDouble(InnerTemp);
                str2.ToString();
            }
            //返回的内容
            str = txtAddRemarks.Text.ToString() + ":" +
                "  \nDateTime:" + DateTime.Now.ToString() +
                "\nThermocoupleTemp:\t" + lbThermocoupleRT.Text +
                "\nInsideTemp:\t" + lbInsideRT.Text +
                "\nThermocoupleMaxTemp:\t" + lbThermocoupleMax.Text +
                "\nThermocoupleMinTemp:\t" + lbThermocoupleMin.Text +
                "\nThermocoupleAVGTemp:\t" + lbThermocoupleAve.Text +
                "\nInsideMaxTemp:\t" + lbInsideMax.Text +
                "\nInsideMinTemp:\t" + lbInsideMin.Text +
                "\nInsideAVGTemp:\t" + lbInsideAve.Text +
                "\nUnit:" + units;
            return str;

        }
        #endregion

        #region Tick
        /// <summary>
        /// Fires every 1000 ms while a sending mode is on, counting the bar down by one second and
        /// refilling it at 0. Example: with a 30 s interval it shows 30, 29 … 0, then 30 again. It
        /// runs beside the email timers, not driven by them.
        /// </summary>
        private void timerTiming_Tick(object sender, EventArgs e)
        {
            if (progressBar_emailRemain.Value > 0)
            {
                progressBar_emailRemain.Value -= 1;
            }
            else
            {
                progressBar_emailRemain.Value = progressBar_emailRemain.Maximum;
            }
            label_Remain.Text = Convert.ToString(progressBar_emailRemain.Value);
            label_timer1by1emailInterval.Text = Convert.ToString(timer1by1Email.Interval);
        }
        #endregion

        /// <summary>
        /// Email应用按钮的传值
        /// </summary>
        private void btn_applyemail_Click(object sender, EventArgs e)
        {
            // Saves the sender, receiver, subject, remark, interval and port settings. A port that
            // does not parse stops the save before anything is written.
            int nPort;
            bool bPortTrueOrFale = int.TryParse(txtport.Text, out nPort);
            if (!bPortTrueOrFale)
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入合法的端口!");
                }
                else
                {
                    MessageBox.Show("Please enter a valid port!");
                }
                return;
            }
            // The interval is saved as the raw scroll value, which LoadData maps back to a time
            // through hScrollBar2EmailTimerInterval.
            Properties.Settings.Default.SmtpPort = Convert.ToInt32(txtport.Text);
            Properties.Settings.Default.Email_hScrollBar = hScrollBar_EmailInterval.Value;
            Properties.Settings.Default.ReceiverEmail1 = txtreceviceEmailName.Text;
            Properties.Settings.Default.ReceiverEmail2 = txtreceviceEmailName2.Text;
            Properties.Settings.Default.ReceiverEmailName1 = txtrecvName.Text;
            Properties.Settings.Default.ReceiverEmailName2 = txtrecvName2.Text;
            Properties.Settings.Default.SendEmailAddress = comboBox_emailType.Text;
            Properties.Settings.Default.SendEmailName = tbx_sendEMailName.Text;
            Properties.Settings.Default.SendEmailPwd = tbx_sendEMailPassword.Text;
            Properties.Settings.Default.Subject = txtsubject.Text;
            Properties.Settings.Default.AddRemarks = txtAddRemarks.Text;
            Properties.Settings.Default.SendEmailSTMP = textBox4.Text;
            Properties.Settings.Default.EmailUserName = txtUserName.Text;
            Properties.Settings.Default.Save();


            if (Properties.Settings.Default.Language == "简体中文")
            {
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("Successfully saved!");
            }

        }


        public EmailInfo setEmialInfo()
        {
            // Packs the current email fields into an EmailInfo, the input SendEmial expects.
            EmailInfo ei = new EmailInfo();
            ei.address = comboBox_emailType.Text;
            ei.username = tbx_sendEMailName.Text;
            ei.pwd = tbx_sendEMailPassword.Text;
            ei.title = txtsubject.Text;
            ei.contentstr = txtAddRemarks.Text;
            ei.receamil1 = txtreceviceEmailName.Text;
            ei.receamil2 = txtreceviceEmailName2.Text;
            ei.recname1 = txtrecvName.Text;
            ei.recname2 = txtrecvName2.Text;
            // STMP receives the combo box text, the same value as address.
            ei.STMP = comboBox_emailType.Text;
            return ei;
        }
        /// <summary>
        /// 启用发送邮件
        /// </summary>
        private void ckbEmailenable_Click(object sender, EventArgs e)
        {
            // Enabling only unlocks the mode group. Disabling stops all three email timers,
            // unchecks both modes and saves every email flag as off. LoadData calls it with null
            // arguments to apply the loaded state.
            if (ckbEmailenable.Checked)
            {
                gbsendmode.Enabled = true;
                Properties.Settings.Default.ISEnabledEmail = true;
                Properties.Settings.Default.Save();

            }
            else
            {
                // Unchecking the mode boxes in code raises no Click, so the timers are stopped
                // here directly.
                timer1by1Email.Enabled = false;
                timerAlarmEmail.Enabled = false;
                timerTiming.Enabled = false;
                progressBar_emailRemain.Value = 0;
                gbsendmode.Enabled = false;
                ckb_1by1.Checked = false;
                ckb_AlarmSend.Checked = false;
                Properties.Settings.Default.ISEnabledEmail = false;
                Properties.Settings.Default.IsAlarmEmail = false;
                Properties.Settings.Default.IsSendEmail = false;
                Properties.Settings.Default.Save();
            }
        }
        #endregion


        #region 报警设置
        /// <summary>
        /// 热电偶报警设置
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Saves the thermocouple alarm limits. The empty-box messages do not stop the method;
            // the number parse that follows catches empty text and shows a second message.
            if (txtrdUpperTemp.Text == "" || txtrdUpperTemp.Text == null)
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入上限温度值!");
                }
                else
                {
                    MessageBox.Show("Please enter the upper limit temperature value!");
                }
            }
            if (txtrdLowerTemp.Text == "" || txtrdLowerTemp.Text == null)
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入下限温度值!");
                }
                else
                {
                    MessageBox.Show("Please enter the lower limit temperature value!");
                }
            }
            // bl records whether both boxes parsed; only then are the limits compared and saved.
            double uppertemp = 0.0;
            double slowertemp = 0.0;
            bool bl = true;
            try
            {
                uppertemp = Convert.ToDouble(txtrdUpperTemp.Text);
                slowertemp = Convert.ToDouble(txtrdLowerTemp.Text);
            }
            catch (Exception)
            {
                bl = false;
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入正确的温度值!");
                }
                else
                {
                    MessageBox.Show("Please enter the correct temperature value!");
                }
            }
            if (bl)
            {
                // The upper limit must be strictly greater, so equal limits are refused.
                if (uppertemp > slowertemp)
                {
                    if (Properties.Settings.Default.Units)
                    {
                        Properties.Settings.Default.RdUpperTemp = uppertemp;
                        Properties.Settings.Default.RdLowerTemp = slowertemp;
                    }
                    else
                    {
                        // Fahrenheit input is saved in Celsius, rounded to 2 places: 100 °F →
                        // 37.78.
                        double utemp = Math.Round((uppertemp - 32) / 1.8, 2);
                        double lowertemp = Math.Round((slowertemp - 32) / 1.8, 2);
                        Properties.Settings.Default.RdUpperTemp = utemp;
                        Properties.Settings.Default.RdLowerTemp = lowertemp;
                    }
                    Properties.Settings.Default.Save();
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("设置成功！");
                    }
                    else
                    {
                        MessageBox.Show("Set successfully!");
                    }

                }
                else
                {
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("上限温度报警值应大于下限温度报警值");
                    }
                    else
                    {
                        MessageBox.Show("The upper limit temperature alarm value should be greater than\n the lower limit temperature alarm value");
                    }
                }
            }
        }
        /// <summary>
        /// 内置报警设置
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Inside-channel twin of button1_Click; it uses the same checks and conversion and
            // writes the Nz* settings.
            if (txtnzUpperTemp.Text == "" || txtnzUpperTemp.Text == null)
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入上限温度值!");
                }
                else
                {
                    MessageBox.Show("Please enter the upper limit temperature value!");
                }
            }
            if (txtnzLowerTemp.Text == "" || txtnzLowerTemp.Text == null)
            {
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入下限温度值!");
                }
                else
                {
                    MessageBox.Show("Please enter the lower limit temperature value!");
                }
            }
            double uppertemp = 0.0;
            double slowertemp = 0.0;
            bool bl = true;
            try
            {
                uppertemp = Convert.ToDouble(txtnzUpperTemp.Text);
                slowertemp = Convert.ToDouble(txtnzLowerTemp.Text);
            }
            catch (Exception)
            {
                bl = false;
                if (Properties.Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("请输入正确的温度值!");
                }
                else
                {
                    MessageBox.Show("Please enter the correct temperature value!");
                }
            }
            if (bl)
            {
                if (uppertemp > slowertemp)
                {
                    if (Properties.Settings.Default.Units)
                    {
                        Properties.Settings.Default.NzUpperTemp = uppertemp;
                        Properties.Settings.Default.NzLowerTemp = slowertemp;
                    }
                    else
                    {
                        // Same Fahrenheit-to-Celsius rounding as the thermocouple limits, e.g. 32
                        // °F → 0.
                        double utemp = Math.Round((uppertemp - 32) / 1.8, 2);
                        double lowertemp = Math.Round((slowertemp - 32) / 1.8, 2);
                        Properties.Settings.Default.NzUpperTemp = utemp;
                        Properties.Settings.Default.NzLowerTemp = lowertemp;
                    }

                    Properties.Settings.Default.Save();
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("设置成功！");
                    }
                    else
                    {
                        MessageBox.Show("Set successfully!");
                    }
                }
                else
                {
                    if (Properties.Settings.Default.Language == "简体中文")
                    {
                        MessageBox.Show("上限温度报警值应大于下限温度报警值");
                    }
                    else
                    {
                        MessageBox.Show("The upper limit temperature alarm value should be greater than\n the lower limit temperature alarm value");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 判断FORM窗口是否被打开
        /// False表示窗口已经打开-需要激活即可无需创建
        /// Ture窗口未打开
        /// </summary>
        /// <param name="FormName"></param>
        /// <returns></returns>
        public bool CheckeFormName(string FormName)
        {
            // Application.OpenForms looks the form up by name. A form that is already open is
            // shown and false is returned; true means no open form has that name.
            if (Application.OpenForms[FormName] != null)
            {
                Application.OpenForms[FormName].Show();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 网络服务点击事件
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // The first click creates the network window and shows then hides it, so it gets a
            // handle without appearing. Later clicks make it visible, or rebuild it if its handle
            // is gone. When the client is already online, it is just shown.
            try
            {
                if (!Client.IsOnline)
                {
                    if (client == null)
                    {
                        // The client keeps a reference back to this form through mianForm.
                        client = new frmClient();
                        client.mianForm = this;
                        client.Show();
                        client.Visible = false;
                    }
                    else
                    {
                        if (client.IsHandleCreated)
                        {
                            client.Visible = true;
                            client.Select();
                        }
                        else
                        {
                            client = new frmClient();
                            client.mianForm = this;
                            client.Show();
                            client.Visible = false;
                        }
                    }
                }
                else
                {
                    client.Visible = true;
                    client.Select();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            
        }

        public Process p;
        /// <summary>
        /// skype获取结果后返回
        /// </summary>
        protected override void WndProc(ref  System.Windows.Forms.Message m)
        {
            // Handles text commands from the helper process. "GetRealData" replies with GetMsg(1)
            // under code 101, and "GetStatistics" with GetMsg(2) under code 102. Text containing
            // "id" carries the helper's window handle after a colon, e.g. "id:1234". "Show" shows
            // that window. Other window messages go to the base handler.
            if (m.Msg == 0x004A)   //WM_COPYDATA   
            {
                MessageStruct.COPYDATASTRUCT recv = new MessageStruct.COPYDATASTRUCT();
                Type recvtype = recv.GetType();
                object recvobj = m.GetLParam(recvtype);
                recv = (MessageStruct.COPYDATASTRUCT)recvobj;
                // Several texts can match in one message, because each check is a separate if.
                if (recv.lpData.Equals("GetRealData"))
                {
                    string result = GetMsg(1);
                    ProcessMessage.SendMsg(SkypeHandle, result, 101);
                }
                if (recv.lpData.Equals("GetStatistics"))
                {
                    string result = GetMsg(2);
                    ProcessMessage.SendMsg(SkypeHandle, result, 102);
                }

                // The part after the first colon must be an integer, or Convert.ToInt32 throws.
                if (recv.lpData.Contains("id"))
                {
                    string[] strs_ID = recv.lpData.Split(':');
                    SkypeHandle = Convert.ToInt32(strs_ID[1]);
                }

                // Showing also sets the helper's start-info window style before ShowWindow is
                // called with the saved handle.
                if (recv.lpData.Equals("Show"))
                {
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    ProcessMessage.ShowWindow((IntPtr)SkypeHandle, 4);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Opens the device only to confirm it is present and then reports the label texts, so the
        /// values are exactly what the form shows. Type 1 gives the current values, type 2 the
        /// statistics, and any other type an empty string.
        /// </summary>
        public string GetMsg(int type)
        {

            string units = "";
            if (Properties.Settings.Default.Units)
            {
                units = " C";
            }
            else
            {
                units = " F";
            }

            string result = "";

            // A missing device replaces the values with "No Device".
            IntPtr openDevice = MyDLL.OpenUSBDevice(vid, pid);
            if (openDevice.ToInt32() == -1)//检测设备
            {
                result = "No Device\n";
            }
            else
            {

                if (type == 1)
                {
                    result = "Thermocouple:" + this.lbThermocoupleRT.Text + "\tInside:" + this.lbInsideRT.Text + "\tUnits:" + units + "\n";
                }
                if (type == 2)
                {
                    result = "ThermocoupleMaxTemp:" + this.lbThermocoupleMax.Text + "    ThermocoupleMinTemp:" + this.lbThermocoupleMin.Text + "    ThermocoupleAVGTemp:" + this.lbThermocoupleAve.Text +
                        "\nInsideMaxTemp:" + this.lbInsideMax.Text + "    InsideMinTemp:" + this.lbInsideMin.Text + "    InsideAVGTemp:" + this.lbInsideAve.Text + "\nUnits:" + units + "\n";
                }
            }

            return result;
        }

        /// <summary>
        /// Window handle reported by the helper in an "id:" message; SendMsg calls use it as the
        /// target, and it stays 0 until that message arrives.
        /// </summary>
        public int SkypeHandle;
        private void button1_Click_2(object sender, EventArgs e)
        {

            // When the helper is running, it is only asked to show itself.
            if (p != null && !p.HasExited)
            {
                ProcessMessage.SendMsg(SkypeHandle, "Show");
            }
            else
            {
                // Once IsNotRemind is set, the helper starts at once with this window's handle and
                // the language name as arguments. Otherwise ShowSkypeText is opened as a modal
                // dialog in the current language.
                if (Properties.Settings.Default.IsNotRemind)
                {
                    StartSkypeArguments starkskype = new StartSkypeArguments();
                    starkskype.FileName = "SkypeForWindows.exe";
                    starkskype.Handle =this.Handle.ToInt32();
                    if (Properties.Settings.Default.Language == "English")
                    {
                        starkskype.Language = "English";
                    }
                    else
                    {
                        starkskype.Language = "Chinese";
                    }
                    // Starting on a separate thread keeps the UI responsive during StartSkype's
                    // fixed six-second wait.
                    Thread thread = new Thread(StartSkype);
                    thread.Start(starkskype);
                }
                else
                {
                    // The dialog receives this form through temper.
                    ShowSkypeText showskypetext = new ShowSkypeText();
                    showskypetext.temper = this;
                    var language = "";
                    if (Properties.Settings.Default.Language == "English")
                    {
                        language = "en-US";
                    }
                    else
                    {
                        language = "zh-CHS";
                    }
                    Garvoria.LanguageLibrary.SetLanguage.SetLang(language, showskypetext, typeof(ShowSkypeText));
                    showskypetext.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Launches the helper hidden from the program folder, passing "handle language" as its
        /// arguments. It stores the process in p, which the other handlers check with HasExited,
        /// then waits 6 s and for input idle.
        /// </summary>
        public void StartSkype(Object o)
        {
            try
            {
                StartSkypeArguments skype = o as StartSkypeArguments;
                // The path joins the startup folder and file name with "//", which Windows accepts
                // as a separator.
                var path = Application.StartupPath + "//" + skype.FileName;

                var argument = string.Concat(skype.Handle, " ", skype.Language);
                ProcessStartInfo info1 = new ProcessStartInfo();
                info1.Arguments = argument;
                info1.FileName = path;
                info1.WindowStyle = ProcessWindowStyle.Hidden;
                p = Process.Start(info1);

                // The fixed delay runs before WaitForInputIdle, so the thread spends at least 6 s
                // here.
                Thread.Sleep(6000);
                p.WaitForInputIdle();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 是否启动声音报警
        /// </summary>
        private void RadSound_Click(object sender, EventArgs e)
        {
            // Saves the chosen sound mode and switches timerSound to match; the two buttons share
            // this handler.
            if (radbtn1.Checked)
            {
                Properties.Settings.Default.SoundAlarm = true;
                Properties.Settings.Default.Save();
                timerSound.Enabled = true;
            }
            if (radbtn2.Checked)
            {
                Properties.Settings.Default.SoundAlarm = false;
                Properties.Settings.Default.Save();
                timerSound.Enabled = false;
            }            
        }

        /// <summary>
        /// Every 5000 ms, the alert restarts while any limit is exceeded and stops as soon as none
        /// is.
        /// </summary>
        private void timerSound_Tick(object sender, EventArgs e)
        {
            // Uses the same check as alarm emails, so a null OuterTemp keeps the sound off.
            if (checkeAlarmByValue())
            {
                player.Play();//播放
            }
            else
            {
                player.Stop();//停止声音报警
            }
            
        }
    }
}
