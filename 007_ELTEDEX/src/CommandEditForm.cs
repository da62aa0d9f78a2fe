/*
 * Lets the user pick one command for a key from seven drop-down lists: mouse actions, hotkeys,
 * extra commands, media, macros, text strings and launch shortcuts. It returns the choice to the
 * owning CommandForm as a numeric code plus the item's display text. On Load it takes the
 * configuration directory from _mycommandFrm, fills the fixed lists from the language table and
 * the user lists from XML through XmlRW, then selects the entry matching the incoming data code.
 * Whenever one list gets a selection, its handler clears the other six. SaveData turns that
 * selection back into a code by adding a per-list base, and btnSure_Click dispatches on
 * m_naddcommandmode to edit, add, or edit-then-add through CommandForm. The "more" buttons open
 * child editors, and ReceveExData reloads one list and reselects after a child editor changes it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ELTEDEX.Properties;
using ELTEDEX.MainChildForms;
using ELTEDEX.MessageBox;
using CSkin;
using ControlExs;
using HIDClass.Entity.SColorfulLamp;
using HIDClass.Helper;
using HIDClass.Entity;

namespace ELTEDEX
{
    public partial class CommandEditForm : Form
    {
        /// <summary>
        /// Set by the parameterised constructor (true when keyTag is below 7) and passed to
        /// SetHookForm; in ReceveExData it decides whether an empty macro list restores the key's
        /// earlier command or falls back to left click.
        /// </summary>
        public bool openType = false;       //true为一键设置，false为宏自定义
        /// <summary>
        /// Created only by MoreBtn_Click for tag 0; FormClosing closes it if it exists.
        /// </summary>
        public SetHookForm sethookFrm;
        public SetTextForm settextFrm;
        public SetOpenForm setopenFrm;
        /// <summary>
        /// Macro records supplied by the caller; FLASHSIZE casts every element to
        /// CmdHookWholeEntity while searching by name, so an element of another type makes that
        /// foreach throw InvalidCastException.
        /// </summary>
        public ArrayList m_sKeyRecord;
        /// <summary>
        /// On entry, the key's current command code, which InitSelectIndex may decrement in place.
        /// After SaveData it holds the chosen entry's code, e.g. the third macro gives 102.
        /// </summary>
        public int data;
        /// <summary>
        /// Key index; compared with 5, 6 and 7 in this form and sent as keyTag + 1 to
        /// FindFLASHSize.
        /// </summary>
        public int keyTag;
        /// <summary>
        /// Display text of the chosen item, set by SaveData; sent with data to CommandForm and used
        /// as the macro name that FLASHSIZE looks up.
        /// </summary>
        public string _seleName;
        /// <summary>
        /// Owning command form; it must be assigned before the form loads, because Load reads its
        /// m_sSeltCogDir and confirm, the selection refreshes and the child dialogs all call into
        /// it.
        /// </summary>
        public CommandForm _mycommandFrm 
        {
            get;
            set;
        }
        XmlRW _myXml = new XmlRW();
        Common _myCommon = new Common();
        /// <summary>
        /// Entry counts from the latest XML read for macros, texts and launch shortcuts; InitCombo
        /// and ReceveExData refresh them before filling the lists.
        /// </summary>
        private int hooksnum = 0;
        private int textsnum = 0;
        private int opensnum = 0;
        public ArrayList krAll = new ArrayList(); //当前按键录制信息
        public int allhooksize = 0;                                 //当前宏总大小
        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and all child controls bottom to top in
        /// one double-buffered pass, which reduces flicker over the background image; the designer
        /// skips it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                {
                    cp.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                }
                return cp;
            }
        }
        /// <summary>
        /// Directory passed to every XmlRW read; it stays empty until Load copies it from
        /// _mycommandFrm, so InitCombo and ReceveExData only see real data after that.
        /// </summary>
        private string ExConfigXMLDir = string.Empty;
        #region 添加命令状态 - 0修改1添加
        /// <summary>
        /// 添加命令状态 - 1添加
        /// </summary>
        public int m_naddcommandmode = -1;
        #endregion
        #region 构造函数
        /// <summary>
        /// Builds the designer controls, then switches on custom painting; the parameterised
        /// constructor chains here first.
        /// </summary>
        public CommandEditForm()
        {
            InitializeComponent();
            SetFrmStyle();      //加载自定义窗体样式
        }
        #region 析构函数
        ~CommandEditForm()
        {       
        }
        #endregion
        /// <summary>
        /// UserPaint together with DoubleBuffer and AllPaintingInWmPaint paints the whole form
        /// off-screen inside WM_PAINT; ResizeRedraw forces a full repaint whenever the size
        /// changes.
        /// </summary>
        public void SetFrmStyle()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Runs the default constructor first, then records the key, its current code and the macro
        /// list. _mycommandFrm is not set here and must be assigned before the form is shown.
        /// </summary>
        public CommandEditForm(int kTag, int DataTem, ArrayList krAllInTem,int addcommandmode)
            : this()
        {
            keyTag = kTag;
            data = DataTem;
            m_sKeyRecord = krAllInTem;
            if (keyTag < 7)
                openType = true;
            else
                openType = false;
            m_naddcommandmode = addcommandmode;
        }
        #endregion
       
        #region 根据key值装载相关信息到下拉框内
        /// <summary>
        /// List positions double as command codes. SaveData adds each list's base to the selected
        /// index, so inserting an item in the middle of a fixed list shifts the code of every later
        /// item. The fixed entries come from liCurrentLan by index and from the DPI strings on
        /// FrmMain.
        /// </summary>
        private void InitCombo()
        {
            //鼠标功能项
            comboMouse.Items.AddRange(new object[]{
                FrmMain.FrmMy.liCurrentLan[47],                         //左键单击  0
                FrmMain.FrmMy.liCurrentLan[48],                         //右键单击
                FrmMain.FrmMy.liCurrentLan[49],                         //中键单击
                FrmMain.FrmMy.liCurrentLan[51],                         //向上滚动
                FrmMain.FrmMy.liCurrentLan[52],                         //向下滚动
                FrmMain.FrmMy.liCurrentLan[56],                         //双击
                FrmMain.FrmMy.liCurrentLan[57],                         //三击
                FrmMain.DPIA,                                           //DPI +
	            FrmMain.DPIJ,                                           //DPI -
                FrmMain.DPIloop});                                      //DPI循环

            //热键命令
            comboHotkey.Items.AddRange(new object[]{
                FrmMain.FrmMy.liCurrentLan[58],                     //WIN    
                FrmMain.FrmMy.liCurrentLan[59],                     //向前翻页
                FrmMain.FrmMy.liCurrentLan[60],                     //向后翻页
                FrmMain.FrmMy.liCurrentLan[61],                     //查找
                FrmMain.FrmMy.liCurrentLan[62],                     //放大
                FrmMain.FrmMy.liCurrentLan[63],                     //缩小
                FrmMain.FrmMy.liCurrentLan[64],                     //回车
                FrmMain.FrmMy.liCurrentLan[65],                     //资源管理器
                FrmMain.FrmMy.liCurrentLan[66],                     //关闭
                FrmMain.FrmMy.liCurrentLan[67]});                   //剪切

            //附加命令项
            comboExOrder.Items.AddRange(new object[]{
                FrmMain.FrmMy.liCurrentLan[68],                  //复制
                FrmMain.FrmMy.liCurrentLan[69],                  //粘贴
                FrmMain.FrmMy.liCurrentLan[70],                  //切换应用程序
                FrmMain.FrmMy.liCurrentLan[71],                  //打开“我的电脑”左侧菜单
                FrmMain.FrmMy.liCurrentLan[72],                  //打开快捷菜单
                FrmMain.FrmMy.liCurrentLan[73],                  //关闭程序
                FrmMain.FrmMy.liCurrentLan[74],                  //重绘界面
                FrmMain.FrmMy.liCurrentLan[188],              //同时按住WIN和M
                FrmMain.FrmMy.liCurrentLan[189],              //同时按住WIN和R
                FrmMain.FrmMy.liCurrentLan[190],             //使用win键的快捷键显示并搜索桌面文件或是网上搜索
                FrmMain.FrmMy.liCurrentLan[191],             //打开控制面板页面
                FrmMain.FrmMy.liCurrentLan[192]             //打开无线网卡模式
            });

            //多媒体命令项
            comboMedia.Items.AddRange(new object[]{
                FrmMain.FrmMy.liCurrentLan[75],					//播放/暂停
                FrmMain.FrmMy.liCurrentLan[76],               //停止
                FrmMain.FrmMy.liCurrentLan[77],                 //下一首
                FrmMain.FrmMy.liCurrentLan[78],				//上一首
                FrmMain.FrmMy.liCurrentLan[79],					//音量+
                FrmMain.FrmMy.liCurrentLan[80],					//音量-
                FrmMain.FrmMy.liCurrentLan[81],
                FrmMain.FrmMy.liCurrentLan[183],     //启动音乐播放器   
                FrmMain.FrmMy.liCurrentLan[184],    //打开windows资源管理器
                FrmMain.FrmMy.liCurrentLan[185],    //启动电子邮件客户端
                FrmMain.FrmMy.liCurrentLan[186],     //打开默认的浏览器主页 
                FrmMain.FrmMy.liCurrentLan[187]       //静音

            });

            //用户一键设置 其中包括组合键、字符串、宏
            //宏
            comboHook.Items.Clear();
            // ReadHooks both returns the count and fills liHookName; names are added in that
            // order, so macro i is stored later as code 100 + i.
            hooksnum = _myXml.ReadHooks(ExConfigXMLDir);
            if (hooksnum > 0)
            {
                for (int i = 0; i < hooksnum; i++)
                    comboHook.Items.Add(_myXml.liHookName[i]);
            }
            // Gives the drop-down 20 pixels per item, e.g. 6 macros give 120, and an empty list 10
            // pixels. Because IntegralHeight is off, the height is used as given.
            if (comboHook.Items.Count <= 0)
                comboHook.DropDownHeight = 10;
            else
                comboHook.DropDownHeight = (comboHook.Items.Count)*20;     //下拉框固定20个显示高度
            //文字串
            comboText.Items.Clear();
            // Unlike ReadHooks, ReadTexts and ReadOpens report their counts through TextsNum and
            // OpensNum, which must be read after the call.
            _myXml.ReadTexts(ExConfigXMLDir);
            textsnum = _myXml.TextsNum;
            if (textsnum > 0)
            {
                for (int i = 0; i < textsnum; i++)
                    comboText.Items.Add(_myXml.liTextName[i]);
            }
            if (comboText.Items.Count <= 0)
                comboText.DropDownHeight = 10;
            else
                comboText.DropDownHeight = (comboText.Items.Count) * 20;
            //快捷键
            comboOpen.Items.Clear();
            _myXml.ReadOpens(ExConfigXMLDir);
            opensnum = _myXml.OpensNum;
            if (opensnum > 0)
            {
                for (int i = 0; i < opensnum; i++)
                    comboOpen.Items.Add(_myXml.liOpenName[i]);
            }
            if (comboOpen.Items.Count <= 0)
                comboOpen.DropDownHeight = 10;
            else
                comboOpen.DropDownHeight = (comboOpen.Items.Count) * 20;
        }
        #endregion

        #region 初始化下拉框索引
        /// <summary>
        /// Decodes data into a selection in exactly one list and clears the rest, testing each
        /// Common.limit range in turn. A code in none of the ranges leaves every list as it was.
        /// Assigning an index past a list's item count throws ArgumentOutOfRangeException, so this
        /// must run after the lists are filled.
        /// </summary>
        private void InitSelectIndex()
        {
            if (data >= Common.limit[0] && data < Common.limit[1])
            {
                // Reverses SaveData's mouse mapping, where codes from 3 upward sit one above their
                // index: data 4 becomes index 3. The data field itself is changed, not a copy.
                if (data >= 3)
                    data--;
                comboMouse.SelectedIndex = data;//鼠标功能
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }
            // Extra commands use base 20, e.g. code 25 selects the sixth entry.
            if (data >= Common.limit[1] && data < Common.limit[2])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = data - 20;//扩充命令
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }
            // Media commands use base 40, e.g. code 41 selects the second entry.
            if(data>=Common.limit[2]&&data<Common.limit[3])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = data - 40;//多媒体命令
                comboHook.SelectedIndex = -1;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }
            // Hotkeys use base 60, even though their range is tested after the media range.
            if (data >= Common.limit[3] && data < Common.limit[4])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = data - 60;//热键命令
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }
            // Macros use base 100, e.g. code 102 selects the third macro; this throws if fewer
            // macros were read from XML.
            if (data >= Common.limit[5] && data < Common.limit[6])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = data - 100;//用户一键设置宏
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }
            // Text strings use base 200 and launch shortcuts use base 300.
            if (data >= Common.limit[6] && data < Common.limit[7])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboText.SelectedIndex = data - 200;//用户一键设置文本串
                comboOpen.SelectedIndex = -1;
            }
            if (data >= Common.limit[7] && data < Common.limit[8])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
                comboOpen.SelectedIndex = data - 300;//用户一键设置打开操作
            }
        }
        #endregion

        #region 加载焦点设置命令窗体
        /// <summary>
        /// The order matters: labels and fonts are set first, then the directory is copied, before
        /// InitCombo reads the XML, and InitCombo must fill the lists before InitSelectIndex
        /// selects in them.
        /// </summary>
        private void CommandEditForm_Load(object sender, EventArgs e)
        {
            SetLanguage();//加载语言包到控件
            BitmapRegion br = new BitmapRegion();
            BitmapRegion.CreateControlRegion(this, new Bitmap(FrmMain.FrmMy.CurCommandEditImg));

            ExConfigXMLDir = _mycommandFrm.m_sSeltCogDir;   //XML文件地址赋值

            InitCombo();//根据key值装载相关信息到下拉框内
            // After this, comboHook.Text holds the preselected macro name, or an empty string when
            // none is selected; the FindFLASHSize call below receives it together with keyTag + 1.
            InitSelectIndex();//初始化命令控件的默认选项

            //判断宏大小
            _mycommandFrm.FindFLASHSize(comboHook.Text, this.keyTag + 1);
        }
        #endregion

        #region 保存下拉索引
        /// <summary>
        /// Encodes the current selection as a command code. The bases are mouse 0 (skipping 3),
        /// extra 20, media 40, hotkey 60, macro 100, text 200 and shortcut 300. The checks run in
        /// sequence, so if several lists had a selection the last one would win; the selection
        /// handlers normally leave only one. With nothing selected, data and _seleName keep their
        /// previous values.
        /// </summary>
        private void SaveData()
        {
            if (comboMouse.SelectedIndex != -1)
            {
                // Index 2 stays 2 but index 3 becomes 4, so code 3 is never produced from this
                // list.
                if (comboMouse.SelectedIndex >= 3)
                    data = comboMouse.SelectedIndex + 1;
                else
                    data = comboMouse.SelectedIndex;
                _seleName = comboMouse.SelectedItem.ToString();
            }
            if (comboHotkey.SelectedIndex != -1)
            {
                data = comboHotkey.SelectedIndex + 60;
                _seleName = comboHotkey.SelectedItem.ToString();
            }
            if (comboExOrder.SelectedIndex != -1)
            {
                data = comboExOrder.SelectedIndex + 20;
                _seleName = comboExOrder.SelectedItem.ToString();
            }
            if (comboMedia.SelectedIndex != -1)
            {
                data = comboMedia.SelectedIndex + 40;
                _seleName = comboMedia.SelectedItem.ToString();
            }
            if (comboHook.SelectedIndex != -1)
            {
                // E.g. the second macro (index 1) becomes 101; InitSelectIndex subtracts the same
                // 100.
                data = 100 + comboHook.SelectedIndex;
                _seleName = comboHook.SelectedItem.ToString();
            }
            if (comboText.SelectedIndex != -1)
            {
                data = 200 + comboText.SelectedIndex;
                _seleName = comboText.SelectedItem.ToString();
            }
            if (comboOpen.SelectedIndex != -1)
            {
                data = 300 + comboOpen.SelectedIndex;
                _seleName = comboOpen.SelectedItem.ToString();
            }
        }
        #endregion

        /// <summary>
        /// 当选择滚轮功能时，是否关闭8档滚轮功能
        /// </summary>
        public void isPointerNormal()
        {
            // _conKeyVar[17] is handled here as 0 or 2. In state 0, giving key 5 any code but 6,
            // or key 6 any code but 7, moves it to 2 and passes the new value to the setup form's
            // RestoreWheelMode. This reads data, so it must run after SaveData.
            if (_mycommandFrm._conKeyVar[17] == 0)
            {
                if ((keyTag == 5 && data != 6) || (keyTag == 6 && data != 7))
                {
                    _mycommandFrm._conKeyVar[17] = 2;
                    FrmMain.FrmMy.setupFrm.RestoreWheelMode(_mycommandFrm._conKeyVar[17]);
                }
            }
            // This runs after the first block, so a switch to 2 made in the same call is acted on
            // at once. It only proceeds when CommandForm has one of its two pointer flags set.
            if (_mycommandFrm._conKeyVar[17] == 2)
            {
                if (_mycommandFrm.isUpPointNormal || _mycommandFrm.isDownPointNormal)
                {
                    if (keyTag == 5 && data == 6)
                    {
                        _mycommandFrm.commandData[5] = 6;
                    }
                    else if (keyTag == 6 && data == 7)
                    {
                        _mycommandFrm.commandData[6] = 7;
                    }
                    // The state returns to 0, with both flags cleared, only when key 5 holds 6 and
                    // key 6 holds 7 at the same time; e.g. setting key 5 to 6 while key 6 holds 4
                    // keeps state 2.
                    if (_mycommandFrm.commandData[5] == 6 && _mycommandFrm.commandData[6] == 7)
                    {
                        _mycommandFrm.isUpPointNormal = false;
                        _mycommandFrm.isDownPointNormal = false;
                        _mycommandFrm._conKeyVar[17] = 0;
                        FrmMain.FrmMy.setupFrm.RestoreWheelMode(_mycommandFrm._conKeyVar[17]);
                    }
                }
            }
        }
        #region 关闭按钮事件
        /// <summary>
        /// Shared by the close and cancel buttons; closing this way stores nothing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 检查当前宏是否超出
        /// </summary>
        public bool FLASHSIZE(string macroName)
        {
            // Searches the macro records for the first one whose HookName equals the name. With no
            // match it measures a freshly constructed entity instead. The result is false only
            // when hookWho.Count exceeds the device's FLASHSize, so a count equal to the limit,
            // e.g. 100 against 100, still passes.
            bool flag = true;
            HIDClass.Entity.CmdHookWholeEntity bSCHW = new HIDClass.Entity.CmdHookWholeEntity();//查找管理器中是否存在此宏

            foreach(HIDClass.Entity.CmdHookWholeEntity _schw in this.m_sKeyRecord)
            {
                if(macroName == _schw.HookName)
                {
                    bSCHW = _schw;
                    break;
                }
            }
            if (bSCHW.hookWho.Count > FrmMain.FrmMy._myHid.FLASHSize)
            {
                flag = false;
            }
            return flag;
        }
        #region 确认保存
        /// <summary>
        /// SaveData must run first so that data and _seleName reflect the lists before the mode
        /// switch hands them to CommandForm.
        /// </summary>
        private void btnSure_Click( object sender, EventArgs e)
        {
            bool flag = false;
            SaveData();
            switch (m_naddcommandmode)
            {
                case 0://修改
                    // When the size check passes, the choice is applied: ReveData stores it, the
                    // pointer state is updated, the name panel is emptied before LoadCmd rebuilds
                    // it from the configuration directory, and the file is saved. Control then
                    // falls through to the flash check below.
                    if (FLASHSIZE(_seleName))
                    {
                        _mycommandFrm.ReveData(keyTag, data, _seleName, m_sKeyRecord);//赋值到props
                        isPointerNormal();
                        _mycommandFrm.panelCommandName.Controls.Clear();
                        _mycommandFrm.LoadCmd(_mycommandFrm.m_sSeltCogDir);//重绘界面
                        _mycommandFrm.SaveFile(false);
                    }
                    else
                    {
                        // On a failed size check, the device lookup is left, the size is queried
                        // again for the macro shown in comboHook, and after a 100 ms pause the
                        // check is repeated.
                        FrmMain.FrmMy._myHid.ExitfindMyDevice();
                        _mycommandFrm.FindFLASHSize(this.comboHook.Text, this.keyTag + 1);
                        System.Threading.Thread.Sleep(100);
                        // A passing recheck applies the same steps as above but returns before the
                        // flash check and Close, so the dialog stays open.
                        if (FLASHSIZE(_seleName))
                        {
                            _mycommandFrm.ReveData(keyTag, data, _seleName, m_sKeyRecord);//赋值到props
                            isPointerNormal();
                            _mycommandFrm.panelCommandName.Controls.Clear();
                            _mycommandFrm.LoadCmd(_mycommandFrm.m_sSeltCogDir);//重绘界面
                            _mycommandFrm.SaveFile(false);
                            return;
                        }
                        else
                        {
                            // When the recheck also fails, a space-full message is shown and the
                            // method returns with nothing stored.
                            _mycommandFrm.commandMsgBox = new MyMessageBox("空间已满！", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                            _mycommandFrm.commandMsgBox.ShowDialog();
                            return;
                        }

                    }

                    // This runs only after a first-time size pass. If the device flash cannot take
                    // the write, the key index held in picCommon.Tag goes to RestoreSelectedKey
                    // after the message; Convert.ToInt16 turns a null Tag into 0. Otherwise the
                    // dialog closes.
                    if (!FrmMain.FrmMy.FlashCanWrite())
                    {
                        int j = Convert.ToInt16(_mycommandFrm.picCommon.Tag);
                        _mycommandFrm.commandMsgBox = new MyMessageBox("空间已满！", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                        _mycommandFrm.commandMsgBox.ShowDialog();
                        _mycommandFrm.RestoreSelectedKey(j);
                    }
                    else
                    {
                        Close();
                    }
                  
                    break;
                // Adding closes the dialog only when addCommand reports success; on false it stays
                // open.
                case 1://添加
                    flag = _mycommandFrm.addCommand(data, _seleName);
                    if (flag == true)
                        Close();
                    break;
                // Tries to edit the key's existing command first and falls back to adding; the
                // dialog closes if either call succeeds.
                case 2://从键位修改添加
                    flag = _mycommandFrm.editCommand(data, _seleName);
                    if (flag == true)
                        Close();
                    else
                    {
                        flag = _mycommandFrm.addCommand(data, _seleName);
                        if (flag == true)
                            Close();
                    }
                    break;
                case 3://添加复制录制的宏
                    flag = _mycommandFrm.addCommand(data, _seleName);
                    if (flag == true)
                        Close();
                    break;
            }
        }
        #endregion

        #region 鼠标下拉框事件
        /// <summary>
        /// Keeps a single active list: a real selection clears the other six and repaints them,
        /// since they are owner-drawn. Each cleared list raises its own SelectedIndexChanged, but
        /// its guard returns at once for -1, so the handlers never chain. This also fires when
        /// InitSelectIndex or ReceveExData set an index.
        /// </summary>
        private void comboMouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboMouse.SelectedIndex != -1)
            {
                comboHotkey.SelectedIndex = -1;
                comboHotkey.Invalidate();
                comboExOrder.SelectedIndex = -1;
                comboExOrder.Invalidate();
                comboMedia.SelectedIndex = -1;
                comboMedia.Invalidate();
                comboHook.SelectedIndex = -1;
                comboHook.Invalidate();
                comboText.SelectedIndex = -1;
                comboText.Invalidate();
                comboOpen.SelectedIndex = -1;
                comboOpen.Invalidate();
            }
        }
        #endregion

        #region 热键命令下拉框事件
        /// <summary>
        /// Same exclusion as the mouse handler, keeping the hotkey selection.
        /// </summary>
        private void comboHotkey_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboHotkey.SelectedIndex != -1)
            {
                comboMouse.SelectedIndex = -1;
                comboMouse.Invalidate();
                comboExOrder.SelectedIndex = -1;
                comboExOrder.Invalidate();
                comboMedia.SelectedIndex = -1;
                comboMedia.Invalidate();
                comboHook.SelectedIndex = -1;
                comboHook.Invalidate();
                comboText.SelectedIndex = -1;
                comboText.Invalidate();
                comboOpen.SelectedIndex = -1;
                comboOpen.Invalidate();
            }
        }
        #endregion

        #region 附加命令下拉框事件
        /// <summary>
        /// Same exclusion, keeping the extra-command selection.
        /// </summary>
        private void comboExOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboExOrder.SelectedIndex != -1)
            {
                comboMouse.SelectedIndex = -1;
                comboMouse.Invalidate();
                comboHotkey.SelectedIndex = -1;
                comboHotkey.Invalidate();
                comboMedia.SelectedIndex = -1;
                comboMedia.Invalidate();
                comboHook.SelectedIndex = -1;
                comboHook.Invalidate();
                comboText.SelectedIndex = -1;
                comboText.Invalidate();
                comboOpen.SelectedIndex = -1;
                comboOpen.Invalidate();
            }
        }
        #endregion

        #region 多媒体命令下拉框事件
        /// <summary>
        /// Same exclusion, keeping the media selection.
        /// </summary>
        private void comboMedia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboMedia.SelectedIndex != -1)
            {
                comboMouse.SelectedIndex = -1;
                comboMouse.Invalidate();
                comboHotkey.SelectedIndex = -1;
                comboHotkey.Invalidate();
                comboExOrder.SelectedIndex = -1;
                comboExOrder.Invalidate();
                comboHook.SelectedIndex = -1;
                comboHook.Invalidate();
                comboText.SelectedIndex = -1;
                comboText.Invalidate();
                comboOpen.SelectedIndex = -1;
                comboOpen.Invalidate();
            }
        }

        #endregion

        #region 键盘宏下拉框事件
        /// <summary>
        /// Same exclusion, keeping the macro selection; ReceveExData relies on it after reselecting
        /// a macro.
        /// </summary>
        private void comboHook_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboHook.SelectedIndex != -1)
            {
                comboMouse.SelectedIndex = -1;
                comboMouse.Invalidate();
                comboHotkey.SelectedIndex = -1;
                comboHotkey.Invalidate();
                comboExOrder.SelectedIndex = -1;
                comboExOrder.Invalidate();
                comboMedia.SelectedIndex = -1;
                comboMedia.Invalidate();
                comboText.SelectedIndex = -1;
                comboText.Invalidate();
                comboOpen.SelectedIndex = -1;
                comboOpen.Invalidate();
            }
        }
        #endregion

        #region 快捷文本串下拉框事件
        /// <summary>
        /// Same exclusion, keeping the text-string selection.
        /// </summary>
        private void comboText_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboText.SelectedIndex != -1)
            {
                comboMouse.SelectedIndex = -1;
                comboMouse.Invalidate();
                comboHotkey.SelectedIndex = -1;
                comboHotkey.Invalidate();
                comboExOrder.SelectedIndex = -1;
                comboExOrder.Invalidate();
                comboMedia.SelectedIndex = -1;
                comboMedia.Invalidate();
                comboHook.SelectedIndex = -1;
                comboHook.Invalidate();
                comboOpen.SelectedIndex = -1;
                comboOpen.Invalidate();
            }
        }
        #endregion

        #region 快捷键下拉框事件
        /// <summary>
        /// Same exclusion, keeping the launch-shortcut selection.
        /// </summary>
        private void comboOpen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboOpen.SelectedIndex != -1)
            {
                comboMouse.SelectedIndex = -1;
                comboMouse.Invalidate();
                comboHotkey.SelectedIndex = -1;
                comboHotkey.Invalidate();
                comboExOrder.SelectedIndex = -1;
                comboExOrder.Invalidate();
                comboMedia.SelectedIndex = -1;
                comboMedia.Invalidate();
                comboHook.SelectedIndex = -1;
                comboHook.Invalidate();
                comboText.SelectedIndex = -1;
                comboText.Invalidate();
            }
        }
        #endregion

        #region 【更多】一键设置按钮跳转处理事件
        private void MoreBtn_Click(object sender, EventArgs e)
        {
            // The designer sets Tag to "0" on the macro button, "1" on the text button and "2" on
            // the shortcut button; Convert.ToInt16 parses it, and any other value matches no case.
            // The text and shortcut buttons start hidden.
            ImageButton pb = (ImageButton)sender;
            int a = Convert.ToInt16(pb.Tag);
            switch (a)
            {
                // Each child dialog is shown modally and gets references to this form and to the
                // command form; only the macro dialog also receives the macro records and
                // openType.
                case 0://宏对话框
                    sethookFrm = new SetHookForm(m_sKeyRecord, openType);
                    sethookFrm._mycommandeditFrm = this;
                    sethookFrm._mycommandFrm = this._mycommandFrm;
                    sethookFrm.ShowDialog();
                    break;
                case 1://文本串对话框
                    settextFrm = new SetTextForm();
                    settextFrm._mycommandeditFrm = this;
                    settextFrm._mycommandFrm = this._mycommandFrm;
                    settextFrm.ShowDialog();
                    break;
                case 2://应用程序快捷键对话框
                    setopenFrm = new SetOpenForm();
                    setopenFrm._mycommandeditFrm = this;
                    setopenFrm._mycommandFrm = this._mycommandFrm;
                    setopenFrm.ShowDialog();
                    break;
            }
        }
        #endregion

        #region 新添或修改数据接收处理
        /// <summary>
        /// Reloads one user list from XML: 0 macros, 1 texts, 2 launch shortcuts. It then selects
        /// selectIndex, whose setter runs the exclusion handler. When the list has become empty, it
        /// restores or resets the key's command instead.
        /// </summary>
        public void ReceveExData(int ExType,int selectIndex)
        {
            switch (ExType)
            {
                case 0://右事件处理-宏
                    comboHook.Items.Clear();
                    hooksnum = _myXml.ReadHooks(ExConfigXMLDir);
                    if (hooksnum > 0)
                    {
                        for (int i = 0; i < hooksnum; i++)
                            comboHook.Items.Add(_myXml.liHookName[i]);
                        // -1 picks the last macro, e.g. with 4 macros index 3; an index at or past
                        // the count throws ArgumentOutOfRangeException.
                        if (selectIndex == -1)
                            selectIndex = hooksnum - 1;
                        comboHook.SelectedIndex = selectIndex;    //设置下拉框索引
                        if (comboHook.Items.Count <= 0)
                            comboHook.DropDownHeight = 10;
                        else
                            comboHook.DropDownHeight = (comboHook.Items.Count) * 20;
                    }
                    else //无宏下 结束时未找到宏
                    {
                        // With no macros left, a key whose openType is set gets its earlier code
                        // back from RestoreSelectedKey, which InitSelectIndex then redisplays. Any
                        // other key falls back to the first mouse entry, whose handler clears the
                        // other lists. The file is saved in both cases.
                        this.comboHook.DropDownHeight = 10;
                        if (openType == true)  //快捷方式无宏时恢复 以前数据
                        {
                            data = _mycommandFrm.RestoreSelectedKey(keyTag);
                            InitSelectIndex();
                        }
                        else
                        {
                            comboMouse.SelectedIndex = 0;//将还没改命令的转为左键
                        }
                        _mycommandFrm.SaveFile(false);
                    }
                    break;
                case 1://宏右事件处理-文本
                    comboText.Items.Clear();
                    _myXml.ReadTexts(ExConfigXMLDir);
                    textsnum = _myXml.TextsNum;
                    if (textsnum > 0)
                    {
                        for (int j = 0; j < textsnum; j++)
                            comboText.Items.Add(_myXml.liTextName[j]);
                        // Unlike the macro case, -1 is applied as given and leaves no text string
                        // selected.
                        comboText.SelectedIndex = selectIndex;    //设置下拉框索引
                        if (comboText.Items.Count <= 0)
                            comboText.DropDownHeight = 10;
                        else
                            comboText.DropDownHeight = (comboText.Items.Count) * 20;
                    }
                    else
                    {//快捷建时 无文本串恢复 以前数据 结束时未选中文本串
                        // An empty text list is only handled for keys with keyTag below 7, by
                        // restoring and saving the earlier command; other keys keep their current
                        // selection and drop-down height.
                        if (keyTag < 7)
                        {
                            comboText.DropDownHeight = 10;
                            data = _mycommandFrm.RestoreSelectedKey(keyTag);
                            _mycommandFrm.SaveFile(false);
                            InitSelectIndex();
                        }    
                    }
                    break;
                case 2://宏右事件处理-快捷操作
                    comboOpen.Items.Clear();
                    _myXml.ReadOpens(ExConfigXMLDir);
                    opensnum = _myXml.OpensNum;
                    if (opensnum > 0)
                    {
                        for (int k = 0; k < opensnum; k++)
                            comboOpen.Items.Add(_myXml.liOpenName[k]);
                        comboOpen.SelectedIndex = selectIndex;    //设置下拉框索引
                        if (comboOpen.Items.Count <= 0)
                            comboOpen.DropDownHeight = 10;
                        else
                            comboOpen.DropDownHeight = (comboOpen.Items.Count) * 20;
                    }
                    else
                    { //快捷建时 无应用程序快捷键恢复 以前数据 结束时未选中快捷键
                        // Unlike the text case, an empty shortcut list restores and saves the
                        // earlier command for every key, whatever keyTag is.
                        this.comboOpen.DropDownHeight = 10;
                        data = _mycommandFrm.RestoreSelectedKey(keyTag);
                        _mycommandFrm.SaveFile(false);
                        InitSelectIndex();
                    }
                    break;
            }
        }
        #endregion

        #region 左键按下哪都可以拖动窗体
        private void CommandEditForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Lets the borderless form be dragged; the designer wires this to the form and to
            // every label, and it reacts to any mouse button.
            _myCommon.MoveForm(this.Handle);
        }
        #endregion

        #region 加载语言
        private void SetImage()
        {
            BackgroundImage = FrmMain.FrmMy.CurCommandEditImg;
        }
        /// <summary>
        /// Gives every label, list and both text buttons a new Font of the configured name and
        /// size, using GDI charset 134 (GB2312) as the designer does.
        /// </summary>
        private void SetFont(float fontSize, string fontName)
        {
            this.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            labMouse.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            labHotkey.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            labExOrder.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            labMedia.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            labHook.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            labOpen.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            labText.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            comboMouse.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            comboHotkey.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            comboExOrder.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            comboMedia.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            comboHook.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            comboOpen.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            comboText.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            btnSure.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
            btnCancel.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
        }
        //加载语言包到控件
        private void SetLanguage()
        {
            // Label and button captions come from liCurrentLan by fixed index: labOpen takes 44
            // and labText 45. The font is applied afterwards.
            labMouse.Text = FrmMain.FrmMy.liCurrentLan[39] ;
            labHotkey.Text = FrmMain.FrmMy.liCurrentLan[40];
            labExOrder.Text =FrmMain.FrmMy.liCurrentLan[41] ;
            labMedia.Text = FrmMain.FrmMy.liCurrentLan[42];
            labHook.Text = FrmMain.FrmMy.liCurrentLan[43];
            labOpen.Text = FrmMain.FrmMy.liCurrentLan[44];
            labText.Text = FrmMain.FrmMy.liCurrentLan[45];
            btnSure.Text = FrmMain.FrmMy.liCurrentLan[85] ;
            btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86] ;
            SetFont( FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
        }
        #endregion
        private void CommandEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the macro dialog is closed here, and only if MoreBtn_Click created it; the text
            // and shortcut dialogs are not touched.
            if (this.sethookFrm != null)
            {
                sethookFrm.Close();
            }           
        }
    }
}
