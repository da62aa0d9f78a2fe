/*
 * A borderless dialog lets the user pick one of seven color swatches for one slot and writes the
 * chosen index into the shared FrmMain.FrmMy._myHid object. The two-argument constructor records
 * the slot number (SelectDPILv, 1 to 4) and the owning SetupForm. Load reads that slot's stored
 * index, enlarges the matching swatch and keeps it as the current choice. Clicking a swatch moves
 * the enlargement and takes the new index from its Tag. Ok stores the index in Color1 to Color4,
 * calls SetLightData on the setup form and closes; Cancel and the close button just close.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using ControlExs;
using ELTEDEX.Properties;
using System.Drawing;

namespace ELTEDEX.MainTabParts
{
    public partial class LEDSetForm : Form
    {
        public Common _myCommon = new Common();
        public SetupForm MySetupForm;
        /// <summary>
        /// Picks which of Color1 to Color4 is read in Load and written on Ok; a value outside 1 to
        /// 4 matches no case, so nothing is preselected or saved.
        /// </summary>
        public Int32 SelectDPILv = 0;
        /// <summary>
        /// The swatch currently drawn at 22×22; Load sets it before any click, and
        /// PicColor_MouseDown compares each click against it.
        /// </summary>
        public PictureBox piccolorEx = null;
        /// <summary>
        /// Index 1 to 7 written back on Ok; starts at 1 and is replaced by the stored value in
        /// Load.
        /// </summary>
        Byte CurLEDIndex = 1;
        public LEDSetForm()
        {
            InitializeComponent();
        }
        public LEDSetForm(Int32 DPILv, SetupForm _MySetupForm)
        {
            InitializeComponent();
            this.MySetupForm = _MySetupForm;
            this.SelectDPILv = DPILv;
        }

        private void LEDSetForm_Load(object sender, EventArgs e)
        {
            // Shapes the window from the background bitmap before marking the stored color.
            BitmapRegion.CreateControlRegion(this, new Bitmap(ELTEDEX.Properties.Resources.LEDForm)); switch (this.SelectDPILv)
            {
                case 1:
                    this.piccolorEx = choseColor(FrmMain.FrmMy._myHid.Color1); this.CurLEDIndex = FrmMain.FrmMy._myHid.Color1;
                    break;
                case 2:
                    this.piccolorEx = choseColor(FrmMain.FrmMy._myHid.Color2); this.CurLEDIndex = FrmMain.FrmMy._myHid.Color2;
                    break;
                case 3:
                    this.piccolorEx = choseColor(FrmMain.FrmMy._myHid.Color3); this.CurLEDIndex = FrmMain.FrmMy._myHid.Color3;
                    break;
                case 4:
                    this.piccolorEx = choseColor(FrmMain.FrmMy._myHid.Color4); this.CurLEDIndex = FrmMain.FrmMy._myHid.Color4;
                    break;
            }
        }

        /// <summary>
        /// Enlarges the swatch for index 1 to 7 from 18×18 to 22×22 and returns it; any other index
        /// returns null.
        /// </summary>
        public PictureBox choseColor(Int32 ColorIndex)
        {
            PictureBox _SelectpicColor = null;
            switch (ColorIndex)
            {
                case 1:
                    _SelectpicColor = picOne;
                    _SelectpicColor.Size = new Size(22, 22);
                    break;
                case 2:
                    _SelectpicColor = picTwo;
                    _SelectpicColor.Size = new Size(22, 22);
                    break;
                case 3:
                    _SelectpicColor = picThree;
                    _SelectpicColor.Size = new Size(22, 22);
                    break;
                case 4:
                    _SelectpicColor = picFour;
                    _SelectpicColor.Size = new Size(22, 22);
                    break;
                case 5:
                    _SelectpicColor = picFive;
                    _SelectpicColor.Size = new Size(22, 22);
                    break;
                case 6:
                    _SelectpicColor = picSix;
                    _SelectpicColor.Size = new Size(22, 22);
                    break;
                case 7:
                    _SelectpicColor = picSeven;
                    _SelectpicColor.Size = new Size(22, 22);
                    break;
            }
            return _SelectpicColor;
        }


        private void LEDSetForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no title bar, so a mouse press on it passes the window handle to
            // MoveForm.
            _myCommon.MoveForm(Handle);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching _myHid, so the stored color stays as it was.
            this.Close();
        }

        public void PicColor_MouseDown(object sender, MouseEventArgs e)
        {
            this.piccolor = sender as PictureBoxEx;
            // Clicking the already selected swatch changes nothing. Example: piccolorEx is picOne
            // and picThree is clicked, so picOne returns to 18×18, CurLEDIndex becomes 3 from Tag
            // "3", and picThree grows to 22×22.
            if (this.piccolorEx.Name != piccolor.Name)
            {
                this.piccolorEx.Size = new Size(18, 18);
                CurLEDIndex = Convert.ToByte(piccolor.Tag);
                this.piccolor.Size = new Size(22, 22);
                this.piccolorEx = piccolor;
            }
        }


        private void btnSure_Click(object sender, EventArgs e)
        {
            switch (this.SelectDPILv)
            {
                case 1:
                    FrmMain.FrmMy._myHid.Color1 = CurLEDIndex;
                    break;
                case 2:
                    FrmMain.FrmMy._myHid.Color2 = CurLEDIndex;
                    break;
                case 3:
                    FrmMain.FrmMy._myHid.Color3 = CurLEDIndex;
                    break;
                case 4:
                    FrmMain.FrmMy._myHid.Color4 = CurLEDIndex;
                    break;
            }
            // Runs after the Color field is updated, so SetLightData sees the new index.
            MySetupForm.SetLightData();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
