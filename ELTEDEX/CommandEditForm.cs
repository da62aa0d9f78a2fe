/*
 * Shows a borderless dialog of seven drop-down lists, from which the user picks one command for a
 * single button and hands it back to the owning command form. On load it applies the language
 * strings, fonts and window shape. It then fills four fixed lists from the language table and the
 * macro, text and shortcut lists from files in the parent's configuration folder, and decodes the
 * incoming integer into one selection. Picking an entry in any list clears the other six, so only
 * one choice is live at a time. On confirm the choice is encoded as list index plus a per-list
 * offset and passed to the parent according to the open mode. The three "more" buttons open child
 * editors, which call back to reload their list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using KangCtrl;
using ControlExs;
using System.Collections;

namespace ELTEDEX
{
    /// <summary>
    /// Dialog that picks one command for the button identified by keyTag and hands it back to
    /// _mycommandFrm. The choice is carried as one integer, data, whose range tells which of the
    /// seven lists it came from; SaveData encodes it and InitSelectIndex decodes it, so the offsets
    /// in both places must stay in step.
    /// </summary>
    public class CommandEditForm : Form
    {
        #region 定义
        /// <summary>
        /// The parent command form, which must be set before the dialog loads. It supplies the
        /// configuration folder, the _conKeyVar and commandData arrays used by isPointerNormal, and
        /// the ReveData, addCommand and editCommand methods that receive the result.
        /// </summary>
        public CommandForm _mycommandFrm { get; set; }
        /// <summary>
        /// Reader for the macro, text and shortcut files. Its name lists are copied into the combos
        /// in file order, so combo index i always refers to entry i of the matching list.
        /// </summary>
        private XmlRW _myXml = new XmlRW();
        /// <summary>
        /// Used only to drag the borderless window in CommandEditForm_MouseDown.
        /// </summary>
        private Common _myCommon = new Common();
        public ArrayList krAll = new ArrayList();
        /// <summary>
        /// Empty until CommandEditForm_Load copies the parent's folder into it. Any earlier read
        /// from it would use an empty path.
        /// </summary>
        private string ExConfigXMLDir = string.Empty;//配置文件路径地址

        //新建命令模式0,执行完关闭并提交新命令  1，执行后添加新命令 2，编辑命令 3，quicekey
        public int m_naddcommandmode = -1;

        /// <summary>
        /// The child editors are created anew on each "more" click, and the field is overwritten
        /// every time. The fields keep the last instance opened.
        /// </summary>
        public MainChildForms.SetHookForm sethookFrm;
        public MainChildForms.SetTextForm settextFrm;
        public MainChildForms.SetOpenForm setopenFrm;
        /// <summary>
        /// Key record list from the caller, passed on unchanged to the parent's ReveData and to the
        /// macro editor.
        /// </summary>
        public ArrayList m_sKeyRecord;
        /// <summary>
        /// Encoded command value, on the way in from the caller and on the way out after SaveData.
        /// </summary>
        public int data;
        /// <summary>
        /// Button being configured. It decides whether the mouse list has nine entries (3 or 4), is
        /// compared against key_up and key_down in isPointerNormal, and is handed back to the
        /// parent and to RestoreSelectedKey.
        /// </summary>
        public int keyTag;
        /// <summary>
        /// Display name of the chosen item. It is set only when a list has a selection.
        /// </summary>
        public string _seleName;
        /// <summary>
        /// These counts are refreshed on every reload and bound the loops that fill the three
        /// lists.
        /// </summary>
        private int hooksnum;
        private int textsnum;
        private int opensnum;
        #endregion


        #region 构造函数
        /// <summary>
        /// Used by the designer and by the full constructor through this(). Used alone, it leaves
        /// keyTag and data at 0 and the mode at -1.
        /// </summary>
        public CommandEditForm()
        {
            // Must come first: it creates every control that SetFrmStyle and the other constructor
            // touch.
            InitializeComponent();
            SetFrmStyle();
        }

        /// <summary>
        /// The finalizer has no body, so all cleanup goes through Dispose.
        /// </summary>
        ~CommandEditForm()
        {
        }

        //重绘窗口的样式
        public void SetFrmStyle()
        {
            // These styles apply only to the form itself. The child controls rely on the
            // composited style set in CreateParams.
            this.SetStyle(ControlStyles.UserPaint, true);
            // DoubleBuffer together with AllPaintingInWmPaint draws each paint into an off-screen
            // buffer and skips separate background erasing.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Repaints the whole form when its size changes, not only the newly exposed strip.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        //设置窗口不闪动
        protected override CreateParams CreateParams
        {
            get
            {
                // 0x02000000 is WS_EX_COMPOSITED, which has the window and its children painted
                // together to reduce flicker. It is skipped in the designer.
                CreateParams Params = base.CreateParams;
                // DesignMode is checked so the designer surface keeps normal painting.
                if (!this.DesignMode)
                    Params.ExStyle |= 0x02000000;
                return Params;
            }
        }

        /// <summary>
        /// The chained this() call runs InitializeComponent first, so the controls exist before
        /// they are hidden or resized below.
        /// </summary>
        public CommandEditForm(int kTag, int DataTem, ArrayList krAllInTem, int addcommandmode)
            : this()
        {
            // Values are only stored here. data is decoded later by InitSelectIndex during Load,
            // because the lists are still empty at this point.
            this.keyTag = kTag;
            this.data = DataTem;
            this.m_sKeyRecord = krAllInTem;

            // The value stays -1 when only the parameterless constructor is used, and
            // btnSure_Click then matches no case and does nothing.
            m_naddcommandmode = addcommandmode;

            // In modes 1 and 2 the "more" buttons are hidden. The three lists are widened to 176,
            // the width the other lists already have in the designer, so they fill the space the
            // buttons used.
            if (addcommandmode == Common.addcommandmode[1] || addcommandmode == Common.addcommandmode[2])
            {
                // Hidden buttons cannot be clicked, so MoreBtn_Click cannot open a child editor in
                // modes 1 and 2.
                HookBtn.Visible = false;
                TextBtn.Visible = false;
                OpenBtn.Visible = false;

                // Worked numbers: a list at x 56 with width 150 ends at 206, which leaves room for
                // a 20-wide button at 212. At width 176 it ends at 232, the same right edge as the
                // four fixed lists.
                comboHook.Size = new Size(176, 22);
                comboText.Size = new Size(176, 22);
                comboOpen.Size = new Size(176, 22);
            }
        }
        #endregion

        #region 初始化函数

        //初始化下拉选
        private void InitCombo()
        {
            //初始化下拉选
            if (keyTag == 3 || keyTag == 4)
            {
                // Buttons 3 and 4 get a ninth mouse entry at index 8. Item order is the mouse
                // command value itself, so entries may only be appended, never reordered.
                this.comboMouse.Items.AddRange(new object[] {
                    FrmMain.FrmMy.liCurrentLan[47],
                    FrmMain.FrmMy.liCurrentLan[48],
                    FrmMain.FrmMy.liCurrentLan[49],
                    FrmMain.FrmMy.liCurrentLan[50],
                    FrmMain.FrmMy.liCurrentLan[51],
                    FrmMain.FrmMy.liCurrentLan[52],
                    FrmMain.FrmMy.liCurrentLan[56],
                    FrmMain.FrmMy.liCurrentLan[57],
                    FrmMain.FrmMy.liCurrentLan[118]});
            }
            else
            {
                // Every other button gets the same first eight entries, so mouse indices 0 to 7
                // mean the same command on every button. Only buttons 3 and 4 can store index 8.
                this.comboMouse.Items.AddRange(new object[] {
                    FrmMain.FrmMy.liCurrentLan[47],
                    FrmMain.FrmMy.liCurrentLan[48],
                    FrmMain.FrmMy.liCurrentLan[49],
                    FrmMain.FrmMy.liCurrentLan[50],
                    FrmMain.FrmMy.liCurrentLan[51],
                    FrmMain.FrmMy.liCurrentLan[52],
                    FrmMain.FrmMy.liCurrentLan[56],
                    FrmMain.FrmMy.liCurrentLan[57]});
            }
            // Ten hotkey entries, indices 0 to 9. SaveData stores them as 60 to 69.
            this.comboHotkey.Items.AddRange(new object[] {
                    FrmMain.FrmMy.liCurrentLan[58],
                    FrmMain.FrmMy.liCurrentLan[59],
                    FrmMain.FrmMy.liCurrentLan[60],
                    FrmMain.FrmMy.liCurrentLan[61],
                    FrmMain.FrmMy.liCurrentLan[62],
                    FrmMain.FrmMy.liCurrentLan[63],
                    FrmMain.FrmMy.liCurrentLan[64],
                    FrmMain.FrmMy.liCurrentLan[65],
                    FrmMain.FrmMy.liCurrentLan[66],
                    FrmMain.FrmMy.liCurrentLan[67]});
            // Twelve extra-command entries, indices 0 to 11, stored as 20 to 31. The last five
            // come from a separate block of language entries, yet they must stay at the end so the
            // earlier indices keep their meaning.
            this.comboExOrder.Items.AddRange(new object[] {
                    FrmMain.FrmMy.liCurrentLan[68],
                    FrmMain.FrmMy.liCurrentLan[69],
                    FrmMain.FrmMy.liCurrentLan[70],
                    FrmMain.FrmMy.liCurrentLan[71],
                    FrmMain.FrmMy.liCurrentLan[72],
                    FrmMain.FrmMy.liCurrentLan[73],
                    FrmMain.FrmMy.liCurrentLan[74],
                    FrmMain.FrmMy.liCurrentLan[188],
                    FrmMain.FrmMy.liCurrentLan[189],
                    FrmMain.FrmMy.liCurrentLan[190],
                    FrmMain.FrmMy.liCurrentLan[191],
                    FrmMain.FrmMy.liCurrentLan[192]});//下拉选 附加命令
            // Twelve media entries, indices 0 to 11, stored as 40 to 51. As with the extra list,
            // new entries can only go at the end.
            this.comboMedia.Items.AddRange(new object[] {
                    FrmMain.FrmMy.liCurrentLan[75],
                    FrmMain.FrmMy.liCurrentLan[76],
                    FrmMain.FrmMy.liCurrentLan[77],
                    FrmMain.FrmMy.liCurrentLan[78],
                    FrmMain.FrmMy.liCurrentLan[79],
                    FrmMain.FrmMy.liCurrentLan[80],
                    FrmMain.FrmMy.liCurrentLan[81],
                    FrmMain.FrmMy.liCurrentLan[183],
                    FrmMain.FrmMy.liCurrentLan[184],
                    FrmMain.FrmMy.liCurrentLan[185],
                    FrmMain.FrmMy.liCurrentLan[186],
                    FrmMain.FrmMy.liCurrentLan[187]});//下拉选 媒体命令
            // Only the three file-backed lists are cleared. The four fixed lists are appended to
            // without clearing, so InitCombo must run only once per dialog; Load calls it once.
            this.comboHook.Items.Clear();
            // The two ReadHooks overloads both return the macro count, and that count bounds the
            // loop over liHookName.
            if (FrmMain.FrmMy._myHid.isVersion)
            {
                // isVersion selects which ReadHooks overload is used. In both branches the result
                // becomes hooksnum.
                hooksnum = _myXml.ReadHooks(ExConfigXMLDir);
            }
            else
            {
                hooksnum = _myXml.ReadHooks(ExConfigXMLDir, null);
            }            
            // A count of zero or less adds nothing and leaves the macro list empty.
            if (hooksnum > 0)
            {
                for (int i = 0; i < hooksnum; i++)
                {
                    // Example: with three macros the list holds indices 0 to 2, which SaveData
                    // stores as 100 to 102.
                    this.comboHook.Items.Add(_myXml.liHookName[i]);
                }
            }

            this.comboText.Items.Clear();
            // Texts and shortcuts report their count through TextsNum and OpensNum after the read,
            // not through a return value.
            _myXml.ReadTexts(ExConfigXMLDir);
            // TextsNum is read right after ReadTexts, so it matches the list just loaded.
            textsnum = _myXml.TextsNum;
            if (textsnum > 0)
            {
                for (int i = 0; i < textsnum; i++)
                {
                    this.comboText.Items.Add(_myXml.liTextName[i]);
                }
            }

            this.comboOpen.Items.Clear();
            // The shortcut list is filled the same way as the text list, through OpensNum after
            // ReadOpens.
            _myXml.ReadOpens(ExConfigXMLDir);
            opensnum = _myXml.OpensNum;
            if (opensnum > 0)
            {
                for (int i = 0; i < opensnum; i++)
                {
                    this.comboOpen.Items.Add(_myXml.liOpenName[i]);
                }
            }
        }

        //初始化下拉选的选中项
        private void InitSelectIndex()
        {
            // Reverses the offsets used in SaveData, so each branch subtracts exactly what
            // SaveData added. It must run after InitCombo, because setting SelectedIndex past the
            // item count throws ArgumentOutOfRangeException. A value that falls in none of these
            // ranges leaves every list unselected.
            if (this.data >= Common.limit[0] && this.data < Common.limit[1])//鼠标
            {
                // The mouse offset is 0, so data is used as the index unchanged. For example, data
                // 8 selects the ninth mouse entry, which exists only for buttons 3 and 4.
                this.comboMouse.SelectedIndex = this.data;
                this.comboHotkey.SelectedIndex = -1;
                this.comboExOrder.SelectedIndex = -1;
                this.comboMedia.SelectedIndex = -1;
                this.comboHook.SelectedIndex = -1;
                this.comboOpen.SelectedIndex = -1;
                this.comboText.SelectedIndex = -1;
            }
            if (this.data >= Common.limit[1] && this.data < Common.limit[2])//附加命令
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboHotkey.SelectedIndex = -1;
                // Example: data 23 selects extra-command index 3.
                this.comboExOrder.SelectedIndex = this.data - 20;
                this.comboMedia.SelectedIndex = -1;
                this.comboHook.SelectedIndex = -1;
                this.comboOpen.SelectedIndex = -1;
                this.comboText.SelectedIndex = -1;
            }
            if (this.data >= Common.limit[2] && this.data < Common.limit[3])//媒体命令
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboHotkey.SelectedIndex = -1;
                this.comboExOrder.SelectedIndex = -1;
                // Example: data 45 selects media index 5.
                this.comboMedia.SelectedIndex = this.data - 40;
                this.comboHook.SelectedIndex = -1;
                this.comboOpen.SelectedIndex = -1;
                this.comboText.SelectedIndex = -1;
            }
            if (this.data >= Common.limit[3] && this.data < Common.limit[4])//热键
            {
                this.comboMouse.SelectedIndex = -1;
                // Example: data 62 selects hotkey index 2.
                this.comboHotkey.SelectedIndex = this.data - 60;
                this.comboExOrder.SelectedIndex = -1;
                this.comboMedia.SelectedIndex = -1;
                this.comboHook.SelectedIndex = -1;
                this.comboOpen.SelectedIndex = -1;
                this.comboText.SelectedIndex = -1;
            }
            if (this.data >= Common.limit[5] && this.data < Common.limit[6])//鼠标键魔
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboHotkey.SelectedIndex = -1;
                this.comboExOrder.SelectedIndex = -1;
                this.comboMedia.SelectedIndex = -1;
                // Example: data 104 selects the fifth macro. It fits only if at least five macros
                // were loaded.
                this.comboHook.SelectedIndex = this.data - 100;
                this.comboOpen.SelectedIndex = -1;
                this.comboText.SelectedIndex = -1;
            }
            if (this.data >= Common.limit[6] && this.data < Common.limit[7])//快速文本
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboHotkey.SelectedIndex = -1;
                this.comboExOrder.SelectedIndex = -1;
                this.comboMedia.SelectedIndex = -1;
                this.comboHook.SelectedIndex = -1;
                // Example: data 203 selects text index 3, matching the SaveData example.
                this.comboText.SelectedIndex = this.data - 200;
                this.comboOpen.SelectedIndex = -1;
            }
            if (this.data >= Common.limit[7] && this.data < Common.limit[8])//快捷键
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboHotkey.SelectedIndex = -1;
                this.comboExOrder.SelectedIndex = -1;
                this.comboMedia.SelectedIndex = -1;
                this.comboHook.SelectedIndex = -1;
                this.comboText.SelectedIndex = -1;
                // Example: data 300 selects the first shortcut.
                this.comboOpen.SelectedIndex = this.data - 300;
            }
        }
        #endregion

        #region 供父窗口调用
        /// <summary>
        /// The order matters here. SetLanguage sets the texts, fonts and background before the
        /// region is cut. The folder is then copied from the parent, lists are filled, and the
        /// incoming data is selected last.
        /// </summary>
        private void CommandEditForm_Load(object sender, EventArgs e)
        {
            //设置样式
            SetLanguage();
            // The new instance is discarded. Only the static CreateControlRegion call below does
            // anything.
            new BitmapRegion();
            // The window region is built from a new bitmap of the same image that SetImage uses as
            // the background, so the shape matches what is drawn.
            BitmapRegion.CreateControlRegion(this, 
                new Bitmap(FrmMain.FrmMy.CurCommandEditImg));

            // ExConfigXMLDir must be set before InitCombo reads the macro, text and shortcut files
            // from it. _mycommandFrm must therefore be assigned before the form is shown.
            ExConfigXMLDir = _mycommandFrm.m_sSeltCogDir;
            // Must precede InitSelectIndex. Setting an index on a still empty list would throw.
            InitCombo();
            InitSelectIndex();
        }

        //保存数据
        private void SaveData()
        {
            //当下拉选的选中值为鼠标命令时。。
            if (this.comboMouse.SelectedIndex != -1)
            {
                // Each list adds its own offset to the item index: mouse +0, extra +20, media +40,
                // hotkey +60, macro +100, text +200, shortcut +300. For example, the fourth quick
                // text (index 3) is stored as 203, and InitSelectIndex turns 203 back into index
                // 3. The list handlers leave at most one list selected, so only one branch
                // normally applies; if several were set, the last one checked would win. If
                // nothing is selected, data keeps its incoming value and _seleName is not changed.
                this.data = this.comboMouse.SelectedIndex; //获得选定的data值
                // SelectedItem is the language string added in InitCombo, so the name handed to
                // the parent is in the current UI language.
                _seleName = this.comboMouse.SelectedItem.ToString(); //获得选定的data值对应的名字
            }
            if (this.comboHotkey.SelectedIndex != -1)
            {
                // Hotkeys use offset 60, so the third hotkey (index 2) becomes 62.
                this.data = this.comboHotkey.SelectedIndex + 60; //获得选定的data值
                _seleName = this.comboHotkey.SelectedItem.ToString(); //获得选定的data值对应的名字
            }
            if (this.comboExOrder.SelectedIndex != -1)
            {
                // Extra commands use offset 20, so index 0 becomes 20.
                this.data = this.comboExOrder.SelectedIndex + 20; //获得选定的data值
                _seleName = this.comboExOrder.SelectedItem.ToString(); //获得选定的data值对应的名字
            }
            if (this.comboMedia.SelectedIndex != -1)
            {
                // Media commands use offset 40, so index 11 becomes 51.
                this.data = this.comboMedia.SelectedIndex + 40; //获得选定的data值
                _seleName = this.comboMedia.SelectedItem.ToString(); //获得选定的data值对应的名字
            }
            if (this.comboHook.SelectedIndex != -1)
            {
                // Macros use offset 100, so the first macro becomes 100.
                this.data = 100 + this.comboHook.SelectedIndex; //获得选定的data值
                _seleName = this.comboHook.SelectedItem.ToString(); //获得选定的data值对应的名字
            }
            if (this.comboText.SelectedIndex != -1)
            {
                // Quick texts use offset 200.
                this.data = 200 + this.comboText.SelectedIndex; //获得选定的data值
                _seleName = this.comboText.SelectedItem.ToString(); //获得选定的data值对应的名字
            }
            if (this.comboOpen.SelectedIndex != -1)
            {
                // Shortcuts use offset 300. It is checked last, so it wins if several lists were
                // somehow selected.
                this.data = 300 + this.comboOpen.SelectedIndex; //获得选定的data值
                _seleName = this.comboOpen.SelectedItem.ToString(); //获得选定的data值对应的名字
            }
        }

        private void HookConfig()
        {
        }

        /// <summary>
        /// Runs only in mode 0, after ReveData has passed the new command to the parent. It keeps
        /// the parent's wheel state flag in slot 17 in step with what the up and down keys now
        /// hold. Changes to the flag are passed to RestoreWheelMode.
        /// </summary>
        public void isPointerNormal()
        {
            // Slot 17 of _conKeyVar moves between 0 and 2 here. It becomes 2 when the up key gets
            // something other than 6, or the down key something other than 7. It returns to 0 only
            // once the up slot holds Wah_slidedown and the down slot holds Wah_slideup again.
            if (_mycommandFrm._conKeyVar[17] == 0)//isCycle 记忆效果非点击并且
            {
                //鼠标的上下滑动
                if ((keyTag == (int)KeyTab.key_up && this.data != (int)WheelmouseTag.Wah_slidedown)
                    || (keyTag == (int)KeyTab.key_down && this.data != (int)WheelmouseTag.Wah_slideup))
                {
                    // Worked case: keyTag is key_up, data is not Wah_slidedown, and the slot is 0.
                    // The slot becomes 2 and RestoreWheelMode(2) is called.
                    _mycommandFrm._conKeyVar[17] = 2; //对非点击方式做标记
                    //恢复前段鼠标模式
                    FrmMain.FrmMy.setupFrm.RestoreWheelMode(_mycommandFrm._conKeyVar[17]);
                }
            }
            // This is deliberately not an else branch. A change to 2 made just above is checked
            // again in the same call, but it only reverts when both slots hold their slide values.
            if (_mycommandFrm._conKeyVar[17] == 2)//非点击方式并且
            {
                // This only runs if the parent has flagged an earlier non-slide assignment on
                // either key. Otherwise state 2 stays as it is.
                if (_mycommandFrm.isUpPointNormal || _mycommandFrm.isDownPointNormal)//曾经向上设置了非点击
                {
                    //鼠标的上下滑动
                    if (keyTag == (int)KeyTab.key_up && this.data == (int)WheelmouseTag.Wah_slidedown)//点击下滑
                    {
                        // Writing this key's new value into commandData here means the both-slots
                        // test below sees it in the same call.
                        _mycommandFrm.commandData[(int)KeyTab.key_up] = (int)WheelmouseTag.Wah_slidedown;
                    }
                    else if (keyTag == (int)KeyTab.key_down && this.data == (int)WheelmouseTag.Wah_slideup)//点击上滑
                    {
                        // The same for the down key: it records Wah_slideup before the combined
                        // test.
                        _mycommandFrm.commandData[(int)KeyTab.key_down] = (int)WheelmouseTag.Wah_slideup;
                    }

                    // Worked case: up already held Wah_slidedown, and down now receives
                    // Wah_slideup. Both tests pass, so both flags are cleared, the slot returns to
                    // 0 and RestoreWheelMode(0) is called.
                    if (_mycommandFrm.commandData[(int)KeyTab.key_up] == (int)WheelmouseTag.Wah_slidedown
                        && _mycommandFrm.commandData[(int)KeyTab.key_down] == (int)WheelmouseTag.Wah_slideup)
                    {
                        // Both flags are cleared together so that the next non-slide assignment
                        // starts from a clean state.
                        _mycommandFrm.isUpPointNormal = false;
                        _mycommandFrm.isDownPointNormal = false;
                        _mycommandFrm._conKeyVar[17] = 0;
                        //恢复前段鼠标模式
                        FrmMain.FrmMy.setupFrm.RestoreWheelMode(_mycommandFrm._conKeyVar[17]);
                    }
                }
            }
        }
        #endregion

        #region 按钮控件的单击事件
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Wired to both the close and cancel buttons. It discards the selection without
            // telling the parent.
            this.Close();
        }

        /// <summary>
        /// SaveData must run first so that data and _seleName reflect the current lists before the
        /// parent receives them.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Stays false in mode 0, which ignores it, and in any mode not listed, which leaves
            // the dialog open.
            bool bsuccess = false;
            SaveData();
            HookConfig();
            // Mode values 0 to 3 are matched here as literals, while the constructor compares
            // against Common.addcommandmode entries.
            switch (m_naddcommandmode)
            {
                // In mode 0 the parent takes the value unconditionally, and the wheel state is
                // updated only after the key data has been handed over. The other modes keep the
                // dialog open when the parent rejects the command.
                case 0:
                    this._mycommandFrm.ReveData(keyTag, data, _seleName, m_sKeyRecord);
                    isPointerNormal();
                    this.Close();
                    break;
                case 1:
                    // The parent returns whether it accepted the new command. On false the dialog
                    // stays open so the user can pick again.
                    bsuccess = _mycommandFrm.addCommand(data, _seleName);
                    if (bsuccess)
                        this.Close();
                    break;
                case 2:
                    // Same pattern as mode 1, but the parent edits an existing command instead of
                    // adding one.
                    bsuccess = _mycommandFrm.editCommand(data, _seleName);
                    if (bsuccess)
                        this.Close();
                    break;
                // The quick key mode goes through the same addCommand path as mode 1.
                case 3://quickkey
                    bsuccess = _mycommandFrm.addCommand(data, _seleName);
                    if (bsuccess)
                        this.Close();
                    break;
            }

        }
        #endregion

        #region 下拉列表的选定项修改事件
        /// <summary>
        /// Each of the seven handlers follows this pattern and differs only in which list it leaves
        /// alone.
        /// </summary>
        private void comboMouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the other lists raises their SelectedIndexChanged as well. Those handlers
            // do nothing at -1, so the chain stops after one pass. Invalidate repaints the
            // owner-drawn boxes so the cleared text disappears.
            if (this.comboMouse.SelectedIndex != -1)
            {
                this.comboHotkey.SelectedIndex = -1;
                this.comboHotkey.Invalidate();
                this.comboExOrder.SelectedIndex = -1;
                this.comboExOrder.Invalidate();
                this.comboMedia.SelectedIndex = -1;
                this.comboMedia.Invalidate();
                this.comboHook.SelectedIndex = -1;
                this.comboHook.Invalidate();
                this.comboText.SelectedIndex = -1;
                this.comboText.Invalidate();
                this.comboOpen.SelectedIndex = -1;
                this.comboOpen.Invalidate();
            }
        }

        /// <summary>
        /// Mirror of the mouse handler for the hotkey list. It also clears the mouse list.
        /// </summary>
        private void comboHotkey_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboHotkey.SelectedIndex != -1)
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboMouse.Invalidate();
                this.comboExOrder.SelectedIndex = -1;
                this.comboExOrder.Invalidate();
                this.comboMedia.SelectedIndex = -1;
                this.comboMedia.Invalidate();
                this.comboHook.SelectedIndex = -1;
                this.comboHook.Invalidate();
                this.comboText.SelectedIndex = -1;
                this.comboText.Invalidate();
                this.comboOpen.SelectedIndex = -1;
                this.comboOpen.Invalidate();
            }
        }

        /// <summary>
        /// Mirror for the extra-command list.
        /// </summary>
        private void comboExOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboExOrder.SelectedIndex != -1)
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboMouse.Invalidate();
                this.comboHotkey.SelectedIndex = -1;
                this.comboHotkey.Invalidate();
                this.comboMedia.SelectedIndex = -1;
                this.comboMedia.Invalidate();
                this.comboHook.SelectedIndex = -1;
                this.comboHook.Invalidate();
                this.comboText.SelectedIndex = -1;
                this.comboText.Invalidate();
                this.comboOpen.SelectedIndex = -1;
                this.comboOpen.Invalidate();
            }
        }

        /// <summary>
        /// Mirror for the media list.
        /// </summary>
        private void comboMedia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboMedia.SelectedIndex != -1)
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboMouse.Invalidate();
                this.comboHotkey.SelectedIndex = -1;
                this.comboHotkey.Invalidate();
                this.comboExOrder.SelectedIndex = -1;
                this.comboExOrder.Invalidate();
                this.comboHook.SelectedIndex = -1;
                this.comboHook.Invalidate();
                this.comboText.SelectedIndex = -1;
                this.comboText.Invalidate();
                this.comboOpen.SelectedIndex = -1;
                this.comboOpen.Invalidate();
            }
        }

        /// <summary>
        /// Mirror for the macro list. It also runs when ReceveExData selects a reloaded macro, so a
        /// callback from the macro editor clears the other lists too.
        /// </summary>
        private void comboHook_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboHook.SelectedIndex != -1)
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboMouse.Invalidate();
                this.comboHotkey.SelectedIndex = -1;
                this.comboHotkey.Invalidate();
                this.comboExOrder.SelectedIndex = -1;
                this.comboExOrder.Invalidate();
                this.comboMedia.SelectedIndex = -1;
                this.comboMedia.Invalidate();
                this.comboText.SelectedIndex = -1;
                this.comboText.Invalidate();
                this.comboOpen.SelectedIndex = -1;
                this.comboOpen.Invalidate();
            }
        }

        /// <summary>
        /// Mirror for the text list. ReceveExData triggers it when it selects an index other than
        /// -1.
        /// </summary>
        private void comboText_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboText.SelectedIndex != -1)
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboMouse.Invalidate();
                this.comboHotkey.SelectedIndex = -1;
                this.comboHotkey.Invalidate();
                this.comboExOrder.SelectedIndex = -1;
                this.comboExOrder.Invalidate();
                this.comboMedia.SelectedIndex = -1;
                this.comboMedia.Invalidate();
                this.comboHook.SelectedIndex = -1;
                this.comboHook.Invalidate();
                this.comboOpen.SelectedIndex = -1;
                this.comboOpen.Invalidate();
            }
        }

        /// <summary>
        /// Mirror for the shortcut list.
        /// </summary>
        private void comboOpen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboOpen.SelectedIndex != -1)
            {
                this.comboMouse.SelectedIndex = -1;
                this.comboMouse.Invalidate();
                this.comboHotkey.SelectedIndex = -1;
                this.comboHotkey.Invalidate();
                this.comboExOrder.SelectedIndex = -1;
                this.comboExOrder.Invalidate();
                this.comboMedia.SelectedIndex = -1;
                this.comboMedia.Invalidate();
                this.comboHook.SelectedIndex = -1;
                this.comboHook.Invalidate();
                this.comboText.SelectedIndex = -1;
                this.comboText.Invalidate();
            }
        }
        #endregion

        #region  更多按钮事件
        private void MoreBtn_Click(object sender, EventArgs e)
        {
            // The cast holds because only HookBtn, TextBtn and OpenBtn are wired to this handler.
            ImageButton _btn = (ImageButton)sender;
            // The tag strings "0", "1" and "2" are set on HookBtn, TextBtn and OpenBtn in the
            // designer. Any other value falls through to default.
            int tag = Convert.ToInt16(_btn.Tag);

            switch (tag)
            {
                case 0://hook更多按钮

                    // Only the macro form receives m_sKeyRecord. Each child gets a reference back
                    // to this form so it can call ReceveExData while ShowDialog is blocking here.
                    sethookFrm = new MainChildForms.SetHookForm(m_sKeyRecord);
                    sethookFrm._mycommandeditFrm = this;
                    sethookFrm._mycommandFrm = this._mycommandFrm;
                    sethookFrm.ShowDialog();

                    break;
                case 1://text更多按钮
                    // The text editor gets no key record. It only gets references to this form and
                    // the parent.
                    settextFrm = new MainChildForms.SetTextForm();
                    settextFrm._mycommandeditFrm = this;
                    settextFrm._mycommandFrm = this._mycommandFrm;
                    settextFrm.ShowDialog();

                    break;
                case 2://open更多按钮
                    // The shortcut editor is set up the same way as the text editor.
                    setopenFrm = new MainChildForms.SetOpenForm();
                    setopenFrm._mycommandeditFrm = this;
                    setopenFrm._mycommandFrm = this._mycommandFrm;
                    setopenFrm.ShowDialog();


                    break;
                default:
                    break;
            }
        }

        //更新扩展选项
        public void ReceveExData(int ExType, int selectIndex)
        {
            //更新Hooks显示
            //获取新添加的文本的名称，加入到文本的下拉选中
            int i;
            // Called back by the child forms opened from MoreBtn_Click after they change their
            // lists. ExType follows the button tags: 0 macros, 1 texts, 2 shortcuts. The list is
            // reloaded from the file before anything is selected, so that selectIndex refers to
            // the new contents.
            switch (ExType)
            {
                // Macros are reloaded through the same isVersion choice of ReadHooks as in
                // InitCombo, so the list and hooksnum match the file again.
                case 0:
                    this.comboHook.Items.Clear();
                    if (FrmMain.FrmMy._myHid.isVersion)
                    {
                        hooksnum = _myXml.ReadHooks(ExConfigXMLDir);
                    }
                    else
                    {
                        hooksnum = _myXml.ReadHooks(ExConfigXMLDir, null);
                    }
                    if (hooksnum > 0)
                    {
                        for (i = 0; i < hooksnum; i++)
                        {
                            this.comboHook.Items.Add(_myXml.liHookName[i]);
                        }
                        // A -1 from the macro form selects the last entry, which is where a newly
                        // added macro ends up.
                        if (selectIndex == -1)
                        {
                            // Example: after adding a macro, the file holds five, so -1 becomes
                            // index 4, the new one.
                            selectIndex = hooksnum-1;
                        }
                        // Setting the index raises comboHook_SelectedIndexChanged, which clears
                        // the other six lists.
                        this.comboHook.SelectedIndex = selectIndex;
                        break;
                    }
                    else
                    {
                        // When the list has become empty, the key's stored command is restored and
                        // all key data is saved. The selection is then rebuilt from the restored
                        // data, so no list is left pointing at an entry that no longer exists.
                        data = _mycommandFrm.RestoreSelectedKey(keyTag);
                        //先存储所有的按键数据  
                        _mycommandFrm.SaveFile();
                        //初始化下拉选的选中项
                        InitSelectIndex();
                        // On this path the macro list stays empty and the selection comes only
                        // from the restored data.
                        break;
                    }

                case 1:
                    this.comboText.Items.Clear();
                    _myXml.ReadTexts(ExConfigXMLDir);
                    textsnum = _myXml.TextsNum;
                    if (textsnum > 0)
                    {
                        for (i = 0; i < textsnum; i++)
                        {
                            this.comboText.Items.Add(_myXml.liTextName[i]);
                        }
                        // The text editor's index is used as given, with no -1 substitution. A -1
                        // clears the text selection, and because the handler ignores -1 the other
                        // lists keep whatever they had.
                        this.comboText.SelectedIndex = selectIndex;
                        break;
                    }
                    else
                    {
                        // Same recovery as the macro case: the parent returns a restored value,
                        // saves all keys, and InitSelectIndex decodes that value into the lists.
                        data = _mycommandFrm.RestoreSelectedKey(keyTag);
                        //先存储所有的按键数据  
                        _mycommandFrm.SaveFile();
                        //初始化下拉选的选中项
                        InitSelectIndex();
                        break;
                    }

                case 2:
                    this.comboOpen.Items.Clear();
                    _myXml.ReadOpens(ExConfigXMLDir);
                    opensnum = _myXml.OpensNum;
                    if (opensnum > 0)
                    {
                        for (i = 0; i < opensnum; i++)
                        {
                            this.comboOpen.Items.Add(_myXml.liOpenName[i]);
                        }
                        // As with texts, the index is used as given. An index at or past opensnum
                        // would throw ArgumentOutOfRangeException.
                        this.comboOpen.SelectedIndex = selectIndex;
                        break;
                    }
                    else
                    {
                        // Same recovery as for macros and texts, for the shortcut list.
                        data = _mycommandFrm.RestoreSelectedKey(keyTag);
                        //先存储所有的按键数据  
                        _mycommandFrm.SaveFile();
                        //初始化下拉选的选中项
                        InitSelectIndex();
                        break;
                    }
            }

        }
        #endregion

        #region 重绘窗口
        /// <summary>
        /// Also receives MouseDown from the seven labels, as wired in InitializeComponent.
        /// </summary>
        private void CommandEditForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so dragging is done here. The labels are wired to this
            // handler too, so the window can be dragged by its text as well.
            _myCommon.MoveForm(this.Handle);
        }

        private void SetImage()
        {
            // Uses the same image that Load turns into the window region, so the painted shape and
            // the clickable shape match.
            this.BackgroundImage = FrmMain.FrmMy.CurCommandEditImg;
        }

        /// <summary>
        /// Every control gets its own Font built with the same style, unit and charset byte as the
        /// designer fonts. Only the face and size follow the user setting.
        /// </summary>
        void SetFont(float fontSize, string fontName)
        {
            // Setting the form font alone would not reach these controls, because each has its own
            // explicit Font from the designer. Every one is replaced below.
            this.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.labMouse.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.labHotkey.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.labExOrder.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.labMedia.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134))); 
            
            this.labHook.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134))); 
            
            this.labOpen.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.labText.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.comboMouse.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.comboHotkey.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.comboExOrder.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.comboMedia.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134))); 
            
            this.comboHook.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134))); 
            
            this.comboOpen.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.comboText.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            // The two buttons get the font as well, since their text comes from the language list.
            this.btnSure.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));

            this.btnCancel.Font = new System.Drawing.Font(fontName, fontSize,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
        }

        //设置界面的语言
        private void SetLanguage()
        {
            // The liCurrentLan indices must match the entries of the loaded language list. The
            // same list supplies the combo items in InitCombo.
            this.labMouse.Text = FrmMain.FrmMy.liCurrentLan[39];
            // These label texts replace the designer's fixed strings on every load.
            this.labHotkey.Text = FrmMain.FrmMy.liCurrentLan[40];
            this.labExOrder.Text = FrmMain.FrmMy.liCurrentLan[41];
            this.labMedia.Text = FrmMain.FrmMy.liCurrentLan[42];
            this.labHook.Text = FrmMain.FrmMy.liCurrentLan[43];
            this.labOpen.Text = FrmMain.FrmMy.liCurrentLan[44];
            this.labText.Text = FrmMain.FrmMy.liCurrentLan[45];
            
            // Confirm and cancel captions come from the same language list.
            this.btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
            this.btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];
            //设置界面字体
            SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
            //设置界面像素
            SetImage();
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// The designer field for container-owned components. Dispose frees it only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ImageButton btnClose;
        private ImageButton btnCancel;
        private ImageButton btnSure;
        private System.Windows.Forms.Label labMouse;
        private System.Windows.Forms.Label labHotkey;
        private System.Windows.Forms.Label labMedia;
        private System.Windows.Forms.Label labExOrder;
        /// <summary>
        /// The combos are owner-drawn, which is why the selection handlers call Invalidate after
        /// clearing.
        /// </summary>
        private MyComboBox comboMouse;
        private MyComboBox comboHotkey;
        private MyComboBox comboExOrder;
        private MyComboBox comboMedia;
        private System.Windows.Forms.Label labHook;
        private System.Windows.Forms.Label labText;
        private System.Windows.Forms.Label labOpen;
        private MyComboBox comboHook;
        private MyComboBox comboText;
        private MyComboBox comboOpen;
        /// <summary>
        /// The three "more" buttons carry the string tags "0", "1" and "2" that MoreBtn_Click
        /// converts. The constructor hides them in modes 1 and 2.
        /// </summary>
        private ImageButton HookBtn;
        private ImageButton OpenBtn;
        private ImageButton TextBtn;

        /// <summary>
        /// Standard designer disposal. components is null unless the designer added container-owned
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal frees the components. The base call runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 250 by 396 borderless layout. It places the seven lists at x 56, 47
        /// pixels apart, gives the file-backed lists width 150 so the 20-wide "more" buttons fit at
        /// x 212, and wires all handlers, including Load and the shared drag handler. Texts and
        /// fonts set here are overwritten by SetLanguage at load.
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
            this.comboMedia.DropDownHeight = 180;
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
            this.comboExOrder.DropDownHeight = 180;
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
            this.comboHotkey.DropDownHeight = 160;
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
    }
}
