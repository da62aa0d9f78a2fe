/*
 * Lets the user pick one of three light modes (off, breathing or on) with radio buttons, and on OK
 * sends that mode and four stored colours to the device. It shares state through FrmMain.FrmMy:
 * _myHid holds the stored mode, the colours and the output call, and liCurrentLan, FontSize and
 * FontName supply captions and fonts. LedChecked copies the stored mode back into the radio
 * buttons. The owning CommandForm must be assigned to _mycommandFrm before the window closes or a
 * swatch is clicked, because both paths use it. The window has no border, is dragged by mouse-down
 * and takes its shape from the background bitmap.
 */
using ControlExs;
using ELTEDEX.MainConfigFileBox;
using HIDClass;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELTEDEX
{
    /// <summary>
    /// Borderless window that picks the light mode and sends it, with the four stored colours, to
    /// the mouse.
    /// </summary>
    public class LedSet : Form
    {
        // Methods
        public LedSet()
        {
            this.led = 0;
            this.piccolorEx = null;
            this.CurLEDIndex = 1;
            this.CurLedOpen = 0;
            // Controls are built first; SetFrmStyle then switches the form itself to user painting
            // with double buffering.
            this.InitializeComponent();
            this.SetFrmStyle();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    // WS_EX_COMPOSITED paints child controls double-buffered, which cuts flicker
                    // over the background image. It is skipped at design time.
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }

        public void BoolShowSevenColor(MyHID.MouseType _mouseType)
        {
            if (_mouseType == MyHID.MouseType.GMOUSE_BOLOOD)
            {
            }
            else if (_mouseType == MyHID.MouseType.GMOUSE_BOLOOD_BF)
            {
            }
        }

        public void checkWheel()
        {
        }

        private void LedSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The owner's reference is cleared so it can tell this window is gone. _mycommandFrm
            // must be set before the form closes.
            this._mycommandFrm.LedSetFrm = null;
        }

        /// <summary>
        /// Runs on every Load, so the captions and fonts follow whatever language is current when
        /// the window opens.
        /// </summary>
        private void LedSet_Load(object sender, EventArgs e)
        {
            this.SetLanguage();
            // The window shape comes from the same bitmap used as the background.
            BitmapRegion.CreateControlRegion(this, new Bitmap(Properties.Resources.LEDForm));
        }

        private void LedSet_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so dragging it is handled here.
            this._myCommon.MoveForm(base.Handle);
        }

        /// <summary>
        /// The designer container is released only on an explicit dispose; the base class handles
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three mode buttons sit inside plMain, and RdoBreathing starts
        /// checked, so breathing is the default mode. Cancel and the close button both go to
        /// btnClose_Click, which closes without sending anything. rdOpen, LeftLight and RightLight
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LedSet));
            this.labLed = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.plMain = new System.Windows.Forms.Panel();
            this.RdoBreathing = new QQRadioButton();
            this.RdoStatic = new QQRadioButton();
            this.RdoClose = new QQRadioButton();
            this.btnSure = new ControlExs.ImageButton();
            this.rdOpen = new QQRadioButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.RightLight = new ControlExs.ImageButton();
            this.LeftLight = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.ImageButton();
            this.plMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.btnSure).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RightLight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.LeftLight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnClose).BeginInit();
            base.SuspendLayout();
            this.labLed.BackColor = System.Drawing.Color.Transparent;
            this.labLed.Font = new System.Drawing.Font("Arial", 11f);
            this.labLed.ForeColor = System.Drawing.Color.White;
            this.labLed.Location = new System.Drawing.Point(8, 0);
            this.labLed.Name = "labLed";
            this.labLed.Size = new System.Drawing.Size(0x84, 0x12);
            this.labLed.TabIndex = 0x53;
            this.labLed.Text = "Led";
            this.labLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(0x2a, 0xf3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 40);
            this.panel1.TabIndex = 0x59;
            this.plMain.BackColor = System.Drawing.Color.Transparent;
            this.plMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plMain.Controls.Add(this.RdoBreathing);
            this.plMain.Controls.Add(this.RdoStatic);
            this.plMain.Controls.Add(this.RdoClose);
            this.plMain.Controls.Add(this.labLed);
            this.plMain.Location = new System.Drawing.Point(0x17, 0x14b);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(0x100, 0x5c);
            this.plMain.TabIndex = 0x59;
            this.RdoBreathing.BackColor = System.Drawing.Color.Transparent;
            this.RdoBreathing.Checked = true;
            this.RdoBreathing.Font = new System.Drawing.Font("Arial", 11f);
            this.RdoBreathing.ForeColor = System.Drawing.Color.White;
            this.RdoBreathing.Location = new System.Drawing.Point(0x2d, 0x15);
            this.RdoBreathing.Name = "RdoBreathing";
            this.RdoBreathing.Size = new System.Drawing.Size(0xa5, 0x13);
            this.RdoBreathing.TabIndex = 0x54;
            this.RdoBreathing.TabStop = true;
            this.RdoBreathing.Text = "Breathing Led";
            this.RdoBreathing.UseVisualStyleBackColor = false;
            this.RdoStatic.BackColor = System.Drawing.Color.Transparent;
            this.RdoStatic.Font = new System.Drawing.Font("Arial", 11f);
            this.RdoStatic.ForeColor = System.Drawing.Color.White;
            this.RdoStatic.Location = new System.Drawing.Point(0x2d, 0x2c);
            this.RdoStatic.Name = "RdoStatic";
            this.RdoStatic.Size = new System.Drawing.Size(0xa5, 0x13);
            this.RdoStatic.TabIndex = 0x54;
            this.RdoStatic.Text = "Led On";
            this.RdoStatic.UseVisualStyleBackColor = false;
            this.RdoClose.BackColor = System.Drawing.Color.Transparent;
            this.RdoClose.Font = new System.Drawing.Font("Arial", 11f);
            this.RdoClose.ForeColor = System.Drawing.Color.White;
            this.RdoClose.Location = new System.Drawing.Point(0x2d, 0x43);
            this.RdoClose.Name = "RdoClose";
            this.RdoClose.Size = new System.Drawing.Size(0xa5, 0x13);
            this.RdoClose.TabIndex = 0x52;
            this.RdoClose.Text = "Led Off";
            this.RdoClose.UseVisualStyleBackColor = false;
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = Properties.Resources.ConfigFormBtned1;
            this.btnSure.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.btnSure.HoverImage = Properties.Resources.ConfigFormBtning1;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(0x63, 0x1ba);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = Properties.Resources.ConfigFormBtn1;
            this.btnSure.Size = new System.Drawing.Size(0x65, 0x18);
            this.btnSure.TabIndex = 80;
            this.btnSure.TabStop = false;
            this.btnSure.Text = "确认";
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            this.rdOpen.BackColor = System.Drawing.Color.Transparent;
            this.rdOpen.Checked = true;
            this.rdOpen.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.rdOpen.ForeColor = System.Drawing.Color.White;
            this.rdOpen.Location = new System.Drawing.Point(0xd9, 0x136);
            this.rdOpen.Name = "rdOpen";
            this.rdOpen.Size = new System.Drawing.Size(0x33, 0x13);
            this.rdOpen.TabIndex = 0x36;
            this.rdOpen.TabStop = true;
            this.rdOpen.Text = "呼吸";
            this.rdOpen.UseVisualStyleBackColor = false;
            this.rdOpen.Visible = false;
            this.rdOpen.CheckedChanged += new System.EventHandler(this.rdOpen_CheckedChanged);
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = Properties.Resources.ConfigFormBtned1;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.btnCancel.HoverImage = Properties.Resources.ConfigFormBtning1;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(0xbd, 0x1ba);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = Properties.Resources.ConfigFormBtn1;
            this.btnCancel.Size = new System.Drawing.Size(0x65, 0x18);
            this.btnCancel.TabIndex = 0x51;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            this.RightLight.BackColor = System.Drawing.Color.Transparent;
            this.RightLight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RightLight.DownImage = null;
            this.RightLight.HoverImage = null;
            this.RightLight.IsSmall = false;
            this.RightLight.Location = new System.Drawing.Point(0xbb, 0x73);
            this.RightLight.Name = "RightLight";
            this.RightLight.NormalImage = (Image)resources.GetObject("RightLight.NormalImage");
            this.RightLight.Size = new System.Drawing.Size(0x4e, 0x4e);
            this.RightLight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RightLight.TabIndex = 0x43;
            this.RightLight.TabStop = false;
            this.RightLight.ToolTipText = null;
            this.RightLight.Visible = false;
            this.LeftLight.BackColor = System.Drawing.Color.Transparent;
            this.LeftLight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LeftLight.DownImage = null;
            this.LeftLight.HoverImage = null;
            this.LeftLight.IsSmall = false;
            this.LeftLight.Location = new System.Drawing.Point(0x2a, 0x73);
            this.LeftLight.Name = "LeftLight";
            this.LeftLight.NormalImage = (Image)resources.GetObject("LeftLight.NormalImage");
            this.LeftLight.Size = new System.Drawing.Size(0x4e, 0x4e);
            this.LeftLight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.LeftLight.TabIndex = 0x42;
            this.LeftLight.TabStop = false;
            this.LeftLight.ToolTipText = null;
            this.LeftLight.Visible = false;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DownImage = Properties.Resources.ConfigFormClosed;
            this.btnClose.HoverImage = Properties.Resources.ConfigFormClosing;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new System.Drawing.Point(0x11b, 0x17);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = Properties.Resources.ConfigFormClose;
            this.btnClose.Size = new System.Drawing.Size(11, 12);
            this.btnClose.TabIndex = 0x4f;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = Properties.Resources.LEDForm;
            this.ClientSize = new System.Drawing.Size(0x12f, 0x1dc);
            base.Controls.Add(this.plMain);
            base.Controls.Add(this.btnSure);
            base.Controls.Add(this.rdOpen);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.RightLight);
            base.Controls.Add(this.LeftLight);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "LedSet";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LightSet";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LedSet_FormClosing);
            base.Load += new System.EventHandler(this.LedSet_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LedSet_MouseDown);
            this.plMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.btnSure).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RightLight).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.LeftLight).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnClose).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void SetCurLEDColor(int curledindex)
        {
        }

        /// <summary>
        /// The form and the two image buttons get the chosen font with a new Font object for each.
        /// The mode buttons keep the Arial 11 font set in InitializeComponent.
        /// </summary>
        private void SetFont(float fontSize, string fontName)
        {
            // Charset 0x86 (134) is the GDI GB2312 charset.
            this.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            rdOpen.Text = "呼吸";
            btnSure.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            btnCancel.Font = new System.Drawing.Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
        }

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint does all painting in WM_PAINT and skips the separate
        /// background erase. ResizeRedraw repaints the whole form on resize.
        /// </summary>
        private void SetFrmStyle()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// liCurrentLan must hold at least 0x57 entries, or reading the captions throws before the
        /// window appears.
        /// </summary>
        private void SetLanguage()
        {
            // Entries 0x55 and 0x56 of the current language list give the OK and Cancel captions.
            this.btnSure.Text = FrmMain.FrmMy.liCurrentLan[0x55];
            this.btnCancel.Text = FrmMain.FrmMy.liCurrentLan[0x56];
            this.SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Example: with "Led On" checked, CurLEDOpen becomes 2 here. SetLightData then derives 2
        /// again from the same buttons, writes it back and puts it in byte 3 of the report.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Mode codes are 0 off, 1 breathing and 2 on. LedChecked and SetLightData use the same
            // codes.
            if (this.RdoClose.Checked)
            {
                FrmMain.FrmMy._myHid.CurLEDOpen = 0;
            }
            else if (this.RdoBreathing.Checked)
            {
                FrmMain.FrmMy._myHid.CurLEDOpen = 1;
            }
            else if (this.RdoStatic.Checked)
            {
                FrmMain.FrmMy._myHid.CurLEDOpen = 2;
            }
            // The report goes out before Close, so the FormClosing handler runs only after the
            // send attempt.
            this.SetLightData(this.led);
            this.Close();
        }

        private void SaveData(byte led, byte wheelopen)
        {
            if (this.RdoStatic.Checked)
                led = 8;
            else
                led = 0;
        }

        /// <summary>
        /// Works only while the hidden rdOpen button is checked. piccolorEx must already point at a
        /// swatch, because its Name is compared before anything else. Clicking the swatch that is
        /// already selected does nothing.
        /// </summary>
        private void PicColor_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.rdOpen.Checked)
            {
                PictureBox clickedSwatch = sender as PictureBoxEx;
                if (this.piccolorEx.Name != clickedSwatch.Name)
                {
                    this.piccolorEx.Size = new Size(0x12, 0x12);
                    // The swatch Tag is converted to a byte index and mirrored into the owner's
                    // picGif.Tag.
                    this.CurLEDIndex = Convert.ToByte(clickedSwatch.Tag);
                    this._mycommandFrm.picGif.Tag = this.CurLEDIndex;
                    // The chosen swatch grows to 22 pixels and the previous one shrinks back to
                    // 18.
                    clickedSwatch.Size = new Size(0x16, 0x16);
                    this.SetLightColor();
                    this.piccolorEx = clickedSwatch;
                }
            }
        }

        private void rdOpen_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both previews get the seven-colour images whatever swatch was picked.
        /// </summary>
        private void SetLightColor()
        {
            this.LeftLight.NormalImage = Properties.Resources.LeftLightSeven;
            this.RightLight.NormalImage = Properties.Resources.RightLightSeven;
        }

        /// <summary>
        /// Reads the stored mode so the buttons match the device state when the window is shown.
        /// </summary>
        public void LedChecked()
        {
            // Any value other than 0, 1 or 2 leaves the current choice, which is breathing after
            // InitializeComponent.
            if (FrmMain.FrmMy._myHid.CurLEDOpen == 0)
            {
                this.RdoClose.Checked = true;
            }
            else if (FrmMain.FrmMy._myHid.CurLEDOpen == 1)
            {
                this.RdoBreathing.Checked = true;
            }
            else if (FrmMain.FrmMy._myHid.CurLEDOpen == 2)
            {
                this.RdoStatic.Checked = true;
            }
        }

        private void SetLightData(byte led)
        {
            // If neither breathing nor on is checked, the mode stays 0 (off).
            int ledMode = 0;
            if (this.RdoBreathing.Checked)
            {
                ledMode = 1;
            }
            else if (this.RdoStatic.Checked)
            {
                ledMode = 2;
            }
            // The report is 8 bytes: three fixed header bytes, the mode in byte 3, then Color1 to
            // Color4.
            byte[] DataOut = new byte[8];
            DataOut[0] = 6;
            DataOut[1] = 0xcd;
            DataOut[2] = 8;
            DataOut[3] = (byte)ledMode;
            DataOut[4] = FrmMain.FrmMy._myHid.Color1;
            DataOut[5] = FrmMain.FrmMy._myHid.Color2;
            DataOut[6] = FrmMain.FrmMy._myHid.Color3;
            DataOut[7] = FrmMain.FrmMy._myHid.Color4;
            // The stored mode changes even when the report below is not sent.
            FrmMain.FrmMy._myHid.CurLEDOpen = (byte)ledMode;
            // The report is sent only when all four colours are nonzero. If any is 0, nothing
            // reaches the device.
            if (((FrmMain.FrmMy._myHid.Color1 != 0) && (FrmMain.FrmMy._myHid.Color2 != 0)) && ((FrmMain.FrmMy._myHid.Color3 != 0) && (FrmMain.FrmMy._myHid.Color4 != 0)))
            {
                // The finished array is handed to _myHid.SetDataOut, which does the device write.
                FrmMain.FrmMy._myHid.SetDataOut(DataOut);
            }
        }

        // Properties

        public CommandForm _mycommandFrm { get; set; }

        // Fields
        private QQRadioButton rdOpen;
        private ControlExs.ImageButton LeftLight;
        private ControlExs.ImageButton RightLight;
        private ControlExs.ImageButton btnSure;
        private ControlExs.ImageButton btnCancel;
        private QQRadioButton RdoStatic;
        private QQRadioButton RdoClose;
        private Label labLed;
        private Panel panel1;
        private Panel plMain;
        private ControlExs.ImageButton btnClose;
        private QQRadioButton RdoBreathing;
        /// <summary>
        /// Helper that performs the window drag in LedSet_MouseDown.
        /// </summary>
        private Common _myCommon = new Common();
        /// <summary>
        /// Public value passed to SetLightData when OK is pressed.
        /// </summary>
        public byte led;
        private XmlRW _myxml = new XmlRW();
        private IContainer components = null;
        /// <summary>
        /// The swatch currently shown enlarged. PicColor_MouseDown shrinks it and then replaces it
        /// with the clicked swatch.
        /// </summary>
        private PictureBox piccolorEx;
        /// <summary>
        /// Index of the chosen colour swatch, taken from its Tag. It starts at 1.
        /// </summary>
        private byte CurLEDIndex;
        private int CurLedOpen;
    }
}
