namespace ELTEDEX
{
    partial class CommandEditForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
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
            this.HookBtn = new ControlExs.ImageButton();
            this.OpenBtn = new ControlExs.ImageButton();
            this.TextBtn = new ControlExs.ImageButton();
            this.comboMouse = new KangCtrl.MyComboBox();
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
            this.labMouse.ForeColor = System.Drawing.Color.White;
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
            this.labHotkey.ForeColor = System.Drawing.Color.White;
            this.labHotkey.Location = new System.Drawing.Point(20, 77);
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
            this.labMedia.ForeColor = System.Drawing.Color.White;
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
            this.labExOrder.ForeColor = System.Drawing.Color.White;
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
            this.labHook.ForeColor = System.Drawing.Color.White;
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
            this.labText.ForeColor = System.Drawing.Color.White;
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
            this.labOpen.ForeColor = System.Drawing.Color.White;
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
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommandEditForm_FormClosing);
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

        private ControlExs.ImageButton btnClose;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
        private System.Windows.Forms.Label labMouse;
        private System.Windows.Forms.Label labHotkey;
        private System.Windows.Forms.Label labMedia;
        private System.Windows.Forms.Label labExOrder;
        private KangCtrl.MyComboBox comboHotkey;
        private KangCtrl.MyComboBox comboExOrder;
        private KangCtrl.MyComboBox comboMedia;
        private System.Windows.Forms.Label labHook;
        private System.Windows.Forms.Label labText;
        private System.Windows.Forms.Label labOpen;
        private KangCtrl.MyComboBox comboHook;
        private KangCtrl.MyComboBox comboText;
        private KangCtrl.MyComboBox comboOpen;
        private ControlExs.ImageButton HookBtn;
        private ControlExs.ImageButton OpenBtn;
        private ControlExs.ImageButton TextBtn;
        private KangCtrl.MyComboBox comboMouse;
    }
}
