/*
 * Edits a mouse's button layout and sends it to the device. It loads named configuration XML files
 * through XmlRW and shows up to eight of them as icon slots. The user assigns commands to the
 * middle, wheel and four extra buttons, either through an editor dialog or by dragging command
 * tiles onto the buttons; the layout is saved back and sent as 8-byte reports through
 * FrmMain.FrmMy._myHid. The key state lives in commandData, indexed by button Tag, in
 * commandTemData, which mirrors slots 0 to 4, and in _conKeyVar, which holds the setup values with
 * the key slots at indices 20 to 24. A selected file is loaded in the order LoadKeys, LoadCmd,
 * LoadSetup, and ApplyOkPro merges the setup values and rebuilds the macro lists before OrderMouse
 * builds reports from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ControlExs;
using HIDClass.Entity;
using CRD.WinUI.Misc;
using HIDClass;
using ELTEDEX.MessageBox;
using ELTEDEX.MainConfigFileBox;

namespace ELTEDEX
{
    public partial class CommandForm : System.Windows.Forms.UserControl
    {
        // CommandForm
        #region "公共字段和属性"
        //用于软件初始化和点击取消退出键和应用键
        private Common _myCommon = new Common();
        //软件读取配置文件
        private XmlRW _myXml = new XmlRW();
        public HIDClass.Entity.CmdWholeEntity CmdWho = new CmdWholeEntity();
        /// <summary>
        /// Mirror of commandData[0..4], in the order middle button then extra buttons one to four.
        /// Restores, ReveData and drops write it together with commandData. ApplyOkPro copies it
        /// into _conKeyVar[20..24], and OrderMouse reads the codes it sends from there.
        /// </summary>
        private int[] commandTemData = new int[5]; //保存临时信息的数据
        /// <summary>
        /// Indexed by the Tag of each key button: 0 is the middle button, 1 to 4 the extra buttons,
        /// 5 wheel up and 6 wheel down. Entries 5 and 6 have no mirror in commandTemData. They are
        /// saved by SaveFile and drive the wheel-mode logic, but the key-slot loop in OrderMouse
        /// does not send them.
        /// </summary>
        public int[] commandData = new int[8]; //保存布局界面中按键信息的数据
        /// <summary>
        /// Setup values shared with the setup form. Indices 0 to 4 are pointer speeds, 13, 15 and
        /// 16 are values handed to SystemParametersInfo, 17 is the wheel mode (0 or 2 in this code)
        /// and 20 to 24 are the command codes of the five key slots. Startup replaces the list with
        /// 32 entries, and the indexed writes in this class need at least 30 of them.
        /// </summary>
        public List<int> _conKeyVar = new List<int>();//改变信息的数组
        /// <summary>
        /// Copy of the first 30 _conKeyVar entries, taken by ResetKeyDefault(true); OrderMouse
        /// refreshes entries 20 to 24 as it goes through the key slots.
        /// </summary>
        private int[] _conKeyTemp = new int[30]; //暂时存的信息数组
        /// <summary>
        /// The command tile pressed most recently. editCommand, the command context menu and the
        /// drop logic act on it, and a drop or a delete sets it to null.
        /// </summary>
        private ImageButton imageButtonCommand = new ImageButton();
        //图片按键，用于暂存界面中拖离没用，和空图的按键
        //双击图片按键用于存放第一个Key按键
        private ImageButton imageButtonConfig = new ImageButton();
        //用于配置图片按件，再次点击以后用于暂存第一次按下的图片按键
        //图片按键在点击以后用于赋值第一个Key按键
        private ImageButton imageButtonConfigEx = new ImageButton();
        //用于配置图片按件，再次点击以后用于暂存第一次按下的图片按键
        public string m_sDataBaseDir = string.Empty; //保存基础设置文件的全路径
        /// <summary>
        /// Name of the selected configuration without extension. Where the code changes it,
        /// m_sSeltCogDir is rebuilt as the XML folder plus name plus .xml; e.g. the name Game gives
        /// folder\Game.xml.
        /// </summary>
        public string m_sSeltCogName = string.Empty; //保存所选择的设置文件名字
        /// <summary>
        /// Full path of the selected configuration file. The key, command, setup, macro, text and
        /// open reads and writes of this control go to this path.
        /// </summary>
        public string m_sSeltCogDir = string.Empty;  //保存所选择的全路径
        //创建数组刷新按键录制列表
        public ArrayList m_arrayKeyRecordList = new ArrayList();
        //创建数组刷新文本输入列表
        public ArrayList m_arrayTextCommandList = new ArrayList();
        //创建数组刷新打开命令列表
        public ArrayList m_arrayOpenList = new ArrayList();
        //led灯默认
        public byte m_bledlevel = 1;
        //保存鼠标滚轮信息的数据
        public int[] m_nRollData = new int[] { 6, 7 };
        /// <summary>
        /// Snapshot of the five key-slot codes, refreshed by GetCurData. Its starting values match
        /// the defaults RestoreKeyDefault writes to _conKeyVar[20..24], and m_nRollData above
        /// likewise starts at the wheel defaults 6 and 7.
        /// </summary>
        public int[] m_nKeyData = new int[] { 2, 4, 5, 8, 8 };
        /// <summary>
        /// Frame images for the LED preview; SetLightPic clears it, refills it with eight images of
        /// one colour and hands it to picGif.
        /// </summary>
        private List<Image> ledimagelist = new List<Image>();

        /// <summary>
        /// Dialog fields. The ones this control opens are created anew each time, most get a
        /// back-reference through _mycommandFrm, and all are shown modally with ShowDialog.
        /// </summary>
        public ELTEDEX.MessageBox.MyMessageBox commandMsgBox;
        public CommandEditForm commandeditFrm;
        public AddConfigForm addconfigFrm;
        public EditConfigForm editconfigFrm;
        public PutinConfigForm putinconfigFrm;
        public PutoutConfigForm putoutconfigFrm;
        public LightSet LightSetFrm;
        public LedSet LedSetFrm;
        //命令按钮是否被拖动
        private bool m_bcmdMove;
        /// <summary>
        /// Passed unchanged to EditConfigForm; this control does not assign it.
        /// </summary>
        public bool m_bapp;
        //当前所选配置文件的序号
        public int m_nConfigIndex;
        //当前右键或点击的主按键
        public ImageButton picCommon;
        /// <summary>
        /// Copy of the wheel mode _conKeyVar[17], taken by GetCurData.
        /// </summary>
        public int m_nPointerMode;
        /// <summary>
        /// Marks a wheel button as holding a non-default command. Together with _conKeyVar[17],
        /// these two flags decide when restoring the wheel buttons switches the wheel mode from 2
        /// back to 0.
        /// </summary>
        public bool isUpPointNormal;
        public bool isDownPointNormal;
        #endregion

        #region "构造函数和析构函数"
        /// <summary>
        /// The order matters: the controls must exist before Startup fills them from the
        /// configuration, and Startup reads FrmMain.FrmMy, so the main form instance has to be set
        /// before this control is built. Localized texts, fonts and the background are applied
        /// later, by the Load handler.
        /// </summary>
        public CommandForm()
        {
            InitializeComponent();
            SetFrmStyle();
            Startup();
        }
        ~CommandForm()
        {

        }
        #endregion

        #region "属性和样式"
        /// <summary>
        /// Turns on user painting with double buffering and a full repaint on resize, so the
        /// background image and the many image buttons redraw together without tearing.
        /// </summary>
        private void SetFrmStyle()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        /// <summary>
        /// Outside the designer, adds the WS_EX_COMPOSITED extended style (0x2000000). With it,
        /// Windows paints this control and its children bottom to top in one buffered pass, which
        /// cuts flicker from the overlapping image buttons.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                {
                    cp.ExStyle |= 0x2000000;
                }
                return cp;
            }
        }
        #endregion

        #region "方法"
        /// <summary>
        /// 加载配置菜单
        /// </summary>
        private void LoadConfigMenu()
        {
            //判断是当前状态
            bool IsSelect = false;
            //判断是否为最新
            bool IsNew = false;
            // Clears the slot images first. Slots without a configuration then keep a null
            // NormalImage, which configIcon_MouseDown uses to ignore clicks on them.
            InitIcon();
            //读取数据库文件名
            m_sDataBaseDir = FrmMain.FrmMy.m_sDataBaseFileDir;
            //获取当前配置文件名
            m_sSeltCogName = _myXml.ReadDataBase(m_sDataBaseDir);
            //设置所选设置文件的完全路径
            m_sSeltCogDir = FrmMain.FrmMy.m_sXmlFolderDir + "\\" + m_sSeltCogName + ".xml";
            // Adds one icon per configuration name listed in the database. The slot whose name
            // equals the database's current name is framed and becomes imageButtonConfigEx.
            // AddConfigImg ignores indexes above 7, so at most eight configurations appear.
            for (int n = 0; n < _myXml.ConfigFilesNum; n++)
            {
                if (m_sSeltCogName == _myXml.liConfigName[n])
                {
                    IsSelect = true;
                }
                else
                {
                    IsSelect = false;
                }
                AddConfigImg(n, _myXml.liConfigName[n], _myXml.liConfigIcon[n], IsSelect, IsNew);
            }
            //加载按键数据
            LoadKeys(m_sSeltCogDir);
            //加载命令按钮信息
            LoadCmd(m_sSeltCogDir);
            //加载基础设置数据
            LoadSetup(m_sSeltCogDir);
            //初始化基础设置数据
            if (FrmMain.FrmMy.setupFrm != null)
            {
                // Pushes the freshly loaded setup values into the setup form so its controls match
                // the selected file; this is skipped while that form does not exist yet.
                FrmMain.FrmMy.setupFrm.Initdata(_conKeyVar);
            }

        }

        //初始化配置图片设置
        private void InitIcon()
        {
            // Resets slots one to seven to the empty background; configZero keeps its images.
            configOne.BackgroundImage = ELTEDEX.Properties.Resources.CofigIconBack;
            configTwo.BackgroundImage = ELTEDEX.Properties.Resources.CofigIconBack;
            configThree.BackgroundImage = ELTEDEX.Properties.Resources.CofigIconBack;
            configFour.BackgroundImage = ELTEDEX.Properties.Resources.CofigIconBack;
            configFive.BackgroundImage = ELTEDEX.Properties.Resources.CofigIconBack;
            configSix.BackgroundImage = ELTEDEX.Properties.Resources.CofigIconBack;
            configSeven.BackgroundImage = ELTEDEX.Properties.Resources.CofigIconBack;

            // A null NormalImage marks a slot as empty. AddConfigImg sets it again for each slot
            // that has a configuration.
            configOne.NormalImage = null;
            configTwo.NormalImage = null;
            configThree.NormalImage = null;
            configFour.NormalImage = null;
            configFive.NormalImage = null;
            configSix.NormalImage = null;
            configSeven.NormalImage = null;

            configOne.HoverImage = null;
            configTwo.HoverImage = null;
            configThree.HoverImage = null;
            configFour.HoverImage = null;
            configFive.HoverImage = null;
            configSix.HoverImage = null;
            configSeven.HoverImage = null;
        }

        /// <summary>
        /// 初始化按键宏,只在开始调用一次并用于记录所有按键宏的信息，并用于导出按键弹出窗口
        /// </summary>
        private void InitKeyboardMacros(string SelectConfigDir)
        {
            // The list is rebuilt from scratch, so a macro's list index equals its position in the
            // file. OrderMouse relies on this when it turns a slot code of 100 plus n into entry
            // n.
            m_arrayKeyRecordList.Clear();
            int keyboardMacrosCount = 0;

            // The element type depends on the device. With isVersion, each entry is a
            // CmdHookWholeEntity looked up by hook name; otherwise it is an ArrayList of KeyRecord
            // parsed from text. OrderMouse reads the list behind the same isVersion test, so both
            // sides must agree.
            if (FrmMain.FrmMy._myHid.isVersion)
            {
                keyboardMacrosCount = _myXml.ReadHooks(SelectConfigDir);
                for (int i = 0; i < keyboardMacrosCount; i++)
                {
                    CmdHookWholeEntity kbm = _myXml.FindHook(SelectConfigDir, _myXml.liHookName[i]);
                    m_arrayKeyRecordList.Add(kbm);
                }
            }
            else
            {
                keyboardMacrosCount = _myXml.ReadHooks(SelectConfigDir, null);
                for (int i = 0; i < keyboardMacrosCount; i++)
                {
                    ArrayList allrecord = new ArrayList();
                    foreach (string sr in (ArrayList)_myXml.liHookKeyRecord[i])
                    {
                        KeyRecord kr = new KeyRecord();
                        // Each record is a space-separated line holding down/up flag, extended-key
                        // flag, sleep time, virtual-key code and key name. For example, 'True
                        // False 10 65 A' gives downUp true, extKey false, sleeptime 10, vCode 65
                        // and vKName A. A line with fewer than five fields throws
                        // IndexOutOfRangeException, and non-numeric or non-boolean fields throw
                        // FormatException.
                        string[] tempSar = sr.Split(' ');
                        kr.downUp = Convert.ToBoolean(tempSar[0]);
                        kr.extKey = Convert.ToBoolean(tempSar[1]);
                        kr.sleeptime = Convert.ToInt16(tempSar[2]);
                        kr.vCode = Convert.ToInt16(tempSar[3]);
                        kr.vKName = tempSar[4];
                        allrecord.Add(kr);
                    }
                    m_arrayKeyRecordList.Add(allrecord);
                }
            }
        }
        //一个写入，用于记录所有文本命令按键的信息，并用于导出文本命令弹出窗口
        private void InitTextCommands(string SelectConfigDir)
        {
            // ReadTexts returns the number of text commands and fills liTextCommand, which is
            // copied in file order so the list indices match the file.
            m_arrayTextCommandList.Clear();
            int textCommandsCount = _myXml.ReadTexts(SelectConfigDir);
            for (int i = 0; i < textCommandsCount; i++)
            {
                m_arrayTextCommandList.Add(_myXml.liTextCommand[i]);
            }
        }
        //一个写入，用于记录所有打开命令按键的信息，并用于导出打开命令弹出窗口
        private void InitOpenCommands(string SelectConfigDir)
        {
            // Same pattern for open commands: ReadOpens returns the count and fills liOpenCommand,
            // which is copied in order.
            m_arrayOpenList.Clear();
            int textCommandsCount = _myXml.ReadOpens(SelectConfigDir);
            for (int i = 0; i < textCommandsCount; i++)
            {
                m_arrayOpenList.Add(_myXml.liOpenCommand[i]);
            }
        }

        public void LoadKeys(string configfileDir)
        {
            _myXml.ReadKeys(configfileDir);
            if (FrmMain.FrmMy._myHid.isVersion)
            {
                if (Convert.ToDouble(_myXml.liKeyName[9]) != FrmMain.FrmMy._myHid.Version)
                {
                    RestoreKeyDefault();
                }
                else
                {
                    LoadKeyXml();
                }
            }
            else
            {
                if (Convert.ToDouble(_myXml.liKeyName[9]) != FrmMain.FrmMy._myHid.Version)
                {
                    RestoreKeyDefault();
                }
                else
                {
                    LoadKeyXml();
                }
            }
        }

        /// <summary>
        /// Labels come from key names 0 to 8 in button order: left, right, middle, wheel up, wheel
        /// down, then extra buttons one to four. This is the order SaveFile writes them in.
        /// </summary>
        private void LoadKeyXml()
        {
            btnLeft.Text = _myXml.liKeyName[0];
            btnRight.Text = _myXml.liKeyName[1];
            btnMiddle.Text = _myXml.liKeyName[2];
            btnUpRoll.Text = _myXml.liKeyName[3];
            btnDownRoll.Text = _myXml.liKeyName[4];
            btnG1.Text = _myXml.liKeyName[5];
            btnG2.Text = _myXml.liKeyName[6];
            btnG3.Text = _myXml.liKeyName[7];
            btnG4.Text = _myXml.liKeyName[8];
            string keycode = _myXml.liKeyCode;
            // The key-code string is the one SaveFile builds: two leading fields, then middle,
            // wheel up, wheel down and extra buttons one to four. So field 2 is the middle button,
            // fields 3 and 4 the wheel, and fields 5 to 8 the extra buttons; e.g. 'x y 2 6 7 4 5 8
            // 8' holds the defaults.
            string[] temStr1 = keycode.Split(' ');
            this.commandTemData[0] = Convert.ToInt32(temStr1[2]);
            this.commandTemData[1] = Convert.ToInt32(temStr1[5]);
            this.commandTemData[2] = Convert.ToInt32(temStr1[6]);
            this.commandTemData[3] = Convert.ToInt32(temStr1[7]);
            this.commandTemData[4] = Convert.ToInt32(temStr1[8]);
            // Each key slot goes to three places at once: the mirror, commandData and the
            // _conKeyVar entries 20 to 24 that OrderMouse sends.
            for (int i = 0; i < 5; i++)
            {
                this.commandData[i] = this.commandTemData[i];
                this._conKeyVar[20 + i] = this.commandTemData[i];
            }
            this.commandData[5] = Convert.ToInt32(temStr1[3]);
            this.commandData[6] = Convert.ToInt32(temStr1[4]);
            // With the wheel defaults 6 and 7, neither flag changes. Because of the else, the
            // wheel-down field is not examined when wheel up is already non-default.
            if (commandData[5] != 6)
            {
                isUpPointNormal = true;
            }
            else if (commandData[6] != 7)
            {
                isDownPointNormal = true;
            }
            // _conKeyVar[17] still holds the mode from before this file's setup is read, because
            // callers run LoadKeys before LoadSetup. A customized wheel button found while the
            // mode is 0 raises it to 2, and the setup form is told.
            if (this._conKeyVar[17] == 0)
            {
                if (commandData[5] != 6 || commandData[6] != 7)
                {
                    this._conKeyVar[17] = 2;
                    FrmMain.FrmMy.setupFrm.RestoreWheelMode(_conKeyVar[17]);
                }
            }
        }


        /// <summary>
        /// 加载按键信息,用于当这个界面实例化时或者改变所选择的配置文件时响应
        /// </summary>
        /// <param name="configfileDir"></param>
        public void LoadCmd(string configfileDir)
        {
            // ReadCommands fills parallel name, text and data lists. Each entry becomes a tile
            // appended in file order, and the tile's grid position comes from how many tiles the
            // panel already has. When reloading, clear panelCommandName first, or the new tiles
            // are placed after the existing ones.
            _myXml.ReadCommands(configfileDir);
            for (int i = 0; i < _myXml.CommandsNum; i++)
            {
                //第二处创建图片按键
                CreateCommandBtn(_myXml.liCommandName[i], _myXml.liCommandText[i], _myXml.liCommandData[i]);
            }
        }
        

        /// <summary>
        /// Reads the setup fields in the layout SaveFile writes: 0 is the wheel mode, 1 the wheel
        /// flag and line count, 2 and 3 single values, 4 five speeds and 5 the DPI level.
        /// </summary>
        public void LoadSetup(string configfileDir)
        {
            _myXml.ReadSetUp(configfileDir);
            _conKeyVar[17] = Convert.ToInt16(_myXml.liSetupDetail[0]);
            string wheelstr = _myXml.liSetupDetail[1];
            string[] temwheelstr = wheelstr.Split(' ');
            int whe = Convert.ToInt16(temwheelstr[0]);
            // Any non-zero flag becomes 1. For example, field '0 3' gives wheelvalue 0 and three
            // lines in _conKeyVar[15], while '1 3' gives wheelvalue 1, which OrderMouse turns into
            // page scrolling.
            if (whe == 0)
            {
                FrmMain.FrmMy.wheelvalue = 0;
            }
            else
            {
                FrmMain.FrmMy.wheelvalue = 1;
            }
            this._conKeyVar[15] = Convert.ToInt16(temwheelstr[1]);
            this._conKeyVar[13] = Convert.ToInt16(_myXml.liSetupDetail[2]);
            this._conKeyVar[16] = Convert.ToInt16(_myXml.liSetupDetail[3]);

            // The five space-separated speeds go to _conKeyVar[0..4]; fewer than five fields
            // throws IndexOutOfRangeException.
            string mousespeedstr = _myXml.liSetupDetail[4];
            string[] mousespeedstr1 = mousespeedstr.Split(' ');
            this._conKeyVar[0] = Convert.ToInt16(mousespeedstr1[0]);
            this._conKeyVar[1] = Convert.ToInt16(mousespeedstr1[1]);
            this._conKeyVar[2] = Convert.ToInt16(mousespeedstr1[2]);
            this._conKeyVar[3] = Convert.ToInt16(mousespeedstr1[3]);
            this._conKeyVar[4] = Convert.ToInt16(mousespeedstr1[4]);
           // Convert.ToByte throws OverflowException for a stored level outside 0 to 255.
           FrmMain.FrmMy.m_bdpilevel = Convert.ToByte(_myXml.liSetupDetail[5]);
        }


        /// <summary>
        ///用于程序初始化或者用于还原节省时间
        /// </summary>
        public void Startup()
        {
            // 32 values, one per SetupForm._setupData slot (30 sensor height, 31 height switch).
            _conKeyVar = new List<int> { 2, 2, 4, 8, 0, 0, 0, 1, 1, 1, 10, 10, 10, 5, 5, 3, 7, 2, 3, 1, 2, 4, 5, 4, 5, 20, 20, 20, 1, 100, 0, 0 };
            //初始化载入配置文件列表
            LoadConfigMenu();
            // Runs after LoadConfigMenu, so the copies in _conKeyTemp and commandTemData hold the
            // key slots just loaded rather than the hard-coded defaults.
            ResetKeyDefault(true);
        }

        /// <summary>
        /// Applies localized tooltips, menu texts, fonts and the background when the control loads.
        /// Key button labels are not touched here; they come from the loaded file or from
        /// RestoreKeyDefault.
        /// </summary>
        private void CommandForm_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            SetLanguage();
        }

        /// <summary>
        /// 为更多按钮实现功能
        /// </summary>
        /// <param name="buttonTag"></param>
        private void moreKeyFuction(int buttonTag)
        {
            // An editor that is still open is closed before a new one replaces the field.
            if (commandeditFrm != null)
            {
                commandeditFrm.Close();
            }
            // The editor gets the button Tag, the current code of that slot, the macro list and
            // the first add-command mode, and reports back through _mycommandFrm. For example, the
            // second extra button (Tag 2) opens with commandData[2], which is 5 by default.
            commandeditFrm = new CommandEditForm(buttonTag, commandData[buttonTag], m_arrayKeyRecordList, Common.addcommandmode[0]);
            commandeditFrm._mycommandFrm = this;
            commandeditFrm.ShowDialog();
        }


        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCommon_MouseDown(object sender, MouseEventArgs e)
        {
            // picCommon is set for every mouse button, before the lock check. When the right
            // button opens MainMenu through the ContextMenuStrip property, its items then know
            // which key they act on.
            picCommon = (ImageButton)sender;
            int tag = Convert.ToInt16(picCommon.Tag);
            // When the bound program is running, IsAppLock shows its own message box, so nothing
            // further happens here.
            bool IsApp = IsAppLock(m_sSeltCogDir);
            if (!IsApp)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Editing a wheel button while the wheel mode is 0 marks it as customized
                    // before the editor opens. That flag is what later lets a restore switch mode
                    // 2 back to 0.
                    if ((tag == 5 && _conKeyVar[17] == 0) || (tag == 6 && _conKeyVar[17] == 0))
                    {
                        if (tag == 5)
                        {
                            isUpPointNormal = true;
                        }
                        else if (tag == 6)
                        {
                            isDownPointNormal = true;
                        }
                    }
                    moreKeyFuction(tag);
                }
            }
        }

        /// <summary>
        /// Follows the same path as a left click on a key button, acting on the picCommon set by
        /// the preceding mouse press.
        /// </summary>
        private void toolStripEditMainItem_Click(System.Object sender, System.EventArgs e)
        {
            int tag = Convert.ToInt16(picCommon.Tag);
            //判断是否开启应用
            bool IsApp = IsAppLock(m_sSeltCogDir);
            if (!IsApp)
            {
                if ((tag == 5 && _conKeyVar[17] == 0) || (tag == 6 && _conKeyVar[17] == 0))
                {
                    if (tag == 5)
                    {
                        isUpPointNormal = true;
                    }
                    else if (tag == 6)
                    {
                        isDownPointNormal = true;
                    }
                }
                moreKeyFuction(tag);
            }
        }

        /// <summary>
        /// Restores only the key picCommon refers to, and does nothing while the bound program is
        /// running.
        /// </summary>
        private void toolStripRestoreItem_Click(System.Object sender, System.EventArgs e)
        {
            int tag = Convert.ToInt16(picCommon.Tag);
            //判断是否开启应用
            bool IsApp = IsAppLock(m_sSeltCogDir);
            if (!IsApp)
            {
                RestoreSelectedKey(tag);
            }
        }
        /// <summary>
        /// 进行按键的还原
        /// </summary>
        /// <param name="commandDataTag">按键源</param>
        /// <returns>单个命令</returns>
        public int RestoreSelectedKey(int commandDataTag)
        {
            // Switches on the button Tag; each case writes the default code and the localized
            // default label. Tag 7 or any other unlisted value changes nothing and returns
            // commandData at that index. A tag of 8 or more throws IndexOutOfRangeException at the
            // return, because commandData has eight entries.
            int k = commandDataTag;
            switch (k)
            {
                case 0://中键
                    commandTemData[0] = 2;
                    commandData[0] = commandTemData[0];
                    btnMiddle.Text = FrmMain.FrmMy.liCurrentLan[49];
                    break;
                case 1://1
                    commandTemData[1] = 4;
                    commandData[1] = commandTemData[1];
                    btnG1.Text = FrmMain.FrmMy.liCurrentLan[51];
                    break;
                case 2://2
                    commandTemData[2] = 5;
                    commandData[2] = commandTemData[2];
                    btnG2.Text = FrmMain.FrmMy.liCurrentLan[52];
                    break;
                case 3://3
                    commandTemData[3] = 8;
                    commandData[3] = commandTemData[3];
                    btnG3.Text = FrmMain.FrmMy.liCurrentLan[118];
                    break;
                case 4://4
                    commandTemData[4] = 8;
                    commandData[4] = commandTemData[4];
                    btnG4.Text = FrmMain.FrmMy.liCurrentLan[118];
                    break;
                case 5://上滚
                    // The wheel slots have no mirror in commandTemData, so only commandData is
                    // written.
                    commandData[5] = 6;
                    btnUpRoll.Text = FrmMain.FrmMy.liCurrentLan[56];
                    // If mode 2 was reached through a customized wheel button and both wheel slots
                    // are back at 6 and 7, the mode returns to 0 and the setup form is told.
                    // Restoring only one side keeps mode 2: wheel up at 6 with wheel down still
                    // customized leaves the mode unchanged.
                    if (this._conKeyVar[17] == 2)
                    {
                        if (isUpPointNormal || isDownPointNormal)
                        {
                            if (commandData[5] == 6 && commandData[6] == 7)
                            {
                                isUpPointNormal = false;
                                isDownPointNormal = false;
                                this._conKeyVar[17] = 0;
                                FrmMain.FrmMy.setupFrm.RestoreWheelMode(_conKeyVar[17]);
                            }
                        }
                    }
                    break;
                case 6://下滚
                    commandData[6] = 7;
                    btnDownRoll.Text = FrmMain.FrmMy.liCurrentLan[57];
                    if (this._conKeyVar[17] == 2)
                    {
                        if (isUpPointNormal || isDownPointNormal)
                        {
                            if (commandData[5] == 6 && commandData[6] == 7)
                            {
                                isUpPointNormal = false;
                                isDownPointNormal = false;
                                this._conKeyVar[17] = 0;
                                FrmMain.FrmMy.setupFrm.RestoreWheelMode(_conKeyVar[17]);
                            }
                        }
                    }
                    break;
            }
            return commandData[commandDataTag];
        }

        /// <summary>
        /// 进行按键的还原，一键还原时用到
        /// </summary>
        /// <param name="likeyDataTag">按键源</param>
        /// <returns>单个命令</returns>
        public int RestoreInitKey(int likeyDataTag)
        {
            // Indexed by position in the saved key-code string rather than by button Tag: 2 is the
            // middle button, 3 and 4 the wheel, 5 to 8 the extra buttons. It returns the default
            // just written, e.g. 7 for index 4, or 0 for any index outside 2 to 8.
            int val = 0;
            int k = likeyDataTag;
            switch (k)
            {
                case 2://中键
                    commandTemData[0] = 2;
                    commandData[0] = commandTemData[0];
                    btnMiddle.Text = FrmMain.FrmMy.liCurrentLan[49];
                    val = commandData[0];
                    break;
                case 3://上滚
                    commandData[5] = 6;
                    btnUpRoll.Text = FrmMain.FrmMy.liCurrentLan[56];
                    val = commandData[5];
                    break;
                case 4://下滚
                    commandData[6] = 7;
                    btnDownRoll.Text = FrmMain.FrmMy.liCurrentLan[57];
                    val = commandData[6];
                    break;
                case 5://1
                    commandTemData[1] = 4;
                    commandData[1] = commandTemData[1];
                    btnG1.Text = FrmMain.FrmMy.liCurrentLan[51];
                    val = commandData[1];
                    break;
                case 6://2
                    commandTemData[2] = 5;
                    commandData[2] = commandTemData[2];
                    btnG2.Text = FrmMain.FrmMy.liCurrentLan[52];
                    val = commandData[2];
                    break;
                case 7://3
                    commandTemData[3] = 8;
                    commandData[3] = commandTemData[3];
                    btnG3.Text = FrmMain.FrmMy.liCurrentLan[118];
                    val = commandData[3];
                    break;
                case 8://4
                    commandTemData[4] = 8;
                    commandData[4] = commandTemData[4];
                    btnG4.Text = FrmMain.FrmMy.liCurrentLan[118];
                    val = commandData[4];
                    break;
            }
            return val;
        }

        /// <summary>
        /// With allReset, the first 30 setup values are copied into _conKeyTemp, whose length
        /// bounds the loop.
        /// </summary>
        public void ResetKeyDefault(bool allReset)
        {
            if (allReset)
            {
                for (int i = 0; i < _conKeyTemp.Length; i++)
                {
                    _conKeyTemp[i] = _conKeyVar[i];
                }
            }
            // The mirror is always reloaded from key slots 20 to 24, overwriting any value stored
            // in it since; commandData and the button labels stay as they are.
            for (int i = 0; i < this.commandTemData.Length; i++)
            {
                this.commandTemData[i] = this._conKeyVar[20 + i];
            }
        }
        /// <summary>
        /// 还原按键信息
        /// </summary>
        public void RestoreKeyDefault()
        {
            // The defaults for the middle button and extra buttons one to four are 2, 4, 5, 8, 8.
            // They are written to the key slots first, then copied through the mirror into
            // commandData, followed by 6 and 7 for the wheel. The labels come from the current
            // language list.
            this._conKeyVar[20] = 2;
            this._conKeyVar[21] = 4;
            this._conKeyVar[22] = 5;
            this._conKeyVar[23] = 8;
            this._conKeyVar[24] = 8;
            for (int i = 0; i < 5; i++)
            {
                this.commandTemData[i] = this._conKeyVar[20 + i];
                this.commandData[i] = this.commandTemData[i];
            }
            this.commandData[5] = 6;
            this.commandData[6] = 7;
            btnLeft.Text = FrmMain.FrmMy.liCurrentLan[47];
            btnRight.Text = FrmMain.FrmMy.liCurrentLan[48];
            btnMiddle.Text = FrmMain.FrmMy.liCurrentLan[49];
            btnG1.Text = FrmMain.FrmMy.liCurrentLan[51];
            btnG2.Text = FrmMain.FrmMy.liCurrentLan[52];
            btnG3.Text = FrmMain.FrmMy.liCurrentLan[118];
            btnG4.Text = FrmMain.FrmMy.liCurrentLan[118];
            btnUpRoll.Text = FrmMain.FrmMy.liCurrentLan[56];
            btnDownRoll.Text = FrmMain.FrmMy.liCurrentLan[57];
            // Restoring defaults while a customized wheel button had raised the mode to 2 puts the
            // mode back to 0 and informs the setup form.
            if (this._conKeyVar[17] == 2)
            {
                if (isUpPointNormal || isDownPointNormal || isUpPointNormal)
                {
                    isUpPointNormal = false;
                    isDownPointNormal = false;
                    this._conKeyVar[17] = 0;
                    FrmMain.FrmMy.setupFrm.RestoreWheelMode(_conKeyVar[17]);
                }
            }
        }
        /// <summary>
        /// 进行命令的删除
        /// </summary>
        public void ClearCmd()
        {
            // Compares field 9 of the stored key names, the version saved with the layout, with
            // the device version. With isVersion, the layout and tiles are reset when the stored
            // version is lower; without it, when it is higher. Equal versions leave everything
            // unchanged. Only the tiles on screen are cleared; the commands in the XML file stay.
            _myXml.ReadKeys(m_sSeltCogDir);
            if (FrmMain.FrmMy._myHid.isVersion)
            {
                if (Convert.ToDouble(_myXml.liKeyName[9]) < FrmMain.FrmMy._myHid.Version)
                {
                    RestoreKeyDefault();
                    panelCommandName.Controls.Clear();
                }
            }
            else
            {
                if (Convert.ToDouble(_myXml.liKeyName[9]) > FrmMain.FrmMy._myHid.Version)
                {
                    RestoreKeyDefault();
                    panelCommandName.Controls.Clear();
                }
            }
        }


        /// <summary>
        /// 将虚拟键码映射为设备键码
        /// </summary>
        /// <param name="tem"></param>
        /// <returns></returns>
        public int mapkey(byte tem)
        {
            // Converts a Windows virtual-key code to the USB HID keyboard usage number used in
            // reports. For example, A (65) minus 61 gives 4, digit 1 (49) minus 19 gives 30, and
            // F1 (112) minus 54 gives 58.
            byte key = 0;
            int returnKey = 0;
            if (65 <= tem && tem <= 90)
            {
                return key = Convert.ToByte(tem - 61);
            }
            if (49 <= tem && tem <= 57)
            {
                return key = Convert.ToByte(tem - 19);
            }
            if (112 <= tem && tem <= 123)
            {
                return key = Convert.ToByte(tem - 54);
            }
            // Keys outside the three ranges come from this table; a code not listed leaves key at
            // 0.
            switch (tem)
            {
                case 192: key = 53; break; //`
                case 187: key = 46; break; //=
                case 189: key = 45; break; //-
                case 219: key = 47; break; //[
                case 221: key = 48; break; //]
                case 186: key = 51; break; //;
                case 222: key = 52; break; //'
                case 220: key = 49; break; //\
                case 188: key = 54; break; //,
                case 190: key = 55; break; //.
                case 191: key = 56; break; ///
                case 144: key = 83; break; //numlock
                case 111: key = 84; break; //小键盘/
                case 44: key = 70; break; //printscreen
                case 45: key = 73; break; //insert
                case 36: key = 74; break; //home
                case 33: key = 75; break; //pageup
                case 46: key = 76; break; //delete
                case 35: key = 77; break; //end
                case 34: key = 78; break; //pagedown
                case 39: key = 79; break; //右
                case 37: key = 80; break; //左
                case 40: key = 81; break; //下
                case 38: key = 82; break; //上
                case 106: key = 85; break; //小键盘*
                case 109: key = 86; break; //小键盘-
                case 107: key = 87; break; //小键盘+
                case 108: key = 88; break; //小键盘回车
                case 97: key = 89; break; //小键盘1
                case 98: key = 90; break; //小键盘2
                case 99: key = 91; break; //小键盘3
                case 100: key = 92; break; //小键盘4
                case 101: key = 93; break; //小键盘5
                case 102: key = 94; break; //小键盘6
                case 103: key = 95; break; //小键盘7
                case 104: key = 96; break; //小键盘8
                case 105: key = 97; break; //小键盘9
                case 96: key = 98; break; //小键盘0
                case 110: key = 99; break; //小键盘.
                case 27: key = 41; break; //esc
                case 9: key = 43; break; //tab
                case 20: key = 57; break; //capslock
                case 93: key = 101; break; //apps
                case 32: key = 44; break; //空格
                case 8: key = 42; break; //退格
                case 48: key = 39; break; //0
                case 13: key = 40; break; //回车
                case 145: key = 71; break; //scrolllock
                case 19: key = 72; break; //pause
            }
            // Modifier keys are not in the table, so key stays 0 and the result is 0x8000 plus the
            // modifier bit; e.g. left Shift (160) gives 0x8002. OrderMouse tests 0x8000 to tell
            // modifiers from ordinary keys. A code with no mapping at all returns 0.
            if (ConvertToSpecialIndex(tem) != 0)
            {
                returnKey = 0x8000 | ConvertToSpecialIndex(tem);
            }
            returnKey = returnKey | key;
            return returnKey;

        }


        /// <summary>
        /// 返回数据给刷新表格用到
        /// </summary>
        /// <param name="keyTag"></param>
        /// <param name="selectdata"></param>
        /// <param name="selectname"></param>
        /// <param name="adKeyRecord"></param>
        public void ReveData(int keyTag, int selectdata, string selectname, ArrayList adKeyRecord)
        {
            if (adKeyRecord == null)
            {
                adKeyRecord = new ArrayList();
            }
            // Stores a command chosen for the key with the given Tag and sets its label. Tags 0 to
            // 4 go to both the mirror and commandData, tags 5 and 6 only to commandData, and other
            // tags change nothing. The new values reach _conKeyVar, and so the device, only when
            // ApplyOkPro runs.
            int k = keyTag;
            switch (k)
            {
                case 0://中键
                    commandTemData[0] = selectdata;
                    btnMiddle.Text = selectname;
                    commandData[0] = commandTemData[0];
                    break;
                case 1://1
                    commandTemData[1] = selectdata;
                    btnG1.Text = selectname;
                    commandData[1] = commandTemData[1];
                    break;
                case 2://2
                    commandTemData[2] = selectdata;
                    btnG2.Text = selectname;
                    commandData[2] = commandTemData[2];
                    break;
                case 3://3
                    commandTemData[3] = selectdata;
                    btnG3.Text = selectname;
                    commandData[3] = commandTemData[3];
                    break;
                case 4://4
                    commandTemData[4] = selectdata;
                    btnG4.Text = selectname;
                    commandData[4] = commandTemData[4];
                    break;
                case 5://上滚
                    btnUpRoll.Text = selectname;
                    commandData[5] = selectdata;
                    break;
                case 6://下滚
                    btnDownRoll.Text = selectname;
                    commandData[6] = selectdata;
                    break;
            }

        }

        /// <summary>
        /// 基础设置返回值
        /// </summary>
        public void ApplyOkPro()
        {
            // RPGetValue runs first so that SetupData holds the setup form's current values. These
            // overwrite _conKeyVar from index 0, for SetupData.Length entries.
            FrmMain.FrmMy.setupFrm.RPGetValue();
            for (int i = 0; i < FrmMain.FrmMy.setupFrm.SetupData.Length; i++)
            {
                _conKeyVar[i] = FrmMain.FrmMy.setupFrm.SetupData[i];
            }
            // The key slots are then taken from this control's mirror, so slots edited here win
            // over whatever the setup form held at 20 to 24.
            for (int i = 0; i < this.commandTemData.Length; i++)
            {
                this._conKeyVar[20 + i] = this.commandTemData[i];
            }
            // The macro, text and open lists are rebuilt from the selected file so that the
            // indices OrderMouse uses match it. GetCurData then records the applied state.
            InitKeyboardMacros(m_sSeltCogDir);
            InitTextCommands(m_sSeltCogDir);
            InitOpenCommands(m_sSeltCogDir);
            GetCurData();
        }
        /// <summary>
        /// 发送指令
        /// </summary>
        public void OrderMouse()
        {
            // The same 8-byte buffer, starting with 6, is reused for every report, so any byte a
            // branch does not set keeps its value from the previous report.
            byte[] cmdOut = new byte[8];
            // An exception anywhere while building or sending is caught at the end and discarded,
            // so the remaining reports of this call are not sent.
            try
            {
                // If any key slot holds a negative code, no key-slot report is sent, but the
                // wheel-mode and speed reports below still go out.
                if (_conKeyVar[20] >= 0 && _conKeyVar[21] >= 0 && (_conKeyVar[22] >= 0 && _conKeyVar[23] >= 0) && _conKeyVar[24] >= 0)
                {
                    // i runs over the five key slots, the middle button and then extra buttons one
                    // to four. The slot goes into byte 2 as 0x21 + i or 0x11 + i; e.g. the third
                    // slot (i = 2) gives 0x23 or 0x13.
                    for (byte i = 0; i < this.commandTemData.Length; i++)
                    {
                        // The Common.limit ranges decide the kind of command: [limit5, limit6) is
                        // a keyboard macro, [limit6, limit7) text, [limit7, limit8) a quick
                        // command, and [limit0, limit5) a built-in function handled further down.
                        if (_conKeyVar[20 + i] >= Common.limit[5] && _conKeyVar[20 + i] < Common.limit[6]) //键盘
                        {
                            cmdOut[0] = 6;
                            cmdOut[1] = 0xCB;
                            cmdOut[2] = (byte)(0x21 + i);
                            cmdOut[3] = 0;
                            cmdOut[4] = 0;
                            cmdOut[5] = 0;
                            cmdOut[6] = 0;
                            cmdOut[7] = 0;
                            if (FrmMain.FrmMy._myHid.isVersion) //版本支持
                            {
                                // Only codes of 100 and above refer to the macro list; code 103
                                // selects entry 3. With an empty list or a lower code, nothing is
                                // sent for this slot.
                                if (m_arrayKeyRecordList.Count > 0)
                                {
                                    if (_conKeyVar[20 + i] >= 100)
                                    {
                                        CmdHookWholeEntity cmdWhole = m_arrayKeyRecordList[_conKeyVar[20 + i] - 100] as CmdHookWholeEntity;
                                        foreach (CmdKeyboardEntity cmd in cmdWhole.hookWho)
                                        {
                                            // Entries tagged 252 are sent one per report. When the
                                            // macro is the one labelled on this slot's button, the
                                            // entry's mouse index is refreshed from that button's
                                            // Tag through FindMouseIndex before sending.
                                            if (cmd.cmdTag == 252)
                                            {
                                                if ((btnMiddle.Text == cmdWhole.HookName) && (i == 0))
                                                {
                                                    int tag = Convert.ToInt32(btnMiddle.Tag);
                                                    cmd.cmdMouseIndex = Convert.ToInt32(FrmMain.FrmMy.FindMouseIndex(tag)[0]);
                                                }
                                                if ((btnG1.Text == cmdWhole.HookName) && (i == 1))
                                                {
                                                    int tag = Convert.ToInt32(btnG1.Tag);
                                                    cmd.cmdMouseIndex = Convert.ToInt32(FrmMain.FrmMy.FindMouseIndex(tag)[0]);
                                                }
                                                if ((btnG2.Text == cmdWhole.HookName) && (i == 2))
                                                {
                                                    int tag = Convert.ToInt32(btnG2.Tag);
                                                    cmd.cmdMouseIndex = Convert.ToInt32(FrmMain.FrmMy.FindMouseIndex(tag)[0]);
                                                }
                                                if ((btnG3.Text == cmdWhole.HookName) && (i == 3))
                                                {
                                                    int tag = Convert.ToInt32(btnG3.Tag);
                                                    cmd.cmdMouseIndex = Convert.ToInt32(FrmMain.FrmMy.FindMouseIndex(tag)[0]);
                                                }
                                                if ((btnG4.Text == cmdWhole.HookName) && (i == 4))
                                                {
                                                    int tag = Convert.ToInt32(btnG4.Tag);
                                                    cmd.cmdMouseIndex = Convert.ToInt32(FrmMain.FrmMy.FindMouseIndex(tag)[0]);
                                                }
                                                // Byte 2 holds the type shifted left by 4 plus the
                                                // mouse index; e.g. type 1 with index 2 gives 0x12.
                                                // Byte 5 adds the event shifted by 7, the action
                                                // shifted by 4 and the event number. The sleep time
                                                // is cast to short and sent high byte first: on a
                                                // little-endian machine, 300 (0x012C) becomes 0x01
                                                // and then 0x2C.
                                                byte[] sleeptimes = BitConverter.GetBytes((short)cmd.cmdSleep);
                                                cmdOut[0] = 6;
                                                cmdOut[1] = 0xCB;
                                                cmdOut[2] = (byte)((cmd.cmdType << 4) + cmd.cmdMouseIndex);
                                                cmdOut[3] = 252;
                                                cmdOut[4] = (byte)cmd.cmdKeyCode;
                                                cmdOut[5] = (byte)((cmd.cmdEvent << 7) + (cmd.cmdAction << 4) + cmd.cmdEventNumber);
                                                cmdOut[6] = sleeptimes[1];
                                                cmdOut[7] = sleeptimes[0];
                                                FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
                                            }
                                        }
                                        // A closing report, with byte 5 set to 0x10, follows the
                                        // macro's entries.
                                        cmdOut[0] = 6;
                                        cmdOut[1] = 0xCB;
                                        cmdOut[2] = 0;
                                        cmdOut[3] = 252;
                                        cmdOut[4] = 0;
                                        cmdOut[5] = 0x10;
                                        cmdOut[6] = 0;
                                        cmdOut[7] = 0;
                                        FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
                                    }
                                }
                            }

                            else
                            {
                                // Without isVersion, the macro is an ArrayList of KeyRecord, and
                                // only key-down records count. Non-modifier keys fill bytes 4 to 7
                                // in order; the bound 4 + keyCount < 8 allows four of them and
                                // drops the rest. Modifier bits are OR-ed into one byte, and
                                // unmapped keys (0) are skipped.
                                byte keyCount = 0;
                                byte modifiers = 0;
                                byte keyCode = 0;
                                foreach (KeyRecord kyr in (ArrayList)m_arrayKeyRecordList[_conKeyVar[20 + i] - 100])
                                {

                                    if (kyr.downUp)
                                    {
                                        int deviceKey = mapkey(Convert.ToByte(kyr.vCode));
                                        keyCode = Convert.ToByte(deviceKey & 0xff);
                                        if ((deviceKey & 0x8000) == 0x8000)
                                        {
                                            modifiers = (byte)(modifiers | keyCode);
                                            keyCode = 0x00;
                                        }
                                        if (keyCode != 0 && 4 + keyCount < cmdOut.Length)
                                        {
                                            cmdOut[4 + keyCount] = keyCode;
                                            keyCount++;
                                        }
                                    }
                                }
                                // The first key moves to byte 3 and byte 4 receives the modifiers;
                                // e.g. Ctrl (162) down then C (67) down gives byte 3 = 6 and byte
                                // 4 = 0x01. A second key would stay in byte 5.
                                cmdOut[3] = cmdOut[4];
                                cmdOut[4] = modifiers;

                                FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
                            }
                        }

                        else if (_conKeyVar[20 + i] >= Common.limit[6] && _conKeyVar[20 + i] < Common.limit[7]) //文字
                        {
                            // Text and quick commands send only a marker in byte 3 (0xFA or 0xFB),
                            // with the slot in byte 2.
                            cmdOut[0] = 6;
                            cmdOut[1] = 0xCB;
                            cmdOut[2] = (byte)(0x21 + i);
                            cmdOut[3] = 0xFA;
                            cmdOut[4] = 0;
                            cmdOut[5] = 0;
                            cmdOut[6] = 0;
                            cmdOut[7] = 0;
                            FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
                        }

                        else if (_conKeyVar[20 + i] >= Common.limit[7] && _conKeyVar[20 + i] < Common.limit[8]) //快速
                        {
                            cmdOut[0] = 6;
                            cmdOut[1] = 0xCB;
                            cmdOut[2] = (byte)(0x21 + i);
                            cmdOut[3] = 0xFB;
                            cmdOut[4] = 0;
                            cmdOut[5] = 0;
                            cmdOut[6] = 0;
                            cmdOut[7] = 0;
                            FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
                        }

                        // Built-in functions start from a zeroed payload, and the switch fills
                        // bytes 2 to 5 from fixed values. A code that matches no case is still
                        // sent, with byte 2 left at 0.
                        if (_conKeyVar[20 + i] >= Common.limit[0] && _conKeyVar[20 + i] < Common.limit[5]) //基础功能
                        {
                            cmdOut[0] = 6;
                            cmdOut[1] = 0xCB;
                            cmdOut[2] =
                            cmdOut[3] =
                            cmdOut[4] =
                            cmdOut[5] =
                            cmdOut[6] =
                            cmdOut[7] = 0;

                            switch (_conKeyVar[20 + i])
                            {
                                case 0://左键
                                    cmdOut[2] = (byte)(0x11 + i);
                                    cmdOut[3] = 0x20;
                                    break;
                                case 1://右键
                                    cmdOut[2] = (byte)(0x11 + i);
                                    cmdOut[3] = 0x40;
                                    break;
                                case 2://中键
                                    cmdOut[2] = (byte)(0x11 + i);
                                    cmdOut[4] = 0x01;
                                    break;
                                case 3://模拟点击
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xF8;
                                    cmdOut[5] = 0x20;
                                    break;
                                case 4://向左滚动
                                    cmdOut[2] = (byte)(0x11 + i);
                                    cmdOut[4] = 0x04;
                                    break;
                                case 5://向右滚动
                                    cmdOut[2] = (byte)(0x11 + i);
                                    cmdOut[4] = 0x02;
                                    break;
                                case 6://前进
                                    cmdOut[2] = (byte)(0x11 + i);
                                    cmdOut[4] = 0x08;
                                    break;
                                case 7://后退
                                    cmdOut[2] = (byte)(0x11 + i);
                                    cmdOut[4] = 0x10;
                                    break;
                                case 8://4键
                                    // Code 8 is only encoded for the third and fourth extra
                                    // buttons (i = 3 and 4); on other slots it is sent with byte 2
                                    // at 0.
                                    if (i == 3)
                                    {
                                        cmdOut[2] = (byte)(0x11 + i);
                                        cmdOut[5] = 0x40;
                                    }
                                    else if (i == 4)
                                    {
                                        cmdOut[2] = (byte)(0x11 + i);
                                        cmdOut[5] = 0x80;

                                    }
                                    break;

                                case 60://图畅
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x1B;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 61://上传图片
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x06;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 62://ＭＳＮ
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x19;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 63://启动屏幕工具
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x4C;
                                    cmdOut[4] = 0;
                                    break;
                                case 64://高端音乐
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x1D;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 65://视频
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x04;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 66://主文件夹
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x09;
                                    cmdOut[4] = 0x08;
                                    break;
                                case 67://配置
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x11;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 68://调节声音
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x13;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 69://关闭
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x16;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 20://放大
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x2B;
                                    cmdOut[4] = 0x04;
                                    break;
                                case 21://缩小
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x3D;
                                    cmdOut[4] = 0x04;
                                    break;
                                case 22://返回
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x08;
                                    cmdOut[4] = 0x08;
                                    break;
                                case 23://向前
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x15;
                                    cmdOut[4] = 0x08;
                                    break;
                                case 24://刷新
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x07;
                                    cmdOut[4] = 0x08;
                                    break;
                                case 25://关闭标签
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x2E;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 26://新标签
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x2D;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 27://上一个浏览页
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x27;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 28://上一个标签
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x2C;
                                    cmdOut[4] = 0x04;
                                    cmdOut[5] = 0x1B;
                                    break;
                                case 29://下一个标签
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x2C;
                                    cmdOut[4] = 0x04;
                                    cmdOut[5] = 0x11;
                                    break;
                                case 30://右键
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x2B;
                                    cmdOut[4] = 0x01;
                                    break;
                                case 31://打开历史记录
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0x2B;
                                    cmdOut[4] = 0x03;
                                    break;
                                case 40://静音
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x00;
                                    cmdOut[5] = 0xCD;
                                    break;
                                case 41://音量减
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x00;
                                    cmdOut[5] = 0xB7;
                                    break;
                                case 42://音量加
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x00;
                                    cmdOut[5] = 0xB6;
                                    break;
                                case 43://主页
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x00;
                                    cmdOut[5] = 0xB5;
                                    break;
                                case 44://上一曲
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x00;
                                    cmdOut[5] = 0xE9;
                                    break;
                                case 45://下一曲
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x00;
                                    cmdOut[5] = 0xEA;
                                    break;
                                case 46://播放／暂停
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x00;
                                    cmdOut[5] = 0xE2;
                                    break;
                                case 47://我的电脑
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x01;
                                    cmdOut[5] = 0x8A;
                                    break;
                                case 48://浏览
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x01;
                                    cmdOut[5] = 0x94;
                                    break;
                                case 49://计算器
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x02;
                                    cmdOut[5] = 0x23;
                                    break;
                                case 50://邮件
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x01;
                                    cmdOut[5] = 0x92;
                                    break;
                                case 51://控制面板
                                    cmdOut[2] = (byte)(0x21 + i);
                                    cmdOut[3] = 0xff;
                                    cmdOut[4] = 0x01;
                                    cmdOut[5] = 0x83;
                                    break;
                                default:
                                    break;
                            }
                            FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
                        }
                        // The code is recorded for each slot, whether or not a report went out.
                        _conKeyTemp[20 + i] = _conKeyVar[20 + i];
                    }
                }
                // Wheel modes 2 and 0 each send one report, with byte 3 set to 1 or 0. Mode 0 also
                // resets both wheel buttons to their defaults first, and other mode values send
                // nothing here.
                if (_conKeyVar[17] == 0 || _conKeyVar[17] == 2)
                {
                    if (_conKeyVar[17] == 2)
                    {
                        cmdOut[0] = 6;
                        cmdOut[1] = 0xC4;
                        cmdOut[2] = 0x01;
                        cmdOut[3] = 0x01;
                    }
                    else if (_conKeyVar[17] == 0)
                    {
                        RestoreSelectedKey(5);
                        RestoreSelectedKey(6);
                        cmdOut[0] = 6;
                        cmdOut[1] = 0xC4;
                        cmdOut[2] = 0x01;
                        cmdOut[3] = 0x00;
                    }
                    cmdOut[4] = 0x00;
                    cmdOut[5] = 0x00;
                    cmdOut[6] = 0x00;
                    cmdOut[7] = 0x00;
                    FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
                }

                {

                    // Pointer speeds 0 to 4 go into bytes 2 to 6. Byte 7 depends on the mouse mode
                    // read from the file: mode '1' sends the DPI level, and mode '2' puts the
                    // report rate in the high nibble, e.g. rate 2 with level 3 gives 0x23. Other
                    // modes leave byte 7 from the previous report.
                    if (_conKeyVar[0] >= 0 && _conKeyVar[1] >= 0 && _conKeyVar[2] >= 0)//鼠标速度
                    {
                        cmdOut[0] = 6;
                        cmdOut[1] = 0xC9;
                        cmdOut[2] = (byte)_conKeyVar[0];
                        cmdOut[3] = (byte)_conKeyVar[1];
                        cmdOut[4] = (byte)_conKeyVar[2];
                        cmdOut[5] = (byte)_conKeyVar[3];
                        cmdOut[6] = (byte)_conKeyVar[4];
                        string mode = _myXml.ReadCurMouseMode(m_sSeltCogDir);
                        if (mode == "1")
                        {
                            cmdOut[7] = FrmMain.FrmMy.m_bdpilevel;
                        }
                        else if (mode == "2")
                        {
                            byte reportRateBits = (byte)(FrmMain.FrmMy.m_brprate << 4);
                            cmdOut[7] = (byte)(reportRateBits | FrmMain.FrmMy.m_bdpilevel);
                        }
                        FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
                    }
                    // Each system setting is changed only for a positive value, so 0 leaves
                    // Windows as it is. This stored value is doubled before it is passed.
                    if (_conKeyVar[13] > 0)//鼠标双击速度
                    {
                        int doubtem = _conKeyVar[13] * 2;//系统api用了结构体为4个字节
                        FileIO.SystemParametersInfo(113, doubtem, doubtem, SPIF_TELLALL);
                    }
                    if (_conKeyVar[15] > 0)//鼠标每次动多少行
                    {
                        // wheelvalue 1 passes -1 to SPI_SETWHEELSCROLLLINES, which Windows treats
                        // as scrolling a page at a time. With 0, the stored line count is set and
                        // then set again from the setup form's text box, so the text box value is
                        // the one that stays. Non-numeric text makes int.Parse throw into the
                        // catch below.
                        if (FrmMain.FrmMy.wheelvalue == 1)
                        {
                            FileIO.SystemParametersInfo(SPI_SETWHEELSCROLLLINES, -1, 0, SPIF_TELLALL);
                        }
                        else if (FrmMain.FrmMy.wheelvalue == 0)
                        {
                            int move = _conKeyVar[15];
                            FileIO.SystemParametersInfo(SPI_SETWHEELSCROLLLINES, move, ref move, SPIF_TELLALL);
                            FileIO.SystemParametersInfo(SPI_SETWHEELSCROLLLINES, int.Parse(FrmMain.FrmMy.setupFrm.textBox.Text), 0, SPIF_TELLALL);
                        }
                    }
                    if (_conKeyVar[16] > 0)//鼠标轨道速度
                    {
                        // The slider value is multiplied by 100, so 7 becomes 700.
                        FileIO.SystemParametersInfo(32, _conKeyVar[16] * 100, 0, SPIF_TELLALL);//100毫秒表是为滑块的值
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Action codes for SystemParametersInfo's wheel scroll-lines setting. SPIF_TELLALL is 1 |
        /// 2, which means write the user profile and broadcast the change.
        /// </summary>
        private const int SPI_GETWHEELSCROLLLINES = 104;
        private const int SPI_SETWHEELSCROLLLINES = 105;
        private const int SPIF_TELLALL = 0x0003;
        private const byte REPORT = 0x06;
        private const byte COMDPI = 0x09;
        private const byte COMMACRO = 0x0b;
        private const byte COMRPT = 0x0a;
        private const byte U_MOUSE = 0x1;
        private const byte U_KEYBOARD = 0x2;
        private const byte U_RESTORE = 0x0;
        /// <summary>
        /// Sends the same report OrderMouse sends for wheel mode 0, without restoring the wheel
        /// buttons.
        /// </summary>
        public void SendCommonScrollMode()
        {
            byte[] cmdOut = new byte[8];
            cmdOut[0] = 6;
            cmdOut[1] = 0xC4;
            cmdOut[2] = 0x01;
            cmdOut[3] = 0;
            cmdOut[4] = 0;
            cmdOut[5] = 0;
            cmdOut[6] = 0;
            cmdOut[7] = 0;
            FrmMain.FrmMy._myHid.SetDataOut(cmdOut);
        }
        /// <summary>
        /// 计算新命令按钮的位置
        /// </summary>
        /// <returns></returns>
        public Point GetCommandPosition()
        {
            // Places the next tile in a grid of four columns, each 102 by 19 pixels with 5-pixel
            // gaps, based on the current tile count. With 5 tiles already present, the next one
            // goes to column 1, row 1, at x = 107 and y = 24.
            int commandCount = panelCommandName.Controls.Count;
            int x;
            int y;
            if (commandCount % 4 == 0)
            {
                x = (commandCount % 4) * (102) + 5 * (commandCount % 4);
                y = (commandCount / 4) * (19) + 5 * (commandCount / 4);
            }
            else
            {
                x = (commandCount % 4) * (102) + 5 * (commandCount % 4);
                y = (commandCount / 4) * (19) + 5 * (commandCount / 4);
            }
            // Locations inside an AutoScroll panel are relative to the visible area, so the scroll
            // offset is subtracted to keep the tile at its place in the scrolled content.
            return new Point(x, y - panelCommandName.VerticalScroll.Value);
        }

        /// <summary>
        /// 用于创建新命令按钮
        /// </summary>
        /// <param name="CommandName"></param>
        /// <param name="CommandText"></param>
        /// <param name="CommandData"></param>
        public void CreateCommandBtn(string CommandName, string CommandText, string CommandData)
        {
            // The Tag holds the command code as a short. Handlers read it back with
            // Convert.ToInt16 and compare it with the Common.limit ranges. A non-numeric
            // CommandData throws FormatException before the tile is added.
            ImageButton commandButton = new ImageButton();
            commandButton.Name = CommandName;
            commandButton.Text = CommandText;
            commandButton.Tag = Convert.ToInt16(CommandData);
            commandButton.IsSmall = true;
            commandButton.BackColor = System.Drawing.Color.Black;
            commandButton.DialogResult = System.Windows.Forms.DialogResult.None;
            commandButton.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            _myCommon.LoadCommandIcon(commandButton, CommandData);
            // The position is computed before Add, while the count still excludes this tile.
            commandButton.Location = GetCommandPosition();
            commandButton.Size = new System.Drawing.Size(102, 19);
            commandButton.TabStop = false;
            commandButton.ToolTipText = null;
            // The mouse handlers implement drag-and-drop onto the key buttons, and the focus
            // handlers switch the tile's look.
            commandButton.MouseDown += imageButton_MouseDown;
            commandButton.MouseUp += imageButton_MouseUp;
            commandButton.MouseMove += imageButton_MouseMove;
            commandButton.GotFocus += imageButton_GotFocus;
            commandButton.LostFocus += imageButton_LostFocus;
            panelCommandName.Controls.Add(commandButton);
        }
        /// <summary>
        /// 添加新命令
        /// </summary>
        /// <param name="CommandData"></param>
        /// <param name="CommandText"></param>
        /// <returns></returns>
        public bool addCommand(int CommandData, string CommandText)
        {
            // The name is derived from the code, e.g. code 12 gives imageButton12.
            // TraversalCommands sets isSameCommand when the file already holds the code; in that
            // case an error box is shown and false returned. Otherwise the tile is created and the
            // entry is written.
            string CommandName = "imageButton" + CommandData.ToString();

            string[] commandFields ={CommandName,CommandText,CommandData.ToString()};

            _myXml.TraversalCommands(m_sSeltCogDir, CommandData.ToString());
            if (!_myXml.isSameCommand)
            {
                CreateCommandBtn(CommandName, CommandText, CommandData.ToString());
                _myXml.WriteCommand(m_sSeltCogDir, commandFields);
                return true;
            }
            else
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[126], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                commandMsgBox.ShowDialog();
                return false;
            }

        }
        /// <summary>
        /// 编辑新命令
        /// </summary>
        /// <param name="CommandData"></param>
        /// <param name="CommandText"></param>
        /// <returns></returns>
        public bool editCommand(int CommandData, string CommandText)
        {
            // Acts on the tile pressed most recently. Its old Name is kept to find the XML entry,
            // and the new name again derives from the code. If the file already holds the code,
            // nothing changes and false is returned. Here the Tag becomes a string, while
            // CreateCommandBtn stores a short; Convert.ToInt16 reads either.
            string cmdName = imageButtonCommand.Name;
            string cmd_name = "imageButton" + CommandData.ToString();
            string cmd_text = CommandText;
            string cmd_data = CommandData.ToString();
            string[] commandFields ={cmd_name,cmd_text,cmd_data};
            _myXml.TraversalCommands(m_sSeltCogDir, CommandData.ToString());
            if (!_myXml.isSameCommand)
            {
                imageButtonCommand.Name = cmd_name;
                imageButtonCommand.Text = cmd_text;
                imageButtonCommand.Tag = cmd_data;
                _myCommon.LoadCommandIcon(imageButtonCommand, CommandData.ToString());
                _myXml.EditCommand(m_sSeltCogDir, cmdName, commandFields);
                return true;
            }
            else
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[126], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                commandMsgBox.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Opens the editor in add mode with Tag 7 and code 0; the editor reports back through
        /// _mycommandFrm.
        /// </summary>
        private void btnAddCommand_Click(System.Object sender, System.EventArgs e)
        {
            commandeditFrm = new CommandEditForm(7, 0, m_arrayKeyRecordList, Common.addcommandmode[1]);
            commandeditFrm._mycommandFrm = this;
            commandeditFrm.ShowDialog();
        }

        /// <summary>
        /// After confirmation, removes every command from the selected file and clears the tiles.
        /// Commands already assigned to key buttons are kept.
        /// </summary>
        private void btnDelAll_Click(System.Object sender, System.EventArgs e)
        {
            commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[127], QQMessageBoxIcon.Information, QQMessageBoxButtons.OKCancel);
            commandMsgBox.ShowDialog();
            if (commandMsgBox.DialogResult == DialogResult.OK)
            {
                _myXml.DeleteAllCommands(m_sSeltCogDir);
                panelCommandName.Controls.Clear();
            }
        }
        #region "自定义命令图片按钮事件"

        /// <summary>
        /// SetStatus将鼠标运行的标志放在初始状态
        /// </summary>
        public void SetStatus()
        {
            // Clears the drag flag, so the next mouse-up counts as a click rather than a drop.
            m_bcmdMove = false;
        }

        /// <summary>
        ///用bitmap产生光标
        /// </summary>
        /// <param name="cursor"></param>
        /// <param name="hotPoint"></param>
        /// <returns></returns>
        public Cursor SetCursor(Bitmap cursor, Point hotPoint)
        {
            // Builds the cursor from the bitmap's icon handle.
            return new Cursor(cursor.GetHicon());
        }
        //按下命令按钮
        private void imageButton_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A new press starts out as a click; MouseMove sets m_bcmdMove once the pointer leaves
            // the tile.
            m_bcmdMove = false;
            imageButtonCommand = (ImageButton)sender;
            int tag = Convert.ToInt16(imageButtonCommand.Tag);
            // A left press shows a drag cursor and a highlighted tile image chosen by the
            // command's range in Common.limit. Any other button opens the command menu at the
            // press point.
            if (e.Button == MouseButtons.Left)
            {
                if (tag >= Common.limit[0] && tag < Common.limit[1])
                {
                    this.Cursor = SetCursor(Properties.Resources.smallMouse, new Point(0, 0));
                    imageButtonCommand.NormalImage = Properties.Resources.btnmouseHover;
                }
                if (tag >= Common.limit[1] && tag < Common.limit[2])
                {
                    this.Cursor = SetCursor(Properties.Resources.smallExOther, new Point(0, 0));
                    imageButtonCommand.NormalImage = Properties.Resources.btnExOtherHover;
                }
                if (tag >= Common.limit[2] && tag < Common.limit[3])
                {
                    this.Cursor = SetCursor(Properties.Resources.smallMedia, new Point(0, 0));
                    imageButtonCommand.NormalImage = Properties.Resources.btnmediaHover;
                }
                if (tag >= Common.limit[3] && tag < Common.limit[4])
                {
                    this.Cursor = SetCursor(Properties.Resources.smallHot, new Point(0, 0));
                    imageButtonCommand.NormalImage = Properties.Resources.btnhotHover;
                }
                if (tag >= Common.limit[5] && tag < Common.limit[6])
                {
                    this.Cursor = SetCursor(Properties.Resources.smallHook, new Point(0, 0));
                    imageButtonCommand.NormalImage = Properties.Resources.btnhookHover;
                }
                if (tag >= Common.limit[6] && tag < Common.limit[7])
                {
                    this.Cursor = SetCursor(Properties.Resources.smallText, new Point(0, 0));
                    imageButtonCommand.NormalImage = Properties.Resources.btntextHover;
                }
                if (tag >= Common.limit[7] && tag < Common.limit[8])
                {
                    this.Cursor = SetCursor(Properties.Resources.smallFast, new Point(0, 0));
                    imageButtonCommand.NormalImage = Properties.Resources.btnfastHover;
                }
            }
            else
            {
                CommandMenu.Show(imageButtonCommand, e.Location);
            }
        }

        private void imageButton_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a drag counts as a drop. The pointer is converted to this control's coordinates
            // and tested against each key button's rectangle, with the border pixels excluded. The
            // button under the pointer receives the tile's label and code.
            if (m_bcmdMove)
            {
                imageButtonCommand = (ImageButton)sender;
                Point point = PointToClient(System.Windows.Forms.Control.MousePosition);

                //13 middle button
                if ((point.X > btnMiddle.Location.X) && (point.X < btnMiddle.Location.X + btnMiddle.Width))
                {
                    if ((point.Y > btnMiddle.Location.Y) && (point.Y < btnMiddle.Location.Y + btnMiddle.Height))
                    {
                        btnMiddle.Text = imageButtonCommand.Text;
                        commandTemData[0] = Convert.ToInt16(imageButtonCommand.Tag);
                        commandData[0] = commandTemData[0];
                    }
                }
                //13 上滚

                if ((point.X > btnUpRoll.Location.X) && (point.X < btnUpRoll.Location.X + btnUpRoll.Width))
                {
                    if ((point.Y > btnUpRoll.Location.Y) && (point.Y < btnUpRoll.Location.Y + btnUpRoll.Height))
                    {
                        btnUpRoll.Text = imageButtonCommand.Text;
                        commandData[5] = Convert.ToInt16(imageButtonCommand.Tag);
                        // Dropping onto a wheel button while the wheel mode is 0 marks it as
                        // customized, raises the mode to 2 and tells the setup form.
                        if (this._conKeyVar[17] == 0)
                        {
                            isUpPointNormal = true;
                            this._conKeyVar[17] = 2;
                            FrmMain.FrmMy.setupFrm.RestoreWheelMode(_conKeyVar[17]);
                        }
                    }
                }
                //13 下滚
                if ((point.X > btnDownRoll.Location.X) && (point.X < btnDownRoll.Location.X + btnDownRoll.Width))
                {
                    if ((point.Y > btnDownRoll.Location.Y) && (point.Y < btnDownRoll.Location.Y + btnDownRoll.Height))
                    {
                        btnDownRoll.Text = imageButtonCommand.Text;
                        commandData[6] = Convert.ToInt16(imageButtonCommand.Tag);
                        if (this._conKeyVar[17] == 0)
                        {
                            isDownPointNormal = true;
                            this._conKeyVar[17] = 2;
                            FrmMain.FrmMy.setupFrm.RestoreWheelMode(_conKeyVar[17]);
                        }
                    }
                }
                //13 1 button
                if ((point.X > btnG1.Location.X) && (point.X < btnG1.Location.X + btnG1.Width))
                {
                    if ((point.Y > btnG1.Location.Y) && (point.Y < btnG1.Location.Y + btnG1.Height))
                    {
                        btnG1.Text = imageButtonCommand.Text;
                        commandTemData[1] = Convert.ToInt16(imageButtonCommand.Tag);
                        commandData[1] = commandTemData[1];
                    }
                }
                //13 2 button
                if ((point.X > btnG2.Location.X) && (point.X < btnG2.Location.X + btnG2.Width))
                {
                    if ((point.Y > btnG2.Location.Y) && (point.Y < btnG2.Location.Y + btnG2.Height))
                    {
                        btnG2.Text = imageButtonCommand.Text;
                        commandTemData[2] = Convert.ToInt16(imageButtonCommand.Tag);
                        commandData[2] = commandTemData[2];
                    }
                }
                //13 3 button
                if ((point.X > btnG3.Location.X) && (point.X < btnG3.Location.X + btnG3.Width))
                {
                    if ((point.Y > btnG3.Location.Y) && (point.Y < btnG3.Location.Y + btnG3.Height))
                    {
                        btnG3.Text = imageButtonCommand.Text;
                        commandTemData[3] = Convert.ToInt16(imageButtonCommand.Tag);
                        commandData[3] = commandTemData[3];
                    }
                }
                //13 4 button
                if ((point.X > btnG4.Location.X) && (point.X < btnG4.Location.X + btnG4.Width))
                {
                    if ((point.Y > btnG4.Location.Y) && (point.Y < btnG4.Location.Y + btnG4.Height))
                    {
                        btnG4.Text = imageButtonCommand.Text;
                        commandTemData[4] = Convert.ToInt16(imageButtonCommand.Tag);
                        commandData[4] = commandTemData[4];
                    }
                }
                // Clearing the reference and calling the lost-focus handler returns the dragged
                // tile to its normal look.
                imageButtonCommand = null;
                imageButton_LostFocus(sender, e);
            }
            // Reset on every mouse-up, so the next press starts fresh, and the drag cursor is
            // removed.
            m_bcmdMove = false;
            this.Cursor = Cursors.Default;
        }

        private void imageButton_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // e is relative to the tile, while point is relative to this control. Once e leaves
            // the area 0..111 by 0..19, the move counts as a drag; the pressed tile keeps the
            // mouse captured, so these events keep arriving over the key buttons. Each key button
            // shows its hover image while the pointer is inside it and its normal image otherwise.
            Point point = PointToClient(System.Windows.Forms.Control.MousePosition);
            if ((e.X < 0) || (e.X > 111) || (e.Y < 0) || (e.Y > 19))
            {
                m_bcmdMove = true;
                if ((point.X > btnMiddle.Location.X) && (point.X < btnMiddle.Location.X + btnMiddle.Width))
                {
                    if ((point.Y > btnMiddle.Location.Y) && (point.Y < btnMiddle.Location.Y + btnMiddle.Height))
                    {
                        btnMiddle.NormalImage = Properties.Resources.MidBtning;
                    }
                    else
                    {
                        btnMiddle.NormalImage = Properties.Resources.MidBtn;
                    }
                }
                else
                {
                    btnMiddle.NormalImage = Properties.Resources.MidBtn;
                }

                //上滚
                if ((point.X > btnUpRoll.Location.X) && (point.X < btnUpRoll.Location.X + btnUpRoll.Width))
                {
                    if ((point.Y > btnUpRoll.Location.Y) && (point.Y < btnUpRoll.Location.Y + btnUpRoll.Height))
                    {
                        btnUpRoll.NormalImage = Properties.Resources.OtherOneBtning;
                    }
                    else
                    {
                        btnUpRoll.NormalImage = Properties.Resources.OtherOneBtn;
                    }
                }
                else
                {
                    btnUpRoll.NormalImage = Properties.Resources.OtherOneBtn;
                }

                //下滚
                if ((point.X > btnDownRoll.Location.X) && (point.X < btnDownRoll.Location.X + btnDownRoll.Width))
                {
                    if ((point.Y > btnDownRoll.Location.Y) && (point.Y < btnDownRoll.Location.Y + btnDownRoll.Height))
                    {
                        btnDownRoll.NormalImage = Properties.Resources.OtherTwoBtning;
                    }
                    else
                    {
                        btnDownRoll.NormalImage = Properties.Resources.OtherTwoBtn;
                    }
                }
                else
                {
                    btnDownRoll.NormalImage = Properties.Resources.OtherTwoBtn;
                }

                //ImageButton1
                if ((point.X > btnG1.Location.X) && (point.X < btnG1.Location.X + btnG1.Width))
                {
                    if ((point.Y > btnG1.Location.Y) && (point.Y < btnG1.Location.Y + btnG1.Height))
                    {
                        btnG1.NormalImage = Properties.Resources.OneBtning;
                    }
                    else
                    {
                        btnG1.NormalImage = Properties.Resources.OneBtn;
                    }
                }
                else
                {
                    btnG1.NormalImage = Properties.Resources.OneBtn;
                }

                //ImageButton2
                if ((point.X > btnG2.Location.X) && (point.X < btnG2.Location.X + btnG2.Width))
                {
                    if ((point.Y > btnG2.Location.Y) && (point.Y < btnG2.Location.Y + btnG2.Height))
                    {
                        btnG2.NormalImage = Properties.Resources.TwoBtning;
                    }
                    else
                    {
                        btnG2.NormalImage = Properties.Resources.TwoBtn;
                    }
                }
                else
                {
                    btnG2.NormalImage = Properties.Resources.TwoBtn;
                }

                //ImageButton3
                if ((point.X > btnG3.Location.X) && (point.X < btnG3.Location.X + btnG3.Width))
                {
                    if ((point.Y > btnG3.Location.Y) && (point.Y < btnG3.Location.Y + btnG3.Height))
                    {
                        btnG3.NormalImage = Properties.Resources.ThreeBtning;
                    }
                    else
                    {
                        btnG3.NormalImage = Properties.Resources.ThreeBtn;
                    }
                }
                else
                {
                    btnG3.NormalImage = Properties.Resources.ThreeBtn;
                }

                //ImageButton4
                if ((point.X > btnG4.Location.X) && (point.X < btnG4.Location.X + btnG4.Width))
                {
                    if ((point.Y > btnG4.Location.Y) && (point.Y < btnG4.Location.Y + btnG4.Height))
                    {
                        btnG4.NormalImage = Properties.Resources.FourBtning;
                    }
                    else
                    {
                        btnG4.NormalImage = Properties.Resources.FourBtn;
                    }
                }
                else
                {
                    btnG4.NormalImage = Properties.Resources.FourBtn;
                }
            }

        }

        //光标放入
        private void imageButton_GotFocus(System.Object sender, System.EventArgs e)
        {
            // FocusCommand receives 0 on focus and 1 on losing it, along with the code, so the
            // tile's look matches its kind of command.
            ImageButton commandButton = (ImageButton)sender;
            int tag = Convert.ToInt16(commandButton.Tag);
            _myCommon.FocusCommand(commandButton, tag, 0);
        }

        //光标离开
        private void imageButton_LostFocus(System.Object sender, System.EventArgs e)
        {
            ImageButton commandButton = (ImageButton)sender;
            int tag = Convert.ToInt16(commandButton.Tag);
            _myCommon.FocusCommand(commandButton, tag, 1);
        }

        /// <summary>
        /// After confirmation, deletes the command from the file by its label. All tiles are then
        /// cleared and rebuilt from the file, so the remaining ones close the gap, since positions
        /// come from the tile count. With no tile pressed, an error box is shown instead.
        /// </summary>
        private void ToolStripDelCommand_Click(System.Object sender, System.EventArgs e)
        {
            if (imageButtonCommand != null)
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[128], QQMessageBoxIcon.Information, QQMessageBoxButtons.OKCancel);
                commandMsgBox.ShowDialog();
                if (commandMsgBox.DialogResult == DialogResult.OK)
                {
                    _myXml.DeleteCommand(m_sSeltCogDir, imageButtonCommand.Text);
                    panelCommandName.Controls.Remove(imageButtonCommand);
                    imageButtonCommand = null;
                    //重启加载panelCommandName按键
                    panelCommandName.Controls.Clear();
                    LoadCmd(m_sSeltCogDir);
                }
            }
            else
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[129], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                commandMsgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the editor in edit mode with the pressed tile's code; editCommand then updates
        /// that tile.
        /// </summary>
        private void ToolStripEditCommand_Click(System.Object sender, System.EventArgs e)
        {
            commandeditFrm = new CommandEditForm(7, Convert.ToInt16(imageButtonCommand.Tag), m_arrayKeyRecordList, Common.addcommandmode[2]);
            commandeditFrm._mycommandFrm = this;
            commandeditFrm.ShowDialog();
        }

        /// <summary>
        /// Rebuilds all tiles from the selected file, as after a delete, and forgets the pressed
        /// tile.
        /// </summary>
        public void UpdataCommands()
        {
            panelCommandName.Controls.Remove(imageButtonCommand);
            imageButtonCommand = null;
            //重启加载panelCommandName按键
            panelCommandName.Controls.Clear();
            LoadCmd(m_sSeltCogDir);
        }
        #endregion

        //判断是否开启应用
        private bool IsAppLock(string SeltConfigDir)
        {
            // A detail field 3 of '1' binds the configuration to a program. The process name is
            // the file name without extension, e.g. a path ending in game.exe gives game. If a
            // process with that name is running, a message box appears and true is returned, which
            // blocks the key edits. Otherwise, including when the field is not '1', the method
            // returns false.
            _myXml.ReadConfigDetail(SeltConfigDir);
            string isbnApp = _myXml.liConfigDetail[3];

            if (isbnApp == "1")
            {
                //绑定程序的路径记在明细 AddConfigForm.AppItem 项，进程名是其文件名
                string pname = System.IO.Path.GetFileNameWithoutExtension(_myXml.liConfigDetail[AddConfigForm.AppItem]);
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                foreach (System.Diagnostics.Process pro in processes)
                {
                    if (pro.ProcessName == pname)
                    {
                        commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[130], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                        commandMsgBox.ShowDialog();
                        //应用运行时，按键不应工作
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 新增设置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the dialog for a new configuration, which reports back through _mycommandFrm.
            addconfigFrm = new AddConfigForm();
            addconfigFrm._mycommandFrm = this;
            addconfigFrm.ShowDialog();
        }
        private void btnPutin_Click(object sender, EventArgs e)
        {
            putinconfigFrm = new PutinConfigForm();
            putinconfigFrm._mycommandFrm = this;
            putinconfigFrm.ShowDialog();
        }

        private void btnPutout_Click(System.Object sender, System.EventArgs e)
        {
            putoutconfigFrm = new PutoutConfigForm();
            putoutconfigFrm._mycommandFrm = this;
            // The dialog is created first but shown only when a configuration name is selected;
            // otherwise an error box is shown.
            if (m_sSeltCogName.Length > 0)
            {
                putoutconfigFrm.ShowDialog();
            }
            else
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[131], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                commandMsgBox.ShowDialog();
            }
        }
        /// <summary>
        /// 打印清单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(System.Object sender, System.EventArgs e)
        {
            //保存UI提示信息
            string curmode = _myXml.ReadCurMouseMode(m_sSeltCogDir);
            // Takes the nine key labels from the stored file, not from the buttons on screen, so
            // unsaved edits are not included. These labels, the configuration name and the mouse
            // mode go to WriteFile, and the returned path is opened with OPenIE.
            if (m_sSeltCogName.Length > 0)
            {
                //读取所有按键信息
                _myXml.ReadKeys(m_sSeltCogDir);
                //根据所有按键名字保存下来
                List<string> values = new List<string>();
                for (int i = 0; i < 9; i++)
                {
                    values.Add(_myXml.liKeyName[i]);
                }                                        

                //取出当前数据库名字
                values.Add(m_sSeltCogName);
                //保存提示信息
                string keyListPath = _myCommon.WriteFile(curmode, values);
                _myCommon.OPenIE(keyListPath);
            }
            else
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[131], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                commandMsgBox.ShowDialog();
            }
        }
        /// <summary>
        /// 图片按键事件
        /// </summary>
        /// <param name="index">位置</param>
        /// <param name="ConfigName">配置文件名称</param>
        /// <param name="ConfigIcon">图片名</param>
        /// <param name="iscurrentconfig">是否当前图片</param>
        /// <param name="isnew">是否为新增的</param>
        public void AddConfigImg(int index, string ConfigName, string ConfigIcon, bool iscurrentconfig, bool isnew)
        {
            // isnew takes the frame off the slot that was current. index selects one of the eight
            // slots, and other values are ignored. Each slot gets the name as tooltip, the icon as
            // background and a hover frame. The current slot is framed and stored in
            // imageButtonConfigEx, so the next selection can unframe it.
            if (isnew)
            {
                imageButtonConfigEx.NormalImage = Properties.Resources.ConfigBtn;
            }
            int k = index;
            switch (k)
            {
                case 0:
                    configZero.ToolTipText = ConfigName;
                    configZero.BackgroundImage = _myCommon.LoadConfigIcon(ConfigIcon);
                    configZero.HoverImage = Properties.Resources.ConfigBtning;
                    if (iscurrentconfig)
                    {
                        configZero.NormalImage = Properties.Resources.ConfigBtning;
                        imageButtonConfigEx = configZero;
                    }
                    else
                    {
                        configZero.NormalImage = Properties.Resources.ConfigBtn;
                    }
                    break;
                case 1:
                    configOne.ToolTipText = ConfigName;
                    configOne.BackgroundImage = _myCommon.LoadConfigIcon(ConfigIcon);
                    configOne.HoverImage = Properties.Resources.ConfigBtning;
                    if (iscurrentconfig)
                    {
                        configOne.NormalImage = Properties.Resources.ConfigBtning;
                        imageButtonConfigEx = configOne;
                    }
                    else
                    {
                        configOne.NormalImage = Properties.Resources.ConfigBtn;
                    }
                    break;
                case 2:
                    configTwo.ToolTipText = ConfigName;
                    configTwo.BackgroundImage = _myCommon.LoadConfigIcon(ConfigIcon);
                    configTwo.HoverImage = Properties.Resources.ConfigBtning;
                    if (iscurrentconfig)
                    {
                        configTwo.NormalImage = Properties.Resources.ConfigBtning;
                        imageButtonConfigEx = configTwo;
                    }
                    else
                    {
                        configTwo.NormalImage = Properties.Resources.ConfigBtn;
                    }
                    break;
                case 3:
                    configThree.ToolTipText = ConfigName;
                    configThree.BackgroundImage = _myCommon.LoadConfigIcon(ConfigIcon);
                    configThree.HoverImage = Properties.Resources.ConfigBtning;
                    if (iscurrentconfig)
                    {
                        configThree.NormalImage = Properties.Resources.ConfigBtning;
                        imageButtonConfigEx = configThree;
                    }
                    else
                    {
                        configThree.NormalImage = Properties.Resources.ConfigBtn;
                    }
                    break;
                case 4:
                    configFour.ToolTipText = ConfigName;
                    configFour.BackgroundImage = _myCommon.LoadConfigIcon(ConfigIcon);
                    configFour.HoverImage = Properties.Resources.ConfigBtning;
                    if (iscurrentconfig)
                    {
                        configFour.NormalImage = Properties.Resources.ConfigBtning;
                        imageButtonConfigEx = configFour;
                    }
                    else
                    {
                        configFour.NormalImage = Properties.Resources.ConfigBtn;
                    }
                    break;
                case 5:
                    configFive.ToolTipText = ConfigName;
                    configFive.BackgroundImage = _myCommon.LoadConfigIcon(ConfigIcon);
                    configFive.HoverImage = Properties.Resources.ConfigBtning;
                    if (iscurrentconfig)
                    {
                        configFive.NormalImage = Properties.Resources.ConfigBtning;
                        imageButtonConfigEx = configFive;
                    }
                    else
                    {
                        configFive.NormalImage = Properties.Resources.ConfigBtn;
                    }
                    break;
                case 6:
                    configSix.ToolTipText = ConfigName;
                    configSix.BackgroundImage = _myCommon.LoadConfigIcon(ConfigIcon);
                    configSix.HoverImage = Properties.Resources.ConfigBtning;
                    if (iscurrentconfig)
                    {
                        configSix.NormalImage = Properties.Resources.ConfigBtning;
                        imageButtonConfigEx = configSix;
                    }
                    else
                    {
                        configSix.NormalImage = Properties.Resources.ConfigBtn;
                    }
                    break;
                case 7:
                    configSeven.ToolTipText = ConfigName;
                    configSeven.BackgroundImage = _myCommon.LoadConfigIcon(ConfigIcon);
                    configSeven.HoverImage = Properties.Resources.ConfigBtning;
                    if (iscurrentconfig)
                    {
                        configSeven.NormalImage = Properties.Resources.ConfigBtning;
                        imageButtonConfigEx = configSeven;
                    }
                    else
                    {
                        configSeven.NormalImage = Properties.Resources.ConfigBtn;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configIcon_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button selects the slot. Slots whose NormalImage is null hold no
            // configuration and are ignored.
            imageButtonConfig = (ImageButton)sender;
            if (imageButtonConfig.NormalImage != null)
            {
                //设定所选择的配置文件名字
                m_sSeltCogName = imageButtonConfig.ToolTipText;
                //重新设置所选择的配置文件路径
                m_sSeltCogDir = FrmMain.FrmMy.m_sXmlFolderDir + "\\" + m_sSeltCogName + ".xml";
                // The slot index comes from the Tag ('0' to '7'); ToolStripEditConfig_Click uses
                // it to pick the icon.
                m_nConfigIndex = Convert.ToInt32(imageButtonConfig.Tag);
                //重启清除面板后重新加载所有命令，此方法适合新增命令时不再添加命令，直接加载全部命令
                panelCommandName.Controls.Clear();
                // The previous slot loses its frame before the new one gets it, so pressing the
                // slot that is already current still leaves it framed.
                imageButtonConfigEx.NormalImage = Properties.Resources.ConfigBtn;
                imageButtonConfig.NormalImage = Properties.Resources.ConfigBtning;
                // Reloads keys, commands and setup in that order, then syncs the setup form. The
                // database's current entry is not changed here; SaveFile writes it.
                LoadKeys(m_sSeltCogDir);
                LoadCmd(m_sSeltCogDir);
                LoadSetup(m_sSeltCogDir);
                //保持当前所按按键与设置相连接
                FrmMain.FrmMy.setupFrm.Initdata(_conKeyVar);
                imageButtonConfigEx = imageButtonConfig;
                if (e.Button == MouseButtons.Right)
                {
                    // Slot index 0 gets no menu, so it can be neither deleted nor edited from
                    // here.
                    if (m_nConfigIndex > 0)
                    {
                        // 第一个配置文件不能删除
                        ConfigMenu.Show(imageButtonConfig, e.Location);
                    }
                }
            }
        }
        /// <summary>
        /// 删除配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripDelConfig_Click(System.Object sender, System.EventArgs e)
        {
            // Acts on the selected configuration, which is the slot just right-clicked, since that
            // press selected it.
            string[] ctItem = new string[1];
            if (imageButtonConfig != null)
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[132], QQMessageBoxIcon.Error, QQMessageBoxButtons.OKCancel);
                commandMsgBox.ShowDialog();
                if (commandMsgBox.DialogResult == DialogResult.OK)
                {
                    //清除自定义按键
                    panelCommandName.Controls.Clear();
                    //删除此设置文件
                    System.IO.File.Delete(m_sSeltCogDir);
                    //删除数据库里的相应设置文件记录
                    _myXml.DeleteConfig(m_sDataBaseDir, m_sSeltCogName);
                    string seltConfig = _myXml.ReadDataBase(m_sDataBaseDir);
                    //如果删除的设置文件正在使用则数据库文件为空
                    if (m_sSeltCogName == seltConfig)
                    {
                        // When the deleted file was the current one, the name at liCurrentLan[120]
                        // becomes current. m_sSeltCogDir keeps pointing at the deleted file until
                        // LoadConfigMenu rebuilds it from the database.
                        m_sSeltCogName = FrmMain.FrmMy.liCurrentLan[120];
                        ctItem[0] = m_sSeltCogName;
                        _myXml.EditMenu(m_sDataBaseDir, ctItem, true, false);
                    }
                    //重新加载配置文件
                    LoadConfigMenu();
                }
            }
            else
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[131], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                commandMsgBox.ShowDialog();
            }
        }
        /// <summary>
        /// 编辑设置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripEditConfig_Click(object sender, EventArgs e)
        {
            // ReadDataBase refreshes liConfigIcon before the icon is picked by slot index. The
            // icon list and the slots share their order because AddConfigImg was filled from the
            // same list.
            bool t_IsSelect = false;
            //读取数据库文件名
            _myXml.ReadDataBase(m_sDataBaseDir);

            string config_Icon = _myXml.liConfigIcon[m_nConfigIndex];
            if (imageButtonConfig != null)
            {
                string seltConfig = _myXml.ReadDataBase(m_sDataBaseDir);
                if (m_sSeltCogName == seltConfig)
                {
                    t_IsSelect = true;
                }
                //读取XML文件
                _myXml.ReadConfigDetail(m_sSeltCogDir);
                // Detail fields 1 to 3 are passed on as they are; field 3 is the program-binding
                // flag that IsAppLock tests.
                string config_Name = _myXml.liConfigDetail[1];
                string config_PName = _myXml.liConfigDetail[2];
                string is_unbApp = _myXml.liConfigDetail[3];
                editconfigFrm = new EditConfigForm(m_nConfigIndex, m_bapp, m_sSeltCogName, config_Name, config_PName, config_Icon, is_unbApp, t_IsSelect);
                editconfigFrm._mycommandFrm = this;
                editconfigFrm.ShowDialog();
            }
            else
            {
                commandMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[131], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                commandMsgBox.ShowDialog();
            }
        }
        /// <summary>
        /// 用于保存按键，鼠标速度，以及滚轮信息
        /// </summary>
        public void SaveFile()
        {
            // Marks the selected name as current in the database, then writes keys and setup to
            // the selected file.
            string[] keyitem = new string[7];
            if (m_sSeltCogName == null && m_sSeltCogDir == null)
            {
                m_sSeltCogName = FrmMain.FrmMy.liCurrentLan[120];
                m_sSeltCogDir = FrmMain.FrmMy.m_sXmlFolderDir + "\\" + m_sSeltCogName + ".xml";
            }
            keyitem[0] = m_sSeltCogName;
            _myXml.EditMenu(m_sDataBaseDir, keyitem, true, false);
            //编辑保存xml数据文件，将快捷命令保存起来,第一个格式化为字符串,第二个格式化为数组
            string key_Code = _myCommon.KeyCommand[0] + " " + _myCommon.KeyCommand[1] + " " + commandData[0] + " " + commandData[5] +
            " " + commandData[6] + " " + commandData[1] + " " + commandData[2] + " " + commandData[3] + " " + commandData[4];
            // Key codes are written as two fields from Common, then middle, wheel up, wheel down
            // and extra buttons one to four; the defaults give 'x y 2 6 7 4 5 8 8', with x and y
            // from KeyCommand. Names follow button order, and entry 9 is the device version that
            // LoadKeys and ClearCmd compare.
            string[] ctName = new string[10];
            ctName[0] = btnLeft.Text;
            ctName[1] = btnRight.Text;
            ctName[2] = btnMiddle.Text;
            ctName[3] = btnUpRoll.Text;
            ctName[4] = btnDownRoll.Text;
            ctName[5] = btnG1.Text;
            ctName[6] = btnG2.Text;
            ctName[7] = btnG3.Text;
            ctName[8] = btnG4.Text;
            ctName[9] = FrmMain.FrmMy._myHid.Version.ToString();
            //保存按键码和按键名字，按键码用空格间隔
            _myXml.EditKeys(m_sSeltCogDir, key_Code, ctName);

            //基础信息保存
            string[] setinfo = new string[7];
            // Fields 0 to 5 use the layout LoadSetup reads back: mode, wheel flag with line count,
            // two single values, five speeds and the DPI level.
            setinfo[0] = _conKeyVar[17].ToString();
            setinfo[1] = FrmMain.FrmMy.wheelvalue + " " + _conKeyVar[15];
            setinfo[2] = _conKeyVar[13].ToString();
            setinfo[3] = _conKeyVar[16].ToString();
            //鼠标速度，用空格间隔
            setinfo[4] = _conKeyVar[0] + " " + _conKeyVar[1] + " " + _conKeyVar[2] + " " + _conKeyVar[3] + " " + _conKeyVar[4];
            setinfo[5] = FrmMain.FrmMy.m_bdpilevel.ToString();
            // The report-rate code as SetupForm sets it (its radio buttons' tags 1..4) and reads it
            // back (SetRPRate).
            setinfo[6] = FrmMain.FrmMy.m_brprate.ToString();
            _myXml.EditSetup(m_sSeltCogDir, setinfo);
        }
        #region"============"

        /// <summary>
        /// Records what was last applied: the wheel slot codes from commandData, and the key slot
        /// codes and wheel mode from _conKeyVar.
        /// </summary>
        public void GetCurData()
        {
            this.m_nRollData[0] = commandData[5];
            this.m_nRollData[1] = commandData[6];
            this.m_nKeyData[0] = _conKeyVar[20];
            this.m_nKeyData[1] = _conKeyVar[21];
            this.m_nKeyData[2] = _conKeyVar[22];
            this.m_nKeyData[3] = _conKeyVar[23];
            this.m_nKeyData[4] = _conKeyVar[24];
            this.m_nPointerMode = _conKeyVar[17];
        }

        /// <summary>
        /// 转换键码
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        public int ConvertToSpecialIndex(int keyCode)
        {
            // Returns the modifier bit for a Windows virtual-key code. Left Ctrl, Shift, Alt and
            // Win take bits 0 to 3 and the right-hand ones bits 4 to 7, the layout of a USB HID
            // keyboard modifier byte. 0 means the code is not a listed modifier.
            switch (keyCode)
            {
                case 91: //lwin
                    return 0x08;
                case 92: //rwin
                    return 0x80;
                case 160: //lShift
                    return 0x02;
                case 161: //rShift
                    return 0x20;
                case 162: //lcontrol
                    return 0x01;
                case 163: //rcontrol
                    return 0x10;
                case 164: //lmenu
                    return 0x04;
                case 165: //rmenu
                    return 0x40;
                default:
                    return 0;
            }
        }

        #endregion

        /// <summary>
        /// 在本窗口按下鼠标时拖动主窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing on this control's background or on the mode panel drags the main window.
            _myCommon.MoveForm(FrmMain.FrmMy.Handle);
        }

        /// <summary>
        /// 设置本窗口的背景图片
        /// </summary>
        /// <returns></returns>
        private void SetImage()
        {
            this.BackgroundImage = FrmMain.FrmMy.CurCommandtabBack;
        }
        /// <summary>
        /// Each control gets its own Font instance with the given face and size, including the
        /// three context menus and their items.
        /// </summary>
        private void SetFont(float fontSize, string fontName)
        {
            //主界面
            this.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnAdd.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnPutin.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnPutout.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnPrint.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnAddCommand.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnDelAll.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnLeft.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnRight.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnMiddle.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnUpRoll.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnDownRoll.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnG1.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnG2.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnG3.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnG4.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            panelCommandName.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            configZero.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            configOne.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            configTwo.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            configThree.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            configFour.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            configFive.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            configSix.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            configSeven.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            CommandMenu.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ConfigMenu.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            MainMenu.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            toolStripDelCommandToolStripMenuItem.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            toolStripEditCommandToolStripMenuItem.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ToolStripDelConfig.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ToolStripEditConfig.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            toolStripEditMainItem.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            toolStripRestoreItem.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        }
        /// <summary>
        /// Localized texts come from fixed indexes in the main form's language list; the same index
        /// serves both delete items and both edit items.
        /// </summary>
        private void SetLanguage()
        {
            btnAdd.ToolTipText = FrmMain.FrmMy.liCurrentLan[13];
            btnPutin.ToolTipText = FrmMain.FrmMy.liCurrentLan[14];
            btnPutout.ToolTipText = FrmMain.FrmMy.liCurrentLan[15];
            btnPrint.ToolTipText = FrmMain.FrmMy.liCurrentLan[16];
            ToolStripDelConfig.Text = FrmMain.FrmMy.liCurrentLan[176];
            ToolStripEditConfig.Text = FrmMain.FrmMy.liCurrentLan[177];
            btnAddCommand.ToolTipText = FrmMain.FrmMy.liCurrentLan[13];
            btnDelAll.ToolTipText = FrmMain.FrmMy.liCurrentLan[17];
            toolStripDelCommandToolStripMenuItem.Text = FrmMain.FrmMy.liCurrentLan[176];
            toolStripEditCommandToolStripMenuItem.Text = FrmMain.FrmMy.liCurrentLan[177];
            toolStripEditMainItem.Text = FrmMain.FrmMy.liCurrentLan[177];
            toolStripRestoreItem.Text = FrmMain.FrmMy.liCurrentLan[178];
            SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
            SetImage();
        }

        private void picGif_Click(object sender, EventArgs e)
        {
            // Opens the light dialog with the colour index from picGif.Tag and the two LED states
            // read from the HID object.
            byte ledcolor = FrmMain.FrmMy._myHid.CurLEDOpen;
            byte ledWheelcolor = FrmMain.FrmMy._myHid.CurLEDWheelOpen;
            LightSetFrm = new LightSet(Convert.ToByte(picGif.Tag), ledcolor, ledWheelcolor);
            LightSetFrm._mycommandFrm = this;
            LightSetFrm.ShowDialog();
        }
        public void SetLightPic(byte colorIndex)
        {
            // The frame list is cleared and the animation dropped before the switch. An index
            // outside 1 to 8 therefore leaves the preview without animation, although it is still
            // stored in m_bledlevel.
            ledimagelist.Clear();
            picGif.animateImage = null;
            m_bledlevel = colorIndex;
            byte k = colorIndex;
            switch (k)
            {
                // Each case loads one GIF and its eight frames, hands the list to picGif and
                // starts the animation.
                case 1:
                    picGif.animateImage = new ControlExs.AnimateImage(global::ELTEDEX.Properties.Resources.gifRed);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Red1);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Red2);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Red3);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Red4);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Red5);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Red6);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Red7);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Red8);
                    picGif.liImg = ledimagelist;
                    picGif.setEventAndStart();
                    break;
                case 2:
                    picGif.animateImage = new ControlExs.AnimateImage(global::ELTEDEX.Properties.Resources.gifYellow);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Yellow1);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Yellow2);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Yellow3);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Yellow4);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Yellow5);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Yellow6);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Yellow7);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Yellow8);
                    picGif.liImg = ledimagelist;
                    picGif.setEventAndStart();
                    break;
                case 3:
                    picGif.animateImage = new ControlExs.AnimateImage(global::ELTEDEX.Properties.Resources.gifGreen);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Green1);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Green2);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Green3);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Green4);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Green5);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Green6);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Green7);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Green8);
                    picGif.liImg = ledimagelist;
                    picGif.setEventAndStart();
                    break;
                case 4:
                    picGif.animateImage = new ControlExs.AnimateImage(global::ELTEDEX.Properties.Resources.gifCyan);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Cyan1);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Cyan2);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Cyan3);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Cyan4);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Cyan5);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Cyan6);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Cyan7);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Cyan8);
                    picGif.liImg = ledimagelist;
                    picGif.setEventAndStart();
                    break;
                case 5:
                    picGif.animateImage = new ControlExs.AnimateImage(global::ELTEDEX.Properties.Resources.gifBlue);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Blue1);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Blue2);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Blue3);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Blue4);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Blue5);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Blue6);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Blue7);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Blue8);
                    picGif.liImg = ledimagelist;
                    picGif.setEventAndStart();
                    break;
                case 6:
                    picGif.animateImage = new ControlExs.AnimateImage(global::ELTEDEX.Properties.Resources.gifPurple);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Purple1);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Purple2);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Purple3);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Purple4);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Purple5);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Purple6);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Purple7);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Purple8);
                    picGif.liImg = ledimagelist;
                    picGif.setEventAndStart();
                    break;
                case 7:
                    picGif.animateImage = new ControlExs.AnimateImage(global::ELTEDEX.Properties.Resources.gifWhite);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.White1);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.White2);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.White3);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.White4);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.White5);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.White6);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.White7);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.White8);
                    picGif.liImg = ledimagelist;
                    picGif.setEventAndStart();
                    break;
                case 8:
                    picGif.animateImage = new ControlExs.AnimateImage(global::ELTEDEX.Properties.Resources.gifSeven);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Seven1);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Seven2);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Seven3);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Seven4);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Seven5);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Seven6);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Seven7);
                    ledimagelist.Add(global::ELTEDEX.Properties.Resources.Seven8);
                    picGif.liImg = ledimagelist;
                    picGif.setEventAndStart();
                    break;
            }
        }
        #endregion
    }
}
