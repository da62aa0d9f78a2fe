using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlExs;

namespace ELTEDEX
{
    /// <summary>
    /// 主界面“支持”页：详细信息按钮打开帮助窗口（helpFrm），升级按钮打开固件升级窗口。
    /// </summary>
    public class ServiceForm : System.Windows.Forms.UserControl
    {
        private Common _myCommon = new Common();
        //帮助窗口，主界面隐藏时由 FrmMain.CloseChildFrm 关闭
        public HelpForm helpFrm;

        public ServiceForm()
        {
            InitializeComponent();
            SetFrmStyle();
            SetImage();
        }

        private void SetFrmStyle()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// 详细信息：打开帮助
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            helpFrm = new HelpForm();
            helpFrm.ShowDialog();
            helpFrm = null;
        }

        /// <summary>
        /// 固件升级
        /// </summary>
        private void btnUpdata_Click(object sender, EventArgs e)
        {
            new UpDateFrom(FrmMain.FrmMy._myHid).ShowDialog();
        }

        private void ServiceForm_MouseDown(object sender, MouseEventArgs e)
        {
            _myCommon.MoveForm(FrmMain.FrmMy.Handle);
        }

        private void SetImage()
        {
            this.BackgroundImage = FrmMain.FrmMy.CurHelptabBack;
            btnDetail.NormalImage = FrmMain.FrmMy.CurDetailBtn;
            btnDetail.HoverImage = FrmMain.FrmMy.CurDetailBtning;
            btnDetail.DownImage = FrmMain.FrmMy.CurDetailBtned;
            btnUpdata.NormalImage = FrmMain.FrmMy.CurUpdataBtn;
            btnUpdata.HoverImage = FrmMain.FrmMy.CurUpdataBtning;
            btnUpdata.DownImage = FrmMain.FrmMy.CurUpdataBtned;
        }

        #region 组件设计器生成的代码
        private IContainer components = null;
        private ImageButton btnDetail;
        private ImageButton btnUpdata;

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
            this.btnDetail = new ControlExs.ImageButton();
            this.btnUpdata = new ControlExs.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdata)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDetail
            // 
            this.btnDetail.BackColor = System.Drawing.Color.Transparent;
            this.btnDetail.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDetail.DownImage = ELTEDEX.Properties.Resources.DetailBtned;
            this.btnDetail.HoverImage = ELTEDEX.Properties.Resources.DetailBtning;
            this.btnDetail.IsSmall = false;
            this.btnDetail.Location = new System.Drawing.Point(200, 238);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.NormalImage = ELTEDEX.Properties.Resources.DetailBtn;
            this.btnDetail.Size = new System.Drawing.Size(120, 40);
            this.btnDetail.TabIndex = 0;
            this.btnDetail.TabStop = false;
            this.btnDetail.ToolTipText = "帮助";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnUpdata
            // 
            this.btnUpdata.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdata.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpdata.DownImage = ELTEDEX.Properties.Resources.UpdataBtned;
            this.btnUpdata.HoverImage = ELTEDEX.Properties.Resources.UpdataBtning;
            this.btnUpdata.IsSmall = false;
            this.btnUpdata.Location = new System.Drawing.Point(445, 238);
            this.btnUpdata.Name = "btnUpdata";
            this.btnUpdata.NormalImage = ELTEDEX.Properties.Resources.UpdataBtn;
            this.btnUpdata.Size = new System.Drawing.Size(120, 40);
            this.btnUpdata.TabIndex = 1;
            this.btnUpdata.TabStop = false;
            this.btnUpdata.ToolTipText = "固件升级";
            this.btnUpdata.Click += new System.EventHandler(this.btnUpdata_Click);
            // 
            // ServiceForm
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ELTEDEX.Properties.Resources.HelptabBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.btnUpdata);
            this.Name = "ServiceForm";
            this.Size = new System.Drawing.Size(765, 516);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ServiceForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdata)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
