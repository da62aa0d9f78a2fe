/*
 * A dialog that creates a new configuration as a copy of the default configuration file, then
 * registers it and makes it the current one. On confirm, btnSure_Click checks the inputs and calls
 * SaveConfig. SaveConfig calls CanAdd, which calls NameExists to load the database into the shared
 * _myXml before the count limit is checked. It then copies the default file, rewrites its detail
 * list through SetDetail and writes it back. AddToMenu then adds the entry to the database and
 * menu, and SelectConfig loads the new file into the command form. m_sIcon carries the chosen icon
 * text from load and the Browse button through to the saved detail and the menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ControlExs;
using ELTEDEX.MessageBox;

namespace ELTEDEX
{
    /// <summary>
    /// 新增配置文件：输入名称，选择图标，可绑定一个程序。
    /// 新配置文件是默认配置文件的副本（按键所用的文字、宏和快速打开随之带过来），
    /// 明细中改写 [0] 名称，[1] 图标，[3] 是否绑定程序；
    /// 绑定程序的路径记在明细最后一项之后（AppItem）。
    /// </summary>
    public class AddConfigForm : Form
    {
        /// <summary>
        /// Must be set by the caller before the dialog is confirmed, because NameExists, AddToMenu
        /// and SelectConfig all use it.
        /// </summary>
        public CommandForm _mycommandFrm;
        public MyMessageBox addconfigMsgBox;

        /// <summary>
        /// Shared across the save path: NameExists fills it from the database, CanAdd reads
        /// ConfigFilesNum from it, and SaveConfig then reuses it for the new file's detail.
        /// </summary>
        protected XmlRW _myXml = new XmlRW();
        protected Common _myCommon = new Common();
        //配置文件最多8个（configZero..configSeven）
        protected const int MaxConfigs = 8;
        //明细中绑定程序路径的位置（在版本号之后）
        internal const int AppItem = 26;
        //所选图标的文本（Common.GetIconASC）
        protected string m_sIcon = string.Empty;

        public AddConfigForm()
        {
            InitializeComponent();
            SetFrmStyle();
        }

        private void SetFrmStyle()
        {
            // These paint styles, with DoubleBuffered set in InitializeComponent, let the tiled
            // background image repaint without flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        private void AddConfigForm_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // The DefaultConfig.bmp icon is used only when no icon text is set yet, so a value
            // already in m_sIcon is kept.
            if (m_sIcon.Length == 0)
            {
                m_sIcon = _myCommon.GetIconASC(FrmMain.FrmMy.m_sDoubleClkFolderDir + "\\DefaultConfig.bmp");
            }
            picIcon.BackgroundImage = _myCommon.LoadConfigIcon(m_sIcon);
            // Sets the initial enabled state, because CheckedChanged does not fire for the
            // checkbox's starting value.
            txtApp.Enabled = chkApp.Checked;
            btnApp.Enabled = chkApp.Checked;
        }

        protected virtual void SetImage()
        {
            this.BackgroundImage = FrmMain.FrmMy.CurAddConfigImg;
        }

        protected virtual void SetLanguage()
        {
            labTitle.Text = FrmMain.FrmMy.liCurrentLan[13];
            btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
            btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];
            this.Font = new Font(FrmMain.FrmMy.FontName, FrmMain.FrmMy.FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            SetImage();
        }

        #region 事件
        private void btnIcon_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "图像文件|*.bmp;*.png;*.jpg;*.gif;*.ico|所有文件|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string icon = _myCommon.GetIconASC(dlg.FileName);
                        picIcon.BackgroundImage = _myCommon.LoadConfigIcon(icon);
                        // Stored only after LoadConfigIcon succeeds, so a file that fails to load
                        // keeps the previous icon and preview.
                        m_sIcon = icon;
                    }
                    catch (Exception)
                    {
                        ShowMsg("不是有效的图像文件");
                    }
                }
            }
        }

        private void btnApp_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "程序|*.exe|所有文件|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txtApp.Text = dlg.FileName;
                }
            }
        }

        private void chkApp_CheckedChanged(object sender, EventArgs e)
        {
            txtApp.Enabled = chkApp.Checked;
            btnApp.Enabled = chkApp.Checked;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // The trimmed name becomes the XML file name, so characters that are invalid in file
            // names are rejected. For example, " a/b " trims to "a/b" and fails because of the
            // '/'.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                ShowMsg("请输入有效的配置文件名称");
                return;
            }
            // A program path is required only while binding is ticked; otherwise the text is still
            // saved but flagged "0".
            if (chkApp.Checked && txtApp.Text.Trim().Length == 0)
            {
                ShowMsg("请选择要绑定的程序");
                return;
            }
            // On failure the dialog stays open so the user can correct the input after the message
            // box.
            if (SaveConfig(name))
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AddConfigForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so MoveForm on its handle lets it be dragged; the title
            // label forwards MouseDown here as well.
            _myCommon.MoveForm(this.Handle);
        }
        #endregion

        #region 保存
        /// <summary>
        /// 新建配置文件并加入配置菜单，成为所选配置文件
        /// </summary>
        protected virtual bool SaveConfig(string name)
        {
            if (!CanAdd(name))
            {
                return false;
            }
            // File.Copy overwrites: a file with this name already on disk but absent from the
            // database is replaced.
            string path = FrmMain.FrmMy.m_sXmlFolderDir + "\\" + name + ".xml";
            File.Copy(FrmMain.FrmMy.m_sDefaultConfigFileDir, path, true);
            _myXml.ReadConfigDetail(path);
            List<string> detail = _myXml.liConfigDetail;
            SetDetail(detail, name, m_sIcon, chkApp.Checked, txtApp.Text.Trim());
            _myXml.WriteConfigDetail(path, detail.ToArray());
            AddToMenu(_mycommandFrm, name, m_sIcon);
            return true;
        }

        /// <summary>
        /// 名称不能重复，且配置文件不能超过8个
        /// </summary>
        protected bool CanAdd(string name)
        {
            if (NameExists(name))
            {
                return false;
            }
            // Eight configurations are allowed, so a count of 8 or more rejects the new one. This
            // count comes from the ReadDataBase call that NameExists just made.
            if (_myXml.ConfigFilesNum >= MaxConfigs)
            {
                ShowMsg("配置文件数量已达上限");
                return false;
            }
            return true;
        }

        protected bool NameExists(string name)
        {
            _myXml.ReadDataBase(_mycommandFrm.m_sDataBaseDir);
            // The comparison ignores case, so "Game" is rejected when "game" already exists,
            // matching file names that differ only by case.
            if (_myXml.liConfigName.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
            {
                ShowMsg("已有同名的配置文件");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 明细：[0] 名称，[1] 图标，[3] 绑定程序 "1"/"0"，AppItem 程序路径
        /// </summary>
        internal static void SetDetail(List<string> detail, string name, string icon, bool bindApp, string app)
        {
            // Pads with empty strings until index AppItem exists. For example, a 20-item detail
            // grows to 27 items: [20] to [25] stay empty and [26] holds the path. Items other than
            // [0], [1], [3] and [26] keep the default file's values.
            while (detail.Count <= AppItem)
            {
                detail.Add(string.Empty);
            }
            detail[0] = name;
            detail[1] = icon;
            detail[3] = bindApp ? "1" : "0";
            detail[AppItem] = app;
        }

        /// <summary>
        /// 把已写好的配置文件加入数据库和配置菜单，并把它设为所选配置文件
        /// </summary>
        internal static void AddToMenu(CommandForm frm, string name, string icon)
        {
            XmlRW xml = new XmlRW();
            xml.ReadDataBase(frm.m_sDataBaseDir);
            // The count is read before EditMenu adds the entry and serves as the new entry's
            // index: with 3 configurations, the new one gets index 3.
            int index = xml.ConfigFilesNum;
            xml.EditMenu(frm.m_sDataBaseDir, new string[] { name, icon }, false, true);
            frm.AddConfigImg(index, name, icon, true, true);
            SelectConfig(frm, index, name);
        }

        /// <summary>
        /// 与点击配置按钮相同：载入按键、命令和基础设置
        /// </summary>
        internal static void SelectConfig(CommandForm frm, int index, string name)
        {
            // Same steps as clicking a configuration button. The index, name and path are set
            // first, then keys, commands and setup are loaded from the new file. Initdata receives
            // _conKeyVar only after LoadKeys and LoadSetup have run.
            frm.m_nConfigIndex = index;
            frm.m_sSeltCogName = name;
            frm.m_sSeltCogDir = FrmMain.FrmMy.m_sXmlFolderDir + "\\" + name + ".xml";
            frm.LoadKeys(frm.m_sSeltCogDir);
            frm.UpdataCommands();
            frm.LoadSetup(frm.m_sSeltCogDir);
            FrmMain.FrmMy.setupFrm.Initdata(frm._conKeyVar);
        }

        protected virtual void ShowMsg(string text)
        {
            // ShowDialog is modal, so the calling check continues only after the user closes the
            // message.
            addconfigMsgBox = new MyMessageBox(text, QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
            addconfigMsgBox.ShowDialog();
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private IContainer components = null;
        protected Label labTitle;
        protected Label labName;
        protected System.Windows.Forms.TextBox txtName;
        protected Label labIcon;
        protected PictureBox picIcon;
        protected ImageButton btnIcon;
        protected CheckBox chkApp;
        protected System.Windows.Forms.TextBox txtApp;
        protected ImageButton btnApp;
        protected ImageButton btnSure;
        protected ImageButton btnCancel;
        protected ImageButton btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnClose shares btnCancel_Click, so both close the form without saving; txtName limits
        /// names to 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.labIcon = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnIcon = new ControlExs.ImageButton();
            this.chkApp = new System.Windows.Forms.CheckBox();
            this.txtApp = new System.Windows.Forms.TextBox();
            this.btnApp = new ControlExs.ImageButton();
            this.btnSure = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(12, 9);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(200, 20);
            this.labTitle.Text = "新增";
            this.labTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AddConfigForm_MouseDown);
            // 
            // labName
            // 
            this.labName.BackColor = System.Drawing.Color.Transparent;
            this.labName.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.labName.Location = new System.Drawing.Point(30, 52);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(65, 20);
            this.labName.Text = "名称:";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(100, 49);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(195, 21);
            this.txtName.TabIndex = 0;
            // 
            // labIcon
            // 
            this.labIcon.BackColor = System.Drawing.Color.Transparent;
            this.labIcon.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.labIcon.Location = new System.Drawing.Point(30, 92);
            this.labIcon.Name = "labIcon";
            this.labIcon.Size = new System.Drawing.Size(65, 20);
            this.labIcon.Text = "图标:";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picIcon.Location = new System.Drawing.Point(100, 83);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(34, 34);
            this.picIcon.TabStop = false;
            // 
            // btnIcon
            // 
            this.btnIcon.BackColor = System.Drawing.Color.Transparent;
            this.btnIcon.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIcon.DownImage = ELTEDEX.Properties.Resources.LittleBtned;
            this.btnIcon.HoverImage = ELTEDEX.Properties.Resources.LittleBtning;
            this.btnIcon.IsSmall = false;
            this.btnIcon.Location = new System.Drawing.Point(150, 90);
            this.btnIcon.Name = "btnIcon";
            this.btnIcon.NormalImage = ELTEDEX.Properties.Resources.LittleBtn;
            this.btnIcon.Size = new System.Drawing.Size(60, 20);
            this.btnIcon.TabIndex = 1;
            this.btnIcon.TabStop = false;
            this.btnIcon.Text = "浏览";
            this.btnIcon.ToolTipText = null;
            this.btnIcon.Click += new System.EventHandler(this.btnIcon_Click);
            // 
            // chkApp
            // 
            this.chkApp.BackColor = System.Drawing.Color.Transparent;
            this.chkApp.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.chkApp.Location = new System.Drawing.Point(30, 130);
            this.chkApp.Name = "chkApp";
            this.chkApp.Size = new System.Drawing.Size(200, 20);
            this.chkApp.TabIndex = 2;
            this.chkApp.Text = "绑定程序";
            this.chkApp.UseVisualStyleBackColor = false;
            this.chkApp.CheckedChanged += new System.EventHandler(this.chkApp_CheckedChanged);
            // 
            // txtApp
            // 
            this.txtApp.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.txtApp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtApp.ForeColor = System.Drawing.Color.White;
            this.txtApp.Location = new System.Drawing.Point(30, 158);
            this.txtApp.Name = "txtApp";
            this.txtApp.Size = new System.Drawing.Size(200, 21);
            this.txtApp.TabIndex = 3;
            // 
            // btnApp
            // 
            this.btnApp.BackColor = System.Drawing.Color.Transparent;
            this.btnApp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApp.DownImage = ELTEDEX.Properties.Resources.LittleBtned;
            this.btnApp.HoverImage = ELTEDEX.Properties.Resources.LittleBtning;
            this.btnApp.IsSmall = false;
            this.btnApp.Location = new System.Drawing.Point(238, 158);
            this.btnApp.Name = "btnApp";
            this.btnApp.NormalImage = ELTEDEX.Properties.Resources.LittleBtn;
            this.btnApp.Size = new System.Drawing.Size(60, 20);
            this.btnApp.TabIndex = 4;
            this.btnApp.TabStop = false;
            this.btnApp.Text = "浏览";
            this.btnApp.ToolTipText = null;
            this.btnApp.Click += new System.EventHandler(this.btnApp_Click);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnSure.HoverImage = ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(55, 208);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnSure.Size = new System.Drawing.Size(101, 24);
            this.btnSure.TabIndex = 5;
            this.btnSure.TabStop = false;
            this.btnSure.Text = "确认";
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnCancel.HoverImage = ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(175, 208);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(101, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DownImage = ELTEDEX.Properties.Resources.ConfigFormClosed;
            this.btnClose.HoverImage = ELTEDEX.Properties.Resources.ConfigFormClosing;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new System.Drawing.Point(308, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = ELTEDEX.Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 7;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AddConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ELTEDEX.Properties.Resources.AddConfig;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.ClientSize = new System.Drawing.Size(330, 250);
            this.ControlBox = false;
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labIcon);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnIcon);
            this.Controls.Add(this.chkApp);
            this.Controls.Add(this.txtApp);
            this.Controls.Add(this.btnApp);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.AddConfigForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AddConfigForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
