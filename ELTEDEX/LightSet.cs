/*
 * Shows a borderless, skinned dialog where the user turns the backlight and scroll-wheel LEDs on
 * or off, then sends the choice to the device and saves it to a configuration file. The owner
 * builds it with a swatch index and the two states, which the constructor maps onto radio buttons,
 * and Load applies localized texts, fonts, the background and a window region cut from a bitmap.
 * On confirm, SetLightData derives the backlight byte (0 on, 8 off) and the wheel byte (0 on, 1
 * off) from the radios and writes an eight-byte report through the HID object shared via
 * FrmMain.FrmMy. SaveData then writes the same states to the file. A swatch panel marks its
 * selection by enlarging it, and closing clears the owner's reference to the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Windows.Forms;
using CommonEntity;
namespace ELTEDEX
{
	public class LightSet : Form
	{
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

		private ControlExs.ImageButton btnClose;

		private ControlExs.ImageButton btnSure;

		private ControlExs.ImageButton btnCancel;

		private ControlExs.PictureBoxEx picEight;
        private ControlExs.QQRadioButton ropenLed;
		private ControlExs.QQRadioButton rdClose;
        private Label labLed;
        private ControlExs.QQRadioButton rdWheelClose;
        private Label labWheelLed;
        private ControlExs.QQRadioButton rdWheelOpen;
        private Panel panel1;
        private Panel plMain;
        private Panel panel2;
        /// <summary>
        /// Owner form; it must be set before a swatch click, Sure or closing, because all three
        /// dereference it.
        /// </summary>
        public CommandForm _mycommandFrm { get; set; }
        private Common _myCommon = new Common();
        /// <summary>
        /// Encoded backlight state (0 or 8) copied from the constructor argument and handed by
        /// btnSure_Click to SetLightData and SaveData.
        /// </summary>
        public byte led = 0;
		private XmlRW _myxml = new XmlRW();

		/// <summary>
		/// Swatch currently drawn at 22×22; it stays null until SetCurLEDColor assigns one, and
		/// PicColor_MouseDown replaces it on each new pick.
		/// </summary>
		private PictureBox piccolorEx;


		/// <summary>
		/// Selected swatch number 1 to 8, taken from the constructor or a swatch Tag and copied to
		/// the owner's picGif.Tag.
		/// </summary>
		private byte CurLEDIndex = 1;

        /// <summary>
        /// States the dialog opened with; SaveData later overwrites CurLedWheelOpen from the wheel
        /// radios before writing the file.
        /// </summary>
        private int CurLedOpen = 0;
        private int CurLedWheelOpen = 0;
		private IContainer components;


		/// <summary>
		/// 禁用控件闪烁
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// WS_EX_COMPOSITED paints the form and its children together in one buffered pass.
				// It is skipped in the designer.
				if (!this.DesignMode)
					cp.ExStyle |= 0x02000000;
				return cp;
			}
		}

		/// <summary>
		/// 设置窗体样式
		/// </summary>
		private void SetFrmStyle()
		{
			// Together with WS_EX_COMPOSITED in CreateParams, these make the form draw only in
			// WM_PAINT through a back buffer and repaint fully when resized.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// The state constructor chains here, so every control exists before it checks any radio
        /// button.
        /// </summary>
        public LightSet()
		{
			InitializeComponent();
			SetFrmStyle();
		}

        ~LightSet()
        {
        }

        /// <summary>
        /// Backlight state uses 0 for on and 8 for off, the same values SetLightData sends; any
        /// other value leaves the designer defaults checked. The wheel state uses 0 for on and 1
        /// for off.
        /// </summary>
        public LightSet(byte curcolorindex, byte curledopen,byte curledwheelopen)
            : this()
        {
              CurLedOpen = curledopen;
             CurLedWheelOpen = curledwheelopen;
            CurLEDIndex = curcolorindex;
            // Case 0 checks the hidden rdOpen and case 8 checks rdClose; ropenLed is set only by
            // its designer default.
            switch (CurLedOpen)
            {
                case 0:
                    rdOpen.Checked = true;
                    break;
                case 8:
                    rdClose.Checked = true;
                    break;
            }
            // Keeps the opening backlight value, e.g. 8 when the dialog opens with the backlight
            // off.
            this.led = (byte)this.CurLedOpen;
            // Values other than 0 or 1 leave rdWheelOpen checked as the designer set it.
            switch (curledwheelopen)
            { 
                case 0:
                    rdWheelOpen.Checked=true;
                    rdWheelClose.Checked=false;
                    break;
                case 1:
                    rdWheelOpen.Checked=false;
                    rdWheelClose.Checked=true;
                    break; 
            }
        }

		private void LightSet_Load(object sender, EventArgs e)
		{
			SetLanguage();
			// Shapes the borderless window to the outline of CurLedFormImg.
			BitmapRegion.CreateControlRegion(this, new System.Drawing.Bitmap (FrmMain.FrmMy.CurLedFormImg));
		}

		/// <summary>
		/// The first call must pass 1 to 8, because piccolorEx starts null and other values leave
		/// it unassigned. A later out-of-range index re-enlarges the current swatch.
		/// </summary>
		public void SetCurLEDColor(int curledindex)
		{
			// Shrinks the previous selection so only one swatch is shown at 22×22.
			if (this.piccolorEx != null)
			{
				this.piccolorEx.Size = new Size(18, 18);
			}
			switch (curledindex)
			{
				case 1:
					this.piccolorEx = this.picOne;
					break;
				case 2:
					this.piccolorEx = this.picTwo;
					break;
				case 3:
					this.piccolorEx = this.picThree;
					break;
				case 4:
					this.piccolorEx = this.picFour;
					break;
				case 5:
					this.piccolorEx = this.picFive;
					break;
				case 6:
					this.piccolorEx = this.picSix;
					break;
				case 7:
					this.piccolorEx = this.picSeven;
					break;
				case 8:
					this.piccolorEx = this.picEight;
					break;
				default:
					break;
			}
			this.piccolorEx.Size = new Size(22, 22);
            // SetLightColor replaces its argument with 8, so the images it sets do not depend on
            // curledindex.
            SetLightColor(curledindex);
		}

		private void rdOpen_CheckedChanged(object sender, EventArgs e)
		{
        }

       //设置滚轮灯等的功能 
        public void checkWheel()
        { 
         // Backlight off forces the wheel option off and leaves it selectable; backlight on forces
         // the wheel option on and disables the off choice.
         if(rdClose.Checked==true)
            {
                rdWheelClose.Checked=true;
                rdWheelClose.Enabled=true;
                rdWheelOpen.Checked = false; 
              }
            else
            {
                rdWheelClose.Checked=false;
                rdWheelClose.Enabled=false;
                rdWheelOpen.Checked=true; 
              }
            }
		private void PicColor_MouseDown(object sender, MouseEventArgs e)
		{
			// Needs piccolorEx already set by SetCurLEDColor and _mycommandFrm assigned.
			if (this.rdOpen.Checked)
			{
				// The handler is wired only to the eight PictureBoxEx swatches, so sender is one
				// of them.
				PictureBox pictureBox = sender as ControlExs.PictureBoxEx;
                // Matching by Name makes a click on the already selected swatch do nothing.
                if (this.piccolorEx.Name != pictureBox.Name)
                {
					this.piccolorEx.Size = new Size(18, 18);
                    // Tag holds the designer string "1" to "8".
                    this.CurLEDIndex = Convert.ToByte(pictureBox.Tag);
                    // The owner's picGif.Tag receives the index as a boxed byte, e.g. 3 after
                    // clicking picThree.
                    this._mycommandFrm.picGif.Tag = this.CurLEDIndex;
                    pictureBox.Size = new Size(22,22);
                    this.SetLightColor(this.CurLEDIndex);
                    // Recorded last so the next pick shrinks this swatch.
                    this.piccolorEx = pictureBox;
                }
            }
		}

		private void SetLightColor(int colorindex)
		{
            // Overwriting the argument with 8 sends every call to the default branch, so both
            // lights get the Seven images.
            colorindex = 8;
			switch (colorindex)
			{
				default:
					this.LeftLight.NormalImage = ELTEDEX.Properties.Resources.LeftLightSeven;
					this.RightLight.NormalImage = ELTEDEX.Properties.Resources.RightLightSeven;
					break;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Cancel is wired here too, so leaving without Sure sends and saves nothing, while
			// FormClosing still runs.
			this.Close();
		}

		private void btnSure_Click(object sender, EventArgs e)
		{
			// These write 0 or 1 to the shared HID state; SetLightData, called below, then stores
			// its own 0/8 and 0/1 values into the same properties.
			if (this.rdOpen.Checked)
			{
				FrmMain.FrmMy._myHid.CurLEDOpen = 0;
			}
			else
			{
				FrmMain.FrmMy._myHid.CurLEDOpen = 1;
			}
            if (this.rdWheelOpen.Checked)
            {
                FrmMain.FrmMy._myHid.CurLEDWheelOpen = 0;
            }
            else
            {
                FrmMain.FrmMy._myHid.CurLEDWheelOpen = 1;
            }
            //控制led灯的开关
            byte wheelopen=0;
            // The device is written before the configuration file, and the dialog closes only
            // after both return.
            SetLightData(led,wheelopen);
			
			// SaveData reads the radios again, so the file matches what SetLightData just sent.
			SaveData(led, wheelopen);

			// Closing raises FormClosing, which clears the owner's reference.
			base.Close();
		}

		private void SaveData( byte led, byte wheelopen)
		{
         // Same derivation as SetLightData, so the file and the device report agree: backlight 0
         // or 8, wheel 0 or 1.
         if(ropenLed.Checked==true)
                led = 0;
            else
                led = 8;
            if (rdWheelOpen.Checked == true)
            {
                wheelopen = 0;
            }
            if (rdWheelClose.Checked == true)
            {
                wheelopen = 1;
            }
            // The file receives this field, not the local wheelopen: 0 when rdWheelOpen is
            // checked, otherwise 1.
            this.CurLedWheelOpen = this.rdWheelOpen.Checked ? 0 : 1;
            // The owner's m_sSeltCogDir tells EditLED where to write the backlight and wheel
            // values.
            this._myxml.EditLED(this._mycommandFrm.m_sSeltCogDir, led, CurLedWheelOpen);
		}

		private void LightSet_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Clears the owner's reference so it does not keep using a closed dialog;
			// _mycommandFrm must be set before the dialog closes.
			this._mycommandFrm.LightSetFrm = null;
		}

		private void SetLightData(byte led,byte wheelopen)
		{
            // The arguments are replaced by the radio state, so callers' values only survive for
            // the wheel when neither wheel option is checked.
            if (ropenLed.Checked == true)
                led = 0;
            else
                led = 8;
            if (rdWheelOpen.Checked == true)
                wheelopen = 0;
            if (rdWheelClose.Checked == true)
                wheelopen = 1;
			// Eight-byte output report with the backlight value in bytes 3 and 4 and the wheel
			// value in byte 5. Backlight off with wheel on gives {6, 205, 8, 8, 8, 0, 0, 0}.
			byte[] buffer = new byte[8]
			{
				6, 205, 8, led, led, wheelopen, 0, 0
			};
			// The device is written before the shared state and the owner's picture are updated.
			FrmMain.FrmMy._myHid.SetDataOut(buffer);
			// Stores 0 or 8 here, the same encoding the constructor switch expects.
			FrmMain.FrmMy._myHid.CurLEDOpen = led;
            FrmMain.FrmMy._myHid.CurLEDWheelOpen = wheelopen;
			// Lets the owner redraw its light picture from the HID lightType after the new state
			// is stored.
			this._mycommandFrm.SetLightPic(FrmMain.FrmMy._myHid.lightType);
            
		}

		private void LightSet_MouseDown(object sender, MouseEventArgs e)
		{
			// Pressing anywhere on the borderless form starts a drag through Common.MoveForm.
			_myCommon.MoveForm(Handle);
		}

		private void SetImage()
		{
			// This is the same image LightSet_Load turns into the window region, so outline and
			// background come from one bitmap.
			this.BackgroundImage = FrmMain.FrmMy.CurLedFormImg;
		}

		private void SetFont(float fontSize, string fontName)
		{
			// Charset 134 is GB2312, so Chinese text renders with the chosen font.
			this.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			// Each control gets its own Font instance with the same family, size and charset.
			this.picOne.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.picTwo.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.picThree.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.picFour.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.picFive.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.picSix.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.picSeven.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.picEight.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.labLed.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.rdOpen.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.rdClose.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
            // This fixed text replaces the localized rdOpen text, because SetLanguage calls
            // SetFont after setting the texts.
            this.rdOpen.Text = "呼吸";
            this.labWheelLed.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.rdWheelOpen.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.rdWheelClose.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
            
            
			this.btnSure.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btnCancel.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
		}

		private void SetLanguage()
		{
			// Tooltip entries 152 to 159 follow the swatch order one to eight.
			this.picOne.ToolTipText = FrmMain.FrmMy.liCurrentLan[152];
			this.picTwo.ToolTipText = FrmMain.FrmMy.liCurrentLan[153];
			this.picThree.ToolTipText = FrmMain.FrmMy.liCurrentLan[154];
			this.picFour.ToolTipText = FrmMain.FrmMy.liCurrentLan[155];
			this.picFive.ToolTipText = FrmMain.FrmMy.liCurrentLan[156];
			this.picSix.ToolTipText = FrmMain.FrmMy.liCurrentLan[157];
			this.picSeven.ToolTipText = FrmMain.FrmMy.liCurrentLan[158];
			this.picEight.ToolTipText = FrmMain.FrmMy.liCurrentLan[159];
            this.labLed.Text = FrmMain.FrmMy.liCurrentLan[160];
            this.rdOpen.Text = FrmMain.FrmMy.liCurrentLan[162];
            this.rdClose.Text = FrmMain.FrmMy.liCurrentLan[163];
            this.labWheelLed.Text = FrmMain.FrmMy.liCurrentLan[161];
            // The wheel options reuse the backlight strings at 162 and 163.
            this.rdWheelOpen.Text = FrmMain.FrmMy.liCurrentLan[162];
            this.rdWheelClose.Text = FrmMain.FrmMy.liCurrentLan[163];
            
            
			// Entries 85 and 86 label the confirm and cancel buttons.
			this.btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
			this.btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];
			// Fonts and background are applied after the texts, and Load builds the window region
			// only after this returns.
			SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
			SetImage();
		}

		/// <summary>
		/// Designer layout: plColor, rdOpen and both light images start hidden; the visible choices
		/// are ropenLed and rdClose in plMain and the wheel pair in panel2, with ropenLed and
		/// rdWheelOpen checked by default, and btnCancel and btnClose share btnClose_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELTEDEX.LightSet));
            this.rdOpen = new ControlExs.QQRadioButton();
            this.btnSure = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnClose = new ControlExs.ImageButton();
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
            this.ropenLed = new ControlExs.QQRadioButton();
            this.rdClose = new ControlExs.QQRadioButton();
            this.labLed = new System.Windows.Forms.Label();
            this.rdWheelClose = new ControlExs.QQRadioButton();
            this.labWheelLed = new System.Windows.Forms.Label();
            this.rdWheelOpen = new ControlExs.QQRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.plMain = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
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
            this.plMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdOpen
            // 
            this.rdOpen.BackColor = System.Drawing.Color.Transparent;
            this.rdOpen.Checked = true;
            this.rdOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.rdOpen.Location = new System.Drawing.Point(210, 46);
            this.rdOpen.Name = "rdOpen";
            this.rdOpen.Size = new System.Drawing.Size(51, 19);
            this.rdOpen.TabIndex = 54;
            this.rdOpen.TabStop = true;
            this.rdOpen.Text = "呼吸";
            this.rdOpen.UseVisualStyleBackColor = false;
            this.rdOpen.Visible = false;
            this.rdOpen.CheckedChanged += new System.EventHandler(this.rdOpen_CheckedChanged);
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
            this.plColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(48)))), ((int)(((byte)(80)))));
            this.plColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plColor.Controls.Add(this.picEight);
            this.plColor.Controls.Add(this.picSeven);
            this.plColor.Controls.Add(this.picSix);
            this.plColor.Controls.Add(this.picFive);
            this.plColor.Controls.Add(this.picTwo);
            this.plColor.Controls.Add(this.picFour);
            this.plColor.Controls.Add(this.picThree);
            this.plColor.Controls.Add(this.picOne);
            this.plColor.Location = new System.Drawing.Point(29, 385);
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
            this.picSix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(22)))), ((int)(((byte)(140)))));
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
            this.picFive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(58)))), ((int)(((byte)(143)))));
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
            this.picTwo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(241)))), ((int)(((byte)(1)))));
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
            this.picFour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(183)))), ((int)(((byte)(206)))));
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
            this.picThree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(198)))), ((int)(((byte)(62)))));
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
            // ropenLed
            // 
            this.ropenLed.BackColor = System.Drawing.Color.Transparent;
            this.ropenLed.Checked = true;
            this.ropenLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ropenLed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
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
            this.rdClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.rdClose.Location = new System.Drawing.Point(186, 3);
            this.rdClose.Name = "rdClose";
            this.rdClose.Size = new System.Drawing.Size(49, 19);
            this.rdClose.TabIndex = 82;
            this.rdClose.Text = "关闭";
            this.rdClose.UseVisualStyleBackColor = false;
            // 
            // labLed
            // 
            this.labLed.BackColor = System.Drawing.Color.Transparent;
            this.labLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labLed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labLed.Location = new System.Drawing.Point(3, 3);
            this.labLed.Name = "labLed";
            this.labLed.Size = new System.Drawing.Size(109, 18);
            this.labLed.TabIndex = 83;
            this.labLed.Text = "背光灯";
            this.labLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdWheelClose
            // 
            this.rdWheelClose.BackColor = System.Drawing.Color.Transparent;
            this.rdWheelClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdWheelClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.rdWheelClose.Location = new System.Drawing.Point(186, 4);
            this.rdWheelClose.Name = "rdWheelClose";
            this.rdWheelClose.Size = new System.Drawing.Size(49, 19);
            this.rdWheelClose.TabIndex = 87;
            this.rdWheelClose.Text = "关闭";
            this.rdWheelClose.UseVisualStyleBackColor = false;
            // 
            // labWheelLed
            // 
            this.labWheelLed.BackColor = System.Drawing.Color.Transparent;
            this.labWheelLed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labWheelLed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.labWheelLed.Location = new System.Drawing.Point(8, 4);
            this.labWheelLed.Name = "labWheelLed";
            this.labWheelLed.Size = new System.Drawing.Size(109, 19);
            this.labWheelLed.TabIndex = 85;
            this.labWheelLed.Text = "滚轮灯";
            this.labWheelLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdWheelOpen
            // 
            this.rdWheelOpen.BackColor = System.Drawing.Color.Transparent;
            this.rdWheelOpen.Checked = true;
            this.rdWheelOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdWheelOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(209)))));
            this.rdWheelOpen.Location = new System.Drawing.Point(130, 4);
            this.rdWheelOpen.Name = "rdWheelOpen";
            this.rdWheelOpen.Size = new System.Drawing.Size(43, 19);
            this.rdWheelOpen.TabIndex = 86;
            this.rdWheelOpen.TabStop = true;
            this.rdWheelOpen.Text = "开";
            this.rdWheelOpen.UseVisualStyleBackColor = false;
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
            this.plMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(48)))), ((int)(((byte)(80)))));
            this.plMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plMain.Controls.Add(this.ropenLed);
            this.plMain.Controls.Add(this.rdClose);
            this.plMain.Controls.Add(this.labLed);
            this.plMain.Location = new System.Drawing.Point(29, 318);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(244, 28);
            this.plMain.TabIndex = 89;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(48)))), ((int)(((byte)(80)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.labWheelLed);
            this.panel2.Controls.Add(this.rdWheelOpen);
            this.panel2.Controls.Add(this.rdWheelClose);
            this.panel2.Location = new System.Drawing.Point(29, 345);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(244, 28);
            this.panel2.TabIndex = 90;
            // 
            // LightSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::ELTEDEX.Properties.Resources.LEDForm_中文新;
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
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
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
            this.plMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
