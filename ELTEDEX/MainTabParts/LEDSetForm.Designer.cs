namespace ELTEDEX.MainTabParts
{
    partial class LEDSetForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        
        private ControlExs.PanelEx plColor;
        private System.Windows.Forms.PictureBox piccolor;
        private ControlExs.PictureBoxEx picSeven;
        private ControlExs.PictureBoxEx picSix;
        private ControlExs.PictureBoxEx picFive;
        private ControlExs.PictureBoxEx picTwo;
        private ControlExs.PictureBoxEx picFour;
        private ControlExs.PictureBoxEx picThree;
        private ControlExs.PictureBoxEx picOne;
        private ControlExs.ImageButton btnSure;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnClose;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.plColor = new ControlExs.PanelEx();
            this.picSeven = new ControlExs.PictureBoxEx();
            this.picSix = new ControlExs.PictureBoxEx();
            this.picFive = new ControlExs.PictureBoxEx();
            this.picTwo = new ControlExs.PictureBoxEx();
            this.picFour = new ControlExs.PictureBoxEx();
            this.picThree = new ControlExs.PictureBoxEx();
            this.picOne = new ControlExs.PictureBoxEx();
            this.btnSure = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.ImageButton();
            this.plColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // plColor
            // 
            this.plColor.BackColor = System.Drawing.Color.Transparent;
            this.plColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plColor.Controls.Add(this.picSeven);
            this.plColor.Controls.Add(this.picSix);
            this.plColor.Controls.Add(this.picFive);
            this.plColor.Controls.Add(this.picTwo);
            this.plColor.Controls.Add(this.picFour);
            this.plColor.Controls.Add(this.picThree);
            this.plColor.Controls.Add(this.picOne);
            this.plColor.Location = new System.Drawing.Point(29, 352);
            this.plColor.Name = "plColor";
            this.plColor.Size = new System.Drawing.Size(244, 32);
            this.plColor.TabIndex = 61;
            // 
            // picSeven
            // 
            this.picSeven.BackColor = System.Drawing.Color.White;
            this.picSeven.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSeven.DownImage = null;
            this.picSeven.HoverBackColor = System.Drawing.Color.Empty;
            this.picSeven.HoverImage = null;
            this.picSeven.IsSmall = false;
            this.picSeven.LeaveBackColor = System.Drawing.Color.Empty;
            this.picSeven.Location = new System.Drawing.Point(199, 7);
            this.picSeven.Name = "picSeven";
            this.picSeven.NormalImage = null;
            this.picSeven.Size = new System.Drawing.Size(18, 18);
            this.picSeven.TabIndex = 7;
            this.picSeven.TabStop = false;
            this.picSeven.Tag = "7";
            this.picSeven.ToolTipText = "";
            this.picSeven.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
            // 
            // picSix
            // 
            this.picSix.BackColor = System.Drawing.Color.Cyan;
            this.picSix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSix.DownImage = null;
            this.picSix.HoverBackColor = System.Drawing.Color.Empty;
            this.picSix.HoverImage = null;
            this.picSix.IsSmall = false;
            this.picSix.LeaveBackColor = System.Drawing.Color.Empty;
            this.picSix.Location = new System.Drawing.Point(170, 7);
            this.picSix.Name = "picSix";
            this.picSix.NormalImage = null;
            this.picSix.Size = new System.Drawing.Size(18, 18);
            this.picSix.TabIndex = 6;
            this.picSix.TabStop = false;
            this.picSix.Tag = "6";
            this.picSix.ToolTipText = "";
            this.picSix.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
            // 
            // picFive
            // 
            this.picFive.BackColor = System.Drawing.Color.Yellow;
            this.picFive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFive.DownImage = null;
            this.picFive.HoverBackColor = System.Drawing.Color.Empty;
            this.picFive.HoverImage = null;
            this.picFive.IsSmall = false;
            this.picFive.LeaveBackColor = System.Drawing.Color.Empty;
            this.picFive.Location = new System.Drawing.Point(141, 7);
            this.picFive.Name = "picFive";
            this.picFive.NormalImage = null;
            this.picFive.Size = new System.Drawing.Size(18, 18);
            this.picFive.TabIndex = 5;
            this.picFive.TabStop = false;
            this.picFive.Tag = "5";
            this.picFive.ToolTipText = "";
            this.picFive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
            // 
            // picTwo
            // 
            this.picTwo.BackColor = System.Drawing.Color.Green;
            this.picTwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picTwo.DownImage = null;
            this.picTwo.HoverBackColor = System.Drawing.Color.Empty;
            this.picTwo.HoverImage = null;
            this.picTwo.IsSmall = false;
            this.picTwo.LeaveBackColor = System.Drawing.Color.Empty;
            this.picTwo.Location = new System.Drawing.Point(54, 7);
            this.picTwo.Name = "picTwo";
            this.picTwo.NormalImage = null;
            this.picTwo.Size = new System.Drawing.Size(18, 18);
            this.picTwo.TabIndex = 4;
            this.picTwo.TabStop = false;
            this.picTwo.Tag = "2";
            this.picTwo.ToolTipText = "";
            this.picTwo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
            // 
            // picFour
            // 
            this.picFour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(22)))), ((int)(((byte)(140)))));
            this.picFour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFour.DownImage = null;
            this.picFour.HoverBackColor = System.Drawing.Color.Empty;
            this.picFour.HoverImage = null;
            this.picFour.IsSmall = false;
            this.picFour.LeaveBackColor = System.Drawing.Color.Empty;
            this.picFour.Location = new System.Drawing.Point(112, 7);
            this.picFour.Name = "picFour";
            this.picFour.NormalImage = null;
            this.picFour.Size = new System.Drawing.Size(18, 18);
            this.picFour.TabIndex = 3;
            this.picFour.TabStop = false;
            this.picFour.Tag = "4";
            this.picFour.ToolTipText = "";
            this.picFour.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
            // 
            // picThree
            // 
            this.picThree.BackColor = System.Drawing.Color.Blue;
            this.picThree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picThree.DownImage = null;
            this.picThree.HoverBackColor = System.Drawing.Color.Empty;
            this.picThree.HoverImage = null;
            this.picThree.IsSmall = false;
            this.picThree.LeaveBackColor = System.Drawing.Color.Empty;
            this.picThree.Location = new System.Drawing.Point(83, 7);
            this.picThree.Name = "picThree";
            this.picThree.NormalImage = null;
            this.picThree.Size = new System.Drawing.Size(18, 18);
            this.picThree.TabIndex = 2;
            this.picThree.TabStop = false;
            this.picThree.Tag = "3";
            this.picThree.ToolTipText = "";
            this.picThree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
            // 
            // picOne
            // 
            this.picOne.BackColor = System.Drawing.Color.Red;
            this.picOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picOne.DownImage = null;
            this.picOne.HoverBackColor = System.Drawing.Color.Empty;
            this.picOne.HoverImage = null;
            this.picOne.IsSmall = false;
            this.picOne.LeaveBackColor = System.Drawing.Color.Empty;
            this.picOne.Location = new System.Drawing.Point(25, 7);
            this.picOne.Name = "picOne";
            this.picOne.NormalImage = null;
            this.picOne.Size = new System.Drawing.Size(18, 18);
            this.picOne.TabIndex = 1;
            this.picOne.TabStop = false;
            this.picOne.Tag = "1";
            this.picOne.ToolTipText = "";
            this.picOne.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnSure.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSure.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(100, 442);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnSure.Size = new System.Drawing.Size(101, 24);
            this.btnSure.TabIndex = 81;
            this.btnSure.TabStop = false;
            this.btnSure.Text = "Ok";
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(189, 442);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(101, 24);
            this.btnCancel.TabIndex = 82;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormClosed;
            this.btnClose.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormClosing;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new System.Drawing.Point(280, 22);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 83;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // LEDSetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::ELTEDEX.Properties.Resources.LEDForm;
            this.ClientSize = new System.Drawing.Size(300, 475);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.plColor);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LEDSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LEDSetForm";
            this.Load += new System.EventHandler(this.LEDSetForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LEDSetForm_MouseDown);
            this.plColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
