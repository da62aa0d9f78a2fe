/*
 * Lets the user give one key a single command, picked from seven drop-down categories. The choice
 * is stored as one integer, data, by adding a fixed offset per category: mouse 0, extra 20, media
 * 40, hotkey 60, macro 100, text 200, open 300. The owning CommandForm must be assigned to
 * _mycommandFrm before the form loads. Load takes the configuration directory from it and fills
 * the macro, text and open lists from that directory's XML, then decodes data into a selection.
 * Selecting an item clears the other combos, and OK encodes the selection and passes it to
 * CommandForm through ReveData, addCommand or editCommand, chosen by m_naddcommandmode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using CommonEntity;
using HIDClass;
using ControlExs;
using ELTEDEX.Properties;
using HIDClass.Entity;
using ELTEDEX.MessageBox;

namespace ELTEDEX
{
    /// <summary>
    /// Borderless dialog drawn on a skin image; it has no title bar, so it is moved through
    /// mouse-down on its background and labels.
    /// </summary>
    public class CommandEditForm : Form
    {
        /// <summary>
        /// Encoded command for the key: on entry the code to preselect, after OK the code of the
        /// chosen item; e.g. media item 2 becomes 42 and macro item 0 becomes 100.
        /// </summary>
        public int data = 0;
        /// <summary>
        /// Index of the key being edited. Keys 3 and 4 get an extra mouse item, keys 5 and 6 take
        /// part in the wheel-mode bookkeeping in isPointerNormal, and keyTag + 1 is passed to
        /// FindFLASHSize on load.
        /// </summary>
        public int keyTag = 0;
        public ArrayList krAll = new ArrayList();
        string ExConfigXMLDir = string.Empty;
        int hooksnum = 0;
        int textsnum = 0;
        int opensnum = 0;
        /// <summary>
        /// Selects what OK does: 0 stores the key through ReveData and saves, 1 and 3 call
        /// addCommand, 2 calls editCommand. The default -1 matches no case, so OK then only runs
        /// SaveData and the form stays open.
        /// </summary>
        public int m_naddcommandmode = -1;
        public int allhooksize = 0;
        /// <summary>
        /// Macro records that FLASHSIZE searches by HookName, and that are passed on to ReveData
        /// and SetHookForm. The foreach there casts each element to CmdHookWholeEntity, so the list
        /// must hold only that type.
        /// </summary>
        public ArrayList m_sKeyRecord;
        /// <summary>
        /// Display text of the item picked in SaveData; it stays as it was when no combo has a
        /// selection.
        /// </summary>
        public string _seleName;
        private CommandForm ac;
        /// <summary>
        /// Owning command form; it must be set before Load, which reads m_sSeltCogDir and calls
        /// FindFLASHSize through it.
        /// </summary>
        public CommandForm _mycommandFrm
        {
            set { ac = value; }
            get { return ac; }
        }
        /// <summary>
        /// Shared XML reader. Each Read call refills its name lists, and the combos index those
        /// lists by the count just read, so a count and its list must come from the same call.
        /// </summary>
        private XmlRW _myXml = new XmlRW();
        private Common _myCommon = new Common();
        public ELTEDEX.MainChildForms.SetHookForm sethookFrm;
        public ELTEDEX.MainChildForms.SetTextForm settextFrm;
        public ELTEDEX.MainChildForms.SetOpenForm setopenFrm;
        /// <summary>
        /// Designer setup runs first so the controls exist before the paint style flags are
        /// applied.
        /// </summary>
        public CommandEditForm()
        {
            InitializeComponent();
            SetFrmStyle();
        }

        ~CommandEditForm()
        {
        }


        /// <summary>
        /// 设置皮肤类型，使其在更换皮肤时不出现白屏
        /// </summary>
        public void SetFrmStyle()
        {
            // Owner painting with double buffering and a full repaint on resize, so a skin change
            // redraws the whole form at once instead of showing a blank frame.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        #region 窗体双缓冲
        /// <summary> 
        /// 重绘窗体 
        /// </summary> 
        protected override CreateParams CreateParams
        {
            get
            {
                // Adds WS_EX_COMPOSITED (0x02000000), which has Windows paint the form and all its
                // children double-buffered in one pass; it is skipped at design time so the
                // designer renders normally.
                CreateParams handleParam = base.CreateParams;
                if (!this.DesignMode)
                    handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }
        #endregion

        /// <summary>
        /// Takes the key index, its current command code, the macro records and the command mode.
        /// The parameterless constructor runs first to build the controls; the combos are filled
        /// later, on Load.
        /// </summary>
        public CommandEditForm(int kTag, int DataTem, ArrayList krAllInTem, int addcommandmode)
            : this()
        {
            keyTag = kTag;
            data = DataTem;
            m_sKeyRecord = krAllInTem;
            m_naddcommandmode = addcommandmode;
        }

        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        void InitCombo()
        {
            #region 鼠标功能
            // Keys 3 and 4 get an eighth mouse item, language entry 118. Because code 3 is
            // skipped, their eight items encode as 0, 1, 2 and 4 to 8, and other keys' seven items
            // as 0, 1, 2 and 4 to 7.
            if (keyTag == 3 || keyTag == 4)
            {
                comboMouse.Items.AddRange(new object[] {
                FrmMain.FrmMy.liCurrentLan[47],//"左键单击",//0
                FrmMain.FrmMy.liCurrentLan[48],//"左键双击",//1
                FrmMain.FrmMy.liCurrentLan[49],//"右键单击",//2
                FrmMain.FrmMy.liCurrentLan[51],//"中键单击",//3

                FrmMain.FrmMy.liCurrentLan[52],//"后退",
                FrmMain.FrmMy.liCurrentLan[56],//"慢速双击",
                FrmMain.FrmMy.liCurrentLan[57],//"中速双击",
                FrmMain.FrmMy.liCurrentLan[118]//鼠标关闭
                });
            }
            else
            {
                comboMouse.Items.AddRange(new object[] {
                FrmMain.FrmMy.liCurrentLan[47],//"左键单击",//0
                FrmMain.FrmMy.liCurrentLan[48],//"左键双击",//1
                FrmMain.FrmMy.liCurrentLan[49],//"右键单击",//2
                FrmMain.FrmMy.liCurrentLan[51],//"中键单击",//3

                FrmMain.FrmMy.liCurrentLan[52],//"后退",
                FrmMain.FrmMy.liCurrentLan[56],//"慢速双击",
                FrmMain.FrmMy.liCurrentLan[57]//"中速双击",                
                });
            }

            #endregion

            #region 热键命令
            // Hotkey index i is stored as 60 + i, so these ten entries give codes 60 to 69; item
            // order is part of the stored format.
            comboHotkey.Items.AddRange(new object[] {
                FrmMain.FrmMy.liCurrentLan[58],//"桌面",//0
                FrmMain.FrmMy.liCurrentLan[59],//"后退",
                FrmMain.FrmMy.liCurrentLan[60],//"加载/取消加载",
                FrmMain.FrmMy.liCurrentLan[61],//"媒体",
                FrmMain.FrmMy.liCurrentLan[62],//"打印屏幕",
                FrmMain.FrmMy.liCurrentLan[63],//"查找",
                FrmMain.FrmMy.liCurrentLan[64],//"邮件",
                FrmMain.FrmMy.liCurrentLan[65],//"浏览器",
                FrmMain.FrmMy.liCurrentLan[66],//"用户主页",
                FrmMain.FrmMy.liCurrentLan[67]//"计算器"
            });
            #endregion

            #region 附加命令
            // Extra command index i is stored as 20 + i, so these twelve entries give codes 20 to
            // 31.
            comboExOrder.Items.AddRange(new object[] {
                FrmMain.FrmMy.liCurrentLan[68],//"音量增大",//0
                FrmMain.FrmMy.liCurrentLan[69],//"音量减小",
                FrmMain.FrmMy.liCurrentLan[70],//"上一曲",
                FrmMain.FrmMy.liCurrentLan[71],//"下一曲",
                FrmMain.FrmMy.liCurrentLan[72],//"播放暂停",
                FrmMain.FrmMy.liCurrentLan[73],//"强制单击",
                FrmMain.FrmMy.liCurrentLan[74],//"打开窗口",
                FrmMain.FrmMy.liCurrentLan[188],//"鼠标上滚轮",
                FrmMain.FrmMy.liCurrentLan[189],//"鼠标下滚轮",
                FrmMain.FrmMy.liCurrentLan[190],//"快速扫描",
                FrmMain.FrmMy.liCurrentLan[191],//"均速扫描",
                FrmMain.FrmMy.liCurrentLan[192]//"累加一次键盘宏"
            });
            #endregion

            #region 媒体命令
            // Media index i is stored as 40 + i, so these twelve entries give codes 40 to 51.
            comboMedia.Items.AddRange(new object[] {
                FrmMain.FrmMy.liCurrentLan[75],//"音乐",//0
                FrmMain.FrmMy.liCurrentLan[76],//"视频",
                FrmMain.FrmMy.liCurrentLan[77],//"录音",
                FrmMain.FrmMy.liCurrentLan[78],//"图片",
                FrmMain.FrmMy.liCurrentLan[79],//"邮件",
                FrmMain.FrmMy.liCurrentLan[80],//"文件1",
                FrmMain.FrmMy.liCurrentLan[81],//"文件2",
                FrmMain.FrmMy.liCurrentLan[183],//"截屏",
                FrmMain.FrmMy.liCurrentLan[184],//"截取长截屏",
                FrmMain.FrmMy.liCurrentLan[185],//"录制30S视频",
                FrmMain.FrmMy.liCurrentLan[186],//"录制自定义长度视频",
                FrmMain.FrmMy.liCurrentLan[187]//"终止录制自定义长度视频"
            });
#endregion
            #region 键盘宏
            comboHook.Items.Clear();
            // ReadHooks returns the count and fills liHookName; the loop reads the first hooksnum
            // names, so the list must hold at least that many.
            hooksnum = _myXml.ReadHooks(ExConfigXMLDir);

            if (hooksnum > 0)
            {
                for (int i = 0; i < hooksnum; i++)
                {
                    comboHook.Items.Add(_myXml.liHookName[i]);
                }
            }
            // Drop-down height is 20 pixels per item, so 6 macros give 120; an empty list gets a
            // fixed height of 10.
            if (comboHook.Items.Count > 0)
            {
                comboHook.DropDownHeight = comboHook.Items.Count * 20;
            }
            else
            {
                comboHook.DropDownHeight = 10;
            }
            #endregion

            #region 快捷文本
            comboText.Items.Clear();
            _myXml.ReadTexts(ExConfigXMLDir);
            // Unlike ReadHooks, the text and open readers return no count; it is read from
            // TextsNum and OpensNum after the call.
            textsnum = _myXml.TextsNum;
            if (textsnum > 0)
            {
                for (int i = 0; i < textsnum; i++)
                {
                    comboText.Items.Add(_myXml.liTextName[i]);
                }
            }
            if (comboText.Items.Count > 0)
            {
                comboText.DropDownHeight = comboText.Items.Count * 20;
            }
            else
            {
                comboText.DropDownHeight = 10;
            }
            #endregion

            #region 快捷键
            comboOpen.Items.Clear();
            _myXml.ReadOpens(ExConfigXMLDir);
            opensnum = _myXml.OpensNum;
            if (opensnum > 0)
            {
                for (int i = 0; i < opensnum; i++)
                {
                    comboOpen.Items.Add(_myXml.liOpenName[i]);
                }
            }
            if (comboOpen.Items.Count > 0)
            {
                comboOpen.DropDownHeight = comboOpen.Items.Count * 20;
            }
            else
            {
                comboOpen.DropDownHeight = 10;
            }
            #endregion
        }

        /// <summary>
        /// 初始化下拉框的选中项
        /// </summary>
        void InitSelectIndex()
        {
            // Decodes data into a combo selection using the range bounds in Common.limit. Each
            // branch selects one combo and clears the other six. A value in the limit[4] to
            // limit[5] range, or outside every range, leaves all combos as they were.
            if (data >= Common.limit[0] && data < Common.limit[1])
            {
                // Mouse codes skip 3, so a code of 3 or more sits one index lower; e.g. data 5
                // selects index 4. This rewrites the field itself, and SaveData adds the 1 back.
                if (data >= 3)
                {
                    data = data - 1;
                }
                comboMouse.SelectedIndex = data;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }

            // Extra commands start at 20, so data 25 selects index 5. The later branches subtract
            // 40, 60, 100, 200 and 300 in the same way, matching the offsets in SaveData.
            if (data >= Common.limit[1] && data < Common.limit[2])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = data - 20;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }

            if (data >= Common.limit[2] && data < Common.limit[3])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = data - 40;
                comboHook.SelectedIndex = -1;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }

            if (data >= Common.limit[3] && data < Common.limit[4])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = data - 60;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }

            // Macro codes map straight to list position, e.g. 103 selects the fourth macro. The
            // macro list must already be filled, because an index past the item count makes the
            // ComboBox throw.
            if (data >= Common.limit[5] && data < Common.limit[6])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = data - 100;
                comboOpen.SelectedIndex = -1;
                comboText.SelectedIndex = -1;
            }

            if (data >= Common.limit[6] && data < Common.limit[7])
            {
                comboMouse.SelectedIndex = -1;
                comboHotkey.SelectedIndex = -1;
                comboExOrder.SelectedIndex = -1;
                comboMedia.SelectedIndex = -1;
                comboHook.SelectedIndex = -1;
                comboText.SelectedIndex = data - 200;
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
                comboOpen.SelectedIndex = data - 300;
            }
        }

        /// <summary>
        /// Order matters here. Texts and fonts come first, then the skin region. The configuration
        /// directory must be set before InitCombo reads the XML lists, and InitSelectIndex needs
        /// those lists filled.
        /// </summary>
        private void CommandEditForm_Load(object sender, EventArgs e)
        {
            SetLanguage();
            BitmapRegion bitmap = new BitmapRegion();
            BitmapRegion.CreateControlRegion(this, new Bitmap(FrmMain.FrmMy.CurCommandEditImg));
            ExConfigXMLDir = _mycommandFrm.m_sSeltCogDir;
            InitCombo();
            InitSelectIndex();
            // Passes the preselected macro's text and the one-based key number to
            // CommandForm.FindFLASHSize.
            _mycommandFrm.FindFLASHSize(comboHook.Text, keyTag + 1);

        }


        /// <summary>
        /// Encodes the selection back into data and _seleName. The blocks run in order and each
        /// overwrites the last, but the combo handlers keep at most one selection, so only one
        /// applies. With nothing selected, data keeps the value InitSelectIndex left and _seleName
        /// is unchanged.
        /// </summary>
        void SaveData()
        {
            #region 鼠标功能
            if (comboMouse.SelectedIndex != -1)
            {
                // Mirrors InitSelectIndex: index 3 and up gain 1, so index 3 becomes code 4 and
                // code 3 is never produced.
                if (comboMouse.SelectedIndex >= 3)
                {
                    data = comboMouse.SelectedIndex + 1;
                }
                else
                {
                    data = comboMouse.SelectedIndex;
                }
                _seleName = comboMouse.SelectedItem.ToString();
            }
            #endregion

            #region 热键命令
            if (comboHotkey.SelectedIndex != -1)
            {
                data = comboHotkey.SelectedIndex + 60;
                _seleName = comboHotkey.SelectedItem.ToString();
            }
            #endregion

            #region 附加命令
            if (comboExOrder.SelectedIndex != -1)
            {
                data = comboExOrder.SelectedIndex + 20;
                _seleName = comboExOrder.SelectedItem.ToString();
            }
            #endregion

            #region 媒体命令
            if (comboMedia.SelectedIndex != -1)
            {
                data = comboMedia.SelectedIndex + 40;
                _seleName = comboMedia.SelectedItem.ToString();
            }
            #endregion

            #region 键盘宏
            if (comboHook.SelectedIndex != -1)
            {
                data = 100 + comboHook.SelectedIndex;
                _seleName = comboHook.SelectedItem.ToString();
            }
            #endregion

            #region 快捷文本
            if (comboText.SelectedIndex != -1)
            {
                data = 200 + comboText.SelectedIndex;
                _seleName = comboText.SelectedItem.ToString();
            }
            #endregion

            #region 快捷键
            if (comboOpen.SelectedIndex != -1)
            {
                data = 300 + comboOpen.SelectedIndex;
                _seleName = comboOpen.SelectedItem.ToString();
            }
            #endregion
        }
        //判断鼠标模式是否是普通模式 
        public void isPointerNormal()
        {
                // Tracks wheel mode in _conKeyVar[17]. From mode 0 it moves to 2 as soon as key 5
                // is given something other than code 6, or key 6 something other than code 7, and
                // RestoreWheelMode is told the new mode.
                if (_mycommandFrm._conKeyVar[17] == 0)
                {
                    if ((keyTag == 5 && data != 6) || (keyTag == 6 && data != 7))
                    {
                        _mycommandFrm._conKeyVar[17] = 2;
                        //恢复鼠标模式
                        FrmMain.FrmMy.setupFrm.RestoreWheelMode(_mycommandFrm._conKeyVar[17]);
                    }
                }
                // In mode 2, once an up or down flag on CommandForm is set, giving key 5 code 6 or
                // key 6 code 7 is recorded in commandData. Both blocks can run in one call,
                // because the first may just have set mode 2.
                if (_mycommandFrm._conKeyVar[17] == 2)
                {
                    if (_mycommandFrm.isUpPointNormal == true ||
                         _mycommandFrm.isDownPointNormal == true)
                    {
                        if (keyTag == 5 && data == 6)
                        {
                            _mycommandFrm.commandData[5] = 6;
                        }
                        else if (keyTag == 6 && data == 7)
                        {
                            _mycommandFrm.commandData[6] = 7;
                        }
                        // Mode 0 returns only when both keys are back on their codes, 6 in
                        // commandData[5] and 7 in commandData[6]; the two flags are cleared with
                        // it.
                        if (_mycommandFrm.commandData[5] == 6 && _mycommandFrm.commandData[6] == 7)
                        {
                            _mycommandFrm.isUpPointNormal = false;
                            _mycommandFrm.isDownPointNormal = false;
                            _mycommandFrm._conKeyVar[17] = 0;
                            //恢复鼠标模式
                            FrmMain.FrmMy.setupFrm.RestoreWheelMode(_mycommandFrm._conKeyVar[17]);
                        }
                    }
                }
        }

        /// <summary>
        /// Close and Cancel share this handler, so leaving this way skips SaveData and never calls
        /// back into CommandForm.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 判断大小
        /// </summary>
        /// <param name="macroName"></param>
        /// <returns></returns>
        public bool FLASHSIZE(string macroName)
        {
            // Finds the macro record whose HookName equals the given name and falls back to a
            // newly built entity when none matches. Returns false only when the record's hookWho
            // count is larger than the device FLASHSize; a count equal to it passes.
            HIDClass.Entity.CmdHookWholeEntity tmpEt = new HIDClass.Entity.CmdHookWholeEntity();
            foreach (HIDClass.Entity.CmdHookWholeEntity tmp in m_sKeyRecord)
            {
                if (macroName == tmp.HookName)
                {
                    tmpEt = tmp;
                    break;
                }
            }
            if (tmpEt.hookWho.Count > FrmMain.FrmMy._myHid.FLASHSize)
            {
                return false;
            }
            return true;
        }
        private void btnSure_Click(object sender, EventArgs e)
        {
            // SaveData must run first so data and _seleName reflect the current selection before
            // any mode uses them.
            SaveData();
            switch (m_naddcommandmode)
            {
                case 0:
                    // Mode 0 checks the macro size before anything is written. On failure it shows
                    // the space-full warning, and the break leaves the switch with the form still
                    // open.
                    if (FLASHSIZE(_seleName))
                    {
                        _mycommandFrm.ReveData(keyTag, data, _seleName, m_sKeyRecord);
                        isPointerNormal();
                        // The command panel is emptied and rebuilt by LoadCmd from the
                        // configuration directory; only after that refresh is the file saved.
                        _mycommandFrm.panelCommandName.Controls.Clear();

                        //先刷新
                        _mycommandFrm.LoadCmd(_mycommandFrm.m_sSeltCogDir);
                        // 再保存数据
                        _mycommandFrm.SaveFile(false);
                    }
                    else
                    {
                        Debug.WriteLine("空间:" + FrmMain.FrmMy._myHid.FLASHSize);
                        _mycommandFrm.commandMsgBox = new MyMessageBox("空间已满！", ControlExs.QQMessageBoxIcon.Warning, QQMessageBoxButtons.OK);
                        _mycommandFrm.commandMsgBox.ShowDialog();
                        break;
                    }

                    // This check runs after the key was already stored and saved. On failure it
                    // warns, calls RestoreSelectedKey with the number held in picCommon's Tag, and
                    // keeps the form open.
                    if (!FrmMain.FrmMy.FlashCanWrite())
                    {
                        int tag = Convert.ToInt16(_mycommandFrm.picCommon.Tag);
                        _mycommandFrm.commandMsgBox = new MyMessageBox("空间已满！", ControlExs.QQMessageBoxIcon.Warning, QQMessageBoxButtons.OK);
                        _mycommandFrm.commandMsgBox.ShowDialog();
                        _mycommandFrm.RestoreSelectedKey(tag);
                        break;
                    }

                    Close();
                    break;
                // Modes 1 and 3 both call addCommand, and mode 2 calls editCommand. Each closes
                // only when the call returns true, so a refused command leaves the dialog open for
                // another choice.
                case 1:
                    bool isAdd = _mycommandFrm.addCommand(data, _seleName);
                    if (isAdd)
                    {
                        Close();
                    }
                    break;
                case 2:
                    bool isEdit = _mycommandFrm.editCommand(data, _seleName);
                    if (isEdit)
                    {
                        Close();
                    }
                    break;
                case 3:
                    bool isEdit2 = _mycommandFrm.addCommand(data, _seleName);
                    if (isEdit2)
                    {
                        Close();
                    }
                    break;
            }

        }

        /// <summary>
        /// The seven SelectedIndexChanged handlers keep the choice exclusive: a real selection
        /// clears and repaints the other six. Setting those to -1 re-enters their handlers, which
        /// do nothing at index -1. Selections made in code, as in InitSelectIndex and ReceveExData,
        /// trigger the same clearing.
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

        /// <summary>
        /// HookBtn, TextBtn and OpenBtn share this handler and carry tags "0", "1" and "2". Each
        /// opens its editor modally with references to this form and to CommandForm, and the macro
        /// editor also gets the macro records.
        /// </summary>
        private void MoreBtn_Click(object sender, EventArgs e)
        {
            ImageButton clickBtn = (ImageButton)sender;
            int BtnTag = Convert.ToInt16(clickBtn.Tag);
            switch (BtnTag)
            {
                case 0:
                    sethookFrm = new MainChildForms.SetHookForm(m_sKeyRecord);
                    sethookFrm._mycommandeditFrm = this;
                    sethookFrm._mycommandFrm = _mycommandFrm;
                    sethookFrm.ShowDialog();
                    break;
                case 1:
                    settextFrm = new MainChildForms.SetTextForm();
                    settextFrm._mycommandeditFrm = this;
                    settextFrm._mycommandFrm = _mycommandFrm;
                    settextFrm.ShowDialog();
                    break;
                case 2:
                    setopenFrm = new MainChildForms.SetOpenForm();
                    setopenFrm._mycommandeditFrm = this;
                    setopenFrm._mycommandFrm = _mycommandFrm;
                    setopenFrm.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Refreshes one list after it has changed: 0 macros, 1 texts, 2 opens. A non-empty list is
        /// reloaded and selectIndex applied; for macros -1 means the last item (5 macros give index
        /// 4), while for texts and opens -1 clears the selection. When the list comes back empty,
        /// the key is restored through CommandForm, saved, and the combos are decoded again from
        /// the returned code.
        /// </summary>
        public void ReceveExData(int ExType, int selectIndex)
        {
            switch (ExType)
            {
                case 0:
                    comboHook.Items.Clear();
                    hooksnum = _myXml.ReadHooks(ExConfigXMLDir);
                    if (hooksnum > 0)
                    {
                        for (int i = 0; i < hooksnum; i++)
                        {
                            comboHook.Items.Add(_myXml.liHookName[i]);
                        }
                        if (selectIndex == -1)
                        {
                            selectIndex = hooksnum - 1;
                        }
                        // Setting the selection fires comboHook_SelectedIndexChanged, which clears
                        // every other combo; an index at or past the item count throws.
                        comboHook.SelectedIndex = selectIndex;

                        if (comboHook.Items.Count > 0)
                        {
                            comboHook.DropDownHeight = comboHook.Items.Count * 20;
                        }
                        else
                        {
                            comboHook.DropDownHeight = 10;
                        }
                    }
                    else
                    {
                        comboHook.DropDownHeight = 10;
                        // RestoreSelectedKey's return value replaces data, so the InitSelectIndex
                        // call below selects whatever command the key holds after the restore.
                        data = _mycommandFrm.RestoreSelectedKey(keyTag);
                        _mycommandFrm.SaveFile(false);
                        InitSelectIndex();
                    }
                    break;
                case 1:
                    comboText.Items.Clear();
                    _myXml.ReadTexts(ExConfigXMLDir);
                    textsnum = _myXml.TextsNum;

                    if (textsnum > 0)
                    {
                        for (int i = 0; i < textsnum; i++)
                        {
                            comboText.Items.Add(_myXml.liTextName[i]);
                        }
                        comboText.SelectedIndex = selectIndex;

                        if (comboText.Items.Count > 0)
                        {
                            comboText.DropDownHeight = comboText.Items.Count * 20;
                        }
                        else
                        {
                            comboText.DropDownHeight = 10;
                        }
                    }
                    else
                    {
                        comboText.DropDownHeight = 10;
                        data = _mycommandFrm.RestoreSelectedKey(keyTag);
                        _mycommandFrm.SaveFile(false);
                        InitSelectIndex();
                    }
                    break;
                case 2:
                    comboOpen.Items.Clear();
                    _myXml.ReadOpens(ExConfigXMLDir);
                    opensnum = _myXml.OpensNum;

                    if (opensnum > 0)
                    {
                        for (int i = 0; i < opensnum; i++)
                        {
                            comboOpen.Items.Add(_myXml.liOpenName[i]);
                        }
                        comboOpen.SelectedIndex = selectIndex;

                        if (comboOpen.Items.Count > 0)
                        {
                            comboOpen.DropDownHeight = comboOpen.Items.Count * 20;
                        }
                        else
                        {
                            comboOpen.DropDownHeight = 10;
                        }
                    }
                    else
                    {
                        comboOpen.DropDownHeight = 10;
                        data = _mycommandFrm.RestoreSelectedKey(keyTag);
                        _mycommandFrm.SaveFile(false);
                        InitSelectIndex();
                    }
                    break;
            }
        }

        private void CommandEditForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The labels also forward MouseDown here, so the form can be grabbed on its labels as
            // well as on its background.
            _myCommon.MoveForm(this.Handle);
        }

        #region 客户化修改部分

        /// <summary>
        /// Puts the current command-edit skin image on the background.
        /// </summary>
        private void SetImage()
        {
            this.BackgroundImage = FrmMain.FrmMy.CurCommandEditImg;
        }
        private void SetFont(float fontSize, string fontName)
        {
            // Every font here uses GDI charset 134 (GB2312), like the designer defaults. Each
            // control gets its own new Font instance built from the same face and size.
            this.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);

            this.labMouse.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labHotkey.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labExOrder.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labMedia.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labHook.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labOpen.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labText.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);

            this.comboMouse.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.comboHotkey.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.comboExOrder.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.comboMedia.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.comboHook.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.comboOpen.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.comboText.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);

            this.btnSure.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnCancel.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        }

        /// <summary>
        /// Label and button texts come from the current language table by fixed index; fonts are
        /// applied afterwards from the face and size that FrmMain holds.
        /// </summary>
        private void SetLanguage()
        {
            this.labMouse.Text = FrmMain.FrmMy.liCurrentLan[39];
            this.labHotkey.Text = FrmMain.FrmMy.liCurrentLan[40];
            this.labExOrder.Text = FrmMain.FrmMy.liCurrentLan[41];
            this.labMedia.Text = FrmMain.FrmMy.liCurrentLan[42];
            this.labHook.Text = FrmMain.FrmMy.liCurrentLan[43];
            this.labOpen.Text = FrmMain.FrmMy.liCurrentLan[44];
            this.labText.Text = FrmMain.FrmMy.liCurrentLan[45];
            this.btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
            this.btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];

            SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
        }

        #endregion
        /// <summary>
        /// Designer component container, disposed with the form when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard form disposal: the designer container is released only on an explicit Dispose,
        /// then the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandEditForm));
            this.labMouse = new System.Windows.Forms.Label();
            this.labHotkey = new System.Windows.Forms.Label();
            this.labMedia = new System.Windows.Forms.Label();
            this.labExOrder = new System.Windows.Forms.Label();
            this.btnClose = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnSure = new ControlExs.ImageButton();
            this.labHook = new System.Windows.Forms.Label();
            this.labText = new System.Windows.Forms.Label();
            this.labOpen = new System.Windows.Forms.Label();
            this.comboOpen = new KangCtrl.MyComboBox();
            this.comboText = new KangCtrl.MyComboBox();
            this.comboHook = new KangCtrl.MyComboBox();
            this.comboMedia = new KangCtrl.MyComboBox();
            this.comboExOrder = new KangCtrl.MyComboBox();
            this.comboHotkey = new KangCtrl.MyComboBox();
            this.comboMouse = new KangCtrl.MyComboBox();
            this.HookBtn = new ControlExs.ImageButton();
            this.OpenBtn = new ControlExs.ImageButton();
            this.TextBtn = new ControlExs.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // labMouse
            // 
            this.labMouse.BackColor = System.Drawing.Color.Transparent;
            this.labMouse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMouse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labMouse.Location = new System.Drawing.Point(20, 30);
            this.labMouse.Name = "labMouse";
            this.labMouse.Size = new System.Drawing.Size(220, 20);
            this.labMouse.TabIndex = 86;
            this.labMouse.Text = "鼠标功能";
            this.labMouse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMouse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
            // 
            // labHotkey
            // 
            this.labHotkey.BackColor = System.Drawing.Color.Transparent;
            this.labHotkey.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labHotkey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labHotkey.Location = new System.Drawing.Point(11, 77);
            this.labHotkey.Name = "labHotkey";
            this.labHotkey.Size = new System.Drawing.Size(234, 20);
            this.labHotkey.TabIndex = 83;
            this.labHotkey.Text = "热键命令";
            this.labHotkey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labHotkey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
            // 
            // labMedia
            // 
            this.labMedia.BackColor = System.Drawing.Color.Transparent;
            this.labMedia.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMedia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labMedia.Location = new System.Drawing.Point(20, 171);
            this.labMedia.Name = "labMedia";
            this.labMedia.Size = new System.Drawing.Size(220, 20);
            this.labMedia.TabIndex = 85;
            this.labMedia.Text = "媒体命令";
            this.labMedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMedia.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
            // 
            // labExOrder
            // 
            this.labExOrder.BackColor = System.Drawing.Color.Transparent;
            this.labExOrder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labExOrder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labExOrder.Location = new System.Drawing.Point(20, 124);
            this.labExOrder.Name = "labExOrder";
            this.labExOrder.Size = new System.Drawing.Size(220, 20);
            this.labExOrder.TabIndex = 84;
            this.labExOrder.Text = "附加命令";
            this.labExOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labExOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormClosed;
            this.btnClose.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormClosing;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new System.Drawing.Point(234, 18);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 78;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(141, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(101, 24);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnSure.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(51, 364);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnSure.Size = new System.Drawing.Size(101, 24);
            this.btnSure.TabIndex = 76;
            this.btnSure.TabStop = false;
            this.btnSure.Text = "确认";
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // labHook
            // 
            this.labHook.BackColor = System.Drawing.Color.Transparent;
            this.labHook.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labHook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labHook.Location = new System.Drawing.Point(20, 218);
            this.labHook.Name = "labHook";
            this.labHook.Size = new System.Drawing.Size(220, 20);
            this.labHook.TabIndex = 87;
            this.labHook.Text = "键盘宏";
            this.labHook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labHook.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
            // 
            // labText
            // 
            this.labText.BackColor = System.Drawing.Color.Transparent;
            this.labText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labText.Location = new System.Drawing.Point(20, 265);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(220, 20);
            this.labText.TabIndex = 89;
            this.labText.Text = "快捷文本";
            this.labText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labText.Visible = false;
            this.labText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
            // 
            // labOpen
            // 
            this.labOpen.BackColor = System.Drawing.Color.Transparent;
            this.labOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labOpen.Location = new System.Drawing.Point(20, 312);
            this.labOpen.Name = "labOpen";
            this.labOpen.Size = new System.Drawing.Size(220, 20);
            this.labOpen.TabIndex = 90;
            this.labOpen.Text = "快捷键";
            this.labOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labOpen.Visible = false;
            this.labOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
            // 
            // comboOpen
            // 
            this.comboOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(61)))));
            this.comboOpen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboOpen.DropDownHeight = 180;
            this.comboOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboOpen.ForeColor = System.Drawing.Color.White;
            this.comboOpen.FormattingEnabled = true;
            this.comboOpen.IntegralHeight = false;
            this.comboOpen.Location = new System.Drawing.Point(56, 334);
            this.comboOpen.MaxDropDownItems = 100;
            this.comboOpen.Name = "comboOpen";
            this.comboOpen.Size = new System.Drawing.Size(150, 22);
            this.comboOpen.TabIndex = 5;
            this.comboOpen.Visible = false;
            this.comboOpen.SelectedIndexChanged += new System.EventHandler(this.comboOpen_SelectedIndexChanged);
            // 
            // comboText
            // 
            this.comboText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(61)))));
            this.comboText.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboText.DropDownHeight = 180;
            this.comboText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboText.ForeColor = System.Drawing.Color.White;
            this.comboText.FormattingEnabled = true;
            this.comboText.IntegralHeight = false;
            this.comboText.Location = new System.Drawing.Point(56, 287);
            this.comboText.MaxDropDownItems = 100;
            this.comboText.Name = "comboText";
            this.comboText.Size = new System.Drawing.Size(150, 22);
            this.comboText.TabIndex = 6;
            this.comboText.Visible = false;
            this.comboText.SelectedIndexChanged += new System.EventHandler(this.comboText_SelectedIndexChanged);
            // 
            // comboHook
            // 
            this.comboHook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(61)))));
            this.comboHook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboHook.DropDownHeight = 180;
            this.comboHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHook.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboHook.ForeColor = System.Drawing.Color.White;
            this.comboHook.FormattingEnabled = true;
            this.comboHook.IntegralHeight = false;
            this.comboHook.ItemHeight = 16;
            this.comboHook.Location = new System.Drawing.Point(56, 240);
            this.comboHook.MaxDropDownItems = 100;
            this.comboHook.Name = "comboHook";
            this.comboHook.Size = new System.Drawing.Size(150, 22);
            this.comboHook.TabIndex = 4;
            this.comboHook.SelectedIndexChanged += new System.EventHandler(this.comboHook_SelectedIndexChanged);
            // 
            // comboMedia
            // 
            this.comboMedia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(61)))));
            this.comboMedia.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboMedia.DropDownHeight = 200;
            this.comboMedia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMedia.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboMedia.ForeColor = System.Drawing.Color.White;
            this.comboMedia.FormattingEnabled = true;
            this.comboMedia.IntegralHeight = false;
            this.comboMedia.Location = new System.Drawing.Point(56, 193);
            this.comboMedia.MaxDropDownItems = 20;
            this.comboMedia.Name = "comboMedia";
            this.comboMedia.Size = new System.Drawing.Size(176, 22);
            this.comboMedia.TabIndex = 3;
            this.comboMedia.SelectedIndexChanged += new System.EventHandler(this.comboMedia_SelectedIndexChanged);
            // 
            // comboExOrder
            // 
            this.comboExOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(61)))));
            this.comboExOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboExOrder.DropDownHeight = 200;
            this.comboExOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboExOrder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboExOrder.ForeColor = System.Drawing.Color.White;
            this.comboExOrder.FormattingEnabled = true;
            this.comboExOrder.IntegralHeight = false;
            this.comboExOrder.Location = new System.Drawing.Point(56, 146);
            this.comboExOrder.MaxDropDownItems = 20;
            this.comboExOrder.Name = "comboExOrder";
            this.comboExOrder.Size = new System.Drawing.Size(176, 22);
            this.comboExOrder.TabIndex = 2;
            this.comboExOrder.SelectedIndexChanged += new System.EventHandler(this.comboExOrder_SelectedIndexChanged);
            // 
            // comboHotkey
            // 
            this.comboHotkey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(61)))));
            this.comboHotkey.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboHotkey.DropDownHeight = 180;
            this.comboHotkey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHotkey.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboHotkey.ForeColor = System.Drawing.Color.White;
            this.comboHotkey.IntegralHeight = false;
            this.comboHotkey.Location = new System.Drawing.Point(56, 99);
            this.comboHotkey.MaxDropDownItems = 20;
            this.comboHotkey.Name = "comboHotkey";
            this.comboHotkey.Size = new System.Drawing.Size(176, 22);
            this.comboHotkey.TabIndex = 1;
            this.comboHotkey.SelectedIndexChanged += new System.EventHandler(this.comboHotkey_SelectedIndexChanged);
            // 
            // comboMouse
            // 
            this.comboMouse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(61)))));
            this.comboMouse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboMouse.DropDownHeight = 180;
            this.comboMouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMouse.DropDownWidth = 150;
            this.comboMouse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboMouse.ForeColor = System.Drawing.Color.White;
            this.comboMouse.FormattingEnabled = true;
            this.comboMouse.IntegralHeight = false;
            this.comboMouse.ItemHeight = 16;
            this.comboMouse.Location = new System.Drawing.Point(56, 52);
            this.comboMouse.MaxDropDownItems = 20;
            this.comboMouse.Name = "comboMouse";
            this.comboMouse.Size = new System.Drawing.Size(176, 22);
            this.comboMouse.TabIndex = 0;
            this.comboMouse.SelectedIndexChanged += new System.EventHandler(this.comboMouse_SelectedIndexChanged);
            // 
            // HookBtn
            // 
            this.HookBtn.BackColor = System.Drawing.Color.Transparent;
            this.HookBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.HookBtn.DownImage = global::ELTEDEX.Properties.Resources.MoreBtned;
            this.HookBtn.HoverImage = global::ELTEDEX.Properties.Resources.MoreBtning;
            this.HookBtn.IsSmall = false;
            this.HookBtn.Location = new System.Drawing.Point(212, 241);
            this.HookBtn.Name = "HookBtn";
            this.HookBtn.NormalImage = global::ELTEDEX.Properties.Resources.MoreBtn;
            this.HookBtn.Size = new System.Drawing.Size(20, 20);
            this.HookBtn.TabIndex = 91;
            this.HookBtn.TabStop = false;
            this.HookBtn.Tag = "0";
            this.HookBtn.ToolTipText = null;
            this.HookBtn.Click += new System.EventHandler(this.MoreBtn_Click);
            // 
            // OpenBtn
            // 
            this.OpenBtn.BackColor = System.Drawing.Color.Transparent;
            this.OpenBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OpenBtn.DownImage = global::ELTEDEX.Properties.Resources.MoreBtned;
            this.OpenBtn.HoverImage = global::ELTEDEX.Properties.Resources.MoreBtning;
            this.OpenBtn.IsSmall = false;
            this.OpenBtn.Location = new System.Drawing.Point(212, 336);
            this.OpenBtn.Name = "OpenBtn";
            this.OpenBtn.NormalImage = global::ELTEDEX.Properties.Resources.MoreBtn;
            this.OpenBtn.Size = new System.Drawing.Size(20, 20);
            this.OpenBtn.TabIndex = 92;
            this.OpenBtn.TabStop = false;
            this.OpenBtn.Tag = "2";
            this.OpenBtn.ToolTipText = null;
            this.OpenBtn.Visible = false;
            this.OpenBtn.Click += new System.EventHandler(this.MoreBtn_Click);
            // 
            // TextBtn
            // 
            this.TextBtn.BackColor = System.Drawing.Color.Transparent;
            this.TextBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TextBtn.DownImage = global::ELTEDEX.Properties.Resources.MoreBtned;
            this.TextBtn.HoverImage = global::ELTEDEX.Properties.Resources.MoreBtning;
            this.TextBtn.IsSmall = false;
            this.TextBtn.Location = new System.Drawing.Point(212, 288);
            this.TextBtn.Name = "TextBtn";
            this.TextBtn.NormalImage = global::ELTEDEX.Properties.Resources.MoreBtn;
            this.TextBtn.Size = new System.Drawing.Size(20, 20);
            this.TextBtn.TabIndex = 93;
            this.TextBtn.TabStop = false;
            this.TextBtn.Tag = "1";
            this.TextBtn.ToolTipText = null;
            this.TextBtn.Visible = false;
            this.TextBtn.Click += new System.EventHandler(this.MoreBtn_Click);
            // 
            // CommandEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::ELTEDEX.Properties.Resources.CommandEditForm;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(250, 396);
            this.ControlBox = false;
            this.Controls.Add(this.TextBtn);
            this.Controls.Add(this.OpenBtn);
            this.Controls.Add(this.HookBtn);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.comboOpen);
            this.Controls.Add(this.comboText);
            this.Controls.Add(this.comboHook);
            this.Controls.Add(this.labOpen);
            this.Controls.Add(this.labText);
            this.Controls.Add(this.labHook);
            this.Controls.Add(this.comboMedia);
            this.Controls.Add(this.comboExOrder);
            this.Controls.Add(this.comboHotkey);
            this.Controls.Add(this.comboMouse);
            this.Controls.Add(this.labMouse);
            this.Controls.Add(this.labHotkey);
            this.Controls.Add(this.labMedia);
            this.Controls.Add(this.labExOrder);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommandEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CommandEditForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBtn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Close and Cancel both invoke btnClose_Click; Sure runs btnSure_Click.
        /// </summary>
        private ControlExs.ImageButton btnClose;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
        private System.Windows.Forms.Label labMouse;
        private System.Windows.Forms.Label labHotkey;
        private System.Windows.Forms.Label labMedia;
        private System.Windows.Forms.Label labExOrder;
        /// <summary>
        /// One selection combo per command category; an item's list position is its code's offset
        /// within that category.
        /// </summary>
        private KangCtrl.MyComboBox comboMouse;
        private KangCtrl.MyComboBox comboHotkey;
        private KangCtrl.MyComboBox comboExOrder;
        private KangCtrl.MyComboBox comboMedia;
        private System.Windows.Forms.Label labHook;
        private System.Windows.Forms.Label labText;
        private System.Windows.Forms.Label labOpen;
        /// <summary>
        /// The macro, text and open combos are filled at run time from the configuration XML; the
        /// text and open rows, with their labels and buttons, start hidden.
        /// </summary>
        private KangCtrl.MyComboBox comboHook;
        private KangCtrl.MyComboBox comboText;
        private KangCtrl.MyComboBox comboOpen;
        private ControlExs.ImageButton HookBtn;
        private ControlExs.ImageButton OpenBtn;
        private ControlExs.ImageButton TextBtn;
    }
}
