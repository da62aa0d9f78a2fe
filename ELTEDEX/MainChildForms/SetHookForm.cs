/*
 * Records a named keyboard sequence, called a hook, in a borderless dialog and saves it into the
 * device configuration XML through XmlRW. Start installs a keyboard hook through Common, and Stop,
 * Clear, Close and Save remove it again. Each callback shows its captured steps in the owner-drawn
 * list. Two recording paths are chosen by FrmMain.FrmMy._myHid.isVersion: KeyboardHookProc_New
 * builds CmdKeyboardEntity objects with press, release and delay steps in cmdList, while
 * KeyboardHookProc builds KeyRecord entries in hkKeyRecordList plus a space-separated hooktext.
 * Between callbacks the fields keyCode, isKeyPress, EventCount and startTime carry state that
 * HookStartShop and GetCmdKeyEntity also read. _mycommandFrm and _mycommandeditFrm must be
 * assigned before the form loads, because loading, saving and deleting all go through them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HIDClass;
using HIDClass.Entity;
using ELTEDEX.MessageBox;
using CRD.WinUI;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using ControlExs;

namespace ELTEDEX.MainChildForms
{
    /// <summary>
    /// 添加Hook的界面
    /// </summary>
    public class SetHookForm : Form
    {
        #region 界面控件

        /// <summary>
        /// Holds designer-created components, and Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ControlExs.QQRadioButton rbtnEdit;
        private ControlExs.QQRadioButton rbtnNew;
        private ControlExs.ImageButton btnStartStop;
        private ControlExs.ImageButton btnDelete;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
        private System.Windows.Forms.TextBox HookName;
        private ControlExs.ImageButton btnClose;
        private KangCtrl.MyComboBox comboHook;
        private ControlExs.ImageButton btnClear;
        private ControlExs.ListBoxExx listBoxEx;
        /// <summary>
        /// Shared by every confirmation and error dialog; each use replaces it with a new box, and
        /// callers read its DialogResult after ShowDialog returns.
        /// </summary>
        public MyMessageBox sethookMsgBox;

        /// <summary>
        /// Disposes the component container on an explicit dispose, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls so the form opens in "new" mode: rbtnNew is checked, HookName is
        /// visible, and comboHook and btnDelete are hidden. HookName and comboHook sit almost on
        /// top of each other, and rbtnNew_CheckedChanged swaps which one is visible. btnCancel is
        /// wired to btnClose_Click, so Cancel and the close box behave the same.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetHookForm));
            this.HookName = new System.Windows.Forms.TextBox();
            this.comboHook = new KangCtrl.MyComboBox();
            this.listBoxEx = new ControlExs.ListBoxExx();
            this.btnClear = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.ImageButton();
            this.btnStartStop = new ControlExs.ImageButton();
            this.btnDelete = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnSure = new ControlExs.ImageButton();
            this.rbtnEdit = new ControlExs.QQRadioButton();
            this.rbtnNew = new ControlExs.QQRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            this.SuspendLayout();
            // 
            // HookName
            // 
            this.HookName.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.HookName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HookName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HookName.ForeColor = System.Drawing.Color.White;
            this.HookName.Location = new System.Drawing.Point(36, 90);
            this.HookName.Name = "HookName";
            this.HookName.Size = new System.Drawing.Size(155, 14);
            this.HookName.TabIndex = 0;
            // 
            // comboHook
            // 
            this.comboHook.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.comboHook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboHook.DropDownHeight = 180;
            this.comboHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHook.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboHook.ForeColor = System.Drawing.Color.White;
            this.comboHook.FormattingEnabled = true;
            this.comboHook.IntegralHeight = false;
            this.comboHook.Location = new System.Drawing.Point(33, 85);
            this.comboHook.MaxDropDownItems = 10;
            this.comboHook.Name = "comboHook";
            this.comboHook.Size = new System.Drawing.Size(160, 22);
            this.comboHook.TabIndex = 0;
            this.comboHook.Visible = false;
            this.comboHook.SelectedIndexChanged += new System.EventHandler(this.comboHook_SelectedIndexChanged);
            // 
            // listBoxEx
            // 
            this.listBoxEx.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.listBoxEx.BodyColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.listBoxEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxEx.canDoubleClick = false;
            this.listBoxEx.DescriptionColor = System.Drawing.Color.Black;
            this.listBoxEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBoxEx.FormattingEnabled = true;
            this.listBoxEx.ItemHeight = 22;
            this.listBoxEx.Location = new System.Drawing.Point(35, 119);
            this.listBoxEx.Name = "listBoxEx";
            this.listBoxEx.ScrollAlwaysVisible = true;
            this.listBoxEx.SelectedColor = System.Drawing.Color.White;
            this.listBoxEx.Size = new System.Drawing.Size(287, 156);
            this.listBoxEx.TabIndex = 77;
            this.listBoxEx.TitleColor = System.Drawing.Color.White;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.DownImage = ELTEDEX.Properties.Resources.LittleBtned;
            this.btnClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.HoverImage = ELTEDEX.Properties.Resources.LittleBtning;
            this.btnClear.IsSmall = false;
            this.btnClear.Location = new System.Drawing.Point(327, 145);
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = ELTEDEX.Properties.Resources.LittleBtn;
            this.btnClear.Size = new System.Drawing.Size(60, 20);
            this.btnClear.TabIndex = 76;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "清除";
            this.btnClear.ToolTipText = null;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DownImage = ELTEDEX.Properties.Resources.ConfigFormClosed;
            this.btnClose.HoverImage = ELTEDEX.Properties.Resources.ConfigFormClosing;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new System.Drawing.Point(490, 35);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = ELTEDEX.Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 75;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStartStop
            // 
            this.btnStartStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStartStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStartStop.DownImage = ELTEDEX.Properties.Resources.LittleBtned;
            this.btnStartStop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartStop.HoverImage = ELTEDEX.Properties.Resources.LittleBtning;
            this.btnStartStop.IsSmall = false;
            this.btnStartStop.Location = new System.Drawing.Point(327, 119);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.NormalImage = ELTEDEX.Properties.Resources.LittleBtn;
            this.btnStartStop.Size = new System.Drawing.Size(60, 20);
            this.btnStartStop.TabIndex = 72;
            this.btnStartStop.TabStop = false;
            this.btnStartStop.Text = "开始";
            this.btnStartStop.ToolTipText = null;
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DownImage = ELTEDEX.Properties.Resources.LittleBtned;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.HoverImage = ELTEDEX.Properties.Resources.LittleBtning;
            this.btnDelete.IsSmall = false;
            this.btnDelete.Location = new System.Drawing.Point(199, 86);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = ELTEDEX.Properties.Resources.LittleBtn;
            this.btnDelete.Size = new System.Drawing.Size(60, 20);
            this.btnDelete.TabIndex = 71;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "删除";
            this.btnDelete.ToolTipText = null;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.HoverImage = ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(390, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(101, 24);
            this.btnCancel.TabIndex = 70;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnSure.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.HoverImage = ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(300, 330);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnSure.Size = new System.Drawing.Size(101, 24);
            this.btnSure.TabIndex = 69;
            this.btnSure.TabStop = false;
            this.btnSure.Text = "确认";
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // rbtnEdit
            // 
            this.rbtnEdit.BackColor = System.Drawing.Color.Transparent;
            this.rbtnEdit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtnEdit.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.rbtnEdit.Location = new System.Drawing.Point(175, 55);
            this.rbtnEdit.Name = "rbtnEdit";
            this.rbtnEdit.Size = new System.Drawing.Size(135, 21);
            this.rbtnEdit.TabIndex = 4;
            this.rbtnEdit.TabStop = true;
            this.rbtnEdit.Text = "编辑";
            this.rbtnEdit.UseVisualStyleBackColor = false;
            // 
            // rbtnNew
            // 
            this.rbtnNew.BackColor = System.Drawing.Color.Transparent;
            this.rbtnNew.Checked = true;
            this.rbtnNew.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtnNew.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.rbtnNew.Location = new System.Drawing.Point(35, 55);
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.Size = new System.Drawing.Size(135, 21);
            this.rbtnNew.TabIndex = 3;
            this.rbtnNew.TabStop = true;
            this.rbtnNew.Text = "创建";
            this.rbtnNew.UseVisualStyleBackColor = false;
            this.rbtnNew.CheckedChanged += new System.EventHandler(this.rbtnNew_CheckedChanged);
            // 
            // SetHookForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ELTEDEX.Properties.Resources.HookForm;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(516, 363);
            this.ControlBox = false;
            this.Controls.Add(this.listBoxEx);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.HookName);
            this.Controls.Add(this.btnStartStop);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.rbtnEdit);
            this.Controls.Add(this.rbtnNew);
            this.Controls.Add(this.comboHook);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SetHookForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SetHookForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SetHookForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 构造函数及内部变量

        /// <summary>
        /// Created with a fresh instance when the type is first used, then replaced by any instance
        /// built with the ArrayList constructor, so it points to the most recently opened recorder.
        /// </summary>
        public static SetHookForm SetHookParam = new SetHookForm();

        /// <summary>
        /// Must be set before Load runs, because Load reads its m_sSeltCogDir. Delete and save also
        /// use it for key mapping, commandData and SaveFile.
        /// </summary>
        public CommandForm _mycommandFrm { get; set; }
        /// <summary>
        /// Receives ReceveExData notifications after a save or delete, and supplies keyTag, which
        /// GetCmdKeyEntity turns into mouse fields.
        /// </summary>
        public CommandEditForm _mycommandeditFrm { get; set; }

        /// <summary>
        /// Its lists and flags (liHookName, liKeyName, isSameHook and others) are filled only by
        /// the Read and Traversal calls, so each use follows the matching read.
        /// </summary>
        private XmlRW _myXml = new XmlRW();
        private Common _myCommon = new Common();

        /// <summary>
        /// Empty until Load copies the selected configuration path from _mycommandFrm; every XML
        /// call in this form passes it.
        /// </summary>
        private string DeviceXMLDir = string.Empty;

        /// <summary>
        /// CmdKeyboardEntity steps for the new-hardware path; written to XML as a whole by
        /// WriteHook or EditHook.
        /// </summary>
        public ArrayList cmdList = new ArrayList();
        /// <summary>
        /// Set to 2 when the next entity will be the first in cmdList and 0 otherwise;
        /// GetCmdKeyEntity copies it into cmdAction.
        /// </summary>
        public int statusAction = 2;
        /// <summary>
        /// Last key code seen by a hook callback, -1 before any key. The new path stores 108 for
        /// the extended Enter key, and GetCmdKeyEntity encodes this field rather than the record's
        /// own vCode.
        /// </summary>
        private int keyCode = -1;
        /// <summary>
        /// KeyRecord entries captured by the old-hardware path, serialized in btnSure_Click.
        /// </summary>
        public ArrayList hkKeyRecordList = new ArrayList();
        private DateTime keyPre = DateTime.Now;
        /// <summary>
        /// Key codes copied into SpecialKey by the ArrayList constructor. They are encoded with
        /// ConvertToSpecialIndex and cmdType 3, and in the old path they do not count toward
        /// normalpresscount.
        /// </summary>
        private int[] SpecialKeyArr = { 91, 92, 160, 161, 162, 163, 164, 165 };

        /// <summary>
        /// Filled only by the ArrayList constructor. An instance from the parameterless constructor
        /// has it empty, so every key then takes the mapkey encoding.
        /// </summary>
        private System.Collections.Generic.List<int> SpecialKey = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Old-path key names joined with trailing spaces, for example "A B " after pressing A then
        /// B; saved alongside the record list.
        /// </summary>
        private string hooktext = string.Empty;

        /// <summary>
        /// Builds the controls before applying paint styles; fields such as SpecialKey are filled
        /// only by the ArrayList overload.
        /// </summary>
        public SetHookForm()
        {
            InitializeComponent();
            SetFrmStyle();
        }


        ~SetHookForm()
        {
        }

        /// <summary>
        /// Has all painting done by the form in WM_PAINT through a back buffer and repaints on
        /// resize, which suits the owner-drawn background and region.
        /// </summary>
        public void SetFrmStyle()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended style outside the designer so Windows double-buffers
        /// the form together with its child controls.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                {
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }

        /// <summary>
        /// Runs the parameterless constructor first, then publishes this instance as SetHookParam,
        /// keeps the given list and copies SpecialKeyArr into SpecialKey.
        /// </summary>
        public SetHookForm(ArrayList krAllInTem)
            : this()
        {
            SetHookParam = this;
            _adKeyRecordList = krAllInTem;
            for (int i = 0; i < SpecialKeyArr.Length; i++)
            {
                SpecialKey.Add(SpecialKeyArr[i]);
            }
        }
        #endregion

        #region 内部方法及事件
        /// <summary>
        /// 初始化comboBox按键项（红蓝炫酷...）
        /// </summary>

        private void InitHooksList()
        {
            //获得hook数量
            if (!FrmMain.FrmMy._myHid.isVersion)
            {
                // The old format uses the two-argument overload. Either call returns the hook
                // count and refills _myXml.liHookName, which the loop below reads.
                m_nhooksnum = _myXml.ReadHooks(DeviceXMLDir, null);
            }
            else
            {
                m_nhooksnum = _myXml.ReadHooks(DeviceXMLDir);
            }
            // With at least one stored hook, the combo is refilled from the names, in the order
            // ReadHooks produced them.
            if (m_nhooksnum > 0)
            {
                comboHook.Items.Clear();
                foreach (string temp in _myXml.liHookName)
                {
                    comboHook.Items.Add(temp);
                }
                // Leaves nothing selected, so no hook is loaded until the user picks one; the
                // change handler ignores index -1.
                comboHook.SelectedIndex = -1;
            }
            else
            {
                // With no stored hook there is nothing to edit, so the form is forced into new
                // mode and the edit radio is disabled.
                rbtnNew.Checked = true;
                rbtnEdit.Enabled = false;
            }
        }

        /// <summary>
        /// SetLanguage runs first because it sets btnStartStop.Text to liCurrentLan[90], the
        /// "start" text that btnStartStop_Click compares against. DeviceXMLDir must be set before
        /// InitHooksList reads hooks from it.
        /// </summary>
        private void SetHookForm_Load(object sender, EventArgs e)
        {
            SetLanguage();

            //设置窗体区域透明
            BitmapRegion.CreateControlRegion(this, new Bitmap(FrmMain.FrmMy.CurHookFormImg));

            //由按键改为双击才能启用编辑子项，时间和动作super...
            listBoxEx.canDoubleClick = true;

            //获得当前修改的配置文件名
            DeviceXMLDir = _mycommandFrm.m_sSeltCogDir;

            //初始化hook选择列表
            InitHooksList();
        }


        /// <summary>
        /// 创建（checkbox）。将编辑（checkbox）点击事件设为null,comboBox,listbox,删除按钮 都不可见
        /// </summary>



        private void rbtnNew_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbtnNew raises this event, and checking rbtnEdit unchecks rbtnNew, so both
            // directions pass through here. Entering new mode drops any loaded hook: EventCount,
            // cmdList and the list are cleared. Edit mode keeps them until a combo item is chosen.
            if (rbtnNew.Checked)
            {
                rbtnNew.Checked = true;
                rbtnEdit.Checked = false;
                //----------------------------------------
                comboHook.SelectedIndex = -1;
                HookName.Visible = true;
                comboHook.Visible = false;
                btnDelete.Visible = false;

                // Resetting EventCount means the next recording does not start with a delay
                // measured from an old startTime.
                EventCount = 0;
                cmdList.Clear();
                listBoxEx.Items.Clear();
            }
            else
            {
                rbtnNew.Checked = false;
                rbtnEdit.Checked = true;
                HookName.Visible = false;
                comboHook.Visible = true;
                btnDelete.Visible = true;
            }
        }


        /// <summary>
        /// Runs when a hook is chosen in edit mode and when code sets the selection, such as after
        /// a delete or a duplicate name; index -1 loads nothing.
        /// </summary>
        private void comboHook_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboHook.SelectedIndex != -1)
            {
                // The new format rebuilds cmdList and the list from the stored entities.
                if (FrmMain.FrmMy._myHid.isVersion)
                {
                    SetListItem();
                }
                else
                {
                    //旧硬件
                    string strselect = string.Empty;                            //存储编辑时，combobox当前项的名称
                    // The old format only shows names; the stored text is split on spaces, so "A B
                    // " yields "A", "B" and a trailing empty entry that the check below skips.
                    if (rbtnEdit.Checked && m_nhooksnum > 0)
                    {
                        listBoxEx.Items.Clear();
                        strselect = comboHook.SelectedItem.ToString();
                        string savedHookText = _myXml.SelectHook(DeviceXMLDir, strselect);
                        string[] arrstr = savedHookText.Split(' ');
                        foreach (string arr in arrstr)
                        {
                            ListBoxItem lit = new ListBoxItem();
                            if (arr != "")
                            {
                                lit.Title = arr;
                                lit.ItemImage = ELTEDEX.Properties.Resources.HongDown;
                                listBoxEx.Items.Add(lit);
                            }
                        }
                    }
                }
            }
        }


        #region newhid

        /// <summary>
        /// 根据combox的SelectedItem显示相应的热键keyname
        /// </summary>
        private void SetListItem()
        {
            // Clears cmdList and the list so they stay paired with the reloaded hook, and starts a
            // fresh m_Builder snapshot for change detection in btnSure_Click.
            cmdList.Clear();
            listBoxEx.Items.Clear();
            m_Builder = new StringBuilder();
            //根据配置文件存储结构修改
            CmdHookWholeEntity hook = _myXml.FindHook(DeviceXMLDir, comboHook.SelectedItem.ToString());
            // Each stored entity yields a key item followed by a delay item, so the list holds
            // twice as many items as cmdList.
            foreach (CmdKeyboardEntity actionKey in hook.hookWho)
            {
                ListBoxItem lit1 = new ListBoxItem();
                ListBoxItem lit2 = new ListBoxItem();
                // The two cases differ only in image: cmdEvent 0 shows HongUp and 1 shows
                // HongDown. Any other cmdEvent value still adds two untitled items and the entity.
                switch (actionKey.cmdEvent)
                {
                    case 0:
                        // Reverses GetCmdKeyEntity's encoding: cmdType 2 came from mapkey and is
                        // decoded with Dekey, while other types go through DeKeyCode.
                        if (actionKey.cmdType == 2)
                            keyCode = FrmMain.FrmMy.Dekey(actionKey.cmdKeyCode);
                        else
                            keyCode = FrmMain.FrmMy.DeKeyCode(actionKey.cmdKeyCode);
                        // 108 is this form's marker for the extended Enter key, so it is shown as
                        // "Return" instead of the Keys enum name for 108.
                        if (keyCode == 108)   //return
                        {
                            lit1.Title = "Return";
                        }
                        else
                        {
                            lit1.Title = ((System.Windows.Forms.Keys)keyCode).ToString();
                        }
                        // Appends the title and then the delay, so a step "A" with 20 ms adds
                        // "A20"; btnSure_Click rebuilds the same form from the list to see whether
                        // anything changed.
                        m_Builder.Append(lit1.Title);
                        m_Builder.Append(actionKey.cmdSleep);

                        lit1.ItemImage = ELTEDEX.Properties.Resources.HongUp;

                        // The "ed" description marks delay items; CompareSendData and
                        // btnSure_Click find delays by that marker and read the number before
                        // "ms".
                        lit2.Title = actionKey.cmdSleep.ToString() + "ms";
                        lit2.Description = "ed";
                        lit2.ItemImage = ELTEDEX.Properties.Resources.HongClock;
                        break;
                    case 1:
                        if (actionKey.cmdType == 2)
                            keyCode = FrmMain.FrmMy.Dekey(actionKey.cmdKeyCode);
                        else
                            keyCode = FrmMain.FrmMy.DeKeyCode(actionKey.cmdKeyCode);
                        if (keyCode == 108)   //return
                        {
                            lit1.Title = "Return";
                        }
                        else
                        {
                            lit1.Title = ((System.Windows.Forms.Keys)keyCode).ToString();
                        }
                        m_Builder.Append(lit1.Title);
                        m_Builder.Append(actionKey.cmdSleep);
                        lit1.ItemImage = ELTEDEX.Properties.Resources.HongDown;
                        lit2.Title = actionKey.cmdSleep.ToString() + "ms";
                        lit2.ItemImage = ELTEDEX.Properties.Resources.HongClock;
                        lit2.Description = "ed";
                        break;
                }
                // Copies hook-level mouse binding and name onto each step so a later EditHook
                // writes them back unchanged.
                actionKey.cmdMouse = hook.Mouse;
                actionKey.cmdMouseIndex = hook.MouseIndex;

                actionKey.cmdName = hook.HookName;

                listBoxEx.Items.Add(lit1);
                listBoxEx.Items.Add(lit2);
                cmdList.Add(actionKey);
            }

        }
        #endregion
        /// <summary>
        /// 删除子项
        /// </summary>


        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Acts only in edit mode with a hook selected, and asks for confirmation before
            // changing the file.
            if (rbtnEdit.Checked && comboHook.SelectedIndex != -1)
            {
                String deleteConfirmText = FrmMain.FrmMy.liCurrentLan[140] + FrmMain.FrmMy.liCurrentLan[82] + comboHook.SelectedItem.ToString() + "?";
                sethookMsgBox = new MyMessageBox(deleteConfirmText, QQMessageBoxIcon.Warning, QQMessageBoxButtons.OKCancel);
                sethookMsgBox.ShowDialog();
                if (DialogResult.OK == sethookMsgBox.DialogResult)
                {
                    // The hook is removed from XML first. DeleteHook then repairs keys, command
                    // data and commands that referred to it, using the combo index offset by 100.
                    _myXml.DeleteHook(DeviceXMLDir, comboHook.SelectedItem.ToString());

                    DeleteHook(comboHook.SelectedItem.ToString(), comboHook.SelectedIndex + 100);    //删除相应项后，根据所关联的事件来处理,事件位置从100开始

                    HookName.Clear();
                    listBoxEx.Items.Clear();
                    comboHook.Items.Clear();
                    // Re-reads the count and names after the delete so the combo reflects the
                    // file.
                    if (FrmMain.FrmMy._myHid.isVersion)
                    {
                        m_nhooksnum = _myXml.ReadHooks(DeviceXMLDir);
                    }
                    else
                    {
                        m_nhooksnum = _myXml.ReadHooks(DeviceXMLDir, null);
                    }
                    if (m_nhooksnum == 0)                         //如果已经是最后一个hook了，编辑单选按钮不可用
                    {
                        // Tells the edit form that no hook remains, then offers to stay in new
                        // mode or close.
                        _mycommandeditFrm.ReceveExData(0, -1);
                        sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[141], QQMessageBoxIcon.Warning, QQMessageBoxButtons.OKCancel);
                        sethookMsgBox.ShowDialog();
                        if (DialogResult.OK == sethookMsgBox.DialogResult)
                        {
                            rbtnNew.Checked = true;
                            rbtnEdit.Enabled = false;
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_nhooksnum; i++)
                        {
                            comboHook.Items.Add(_myXml.liHookName[i]);
                        }
                        // For any positive count the expression is 0, for example 3 - (3 - 1) - 1
                        // = 0, so the first remaining hook is selected and loaded through the
                        // change handler.
                        comboHook.SelectedIndex = m_nhooksnum - (m_nhooksnum - 1) - 1;
                    }
                }
            }

        }

        /// <summary>
        /// 删除相关动作
        /// </summary>
        /// <param name="deletehook"></param>
        /// <param name="index"></param>

        private void DeleteHook(string deletehook, int index)
        {
            // Reloads key names and returns every key whose name equals the deleted hook to its
            // initial binding.
            string DeviceXMLDirectory = _mycommandFrm.m_sSeltCogDir;
            _myXml.ReadKeys(DeviceXMLDirectory);
            for (int i = 0; i < _myXml.liKeyName.Count; i++)
            {
                if (deletehook == _myXml.liKeyName[i])
                {
                    _mycommandFrm.RestoreInitKey(i);
                }
            }
            // Every commandData entry at or above index and above 100 is decremented by one to
            // close the gap. With index 101, an entry of 103 becomes 102 and an entry of 100 is
            // left alone.
            for (int i = 0; i < _mycommandFrm.commandData.Length; i++)
            {
                if (_mycommandFrm.commandData[i] >= index)
                {
                    if (_mycommandFrm.commandData[i] > 100)
                        _mycommandFrm.commandData[i] = _mycommandFrm.commandData[i] - 1;
                }
            }
            // Saves the adjusted data before reading commands, so later reloads see the shifted
            // references.
            _mycommandFrm.SaveFile();

            // Removes any command whose text equals the deleted hook name and refreshes the
            // command form each time one is removed.
            _myXml.ReadCommands(DeviceXMLDirectory);
            for (int i = 0; i < _myXml.CommandsNum; i++)
            {
                if (deletehook == _myXml.liCommandText[i])
                {
                    _myXml.DeleteCommand(DeviceXMLDirectory, deletehook);
                    _mycommandFrm.UpdataCommands();
                }
            }
            _mycommandFrm.LoadKeys(DeviceXMLDirectory);        //如果没有重加载，则会出现与deletehook一样的，都会减1   
        }

        /// <summary>
        /// 停止开始deviceFiledetect事件 
        /// </summary>



        private void btnStartStop_Click(object sender, EventArgs e)
        {
            // The button text is the recording state: liCurrentLan[90] means idle and [91] means
            // recording. A name or a selected hook is required, otherwise error text 144 is shown.
            if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[90])
            {
                if (HookName.Text.Length > 0 || comboHook.SelectedIndex != -1)
                {
                    //重新开始录制，清空原来存储的数据
                    cmdList.Clear();
                    listBoxEx.Items.Clear();
                    btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[91];
                    listBoxEx.canDoubleClick = false;

                    hkKeyRecordList.Clear();
                    hooktext = string.Empty;
                    // Any previous hook is removed before installing the new one, so only one
                    // callback is ever installed by this form.
                    _myCommon.UnInsertHook();
                    listBoxEx.Focus();

                    if (FrmMain.FrmMy._myHid.isVersion)
                    {
                        // The new path starts with EventCount as left by Load, Clear or
                        // HookStartShop, so the first key gets no leading delay.
                        _myCommon.InsertHook(KeyboardHookProc_New);
                    }
                    else
                    {
                        // Resets the old-path caps so a new recording may again take up to 12
                        // keys.
                        normalpresscount = 0;
                        keypresscount = 0;
                        _myCommon.InsertHook(KeyboardHookProc);
                    }
                }
                else
                {
                    sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[144], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                    sethookMsgBox.ShowDialog();
                }
            }
            else if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])
            {
                // Stopping still requires a name or selection. The new path closes the sequence
                // through HookStartShop, which also unhooks; the old path only unhooks.
                if (HookName.Text.Length > 0 || comboHook.SelectedIndex != -1)
                {

                    if (FrmMain.FrmMy._myHid.isVersion)
                    {
                        listBoxEx.canDoubleClick = true;
                        HookStartShop();
                    }
                    else
                    {
                        _myCommon.UnInsertHook();

                        btnStartStop.Enabled = true;
                    }
                    btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                }

            }
        }

        /// <summary>
        /// 添加数据，取消钩子序列监控
        /// </summary>
        private void HookStartShop()
        {
            // Closes a new-path recording: it appends the delay from the last key event to the
            // moment of stopping, then removes the hook.
            KeyRecord cmdKey = new KeyRecord();                      //每个动作集合列表的元素

            if (rbtnNew.Checked)
            {
                if (HookName.Text.Length > 0)
                    cmdKey.HookName = HookName.Text;//新建时，hook的名称
            }
            else
            {
                if (comboHook.SelectedIndex != -1)
                    cmdKey.HookName = comboHook.SelectedItem.ToString();//编辑时，hook的名称
            }

            btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];           //可按键改为开始

            // Skipped when nothing was recorded, so stopping an empty session adds no lone delay.
            if (EventCount > 0)
            {
                // 添加结束录制的这个动作的同时，把最后的延时也加上，
                DateTime dtime = DateTime.Now;                      //获得当前系统时间

                // Ticks are 100 ns, so dividing by 10000 gives milliseconds; 2.5 s gives
                // 25,000,000 / 10000 = 2500. The value is capped at 60000 ms.
                int sleeptime = Convert.ToInt32(Math.Min((dtime.Ticks - startTime.Ticks) / 10000, 60000));      //从这一次抬起或按下响应直到stop结束之间的时间（因为在keyDeviceDetect函数内对这次键值的最后一个延时并没有添加，故在此要添加）
                if (sleeptime > 60000)
                    sleeptime = 60000;

                cmdKey.sleeptime = sleeptime;
                if (cmdList.Count == 0)
                {
                    statusAction = 2;
                }
                else
                {
                    statusAction = 0;
                }
                // The trailing step reuses the last recorded key, and GetCmdKeyEntity encodes that
                // same keyCode field.
                cmdKey.vCode = keyCode;

                // The delay item is added together with the entity, keeping one "ed" item per
                // cmdList entry for CompareSendData.
                AddListBoxExItems(3, null, sleeptime);
                cmdList.Add(GetCmdKeyEntity(cmdKey));   //这是停止录制此次响应按键前面的延时。                                  
            }

            _myCommon.UnInsertHook();

            btnStartStop.Enabled = true;

            // The next recording then starts without a leading delay.
            EventCount = 0;

        }

        /// <summary>
        /// 全新驱动的方法
        /// 顺序为  按键 。。。   延时。。。   松开按键....  
        /// </summary>
        /// <param name="nCode"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        private int KeyboardHookProc_New(int nCode, int wParam, IntPtr lParam)
        {

            // Callback for the new path. wParam 256/260 are WM_KEYDOWN/WM_SYSKEYDOWN and 257/261
            // are WM_KEYUP/WM_SYSKEYUP. The hook data at lParam is copied into a Common.KeyMSG.
            Common.KeyMSG KMSG = (Common.KeyMSG)Marshal.PtrToStructure(lParam, typeof(Common.KeyMSG));
            KeyRecord cmdKey = new KeyRecord();                      //每个动作集合列表的元素

            if (rbtnNew.Checked)
            {
                if (HookName.Text.Length > 0)
                    cmdKey.HookName = HookName.Text;//新建时，hook的名称
            }
            else
            {
                if (comboHook.SelectedIndex != -1)
                    cmdKey.HookName = comboHook.SelectedItem.ToString();//编辑时，hook的名称
            }
            if (wParam == 256 || wParam == 260)                     //按键向下和keydown
            {
                // Held keys repeat key-down messages, so a down for the key already pressed
                // returns 0 without recording. The extended Enter is mapped to 108 first so it
                // compares with the stored keyCode.
                if (((KMSG.vkCode == 13 && KMSG.flags == 1) ? 108 : KMSG.vkCode) == keyCode && isKeyPress == true)    //解决长按键向下key_down无限添加bug
                    return 0;
                // Recording continues only while cmdList has at most 8 entries; past that, key
                // events are ignored but still return 1.
                if (cmdList.Count <= 8)
                {
                    // A key-down adds an entity only for the delay before it; the press itself
                    // appears only as a list item. GetCmdKeyEntity reads keyCode before it is
                    // updated below, so this delay entity carries the previous key's code.
                    if (EventCount > 0)                                 //表明不是第一次按键（存在延时），所以可以添加延时
                    {
                        DateTime dtime = DateTime.Now;                   //
                        int sleeptime = Convert.ToInt32(Math.Min((dtime.Ticks - startTime.Ticks) / 10000, 60000));      //当前时间与开始时间的差，计算延时的方式是：这一次的按键松开的时间与上一次键值所对应的按键松开的时间的间隔
                        if (sleeptime > 60000)
                            sleeptime = 60000;
                        cmdKey.sleeptime = sleeptime;
                        cmdKey.vCode = KMSG.vkCode;
                        if (cmdList.Count == 0)
                        {
                            statusAction = 2;
                        }
                        else
                        {
                            statusAction = 0;
                        }
                        cmdList.Add(GetCmdKeyEntity(cmdKey));  //这是延时

                        AddListBoxExItems(3, null, sleeptime);  //在控件上显示
                    }
                    // An Enter key-down with flags 1 is the extended Enter; it is stored as 108 so
                    // SetListItem can show it as "Return".
                    if (KMSG.vkCode == 13 && KMSG.flags == 1)
                    {
                        keyCode = 108;
                    }
                    else
                    {
                        keyCode = KMSG.vkCode;
                    }
                    AddListBoxExItems(1, ((System.Windows.Forms.Keys)KMSG.vkCode).ToString(), 0);
                    // EventCount and startTime are updated only here and after a key-up, so every
                    // delay is measured from the previous recorded press or release.
                    EventCount++;
                    isKeyPress = true;
                    startTime = DateTime.Now;                                   //记录时间，为下一次延时做准备
                }
            }
            // A key-up adds the time held since the last event as a delay item, then the release
            // item, then one entity. isKeyPress is still true during GetCmdKeyEntity, so that
            // entity gets cmdEvent 1.
            if (wParam == 257 || wParam == 261)                     //按键向上  keyup    按下放开抠键
            {
                if (cmdList.Count <= 8)
                {
                    int sleeptime = Convert.ToInt32(Math.Min((DateTime.Now.Ticks - startTime.Ticks) / 10000, 60000));  //计算延时(记录上一个键值的up时间到下一个键值的up时间，对比xml中的应该还在5ms以内)              
                    if (sleeptime > 60000)
                        sleeptime = 60000;
                    cmdKey.sleeptime = sleeptime;
                    cmdKey.vCode = KMSG.vkCode;
                    if (cmdList.Count == 0)
                    {
                        statusAction = 2;
                    }
                    else
                    {
                        statusAction = 0;
                    }
                    AddListBoxExItems(3, null, sleeptime);
                    AddListBoxExItems(2, ((System.Windows.Forms.Keys)KMSG.vkCode).ToString(), 0);
                    cmdList.Add(GetCmdKeyEntity(cmdKey));
                    // On release the extended Enter arrives with flags 129, which is mapped to the
                    // same 108 marker as the press.
                    if (KMSG.vkCode == 13 && KMSG.flags == 129)
                    {
                        keyCode = 108;
                    }
                    else
                    {
                        keyCode = KMSG.vkCode;
                    }


                    EventCount++;
                    isKeyPress = false;
                    startTime = DateTime.Now;                                   //再次记录时间，为下一次延时做准备
                }
            }

            // Returns 1 for every message that reaches this point, whether or not it was recorded.
            return 1;
        }

        /// <summary>
        /// Old-path count of recorded keys outside SpecialKey; recording stops once it reaches 3.
        /// </summary>
        int normalpresscount;//一般建计数器
        /// <summary>
        /// Old-path count of all recorded keys; recording stops once it reaches 12.
        /// </summary>
        int keypresscount;//特殊键计数器

        DateTime keyNow = new DateTime();


        /// <summary>
        /// Shared by both hook callbacks and GetCmdKeyEntity: true between a recorded press and its
        /// release. It blocks auto-repeat and decides cmdEvent.
        /// </summary>
        bool isKeyPress = false;//避免按下持续不抬起的情况

        public bool chkSleep = false;

        /// <summary>
        /// Old-path callback: records only key-downs, once per physical press, because isKeyPress
        /// blocks repeats until the next key-up. Each accepted key becomes a KeyRecord, a hooktext
        /// word and a list item.
        /// </summary>
        private int KeyboardHookProc(int nCode, int wParam, IntPtr lParam)
        {
            {
                KeyRecord cmdKey = new KeyRecord();
                Common.KeyMSG KMSG = (Common.KeyMSG)Marshal.PtrToStructure(lParam, typeof(Common.KeyMSG));
                if (wParam == 256 || wParam == 260)
                {
                    if (!isKeyPress)
                    {
                        isKeyPress = true;
                        keyCode = KMSG.vkCode;
                        // Both caps are checked before counting. After three normal keys such as
                        // A, B and C, any later key is dropped, special or not.
                        if (keypresscount < 12 && normalpresscount < 3)     //组合来自双手典型需求 
                        {
                            if (!SpecialKey.Exists((int specialCode) => { return keyCode == specialCode; }))
                                normalpresscount++;
                            cmdKey.vCode = keyCode;
                            cmdKey.vKName = ((System.Windows.Forms.Keys)KMSG.vkCode).ToString();
                            cmdKey.sleeptime = 0;
                            cmdKey.downUp = true;
                            cmdKey.extKey = false;
                            // Several keys are remapped to keypad codes. When flags is 0 (not
                            // extended), navigation codes become Keys.NumPad0–NumPad9 or Decimal;
                            // Home (36) becomes 103, NumPad7, and Insert (45) becomes 96, NumPad0.
                            switch (keyCode)
                            {
                                case 13: //回车                                    
                                    // Only the extended Enter (flags 1) is stored as code 130 with
                                    // a "NumPad" prefix on its name; a plain Enter keeps code 13.
                                    if (KMSG.flags == 1)
                                    {
                                        cmdKey.vCode = 130;
                                        cmdKey.vKName = "NumPad" + ((System.Windows.Forms.Keys)keyCode).ToString();
                                    }
                                    break;
                                case 45:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 96;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 36:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 103;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 33:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 105;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 46:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 110;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 35:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 97;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 34:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 99;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 38:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 104;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 37:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 100;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 40:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 98;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                case 39:
                                    if (KMSG.flags == 0)
                                    {
                                        cmdKey.vCode = 102;
                                        cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    }
                                    break;
                                // Code 12 is mapped to 101 whatever the flags.
                                case 12://NumLock
                                    cmdKey.vCode = 101;
                                    cmdKey.vKName = ((System.Windows.Forms.Keys)(cmdKey.vCode)).ToString();
                                    break;
                                case 41:///
                                    break;
                                case 42://*
                                    break;
                                case 43://-
                                    break;
                                case 44://+
                                    break;
                                default:
                                    break;
                            }
                            // The record, its name plus a space in hooktext, and a press item in
                            // the list are added together, keeping the three in step.
                            hkKeyRecordList.Add(cmdKey);
                            hooktext += cmdKey.vKName + " ";
                            AddListBoxExItems(4, cmdKey.vKName, 0);
                            keypresscount++;
                        }
                    }
                }
                // Releasing any key re-arms recording for the next press.
                if (wParam == 257 || wParam == 261)
                {
                    isKeyPress = false;
                }
            }

            return 1;
        }
        /// <summary>
        /// Adds one list item by kind: 1 is a press (HongDown), 2 a release (HongUp), 3 a delay
        /// "Nms" marked "ed", 4 an old-path key (HongDown). Any other kind adds an empty item.
        /// </summary>
        private void AddListBoxExItems(int itemKind, string KeyValue, int sleepTime)
        {
            ListBoxItem lit = new ListBoxItem();
            if (itemKind == 1)
            {
                lit.Title = KeyValue;
                lit.ItemImage = Properties.Resources.HongDown;
            }
            else if (itemKind == 2)
            {
                lit.Title = KeyValue;
                lit.ItemImage = Properties.Resources.HongUp;
            }
            else if (itemKind == 3)
            {
                lit.Title = sleepTime.ToString() + "ms";
                lit.Description = "ed";
                lit.ItemImage = Properties.Resources.HongClock;
            }
            if (itemKind == 4)
            {
                lit.Title = KeyValue;
                lit.ItemImage = Properties.Resources.HongDown;
            }
            listBoxEx.Items.Add(lit);
        }
        /// <summary>
        /// 结合钩子驱动序列在添加确定的时候这样转换，当执行轮询序列的时候，直接用该处转换的值
        /// </summary>

        private CmdKeyboardEntity GetCmdKeyEntity(KeyRecord cmdKey)
        {
            // cmdID, cmdMode and cmdTag are fixed for every recorded step; the other fields come
            // from the record, the edit form's keyTag and the shared fields.
            CmdKeyboardEntity cmd = new CmdKeyboardEntity();
            cmd.cmdID = 6;//一个key代表一个值，a为6
            cmd.cmdMode = 203;   ///一个按键是嵌套的，hook函数选择的时候，不知道是否选择循环选项，所以即使不选择hook也是无限次数的
            cmd.cmdName = cmdKey.HookName;                              //hookName不同
            //遍历键位列表
            int btn = _mycommandeditFrm.keyTag;
            // FindMouseIndex is called twice with the same keyTag; element 1 supplies cmdMouse and
            // element 0 is converted to int for cmdMouseIndex.
            cmd.cmdMouse = FrmMain.FrmMy.FindMouseIndex(btn)[1];
            cmd.cmdMouseIndex = Convert.ToInt32(FrmMain.FrmMy.FindMouseIndex(btn)[0]);
            // Uses the shared isKeyPress at the moment of the call, not the record, so the flag
            // reflects the state before the current callback changes it.
            cmd.cmdEvent = isKeyPress ? 1 : 0;
            cmd.cmdSleep = cmdKey.sleeptime;

            // Keys listed in SpecialKey get a special index and cmdType 3; every other key goes
            // through mapkey as a byte and gets cmdType 2. SetListItem decodes these two types
            // separately.
            if (SpecialKey.Exists((int temp) => { return temp == keyCode; }))
            {
                cmd.cmdKeyCode = _mycommandFrm.ConvertToSpecialIndex(keyCode);
                cmd.cmdType = 3;
            }
            else
            {
                cmd.cmdKeyCode = _mycommandFrm.mapkey((byte)keyCode);
                cmd.cmdType = 2;
            }
            cmd.cmdAction = statusAction;                                       //是否是按下动作
            cmd.cmdTag = 252;                                                   //hook按键类型
            // Stores EventCount before the caller increments it, so a step records how many events
            // preceded it.
            cmd.cmdEventNumber = EventCount;
            return cmd;

        }



        #endregion

        /// <summary>
        /// Clears whichever path's recorded data is active, removes the hook and empties the list.
        /// If recording was on, the button returns to its start text.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (FrmMain.FrmMy._myHid.isVersion)
            {
                listBoxEx.canDoubleClick = false;
                cmdList.Clear();             //清空列表
                EventCount = 0;
            }
            else
            {
                hkKeyRecordList.Clear();
                hooktext = string.Empty;
                normalpresscount = 0;
                keypresscount = 0;
            }

            _myCommon.UnInsertHook();        //去掉钩子监控

            listBoxEx.Items.Clear();         //清空各种控件的子项
            _myCommon.UnInsertHook();        //去掉钩子监控
            if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])   //如果当前的监控处于开启状态，则点击清除的时候，按键要自动恢复
            {
                btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                btnStartStop.Enabled = true;
            }
        }
        /// <summary>
        /// 1、根据数量list条目则根据存储的sleeptime替换,对比添加不符项
        /// 2、根据count==0，原来非编辑，则根据如果有编辑，再次根据条件两个值，若无编辑，则EventCnt值
        /// 有count+1两种情况
        /// 不同钩子的传输数据
        /// </summary>
        private void CompareSendData()
        {
            // Pushes delays from the list back into cmdList, for example after the user edits them
            // by double-click. It relies on each entity having exactly one "ed" item, in the same
            // order.
            List<int> templist = new System.Collections.Generic.List<int>();

            foreach (ListBoxItem item in listBoxEx.Items)
            {
                if (item.Description == "ed")
                {
                    // The number before "ms" is parsed, so "250ms" gives 250; an item without "ms"
                    // would make IndexOf return -1 and Substring throw.
                    templist.Add(int.Parse(item.Title.Substring(0, item.Title.IndexOf("ms"))));
                }
            }

            int index = 0;
            foreach (CmdKeyboardEntity cmd in cmdList)
            {

                // Each entity takes the delay at its own position; a list with fewer delay items
                // than entities would index past templist.
                if (cmd.cmdSleep != templist[index])
                {
                    cmd.cmdSleep = templist[index];
                }
                // In new mode every step is renamed to the typed name, because steps recorded
                // before the name changed carry the older one.
                if (rbtnNew.Checked && HookName.Text.Length > 0)
                {
                    if (cmd.cmdName != HookName.Text)
                    {
                        cmd.cmdName = HookName.Text;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// 判断是否符合条件的click事件
        /// </summary>
        /// <returns></returns>
        public bool isCmdExist()
        {
            // Returns true when the form is not ready to save, after showing error text 144. For
            // example, new mode with name "abc" and an empty list returns true.
            bool notReady = false;
            //新建时，不能没有写名称，有事件；不能编辑状态下dotmap中没有hook选项、combobox中没有选中非默认项，没有关联事件
            if (rbtnNew.Checked)
            {
                // In new mode, a name with no items fails, and a blank or whitespace name fails
                // whatever the list holds.
                if (HookName.Text.Trim().Length > 0 && listBoxEx.Items.Count <= 0)
                {
                    notReady = true;
                }
                else if (HookName.Text.Trim().Length <= 0 && listBoxEx.Items.Count >= 0)
                {
                    notReady = true;
                }
            }
            else
            {
                // Edit mode needs a selected hook and at least one list item.
                if (comboHook.SelectedIndex != -1 && listBoxEx.Items.Count > 0)
                {
                    notReady = false;
                }
                else
                {
                    notReady = true;
                }
            }

            if (notReady == true)        //不符合条件的
            {
                sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[144], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                sethookMsgBox.ShowDialog();
                return notReady;
            }
            else                     //符合条件的
            {
                return notReady;
            }
        }

        /// <summary>
        /// Snapshot of the loaded hook as titles plus delays without separators, such as "A20A35";
        /// null until a hook is loaded, and compared in btnSure_Click.
        /// </summary>
        public System.Text.StringBuilder m_Builder;
        /// <summary>
        /// Hook count from the last ReadHooks call; 0 makes Close notify the edit form that no hook
        /// exists.
        /// </summary>
        private int m_nhooksnum = 0;
        /// <summary>
        /// Number of press and release events recorded in the current new-path session; a value
        /// above zero makes the next event add a leading delay.
        /// </summary>
        public int EventCount = 0;
        /// <summary>
        /// Time of the last recorded press or release, from which the next delay is measured.
        /// </summary>
        public DateTime startTime;
        private ArrayList _adKeyRecordList = null;

        /// <summary>
        /// 保存按键
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // The new path ends any running recording with HookStartShop before CompareSendData,
            // so the trailing delay is included and the hook is removed before saving.
            if (FrmMain.FrmMy._myHid.isVersion)
            {
                HookStartShop();
                CompareSendData();
                if (rbtnNew.Checked)                                   //新建一个hook
                {
                    if (!isCmdExist())
                    {
                        // The duplicate check uses liHookName as filled by the last ReadHooks.
                        bool istemp = _myXml.liHookName.Exists((temp) => { return temp == HookName.Text; });    //同名hook检验

                        if (istemp == false)                                                                    //不同名,新建
                        {
                            // Writes the whole cmdList under the typed name and tells the edit
                            // form with -1.
                            _myXml.WriteHook(DeviceXMLDir, HookName.Text, cmdList);
                            _mycommandeditFrm.ReceveExData(0, -1);
                        }
                        else                                                                                    //同名
                        {
                            // On a duplicate name, OK clears the name and list and keeps the form
                            // open; Cancel closes it.
                            sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[142], QQMessageBoxIcon.Warning, QQMessageBoxButtons.OKCancel);
                            sethookMsgBox.ShowDialog();
                            if (DialogResult.OK == sethookMsgBox.DialogResult)
                            {
                                HookName.Clear();
                                listBoxEx.Items.Clear();
                                return;
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                    }
                }
                else                    //保存编辑的ComboBox（内容有修改，则修改，无则无效果）
                {
                    if (!isCmdExist())
                    {
                        // Rebuilds the m_Builder format from the list: delay items lose their last
                        // two characters, "ms". Items "A", "20ms" give "A20", so the hook is
                        // rewritten only when the text differs from the loaded snapshot.
                        StringBuilder innerStr = new StringBuilder();
                        foreach (ListBoxItem keyUpAndDown in listBoxEx.Items)
                        {
                            if (keyUpAndDown.Description != null)
                            {
                                innerStr.Append(keyUpAndDown.Title.Substring(0, keyUpAndDown.Title.Length - 2));
                            }
                            else
                            {
                                innerStr.Append(keyUpAndDown.Title);
                            }
                        }
                        if (m_Builder.ToString() != innerStr.ToString())
                        {
                            _myXml.EditHook(DeviceXMLDir, comboHook.Text, cmdList);
                        }
                        // The edit form is told about the selected hook whether or not the file
                        // was rewritten.
                        _mycommandeditFrm.ReceveExData(0, comboHook.SelectedIndex);//通知执行程序更新最新的顺序
                    }
                    else
                    {
                        return;//不保存任何东西，也就是快捷键没有，编辑什么也没有，取消编辑序列
                    }
                }
            }
            else
            {
                // The count is read before any write, and the new-hook branch passes it to
                // ReceveExData; with three stored hooks it passes 3.
                int sameHookCount = _myXml.ReadHooks(_mycommandFrm.m_sSeltCogDir, null);
                _myCommon.UnInsertHook();        //去掉钩子监控
                {
                    string[] str = new string[5];
                    string str1 = string.Empty;
                    ArrayList list = new ArrayList();
                    // Saving needs a name or a selected hook, plus at least one list item;
                    // otherwise error text 144 is shown and the form stays open.
                    if (rbtnNew.Checked && HookName.Text.Trim().Length > 0 && listBoxEx.Items.Count > 0 || (rbtnEdit.Checked && comboHook.SelectedIndex >= 0 && listBoxEx.Items.Count > 0))
                    {
                        // The capacity check uses m_nhooksnum from the last InitHooksList or
                        // delete, not the count read just above.
                        if (m_nhooksnum < Common.limit[6] - Common.limit[5])
                        {

                            #region 必须放到对消息框处理之前，因为在消息框处理过程中 修改了btnStartStop.Text
                            if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])
                            {
                                btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                                btnStartStop.Enabled = true;
                            }
                            #endregion

                            if (rbtnNew.Checked)
                            {
                                // Sets _myXml.isSameHook for the typed name before the branch
                                // below reads it.
                                _myXml.TraversalHooks(DeviceXMLDir, HookName.Text);
                                if (_myXml.isSameHook == false)                     //相同条件没有重复的
                                {
                                    foreach (KeyRecord temp in hkKeyRecordList)
                                    {
                                        str[0] = temp.downUp.ToString();
                                        str[1] = temp.extKey.ToString();
                                        str[2] = temp.sleeptime.ToString();
                                        str[3] = temp.vCode.ToString();
                                        str[4] = temp.vKName;

                                        // Each record becomes one space-separated line "downUp
                                        // extKey sleeptime vCode vKName", for example "True False
                                        // 0 65 A".
                                        str1 = str[0] + " " + str[1] + " " + str[2] + " " + str[3] + " " + str[4];
                                        list.Add(str1);
                                    }
                                    _myXml.WriteHook(DeviceXMLDir, HookName.Text, hooktext, list);
                                    _mycommandeditFrm.ReceveExData(0, sameHookCount);
                                }
                                else
                                {
                                    string tempName = HookName.Text; //必须，因为再处理HookName.Text后，便不能用，所以要恢复之前的hook的名称，用于随后的查询comboBox.item的替代
                                    sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[142], QQMessageBoxIcon.Warning, QQMessageBoxButtons.OKCancel);
                                    sethookMsgBox.ShowDialog();                                             //如果hook名称相同，有两种选择，重名则选择确定时，更新文件；重名选择取消时，则取消操作，回到添加新hook界面。
                                    if (DialogResult.OK == sethookMsgBox.DialogResult)
                                    {
                                        // On OK for a duplicate name, the form switches to edit
                                        // mode. It rebuilds m_Builder from the stored names,
                                        // selects the matching combo item, which loads it, and
                                        // returns without closing.
                                        rbtnEdit.Checked = true;
                                        m_Builder = new System.Text.StringBuilder();
                                        string savedHookText = _myXml.SelectHook(DeviceXMLDir, tempName);
                                        string[] arrstr = savedHookText.Split(' ');
                                        for (int i = 0; i < arrstr.Length; i++)
                                        {
                                            if (arrstr[i].Length > 0)
                                            {
                                                m_Builder.Append(arrstr[i]);
                                            }
                                        }
                                        for (int j = 0; j < comboHook.Items.Count; j++)                 //相同名称的hook，一项一项对比项。
                                        {
                                            if (tempName == comboHook.GetItemText(comboHook.Items[j]))  //
                                            {
                                                comboHook.SelectedIndex = j;
                                                return;                                                 //找到编辑当前hook时，保存钩子中原来的item序列，跳出函数
                                            }
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        // On Cancel only the name is cleared and the form stays
                                        // open for another name.
                                        HookName.Clear();
                                        return;
                                    }
                                }
                            }
                            else                                                   //编辑一个hook(需要对比改动前后的hook)
                            {
                                // The stored names are joined without spaces only to test whether
                                // the hook has content.
                                string savedHookText = _myXml.SelectHook(DeviceXMLDir, comboHook.SelectedItem.ToString());
                                string[] arrstr = savedHookText.Split(' ');
                                string joinedKeyNames = string.Empty;
                                for (int i = 0; i < arrstr.Length; i++)
                                {
                                    joinedKeyNames += arrstr[i];
                                }

                                // When the hook has stored content and nothing new was recorded,
                                // the file is left alone and only the edit form is notified.
                                if (joinedKeyNames.Length > 0 && listBoxEx.Items.Count > 0 && hkKeyRecordList.Count <= 0)
                                {
                                    _mycommandeditFrm.ReceveExData(0, comboHook.SelectedIndex);
                                }
                                else
                                {
                                    foreach (KeyRecord temp in hkKeyRecordList)
                                    {
                                        str[0] = temp.downUp.ToString();
                                        str[1] = temp.extKey.ToString();
                                        str[2] = temp.sleeptime.ToString();
                                        str[3] = temp.vCode.ToString();
                                        str[4] = temp.vKName;

                                        str1 = str[0] + " " + str[1] + " " + str[2] + " " + str[3] + " " + str[4];
                                        list.Add(str1);
                                    }
                                    // Otherwise the newly recorded records and hooktext replace
                                    // the stored hook.
                                    _myXml.EditHook(DeviceXMLDir, comboHook.SelectedItem.ToString(), hooktext, list);
                                    _mycommandeditFrm.ReceveExData(0, comboHook.SelectedIndex);//通知执行程序更新最新的顺序
                                }
                            }

                        }
                        else                        //按键总数已达上限
                        {
                            // When the hook limit is reached, the form shows error text 143,
                            // switches to edit mode with the first hook selected, and returns
                            // without closing.
                            sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[143], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                            sethookMsgBox.ShowDialog();
                            rbtnEdit.Checked = true;
                            this.comboHook.SelectedIndex = 0;
                            string savedHookText = _myXml.SelectHook(DeviceXMLDir, comboHook.SelectedItem.ToString());
                            string[] arrstr = savedHookText.Split(' ');
                            return;
                        }
                    }
                    else
                    {
                        sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[144], QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                        sethookMsgBox.ShowDialog();
                        return;
                    }
                }
            }
            // Reached after a successful save on either path, and after Cancel on a new-path
            // duplicate name.
            this.Close();
        }

        /// <summary>
        /// Also handles Cancel: it removes the hook, resets the start button text, and with no
        /// stored hooks tells the edit form with -1 before closing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _myCommon.UnInsertHook();        //去掉钩子监控
            if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])   //如果当前的监控处于开启状态，则点击清清除的时候，按键要自动恢复
            {
                btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                btnStartStop.Enabled = true;
            }
            if (m_nhooksnum == 0)
            {
                _mycommandeditFrm.ReceveExData(0, -1);
            }
            this.Close();
        }

        /// <summary>
        /// 设置当前界面可拖拽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetHookForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Lets the borderless form be dragged by pressing anywhere on its background.
            _myCommon.MoveForm(this.Handle);
        }

        #region 语言界面相关
        private void SetImage()
        {
            // Uses the same image that Load turns into the window region, so the drawn background
            // matches the shape.
            this.BackgroundImage = FrmMain.FrmMy.CurHookFormImg;

        }
        private void SetFont(Single fontSize, string fontName)
        {
            // Applies one font to the form and each text control, with the same character set
            // (134) the designer uses.
            this.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rbtnNew.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rbtnEdit.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnStartStop.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.HookName.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboHook.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        }
        /// <summary>
        /// Fills control texts from liCurrentLan. Index 90 is also the idle state text checked by
        /// btnStartStop_Click, btnClear_Click and btnClose_Click.
        /// </summary>
        private void SetLanguage()
        {
            this.rbtnNew.Text = FrmMain.FrmMy.liCurrentLan[88];
            this.rbtnEdit.Text = FrmMain.FrmMy.liCurrentLan[89];
            this.btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
            this.btnClear.Text = FrmMain.FrmMy.liCurrentLan[92];
            this.btnDelete.Text = FrmMain.FrmMy.liCurrentLan[93];
            this.btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
            this.btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];
            this.SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
            this.SetImage();
        }

        #endregion

    }
}
