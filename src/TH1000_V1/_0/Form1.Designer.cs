namespace TH1000_V1._0
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Null");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("All Contacter", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.gBThermocoupleN = new System.Windows.Forms.GroupBox();
            this.lbThermocoupleRTS = new System.Windows.Forms.Label();
            this.lbThermocoupleLL = new System.Windows.Forms.Label();
            this.lbThermocoupleLH = new System.Windows.Forms.Label();
            this.lbThermocoupleLLN = new System.Windows.Forms.Label();
            this.lbThermocoupleLHN = new System.Windows.Forms.Label();
            this.lbThermocoupleAve = new System.Windows.Forms.Label();
            this.lbThermocoupleMin = new System.Windows.Forms.Label();
            this.lbThermocoupleMax = new System.Windows.Forms.Label();
            this.lbThermocoupleAveN = new System.Windows.Forms.Label();
            this.lbThermocoupleMinN = new System.Windows.Forms.Label();
            this.lbThermocoupleMaxN = new System.Windows.Forms.Label();
            this.lbThermocoupleRT = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dGVTemperatureLogN = new System.Windows.Forms.DataGridView();
            this.DataGridViewColumnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewColumnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewColumnThermocouple = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewColumnInside = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.axTChart1 = new AxTeeChart.AxTChart();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblMSNPasswrod = new System.Windows.Forms.Label();
            this.lblMSNID = new System.Windows.Forms.Label();
            this.lloadTimeTips = new System.Windows.Forms.Label();
            this.tVContactor = new System.Windows.Forms.TreeView();
            this.picMSNLoading = new System.Windows.Forms.PictureBox();
            this.btnMSNlogout = new System.Windows.Forms.Button();
            this.btnMSNLoad = new System.Windows.Forms.Button();
            this.MSNpassword = new System.Windows.Forms.TextBox();
            this.MSNname = new System.Windows.Forms.TextBox();
            this.picMSNOnline = new System.Windows.Forms.PictureBox();
            this.picMSNOffline = new System.Windows.Forms.PictureBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.gbtime1s = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Remain = new System.Windows.Forms.Label();
            this.progressBar_emailRemain = new System.Windows.Forms.ProgressBar();
            this.gbsucceed = new System.Windows.Forms.GroupBox();
            this.lbltemperror = new System.Windows.Forms.Label();
            this.lb_allmail = new System.Windows.Forms.Label();
            this.ckbEmailenable = new System.Windows.Forms.CheckBox();
            this.gbrecEmailSet = new System.Windows.Forms.GroupBox();
            this.lblrecEmail1 = new System.Windows.Forms.Label();
            this.txtreceviceEmailName = new System.Windows.Forms.TextBox();
            this.lblrecName1 = new System.Windows.Forms.Label();
            this.lblrecEmail2 = new System.Windows.Forms.Label();
            this.txtrecvName = new System.Windows.Forms.TextBox();
            this.txtreceviceEmailName2 = new System.Windows.Forms.TextBox();
            this.lblrecName2 = new System.Windows.Forms.Label();
            this.txtrecvName2 = new System.Windows.Forms.TextBox();
            this.gbsendmode = new System.Windows.Forms.GroupBox();
            this.ckb_1by1 = new System.Windows.Forms.CheckBox();
            this.ckb_AlarmSend = new System.Windows.Forms.CheckBox();
            this.gbSendEmailSet = new System.Windows.Forms.GroupBox();
            this.txtaddress = new System.Windows.Forms.TextBox();
            this.txtport = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblport = new System.Windows.Forms.Label();
            this.gbsendinterval = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_timer1by1emailInterval = new System.Windows.Forms.Label();
            this.textBox_S_M_H = new System.Windows.Forms.TextBox();
            this.hScrollBar_EmailInterval = new System.Windows.Forms.HScrollBar();
            this.tbx_TimeInterval = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.comboBox_emailType = new System.Windows.Forms.ComboBox();
            this.lblremarks = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblsubject = new System.Windows.Forms.Label();
            this.txtAddRemarks = new System.Windows.Forms.TextBox();
            this.txtsubject = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbx_sendEMailPassword = new System.Windows.Forms.TextBox();
            this.lblpwd = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.tbx_sendEMailName = new System.Windows.Forms.TextBox();
            this.btn_applyemail = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gbStartAl = new System.Windows.Forms.GroupBox();
            this.radbtn1 = new System.Windows.Forms.RadioButton();
            this.radbtn2 = new System.Windows.Forms.RadioButton();
            this.gbtimeset = new System.Windows.Forms.GroupBox();
            this.lblTimeSetH = new System.Windows.Forms.Label();
            this.nudtimeH = new System.Windows.Forms.NumericUpDown();
            this.lblTimeSetM = new System.Windows.Forms.Label();
            this.nudtimeM = new System.Windows.Forms.NumericUpDown();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblTimeSetS = new System.Windows.Forms.Label();
            this.nudtimeS = new System.Windows.Forms.NumericUpDown();
            this.gbAlarmSetNz = new System.Windows.Forms.GroupBox();
            this.lblunits4 = new System.Windows.Forms.Label();
            this.lblunits3 = new System.Windows.Forms.Label();
            this.btnNzAlarmSet = new System.Windows.Forms.Button();
            this.txtnzLowerTemp = new System.Windows.Forms.TextBox();
            this.txtnzUpperTemp = new System.Windows.Forms.TextBox();
            this.lblLowerSetNz = new System.Windows.Forms.Label();
            this.lblUpperSetNz = new System.Windows.Forms.Label();
            this.gbAlarmSetRd = new System.Windows.Forms.GroupBox();
            this.lblunits2 = new System.Windows.Forms.Label();
            this.lblunits1 = new System.Windows.Forms.Label();
            this.btnRdAlarmSet = new System.Windows.Forms.Button();
            this.txtrdLowerTemp = new System.Windows.Forms.TextBox();
            this.txtrdUpperTemp = new System.Windows.Forms.TextBox();
            this.lblLowerSetRd = new System.Windows.Forms.Label();
            this.lblUpperSetRd = new System.Windows.Forms.Label();
            this.gBCalibration = new System.Windows.Forms.GroupBox();
            this.lblunits6 = new System.Windows.Forms.Label();
            this.lblunits5 = new System.Windows.Forms.Label();
            this.btnApplyC = new System.Windows.Forms.Button();
            this.tBInsideC = new System.Windows.Forms.TextBox();
            this.lbInsideSet = new System.Windows.Forms.Label();
            this.lbThermocoupleSet = new System.Windows.Forms.Label();
            this.tBThermocoupleC = new System.Windows.Forms.TextBox();
            this.tBFolder = new System.Windows.Forms.TextBox();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.gBInsideN = new System.Windows.Forms.GroupBox();
            this.lbInsideRTS = new System.Windows.Forms.Label();
            this.lbInsideLL = new System.Windows.Forms.Label();
            this.lbInsideLH = new System.Windows.Forms.Label();
            this.lbInsideLLN = new System.Windows.Forms.Label();
            this.lbInsideLHN = new System.Windows.Forms.Label();
            this.lbInsideAve = new System.Windows.Forms.Label();
            this.lbInsideMin = new System.Windows.Forms.Label();
            this.lbInsideMax = new System.Windows.Forms.Label();
            this.lbInsideAveN = new System.Windows.Forms.Label();
            this.lbInsideMinN = new System.Windows.Forms.Label();
            this.lbInsideMaxN = new System.Windows.Forms.Label();
            this.lbInsideRT = new System.Windows.Forms.Label();
            this.rBStart = new System.Windows.Forms.RadioButton();
            this.rBStop = new System.Windows.Forms.RadioButton();
            this.gBWrBtoSS = new System.Windows.Forms.GroupBox();
            this.btnQuit = new System.Windows.Forms.Button();
            this.cBLanguage = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.gBUnits = new System.Windows.Forms.GroupBox();
            this.rBF = new System.Windows.Forms.RadioButton();
            this.rBC = new System.Windows.Forms.RadioButton();
            this.timer1by1Email = new System.Windows.Forms.Timer(this.components);
            this.timerAlarmEmail = new System.Windows.Forms.Timer(this.components);
            this.timerTiming = new System.Windows.Forms.Timer(this.components);
            this.btnNetworkServices = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.timerSound = new System.Windows.Forms.Timer(this.components);
            this.gBThermocoupleN.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVTemperatureLogN)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axTChart1)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNOffline)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.gbtime1s.SuspendLayout();
            this.gbsucceed.SuspendLayout();
            this.gbrecEmailSet.SuspendLayout();
            this.gbsendmode.SuspendLayout();
            this.gbSendEmailSet.SuspendLayout();
            this.gbsendinterval.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.gbStartAl.SuspendLayout();
            this.gbtimeset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudtimeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudtimeM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudtimeS)).BeginInit();
            this.gbAlarmSetNz.SuspendLayout();
            this.gbAlarmSetRd.SuspendLayout();
            this.gBCalibration.SuspendLayout();
            this.gBInsideN.SuspendLayout();
            this.gBWrBtoSS.SuspendLayout();
            this.gBUnits.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBThermocoupleN
            // 
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleRTS);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleLL);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleLH);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleLLN);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleLHN);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleAve);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleMin);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleMax);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleAveN);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleMinN);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleMaxN);
            this.gBThermocoupleN.Controls.Add(this.lbThermocoupleRT);
            resources.ApplyResources(this.gBThermocoupleN, "gBThermocoupleN");
            this.gBThermocoupleN.Name = "gBThermocoupleN";
            this.gBThermocoupleN.TabStop = false;
            // 
            // lbThermocoupleRTS
            // 
            resources.ApplyResources(this.lbThermocoupleRTS, "lbThermocoupleRTS");
            this.lbThermocoupleRTS.Name = "lbThermocoupleRTS";
            // 
            // lbThermocoupleLL
            // 
            resources.ApplyResources(this.lbThermocoupleLL, "lbThermocoupleLL");
            this.lbThermocoupleLL.Name = "lbThermocoupleLL";
            // 
            // lbThermocoupleLH
            // 
            resources.ApplyResources(this.lbThermocoupleLH, "lbThermocoupleLH");
            this.lbThermocoupleLH.Name = "lbThermocoupleLH";
            // 
            // lbThermocoupleLLN
            // 
            resources.ApplyResources(this.lbThermocoupleLLN, "lbThermocoupleLLN");
            this.lbThermocoupleLLN.Name = "lbThermocoupleLLN";
            // 
            // lbThermocoupleLHN
            // 
            resources.ApplyResources(this.lbThermocoupleLHN, "lbThermocoupleLHN");
            this.lbThermocoupleLHN.Name = "lbThermocoupleLHN";
            // 
            // lbThermocoupleAve
            // 
            resources.ApplyResources(this.lbThermocoupleAve, "lbThermocoupleAve");
            this.lbThermocoupleAve.Name = "lbThermocoupleAve";
            // 
            // lbThermocoupleMin
            // 
            resources.ApplyResources(this.lbThermocoupleMin, "lbThermocoupleMin");
            this.lbThermocoupleMin.Name = "lbThermocoupleMin";
            // 
            // lbThermocoupleMax
            // 
            resources.ApplyResources(this.lbThermocoupleMax, "lbThermocoupleMax");
            this.lbThermocoupleMax.Name = "lbThermocoupleMax";
            // 
            // lbThermocoupleAveN
            // 
            resources.ApplyResources(this.lbThermocoupleAveN, "lbThermocoupleAveN");
            this.lbThermocoupleAveN.Name = "lbThermocoupleAveN";
            // 
            // lbThermocoupleMinN
            // 
            resources.ApplyResources(this.lbThermocoupleMinN, "lbThermocoupleMinN");
            this.lbThermocoupleMinN.Name = "lbThermocoupleMinN";
            // 
            // lbThermocoupleMaxN
            // 
            resources.ApplyResources(this.lbThermocoupleMaxN, "lbThermocoupleMaxN");
            this.lbThermocoupleMaxN.Name = "lbThermocoupleMaxN";
            // 
            // lbThermocoupleRT
            // 
            resources.ApplyResources(this.lbThermocoupleRT, "lbThermocoupleRT");
            this.lbThermocoupleRT.Name = "lbThermocoupleRT";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dGVTemperatureLogN);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dGVTemperatureLogN
            // 
            resources.ApplyResources(this.dGVTemperatureLogN, "dGVTemperatureLogN");
            this.dGVTemperatureLogN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVTemperatureLogN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataGridViewColumnNumber,
            this.DataGridViewColumnDate,
            this.DataGridViewColumnThermocouple,
            this.DataGridViewColumnInside});
            this.dGVTemperatureLogN.Name = "dGVTemperatureLogN";
            this.dGVTemperatureLogN.RowTemplate.Height = 23;
            // 
            // DataGridViewColumnNumber
            // 
            resources.ApplyResources(this.DataGridViewColumnNumber, "DataGridViewColumnNumber");
            this.DataGridViewColumnNumber.Name = "DataGridViewColumnNumber";
            // 
            // DataGridViewColumnDate
            // 
            resources.ApplyResources(this.DataGridViewColumnDate, "DataGridViewColumnDate");
            this.DataGridViewColumnDate.Name = "DataGridViewColumnDate";
            // 
            // DataGridViewColumnThermocouple
            // 
            resources.ApplyResources(this.DataGridViewColumnThermocouple, "DataGridViewColumnThermocouple");
            this.DataGridViewColumnThermocouple.Name = "DataGridViewColumnThermocouple";
            // 
            // DataGridViewColumnInside
            // 
            resources.ApplyResources(this.DataGridViewColumnInside, "DataGridViewColumnInside");
            this.DataGridViewColumnInside.Name = "DataGridViewColumnInside";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.axTChart1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // axTChart1
            // 
            resources.ApplyResources(this.axTChart1, "axTChart1");
            this.axTChart1.Name = "axTChart1";
            this.axTChart1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axTChart1.OcxState")));
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblMSNPasswrod);
            this.tabPage3.Controls.Add(this.lblMSNID);
            this.tabPage3.Controls.Add(this.lloadTimeTips);
            this.tabPage3.Controls.Add(this.tVContactor);
            this.tabPage3.Controls.Add(this.picMSNLoading);
            this.tabPage3.Controls.Add(this.btnMSNlogout);
            this.tabPage3.Controls.Add(this.btnMSNLoad);
            this.tabPage3.Controls.Add(this.MSNpassword);
            this.tabPage3.Controls.Add(this.MSNname);
            this.tabPage3.Controls.Add(this.picMSNOnline);
            this.tabPage3.Controls.Add(this.picMSNOffline);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblMSNPasswrod
            // 
            resources.ApplyResources(this.lblMSNPasswrod, "lblMSNPasswrod");
            this.lblMSNPasswrod.Name = "lblMSNPasswrod";
            // 
            // lblMSNID
            // 
            resources.ApplyResources(this.lblMSNID, "lblMSNID");
            this.lblMSNID.Name = "lblMSNID";
            // 
            // lloadTimeTips
            // 
            resources.ApplyResources(this.lloadTimeTips, "lloadTimeTips");
            this.lloadTimeTips.Name = "lloadTimeTips";
            // 
            // tVContactor
            // 
            resources.ApplyResources(this.tVContactor, "tVContactor");
            this.tVContactor.Name = "tVContactor";
            treeNode1.Name = "null";
            treeNode1.Text = "Null";
            treeNode2.Name = "allcontactors";
            treeNode2.Text = "All Contacter";
            this.tVContactor.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            // 
            // picMSNLoading
            // 
            resources.ApplyResources(this.picMSNLoading, "picMSNLoading");
            this.picMSNLoading.Name = "picMSNLoading";
            this.picMSNLoading.TabStop = false;
            // 
            // btnMSNlogout
            // 
            resources.ApplyResources(this.btnMSNlogout, "btnMSNlogout");
            this.btnMSNlogout.Name = "btnMSNlogout";
            this.btnMSNlogout.UseVisualStyleBackColor = true;
            this.btnMSNlogout.Click += new System.EventHandler(this.btnMSNlogout_Click);
            // 
            // btnMSNLoad
            // 
            resources.ApplyResources(this.btnMSNLoad, "btnMSNLoad");
            this.btnMSNLoad.Name = "btnMSNLoad";
            this.btnMSNLoad.UseVisualStyleBackColor = true;
            this.btnMSNLoad.Click += new System.EventHandler(this.btnMSNLoad_Click);
            // 
            // MSNpassword
            // 
            resources.ApplyResources(this.MSNpassword, "MSNpassword");
            this.MSNpassword.Name = "MSNpassword";
            // 
            // MSNname
            // 
            resources.ApplyResources(this.MSNname, "MSNname");
            this.MSNname.Name = "MSNname";
            // 
            // picMSNOnline
            // 
            resources.ApplyResources(this.picMSNOnline, "picMSNOnline");
            this.picMSNOnline.Name = "picMSNOnline";
            this.picMSNOnline.TabStop = false;
            // 
            // picMSNOffline
            // 
            resources.ApplyResources(this.picMSNOffline, "picMSNOffline");
            this.picMSNOffline.Name = "picMSNOffline";
            this.picMSNOffline.TabStop = false;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.gbtime1s);
            this.tabPage5.Controls.Add(this.gbsucceed);
            this.tabPage5.Controls.Add(this.ckbEmailenable);
            this.tabPage5.Controls.Add(this.gbrecEmailSet);
            this.tabPage5.Controls.Add(this.gbsendmode);
            this.tabPage5.Controls.Add(this.gbSendEmailSet);
            this.tabPage5.Controls.Add(this.btn_applyemail);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // gbtime1s
            // 
            this.gbtime1s.Controls.Add(this.label9);
            this.gbtime1s.Controls.Add(this.label1);
            this.gbtime1s.Controls.Add(this.label_Remain);
            this.gbtime1s.Controls.Add(this.progressBar_emailRemain);
            resources.ApplyResources(this.gbtime1s, "gbtime1s");
            this.gbtime1s.Name = "gbtime1s";
            this.gbtime1s.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_Remain
            // 
            resources.ApplyResources(this.label_Remain, "label_Remain");
            this.label_Remain.Name = "label_Remain";
            // 
            // progressBar_emailRemain
            // 
            resources.ApplyResources(this.progressBar_emailRemain, "progressBar_emailRemain");
            this.progressBar_emailRemain.Maximum = 0;
            this.progressBar_emailRemain.Name = "progressBar_emailRemain";
            // 
            // gbsucceed
            // 
            this.gbsucceed.Controls.Add(this.lbltemperror);
            this.gbsucceed.Controls.Add(this.lb_allmail);
            resources.ApplyResources(this.gbsucceed, "gbsucceed");
            this.gbsucceed.Name = "gbsucceed";
            this.gbsucceed.TabStop = false;
            // 
            // lbltemperror
            // 
            resources.ApplyResources(this.lbltemperror, "lbltemperror");
            this.lbltemperror.Name = "lbltemperror";
            // 
            // lb_allmail
            // 
            resources.ApplyResources(this.lb_allmail, "lb_allmail");
            this.lb_allmail.ForeColor = System.Drawing.Color.Red;
            this.lb_allmail.Name = "lb_allmail";
            // 
            // ckbEmailenable
            // 
            resources.ApplyResources(this.ckbEmailenable, "ckbEmailenable");
            this.ckbEmailenable.Name = "ckbEmailenable";
            this.ckbEmailenable.UseVisualStyleBackColor = true;
            this.ckbEmailenable.CheckedChanged += new System.EventHandler(this.ckbEmailenable_CheckedChanged);
            this.ckbEmailenable.Click += new System.EventHandler(this.ckbEmailenable_Click);
            // 
            // gbrecEmailSet
            // 
            this.gbrecEmailSet.Controls.Add(this.lblrecEmail1);
            this.gbrecEmailSet.Controls.Add(this.txtreceviceEmailName);
            this.gbrecEmailSet.Controls.Add(this.lblrecName1);
            this.gbrecEmailSet.Controls.Add(this.lblrecEmail2);
            this.gbrecEmailSet.Controls.Add(this.txtrecvName);
            this.gbrecEmailSet.Controls.Add(this.txtreceviceEmailName2);
            this.gbrecEmailSet.Controls.Add(this.lblrecName2);
            this.gbrecEmailSet.Controls.Add(this.txtrecvName2);
            resources.ApplyResources(this.gbrecEmailSet, "gbrecEmailSet");
            this.gbrecEmailSet.Name = "gbrecEmailSet";
            this.gbrecEmailSet.TabStop = false;
            // 
            // lblrecEmail1
            // 
            resources.ApplyResources(this.lblrecEmail1, "lblrecEmail1");
            this.lblrecEmail1.Name = "lblrecEmail1";
            // 
            // txtreceviceEmailName
            // 
            resources.ApplyResources(this.txtreceviceEmailName, "txtreceviceEmailName");
            this.txtreceviceEmailName.Name = "txtreceviceEmailName";
            // 
            // lblrecName1
            // 
            resources.ApplyResources(this.lblrecName1, "lblrecName1");
            this.lblrecName1.Name = "lblrecName1";
            // 
            // lblrecEmail2
            // 
            resources.ApplyResources(this.lblrecEmail2, "lblrecEmail2");
            this.lblrecEmail2.Name = "lblrecEmail2";
            // 
            // txtrecvName
            // 
            resources.ApplyResources(this.txtrecvName, "txtrecvName");
            this.txtrecvName.Name = "txtrecvName";
            // 
            // txtreceviceEmailName2
            // 
            resources.ApplyResources(this.txtreceviceEmailName2, "txtreceviceEmailName2");
            this.txtreceviceEmailName2.Name = "txtreceviceEmailName2";
            // 
            // lblrecName2
            // 
            resources.ApplyResources(this.lblrecName2, "lblrecName2");
            this.lblrecName2.Name = "lblrecName2";
            // 
            // txtrecvName2
            // 
            resources.ApplyResources(this.txtrecvName2, "txtrecvName2");
            this.txtrecvName2.Name = "txtrecvName2";
            // 
            // gbsendmode
            // 
            this.gbsendmode.Controls.Add(this.ckb_1by1);
            this.gbsendmode.Controls.Add(this.ckb_AlarmSend);
            resources.ApplyResources(this.gbsendmode, "gbsendmode");
            this.gbsendmode.Name = "gbsendmode";
            this.gbsendmode.TabStop = false;
            // 
            // ckb_1by1
            // 
            resources.ApplyResources(this.ckb_1by1, "ckb_1by1");
            this.ckb_1by1.Name = "ckb_1by1";
            this.ckb_1by1.UseVisualStyleBackColor = true;
            this.ckb_1by1.Click += new System.EventHandler(this.ckb_1by1_Click);
            // 
            // ckb_AlarmSend
            // 
            resources.ApplyResources(this.ckb_AlarmSend, "ckb_AlarmSend");
            this.ckb_AlarmSend.Name = "ckb_AlarmSend";
            this.ckb_AlarmSend.UseVisualStyleBackColor = true;
            this.ckb_AlarmSend.Click += new System.EventHandler(this.ckb_AlarmSend_Click);
            // 
            // gbSendEmailSet
            // 
            this.gbSendEmailSet.Controls.Add(this.txtaddress);
            this.gbSendEmailSet.Controls.Add(this.txtport);
            this.gbSendEmailSet.Controls.Add(this.txtUserName);
            this.gbSendEmailSet.Controls.Add(this.lblUserName);
            this.gbSendEmailSet.Controls.Add(this.lblport);
            this.gbSendEmailSet.Controls.Add(this.gbsendinterval);
            this.gbSendEmailSet.Controls.Add(this.textBox4);
            this.gbSendEmailSet.Controls.Add(this.comboBox_emailType);
            this.gbSendEmailSet.Controls.Add(this.lblremarks);
            this.gbSendEmailSet.Controls.Add(this.label5);
            this.gbSendEmailSet.Controls.Add(this.lblsubject);
            this.gbSendEmailSet.Controls.Add(this.txtAddRemarks);
            this.gbSendEmailSet.Controls.Add(this.txtsubject);
            this.gbSendEmailSet.Controls.Add(this.label16);
            this.gbSendEmailSet.Controls.Add(this.tbx_sendEMailPassword);
            this.gbSendEmailSet.Controls.Add(this.lblpwd);
            this.gbSendEmailSet.Controls.Add(this.lblAddress);
            this.gbSendEmailSet.Controls.Add(this.tbx_sendEMailName);
            resources.ApplyResources(this.gbSendEmailSet, "gbSendEmailSet");
            this.gbSendEmailSet.Name = "gbSendEmailSet";
            this.gbSendEmailSet.TabStop = false;
            // 
            // txtaddress
            // 
            resources.ApplyResources(this.txtaddress, "txtaddress");
            this.txtaddress.Name = "txtaddress";
            // 
            // txtport
            // 
            resources.ApplyResources(this.txtport, "txtport");
            this.txtport.Name = "txtport";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // lblport
            // 
            resources.ApplyResources(this.lblport, "lblport");
            this.lblport.Name = "lblport";
            // 
            // gbsendinterval
            // 
            this.gbsendinterval.Controls.Add(this.label3);
            this.gbsendinterval.Controls.Add(this.label_timer1by1emailInterval);
            this.gbsendinterval.Controls.Add(this.textBox_S_M_H);
            this.gbsendinterval.Controls.Add(this.hScrollBar_EmailInterval);
            this.gbsendinterval.Controls.Add(this.tbx_TimeInterval);
            resources.ApplyResources(this.gbsendinterval, "gbsendinterval");
            this.gbsendinterval.Name = "gbsendinterval";
            this.gbsendinterval.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label_timer1by1emailInterval
            // 
            resources.ApplyResources(this.label_timer1by1emailInterval, "label_timer1by1emailInterval");
            this.label_timer1by1emailInterval.Name = "label_timer1by1emailInterval";
            // 
            // textBox_S_M_H
            // 
            resources.ApplyResources(this.textBox_S_M_H, "textBox_S_M_H");
            this.textBox_S_M_H.Name = "textBox_S_M_H";
            this.textBox_S_M_H.ReadOnly = true;
            // 
            // hScrollBar_EmailInterval
            // 
            resources.ApplyResources(this.hScrollBar_EmailInterval, "hScrollBar_EmailInterval");
            this.hScrollBar_EmailInterval.Maximum = 180;
            this.hScrollBar_EmailInterval.Minimum = 1;
            this.hScrollBar_EmailInterval.Name = "hScrollBar_EmailInterval";
            this.hScrollBar_EmailInterval.Value = 1;
            this.hScrollBar_EmailInterval.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_EmailInterval_Scroll);
            // 
            // tbx_TimeInterval
            // 
            resources.ApplyResources(this.tbx_TimeInterval, "tbx_TimeInterval");
            this.tbx_TimeInterval.Name = "tbx_TimeInterval";
            this.tbx_TimeInterval.ReadOnly = true;
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            // 
            // comboBox_emailType
            // 
            this.comboBox_emailType.FormattingEnabled = true;
            this.comboBox_emailType.Items.AddRange(new object[] {
            resources.GetString("comboBox_emailType.Items"),
            resources.GetString("comboBox_emailType.Items1"),
            resources.GetString("comboBox_emailType.Items2"),
            resources.GetString("comboBox_emailType.Items3"),
            resources.GetString("comboBox_emailType.Items4")});
            resources.ApplyResources(this.comboBox_emailType, "comboBox_emailType");
            this.comboBox_emailType.Name = "comboBox_emailType";
            this.comboBox_emailType.SelectedIndexChanged += new System.EventHandler(this.comboBox_emailType_SelectedIndexChanged);
            // 
            // lblremarks
            // 
            resources.ApplyResources(this.lblremarks, "lblremarks");
            this.lblremarks.Name = "lblremarks";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblsubject
            // 
            resources.ApplyResources(this.lblsubject, "lblsubject");
            this.lblsubject.Name = "lblsubject";
            // 
            // txtAddRemarks
            // 
            resources.ApplyResources(this.txtAddRemarks, "txtAddRemarks");
            this.txtAddRemarks.Name = "txtAddRemarks";
            // 
            // txtsubject
            // 
            resources.ApplyResources(this.txtsubject, "txtsubject");
            this.txtsubject.Name = "txtsubject";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tbx_sendEMailPassword
            // 
            resources.ApplyResources(this.tbx_sendEMailPassword, "tbx_sendEMailPassword");
            this.tbx_sendEMailPassword.Name = "tbx_sendEMailPassword";
            this.tbx_sendEMailPassword.UseSystemPasswordChar = true;
            // 
            // lblpwd
            // 
            resources.ApplyResources(this.lblpwd, "lblpwd");
            this.lblpwd.Name = "lblpwd";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            // 
            // tbx_sendEMailName
            // 
            resources.ApplyResources(this.tbx_sendEMailName, "tbx_sendEMailName");
            this.tbx_sendEMailName.Name = "tbx_sendEMailName";
            // 
            // btn_applyemail
            // 
            resources.ApplyResources(this.btn_applyemail, "btn_applyemail");
            this.btn_applyemail.Name = "btn_applyemail";
            this.btn_applyemail.UseVisualStyleBackColor = true;
            this.btn_applyemail.Click += new System.EventHandler(this.btn_applyemail_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gbStartAl);
            this.tabPage4.Controls.Add(this.gbtimeset);
            this.tabPage4.Controls.Add(this.gbAlarmSetNz);
            this.tabPage4.Controls.Add(this.gbAlarmSetRd);
            this.tabPage4.Controls.Add(this.gBCalibration);
            this.tabPage4.Controls.Add(this.tBFolder);
            this.tabPage4.Controls.Add(this.btnSelectFolder);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gbStartAl
            // 
            this.gbStartAl.Controls.Add(this.radbtn1);
            this.gbStartAl.Controls.Add(this.radbtn2);
            resources.ApplyResources(this.gbStartAl, "gbStartAl");
            this.gbStartAl.Name = "gbStartAl";
            this.gbStartAl.TabStop = false;
            // 
            // radbtn1
            // 
            resources.ApplyResources(this.radbtn1, "radbtn1");
            this.radbtn1.Name = "radbtn1";
            this.radbtn1.TabStop = true;
            this.radbtn1.UseVisualStyleBackColor = true;
            this.radbtn1.Click += new System.EventHandler(this.RadSound_Click);
            // 
            // radbtn2
            // 
            resources.ApplyResources(this.radbtn2, "radbtn2");
            this.radbtn2.Name = "radbtn2";
            this.radbtn2.TabStop = true;
            this.radbtn2.UseVisualStyleBackColor = true;
            this.radbtn2.Click += new System.EventHandler(this.RadSound_Click);
            // 
            // gbtimeset
            // 
            this.gbtimeset.Controls.Add(this.lblTimeSetH);
            this.gbtimeset.Controls.Add(this.nudtimeH);
            this.gbtimeset.Controls.Add(this.lblTimeSetM);
            this.gbtimeset.Controls.Add(this.nudtimeM);
            this.gbtimeset.Controls.Add(this.btnSet);
            this.gbtimeset.Controls.Add(this.lblTimeSetS);
            this.gbtimeset.Controls.Add(this.nudtimeS);
            resources.ApplyResources(this.gbtimeset, "gbtimeset");
            this.gbtimeset.Name = "gbtimeset";
            this.gbtimeset.TabStop = false;
            // 
            // lblTimeSetH
            // 
            resources.ApplyResources(this.lblTimeSetH, "lblTimeSetH");
            this.lblTimeSetH.Name = "lblTimeSetH";
            // 
            // nudtimeH
            // 
            resources.ApplyResources(this.nudtimeH, "nudtimeH");
            this.nudtimeH.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.nudtimeH.Name = "nudtimeH";
            // 
            // lblTimeSetM
            // 
            resources.ApplyResources(this.lblTimeSetM, "lblTimeSetM");
            this.lblTimeSetM.Name = "lblTimeSetM";
            // 
            // nudtimeM
            // 
            resources.ApplyResources(this.nudtimeM, "nudtimeM");
            this.nudtimeM.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudtimeM.Name = "nudtimeM";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblTimeSetS
            // 
            resources.ApplyResources(this.lblTimeSetS, "lblTimeSetS");
            this.lblTimeSetS.Name = "lblTimeSetS";
            // 
            // nudtimeS
            // 
            resources.ApplyResources(this.nudtimeS, "nudtimeS");
            this.nudtimeS.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudtimeS.Name = "nudtimeS";
            this.nudtimeS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gbAlarmSetNz
            // 
            this.gbAlarmSetNz.Controls.Add(this.lblunits4);
            this.gbAlarmSetNz.Controls.Add(this.lblunits3);
            this.gbAlarmSetNz.Controls.Add(this.btnNzAlarmSet);
            this.gbAlarmSetNz.Controls.Add(this.txtnzLowerTemp);
            this.gbAlarmSetNz.Controls.Add(this.txtnzUpperTemp);
            this.gbAlarmSetNz.Controls.Add(this.lblLowerSetNz);
            this.gbAlarmSetNz.Controls.Add(this.lblUpperSetNz);
            resources.ApplyResources(this.gbAlarmSetNz, "gbAlarmSetNz");
            this.gbAlarmSetNz.Name = "gbAlarmSetNz";
            this.gbAlarmSetNz.TabStop = false;
            // 
            // lblunits4
            // 
            resources.ApplyResources(this.lblunits4, "lblunits4");
            this.lblunits4.Name = "lblunits4";
            // 
            // lblunits3
            // 
            resources.ApplyResources(this.lblunits3, "lblunits3");
            this.lblunits3.Name = "lblunits3";
            // 
            // btnNzAlarmSet
            // 
            resources.ApplyResources(this.btnNzAlarmSet, "btnNzAlarmSet");
            this.btnNzAlarmSet.Name = "btnNzAlarmSet";
            this.btnNzAlarmSet.UseVisualStyleBackColor = true;
            this.btnNzAlarmSet.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtnzLowerTemp
            // 
            resources.ApplyResources(this.txtnzLowerTemp, "txtnzLowerTemp");
            this.txtnzLowerTemp.Name = "txtnzLowerTemp";
            // 
            // txtnzUpperTemp
            // 
            resources.ApplyResources(this.txtnzUpperTemp, "txtnzUpperTemp");
            this.txtnzUpperTemp.Name = "txtnzUpperTemp";
            // 
            // lblLowerSetNz
            // 
            resources.ApplyResources(this.lblLowerSetNz, "lblLowerSetNz");
            this.lblLowerSetNz.Name = "lblLowerSetNz";
            // 
            // lblUpperSetNz
            // 
            resources.ApplyResources(this.lblUpperSetNz, "lblUpperSetNz");
            this.lblUpperSetNz.Name = "lblUpperSetNz";
            // 
            // gbAlarmSetRd
            // 
            this.gbAlarmSetRd.Controls.Add(this.lblunits2);
            this.gbAlarmSetRd.Controls.Add(this.lblunits1);
            this.gbAlarmSetRd.Controls.Add(this.btnRdAlarmSet);
            this.gbAlarmSetRd.Controls.Add(this.txtrdLowerTemp);
            this.gbAlarmSetRd.Controls.Add(this.txtrdUpperTemp);
            this.gbAlarmSetRd.Controls.Add(this.lblLowerSetRd);
            this.gbAlarmSetRd.Controls.Add(this.lblUpperSetRd);
            resources.ApplyResources(this.gbAlarmSetRd, "gbAlarmSetRd");
            this.gbAlarmSetRd.Name = "gbAlarmSetRd";
            this.gbAlarmSetRd.TabStop = false;
            // 
            // lblunits2
            // 
            resources.ApplyResources(this.lblunits2, "lblunits2");
            this.lblunits2.Name = "lblunits2";
            // 
            // lblunits1
            // 
            resources.ApplyResources(this.lblunits1, "lblunits1");
            this.lblunits1.Name = "lblunits1";
            // 
            // btnRdAlarmSet
            // 
            resources.ApplyResources(this.btnRdAlarmSet, "btnRdAlarmSet");
            this.btnRdAlarmSet.Name = "btnRdAlarmSet";
            this.btnRdAlarmSet.UseVisualStyleBackColor = true;
            this.btnRdAlarmSet.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtrdLowerTemp
            // 
            resources.ApplyResources(this.txtrdLowerTemp, "txtrdLowerTemp");
            this.txtrdLowerTemp.Name = "txtrdLowerTemp";
            // 
            // txtrdUpperTemp
            // 
            resources.ApplyResources(this.txtrdUpperTemp, "txtrdUpperTemp");
            this.txtrdUpperTemp.Name = "txtrdUpperTemp";
            // 
            // lblLowerSetRd
            // 
            resources.ApplyResources(this.lblLowerSetRd, "lblLowerSetRd");
            this.lblLowerSetRd.Name = "lblLowerSetRd";
            // 
            // lblUpperSetRd
            // 
            resources.ApplyResources(this.lblUpperSetRd, "lblUpperSetRd");
            this.lblUpperSetRd.Name = "lblUpperSetRd";
            // 
            // gBCalibration
            // 
            this.gBCalibration.Controls.Add(this.lblunits6);
            this.gBCalibration.Controls.Add(this.lblunits5);
            this.gBCalibration.Controls.Add(this.btnApplyC);
            this.gBCalibration.Controls.Add(this.tBInsideC);
            this.gBCalibration.Controls.Add(this.lbInsideSet);
            this.gBCalibration.Controls.Add(this.lbThermocoupleSet);
            this.gBCalibration.Controls.Add(this.tBThermocoupleC);
            resources.ApplyResources(this.gBCalibration, "gBCalibration");
            this.gBCalibration.Name = "gBCalibration";
            this.gBCalibration.TabStop = false;
            // 
            // lblunits6
            // 
            resources.ApplyResources(this.lblunits6, "lblunits6");
            this.lblunits6.Name = "lblunits6";
            // 
            // lblunits5
            // 
            resources.ApplyResources(this.lblunits5, "lblunits5");
            this.lblunits5.Name = "lblunits5";
            // 
            // btnApplyC
            // 
            resources.ApplyResources(this.btnApplyC, "btnApplyC");
            this.btnApplyC.Name = "btnApplyC";
            this.btnApplyC.UseVisualStyleBackColor = true;
            this.btnApplyC.Click += new System.EventHandler(this.btnApplyC_Click);
            // 
            // tBInsideC
            // 
            resources.ApplyResources(this.tBInsideC, "tBInsideC");
            this.tBInsideC.Name = "tBInsideC";
            // 
            // lbInsideSet
            // 
            resources.ApplyResources(this.lbInsideSet, "lbInsideSet");
            this.lbInsideSet.Name = "lbInsideSet";
            // 
            // lbThermocoupleSet
            // 
            resources.ApplyResources(this.lbThermocoupleSet, "lbThermocoupleSet");
            this.lbThermocoupleSet.Name = "lbThermocoupleSet";
            // 
            // tBThermocoupleC
            // 
            resources.ApplyResources(this.tBThermocoupleC, "tBThermocoupleC");
            this.tBThermocoupleC.Name = "tBThermocoupleC";
            // 
            // tBFolder
            // 
            resources.ApplyResources(this.tBFolder, "tBFolder");
            this.tBFolder.Name = "tBFolder";
            this.tBFolder.ReadOnly = true;
            // 
            // btnSelectFolder
            // 
            resources.ApplyResources(this.btnSelectFolder, "btnSelectFolder");
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // gBInsideN
            // 
            resources.ApplyResources(this.gBInsideN, "gBInsideN");
            this.gBInsideN.Controls.Add(this.lbInsideRTS);
            this.gBInsideN.Controls.Add(this.lbInsideLL);
            this.gBInsideN.Controls.Add(this.lbInsideLH);
            this.gBInsideN.Controls.Add(this.lbInsideLLN);
            this.gBInsideN.Controls.Add(this.lbInsideLHN);
            this.gBInsideN.Controls.Add(this.lbInsideAve);
            this.gBInsideN.Controls.Add(this.lbInsideMin);
            this.gBInsideN.Controls.Add(this.lbInsideMax);
            this.gBInsideN.Controls.Add(this.lbInsideAveN);
            this.gBInsideN.Controls.Add(this.lbInsideMinN);
            this.gBInsideN.Controls.Add(this.lbInsideMaxN);
            this.gBInsideN.Controls.Add(this.lbInsideRT);
            this.gBInsideN.Name = "gBInsideN";
            this.gBInsideN.TabStop = false;
            // 
            // lbInsideRTS
            // 
            resources.ApplyResources(this.lbInsideRTS, "lbInsideRTS");
            this.lbInsideRTS.Name = "lbInsideRTS";
            // 
            // lbInsideLL
            // 
            resources.ApplyResources(this.lbInsideLL, "lbInsideLL");
            this.lbInsideLL.Name = "lbInsideLL";
            // 
            // lbInsideLH
            // 
            resources.ApplyResources(this.lbInsideLH, "lbInsideLH");
            this.lbInsideLH.Name = "lbInsideLH";
            // 
            // lbInsideLLN
            // 
            resources.ApplyResources(this.lbInsideLLN, "lbInsideLLN");
            this.lbInsideLLN.Name = "lbInsideLLN";
            // 
            // lbInsideLHN
            // 
            resources.ApplyResources(this.lbInsideLHN, "lbInsideLHN");
            this.lbInsideLHN.Name = "lbInsideLHN";
            // 
            // lbInsideAve
            // 
            resources.ApplyResources(this.lbInsideAve, "lbInsideAve");
            this.lbInsideAve.Name = "lbInsideAve";
            // 
            // lbInsideMin
            // 
            resources.ApplyResources(this.lbInsideMin, "lbInsideMin");
            this.lbInsideMin.Name = "lbInsideMin";
            // 
            // lbInsideMax
            // 
            resources.ApplyResources(this.lbInsideMax, "lbInsideMax");
            this.lbInsideMax.Name = "lbInsideMax";
            // 
            // lbInsideAveN
            // 
            resources.ApplyResources(this.lbInsideAveN, "lbInsideAveN");
            this.lbInsideAveN.Name = "lbInsideAveN";
            // 
            // lbInsideMinN
            // 
            resources.ApplyResources(this.lbInsideMinN, "lbInsideMinN");
            this.lbInsideMinN.Name = "lbInsideMinN";
            // 
            // lbInsideMaxN
            // 
            resources.ApplyResources(this.lbInsideMaxN, "lbInsideMaxN");
            this.lbInsideMaxN.Name = "lbInsideMaxN";
            // 
            // lbInsideRT
            // 
            resources.ApplyResources(this.lbInsideRT, "lbInsideRT");
            this.lbInsideRT.Name = "lbInsideRT";
            // 
            // rBStart
            // 
            resources.ApplyResources(this.rBStart, "rBStart");
            this.rBStart.Checked = true;
            this.rBStart.Name = "rBStart";
            this.rBStart.TabStop = true;
            this.rBStart.UseVisualStyleBackColor = true;
            this.rBStart.CheckedChanged += new System.EventHandler(this.rBStart_CheckedChanged);
            // 
            // rBStop
            // 
            resources.ApplyResources(this.rBStop, "rBStop");
            this.rBStop.Name = "rBStop";
            this.rBStop.TabStop = true;
            this.rBStop.UseVisualStyleBackColor = true;
            this.rBStop.CheckedChanged += new System.EventHandler(this.rBStop_CheckedChanged);
            // 
            // gBWrBtoSS
            // 
            this.gBWrBtoSS.Controls.Add(this.rBStart);
            this.gBWrBtoSS.Controls.Add(this.rBStop);
            resources.ApplyResources(this.gBWrBtoSS, "gBWrBtoSS");
            this.gBWrBtoSS.Name = "gBWrBtoSS";
            this.gBWrBtoSS.TabStop = false;
            // 
            // btnQuit
            // 
            resources.ApplyResources(this.btnQuit, "btnQuit");
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // cBLanguage
            // 
            this.cBLanguage.FormattingEnabled = true;
            this.cBLanguage.Items.AddRange(new object[] {
            resources.GetString("cBLanguage.Items"),
            resources.GetString("cBLanguage.Items1")});
            resources.ApplyResources(this.cBLanguage, "cBLanguage");
            this.cBLanguage.Name = "cBLanguage";
            this.cBLanguage.SelectedIndexChanged += new System.EventHandler(this.cBLanguage_SelectedIndexChanged);
            // 
            // gBUnits
            // 
            this.gBUnits.Controls.Add(this.rBF);
            this.gBUnits.Controls.Add(this.rBC);
            resources.ApplyResources(this.gBUnits, "gBUnits");
            this.gBUnits.Name = "gBUnits";
            this.gBUnits.TabStop = false;
            // 
            // rBF
            // 
            resources.ApplyResources(this.rBF, "rBF");
            this.rBF.Name = "rBF";
            this.rBF.TabStop = true;
            this.rBF.UseVisualStyleBackColor = true;
            this.rBF.CheckedChanged += new System.EventHandler(this.rBF_CheckedChanged);
            // 
            // rBC
            // 
            resources.ApplyResources(this.rBC, "rBC");
            this.rBC.Checked = true;
            this.rBC.Name = "rBC";
            this.rBC.TabStop = true;
            this.rBC.UseVisualStyleBackColor = true;
            this.rBC.CheckedChanged += new System.EventHandler(this.rBC_CheckedChanged);
            // 
            // timer1by1Email
            // 
            this.timer1by1Email.Tick += new System.EventHandler(this.timer1by1Email_Tick);
            // 
            // timerAlarmEmail
            // 
            this.timerAlarmEmail.Tick += new System.EventHandler(this.timerAlarmEmail_Tick);
            // 
            // timerTiming
            // 
            this.timerTiming.Interval = 1000;
            this.timerTiming.Tick += new System.EventHandler(this.timerTiming_Tick);
            // 
            // btnNetworkServices
            // 
            resources.ApplyResources(this.btnNetworkServices, "btnNetworkServices");
            this.btnNetworkServices.Name = "btnNetworkServices";
            this.btnNetworkServices.UseVisualStyleBackColor = true;
            this.btnNetworkServices.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblVersion);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // timerSound
            // 
            this.timerSound.Interval = 5000;
            this.timerSound.Tick += new System.EventHandler(this.timerSound_Tick);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnNetworkServices);
            this.Controls.Add(this.gBUnits);
            this.Controls.Add(this.cBLanguage);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.gBWrBtoSS);
            this.Controls.Add(this.gBInsideN);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gBThermocoupleN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.gBThermocoupleN.ResumeLayout(false);
            this.gBThermocoupleN.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVTemperatureLogN)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axTChart1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSNOffline)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.gbtime1s.ResumeLayout(false);
            this.gbtime1s.PerformLayout();
            this.gbsucceed.ResumeLayout(false);
            this.gbsucceed.PerformLayout();
            this.gbrecEmailSet.ResumeLayout(false);
            this.gbrecEmailSet.PerformLayout();
            this.gbsendmode.ResumeLayout(false);
            this.gbsendmode.PerformLayout();
            this.gbSendEmailSet.ResumeLayout(false);
            this.gbSendEmailSet.PerformLayout();
            this.gbsendinterval.ResumeLayout(false);
            this.gbsendinterval.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.gbStartAl.ResumeLayout(false);
            this.gbStartAl.PerformLayout();
            this.gbtimeset.ResumeLayout(false);
            this.gbtimeset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudtimeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudtimeM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudtimeS)).EndInit();
            this.gbAlarmSetNz.ResumeLayout(false);
            this.gbAlarmSetNz.PerformLayout();
            this.gbAlarmSetRd.ResumeLayout(false);
            this.gbAlarmSetRd.PerformLayout();
            this.gBCalibration.ResumeLayout(false);
            this.gBCalibration.PerformLayout();
            this.gBInsideN.ResumeLayout(false);
            this.gBInsideN.PerformLayout();
            this.gBWrBtoSS.ResumeLayout(false);
            this.gBWrBtoSS.PerformLayout();
            this.gBUnits.ResumeLayout(false);
            this.gBUnits.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gBThermocoupleN;
        private System.Windows.Forms.Label lbThermocoupleAveN;
        private System.Windows.Forms.Label lbThermocoupleMinN;
        private System.Windows.Forms.Label lbThermocoupleMaxN;
        private System.Windows.Forms.Label lbThermocoupleRT;
        private System.Windows.Forms.Label lbThermocoupleLL;
        private System.Windows.Forms.Label lbThermocoupleLH;
        private System.Windows.Forms.Label lbThermocoupleLLN;
        private System.Windows.Forms.Label lbThermocoupleLHN;
        private System.Windows.Forms.Label lbThermocoupleAve;
        private System.Windows.Forms.Label lbThermocoupleMin;
        private System.Windows.Forms.Label lbThermocoupleMax;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lbThermocoupleRTS;
        private System.Windows.Forms.GroupBox gBInsideN;
        private System.Windows.Forms.Label lbInsideRTS;
        private System.Windows.Forms.Label lbInsideLL;
        private System.Windows.Forms.Label lbInsideLH;
        private System.Windows.Forms.Label lbInsideLLN;
        private System.Windows.Forms.Label lbInsideLHN;
        private System.Windows.Forms.Label lbInsideAve;
        private System.Windows.Forms.Label lbInsideMin;
        private System.Windows.Forms.Label lbInsideMax;
        private System.Windows.Forms.Label lbInsideAveN;
        private System.Windows.Forms.Label lbInsideMinN;
        private System.Windows.Forms.Label lbInsideMaxN;
        private System.Windows.Forms.Label lbInsideRT;
        private System.Windows.Forms.RadioButton rBStart;
        private System.Windows.Forms.RadioButton rBStop;
        private System.Windows.Forms.GroupBox gBWrBtoSS;
        private System.Windows.Forms.DataGridView dGVTemperatureLogN;
        private System.Windows.Forms.Button btnQuit;
        private AxTeeChart.AxTChart axTChart1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewColumnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewColumnDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewColumnThermocouple;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewColumnInside;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lloadTimeTips;
        private System.Windows.Forms.TreeView tVContactor;
        private System.Windows.Forms.PictureBox picMSNLoading;
        private System.Windows.Forms.Button btnMSNlogout;
        private System.Windows.Forms.Button btnMSNLoad;
        private System.Windows.Forms.TextBox MSNpassword;
        private System.Windows.Forms.TextBox MSNname;
        private System.Windows.Forms.PictureBox picMSNOnline;
        private System.Windows.Forms.PictureBox picMSNOffline;
        private System.Windows.Forms.ComboBox cBLanguage;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox tBFolder;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox gBCalibration;
        private System.Windows.Forms.TextBox tBThermocoupleC;
        private System.Windows.Forms.Label lbInsideSet;
        private System.Windows.Forms.Label lbThermocoupleSet;
        private System.Windows.Forms.TextBox tBInsideC;
        private System.Windows.Forms.Button btnApplyC;
        private System.Windows.Forms.GroupBox gBUnits;
        private System.Windows.Forms.RadioButton rBC;
        private System.Windows.Forms.RadioButton rBF;
        private System.Windows.Forms.GroupBox gbtimeset;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblTimeSetS;
        private System.Windows.Forms.NumericUpDown nudtimeS;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox gbtime1s;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Remain;
        private System.Windows.Forms.ProgressBar progressBar_emailRemain;
        private System.Windows.Forms.GroupBox gbsucceed;
        private System.Windows.Forms.Label lb_allmail;
        private System.Windows.Forms.CheckBox ckbEmailenable;
        private System.Windows.Forms.GroupBox gbrecEmailSet;
        private System.Windows.Forms.Label lblrecEmail1;
        private System.Windows.Forms.TextBox txtreceviceEmailName;
        private System.Windows.Forms.Label lblrecName1;
        private System.Windows.Forms.Label lblrecEmail2;
        private System.Windows.Forms.TextBox txtrecvName;
        private System.Windows.Forms.TextBox txtreceviceEmailName2;
        private System.Windows.Forms.Label lblrecName2;
        private System.Windows.Forms.TextBox txtrecvName2;
        private System.Windows.Forms.GroupBox gbsendmode;
        private System.Windows.Forms.CheckBox ckb_1by1;
        private System.Windows.Forms.CheckBox ckb_AlarmSend;
        private System.Windows.Forms.GroupBox gbSendEmailSet;
        private System.Windows.Forms.GroupBox gbsendinterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_timer1by1emailInterval;
        private System.Windows.Forms.TextBox textBox_S_M_H;
        private System.Windows.Forms.HScrollBar hScrollBar_EmailInterval;
        private System.Windows.Forms.TextBox tbx_TimeInterval;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.ComboBox comboBox_emailType;
        private System.Windows.Forms.Label lblremarks;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblsubject;
        private System.Windows.Forms.TextBox txtAddRemarks;
        private System.Windows.Forms.TextBox txtsubject;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbx_sendEMailPassword;
        private System.Windows.Forms.Label lblpwd;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox tbx_sendEMailName;
        private System.Windows.Forms.Button btn_applyemail;
        private System.Windows.Forms.Timer timer1by1Email;
        private System.Windows.Forms.GroupBox gbAlarmSetRd;
        private System.Windows.Forms.GroupBox gbAlarmSetNz;
        private System.Windows.Forms.Button btnNzAlarmSet;
        private System.Windows.Forms.TextBox txtnzLowerTemp;
        private System.Windows.Forms.TextBox txtnzUpperTemp;
        private System.Windows.Forms.Label lblLowerSetNz;
        private System.Windows.Forms.Label lblUpperSetNz;
        private System.Windows.Forms.Button btnRdAlarmSet;
        private System.Windows.Forms.TextBox txtrdLowerTemp;
        private System.Windows.Forms.TextBox txtrdUpperTemp;
        private System.Windows.Forms.Label lblLowerSetRd;
        private System.Windows.Forms.Label lblUpperSetRd;
        private System.Windows.Forms.Timer timerAlarmEmail;
        private System.Windows.Forms.Timer timerTiming;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbltemperror;
        private System.Windows.Forms.Label lblunits4;
        private System.Windows.Forms.Label lblunits3;
        private System.Windows.Forms.Label lblunits2;
        private System.Windows.Forms.Label lblunits1;
        private System.Windows.Forms.Label lblTimeSetH;
        private System.Windows.Forms.NumericUpDown nudtimeH;
        private System.Windows.Forms.Label lblTimeSetM;
        private System.Windows.Forms.NumericUpDown nudtimeM;
        private System.Windows.Forms.Button btnNetworkServices;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblunits6;
        private System.Windows.Forms.Label lblunits5;
        private System.Windows.Forms.Label lblMSNPasswrod;
        private System.Windows.Forms.Label lblMSNID;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblport;
        private System.Windows.Forms.TextBox txtaddress;
        private System.Windows.Forms.GroupBox gbStartAl;
        private System.Windows.Forms.RadioButton radbtn1;
        private System.Windows.Forms.RadioButton radbtn2;
        private System.Windows.Forms.Timer timerSound;
    }
}
