/*
 * Runs a borderless dialog for creating, editing and deleting keyboard macros. In create mode the
 * user types a name; in edit mode they pick an existing macro from a combo box filled from the
 * configuration XML. Start inserts a keyboard hook whose procedure turns each key down and key up
 * into list rows and a CmdKeyboardEntity in cmdList, timing the gap between events from startTime.
 * Confirm appends the last pending event, copies the delay rows back into the entities, validates
 * the input and writes the macro through XmlRW, then refreshes the command and command-edit forms.
 * Both of those forms must be assigned through _mycommandFrm and _mycommandeditFrm before the form
 * loads, because loading, recording and saving all read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

using ControlExs;
using HIDClass;
using HIDClass.Entity;
using KangCtrl;

using ELTEDEX.MessageBox;
using ELTEDEX.Properties;

namespace ELTEDEX.MainChildForms
{
    /// <summary>
    /// Two recording paths share this form. KeyboardHookProc_New, which Start installs, pairs list
    /// rows with CmdKeyboardEntity objects in cmdList. KeyboardHookProc and SetListItemOld work
    /// instead on key names in hooktext and KeyRecord objects in hkKeyRecordList.
    /// </summary>
    public class SetHookForm : Form
    {
        #region 控件

        private System.ComponentModel.IContainer components = null;
        private ControlExs.QQRadioButton rbtnEdit;
        private ControlExs.QQRadioButton rbtnNew;
        private ControlExs.ImageButton btnStartStop;
        private ControlExs.ImageButton btnDelete;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
        private System.Windows.Forms.TextBox HookName;
        private ControlExs.ImageButton btnClose;
        /// <summary>
        /// comboHook sits almost on top of HookName, and rbtnNew_CheckedChanged makes one of them
        /// visible and hides the other, so the form offers either a name box or a macro picker.
        /// </summary>
        private KangCtrl.MyComboBox comboHook;
        private ControlExs.ImageButton btnClear;
        /// <summary>
        /// Rows alternate between key rows and delay rows; other code finds delay rows by their
        /// Description of "ed", not by their position.
        /// </summary>
        private ControlExs.ListBoxExx listBoxEx;
        /// <summary>
        /// labMsg shows the warning once recording is blocked by keyDow, and labtitle shows the
        /// "n/80" event counter; both are placed at the same point.
        /// </summary>
        private System.Windows.Forms.Label labMsg;
        private System.Windows.Forms.Label labtitle;

        /// <summary>
        /// Releases the components container only on explicit disposal, then lets Form release the
        /// rest.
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
        /// rbtnNew is checked here before its CheckedChanged handler is attached, so the
        /// mode-switch logic does not run during construction. btnCancel is wired to
        /// btnClose_Click, so Cancel and the close box behave the same.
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
            this.labMsg = new System.Windows.Forms.Label();
            this.labtitle = new System.Windows.Forms.Label();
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
            // labMsg
            // 
            this.labMsg.AutoSize = true;
            this.labMsg.BackColor = System.Drawing.Color.Transparent;
            this.labMsg.ForeColor = System.Drawing.Color.White;
            this.labMsg.Location = new System.Drawing.Point(36, 294);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(0, 12);
            this.labMsg.TabIndex = 78;
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.BackColor = System.Drawing.Color.Transparent;
            this.labtitle.Location = new System.Drawing.Point(36, 294);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(0, 12);
            this.labtitle.TabIndex = 79;
            // 
            // SetHookForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ELTEDEX.Properties.Resources.HookForm;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(516, 363);
            this.ControlBox = false;
            this.Controls.Add(this.labtitle);
            this.Controls.Add(this.labMsg);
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

        #region 字段

        /// <summary>
        /// Each confirmation creates a new instance here, and callers read its DialogResult after
        /// ShowDialog returns.
        /// </summary>
        public MyMessageBox sethookMsgBox;

        private XmlRW _myXml = new XmlRW();
        private Common _myCommon = new Common();
        /// <summary>
        /// Path of the selected configuration, copied from the command form on load; the macro
        /// reads and writes in this form go through it.
        /// </summary>
        private string ExConfigXMLDir = string.Empty;
        private CommandForm commandForm;
        private CommandEditForm commandEditForm;
        /// <summary>
        /// 宏的数量
        /// </summary>
        private int m_nhooksnum = 0;
        /// <summary>
        /// Entities in playback order. During recording each entity describes the previous key
        /// event plus the delay that followed it, so this list trails the rows by one event until
        /// HookStartShop adds the last one.
        /// </summary>
        public ArrayList cmdList = new ArrayList();
        /// <summary>
        /// Counts key down and key up events in the current recording. The hook procedure stops
        /// recording once this passes 80, and the value is stamped into each entity's
        /// cmdEventNumber.
        /// </summary>
        public int EventCount = 0;
        /// <summary>
        /// Copied into cmdAction: 2 for the first entity of a macro (cmdList empty) and 0 for every
        /// later one.
        /// </summary>
        public int statusAction = 2;//开始
        /// <summary>
        /// Shared by the hook procedures, SetListItem and GetCmdKeyEntity. GetCmdKeyEntity encodes
        /// this field, not the KeyRecord's vCode, so when an entity is built this field still holds
        /// the previous event's key.
        /// </summary>
        private int keyCode = -1;//存储按键的虚拟键码
        /// <summary>
        /// True between a recorded key down and its key up. It drops auto-repeat downs of the held
        /// key and sets cmdEvent: 1 while the key is held, 0 otherwise.
        /// </summary>
        private bool isKeyPress = false;//判断按键事件
        private ArrayList _adKeyRecordList;//已有宏集合
        public ArrayList hkKeyRecordList = new ArrayList();//新创建宏集合
        /// <summary>
        /// SetListItem fills this with each entity's key title followed by its delay, so "A" and
        /// 120 give "A120". btnSure_Click rebuilds the same string from the rows to decide whether
        /// an edited macro changed.
        /// </summary>
        public StringBuilder m_Builder;//已创建宏内容
        /// <summary>
        /// Time of the last recorded event; delays are measured from it in milliseconds.
        /// </summary>
        public DateTime startTime;
        /// <summary>
        /// Press counters for KeyboardHookProc, which stops recording after 4 non-special or 8
        /// special presses until a reset.
        /// </summary>
        private int normalpresscount = 0;
        private int keypresscount = 0;
        private int SpecialKeypresscount = 0;
        private DateTime keyPre = DateTime.Now;
        /// <summary>
        /// Set once cmdList grows beyond 250 entities. From then on the hook procedure shows a
        /// warning and records nothing until Start is pressed again.
        /// </summary>
        private bool keyDow = false;
        public bool chkSleep = false;
        /// <summary>
        /// Codes in this array get their own press limit in KeyboardHookProc, and GetCmdKeyEntity
        /// encodes them with ConvertToSpecialIndex as cmdType 3. They reach SpecialKey only through
        /// the list-taking constructor.
        /// </summary>
        private int[] SpecialKeyArr = new int[] { 91, 92, 160, 161, 162, 163, 164, 165 };
        private List<int> SpecialKey = new List<int>();
        /// <summary>
        /// Key names separated by single spaces; KeyboardHookProc builds it and SetListItemOld
        /// splits it.
        /// </summary>
        string hooktext = string.Empty;

        /// <summary>
        /// 宏窗口
        /// </summary>
        public static SetHookForm SetHookParam = new SetHookForm();
        /// <summary>
        /// Must be set before the form loads: Load reads m_sSeltCogDir from it, and deleting,
        /// saving and reloading macros all go through it.
        /// </summary>
        public CommandForm _mycommandFrm
        {
            get { return this.commandForm; }
            set { this.commandForm = value; }
        }
        /// <summary>
        /// Receives ReceveExData after saves, deletes and closes. GetCmdKeyEntity reads its keyTag
        /// for the mouse binding, so it must be set before recording.
        /// </summary>
        public CommandEditForm _mycommandeditFrm
        {
            get { return this.commandEditForm; }
            set { this.commandEditForm = value; }
        }

        #endregion

        #region 生成

        /// <summary>
        /// 构造函数
        /// </summary>
        public SetHookForm()
        {
            InitializeComponent();
            SetFrmStyle();
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~SetHookForm()
        {
        }

        #endregion

        #region SetFrmStyle  
        /// <summary>  
        /// 禁止form闪烁  
        /// </summary>  
        public void SetFrmStyle()
        {
            // UserPaint with AllPaintingInWmPaint sends all drawing through WM_PAINT, and
            // DoubleBuffer draws it off screen first, so the background image is not erased and
            // redrawn visibly.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);//调整大小时重绘  
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        //将ExStyle的WS_EX_COMPOSITED位打开（使用双缓存）  
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // The style bit is added only at run time; in design mode the base parameters are
                // returned unchanged.
                if (!DesignMode)
                    param.ExStyle |= 0x02000000;
                return param;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SetHookForm(ArrayList krAllInTem):this()
        {
            // From here on the static SetHookParam refers to this instance instead of the one made
            // by its field initializer.
            SetHookParam = this;
            _adKeyRecordList = krAllInTem;
            // SpecialKey is filled only here, so a form built with the parameterless constructor
            // treats no key as special.
            foreach (int k in SpecialKeyArr)
            {
                SpecialKey.Add(k);
            }          
        }

        #endregion

        #region 加载开始
        /// <summary>
        /// 加载宏列表
        /// </summary>
        private void InitHooksList()
        {
            // ReadHooks returns the number of stored macros and fills liHookName; the combo box
            // mirrors that list, so its indexes follow the XML order.
            m_nhooksnum = _myXml.ReadHooks(ExConfigXMLDir);
            if (m_nhooksnum > 0)
            {
                comboHook.Items.Clear();
                foreach (string s in _myXml.liHookName)
                {
                    comboHook.Items.Add(s);
                }
                // No macro is preselected, so SetListItem does not run until the user picks one.
                comboHook.SelectedIndex = -1;
            }
            else
            {
                // With no stored macros, only create mode is possible.
                rbtnNew.Checked = true;
                rbtnEdit.Enabled = false;
            }
        }
        #endregion

        #region 加载、关闭，选项改变的方法
        /// <summary>
        /// 加载
        /// </summary>
        private void SetHookForm_Load(object sender, EventArgs e)
        {
            SetLanguage();
            BitmapRegion br = new BitmapRegion();
            // Passes a copy of the current hook-form image to BitmapRegion.CreateControlRegion
            // together with this form.
            BitmapRegion.CreateControlRegion(this, new Bitmap(FrmMain.FrmMy.CurHookFormImg));
            // Row double-click is allowed while idle; btnStartStop_Click turns it off while
            // recording.
            listBoxEx.canDoubleClick = true;
            // Must come before InitHooksList, which reads the macro list from this path.
            ExConfigXMLDir = _mycommandFrm.m_sSeltCogDir;
            InitHooksList();
        }
        /// <summary>
        /// 选项改变触发
        /// </summary>
        private void rbtnNew_CheckedChanged(object sender, EventArgs e)
        {
            // rbtnEdit has no handler, so this runs whenever rbtnNew's checked state flips in
            // either direction. Any running recording is stopped, and the rows and counters are
            // reset before the new mode is set up.
            _myCommon.UnInsertHook();
            btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
            listBoxEx.Items.Clear();
            hooktext = "";
            normalpresscount = 0;
            keypresscount = 0;
            if (rbtnNew.Checked)
            {
                rbtnNew.Checked = true;
                rbtnEdit.Checked = false;//创建
                // Create mode drops the edit selection and any loaded entities, so a new macro
                // starts empty.
                comboHook.SelectedIndex = -1;
                HookName.Visible = true;
                comboHook.Visible = false;
                btnDelete.Visible = false;
                EventCount = 0;
                cmdList.Clear();
            }
            else
            {
                rbtnNew.Checked = false;
                rbtnEdit.Checked = true;//编辑
                // Edit mode leaves cmdList as it is; picking a macro in the combo box reloads it
                // through SetListItem.
                HookName.Visible = false;
                comboHook.Visible = true;
                btnDelete.Visible = true;
            }
        }
        /// <summary>
        /// 下拉框
        /// </summary>
        private void comboHook_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1, set by mode switches and reloads) must not load anything,
            // because SetListItem reads SelectedItem.
            if (comboHook.SelectedIndex != -1)
            {
                SetListItem();
            }
        }
        #endregion

        #region 加载列表
        /// <summary>
        /// 加载列表 旧的加载方法
        /// </summary>
        private void SetListItemOld()
        {
            // Rebuilds rows from key-name text: it uses the stored text of the selected macro
            // unless hooktext holds different, newly recorded names.
            string name = string.Empty;
            string strhook = string.Empty;
            if (listBoxEx.Items.Count > 0)
            {
                listBoxEx.Items.Clear();
            }
            if (rbtnEdit.Checked && m_nhooksnum>0)
            {
                name = comboHook.SelectedItem.ToString();
                string[] retSplit;
                // Worked cases: hooktext empty and stored "A B " gives the stored text; hooktext
                // equal to the stored text gives the stored text; hooktext "C " differing from the
                // stored text gives hooktext. Because of short-circuit order, SelectHook can run
                // twice here.
                if ((hooktext == "" && (strhook = _myXml.SelectHook(ExConfigXMLDir, name)) != "") || ((strhook = _myXml.SelectHook(ExConfigXMLDir, name)) == hooktext))
                {
                    retSplit = strhook.Split(' ');
                }
                else
                {
                    retSplit = hooktext.Split(' ');
                }
                // Splitting on single spaces leaves an empty piece after the trailing space, and
                // such pieces get no row.
                foreach (string s in retSplit)
                {
                    ListBoxItem lbtem = new ListBoxItem();
                    if (s != "")
                    {
                        lbtem.Title = s;
                        lbtem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
                        listBoxEx.Items.Add(lbtem);
                    }
                }
            }
        }
        private void SetListItem()
        {
            // Everything left from an earlier selection or recording is reset first, so cmdList
            // and the rows describe only the chosen macro.
            cmdList.Clear();
            EventCount = 0;
            listBoxEx.Items.Clear();
            m_Builder = new StringBuilder();
            // FindHook returns the whole stored macro, and its entities themselves become
            // cmdList's contents.
            CmdHookWholeEntity hookWhole = _myXml.FindHook(ExConfigXMLDir, comboHook.SelectedItem.ToString());
            ListBoxItem lbtem;
            ListBoxItem lbtem1;
            foreach (CmdKeyboardEntity cyc in hookWhole.hookWho)
            {
                lbtem = new ListBoxItem();
                lbtem1 = new ListBoxItem();
                // cmdEvent 1 is shown with the key-down image and 0 with the key-up image,
                // matching how GetCmdKeyEntity sets it from isKeyPress.
                switch (cyc.cmdEvent)
                {
                    case 0:
                        // Type 2 entries were encoded with mapkey and are decoded with Dekey;
                        // every other type uses DeKeyCode.
                        if (cyc.cmdType == 2)
                        {
                            keyCode = FrmMain.FrmMy.Dekey(cyc.cmdKeyCode);
                        }
                        else
                        {
                            keyCode = FrmMain.FrmMy.DeKeyCode(cyc.cmdKeyCode);
                        }
                        // 108 is the code KeyboardHookProc_New stores for Enter when flags is 0x01
                        // on key down or 0x81 on key up, and it is listed as "Return" here; other
                        // codes use their Keys name.
                        if (keyCode == 108)
                        {
                            lbtem.Title = "Return";
                        }
                        else
                        {
                            lbtem.Title = ((Keys)keyCode).ToString();
                        }
                        // The title and delay go into m_Builder in the same form btnSure_Click
                        // later rebuilds from the rows.
                        m_Builder.Append(lbtem.Title);
                        m_Builder.Append(cyc.cmdSleep);
                        lbtem.ItemImage = ELTEDEX.Properties.Resources.HongUp;


                        // Every entity gets a delay row marked "ed", keeping the
                        // one-delay-row-per-entity pairing that CompareSendData indexes by.
                        lbtem1.Title = cyc.cmdSleep.ToString() + "ms";
                        lbtem1.Description = "ed";
                        lbtem1.ItemImage = ELTEDEX.Properties.Resources.HongClock;
                        break;
                    case 1:
                        if (cyc.cmdType == 2)
                        {
                            keyCode = FrmMain.FrmMy.Dekey(cyc.cmdKeyCode);
                        }
                        else
                        {
                            keyCode = FrmMain.FrmMy.DeKeyCode(cyc.cmdKeyCode);
                        }
                        if (keyCode == 108)
                        {
                            lbtem.Title = "Return";
                        }
                        else
                        {
                            lbtem.Title = ((Keys)keyCode).ToString();
                        }
                        m_Builder.Append(lbtem.Title);
                        m_Builder.Append(cyc.cmdSleep);
                        lbtem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
                        lbtem1.Title = cyc.cmdSleep.ToString() + "ms";
                        lbtem1.ItemImage = ELTEDEX.Properties.Resources.HongClock;
                        lbtem1.Description = "ed";
                        break;
                    default:
                        break;

                }
                // The macro-level mouse binding and name are copied onto each entity, so saving
                // cmdList keeps them.
                cyc.cmdMouse = hookWhole.Mouse;
                cyc.cmdMouseIndex = hookWhole.MouseIndex;
                cyc.cmdName = hookWhole.HookName;
                listBoxEx.Items.Add(lbtem);
                listBoxEx.Items.Add(lbtem1);
                cmdList.Add(cyc);
            }
        }
        #endregion

        #region 删除宏
        /// <summary>
        /// 删除宏
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Acts only in edit mode with a selected macro, and any running recording is stopped
            // before the confirmation dialog.
            if (rbtnEdit.Checked)
            {
                if (comboHook.SelectedIndex != -1)
                {
                    _myCommon.UnInsertHook();
                    string str = FrmMain.FrmMy.liCurrentLan[140] + FrmMain.FrmMy.liCurrentLan[82] + comboHook.SelectedItem.ToString() + "?";
                    sethookMsgBox = new MyMessageBox(str, QQMessageBoxIcon.Warning, QQMessageBoxButtons.OKCancel);
                    sethookMsgBox.ShowDialog();
                    if (sethookMsgBox.DialogResult == DialogResult.OK)
                    {
                        // The XML record is removed first, and DeleteHook runs before the combo
                        // item is removed, because both still need the selected name and index.
                        _myXml.DeleteHook(ExConfigXMLDir, comboHook.SelectedItem.ToString());//删除XML记录
                        // Worked example: deleting the macro at combo index 2 passes 102, and
                        // DeleteHook lowers every commandData value from 102 to 199 by one.
                        DeleteHook(comboHook.SelectedItem.ToString(),comboHook.SelectedIndex+100);
                        btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                        comboHook.Items.Remove(comboHook.SelectedItem.ToString());//删除内存中记录
                        // Runs after the removal, so the remaining names are rewritten with their
                        // new positions 0, 1, and so on.
                        UpdateCmdData(comboHook);
                        HookName.Clear();
                        listBoxEx.Items.Clear();
                        comboHook.Items.Clear();
                        // The combo box is refilled from a fresh read of the XML, not from the
                        // edited in-memory items.
                        m_nhooksnum = _myXml.ReadHooks(ExConfigXMLDir);
                        _mycommandeditFrm.ReceveExData(0, -1);
                        if (m_nhooksnum == 0)
                        {
                            // When the last macro is gone, the form falls back to create mode;
                            // Cancel on this message closes the form.
                            sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[141], QQMessageBoxIcon.Warning, QQMessageBoxButtons.OKCancel);
                            sethookMsgBox.ShowDialog();
                            rbtnNew.Checked = true;
                            rbtnEdit.Enabled = false;
                            if (sethookMsgBox.DialogResult == DialogResult.OK)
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
                            // m_nhooksnum - (m_nhooksnum - 1) - 1 is 0 for any count (for 3 it is
                            // 3 - 2 - 1), so the first remaining macro is selected, which loads
                            // its rows.
                            comboHook.SelectedIndex = m_nhooksnum - (m_nhooksnum - 1) - 1;
                        }
                        // A delete that leaves macros behind ends by closing the form.
                        if (m_nhooksnum > 0)
                        {
                            this.Close();
                        }
                    }
                }
            }
        }
        public void UpdateCmdData(ComboBox cb)
        {
            // Writes each remaining name with its position through modifyCmdData, then clears the
            // command form's panel and reloads it from the configuration.
            string HFilepath = _mycommandFrm.m_sSeltCogDir;
            for (int i = 0; i < cb.Items.Count; i++)
            {
                _myXml.modifyCmdData(i, cb.Items[i].ToString(), HFilepath, 100);
            }
            _mycommandFrm.panelCommandName.Controls.Clear();
            _mycommandFrm.LoadCmd(_mycommandFrm.m_sSeltCogDir);
        }
        /// <summary>
        /// 清除按键
        /// </summary>
        private void DeleteHook(string deletehook, int index)
        {
            string CommandDir = _mycommandFrm.m_sSeltCogDir;
            // ReadKeys fills liKeyName, and every key whose name equals the deleted macro is reset
            // through RestoreInitKey.
            _myXml.ReadKeys(CommandDir);
            for (int i = 0; i < _myXml.liKeyName.Count; i++)
            {
                if (deletehook == _myXml.liKeyName[i])
                {
                    _mycommandFrm.RestoreInitKey(i);
                }
            }
            // Values in the range from index up to 199 drop by one, in step with the one-place
            // shift of later names in UpdateCmdData. Values below index, or of 200 and above, stay
            // the same.
            for (int j = 0; j < _mycommandFrm.commandData.Length; j++)
            {
                if (_mycommandFrm.commandData[j] >= index && _mycommandFrm.commandData[j] < 200)
                {
                    _mycommandFrm.commandData[j] = (byte)(_mycommandFrm.commandData[j] - 1);
                }
            }
            // The shifted data is saved; then any command whose text equals the deleted name is
            // removed and the key display is reloaded.
            _mycommandFrm.SaveFile(false);
            _myXml.ReadCommands(CommandDir);
            for (int i = 0; i < _myXml.CommandsNum; i++)
            {
                if (deletehook == _myXml.liCommandText[i])
                {
                    _myXml.DeleteCommand(CommandDir, deletehook);
                    _mycommandFrm.UpdataCommands();
                }
            }
            _mycommandFrm.LoadKeys(CommandDir);
        }


        #endregion

        #region 开始、停止
        /// <summary>
        /// 开始
        /// </summary>
        private void btnStartStop_Click(object sender, EventArgs e)
        {
            // Each press clears the 250-entity block and the message. The button's text, language
            // entry 90 or 91, is the only record of whether a recording is running.
            keyDow = false;
            labMsg.Text = string.Empty;
            if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[90])
            {
                // Recording needs a typed name or a selected macro, which each entity takes as
                // cmdName; without either, error entry 144 is shown.
                if ((HookName.Text.Length > 0 || comboHook.SelectedIndex != -1))
                {
                    normalpresscount = 0;
                    SpecialKeypresscount = 0;
                    cmdList.Clear();
                    listBoxEx.Items.Clear();
                    btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[91];
                    listBoxEx.canDoubleClick = false;
                    hkKeyRecordList.Clear();
                    // Any installed hook is removed before KeyboardHookProc_New is inserted, and
                    // the list box takes focus first.
                    _myCommon.UnInsertHook();
                    listBoxEx.Focus();
                    _myCommon.InsertHook(KeyboardHookProc_New);
                }
                else
                {
                    sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[144],
                        QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                    sethookMsgBox.ShowDialog();
                }
            }
            else if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])
            {
                if ((HookName.Text.Length > 0 || comboHook.SelectedIndex != -1))
                {
                    // Stopping removes the hook in both cases.
                    if (FrmMain.FrmMy._myHid.isVersion)
                    {
                        // Only this branch turns row double-click back on; the other branch
                        // re-enables the button.
                        listBoxEx.canDoubleClick = true;
                        _myCommon.UnInsertHook();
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
        /// 硬件议旧版本录制
        /// </summary>
        private void HookStartShop()
        {
            // Adds the event still pending when recording ends: the key in keyCode, with
            // isKeyPress as it stands and a 0 ms delay, because no later event exists to measure
            // against.
            KeyRecord cdel = new KeyRecord();
            if (rbtnNew.Checked)
            {
                if (HookName.Text.Length > 0)
                {
                    cdel.HookName = HookName.Text;
                }
            }
            else
            {
                if (comboHook.SelectedIndex != -1)
                {
                    cdel.HookName = comboHook.SelectedItem.ToString();
                }
            }
            btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
            int sleeptime = 0;
            cdel.sleeptime = sleeptime;
            if (cmdList.Count == 0)
                statusAction = 2;
            else
                statusAction = 0;
            cdel.vCode = keyCode;
            AddListBoxExItems(3, null, sleeptime);
            cmdList.Add(GetCmdKeyEntity(cdel));
            // Ends recording: the hook is removed and EventCount is reset to 0, so btnSure_Click's
            // EventCount test no longer sees a recording.
            _myCommon.UnInsertHook();
            btnStartStop.Enabled = true;
            EventCount = 0;
        }
        /// <summary>
        /// 开始录制按键的方法，硬件级
        /// </summary>
        /// <param name="nCode"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        private int KeyboardHookProc_New(int nCode, int wParam, IntPtr lParam)
        {
            // lParam points at the hook's key message, which is copied into Common.KeyMSG for its
            // vkCode and flags.
            Common.KeyMSG kMSG = (Common.KeyMSG)Marshal.PtrToStructure(lParam, typeof(Common.KeyMSG));
            //判断按下与弹起
            KeyRecord cdel = new KeyRecord();
            // After more than 80 events the method returns 0 and records nothing.
            if (EventCount > 80)
            {
                return 0;
            }
            else
            {
                // Shows the events taken so far, before this one is counted, for example "12/80".
                labtitle.Text = EventCount + "/" + "80";
                if (rbtnNew.Checked)
                {
                    if (HookName.Text.Length > 0)
                        cdel.HookName = HookName.Text;
                }
                else
                {
                    if (comboHook.SelectedIndex != -1)
                        cdel.HookName = comboHook.SelectedItem.ToString();
                }

                // Once the 250-entity block is set, each key shows warning entry 195 and is not
                // recorded.
                if (keyDow)
                {
                    labMsg.Text = FrmMain.FrmMy.liCurrentLan[195];
                    return 0;
                }
                else
                {
                    if (wParam == 256 || wParam == 260)
                    {
                        // A repeated down of the key already held is an auto-repeat and is
                        // dropped.
                        if (kMSG.vkCode == keyCode && isKeyPress)
                        {
                            return 0;
                        }
                        // The first down of a recording has no earlier event, so no entity is
                        // made. A later down closes the previous event, since keyCode and
                        // isKeyPress still describe it: A up at t and B down at t+50 ms add the
                        // entity "A up, 50 ms" and a 50ms row.
                        if (EventCount > 0)
                        {
                            // A tick is 100 ns, so dividing by 10000 gives milliseconds; delays
                            // are capped at 60000.
                            int sleep = Convert.ToInt32((DateTime.Now.Ticks - startTime.Ticks) / 10000);
                            if (sleep > 60000)
                                sleep = 60000;
                            cdel.sleeptime = sleep;
                            cdel.vCode = kMSG.vkCode;
                            if (cmdList.Count == 0)
                                statusAction = 2;
                            else
                                statusAction = 0;
                            cmdList.Add(GetCmdKeyEntity(cdel));
                            AddListBoxExItems(3, null, sleep);
                        }
                        // Enter with flags 0x01 is stored as 108, but the row still shows the Keys
                        // name of vkCode.
                        if (kMSG.vkCode == (int)Keys.Enter && kMSG.flags == 0x01)
                            keyCode = 108;
                        else
                            keyCode = kMSG.vkCode;
                        AddListBoxExItems(1, ((Keys)kMSG.vkCode).ToString(), 0);
                        EventCount++;
                        isKeyPress = true;
                        // Every recorded event restarts the delay clock.
                        startTime = DateTime.Now;
                    }


                    // Key up always adds an entity for the pending down. A down then up 120 ms
                    // later adds a 120ms row, an "A" up row, and the entity "A down, 120 ms"
                    // because isKeyPress is still true.
                    if (wParam == 257 || wParam == 261)
                    {
                        int sleep = Convert.ToInt32((DateTime.Now.Ticks - startTime.Ticks) / 10000);
                        if (sleep > 60000)
                            sleep = 60000;
                        cdel.sleeptime = sleep;
                        cdel.vCode = kMSG.vkCode;
                        if (cmdList.Count == 0)
                            statusAction = 2;
                        else
                            statusAction = 0;
                        AddListBoxExItems(3, null, sleep);
                        AddListBoxExItems(2, ((Keys)kMSG.vkCode).ToString(), 0);
                        cmdList.Add(GetCmdKeyEntity(cdel));
                        if (kMSG.vkCode == (int)Keys.Enter && kMSG.flags == 0x81)
                            keyCode = 108;
                        else
                            keyCode = kMSG.vkCode;
                        EventCount++;
                        isKeyPress = false;
                        startTime = DateTime.Now;
                        // Past 250 entities, keyDow blocks further events until Start is pressed
                        // again.
                        if (cmdList.Count > 250)
                        {
                            keyDow = true;
                        }
                    }

                    // With more than five rows the last one is selected, keeping the newest row in
                    // view.
                    if (listBoxEx.Items.Count > 5)
                        listBoxEx.SelectedIndex = listBoxEx.Items.Count - 1;
                    // Recorded events return 1; the skipped cases above return 0.
                    return 1;
                }
            }
        }

        #endregion

        #region 键盘钩子事件方法
        /// <summary>
        /// 开始录制按键的方法,根据nCode和wParam的值判断是否是KeyPress，KeyUp事件
        /// wParam不带S表示直接按键，带S表示除了直接按键外，还按下了ctrl、alt、shift键
        /// wParam值与事件对应关系如下：
        /// 256：WM_KEYDOWN
        /// 257：WM_KEYUP
        /// 260：WM_SYSKEYDOWN
        /// 261：WM_SYSKEYUP
        /// </summary>
        /// <param name="nCode"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        private int KeyboardHookProc(int nCode, int wParam, IntPtr lParam)
        {
            KeyRecord cdel = new KeyRecord();//存储宏键的相关参数
            Common.KeyMSG kMSG = (Common.KeyMSG)Marshal.PtrToStructure(lParam, typeof(Common.KeyMSG));
            if ((wParam == 256 || wParam == 260))
            {
                // Only the first down of a held key counts; repeats are ignored until the matching
                // up clears isKeyPress.
                if (!isKeyPress)
                {
                    isKeyPress = true;
                    keyCode = kMSG.vkCode;//存储键盘码
                    // Special keys count against a limit of 8 and other keys against 4; presses
                    // over the limit return 1 without being recorded.
                    if (!SpecialKey.Exists(temp => temp == keyCode))
                    {
                        normalpresscount++;//连击数加1
                        if (normalpresscount > 4)
                            return 1;
                    }
                    else
                    {
                        SpecialKeypresscount++;//连击数加1
                        if (SpecialKeypresscount > 8)
                            return 1;
                    }

                    #region 赋值操作
                    cdel.vCode = keyCode;
                    cdel.vKName = ((Keys)kMSG.vkCode).ToString();
                    cdel.sleeptime = 0;
                    cdel.downUp = true;
                    cdel.extKey = false;

                    // Enter with flags 0x01 becomes code 130 with "NumPad" before its Keys name.
                    // The navigation keys below, with flags 0x00, take the replacement code and
                    // its Keys name. Clear is always replaced, and Select, Print, Execute and
                    // PrintScreen keep their values.
                    switch (keyCode)
                    {
                        case (int)13/*Enter*/:
                            {
                                if (kMSG.flags == 0x01)
                                {
                                    cdel.vCode = 130;
                                    cdel.vKName = "NumPad" + ((Keys)keyCode).ToString();
                                }
                            }
                            break;
                        case (int)45/*Insert*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 96;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)36/*Home*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 103;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)33/*PageUp*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 105;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)46/*Delete*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 110;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)35/*End*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 97;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)34/*PageDown*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 99;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)38/*Up*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 104;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)37/*Left*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 100;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)40/*Down*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 98;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)39/*Right*/:
                            {
                                if (kMSG.flags == 0x00)
                                {
                                    cdel.vCode = 102;
                                    cdel.vKName = ((Keys)cdel.vCode).ToString();
                                }
                            }
                            break;
                        case (int)12/*Clear*/:
                            {
                                cdel.vCode = 101;
                                cdel.vKName = ((Keys)cdel.vCode).ToString();
                            }
                            break;

                        case (int)41/*Select*/:
                            {
                            }
                            break;
                        case (int)42/*Print*/:
                            {
                            }
                            break;
                        case (int)43/*Execute*/:
                            {
                            }
                            break;
                        case (int)44/*PrintScreen*/:
                            {
                            }
                            break;

                        default: break;
                    }
                    #endregion
                    // Each accepted down is kept as a KeyRecord, appended to hooktext with a
                    // trailing space, and shown with the key-down image.
                    hkKeyRecordList.Add(cdel);
                    hooktext = hooktext + cdel.vKName + " ";
                    AddListBoxExItems(4, cdel.vKName, 0);
                }
            }

            // Any up message clears isKeyPress, so the next down is accepted.
            if (wParam == 257 || wParam == 261)
            {
                isKeyPress = false;
            }
            // Every message returns 1, whether it was recorded or not.
            return 1;
        }

        /// <summary>
        /// Flags 1 and 4 add a key row with the down image, 2 a key row with the up image, and 3 a
        /// delay row titled "Nms" with Description "ed", the marker that CompareSendData and
        /// btnSure_Click look for. Any other flag adds an empty row.
        /// </summary>
        private void AddListBoxExItems(int Flag, string KeyValue, int sleepTime)
        {
            ListBoxItem lbtem = new ListBoxItem();
            if (Flag == 1)
            {
                lbtem.Title = KeyValue;
                lbtem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
            }
            else if (Flag == 2)
            {
                lbtem.Title = KeyValue;
                lbtem.ItemImage = ELTEDEX.Properties.Resources.HongUp;
            }
            else if (Flag == 3)
            {
                lbtem.Title = sleepTime.ToString() + "ms";
                lbtem.Description = "ed";
                lbtem.ItemImage = ELTEDEX.Properties.Resources.HongClock;
            }
            if (Flag == 4)
            {
                lbtem.Title = KeyValue;
                lbtem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
            }
            listBoxEx.Items.Add(lbtem);
        }
        private CmdKeyboardEntity GetCmdKeyEntity(KeyRecord cmdKey)
        {
            // Builds the entity mostly from shared state: the key from keyCode, the direction from
            // isKeyPress, the action from statusAction and the sequence number from EventCount.
            // Only the name and delay come from cmdKey.
            CmdKeyboardEntity cyc = new CmdKeyboardEntity();
            // cmdID, cmdMode and cmdTag are the same for every recorded entity.
            cyc.cmdID = 6;
            cyc.cmdMode = 203;
            cyc.cmdName = cmdKey.HookName;
            // keyTag from the command-edit form goes through FindMouseIndex; element 1 is stored
            // as cmdMouse, and element 0 is parsed as cmdMouseIndex.
            int bt = _mycommandeditFrm.keyTag;
            cyc.cmdMouse = FrmMain.FrmMy.FindMouseIndex(bt)[1];
            cyc.cmdMouseIndex = Convert.ToInt32(FrmMain.FrmMy.FindMouseIndex(bt)[0]);
            cyc.cmdEvent = isKeyPress ? 1 : 0;
            cyc.cmdSleep = cmdKey.sleeptime;
            // Special keys are encoded with ConvertToSpecialIndex as type 3; all others use mapkey
            // as type 2, the type SetListItem decodes with Dekey.
            if (SpecialKey.Exists(temp => temp == keyCode))
            {
                cyc.cmdKeyCode = _mycommandFrm.ConvertToSpecialIndex(keyCode);
                cyc.cmdType = 3;
            }
            else
            {
                cyc.cmdKeyCode = _mycommandFrm.mapkey((byte)keyCode, true);
                cyc.cmdType = 2;
            }
            cyc.cmdAction = statusAction;
            cyc.cmdTag = 252;
            cyc.cmdEventNumber = EventCount;
            return cyc;
        }
        #endregion
        #region 清空录制
        /// <summary>
        /// 清空
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // isVersion picks what to clear: cmdList and EventCount, or hooktext and
            // hkKeyRecordList. In both cases the rows, hook, message and counters are reset, and a
            // running recording's button goes back to entry 90.
            if (FrmMain.FrmMy._myHid.isVersion)
            {
                listBoxEx.canDoubleClick = false;
                cmdList.Clear();
                EventCount = 0;

            }
            else
            {
                hooktext = "";
                hkKeyRecordList.RemoveRange(0, hkKeyRecordList.Count);
                normalpresscount = 0;
                keypresscount = 0;
            }
            labMsg.Text = string.Empty;
            _myCommon.UnInsertHook();
            listBoxEx.Items.Clear();
            _myCommon.UnInsertHook();
            normalpresscount = 0;
            SpecialKeypresscount = 0;
            if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])
            {
                btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                btnStartStop.Enabled = true;
            }
        }
        #endregion
        #region 判断数据
        /// <summary>
        /// 判断延时与当前是否相符
        /// </summary>
        private void CompareSendData()
        {
            // The delay rows decide the delays: the number before "ms" in the j-th row marked "ed"
            // becomes the j-th entity's cmdSleep. Rows 120ms, 50ms and 0ms give 120, 50 and 0 to
            // three entities. There must be at least as many delay rows as entities, or the
            // indexing below throws.
            List<int> sleeptimeLi = new List<int>();
            foreach (ListBoxItem item in listBoxEx.Items)
            {
                if (item.Description == "ed")
                {
                    sleeptimeLi.Add(int.Parse(item.Title.Substring(0, item.Title.IndexOf("ms"))));
                }
            }
            int i = 0, j = 0, k = 0;
            foreach (CmdKeyboardEntity item in cmdList)
            {
                if (k != item.cmdEvent)
                {
                    k = item.cmdEvent;
                }
                else
                {
                    i++;
                }
                if (item.cmdSleep != sleeptimeLi[j])
                {
                    item.cmdSleep = sleeptimeLi[j];
                }
                // Whenever HookName holds text, every entity takes that name.
                if (HookName.Text.Length > 0)
                {
                    if (item.cmdName != HookName.Text.ToString())
                    {
                        item.cmdName = HookName.Text.ToString();
                    }
                }
                j++;
            }
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <returns></returns>
        public bool isCmdExist()
        {
            // Returns true, after showing error entry 144, when the input is not ready to save;
            // false means it may be saved. Create mode fails with a name but no rows, or with a
            // blank trimmed name whatever the rows. Edit mode fails unless a macro is selected and
            // at least one row exists.
            bool isExist = false;
            if (rbtnNew.Checked)
            {
                if (HookName.Text.Trim().Length > 0 && listBoxEx.Items.Count <= 0)
                {
                    isExist = true;
                }
                else if (HookName.Text.Trim().Length <= 0 && listBoxEx.Items.Count >= 0)
                {
                    isExist = true;
                }
            }
            else
            {
                if (comboHook.SelectedIndex != -1 && listBoxEx.Items.Count > 0)
                {
                    isExist = false;
                }
                else
                {
                    isExist = true;
                }
            }


            if (isExist)
            {
                sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[144],
                    QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                sethookMsgBox.ShowDialog();
            }
            return isExist;
        }
        #endregion
        /// <summary>
        /// 确认
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // In create mode, or after a recording, HookStartShop must run before CompareSendData
            // and before validation. It appends the final entity together with a 0 ms delay row,
            // which keeps one delay row per entity for CompareSendData. It also removes the
            // keyboard hook, which is otherwise removed here.
            if (rbtnNew.Checked || EventCount > 0)
                HookStartShop();
            else
                _myCommon.UnInsertHook();
            CompareSendData();
            if (rbtnNew.Checked)
            {
               
                if (!isCmdExist())
                {
                    // The name is compared exactly against liHookName as last read. A new name is
                    // written with cmdList, and the edit form gets ReceveExData(0, -1).
                    bool isExist = _myXml.liHookName.Exists(temp => temp == HookName.Text);
                    if (!isExist)
                    {
                        _myXml.WriteHook(ExConfigXMLDir, HookName.Text, cmdList);
                        _mycommandeditFrm.ReceveExData(0, -1);
                    }
                    else
                    {
                        // For an existing name, OK clears the name and rows and keeps the form
                        // open for another try, while Cancel closes the form.
                        sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[142],
                    QQMessageBoxIcon.Warning, QQMessageBoxButtons.OKCancel);
                        sethookMsgBox.ShowDialog();

                        if (sethookMsgBox.DialogResult == DialogResult.OK)
                        {
                            HookName.Clear();
                            listBoxEx.Items.Clear();
                            return;
                        }
                        else
                
                           this.Close();
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (!isCmdExist())
                {
                    // Rebuilds the m_Builder format from the rows: delay titles lose their last
                    // two characters ("120ms" becomes "120") and key rows keep their title, so "A"
                    // and "120ms" give "A120".
                    StringBuilder vs = new StringBuilder();
                    foreach (ListBoxItem item in listBoxEx.Items)
                    {
                        if (item.Description != null)
                        {
                            vs.Append(item.Title.Substring(0, item.Title.Length - 2));
                        }
                        else
                        {
                            vs.Append(item.Title);
                        }
                    }
                    // EditHook writes only when the rebuilt text differs from what SetListItem
                    // loaded, and it saves under comboHook.Text, the selected name.
                    if(m_Builder.ToString() != vs.ToString())
                    {
                        _myXml.EditHook(ExConfigXMLDir, comboHook.Text, cmdList);
                    }
                    _mycommandeditFrm.ReceveExData(0, comboHook.SelectedIndex);
                }
                else
                {
                    return;
                }
            }
            // Both save paths end here. The edit form gets the combo index (-1 in create mode),
            // the form closes, and readhookdata reloads the macros from the selected configuration
            // file.
            _mycommandeditFrm.ReceveExData(0, comboHook.SelectedIndex);
            this.Close();
            readhookdata();
        }
        public void readhookdata() {
            // ReadDataBase returns the selected configuration's name from the database file, and
            // the macros are loaded from the file of that name plus ".xml" in the XML folder.
            string dbPath = FrmMain.FrmMy.m_sDataBaseFileDir;
            string sltCog = _myXml.ReadDataBase(dbPath);

            string file = FrmMain.FrmMy.m_sXmlFolderDir + "\\" + sltCog + ".xml";

            _mycommandFrm.InitKeyboardMacros(file);

        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Shared by the close box and Cancel. It stops any recording and resets the counters
            // without saving, and if no macros exist the edit form gets ReceveExData(0, -1).
            _myCommon.UnInsertHook();
            normalpresscount = 0;
            keypresscount = 0;
            if (btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])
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

        #region 鼠标移动设置窗体Location
        /// <summary>
        /// 鼠标移动
        /// </summary>

        private void SetHookForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so any mouse press on its surface passes its handle to
            // Common.MoveForm.
            _myCommon.MoveForm(this.Handle);
        }
        #endregion

        #region 加载语言
        /// <summary>
        /// 设置窗体皮肤
        /// </summary>
        private void SetImage()
        {
            // The same image of which Load passes a copy to BitmapRegion.
            this.BackgroundImage = FrmMain.FrmMy.CurHookFormImg;
        }
        /// <summary>
        /// 设置字体
        /// </summary>
        private void SetFont(float fontSize, string fontName)
        {
            // Each control gets its own Font instance, with the same charset value
            // InitializeComponent uses.
            this.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtnNew.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtnEdit.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnStartStop.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnClear.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnDelete.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnSure.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnCancel.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            HookName.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            comboHook.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        }
        /// <summary>
        /// 设置语言
        /// </summary>
        private void SetLanguage()
        {
            // Texts come from FrmMain.FrmMy.liCurrentLan by fixed index. btnStartStop gets entry
            // 90, the text the other handlers compare against to tell that no recording is
            // running.
            rbtnNew.Text = FrmMain.FrmMy.liCurrentLan[88];
            rbtnEdit.Text = FrmMain.FrmMy.liCurrentLan[89];
            btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
            btnClear.Text = FrmMain.FrmMy.liCurrentLan[92];
            btnDelete.Text = FrmMain.FrmMy.liCurrentLan[93];
            btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
            btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];
            SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
            labMsg.Text = string.Empty;
            SetImage();
        }
        #endregion
    }
}
