/*
 * Imports an exported configuration XML into the configuration folder under a name the user picks.
 * Browse fills the path and proposes the file's base name; Confirm runs Save and closes the form
 * only when Save reports success. Save checks the name and checks that the file has keys. It
 * rejects a duplicate name or a full set of eight configurations and settles an icon. Finally it
 * copies the file, rewrites its detail with the new name and icon, and adds it to the menu. Save,
 * ShowMsg and SetLanguage are virtual and the controls protected, so a derived form can change
 * these steps.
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
    /// 导入配置文件：选择一个导出的配置文件，以给定的名称加入配置菜单。
    /// </summary>
    public class PutinConfigForm : Form
    {
        /// <summary>
        /// Must be set by the caller before Save runs; it supplies the database path and receives
        /// the new menu entry.
        /// </summary>
        public CommandForm _mycommandFrm;
        public MyMessageBox putinconfigMsgBox;

        protected XmlRW _myXml = new XmlRW();
        protected Common _myCommon = new Common();

        public PutinConfigForm()
        {
            InitializeComponent();
            // Turns on owner painting with double buffering, so each repaint of the tiled
            // background is drawn off screen before it is shown.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        private void PutinConfigForm_Load(object sender, EventArgs e)
        {
            SetLanguage();
        }

        protected virtual void SetLanguage()
        {
            labTitle.Text = FrmMain.FrmMy.liCurrentLan[14];
            btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
            btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];
            this.Font = new Font(FrmMain.FrmMy.FontName, FrmMain.FrmMy.FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BackgroundImage = FrmMain.FrmMy.CurPutinConfigImg;
        }

        protected virtual void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "配置文件|*.xml";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = dlg.FileName;
                    // Proposes the file's name without its extension, e.g. Game.xml gives Game;
                    // the user may still edit it.
                    txtName.Text = Path.GetFileNameWithoutExtension(dlg.FileName);
                }
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PutinConfigForm_MouseDown(object sender, MouseEventArgs e)
        {
            _myCommon.MoveForm(this.Handle);
        }

        /// <summary>
        /// 复制到配置文件夹，名称写入明细[0]，图标取明细[1]（没有时用默认图标）
        /// </summary>
        protected virtual bool Save()
        {
            string src = txtPath.Text.Trim();
            string name = txtName.Text.Trim();
            // The name becomes the target file name, so an empty name or one with characters the
            // file system forbids is refused.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                ShowMsg("请输入有效的配置文件名称");
                return false;
            }
            // An exception from either read is treated the same as a file with no keys.
            try
            {
                _myXml.ReadKeys(src);
                _myXml.ReadConfigDetail(src);
            }
            catch (Exception)
            {
                _myXml.liKeyCode = string.Empty;
            }
            // An empty key string marks the chosen file as not a configuration.
            if (_myXml.liKeyCode.Length == 0)
            {
                ShowMsg("不是有效的配置文件");
                return false;
            }
            // The detail list is kept in a local before the reader is used again for the database.
            List<string> detail = _myXml.liConfigDetail;
            _myXml.ReadDataBase(_mycommandFrm.m_sDataBaseDir);
            // Names match ignoring case, so Game and GAME count as the same.
            if (_myXml.liConfigName.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
            {
                ShowMsg("已有同名的配置文件");
                return false;
            }
            // The count comes from the database just read; at eight or more the import is refused.
            if (_myXml.ConfigFilesNum >= 8)
            {
                ShowMsg("配置文件数量已达上限");
                return false;
            }
            // Slot 1 of the detail holds the icon string; if it fails to load, it is dropped and
            // the default bitmap's string is used instead.
            string icon = detail[1];
            try
            {
                _myCommon.LoadConfigIcon(icon);
            }
            catch (Exception)
            {
                icon = string.Empty;
            }
            if (icon.Length == 0)
            {
                icon = _myCommon.GetIconASC(FrmMain.FrmMy.m_sDoubleClkFolderDir + "\\DefaultConfig.bmp");
            }
            string path = FrmMain.FrmMy.m_sXmlFolderDir + "\\" + name + ".xml";
            // The copy overwrites any file already at the target path.
            File.Copy(src, path, true);
            detail[0] = name;
            detail[1] = icon;
            // Writing after the copy replaces the exported name and icon in the new file with the
            // chosen name and the settled icon.
            _myXml.WriteConfigDetail(path, detail.ToArray());
            AddConfigForm.AddToMenu(_mycommandFrm, name, icon);
            return true;
        }

        protected virtual void ShowMsg(string text)
        {
            putinconfigMsgBox = new MyMessageBox(text, QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
            putinconfigMsgBox.ShowDialog();
        }

        #region Windows 窗体设计器生成的代码
        private IContainer components = null;
        protected Label labTitle;
        protected Label labPath;
        protected System.Windows.Forms.TextBox txtPath;
        protected ImageButton btnBrowse;
        protected Label labName;
        protected System.Windows.Forms.TextBox txtName;
        protected ImageButton btnSure;
        protected ImageButton btnCancel;
        /// <summary>
        /// The close button is wired to the Cancel handler, so it only closes the form.
        /// </summary>
        protected ImageButton btnClose;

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
            this.labTitle = new System.Windows.Forms.Label();
            this.labPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new ControlExs.ImageButton();
            this.labName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnSure = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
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
            this.labTitle.Text = "导入";
            this.labTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PutinConfigForm_MouseDown);
            // 
            // labPath
            // 
            this.labPath.BackColor = System.Drawing.Color.Transparent;
            this.labPath.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.labPath.Location = new System.Drawing.Point(30, 50);
            this.labPath.Name = "labPath";
            this.labPath.Size = new System.Drawing.Size(200, 20);
            this.labPath.Text = "文件:";
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.ForeColor = System.Drawing.Color.White;
            this.txtPath.Location = new System.Drawing.Point(30, 70);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(200, 21);
            this.txtPath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBrowse.DownImage = ELTEDEX.Properties.Resources.LittleBtned;
            this.btnBrowse.HoverImage = ELTEDEX.Properties.Resources.LittleBtning;
            this.btnBrowse.IsSmall = false;
            this.btnBrowse.Location = new System.Drawing.Point(238, 70);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.NormalImage = ELTEDEX.Properties.Resources.LittleBtn;
            this.btnBrowse.Size = new System.Drawing.Size(60, 20);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.TabStop = false;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.ToolTipText = null;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labName
            // 
            this.labName.BackColor = System.Drawing.Color.Transparent;
            this.labName.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.labName.Location = new System.Drawing.Point(30, 110);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(200, 20);
            this.labName.Text = "名称:";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(30, 130);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 21);
            this.txtName.TabIndex = 2;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnSure.HoverImage = ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(55, 180);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnSure.Size = new System.Drawing.Size(101, 24);
            this.btnSure.TabIndex = 3;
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
            this.btnCancel.Location = new System.Drawing.Point(175, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(101, 24);
            this.btnCancel.TabIndex = 4;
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
            this.btnClose.TabIndex = 5;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PutinConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ELTEDEX.Properties.Resources.PutinConfig;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.ClientSize = new System.Drawing.Size(330, 225);
            this.ControlBox = false;
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PutinConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.PutinConfigForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PutinConfigForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
