/*
 * A borderless dialog that switches a mouse's backlight and wheel light on or off and sends the
 * result to the device through FrmMain.FrmMy._myHid. The extended constructor maps the current
 * states and mouse type onto the radio buttons and shows or hides panels per model. On confirm,
 * btnSure_Click stores the chosen states, SetLightData builds an 8-byte report and sends it, and
 * for MouseG200 it also refreshes the command form's picture and persists to XML through SaveData.
 * _mycommandFrm must be assigned before the dialog closes or a swatch is clicked, because those
 * paths dereference it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ControlExs;
using ELTEDEX.Properties;
using HIDClass;
namespace ELTEDEX
{
    public partial class LightSet : Form
    {        
        /// <summary>
        /// Only used by LightSet_MouseDown, which hands it the window handle.
        /// </summary>
        private Common _myCommon = new Common();

        #region 公共属性

        /// <summary>
        /// Owning command form; PicColor_MouseDown, SaveData, SetLightData and LightSet_FormClosing
        /// all dereference it without a null check.
        /// </summary>
        private CommandForm _commandFrm;
        public CommandForm _mycommandFrm
        {
            get { return _commandFrm; }
            set { _commandFrm = value; }
        }

        /// <summary>
        /// Holds the raw CurLedOpen from the constructor; SetLightData overwrites its copy of this
        /// value from the radio buttons on MouseG200 and ignores it on MouseG61.
        /// </summary>
        public byte led = 0x00;
        XmlRW _myxml = new XmlRW();

        #endregion
        /// <summary>
        /// Currently enlarged swatch, kept so the next click can shrink it back to 18x18 and a
        /// repeat click on the same swatch does nothing.
        /// </summary>
        private PictureBox piccolorEx=null;
        /// <summary>
        /// Colour index 1 to 8, taken from the clicked swatch's Tag.
        /// </summary>
        byte CurLEDIndex = 0x01;
        int CurLedOpen = 0;
        int CurLedWheelOpen = 0;
        #region 构造函数

        public LightSet()
        {
            InitializeComponent();
            SetFrmStyle();
        }

        ~LightSet()
        {
           
        }

        #endregion

        private void SetFrmStyle()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);//双缓冲
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    // Adds WS_EX_COMPOSITED outside the designer so Windows double-buffers the
                    // form together with its transparent child controls, which reduces flicker
                    // when they repaint.
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }

        /// <summary>
        /// Any value other than 0 or 1 matches no case and leaves the designer defaults (ropenLed
        /// and rdWheelOpen checked).
        /// </summary>
        public LightSet(byte curcolorindex, byte curledopen,byte curledwheelopen, HIDClass.MyHID.MouseType _mouseType):this()
        {
            CurLedOpen = curledopen;
            CurLedWheelOpen = curledwheelopen;
            CurLEDIndex = curcolorindex;

            // MouseG61 reads the backlight flag the other way round: 1 checks ropenLed, while
            // every other type checks rdClose for 1.
            if (_mouseType == MyHID.MouseType.MouseG61)
            {
                switch (CurLedOpen)
                {
                    case 0:
                        rdClose.Checked = true;
                        break;
                    case 1:
                        ropenLed.Checked = true;
                        break;
                }
            } 
            else
            {
                switch (CurLedOpen)
                {
                    case 0:
                        ropenLed.Checked = true;
                        break;
                    case 1:
                        rdClose.Checked = true;
                        break;
                }
            }
            led=(byte)CurLedOpen;
            // Wheel flag 0 means on and 1 means off for all mouse types.
            switch (CurLedWheelOpen)
            {
                case 0:
                    rdWheelOpen.Checked=true;
                    rdWheelClose.Checked = false;
                    break;
                case 1:
                    rdWheelOpen.Checked = false;
                    rdWheelClose.Checked = true;
                    break;
            }
            BoolShowSevenColor(_mouseType);
        }

        /// <summary>
        /// Localized texts and fonts are applied first; then the window region is built from a new
        /// Bitmap copy of the LEDForm background resource.
        /// </summary>
        private void LightSet_Load(object sender, EventArgs e)
        {
            SetLanguage();            
            BitmapRegion.CreateControlRegion(this, new Bitmap(Resources.LEDForm));
        }

        /// <summary>
        /// MouseG200 shows the wheel row, while MouseG61 hides it and moves plColor up into that
        /// slot at y=371; other types keep the designer layout. plColor stays hidden in both cases.
        /// </summary>
        public void BoolShowSevenColor(MyHID.MouseType _mouseType)
        {
            if (_mouseType == MyHID.MouseType.MouseG200)
            {
                plColor.Visible = false;
                panel2.Visible = true;
                plColor.Location = new Point(30, 401);
            }
            else if (_mouseType == MyHID.MouseType.MouseG61)
            {
                plColor.Visible = false;              
                panel2.Visible = false;
                plColor.Location = new Point(30, 371);
            }
        }

        public void SetCurLEDColor(int curledindex)
        {
          
        }


        private void rdOpen_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Couples the wheel light to the backlight: backlight off forces wheel off, backlight on
        /// forces wheel on and disables the wheel-off choice.
        /// </summary>
        public void checkWheel()
        {
            if (rdClose.Checked)
            {
                rdWheelClose.Checked = true;
                rdWheelClose.Enabled = true;
                rdWheelOpen.Checked = false;
            }
            else
            {
                rdWheelClose.Checked =false;
                rdWheelClose.Enabled = false;
                rdWheelOpen.Checked = true;
            }
        }

        private void PicColor_MouseDown(object sender, MouseEventArgs e)
        {
            // rdOpen is checked by default in the designer but hidden, so this gate passes unless
            // code elsewhere unchecks it.
            if (rdOpen.Checked)
            {
                PictureBoxEx piccolor = sender as PictureBoxEx;
                if (piccolorEx == null || piccolorEx.Name != piccolor.Name)
                {
                    if (piccolorEx != null)
                        piccolorEx.Size = new Size(18, 18);
                    // Tag holds a digit string, e.g. picThree's "3" becomes byte 3; the index is
                    // also pushed to the command form's picGif.Tag.
                    CurLEDIndex = Convert.ToByte(piccolor.Tag);
                    _mycommandFrm.picGif.Tag = CurLEDIndex;
                    piccolor.Size = new Size(22, 22);
                    SetLightColor();
                    piccolorEx = piccolor;
                }
            }
        }

        /// <summary>
        /// Uses the same seven-colour images whatever CurLEDIndex is.
        /// </summary>
        private void SetLightColor()
        {
            LeftLight.NormalImage = Resources.LeftLightSeven;
            RightLight.NormalImage = Resources.RightLightSeven;
        }


        #region 按钮

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Stored flags use 0 for on and 1 for off, e.g. ropenLed checked gives CurLEDOpen 0;
        /// SetLightData may overwrite both values right after.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (ropenLed.Checked)
            {
                FrmMain.FrmMy._myHid.CurLEDOpen = 0x00;
            }
            else
            {
                FrmMain.FrmMy._myHid.CurLEDOpen = 0x01;
            }          
           
            if (rdWheelOpen.Checked)
            {
                FrmMain.FrmMy._myHid.CurLEDWheelOpen = 0x00;
            }
            else
            {
                FrmMain.FrmMy._myHid.CurLEDWheelOpen = 0x01;
            }          
           
            // Placeholder only; SetLightData derives the real wheel byte from the radio buttons on
            // MouseG200.
            byte wheelopen = 0;
            SetLightData(led, wheelopen);
            Close();
        }

        /// <summary>
        /// Both parameters are recomputed from the radio buttons; here an enabled backlight becomes
        /// 0x08, and the XML entry receives that byte plus CurLedWheelOpen as 0 for on or 1 for
        /// off.
        /// </summary>
        private void SaveData(byte led,byte wheelopen)
        {
            
            if (ropenLed.Checked)
                led =0x08;
            else
                led = 0x00;

            if (rdWheelOpen.Checked)
                wheelopen = 0x00;
            if (rdWheelClose.Checked)
                wheelopen = 0x01;

            CurLedWheelOpen = rdWheelOpen.Checked ? 0 : 1;

            _myxml.EditLED(_mycommandFrm.m_sSeltCogDir, led, CurLedWheelOpen);
        }

        /// <summary>
        /// Runs on every close path (confirm, cancel and close button) and clears the owner's
        /// LightSetFrm reference.
        /// </summary>
        private void LightSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            _mycommandFrm.LightSetFrm = null;
        }

        private void SetLightData(byte led,byte wheelopen)
        {
            byte[] bOut = null;
            if (FrmMain.FrmMy._myHid.mouseType == MyHID.MouseType.MouseG200)
            {
                // On this model 0x00 means backlight on and 0x08 means off.
                if (ropenLed.Checked)
                    led = 0x00;
                else
                    led = 0x08;


                if (rdWheelOpen.Checked)
                    wheelopen = 0x00;
                if (rdWheelClose.Checked)
                    wheelopen = 0x01;

                // Example: backlight off and wheel off give {06,CD,08,08,08,01,00,00}; the
                // backlight byte is sent twice.
                bOut = new byte[]
                {
                   0x06,0xCD,0x08,led, led,wheelopen, 0x00,0x00
                };
                FrmMain.FrmMy._myHid.SetDataOut(bOut);
                // Converts the report byte back to a flag, so 0x08 stores 1 and 0x00 stores 0.
                FrmMain.FrmMy._myHid.CurLEDOpen = Convert.ToByte(led == 0x08 ? 0x01 : 0x00);
                FrmMain.FrmMy._myHid.CurLEDWheelOpen = wheelopen;
                _mycommandFrm.SetLightPic(FrmMain.FrmMy._myHid.lightType);
                SaveData(led, wheelopen);
            }
            else if (FrmMain.FrmMy._myHid.mouseType == MyHID.MouseType.MouseG61)
            {
                // MouseG61 uses 1 for on, the reverse of btnSure_Click's flag, and follows the
                // state with the four stored colour bytes.
                int _ledstate = 0;
                if (ropenLed.Checked)
                {
                    _ledstate = 1;
                }
                bOut = new byte[]
                {
                   0x06,0xCD,0x08,(byte)_ledstate, FrmMain.FrmMy._myHid.Color1,FrmMain.FrmMy._myHid.Color2, FrmMain.FrmMy._myHid.Color3,FrmMain.FrmMy._myHid.Color4
                };
                FrmMain.FrmMy._myHid.CurLEDOpen = (byte)_ledstate;
                // The report goes out only when all four colour bytes are non-zero, but CurLEDOpen
                // has already been updated either way.
                if (FrmMain.FrmMy._myHid.Color1 != 0 && FrmMain.FrmMy._myHid.Color2 != 0 && FrmMain.FrmMy._myHid.Color3 != 0 && FrmMain.FrmMy._myHid.Color4 != 0)
                {
                    FrmMain.FrmMy._myHid.SetDataOut(bOut);
                }
            }
        }
        #endregion

        private void LightSet_MouseDown(object sender, MouseEventArgs e)
        {
            _myCommon.MoveForm(this.Handle);
        }

        /// <summary>
        /// Applies the chosen face with GDI charset 134, matching the designer fonts; rdOpen only
        /// has its text reset here.
        /// </summary>
        private void SetFont(float fontSize,string fontName)
        {
            this.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));           
            picOne.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            picTwo.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            picThree.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            picFour.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            picFive.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            picSix.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            picSeven.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            picEight.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            labLed.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ropenLed.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rdClose.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rdOpen.Text = "呼吸";
            labWheelLed.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rdWheelOpen.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rdWheelClose.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnSure.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnCancel.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        }

        /// <summary>
        /// Entries 162 and 163 label both on/off pairs; SetFont runs last so the new fonts apply to
        /// the newly set texts.
        /// </summary>
        private void SetLanguage()
        { 
            picOne.ToolTipText = FrmMain.FrmMy.liCurrentLan[152];
            picTwo.ToolTipText = FrmMain.FrmMy.liCurrentLan[153];
            picThree.ToolTipText = FrmMain.FrmMy.liCurrentLan[154];
            picFour.ToolTipText = FrmMain.FrmMy.liCurrentLan[155];
            picFive.ToolTipText = FrmMain.FrmMy.liCurrentLan[156];
            picSix.ToolTipText = FrmMain.FrmMy.liCurrentLan[157];
            picSeven.ToolTipText = FrmMain.FrmMy.liCurrentLan[158];
            picEight.ToolTipText = FrmMain.FrmMy.liCurrentLan[159];
            labLed.Text = FrmMain.FrmMy.liCurrentLan[160];
            ropenLed.Text = FrmMain.FrmMy.liCurrentLan[162];
            rdClose.Text = FrmMain.FrmMy.liCurrentLan[163];
            labWheelLed.Text = FrmMain.FrmMy.liCurrentLan[161];
            rdWheelOpen.Text = FrmMain.FrmMy.liCurrentLan[162];
            rdWheelClose.Text = FrmMain.FrmMy.liCurrentLan[163];
            btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
            btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];
            SetFont(FrmMain.FrmMy.FontSize,FrmMain.FrmMy.FontName);
        }
    }
}
