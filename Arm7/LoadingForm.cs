using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;
using log4net;
using System.Reflection;
using System.Xml.XPath;
using System.Xml;
using System.IO;
using MapSerialPort;

namespace Arm7
{
    public class LoadingForm : CRD.WinUI.Forms.FunctionFormBase
    {
        public static readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);//log4net[程序中使用log4net记录日志]
        private int txt_status = 0;
        private bool isLoad = true;
        public static string ReceiveBuff = "";
        public LoadingForm()
        {
            InitializeComponent();
            base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        private void LoadingForm_Load(object sender, EventArgs e)
        {
#if DEBUG
            Control.CheckForIllegalCrossThreadCalls = false;
#endif
            string userLanguage = System.Globalization.CultureInfo.InstalledUICulture.NativeName;
            string configPath = Application.StartupPath + "\\config.xml";
            if (File.Exists(configPath))
            {
                string languageName = ReadText(configPath, "Config/language");
                if (languageName == "")
                {
                    if (userLanguage.IndexOf("中") >= 0 || userLanguage.IndexOf("文") >= 0)
                    {
                        XMLWriteValue(configPath, "language", "Chinese(Simplified).ini");
                    }
                    else
                    {
                        XMLWriteValue(configPath, "language", "English.ini");
                    }
                }
            }
            loadHelp = new loadFormHelp();
            bindComLaguage();
            this.Location = new Point(300, 150);
            GetPortName();
            loadHelp.loadLoadingForm(this);
            if (LoadingForm.isNoModer)
            {
                pnModel.Visible = false;
            }
        }

        #region 选择语言
        private void bindComLaguage()
        {
            var files = Directory.GetFiles(Application.StartupPath + "\\" + "Language" + "\\");
            cmbLanguage.Items.Clear();
            foreach (string file in files)
            {
                if (file.EndsWith(".ini"))
                {
                    string subfile = Path.GetFileNameWithoutExtension(file);  // Mono gives '/' separators
                    cmbLanguage.Items.Add(subfile);
                }
            }
            string configPath = Application.StartupPath + "\\config.xml";
            cmbLanguage.Text = ReadText(configPath, "Config/language").Trim().Replace(".ini", "");
        }
        #endregion

        private void rbomnubtnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void GetPortName()
        {
            this.portNames = SerialPort.GetPortNames();
            if (this.portNames.Length > 0)
            {
                this.cmbPort.Items.Clear();
                for (int i = 0; i < this.portNames.Length; i++)
                {
                    this.cmbPort.Items.Add(this.portNames[i]);
                }
                if (this.cmbPort.Items.Count > 0)
                {
                    this.cmbPort.SelectedIndex = this.cmbPort.Items.Count - 1;
                }
            }
        }

        public static string ConfigInformation;
        public static string password;
        public void rbomnubtnOK_Click(object sender, EventArgs e)
        {
            pnWait.Visible = true;
            pnModel.Visible = false;
            rbomnubtnOK.Enabled = false;
            rbomnubtnOK.ForeColor = Color.DarkOliveGreen;
            backgroundWorker1.RunWorkerAsync();
        }

        #region 异步线程方式
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!this.backgroundWorker1.CancellationPending)
            {
                this.readSettingValue();
            }
        }

        private void readSettingValue()
        {
            string portName = "";
            string pwd = "";
            this.Invoke((MethodInvoker)delegate { portName = this.cmbPort.Text; pwd = this.txtPwd.Text.Trim(); });
            if (!this.spArm7.IsOpen)
            {
                string sReceive = "";

                this.spArm7.PortName = portName;
                try
                {
                    this.spArm7.Open();
                }
                catch (Exception ex)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        rbomnubtnOK.Enabled = true;
                        rbomnubtnOK.ForeColor = Color.DarkBlue;
                        pnWait.Visible = false;
                        if (isNoModer == false)
                        {
                            this.pnModel.Visible = true;
                        }
                    });
                    MessageBox.Show(this.loadHelp.ini.ReadValue("LoadingForm", "portOccupiedText"), this.loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.backgroundWorker1.CancelAsync();
                    System.Diagnostics.Debug.WriteLine("错误信息:" + ex.Message);
                    return;
                }

                // 计时 Login与ACK查询串口情况,防止两者串口冲突引起界面卡死
                ThreadHelp.ClsThreadFun threadFun = new ThreadHelp.ClsThreadFun(this.isOk());
                Thread th = new Thread(threadFun.ThreadFun);
                th.Start();
                if (threadFun.UserName == true)
                {
                    //send Login
                    ReceiveBuff = "";
                    spArm7.Write("FACID" + "," + pwd + "," + "READPARA;");  // Login
                }
                else
                {
                    this.backgroundWorker1.CancelAsync();
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.pnWait.Visible = false;
                        this.pnWait.BringToFront();
                        if (isNoModer == false)
                        {
                            this.pnModel.Visible = true;
                        }
                        this.rbomnubtnOK.Enabled = true;
                        this.rbomnubtnOK.ForeColor = Color.DarkBlue;
                    });
                    spArm7.Close();
                    MessageBox.Show(this.loadHelp.ini.ReadValue("LoadingForm", "isNoProductMsgText"), this.loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                bool loginOk = false;
                int i;
                for(i=0;i<5000000;i++)
                {
                    //接收数据
                    sReceive = ReceiveBuff.Replace("AT+CREG?", "").Replace("FACID," + pwd + ",READPARA", "").Replace("\r", "").Trim();
                    System.Diagnostics.Debug.WriteLine("Login收到信息," + Convert.ToString(i) + ":" + sReceive);
                    if (sReceive.ToLower().IndexOf("ok!") >= 0)
                    {
                        loginOk = true;
                        break;
                    }
                }

                log.Info("Login收到信息," + Convert.ToString(i) + ":" + sReceive);
                if (loginOk)
                {
                    //打开主界面窗体
                    password = pwd;
                    ConfigInformation = sReceive.Replace("\r", "").Replace("ok!", "").Trim();
                    this.Invoke(new LoadingForm.OpenMainForm(this.openForm));
                }
                else
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.pnWait.Visible = false;
                        if (isNoModer == false)
                        {
                            this.pnModel.Visible = true;
                        }
                    });
                    this.backgroundWorker1.CancelAsync();
                    spArm7.Close();
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.rbomnubtnOK.Enabled = true;
                        this.rbomnubtnOK.ForeColor = Color.DarkBlue;
                    });
                    MessageBox.Show(this.loadHelp.ini.ReadValue("LoadingForm", "isNoProductMsgText"), this.loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                this.backgroundWorker1.CancelAsync();
                this.Invoke((MethodInvoker)delegate
                {
                    this.rbomnubtnOK.Enabled = true;
                    this.rbomnubtnOK.ForeColor = Color.DarkBlue;
                });
                MessageBox.Show(this.loadHelp.ini.ReadValue("LoadingForm", "portIsOpenText"), this.loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        public delegate bool MethodCaller();
        private bool isOk()
        {
            string sReceive = "";
            bool ackReceived = false;

            ReceiveBuff = "";
            try
            {
                // 成功初始化通讯正常后，为了判断是什么机型,进入匹配
                int i;
                for (i = 0; i < 5000000; i++)
                {
                    sReceive = ReceiveBuff.Replace("\r", "").Trim();
                    System.Diagnostics.Debug.WriteLine("获取ACK" + Convert.ToString(i) + ":" + sReceive);
                    if (sReceive.ToLower().IndexOf("at+creg?") >= 0)
                    {
                        ackReceived = true;
                        break;
                    }
                }
                log.Info("获取ACK," + Convert.ToString(i) + ":" + sReceive);

            }
            catch (Exception ex)
            {
            }
            return ackReceived;
        }
        #endregion

        private delegate void OpenMainForm();
        private delegate void SetPos();
        private void openForm()
        {
            this.backgroundWorker1.CancelAsync();
            MainForm mainWindow = new MainForm();
            this.tmComPort.Enabled = false;
            this.tmLoading.Enabled = false;
            mainWindow.SetLoadingForm(this);
            mainWindow.Show();
            this.Visible = false;
        }

        //读取XML节点内容
        public static string ReadText(string file_path_name, string nodeName)
        {
            try
            {
                XPathDocument xpathDoc = new XPathDocument(file_path_name);
                XPathNavigator navigator = xpathDoc.CreateNavigator();
                return navigator.SelectSingleNode(nodeName).Value.ToString();
            }
            catch
            {
                return "";
            }
        }
        //给节点赋值
        public static void XMLWriteValue(string file_path_name, string node_name, string value)//写节点值 将node节点中的值改变为value;
        {
            if (File.Exists(file_path_name))
            {
                XmlDocument document = new XmlDocument();
                document.Load(file_path_name);
                XmlNode node = document.DocumentElement;
                XmlNode targetNode = node.SelectSingleNode(node_name);
                if (targetNode != null)
                {
                    targetNode.InnerText = value;
                    document.Save(file_path_name);
                }
            }
        }

        private void txtPwd_MouseClick(object sender, MouseEventArgs e)
        {
            if (txt_status == 0)
            {
                this.txtPwd.Text = "";
                txt_status++;
            }
            else
            {
                this.txtPwd.SelectAll();
            }
        }

        private void tmComPort_Tick(object sender, EventArgs e)
        {
            string sComPort = this.cmbPort.Text;
            this.GetPortName();
            this.cmbPort.Text = sComPort;
        }

        private void tmLoading_Tick(object sender, EventArgs e)
        {
            if (this.lblLoading.Text.ToLower() == "loading...")
            {
                this.lblLoading.Text = "Loading.";
            }
            else if (this.lblLoading.Text.ToLower() == "loading.")
            {
                this.lblLoading.Text = "Loading..";
            }
            else
            {
                this.lblLoading.Text = "Loading...";
            }
        }

        private void LoadingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.backgroundWorker1.CancelAsync();
            try
            {
                if (this.spArm7.IsOpen == true)
                    this.spArm7.Close();
                else
                    this.spArm7.Close(); //所有情况都关闭串口
            }
            catch
            {
            }
        }
        #region 选择语言
        private bool isLanguageChange = false;
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad == false)
            {
                string ini_name = cmbLanguage.Text + ".ini";
                DialogResult result = MessageBox.Show(this.loadHelp.ini.ReadValue("LoadingForm", "startItems"), this.loadHelp.ini.ReadValue("publicText", "promptText"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    string configPath = Application.StartupPath + "\\config.xml";
                    if (File.Exists(configPath))
                    {
                        XMLWriteValue(configPath, "language", cmbLanguage.Text + ".ini");
                    }
                    System.Diagnostics.Process.Start(Assembly.GetExecutingAssembly().Location);
                    Application.Exit();
                }
            }
            isLoad = false;
        }
        #endregion

        // 第二个线程接收COM口数据
        private void spArm7_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            ReceiveBuff += ((System.IO.Ports.SerialPort)sender).ReadExisting().Replace("\r", "");  //异步方式读取数据,防止界面在机台一直没有反馈时卡死
        }
        public static bool isNoModer = false;

        #region Windows Form Designer generated code
        public System.IO.Ports.SerialPort spArm7;
        private System.Windows.Forms.ComboBox cmbPort;
        public System.Windows.Forms.Label lblPort;
        public RibbonStyle.RibbonMenuButton rbomnubtnOK;
        public RibbonStyle.RibbonMenuButton rbomnubtnCancel;
        public System.Windows.Forms.Label lblPwd;
        private CRD.WinUI.Misc.TextBox txtPwd;
        private System.Windows.Forms.Timer tmComPort;
        private System.Windows.Forms.RadioButton rdobtnMini;
        public System.Windows.Forms.Label lblModels;
        public System.Windows.Forms.RadioButton rdobtnVehicle;
        private System.Windows.Forms.Panel pnWait;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel pnModel;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Timer tmLoading;
        public System.Windows.Forms.Label lblLanguage;
        public System.Windows.Forms.ComboBox cmbLanguage;
        private MapSerialPort.loadFormHelp loadHelp;
        private string[] portNames;
        private System.Threading.Thread threadRead;
        private System.Threading.Thread threadWait;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadingForm));
            this.spArm7 = new System.IO.Ports.SerialPort(this.components);
            this.lblPort = new System.Windows.Forms.Label();
            this.rbomnubtnOK = new RibbonStyle.RibbonMenuButton();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.rbomnubtnCancel = new RibbonStyle.RibbonMenuButton();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtPwd = new CRD.WinUI.Misc.TextBox();
            this.tmComPort = new System.Windows.Forms.Timer(this.components);
            this.rdobtnMini = new System.Windows.Forms.RadioButton();
            this.rdobtnVehicle = new System.Windows.Forms.RadioButton();
            this.lblModels = new System.Windows.Forms.Label();
            this.pnWait = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pnModel = new System.Windows.Forms.Panel();
            this.tmLoading = new System.Windows.Forms.Timer(this.components);
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.ptbBottomMiddle.SuspendLayout();
            this.pnlBackGroup.SuspendLayout();
            this.pnWait.SuspendLayout();
            this.pnModel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ptbBottomMiddle
            // 
            this.ptbBottomMiddle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ptbBottomMiddle.BackgroundImage")));
            this.ptbBottomMiddle.Controls.Add(this.txtPwd);
            this.ptbBottomMiddle.Controls.Add(this.lblPwd);
            this.ptbBottomMiddle.Controls.Add(this.rbomnubtnCancel);
            this.ptbBottomMiddle.Controls.Add(this.cmbPort);
            this.ptbBottomMiddle.Controls.Add(this.rbomnubtnOK);
            this.ptbBottomMiddle.Controls.Add(this.lblPort);
            this.ptbBottomMiddle.Size = new System.Drawing.Size(417, 37);
            // 
            // pnlBackGroup
            // 
            this.pnlBackGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBackGroup.BackgroundImage")));
            this.pnlBackGroup.Controls.Add(this.pnModel);
            this.pnlBackGroup.Controls.Add(this.lblLanguage);
            this.pnlBackGroup.Controls.Add(this.cmbLanguage);
            this.pnlBackGroup.Controls.Add(this.pnWait);
            this.pnlBackGroup.Location = new System.Drawing.Point(2, 31);
            this.pnlBackGroup.Size = new System.Drawing.Size(433, 156);
            // 
            // spArm7
            // 
            this.spArm7.BaudRate = 19200;
            this.spArm7.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.spArm7_DataReceived);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.Location = new System.Drawing.Point(6, 18);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(41, 12);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "端口：";
            // 
            // rbomnubtnOK
            // 
            this.rbomnubtnOK.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnOK.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnOK.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.rbomnubtnOK.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnOK.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnOK.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnOK.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnOK.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnOK.FadingSpeed = 20;
            this.rbomnubtnOK.FlatAppearance.BorderSize = 0;
            this.rbomnubtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnOK.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnOK.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnOK.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Left;
            this.rbomnubtnOK.ImageOffset = 4;
            this.rbomnubtnOK.IsPressed = false;
            this.rbomnubtnOK.KeepPress = false;
            this.rbomnubtnOK.Location = new System.Drawing.Point(252, 5);
            this.rbomnubtnOK.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnOK.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnOK.Name = "rbomnubtnOK";
            this.rbomnubtnOK.Radius = 6;
            this.rbomnubtnOK.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnOK.Size = new System.Drawing.Size(70, 25);
            this.rbomnubtnOK.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnOK.SplitDistance = 0;
            this.rbomnubtnOK.TabIndex = 6;
            this.rbomnubtnOK.Text = "      确定";
            this.rbomnubtnOK.Title = "";
            this.rbomnubtnOK.UseVisualStyleBackColor = true;
            this.rbomnubtnOK.Click += new System.EventHandler(this.rbomnubtnOK_Click);
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(53, 10);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(72, 20);
            this.cmbPort.TabIndex = 133;
            // 
            // rbomnubtnCancel
            // 
            this.rbomnubtnCancel.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.rbomnubtnCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnCancel.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnCancel.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnCancel.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnCancel.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnCancel.FadingSpeed = 20;
            this.rbomnubtnCancel.FlatAppearance.BorderSize = 0;
            this.rbomnubtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnCancel.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnCancel.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Left;
            this.rbomnubtnCancel.ImageOffset = 4;
            this.rbomnubtnCancel.IsPressed = false;
            this.rbomnubtnCancel.KeepPress = false;
            this.rbomnubtnCancel.Location = new System.Drawing.Point(328, 5);
            this.rbomnubtnCancel.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnCancel.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnCancel.Name = "rbomnubtnCancel";
            this.rbomnubtnCancel.Radius = 6;
            this.rbomnubtnCancel.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnCancel.Size = new System.Drawing.Size(70, 25);
            this.rbomnubtnCancel.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnCancel.SplitDistance = 0;
            this.rbomnubtnCancel.TabIndex = 134;
            this.rbomnubtnCancel.Text = "      取消";
            this.rbomnubtnCancel.Title = "";
            this.rbomnubtnCancel.UseVisualStyleBackColor = true;
            this.rbomnubtnCancel.Click += new System.EventHandler(this.rbomnubtnCancel_Click);
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.BackColor = System.Drawing.Color.Transparent;
            this.lblPwd.Location = new System.Drawing.Point(131, 18);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(41, 12);
            this.lblPwd.TabIndex = 135;
            this.lblPwd.Text = "密码：";
            // 
            // txtPwd
            // 
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwd.Location = new System.Drawing.Point(178, 9);
            this.txtPwd.MaxLength = 6;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(64, 21);
            this.txtPwd.TabIndex = 136;
            this.txtPwd.Text = "123456";
            this.txtPwd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtPwd_MouseClick);
            // 
            // tmComPort
            // 
            this.tmComPort.Enabled = true;
            this.tmComPort.Interval = 1000;
            this.tmComPort.Tick += new System.EventHandler(this.tmComPort_Tick);
            // 
            // rdobtnMini
            // 
            this.rdobtnMini.AutoSize = true;
            this.rdobtnMini.BackColor = System.Drawing.Color.Transparent;
            this.rdobtnMini.Checked = true;
            this.rdobtnMini.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdobtnMini.ForeColor = System.Drawing.Color.DarkOrange;
            this.rdobtnMini.Location = new System.Drawing.Point(122, 6);
            this.rdobtnMini.Name = "rdobtnMini";
            this.rdobtnMini.Size = new System.Drawing.Size(86, 31);
            this.rdobtnMini.TabIndex = 2;
            this.rdobtnMini.TabStop = true;
            this.rdobtnMini.Text = "CTL3";
            this.rdobtnMini.UseVisualStyleBackColor = false;
            // 
            // rdobtnVehicle
            // 
            this.rdobtnVehicle.AutoSize = true;
            this.rdobtnVehicle.BackColor = System.Drawing.Color.Transparent;
            this.rdobtnVehicle.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdobtnVehicle.ForeColor = System.Drawing.Color.DarkOrange;
            this.rdobtnVehicle.Location = new System.Drawing.Point(214, 6);
            this.rdobtnVehicle.Name = "rdobtnVehicle";
            this.rdobtnVehicle.Size = new System.Drawing.Size(170, 31);
            this.rdobtnVehicle.TabIndex = 3;
            this.rdobtnVehicle.Text = "GVT\0\0\0\0\0\0\0";
            this.rdobtnVehicle.UseVisualStyleBackColor = false;
            // 
            // lblModels
            // 
            this.lblModels.AutoSize = true;
            this.lblModels.BackColor = System.Drawing.Color.Transparent;
            this.lblModels.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModels.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblModels.Location = new System.Drawing.Point(20, 8);
            this.lblModels.Name = "lblModels";
            this.lblModels.Size = new System.Drawing.Size(96, 27);
            this.lblModels.TabIndex = 4;
            this.lblModels.Text = "Model:";
            // 
            // pnWait
            // 
            this.pnWait.BackColor = System.Drawing.Color.Transparent;
            this.pnWait.Controls.Add(this.lblLoading);
            this.pnWait.Location = new System.Drawing.Point(16, 36);
            this.pnWait.Name = "pnWait";
            this.pnWait.Size = new System.Drawing.Size(409, 57);
            this.pnWait.TabIndex = 5;
            this.pnWait.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblLoading.Location = new System.Drawing.Point(113, 18);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(151, 33);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Loading.";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // pnModel
            // 
            this.pnModel.BackColor = System.Drawing.Color.Transparent;
            this.pnModel.Controls.Add(this.rdobtnMini);
            this.pnModel.Controls.Add(this.rdobtnVehicle);
            this.pnModel.Controls.Add(this.lblModels);
            this.pnModel.Location = new System.Drawing.Point(11, 48);
            this.pnModel.Name = "pnModel";
            this.pnModel.Size = new System.Drawing.Size(419, 57);
            this.pnModel.TabIndex = 6;
            // 
            // tmLoading
            // 
            this.tmLoading.Enabled = true;
            this.tmLoading.Interval = 1000;
            this.tmLoading.Tick += new System.EventHandler(this.tmLoading_Tick);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguage.Location = new System.Drawing.Point(228, 134);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(59, 12);
            this.lblLanguage.TabIndex = 156;
            this.lblLanguage.Text = "Language:";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(288, 126);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(118, 20);
            this.cmbLanguage.TabIndex = 155;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(437, 224);
            this.Controls.Add(this.pnlBackGroup);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoadingForm";
            this.Text = "登录";
            this.Load += new System.EventHandler(this.LoadingForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LoadingForm_FormClosed);
            this.Controls.SetChildIndex(this.pnlBackGroup, 0);
            this.ptbBottomMiddle.ResumeLayout(false);
            this.ptbBottomMiddle.PerformLayout();
            this.pnlBackGroup.ResumeLayout(false);
            this.pnlBackGroup.PerformLayout();
            this.pnWait.ResumeLayout(false);
            this.pnWait.PerformLayout();
            this.pnModel.ResumeLayout(false);
            this.pnModel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
