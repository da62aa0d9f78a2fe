/*
 * Runs the main window of a tray program for a HID mouse. It prepares data folders, language
 * texts, images and configuration files, hosts three child panels in tab pages, and follows the
 * device through MyHID's DeviceState_event and the window messages 0x0219 and 0x0465. Custom
 * 0x0465 messages lead to pastes of stored text, program launches, DPI updates, firmware dialogs
 * and exit, and further methods turn stored codes into synthesized key and mouse events.
 * FrmMain_Load must finish before other handlers run, because it creates commandFrm and setupFrm
 * and fills the paths, texts and images they use. Background threads watch foreground programs,
 * poll for news and check for updates, sharing the static FrmMy and flags on _myHid such as
 * isText, isOpen and isSuccessOK.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using HIDClass.Entity;
using ControlExs;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using HIDClass;
using System.Drawing;
using System.Collections;
using ELTEDEX.Entity;
using System.Collections.Generic;
using System.Timers;
using System.Management;

namespace ELTEDEX
{
    public partial class FrmMain : Form
    {
        #region const

        /// <summary>
        /// IExplorer and PRO_E are compared in SendMouse with the masked style value GetWindowLong
        /// returns for the window under the cursor and for its parents. A match decides whether a
        /// wheel step goes out through mouse_event or as a posted message.
        /// </summary>
        private const ulong IExplorer = 0x56000000;
        private const ulong PRO_E = 0x96CF0000;
        private const uint CutHigh = 0xFFFFFFFF;
        private const ulong HSCROLLBAR = 0x54000000;
        private const int SPI_GETWHEELSCROLLLINES = 0x68;
        private const int SPI_SETWHEELSCROLLLINES = 0x69;
        private const int SPIF_TELLALL = 3;
        /// <summary>
        /// Upper limit that FlashCanWrite allows for the total of recorded steps, summed over every
        /// key bound to a macro. A total of 651 or more makes it return false.
        /// </summary>
        private const int MaxBuffer = 650;

        #endregion const

        #region public var

        /// <summary>
        /// DPIA and DPIJ are stored as they are in the default configuration that InitConfigArray
        /// builds, right after its language texts. DPIloop is not placed there.
        /// </summary>
        public static string DPIA = "DPI+";
        public static string DPIJ = "DPI-";
        public static string DPIloop = "DPI循环";
        public int wheelvalue { get; set; }
        #endregion public var

        #region private field

        /// <summary>
        /// 防止窗体初始化时闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Runs each time WinForms builds the window's creation parameters. The extended style
            // bit is added only outside the designer, so the designer view gets the base
            // parameters unchanged.
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }

        /// <summary>
        /// Used by FindStartAppAfter to test whether a watched program's main window is the
        /// foreground window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern System.IntPtr GetForegroundWindow();

        /// <summary>
        /// FlushMemory calls this with -1 for both sizes, which asks Windows to trim the working
        /// set of the process.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);//设置最大最小内存值，使内存强制释放
        #endregion private field

        #region public field
        /// <summary>
        /// Created on demand by MouseState and by StartAutoUpdateHit. The null or IsDisposed test
        /// in both places keeps a second dialog from being made while one is still alive.
        /// </summary>
        public AutoUpdateFW MyAutoUpdate;
        public int DelayCount;
        /// <summary>
        /// btnNews_Click sets this field, so CloseChildFrm can close the message list when the
        /// driver exits.
        /// </summary>
        public FrmMessageList mylist;
        /// <summary>
        /// Shared by MouseState, CheckAutoUpdate, CheckBootloaderUpdate and btnUpdateFW_MouseClick.
        /// All of them but the last reuse a live instance instead of opening another one.
        /// </summary>
        public UpDateFrom UPdataFrom;
        /// <summary>
        /// Set to this form at the start of InitFile. SendDelayHong, picApply_Click, Application
        /// and timer_Tick reach the HID object through this field rather than through this.
        /// </summary>
        public static FrmMain FrmMy;
        /// <summary>
        /// Backing field for TransDefaultFormFrmMain. It is kept apart from FrmMy.
        /// </summary>
        private static FrmMain transDefaultFormFrmMain = null;
        /// <summary>
        /// True from FrmMain_Load until MouseState sees MyExitdriver. While it is true, the G100
        /// state opens no AutoUpdateFW dialog.
        /// </summary>
        public bool IsShowUpdate;
        /// <summary>
        /// The tab button whose page is selected. Its Tag holds the image that is put back as its
        /// NormalImage when another tab is chosen.
        /// </summary>
        private ControlExs.ImageButton CurrentTab;

        /// <summary>
        /// Created in tabMainChildLoad during Load. Most handlers below dereference commandFrm and
        /// setupFrm without a null test, so they must not run before Load.
        /// </summary>
        public CommandForm commandFrm;
        public SetupForm setupFrm;
        ServiceForm serviceFrm;
        public Thread myThread;
        #endregion

        #region check

        /// <summary>
        /// 控制只有双击图标时才可显示主窗体，其他时候将图标隐藏
        /// </summary>
        bool m_bdoubleclick = false;

        /// <summary>
        /// 检测设备是否存在
        /// </summary>
        bool isHaveDevice = false;

        /// <summary>
        /// 控制只有首次启动打开非最大化主窗体
        /// </summary>
        public byte m_brprate = 0;

        /// <summary>
        /// 自动更新时使用
        /// </summary>
        bool isDefaultState = false;

        /// <summary>
        /// 按钮功能被禁用时，不能执行
        /// </summary>
        bool isDevicechangeOpen = false;
        /// <summary>
        /// CopyTextCommand and FastKey wait one second when these flags are set and then clear
        /// them. Both flags are also cleared when those methods throw.
        /// </summary>
        bool isDevicechangeText = false;

        #endregion

        #region image

        /// <summary>
        /// The Cur* images are filled by GetImage according to the current language. The tab
        /// handlers, MainBitmapRegion, FindDevice and NoDevice read them, and they stay null until
        /// InitFile has run.
        /// </summary>
        public Image CurMainImg;
        public Image CurNoFindUSB;
        public Image CurCommandbtn;
        public Image CurCommandbtning;
        public Image CurCommandbtned;
        public Image CurSetupbtn;
        public Image CurSetupbtning;
        public Image CurSetupbtned;
        public Image CurServicebtn;
        public Image CurServicebtning;
        public Image CurServicebtned;
        public Image CurRestorebtn;
        public Image CurRestorebtning;
        public Image CurRestorebtned;
        public Image CurApplybtn;
        public Image CurApplybtning;
        public Image CurApplybtned;
        public Image CurCancelbtn;
        public Image CurCancelbtning;
        public Image CurCancelbtned;
        public Image CurOKbtn;
        public Image CurOkbtning;
        public Image CurOkbtned;
        public Image CurCommandtabBack;
        public Image CurHelptabBack;
        public Image CurUpdataBtn;
        public Image CurUpdataBtning;
        public Image CurUpdataBtned;
        public Image CurDetailBtn;
        public Image CurDetailBtning;
        public Image CurDetailBtned;
        public Image CurAddConfigImg;
        public Image CurCommandEditImg;
        public Image CurEditConfigImg;
        public Image CurHookFormImg;
        public Image CurPutinConfigImg;
        public Image CurPutoutConfigImg;
        public Image CurSetOpenFormImg;
        public Image CurTextFormImg;
        public Image CurLedFormImg;

        #endregion

        #region 设备相关
        /// <summary>
        /// FindStartAppAfter polls only while this is true. myProcess_Exited sets it back to true
        /// when a watched process ends.
        /// </summary>
        public bool ok = true;
        /// <summary>
        /// AutoApp rebuilds this list from the configurations whose detail slot 3 reads "0".
        /// FindStartAppAfter walks it by index on its own thread.
        /// </summary>
        public List<ComfigEntity> UseAppList = new List<ComfigEntity>();
        /// <summary>
        /// 实例化一个HID总类
        /// </summary>
        public MyHID _myHid = new MyHID();

        //实例化一个配置文件总类
        private Common _myCommon = new Common();
        /// <summary>
        /// AutoApp and SetCurSetup read fields such as liConfigDetail, ConfigFilesNum and
        /// liConfigName right after calling into this object. Another call in between would change
        /// what they see.
        /// </summary>
        public XmlRW _myXml = new XmlRW();

        //设备入口，判断键值命令
        public CmdWholeEntity CmdWho = new CmdWholeEntity();

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string m_sDataBaseFileDir = string.Empty;
        /// <summary>
        /// Path of the default configuration file. InitFile builds it from language text 120.
        /// </summary>
        public string m_sDefaultConfigFileDir = string.Empty;
        public string m_sXmlFolderDir = string.Empty;
        public string m_sHtmlFolderDir = string.Empty;
        public string m_sLanFolderDir = string.Empty;
        public string m_sHelpFolderDir = string.Empty;
        public string m_sDoubleClkFolderDir = string.Empty;
        public string m_sUpdataFolderDir = string.Empty;

        /// <summary>
        /// 存储上一次打开的程序，判断在上一次打开的程序上操作才有效
        /// </summary>
        public string LastProcessName = string.Empty;

        /// <summary>
        /// 检查时间间隔
        /// </summary>
        System.Timers.Timer timeNewTask = new System.Timers.Timer();

        /// <summary>
        /// ini文件
        /// </summary>
        public List<String> liCurrentLan = new List<String>();
        #endregion

        #region 读取配置文件
        /// <summary>
        /// DPI level kept in step with the device. OnMyCOSTOM copies _myHid.CurDPILevel into it for
        /// LParam 5, and SetCurSetup resets it to 1 for mouse models 1 to 3.
        /// </summary>
        public byte m_bdpilevel = 1;
        /// <summary>
        /// Full path of the configuration in use. InitFile sets it from the database record, and
        /// FindDevice replaces it with commandFrm.m_sSeltCogDir.
        /// </summary>
        public string m_sCurConfigFile = string.Empty;
        /// <summary>
        /// SetCurSetup stores _myHid.mousemodel here when the device's mode differs from the one it
        /// was given.
        /// </summary>
        public int mousemodeex = 1;
        #endregion

        /// <summary>
        /// Font size used by SetFont. FrmMain_Load sets 9, and InitFile then overwrites it from
        /// _myCommon.fontsize before SetLanguage applies it.
        /// </summary>
        public float FontSize = 9;
        public string FontName = string.Empty;

        /// <summary>
        /// Builds the designer controls, then sets the paint styles. No configuration, HID wiring
        /// or child panel exists until FrmMain_Load runs.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            SetFrmStyle();
            // This is a static property on Control, so it turns off the cross-thread access check
            // for every control in the process. That includes calls made on worker threads, such
            // as NoDevice from StartAutoUpdateHit.
            CheckForIllegalCrossThreadCalls = false;
        }
        ~FrmMain()
        {
        }

        /// <summary>
        /// 添加重复样式 防止异形窗体闪烁
        /// </summary>
        private void SetFrmStyle()
        {
            this.SetStyle(
                    System.Windows.Forms.ControlStyles.UserPaint |
                    System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |        //拒绝窗口擦除背景
                    System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer |   // 双缓冲,用于控件的绘制。
                    System.Windows.Forms.ControlStyles.ResizeRedraw, true     // 在改变控件和大小时重绘
                    );
            // Allows a transparent BackColor on the form. UpdateStyles then applies the new flags
            // to the window that already exists.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }

        #region init
        /// <summary>
        /// Works out every data folder, loads language texts, images and fonts, makes sure the
        /// database and default configuration files exist, and picks the configuration in use.
        /// FrmMain_Load calls this first because MainBitmapRegion, tabMainInit and InitConfigArray
        /// read what it fills in.
        /// </summary>
        private void InitFile()
        {
            // Set before anything else, so code that goes through FrmMy, and XmlRW through
            // myFrmMain, finds this form.
            FrmMy = this;
            _myXml.myFrmMain = this;
            // Reading Handle here hands MyHID the window whose WndProc handles the device-change
            // and 0x0465 messages below.
            _myHid.frmMainHandle = this.Handle; //向另外一个类传入窗体Handle 用于返回使用
            StringBuilder sbXmlFolderDir = new StringBuilder(_myCommon.XMLFolderDir);
            StringBuilder sbHtmlFolderDir = new StringBuilder(_myCommon.HtmlFolderDir);
            StringBuilder sbLanFolderDir = new StringBuilder(_myCommon.LanFolderDir);
            StringBuilder sbHelpFolderDir = new StringBuilder(_myCommon.HelpFolderDir);
            StringBuilder sbDoubleClkFolderDir = new StringBuilder(_myCommon.DoubleClkFolderDir);
            StringBuilder sbUpdateFolderDir = new StringBuilder(_myCommon.UpdateFolderDir);

            //判断用户配置文件夹是否已经存在，如果存在，需要转移到用户目录使用
            if (_myCommon.IsHighSystemVersion())
            {
                string userXMLFolderDir = _myCommon.UserXMLFolderDir;
                if (!Directory.Exists(userXMLFolderDir))
                {
                    Directory.CreateDirectory(userXMLFolderDir);
                    _myCommon.CopyFolder(sbXmlFolderDir.ToString(), userXMLFolderDir);
                }
                string userHtmlFolderDir = _myCommon.UserHtmlFolderDir;
                if (!Directory.Exists(userHtmlFolderDir))
                {
                    Directory.CreateDirectory(userHtmlFolderDir);
                    _myCommon.CopyFolder(sbHtmlFolderDir.ToString(), userHtmlFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(sbHtmlFolderDir.ToString(), userHtmlFolderDir);
                }
                string userLanFolderDir = _myCommon.UserLanFolderDir;
                if (!Directory.Exists(userLanFolderDir))
                {
                    Directory.CreateDirectory(userLanFolderDir);
                    _myCommon.CopyFolder(sbLanFolderDir.ToString(), userLanFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(sbLanFolderDir.ToString(), userLanFolderDir);
                }
                string userHelpFolderDir = _myCommon.UserHelpFolderDir;
                if (!Directory.Exists(userHelpFolderDir))
                {
                    Directory.CreateDirectory(userHelpFolderDir);
                    _myCommon.CopyFolder(sbHelpFolderDir.ToString(), userHelpFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(sbHelpFolderDir.ToString(), userHelpFolderDir);
                }
                string userUpdateFolderDir = _myCommon.UserUpdateFolderDir;
                if (!Directory.Exists(userUpdateFolderDir))
                {
                    Directory.CreateDirectory(userUpdateFolderDir);
                    _myCommon.CopyFolder(sbUpdateFolderDir.ToString(), userUpdateFolderDir);
                }
                string userDoubleClkFolderDir = _myCommon.UserDoubleClkFolderDir;
                if (!Directory.Exists(userDoubleClkFolderDir))
                {
                    Directory.CreateDirectory(userDoubleClkFolderDir);
                    _myCommon.CopyFolder(sbDoubleClkFolderDir.ToString(), userDoubleClkFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(sbDoubleClkFolderDir.ToString(), userDoubleClkFolderDir);
                }

                m_sXmlFolderDir = _myCommon.UserXMLFolderDir;
                m_sHelpFolderDir = _myCommon.UserHelpFolderDir;
                m_sDoubleClkFolderDir = _myCommon.UserDoubleClkFolderDir;
                m_sLanFolderDir = _myCommon.UserLanFolderDir;
                m_sHtmlFolderDir = _myCommon.UserHtmlFolderDir;
                m_sDataBaseFileDir = _myCommon.UserDataBaseFileDir;
                m_sUpdataFolderDir = _myCommon.UserUpdateFolderDir;
            }
            else
            {
                // Otherwise the install folders are used directly, and only the XML folder is
                // created if it is missing.
                if (!Directory.Exists(sbXmlFolderDir.ToString()))
                {
                    Directory.CreateDirectory(sbXmlFolderDir.ToString());
                }
                m_sXmlFolderDir = _myCommon.XMLFolderDir;
                m_sHelpFolderDir = _myCommon.HelpFolderDir;
                m_sDoubleClkFolderDir = _myCommon.DoubleClkFolderDir;
                m_sLanFolderDir = _myCommon.LanFolderDir;
                m_sHtmlFolderDir = _myCommon.HtmlFolderDir;
                m_sDataBaseFileDir = _myCommon.DataBaseFileDir;
                m_sUpdataFolderDir = _myCommon.UpdateFolderDir;
            }

            liCurrentLan.Clear();
            // The returned list replaces the field. It needs at least 121 entries, because index
            // 120 is read below; a shorter list throws ArgumentOutOfRangeException out of Load.
            liCurrentLan= _myCommon.GetLanguageList(m_sLanFolderDir);
            FontSize = _myCommon.fontsize;
            FontName = _myCommon.fontname;
            // GetImage must run before MainBitmapRegion and tabMainInit, which read the Cur*
            // images. SetLanguage uses the font size and name read just above.
            GetImage();
            SetLanguage();

            // Language text 120 is both the default configuration's name and its file name, so the
            // default file is named per language. A text "Default" gives the XML folder path +
            // "//Default.xml".
            m_sDefaultConfigFileDir = m_sXmlFolderDir + @"//" + liCurrentLan[120] + ".xml";
            string defaultname = liCurrentLan[120];
            // GetIconASC returns a string built from the bitmap. It is stored with the default
            // name in the database record.
            string defaulticon = _myCommon.GetIconASC(m_sDoubleClkFolderDir + @"\" + "DefaultConfig.bmp");
            _myXml.CreateDataBaseXML(m_sDataBaseFileDir, defaultname, defaulticon);
            //创建或载入配置文件
            isDefaultState = _myXml.CreateConfigXML(m_sDefaultConfigFileDir);
            if (!isDefaultState)
            {
                ArrayList configDetail = new ArrayList();
                configDetail = InitConfigArray(defaultname, defaulticon);
                int detailCount = configDetail.Count;
                string[] configArry = new string[detailCount];
                for (int j = 0; j < detailCount; j++)
                {
                    configArry[j] = configDetail[j].ToString();
                }
                _myXml.WriteConfigDetail(m_sDefaultConfigFileDir, configArry);
            }

            // ReadDataBase returns the name of the configuration in use. The name is joined to the
            // XML folder with a backslash and ".xml" to form m_sCurConfigFile.
            string curconfiginfor = _myXml.ReadDataBase(m_sDataBaseFileDir);
            m_sCurConfigFile = m_sXmlFolderDir + @"\" + curconfiginfor + ".xml";
        }
        /// <summary>
        /// Builds the default configuration detail as 29 entries in a fixed order. The order is:
        /// name, icon, fixed numeric and key-list strings, seven language texts, DPIA, DPIJ, the
        /// device's current mouse model, language text 0 and four more fixed strings. InitFile
        /// writes them in this order, so inserting or moving an entry shifts every later slot.
        /// liCurrentLan must already be loaded.
        /// </summary>
        private ArrayList InitConfigArray(string configname, string configicon)
        {
            ArrayList arrylist = new ArrayList();
            arrylist.Add(configname);
            arrylist.Add(configicon);
            arrylist.Add("0");
            arrylist.Add("G90.exe");
            arrylist.Add("G90");

            arrylist.Add("1");
            arrylist.Add("0");
            arrylist.Add("0 3");
            arrylist.Add("5");
            arrylist.Add("7");
            arrylist.Add("2 4 6 8 0");
            arrylist.Add("4");

            arrylist.Add("1");
            arrylist.Add("0 1 2 6 7 4 5 8 9");
            arrylist.Add(liCurrentLan[47]);
            arrylist.Add(liCurrentLan[48]);
            arrylist.Add(liCurrentLan[49]);
            arrylist.Add(liCurrentLan[56]);
            arrylist.Add(liCurrentLan[57]);
            arrylist.Add(liCurrentLan[51]);
            arrylist.Add(liCurrentLan[52]);
            arrylist.Add(DPIA);
            arrylist.Add(DPIJ);
            // Added with whatever type mousemodel has. InitFile calls ToString on every entry, so
            // its text form is what gets written.
            arrylist.Add(_myHid.mousemodel);

            arrylist.Add(liCurrentLan[0]);
            arrylist.Add("256");
            arrylist.Add("0 0");
            arrylist.Add("0");
            arrylist.Add("0");
            return arrylist;
        }
        /// <summary>
        /// Cuts the window and seven image buttons to the shapes of their bitmaps through
        /// BitmapRegion. The form uses the MainImg6101 resource, while the buttons use the language
        /// images from GetImage, so this must run after InitFile. Each call gets a fresh Bitmap
        /// copy of its image.
        /// </summary>
        private void MainBitmapRegion()
        {
            BitmapRegion region = new BitmapRegion();
            Bitmap CurMain = new Bitmap(ELTEDEX.Properties.Resources.MainImg6101);
            BitmapRegion.CreateControlRegion(this, CurMain);
            BitmapRegion.CreateControlRegion(btnRestore, new Bitmap(CurRestorebtn));
            BitmapRegion.CreateControlRegion(picOK, new Bitmap(CurOKbtn));
            BitmapRegion.CreateControlRegion(picCancel, new Bitmap(CurCancelbtn));
            BitmapRegion.CreateControlRegion(picApply, new Bitmap(CurApplybtn));
            BitmapRegion.CreateControlRegion(btnCommand, new Bitmap(CurCommandbtn));
            BitmapRegion.CreateControlRegion(btnSetup, new Bitmap(CurSetupbtn));
            BitmapRegion.CreateControlRegion(btnService, new Bitmap(CurServicebtn));
        }
        /// <summary>
        /// Creates the three child panels once and docks each one into its tab page. From then on,
        /// most handlers in this file use commandFrm and setupFrm.
        /// </summary>
        private void tabMainChildLoad()
        {
            commandFrm = new CommandForm();
            commandFrm.Dock = DockStyle.Fill;
            tabCommand.Controls.Add(commandFrm);
            setupFrm = new SetupForm();
            setupFrm.Dock = DockStyle.Fill;
            tabSetup.Controls.Add(setupFrm);
            serviceFrm = new ServiceForm();
            serviceFrm.Dock = DockStyle.Fill;
            tabService.Controls.Add(serviceFrm);
        }
        /// <summary>
        /// Starts on the command tab and replaces btnCommand's designer Tag with the plain command
        /// image, which a tab click puts back as NormalImage. The other buttons keep their designer
        /// string tags until they are selected. Only CurrentTab's Tag is cast to Image in this
        /// file, so those strings are never cast.
        /// </summary>
        private void tabMainInit()
        {
            this.tabMain.SelectedTab = this.tabCommand;
            btnCommand.NormalImage = CurCommandbtned;
            btnCommand.HoverImage = CurCommandbtned;
            btnCommand.Tag = CurCommandbtn;
            CurrentTab = btnCommand;
        }
        #endregion

        #region 窗体事件处理及相关函数
        /// <summary>
        /// Startup order matters. InitFile fills paths, texts and images, and MainBitmapRegion and
        /// the tab setup then read them. MouseState is subscribed before ExitfindMyDevice, so any
        /// state event that call raises already reaches it. The form is then hidden to the tray,
        /// and the background threads start last.
        /// </summary>
        private void FrmMain_Load(object eventSender, EventArgs eventArgs)
        {
            IsShowUpdate = true;
            // InitFile replaces this value with _myCommon.fontsize before any font is built.
            FontSize = 9f;
            InitFile();
            MainBitmapRegion();   //区域化
            tabMainChildLoad();
            tabMainInit();
            _myHid.DeviceState_event += MouseState;
            _myHid.ExitfindMyDevice();
            HideMainForm();
            // Only from this point do MainIcon_DoubleClick and toolMax_Click respond, so the tray
            // cannot show the form while it is still being set up.
            m_bdoubleclick = true;
            commandFrm.SetLightPic(_myHid.lightType);

            //检查是否有新版软件
            if (XmlRW.IsConnectInternet())
            {
                new Thread(_myCommon.GetCustomInfro).Start();
                new Thread(StartAutoUpdateHit).Start();
            }

            //检查是否有新消息
            new Thread(NewsTask).Start();
            new Thread(() =>
            {
                FindStartAppAfter();
            }).Start();
        }

        /// <summary>
        /// 获取显示设备的F/W
        /// </summary>
        /// <param name="Ver"></param>
        /// <param name="labFWVer"></param>
        public void GetFWVer(int Ver, Label labFWVer)
        {
            // Formats the version as lowercase hex with at least two digits and puts a dot between
            // the digits. 0x107 (263) gives "107" and "F/W:1.0.7"; 0x15 gives "F/W:0.1.5"; 5 gives
            // "05" and "F/W:0.0.5". Zero or a negative value, as NoDevice passes, leaves the label
            // text unchanged. So do values of four or more hex digits.
            if (Ver > 0)
            {
                char[] aa = Ver.ToString("x2").ToCharArray();
                if (aa.Length == 3)
                {
                    labFWVer.Text = @"F/W:" + aa[0] + "." + aa[1] + "." + aa[2];
                }
                if (aa.Length == 2)
                {
                    labFWVer.Text = @"F/W:0." + aa[0] + "." + aa[1];
                }
                if (aa.Length == 1)
                {
                    labFWVer.Text = @"F/W:0.0." + aa[0];
                }
            }
        }

        public void AutoApp()
        {
            // Rebuilds UseAppList from scratch. For each configuration in
            // commandFrm.m_arraryConfig it reads that configuration's XML and keeps the entry when
            // detail slot 3 is "0". It runs on the FindStartAppAfter thread, when that thread
            // starts.
            UseAppList.Clear();
            for (int i = 0; i < commandFrm.m_arraryConfig.Count; i++)
            {
                string configname = commandFrm.m_arraryConfig[i].AppName.ToString();   //配置文件名称和最后一次打开的应用程序获取操作
                string curxmlfiledir = m_sXmlFolderDir + @"\" + configname + ".xml";
                // ReadConfigDetail leaves its result in _myXml.liConfigDetail, which is read on
                // the next line.
                _myXml.ReadConfigDetail(curxmlfiledir);
                string curAutoApp = _myXml.liConfigDetail[3];
                if (curAutoApp == "0")
                {
                    UseAppList.Add(commandFrm.m_arraryConfig[i]);
                }
            }
        }
        /// <summary>
        /// 创建线程，用于查找启动的程序
        /// </summary>
        private void FindStartAppAfter()
        {
            // Runs on its own thread for the life of the process. An exception in one pass is
            // caught inside the loop, index is reset to 0 and the next pass runs. One example is
            // index pointing past a shortened UseAppList.
            try
            {
                Process[] ak;
                MethodInvoker s = null;
                AutoApp();
                ak = null;
                int index = 0;
                while (true)
                {
                    try
                    {
                    // A pass does work only when ok is true, at least one program is watched and
                    // the device is present. Otherwise the thread just sleeps 400 ms and tests
                    // again.
                    if (ok && UseAppList.Count > 0 && _myHid.myDeviceDetected)
                    {
                        do
                        {
                            // Each UseAppList entry carries the process name to look up and the
                            // configuration name to load. index selects which entry is checked on
                            // this step.
                            ak = Process.GetProcessesByName(UseAppList[index].AppPathName);
                            if (ak.Length > 0)
                            {
                                IntPtr id = ak[0].MainWindowHandle;
                                // The switch happens only when the watched program's main window
                                // is in the foreground. A program that runs in the background
                                // leaves index where it is and ends the inner loop, because its
                                // process array is not empty.
                                if (id.ToInt32() == FrmMain.GetForegroundWindow().ToInt32())
                                {
                                    ak[0].Exited += myProcess_Exited;
                                    // Exited is raised only once EnableRaisingEvents is true. The
                                    // handler sets ok back to true.
                                    ak[0].EnableRaisingEvents = true;
                                    // The delegate is built once and reads index when it runs, so
                                    // it loads the configuration for the index current at Invoke
                                    // time. Invoke runs MouseApp on the UI thread and blocks this
                                    // thread until it returns.
                                    if (s == null)
                                    {
                                        s = (() =>
                                        {
                                            commandFrm.MouseApp(this.UseAppList[index].AppName);
                                        });
                                    }
                                    this.Invoke(s);
                                }
                            }
                            else //如果进程不存在，则指向下个程序
                            {
                                // Advances round-robin: with three programs, index goes 0, 1, 2,
                                // 0. The do-while repeats only while the process is missing and
                                // there are two or more programs, so a single watched program is
                                // checked once per outer pass.
                                index = index < this.UseAppList.Count - 1 ? (index = index + 1) : 0;
                            }
                            Thread.Sleep(400);
                        } while (ak.Length <= 0 && UseAppList.Count > 1);
                    }
                    }
                    catch (System.Exception)
                    {
                        index = 0;
                    }
                    Thread.Sleep(400);
                }
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Raised for a watched process that has ended, once EnableRaisingEvents is set on it.
        /// </summary>
        void myProcess_Exited(object sender, EventArgs e)
        {
            ok = true;
        }

        /// <summary>
        /// 设置当前设置
        /// </summary>
        public void SetCurSetup(int curmousemode)
        {
            // Does nothing when the device's mouse model already equals curmousemode. Otherwise it
            // rewrites the DPI set and mouse mode of every configuration file, then reloads the
            // current configuration into the panels.
            if (_myHid.mousemodel != curmousemode)
            {
                mousemodeex = _myHid.mousemodel;
                // The return value is discarded. The loop below reads ConfigFilesNum and
                // liConfigName from _myXml.
                _myXml.ReadDataBase(m_sDataBaseFileDir);
                string curdpiset = string.Empty;
                // Models 1, 2 and 3 all give the DPI set "2 4 6 8" and level 1. Any other model
                // leaves curdpiset empty, writes that empty set to each file and keeps
                // m_bdpilevel.
                switch (_myHid.mousemodel)
                {

                    case 1:

                        curdpiset = @"2 4 6 8";
                        m_bdpilevel = 1;
                        break;
                    case 2:
                        curdpiset = @"2 4 6 8";
                        m_bdpilevel = 1;
                        break;
                    case 3:
                        curdpiset = @"2 4 6 8";
                        m_bdpilevel = 1;
                        break;

                }
                for (int j = 0; j < _myXml.ConfigFilesNum; j++)
                {
                    string configname = _myXml.liConfigName[j];  //配置文件名称和最后一次打开的应用程序获取操作
                    string curxmlfiledir = m_sXmlFolderDir + @"\" + configname + ".xml";
                    _myXml.EditSetupDPI(curxmlfiledir, curdpiset);
                    _myXml.EditMouseMode(curxmlfiledir, Convert.ToString(_myHid.mousemodel)); 
                }
                // setupFrm and commandFrm are created together in tabMainChildLoad, so this one
                // test stands for both.
                if (setupFrm != null)
                {
                    commandFrm.LoadSetup(m_sCurConfigFile);
                    // Copies key variables 1 to 5 from the command panel to the setup panel, index
                    // for index. Slot 0 is not copied.
                    for (int k = 0; k < 5; k++)
                    {
                        setupFrm._setupData[k + 1] = commandFrm._conKeyVar[k + 1];
                    }
                    setupFrm.SetDPI(m_bdpilevel);
                    setupFrm.SetRPRate(1);
                }
            }
        }
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The designer starts the form minimized, and it is hidden here as soon as it first
            // shows, so the program starts in the tray. The 0x0465 message with LParam 101, the
            // tray menu or a tray double-click brings it back.
            this.Hide();
        }
        #endregion

        #region About tabMain
        private void btnCommand_Click(object sender, System.EventArgs e)
        {
            // Tab switching works the same way in all three handlers. The chosen button shows its
            // pressed image for both normal and hover, and the others get back their hover images.
            // The previous button's NormalImage is restored from its Tag, and the chosen button is
            // disabled so it cannot be clicked again. For example, going from Setup to Command
            // restores btnSetup to CurSetupbtn.
            btnCommand.NormalImage = CurCommandbtned;
            btnCommand.HoverImage = CurCommandbtned;
            btnSetup.HoverImage = CurSetupbtning;
            btnService.HoverImage = CurServicebtning;
            CurrentTab.NormalImage = (Image)CurrentTab.Tag;
            this.CurrentTab = btnCommand;
            this.CurrentTab.Tag = CurCommandbtn;
            this.tabMain.SelectedTab = tabCommand;
            btnCommand.Enabled = false;
            btnSetup.Enabled = true;
            btnService.Enabled = true;
        }

        /// <summary>
        /// Public, so other code can switch to the setup tab exactly as a click does.
        /// </summary>
        public void btnSetup_Click(object sender, System.EventArgs e)
        {
            btnSetup.NormalImage = CurSetupbtned;
            btnSetup.HoverImage = CurSetupbtned;
            btnCommand.HoverImage = CurCommandbtning;
            btnService.HoverImage = CurServicebtning;
            CurrentTab.NormalImage = (Image)CurrentTab.Tag;
            this.CurrentTab = btnSetup;
            this.CurrentTab.Tag = CurSetupbtn;
            this.tabMain.SelectedTab = tabSetup;
            btnCommand.Enabled = true;
            btnSetup.Enabled = false;
            btnService.Enabled = true;
        }

        private void btnService_Click(object sender, System.EventArgs e)
        {
            // Same pattern for the service tab. While this tab is selected, picRestore_Click and
            // picCancel_Click do nothing.
            btnService.NormalImage = CurServicebtned;
            btnService.HoverImage = CurServicebtned;
            btnCommand.HoverImage = CurCommandbtning;
            btnSetup.HoverImage = CurSetupbtning;
            CurrentTab.NormalImage = (Image)CurrentTab.Tag;
            this.CurrentTab = btnService;
            this.CurrentTab.Tag = CurServicebtn;
            this.tabMain.SelectedTab = tabService;
            btnCommand.Enabled = true;
            btnSetup.Enabled = true;
            btnService.Enabled = false;
        }
        #endregion


        #region 系统级操作
        /// <summary>
        /// 根据键值获取鼠标信息
        /// </summary>
        public string[] FindMouseIndex(int KeyTag)
        {
            // Maps a key tag from 0 to 6 to a pair: the 1-based number (tag + 1) and an English
            // name. Tag 3 gives {"4", "6th button"}. Any other tag returns the two-element array
            // with both entries null.
            string[] curtemdata = new string[2];
            switch (KeyTag)
            {
                case 0:     //中键
                    curtemdata[0] = "1";
                    curtemdata[1] = "Middle button";
                    break;
                case 1:
                    curtemdata[0] = "2";
                    curtemdata[1] = "4th button";
                    break;
                case 2:
                    curtemdata[0] = "3";
                    curtemdata[1] = "5th button";
                    break;
                case 3:
                    curtemdata[0] = "4";
                    curtemdata[1] = "6th button";
                    break;
                case 4:
                    curtemdata[0] = "5";
                    curtemdata[1] = "7th button";
                    break;
                case 5:
                    curtemdata[0] = "6";
                    curtemdata[1] = "Upward scrolling";
                    break;
                case 6:
                    curtemdata[0] = "7";
                    curtemdata[1] = "Downward scrolling";
                    break;
            }
            return curtemdata;
        }


        /// <summary>
        /// 判断前一个进程开启程序是否已经存在
        /// </summary>
        /// <returns></returns>
        public static Process RunningInstance()
        {
            // Looks for another process with this one's name whose main module path equals this
            // assembly's location, with forward slashes turned into backslashes. The first match
            // is returned, or null when there is none.
            Process curinstance = Process.GetCurrentProcess();                                                  //获取当前进程 
            Process[] listprocess = Process.GetProcessesByName(curinstance.ProcessName);                      //得到与本进程名字相同的进程 
            //如果这个进程不是当前进程，并且已经启动，并且启动路径一样，就为: 
            foreach (Process item in listprocess)
            {
                if (item.Id != curinstance.Id && Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == item.MainModule.FileName)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 从已经打开的窗体中，寻找打开本窗体的窗体（实现最大化）
        /// </summary>
        /// <param name="instance"></param>
        public static void HandleRunningInstance(Process instance)
        {
            // 确保窗口没有被最小化或最大化 
            FileIO.ShowWindowAsync(instance.MainWindowHandle, 1);
            // 设置真实例程为foreground window 
            FileIO.SetForegroundWindow(instance.MainWindowHandle);
        }

        #endregion

        #region 窗口事件、消息

        /// <summary>
        /// Creates a FrmMain on first read and returns the same one afterwards. It is a separate
        /// instance from the form that set FrmMy, unless that form is the one created here.
        /// </summary>
        internal static FrmMain TransDefaultFormFrmMain
        {
            get
            {
                if (transDefaultFormFrmMain == null)
                {
                    transDefaultFormFrmMain = new FrmMain();
                }
                return transDefaultFormFrmMain;
            }
        }

        /// <summary>
        /// 监听Windows消息处理方法
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0219)    //WM_DEVICECHANGE
            {
                //设置当前Form,要接收 WM_DEVICECHANGE 消息
                _myHid.OnDeviceChange(m);
            }
            // Each test is a separate if, and every 0x0465 message except LParam 101 also reaches
            // OnMyCOSTOM below, so an LParam handled here may be handled again there. base.WndProc
            // runs for every message, including these.
            if (m.Msg == 0x0465)    //固件更新及自定义消息
            {
                // Hides the tray icon and sends the close reports before Kill, because Kill ends
                // the process at once and FormClosing, FormClosed and Shutdown do not run.
                if (m.LParam.ToInt32() == 100)  //退出消息
                {
                    MainIcon.Visible = false;
                    _myHid.IsAppClickFWUpdate = false;
                    SendCloseData();
                    Process.GetCurrentProcess().Kill();
                }
                if (m.LParam.ToInt32() == 101)  //双击任务栏图标
                {
                    // Brings the hidden window back. ShowInTaskbar, WindowState and Visible are
                    // set before BringToFront and Activate.
                    this.ShowInTaskbar = true;
                    this.WindowState = FormWindowState.Normal;
                    this.Visible = true;
                    this.BringToFront();
                    this.Activate();
                }
                if (m.LParam.ToInt32() == 202)  //设置光感高度
                {
                    // WParam carries the height value. It is stored in setup slot 30, shown in the
                    // setup panel and saved to the selected configuration file.
                    setupFrm._setupData[30] = m.WParam.ToInt32();
                    setupFrm.SettingHeight(setupFrm._setupData[30]);
                    _myXml.ReadSetHeight(commandFrm.m_sSeltCogDir, setupFrm._setupData[30]);
                }
                if (m.LParam.ToInt32() == 500)
                {
                    // endthread false leads to the device-present view and true to the not-found
                    // view. In both cases the form is shown afterwards.
                    if (!_myHid.endthread)
                    {
                        FindDevice();
                    }
                    else
                    {
                        NoDevice();
                    }
                    ShowMainForm();
                }
                if (m.LParam.ToInt32() != 101)
                {
                    OnMyCOSTOM(m);
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Handler for _myHid.DeviceState_event. It refreshes the firmware label and the height
        /// bar, then acts on the state. No-mouse shows the device view, and an exited driver closes
        /// child dialogs and shows the not-found view. G90 and G100 show the not-found view and may
        /// open a firmware dialog. ShowDialog blocks this call until the dialog closes.
        /// </summary>
        public void MouseState(MyHID.MouseState MyMouseState, bool IsAppCheckUp, int FWVer)
        {
            GetFWVer(FWVer, labFW);
            if (setupFrm != null)
            {
                setupFrm.ShowHeightBar(_myHid);
            }
            switch (MyMouseState)
            {
                case MyHID.MouseState.MyNomouse:
                    FindDevice();
                    break;
                case MyHID.MouseState.MyExitdriver:     //退出驱动
                    IsShowUpdate = false;
                    CloseChildFrm();
                    NoDevice();
                    break;
                case MyHID.MouseState.MyMouseSolraTecG90:  //状态为G90
                    if (!IsAppCheckUp)
                    {
                        // 277 is 0x115, which GetFWVer shows as F/W:1.1.5. Firmware below that
                        // opens UpDateFrom unless IsAppCheckUp is set, and NoDevice runs only
                        // after the dialog closes.
                        if (FWVer < 277)
                        {
                            if (UPdataFrom == null || UPdataFrom.IsDisposed)
                            {
                                UPdataFrom = new UpDateFrom(_myHid);
                                UPdataFrom.Owner = this;
                                UPdataFrom.ShowDialog();
                            }
                        }
                    }
                    NoDevice();
                    break;
                case MyHID.MouseState.MyMouseSolraTecG100:  //状态为G100
                    NoDevice();
                    // IsShowUpdate is true from Load until a MyExitdriver state arrives, so the
                    // G100 dialog opens only after the driver has exited at least once in this
                    // run.
                    if (!IsShowUpdate)
                    {
                        if (!IsAppCheckUp)
                        {
                            if (MyAutoUpdate == null || MyAutoUpdate.IsDisposed)
                            {
                                MyAutoUpdate = new AutoUpdateFW(_myHid);
                                // On a new instance the removal finds no handler, so the pair
                                // leaves exactly one subscription.
                                MyAutoUpdate.MyExitDriverEvent -= new AutoUpdateFW.ExitDriver(MyAutoUpdate_MyExitDriverEvent);
                                MyAutoUpdate.MyExitDriverEvent += new AutoUpdateFW.ExitDriver(MyAutoUpdate_MyExitDriverEvent);
                                MyAutoUpdate.Owner = this;
                                MyAutoUpdate.ShowDialog();
                            }
                        }
                    }
                    break;
            }
        }

        public void MyAutoUpdate_MyExitDriverEvent()
        {
            // Hides the tray icon first, so it is gone before Kill ends the process.
            MainIcon.Visible = false;
            Process.GetCurrentProcess().Kill();
        }
        public void FindDevice()
        {
            // Shows the device-present view. picBack goes behind everything so tabMain and the
            // action buttons are visible, and the small title buttons are raised above the rest.
            // m_sCurConfigFile follows the command panel's selection.
            GetFWVer(_myHid.FWVer, labFW);
            m_sCurConfigFile = commandFrm.m_sSeltCogDir;            
            picBack.Image = CurMainImg;
            BackgroundImage = CurMainImg;
            picBack.SendToBack();
            btnMin.BringToFront();
            btnClose.BringToFront();
            btnUpdateFW.Visible = true;
            btnUpdateFW.BringToFront();
            btnNews.Visible = true;
            btnNews.BringToFront();
        }

        public void NoDevice()
        {
            // Shows the not-found view. It removes the hook, then brings picBack in front of the
            // tabs and of the Apply, OK, Cancel and Restore buttons. Only minimize, close, update
            // and news are raised above it, so those stay clickable. GetFWVer(0) leaves the label
            // text unchanged.
            GetFWVer(0, labFW);
            _myCommon.UnInsertHook();
            picBack.Image = CurNoFindUSB;
            BackgroundImage = CurNoFindUSB;
            picBack.BringToFront();
            btnMin.BringToFront();
            btnClose.BringToFront();
            btnUpdateFW.Visible = true;
            btnUpdateFW.BringToFront();
            btnNews.Visible = true;
            btnNews.BringToFront();
        }
        public void CheckAutoUpdate()
        {
            // The comparison is numeric, so any firmware up to and including 263 decimal opens
            // UpDateFrom, unless _myHid.IsAppClickFWUpdate is set or a live dialog exists.
            if (_myHid.FWVer <= 0x107) //如果固件版本小于等于1.0.7版
            {
                if (!_myHid.IsAppClickFWUpdate)
                {
                    if (UPdataFrom == null || UPdataFrom.IsDisposed)
                    {
                        UPdataFrom = new UpDateFrom(_myHid);
                        UPdataFrom.ShowDialog();
                    }
                }
            }
        }

        public void CheckBootloaderUpdate()
        {
            // Opens UpDateFrom only when four conditions hold: endthread is set, the device
            // reports isMouseUpdate, IsAppClickFWUpdate is false, and no live dialog exists.
            if (_myHid.endthread) //如果应用程序模式下
            {
                if (_myHid.isMouseUpdate) //如果是G100状态
                {
                    if (!_myHid.IsAppClickFWUpdate)
                    {
                        if (UPdataFrom == null || UPdataFrom.IsDisposed)
                        {
                            UPdataFrom = new UpDateFrom(_myHid);
                            UPdataFrom.ShowDialog();
                        }
                    }
                }
            }
        }
        public void CloseChildFrm()
        {
            // Closes every child dialog that the command panel or the message list may have open,
            // closing nested message boxes before their owners. One try covers all the steps, so
            // the first exception skips the rest without a message.
            try
            {

                if (commandFrm.MyMessage != null)
                {
                    commandFrm.MyMessage.Close();
                }
                if (mylist != null) //新消息
                {
                    mylist.Close();
                }
                if (commandFrm.commandeditFrm != null)
                {
                    commandFrm.commandeditFrm.Close();   //自定义命令编辑面板
                }
                if (commandFrm.LightSetFrm != null)
                {
                    commandFrm.LightSetFrm.Close();
                }
                if (commandFrm.commandMsgBox != null)  //保存信息提示
                {
                    commandFrm.commandMsgBox.Close();
                }
                // commandeditFrm was already closed above, but Close does not null the reference,
                // so its sub-dialogs are still reached here.
                if (commandFrm.commandeditFrm != null)  //宏编辑
                {
                    if (commandFrm.commandeditFrm.sethookFrm != null)
                    {
                        if (commandFrm.commandeditFrm.sethookFrm.sethookMsgBox != null)   //设置成功提示
                        {
                            commandFrm.commandeditFrm.sethookFrm.sethookMsgBox.Close();
                        }
                        commandFrm.commandeditFrm.sethookFrm.Close();
                    }
                    if (commandFrm.commandeditFrm.setopenFrm != null) //快速键编辑
                    {
                        if (commandFrm.commandeditFrm.setopenFrm.setopenMsgBox != null)  //设置成功提示
                        {
                            commandFrm.commandeditFrm.setopenFrm.setopenMsgBox.Close();
                        }
                        commandFrm.commandeditFrm.setopenFrm.Close();
                    }
                    if (commandFrm.commandeditFrm.settextFrm != null)  //文本编辑
                    {
                        if (commandFrm.commandeditFrm.settextFrm.settextMsgBox != null) //设置成功提示
                        {
                            commandFrm.commandeditFrm.settextFrm.settextMsgBox.Close();
                        }
                        commandFrm.commandeditFrm.settextFrm.Close();
                    }
                    commandFrm.commandeditFrm.Close();
                }
                if (commandFrm.addconfigFrm != null)   //新建配置文件窗口
                {
                    if (commandFrm.addconfigFrm.addconfigMsgBox != null) //新建配置文件提示信息
                    {
                        commandFrm.addconfigFrm.addconfigMsgBox.Close();
                    }
                    commandFrm.addconfigFrm.Close();
                }
                if (commandFrm.editconfigFrm != null)
                {
                    if (commandFrm.editconfigFrm.editconfigMsgBox != null)//编辑配置文件提示信息
                    {
                        commandFrm.editconfigFrm.editconfigMsgBox.Close();
                    }
                    commandFrm.editconfigFrm.Close();
                }
                if (commandFrm.putinconfigFrm != null)   //导入配置文件
                {
                    if (commandFrm.putinconfigFrm.putinconfigMsgBox != null) //导入配置文件提示信息
                    {
                        commandFrm.putinconfigFrm.putinconfigMsgBox.Close();
                    }
                    commandFrm.putinconfigFrm.Close();
                }
                if (commandFrm.putoutconfigFrm != null)   //导出配置文件
                {
                    if (commandFrm.putoutconfigFrm.putoutconfigMsgBox != null) //导出配置文件提示信息
                    {
                        commandFrm.putoutconfigFrm.putoutconfigMsgBox.Close();
                    }
                    commandFrm.putoutconfigFrm.Close();
                }

            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region 鼠标按键对应的功能
        /// <summary>
        /// a goes into the high 16 bits and b into the low 16. Callers pass (Y, X), so X ends up in
        /// the low word. Example: X = 100, Y = 200 gives (200 &lt;&lt; 16) | 100 = 13107300.
        /// Each value keeps only its low 16 bits, so a negative coordinate, such as a cursor on a
        /// monitor left of the primary one, is packed as its 16-bit two's complement.
        /// </summary>
        private int MAKELONG(int a, int b)
        {
            ushort dwLo = unchecked((ushort)a);
            ushort dwHi = unchecked((ushort)b);
            int curtl = ((dwLo) << 16) | dwHi;
            return curtl;
        }

        private int LoadSpecialKey(int specialKey, int code)
        {
            // Returns DeKeyCode(code) when every bit of code is set in specialKey, and 0
            // otherwise. With specialKey 0x22 and code 0x02 the test passes and DeKeyCode gives
            // 0xA0. With code 0x08 the test fails and the result is 0.
            int curcode = 0;
            if ((specialKey & code) == code)
            {
                curcode = DeKeyCode(code);
            }
            return curcode;
        }

        /// <summary>
        /// wav
        /// </summary>
        /// <param name="tem"></param>
        /// <returns></returns>
        public int Dekey(int tem)
        {
            byte wav = 0;
            int tmpkey = 0;
            // Three ranges are converted by adding a constant. 0x04 to 0x1D add 61 (0x04 gives
            // 0x41), 0x1E to 0x26 add 19 (0x1E gives 0x31), and 0x3A to 0x45 add 54 (0x3A gives
            // 0x70). The largest result, 0x45 + 54 = 123, fits in a byte. Any other code goes
            // through the table below, and a code not in the table returns 0.
            if (tem <= 0x1d && tem >= 0x04)
            {
                return wav = Convert.ToByte(tem + 61);
            }
            else if (tem <= 0x26 && tem >= 0x1e)
            {
                return wav = Convert.ToByte(tem + 19);
            }
            else if (tem <= 0x45 && tem >= 0x3a)
            {
                return wav = Convert.ToByte(tem + 54);
            }

            else
            {
                switch (tem)
                {
                    case 0x53:
                        wav = 0x90;
                        break;
                    case 0x54:
                        wav = 0x6F;
                        break;
                    case 0x46:
                        wav = 0x2C;
                        break;
                    case 0x49:
                        wav = 0x2D;
                        break;
                    case 0x4A:
                        wav = 0x24;
                        break;
                    case 0x4B:
                        wav = 0x21;
                        break;
                    case 0x4C:
                        wav = 0x2E;
                        break;
                    case 0x4D:
                        wav = 0x23;
                        break;
                    case 0x4E:
                        wav = 0x22;
                        break;
                    case 0x4F:
                        wav = 0x27;
                        break;
                    case 0x50:
                        wav = 0x25;
                        break;
                    case 0x51:
                        wav = 0x28;
                        break;
                    case 0x52:
                        wav = 0x26;
                        break;
                    case 0x55:
                        wav = 0x6A;
                        break;
                    case 0x56:
                        wav = 0x6D;
                        break;
                    case 0x57:
                        wav = 0x6B;
                        break;
                    case 0x59:
                        wav = 0x61;
                        break;
                    case 0x5A:
                        wav = 0x62;
                        break;
                    case 0x5B:
                        wav = 0x63;
                        break;
                    case 0x5C:
                        wav = 0x64;
                        break;
                    case 0x5D:
                        wav = 0x65;
                        break;
                    case 0x5E:
                        wav = 0x66;
                        break;
                    case 0x5F:
                        wav = 0x67;
                        break;
                    case 0x60:
                        wav = 0x68;
                        break;
                    case 0x61:
                        wav = 0x69;
                        break;
                    case 0x62:
                        wav = 0x60;
                        break;
                    case 0x63:
                        wav = 0x6E;
                        break;
                    case 0x29:
                        wav = 0x1B;
                        break;
                    case 0x35:
                        wav = 0xC0;
                        break;
                    case 0x2B:
                        wav = 0x9;
                        break;
                    case 0x39:
                        wav = 0x14;
                        break;
                    case 0x65:
                        wav = 0x5D;
                        break;
                    case 0x2C:
                        wav = 0x20;
                        break;
                    case 0x2A:
                        wav = 0x08;
                        break;
                    case 0x2E:
                        wav = 0xBB;
                        break;
                    case 0x2D:
                        wav = 0xBD;
                        break;
                    case 0x27:
                        wav = 0x30;
                        break;
                    case 0x2F:
                        wav = 0xDB;
                        break;
                    case 0x30:
                        wav = 0xDD;
                        break;
                    case 0x28:
                        wav = 0x0D;
                        break;
                    case 0x58:
                        wav = 0x6c;
                        break;
                    case 0x33:
                        wav = 0xBA;
                        break;
                    case 0x34:
                        wav = 0xDE;
                        break;
                    case 0x31:
                        wav = 0xDC;
                        break;
                    case 0x36:
                        wav = 0xBC;
                        break;
                    case 0x37:
                        wav = 0xBE;
                        break;
                    case 0x38:
                        wav = 0xBF;
                        break;
                    case 0x47:
                        wav = 0x91;
                        break;
                    case 0x48:
                        wav = 0x13;
                        break;

                }
                // tmpkey starts at 0, so the result is wav unchanged, widened to int.
                tmpkey |= wav;
                return tmpkey;

            }
        }
        public int DeKeyCode(int code)
        {
            int wav = 0;
            // Accepts a single bit from 0x01 to 0x80 and returns its table value. Zero or a
            // combination of bits, such as 0x03, returns 0, so callers pass one bit at a time, as
            // LoadSpecialKey does.
            switch (code)
            {
                case 0x8:
                    wav = 0x5B;
                    break;
                case 0x80:
                    wav = 0x5C;
                    break;
                case 0x02:
                    wav = 0xA0;
                    break;
                case 0x20:
                    wav = 0xA1;
                    break;
                case 0x01:
                    wav = 0xA2;
                    break;
                case 0x10:
                    wav = 0xA3;
                    break;
                case 0x04:
                    wav = 0xA4;
                    break;
                case 0x40:
                    wav = 0xA5;
                    break;
            }
            return wav;
        }
        #endregion

        internal void OnMyCOSTOM(Message m)
        {
            string applicationname = string.Empty;
            string curhotkey = string.Empty;
            Int32 curwparam = m.WParam.ToInt32();
            int curKeyTag = m.LParam.ToInt32();
            // LParam picks the action. For 4 and 8, WParam is the 1-based key number, so WParam 3
            // reads m_nKeyData[2]. Key data values fall in bands: from 100 they index
            // m_arrayKeyRecordList, from 200 m_arrayTextCommandList, and from 300 m_arrayOpenList.
            // Each list is indexed by the value minus the start of its band.
            switch (curKeyTag)
            {
                case 5:     //DPI切换
                    m_bdpilevel = _myHid.CurDPILevel;
                    setupFrm.SetDPI(_myHid.CurDPILevel);
                    break;
                case 4:     //文本功能
                    // A stored value of 203 selects text command 3 and pastes it through
                    // CopyTextCommand, which acts only while _myHid.isText is false.
                    if (commandFrm.m_nKeyData[curwparam - 1] >= 200 && curwparam - 1 < 25)    //执行文本功能
                    {
                        applicationname = commandFrm.m_arrayTextCommandList[commandFrm.m_nKeyData[curwparam - 1] - 200].ToString();
                        CopyTextCommand(applicationname);
                    }
                    break;
                case 8:     //快速启动功能
                    // A stored value of 302 opens entry 2 of the open list through FastKey, which
                    // acts only while _myHid.isOpen is false.
                    if (commandFrm.m_nKeyData[curwparam - 1] >= 300 && curwparam - 1 < 25)  //执行快速启动功能
                    {
                        curhotkey = commandFrm.m_arrayOpenList[commandFrm.m_nKeyData[curwparam - 1] - 300].ToString();
                        FastKey(curhotkey);
                    }
                    break;
                case 100:  // 退出程序
                    SendCloseData();
                    // Close runs FormClosing and FormClosed, and Shutdown from there, unlike the
                    // Kill path in WndProc.
                    Close();
                    break;
                case 101: //隐藏软件界面
                    HideMainForm();
                    break;
            }
        }

        private void SendDelayHong(int Data)
        {
            // Plays the macro stored at m_arrayKeyRecordList[Data - 100] as synthesized key
            // events, so Data 105 plays entry 5. Locking this form makes concurrent playbacks run
            // one after another, and _myHid.PostMsg stays false for the duration. The entry must
            // be a CmdHookWholeEntity when _myHid.isVersion is set and an ArrayList of KeyRecord
            // otherwise; the other type throws InvalidCastException.
            Monitor.Enter(this);                                          //加上线程同步
            FrmMy._myHid.PostMsg = false;
            if (FrmMy._myHid.isVersion)                                   //执行新的命令
            {
                CmdHookWholeEntity hookList = (CmdHookWholeEntity)commandFrm.m_arrayKeyRecordList[Data - 100];
                // The loop writes the macro's mouse, mouse index and name into each step and may
                // rewrite its key code. These changes stay in the stored macro.
                foreach (CmdKeyboardEntity hook in hookList.hookWho)
                {
                    hook.cmdMouse = hookList.Mouse;
                    hook.cmdMouseIndex = hookList.MouseIndex;
                    hook.cmdName = hookList.HookName;
                    // The rewrite from 88 to 40 happens before conversion, so Dekey or DeKeyCode
                    // receives 40 and its value for 40 is what gets sent.
                    if (hook.cmdKeyCode == 88)  //如果是数字主区的Enter 
                    {
                        hook.cmdKeyCode = 40;
                    }
                    int curhookcode;
                    // cmdEvent 1 sends a press and 0 sends a release, each followed by the step's
                    // own delay in milliseconds. Other values send nothing. Codes with cmdType 2
                    // go through Dekey, and all others through DeKeyCode.
                    if (hook.cmdEvent == 1)  //如果是按下事件
                    {
                        if (hook.cmdType == 2)   //如果是WAV键
                        {
                            curhookcode = Dekey(hook.cmdKeyCode);
                        }
                        else
                        {
                            curhookcode = DeKeyCode(hook.cmdKeyCode);
                        }
                        // MapVirtualKey supplies the scan code that goes with each synthesized
                        // key.
                        FileIO.keybd_event((byte)curhookcode, FileIO.MapVirtualKey((byte)curhookcode, 0), 0, 0);
                        Thread.Sleep(hook.cmdSleep);
                    }
                    else if (hook.cmdEvent == 0)   //如果是松开事件
                    {
                        if (hook.cmdType == 2)
                        {
                            curhookcode = Dekey(hook.cmdKeyCode);
                        }
                        else
                        {
                            curhookcode = DeKeyCode(hook.cmdKeyCode);
                        }
                        FileIO.keybd_event((byte)curhookcode, FileIO.MapVirtualKey((byte)curhookcode, 0), (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                        Thread.Sleep(hook.cmdSleep);
                    }
                }
                foreach (CmdKeyboardEntity hook in hookList.hookWho)       //再次循环是为了发送弹起事件，防止发生卡键问题
                {
                    int hookvalue;
                    if (hook.cmdType == 2)
                    {
                        hookvalue = Dekey(hook.cmdKeyCode);
                    }
                    else
                    {
                        hookvalue = DeKeyCode(hook.cmdKeyCode);
                    }
                    FileIO.keybd_event((byte)hookvalue, FileIO.MapVirtualKey((byte)hookvalue, 0), (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    Thread.Sleep(10);    //延时10毫秒
                }
            }
            else                                                            //屏蔽新的命令功能
            {
                // The older format presses every key in list order with 2 ms between presses. It
                // then releases the keys in the same order, sending two key-up events for each.
                ArrayList key = (ArrayList)commandFrm.m_arrayKeyRecordList[Data - 100];
                foreach (KeyRecord box in key)
                {
                    Thread.Sleep(2);    //延时2毫秒
                    FileIO.keybd_event((byte)box.vCode,
                        FileIO.MapVirtualKey((byte)box.vCode, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);

                }

                foreach (KeyRecord box in key)
                {
                    FileIO.keybd_event((byte)box.vCode,
                    FileIO.MapVirtualKey((byte)box.vCode, 0), (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    FileIO.keybd_event((byte)box.vCode,
                    (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                }
            }
            FrmMy._myHid.PostMsg = true;
            Monitor.Exit(this);
        }

        private void SendMouse(int data)
        {
            // Synthesizes a mouse action at the current cursor position for data 0 to 7; other
            // values do nothing. Case 3 passes 6 in each of its two calls, which is 0x0002 |
            // 0x0004, the two flags case 0 uses. Cases 4 and 5 use the same flags and differ only
            // in the data argument, 2 or 1.
            System.IntPtr hUnderPoint = new System.IntPtr();        //定义临时窗口句柄变量
            Point mousepoint = new Point();
            bool iscontent = true;
            uint param;
            FileIO.GetCursorPos(ref mousepoint);
            switch (data)
            {
                case 0: //鼠标左键
                    FileIO.mouse_event(0x0002, mousepoint.X, mousepoint.Y, 0, 0);
                    FileIO.mouse_event(0x0004, mousepoint.X, mousepoint.Y, 0, 0);
                    break;
                case 1: //鼠标右键
                    FileIO.mouse_event(0x0008, mousepoint.X, mousepoint.Y, 0, 0);
                    FileIO.mouse_event(0x0010, mousepoint.X, mousepoint.Y, 0, 0);
                    break;
                case 2: //鼠标中键
                    FileIO.mouse_event(0x0020, mousepoint.X, mousepoint.Y, 0, 0);
                    FileIO.mouse_event(0x0040, mousepoint.X, mousepoint.Y, 0, 0);
                    break;
                case 3:     //双击左键
                    FileIO.mouse_event(6, mousepoint.X, mousepoint.Y, 0, 0);
                    FileIO.mouse_event(6, mousepoint.X, mousepoint.Y, 0, 0);
                    break;
                case 4:     //4键
                    FileIO.mouse_event(0x0080
                        , mousepoint.X, mousepoint.Y, 2, 0);
                    FileIO.mouse_event(0x0100
                    , mousepoint.X, mousepoint.Y, 2, 0);
                    break;
                case 5:     //5键
                    FileIO.mouse_event(0x0080
                        , mousepoint.X, mousepoint.Y, 1, 0);
                    FileIO.mouse_event(0x0100
                    , mousepoint.X, mousepoint.Y, 1, 0);
                    break;
                case 6: //滚轮后翻
                    FileIO.GetCursorPos(ref mousepoint);
                    // Wheel step. The style of the window under the cursor is read with
                    // GetWindowLong index -16. When that style equals IExplorer, the parent chain
                    // is walked up to the top, and a parent whose style equals PRO_E gets a global
                    // wheel event of +120 instead of a message. Otherwise the step is posted to
                    // the window under the cursor, with 0x00780000 (120 shifted left by 16) as
                    // WParam and the cursor point packed by MAKELONG as LParam.
                    hUnderPoint = FileIO.WindowFromPoint(mousepoint);
                    System.IntPtr hUder = hUnderPoint;
                    param = (uint)FileIO.GetWindowLong(hUnderPoint, -16);
                    param = (UInt32)(param & 0xFFFFFFFF);
                    //判断特殊窗体，模拟滚轮事件
                    if (param == IExplorer)
                    {
                        IntPtr myUderHwnd;
                        do
                        {
                            myUderHwnd = FileIO.GetParent(hUnderPoint);
                            if (myUderHwnd != IntPtr.Zero)
                            {
                                hUnderPoint = myUderHwnd;
                                param = (uint)FileIO.GetWindowLong(hUnderPoint, -16);
                                param = (UInt32)(param & 0xFFFFFFFF);
                                if (param == PRO_E)
                                {
                                    FileIO.mouse_event(0x0800, 0, 0, 120, 0);
                                    iscontent = false;
                                    // Setting iscontent to false skips the posted message below,
                                    // and the break leaves the parent walk.
                                    hUnderPoint = IntPtr.Zero;
                                    break;
                                }
                            }
                        } while (myUderHwnd != IntPtr.Zero); //获得不是顶层窗体句柄
                    }
                    if (iscontent)  //游览器，资源管理器，打印预览
                    {
                        FileIO.PostMessage(hUder, 0x020A,
                            0x00780000, MAKELONG(mousepoint.Y, mousepoint.X));
                    }
                    break;
                case 7: //滚轮前翻
                    FileIO.GetCursorPos(ref mousepoint);
                    // Mirror of case 6 with the opposite sign: -120 goes to mouse_event and
                    // -(0x00780000) is used as WParam.
                    hUnderPoint = FileIO.WindowFromPoint(mousepoint);
                    hUder = hUnderPoint;
                    param = (uint)FileIO.GetWindowLong(hUnderPoint, -16);
                    param = (UInt32)(param & 0xFFFFFFFF);
                    //判断特殊窗体，模拟滚轮事件
                    if (param == IExplorer)
                    {
                        IntPtr myUderHwnd;
                        do
                        {
                            myUderHwnd = FileIO.GetParent(hUnderPoint);
                            if (myUderHwnd != IntPtr.Zero)
                            {
                                hUnderPoint = myUderHwnd;
                                param = (UInt32)FileIO.GetWindowLong(hUnderPoint, -16);
                                param = (UInt32)(param & 0xFFFFFFFF);
                                if (param == PRO_E)
                                {
                                    FileIO.mouse_event(0x0800, 0, 0, -120, 0);
                                    iscontent = false;
                                    hUnderPoint = IntPtr.Zero;
                                    break;
                                }
                            }
                        } while (myUderHwnd != IntPtr.Zero); //获得不是顶层窗体句柄
                    }
                    if (iscontent)  //浏览器，资源管理器，打印预览
                    {
                        FileIO.PostMessage(hUder, 0x020A,
                            -(0x00780000), MAKELONG(mousepoint.Y, mousepoint.X));
                    }

                    break;
            }
        }


        private void SendHot(int data)
        {
            Point mousepoint = new Point();
            FileIO.GetCursorPos(ref mousepoint);
            // Sends a key combination for codes 60 to 69. Every key in the list is pressed in
            // order, then each is released in the same order with two key-up events: one with the
            // scan code and one with scan code 0. For example, 61 presses 0x11 then 0x43, then
            // releases 0x11 then 0x43. Other codes send nothing.
            switch (data)
            {
                case 60:    //实现按ctrl+x组合键，用于剪切
                    List<int> curCodeList1 = new List<int>() { 0x11, 0x58 };
                    foreach (int item in curCodeList1)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curCodeList1)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 61:    //实现按ctrl+c组合键，用于复制
                    List<int> curcode = new List<int>() { 0x11, 0x43 };
                    foreach (int item in curcode)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 62:    //实现按ctrl+v组合键，用于粘贴
                    List<int> curcode1 = new List<int>() { 0x11, 0x56 };
                    foreach (int item in curcode1)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode1)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 63:    //实现按delete按键，用于删除
                    List<int> curcode2 = new List<int>() { 0x2E };
                    foreach (int item in curcode2)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode2)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 64:    //实现按ctrl+Z组合键，用于返回
                    List<int> curcode3 = new List<int>() { 0x11, 0x5A };
                    foreach (int item in curcode3)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode3)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 65:    //实现按ctrl+A组合键，用于全选
                    List<int> curcode4 = new List<int>() { 0x11, 0x41 };
                    foreach (int item in curcode4)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode4)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 66:    //实现按windows+F组合键，用于搜索功能
                    List<int> curcode5 = new List<int>() { 0x5B, 0x46 };
                    foreach (int item in curcode5)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode5)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 67:    //实现按ctrl+N组合键，用于创建
                    List<int> curcode6 = new List<int>() { 0x11, 0x4E };
                    foreach (int item in curcode6)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode6)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 68:    //实现按ctrl+P组合键，用于打印
                    List<int> curcode7 = new List<int>() { 0x11, 0x50 };
                    foreach (int item in curcode7)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode7)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 69:    //实现按ctrl+S组合键，用于保存
                    List<int> curcode8 = new List<int>() { 0x11, 0x53 };
                    foreach (int item in curcode8)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode8)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
            }

        }

        private void SendExOrder(int data)
        {
            // Codes 21 to 31 follow the SendHot pattern, and codes 28, 29 and 31 hold three keys
            // at once. Code 20 works differently. It presses and releases 0x12 with 0x1B, then
            // holds 0x12, taps 0x09, waits 100 ms, and only then releases 0x12.
            switch (data)
            {
                case 20:    //实现按Alt+Tab
                    FileIO.keybd_event((byte)0x12, FileIO.MapVirtualKey((byte)0x12, 0), 0, 0);
                    FileIO.keybd_event((byte)0x1B, FileIO.MapVirtualKey((byte)0x1B, 0), 0, 0);

                    FileIO.keybd_event((byte)0x12, FileIO.MapVirtualKey((byte)0x12, 0),
               (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    FileIO.keybd_event((byte)0x12, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    FileIO.keybd_event((byte)0x1B, FileIO.MapVirtualKey((byte)0x1B, 0),
               (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    FileIO.keybd_event((byte)0x1B, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);

                    FileIO.keybd_event((byte)0x12, FileIO.MapVirtualKey((byte)0x12, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0x09, FileIO.MapVirtualKey((byte)0x09, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);

                    FileIO.keybd_event((byte)0x09, FileIO.MapVirtualKey((byte)0x09, 0),
               (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    FileIO.keybd_event((byte)0x09, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    // The pause keeps 0x12 held for 100 ms after 0x09 has been released.
                    Thread.Sleep(100);
                    FileIO.keybd_event((byte)0x12, FileIO.MapVirtualKey((byte)0x12, 0),
               (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    FileIO.keybd_event((byte)0x12, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    break;
                case 21:    //实现按Alt+F4
                    List<int> curcode1 = new List<int>() { 0x12, 0x73 };
                    foreach (int item in curcode1)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode1)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 22:    //实现Windows+E
                    List<int> curcode = new List<int>() { 0x5B, 0x45 };
                    foreach (int item in curcode)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 23:    //实现按Windows+R 
                    List<int> curcode2 = new List<int>() { 0x5B, 0x52 };
                    foreach (int item in curcode2)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode2)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 24:    //实现按Windows+D 
                    List<int> curcode3 = new List<int>() { 0x5B, 0x44 };
                    foreach (int item in curcode3)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode3)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 25:    //实现按ctrl+=组合键，用于网页放大
                    List<int> curcode4 = new List<int>() { 0x11, 0xBB };
                    foreach (int item in curcode4)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode4)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 26:    //实现按ctrl+-组合键，用于网页缩小
                    List<int> curcode5 = new List<int>() { 0x11, 0xBD };
                    foreach (int item in curcode5)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode5)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 27:    //实现按ctrl+0组合键，用于网页恢复奥大小
                    List<int> curcode6 = new List<int>() { 0x11, 0x30 };
                    foreach (int item in curcode6)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode6)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 28:    //实现按alt+space+X组合键，用于最大化当前窗口
                    List<int> curcode7 = new List<int>() { 0x12, 0x20, 0x58 };
                    foreach (int item in curcode7)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode7)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 29:    //实现按alt+space+N组合键，用于最小化当前窗口
                    List<int> curcode8 = new List<int>() { 0x12, 0x20, 0x4E };
                    foreach (int item in curcode8)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode8)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 30:    //实现按ctrl+tab组合键，用于浏览器窗口切换
                    List<int> curcode9 = new List<int>() { 0x11, 0x09 };
                    foreach (int item in curcode9)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode9)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 31:    //实现按ctrl+shift+tab组合键，用于浏览器窗口切换
                    List<int> curcode10 = new List<int>() { 0x11, 0x10, 0x09 };
                    foreach (int item in curcode10)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    }
                    foreach (int item in curcode10)
                    {
                        FileIO.keybd_event((byte)item, FileIO.MapVirtualKey((byte)item, 0),
                       (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                        FileIO.keybd_event((byte)item, (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
                    }
                    break;
            }
        }

        private void SendMedia(int data)
        {
            // Each key case sends one press and one event carrying both flags, without the extra
            // scan-code-0 release that SendHot sends. Codes 47, 48 and 50 start processes instead
            // of sending keys. Exceptions from Process.Start are not caught here, so they reach
            // the caller.
            switch (data)
            {
                case 40:    //实现播放暂停/回放功能
                    FileIO.keybd_event((byte)0xB3, FileIO.MapVirtualKey((byte)0xB3, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xB3, FileIO.MapVirtualKey((byte)0xB3, 0),
               (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
                case 41:    //实现按停止功能
                    FileIO.keybd_event((byte)0xB2, FileIO.MapVirtualKey((byte)0xB2, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xB2, FileIO.MapVirtualKey((byte)0xB2, 0),
                (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
                case 42:    //实现按上一曲功能
                    FileIO.keybd_event((byte)0xB1, FileIO.MapVirtualKey((byte)0xB1, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xB1, FileIO.MapVirtualKey((byte)0xB1, 0),
                (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
                case 43:    //实现按下一曲功能
                    FileIO.keybd_event((byte)0xB0, FileIO.MapVirtualKey((byte)0xB0, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xB0, FileIO.MapVirtualKey((byte)0xB0, 0),
                (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
                case 44:    //实现按静音功能
                    FileIO.keybd_event((byte)0xAF, FileIO.MapVirtualKey((byte)0xAF, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xAF, FileIO.MapVirtualKey((byte)0xAF, 0),
                (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
                case 45:    //实现按音量-功能
                    FileIO.keybd_event((byte)0xAE, FileIO.MapVirtualKey((byte)0xAE, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xAE, FileIO.MapVirtualKey((byte)0xAE, 0),
                (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
                case 46:    //实现按音量+功能
                    FileIO.keybd_event((byte)0xAD, FileIO.MapVirtualKey((byte)0xAD, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xAD, FileIO.MapVirtualKey((byte)0xAD, 0),
                (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
                case 47:    //实现打开邮件客户端功能
                    Process.Start("mailto:");
                    break;
                case 48:    //实现打开我的电脑功能
                    Process.Start("explorer.exe", "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}");// open “我的电脑”
                    break;
                case 49:    //实现浏览器功能
                    FileIO.keybd_event((byte)0xAC, FileIO.MapVirtualKey((byte)0xAC, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xAC, FileIO.MapVirtualKey((byte)0xAC, 0),
                (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
                case 50:    //实现打开计算器功能
                    Process.Start("calc.exe");
                    break;
                case 51:    //实现锁屏功能
                    FileIO.keybd_event((byte)0xB5, FileIO.MapVirtualKey((byte)0xB5, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);
                    FileIO.keybd_event((byte)0xB5, FileIO.MapVirtualKey((byte)0xB5, 0),
                (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                    break;
            }
        }

        private void SendHook(int data)
        {
            //演示无延时宏功能
            ArrayList key = (ArrayList)commandFrm.m_arrayKeyRecordList[data - 100];
            // Plays an ArrayList of KeyRecord from m_arrayKeyRecordList[data - 100] the same way
            // as the older branch of SendDelayHong, but without the lock or the PostMsg toggle.
            foreach (KeyRecord box in key)
            {
                Thread.Sleep(2);    //延时2毫秒
                FileIO.keybd_event((byte)box.vCode,
                    FileIO.MapVirtualKey((byte)box.vCode, 0), (int)WindowsDeclare.KEYEVENTF_KEYDOWN, 0);

            }

            foreach (KeyRecord box in key)
            {
                FileIO.keybd_event((byte)box.vCode,
                FileIO.MapVirtualKey((byte)box.vCode, 0), (int)(WindowsDeclare.KEYEVENTF_KEYDOWN | WindowsDeclare.KEYEVENTF_KEYUP), 0);
                FileIO.keybd_event((byte)box.vCode,
                (byte)0, (int)WindowsDeclare.KEYEVENTF_KEYUP, 0);
            }
        }

        private void SendText(int data)
        {
            // Clears isText first so that CopyTextCommand passes its gate. Data 201 pastes text
            // command 1.
            _myHid.isText = false;
            CopyTextCommand(commandFrm.m_arrayTextCommandList[data - 200].ToString());
        }

        private void SendFastKey(int data)
        {
            // Clears isOpen first so that FastKey passes its gate. Data 300 opens entry 0.
            _myHid.isOpen = false;
            FastKey(commandFrm.m_arrayOpenList[data - 300].ToString());
        }

        public void CopyTextCommand(String TextCommand)
        {
            // Pastes text by putting it on the clipboard and sending Ctrl+V through SendKeys.
            // _myHid.isText works as a one-shot gate: the paste runs only while it is false and
            // sets it true on success or failure, so every paste needs the flag cleared again, as
            // SendText does. A null text does nothing and leaves the flag as it is.
            if (TextCommand != null)
            {
                if (!_myHid.isText)
                {
                    try
                    {
                        Clipboard.Clear();
                        // The true argument keeps the data on the clipboard after this process
                        // exits.
                        Clipboard.SetDataObject(TextCommand, true);
                        SendKeys.Send("^v");
                        if (isDevicechangeText)
                        {
                            Thread.Sleep(1000);
                            isDevicechangeText = false;
                        }
                        _myHid.isText = true;
                    }
                    catch (Exception)
                    {
                        isDevicechangeText = false;
                        _myHid.isText = true;
                    }
                }

            }
        }
        private void FastKey(String FastkeyCommand)
        {
            // Opens a URL through OPenIE, or an existing file or folder through Process.Start.
            // Like CopyTextCommand, it acts once each time _myHid.isOpen is cleared and sets the
            // flag true afterwards. That also happens when the command is neither a URL nor an
            // existing path and nothing opens. Exceptions are swallowed after the flag is set.
            if (FastkeyCommand != null)
            {
                if (!_myHid.isOpen)
                {
                    try
                    {
                        if (_myCommon.IsUrl(FastkeyCommand))
                        {
                            _myCommon.OPenIE(FastkeyCommand);
                        }
                        else if (System.IO.File.Exists(FastkeyCommand) || System.IO.Directory.Exists(FastkeyCommand))
                        {
                            Process.Start(FastkeyCommand);
                        }
                        if (isDevicechangeOpen)
                        {
                            Thread.Sleep(1000);
                            isDevicechangeOpen = false;
                        }
                        _myHid.isOpen = true;
                    }
                    catch (Exception)
                    {
                        isDevicechangeOpen = false;
                        _myHid.isOpen = true;
                    }
                }
            }
        }
        #region MainForm Operator Area
        private void ShowMainForm()
        {
            // Clears AnimateImage.HidTag, which FlushMemory sets, so the flag is false while the
            // form is shown through this method.
            AnimateImage.HidTag = false;
            if (!this.ShowInTaskbar)
            {
                this.ShowInTaskbar = true;
            }
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }
        private void HideMainForm()
        {
            // Trims memory first, then hides and minimizes. MainIcon_DoubleClick reads the
            // Minimized state to decide when to show the form again.
            FlushMemory();
            this.Hide();
            this.WindowState = FormWindowState.Minimized;
        }  //窗体隐藏
        private void Shutdown()
        {
            // Releases the HID side in order. The reader thread is told to stop through endthread
            // and joined, which blocks the calling thread until it returns. Next the three handles
            // are closed if they are valid. Device notifications are stopped only when a device
            // was detected. FrmMain_FormClosed calls this.
            MainIcon.Visible = false;           //隐藏主ICON类型
            if ((_myHid.myThread != null) && (_myHid.myThread.IsAlive))
            {
                _myHid.endthread = true;
                _myHid.myThread.Join();
            }

            if ((_myHid.hidHandle != null) && (!_myHid.hidHandle.IsInvalid))
            {
                _myHid.hidHandle.Close();
            }
            if ((_myHid.readHandle != null) && (!_myHid.readHandle.IsInvalid))
            {
                _myHid.readHandle.Close();
            }
            if ((_myHid.writeHandle != null) && (!_myHid.writeHandle.IsInvalid))
            {
                _myHid.writeHandle.Close();
            }

            if (_myHid.myDeviceDetected)
            {
                _myHid.MyDeviceManagement.StopReceivingDeviceNotifications(_myHid.deviceNotificationHandle);
            }
        }

        #endregion
        /// <summary>
        /// 窗体被关闭的时候执行
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            _myCommon.UnInsertHook();
            // The close is not cancelled. The form is hidden at once while the close continues on
            // to FormClosed.
            this.Hide();  //关闭的时候隐藏
        }
        /// <summary>
        /// 窗体关闭之后释放托管进程和非托管进程
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainIcon.Visible = false;    //消除托盘残影
            _myCommon.UnInsertHook();
            Shutdown();
        }

        private void SendCloseData()
        {
            //先去消息钩子
            _myCommon.UnInsertHook();
            //关闭钩子
            byte[] zz = new byte[8];
            // Removes the hook, then sends two 8-byte reports through SetDataOut. The first goes
            // out as 06 C4 01 01 00 00 00 00. The second reuses the same array with bytes 2 to 4
            // cleared, so it goes out as 06 C4 00 00 00 00 00 00. toolExit_Click and both LParam
            // 100 paths call this before they end the program.
            zz[0] = 0x06;
            zz[1] = 0xC4;
            zz[2] = 0x01;
            zz[3] = 0x01;
            zz[4] = 0x00;
            zz[5] = 0x00;
            zz[6] = 0x00;
            zz[7] = 0x00;
            _myHid.SetDataOut(zz);

            //关闭消息传递
            zz[1] = 0xC4;
            zz[2] = 0x00;
            zz[3] = 0x00;
            zz[4] = 0x00;
            _myHid.SetDataOut(zz);
        }

        #region 右键菜单、鼠标消息
        private void toolMax_Click(object sender, EventArgs e)
        {
            // Ignored until FrmMain_Load has finished. Without a device it puts the not-found
            // image over the tabs before showing the form, and UpdateFW may then open a modal
            // firmware dialog.
            if (m_bdoubleclick)
            {
                isHaveDevice = _myHid.myDeviceDetected;
                if (!_myHid.myDeviceDetected)
                {
                    picBack.Image = CurNoFindUSB;
                    picBack.BringToFront();
                    btnMin.BringToFront();
                    btnClose.BringToFront();
                }
                ShowMainForm();
                UpdateFW();
            }
        }
        private void toolMin_Click(object sender, EventArgs e)
        {
            // Only a window in the Normal state is minimized, and FlushMemory then trims memory.
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Minimized;
                FlushMemory();
            }
        }
        private void toolExit_Click(object sender, EventArgs e)
        {
            MainIcon.Visible = false;           //隐藏主ICON类型
            //发送关闭命令
            SendCloseData();
            // Close runs FormClosing and FormClosed, including Shutdown, before Kill ends the
            // process together with its foreground threads.
            Close();
            Process.GetCurrentProcess().Kill();
        }
        private void btnClose_MouseDown(object sender, MouseEventArgs e)
        {
            btnClose.NormalImage = ELTEDEX.Properties.Resources.CloseDown;
        }
        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            btnClose.NormalImage = ELTEDEX.Properties.Resources.CloseHover;
            // The close button hides the form to the tray on mouse up; the program keeps running.
            HideMainForm();
        }
        private void btnMin_MouseDown(object sender, MouseEventArgs e)
        {
            btnMin.NormalImage = ELTEDEX.Properties.Resources.MinDown;
        }
        private void btnMin_MouseUp(object sender, MouseEventArgs e)
        {
            btnMin.NormalImage = ELTEDEX.Properties.Resources.MinHover;
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Minimized;
                FlushMemory();
            }
        }

        private void MainIcon_DoubleClick(object sender, EventArgs e)
        {
            // Switches between tray and window on each double-click, and does nothing until Load
            // has set m_bdoubleclick.
            if (m_bdoubleclick)
            {
                if (WindowState == FormWindowState.Normal)
                {
                    HideMainForm();
                }
                else if (WindowState == FormWindowState.Minimized)
                {
                    ShowMainForm();
                }
            }
        }
        #endregion

        public void UpdateFW()
        {
            // Decides whether a firmware update is due. It is due when the HID thread has ended
            // and the device reports isMouseUpdate, or when the thread is running and FWVer is at
            // most 277 (F/W:1.1.5). For example, FWVer 0x107 (263) qualifies and 0x116 (278) does
            // not. A new dialog is opened each time, without the reuse check that other paths use.
            bool isUpdate = false;
            if (_myHid.endthread)
            {
                if (_myHid.isMouseUpdate)
                {
                    isUpdate = true;
                }
            }
            if (!_myHid.endthread)
            {
                if (_myHid.FWVer <= 277)
                {
                    isUpdate = true;
                }
            }

            if (isUpdate && !_myHid.IsAppClickFWUpdate)
            {
                UpDateFrom myUpdateFW = new UpDateFrom(_myHid);
                myUpdateFW.Owner = this;
                myUpdateFW.ShowDialog();
            }
        }
        #region 键盘监听
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The code treats this LParam value as Alt+F4. Returning true consumes the key, so the
            // form resets the keys and hides to the tray instead of closing. Every other key goes
            // to the base handling.
            if (((int)msg.LParam) == 0x203E0001)   //Alt+F4
            {
                commandFrm.ResetKeyDefault(true);
                HideMainForm();

                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 再次初始化所有数据
        private void picRestore_Click(object sender, EventArgs e)
        {
            // Restores defaults only for the command and setup tabs; on the service tab it does
            // nothing.
            if (CurrentTab == btnCommand)
            {
                commandFrm.RestoreKeyDefault();
            }
            if (CurrentTab == btnSetup)
            {
                setupFrm.RestoreSetupDefault();
            }

        }
        private void picRestore_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void picRestore_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        #endregion
        #region 界面布局函数
        /// <summary>
        /// 执行当前命令
        /// </summary>
        private void picApply_Click(object sender, System.EventArgs e)
        {
            // Apply does nothing while _myHid.isSuccessOK is false. Application clears that flag,
            // so a second click has no effect until the flag is set again.
            if (FrmMy._myHid.isSuccessOK)  //是否还有存储残留数据存在
            {
                commandFrm.noShow = false;
                // ExitfindMyDevice runs before the settings are applied.
                _myHid.ExitfindMyDevice();
                Application();
            }
        }
        public void Application()
        {
            // Applies and saves the command panel's settings. isSuccessOK is cleared first, which
            // also stops timer_Tick's report until the flag is set again. isOpen and isText end up
            // true, so text and open commands stay off until SendText or SendFastKey clears them.
            // picOK_Click runs this method on a worker thread.
            FrmMy._myHid.isSuccessOK = false;

            FrmMy._myHid.TempTag = 1;                    //网格取消选中状态
            commandFrm.ApplyOkPro();
            commandFrm.OrderMouse(0);
            commandFrm.SaveFile(true);
            _myHid.isOpen = true;
            _myHid.isText = true;
        }
        /// <summary>
        /// 取消所有设置
        /// </summary>
        private void picCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel reloads stored data only for the command and setup tabs. The setup tab
            // reloads from the configuration selected in the command panel.
            string curcoginfo = commandFrm.m_sSeltCogDir;
            if (CurrentTab == btnCommand)
            {
                commandFrm.LoadOldData();
            }
            if (CurrentTab == btnSetup)
            {
                setupFrm.LoadCurSetup(curcoginfo);
            }
        }
        /// <summary>
        /// 设置完隐藏窗体
        /// </summary>
        private void picOK_Click(object sender, System.EventArgs e)
        {
            if (FrmMy._myHid.isSuccessOK)
            {
                // Application starts on a new thread, and the form hides without waiting for it to
                // finish.
                Thread myThread = new Thread(Application);
                myThread.Start();
            }
            HideMainForm();
        }




        #endregion

        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Handles mouse down on both the form and picBack, which fills the client area, so a
            // press anywhere on the background reaches MoveForm.
            _myCommon.MoveForm(this.Handle);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Fires every 1000 ms, as set in the designer. When a device is present, the panels
            // exist and isSuccessOK is set, it sends an 8-byte report. The report matches
            // SendCloseData's first report except byte 6, which is 1 when the command panel's
            // pointer mode is 2 and 0 otherwise: 06 C4 01 01 00 00 01 00 or 06 C4 01 01 00 00 00
            // 00.
            if (_myHid.myDeviceDetected && commandFrm != null && FrmMy._myHid.isSuccessOK)
            {
                byte[] command = new byte[8];
                command[0] = 6;
                if (_myHid.myDeviceDetected)
                {
                    if (commandFrm.m_nPointerMode == 2)
                    {
                        command[1] = 0xc4;
                        command[2] = 0x01;
                        command[3] = 0x01;
                        command[4] = 0x00;
                        command[5] = 0x00;
                        command[6] = 0x01;
                        command[7] = 0x00;
                    }
                    else
                    {
                        command[1] = 0xc4;
                        command[2] = 0x01;
                        command[3] = 0x01;
                        command[4] = 0x00;
                        command[5] = 0x00;
                        command[6] = 0x00;
                        command[7] = 0x00;
                    }

                    _myHid.SetDataOut(command);
                }
            }
        }

        public void GetImage()
        {
            // Chooses the image resources according to _myCommon.CurrentLan. Both branches pick
            // the same resources, except that only the "Chinese" branch sets CurLedFormImg. For
            // any other language that field keeps its previous value, which is null on the first
            // call.
            string curlan = _myCommon.CurrentLan;
            switch (curlan)
            {
                case "Chinese":
                    CurMainImg = ELTEDEX.Properties.Resources.MainImg610;
                    CurNoFindUSB = ELTEDEX.Properties.Resources.NoFindUSB;
                    CurCommandbtn = ELTEDEX.Properties.Resources.CommandBtn;
                    CurCommandbtning = ELTEDEX.Properties.Resources.CommandBtning;
                    CurCommandbtned = ELTEDEX.Properties.Resources.CommandBtned;
                    CurSetupbtn = ELTEDEX.Properties.Resources.SetupBtn;
                    CurSetupbtning = ELTEDEX.Properties.Resources.SetupBtning;
                    CurSetupbtned = ELTEDEX.Properties.Resources.SetupBtned;
                    CurServicebtn = ELTEDEX.Properties.Resources.HelpBtn;
                    CurServicebtning = ELTEDEX.Properties.Resources.HelpBtning;
                    CurServicebtned = ELTEDEX.Properties.Resources.HelpBtned;
                    CurRestorebtn = ELTEDEX.Properties.Resources.RestoreBtn;
                    CurRestorebtning = ELTEDEX.Properties.Resources.RestoreBtning;
                    CurRestorebtned = ELTEDEX.Properties.Resources.RestoreBtned;
                    CurApplybtn = ELTEDEX.Properties.Resources.ApplyBtn;
                    CurApplybtning = ELTEDEX.Properties.Resources.ApplyBtning;
                    CurApplybtned = ELTEDEX.Properties.Resources.ApplyBtned;
                    CurCancelbtn = ELTEDEX.Properties.Resources.CancelBtn;
                    CurCancelbtning = ELTEDEX.Properties.Resources.CancelBtning;
                    CurCancelbtned = ELTEDEX.Properties.Resources.CancelBtned;
                    CurOKbtn = ELTEDEX.Properties.Resources.SureBtn;
                    CurOkbtning = ELTEDEX.Properties.Resources.SureBtning;
                    CurOkbtned = ELTEDEX.Properties.Resources.SureBtned;
                    CurCommandtabBack = ELTEDEX.Properties.Resources.CommandtabBack;
                    CurHelptabBack = ELTEDEX.Properties.Resources.HelptabBack;
                    CurUpdataBtn = ELTEDEX.Properties.Resources.UpdataBtn;
                    CurUpdataBtning = ELTEDEX.Properties.Resources.UpdataBtning;
                    CurUpdataBtned = ELTEDEX.Properties.Resources.UpdataBtned;
                    CurDetailBtn = ELTEDEX.Properties.Resources.DetailBtn;
                    CurDetailBtning = ELTEDEX.Properties.Resources.DetailBtning;
                    CurDetailBtned = ELTEDEX.Properties.Resources.DetailBtned;
                    CurAddConfigImg = ELTEDEX.Properties.Resources.AddConfig;
                    CurEditConfigImg = ELTEDEX.Properties.Resources.EditConfig;
                    CurCommandEditImg = ELTEDEX.Properties.Resources.CommandEditForm;
                    CurPutinConfigImg = ELTEDEX.Properties.Resources.PutinConfig;
                    CurPutoutConfigImg = ELTEDEX.Properties.Resources.PutoutConfig;
                    CurHookFormImg = ELTEDEX.Properties.Resources.HookForm;
                    CurSetOpenFormImg = ELTEDEX.Properties.Resources.SetOpenForm;
                    CurTextFormImg = ELTEDEX.Properties.Resources.TextForm;
                    CurLedFormImg = ELTEDEX.Properties.Resources.LEDForm;
                    break;
                default:
                    CurMainImg = ELTEDEX.Properties.Resources.MainImg610;
                    CurNoFindUSB = ELTEDEX.Properties.Resources.NoFindUSB;
                    CurCommandbtn = ELTEDEX.Properties.Resources.CommandBtn;
                    CurCommandbtning = ELTEDEX.Properties.Resources.CommandBtning;
                    CurCommandbtned = ELTEDEX.Properties.Resources.CommandBtned;
                    CurSetupbtn = ELTEDEX.Properties.Resources.SetupBtn;
                    CurSetupbtning = ELTEDEX.Properties.Resources.SetupBtning;
                    CurSetupbtned = ELTEDEX.Properties.Resources.SetupBtned;
                    CurServicebtn = ELTEDEX.Properties.Resources.HelpBtn;
                    CurServicebtning = ELTEDEX.Properties.Resources.HelpBtning;
                    CurServicebtned = ELTEDEX.Properties.Resources.HelpBtned;
                    CurRestorebtn = ELTEDEX.Properties.Resources.RestoreBtn;
                    CurRestorebtning = ELTEDEX.Properties.Resources.RestoreBtning;
                    CurRestorebtned = ELTEDEX.Properties.Resources.RestoreBtned;
                    CurApplybtn = ELTEDEX.Properties.Resources.ApplyBtn;
                    CurApplybtning = ELTEDEX.Properties.Resources.ApplyBtning;
                    CurApplybtned = ELTEDEX.Properties.Resources.ApplyBtned;
                    CurCancelbtn = ELTEDEX.Properties.Resources.CancelBtn;
                    CurCancelbtning = ELTEDEX.Properties.Resources.CancelBtning;
                    CurCancelbtned = ELTEDEX.Properties.Resources.CancelBtned;
                    CurOKbtn = ELTEDEX.Properties.Resources.SureBtn;
                    CurOkbtning = ELTEDEX.Properties.Resources.SureBtning;
                    CurOkbtned = ELTEDEX.Properties.Resources.SureBtned;
                    CurCommandtabBack = ELTEDEX.Properties.Resources.CommandtabBack;
                    CurHelptabBack = ELTEDEX.Properties.Resources.HelptabBack;
                    CurUpdataBtn = ELTEDEX.Properties.Resources.UpdataBtn;
                    CurUpdataBtning = ELTEDEX.Properties.Resources.UpdataBtning;
                    CurUpdataBtned = ELTEDEX.Properties.Resources.UpdataBtned;
                    CurDetailBtn = ELTEDEX.Properties.Resources.DetailBtn;
                    CurDetailBtning = ELTEDEX.Properties.Resources.DetailBtning;
                    CurDetailBtned = ELTEDEX.Properties.Resources.DetailBtned;
                    CurAddConfigImg = ELTEDEX.Properties.Resources.AddConfig;
                    CurEditConfigImg = ELTEDEX.Properties.Resources.EditConfig;
                    CurCommandEditImg = ELTEDEX.Properties.Resources.CommandEditForm;
                    CurPutinConfigImg = ELTEDEX.Properties.Resources.PutinConfig;
                    CurPutoutConfigImg = ELTEDEX.Properties.Resources.PutoutConfig;
                    CurHookFormImg = ELTEDEX.Properties.Resources.HookForm;
                    CurSetOpenFormImg = ELTEDEX.Properties.Resources.SetOpenForm;
                    CurTextFormImg = ELTEDEX.Properties.Resources.TextForm;
                    break;
            }
            
        }

        private void SetImage()
        {
            // Resets the Normal, Hover and Down images of the tab and action buttons, and the
            // background, from the Cur* fields. GetImage must have filled those fields first.
            picBack.Image = CurMainImg;
            this.BackgroundImage = CurMainImg;
            btnCommand.NormalImage = CurCommandbtn;
            btnCommand.HoverImage = CurCommandbtning;
            btnCommand.DownImage = CurCommandbtned;
            btnSetup.NormalImage = CurSetupbtn;
            btnSetup.HoverImage = CurSetupbtning;
            btnSetup.DownImage = CurSetupbtned;
            btnService.NormalImage = CurServicebtn;
            btnService.HoverImage = CurServicebtning;
            btnService.DownImage = CurServicebtned;
            btnRestore.NormalImage = CurRestorebtn;
            btnRestore.HoverImage = CurRestorebtning;
            btnRestore.DownImage = CurRestorebtned;
            picApply.NormalImage = CurApplybtn;
            picApply.HoverImage = CurApplybtning;
            picApply.DownImage = CurApplybtned;
            picCancel.NormalImage = CurCancelbtn;
            picCancel.HoverImage = CurCancelbtning;
            picCancel.DownImage = CurCancelbtned;
            picOK.NormalImage = CurOKbtn;
            picOK.HoverImage = CurOkbtning;
            picOK.DownImage = CurOkbtned;
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="fontSize">字体大小</param>
        /// <param name="fontName">字体名称</param>
        private void SetFont(float fontSize, String fontName)
        {
            // Every font here is Regular with charset 134. The version and firmware labels
            // therefore lose the bold style the designer gives them once SetLanguage calls this.
            this.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVer.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFW.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnMin.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnClose.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            MainMenu.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toolMax.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toolMin.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toolExit.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }
        /// <summary>
        /// 切换语言
        /// </summary>
        private void SetLanguage()
        {
            // Texts come from fixed indexes in liCurrentLan: 0 for the title and tray tip, 9 to 11
            // for the tray menu, and 10 and 12 for the title-button tips. Text 10 therefore serves
            // both minimize entries.
            this.Text = liCurrentLan[0];
            MainIcon.Text = liCurrentLan[0];
            btnMin.ToolTipText = liCurrentLan[10];
            btnClose.ToolTipText = liCurrentLan[12];
            toolMax.Text = liCurrentLan[9];
            toolMin.Text = liCurrentLan[10];
            toolExit.Text = liCurrentLan[11];
            SetFont(FontSize, FontName);
        }

        private static void FlushMemory()
        {
            // Sets AnimateImage.HidTag, then forces a full collection and a finalizer run. On NT
            // platforms it then passes -1 for both working-set sizes, which asks Windows to trim
            // the process's working set. Called from HideMainForm and from the two minimize
            // handlers.
            AnimateImage.HidTag = true;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        #region 检查驱动程序是否是新版
        /// <summary>
        /// Driver information text loaded by StartAutoUpdateHit; it stays empty until then.
        /// </summary>
        string _driverInfro = string.Empty;
        private void StartAutoUpdateHit()
        {
            // Runs on a worker thread started from Load. When driver information is present and
            // its slot 3 is "1", it checks for a newer program version and shows a modal notice.
            // Then, if the HID thread is running and the device reports isWhiteBK, it switches to
            // the not-found view and opens the firmware dialog. Any exception ends the check
            // silently.
            try
            {
                _driverInfro = _myCommon.LoadNowDriverInfro();
                if (!string.IsNullOrEmpty(_driverInfro) && _myCommon.driverInfroList[3] == "1")
                {
                    if (_myCommon.CheckNewSoftVersion())
                    {
                        AutoUpdate.AutoUpdateHit clientUpdateHit = new AutoUpdate.AutoUpdateHit();
                        clientUpdateHit.ServerDriver = _myCommon.ServerDriver;
                        clientUpdateHit.ShowDialog();
                    }
                    if (!_myHid.endthread && _myHid.MyCurrentVer == MyHID.CurrentVer.isWhiteBK)
                    {
                        NoDevice();
                        if (!_myHid.IsAppClickFWUpdate)
                        {
                            if (MyAutoUpdate == null || MyAutoUpdate.IsDisposed)
                            {
                                MyAutoUpdate = new AutoUpdateFW(_myHid);
                                MyAutoUpdate.MyExitDriverEvent -= new AutoUpdateFW.ExitDriver(MyAutoUpdate_MyExitDriverEvent);
                                MyAutoUpdate.MyExitDriverEvent += new AutoUpdateFW.ExitDriver(MyAutoUpdate_MyExitDriverEvent);
                                MyAutoUpdate.Owner = this;
                                MyAutoUpdate.ShowDialog();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }


        #endregion

        #region 新消息通知
        private void NewsTask()
        {
            // Polls for news once a minute for the life of the process, passing this form to
            // CheckNews. The first check runs right at startup. A failed check is ignored, and the
            // next one runs 60 seconds later.
            while (true)
            {
                if (XmlRW.IsConnectInternet())
                {
                    try
                    {
                        _myCommon.CheckNews(this);
                    }
                    catch (Exception)
                    {

                    }
                }
                Thread.Sleep(60000);  //60秒钟做一次检查
            }
        }
        #endregion

        #region  检查宏是使用超过了使用最大值
        /// <summary>
        /// 对单个宏的大小操作
        /// </summary>
        /// <returns></returns>
        public bool FlashCanWrite()
        {
            // Adds up the recorded steps of every macro bound in commandFrm.commandTemData, that
            // is, values 100 to 199, each naming entry value minus 100, and returns false when the
            // total exceeds MaxBuffer. For example, keys bound to macros of 300, 200 and 160 steps
            // give 660, which is over 650, so the result is false. A macro bound to two keys is
            // counted twice. With no recorded macros it returns true.
            Int32 n = 0;
            for (byte i = 0; i < commandFrm.commandTemData.Length; i++)
            {
                if (commandFrm.m_arrayKeyRecordList.Count > 0)
                {
                    if (commandFrm.commandTemData[i] >= 100 && commandFrm.commandTemData[i] < 200)
                    {
                        // The as cast gives null for an entry that is not a CmdHookWholeEntity,
                        // and the next lines then throw NullReferenceException, so entries here
                        // must be of that type.
                        CmdHookWholeEntity cmdHookMouse = commandFrm.m_arrayKeyRecordList[commandFrm.commandTemData[i] - 100] as CmdHookWholeEntity;
                        MacroKeyBoard kbkr = new MacroKeyBoard();
                        kbkr.MacroName = cmdHookMouse.HookName;
                        kbkr.hookWho = cmdHookMouse.hookWho;
                        n += cmdHookMouse.hookWho.Count;
                    }
                }
            }
            //当超过缓存650个按键的时候失能宏功能
            if (n > MaxBuffer)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        private void btnUpdateFW_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens a new firmware dialog, owned by this form, on every click, without checking
            // whether one is already open.
            UPdataFrom = new UpDateFrom(this._myHid);
            UPdataFrom.Owner = this;
            UPdataFrom.ShowDialog();
        }

        private void btnNews_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps the list in mylist so CloseChildFrm can close it. A failure to open it is
                // ignored.
                mylist = new FrmMessageList();
                mylist.ShowDialog();
            }
            catch (Exception)
            {

            }
        }

        public void AutoFWUpdate(bool isUpdate)
        {
            // true runs the bootloader-mode check, false the firmware-version check.
            if (isUpdate)
            {
                CheckBootloaderUpdate();
            }
            else
            {
                CheckAutoUpdate();
            }
        }
    }
}
