namespace ELTEDEX
{
    partial class LightSet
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightSet));
            this.labLed = new System.Windows.Forms.Label();
            this.labWheelLed = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.plMain = new System.Windows.Forms.Panel();
            this.ropenLed = new ControlExs.QQRadioButton();
            this.rdClose = new ControlExs.QQRadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdWheelOpen = new ControlExs.QQRadioButton();
            this.rdWheelClose = new ControlExs.QQRadioButton();
            this.btnSure = new ControlExs.ImageButton();
            this.rdOpen = new ControlExs.QQRadioButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.RightLight = new ControlExs.ImageButton();
            this.LeftLight = new ControlExs.ImageButton();
            this.plColor = new ControlExs.PanelEx();
            this.picEight = new ControlExs.PictureBoxEx();
            this.picSeven = new ControlExs.PictureBoxEx();
            this.picSix = new ControlExs.PictureBoxEx();
            this.picFive = new ControlExs.PictureBoxEx();
            this.picTwo = new ControlExs.PictureBoxEx();
            this.picFour = new ControlExs.PictureBoxEx();
            this.picThree = new ControlExs.PictureBoxEx();
            this.picOne = new ControlExs.PictureBoxEx();
            this.btnClose = new ControlExs.ImageButton();
            this.plMain.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftLight)).BeginInit();
            this.plColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // labLed
            // 
            this.labLed.BackColor = System.Drawing.Color.Transparent;
            this.labLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labLed.ForeColor = System.Drawing.Color.White;
            this.labLed.Location = new System.Drawing.Point(3, 3);
            this.labLed.Name = "labLed";
            this.labLed.Size = new System.Drawing.Size(109, 18);
            this.labLed.TabIndex = 83;
            this.labLed.Text = "背光灯";
            this.labLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labWheelLed
            // 
            this.labWheelLed.BackColor = System.Drawing.Color.Transparent;
            this.labWheelLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labWheelLed.ForeColor = System.Drawing.Color.White;
            this.labWheelLed.Location = new System.Drawing.Point(3, 4);
            this.labWheelLed.Name = "labWheelLed";
            this.labWheelLed.Size = new System.Drawing.Size(109, 19);
            this.labWheelLed.TabIndex = 85;
            this.labWheelLed.Text = "滚轮灯";
            this.labWheelLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(42, 243);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 40);
            this.panel1.TabIndex = 89;
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.Transparent;
            this.plMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plMain.Controls.Add(this.ropenLed);
            this.plMain.Controls.Add(this.rdClose);
            this.plMain.Controls.Add(this.labLed);
            this.plMain.Location = new System.Drawing.Point(30, 344);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(244, 28);
            this.plMain.TabIndex = 89;
            // 
            // ropenLed
            // 
            this.ropenLed.BackColor = System.Drawing.Color.Transparent;
            this.ropenLed.Checked = true;
            this.ropenLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ropenLed.ForeColor = System.Drawing.Color.White;
            this.ropenLed.Location = new System.Drawing.Point(130, 3);
            this.ropenLed.Name = "ropenLed";
            this.ropenLed.Size = new System.Drawing.Size(50, 19);
            this.ropenLed.TabIndex = 84;
            this.ropenLed.TabStop = true;
            this.ropenLed.Text = "开";
            this.ropenLed.UseVisualStyleBackColor = false;
            // 
            // rdClose
            // 
            this.rdClose.BackColor = System.Drawing.Color.Transparent;
            this.rdClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdClose.ForeColor = System.Drawing.Color.White;
            this.rdClose.Location = new System.Drawing.Point(186, 3);
            this.rdClose.Name = "rdClose";
            this.rdClose.Size = new System.Drawing.Size(49, 19);
            this.rdClose.TabIndex = 82;
            this.rdClose.Text = "关闭";
            this.rdClose.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.labWheelLed);
            this.panel2.Controls.Add(this.rdWheelOpen);
            this.panel2.Controls.Add(this.rdWheelClose);
            this.panel2.Location = new System.Drawing.Point(30, 371);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(244, 28);
            this.panel2.TabIndex = 90;
            // 
            // rdWheelOpen
            // 
            this.rdWheelOpen.BackColor = System.Drawing.Color.Transparent;
            this.rdWheelOpen.Checked = true;
            this.rdWheelOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdWheelOpen.ForeColor = System.Drawing.Color.White;
            this.rdWheelOpen.Location = new System.Drawing.Point(130, 4);
            this.rdWheelOpen.Name = "rdWheelOpen";
            this.rdWheelOpen.Size = new System.Drawing.Size(43, 19);
            this.rdWheelOpen.TabIndex = 86;
            this.rdWheelOpen.TabStop = true;
            this.rdWheelOpen.Text = "开";
            this.rdWheelOpen.UseVisualStyleBackColor = false;
            // 
            // rdWheelClose
            // 
            this.rdWheelClose.BackColor = System.Drawing.Color.Transparent;
            this.rdWheelClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdWheelClose.ForeColor = System.Drawing.Color.White;
            this.rdWheelClose.Location = new System.Drawing.Point(186, 4);
            this.rdWheelClose.Name = "rdWheelClose";
            this.rdWheelClose.Size = new System.Drawing.Size(49, 19);
            this.rdWheelClose.TabIndex = 87;
            this.rdWheelClose.Text = "关闭";
            this.rdWheelClose.UseVisualStyleBackColor = false;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnSure.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(99, 442);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnSure.Size = new System.Drawing.Size(101, 24);
            this.btnSure.TabIndex = 80;
            this.btnSure.TabStop = false;
            this.btnSure.Text = "确认";
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // rdOpen
            // 
            this.rdOpen.BackColor = System.Drawing.Color.Transparent;
            this.rdOpen.Checked = true;
            this.rdOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdOpen.ForeColor = System.Drawing.Color.White;
            this.rdOpen.Location = new System.Drawing.Point(217, 310);
            this.rdOpen.Name = "rdOpen";
            this.rdOpen.Size = new System.Drawing.Size(51, 19);
            this.rdOpen.TabIndex = 54;
            this.rdOpen.TabStop = true;
            this.rdOpen.Text = "呼吸";
            this.rdOpen.UseVisualStyleBackColor = false;
            this.rdOpen.Visible = false;
            this.rdOpen.CheckedChanged += new System.EventHandler(this.rdOpen_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(189, 442);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(101, 24);
            this.btnCancel.TabIndex = 81;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // RightLight
            // 
            this.RightLight.BackColor = System.Drawing.Color.Transparent;
            this.RightLight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RightLight.DownImage = null;
            this.RightLight.HoverImage = null;
            this.RightLight.IsSmall = false;
            this.RightLight.Location = new System.Drawing.Point(187, 115);
            this.RightLight.Name = "RightLight";
            this.RightLight.NormalImage = ((System.Drawing.Image)(resources.GetObject("RightLight.NormalImage")));
            this.RightLight.Size = new System.Drawing.Size(78, 78);
            this.RightLight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RightLight.TabIndex = 67;
            this.RightLight.TabStop = false;
            this.RightLight.ToolTipText = null;
            this.RightLight.Visible = false;
            // 
            // LeftLight
            // 
            this.LeftLight.BackColor = System.Drawing.Color.Transparent;
            this.LeftLight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LeftLight.DownImage = null;
            this.LeftLight.HoverImage = null;
            this.LeftLight.IsSmall = false;
            this.LeftLight.Location = new System.Drawing.Point(42, 115);
            this.LeftLight.Name = "LeftLight";
            this.LeftLight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LeftLight.NormalImage")));
            this.LeftLight.Size = new System.Drawing.Size(78, 78);
            this.LeftLight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.LeftLight.TabIndex = 66;
            this.LeftLight.TabStop = false;
            this.LeftLight.ToolTipText = null;
            this.LeftLight.Visible = false;
            // 
            // plColor
            // 
            this.plColor.BackColor = System.Drawing.Color.Transparent;
            this.plColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plColor.Controls.Add(this.picEight);
            this.plColor.Controls.Add(this.picSeven);
            this.plColor.Controls.Add(this.picSix);
            this.plColor.Controls.Add(this.picFive);
            this.plColor.Controls.Add(this.picTwo);
            this.plColor.Controls.Add(this.picFour);
            this.plColor.Controls.Add(this.picThree);
            this.plColor.Controls.Add(this.picOne);
            this.plColor.Location = new System.Drawing.Point(30, 401);
            this.plColor.Name = "plColor";
            this.plColor.Size = new System.Drawing.Size(244, 32);
            this.plColor.TabIndex = 60;
            this.plColor.Visible = false;
            // 
            // picEight
            // 
            this.picEight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEight.DownImage = global::ELTEDEX.Properties.Resources.Seven_Color;
            this.picEight.HoverBackColor = System.Drawing.Color.Empty;
            this.picEight.HoverImage = global::ELTEDEX.Properties.Resources.Seven_Color;
            this.picEight.Image = global::ELTEDEX.Properties.Resources.Seven_Color;
            this.picEight.InitialImage = global::ELTEDEX.Properties.Resources.Seven_Color;
            this.picEight.IsSmall = false;
            this.picEight.LeaveBackColor = System.Drawing.Color.Empty;
            this.picEight.Location = new System.Drawing.Point(213, 6);
            this.picEight.Name = "picEight";
            this.picEight.NormalImage = global::ELTEDEX.Properties.Resources.Seven_Color;
            this.picEight.Size = new System.Drawing.Size(18, 18);
            this.picEight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEight.TabIndex = 9;
            this.picEight.TabStop = false;
            this.picEight.Tag = "8";
            this.picEight.ToolTipText = "";
            this.picEight.Visible = false;
            this.picEight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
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
            this.picSeven.Location = new System.Drawing.Point(184, 6);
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
            this.picSix.Location = new System.Drawing.Point(155, 6);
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
            this.picFive.Location = new System.Drawing.Point(126, 6);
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
            this.picTwo.Location = new System.Drawing.Point(39, 6);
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
            this.picFour.Location = new System.Drawing.Point(97, 6);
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
            this.picThree.Location = new System.Drawing.Point(68, 6);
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
            this.picOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(40)))), ((int)(((byte)(41)))));
            this.picOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picOne.DownImage = null;
            this.picOne.HoverBackColor = System.Drawing.Color.Empty;
            this.picOne.HoverImage = null;
            this.picOne.IsSmall = false;
            this.picOne.LeaveBackColor = System.Drawing.Color.Empty;
            this.picOne.Location = new System.Drawing.Point(10, 6);
            this.picOne.Name = "picOne";
            this.picOne.NormalImage = null;
            this.picOne.Size = new System.Drawing.Size(18, 18);
            this.picOne.TabIndex = 1;
            this.picOne.TabStop = false;
            this.picOne.Tag = "1";
            this.picOne.ToolTipText = "";
            this.picOne.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicColor_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormClosed;
            this.btnClose.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormClosing;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new System.Drawing.Point(283, 23);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 79;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // LightSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::ELTEDEX.Properties.Resources.LEDForm;
            this.ClientSize = new System.Drawing.Size(303, 476);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.plMain);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.rdOpen);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.RightLight);
            this.Controls.Add(this.LeftLight);
            this.Controls.Add(this.plColor);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LightSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LightSet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LightSet_FormClosing);
            this.Load += new System.EventHandler(this.LightSet_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LightSet_MouseDown);
            this.plMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftLight)).EndInit();
            this.plColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlExs.QQRadioButton rdOpen;
        private ControlExs.PanelEx plColor;
        private ControlExs.PictureBoxEx picOne;
        private ControlExs.PictureBoxEx picSeven;
        private ControlExs.PictureBoxEx picSix;
        private ControlExs.PictureBoxEx picFive;
        private ControlExs.PictureBoxEx picTwo;
        private ControlExs.PictureBoxEx picFour;
        private ControlExs.PictureBoxEx picThree;
        private ControlExs.ImageButton LeftLight;
        private ControlExs.ImageButton RightLight;
        private ControlExs.ImageButton btnSure;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.PictureBoxEx picEight;
        private ControlExs.QQRadioButton ropenLed;
        private ControlExs.QQRadioButton rdClose;
        private System.Windows.Forms.Label labLed;
        private ControlExs.QQRadioButton rdWheelClose;
        private System.Windows.Forms.Label labWheelLed;
        private ControlExs.QQRadioButton rdWheelOpen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.Panel panel2;
        private ControlExs.ImageButton btnClose;
    }
}
