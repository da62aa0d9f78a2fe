/*
 * Shows a borderless, always-on-top message dialog with an image picked from the icon kind and
 * either one button or two. Each button sets DialogResult before closing, so a caller reads the
 * choice from ShowDialog's return value. Pressing on the form, the message or the title drags the
 * window through Common.MoveForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlExs;
using ELTEDEX.Properties;

namespace ELTEDEX.MessageBox
{
    /// <summary>
    /// 自定义消息框：显示一条消息和图标，带“确定”或“确定/取消”按钮。
    /// OK 返回 DialogResult.OK；取消或关闭返回 DialogResult.Cancel。
    /// </summary>
    public class MyMessageBox : Form
    {
        private Common _myCommon = new Common();

        public MyMessageBox(string text, QQMessageBoxIcon icon, QQMessageBoxButtons buttons)
        {
            InitializeComponent();
            this.labMsg.Text = text;
            switch (icon)
            {
                // Error and Hand share the error image; any kind not listed falls through to the
                // OK image.
                case QQMessageBoxIcon.Error:
                case QQMessageBoxIcon.Hand:
                    this.picIcon.Image = Resources.qqmessagebox_error;
                    break;
                case QQMessageBoxIcon.Warning:
                    this.picIcon.Image = Resources.qqmessagebox_warning;
                    break;
                case QQMessageBoxIcon.Information:
                    this.picIcon.Image = Resources.qqmessagebox_infor;
                    break;
                case QQMessageBoxIcon.Question:
                    this.picIcon.Image = Resources.qqmessagebox_question;
                    break;
                default:
                    this.picIcon.Image = Resources.qqmessagebox_ok;
                    break;
            }
            // 只有“确定”时按钮居中，“确定/取消”时两个按钮并排
            if (buttons == QQMessageBoxButtons.OK)
            {
                this.btnCancel.Visible = false;
                // OK moves from x=84 to x=121, which centres its 58-pixel width in the 300-pixel
                // client area: (300 - 58) / 2 = 121.
                this.btnOK.Location = new Point(121, 112);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void MyMessageBox_MouseDown(object sender, MouseEventArgs e)
        {
            _myCommon.MoveForm(this.Handle);
        }

        #region Windows 窗体设计器生成的代码
        private IContainer components = null;
        private ImageButton btnOK;
        private ImageButton btnCancel;
        /// <summary>
        /// The close button has no handler of its own; it is wired to btnCancel_Click, so closing
        /// gives the same result as Cancel.
        /// </summary>
        private ImageButton btnClose;
        private PictureBox picIcon;
        private Label labMsg;
        private Label labTitle;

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
            this.btnOK = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.ImageButton();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.labMsg = new System.Windows.Forms.Label();
            this.labTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DownImage = ELTEDEX.Properties.Resources.MsgOkHover;
            this.btnOK.HoverImage = ELTEDEX.Properties.Resources.MsgOkHover;
            this.btnOK.IsSmall = false;
            this.btnOK.Location = new System.Drawing.Point(84, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = ELTEDEX.Properties.Resources.MsgOkNormal;
            this.btnOK.Size = new System.Drawing.Size(58, 21);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "确定";
            this.btnOK.ToolTipText = null;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = ELTEDEX.Properties.Resources.MsgCancelHover;
            this.btnCancel.HoverImage = ELTEDEX.Properties.Resources.MsgCancelHover;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(158, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ELTEDEX.Properties.Resources.MsgCancelNormal;
            this.btnCancel.Size = new System.Drawing.Size(58, 21);
            this.btnCancel.TabIndex = 1;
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
            this.btnClose.Location = new System.Drawing.Point(280, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = ELTEDEX.Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 2;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Location = new System.Drawing.Point(25, 45);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(49, 48);
            this.picIcon.TabIndex = 3;
            this.picIcon.TabStop = false;
            // 
            // labMsg
            // 
            this.labMsg.BackColor = System.Drawing.Color.Transparent;
            this.labMsg.Font = new System.Drawing.Font("宋体", 10F);
            this.labMsg.ForeColor = System.Drawing.Color.White;
            this.labMsg.Location = new System.Drawing.Point(80, 35);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(205, 68);
            this.labMsg.TabIndex = 4;
            this.labMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMsg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMessageBox_MouseDown);
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(10, 6);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(200, 20);
            this.labTitle.TabIndex = 5;
            this.labTitle.Text = "提示";
            this.labTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMessageBox_MouseDown);
            // 
            // MyMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ELTEDEX.Properties.Resources.Msg2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.ControlBox = false;
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labMsg);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MyMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMessageBox_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
