/*
 * Records a keyboard macro in a dialog and saves it as a named hook in the selected
 * configuration's XML through XmlRW. In create mode the user types a name. In edit mode a stored
 * hook is picked from comboHook, and SetListItem loads its entries into listBoxEx and cmdList.
 * Start installs KeyboardHookProc_New through Common.InsertHook, and each key event adds a key row
 * and a delay row to listBoxEx and an entity to cmdList. Stop or Confirm closes the sequence
 * through HookStartShop and copies delays back from the rows with CompareSendData. The owning
 * CommandForm and CommandEditForm must be assigned before Load, because loading, recording, saving
 * and deleting all call into them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ControlExs;
using ELTEDEX.MainConfigFileBox;
using HIDClass;
using HIDClass.Entity;
using KangCtrl;
using ELTEDEX.MessageBox;
namespace ELTEDEX.MainChildForms
{
    /// <summary>
    /// A borderless dialog of fixed size. The text of btnStartStop, compared with language entries
    /// 90 and 91, is the only record of whether a recording is running.
    /// </summary>
    public class SetHookForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Window message codes for key presses and releases, compared with the wParam the hook
        /// callbacks receive; the SYS forms are handled the same as the plain ones.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        /// <summary>
        /// Row kinds for AddListBoxExItems: key down, key up, a delay row, and a second key-down
        /// kind that is drawn the same as the first.
        /// </summary>
        private const int KEYNAMEVALUEDOWN = 1;
        private const int KEYNAMEVALUEUP = 2;
        private const int SUCCESSIONSLEEP = 3;
        private const int EXTENDKEYNAMEVALUEDOWN = 4;

        private QQRadioButton rbtnEdit;

        private QQRadioButton rbtnNew;

        private ControlExs.ImageButton btnStartStop;

        private ControlExs.ImageButton btnDelete;

        private ControlExs.ImageButton btnCancel;

        private ControlExs.ImageButton btnSure;

        private ControlExs.ImageButton btnClose;

        private ControlExs.ImageButton btnClear;

        private ControlExs.ListBoxExx listBoxEx;

        private Label labMsg;

        private Label labtitle;

        private MyComboBox comboHook;

        private TextBox HookName;

        /// <summary>
        /// Shared handle to the dialog. The static initializer builds a separate instance, and the
        /// two-argument constructor replaces it with the instance being built.
        /// </summary>
        public static SetHookForm SetHookParam = new SetHookForm();
        /// <summary>
        /// When true, Confirm and Close also report back to CommandEditForm through ReceveExData.
        /// </summary>
        public bool openType;
        /// <summary>
        /// Set when a recording starts. HookStartShop appends the closing entity only while this is
        /// true and then clears it, so pressing Stop and then Confirm adds that entity once.
        /// </summary>
        public bool isStopLastTime;
        public MyMessageBox sethookMsgBox;
        public MessageBoxEx MyMessage;
        /// <summary>
        /// Time of the last recorded key event; the gap from it to the next event becomes that
        /// entry's delay.
        /// </summary>
        public DateTime startTime;

        private ArrayList _adKeyRecordList;

        /// <summary>
        /// Owning command form. It must be set before Load, because Load reads its m_sSeltCogDir
        /// and the deleting, saving and key-mapping code calls into it.
        /// </summary>
        public CommandForm _mycommandFrm
        {
            get
            {
                return this.commandForm;
            }
            set
            {
                this.commandForm = value;
            }
        }

        /// <summary>
        /// Edit form that receives the ReceveExData notifications; its keyTag chooses the mouse
        /// fields stamped on every recorded entity.
        /// </summary>
        public CommandEditForm _mycommandeditFrm
        {
            get
            {
                return this.commandEditForm;
            }
            set
            {
                this.commandEditForm = value;
            }
        }

        /// <summary>
        /// Concatenation of each loaded entry's key title and delay, built by SetListItem. In edit
        /// mode Confirm compares it with the list rows to decide whether to rewrite the hook.
        /// </summary>
        public StringBuilder m_Builder;
        private System.ComponentModel.IContainer components = null;

        private CommandForm commandForm;

        private CommandEditForm commandEditForm;

        private XmlRW _myXml = new XmlRW();

        private Common _myCommon = new Common();

        /// <summary>
        /// Configuration directory copied from CommandForm on Load; every XmlRW hook read and write
        /// is given this path.
        /// </summary>
        private string ExConfigXMLDir = string.Empty;

        /// <summary>
        /// Number of hooks ReadHooks found; zero disables edit mode.
        /// </summary>
        private int m_nhooksnum = 0;

        /// <summary>
        /// Recorded or loaded entries in order; entry n pairs with the n-th delay row of listBoxEx.
        /// </summary>
        public ArrayList cmdList = new ArrayList();

        /// <summary>
        /// Key events seen in the current recording. Rows stop being added at 80, and the value at
        /// each call is stamped into the entity as its event number.
        /// </summary>
        public int EventCount = 0;

        /// <summary>
        /// Action written into the next entity: ACTION_SET while cmdList is empty, ACTION_ADD
        /// afterwards.
        /// </summary>
        public int statusAction = 2;

        /// <summary>
        /// Code of the most recent key event, with keypad Enter stored as 108. GetCmdKeyEntity
        /// reads this field, not the KeyRecord it is given.
        /// </summary>
        private int keyCode = -1;

        /// <summary>
        /// True between a key's down and up events. It lets the callback skip auto-repeat and gives
        /// the down/up flag of the next entity built.
        /// </summary>
        private bool isKeyPress = false;

        /// <summary>
        /// Key records collected by KeyboardHookProc; cleared when a recording starts.
        /// </summary>
        public ArrayList hkKeyRecordList = new ArrayList();

        /// <summary>
        /// Press counters for KeyboardHookProc, which allows at most four ordinary presses and
        /// eight SpecialKey presses per recording.
        /// </summary>
        private int normalpresscount = 0;

        private int keypresscount = 0;

        private int SpecialKeypresscount = 0;

        private DateTime keyPre = DateTime.Now;

        /// <summary>
        /// Set once cmdList holds more than 250 entries; from then on the recording callback only
        /// shows a warning.
        /// </summary>
        private bool keyDow = false;

        public bool chkSleep = false;

        /// <summary>
        /// Eight virtual-key codes that GetCmdKeyEntity encodes with ConvertToSpecialIndex and
        /// SPECIAL_KEY_SET instead of mapkey. The two-argument constructor copies them into
        /// SpecialKey.
        /// </summary>
        private int[] SpecialKeyArr = new int[]
		{
			91,
			92,
			160,
			161,
			162,
			163,
			164,
			165
		};

        private List<int> SpecialKey = new List<int>();

        /// <summary>
        /// Space-separated key names built by KeyboardHookProc and listed by SetListItemOld.
        /// </summary>
        private string hooktext = string.Empty;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. HookName and comboHook sit at almost the same spot, and
        /// rbtnNew_CheckedChanged shows only one of them. Cancel is wired to the same handler as
        /// the close button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ELTEDEX.MainChildForms.SetHookForm));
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
            this.comboHook = new KangCtrl.MyComboBox();
            this.HookName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            this.SuspendLayout();
            this.listBoxEx.BackColor = Color.FromArgb(34, 34, 61);
            this.listBoxEx.BodyColor = Color.FromArgb(34, 34, 61);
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
            this.listBoxEx.Size = new System.Drawing.Size(286, 156);
            this.listBoxEx.TabIndex = 77;
            this.listBoxEx.TitleColor = System.Drawing.Color.White;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.DownImage = global::ELTEDEX.Properties.Resources.LittleBtned;
            this.btnClear.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnClear.HoverImage = global::ELTEDEX.Properties.Resources.LittleBtning;
            this.btnClear.IsSmall = false;
            this.btnClear.Location = new System.Drawing.Point(327, 145);
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = global::ELTEDEX.Properties.Resources.LittleBtn;
            this.btnClear.Size = new System.Drawing.Size(60, 20);
            this.btnClear.TabIndex = 76;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "清除";
            this.btnClear.ToolTipText = null;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormClosed;
            this.btnClose.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormClosing;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new System.Drawing.Point(490, 35);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 75;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnStartStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStartStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStartStop.DownImage = global::ELTEDEX.Properties.Resources.LittleBtned;
            this.btnStartStop.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnStartStop.HoverImage = global::ELTEDEX.Properties.Resources.LittleBtning;
            this.btnStartStop.IsSmall = false;
            this.btnStartStop.Location = new System.Drawing.Point(327, 119);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.NormalImage = global::ELTEDEX.Properties.Resources.LittleBtn;
            this.btnStartStop.Size = new System.Drawing.Size(60, 20);
            this.btnStartStop.TabIndex = 72;
            this.btnStartStop.TabStop = false;
            this.btnStartStop.Text = "开始";
            this.btnStartStop.ToolTipText = null;
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DownImage = global::ELTEDEX.Properties.Resources.LittleBtned;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnDelete.HoverImage = global::ELTEDEX.Properties.Resources.LittleBtning;
            this.btnDelete.IsSmall = false;
            this.btnDelete.Location = new System.Drawing.Point(199, 86);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = global::ELTEDEX.Properties.Resources.LittleBtn;
            this.btnDelete.Size = new System.Drawing.Size(60, 20);
            this.btnDelete.TabIndex = 71;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "删除";
            this.btnDelete.ToolTipText = null;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnCancel.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(390, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(101, 24);
            this.btnCancel.TabIndex = 70;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnSure.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnSure.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(300, 330);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnSure.Size = new System.Drawing.Size(101, 24);
            this.btnSure.TabIndex = 69;
            this.btnSure.TabStop = false;
            this.btnSure.Text = "确认";
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            this.rbtnEdit.BackColor = System.Drawing.Color.Transparent;
            this.rbtnEdit.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbtnEdit.ForeColor = System.Drawing.Color.White;
            this.rbtnEdit.Location = new System.Drawing.Point(175, 55);
            this.rbtnEdit.Name = "rbtnEdit";
            this.rbtnEdit.Size = new System.Drawing.Size(135, 21);
            this.rbtnEdit.TabIndex = 4;
            this.rbtnEdit.TabStop = true;
            this.rbtnEdit.Text = "编辑";
            this.rbtnEdit.UseVisualStyleBackColor = false;
            this.rbtnNew.BackColor = System.Drawing.Color.Transparent;
            this.rbtnNew.Checked = true;
            this.rbtnNew.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbtnNew.ForeColor = System.Drawing.Color.White;
            this.rbtnNew.Location = new System.Drawing.Point(35, 55);
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.Size = new System.Drawing.Size(135, 21);
            this.rbtnNew.TabIndex = 3;
            this.rbtnNew.TabStop = true;
            this.rbtnNew.Text = "创建";
            this.rbtnNew.UseVisualStyleBackColor = false;
            this.rbtnNew.CheckedChanged += new System.EventHandler(this.rbtnNew_CheckedChanged);
            this.labMsg.AutoSize = true;
            this.labMsg.BackColor = Color.Transparent;
            this.labMsg.ForeColor = System.Drawing.Color.White;
            this.labMsg.Location = new System.Drawing.Point(36, 294);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(0, 12);
            this.labMsg.TabIndex = 78;
            this.labtitle.AutoSize = true;
            this.labtitle.BackColor = Color.Transparent;
            this.labtitle.Location = new System.Drawing.Point(36, 294);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(0, 12);
            this.labtitle.TabIndex = 79;
            this.comboHook.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.comboHook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboHook.DropDownHeight = 180;
            this.comboHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHook.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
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
            this.HookName.BackColor = Color.FromArgb(34, 34, 61);
            this.HookName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HookName.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.HookName.ForeColor = System.Drawing.Color.White;
            this.HookName.Location = new System.Drawing.Point(36, 89);
            this.HookName.Name = "HookName";
            this.HookName.Size = new System.Drawing.Size(155, 14);
            this.HookName.TabIndex = 0;
            this.HookName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HookName_KeyPress);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.BackgroundImage = global::ELTEDEX.Properties.Resources.HookForm;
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
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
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

        /// <summary>
        /// Builds the controls only. SpecialKey and the owner forms stay empty until the
        /// two-argument constructor and the caller fill them.
        /// </summary>
        public SetHookForm()
        {
            this.InitializeComponent();
            this.SetFrmStyle();
        }
        /// <summary>
        /// Makes the form paint itself through a double buffer and redraw completely on resize,
        /// which suits the image background.
        /// </summary>
        public void SetFrmStyle()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        /// <summary>
        /// The composited extended style is added only at run time, so the designer view does not
        /// use it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    cp.ExStyle |= 0x2000000;   // WS_EX_COMPOSITED
                }
                return cp;
            }
        }



        /// <summary>
        /// Main constructor. It stores the open mode, publishes this instance as SetHookParam and
        /// fills SpecialKey, which GetCmdKeyEntity needs to choose the key encoding.
        /// </summary>
        public SetHookForm(ArrayList krAllInTem, bool type)
            : this()
        {
            openType = type;
            SetHookParam = this;
            this._adKeyRecordList = krAllInTem;
            int[] specialKeyArr = this.SpecialKeyArr;
            for (int cmdKeyCode = 0; cmdKeyCode < specialKeyArr.Length; ++cmdKeyCode)
                this.SpecialKey.Add(specialKeyArr[cmdKeyCode]);
        }

        ~SetHookForm()
        {
        }

        /// <summary>
        /// Fills comboHook with the stored hook names and leaves nothing selected, so no hook is
        /// loaded until the user picks one. When there are no hooks, create mode is forced and edit
        /// mode is disabled.
        /// </summary>
        private void InitHooksList()
        {
            this.m_nhooksnum = this._myXml.ReadHooks(this.ExConfigXMLDir);
            if (this.m_nhooksnum > 0)
            {
                this.comboHook.Items.Clear();
                foreach (string text in this._myXml.liHookName)
                {
                    this.comboHook.Items.Add(text);
                }
                this.comboHook.SelectedIndex = -1;
            }
            else
            {
                this.rbtnNew.Checked = true;
                this.rbtnEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Applies texts, fonts and background, then shapes the window to CurHookFormImg. Reading
        /// the hook list needs _mycommandFrm already set, because the directory comes from it.
        /// </summary>
        private void SetHookForm_Load(object sender, EventArgs e)
        {
            this.SetLanguage();
            BitmapRegion bitmapRegion = new BitmapRegion();
            BitmapRegion.CreateControlRegion(this, new System.Drawing.Bitmap(FrmMain.FrmMy.CurHookFormImg));
            this.listBoxEx.canDoubleClick = true;
            this.ExConfigXMLDir = this._mycommandFrm.m_sSeltCogDir;
            this.InitHooksList();
        }

        /// <summary>
        /// Runs when rbtnNew is checked and when it is unchecked, so it handles every switch
        /// between create and edit. Any hook is removed and the recording view is reset first.
        /// Create mode also drops cmdList and EventCount, while edit mode keeps them until a hook
        /// is chosen.
        /// </summary>
        private void rbtnNew_CheckedChanged(object sender, EventArgs e)
        {
            this._myCommon.UnInsertHook();
            this.btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
            this.listBoxEx.Items.Clear();
            this.hooktext = "";
            this.normalpresscount = this.keypresscount = 0;
            if (this.rbtnNew.Checked)
            {
                this.rbtnNew.Checked = true;
                this.rbtnEdit.Checked = false;
                this.comboHook.SelectedIndex = -1;
                this.HookName.Visible = true;
                this.comboHook.Visible = false;
                this.btnDelete.Visible = false;
                this.EventCount = 0;
                this.cmdList.Clear();
            }
            else
            {
                this.rbtnNew.Checked = false;
                this.rbtnEdit.Checked = true;
                this.HookName.Visible = false;
                this.comboHook.Visible = true;
                this.btnDelete.Visible = true;
            }
        }

        /// <summary>
        /// Choosing a stored hook reloads listBoxEx and cmdList from the XML; a reset to -1 is
        /// ignored.
        /// </summary>
        private void comboHook_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboHook.SelectedIndex != -1)
            {
                this.SetListItem();
            }
        }

        /// <summary>
        /// Fills the list from text. When hooktext is non-empty (or the stored text is empty) and
        /// the stored text differs from hooktext, it lists hooktext; otherwise it lists the stored
        /// text. Each space-separated token becomes a down-arrow row, and empty tokens are skipped.
        /// </summary>
        private void SetListItemOld()
        {
            string hookname = string.Empty;
            string hook = string.Empty;
            if (this.listBoxEx.Items.Count > 0)
                this.listBoxEx.Items.Clear();
            if (rbtnEdit.Checked && m_nhooksnum > 0)
            {
                hookname = this.comboHook.SelectedItem.ToString();
                if ((this.hooktext != "" || (hook = this._myXml.SelectHook(this.ExConfigXMLDir, hookname)) == "") && (hook = this._myXml.SelectHook(this.ExConfigXMLDir, hookname)) != this.hooktext)
                {
                    foreach (string text in this.hooktext.Split(' '))
                    {
                        ListBoxItem listBoxItem = new ListBoxItem();
                        if (text != "")
                        {
                            listBoxItem.Title = text;
                            listBoxItem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
                            this.listBoxEx.Items.Add(listBoxItem);
                        }
                    }
                }
                else
                {
                    foreach (string temp in hook.Split(' '))
                    {
                        ListBoxItem listBoxItem = new ListBoxItem();
                        if (temp != "")
                        {
                            listBoxItem.Title = temp;
                            listBoxItem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
                            this.listBoxEx.Items.Add(listBoxItem);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads the selected hook into the edit view. Each stored entry gives a key row (up icon
        /// for cmdEvent 0, down icon for 1) followed by a delay row marked "ed", and the entry goes
        /// into cmdList, so rows and entries are paired as during recording. For any other cmdEvent
        /// both rows are added without a title.
        /// </summary>
        private void SetListItem()
        {
            #region new
            this.cmdList.Clear();
            this.listBoxEx.Items.Clear();
            m_Builder = new StringBuilder();
            CmdHookWholeEntity entity = _myXml.FindHook(this.ExConfigXMLDir, this.comboHook.SelectedItem.ToString());
            foreach (CmdKeyboardEntity cmdKey in entity.hookWho)
            {
                ListBoxItem listBoxItem = new ListBoxItem();
                ListBoxItem sleepItem = new ListBoxItem();
                switch (cmdKey.cmdEvent)
                {
                    case 0:
                        // Entries of type 2 decode through Dekey and all others through DeKeyCode;
                        // the result is cast to Keys for the title.
                        if (cmdKey.cmdType == 2)
                        {
                            keyCode = FrmMain.FrmMy.Dekey(cmdKey.cmdKeyCode);
                        }
                        else
                        {
                            keyCode = FrmMain.FrmMy.DeKeyCode(cmdKey.cmdKeyCode);
                        }

                        // 108 is the value the recorder stores for keypad Enter, so such a key is
                        // titled Return.
                        if (keyCode == 108)
                        {
                            listBoxItem.Title = "Return";
                        }
                        else
                        {
                            listBoxItem.Title = ((Keys)keyCode).ToString();
                        }
                        // Title then delay, so key A with 120 ms adds "A120". btnSure_Click
                        // rebuilds the same text from the rows to detect changes.
                        m_Builder.Append(listBoxItem.Title);
                        m_Builder.Append(cmdKey.cmdSleep);
                        listBoxItem.ItemImage = ELTEDEX.Properties.Resources.HongUp;
                        sleepItem.Title = cmdKey.cmdSleep + "ms";
                        sleepItem.Description = "ed";
                        sleepItem.ItemImage = ELTEDEX.Properties.Resources.HongClock;
                        break;
                    case 1:
                        if (cmdKey.cmdType == 2)
                        {
                            keyCode = FrmMain.FrmMy.Dekey(cmdKey.cmdKeyCode);
                        }
                        else
                        {
                            keyCode = FrmMain.FrmMy.DeKeyCode(cmdKey.cmdKeyCode);
                        }

                        if (keyCode == 108)
                        {
                            listBoxItem.Title = "Return";
                        }
                        else
                        {
                            listBoxItem.Title = ((Keys)keyCode).ToString();
                        }
                        m_Builder.Append(listBoxItem.Title);
                        m_Builder.Append(cmdKey.cmdSleep);
                        listBoxItem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
                        sleepItem.Title = cmdKey.cmdSleep + "ms";
                        sleepItem.ItemImage = ELTEDEX.Properties.Resources.HongClock;
                        sleepItem.Description = "ed";
                        break;
                }
                // Mouse fields and name come from the hook header, so every entry matches it when
                // the hook is written back.
                cmdKey.cmdMouse = entity.Mouse;
                cmdKey.cmdMouseIndex = entity.MouseIndex;
                cmdKey.cmdName = entity.HookName;
                this.listBoxEx.Items.Add(listBoxItem);
                this.listBoxEx.Items.Add(sleepItem);
                this.cmdList.Add(cmdKey);
            }

            #endregion
        }

        /// <summary>
        /// Deletes the selected hook after confirmation. It removes the hook from the XML and fixes
        /// command references through DeleteHook, then renumbers and reloads the remaining hooks.
        /// The form closes when any hooks remain.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.rbtnEdit.Checked && this.comboHook.SelectedIndex != -1)
            {
                this._myCommon.UnInsertHook();
                string msg = FrmMain.FrmMy.liCurrentLan[140] + FrmMain.FrmMy.liCurrentLan[82] + this.comboHook.SelectedItem.ToString() + "?";
                sethookMsgBox = new MyMessageBox(msg, QQMessageBoxIcon.Question, QQMessageBoxButtons.OKCancel);
                sethookMsgBox.ShowDialog();
                if (sethookMsgBox.DialogResult == DialogResult.OK)
                {
                    this._myXml.DeleteHook(this.ExConfigXMLDir, this.comboHook.SelectedItem.ToString());
                    // Command data refers to hooks as 100 plus their combo position, so the hook
                    // at position 2 is passed as 102.
                    this.DeleteHook(this.comboHook.SelectedItem.ToString(), this.comboHook.SelectedIndex + 100);
                    this.btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];

                    // The name is removed before UpdateCmdData so only the remaining hooks are
                    // renumbered; the combo is then emptied and refilled from the file.
                    this.comboHook.Items.Remove(this.comboHook.SelectedItem.ToString());
                    this.UpdateCmdData(this.comboHook);
                    this.HookName.Clear();
                    this.listBoxEx.Items.Clear();
                    this.comboHook.Items.Clear();
                    // Re-reading refreshes both the count and liHookName, which is used to refill
                    // the combo.
                    this.m_nhooksnum = this._myXml.ReadHooks(this.ExConfigXMLDir);
                    this._mycommandeditFrm.ReceveExData(0, -1);
                    // With no hooks left the form switches to create mode, and answering Cancel
                    // closes it.
                    if (this.m_nhooksnum == 0)
                    {
                        sethookMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[141], QQMessageBoxIcon.Question, QQMessageBoxButtons.OKCancel);
                        this.rbtnNew.Checked = true;
                        this.rbtnEdit.Enabled = false;
                        if (sethookMsgBox.ShowDialog() == DialogResult.OK)
                        {
                            this.rbtnNew.Checked = true;
                            this.rbtnEdit.Enabled = false;
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_nhooksnum; i++)
                            this.comboHook.Items.Add(this._myXml.liHookName[i]);
                        // The expression always reduces to 0. With 3 hooks, 3 - (3 - 1) - 1 = 0,
                        // so the first hook is selected and SelectedIndexChanged loads it.
                        this.comboHook.SelectedIndex = this.m_nhooksnum - (this.m_nhooksnum - 1) - 1;
                    }
                    if (this.m_nhooksnum > 0)
                    {
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Calls modifyCmdData with each combo item's current position and 100, then clears and
        /// reloads the command panel so it shows the new numbering.
        /// </summary>
        public void UpdateCmdData(ComboBox cb)
        {
            string cogName = _mycommandFrm.m_sSeltCogDir;
            for (int i = 0; i < cb.Items.Count; i++)
            {
                _myXml.modifyCmdData(i, cb.Items[i].ToString(), cogName, 100);
            }
            this._mycommandFrm.panelCommandName.Controls.Clear();
            this._mycommandFrm.LoadCmd(this._mycommandFrm.m_sSeltCogDir);

        }

        /// <summary>
        /// Cleans up references after a hook is removed. Keys named after the hook are reset with
        /// RestoreInitKey, and command data values from index up to 199 shift down by one. The file
        /// is saved, a command with the same text is deleted, and keys are reloaded. Example:
        /// deleting index 101 turns a stored 103 into 102 and leaves 200 and above unchanged.
        /// </summary>
        private void DeleteHook(string deletehook, int index)
        {
            string cognameString = _mycommandFrm.m_sSeltCogDir;
            _myXml.ReadKeys(cognameString);
            for (int i = 0; i < _myXml.liKeyName.Count; i++)
            {
                if (deletehook == _myXml.liKeyName[i])
                {
                    _mycommandFrm.RestoreInitKey(i);
                }
            }
            for (int i = 0; i < _mycommandFrm.commandData.Length; i++)
            {
                if (_mycommandFrm.commandData[i] >= index && _mycommandFrm.commandData[i] < 200)
                {
                    _mycommandFrm.commandData[i] = _mycommandFrm.commandData[i] - 1;
                }
            }
            _mycommandFrm.SaveFile(false);
            _myXml.ReadCommands(cognameString);
            for (int i = 0; i < this._myXml.CommandsNum; i++)
            {
                if (deletehook == _myXml.liCommandText[i])
                {
                    _myXml.DeleteCommand(cognameString, deletehook);
                    _mycommandFrm.UpdataCommands();
                }
            }
            _mycommandFrm.LoadKeys(cognameString);
        }

        /// <summary>
        /// Toggles recording. Start needs a name or a selected hook, clears all recording state and
        /// focuses the list; it unhooks before hooking so only one callback is installed. Stop,
        /// when there are rows, adds the closing entity and syncs delays before unhooking.
        /// </summary>
        private void btnStartStop_Click(object sender, EventArgs e)
        {
            this.keyDow = false;
            this.labMsg.Text = string.Empty;
            // The button text acts as the state: language entry 90 means stopped, 91 means
            // recording.
            if (this.btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[90])//开始
            {

                if (this.HookName.Text.Length > 0 || this.comboHook.SelectedIndex != -1)
                {
                    this.EventCount = 0;
                    // Allows HookStartShop to add the final entity once for this recording.
                    this.isStopLastTime = true;
                    this.normalpresscount = 0;
                    this.SpecialKeypresscount = 0;
                    this.cmdList.Clear();
                    this.btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[91];
                    this.listBoxEx.Items.Clear();
                    this.listBoxEx.canDoubleClick = false;
                    this.hkKeyRecordList.Clear();
                    this._myCommon.UnInsertHook();
                    this.listBoxEx.Focus();
                    this._myCommon.InsertHook(new Common.HookProc(this.KeyboardHookProc_New));
                }
                else
                {
                    this.MyMessage = new MessageBoxEx(FrmMain.FrmMy.liCurrentLan[144], 2);
                    this.MyMessage.ShowDialog();
                }
            }
            else if (this.btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])//停止
            {
                if (this.HookName.Text.Length > 0 || this.comboHook.SelectedIndex != -1)
                {
                    if (this.listBoxEx.Items.Count > 0)
                    {
                        // HookStartShop must run before CompareSendData so the closing delay row
                        // and entity already exist when rows are paired with entries.
                        HookStartShop();
                        this.CompareSendData();
                    }
                    this.listBoxEx.canDoubleClick = true;
                    this._myCommon.UnInsertHook();
                    this.btnStartStop.Enabled = true;
                    this.btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                }
            }
        }

        /// <summary>
        /// Closes a recording. It removes the hook and adds a delay row with the time since the
        /// last event, then adds one final entity for that event with the delay capped at 60000 ms.
        /// It acts only once per recording because it clears isStopLastTime.
        /// </summary>
        private void HookStartShop()
        {
            if (this.isStopLastTime)
            {
                this.EventCount = 0;
                this._myCommon.UnInsertHook();
                this.btnStartStop.Enabled = true;
                this.btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                KeyRecord key = new KeyRecord();            

                if (rbtnNew.Checked)
                {
                    key.HookName = this.HookName.Text.Length > 0 ? this.HookName.Text : this.comboHook.SelectedItem.ToString();
                }
                else
                {
                    key.HookName = this.comboHook.SelectedIndex != -1 ? this.comboHook.SelectedItem.ToString() : "";
                }
                // Ticks are 100 ns, so dividing by 10000 gives milliseconds: 2.5 s is 25,000,000
                // ticks, or 2500 ms.
                long msSinceCreated = (DateTime.Now.Ticks - this.startTime.Ticks) / 10000;
                key.sleeptime = msSinceCreated >= 60000 ? 60000 : (int)msSinceCreated;

                if (cmdList.Count == 0) statusAction = (int)HIDClass.Entity.cmdAction.ACTION_SET;
                else statusAction = (int)HIDClass.Entity.cmdAction.ACTION_ADD;
                key.vCode = this.keyCode;
                // The row shows msSinceCreated itself, and CompareSendData later copies row values
                // into the entities.
                this.AddListBoxExItems(SetHookForm.SUCCESSIONSLEEP, null, (int)msSinceCreated);
                this.cmdList.Add(this.GetCmdKeyEntity(key));

                this.isStopLastTime = false;
            }
        }

        /// <summary>
        /// Recording callback that takes up to 80 events, each after the first adding a delay row
        /// and an entity. The entity is built from keyCode and isKeyPress before they are updated,
        /// so it describes the previous event and carries the gap after it. For example, A down,
        /// 100 ms, A up gives the entity (A, down, 100). The up event gets its own entity from the
        /// next event or from HookStartShop.
        /// </summary>
        private int KeyboardHookProc_New(int nCode, int wParam, IntPtr lParam)
        {
            Common.KeyMSG keyMSG = new Common.KeyMSG();
            keyMSG = (Common.KeyMSG)Marshal.PtrToStructure(lParam, typeof(Common.KeyMSG));
            KeyRecord kr = new KeyRecord();
            // At 80 events nothing more is recorded and the callback returns 1.
            if(EventCount < 80)
            {
                this.labtitle.Text = (EventCount + 1) +"/"+ "80";
                if (rbtnNew.Checked)
                {
                    if (this.HookName.Text.Length > 0) kr.HookName = HookName.Text;
                  
                }
                else
                {
                    if (this.comboHook.SelectedIndex != -1) kr.HookName = comboHook.SelectedItem.ToString();
                }
                // Once the 250-entry limit has been passed, every event only shows message 195 and
                // returns 0.
                if (this.keyDow)
                {
                    labMsg.Text = FrmMain.FrmMy.liCurrentLan[195];
                    return 0;
                }
                long msSinceCreated;
                if (wParam == SetHookForm.WM_KEYDOWN || wParam == SetHookForm.WM_SYSKEYDOWN)
                {
                    // A further down of the key already held is auto-repeat and is skipped.
                    if (keyMSG.vkCode == this.keyCode && isKeyPress)
                    {
                        return 0;
                    }
                    else
                    {
                        // The first down has no earlier event, so no delay or entity is added for
                        // it.
                        if (this.EventCount > 0)
                        {
                            msSinceCreated = Convert.ToInt64(DateTime.Now.Ticks - startTime.Ticks) / 10000;
                            if (msSinceCreated > 60000) msSinceCreated = 60000;
                            kr.sleeptime = (int)msSinceCreated;
                            kr.vCode = keyMSG.vkCode;

                            if (cmdList.Count == 0) statusAction = (int)HIDClass.Entity.cmdAction.ACTION_SET;
                            else statusAction = (int)HIDClass.Entity.cmdAction.ACTION_ADD;

                            this.cmdList.Add(this.GetCmdKeyEntity(kr));
                            this.AddListBoxExItems(SetHookForm.SUCCESSIONSLEEP, null, (int)msSinceCreated);
                        }
                   
                    // Enter with flag value 1 is stored as 108 so keypad Enter stays apart from
                    // the main Enter; the release branch checks 129, which is the same flag with
                    // 128 added.
                    if (keyMSG.vkCode == 13 && keyMSG.flags == 1)
                        this.keyCode = 108;
                    else
                        this.keyCode = keyMSG.vkCode;
                    // The row shows the raw virtual-key name even when keyCode became 108.
                    this.AddListBoxExItems(SetHookForm.KEYNAMEVALUEDOWN, ((Keys)keyMSG.vkCode).ToString(), 0);
                    this.EventCount++;
                    this.isKeyPress = true;
                        this.startTime = DateTime.Now;
                    }
                }
                else if (wParam == SetHookForm.WM_KEYUP || wParam == SetHookForm.WM_SYSKEYUP)
                {
                    // A release always records the gap since the previous event, up to 60000 ms.
                    msSinceCreated = Convert.ToInt64(DateTime.Now.Ticks - startTime.Ticks) / 10000;
                    if (msSinceCreated > 60000) msSinceCreated = 60000;

                    kr.sleeptime = (int)msSinceCreated;
                    kr.vCode = keyMSG.vkCode;

                    if (cmdList.Count == 0) statusAction = (int)HIDClass.Entity.cmdAction.ACTION_SET;
                    else statusAction = (int)HIDClass.Entity.cmdAction.ACTION_ADD;

                    this.AddListBoxExItems(SetHookForm.SUCCESSIONSLEEP, null, (int)msSinceCreated);
                    this.AddListBoxExItems(SetHookForm.KEYNAMEVALUEUP, ((Keys)keyMSG.vkCode).ToString(), 0);
                    this.cmdList.Add(this.GetCmdKeyEntity(kr));
                    if (keyMSG.vkCode == 13 && keyMSG.flags == 129)
                        this.keyCode = 108;
                    else
                        this.keyCode = keyMSG.vkCode;
                    this.EventCount++;
                    this.isKeyPress = false;
                    this.startTime = DateTime.Now;
                    // More than 250 entries sets keyDow, which stops further recording.
                    if (this.cmdList.Count > 250)
                    {
                        this.keyDow = true;                        
                    }
                }
                // Once there are more than five rows, the newest row is selected so the list
                // follows the recording.
                if (listBoxEx.Items.Count > 5) this.listBoxEx.SelectedIndex = this.listBoxEx.Items.Count - 1;
            }          
            return 1;
        }

        /// <summary>
        /// Alternative callback that records only the first down of each press. It counts ordinary
        /// and SpecialKey presses separately and ignores an ordinary press past the fourth or a
        /// special press past the eighth. It remaps several codes when flags is 0 (code 12 always)
        /// and stores the record in hkKeyRecordList, hooktext and the list. A release only clears
        /// isKeyPress.
        /// </summary>
        private int KeyboardHookProc(int nCode, int wParam, IntPtr lParam)
        {
            KeyRecord kr = new KeyRecord();
            Common.KeyMSG keyMSG = new Common.KeyMSG();
            keyMSG = (Common.KeyMSG)Marshal.PtrToStructure(lParam, typeof(Common.KeyMSG));
            if (wParam == SetHookForm.WM_KEYDOWN || wParam == SetHookForm.WM_SYSKEYDOWN)
            {
                if (!isKeyPress)
                {
                    this.isKeyPress = true;
                    this.keyCode = keyMSG.vkCode;
                    if (!this.SpecialKey.Exists((int temp) => temp == this.keyCode))
                    {
                        normalpresscount++;
                        if (normalpresscount > 4)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        SpecialKeypresscount++;
                        if (SpecialKeypresscount > 8)
                        {
                            return 1;
                        }
                    }
                    kr.vCode = this.keyCode;
                    kr.vKName = ((Keys)keyMSG.vkCode).ToString();
                    kr.sleeptime = 0;
                    kr.downUp = true;
                    kr.extKey = false;
                    switch (keyCode)
                    {
                        // With flags 1, Enter is stored as 130 and named with a NumPad prefix.
                        case 13:
                            if (keyMSG.flags == 1)
                            {
                                kr.vCode = 130;
                                kr.vKName = "NumPad" + ((Keys)this.keyCode).ToString();
                            }
                            break;
                        case 45:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 96;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 36:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 103;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 33:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 105;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 46:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 110;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 35:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 97;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 34:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 99;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 38:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 104;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 37:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 100;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 40:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 98;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 39:
                            if (keyMSG.flags == 0)
                            {
                                kr.vCode = 102;
                                kr.vKName = ((Keys)kr.vCode).ToString();
                            }
                            break;
                        case 12:
                            kr.vCode = 101;
                            kr.vKName = ((Keys)kr.vCode).ToString();
                            break;
                        case 41://Select
                            
                            break;
                        case 42://Print
                           
                            break;
                        case 43://Execute
             
                            break;
                        case 44://SnapShot
              
                            break;
                        default:
                            break;
                    }
               
                    this.hkKeyRecordList.Add(kr);
                    this.hooktext = this.hooktext + kr.vKName + " ";
                    this.AddListBoxExItems(EXTENDKEYNAMEVALUEDOWN, kr.vKName, 0);
                }
            }
            else if (wParam == SetHookForm.WM_KEYUP || wParam == SetHookForm.WM_SYSKEYUP)
            {
                this.isKeyPress = false;
            }
            return 1;

        }

        /// <summary>
        /// Appends one row to listBoxEx. Delay rows get Description "ed", which CompareSendData and
        /// btnSure_Click use to tell them from key rows. An unknown Flag still adds an empty row.
        /// </summary>
        private void AddListBoxExItems(int Flag, string KeyValue, int sleepTime)
        {
            ListBoxItem listBoxItem = new ListBoxItem();
            if (Flag == SetHookForm.KEYNAMEVALUEDOWN)
            {
                listBoxItem.Title = KeyValue;
                listBoxItem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
            }
            else if (Flag == SetHookForm.KEYNAMEVALUEUP)
            {
                listBoxItem.Title = KeyValue;
                listBoxItem.ItemImage = ELTEDEX.Properties.Resources.HongUp;
            }
            else if (Flag == SetHookForm.SUCCESSIONSLEEP)
            {
                listBoxItem.Title = sleepTime.ToString() + "ms";
                listBoxItem.Description = "ed";
                listBoxItem.ItemImage = ELTEDEX.Properties.Resources.HongClock;
            }
            if (Flag == SetHookForm.EXTENDKEYNAMEVALUEDOWN)
            {
                listBoxItem.Title = KeyValue;
                listBoxItem.ItemImage = ELTEDEX.Properties.Resources.HongDown;
            }
            this.listBoxEx.Items.Add(listBoxItem);
        }

        /// <summary>
        /// Builds a hot-key-record entity. The key code and down/up flag come from the keyCode and
        /// isKeyPress fields, and only the name and delay come from cmdKey. Mouse fields come from
        /// FindMouseIndex for the edit form's keyTag: element 1 becomes cmdMouse, and element 0 is
        /// parsed as the index.
        /// </summary>
        private CmdKeyboardEntity GetCmdKeyEntity(KeyRecord cmdKey)
        {
            CmdKeyboardEntity entity = new CmdKeyboardEntity();
            entity.cmdID = (int)HIDClass.Entity.cmdID.CMD_HOT_KEY;
            entity.cmdMode = (int)cmdMode.HOT_KEY_RECORD;
            entity.cmdName = cmdKey.HookName;

            int index = _mycommandeditFrm.keyTag;
            entity.cmdMouse = FrmMain.FrmMy.FindMouseIndex(index)[1];
            entity.cmdMouseIndex = Convert.ToInt32(FrmMain.FrmMy.FindMouseIndex(index)[0]);
            entity.cmdEvent = isKeyPress ? 1 : 0;
            entity.cmdSleep = cmdKey.sleeptime;
            // Codes in SpecialKey go through ConvertToSpecialIndex with SPECIAL_KEY_SET; all
            // others are cast to byte and passed to mapkey.
            if (SpecialKey.Exists((int temp) => temp == keyCode))
            {
                entity.cmdKeyCode = this._mycommandFrm.ConvertToSpecialIndex(keyCode);
                entity.cmdType = (int)HIDClass.Entity.cmdType.SPECIAL_KEY_SET;
            }
            else
            {
                entity.cmdKeyCode = this._mycommandFrm.mapkey((byte)keyCode, true);
                entity.cmdType = (int)HIDClass.Entity.cmdType.NORMAL_KEY_SET;
            }

            entity.cmdAction = statusAction;
            entity.cmdTag = (int)HIDClass.Entity.SaveForm.SET_HOOK;
            // EventCount as it stands when the entity is built, so the first entity added during
            // recording carries 1.
            entity.cmdEventNumber = EventCount;
            return entity;
        }

        /// <summary>
        /// Discards the recording and puts the button back to Start. Clearing isStopLastTime keeps
        /// a later Confirm from adding a closing entity to an empty list.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.listBoxEx.canDoubleClick = false;
            this.cmdList.Clear();
            this.EventCount = 0;
            this.labtitle.Text = EventCount + "/" + "80";
            this.labMsg.Text = string.Empty;
            this._myCommon.UnInsertHook();
            this.listBoxEx.Items.Clear();
            this._myCommon.UnInsertHook();
            this.isStopLastTime = false;
            this.normalpresscount = 0;
            this.SpecialKeypresscount = 0;
            if (this.btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])
            {
                this.btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                this.btnStartStop.Enabled = true;
            }
        }

        /// <summary>
        /// Treats the rows as the source of delays. It reads the number before "ms" from every "ed"
        /// row in order and writes the n-th value into the n-th cmdList entry, and when a name is
        /// typed it also writes that name into every entry. It needs at least as many delay rows as
        /// entries, which the recording and loading paths keep equal.
        /// </summary>
        private void CompareSendData()
        {
            List<int> listBoxExSleep = new List<int>();
            foreach (ListBoxItem lbGetSleep in this.listBoxEx.Items)
            {
                if (lbGetSleep.Description == "ed")
                {
                    // "350ms" yields 350; a title without "ms" makes IndexOf return -1, and
                    // Substring then throws.
                    listBoxExSleep.Add(Convert.ToInt32((lbGetSleep.Title).
                        Substring(0, lbGetSleep.Title.IndexOf("ms"))));
                }
            }
            int num = 0,num1 = 0,ttag = 0;

            foreach (CmdKeyboardEntity cKeyII in cmdList)
            {
                if (ttag != cKeyII.cmdEvent) { ttag = cKeyII.cmdEvent; }
                else{num1++;}
                if (cKeyII.cmdSleep != listBoxExSleep[num])
                {
                    cKeyII.cmdSleep = listBoxExSleep[num];
                }
                if (this.HookName.Text.Length > 0 && cKeyII.cmdName!=this.HookName.Text.ToString())
                {
                    cKeyII.cmdName = this.HookName.Text.ToString();
                }
                num++;
            }
        }

        /// <summary>
        /// Returns true and shows message 144 when the input is incomplete. In create mode that is
        /// a blank name (the Count &gt;= 0 test always holds) or a name with no rows. In edit mode
        /// it is any case other than a selected hook with rows.
        /// </summary>
        public bool isCmdExist()
        {
            bool isCheck = false;

            if (rbtnNew.Checked) 
            {
                if (this.HookName.Text.Trim().Length > 0 && this.listBoxEx.Items.Count <= 0)
                {
                    isCheck = true;
                }
                else if (this.HookName.Text.Trim().Length <= 0 && this.listBoxEx.Items.Count >= 0)
                {
                    isCheck = true;
                }
            }
            else 
            {
                if (this.comboHook.SelectedIndex != -1 && this.listBoxEx.Items.Count > 0)
                {
                    isCheck = false;
                }
                else
                {
                    isCheck = true;
                }
            }



            if (!isCheck)
                return isCheck;
            new MessageBoxEx((FrmMain.FrmMy.liCurrentLan[144]), 2).ShowDialog();
            return isCheck;
        }

        /// <summary>
        /// Saves the recording. After the completeness checks it closes the sequence and syncs
        /// delays. Create mode writes a new hook unless the name already exists, and edit mode
        /// rewrites the selected hook only when its rows changed. On success the form closes and
        /// the owner's macro view is reloaded.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (rbtnNew.Checked)
            {
                if (string.IsNullOrEmpty(this.HookName.Text.Trim()) || this.listBoxEx.Items.Count <= 0)
                {
                    this.MyMessage = new MessageBoxEx((FrmMain.FrmMy.liCurrentLan[144]), 2);
                    this.MyMessage.ShowDialog();
                    return;
                }
            }
            else
            {
                if (this.comboHook.SelectedIndex < 0 || this.listBoxEx.Items.Count <= 0)
                {
                    this.MyMessage = new MessageBoxEx((FrmMain.FrmMy.liCurrentLan[144]), 2);
                    this.MyMessage.ShowDialog();
                    return;
                }
            }
            if (this.listBoxEx.Items.Count > 0)
            {
                // Finishes a recording still open; it does nothing if Stop already finished it.
                this.HookStartShop();
                this.CompareSendData();
                if (this.rbtnNew.Checked)
                {
                    if (!isCmdExist())
                    {
                        // For a duplicate name, answering OK to message 142 clears the name and
                        // rows and keeps the dialog open; any other answer closes it.
                        if (!_myXml.liHookName.Exists(temp => temp == this.HookName.Text))
                        {
                            this._myXml.WriteHook(this.ExConfigXMLDir, this.HookName.Text, this.cmdList);
                            _mycommandeditFrm.ReceveExData(0, -1);
                        }
                        else
                        {
                            if (new MessageBoxEx((FrmMain.FrmMy.liCurrentLan[142]), 2).ShowDialog() == DialogResult.OK)
                            {
                                this.HookName.Clear();
                                this.listBoxEx.Items.Clear();
                                return;
                            }
                            this.Close();

                        }
                    }
                }
                else
                {
                    if (!isCmdExist())
                    {
                        // Rebuilds the m_Builder format from the rows: delay titles lose their
                        // last two characters, "ms", so rows "A" and "120ms" give "A120".
                        StringBuilder inputBuild = new StringBuilder();
                        foreach (ListBoxItem lbGetSleep in this.listBoxEx.Items)
                        {
                            if (lbGetSleep.Description != null)
                            {
                                inputBuild.Append(lbGetSleep.Title.Substring(0, lbGetSleep.Title.Length - 2));
                            }
                            else
                            {
                                inputBuild.Append(lbGetSleep.Title);
                            }
                        }
                        // The entries are written back only when StringBuilder.Equals reports the
                        // loaded text and the rebuilt text as different.
                        if (!m_Builder.Equals(inputBuild))
                        {
                            this._myXml.EditHook(this.ExConfigXMLDir, this.comboHook.Text, this.cmdList);
                        }
                        this._mycommandeditFrm.ReceveExData(0, this.comboHook.SelectedIndex);
                    }
                    else
                    {
                        return;
                    }
                }


            }
            else
            {
                new MessageBoxEx((FrmMain.FrmMy.liCurrentLan[144]), 2).ShowDialog();
                return;
            }
            // With openType set, the edit form is notified again with the selected index, after
            // any notification in the branches above.
            if(openType)
                this._mycommandeditFrm.ReceveExData(0, this.comboHook.SelectedIndex);
            this.Close();
            readhookdata();
        }
        //读取宏列表数据到命令界面
        public void readhookdata()
        {
            // Reads the active configuration name from the database file and passes its XML path,
            // the XML folder joined with that name and ".xml", to the command form to reload
            // macros.
            string dbdir = FrmMain.FrmMy.m_sDataBaseFileDir;
            string cogname = _myXml.ReadDataBase(dbdir);
            string cmdFilename = FrmMain.FrmMy.m_sXmlFolderDir + "\\" + cogname + ".xml";
            _mycommandFrm.InitKeyboardMacros(cmdFilename);
        }

        /// <summary>
        /// The hook is always removed. Only when openType is set is the edit form told when no
        /// macros exist.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Puts the button back to Start and clears the press counters before the form closes.
            if (openType)
            { 
                                      
                this._myCommon.UnInsertHook();          
                this.normalpresscount = this.keypresscount = 0;
                if (this.btnStartStop.Text == FrmMain.FrmMy.liCurrentLan[91])
                {
                    this.btnStartStop.Text = FrmMain.FrmMy.liCurrentLan[90];
                    this.btnStartStop.Enabled = true;
                }
                    if (this.m_nhooksnum == 0)
                    {
                        this._mycommandeditFrm.ReceveExData(0, -1);
                    }
            }
            // Runs in both modes, so closing always removes the hook.
            this._myCommon.UnInsertHook();
            this.Close();
        }

        /// <summary>
        /// Every mouse press on the form surface passes the window handle to Common.MoveForm; the
        /// form has no title bar.
        /// </summary>
        private void SetHookForm_MouseDown(object sender, MouseEventArgs e)
        {
            this._myCommon.MoveForm(base.Handle);
        }

        /// <summary>
        /// Uses FrmMain's current hook-form image as the background; Load shapes the window from
        /// the same image.
        /// </summary>
        private void SetImage()
        {
            this.BackgroundImage = FrmMain.FrmMy.CurHookFormImg;
        }

        /// <summary>
        /// Applies one face and size to the form and each text control, with the same charset byte
        /// the designer fonts use.
        /// </summary>
        private void SetFont(float fontSize, string fontName)
        {
            this.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtnNew.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtnEdit.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartStop.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HookName.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboHook.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }

        /// <summary>
        /// Fills control texts from the current language list. Entry 90 is also the text
        /// btnStartStop_Click compares against to detect the stopped state.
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
            this.labMsg.Text = string.Empty;
            this.SetImage();
        }

        /// <summary>
        /// Limits the hook name. Once IsHanZi reports more than 15, every key is blocked. Otherwise
        /// only a CJK ideograph in the regex range, an ASCII letter, a digit, an underscore or
        /// backspace (8) is accepted, so typing '-' is rejected.
        /// </summary>
        private void HookName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this._myCommon.IsHanZi(e, HookName.Text) > 15)
                e.Handled = true;
            else
            {
                Regex re = new Regex("^[一-龥_a-zA-Z0-9]+$");

                if (!re.IsMatch(e.KeyChar.ToString()))
                {
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }
    }
}
