/*
 * Runs a borderless tray window that configures a USB mouse and replays the commands assigned to
 * its buttons. On load it prepares the data folders, the language list, the images and the default
 * configuration XML, builds the three tab pages, syncs the stored mouse mode with the device and
 * hides itself. It then starts worker threads for customer info, update checks, news polling and
 * watching for running programs. WndProc watches device arrival and removal and routes device
 * message 1125 into OnMyCOSTOM, which replays text and open commands. The Send methods turn
 * command codes into synthesized keyboard and mouse input. Most state is shared through _myHid,
 * _myXml, commandFrm and the static FrmMy, so InitFile must run before anything reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using CyUSB;
using HIDClass;
using HIDClass.Entity;
using ELTEDEX.Entity;
using ELTEDEX.MessageBox;

namespace ELTEDEX
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Both values are compared with a window style masked to its low 32 bits in SendMouse
        /// cases 6 and 7. IExplorer is matched on the window under the cursor, and PRO_E on one of
        /// its parents.
        /// </summary>
        private const ulong IExplorer = 0x56000000UL;
        private const ulong PRO_E = 0x96CF0000UL;
        /// <summary>
        /// Masks the GetWindowLong result to its low 32 bits, so it compares equal to the 32-bit
        /// style constants above whatever the upper half holds.
        /// </summary>
        private const uint CutHigh = 0xFFFFFFFFu;
        private const ulong HSCROLLBAR = 0x54000000UL;
        private const int SPI_GETWHEELSCROLLLINES = 104;
        private const int SPI_SETWHEELSCROLLLINES = 105;
        private const int SPIF_TELLALL = 3;
        /// <summary>
        /// FlashCanWrite's limit on the total number of macro steps. A total of 650 still passes,
        /// and 651 fails.
        /// </summary>
        private const int MaxBuffer = 650;

        /// <summary>
        /// keybd_event flags. A press is sent with EXTENDEDKEY, or with 0 in the newer macro path,
        /// and a release adds KEYUP. The release helpers send each key up twice, once with its scan
        /// code and once with scan code 0.
        /// </summary>
        private const uint KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const uint KEYEVENTF_KEYUP = 0x0002;

        /// <summary>
        /// Holds the device connection, its detection flag and the gate flags isText and isOpen.
        /// This class reaches it both directly and through FrmMy._myHid, which is the same object
        /// once InitFile has run.
        /// </summary>
        public MyHID _myHid = new MyHID();
        Common _myCommon = new Common();
        public XmlRW _myXml = new XmlRW();
        /// <summary>
        /// Set to this instance at the start of InitFile and null before that. InitConfigArray and
        /// the macro and apply code read the device object through it, so they depend on Load
        /// having started.
        /// </summary>
        public static FrmMain FrmMy;

        public Thread myThread;

        public CmdWholeEntity CmdWho = new CmdWholeEntity();

        //界面图片
        public Image CurMainImg;
        /// <summary>
        /// Filled by GetImage according to the current language and read by WndProc, toolMax_Click
        /// and MainIcon_DoubleClick when no device is present. Every Cur image field stays null
        /// until GetImage runs, so MainBitmapRegion and the tab handlers must come after it.
        /// </summary>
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

        private int _wheelValue;

        /// <summary>
        /// FlushMemory calls this with -1 for both sizes, which asks Windows to trim the process
        /// working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        public int wheelvalue
        {
            get { return _wheelValue; }
            set { _wheelValue = value; }
        }

        //标签页
        ControlExs.ImageButton CurrentTab = null;
        //子窗体
        public CommandForm commandFrm = null;
        /// <summary>
        /// Stays null until tabMainChildLoad runs, which is why SetCurSetup checks it before
        /// touching the setup page.
        /// </summary>
        public SetupForm setupFrm = null;
        ServiceForm serviceFrm = null;
        //数据库文件目录
        public string m_sDataBaseFileDir = string.Empty;
        //默认配置文件目录
        public string m_sDefaultConfigFileDir = string.Empty;
        //配置文件夹路径
        public string m_sXmlFolderDir = string.Empty;
        //Html文件夹路径
        public string m_sHtmlFolderDir = string.Empty;
        //多语言文件夹路径
        public string m_sLanFolderDir = string.Empty;
        //帮助文件夹路径
        public string m_sHelpFolderDir = string.Empty;
        //双击文件夹路径
        public string m_sDoubleClkFolderDir = string.Empty;
        //更新程序文件夹路径
        public string m_sUpdataFolderDir = string.Empty;
        //上一次的进程
        public string LastProcessName = string.Empty;
        //当前语言列表
        public List<string> liCurrentLan = new List<string>();
        private System.Timers.Timer timeNewTask = new System.Timers.Timer();
        /// <summary>
        /// Stays false until FrmMain_Load finishes, so toolMax_Click and MainIcon_DoubleClick do
        /// nothing before the child forms exist.
        /// </summary>
        private bool m_bdoubleclick = false;
        /// <summary>
        /// Last device state seen by WndProc. Only a change from this value swaps the main and
        /// not-found images, so toolMax_Click and the tray double click resync it before showing
        /// the window.
        /// </summary>
        private bool isHaveDevice = false;
        /// <summary>
        /// SetCurSetup resets this to 1 when the mode changes. OnMyCOSTOM case 5 replaces it with
        /// the level the device reports and writes it into the selected configuration.
        /// </summary>
        public byte m_bdpilevel = 1;
        public byte m_brprate = 0;
        /// <summary>
        /// Result of CreateConfigXML for the default configuration. When it is false, InitFile
        /// writes the default detail values from InitConfigArray into that file.
        /// </summary>
        private bool isDefaultState = false;
        //当前配置文件
        public string m_sCurConfigFile = string.Empty;
        /// <summary>
        /// Mode number read from the current configuration. SetCurSetup replaces it with the
        /// device's mode when the two differ, for example 1 becomes 2 when the device reports 2.
        /// </summary>
        public int mousemodeex = 1;
        /// <summary>
        /// Cleared on the first Shown event, so only that first showing is forced back to hidden.
        /// </summary>
        private bool isfirstStart = true;
        /// <summary>
        /// When set, FastKey waits one second after opening and then clears it. Any exception in
        /// FastKey also clears it.
        /// </summary>
        private bool isDevicechangeOpen = false;
        //字体大小
        public float FontSize = 9f;
        /// <summary>
        /// The same one-second wait flag for CopyTextCommand. It is cleared after the paste or on
        /// any exception.
        /// </summary>
        private bool isDevicechangeText = false;
        //字体名称
        public string FontName = string.Empty;
        /// <summary>
        /// FindStartAppAfter only polls while this is true. myProcess_Exited sets it back to true
        /// when a watched process ends.
        /// </summary>
        public bool ok = true;
        /// <summary>
        /// Built by AutoApp. Each entry is a configuration whose detail field 3 reads "0", and
        /// FindStartAppAfter cycles through these.
        /// </summary>
        public List<ComfigEntity> UseAppList = new List<ComfigEntity>();
        private string _driverInfro = string.Empty;


        /// <summary>
        /// Visible is set to false after InitializeComponent, which also sets WindowState to
        /// Minimized, so the window does not flash up before Load hides it into the tray.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            SetFrmStyle();
            this.Visible = false;
        }

        ~FrmMain()
        {
           
        }

        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make the form paint itself
        /// only during WM_PAINT into an off-screen buffer. ResizeRedraw repaints on resize, and
        /// UpdateStyles applies the flags to the existing window.
        /// </summary>
        private void SetFrmStyle()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
        } 

        /// <summary>
        /// Adds WS_EX_COMPOSITED outside the designer, so Windows paints the whole child tree
        /// bottom to top with double buffering. DesignMode keeps the designer surface unaffected.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                if (!DesignMode)
                {
                    Params.ExStyle |= 0x02000000; //Turn on WS_EX_COMPOSITED
                }
                return Params;
            }
        }

        /// <summary>
        /// 初始化程序需要的文件（夹）
        /// </summary>
        private void InitFile()
        {
            // These three assignments must come first. InitConfigArray reads FrmMy._myHid and the
            // XmlRW object calls back into this form. Reading Handle creates the window handle if
            // it does not exist yet.
            FrmMy = this;
            _myXml.myFrmMain = this;
            _myHid.frmMainHandle = this.Handle;

            // The install-folder paths for the copies below. They are only turned back into
            // strings.
            StringBuilder xmlFileDir = new StringBuilder(_myCommon.XMLFolderDir);
            StringBuilder htmlFileDir = new StringBuilder(_myCommon.HtmlFolderDir);
            StringBuilder lanFileDir = new StringBuilder(_myCommon.LanFolderDir);
            StringBuilder helpFileDir = new StringBuilder(_myCommon.HelpFolderDir);
            StringBuilder dobuleClkFileDir = new StringBuilder(_myCommon.DoubleClkFolderDir);
            StringBuilder checkupFileDir = new StringBuilder(_myCommon.UpdateFolderDir);

            // On the newer system path each install folder is copied into its per-user
            // counterpart. CopyFolder runs in both branches of every check, so the copy happens on
            // every start, not only when the user folder is first created.
            if (_myCommon.IsHighSystemVersion())
            {
                //UserXML
                string tempUserXMLFolderDir = _myCommon.UserXMLFolderDir;
                if (!Directory.Exists(tempUserXMLFolderDir))
                {
                    Directory.CreateDirectory(tempUserXMLFolderDir);
                    _myCommon.CopyFolder(xmlFileDir.ToString(), tempUserXMLFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(xmlFileDir.ToString(), tempUserXMLFolderDir);
                }

                //UserHtml
                string tempUserHtmlFolderDir = _myCommon.UserHtmlFolderDir;
                if (!Directory.Exists(tempUserHtmlFolderDir))
                {
                    Directory.CreateDirectory(tempUserHtmlFolderDir);
                    _myCommon.CopyFolder(htmlFileDir.ToString(), tempUserHtmlFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(htmlFileDir.ToString(), tempUserHtmlFolderDir);
                }

                //UserLan
                string tempUserLanFolderDir = _myCommon.UserLanFolderDir;
                if (!Directory.Exists(tempUserLanFolderDir))
                {
                    Directory.CreateDirectory(tempUserLanFolderDir);
                    _myCommon.CopyFolder(lanFileDir.ToString(), tempUserLanFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(lanFileDir.ToString(), tempUserLanFolderDir);
                }

                //UserHelp
                string tempUserHelpFolderDir = _myCommon.UserHelpFolderDir;
                if (!Directory.Exists(tempUserHelpFolderDir))
                {
                    Directory.CreateDirectory(tempUserHelpFolderDir);
                    _myCommon.CopyFolder(helpFileDir.ToString(), tempUserHelpFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(helpFileDir.ToString(), tempUserHelpFolderDir);
                }

                //UserUpdate
                string tempUserUpdateFolderDir = _myCommon.UserUpdateFolderDir;
                if (!Directory.Exists(tempUserUpdateFolderDir))
                {
                    Directory.CreateDirectory(tempUserUpdateFolderDir);
                    _myCommon.CopyFolder(checkupFileDir.ToString(), tempUserUpdateFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(checkupFileDir.ToString(), tempUserUpdateFolderDir);
                }

                //UserDoubleClk
                string tempUserDoubleClkFolderDir = _myCommon.UserDoubleClkFolderDir;
                if (!Directory.Exists(tempUserDoubleClkFolderDir))
                {
                    Directory.CreateDirectory(tempUserDoubleClkFolderDir);
                    _myCommon.CopyFolder(dobuleClkFileDir.ToString(), tempUserDoubleClkFolderDir);
                }
                else
                {
                    _myCommon.CopyFolder(dobuleClkFileDir.ToString(), tempUserDoubleClkFolderDir);
                }

                // From here on every m_s path points at the per-user copies, so later reads and
                // writes of XML, language and help files use those.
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
                // On the older system path only the XML folder is created when missing. The other
                // folders are used where they are in the install location.
                if (!Directory.Exists(xmlFileDir.ToString()))
                {
                    Directory.CreateDirectory(xmlFileDir.ToString());
                }

                m_sXmlFolderDir = _myCommon.XMLFolderDir;
                m_sHelpFolderDir = _myCommon.HelpFolderDir;
                m_sDoubleClkFolderDir = _myCommon.DoubleClkFolderDir;
                m_sLanFolderDir = _myCommon.LanFolderDir;
                m_sHtmlFolderDir = _myCommon.HtmlFolderDir;
                m_sDataBaseFileDir = _myCommon.DataBaseFileDir;
                m_sUpdataFolderDir = _myCommon.UpdateFolderDir;
            }

            //多语言
            liCurrentLan.Clear();
            // The language list is indexed by fixed positions in this file, including 0, 1, 9 to
            // 12, 47 to 57, 118, 120 and 196. A list shorter than needed throws
            // ArgumentOutOfRangeException wherever the missing index is read.
            liCurrentLan = _myCommon.GetLanguageList(m_sLanFolderDir);

            //初始化字体大小
            FontSize = _myCommon.fontsize;
            //初始化字体
            this.FontName = _myCommon.fontname;
            //皮肤
            GetImage();
            SetLanguage();

            // Language entry 120 names the default configuration, so its file is that name plus
            // .xml in the XML folder.
            this.m_sDefaultConfigFileDir = this.m_sXmlFolderDir + "//" + liCurrentLan[120] + ".xml";

            string Tempconfigname = liCurrentLan[120];
            // The default configuration's icon is stored as text produced from DefaultConfig.bmp
            // in the double-click folder.
            string Tempconfigicon = _myCommon.GetIconASC(this.m_sDoubleClkFolderDir + @"\DefaultConfig.bmp");

            _myXml.CreateDataBaseXML(this.m_sDataBaseFileDir, Tempconfigname, Tempconfigicon);

            // A false result makes the block below fill the new file. The 27 values from
            // InitConfigArray are copied into a string array of the same length and written in
            // that order.
            isDefaultState = _myXml.CreateConfigXML(this.m_sDefaultConfigFileDir);

            if (!isDefaultState)
            {
                ArrayList liTemp = new ArrayList();
                liTemp = InitConfigArray(Tempconfigname, Tempconfigicon);
                int iCount = liTemp.Count;
                string[] strTemp = new string[iCount];
                for (int i = 0; i < iCount; i++)
                {
                    strTemp[i] = liTemp[i].ToString();
                }
                _myXml.WriteConfigDetail(this.m_sDefaultConfigFileDir, strTemp);
            }

            // The database names the configuration last in use. A stored name Office would give
            // the XML folder path plus \Office.xml as m_sCurConfigFile.
            string currentconfigname = _myXml.ReadDataBase(this.m_sDataBaseFileDir);
            this.m_sCurConfigFile = this.m_sXmlFolderDir + "\\" + currentconfigname + ".xml";

        }

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        private ArrayList InitConfigArray(string configname, string configicon)
        {
            // The position of each entry is the layout of a configuration's detail list, so
            // entries must not be reordered. The first two are the given name and icon, the later
            // ones come from the language list, the device's mouse model and version, and 27
            // entries are returned in all.
            return new ArrayList
                          {
                              configname,
                              configicon,
                              "0",
                              "CO400.exe",
                              "CO400",
                              "1",
                              "0",
                              "0 3",
                              "5",
                              "7",
                              "2 4 6 8 0",
                              "1",
                              "0",
                              "0 1 2 6 7 4 5 8 8",
                              liCurrentLan[47],
                              liCurrentLan[48],
                              liCurrentLan[49],
                              liCurrentLan[56],
                              liCurrentLan[57],
                              liCurrentLan[51],
                              liCurrentLan[52],
                              liCurrentLan[118],
                              liCurrentLan[118],
                              _myHid.mousemodel.ToString(),
                              liCurrentLan[0],
                              FrmMy._myHid.Version,
                              "0 0"
                          };
        }

        /// <summary>
        /// 贴图
        /// </summary>
        void MainBitmapRegion()
        {
            // CreateControlRegion is called statically to clip the form and seven buttons to the
            // shapes of their current images. Each call gets a new Bitmap built from the image, so
            // GetImage must have filled these fields first.
            BitmapRegion bitmapMainRegion = new BitmapRegion();
           
            BitmapRegion.CreateControlRegion(this, new Bitmap(this.CurMainImg));
            BitmapRegion.CreateControlRegion(this.btnRestore, new Bitmap(this.CurRestorebtn));
            BitmapRegion.CreateControlRegion(this.picOK, new Bitmap(this.CurOKbtn));
            BitmapRegion.CreateControlRegion(this.picCancel, new Bitmap(this.CurCancelbtn));
            BitmapRegion.CreateControlRegion(this.picApply, new Bitmap(this.CurApplybtn));
            BitmapRegion.CreateControlRegion(this.btnCommand, new Bitmap(this.CurCommandbtn));
            BitmapRegion.CreateControlRegion(this.btnSetup, new Bitmap(this.CurSetupbtn));
            BitmapRegion.CreateControlRegion(this.btnService, new Bitmap(this.CurServicebtn));
        }

        /// <summary>
        /// The order matters. InitFile sets paths, language and images; MainBitmapRegion needs the
        /// images; the child forms must exist before SetCurSetup and SetLightPic use them; and
        /// m_bdoubleclick is only opened after the form is hidden.
        /// </summary>
        private void FrmMain_Load(object eventSender, EventArgs eventArgs)
        {
            this.Visible = false;

            InitFile();//创建初始化文件

            MainBitmapRegion();

            _myHid.ExitfindMyDevice();//枚举设备 

            // Overwrites the size InitFile read from the settings, so anything that reads FontSize
            // after this point gets 9. SetLanguage has already applied the earlier value to this
            // form.
            FontSize = 9f;
            this.tabMainChildLoad();//加载子窗体
            this.tabMainInit();
            string tempmodel = _myXml.ReadCurMouseMode(this.m_sCurConfigFile);
            // Convert.ToInt16 throws if the stored mode is not numeric, which would stop Load at
            // this point.
            mousemodeex = Convert.ToInt16(tempmodel);
            SetCurSetup(mousemodeex);
            this.HideMainForm();//远行就最小化
            m_bdoubleclick = true;

            commandFrm.SetLightPic(_myHid.lightType);
            bool tempisText = _myHid.isText;

            btnUpdateFW.Visible = true;
            btnUpdateFW.BringToFront();

            // The four threads are started as plain Thread objects, which are foreground threads.
            // NewsTask and FindStartAppAfter loop without end, and the exit paths end the process
            // with Kill.
            new Thread(new ThreadStart(_myCommon.GetCustomInfro)).Start();
            new Thread(new ThreadStart(StartAutoUpdateHit)).Start();
            new Thread(new ThreadStart(NewsTask)).Start();
            new Thread(new ThreadStart(() =>
            {
                FindStartAppAfter();
            })).Start();
        }

        /// <summary>
        /// Reads each configuration in commandFrm's list through the shared XmlRW object and keeps
        /// the ones whose detail field 3 is "0". With three configurations reading "0", "1" and
        /// "0", two entries end up in UseAppList. ReadConfigDetail replaces liConfigDetail, so this
        /// overwrites whatever another caller last read there.
        /// </summary>
        public void AutoApp()
        {
            UseAppList.Clear();
            for (int i = 0; i < commandFrm.m_arraryConfig.Count; i++)
            {
                string tempName = commandFrm.m_arraryConfig[i].AppName.ToString();
                string temppath = m_sXmlFolderDir + @"\" + tempName + ".xml";
                _myXml.ReadConfigDetail(temppath);
                string tempisSwitch = _myXml.liConfigDetail[3];
                if (tempisSwitch == "0")
                {
                    UseAppList.Add(commandFrm.m_arraryConfig[i]);
                }
            }
        }

        /// <summary>
        /// Every 400 ms, while ok is true, the device is present and the list is not empty, it
        /// looks for a running process named after a configuration's AppPathName. When one is
        /// found, the handler is attached to its Exited event and commandFrm.MouseApp switches to
        /// that configuration on the UI thread. The inner loop stops on a match, or after one check
        /// when the list has a single entry.
        /// </summary>
        private void FindStartAppAfter()
        {
            try
            {
                System.Diagnostics.Process[] flag = null;
                AutoApp();
                flag = null;
                int index = 0;
                while (true)
                {
                    if (ok && UseAppList.Count > 0 && _myHid.myDeviceDetected)
                    {
                        do
                        {
                            // GetProcessesByName matches the process name without a .exe
                            // extension, so AppPathName is compared in that form.
                            flag = System.Diagnostics.Process.GetProcessesByName(UseAppList[index].AppPathName);
                            if (flag.Length > 0)
                            {
                                flag[0].Exited += myProcess_Exited;
                                flag[0].EnableRaisingEvents = true;
                                // Invoke runs the switch on the UI thread, because commandFrm is a
                                // control created there. It blocks this worker until the call
                                // completes.
                                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                                {
                                    commandFrm.MouseApp(UseAppList[index].AppName);
                                }));
                                Debug.WriteLine("切换成功!");
                            }
                            else
                            {
                                // On a miss the index moves to the next entry and wraps at the
                                // end. With three entries it goes 0, 1, 2, 0.
                                index = (index < UseAppList.Count - 1) ? (index += 1) : 0;
                            }
                            Debug.WriteLine(flag.Length + "配置文件:" + UseAppList.Count + " " + UseAppList[index].ToString());
                            Thread.Sleep(400);

                        } while (flag.Length <= 0 && UseAppList.Count > 1);
                    }
                    Thread.Sleep(400);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception ends the polling for the rest of the session. The message box with
                // language entry 196 is then shown modally from this worker thread.
                commandFrm.commandMsgBox = new MyMessageBox(liCurrentLan[196], ControlExs.QQMessageBoxIcon.Error,
                                                            ControlExs.QQMessageBoxButtons.OK);
                commandFrm.commandMsgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Raised on a thread-pool thread once EnableRaisingEvents is set. It only resets the
        /// polling flag.
        /// </summary>
        void myProcess_Exited(object sender, EventArgs e)
        {
            Debug.WriteLine("退出!");
            ok = true;
        }

        /// <summary>
        /// 切换Hidpi
        /// </summary>
        public void SetCurSetup(int curmousemode)
        {
            // Nothing changes when the device's mode already equals the given mode. Otherwise
            // every configuration file is rewritten to the device's mode. With the device on 2 and
            // the file on 1, mousemodeex becomes 2 and each file gets the DPI list "2 4 6 8" and
            // mode "2".
            if (_myHid.mousemodel != curmousemode)
            {
                this.mousemodeex = _myHid.mousemodel;
                // The return value is ignored. The call comes before the loop that reads XmlRW's
                // ConfigFilesNum and liConfigName.
                _myXml.ReadDataBase(this.m_sDataBaseFileDir);
                string tempdpilevel = string.Empty;
                // Modes 1, 2 and 3 all give the same DPI list and level 1. Any other mode leaves
                // the list empty and m_bdpilevel unchanged, and that empty list is still written
                // to every file.
                switch (_myHid.mousemodel)
                {
                    case 1:
                        tempdpilevel = "2 4 6 8";
                        m_bdpilevel = 1;
                        break;
                    case 2:
                        tempdpilevel = "2 4 6 8";
                        m_bdpilevel = 1;
                        break;
                    case 3:
                        tempdpilevel = "2 4 6 8";
                        m_bdpilevel = 1;
                        break;
                }

                for (int i = 0; i < _myXml.ConfigFilesNum; i++)
                {
                    string temppath = this.m_sXmlFolderDir + @"\" + _myXml.liConfigName[i] + ".xml";
                    _myXml.EditSetupDPI(temppath, tempdpilevel);
                    _myXml.EditMouseMode(temppath, Convert.ToString(_myHid.mousemodel));
                }

                if (setupFrm != null)
                {
                    this.commandFrm.LoadSetup(this.m_sCurConfigFile);

                    // Entries 1 to 5 of the command page's key values are copied into the setup
                    // page after LoadSetup has reloaded the current file. Entry 0 of _setupData is
                    // not touched.
                    for (int i = 0; i < 5; i++)
                    {
                        this.setupFrm._setupData[i + 1] = this.commandFrm._conKeyVar[i + 1];
                    }

                    this.setupFrm.SetDPI(m_bdpilevel);
                    // The report rate is always reset to 1 here, whatever the device currently
                    // reports.
                    this.setupFrm.SetRPRate(1);
                }
            }
        }

      

        /// <summary>
        /// Show makes the form visible even though Load set Visible to false, so the first Shown
        /// event hides it again and the program starts in the tray.
        /// </summary>
        private void FrmMain_Shown(object sender, System.EventArgs e)
        {
            if (isfirstStart)
            {
                isfirstStart = false;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Each child form is docked to fill its tab page. commandFrm and setupFrm are read by
        /// almost every other method, so this must run before SetCurSetup and the button handlers.
        /// </summary>
        private void tabMainChildLoad()
        {

            commandFrm = new CommandForm();
            commandFrm.Dock = DockStyle.Fill;
            this.tabCommand.Controls.Add(commandFrm);

            //高级功能
            setupFrm = new SetupForm();
            setupFrm.Dock = DockStyle.Fill;
            this.tabSetup.Controls.Add(setupFrm);

            //支持与服务
            serviceFrm = new ServiceForm();
            serviceFrm.Dock = DockStyle.Fill;
            this.tabService.Controls.Add(serviceFrm);
        }

        /// <summary>
        /// Marks the command tab as current. Tag now holds the plain image to restore when another
        /// tab is chosen, which replaces the string Tag set at design time.
        /// </summary>
        private void tabMainInit()
        {
            this.tabMain.SelectedTab = this.tabCommand;
            btnCommand.NormalImage = CurCommandbtned;
            btnCommand.HoverImage = CurCommandbtned;
            btnCommand.Tag = CurCommandbtn;
            CurrentTab = btnCommand;
        }

        //自定义命令
        private void btnCommand_Click(object sender, EventArgs e)
        {
            // Each tab handler follows the same steps. The chosen button shows its selected image
            // for both normal and hover, the previous CurrentTab gets back the plain image stored
            // in its Tag, the chosen button becomes CurrentTab with its own plain image in Tag,
            // and it is disabled so it can't be clicked again.
            btnCommand.NormalImage = CurCommandbtned;
            btnCommand.HoverImage = CurCommandbtned;
            btnSetup.HoverImage = CurSetupbtning;
            btnService.HoverImage = CurServicebtning;

            // The cast works only because tabMainInit and each handler put an Image into Tag
            // before a button becomes CurrentTab. A button still holding its design-time string
            // Tag would throw here.
            CurrentTab.NormalImage = (Image)this.CurrentTab.Tag;
            CurrentTab = btnCommand;
            CurrentTab.Tag = CurCommandbtn;

            this.tabMain.SelectedTab = this.tabCommand;
            btnCommand.Enabled = false;
            btnSetup.Enabled = true;
            btnService.Enabled = true;
        }

        //高级功能
        public void  btnSetup_Click(object sender, EventArgs e)
        {
            // Public, so code outside the tab buttons can switch to the setup page the same way.
            // Coming from the command tab, btnCommand gets CurCommandbtn back.
            btnSetup.NormalImage = CurSetupbtned;
            btnSetup.HoverImage = CurSetupbtned;
            btnCommand.HoverImage = CurCommandbtning;
            btnService.HoverImage = CurServicebtning;

            CurrentTab.NormalImage = (Image)this.CurrentTab.Tag;
            CurrentTab = btnSetup;
            CurrentTab.Tag = CurSetupbtn;

            this.tabMain.SelectedTab = this.tabSetup;
            btnCommand.Enabled = true;
            btnSetup.Enabled = false;
            btnService.Enabled = true;
        }

        //支持与服务
        private void btnService_Click(object sender, EventArgs e)
        {
            // The service button is hidden at design time, but this handler stays wired and works
            // the same way if the button is shown.
            btnService.NormalImage = CurServicebtned;
            btnService.HoverImage = CurServicebtned;
            btnCommand.HoverImage = CurCommandbtning;
            btnSetup.HoverImage = CurSetupbtning;

            CurrentTab.NormalImage = (Image) this.CurrentTab.Tag;
            CurrentTab = btnService;
            CurrentTab.Tag = CurServicebtn;

            this.tabMain.SelectedTab = this.tabService;
            btnCommand.Enabled = true;
            btnSetup.Enabled = true;
            btnService.Enabled = false;
        }

        /// <summary>
        /// Maps KeyTag 0 to 6 to a 1-based button number and an English label, so 3 gives "4" and
        /// "6th button". Any other value returns a two-element array of nulls.
        /// </summary>
        public string[] FindMouseIndex(int KeyTag)
        {
            string[] temp = new string[2];
            switch (KeyTag)
            {
                case 0:
                    temp[0] = "1";
                    temp[1] = "Middle button";
                    break;
                case 1:
                    temp[0] = "2";
                    temp[1] = "4th button";
                    break;
                case 2:
                    temp[0] = "3";
                    temp[1] = "5th button";
                    break;
                case 3:
                    temp[0] = "4";
                    temp[1] = "6th button";
                    break;
                case 4:
                    temp[0] = "5";
                    temp[1] = "7th button";
                    break;
                case 5:
                    temp[0] = "6";
                    temp[1] = "Upward scrolling";
                    break;
                case 6:
                    temp[0] = "7";
                    temp[1] = "Downward scrolling";
                    break;
            }
            return temp;
        }

        public static Process RunningInstance()
        {
            // Looks for another process with the same name whose main module path equals this
            // assembly's location after forward slashes become backslashes. It returns null when
            // there is none.
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", @"\") == process.MainModule.FileName)
                    {
                        return process;
                    }
                }
            }
            return null;
        }

        public static void HandleRunningInstance(Process instance)
        {
            // Restores the other instance's main window and brings it to the front through the
            // FileIO wrappers.
            FileIO.ShowWindowAsync(instance.MainWindowHandle, FileIO.WS_SHOWNORMAL);
            FileIO.SetForegroundWindow(instance.MainWindowHandle);
        }

        static FrmMain transDefaultFormFrmMain = null;

        internal static FrmMain TransDefaultFormFrmMain
        {
            // Creates a FrmMain on the first read and returns that same object afterwards. It is a
            // separate field from FrmMy, which InitFile sets.
            get
            {
                if (transDefaultFormFrmMain == null)
                {
                    transDefaultFormFrmMain = new FrmMain();
                }
                return transDefaultFormFrmMain;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Device-change messages, or message 0x218, are passed to the device object first.
            // Only a change in its detection flag compared with isHaveDevice redraws the window,
            // so repeated notifications with no change do nothing.
            if ((m.Msg == FileIO.WM_DEVICECHANGE) || (m.Msg == 0x218))
            {
                _myHid.OnDeviceChange(m);
                if (_myHid.myDeviceDetected != isHaveDevice)
                {
                    isHaveDevice = _myHid.myDeviceDetected;
                    if (_myHid.myDeviceDetected)
                    {
                        //插入设备
                        this.m_sCurConfigFile = this.commandFrm.m_sSeltCogDir;
                        string tempmouse = _myXml.ReadCurMouseMode(this.m_sCurConfigFile);
                        mousemodeex = Convert.ToInt16(tempmouse);
                        SetCurSetup(mousemodeex);

                        picBack.Image = CurMainImg;
                        BackgroundImage = this.CurMainImg;
                        this.picBack.SendToBack();
                        this.btnMin.BringToFront();
                        this.btnClose.BringToFront();

                        btnUpdateFW.Visible = true;
                        btnUpdateFW.BringToFront();

                        btnNews.BringToFront();
                        commandFrm.ClearCmd();
                    }
                    else if (!_myHid.myDeviceDetected)
                    {
                        //拔出设备
                        _myCommon.UnInsertHook();

                        picBack.Image = this.CurNoFindUSB;
                        this.BackgroundImage = this.CurNoFindUSB;
                        this.picBack.BringToFront();
                        this.btnMin.BringToFront();
                        this.btnClose.BringToFront();
                        this.CloseChildFrm();

                        btnUpdateFW.Visible = true;
                        btnUpdateFW.BringToFront();

                        btnNews.BringToFront();
                    }
                }
            }

            // For code 100 the close report is sent and the process is killed before OnMyCOSTOM
            // runs, so OnMyCOSTOM never sees that code from here. Code 101 shows the window and
            // is not passed on; every other LParam is passed on to it.
            if (m.Msg == 1125)//USB重启
            {
                if (m.LParam.ToInt32() == 100)
                {
                    this.MainIcon.Visible = false;
                    SendCloseData();
                    Process.GetCurrentProcess().Kill();
                }
                if (m.LParam.ToInt32() == 101)
                {
                    this.ShowInTaskbar = true;
                    this.WindowState = FormWindowState.Normal;
                    this.Visible = true;
                    this.BringToFront();
                    this.Activate();
                }
                else
                {
                    OnMyCOSTOM(m);
                }
            }

            // Every message, including the device and 1125 messages handled above, still reaches
            // the base handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 关闭子窗体
        /// </summary>
        public void CloseChildFrm()
        {
            // Dialogs are closed from the inside out: message boxes first, then the forms that own
            // them, then their parents. An exception from any Close ends the sequence there and is
            // discarded, so later dialogs stay open.
            try
            {
                if (commandFrm.LightSetFrm != null) commandFrm.LightSetFrm.Close();

                if (commandFrm.commandMsgBox != null)
                {
                    commandFrm.commandMsgBox.Close();
                }
                if (commandFrm.commandeditFrm != null)
                {
                    if (commandFrm.commandeditFrm.sethookFrm != null)
                    {
                        if (commandFrm.commandeditFrm.sethookFrm.sethookMsgBox != null)
                        {
                            commandFrm.commandeditFrm.sethookFrm.sethookMsgBox.Close();
                        }
                        commandFrm.commandeditFrm.sethookFrm.Close();
                    }

                    if (commandFrm.commandeditFrm.setopenFrm != null)
                    {
                        if (commandFrm.commandeditFrm.setopenFrm.setopenMsgBox != null)
                        {
                            commandFrm.commandeditFrm.setopenFrm.setopenMsgBox.Close();
                        }
                        commandFrm.commandeditFrm.setopenFrm.Close();
                    }

                    if (commandFrm.commandeditFrm.settextFrm != null)
                    {
                        if (commandFrm.commandeditFrm.settextFrm.settextMsgBox != null)
                        {
                            commandFrm.commandeditFrm.settextFrm.settextMsgBox.Close();
                        }
                        commandFrm.commandeditFrm.settextFrm.Close();
                    }

                    commandFrm.commandeditFrm.Close();
                }

                if (commandFrm.addconfigFrm != null)
                {
                    if (commandFrm.addconfigFrm.addconfigMsgBox != null)
                    {
                        commandFrm.addconfigFrm.addconfigMsgBox.Close();
                    }
                    commandFrm.addconfigFrm.Close();
                }

                if (commandFrm.editconfigFrm != null)
                {
                    if (commandFrm.editconfigFrm.editconfigMsgBox != null)
                    {
                        commandFrm.editconfigFrm.editconfigMsgBox.Close();
                    }
                    commandFrm.editconfigFrm.Close();
                }

                if (commandFrm.putinconfigFrm != null)
                {
                    if (commandFrm.putinconfigFrm.putinconfigMsgBox != null)
                    {
                        commandFrm.putinconfigFrm.putinconfigMsgBox.Close();
                    }
                    commandFrm.putinconfigFrm.Close();
                }

                if (commandFrm.putoutconfigFrm != null)
                {
                    if (commandFrm.putoutconfigFrm.putoutconfigMsgBox != null)
                    {
                        commandFrm.putoutconfigFrm.putoutconfigMsgBox.Close();
                    }
                    commandFrm.putoutconfigFrm.Close();
                }

                if (serviceFrm.helpFrm != null)
                {
                    if (serviceFrm.helpFrm.helpformMsgBox != null)
                    {
                        serviceFrm.helpFrm.helpformMsgBox.Close();
                    }
                    serviceFrm.helpFrm.Close();
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Packs a into the high word and b into the low word. For a = 300 and b = 200 the result
        /// is 0x012C00C8, that is 19661000. Only the low 16 bits of each value are kept, so
        /// negative coordinates are packed as signed words.
        /// </summary>
        private int MAKELONG(int a, int b)
        {
            ushort aaa = unchecked((ushort)a);
            ushort bbb = unchecked((ushort)b);
            int retVal = (aaa << 16 | bbb);
            return retVal;
        }

        private int LoadSpecialKey(int specialKey, int code)
        {
            int d = 0;
            // Returns the virtual key for one modifier bit only when that bit is set. With
            // specialKey 5, code 4 gives 0xA4 and code 2 gives 0.
            if ((specialKey & code) == code)
            {
                d = DeKeyCode(code);
            }
            return d;
        }

        /// <summary>
        /// Turns a key code from a macro step into the byte passed to keybd_event. Three ranges are
        /// shifted arithmetically and the rest are looked up one by one.
        /// </summary>
        public int Dekey(int tem)
        {
            byte msg = 0;
            int t = 0;

            if (tem <= 29 && tem >= 4)
            {
                // Codes 4 to 29 become 65 to 90, so 4 gives 65 and 29 gives 90.
                return msg = Convert.ToByte(tem + 61);
            }
            else if (tem <= 38 && tem >= 30)
            {
                // Codes 30 to 38 become 49 to 57. Code 39 is outside this range and is handled in
                // the switch, where it gives 0x30.
                return msg = Convert.ToByte(tem + 19);
            }
            else if (tem <= 69 && tem >= 58)
            {
                // Codes 58 to 69 become 112 to 123, so 58 gives 112.
                return msg = Convert.ToByte(tem + 54);
            }
            else
            {
                // Codes not listed below hit the empty default and return 0.
                switch (tem)
                {
                    //Num
                    case 83: msg = 0x90; break; //char NumLock
                    //Others
                    case 84: msg = 0x6f; break; //char /
                    case 70: msg = 0x2c; break;  //Print Screen
                    case 73: msg = 0x2d; break;  //Insert
                    case 74: msg = 0x24; break; //Home
                    case 75: msg = 0x21; break; //Page Up 
                    case 76: msg = 0x2e; break; //Delete
                    case 77: msg = 0x23; break; //End
                    case 78: msg = 0x22; break; //Page Down
                    //Controls
                    case 80: msg = 0x25; break; //Left
                    case 81: msg = 0x28; break;  //Down
                    case 79: msg = 0x27; break; //Right
                    case 82: msg = 0x26; break; //Up
                    //Num Pad
                    case 85: msg = 0x6a; break; //*
                    case 86: msg = 0x6d; break; //-
                    case 87: msg = 0x6b; break; //+
                    case 89: msg = 0x61; break;
                    case 90: msg = 0x62; break;
                    case 91: msg = 0x63; break;
                    case 92: msg = 0x64; break;
                    case 93: msg = 0x65; break;
                    case 94: msg = 0x66; break;
                    case 95: msg = 0x67; break;
                    case 96: msg = 0x68; break;
                    case 97: msg = 0x69; break;
                    case 98: msg = 0x60; break; //Num Pad 0
                    case 99: msg = 0x6e; break;//Num Pad .  
                    case 41: msg = 0x1b; break; //Esc
                    case 53: msg = 0xc0; break; //`
                    case 43: msg = 0x09; break; //Tab
                    case 57: msg = 0x14; break; //CapsLock
                    case 101: msg = 0x5d; break;//Applications
                    case 44: msg = 0x20; break; //Space
                    case 42: msg = 0x08; break; //Backspace
                    case 46: msg = 0xbb; break; //=
                    case 45: msg = 0xbd; break; //-
                    case 39: msg = 0x30; break; //0
                    case 47: msg = 0xdb; break; //[
                    case 221: msg = 0x30; break;//]
                    case 40: msg = 0x0d; break;//Enter
                    case 88: msg = 0x6c; break;//Num pad enter
                    case 51: msg = 0xba; break;//;
                    case 52: msg = 0xde; break;//'
                    case 49: msg = 0xdc; break; //\\
                    case 54: msg = 0xbc; break;//,
                    case 55: msg = 0xbe; break;//.
                    case 56: msg = 0xbf; break;/// /
                    case 71: msg = 0x91; break;

                    case 72: msg = 0x13; break;
                    default:
                        break;
                }
                // t starts at 0, so this just widens msg to int.
                t |= msg;
                return t;
            }
        }

        /// <summary>
        /// Accepts one modifier bit at a time. Combined values such as 3 match no case and return
        /// 0.
        /// </summary>
        public int DeKeyCode(int code)
        {
            int aaa = 0;

            switch (code)
            {
                case 8: aaa = 0x5b; break;       //Windows 
                case 128: aaa = 0x5c; break;      //右Windows键
                case 2: aaa = 0xA0; break;       //Shift
                case 32: aaa = 0xA1; break;      //右Shift
                case 1: aaa = 0xA2; break;       //Control
                case 16: aaa = 0xA3; break;      //右Control
                case 4: aaa = 0xA4; break;     //Alt
                case 64: aaa = 0xA5; break;      //右Alt

            }
            return aaa;
        }

        internal void OnMyCOSTOM(Message m)
        {
            string temp = string.Empty;//外部命令值
            string temp2 = string.Empty;
            // WParam carries the payload and LParam selects the command, so for case 4 the pair
            // WParam 3, LParam 4 means "text command for key 3".
            int tem = m.WParam.ToInt32();
            switch (m.LParam.ToInt32())
            {
                case 0:
                    break;
                case 1:
                    break;
                case 3:
                    // Case 3 refreshes the report rate and stores WParam as the LED level. The
                    // light picture and any open light dialog change only for levels 1 to 8.
                    this.setupFrm.SetRPRate(_myHid.CurRPRate);
                    commandFrm.m_bledlevel = Convert.ToByte(tem);
                    if (commandFrm.m_bledlevel > 0 && commandFrm.m_bledlevel < 9)
                    {
                        commandFrm.SetLightPic(_myHid.lightType);
                        commandFrm.picGif.Tag = commandFrm.m_bledlevel;
                        if (commandFrm.LightSetFrm != null)
                        {
                            commandFrm.LightSetFrm.SetCurLEDColor(_myHid.lightType);
                        }
                    }
                    break;
                case 5:
                    // Case 5 takes the DPI level the device reports, shows it on the setup page
                    // and saves it into the selected configuration.
                    m_bdpilevel = _myHid.CurDPILevel;
                    this.setupFrm.SetDPI(_myHid.CurDPILevel);
                    _myXml.EditSetupDPILevel(this.commandFrm.m_sSeltCogDir, m_bdpilevel.ToString());
                    break;
                case 4:
                    // WParam is a 1-based key number. Key data of 200 or more names a text
                    // command, so data 203 for key 3 pastes text entry 3.
                    int nTempindex = tem;
                    nTempindex = nTempindex - 1;
                    if (this.commandFrm.m_nKeyData[nTempindex] >= 200 && nTempindex < 25)
                    {
                        temp = this.commandFrm.m_arrayTextCommandList[this.commandFrm.m_nKeyData[nTempindex] - 200].ToString();
                        this.CopyTextCommand(temp);
                    }
                    break;
                case 8:
                    // Same scheme with an offset of 300 for open commands, so key data 301 opens
                    // entry 1 of the open list.
                    int ttemm = tem;
                    ttemm = ttemm - 1;
                    if (this.commandFrm.m_nKeyData[ttemm] >= 300 && ttemm < 25)
                    {
                        temp2 = this.commandFrm.m_arrayOpenList[this.commandFrm.m_nKeyData[ttemm] - 300].ToString();
                        this.FastKey(temp2);
                    }
                    break;
                case 100:
                    // Close does not end the program here, because FrmMain_FormClosing cancels
                    // every close except a Windows shutdown and hides the form.
                    this.SendCloseData();
                    Close();
                    break;
                case 101:
                    HideMainForm();
                    break;
                case 2:
                    break;
                case 6:
                    break;
                case 7:
                    break;
            }
        }

        private void SendDelayHong(int Data)//宏的发送
        {
            // Locking on this form keeps two macro replays from interleaving. PostMsg is false for
            // the length of the replay and set true at the end.
            Monitor.Enter(this);
            {
                FrmMy._myHid.PostMsg = false;

                if (FrmMy._myHid.isVersion)//新版
                {
                    // Macro slots are numbered from 100, so Data 102 replays entry 2 of the macro
                    // list.
                    CmdHookWholeEntity hook = ((CmdHookWholeEntity)commandFrm.m_arrayKeyRecordList[Data - 100]);

                    foreach (var item in hook.hookWho)
                    {
                        CmdKeyboardEntity key = item;
                        key.cmdMouse = hook.Mouse;
                        key.cmdMouseIndex = hook.MouseIndex;
                        key.cmdName = hook.HookName;
                        // Code 88 is swapped for 40 before lookup, so through Dekey a step
                        // recorded as keypad Enter is sent as the main Enter key.
                        if (key.cmdKeyCode == 88) key.cmdKeyCode = 40;

                        // cmdEvent 1 presses and 0 releases, each followed by the step's own
                        // delay. Type 2 steps go through Dekey, and all others are modifier bits
                        // for DeKeyCode.
                        if (key.cmdEvent == 1)
                        {
                            int keycode = 0;
                            if (key.cmdType == 2)
                            {
                                keycode = Dekey(key.cmdKeyCode);
                            }
                            else
                            {
                                keycode = DeKeyCode(key.cmdKeyCode);
                            }
                            FileIO.keybd_event((byte)keycode, FileIO.MapVirtualKey((byte)keycode, 0), 0, 0);
                            Thread.Sleep(key.cmdSleep);
                        }
                        else if (key.cmdEvent == 0)
                        {
                            int keycode = 0;
                            if (key.cmdType == 2)
                            {
                                keycode = Dekey(key.cmdKeyCode);
                            }
                            else
                            {
                                keycode = DeKeyCode(key.cmdKeyCode);
                            }

                            FileIO.keybd_event((byte)keycode, FileIO.MapVirtualKey((byte)keycode, 0), KEYEVENTF_KEYUP, 0);
                            Thread.Sleep(key.cmdSleep);
                        }
                    }
                    // A second pass sends a key-up for every step with 10 ms between them, so no
                    // key is left held down even when the macro ends on a press.
                    foreach (var item in hook.hookWho)
                    {
                        CmdKeyboardEntity key = item;

                        int keycode = 0;
                        if (key.cmdType == 2)
                        {
                            keycode = Dekey(key.cmdKeyCode);
                        }
                        else
                        {
                            keycode = DeKeyCode(key.cmdKeyCode);
                        }
                        FileIO.keybd_event((byte)keycode, FileIO.MapVirtualKey((byte)keycode, 0), KEYEVENTF_KEYUP, 0);
                        Thread.Sleep(10);
                    }
                }
                else
                {
                    // The older format is a plain list of key records. All keys are pressed in
                    // order, 2 ms apart, and then all are released, so the record plays as one
                    // chord.
                    foreach (var item in ((ArrayList)commandFrm.m_arrayKeyRecordList[Data - 100]))
                    {
                        KeyRecord s = (KeyRecord)item;
                        Thread.Sleep(2);
                        FileIO.keybd_event((byte)s.vCode, FileIO.MapVirtualKey((byte)s.vCode, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (var item in ((ArrayList)commandFrm.m_arrayKeyRecordList[Data - 100]))
                    {
                        KeyRecord s = (KeyRecord)item;
                        FileIO.keybd_event((byte)s.vCode, FileIO.MapVirtualKey((byte)s.vCode, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)s.vCode, 0, KEYEVENTF_KEYUP, 0);
                    }
                }

                FrmMy._myHid.PostMsg = true;
            }
            Monitor.Exit(this);
        }

        //鼠标事件
        private void SendMouse(int data)
        {
            IntPtr hwnd, tempproc;
            Point pos = new Point();
            // Every click is sent at the current cursor position. Case 3 sends two combined
            // down-and-up events for a double click. Cases 4 and 5 press extra buttons, with 2 and
            // 1 as the button data.
            FileIO.GetCursorPos(ref pos);

            bool IsOther = true;
            switch (data)
            {
                case 0://左键
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_LEFTDOWN, pos.X, pos.Y, 0, 0);
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_LEFTUP, pos.X, pos.Y, 0, 0);
                    break;
                case 1://右键
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_RIGHTDOWN, pos.X, pos.Y, 0, 0);
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_RIGHTUP, pos.X, pos.Y, 0, 0);
                    break;
                case 2://中键
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_MIDDLEDOWN, pos.X, pos.Y, 0, 0);
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_MIDDLEUP, pos.X, pos.Y, 0, 0);
                    break;
                case 3://双击左键
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_LEFTDOWN | FileIO.MOUSEEVENTF_LEFTUP, pos.X, pos.Y, 0, 0);
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_LEFTDOWN | FileIO.MOUSEEVENTF_LEFTUP, pos.X, pos.Y, 0, 0);
                    break;
                case 4:
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_XDOWN, pos.X, pos.Y, 2, 0);
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_XUP, pos.X, pos.Y, 2, 0);
                    break;
                case 5:
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_XDOWN, pos.X, pos.Y, 1, 0);
                    FileIO.mouse_event(FileIO.MOUSEEVENTF_XUP, pos.X, pos.Y, 1, 0);
                    break;
                case 6:
                    FileIO.GetCursorPos(ref pos);
                    hwnd = FileIO.WindowFromPoint(pos);
                    tempproc = hwnd;
                    // For upward scrolling the style of the window under the cursor is read. If it
                    // matches IExplorer, its parents are searched for a style matching PRO_E; on a
                    // match a global wheel event is sent and posting is skipped. Otherwise
                    // WM_MOUSEWHEEL is posted to the window under the cursor.
                    UInt64 classname = FileIO.GetWindowLong(hwnd, FileIO.GWL_STYLE);
                    classname = classname & CutHigh;
                    if (classname == IExplorer)
                    {
                        while (true)
                        {
                            IntPtr tempparent = FileIO.GetParent(hwnd);
                            if (tempparent != IntPtr.Zero)
                            {
                                hwnd = tempparent;
                                classname = FileIO.GetWindowLong(hwnd, FileIO.GWL_STYLE);
                                classname = classname & CutHigh;
                                if (classname == PRO_E)
                                {
                                    FileIO.mouse_event(FileIO.MOUSEEVENTF_WHEEL, 0, 0, FileIO.WHEEL_DELTA, 0);
                                    IsOther = false;
                                    hwnd = IntPtr.Zero;
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    if (IsOther)
                        FileIO.PostMessage(tempproc, FileIO.WM_MOUSEWHEEL, FileIO.WHEEL_DELTA << 16, MAKELONG(pos.Y, pos.X));
                    break;
                case 7:
                    FileIO.GetCursorPos(ref pos);
                    hwnd = FileIO.WindowFromPoint(pos);
                    tempproc = hwnd;
                    classname = FileIO.GetWindowLong(hwnd, FileIO.GWL_STYLE);
                    classname = classname & CutHigh;
                    if (classname == IExplorer)
                    {
                        while (true)
                        {
                            IntPtr tempparent = FileIO.GetParent(hwnd);
                            if (tempparent != IntPtr.Zero)
                            {
                                hwnd = tempparent;
                                classname = FileIO.GetWindowLong(hwnd, FileIO.GWL_STYLE);
                                classname = classname & CutHigh;
                                if (classname == PRO_E)
                                {
                                    FileIO.mouse_event(FileIO.MOUSEEVENTF_WHEEL, 0, 0, -FileIO.WHEEL_DELTA, 0);
                                    IsOther = false;
                                    hwnd = IntPtr.Zero;
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    if (IsOther)
                        FileIO.PostMessage(tempproc, FileIO.WM_MOUSEWHEEL, -FileIO.WHEEL_DELTA << 16, MAKELONG(pos.Y, pos.X));
                    break;
            }
        }

        private void SendHot(int data)//热键
        {
            Point pos = new Point();
            FileIO.GetCursorPos(ref pos);
            // Every case presses its keys in list order and then releases them in the same order.
            // Each release is sent twice, with and without the scan code. Data outside 60 to 69
            // does nothing.
            switch (data)
            {
                case 60://剪切-Ctrl x
                    List<int> buff = new List<int> { 0x11, 0x58 };
                    foreach (int t in buff)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 61://复制-Ctrl-C
                    List<int> buff2 = new List<int> { 0x11, 0x43 };
                    foreach (int t in buff2)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff2)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 62://粘贴-Ctrl-V
                    List<int> buff3 = new List<int> { 0x11, 0x56 };
                    foreach (int t in buff3)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff3)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 63://删除-Delete
                    List<int> buff4 = new List<int> { 0x2e };
                    foreach (int t in buff4)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff4)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 64://撤销-Ctrl-Z
                    List<int> buff5 = new List<int> { 0x11, 0x5A };
                    foreach (int t in buff5)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff5)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 65://全选-Ctrl-A
                    List<int> buff6 = new List<int> { 0x11, 0x41 };
                    foreach (int t in buff6)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff6)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 66://查找-Win-F
                    List<int> buff7 = new List<int> { 0x5b, 0x46 };
                    foreach (int t in buff7)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff7)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 67://新建-Ctrl-N
                    List<int> buff8 = new List<int> { 0x11, 0x4e };
                    foreach (int t in buff8)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff8)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 68://打印-Ctrl-P
                    List<int> buff9 = new List<int> { 0x11, 0x50 };
                    foreach (int t in buff9)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff9)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 69://保存-Ctrl-S	
                    List<int> buff10 = new List<int> { 0x11, 0x53 };
                    foreach (int t in buff10)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff10)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;

            }
        }

        private void SendExOrder(int data)//外部命令
        {
            switch (data)
            {
                // Alt and Esc are pressed and released first. Then Alt is held while Tab is
                // tapped, and Alt is released only after 100 ms.
                case 20://ALT+Esc
                    FileIO.keybd_event((byte)0x12, FileIO.MapVirtualKey((byte)0x12, 0), 0, 0);
                    FileIO.keybd_event((byte)0x1b, FileIO.MapVirtualKey((byte)0x1b, 0), 0, 0);
                    FileIO.keybd_event((byte)0x12, FileIO.MapVirtualKey((byte)0x12, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    FileIO.keybd_event((byte)0x12, 0, KEYEVENTF_KEYUP, 0);
                    FileIO.keybd_event((byte)0x1b, FileIO.MapVirtualKey((byte)0x1b, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    FileIO.keybd_event((byte)0x1b, 0, KEYEVENTF_KEYUP, 0);
                    FileIO.keybd_event((byte)0x12, FileIO.MapVirtualKey((byte)0x12, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    FileIO.keybd_event((byte)0x09, FileIO.MapVirtualKey((byte)0x09, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    FileIO.keybd_event((byte)0x09, FileIO.MapVirtualKey((byte)0x09, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    FileIO.keybd_event((byte)0x09, 0, KEYEVENTF_KEYUP, 0);
                    Thread.Sleep(100);
                    FileIO.keybd_event((byte)0x12, FileIO.MapVirtualKey((byte)0x12, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    FileIO.keybd_event((byte)0x12, 0, KEYEVENTF_KEYUP, 0);
                    break;
                case 21://ALT+F4
                    List<int> buff11 = new List<int> { 0x12, 0x73 };
                    foreach (int t in buff11)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff11)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 22://win+E
                    List<int> buff12 = new List<int> { 0x5b, 0x45 };
                    foreach (int t in buff12)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff12)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 23://win+R
                    List<int> buff13 = new List<int> { 0x5b, 0x52 };
                    foreach (int t in buff13)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff13)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 24://win+D
                    List<int> buff14 = new List<int> { 0x5b, 0x44 };
                    foreach (int t in buff14)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff14)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 25://放大
                    List<int> buff18 = new List<int> { 0x11, 0xbb };
                    foreach (int t in buff18)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff18)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 26://缩小
                    List<int> buff19 = new List<int> { 0x11, 0xbd };
                    foreach (int t in buff19)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff19)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 27:
                    List<int> buff20 = new List<int> { 0x11, 0x30 };
                    foreach (int t in buff20)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff20)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 28:
                    // Cases 28 and 29 hold three keys together, Alt, Space and then X or N, and
                    // release them in the same order as they were pressed.
                    List<int> buff21 = new List<int> { 0x12, 0x20, 0x58 };
                    foreach (int t in buff21)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff21)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 29:
                    List<int> buff22 = new List<int> { 0x12, 0x20, 0x4E };
                    foreach (int t in buff22)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff22)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 30:
                    List<int> buff23 = new List<int> { 0x11, 0x09 };
                    foreach (int t in buff23)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff23)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;
                case 31:
                    List<int> buff24 = new List<int> { 0x11, 0x10, 0x09 };
                    foreach (int t in buff24)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    }
                    foreach (int t in buff24)
                    {
                        int tempv1 = t;
                        FileIO.keybd_event((byte)tempv1, FileIO.MapVirtualKey((byte)tempv1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                        FileIO.keybd_event((byte)tempv1, 0, KEYEVENTF_KEYUP, 0);
                    }
                    break;

            }
        }

        private void SendMedia(int data)//多媒体
        {
            // Media keys are sent as extended-key press and release pairs. Cases 47, 48 and 50
            // start a process instead: the mailto handler, Explorer on the given shell path, and
            // calc.exe.
            switch (data)
            {
                case 40://播放/暂停
                    FileIO.keybd_event((byte)0xb3, FileIO.MapVirtualKey((byte)0xb3, 0), KEYEVENTF_EXTENDEDKEY,
                        0);
                    FileIO.keybd_event((byte)0xb3, FileIO.MapVirtualKey((byte)0xb3, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP,
                        0);
                    break;
                case 41://停止
                    FileIO.keybd_event((byte)0xb2, FileIO.MapVirtualKey((byte)0xb2, 0), KEYEVENTF_EXTENDEDKEY,
                        0);
                    FileIO.keybd_event((byte)0xb2, FileIO.MapVirtualKey((byte)0xb2, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP,
                        0);
                    break;
                case 42://上一曲
                    FileIO.keybd_event((byte)0xb1, FileIO.MapVirtualKey((byte)0xb1, 0), KEYEVENTF_EXTENDEDKEY,
                        0);
                    FileIO.keybd_event((byte)0xb1, FileIO.MapVirtualKey((byte)0xb1, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP,
                        0);
                    break;
                case 43://下一曲
                    FileIO.keybd_event((byte)0xb0, FileIO.MapVirtualKey((byte)0xb0, 0), KEYEVENTF_EXTENDEDKEY,
                        0);
                    FileIO.keybd_event((byte)0xb0, FileIO.MapVirtualKey((byte)0xb0, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP,
                        0);
                    break;
                case 44://音量+
                    FileIO.keybd_event((byte)0xaf, FileIO.MapVirtualKey((byte)0xaf, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    FileIO.keybd_event((byte)0xaf, FileIO.MapVirtualKey((byte)0xaf, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    break;
                case 45://音量-
                    FileIO.keybd_event((byte)0xae, FileIO.MapVirtualKey((byte)0xae, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    FileIO.keybd_event((byte)0xae, FileIO.MapVirtualKey((byte)0xae, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    break;
                case 46://静音
                    FileIO.keybd_event((byte)0xad, FileIO.MapVirtualKey((byte)0xad, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    FileIO.keybd_event((byte)0xad, FileIO.MapVirtualKey((byte)0xad, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    break;
                case 47:
                    Process.Start("mailto:");
                    break;
                case 48:
                    System.Diagnostics.Process.Start("explorer.exe",
                                     "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}");
                    break;
                case 49://浏览器主页
                    FileIO.keybd_event((byte)0xac, FileIO.MapVirtualKey((byte)0xac, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    FileIO.keybd_event((byte)0xac, FileIO.MapVirtualKey((byte)0xac, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    break;
                case 50:
                    System.Diagnostics.Process.Start("calc.exe");
                    break;
                case 51:
                    FileIO.keybd_event((byte)0xb5, FileIO.MapVirtualKey((byte)0xb5, 0), KEYEVENTF_EXTENDEDKEY, 0);
                    FileIO.keybd_event((byte)0xb5, FileIO.MapVirtualKey((byte)0xb5, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                    break;
            }
        }

        private void SendHook(int data)
        {
            // The same press-all then release-all chord as the older macro format in
            // SendDelayHong, but without the lock or the PostMsg toggle. Data 100 replays list
            // entry 0.
            foreach (var item in ((ArrayList)commandFrm.m_arrayKeyRecordList[data - 100]))
            {
                KeyRecord s = (KeyRecord)item;
                Thread.Sleep(2);
                FileIO.keybd_event((byte)s.vCode, FileIO.MapVirtualKey((byte)s.vCode, 0), KEYEVENTF_EXTENDEDKEY, 0);
            }
            foreach (var item in ((ArrayList)commandFrm.m_arrayKeyRecordList[data - 100]))
            {
                KeyRecord s = (KeyRecord)item;
                FileIO.keybd_event((byte)s.vCode, FileIO.MapVirtualKey((byte)s.vCode, 0), KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP,
                                   0);
                FileIO.keybd_event((byte)s.vCode, 0, KEYEVENTF_KEYUP, 0);
            }
        }

        private void SendText(int data)
        {
            // Clearing isText opens the gate in CopyTextCommand. Text slots start at 200, so data
            // 201 pastes entry 1.
            this._myHid.isText = false;
            CopyTextCommand(commandFrm.m_arrayTextCommandList[data - 200].ToString());
        }

        private void SendFastKey(int data)
        {
            // Clearing isOpen opens the gate in FastKey. Open slots start at 300.
            _myHid.isOpen = false;
            FastKey(commandFrm.m_arrayOpenList[data - 300].ToString());
        }

        //文本命令
        public void CopyTextCommand(string TextCommand)
        {
            // Pastes only while isText is false and closes that gate afterwards, so one trigger
            // pastes once until SendText or Application opens it again. The text goes onto the
            // clipboard, kept after exit, and Ctrl+V is sent to the focused window. An exception,
            // for example from the Clipboard on a non-STA thread, also closes the gate.
            if (TextCommand != null)
            {
                if (!_myHid.isText)
                {
                    try
                    {
                        Clipboard.Clear();
                        Clipboard.SetDataObject(TextCommand, true);
                        SendKeys.Send("^v");

                        if (isDevicechangeText)
                        {
                            Thread.Sleep(1000);
                            isDevicechangeText = false;
                        }
                        _myHid.isText = true;
                    }
                    catch (Exception e)
                    {
                        isDevicechangeText = false;
                        _myHid.isText = true;
                    }
                }
            }
        }

        //快捷方式
        private void FastKey(string FastkeyCommand)
        {
            // A URL is handed to OPenIE. Any other value is started through the shell only if it
            // exists as a file or folder, and a missing path does nothing but still closes the
            // isOpen gate.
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
                        else
                        {
                            if (File.Exists(FastkeyCommand) || Directory.Exists(FastkeyCommand))
                            {
                                Process.Start(FastkeyCommand);
                            }
                        }
                        if (isDevicechangeOpen)
                        {
                            Thread.Sleep(1000);
                            isDevicechangeOpen = false;
                        }
                        _myHid.isOpen = true;
                    }
                    catch (Exception e)
                    {
                        isDevicechangeOpen = false;
                        _myHid.isOpen = true;
                    }
                }
            }
        }

        private void ShowMainForm()
        {
            // Clears the flag that FlushMemory sets on AnimateImage, then restores the taskbar
            // entry and a normal window.
            ControlExs.AnimateImage.HidTag = false;
            if (!this.ShowInTaskbar)
            {
                this.ShowInTaskbar = true;
            }
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void HideMainForm()
        {
            // Trims memory before hiding. Each hide also writes the device's current version into
            // the current configuration file.
            FlushMemory();
            this.Hide();
            this.WindowState = FormWindowState.Minimized;

            _myXml.UpdateVersion(FrmMy._myHid.Version.ToString(), m_sCurConfigFile);
        }

        private void Shutdown()
        {
            // The device read thread is asked to stop and joined, so this waits until that thread
            // ends. Command text is saved before the device handles are closed, and device
            // notifications are unregistered only while a device is detected.
            MainIcon.Visible = false;
            if (_myHid.myThread != null)
            {
                if (_myHid.myThread.IsAlive)
                {
                    _myHid.endthread = true;
                    _myHid.myThread.Join();
                }
            }
            commandFrm.SaveFile(true);
            if (_myHid.hidHandle != null)
            {
                if (!_myHid.hidHandle.IsInvalid)
                {
                    _myHid.hidHandle.Close();
                }
            }
            if (_myHid.readHandle != null)
            {
                if (!_myHid.readHandle.IsInvalid)
                {
                    _myHid.readHandle.Close();
                }
            }
            if (_myHid.writeHandle != null)
            {
                if (!_myHid.writeHandle.IsInvalid)
                {
                    _myHid.writeHandle.Close();
                }
            }
            if (_myHid.myDeviceDetected)
            {
                _myHid.MyDeviceManagement.StopReceivingDeviceNotifications(_myHid.deviceNotificationHandle);
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than a Windows shutdown is cancelled and the form is hidden, so the
            // program keeps running in the tray. On shutdown the process is killed at once.
            _myCommon.UnInsertHook();
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                MainIcon.Visible = false;
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hides the tray icon, releases the hook and runs Shutdown.
            MainIcon.Visible = false;
            _myCommon.UnInsertHook();
            Shutdown();
        }

        private void SendCloseData()
        {
            // Releases the hook and sends two 8-byte reports to the device. The second reuses the
            // buffer with bytes 2 to 4 cleared.
            _myCommon.UnInsertHook();
            byte[] tempByte = new byte[8];
            tempByte[0] = 6;
            tempByte[1] = 196;
            tempByte[2] = 1;
            tempByte[3] = 1;
            tempByte[4] = 0;
            tempByte[5] = 0;
            tempByte[6] = 0;
            tempByte[7] = 0;
            _myHid.SetDataOut(tempByte);

            tempByte[1] = 196;
            tempByte[2] = 0;
            tempByte[3] = 0;
            tempByte[4] = 0;
            _myHid.SetDataOut(tempByte);
        }

        private void toolMax_Click(object sender, EventArgs e)
        {
            // Ignored until Load has finished. isHaveDevice is resynced so WndProc's next
            // comparison starts from the real state, and the not-found image is shown first when
            // no device is present.
            if (m_bdoubleclick)
            {
                isHaveDevice = _myHid.myDeviceDetected;
                if (!_myHid.myDeviceDetected)
                {
                    picBack.Image = this.CurNoFindUSB;
                    this.picBack.BringToFront();
                    this.btnMin.BringToFront();
                    this.btnClose.BringToFront();
                }
                ShowMainForm();
            }
        }

        private void toolMin_Click(object sender, EventArgs e)
        {
            // Acts only from the Normal state, so a second click while minimized does not trim
            // memory again.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Minimized;
                FlushMemory();
            }
        }

        private void toolExit_Click(object sender, EventArgs e)
        {
            // Close is cancelled by FrmMain_FormClosing and only hides the form. Kill is what ends
            // the process, together with the threads started in Load that never return.
            MainIcon.Visible = false;
            SendCloseData();
            Close();
            Process.GetCurrentProcess().Kill();
        }

        private void btnClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnClose.NormalImage = Properties.Resources.CloseDown;
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the close button hides the program to the tray instead of exiting.
            this.btnClose.NormalImage = Properties.Resources.CloseHover;
            HideMainForm();
        }

        private void btnMin_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnMin.NormalImage = Properties.Resources.MinDown;
        }

        private void btnMin_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnMin.NormalImage = Properties.Resources.MinHover;
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Minimized;
                FlushMemory();
            }
        }

        private void MainIcon_DoubleClick(object sender, EventArgs e)
        {
            // Toggles between hidden and shown once Load has finished. When shown without a
            // device, the not-found image is put in front of the tabs.
            if (m_bdoubleclick)
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    HideMainForm();
                }
                else if (this.WindowState == FormWindowState.Minimized)
                {
                    ShowMainForm();
                    isHaveDevice = _myHid.myDeviceDetected;
                    if (!_myHid.myDeviceDetected)
                    {
                        picBack.Image = this.CurNoFindUSB;
                        BackgroundImage = this.CurNoFindUSB;
                        this.picBack.BringToFront();
                        this.btnMin.BringToFront();
                        this.btnClose.BringToFront();
                        btnUpdateFW.BringToFront();
                    }
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A key message with this exact LParam resets the command keys to their defaults and
            // hides the window. It is consumed instead of passed on.
            if ((int)msg.LParam == 0x20360001)
            {
                commandFrm.ResetKeyDefault(true);
                HideMainForm();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void picRestore_Click(object sender, EventArgs e)
        {
            // Restores defaults only for the command and setup pages. On the service page nothing
            // happens.
            if (this.CurrentTab == btnCommand)
            {
                commandFrm.RestoreKeyDefault();
            }
            if (this.CurrentTab == btnSetup)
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

        private void picApply_Click(object sender, EventArgs e)
        {
            // Applying runs on a new thread, and only while isSuccessOK is true. Application sets
            // it false at once, so a second click is ignored while the flag stays false.
            if (FrmMy._myHid.isSuccessOK)
            {
                Thread apply = new Thread(Application);
                apply.Start();
            }
        }

        public void Application()
        {
            // Inside FrmMain this method's name hides System.Windows.Forms.Application, so that
            // class has to be written in full here. It runs on a worker thread, then reopens both
            // the text and open gates.
            FrmMy._myHid.isSuccessOK = false;
            FrmMy._myHid.TempTag = 1;
            commandFrm.ApplyOkPro();
            commandFrm.OrderMouse(0);
            commandFrm.SaveFile(true);//命令文本保存
            _myHid.isOpen = true;
            _myHid.isText = true;
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            // Reloads the saved state of the visible page. The setup page rereads the
            // configuration selected on the command page.
            string temppath = commandFrm.m_sSeltCogDir;
            if (this.CurrentTab == btnCommand)
            {
                commandFrm.LoadOldData();
            }
            if (this.CurrentTab == btnSetup)
            {
                setupFrm.LoadCurSetup(temppath);
            }
        }

        private void picOK_Click(object sender, EventArgs e)
        {
            // Starts the same apply thread as the Apply button, then hides the window whether or
            // not the apply started.
            if (FrmMy._myHid.isSuccessOK)
            {
                Thread apply = new Thread(Application);
                apply.Start();
            }
            HideMainForm();
        }

        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            // The borderless form has no title bar, so a press on the form or its background
            // starts a window move through MoveForm.
            _myCommon.MoveForm(this.Handle);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Runs each 1000 ms tick. While a device is present, the command page exists and no
            // apply is in progress, it sends an 8-byte report. Byte 6 is 1 when the pointer mode
            // is 2 and 0 otherwise.
            if (_myHid.myDeviceDetected)
            {
                if (commandFrm != null)
                {
                    if (FrmMy._myHid.isSuccessOK)
                    {
                        Byte[] tempByte = new byte[8];
                        tempByte[0] = 6;
                        {
                            if (_myHid.myDeviceDetected)//连接中
                            {
                                if (commandFrm.m_nPointerMode == 2)//游戏模式
                                {
                                    tempByte[1] = 196;
                                    tempByte[2] = 1;
                                    tempByte[3] = 1;
                                    tempByte[4] = 0;
                                    tempByte[5] = 0;
                                    tempByte[6] = 1;
                                    tempByte[7] = 0;
                                }
                                else
                                {
                                    tempByte[1] = 196;
                                    tempByte[2] = 1;
                                    tempByte[3] = 1;
                                    tempByte[4] = 0;
                                    tempByte[5] = 0;
                                    tempByte[6] = 0;
                                    tempByte[7] = 0;
                                }
                                _myHid.SetDataOut(tempByte);
                            }
                        }
                    }
                }
            }
        }

        public void GetImage()
        {
            // Both branches load the same resources, except that only the Chinese branch sets
            // CurLedFormImg. Under any other language that field stays null.
            string temp = _myCommon.CurrentLan;

            switch (temp)
            {
                case "Chinese":
                    this.CurMainImg = Properties.Resources.MainImg610;
                    this.CurNoFindUSB = Properties.Resources.NoFindUSB;
                    this.CurCommandbtn = Properties.Resources.CommandBtn;
                    this.CurCommandbtning = Properties.Resources.CommandBtning;
                    this.CurCommandbtned = Properties.Resources.CommandBtned;
                    this.CurSetupbtn = Properties.Resources.SetupBtn;
                    this.CurSetupbtning = Properties.Resources.SetupBtning;
                    this.CurSetupbtned = Properties.Resources.SetupBtned;
                    this.CurServicebtn = Properties.Resources.HelpBtn;
                    this.CurServicebtning = Properties.Resources.HelpBtning;
                    this.CurServicebtned = Properties.Resources.HelpBtned;
                    this.CurRestorebtn = Properties.Resources.RestoreBtn;
                    this.CurRestorebtning = Properties.Resources.RestoreBtning;
                    this.CurRestorebtned = Properties.Resources.RestoreBtned;
                    this.CurApplybtn = Properties.Resources.ApplyBtn;
                    this.CurApplybtning = Properties.Resources.ApplyBtning;
                    this.CurApplybtned = Properties.Resources.ApplyBtned;
                    this.CurCancelbtn = Properties.Resources.CancelBtn;
                    this.CurCancelbtning = Properties.Resources.CancelBtning;
                    this.CurCancelbtned = Properties.Resources.CancelBtned;
                    this.CurOKbtn = Properties.Resources.SureBtn;
                    this.CurOkbtning = Properties.Resources.SureBtning;
                    this.CurOkbtned = Properties.Resources.SureBtned;
                    this.CurCommandtabBack = Properties.Resources.CommandtabBack;
                    this.CurHelptabBack = Properties.Resources.HelptabBack;
                    this.CurUpdataBtn = Properties.Resources.UpdataBtn;
                    this.CurUpdataBtning = Properties.Resources.UpdataBtning;
                    this.CurUpdataBtned = Properties.Resources.UpdataBtned;
                    this.CurDetailBtn = Properties.Resources.DetailBtn;
                    this.CurDetailBtning = Properties.Resources.DetailBtning;
                    this.CurDetailBtned = Properties.Resources.DetailBtned;
                    this.CurAddConfigImg = Properties.Resources.AddConfig;
                    this.CurEditConfigImg = Properties.Resources.EditConfig;
                    this.CurCommandEditImg = Properties.Resources.CommandEditForm;
                    this.CurPutinConfigImg = Properties.Resources.PutinConfig;
                    this.CurPutoutConfigImg = Properties.Resources.PutoutConfig;
                    this.CurHookFormImg = Properties.Resources.HookForm;
                    this.CurSetOpenFormImg = Properties.Resources.SetOpenForm;
                    this.CurTextFormImg = Properties.Resources.TextForm;
                    this.CurLedFormImg = Properties.Resources.LEDForm_中文新;
                    break;
                default:
                    this.CurMainImg = Properties.Resources.MainImg610;
                    this.CurNoFindUSB = Properties.Resources.NoFindUSB;
                    this.CurCommandbtn = Properties.Resources.CommandBtn;
                    this.CurCommandbtning = Properties.Resources.CommandBtning;
                    this.CurCommandbtned = Properties.Resources.CommandBtned;
                    this.CurSetupbtn = Properties.Resources.SetupBtn;
                    this.CurSetupbtning = Properties.Resources.SetupBtning;
                    this.CurSetupbtned = Properties.Resources.SetupBtned;
                    this.CurServicebtn = Properties.Resources.HelpBtn;
                    this.CurServicebtning = Properties.Resources.HelpBtning;
                    this.CurServicebtned = Properties.Resources.HelpBtned;
                    this.CurRestorebtn = Properties.Resources.RestoreBtn;
                    this.CurRestorebtning = Properties.Resources.RestoreBtning;
                    this.CurRestorebtned = Properties.Resources.RestoreBtned;
                    this.CurApplybtn = Properties.Resources.ApplyBtn;
                    this.CurApplybtning = Properties.Resources.ApplyBtning;
                    this.CurApplybtned = Properties.Resources.ApplyBtned;
                    this.CurCancelbtn = Properties.Resources.CancelBtn;
                    this.CurCancelbtning = Properties.Resources.CancelBtning;
                    this.CurCancelbtned = Properties.Resources.CancelBtned;
                    this.CurOKbtn = Properties.Resources.SureBtn;
                    this.CurOkbtning = Properties.Resources.SureBtning;
                    this.CurOkbtned = Properties.Resources.SureBtned;
                    this.CurCommandtabBack = Properties.Resources.CommandtabBack;
                    this.CurHelptabBack = Properties.Resources.HelptabBack;
                    this.CurUpdataBtn = Properties.Resources.UpdataBtn;
                    this.CurUpdataBtning = Properties.Resources.UpdataBtning;
                    this.CurUpdataBtned = Properties.Resources.UpdataBtned;
                    this.CurDetailBtn = Properties.Resources.DetailBtn;
                    this.CurDetailBtning = Properties.Resources.DetailBtning;
                    this.CurDetailBtned = Properties.Resources.DetailBtned;
                    this.CurAddConfigImg = Properties.Resources.AddConfig;
                    this.CurEditConfigImg = Properties.Resources.EditConfig;
                    this.CurCommandEditImg = Properties.Resources.CommandEditForm;
                    this.CurPutinConfigImg = Properties.Resources.PutinConfig;
                    this.CurPutoutConfigImg = Properties.Resources.PutoutConfig;
                    this.CurHookFormImg = Properties.Resources.HookForm;
                    this.CurSetOpenFormImg = Properties.Resources.SetOpenForm;
                    this.CurTextFormImg = Properties.Resources.TextForm;
                    break;
            }
        }

        private void SetImage()
        {
            // Puts the current language's images on the background and on the normal, hover and
            // down states of the seven image buttons.
            picBack.Image = this.CurMainImg;
            BackgroundImage = this.CurMainImg;

            btnCommand.NormalImage = this.CurCommandbtn;
            btnCommand.HoverImage = this.CurCommandbtning;
            btnCommand.DownImage = this.CurCommandbtned;
            
            btnSetup.NormalImage = this.CurSetupbtn;
            btnSetup.HoverImage = this.CurSetupbtning;
            btnSetup.DownImage = this.CurSetupbtned;

            btnService.NormalImage = this.CurServicebtn;
            btnService.HoverImage = this.CurServicebtning;
            btnService.DownImage = this.CurServicebtned;

            btnRestore.NormalImage = this.CurRestorebtn;
            btnRestore.HoverImage = this.CurRestorebtning;
            btnRestore.DownImage = this.CurRestorebtned;

            picApply.NormalImage = this.CurApplybtn;
            picApply.HoverImage = this.CurApplybtning;
            picApply.DownImage = this.CurApplybtned;

            picCancel.NormalImage = this.CurCancelbtn;
            picCancel.HoverImage = this.CurCancelbtning;
            picCancel.DownImage = this.CurCancelbtned;

            picOK.NormalImage = this.CurOKbtn;
            picOK.HoverImage = this.CurOkbtning;
            picOK.DownImage = this.CurOkbtned;
        }

        private void SetFont(float fontSize, string fontName)
        {

            // Each control gets its own new Font with character set 134, built from the same name
            // and size.
            this.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            labVer.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            btnMin.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            btnClose.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            MainMenu.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            toolMax.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            toolMin.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            toolExit.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
        }

        private void SetLanguage()
        {
            // Reads entries 0, 1 and 9 to 12 of the language list, so the list needs at least 13
            // entries. Applying the font comes last.
            this.Text = liCurrentLan[0];
            MainIcon.Text = liCurrentLan[0];
            labVer.Text = liCurrentLan[1];
            btnMin.ToolTipText = liCurrentLan[10];
            btnClose.ToolTipText = liCurrentLan[12];
            toolMax.Text = liCurrentLan[9];
            toolMin.Text = liCurrentLan[10];
            toolExit.Text = liCurrentLan[11];

            SetFont(FontSize, FontName);
        }

        private static void FlushMemory()
        {
            // Sets the AnimateImage flag that ShowMainForm clears, forces a full collection and
            // finalization, and then trims the working set on NT platforms.
            ControlExs.AnimateImage.HidTag = true;
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
        }

        /// <summary>
        /// 新驱动通知
        /// </summary>
        private void StartAutoUpdateHit()
        {
            try
            {
                // Shows the update dialog only when driver information was loaded, entry 3 of the
                // driver list is "1" and a newer version is found. The dialog is modal on this
                // worker thread, and any exception is discarded.
                _driverInfro = _myCommon.LoadNowDriverInfro();

                if (!string.IsNullOrEmpty(_driverInfro))
                {
                    if (_myCommon.driverInfroList[3] == "1")
                    {
                        if (_myCommon.CheckNewSoftVersion())
                        {
                            AutoUpdate.AutoUpdateHit hit = new AutoUpdate.AutoUpdateHit();
                            hit.ServerDriver = _myCommon.ServerDriver;
                            hit.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void NewsTask()
        {
            // Checks for news every 6000 ms for as long as the process runs. An exception from one
            // check is discarded and the loop goes on.
            while (true)
            {
                try
                {
                    _myCommon.CheckNews(this);
                }
                catch (Exception ex)
                {

                }
                Thread.Sleep(6000);
            }
        }

        public bool FlashCanWrite()
        {
            // Adds up the step counts of every macro referenced by the pending command data, where
            // values 100 to 199 are macro slots. A macro used in two slots counts twice. Slots
            // holding 400 and 300 steps total 700, which exceeds MaxBuffer and returns false.
            int length = 0;
            for (byte i = 0; i < commandFrm.commandTemData.Length; i++)
            {
                if (commandFrm.m_arrayKeyRecordList.Count > 0)
                {
                    if (commandFrm.commandTemData[i] >= 100 && commandFrm.commandTemData[i] < 200)
                    {
                        CmdHookWholeEntity hook = commandFrm.m_arrayKeyRecordList[commandFrm.commandTemData[i] - 100] as CmdHookWholeEntity;
                        MacroKeyBoard macroKeyBoard = new MacroKeyBoard();
                        macroKeyBoard.MacroName = hook.HookName;
                        macroKeyBoard.hookWho = hook.hookWho;
                        length += hook.hookWho.Count;
                    }
                }
            }
            if (length > MaxBuffer)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void btnUpdateFW_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens the firmware update dialog modally, passing the shared device object.
            MG400.UpDateFrom from = new MG400.UpDateFrom(this._myHid);
            from.ShowDialog();
        }

        private void btnNews_Click(object sender, EventArgs e)
        {
            // Opens the message list modally. Any exception while creating or showing it is
            // discarded.
            try
            {
                FrmMessageList list = new FrmMessageList();
                list.ShowDialog();
            }
            catch (Exception ex)
            {
                
            }
        }
    }
}
