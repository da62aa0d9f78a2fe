namespace ELTEDEX
{
    partial class UpDateFrom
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDateFrom));
            this.FOpenDlg = new System.Windows.Forms.OpenFileDialog();
            this.ReadTimer = new System.Windows.Forms.Timer(this.components);
            this.picturePro = new System.Windows.Forms.PictureBox();
            this.labMouseUpdaeStrut = new System.Windows.Forms.Label();
            this.labCount = new System.Windows.Forms.Label();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.labFW = new System.Windows.Forms.Label();
            this.imageButton2 = new ControlExs.ImageButton();
            this.btnUp = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.PictureBoxEx();
            this.HexPro = new ControlExs.ProgressBarEx();
            ((System.ComponentModel.ISupportInitialize)(this.picturePro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // FOpenDlg
            // 
            this.FOpenDlg.DefaultExt = "hex";
            this.FOpenDlg.Filter = "Download files (*.dld)|*.dld|Intel HEX files (*.hex)|*.hex";
            this.FOpenDlg.Title = "Select configuration file.";
            // 
            // picturePro
            // 
            this.picturePro.BackColor = System.Drawing.Color.Transparent;
            this.picturePro.Image = global::ELTEDEX.Properties.Resources.Process;
            this.picturePro.Location = new System.Drawing.Point(215, 90);
            this.picturePro.Name = "picturePro";
            this.picturePro.Size = new System.Drawing.Size(37, 37);
            this.picturePro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picturePro.TabIndex = 95;
            this.picturePro.TabStop = false;
            this.picturePro.Visible = false;
            // 
            // labMouseUpdaeStrut
            // 
            this.labMouseUpdaeStrut.BackColor = System.Drawing.Color.Transparent;
            this.labMouseUpdaeStrut.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.labMouseUpdaeStrut.ForeColor = System.Drawing.Color.White;
            this.labMouseUpdaeStrut.Location = new System.Drawing.Point(15, 134);
            this.labMouseUpdaeStrut.Name = "labMouseUpdaeStrut";
            this.labMouseUpdaeStrut.Size = new System.Drawing.Size(432, 71);
            this.labMouseUpdaeStrut.TabIndex = 96;
            this.labMouseUpdaeStrut.Text = "The mouse is entering the update mode, please wait!";
            this.labMouseUpdaeStrut.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labMouseUpdaeStrut.Visible = false;
            // 
            // labCount
            // 
            this.labCount.BackColor = System.Drawing.Color.Transparent;
            this.labCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCount.ForeColor = System.Drawing.Color.White;
            this.labCount.Location = new System.Drawing.Point(62, 47);
            this.labCount.Name = "labCount";
            this.labCount.Size = new System.Drawing.Size(344, 19);
            this.labCount.TabIndex = 97;
            this.labCount.Text = "下载中！！！";
            this.labCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labCount.Visible = false;
            // 
            // labFW
            // 
            this.labFW.BackColor = System.Drawing.Color.Transparent;
            this.labFW.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.labFW.ForeColor = System.Drawing.Color.White;
            this.labFW.Location = new System.Drawing.Point(15, 65);
            this.labFW.Name = "labFW";
            this.labFW.Size = new System.Drawing.Size(429, 45);
            this.labFW.TabIndex = 148;
            this.labFW.Text = "Please click FW to update the selection file, do not power or plug the mouse in the update process!";
            this.labFW.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageButton2
            // 
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            this.imageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton2.DownImage = null;
            this.imageButton2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageButton2.ForeColor = System.Drawing.Color.White;
            this.imageButton2.HoverImage = null;
            this.imageButton2.IsSmall = false;
            this.imageButton2.Location = new System.Drawing.Point(16, 16);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = global::ELTEDEX.Properties.Resources.右边_共用主题框;
            this.imageButton2.Size = new System.Drawing.Size(101, 27);
            this.imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 147;
            this.imageButton2.TabStop = false;
            this.imageButton2.Text = "鼠标更新";
            this.imageButton2.ToolTipText = null;
            this.imageButton2.Visible = false;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUp.DownImage = global::ELTEDEX.Properties.Resources.UpdateHover;
            this.btnUp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUp.ForeColor = System.Drawing.Color.White;
            this.btnUp.HoverImage = global::ELTEDEX.Properties.Resources.UpdateHover;
            this.btnUp.IsSmall = false;
            this.btnUp.Location = new System.Drawing.Point(163, 211);
            this.btnUp.Name = "btnUp";
            this.btnUp.NormalImage = global::ELTEDEX.Properties.Resources.UpdateNoraml;
            this.btnUp.Size = new System.Drawing.Size(135, 40);
            this.btnUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUp.TabIndex = 69;
            this.btnUp.TabStop = false;
            this.btnUp.ToolTipText = null;
            this.btnUp.Click += new System.EventHandler(this.imageButton1_Click);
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
            this.btnClose.Location = new System.Drawing.Point(418, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::ELTEDEX.Properties.Resources.CloseHover;
            this.btnClose.Size = new System.Drawing.Size(19, 16);
            this.btnClose.TabIndex = 149;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // HexPro
            // 
            this.HexPro.BackColor = System.Drawing.Color.Transparent;
            this.HexPro.Location = new System.Drawing.Point(49, 107);
            this.HexPro.Name = "HexPro";
            this.HexPro.Size = new System.Drawing.Size(356, 23);
            this.HexPro.TabIndex = 150;
            // 
            // UpDateFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::ELTEDEX.Properties.Resources.Update;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(460, 291);
            this.Controls.Add(this.HexPro);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labFW);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.labCount);
            this.Controls.Add(this.labMouseUpdaeStrut);
            this.Controls.Add(this.picturePro);
            this.Controls.Add(this.btnUp);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpDateFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FW Update";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpDateFrom_FormClosing);
            this.Load += new System.EventHandler(this.Other_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Other_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picturePro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ControlExs.ImageButton btnUp;
        private System.Windows.Forms.OpenFileDialog FOpenDlg;
        private System.Windows.Forms.Timer ReadTimer;
        private System.Windows.Forms.PictureBox picturePro;
        private System.Windows.Forms.Label labMouseUpdaeStrut;
        private System.Windows.Forms.Label labCount;
        private ControlExs.ImageButton imageButton2;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.Label labFW;
        private ControlExs.PictureBoxEx btnClose;
        private ControlExs.ProgressBarEx HexPro;
    }
}
