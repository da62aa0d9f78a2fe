/*
 * Shows one message in a borderless 400×250 window. On load, taskEntity's title, content, time and
 * link fill the controls, and the link is hidden when it is empty. Clicking the link passes its
 * address to the Common helper, and the close button closes the form. A mouse press on the form or
 * the title calls Common.MoveForm with the window handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlExs;

namespace ELTEDEX
{
    /// <summary>
    /// 查看一条链接消息：标题、内容、时间和可点击的链接。
    /// </summary>
    public class TaskForm : Form
    {
        public TaskEntity taskEntity { get; set; }
        protected Common _myCommon = new Common();

        public TaskForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// taskEntity must be set before the form loads, because it is read here without a null
        /// check. Derived forms override this handler and call it first.
        /// </summary>
        protected virtual void TaskForm_Load(object sender, EventArgs e)
        {
            labTitle.Text = taskEntity.title;
            txtContent.Text = taskEntity.content;
            labTime.Text = taskEntity.creatTime;
            linkUrl.Text = taskEntity.linkUrl;
            linkUrl.Visible = !string.IsNullOrEmpty(taskEntity.linkUrl);
        }

        private void linkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _myCommon.OPenIE(taskEntity.linkUrl);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TaskForm_MouseDown(object sender, MouseEventArgs e)
        {
            _myCommon.MoveForm(this.Handle);
        }

        #region Windows 窗体设计器生成的代码
        private IContainer components = null;
        protected Label labTitle;
        protected System.Windows.Forms.TextBox txtContent;
        protected Label labTime;
        protected LinkLabel linkUrl;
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
            this.txtContent = new System.Windows.Forms.TextBox();
            this.labTime = new System.Windows.Forms.Label();
            this.linkUrl = new System.Windows.Forms.LinkLabel();
            this.btnClose = new ControlExs.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(15, 12);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(340, 20);
            this.labTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TaskForm_MouseDown);
            // 
            // txtContent
            // 
            this.txtContent.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.ForeColor = System.Drawing.Color.White;
            this.txtContent.Location = new System.Drawing.Point(15, 42);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(370, 150);
            this.txtContent.TabIndex = 0;
            this.txtContent.TabStop = false;
            // 
            // labTime
            // 
            this.labTime.BackColor = System.Drawing.Color.Transparent;
            this.labTime.ForeColor = System.Drawing.Color.FromArgb(118, 120, 123);
            this.labTime.Location = new System.Drawing.Point(15, 200);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(200, 20);
            // 
            // linkUrl
            // 
            this.linkUrl.BackColor = System.Drawing.Color.Transparent;
            this.linkUrl.LinkColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.linkUrl.Location = new System.Drawing.Point(15, 222);
            this.linkUrl.Name = "linkUrl";
            this.linkUrl.Size = new System.Drawing.Size(370, 20);
            this.linkUrl.TabIndex = 1;
            this.linkUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUrl_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DownImage = ELTEDEX.Properties.Resources.ConfigFormClosed;
            this.btnClose.HoverImage = ELTEDEX.Properties.Resources.ConfigFormClosing;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new System.Drawing.Point(376, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = ELTEDEX.Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 2;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // TaskForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(27, 27, 34);
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.labTime);
            this.Controls.Add(this.linkUrl);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TaskForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消息";
            this.Load += new System.EventHandler(this.TaskForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TaskForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
