/*
 * Shows a borderless, always-on-top notice for the newer driver in ServerDriver, which the caller
 * must set before the form loads because the Load handler reads its fields directly. The download
 * button hands down_Url to Common.OPenIE and closes the form, while the other button only closes
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlExs;
using ELTEDEX;

namespace AutoUpdate
{
    /// <summary>
    /// 新版本提示：显示服务器上的新驱动（Common.ServerDriver），“下载”打开其下载地址（down_Url）。
    /// </summary>
    public class AutoUpdateHit : Form
    {
        private Common _myCommon = new Common();

        /// <summary>
        /// 服务器上最新驱动的说明（Common.ServerDriver）
        /// </summary>
        public DriverEntity ServerDriver { get; set; }

        public AutoUpdateHit()
        {
            InitializeComponent();
        }

        private void AutoUpdateHit_Load(object sender, EventArgs e)
        {
            DriverEntity d = ServerDriver;
            // Builds name and version on one line, the release time on the next, a blank line,
            // then the memo; null fields join as empty text.
            txtMemo.Text = "版本：" + d.driver_name + " " + d.driver_version + "\r\n发布时间：" + d.creat_Time + "\r\n\r\n" + d.driver_Memo;
            // With no address the download button stays disabled.
            btnDown.Enabled = !string.IsNullOrEmpty(d.down_Url);
        }

        //下载：打开下载地址
        private void btnDown_Click(object sender, EventArgs e)
        {
            _myCommon.OPenIE(ServerDriver.down_Url);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AutoUpdateHit_MouseDown(object sender, MouseEventArgs e)
        {
            // The title label uses this handler too, so the borderless form can be dragged from
            // either surface.
            _myCommon.MoveForm(this.Handle);
        }

        #region Windows 窗体设计器生成的代码
        private IContainer components = null;
        private Label labTitle;
        private System.Windows.Forms.TextBox txtMemo;
        private ImageButton btnDown;
        private ImageButton btnCancel;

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
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnDown = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(15, 12);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(300, 20);
            this.labTitle.Text = "发现新版本的驱动";
            this.labTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AutoUpdateHit_MouseDown);
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.txtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMemo.ForeColor = System.Drawing.Color.White;
            this.txtMemo.Location = new System.Drawing.Point(15, 38);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMemo.Size = new System.Drawing.Size(300, 120);
            this.txtMemo.TabIndex = 0;
            this.txtMemo.TabStop = false;
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDown.DownImage = ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnDown.HoverImage = ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnDown.IsSmall = false;
            this.btnDown.Location = new System.Drawing.Point(50, 172);
            this.btnDown.Name = "btnDown";
            this.btnDown.NormalImage = ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnDown.Size = new System.Drawing.Size(101, 24);
            this.btnDown.TabIndex = 1;
            this.btnDown.TabStop = false;
            this.btnDown.Text = "下载";
            this.btnDown.ToolTipText = null;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnCancel.HoverImage = ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(180, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(101, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "以后再说";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AutoUpdateHit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(27, 27, 34);
            this.ClientSize = new System.Drawing.Size(330, 210);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoUpdateHit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "驱动更新";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AutoUpdateHit_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AutoUpdateHit_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
