/*
 * Runs the main window of a tray-resident configuration tool for a USB HID mouse. At load it sets
 * up the per-user XML, language and help folders, embeds three child forms in a tab control, and
 * follows device arrival and removal through WM_DEVICECHANGE. Application message 1125 reaches
 * WndProc with an action in lParam and an argument in wParam. OnMyCOSTOM uses these to look up the
 * command the command form stored for a button. Ranges bounded by Common.limit then pick a sender
 * that synthesizes clicks, wheel messages, key chords, media keys, recorded macros, pasted text or
 * a launched file or URL. Closing only hides the window; the process ends through Kill on the tray
 * Exit item, on message 1125 with lParam 100, or on Windows shutdown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CRD.WinUI.Misc;
using ControlExs;

namespace ELTEDEX
{
    /// <summary>
    /// Main tray window. InitFile publishes it as the static FrmMy, and the code here reads
    /// FrmMy._myHid in InitConfigArray, SendDelayHong and HideMainForm, so these must not run
    /// before InitFile.
    /// </summary>
    public class FrmMain : Form //注：FrmMain一定要继承Form,系统有用到
    {
        #region 界面控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picBack;
        /// <summary>
        /// Tray icon whose context menu and double-click drive showing and hiding; it is hidden
        /// before every Kill call and in FrmMain_FormClosed.
        /// </summary>
        private System.Windows.Forms.NotifyIcon MainIcon;
        private CRD.WinUI.Misc.ContextMenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem toolMax;
        private System.Windows.Forms.ToolStripMenuItem toolMin;
        private System.Windows.Forms.ToolStripMenuItem toolExit;
        private System.Windows.Forms.Timer timer;
        private ControlExs.PictureBoxEx btnClose;
        private ControlExs.PictureBoxEx btnMin;
        private ControlExs.ImageButton picOK;
        private ControlExs.ImageButton picCancel;
        private ControlExs.ImageButton picApply;
        private ControlExs.ImageButton btnService;
        private ControlExs.ImageButton btnSetup;
        private ControlExs.ImageButton btnCommand;
        private ControlExs.ImageButton btnRestore;
        private System.Windows.Forms.Label labVer;
        private System.Windows.Forms.TabPage tabService;
        private System.Windows.Forms.TabPage tabCommand;
        private ControlExs.TabControlEx tabMain;
        public System.Windows.Forms.TabPage tabSetup;

        /// <summary>
        /// Set to this at the start of InitFile and null until FrmMain_Load runs; once set,
        /// FrmMy._myHid is the same object as this._myHid.
        /// </summary>
        public static FrmMain FrmMy;
        /// <summary>
        /// Tab button whose page is selected. Its Tag holds the unselected image that it gets back
        /// as NormalImage when another tab button is clicked.
        /// </summary>
        private ControlExs.ImageButton CurrentTab;
        /// <summary>
        /// commandFrm, setupFrm and serviceFrm are created and docked into their tab pages by
        /// tabMainChildLoad during FrmMain_Load. timer_Tick and SetCurSetup test for null, while
        /// WndProc, CloseChildFrm and the button handlers assume the forms exist.
        /// </summary>
        public CommandForm commandFrm;
        public SetupForm setupFrm;
        private ServiceForm serviceFrm;
        #endregion

        #region MyRegion试验，自定义命令的延时宏,SetFrmStyle防止控件闪烁
        //试验，自定义命令的延时宏,SetFrmStyle防止控件闪烁

        #region Fields

        private bool m_bdoubleclick = false;

        /// <summary>
        /// 当前是否插入设备
        /// </summary>
        private bool isHaveDevice = false;
       
        /// <summary>
        /// 用于延时的
        /// </summary>
        public byte m_brprate = 0;

        /// <summary>
        /// 标记一下这个是默认状态和需不需要写东西到配置文件
        /// </summary>
        private bool isDefaultState = false;

        private bool isDevicechangeScroll = false;
        /// <summary>
        /// isDevicechangeOpen and isDevicechangeText make FastKey and CopyTextCommand wait 1000 ms
        /// after acting and then reset to false; each handler also resets its flag when it catches
        /// an exception.
        /// </summary>
        private bool isDevicechangeOpen = false;
        private bool isDevicechangeText = false;

        #endregion

        #region 记得在资源文件中添加图片
        /// <summary>
        /// The Cur* images stay null until GetImage fills them during InitFile, so
        /// MainBitmapRegion, SetImage and the background swaps in WndProc must run after it; other
        /// code can reach them through FrmMy.
        /// </summary>
        public Image CurMainImg = null;
        public Image CurNoFindUSB = null;
        public Image CurCommandbtn = null;
        public Image CurCommandbtning = null;
        public Image CurCommandbtned = null;
        public Image CurSetupbtn = null;
        public Image CurSetupbtning = null;
        public Image CurSetupbtned = null;
        public Image CurServicebtn = null;
        public Image CurServicebtning = null;
        public Image CurServicebtned = null;
        public Image CurRestorebtn = null;
        public Image CurRestorebtning = null;
        public Image CurRestorebtned = null;
        public Image CurApplybtn = null;
        public Image CurApplybtning = null;
        public Image CurApplybtned = null;
        public Image CurCancelbtn = null;
        public Image CurCancelbtning = null;
        public Image CurCancelbtned = null;
        public Image CurOKbtn = null;
        public Image CurOkbtning = null;
        public Image CurOkbtned = null;
        public Image CurCommandtabBack = null;
        public Image CurHelptabBack = null;
        public Image CurUpdataBtn = null;
        public Image CurUpdataBtning = null;
        public Image CurUpdataBtned = null;
        public Image CurDetailBtn = null;
        public Image CurDetailBtning = null;
        public Image CurDetailBtned = null;
        public Image CurAddConfigImg = null;
        public Image CurCommandEditImg = null;
        public Image CurEditConfigImg = null;
        public Image CurHookFormImg = null;
        public Image CurPutinConfigImg = null;
        public Image CurPutoutConfigImg = null;
        public Image CurSetOpenFormImg = null;
        public Image CurTextFormImg = null;
        public Image CurLedFormImg = null;

        #endregion
        #endregion

        #region 默认实例
        private static FrmMain transDefaultFormFrmMain = null;

        /// <summary>
        /// Creates a FrmMain on first read and returns that same object afterwards; it is a
        /// separate instance from FrmMy, which InitFile sets to whichever form ran FrmMain_Load.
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
        #endregion

        #region 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the timer starts enabled at 1000 ms, and the form starts minimized with
        /// no border. picBack is added last, so it sits at the back of the z-order. The tab
        /// buttons' string Tags "0", "1" and "2" are later replaced by images. Both picBack and the
        /// form send MouseDown to FrmMain_MouseDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.picBack = new System.Windows.Forms.PictureBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labVer = new System.Windows.Forms.Label();
            this.btnCommand = new ControlExs.ImageButton();
            this.btnSetup = new ControlExs.ImageButton();
            this.picCancel = new ControlExs.ImageButton();
            this.btnService = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.PictureBoxEx();
            this.picOK = new ControlExs.ImageButton();
            this.btnRestore = new ControlExs.ImageButton();
            this.picApply = new ControlExs.ImageButton();
            this.btnMin = new ControlExs.PictureBoxEx();
            this.tabMain = new ControlExs.TabControlEx();
            this.tabCommand = new System.Windows.Forms.TabPage();
            this.tabSetup = new System.Windows.Forms.TabPage();
            this.tabService = new System.Windows.Forms.TabPage();
            this.MainIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.MainMenu = new CRD.WinUI.Misc.ContextMenuStrip(this.components);
            this.toolMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolExit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            this.tabMain.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // picBack
            // 
            this.picBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBack.Image = global::ELTEDEX.Properties.Resources.MainImg;
            this.picBack.Location = new System.Drawing.Point(0, 0);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(873, 691);
            this.picBack.TabIndex = 1;
            this.picBack.TabStop = false;
            this.picBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // labVer
            // 
            this.labVer.BackColor = System.Drawing.Color.Transparent;
            this.labVer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVer.ForeColor = System.Drawing.Color.White;
            this.labVer.Location = new System.Drawing.Point(677, 73);
            this.labVer.Name = "labVer";
            this.labVer.Size = new System.Drawing.Size(118, 20);
            this.labVer.TabIndex = 51;
            this.labVer.Text = "版本:V1.1";
            this.labVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCommand
            // 
            this.btnCommand.BackColor = System.Drawing.Color.Transparent;
            this.btnCommand.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCommand.DownImage = global::ELTEDEX.Properties.Resources.CommandBtn;
            this.btnCommand.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCommand.HoverImage = global::ELTEDEX.Properties.Resources.CommandBtning;
            this.btnCommand.IsSmall = false;
            this.btnCommand.Location = new System.Drawing.Point(837, 176);
            this.btnCommand.Name = "btnCommand";
            this.btnCommand.NormalImage = global::ELTEDEX.Properties.Resources.CommandBtned;
            this.btnCommand.Size = new System.Drawing.Size(36, 182);
            this.btnCommand.TabIndex = 9;
            this.btnCommand.TabStop = false;
            this.btnCommand.Tag = "0";
            this.btnCommand.ToolTipText = null;
            this.btnCommand.Click += new System.EventHandler(this.btnCommand_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetup.DownImage = global::ELTEDEX.Properties.Resources.SetupBtned;
            this.btnSetup.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetup.HoverImage = global::ELTEDEX.Properties.Resources.SetupBtning;
            this.btnSetup.IsSmall = false;
            this.btnSetup.Location = new System.Drawing.Point(837, 340);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.NormalImage = global::ELTEDEX.Properties.Resources.SetupBtn;
            this.btnSetup.Size = new System.Drawing.Size(36, 173);
            this.btnSetup.TabIndex = 10;
            this.btnSetup.TabStop = false;
            this.btnSetup.Tag = "1";
            this.btnSetup.ToolTipText = "";
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackColor = System.Drawing.Color.Transparent;
            this.picCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picCancel.DownImage = global::ELTEDEX.Properties.Resources.CancelBtned;
            this.picCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.picCancel.HoverImage = global::ELTEDEX.Properties.Resources.CancelBtning;
            this.picCancel.IsSmall = false;
            this.picCancel.Location = new System.Drawing.Point(622, 636);
            this.picCancel.Name = "picCancel";
            this.picCancel.NormalImage = global::ELTEDEX.Properties.Resources.CancelBtn;
            this.picCancel.Size = new System.Drawing.Size(83, 29);
            this.picCancel.TabIndex = 0;
            this.picCancel.TabStop = false;
            this.picCancel.ToolTipText = null;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // btnService
            // 
            this.btnService.BackColor = System.Drawing.Color.Transparent;
            this.btnService.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnService.DownImage = global::ELTEDEX.Properties.Resources.HelpBtned;
            this.btnService.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnService.HoverImage = global::ELTEDEX.Properties.Resources.HelpBtning;
            this.btnService.IsSmall = false;
            this.btnService.Location = new System.Drawing.Point(837, 495);
            this.btnService.Name = "btnService";
            this.btnService.NormalImage = global::ELTEDEX.Properties.Resources.HelpBtn;
            this.btnService.Size = new System.Drawing.Size(36, 173);
            this.btnService.TabIndex = 11;
            this.btnService.TabStop = false;
            this.btnService.Tag = "2";
            this.btnService.ToolTipText = null;
            this.btnService.Click += new System.EventHandler(this.btnService_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DownImage = null;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = global::ELTEDEX.Properties.Resources.CloseNormal;
            this.btnClose.Image = global::ELTEDEX.Properties.Resources.CloseHover;
            this.btnClose.InitialImage = global::ELTEDEX.Properties.Resources.CloseHover;
            this.btnClose.IsSmall = false;
            this.btnClose.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnClose.Location = new System.Drawing.Point(760, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::ELTEDEX.Properties.Resources.CloseHover;
            this.btnClose.Size = new System.Drawing.Size(19, 16);
            this.btnClose.TabIndex = 1;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = "关闭";
            this.btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseDown);
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
            // 
            // picOK
            // 
            this.picOK.BackColor = System.Drawing.Color.Transparent;
            this.picOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picOK.DownImage = global::ELTEDEX.Properties.Resources.SureBtned;
            this.picOK.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.picOK.HoverImage = global::ELTEDEX.Properties.Resources.SureBtning;
            this.picOK.IsSmall = false;
            this.picOK.Location = new System.Drawing.Point(711, 636);
            this.picOK.Name = "picOK";
            this.picOK.NormalImage = global::ELTEDEX.Properties.Resources.SureBtn;
            this.picOK.Size = new System.Drawing.Size(83, 29);
            this.picOK.TabIndex = 0;
            this.picOK.TabStop = false;
            this.picOK.ToolTipText = null;
            this.picOK.Click += new System.EventHandler(this.picOK_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.BackColor = System.Drawing.Color.Transparent;
            this.btnRestore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRestore.DownImage = global::ELTEDEX.Properties.Resources.RestoreBtned;
            this.btnRestore.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRestore.HoverImage = global::ELTEDEX.Properties.Resources.RestoreBtning;
            this.btnRestore.IsSmall = false;
            this.btnRestore.Location = new System.Drawing.Point(33, 634);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.NormalImage = global::ELTEDEX.Properties.Resources.RestoreBtn;
            this.btnRestore.Size = new System.Drawing.Size(150, 31);
            this.btnRestore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnRestore.TabIndex = 46;
            this.btnRestore.TabStop = false;
            this.btnRestore.ToolTipText = null;
            this.btnRestore.Click += new System.EventHandler(this.picRestore_Click);
            this.btnRestore.MouseEnter += new System.EventHandler(this.picRestore_MouseEnter);
            this.btnRestore.MouseLeave += new System.EventHandler(this.picRestore_MouseLeave);
            // 
            // picApply
            // 
            this.picApply.BackColor = System.Drawing.Color.Transparent;
            this.picApply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picApply.DownImage = global::ELTEDEX.Properties.Resources.ApplyBtned;
            this.picApply.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.picApply.HoverImage = global::ELTEDEX.Properties.Resources.ApplyBtning;
            this.picApply.IsSmall = false;
            this.picApply.Location = new System.Drawing.Point(533, 636);
            this.picApply.Name = "picApply";
            this.picApply.NormalImage = global::ELTEDEX.Properties.Resources.ApplyBtn;
            this.picApply.Size = new System.Drawing.Size(83, 29);
            this.picApply.TabIndex = 0;
            this.picApply.TabStop = false;
            this.picApply.ToolTipText = null;
            this.picApply.Click += new System.EventHandler(this.picApply_Click);
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.DownImage = null;
            this.btnMin.HoverBackColor = System.Drawing.Color.Empty;
            this.btnMin.HoverImage = global::ELTEDEX.Properties.Resources.MinNormal;
            this.btnMin.Image = global::ELTEDEX.Properties.Resources.MinHover;
            this.btnMin.InitialImage = global::ELTEDEX.Properties.Resources.MinHover;
            this.btnMin.IsSmall = false;
            this.btnMin.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnMin.Location = new System.Drawing.Point(735, 34);
            this.btnMin.Name = "btnMin";
            this.btnMin.NormalImage = global::ELTEDEX.Properties.Resources.MinHover;
            this.btnMin.Size = new System.Drawing.Size(19, 16);
            this.btnMin.TabIndex = 2;
            this.btnMin.TabStop = false;
            this.btnMin.ToolTipText = "最小化";
            this.btnMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMin_MouseDown);
            this.btnMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMin_MouseUp);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabCommand);
            this.tabMain.Controls.Add(this.tabSetup);
            this.tabMain.Controls.Add(this.tabService);
            this.tabMain.Location = new System.Drawing.Point(40, 105);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(0, 0);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(765, 516);
            this.tabMain.TabIndex = 26;
            // 
            // tabCommand
            // 
            this.tabCommand.BackColor = System.Drawing.Color.Black;
            this.tabCommand.Location = new System.Drawing.Point(4, 21);
            this.tabCommand.Margin = new System.Windows.Forms.Padding(0);
            this.tabCommand.Name = "tabCommand";
            this.tabCommand.Size = new System.Drawing.Size(757, 491);
            this.tabCommand.TabIndex = 0;
            this.tabCommand.Text = "自定义命令";
            // 
            // tabSetup
            // 
            this.tabSetup.BackColor = System.Drawing.Color.Black;
            this.tabSetup.Location = new System.Drawing.Point(4, 21);
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.Size = new System.Drawing.Size(757, 491);
            this.tabSetup.TabIndex = 1;
            this.tabSetup.Text = "高级功能";
            // 
            // tabService
            // 
            this.tabService.BackColor = System.Drawing.Color.Black;
            this.tabService.Location = new System.Drawing.Point(4, 21);
            this.tabService.Name = "tabService";
            this.tabService.Size = new System.Drawing.Size(757, 491);
            this.tabService.TabIndex = 2;
            this.tabService.Text = "支持与服务";
            // 
            // MainIcon
            // 
            this.MainIcon.ContextMenuStrip = this.MainMenu;
            this.MainIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("MainIcon.Icon")));
            this.MainIcon.Text = "RENVORO G300L";
            this.MainIcon.Visible = true;
            this.MainIcon.DoubleClick += new System.EventHandler(this.MainIcon_DoubleClick);
            // 
            // MainMenu
            // 
            this.MainMenu.BackColor = System.Drawing.Color.Transparent;
            this.MainMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainMenu.IsMarginColor = false;
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMax,
            this.toolMin,
            this.toolExit});
            this.MainMenu.Name = "contextMenuMain";
            this.MainMenu.Size = new System.Drawing.Size(107, 70);
            // 
            // toolMax
            // 
            this.toolMax.ForeColor = System.Drawing.Color.White;
            this.toolMax.Name = "toolMax";
            this.toolMax.Size = new System.Drawing.Size(106, 22);
            this.toolMax.Text = "最大化";
            this.toolMax.Click += new System.EventHandler(this.toolMax_Click);
            // 
            // toolMin
            // 
            this.toolMin.ForeColor = System.Drawing.Color.White;
            this.toolMin.Name = "toolMin";
            this.toolMin.Size = new System.Drawing.Size(106, 22);
            this.toolMin.Text = "最小化";
            this.toolMin.Click += new System.EventHandler(this.toolMin_Click);
            // 
            // toolExit
            // 
            this.toolExit.ForeColor = System.Drawing.Color.White;
            this.toolExit.Name = "toolExit";
            this.toolExit.Size = new System.Drawing.Size(106, 22);
            this.toolExit.Text = "退出";
            this.toolExit.Click += new System.EventHandler(this.toolExit_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::ELTEDEX.Properties.Resources.MainImg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(873, 691);
            this.Controls.Add(this.labVer);
            this.Controls.Add(this.btnCommand);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.picCancel);
            this.Controls.Add(this.btnService);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.picOK);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.picApply);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.picBack);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUATELIN TRON G300L";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.MainMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region WINDOWS消息处理，当设备插入或拔掉的时处理，此函数正确执行的话，会刷新显示界面。驱动信号处理
        /// <summary>
        /// Handles device change and power broadcast messages by having _myHid refresh its
        /// detection state. Message 1125 is handled by exiting, showing the window or passing it to
        /// OnMyCOSTOM. Every message that does not end the process then goes to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            if (m.Msg == 0x0219 || m.Msg == 0x0218)//WM_DEVICECHANGE,WM_POWERBROADCAST
            {
                _myHid.OnDeviceChange(m);
                // Comparing with the cached isHaveDevice limits the redraw to a real transition;
                // another notification for an unchanged state does nothing here.
                if (_myHid.myDeviceDetected != isHaveDevice)
                {
                    isHaveDevice = _myHid.myDeviceDetected;
                    if (_myHid.myDeviceDetected)
                    {
                        // On arrival the current config becomes the command form's selected
                        // config, and SetCurSetup compares the mode stored in it with the
                        // device's. For example, a stored "1" with a device reporting mode 2
                        // rewrites every config to the mode-2 DPI set.
                        m_sCurConfigFile = commandFrm.m_sSeltCogDir;
                        string curmousemode = _myXml.ReadCurMouseMode(m_sCurConfigFile);
                        // Convert.ToInt16 turns a null string into 0 and throws FormatException
                        // for text that is not a number, so ReadCurMouseMode has to return digits
                        // or null.
                        mousemodeex = Convert.ToInt16(curmousemode);
                        this.SetCurSetup(mousemodeex);
                        picBack.Image = CurMainImg;
                        this.BackgroundImage = CurMainImg;
                        // picBack goes behind the tab control and buttons so the pages show, and
                        // the minimize and close buttons are raised so they stay clickable.
                        picBack.SendToBack();
                        btnMin.BringToFront();
                        btnClose.BringToFront();
                        commandFrm.OrderMouse();
                        commandFrm.ClearCmd();
                    }
                    else if (!_myHid.myDeviceDetected)
                    {
                        // On removal _myCommon.UnInsertHook runs first. picBack is then raised
                        // above everything except the two window buttons, so only the no-device
                        // image and those buttons show. Finally CloseChildFrm closes any open
                        // editor or message box.
                        _myCommon.UnInsertHook();
                        picBack.Image = CurNoFindUSB;
                        this.BackgroundImage = CurNoFindUSB;
                        picBack.BringToFront();
                        btnMin.BringToFront();
                        btnClose.BringToFront();
                        this.CloseChildFrm();
                    }//不再进行多设备判断，认为程序运行时无需更换设备
                }
            }
            // 1125 is WM_USER + 101, in the range the platform leaves to applications; lParam
            // selects the action and wParam carries the argument OnMyCOSTOM reads.
            if (m.Msg == 1125)//自定义消息
            {
                int lParam = m.LParam.ToInt32();
                // lParam 100 hides the tray icon, sends the two closing reports of SendCloseData
                // and kills the process. Neither base.WndProc nor the FormClosing and FormClosed
                // handlers run after that.
                if (lParam == 100)
                {
                    this.MainIcon.Visible = false;
                    SendCloseData(); 
                    Process.GetCurrentProcess().Kill();           
                }
                // lParam 101 undoes HideMainForm: the taskbar entry, normal state and visibility
                // come back, and the form is raised and activated.
                if (m.LParam.ToInt32() == 101)//显示
                {
                    this.ShowInTaskbar = true;
                    this.WindowState = FormWindowState.Normal;
                    this.Visible = true;
                    this.BringToFront();
                    this.Activate();
                }
                // Every other 1125 message is passed on to OnMyCOSTOM.
                else OnMyCOSTOM(m);
            }
            // Reached by every message that did not kill the process, including 1125 and device
            // changes, so default handling still follows the custom work.
            base.WndProc(ref m);
        }

        //此函数起到在主界面隐藏时把其余的关闭隐藏
        public void CloseChildFrm()
        {
            // Precondition: commandFrm and serviceFrm exist, which holds once FrmMain_Load has run
            // tabMainChildLoad. Each message box is closed before the form that holds it, and each
            // editor's sub-forms before the editor, following the references the child forms keep.
            // A null reference skips only its own branch.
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
                        {
                            commandFrm.commandeditFrm.setopenFrm.setopenMsgBox.Close();
                        }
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
                    {
                        commandFrm.addconfigFrm.addconfigMsgBox.Close();
                    }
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
        #endregion
        #region 宏键与鼠标键，和改键后的HIDCODE和VKCODE的相关转换

        public int wheelvalue { get; set; }

        #region HIDClass对象实现

        /// <summary>
        /// Holds device detection, the HID handles, the reader thread and the isText, isOpen and
        /// PostMsg flags that the senders below share; InitFile gives it this window's handle.
        /// </summary>
        public HIDClass.MyHID _myHid = new HIDClass.MyHID();

        #endregion

        #region Common类关函数
        
        /// <summary>
        /// Supplies folder paths, language and font settings, the hook release and window dragging
        /// used throughout this form.
        /// </summary>
        private Common _myCommon = new Common();

        #endregion
        /// <summary>
        /// This and the folder fields below are filled by InitFile. They point at per-user copies
        /// when IsHighSystemVersion is true and at the program's own folders otherwise, and they
        /// are empty before FrmMain_Load.
        /// </summary>
        public string m_sDataBaseFileDir = string.Empty;
        /// <summary>
        /// Path of the default config, built in InitFile from the XML folder and language entry
        /// 120.
        /// </summary>
        public string m_sDefaultConfigFileDir = string.Empty;
  
        //添加三个文件夹地址，用于保存命令XML,Html帮助文档,语言包
        public string m_sXmlFolderDir = string.Empty;
        public string m_sHtmlFolderDir = string.Empty;
        public string m_sLanFolderDir = string.Empty;
        public string m_sHelpFolderDir = string.Empty;
        public string m_sDoubleClkFolderDir = string.Empty;
        /// <summary>
        /// Language strings are read by position, and the code indexes up to entry 124. A list with
        /// fewer than 125 entries makes the first out-of-range read throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public List<string> liCurrentLan = new List<string>();
        /// <summary>
        /// DPI level shown by setupFrm. SetCurSetup sets it to 1 for mouse mode 1 and 3 for mode 2,
        /// and OnMyCOSTOM case 5 replaces it with that message's wParam.
        /// </summary>
        public byte m_bdpilevel = 1;
        /// <summary>
        /// Full path of the config in use. InitFile joins the XML folder with the name ReadDataBase
        /// returns, and a device arrival in WndProc replaces it with commandFrm.m_sSeltCogDir.
        /// </summary>
        public string m_sCurConfigFile = string.Empty;

        /// <summary>
        /// 鼠标模式：1：800,2,1600
        /// </summary>
        public int mousemodeex = 1;
        /// <summary>
        /// Reads and writes the database and config XML files; InitFile gives it a back-reference
        /// to this form through myFrmMain.
        /// </summary>
        public XmlRW _myXml = new XmlRW();

        public HIDClass.Entity.CmdWholeEntity CmdWho = new HIDClass.Entity.CmdWholeEntity();

        /// <summary>
        /// True until the first Shown event, which uses it to hide the window exactly once.
        /// </summary>
        private bool isfirstStart = true;
        /// <summary>
        /// FontSize and FontName are loaded from _myCommon in InitFile and passed to SetFont.
        /// FrmMain_Load later resets FontSize to 9, after SetFont has already used the loaded
        /// value.
        /// </summary>
        public float FontSize = 9;
        public string FontName = string.Empty;

        //程序只能打开一个，所以封住了多进程
        #region 判断是否有实例运行:RunningInstance()和HandleRunningInstance(Process instance)
        public static Process RunningInstance()
        {
            // The name match alone is not enough. A process counts only if its main module path
            // equals this assembly's location after forward slashes are turned into backslashes.
            // Reading MainModule throws Win32Exception for a process whose modules this one may
            // not read.
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            //Loop through the running processes in with the same name
            foreach (Process process in processes)
            {
                //Ignore the current process
                //Make sure that the process is running from the exe file.
                if (process.Id != current.Id && Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                {
                    //Return the other process instance.
                    return process;
                }
            }

            //No other instance was found, return null.
            return null;
        }
        //如果已有实例运行，不管隐藏的话，鼠标右键退出。
        public static void HandleRunningInstance(Process instance)
        {
            //Make sure the window is not minimized or maximized
            HIDClass.FileIO.ShowWindowAsync(instance.MainWindowHandle, 1);

            //Set the real intance to foreground window
            HIDClass.FileIO.SetForegroundWindow(instance.MainWindowHandle);
        }
        #endregion
        #region 键盘与鼠标代码常数
        // 鼠标代码常数
        private const ulong IExplorer = 0x56000000;
        /// <summary>
        /// PRO_E and IExplorer are compared in SendMouse with the low 32 bits of a window style
        /// read through GetWindowLong, to choose how a wheel step is delivered.
        /// </summary>
        private const ulong PRO_E = 0x96CF0000;
        /// <summary>
        /// Masks the GetWindowLong result to its low 32 bits before the style comparisons, so
        /// higher bits of the ulong cannot spoil a match.
        /// </summary>
        private const uint CutHigh = 0xFFFFFFFF;
        private const ulong HSCROLLBAR = 0x54000000;
        #endregion

        #region 构造函数
        /// <summary>
        /// Builds the controls, turns on the paint styles of SetFrmStyle and starts hidden;
        /// folders, images, language and child forms come later, in FrmMain_Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            //设置无闪烁
            this.SetFrmStyle();
            this.Visible = false;
        }
        #endregion

        #region 运行快捷键和鼠标连击实现
        private const int SPI_GETWHEELSCROLLLINES = 104;
        private const int SPI_SETWHEELSCROLLLINES = 105;
        private const int SPIF_TELLALL = 3;
        #endregion

        #region 界面与相应的快捷键刷新
        ~FrmMain()
        {

        }
        #endregion

        #region 设备初始方法 j键盘驱动
        /// <summary>
        /// The form paints itself in WM_PAINT without a separate background erase, double-buffered
        /// and redrawn on resize; together with DoubleBuffered and WS_EX_COMPOSITED this cuts
        /// flicker over the layered images.
        /// </summary>
        private void SetFrmStyle()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); //禁止擦除背景.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); //双缓冲
            this.SetStyle(ControlStyles.ResizeRedraw, true); //拖动时重绘
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true); // 透明背景支持 
            this.UpdateStyles();//If you set styles to true, you must call the UpdateStyles to make the styles take effect.
        }
        /// <summary>
        /// 防止ToolStrip控件闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The composited style is left out in the designer, so only the running window
                // paints all descendants bottom to top in one double-buffered pass.
                if (!this.DesignMode)
                {
                    cp.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                }
                return cp;
            }
        }

        /// <summary>
        /// 在主窗口加载时得到各个文件夹路径，创建XML数据
        /// </summary>
        private void InitFile()
        {
            // These three links must come first. InitConfigArray reads FrmMy._myHid, _myXml calls
            // back into the form, and _myHid keeps the window handle, which reading Handle creates
            // if it does not exist yet.
            FrmMain.FrmMy = this;//令界面指向此窗口
            _myXml.myFrmMain = this;//在XML文件中调用修改界面控件的方法。
            _myHid.frmMainHandle = this.Handle;

            //Win 7系统之前(含Win 7),其中文件不可见性是共享的,而Win 8则是唯一的。
            string sEXEDir = _myCommon.XMLFolderDir;//默认目录
            string sHtmlDir = _myCommon.HtmlFolderDir;
            string sLanDir = _myCommon.LanFolderDir;
            string sHelpDir = _myCommon.HelpFolderDir;
            string sDoubleClkDir = _myCommon.DoubleClkFolderDir;
            // On newer systems each data folder is copied from the program folder into a per-user
            // folder the first time that folder is missing. A folder that already exists is left
            // as it is, so later changes to the program's copies do not reach it.
            if (_myCommon.IsHighSystemVersion())
            {
                string sUserDir = _myCommon.UserXMLFolderDir;
                if (!Directory.Exists(sUserDir))
                {
                    Directory.CreateDirectory(sUserDir);
                    _myCommon.CopyFolder(sEXEDir,sUserDir);
                }
                string sHtmlUserDir = _myCommon.UserHtmlFolderDir;
                if (!Directory.Exists(sHtmlUserDir))
                {
                    Directory.CreateDirectory(sHtmlUserDir);//创建配置文件目录
                    _myCommon.CopyFolder(sHtmlDir, sHtmlUserDir);//复制原EXE目录下配置文件夹的文件到刚刚创建的目录，实现初始化
                }
                string sLanUserDir = _myCommon.UserLanFolderDir;
                if (!Directory.Exists(sLanUserDir))
                {
                    Directory.CreateDirectory(sLanUserDir);//创建配置文件目录
                    _myCommon.CopyFolder(sLanDir, sLanUserDir);//复制原EXE目录下配置文件夹的文件到刚刚创建的目录，实现初始化
                }
                string sHelpUserDir = _myCommon.UserHelpFolderDir;
                if (!Directory.Exists(sHelpUserDir))
                {
                    Directory.CreateDirectory(sHelpUserDir);//创建配置文件目录
                    _myCommon.CopyFolder(sHelpDir, sHelpUserDir);//复制原EXE目录下配置文件夹的文件到刚刚创建的目录，实现初始化
                }
                string sDoubleClkUserDir = _myCommon.UserDoubleClkFolderDir;
                if (!Directory.Exists(sDoubleClkUserDir))
                {
                    Directory.CreateDirectory(sDoubleClkUserDir);//创建配置文件目录
                    _myCommon.CopyFolder(sDoubleClkDir, sDoubleClkUserDir);//复制原EXE目录下配置文件夹的文件到刚刚创建的目录，实现初始化
                }
                m_sXmlFolderDir = _myCommon.UserXMLFolderDir;
                m_sHelpFolderDir = _myCommon.UserHelpFolderDir;
                m_sDoubleClkFolderDir = _myCommon.UserDoubleClkFolderDir;
                m_sLanFolderDir = _myCommon.UserLanFolderDir;
                m_sHtmlFolderDir = _myCommon.UserHtmlFolderDir;
                m_sDataBaseFileDir = _myCommon.UserDataBaseFileDir;
            }
            else
            {
                // On older systems the program's own folders are used directly, and only the XML
                // folder is created when it is missing.
                if (!Directory.Exists(sEXEDir))
                {
                    Directory.CreateDirectory(sEXEDir);
                }
                m_sXmlFolderDir = _myCommon.XMLFolderDir;
                m_sHelpFolderDir = _myCommon.HelpFolderDir;
                m_sDoubleClkFolderDir = _myCommon.DoubleClkFolderDir;
                m_sLanFolderDir = _myCommon.LanFolderDir;
                m_sHtmlFolderDir = _myCommon.HtmlFolderDir;
                m_sDataBaseFileDir = _myCommon.DataBaseFileDir;
            }
            // The field is replaced by the list GetLanguageList builds from the chosen language
            // folder; Clear only empties the previous list object.
            liCurrentLan.Clear();
            liCurrentLan = _myCommon.GetLanguageList(m_sLanFolderDir);//路径到Lan文件夹
            
            //设置
            FontSize = _myCommon.fontsize;
            FontName = _myCommon.fontname;
            
            // GetImage must come before SetLanguage, whose SetImage call puts the Cur* images onto
            // the buttons.
            GetImage();//先获取了界面图片
            SetLanguage();

            // The default config is named after language entry 120. For an XML folder X and an
            // entry "Default", the path is X//Default.xml, while m_sCurConfigFile below is joined
            // with a single backslash.
            m_sDefaultConfigFileDir = m_sXmlFolderDir + "//" + liCurrentLan[120] + ".xml";

            string sConfigName = liCurrentLan[120];
            // GetIconASC gets the full path of DefaultConfig.bmp in the double-click folder, and
            // its string result is stored as the config icon.
            string sConfigIcon = _myCommon.GetIconASC(m_sDoubleClkFolderDir + "\\DefaultConfig.bmp");//传相对目录在服务文件夹

            ArrayList configArray = new ArrayList();
            // InitConfigArray returns 26 entries in a fixed order; each is turned into a string so
            // WriteConfigDetail gets them as an array.
            configArray = InitConfigArray(sConfigName, sConfigIcon);
            int nCount = configArray.Count;
            string[] configStr = new string[nCount];
            for (int i = 0; i < nCount; i++)
            {
                configStr[i] = configArray[i].ToString();
            }
                                               
            //主程序所在目录的CommConfig.xml配置文件，记录各个命令配置文件的名称，创建这个先
            _myXml.CreateDataBaseXML(m_sDataBaseFileDir, sConfigName,sConfigIcon);//CommConfig在EXE
            // CreateConfigXML's result is kept in isDefaultState; the 26 default entries are
            // written into the default config only when it returns false.
            isDefaultState = _myXml.CreateConfigXML(m_sDefaultConfigFileDir);//CommConfig.xml在Config文件夹，下次不给写
            if (!isDefaultState)
            {
                _myXml.WriteConfigDetail(m_sDefaultConfigFileDir, configStr);
            }

            // ReadDataBase returns the name of the config in use; for a name "Game" the current
            // config becomes the XML folder plus \Game.xml.
            string xmlName=_myXml.ReadDataBase(m_sDataBaseFileDir);

            //连接现CurConfig
            m_sCurConfigFile = m_sXmlFolderDir + "\\" + xmlName + ".xml";
            
        }


        /// <summary>
        /// 创建设置Setup,按键ASC从commandfrm传过来，每次都要更新字典
        /// </summary>
        /// <param name="configname"></param>
        /// <param name="configicon"></param>
        /// <returns></returns>
        private ArrayList InitConfigArray(string configname, string configicon)
        {
            // Returns the 26 default values of a new config in fixed positions: name at 0 and icon
            // at 1, then mouse, DPI, wheel and key mapping fields. The list ends with language
            // entry 0 at position 24 and the device version at 25.
            ArrayList crlConfigArray = new ArrayList(); 
            
            crlConfigArray.Add(configname); //配置名称
            crlConfigArray.Add(configicon);//图标
            crlConfigArray.Add("0"); //鼠标键硬件方向与值映射,1,2
            crlConfigArray.Add(""); //鼠标的5个字节
            crlConfigArray.Add(""); //鼠标（0，1,2,3,4,5,6）时的data1
            crlConfigArray.Add("0"); //是否需要发送当前keyset 0 1
            crlConfigArray.Add("0"); //鼠标的移动速度  0 --- 1
            crlConfigArray.Add("0 3"); //"DPI模式分别是800,1200,1600"，1,3
            crlConfigArray.Add("5"); //鼠标滚轮软件方向,0,7
            crlConfigArray.Add("7"); //led0--7
            // Same DPI string that SetCurSetup writes for mouse mode 1, so a fresh config starts
            // with the mode-1 DPI set.
            crlConfigArray.Add("4 6 8 0 0"); //"800，1200，1600，0，0"
            crlConfigArray.Add("1"); //仅仅保存DPI的设置值
            crlConfigArray.Add("1"); //记录鼠标滚轮的键如0是向上
            crlConfigArray.Add("0 1 2 6 7 4 5 8 8"); //仅仅保存键盘映射的设置值
            // Entries 14 to 20 take language strings 47, 48, 49, 56, 57, 51 and 52 in that order,
            // and entries 21 and 22 both take string 118.
            crlConfigArray.Add(liCurrentLan[47]);//第一个键是左键
            crlConfigArray.Add(liCurrentLan[48]);//第二个键是滚轮键
            crlConfigArray.Add(liCurrentLan[49]);//第三个键是右键
            crlConfigArray.Add(liCurrentLan[56]);//第四个键是后退
            crlConfigArray.Add(liCurrentLan[57]);//第五个键是前进
            crlConfigArray.Add(liCurrentLan[51]);//第六个键是滚轮向上
            crlConfigArray.Add(liCurrentLan[52]);//第七个滚轮向下
            crlConfigArray.Add(liCurrentLan[118]);//中键功能滚轮灵敏控制(指滚轮速度倍数,1---10档，默认是5)
            crlConfigArray.Add(liCurrentLan[118]);//滚轮反向及加速度功能键，
            crlConfigArray.Add("1");//加速度
            crlConfigArray.Add(liCurrentLan[0]);//标记是中文还是英文进行命令与语言总序号关联
            // Reads the version through FrmMy, which InitFile set to this form before calling
            // here.
            crlConfigArray.Add(FrmMy._myHid.Version);//版本号

            return crlConfigArray;
        }
        #endregion
        #region 设置界面运行形状和LOGO，退出界面
        //设置界面运行形状
        private void MainBitmapRegion()
        {
            // Passes this form and seven of its buttons to BitmapRegion.CreateControlRegion, each
            // with a new Bitmap copied from its current Cur* image. Those images come from
            // GetImage, so this must run after InitFile.
            BitmapRegion btmRegion = new BitmapRegion();
            BitmapRegion.CreateControlRegion(this, new Bitmap(CurMainImg));
            BitmapRegion.CreateControlRegion(btnRestore, new Bitmap(CurRestorebtn));
            BitmapRegion.CreateControlRegion(picOK, new Bitmap(CurOKbtn));
            BitmapRegion.CreateControlRegion(picCancel, new Bitmap(CurCancelbtn));
            BitmapRegion.CreateControlRegion(picApply, new Bitmap(CurApplybtn));
            BitmapRegion.CreateControlRegion(btnCommand, new Bitmap(CurCommandbtn));
            BitmapRegion.CreateControlRegion(btnSetup, new Bitmap(CurSetupbtn));
            BitmapRegion.CreateControlRegion(btnService, new Bitmap(CurServicebtn));
        }
        #endregion

        #region 窗口初始化，设备的校验，中断初始化

        //如果界面会闪一下：两种方法可以解决，
        //1.form.visible=false然后在form的shown事件把form.visible=true；
        //2.在load中把透明度form.opacity=0的值，在shown中把form.opacity=1。
        private void FrmMain_Load(object eventSender, EventArgs eventArgs)
        {
            // The window starts minimized and stays hidden until the tray icon or message 1125
            // shows it.
            this.Visible = false;  
            // InitFile must run first, because it sets FrmMy, the folders, the language list and
            // the images that every later step reads.
            InitFile();//solutionfolder
            MainBitmapRegion();
            _myHid.ExitfindMyDevice();  
            // Overwrites the size loaded from _myCommon after SetLanguage inside InitFile has
            // already applied it, so only later readers of FontSize see 9.
            FontSize = 9;
            // The child forms must exist before tabMainInit selects a tab and before SetCurSetup
            // uses setupFrm and commandFrm.
            tabMainChildLoad();//加载tabMain子窗口
            tabMainInit();
            
            // Same mode check as a device arrival in WndProc: a connected device whose mode
            // differs from the current config's rewrites every config at startup.
            string curmousemode = _myXml.ReadCurMouseMode(m_sCurConfigFile);
            mousemodeex = Convert.ToInt16(curmousemode);
            this.SetCurSetup(mousemodeex);
            // Hides and minimizes the form and records the device version in the current config.
            HideMainForm();
            // From here on the tray double-click and the tray Max item may show the window; before
            // this both are ignored.
            m_bdoubleclick = true;
            // ApplyOkPro and OrderMouse are the pair the Apply and OK buttons also call, here
            // without SaveFile; SetLightPic(1) then shows LED level 1.
            commandFrm.ApplyOkPro();
            commandFrm.OrderMouse();
            commandFrm.SetLightPic(1);
        }

        /// <summary>
        /// Brings the configs in line with the mouse mode the device reports. When
        /// _myHid.mousemodel differs from curmousemode, that mode's DPI string and level are
        /// chosen, and every listed config gets the DPI string and mode. The setup page is then
        /// reloaded from the current config. When the two match, nothing changes.
        /// </summary>
        public void SetCurSetup(int curmousemode)
        {
            if (_myHid.mousemodel != curmousemode)//该条件过滤掉了打开设备，先锁到程序中的，再选择了设备中的
            {
                // mousemodeex takes the device's mode, not the argument passed in.
                mousemodeex = _myHid.mousemodel;

                string sNameCur = _myXml.ReadDataBase(m_sDataBaseFileDir);
                
                string DPI = string.Empty;

                //获取当前DPI数值
                switch (_myHid.mousemodel)
                {
                    // Only modes 1 and 2 are handled. For any other mode the DPI string stays
                    // empty and m_bdpilevel keeps its previous value, and the empty string is
                    // still written into every config.
                    case 1:
                        DPI = "4 6 8 0 0";//窗体初始值
                        m_bdpilevel = 1;
                        break;
                    case 2:
                        DPI = "20 40 60 80 160";//窗体初始值
                        m_bdpilevel = 3;
                        break;
                }
                

                //刷新修改Config文件中的Setup属性（现有CurConfig，保存DataBase）
                for (int i = 0; i < _myXml.ConfigFilesNum; i++)
                {
                    // Example: with liConfigName holding "A" and "B", the files A.xml and B.xml in
                    // the XML folder both get the new DPI string and mode. ConfigFilesNum bounds
                    // the loop, so it must not exceed the count of liConfigName.
                    string tmpFile = m_sXmlFolderDir + "\\" + _myXml.liConfigName[i] + ".xml";//组合路径
                    _myXml.EditSetupDPI(tmpFile, DPI);
                    _myXml.EditMouseMode(tmpFile, Convert.ToString(_myHid.mousemodel));
                }
                if (setupFrm != null)
                {
                    // The command form reloads the current config first, and the copy below then
                    // reads its _conKeyVar. After the copy the setup page gets the DPI level and a
                    // report rate that is always 1 here.
                    commandFrm.LoadSetup(m_sCurConfigFile);//加载当前设置,一次性。
                    // Copies the five DPI codes, entries 0..4 of _conKeyVar, into _setupData.
                    for (int i = 0; i < 5; i++)
                    {
                        setupFrm._setupData[i] = commandFrm._conKeyVar[i];
                    }
                    setupFrm.SetDPI(m_bdpilevel);
                    setupFrm.SetRPRate(1);
                }
            }

        }

        //由于启动最小化，所以会闪，所以在SHOWN中还原WINDOW状态
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The first Shown event hides the window again so that starting minimized does not
            // leave it on screen. Later Show calls from ShowMainForm are unaffected because
            // isfirstStart is then false.
            if (isfirstStart)
            {
                isfirstStart = false;
                this.Visible = false;
            }
        }
        #endregion

        #region 自定义主界面
   
        #region tabMain右边页面显示初始化，主界面lordetail直接是里面的图片
        /// <summary>
        /// Creates the three child forms and docks each into its tab page; later code that touches
        /// them, such as tabMainInit, SetCurSetup and CloseChildFrm, needs this to have run.
        /// </summary>
        private void tabMainChildLoad()
        {
            commandFrm = new CommandForm();
            commandFrm.Dock = DockStyle.Fill;//必须设置嵌入，不可遮挡滚动条 
            tabCommand.Controls.Add(commandFrm);
            setupFrm = new SetupForm();
            setupFrm.Dock = DockStyle.Fill;
            tabSetup.Controls.Add(setupFrm);
            serviceFrm = new ServiceForm();
            serviceFrm.Dock = DockStyle.Fill;
            tabService.Controls.Add(serviceFrm);
        }
        //初始化界面,启动时是命令界面有效
        private void tabMainInit()
        {
            // Marks btnCommand as the current tab: its normal and hover images become the selected
            // image, and its Tag gets its unselected image for the next tab click to restore. This
            // overwrites the designer's string Tag. The other two buttons get image Tags only when
            // they become current, and only the current button's Tag is ever cast to Image.
            tabMain.SelectedTab = tabCommand;
            btnCommand.NormalImage = CurCommandbtned;
            btnCommand.HoverImage = CurCommandbtned;
            btnCommand.Tag = CurCommandbtn;
            CurrentTab = btnCommand;
        }

        #endregion

        #region 各个控件的实现
        private void btnCommand_Click(object sender, EventArgs e)
        {
            // Every tab button handler follows the same steps. It shows its selected image, resets
            // the others' hover images and gives the previous current button back the image in
            // that button's Tag. It then stores its own unselected image in its Tag, selects its
            // page and disables only itself. Example: going from Setup to Command sets
            // btnSetup.NormalImage to CurSetupbtn taken from its Tag.
            btnCommand.NormalImage = CurCommandbtned;
            btnCommand.HoverImage = CurCommandbtned;
            btnSetup.HoverImage = CurSetupbtning;
            btnService.HoverImage = CurServicebtning;
            // The previous current button must be restored before CurrentTab is reassigned;
            // otherwise its selected image would stay on.
            CurrentTab.NormalImage = (Image)CurrentTab.Tag;//根据框架，Tag原本的东西换到Normal中了。
            CurrentTab = btnCommand;
            CurrentTab.Tag = CurCommandbtn;
            tabMain.SelectedTab = tabCommand;
            // Disabling the selected button leaves only the other two tab buttons clickable.
            btnCommand.Enabled = false;
            btnSetup.Enabled = true;
            btnService.Enabled = true;
        }
        //这个要通知setupFrm刷新按键显示,用于刷新
        public void btnSetup_Click(object sender, EventArgs e)
        {
            // Public, so other code can switch to the setup page with the same image and enable
            // handling.
            btnSetup.NormalImage = CurSetupbtned;
            btnSetup.HoverImage = CurSetupbtned;
            btnCommand.HoverImage = CurCommandbtning;
            btnService.HoverImage = CurServicebtning;
            CurrentTab.NormalImage = (Image)CurrentTab.Tag;//根据框架，Tag原本的东西换到Normal中了。
            CurrentTab = btnSetup;
            CurrentTab.Tag = CurSetupbtn;
            tabMain.SelectedTab = tabSetup;
            btnCommand.Enabled = true;
            btnSetup.Enabled = false;
            btnService.Enabled = true;
        }
        private void btnService_Click(object sender, EventArgs e)
        {
            // Same steps for the service page; while this tab is current, Restore and Cancel do
            // nothing.
            btnService.NormalImage = CurServicebtned;
            btnService.HoverImage = CurServicebtned;
            btnCommand.HoverImage = CurCommandbtning;
            btnSetup.HoverImage = CurSetupbtning;
            CurrentTab.NormalImage = (Image)CurrentTab.Tag;//根据框架，Tag原本的东西换到Normal中了。
            CurrentTab = btnService;
            CurrentTab.Tag = CurServicebtn;
            tabMain.SelectedTab = tabService;
            btnCommand.Enabled = true;
            btnSetup.Enabled = true;
            btnService.Enabled = false;
        }
        #endregion
        #endregion

        public string[] FindMouseIndex(int KeyTag)
        {
            // Maps a button index 0..6 to a one-based number string and a fixed English name; for
            // example 4 gives "5" and "7th button". Any other index returns the two-element array
            // holding nulls.
            string[] returnVal = new string[2];
            switch (KeyTag)//传过来的是索引
            {
                case 0:
                    returnVal[0] = "1";
                    returnVal[1] = "Middle button";
                    break;
                case 1:
                    returnVal[0] = "2";
                    returnVal[1] = "4th button";
                    break;
                case 2:
                    returnVal[0] = "3";
                    returnVal[1] = "5th button";
                    break;
                case 3:
                    returnVal[0] = "4";
                    returnVal[1] = "6th button";
                    break;
                case 4:
                    returnVal[0] = "5";
                    returnVal[1] = "7th button";
                    break;
                case 5:
                    returnVal[0] = "6";
                    returnVal[1] = "Upward scrolling";
                    break;
                case 6:
                    returnVal[0] = "7";
                    returnVal[1] = "Downward scrolling";
                    break;
            }
            return returnVal;
        }

        private int MAKELONG(int a, int b)
        {
            UInt16 highWord = unchecked((UInt16)a);
            UInt16 lowWord = unchecked((UInt16)b);
            // MAKELONG puts a in the high word and b in the low word, the reverse of the Win32
            // macro's argument order. Callers pass (Y, X), so X lands in the low word, as
            // WM_MOUSEWHEEL expects. Example: X=300, Y=200 gives (200 << 16) | 300 = 13107500.
            // Only the low 16 bits of each argument are kept, so a negative coordinate, such as a
            // cursor on a monitor left of or above the primary one, is packed as a signed word.
            return (highWord << 16) | lowWord;
        }

        private int LoadSpecialKey(int specialKey, int code)
        {
            // Returns the virtual key for one modifier bit when all bits of code are set in
            // specialKey, and 0 otherwise. For example, specialKey 0x05 with code 0x04 gives 0xA4
            // from DeKeyCode, and with code 0x02 gives 0.
            int vcode=0;
            if ((specialKey & code) == code)
            {
                vcode = DeKeyCode(code);
            }
            return vcode;
        }

        /// <summary>
        /// 主要是用于键盘快捷方式通过外部变分解成内码(KeyValue)传递给函数HidKeyChange，供界面和驱动使用
        /// </summary>
        /// <param name="tem"></param>
        /// <returns></returns>
        public int Dekey(int tem)
        {

            // Turns a key code into a Windows virtual-key code for keybd_event. Three ranges are
            // shifted by arithmetic, the other codes come from the switch, and unlisted codes
            // return 0.
            byte virtualKey = 0;
            // 4..29 plus 61 gives 65..90, the virtual keys A to Z; for example 4 becomes 65.
            if (tem <= 29 && tem >= 4)
            {
                return Convert.ToByte(tem + 61);
            }
            else if (tem <= 38 && tem >= 30)
            {
                // 30..38 plus 19 gives 49..57, the digit keys 1 to 9; code 39 maps to 48, digit 0,
                // in the switch.
                return Convert.ToByte(tem + 19);
            }
            else if (tem <= 69 && tem >= 58)
            {
                // 58..69 plus 54 gives 112..123, F1 to F12; for example 58 becomes 112.
                return Convert.ToByte(tem + 54);
            }
            else
            {
                // Remaining codes use fixed pairs. 88 gives 108 and 40 gives 13, the difference
                // SendDelayHong relies on when it swaps 88 for 40.
                switch (tem)
                {
                    case 83:
                        virtualKey = 144;
                        break;
                    case 84:
                        virtualKey = 111;
                        break;
                    case 70:
                        virtualKey = 44;
                        break;
                    case 73:
                        virtualKey = 45;
                        break;
                    case 74:
                        virtualKey = 36;
                        break;
                    case 75:
                        virtualKey = 33;
                        break;
                    case 76:
                        virtualKey = 46;
                        break;
                    case 77:
                        virtualKey = 35;
                        break;
                    case 78:
                        virtualKey = 34;
                        break;
                    case 79:
                        virtualKey = 39;
                        break;
                    case 80:
                        virtualKey = 37;
                        break;
                    case 81:
                        virtualKey = 40;
                        break;
                    case 82:
                        virtualKey = 38;
                        break;
                    case 85:
                        virtualKey = 106; 
                        break;
                    case 86:
                        virtualKey = 109; 
                        break;
                    case 87:
                        virtualKey = 107; 
                        break;
                    case 89:
                        virtualKey = 97; 
                        break;
                    case 90:
                        virtualKey = 98;
                        break;
                    case 91:
                        virtualKey = 99;
                        break;
                    case 92:
                        virtualKey = 100; 
                        break;
                    case 93:
                        virtualKey = 101;
                        break;
                    case 94:
                        virtualKey = 102;
                        break;
                    case 95:
                        virtualKey = 103;
                        break;
                    case 96:
                        virtualKey = 104; 
                        break;
                    case 97:
                        virtualKey = 105; 
                        break;
                    case 98:
                        virtualKey = 96; 
                        break;
                    case 99:
                        virtualKey = 110;
                        break;
                    case 41:
                        virtualKey = 27; 
                        break;
                    case 53:
                        virtualKey = 192; 
                        break;
                    case 43:
                        virtualKey = 9; 
                        break;
                    case 57:
                        virtualKey = 20; 
                        break;
                    case 101:
                        virtualKey = 93; 
                        break;
                    case 44:
                        virtualKey = 32; 
                        break;
                    case 42:
                        virtualKey = 8; 
                        break;
                    case 46:
                        virtualKey = 187;//0xBB
                        break;
                    case 45:
                        virtualKey = 189;//0xBD
                        break;
                    case 39:
                        virtualKey = 48; 
                        break;
                    case 47:
                        virtualKey = 219; 
                        break;
                    case 48:
                        virtualKey = 221;//0xDD
                        break;
                    case 40:
                        virtualKey = 13; 
                        break;
                    case 88:
                        virtualKey = 108;
                        break;
                    case 51:
                        virtualKey = 186;//0xBA
                        break;
                    case 52:
                        virtualKey = 222;//0xDE
                        break;
                    case 49:
                        virtualKey = 220;//0xDC
                        break;
                    case 54:
                        virtualKey = 188;
                        break;
                    case 55:
                        virtualKey = 190;
                        break;
                    case 56:
                        virtualKey = 191;
                        break;
                    case 71:
                        virtualKey = 145; 
                        break;
                    case 72:
                        virtualKey = 19; 
                        break;
                }
            }
            return virtualKey;
        }

        public int DeKeyCode(int code)
        {
            // Maps exactly one modifier bit to a sided modifier virtual key. 0x01, 0x02, 0x04 and
            // 0x08 give left Ctrl, Shift, Alt and Windows (0xA2, 0xA0, 0xA4, 0x5B), and 0x10 to
            // 0x80 give the right-hand ones in the same order. Several bits together, or none,
            // return 0.
            int vcode=0;
            switch (code)
            {
                case 0x0008:
                    vcode = 0x5B;
                    break;
                case 0x0080:
                    vcode = 0x5C;
                    break;
                case 0x0002:
                    vcode = 0xA0;
                    break;
                case 0x0020:
                    vcode = 0xA1;
                    break;
                case 0x0001:
                    vcode = 0xA2;
                    break;
                case 0x0010:
                    vcode = 0xA3;
                    break;
                case 0x0004:
                    vcode = 0xA4;
                    break;
                case 0x0040:
                    vcode = 0xA5;
                    break;
            }
            return vcode;
        }
        internal void OnMyCOSTOM(Message m)
        {
            // Dispatches a 1125 message by lParam. 0 runs the command stored for a button, 3
            // updates report rate and LED, and 5 the DPI level. 4 and 8 paste text or open the
            // item bound to a key slot, 100 closes and 101 hides. WndProc itself handles lParam
            // 100 and 101 before calling here.
            string opencommand = string.Empty;
            string textcommand = string.Empty;
            int wParam = m.WParam.ToInt32();
            int lParam = m.LParam.ToInt32();
            switch (lParam)
            {
                case 0:
                    // wParam picks the stored command: 2 reads m_nRollData[0], 1 reads
                    // m_nRollData[1], and any other value returns at once.
                    switch (wParam)//命令
                    {
                        default: return;
                        case 2://鼠标,右键---滚轮向上,滚轮向下,滚轮向左,滚轮向右,宏,连击(默认，游戏,自动化),强制设置dpi,文字,快捷键)
                            {
                                // The value is tested against consecutive Common.limit ranges, one
                                // sender per range, as separate ifs. Each sender's switch acts
                                // only on its own codes: mouse 0..7, system keys 20..31, media
                                // 40..51 and shortcuts 60..69, with macros from 100, text from 200
                                // and open items from 300. For example, 205 falling in [limit[6],
                                // limit[7]) pastes text entry 5.
                                if (commandFrm.m_nRollData[0] >= Common.limit[0] && commandFrm.m_nRollData[0] < Common.limit[1])
                                {  
                                    SendMouse(commandFrm.m_nRollData[0]);
                                }
                                if (commandFrm.m_nRollData[0] >= Common.limit[3] && commandFrm.m_nRollData[0] < Common.limit[4])
                                {
                                    SendHot(commandFrm.m_nRollData[0]);
                                }
                                if (commandFrm.m_nRollData[0] >= Common.limit[1] && commandFrm.m_nRollData[0]< Common.limit[2])
                                {
                                    SendExOrder(commandFrm.m_nRollData[0]);
                                }
                                if (commandFrm.m_nRollData[0] >= Common.limit[2] && commandFrm.m_nRollData[0] < Common.limit[3])
                                {
                                    SendMedia(commandFrm.m_nRollData[0]);
                                }
                                if (commandFrm.m_nRollData[0] >= Common.limit[5] && commandFrm.m_nRollData[0] < Common.limit[6])
                                {
                                    // Macros play on a new thread so their sleeps do not block the
                                    // window; the delegate reads m_nRollData[0] when the thread
                                    // runs, not when it was created.
                                    ThreadStart startfun = delegate() { SendDelayHong(commandFrm.m_nRollData[0]); };
                                    new Thread(startfun).Start();
                                }
                                if (commandFrm.m_nRollData[0] >= Common.limit[6] && commandFrm.m_nRollData[0] < Common.limit[7])
                                {
                                    SendText(commandFrm.m_nRollData[0]);
                                }
                                if (commandFrm.m_nRollData[0] >= Common.limit[7] && commandFrm.m_nRollData[0] < Common.limit[8])
                                {
                                    SendFastKey(commandFrm.m_nRollData[0]);
                                }
                                break;
                            }
                        // Same range dispatch for the second stored command.
                        case 1://键盘，左键--前进
                            {
                                if (commandFrm.m_nRollData[1] >= Common.limit[0] && commandFrm.m_nRollData[1] < Common.limit[1])
                                {
                                    SendMouse(commandFrm.m_nRollData[1]);
                                }
                                if (commandFrm.m_nRollData[1] >= Common.limit[3] && commandFrm.m_nRollData[1] < Common.limit[4])
                                {
                                    SendHot(commandFrm.m_nRollData[1]);
                                }
                                if (commandFrm.m_nRollData[1] >= Common.limit[1] && commandFrm.m_nRollData[1] < Common.limit[2])
                                {
                                    SendExOrder(commandFrm.m_nRollData[1]);
                                }
                                if (commandFrm.m_nRollData[1] >= Common.limit[2] && commandFrm.m_nRollData[1] < Common.limit[3])
                                {
                                    SendMedia(commandFrm.m_nRollData[1]);
                                }
                                if (commandFrm.m_nRollData[1] >= Common.limit[5] && commandFrm.m_nRollData[1] < Common.limit[6])
                                {
                                    ThreadStart startfun = delegate() { SendDelayHong(commandFrm.m_nRollData[1]); };
                                    new Thread(startfun).Start();
                                }
                                if (commandFrm.m_nRollData[1] >= Common.limit[6] && commandFrm.m_nRollData[1] < Common.limit[7])
                                {
                                    SendText(commandFrm.m_nRollData[1]);
                                }
                                if (commandFrm.m_nRollData[1] >= Common.limit[7] && commandFrm.m_nRollData[1] < Common.limit[8])
                                {
                                    SendFastKey(commandFrm.m_nRollData[1]);
                                }
                                break;
                            }
                    }
                    break;
                #region 回报率，Led
                case 3:
                    // Refreshes the report-rate display from _myHid first, then takes wParam as
                    // the LED level. Convert.ToByte throws OverflowException outside 0..255, and
                    // only levels 1..8 update the LED picture, picGif.Tag and an open LED dialog.
                    setupFrm.SetRPRate(_myHid.CurRPRate);
                    commandFrm.m_bledlevel = Convert.ToByte(wParam);
                    if (commandFrm.m_bledlevel > 0 && commandFrm.m_bledlevel < 9)
                    {
                        commandFrm.SetLightPic(commandFrm.m_bledlevel);
                        commandFrm.picGif.Tag = commandFrm.m_bledlevel;
                        if (commandFrm.LightSetFrm != null)
                        {
                            commandFrm.LightSetFrm.SetCurLEDColor(commandFrm.m_bledlevel);
                        }
                    }
                    break;
                #endregion
                #region DPI档位
                case 5:
                    // Stores wParam as the DPI level, shows it on the setup page and writes it
                    // into the selected config file.
                    m_bdpilevel = Convert.ToByte(wParam);
                    setupFrm.SetDPI(m_bdpilevel);
                    _myXml.EditSetupDPILevel(commandFrm.m_sSeltCogDir, m_bdpilevel.ToString());
                    break;
                #endregion
                #region 按键索引，文字
                case 4://设置界面中的单键bond之一被点击
                    // wParam is a one-based key slot: wParam 3 reads m_nKeyData[2], and a stored
                    // 204 pastes text entry 4. Unlike SendText this path does not clear
                    // _myHid.isText, so CopyTextCommand pastes only if isText is already false.
                    int textKeyIndex = wParam - 1; //0
                    if (commandFrm.m_nKeyData[textKeyIndex] >= 200 && textKeyIndex < 25)
                    {
                        textcommand = commandFrm.m_arrayTextCommandList[commandFrm.m_nKeyData[textKeyIndex] - 200].ToString();
                        CopyTextCommand(textcommand);//里面判断最近一次是否为NULL
                    }
                    break;
                #endregion
                case 8://设置界面中的单键bond之一被点击
                    // Same scheme for open items from code 300: a stored 302 opens
                    // m_arrayOpenList[2] through FastKey, which acts only while _myHid.isOpen is
                    // false.
                    int openKeyIndex = wParam - 1; //0
                    if (commandFrm.m_nKeyData[openKeyIndex] >= 300 && openKeyIndex < 25)
                    {
                        opencommand = commandFrm.m_arrayOpenList[commandFrm.m_nKeyData[openKeyIndex] - 300].ToString();
                        FastKey(opencommand);
                    }
                    break;
                case 100:
                    // FrmMain_FormClosing cancels this Close unless Windows is shutting down, so
                    // the form is only hidden after the closing reports go out.
                    SendCloseData();
                    Close();
                    break;
                case 101:
                    HideMainForm();
                    break;
                default:
                    break;
            }
        }

        #region MyRegion宏,延时宏

        /// <summary>
        /// 按下宏键后的反映，用data传,各个itemindex的值要对应。
        /// </summary>
        /// <param name="Data"></param>
        private void SendDelayHong(int Data)
        {
            // Plays back recorded macro number Data - 100; for example Data 103 replays
            // m_arrayKeyRecordList[3]. Locking this form serializes playback, so a macro triggered
            // during another waits until the first ends.
            Monitor.Enter(this);
            // PostMsg stays false for the whole playback and is set back to true just before the
            // lock is released.
            FrmMy._myHid.PostMsg = false;
            // isVersion selects the stored entry type: a CmdHookWholeEntity of timed events, or an
            // ArrayList of KeyRecord. The cast throws InvalidCastException if the entry is the
            // other type.
            if (FrmMy._myHid.isVersion)
            {
                HIDClass.Entity.CmdHookWholeEntity hooktemp = (HIDClass.Entity.CmdHookWholeEntity)commandFrm.m_arrayKeyRecordList[Data - 100];
                
                foreach (var cmdkeyboard in hooktemp.hookWho)
                {
                    // Copies the macro's mouse, mouse index and name onto every event object, so
                    // the stored events themselves change.
                    cmdkeyboard.cmdMouse = hooktemp.Mouse;
                    cmdkeyboard.cmdMouseIndex = hooktemp.MouseIndex;
                    cmdkeyboard.cmdName = hooktemp.HookName;
                    // Swaps code 88 for 40 in the stored event, so Dekey yields 13 instead of 108
                    // on this and every later playback.
                    if (cmdkeyboard.cmdKeyCode==88)
                    {
                        cmdkeyboard.cmdKeyCode = 40;
                    }//新版Main键盘键值转换

                    // cmdEvent 1 is a press (flag 0) and 0 a release (flag 2, KEYEVENTF_KEYUP);
                    // any other value is skipped. cmdType 2 keys go through Dekey, all others
                    // through DeKeyCode as modifier bits, and each event then waits its own
                    // cmdSleep milliseconds.
                    if (cmdkeyboard.cmdEvent==1)
                    {
                        int cmdkeyboardCode = 0;
                        if (cmdkeyboard.cmdType==2)
                        {
                            cmdkeyboardCode = Dekey(cmdkeyboard.cmdKeyCode);
                        }
                        else
                        {
                            cmdkeyboardCode = DeKeyCode(cmdkeyboard.cmdKeyCode);
                        }
                        HIDClass.FileIO.keybd_event((Byte)cmdkeyboardCode, HIDClass.FileIO.MapVirtualKey((Byte)cmdkeyboardCode, 0), 0, 0);
                        Thread.Sleep(cmdkeyboard.cmdSleep); 
                    }
                    else if (cmdkeyboard.cmdEvent==0)
                    {
                        int cmdkeyboardCode = 0;
                        if (cmdkeyboard.cmdType == 2)
                        {
                            cmdkeyboardCode = Dekey(cmdkeyboard.cmdKeyCode);
                        }
                        else
                        {
                            cmdkeyboardCode = DeKeyCode(cmdkeyboard.cmdKeyCode);
                        }
                        HIDClass.FileIO.keybd_event((Byte)cmdkeyboardCode, HIDClass.FileIO.MapVirtualKey((Byte)cmdkeyboardCode, 0), 2, 0);//松键
                        Thread.Sleep(cmdkeyboard.cmdSleep); 
                    }
                }//执行事件

                // A second pass releases every key of the macro with 10 ms gaps, so a key whose
                // release is missing from the recording is not left held down.
                foreach (var cmdkeyboard in hooktemp.hookWho)
                {
                    int cmdkeyboardCode2 = 0;
                    if (cmdkeyboard.cmdType == 2)
                    {
                        cmdkeyboardCode2 = Dekey(cmdkeyboard.cmdKeyCode);
                    }
                    else
                    {
                        cmdkeyboardCode2 = DeKeyCode(cmdkeyboard.cmdKeyCode);
                    }
                    HIDClass.FileIO.keybd_event((Byte)cmdkeyboardCode2, HIDClass.FileIO.MapVirtualKey((Byte)cmdkeyboardCode2, 0), 2, 0);//松键
                    Thread.Sleep(10); 
                }
            }
            else//还存有0版本，就继续发送。
            {
                // Legacy entries: every key is pressed with the extended flag, 2 ms apart, and
                // then released in the same order.
                foreach (HIDClass.KeyRecord p in (System.Collections.ArrayList)commandFrm.m_arrayKeyRecordList[Data - 100])
                {
                    Thread.Sleep(2);
                    HIDClass.FileIO.keybd_event((Byte)p.vCode, HIDClass.FileIO.MapVirtualKey((Byte)p.vCode, 0), 1, 0);//按下

                }//结束时可能不松键
                foreach (HIDClass.KeyRecord p in (System.Collections.ArrayList)commandFrm.m_arrayKeyRecordList[Data - 100])
                {
                    HIDClass.FileIO.keybd_event((Byte)p.vCode, HIDClass.FileIO.MapVirtualKey((Byte)p.vCode, 0), 3, 0);//松键
                    HIDClass.FileIO.keybd_event((Byte)p.vCode, 0, 2, 0);

                }
            }
            FrmMy._myHid.PostMsg = true;
            Monitor.Exit(this);
        }
        #endregion
        #region 鼠标动作实现函数

        private void SendMouse(int data)
        {

            // Synthesizes the action for codes 0..7 at the cursor, and other codes return. 0..3
            // are left, right, middle and double left clicks through mouse_event, 4 and 5 the two
            // extra buttons, and 6 and 7 a wheel step of +120 or -120.
            IntPtr parenthWnd;//要得到父窗口
            Point pos;
            pos = new Point();
            // Cleared only in cases 6 and 7 when an ancestor style matches PRO_E; the global wheel
            // event then replaces the posted message.
            Boolean runCommand = true;//用来判断PRO_E就否响应WM_MOUSEWHEEL消息,由于消息处理函数拨轮方向设定，可以灵活设定
            HIDClass.FileIO.GetCursorPos(ref pos);
            switch (data)
            {
                default:
                    return;
                case 0://左击
                    HIDClass.FileIO.mouse_event(0x0002, pos.X, pos.Y, 0, 0);//MOUSEEVENTF_LEFTDOWN
                    HIDClass.FileIO.mouse_event(0x0004, pos.X, pos.Y, 0, 0);//MOUSEEVENTF_LEFTUP
                    break;
                case 1://右击
                    HIDClass.FileIO.mouse_event(0x0008, pos.X, pos.Y, 0, 0);//MOUSEEVENTF_RIGHTDOWN
                    HIDClass.FileIO.mouse_event(0x0010, pos.X, pos.Y, 0, 0);//MOUSEEVENTF_RIGHTUP
                    break;
                case 2://中击
                    HIDClass.FileIO.mouse_event(0x0020, pos.X, pos.Y, 0, 0);//MOUSEEVENTF_MIDDLEDOWN
                    HIDClass.FileIO.mouse_event(0x0040, pos.X, pos.Y, 0, 0);//MOUSEEVENTF_MIDDLEUP
                    break;
                case 3://双击
                    HIDClass.FileIO.mouse_event(0x0006, pos.X, pos.Y, 0, 0);//MOUSEEVENTF_LEFTDOWN|MOUSEEVENTF_LEFTUP
                    HIDClass.FileIO.mouse_event(0x0006, pos.X, pos.Y, 0, 0);
                    break;
                case 4://侧键XBUTTON2
                    HIDClass.FileIO.mouse_event(0x0080, pos.X, pos.Y, 0x00000002, 0);//MOUSEEVENTF_XDOWN
                    HIDClass.FileIO.mouse_event(0x0100, pos.X, pos.Y, 0x00000002, 0);//MOUSEEVENTF_XUP
                    break;
                case 5://侧键XBUTTON1
                    HIDClass.FileIO.mouse_event(0x0080, pos.X, pos.Y, 0x00000001, 0);
                    HIDClass.FileIO.mouse_event(0x0100, pos.X, pos.Y, 0x00000001, 0);
                    break;
                case 6://滚轮向左
                    HIDClass.FileIO.GetCursorPos(ref pos);
                    // parenthWnd starts at the window under the cursor and may walk up through its
                    // parents, while child keeps that window as the target of the posted message.
                    parenthWnd = HIDClass.FileIO.WindowFromPoint(pos);
                    IntPtr child= HIDClass.FileIO.WindowFromPoint(pos);

                    // -16 is GWL_STYLE, so this reads the window style, masked by CutHigh before
                    // the comparison.
                    ulong windowStyle = HIDClass.FileIO.GetWindowLong(parenthWnd, -16);
                    windowStyle = windowStyle & CutHigh;
                    // The ancestors are walked only when the window under the cursor has exactly
                    // the IExplorer style. The walk stops at the first ancestor whose style is
                    // PRO_E, or when GetParent returns zero at the top.
                    if (windowStyle == IExplorer)
                    {
                        while (true)
                        {
                            IntPtr parent = HIDClass.FileIO.GetParent(parenthWnd);
                            if (parent != (IntPtr)0)
                            {
                                parenthWnd = parent;
                                windowStyle = HIDClass.FileIO.GetWindowLong(parenthWnd, -16);
                                windowStyle = windowStyle & CutHigh;
                                if (windowStyle == PRO_E)//ProE,在此消息内不响应WM_MOUSEWHEEL消息
                                {
                                    // A global wheel event with delta 120 goes wherever the system
                                    // routes it, in place of the message posted below.
                                    HIDClass.FileIO.mouse_event(0x0800, 0, 0, 120, 0);//MOUSEEVENTF_WHEEL
                                    runCommand = false;
                                    parenthWnd = (IntPtr)0;
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    if (runCommand)//如果执行，继续。
                    {
                        // WM_MOUSEWHEEL: wParam 120 * 65536 = 7864320 puts a wheel delta of +120
                        // in the high word with no key flags in the low word, and lParam carries
                        // the screen position packed by MAKELONG.
                        HIDClass.FileIO.PostMessage(child, 0x020A, 120 * 65536, MAKELONG(pos.Y, pos.X));//WM_MOUSEWHEEL
                    }
                    break;
                case 7://横向滚轮向右
                    // Same as case 6 in the opposite direction.
                    HIDClass.FileIO.GetCursorPos(ref pos);
                    parenthWnd = HIDClass.FileIO.WindowFromPoint(pos);
                    IntPtr child2 = HIDClass.FileIO.WindowFromPoint(pos);

                    ulong windowStyle2 = HIDClass.FileIO.GetWindowLong(parenthWnd, -16);
                    windowStyle2 = windowStyle2 & CutHigh;
                    if (windowStyle2 == IExplorer)
                    {
                        while (true)
                        {
                            IntPtr parent = HIDClass.FileIO.GetParent(parenthWnd);//得到此窗口的父窗口
                            if (parent != (IntPtr)0)
                            {
                                parenthWnd = parent;
                                windowStyle2 = HIDClass.FileIO.GetWindowLong(parenthWnd, -16);
                                windowStyle2 = windowStyle2 & CutHigh;
                                if (windowStyle2 == PRO_E)//ProE,在此消息内不响应WM_MOUSEWHEEL消息
                                {
                                    HIDClass.FileIO.mouse_event(0x0800, 0, 0, -120, 0);//MOUSEEVENTF_WHEEL
                                    runCommand = false;
                                    parenthWnd = (IntPtr)0;
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    if (runCommand)
                    {
                        // -7864320 is -120 * 65536, a wheel delta of -120 in the high word.
                        HIDClass.FileIO.PostMessage(child2, 0x020A, -7864320, MAKELONG(pos.Y, pos.X));//WM_MOUSEWHEEL
                    }
                    break;
            }
        }

        private void SendHot(int data)
        {
            // Sends the shortcut for codes 60..69, and other codes return. Each case presses its
            // keys in list order with flag 1 (KEYEVENTF_EXTENDEDKEY), then releases them in the
            // same order. Each release is an extended key-up (flag 3) followed by a plain key-up
            // with scan code 0. Example: 61 presses 17 then 67, Ctrl then C, and releases Ctrl
            // before C.
            Point pos = new Point(); //Point是系统自带的结构体 
            HIDClass.FileIO.GetCursorPos(ref pos); ;  //获得当前鼠标的坐标

            switch (data)
            {
                default:
                    return;
                case 60://Ctrl+X
                    List<Int16> CTRLX = new List<Int16> { 17, 88 };//如果这些数据地址确定，写好就不在变，可以把设置放到窗口初始化  
                    foreach (Int16 WVkValue in CTRLX)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRLX)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return;
                case 61://Ctrl+C
                    List<Int16> CTRLC = new List<Int16> { 17, 67 };
                    foreach (Int16 WVkValue in CTRLC)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRLC)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return;
                case 62://Ctrl+V
                    List<Int16> CTRLV = new List<Int16> { 17, 86 };
                    foreach (Int16 WVkValue in CTRLV)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRLV)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return;

                case 63://Delete
                    // Delete is sent as a one-key list through the same press and release loops.
                    List<Int16> VK_DELETE = new List<Int16> { 46 };
                    foreach (Int16 WVkValue in VK_DELETE)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in VK_DELETE)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return;
                case 64://Ctrl+Z
                    List<Int16> CTRLZ = new List<Int16> { 17, 90 };
                    foreach (Int16 WVkValue in CTRLZ)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRLZ)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return;
                case 65://Ctrl+A
                    List<Int16> CTRLA = new List<Int16> { 17, 65 };
                    foreach (Int16 WVkValue in CTRLA)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRLA)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return;
                case 66://win+f
                    List<Int16> WIN_f = new List<Int16> { 91, 70 };
                    foreach (Int16 WVkValue in WIN_f)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in WIN_f)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return;
                case 67://Ctrl+N
                    List<Int16> CTRLN = new List<Int16> { 17, 78 };
                    foreach (Int16 WVkValue in CTRLN)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRLN)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return; 
                case 68://Ctrl+P
                    List<Int16> CTRLP = new List<Int16> { 17, 80 };
                    foreach (Int16 WVkValue in CTRLP)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRLP)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return;
                case 69://Ctrl+S
                    List<Int16> CTRLS = new List<Int16> { 17, 83 };
                    foreach (Int16 WVkValue in CTRLS)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRLS)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    return; 
            }
        }//多个按键同时发送用快捷键

        private void SendExOrder(int data)
        {
            // Sends system key sequences for codes 20..31 with the same press-then-release pattern
            // as SendHot, except for code 20, which plays an explicit sequence; other codes
            // return.
            switch (data)
            {

                default:
                    return;
                case 20://Alt+Esc，再Alt+Tab
                    HIDClass.FileIO.keybd_event(18, HIDClass.FileIO.MapVirtualKey(18, 0), 0, 0);//ALT键
                    HIDClass.FileIO.keybd_event(27, HIDClass.FileIO.MapVirtualKey(27, 0), 0, 0);//ESC
                    HIDClass.FileIO.keybd_event(18, HIDClass.FileIO.MapVirtualKey(18, 0), 3, 0);
                    HIDClass.FileIO.keybd_event(18, 0, 2, 0);
                    HIDClass.FileIO.keybd_event(27, HIDClass.FileIO.MapVirtualKey(27, 0), 3, 0);
                    HIDClass.FileIO.keybd_event(27, 0, 2, 0);
                    // Alt is pressed again and held while Tab goes down and up. Alt is let go only
                    // after a 100 ms pause, so Tab arrives while Alt is still down.
                    HIDClass.FileIO.keybd_event(18, HIDClass.FileIO.MapVirtualKey(18, 0), 1, 0);//ALT键
                    HIDClass.FileIO.keybd_event(9, HIDClass.FileIO.MapVirtualKey(9, 0), 1, 0);//TAB
                    HIDClass.FileIO.keybd_event(9, HIDClass.FileIO.MapVirtualKey(9, 0), 3, 0);
                    HIDClass.FileIO.keybd_event(9, 0, 2, 0);
                    Thread.Sleep(100);
                    HIDClass.FileIO.keybd_event(18, HIDClass.FileIO.MapVirtualKey(18, 0), 3, 0);
                    HIDClass.FileIO.keybd_event(18, 0, 2, 0);
                    break;
                case 21:
                    //18,115
                    List<Int16> ALT_F4 = new List<Int16> { 18, 115 };
                    foreach (Int16 WVkValue in ALT_F4)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in ALT_F4)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;

                // The list is named WIN_Q but holds 91 and 69, so the keys sent are left Windows
                // and E.
                case 22:
                    //91,69
                    List<Int16> WIN_Q = new List<Int16> { 91, 69 };
                    foreach (Int16 WVkValue in WIN_Q)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in WIN_Q)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                case 23:
                    //91,82
                    List<Int16> WIN_R = new List<Int16> { 91, 82 };
                    foreach (Int16 WVkValue in WIN_R)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);
                    }
                    foreach (Int16 WVkValue in WIN_R)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                case 24:
                    //91,68
                    List<Int16> WIN_D = new List<Int16> { 91, 68 };
                    foreach (Int16 WVkValue in WIN_D)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);
                    }
                    foreach (Int16 WVkValue in WIN_D)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                // 187 and 189 are the plus and minus keys of the main keyboard, paired with Ctrl
                // (17) in this case and the next.
                case 25://Ctrl+"+"放大
                    List<Int16> CTRL_ADD = new List<Int16> { 17, 187 };
                    foreach (Int16 WVkValue in CTRL_ADD)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRL_ADD)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                case 26://Ctrl+"-"缩小
                    //17,189
                    List<Int16> CTRL_SUB = new List<Int16> { 17, 189 };
                    foreach (Int16 WVkValue in CTRL_SUB)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRL_SUB)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                case 27:
                    //17,48
                    List<Int16> CTRL_ZERO = new List<Int16> { 17, 48 };
                    foreach (Int16 WVkValue in CTRL_ZERO)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in CTRL_ZERO)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                // Alt, Space and X are all pressed, in that order, before any of them is released.
                case 28://alt+空格+x最大化
                    //32,88,18
                    List<Int16> ALT_SPACE_X = new List<Int16> { 18, 32, 88 };
                    foreach (Int16 WVkValue in ALT_SPACE_X)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in ALT_SPACE_X)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                case 29://alt+空格+n最大最小
                    //32,78,18
                    List<Int16> ALT_SPACE_N = new List<Int16> { 18, 32, 78 };
                    foreach (Int16 WVkValue in ALT_SPACE_N)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in ALT_SPACE_N)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                // Codes 30 and 31 send Ctrl+Tab and Ctrl+Shift+Tab.
                case 30:
                    //17,9
                    List<Int16> Ctrl_Tab = new List<Int16> { 17, 9 };
                    foreach (Int16 WVkValue in Ctrl_Tab)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);
                    }
                    foreach (Int16 WVkValue in Ctrl_Tab)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
                case 31:
                    //17,16,9
                    List<Int16> Ctrl_Shift_Tab = new List<Int16> { 17, 16, 9 };
                    foreach (Int16 WVkValue in Ctrl_Shift_Tab)
                    {
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 1, 0);//按下
                    }
                    foreach (Int16 WVkValue in Ctrl_Shift_Tab)
                    {
                        //松键
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, HIDClass.FileIO.MapVirtualKey((Byte)WVkValue, 0), 3, 0);
                        HIDClass.FileIO.keybd_event((Byte)WVkValue, 0, 2, 0);
                    }
                    break;
            }

        }//点击按键后发送的值，按SENDMOUSE的话，只发送一次，按SENDHOT，发送多个

        private void SendMedia(int data)
        {
            // Handles codes 40..51. Most send one virtual key as an extended press and an extended
            // key-up (flags 1 and 3), without the plain key-up that SendHot adds. 47, 48 and 50
            // start processes instead, and other codes return.
            switch (data)
            {
                default:
                    return;
                case 40:
                    // 179 is VK_MEDIA_PLAY_PAUSE; codes 41 to 46 continue down through 178 to 173,
                    // the stop, track and volume keys.
                    HIDClass.FileIO.keybd_event(Convert.ToByte(179), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(179), 0), 1, 0);//按下
                    HIDClass.FileIO.keybd_event(Convert.ToByte(179), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(179), 0), 3, 0);//松键
                    break;
                case 41:
                    HIDClass.FileIO.keybd_event(Convert.ToByte(178), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(178), 0), 1, 0);
                    HIDClass.FileIO.keybd_event(Convert.ToByte(178), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(178), 0), 3, 0);
                    break;
                case 42:
                    HIDClass.FileIO.keybd_event(Convert.ToByte(177), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(177), 0), 1, 0);
                    HIDClass.FileIO.keybd_event(Convert.ToByte(177), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(177), 0), 3, 0);
                    break;
                case 43:
                    HIDClass.FileIO.keybd_event(Convert.ToByte(176), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(176), 0), 1, 0);
                    HIDClass.FileIO.keybd_event(Convert.ToByte(176), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(176), 0), 3, 0);
                    break;
                case 44:
                    HIDClass.FileIO.keybd_event(Convert.ToByte(175), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(175), 0), 1, 0);
                    HIDClass.FileIO.keybd_event(Convert.ToByte(175), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(175), 0), 3, 0);
                    break;
                case 45:
                    HIDClass.FileIO.keybd_event(Convert.ToByte(174), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(174), 0), 1, 0);
                    HIDClass.FileIO.keybd_event(Convert.ToByte(174), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(174), 0), 3, 0);
                    break;
                case 46:
                    HIDClass.FileIO.keybd_event(Convert.ToByte(173), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(173), 0), 1, 0);
                    HIDClass.FileIO.keybd_event(Convert.ToByte(173), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(173), 0), 3, 0);
                    break;
                case 47://不同版本的OUTLOOK的关联并不一样,故采用通用方法邮箱
                    // Starting "mailto:" hands an empty mail link to the application registered
                    // for mailto links.
                    System.Diagnostics.Process.Start("mailto:");
                    break;
                case 48:
                    // explorer.exe opens the shell namespace folder named by the argument.
                    Process.Start("explorer.exe", "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}");
                    break;
                case 49:
                    HIDClass.FileIO.keybd_event(Convert.ToByte(172), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(172), 0), 1, 0);
                    HIDClass.FileIO.keybd_event(Convert.ToByte(172), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(172), 0), 3, 0);
                    break;
                case 50:
                    System.Diagnostics.Process.Start("calc.exe");
                    break;
                case 51:
                    HIDClass.FileIO.keybd_event(Convert.ToByte(181), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(181), 0), 1, 0);
                    HIDClass.FileIO.keybd_event(Convert.ToByte(181), HIDClass.FileIO.MapVirtualKey(Convert.ToByte(181), 0), 3, 0);
                    break;
            }
        }

        private void SendHook(int data)
        {
            // Replays legacy macro number data - 100 like the else branch of SendDelayHong, but on
            // the calling thread and without the lock or the PostMsg toggle.
            foreach (HIDClass.KeyRecord p in (System.Collections.ArrayList)commandFrm.m_arrayKeyRecordList[data - 100])
            {
                Thread.Sleep(2);
                HIDClass.FileIO.keybd_event((Byte)p.vCode, HIDClass.FileIO.MapVirtualKey((Byte)p.vCode, 0), 1, 0);//按下
            }//结束时可能不松键

            foreach (HIDClass.KeyRecord p in (System.Collections.ArrayList)commandFrm.m_arrayKeyRecordList[data - 100])
            {
                //松键
                HIDClass.FileIO.keybd_event((Byte)p.vCode, HIDClass.FileIO.MapVirtualKey((Byte)p.vCode, 0), 3, 0);
                HIDClass.FileIO.keybd_event((Byte)p.vCode, 0, 2, 0);
            }
        }
        #endregion
        /// <summary>
        /// 文字发送与快捷发送方法
        /// </summary>
        /// <param name="data"></param>
        private void SendText(int data)
        {
            // Clears isText first so that CopyTextCommand acts; code 200 + n pastes
            // m_arrayTextCommandList[n], so 203 pastes entry 3.
            _myHid.isText = false;
            CopyTextCommand(commandFrm.m_arrayTextCommandList[data - 200].ToString());
        }
        private void SendFastKey(int data)
        {
            // Clears isOpen first so that FastKey acts; code 300 + n opens m_arrayOpenList[n].
            _myHid.isOpen = false;
            FastKey(commandFrm.m_arrayOpenList[data - 300].ToString());
        }
        public void CopyTextCommand(string TextCommand)
        {
            // Pastes only when TextCommand is not null and isText is false. isText is set to true
            // afterwards even on failure, so each clearing allows one paste.
            if (TextCommand !=null && !_myHid.isText)//当有相同值出现加入判断
            {
                try
                {
                    Clipboard.Clear();
                    // The second argument keeps the text on the clipboard after this process
                    // exits.
                    Clipboard.SetDataObject(TextCommand, true);
                    // SendKeys sends Ctrl+V to whichever window has focus, which is where the text
                    // lands.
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
        private void FastKey(string FastkeyCommand)
        {
            // Acts only when the command is not null and isOpen is false. isOpen ends up true on
            // every path past this test, so each clearing allows one launch.
            if (FastkeyCommand!=null && !_myHid.isOpen)
            {
                try
                {
                    // A URL goes to _myCommon.OPenIE; otherwise an existing file or folder is
                    // started through its shell association, and any other string does nothing.
                    if (_myCommon.IsUrl(FastkeyCommand))
                    {
                        _myCommon.OPenIE(FastkeyCommand);
                    }
                    else if (File.Exists(FastkeyCommand) || Directory.Exists(FastkeyCommand))
                    {
                        System.Diagnostics.Process.Start(FastkeyCommand);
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

        #region 窗口操作实现

        private void ShowMainForm()
        {
            // Restores the taskbar entry if it is off, then shows the window and sets it to normal
            // state.
            if(!this.ShowInTaskbar)
            {
                ShowInTaskbar = true;  
            }
            Show();
            WindowState = FormWindowState.Normal;
        }
        private void HideMainForm()
        {
            // Hides, minimizes and writes the device version into the current config. Every hide
            // path therefore touches the config file: the close button, OK, Alt+F4, tray
            // double-click, message case 101 and startup.
            Hide();
            WindowState = FormWindowState.Minimized;
            _myXml.UpdateVersion(FrmMy._myHid.Version.ToString(),m_sCurConfigFile);
        }
        private void Shutdown()
        {
            // Tears down in order. The reader thread is told to stop and joined before the HID
            // handles are closed, and the command form saves its files. Device notifications are
            // unregistered only when a device is present.
            MainIcon.Visible = false;
            if (_myHid.myThread != null && _myHid.myThread.IsAlive)
            {
                _myHid.endthread = true;
                _myHid.myThread.Join();
            }
            commandFrm.SaveFile();
            if ((_myHid.hidHandle != null) && (!(_myHid.hidHandle.IsInvalid)))
            {
                _myHid.hidHandle.Close();
            }
            if ((_myHid.readHandle != null) && (!(_myHid.readHandle.IsInvalid)))
            {
                _myHid.readHandle.Close();
            }
            if ((_myHid.writeHandle != null) && (!(_myHid.writeHandle.IsInvalid)))
            {
                _myHid.writeHandle.Close();
            }
            if (_myHid.myDeviceDetected)
            {
                _myHid.MyDeviceManagement.StopReceivingDeviceNotifications(_myHid.deviceNotificationHandle);
            }
        }

        #region 窗口退出事件实现
        /// <summary>
        /// 窗口退出时其它操作实现
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the hook on every close attempt, even one that is then cancelled.
            _myCommon.UnInsertHook();//发送脱HOOK操作
            // On Windows shutdown the tray icon is hidden and the process is killed at once.
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                this.MainIcon.Visible = false;
                Process.GetCurrentProcess().Kill();
                return;
            }
            // Any other close is cancelled and the form only hidden, so a Close from the tray Exit
            // item or message case 100 never reaches FrmMain_FormClosed.
            e.Cancel = true;
            Hide();//只隐藏，最小化在程序中被屏蔽
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after a close that FrmMain_FormClosing let through; it hides the icon, releases
            // the hook and calls Shutdown.
            MainIcon.Visible = false;
            _myCommon.UnInsertHook();//发送脱HOOK操作
            Shutdown();
        }
        #endregion

        private void SendCloseData()
        {
            // Releases the hook, then sends two 8-byte output reports through _myHid. The first is
            // 6, 0xC4, 1, 1 and zeros, the same as the timer's report when m_nPointerMode is not
            // 2; the second has bytes 2 and 3 set to 0.
            _myCommon.UnInsertHook();//发送脱HOOK操作
            byte[] trans1 = new byte[8];
            trans1[0] = 6;
            trans1[1] = 0xc4;
            trans1[2] = 1;
            trans1[3] = 1;
            trans1[4] = 0;
            trans1[5] = 0;
            trans1[6] = 0;
            trans1[7] = 0;
            _myHid.SetDataOut(trans1);
            trans1[1] = 0xc4;
            // Only bytes 1 to 4 are rewritten, byte 1 to the same 0xC4; byte 0 stays 6 and bytes 5
            // to 7 stay 0 from the first report.
            trans1[2] = 0;
            trans1[3] = 0;
            trans1[4] = 0;
            _myHid.SetDataOut(trans1);
        }
        #endregion
        #region 界面控件实现
        #region 托盘实现
        private void toolMax_Click(object sender, EventArgs e)
        {
            // Ignored until FrmMain_Load has finished. It shows the window in normal state, first
            // switching picBack to the no-device image when no device is detected; unlike the tray
            // double-click, it leaves BackgroundImage unchanged.
            if (m_bdoubleclick)
            {
                isHaveDevice = _myHid.myDeviceDetected;
                if (!isHaveDevice)
                {
                    picBack.Image = CurNoFindUSB;
                    picBack.BringToFront();
                    btnMin.BringToFront();
                    btnClose.BringToFront();
                }
                ShowMainForm();
            }
        }
        private void toolMin_Click(object sender, EventArgs e)
        {
            // Minimizes only from the normal state; a hidden form is already minimized by
            // HideMainForm.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }
        private void toolExit_Click(object sender, EventArgs e)
        {
            // Hiding the tray icon before Kill keeps a dead icon from staying in the notification
            // area.
            MainIcon.Visible = false;  // 隐藏托盘图标
            SendCloseData();
            // FrmMain_FormClosing cancels this Close, hiding the form and releasing the hook. Kill
            // then ends the process without FormClosed or Shutdown running.
            Close();    // 关闭窗体
            Process.GetCurrentProcess().Kill();
        }
        #endregion
        #region 改过的
        #region 关闭，最小化,
        private void btnClose_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed image while the button is held; MouseUp restores the resting image
            // and hides to the tray rather than closing.
            btnClose.NormalImage = Properties.Resources.CloseDown;
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            btnClose.NormalImage = Properties.Resources.CloseHover;
            HideMainForm();
        }

        private void btnMin_MouseDown(object sender, MouseEventArgs e)
        {
            // Same pressed-image handling as the close button; MouseUp minimizes only from the
            // normal state.
            btnMin.NormalImage = Properties.Resources.MinDown;
        }

        private void btnMin_MouseUp(object sender, MouseEventArgs e)
        {
            btnMin.NormalImage = Properties.Resources.MinHover;
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }
        #endregion
        #region 托盘实现
        /// <summary>
        /// 双击打开，单击关闭
        /// </summary>
        private void MainIcon_DoubleClick(object sender, EventArgs e)
        {
            // Toggles between hidden and shown once FrmMain_Load has set m_bdoubleclick; a
            // maximized window is left as it is.
            if (m_bdoubleclick)
            {
                if (WindowState == FormWindowState.Normal)
                {
                    HideMainForm();
                }
                else if (WindowState == FormWindowState.Minimized)
                {
                    ShowMainForm();
                    // Device state is read again after showing, so both picBack and
                    // BackgroundImage switch to the no-device image if the device went away while
                    // the window was hidden.
                    isHaveDevice = _myHid.myDeviceDetected;
                    if (!isHaveDevice)
                    {
                        picBack.Image = CurNoFindUSB;
                        this.BackgroundImage = CurNoFindUSB;
                        picBack.BringToFront();
                        btnMin.BringToFront();
                        btnClose.BringToFront();
                    }
                }
            }
        }
        #endregion
        #region 键盘按Alt+F4退出
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x203E0001 is the lParam of a first Alt+F4 press: repeat count 1, scan code 0x3E,
            // and context bit 29 marking Alt as down. An auto-repeated press carries a different
            // count and goes to the base handler.
            if ((int)msg.LParam == 540934145)//0x203E0001,Alt+F4
            {
                // The command form's keys are reset with ResetKeyDefault(true) before hiding;
                // returning true stops default handling, so no close is sent to the window.
                commandFrm.ResetKeyDefault(true);
                HideMainForm();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region 恢复与应用取消确定
        #region 恢复按钮
        private void picRestore_Click(object sender, EventArgs e)
        {
            // Restores defaults only on the command or setup page; on the service page the button
            // does nothing.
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
        #region 应用,取消和确定
        #region 应用
        private void picApply_Click(object sender, EventArgs e)
        {
            // Applies, orders and saves the command form's settings, then shows a modal success
            // box kept in commandFrm.commandMsgBox, which CloseChildFrm also closes.
            commandFrm.ApplyOkPro();//改键已写入缓冲，并且换成新的设置
            commandFrm.OrderMouse();
            commandFrm.SaveFile();
            commandFrm.commandMsgBox = new ELTEDEX.MessageBox.MyMessageBox(liCurrentLan[124], QQMessageBoxIcon.Success, QQMessageBoxButtons.OK);
            commandFrm.commandMsgBox.ShowDialog();
            // Setting isOpen and isText to true blocks the message-driven open and paste paths
            // until SendFastKey or SendText clears them again.
            _myHid.isOpen = true;
            _myHid.isText = true;
        }
        #endregion
        #region 取消
        private void picCancel_Click(object sender, EventArgs e)
        {
            // Reloads the command or setup page from the selected config file
            // commandFrm.m_sSeltCogDir; the service page is left alone.
            string nameasc = commandFrm.m_sSeltCogDir;
            if (CurrentTab == btnCommand)
            {
                commandFrm.LoadKeys(nameasc);
            }
            if (CurrentTab == btnSetup)
            {
                setupFrm.LoadCurSetup(nameasc);
            }
        }
        #endregion
        #region 确定
        private void picOK_Click(object sender, EventArgs e)
        {
            // Same steps as Apply; the window is hidden once the modal box has been closed.
            commandFrm.ApplyOkPro();//改键已写入缓冲，并且换成新的设置
            commandFrm.OrderMouse();
            commandFrm.SaveFile();
            commandFrm.commandMsgBox = new ELTEDEX.MessageBox.MyMessageBox(liCurrentLan[124], QQMessageBoxIcon.Success, QQMessageBoxButtons.OK);
            commandFrm.commandMsgBox.ShowDialog();
            _myHid.isOpen = true;
            _myHid.isText = true;
            HideMainForm();
        }
        #endregion
        #endregion
        #endregion

        #endregion
        #endregion

        #region 窗口拖动
        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the form or on picBack, both wired here, hands the window handle to
            // _myCommon.MoveForm.
            _myCommon.MoveForm(this.Handle);
        }
        #endregion
        #region 定时器，防止USB睡眠
        private void timer_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms from startup, so commandFrm may still be null before FrmMain_Load
            // creates it; with no device nothing is sent.
            if (_myHid.myDeviceDetected && commandFrm != null)
            {
                byte[] trans1 = new byte[8];
                trans1[0] = 6;
                if (_myHid.myDeviceDetected)
                {
                    // Both reports start 6, 0xC4, 1, 1, 0, 0; byte 6 is 1 when m_nPointerMode is 2
                    // and 0 otherwise.
                    if (commandFrm.m_nPointerMode == 2)
                    {

                        trans1[1] = 0xc4;
                        trans1[2] = 1;
                        trans1[3] = 1;
                        trans1[4] = 0;
                        trans1[5] = 0;
                        trans1[6] = 1;
                        trans1[7] = 0;
                    }
                    else
                    {
                        trans1[1] = 0xc4;
                        trans1[2] = 1;
                        trans1[3] = 1;
                        trans1[4] = 0;
                        trans1[5] = 0;
                        trans1[6] = 0;
                        trans1[7] = 0;
                    }
                    _myHid.SetDataOut(trans1);
                }
            }
        }
        #endregion
        #region 加载界面图片
        /// <summary>
        /// Fills the Cur* fields from Properties.Resources; buttons on this form show them only
        /// after SetImage, which SetLanguage calls.
        /// </summary>
        public void GetImage()
        {
            // The images shipped are the Chinese ones; every other language uses them too.
            string nowLan = _myCommon.CurrentLan;
            switch (nowLan)
            {
                case "Chinese":
                default:
                    CurMainImg = Properties.Resources.MainImg;
                    CurNoFindUSB = Properties.Resources.NoFindUSB;
                    CurCommandbtn = Properties.Resources.CommandBtn;
                    CurCommandbtning = Properties.Resources.CommandBtning;
                    CurCommandbtned = Properties.Resources.CommandBtned;
                    CurSetupbtn = Properties.Resources.SetupBtn;
                    CurSetupbtning = Properties.Resources.SetupBtning;
                    CurSetupbtned = Properties.Resources.SetupBtned;
                    CurServicebtn = Properties.Resources.HelpBtn;
                    CurServicebtning = Properties.Resources.HelpBtning;
                    CurServicebtned = Properties.Resources.HelpBtned;
                    CurRestorebtn = Properties.Resources.RestoreBtn;
                    CurRestorebtning = Properties.Resources.RestoreBtning;
                    CurRestorebtned = Properties.Resources.RestoreBtned;
                    CurApplybtn = Properties.Resources.ApplyBtn;
                    CurApplybtning = Properties.Resources.ApplyBtning;
                    CurApplybtned = Properties.Resources.ApplyBtned;
                    CurCancelbtn = Properties.Resources.CancelBtn;
                    CurCancelbtning = Properties.Resources.CancelBtning;
                    CurCancelbtned = Properties.Resources.CancelBtned;
                    CurOKbtn = Properties.Resources.SureBtn;
                    CurOkbtning = Properties.Resources.SureBtning;
                    CurOkbtned = Properties.Resources.SureBtned;
                    CurCommandtabBack = Properties.Resources.CommandtabBack;
                    CurHelptabBack = Properties.Resources.HelptabBack;
                    CurUpdataBtn = Properties.Resources.UpdataBtn;
                    CurUpdataBtning = Properties.Resources.UpdataBtning;
                    CurUpdataBtned = Properties.Resources.UpdataBtned;
                    CurDetailBtn = Properties.Resources.DetailBtn;
                    CurDetailBtning = Properties.Resources.DetailBtning;
                    CurDetailBtned = Properties.Resources.DetailBtned;
                    CurAddConfigImg = Properties.Resources.AddConfig;
                    CurEditConfigImg = Properties.Resources.EditConfig;
                    CurCommandEditImg = Properties.Resources.CommandEditForm;
                    CurPutinConfigImg = Properties.Resources.PutinConfig;
                    CurPutoutConfigImg = Properties.Resources.PutoutConfig;
                    CurHookFormImg = Properties.Resources.HookForm;
                    CurSetOpenFormImg = Properties.Resources.SetOpenForm;
                    CurTextFormImg = Properties.Resources.TextForm;
                    CurLedFormImg = Properties.Resources.LEDForm;
                    break;
            }
        }
        private void SetImage()
        {
            // Resets every button to its unselected images, the current tab button included. It
            // runs inside InitFile before tabMainInit marks btnCommand, so the selection highlight
            // is applied after it.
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
        #endregion

        #region 中文英文方法
        private void SetFont(float fontSize,string fontName)
        {
            // Each control gets its own Font with the same name and size and charset 134, GB2312,
            // which matches the charset of the designer's fonts.
            this.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labVer.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnMin.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnClose.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            MainMenu.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toolMax.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toolMin.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toolExit.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }
        private void SetLanguage()
        {
            // Entry 0 names both the window and the tray tooltip, entry 1 the version label, and 9
            // to 12 the tray menu and tooltips; entry 10 serves both the minimize tooltip and the
            // tray Min item.
            this.Text = liCurrentLan[0]; //设置窗体名称  
            MainIcon.Text = liCurrentLan[0];//系统托盘标题
            labVer.Text = liCurrentLan[1];//"版本";
            btnMin.ToolTipText = liCurrentLan[10];
            btnClose.ToolTipText = liCurrentLan[12];
            toolMax.Text = liCurrentLan[9];
            toolMin.Text = liCurrentLan[10];
            toolExit.Text = liCurrentLan[11];
            // Fonts and images come last, using the values InitFile loaded just before.
            SetFont(FontSize, FontName);
            SetImage();
        }
        #endregion
        #endregion
    }
}
