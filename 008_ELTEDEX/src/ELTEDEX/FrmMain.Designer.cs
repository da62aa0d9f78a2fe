namespace ELTEDEX
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.timerNews = new System.Windows.Forms.Timer(this.components);
            this.btnUpdateFW = new ControlExs.ImageButton();
            this.btnNews = new ControlExs.ImageButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdateFW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNews)).BeginInit();
            this.SuspendLayout();
            // 
            // picBack
            // 
            this.picBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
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
            this.labVer.Location = new System.Drawing.Point(729, 73);
            this.labVer.Name = "labVer";
            this.labVer.Size = new System.Drawing.Size(66, 20);
            this.labVer.TabIndex = 51;
            this.labVer.Text = "版本:V1.0";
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
            this.btnService.Visible = false;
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
            this.btnClose.Location = new System.Drawing.Point(767, 43);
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
            this.btnMin.Location = new System.Drawing.Point(741, 43);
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
            this.MainIcon.Text = "MG620U";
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
            // timerNews
            // 
            this.timerNews.Interval = 6000;
            // 
            // btnUpdateFW
            // 
            this.btnUpdateFW.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateFW.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpdateFW.DownImage = null;
            this.btnUpdateFW.HoverImage = global::ELTEDEX.Properties.Resources.LoadConfig;
            this.btnUpdateFW.IsSmall = false;
            this.btnUpdateFW.Location = new System.Drawing.Point(684, 41);
            this.btnUpdateFW.Name = "btnUpdateFW";
            this.btnUpdateFW.NormalImage = global::ELTEDEX.Properties.Resources.LoadConfiging;
            this.btnUpdateFW.Size = new System.Drawing.Size(21, 20);
            this.btnUpdateFW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUpdateFW.TabIndex = 53;
            this.btnUpdateFW.TabStop = false;
            this.btnUpdateFW.ToolTipText = null;
            this.btnUpdateFW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUpdateFW_MouseClick);
            // 
            // btnNews
            // 
            this.btnNews.BackColor = System.Drawing.Color.Transparent;
            this.btnNews.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNews.DownImage = null;
            this.btnNews.HoverImage = global::ELTEDEX.Properties.Resources.HomeSearch;
            this.btnNews.IsSmall = false;
            this.btnNews.Location = new System.Drawing.Point(712, 38);
            this.btnNews.Name = "btnNews";
            this.btnNews.NormalImage = global::ELTEDEX.Properties.Resources.HomeSearchHover;
            this.btnNews.Size = new System.Drawing.Size(22, 27);
            this.btnNews.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNews.TabIndex = 54;
            this.btnNews.TabStop = false;
            this.btnNews.ToolTipText = null;
            this.btnNews.Click += new System.EventHandler(this.btnNews_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(873, 691);
            this.Controls.Add(this.btnNews);
            this.Controls.Add(this.btnUpdateFW);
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
            this.Text = "MG620U";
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
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdateFW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNews)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picBack;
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
        private System.Windows.Forms.Timer timerNews;
        private ControlExs.ImageButton btnUpdateFW;
        private ControlExs.ImageButton btnNews;
    }
}
