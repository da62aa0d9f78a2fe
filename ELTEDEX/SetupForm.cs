/*
 * A WinForms page that edits mouse settings: wheel scroll lines or page mode, pointer speed,
 * double-click speed, four DPI levels, report rate and a sensor height with an on/off switch. Most
 * values live in the 32-slot _setupData array. Initdata fills it from the main form's key data and
 * LoadCurSetup fills it from a config file; both then push the values into the controls. After
 * that, control event handlers write user changes back into the array. The DPI level, report rate
 * and page mode are kept on FrmMain.FrmMy and its _myHid instead, so this page and the main form
 * share that state. For the wheel lines, the text box is the single source: the bar, the arrows
 * and the repeat timer all change its text, and textBox_TextChanged validates it and re-syncs the
 * bar and slot 15.
 */
namespace ELTEDEX
{
	using CSharpWin;
	using ControlExs;
	using HIDClass;
	using ELTEDEX.Properties;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text.RegularExpressions;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// Ties the settings controls to the slot array and to the main form's shared fields; handlers
	/// fire on assignment as well as on user input, so loading values also runs them.
	/// </summary>
	public class SetupForm : UserControl
	{
		/// <summary>
		/// Win32 SystemParametersInfo action code for reading the wheel scroll line count.
		/// </summary>
		public const int SPI_GETWHEELSCROLLLINES = 104;
		private IContainer components;
		private QQCheckBox chkPage;
		private Label labWheel;
		private TrackBarEx trackBarWheel;
		private Label labPointFast;
		private Label labPointSlow;
		private TrackBarEx trackBarWinPt;
		private TrackBarEx trackBarDClick;
		private Label labdcSlow;
		private Label labdcFast;
		private PictureBox picClickTest;
		private ImageButton btnReset;
		private PanelEx panelWheel;
		private QQRadioButton RbtWheelOff;
		private QQRadioButton RbtWheelON;
		private Label labWinPt;
		private Label labDClick;
		private Label labWheelMode;
		private Label labDPI;
		public QQCheckBox chkdpi1;
		public QQCheckBox chkdpi2;
		public QQCheckBox chkdpi3;
		private PanelEx plNumber;
		private PictureBoxEx picDown;
		private PictureBoxEx picUp;
		public TextBox textBox;
		private Label labAPage;
		private Label labOne;
		private Label labTwo;
		private Label labThree;
		public TrackBarEx trackBardpi;
		public TrackBarEx trackBardpi1;
		private Label labFour;
		private Label labFive;
		public QQCheckBox chkdpi4;
		public QQCheckBox chkdpi5;
		private Label labRPRate;
		private QQRadioButton chkRPRateFour;
		private QQRadioButton chkRPRateThree;
		private QQRadioButton chkRPRateOne;
		private PictureBox pictBack;
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// Next picture in the double-click test cycle, 0 to 2; reset to 0 whenever settings are
		/// loaded.
		/// </summary>
		private int testbmp;
		/// <summary>
		/// Handed out by reference through SetupData, so callers read and write the same slots the
		/// handlers update; replacing it through the setter redirects all later writes.
		/// </summary>
		public int[] _setupData = new int[0x20];
		/// <summary>
		/// Set by the arrow MouseDown handlers and read by timer_Tick.
		/// </summary>
		private int stepDirection;
		/// <summary>
		/// Last text of textBox that passed validation; restored whenever new input is rejected.
		/// </summary>
		private string lastText = string.Empty;
		private QQRadioButton chkRPRateTwo;
		private Label label4;
		private Label label2;
		private TrackBarEx trackBarSensorHeight;
		private QQCheckBox qqCheckOPenheight;
		/// <summary>
		/// Set to the default line count by RestoreSetupDefault.
		/// </summary>
		public int WheelValue;
		public int DoubleClick;
		/// <summary>
		/// Counts 1 ms sleeps of the arrow wait thread; reset to 0 when that thread ends.
		/// </summary>
		private int count;
		/// <summary>
		/// Parsed from the pressed arrow's Tag; both arrows carry "1", and steps happen only while
		/// it is 1.
		/// </summary>
		private int flagbtn;
		private Common _myCommon = new Common();
		private XmlRW _myXml = new XmlRW();
		private string DoubleClickImgDir = string.Empty;
		private string TargetDir = string.Empty;
		private string OriginalDir = string.Empty;
		/// <summary>
		/// Tracks the selected DPI box so the next click can uncheck it; it starts as a box that is
		/// not on the form, until SetDPI or a click replaces it.
		/// </summary>
		public CheckBox checkdpiEx = new CheckBox();
		/// <summary>
		/// Cleared by MouseUp and MouseLeave to end the wait loop of the arrow thread.
		/// </summary>
		private bool CanAdd = true;
		private const int DPIVALUE = 50;

		public SetupForm()
		{
			// FrmMain.FrmMy and its commandFrm must already exist, because Initdata reads their
			// key data.
			this.InitializeComponent();
			this.SetFrmStyle();
			// Initdata assigns control values, so it must run after InitializeComponent has
			// created the controls.
			this.Initdata(FrmMain.FrmMy.commandFrm._conKeyVar);
		}

		~SetupForm()
		{
		}

		/// <summary>
		/// UserPaint with AllPaintingInWmPaint and double buffering draws each frame in one pass
		/// off screen.
		/// </summary>
		private void SetFrmStyle()
		{
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		}

		/// <summary>
		/// Texts and fonts come from the main form's current language list at Load, not in the
		/// constructor.
		/// </summary>
		private void SetupForm_Load(object sender, EventArgs e)
		{
			this.SetLanguage();
		}

		private void SetupForm_MouseDown(object sender, MouseEventArgs e)
		{
			// pictBack fills the control and forwards MouseDown here, so dragging anywhere on the
			// page moves the main window.
			this._myCommon.MoveForm(FrmMain.FrmMy.Handle);
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			this.RestoreSetupDefault();
		}

		private void chkdpi_Click(object sender, EventArgs e)
		{
			// Rereads the current mouse mode from the selected config folder before the level
			// changes.
			this._myXml.ReadCurMouseMode(FrmMain.FrmMy.commandFrm.m_sSeltCogDir);
			CheckBox box = sender as CheckBox;
			// chkdpi5 carries tag 4, giving level 5, which no case below handles; SetDPI keeps
			// that box hidden.
			byte index = Convert.ToByte(box.Tag);
			// Tags 0 to 3 become levels 1 to 4; the level is 1-based everywhere it is stored.
			index = (byte)(index + 1);
			// Boxes are compared by Name to tell a new selection from a click on the current one.
			if (this.checkdpiEx.Name != box.Name)
			{
				// Clears the previous selection so that one DPI box stays checked.
				this.checkdpiEx.Checked = false;
				FrmMain.FrmMy.m_bdpilevel = index;
				switch (index)
				{
				case 1:
					this.checkdpiEx = this.chkdpi1;
					FrmMain.FrmMy.m_bdpilevel = 1;
					FrmMain.FrmMy._myHid.CurDPILevel = 1;
					// The box text goes back to a bar step through type 2; for example "1000"
					// gives step 4.
					this.trackBardpi1.Value = this.DPIdataConvert(Convert.ToInt32(this.chkdpi1.Text), 2);
					break;

				case 2:
					this.checkdpiEx = this.chkdpi2;
					FrmMain.FrmMy.m_bdpilevel = 2;
					FrmMain.FrmMy._myHid.CurDPILevel = 2;
					this.trackBardpi1.Value = this.DPIdataConvert(Convert.ToInt32(this.chkdpi2.Text), 2);
					break;

				case 3:
					this.checkdpiEx = this.chkdpi3;
					FrmMain.FrmMy.m_bdpilevel = 3;
					FrmMain.FrmMy._myHid.CurDPILevel = 3;
					this.trackBardpi1.Value = this.DPIdataConvert(Convert.ToInt32(this.chkdpi3.Text), 2);
					break;

				case 4:
					this.checkdpiEx = this.chkdpi4;
					FrmMain.FrmMy.m_bdpilevel = 4;
					FrmMain.FrmMy._myHid.CurDPILevel = 4;
					this.trackBardpi1.Value = this.DPIdataConvert(Convert.ToInt32(this.chkdpi4.Text), 2);
					break;
				}
			}
			else
			{
				// Clicking the selected box toggles it off; checking it again keeps one level
				// always selected.
				box.Checked = true;
			}
		}

		private void chkPage_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkPage.Checked)
			{
				// Page mode scrolls a whole page, so the line controls are disabled and wheelvalue
				// records the mode as 1.
				this.trackBarWheel.Enabled = false;
				this.textBox.Enabled = false;
				this.picUp.Enabled = false;
				this.picDown.Enabled = false;
				FrmMain.FrmMy.wheelvalue = 1;
			}
			else
			{
				this.trackBarWheel.Enabled = true;
				this.textBox.Enabled = true;
				this.picUp.Enabled = true;
				this.picDown.Enabled = true;
				FrmMain.FrmMy.wheelvalue = 0;
			}
		}

		/// <summary>
		/// The radio's Tag string, 1 to 4, becomes the rate code kept on the main form.
		/// </summary>
		private void chkRPRate_Click(object sender, EventArgs e)
		{
			QQRadioButton button = sender as QQRadioButton;
			FrmMain.FrmMy.m_brprate = Convert.ToByte(button.Tag);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Type 1 maps a step (1 to 10) to DPI: 4 gives 1000, 10 gives 4000. Type 2 reverses it.
		/// Type 3 maps a stored code to a step and type 4 maps a code to DPI; in both, code 0
		/// stands for step 10 (4000). Unmatched input returns 0.
		/// </summary>
		private int DPIdataConvert(int Setupdata, int Type)
		{
			// Type 3 only remaps code 0; codes 1 to 9 pass through as the same step number.
			switch (Type)
			{
				case 1:
					switch (Setupdata)
					{
						case 1:
							return 250;

						case 2:
							return 500;

						case 3:
							return 750;

						case 4:
							return 0x3e8;

						case 5:
							return 0x4e2;

						case 6:
							return 0x5dc;

						case 7:
							return 0x6d6;

						case 8:
							return 0x7d0;

						case 9:
							return 0xbb8;

						case 10:
							return 0xfa0;
					}
					break;

				case 2:
					switch (Setupdata)
					{
						case 250:
							return 1;

						case 500:
							return 2;

						case 750:
							return 3;

						case 0x3e8:
							return 4;

						case 0x4e2:
							return 5;

						case 0x5dc:
							return 6;

						case 0x6d6:
							return 7;

						case 0x7d0:
							return 8;

						case 0xbb8:
							return 9;

						case 0xfa0:
							return 10;
					}
					break;

				case 3:
					switch (Setupdata)
					{
						case 0:
							return 10;

						case 1:
							return 1;

						case 2:
							return 2;

						case 3:
							return 3;

						case 4:
							return 4;

						case 5:
							return 5;

						case 6:
							return 6;

						case 7:
							return 7;

						case 8:
							return 8;

						case 9:
							return 9;
					}
					break;

				case 4:
					switch (Setupdata)
					{
						case 0:
							return 0xfa0;

						case 1:
							return 250;

						case 2:
							return 500;

						case 3:
							return 750;

						case 4:
							return 0x3e8;

						case 5:
							return 0x4e2;

						case 6:
							return 0x5dc;

						case 7:
							return 0x6d6;

						case 8:
							return 0x7d0;

						case 9:
							return 0xbb8;
					}
					break;
			}
			// Unknown types and unlisted values end here; for example type 2 with 1200 gives 0.
			return 0;
		}

		/// <summary>
		/// Builds and places every child control and hooks the event handlers. The Tag strings set
		/// here are what chkdpi_Click, chkRPRate_Click and the arrow handlers parse.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager manager = new ComponentResourceManager(typeof(SetupForm)); 
			TrackBarColorTable table = new TrackBarColorTable();
			TrackBarColorTable table2 = new TrackBarColorTable();
			TrackBarColorTable table3 = new TrackBarColorTable();
			TrackBarColorTable table4 = new TrackBarColorTable();
			TrackBarColorTable table5 = new TrackBarColorTable();
			TrackBarColorTable table6 = new TrackBarColorTable();
			this.labWheel = new Label();
			this.labPointFast = new Label();
			this.labPointSlow = new Label();
			this.labdcSlow = new Label();
			this.labdcFast = new Label();
			this.picClickTest = new PictureBox();
			this.labWinPt = new Label();
			this.labDClick = new Label();
			this.labWheelMode = new Label();
			this.labDPI = new Label();
			this.labAPage = new Label();
			this.labOne = new Label();
			this.labTwo = new Label();
			this.labThree = new Label();
			this.labFour = new Label();
			this.labFive = new Label();
			this.labRPRate = new Label();
			this.pictBack = new PictureBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.chkRPRateFour = new QQRadioButton();
			this.chkRPRateThree = new QQRadioButton();
			this.chkRPRateTwo = new QQRadioButton();
			this.chkRPRateOne = new QQRadioButton();
			this.chkdpi5 = new QQCheckBox();
			this.chkdpi4 = new QQCheckBox();
			this.plNumber = new PanelEx();
			this.textBox = new TextBox();
			this.picDown = new PictureBoxEx();
			this.picUp = new PictureBoxEx();
			this.chkdpi3 = new QQCheckBox();
			this.chkdpi2 = new QQCheckBox();
			this.chkdpi1 = new QQCheckBox();
			this.panelWheel = new PanelEx();
			this.RbtWheelOff = new QQRadioButton();
			this.RbtWheelON = new QQRadioButton();
			this.btnReset = new ImageButton();
			this.trackBarDClick = new TrackBarEx();
			this.trackBarWinPt = new TrackBarEx();
			this.chkPage = new QQCheckBox();
			this.trackBarWheel = new TrackBarEx();
			this.trackBardpi1 = new TrackBarEx();
			this.trackBardpi = new TrackBarEx();
			this.label4 = new Label();
			this.label2 = new Label();
			this.trackBarSensorHeight = new TrackBarEx();
			this.qqCheckOPenheight = new QQCheckBox();
			((ISupportInitialize)this.picClickTest).BeginInit();
			((ISupportInitialize)this.pictBack).BeginInit();
			this.plNumber.SuspendLayout();
			((ISupportInitialize)this.picDown).BeginInit();
			((ISupportInitialize)this.picUp).BeginInit();
			this.panelWheel.SuspendLayout();
			((ISupportInitialize)this.btnReset).BeginInit();
			((ISupportInitialize)this.trackBarDClick).BeginInit();
			((ISupportInitialize)this.trackBarWinPt).BeginInit();
			((ISupportInitialize)this.trackBarWheel).BeginInit();
			((ISupportInitialize)this.trackBardpi1).BeginInit();
			((ISupportInitialize)this.trackBardpi).BeginInit();
			((ISupportInitialize)this.trackBarSensorHeight).BeginInit();
			base.SuspendLayout();
			this.labWheel.BackColor = Color.Transparent;
			this.labWheel.Font = new Font("宋体", 10f, FontStyle.Bold);
			this.labWheel.ForeColor = Color.White;
			this.labWheel.Location = new Point(15, 0x15);
			this.labWheel.Name = "labWheel";
			this.labWheel.Size = new Size(110, 90);
			this.labWheel.TabIndex = 0x77;
			this.labWheel.Text = "滚轮设置";
			this.labWheel.TextAlign = ContentAlignment.MiddleLeft;
			this.labPointFast.BackColor = Color.Transparent;
			this.labPointFast.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labPointFast.ForeColor = Color.White;
			this.labPointFast.Location = new Point(0x1a9, 0xa3);
			this.labPointFast.Name = "labPointFast";
			this.labPointFast.Size = new Size(0x37, 20);
			this.labPointFast.TabIndex = 0x7a;
			this.labPointFast.Text = "快";
			this.labPointFast.TextAlign = ContentAlignment.MiddleLeft;
			this.labPointSlow.BackColor = Color.Transparent;
			this.labPointSlow.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labPointSlow.ForeColor = Color.White;
			this.labPointSlow.Location = new Point(0x47, 0xa3);
			this.labPointSlow.Name = "labPointSlow";
			this.labPointSlow.Size = new Size(0x37, 20);
			this.labPointSlow.TabIndex = 0x79;
			this.labPointSlow.Text = "慢";
			this.labPointSlow.TextAlign = ContentAlignment.MiddleRight;
			this.labdcSlow.BackColor = Color.Transparent;
			this.labdcSlow.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labdcSlow.ForeColor = Color.White;
			this.labdcSlow.Location = new Point(0x1a9, 0x101);
			this.labdcSlow.Name = "labdcSlow";
			this.labdcSlow.Size = new Size(0x37, 20);
			this.labdcSlow.TabIndex = 0x7d;
			this.labdcSlow.Text = "慢";
			this.labdcSlow.TextAlign = ContentAlignment.MiddleLeft;
			this.labdcFast.BackColor = Color.Transparent;
			this.labdcFast.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labdcFast.ForeColor = Color.White;
			this.labdcFast.Location = new Point(0x47, 0x101);
			this.labdcFast.Name = "labdcFast";
			this.labdcFast.Size = new Size(0x37, 20);
			this.labdcFast.TabIndex = 0x7e;
			this.labdcFast.Text = "快";
			this.labdcFast.TextAlign = ContentAlignment.MiddleRight;
			this.picClickTest.BackColor = Color.Transparent;
			this.picClickTest.Image = Resources.DoubleClick1;
			this.picClickTest.Location = new Point(0x1f5, 0xf2);
			this.picClickTest.Name = "picClickTest";
			this.picClickTest.Size = new Size(0xed, 0x100);
			this.picClickTest.TabIndex = 0x7c;
			this.picClickTest.TabStop = false;
			this.picClickTest.DoubleClick += new EventHandler(this.picClickTest_DoubleClick);
			this.labWinPt.BackColor = Color.Transparent;
			this.labWinPt.Font = new Font("宋体", 10f, FontStyle.Bold);
			this.labWinPt.ForeColor = Color.White;
			this.labWinPt.Location = new Point(15, 0x8d);
			this.labWinPt.Name = "labWinPt";
			this.labWinPt.Size = new Size(0x5c, 30);
			this.labWinPt.TabIndex = 0x8d;
			this.labWinPt.Text = "指针设置";
			this.labWinPt.TextAlign = ContentAlignment.MiddleLeft;
			this.labDClick.BackColor = Color.Transparent;
			this.labDClick.Font = new Font("宋体", 10f, FontStyle.Bold);
			this.labDClick.ForeColor = Color.White;
			this.labDClick.Location = new Point(15, 0xe8);
			this.labDClick.Name = "labDClick";
			this.labDClick.Size = new Size(0x4f, 30);
			this.labDClick.TabIndex = 0x8e;
			this.labDClick.Text = "双击设置";
			this.labDClick.TextAlign = ContentAlignment.MiddleLeft;
			this.labWheelMode.BackColor = Color.Transparent;
			this.labWheelMode.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
			this.labWheelMode.ForeColor = Color.White;
			this.labWheelMode.Location = new Point(130, 20);
			this.labWheelMode.Name = "labWheelMode";
			this.labWheelMode.Size = new Size(0x67, 0x1e);
			this.labWheelMode.TabIndex = 0x72;
			this.labWheelMode.Text = "滚轮模式:";
			this.labWheelMode.TextAlign = ContentAlignment.MiddleLeft;
			this.labWheelMode.Visible = false;
			this.labDPI.BackColor = Color.Transparent;
			this.labDPI.Font = new Font("宋体", 10f, FontStyle.Bold);
			this.labDPI.ForeColor = Color.White;
			this.labDPI.Location = new Point(0x4f, 0x17a);
			this.labDPI.Name = "labDPI";
			this.labDPI.Size = new Size(0x5c, 0x18);
			this.labDPI.TabIndex = 0x8f;
			this.labDPI.Text = "DPI设置";
			this.labDPI.TextAlign = ContentAlignment.MiddleLeft;
			this.labAPage.BackColor = Color.Transparent;
			this.labAPage.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labAPage.ForeColor = Color.White;
			this.labAPage.Location = new Point(159, 0x56);
			this.labAPage.Name = "labAPage";
			this.labAPage.Size = new Size(0x130, 20);
			this.labAPage.TabIndex = 0x94;
			this.labAPage.Text = "一整页";
			this.labAPage.TextAlign = ContentAlignment.MiddleLeft;
			this.labOne.BackColor = Color.Transparent;
			this.labOne.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labOne.ForeColor = Color.White;
			this.labOne.Location = new Point(0x53, 0x19d);
			this.labOne.Name = "labOne";
			this.labOne.Size = new Size(0x47, 20);
			this.labOne.TabIndex = 0x95;
			this.labOne.Text = "第一档";
			this.labOne.TextAlign = ContentAlignment.MiddleLeft;
			this.labTwo.BackColor = Color.Transparent;
			this.labTwo.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labTwo.ForeColor = Color.White;
			this.labTwo.Location = new Point(0xa6, 0x19d);
			this.labTwo.Name = "labTwo";
			this.labTwo.Size = new Size(0x47, 20);
			this.labTwo.TabIndex = 150;
			this.labTwo.Text = "第二档";
			this.labTwo.TextAlign = ContentAlignment.MiddleLeft;
			this.labThree.BackColor = Color.Transparent;
			this.labThree.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labThree.ForeColor = Color.White;
			this.labThree.Location = new Point(0xf9, 0x19d);
			this.labThree.Name = "labThree";
			this.labThree.Size = new Size(0x47, 20);
			this.labThree.TabIndex = 0x97;
			this.labThree.Text = "第三档";
			this.labThree.TextAlign = ContentAlignment.MiddleLeft;
			this.labFour.BackColor = Color.Transparent;
			this.labFour.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labFour.ForeColor = Color.White;
			this.labFour.Location = new Point(0x14c, 0x19d);
			this.labFour.Name = "labFour";
			this.labFour.Size = new Size(0x47, 20);
			this.labFour.TabIndex = 0x9a;
			this.labFour.Text = "第四档";
			this.labFour.TextAlign = ContentAlignment.MiddleLeft;
			this.labFive.BackColor = Color.Transparent;
			this.labFive.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labFive.ForeColor = Color.White;
			this.labFive.Location = new Point(0x19f, 0x19d);
			this.labFive.Name = "labFive";
			this.labFive.Size = new Size(0x47, 20);
			this.labFive.TabIndex = 0x9b;
			this.labFive.Text = "第五档";
			this.labFive.TextAlign = ContentAlignment.MiddleLeft;
			this.labRPRate.BackColor = Color.Transparent;
			this.labRPRate.Font = new Font("宋体", 10f, FontStyle.Bold);
			this.labRPRate.ForeColor = Color.White;
			this.labRPRate.Location = new Point(0x266, 20);
			this.labRPRate.Name = "labRPRate";
			this.labRPRate.Size = new Size(0x87, 20);
			this.labRPRate.TabIndex = 0x9e;
			this.labRPRate.Text = "报告率设置";
			this.pictBack.BackgroundImageLayout = ImageLayout.None;
			this.pictBack.Dock = DockStyle.Fill;
			this.pictBack.Image = (Image)manager.GetObject("pictBack.Image");
			this.pictBack.InitialImage = (Image)manager.GetObject("pictBack.InitialImage");
			this.pictBack.Location = new Point(0, 0);
			this.pictBack.Name = "pictBack";
			this.pictBack.Size = new Size(0x2fd, 0x204);
			this.pictBack.TabIndex = 0xa2;
			this.pictBack.TabStop = false;
			this.pictBack.MouseDown += new MouseEventHandler(this.SetupForm_MouseDown);
			this.chkRPRateFour.BackColor = Color.Transparent;
			this.chkRPRateFour.Checked = true;
			this.chkRPRateFour.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkRPRateFour.Location = new Point(0x277, 150);
			this.chkRPRateFour.Name = "chkRPRateFour";
			this.chkRPRateFour.Size = new Size(0x6b, 0x15);
			this.chkRPRateFour.TabIndex = 0xa1;
			this.chkRPRateFour.TabStop = true;
			this.chkRPRateFour.Tag = "1";
			this.chkRPRateFour.Text = "1000Hz";
			this.chkRPRateFour.UseVisualStyleBackColor = false;
			this.chkRPRateFour.Click += new EventHandler(this.chkRPRate_Click);
			this.chkRPRateThree.BackColor = Color.Transparent;
			this.chkRPRateThree.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkRPRateThree.Location = new Point(0x277, 120);
			this.chkRPRateThree.Name = "chkRPRateThree";
			this.chkRPRateThree.Size = new Size(0x6b, 0x15);
			this.chkRPRateThree.TabIndex = 160;
			this.chkRPRateThree.Tag = "2";
			this.chkRPRateThree.Text = "500Hz";
			this.chkRPRateThree.UseVisualStyleBackColor = false;
			this.chkRPRateThree.Click += new EventHandler(this.chkRPRate_Click);
			this.chkRPRateTwo.BackColor = Color.Transparent;
			this.chkRPRateTwo.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkRPRateTwo.Location = new Point(0x277, 0x59);
			this.chkRPRateTwo.Name = "chkRPRateTwo";
			this.chkRPRateTwo.Size = new Size(0x6b, 0x15);
			this.chkRPRateTwo.TabIndex = 0x9f;
			this.chkRPRateTwo.Tag = "3";
			this.chkRPRateTwo.Text = "250Hz";
			this.chkRPRateTwo.UseVisualStyleBackColor = false;
			this.chkRPRateTwo.Click += new EventHandler(this.chkRPRate_Click);
			this.chkRPRateOne.BackColor = Color.Transparent;
			this.chkRPRateOne.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkRPRateOne.Location = new Point(0x277, 0x36);
			this.chkRPRateOne.Name = "chkRPRateOne";
			this.chkRPRateOne.Size = new Size(0x6b, 0x15);
			this.chkRPRateOne.TabIndex = 0x9f;
			this.chkRPRateOne.Tag = "4";
			this.chkRPRateOne.Text = "125Hz";
			this.chkRPRateOne.UseVisualStyleBackColor = false;
			this.chkRPRateOne.Click += new EventHandler(this.chkRPRate_Click);
			this.chkdpi5.BackColor = Color.Transparent;
			this.chkdpi5.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi5.Location = new Point(0x19f, 0x1b5);
			this.chkdpi5.Name = "chkdpi5";
			this.chkdpi5.Size = new Size(0x47, 20);
			this.chkdpi5.TabIndex = 0x9d;
			this.chkdpi5.Tag = "4";
			this.chkdpi5.Text = "8000";
			this.chkdpi5.UseVisualStyleBackColor = false;
			this.chkdpi5.Click += new EventHandler(this.chkdpi_Click);
			this.chkdpi4.BackColor = Color.Transparent;
			this.chkdpi4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi4.Location = new Point(0x14c, 0x1b5);
			this.chkdpi4.Name = "chkdpi4";
			this.chkdpi4.Size = new Size(0x47, 20);
			this.chkdpi4.TabIndex = 0x9c;
			this.chkdpi4.Tag = "3";
			this.chkdpi4.Text = "2000";
			this.chkdpi4.UseVisualStyleBackColor = false;
			this.chkdpi4.Click += new EventHandler(this.chkdpi_Click);
			this.plNumber.BackColor = Color.FromArgb(0x17, 0x49, 0x63);
			this.plNumber.BackgroundImage = Resources.lineback;
			this.plNumber.Controls.Add(this.textBox);
			this.plNumber.Controls.Add(this.picDown);
			this.plNumber.Controls.Add(this.picUp);
			this.plNumber.Location = new Point(0x1a8, 0x43);
			this.plNumber.Name = "plNumber";
			this.plNumber.Size = new Size(50, 20);
			this.plNumber.TabIndex = 0x93;
			this.textBox.BackColor = Color.White;
			this.textBox.BorderStyle = BorderStyle.None;
			this.textBox.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.textBox.ForeColor = Color.FromArgb(8, 0x2c, 0);
			this.textBox.Location = new Point(4, 3);
			this.textBox.Name = "textBox";
			this.textBox.Size = new Size(0x1c, 14);
			this.textBox.TabIndex = 0x5f;
			this.textBox.Text = "3";
			this.textBox.TextAlign = HorizontalAlignment.Center;
			this.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
			this.picDown.BackColor = Color.Transparent;
			this.picDown.DownImage = Resources.DownBtned;
			this.picDown.HoverBackColor = Color.Empty;
			this.picDown.HoverImage = Resources.DownBtned;
			this.picDown.Image = Resources.DownBtn;
			this.picDown.IsSmall = false;
			this.picDown.LeaveBackColor = Color.Empty;
			this.picDown.Location = new Point(0x24, 10);
			this.picDown.Name = "picDown";
			this.picDown.NormalImage = Resources.DownBtn;
			this.picDown.Size = new Size(13, 7);
			this.picDown.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picDown.TabIndex = 0x5e;
			this.picDown.TabStop = false;
			this.picDown.Tag = "1";
			this.picDown.ToolTipText = null;
			this.picDown.MouseDown += new MouseEventHandler(this.picDown_MouseDown);
			this.picDown.MouseLeave += new EventHandler(this.picDown_MouseLeave);
			this.picDown.MouseUp += new MouseEventHandler(this.picDown_MouseUp);
			this.picUp.BackColor = Color.Transparent;
			this.picUp.DownImage = Resources.UpBtned;
			this.picUp.HoverBackColor = Color.Empty;
			this.picUp.HoverImage = Resources.UpBtned;
			this.picUp.Image = Resources.UpBtn;
			this.picUp.IsSmall = false;
			this.picUp.LeaveBackColor = Color.Empty;
			this.picUp.Location = new Point(0x24, 2);
			this.picUp.Name = "picUp";
			this.picUp.NormalImage = Resources.UpBtn;
			this.picUp.Size = new Size(13, 7);
			this.picUp.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picUp.TabIndex = 0x60;
			this.picUp.TabStop = false;
			this.picUp.Tag = "1";
			this.picUp.ToolTipText = null;
			this.picUp.MouseDown += new MouseEventHandler(this.picUp_MouseDown);
			this.picUp.MouseLeave += new EventHandler(this.picUp_MouseLeave);
			this.picUp.MouseUp += new MouseEventHandler(this.picUp_MouseUp);
			this.timer.Tick += new EventHandler(this.timer_Tick);
			this.chkdpi3.BackColor = Color.Transparent;
			this.chkdpi3.Font = new Font("宋体", 9f, FontStyle.Regular);
			this.chkdpi3.Location = new Point(0xf9, 0x1b5);
			this.chkdpi3.Name = "chkdpi3";
			this.chkdpi3.Size = new Size(0x47, 20);
			this.chkdpi3.TabIndex = 0x92;
			this.chkdpi3.Tag = "2";
			this.chkdpi3.Text = "1500";
			this.chkdpi3.UseVisualStyleBackColor = false;
			this.chkdpi3.Click += new EventHandler(this.chkdpi_Click);
			this.chkdpi2.BackColor = Color.Transparent;
			this.chkdpi2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi2.Location = new Point(0xa6, 0x1b5);
			this.chkdpi2.Name = "chkdpi2";
			this.chkdpi2.Size = new Size(0x47, 20);
			this.chkdpi2.TabIndex = 0x91;
			this.chkdpi2.Tag = "1";
			this.chkdpi2.Text = "1000";
			this.chkdpi2.UseVisualStyleBackColor = false;
			this.chkdpi2.Click += new EventHandler(this.chkdpi_Click);
			this.chkdpi1.BackColor = Color.Transparent;
			this.chkdpi1.Checked = true;
			this.chkdpi1.CheckState = CheckState.Checked;
			this.chkdpi1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi1.Location = new Point(0x53, 0x1b5);
			this.chkdpi1.Name = "chkdpi1";
			this.chkdpi1.Size = new Size(0x47, 20);
			this.chkdpi1.TabIndex = 0x90;
			this.chkdpi1.Tag = "0";
			this.chkdpi1.Text = "500";
			this.chkdpi1.UseVisualStyleBackColor = false;
			this.chkdpi1.Click += new EventHandler(this.chkdpi_Click);
			this.panelWheel.BackColor = Color.Transparent;
			this.panelWheel.Controls.Add(this.RbtWheelOff);
			this.panelWheel.Controls.Add(this.RbtWheelON);
			this.panelWheel.Location = new Point(0xec, 0x10);
			this.panelWheel.Name = "panelWheel";
			this.panelWheel.Size = new Size(0x11d, 30);
			this.panelWheel.TabIndex = 140;
			this.panelWheel.Visible = false;
			this.RbtWheelOff.BackColor = Color.Transparent;
			this.RbtWheelOff.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.RbtWheelOff.ForeColor = Color.White;
			this.RbtWheelOff.Location = new Point(0x91, 5);
			this.RbtWheelOff.Name = "RbtWheelOff";
			this.RbtWheelOff.Size = new Size(130, 20);
			this.RbtWheelOff.TabIndex = 120;
			this.RbtWheelOff.Text = "常规滚轮";
			this.RbtWheelOff.UseVisualStyleBackColor = true;
			this.RbtWheelON.BackColor = Color.Transparent;
			this.RbtWheelON.Checked = true;
			this.RbtWheelON.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.RbtWheelON.ForeColor = Color.White;
			this.RbtWheelON.Location = new Point(5, 5);
			this.RbtWheelON.Name = "RbtWheelON";
			this.RbtWheelON.Size = new Size(130, 20);
			this.RbtWheelON.TabIndex = 0x77;
			this.RbtWheelON.TabStop = true;
			this.RbtWheelON.Text = "指针滚轮";
			this.RbtWheelON.UseVisualStyleBackColor = true;
			this.RbtWheelON.CheckedChanged += new EventHandler(this.RbtWheelON_CheckedChanged);
			this.btnReset.BackColor = Color.Transparent;
			this.btnReset.DialogResult = DialogResult.None;
			this.btnReset.DownImage = Resources.LittleBtned;
			this.btnReset.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.btnReset.HoverImage = Resources.LittleBtning;
			this.btnReset.IsSmall = false;
			this.btnReset.Location = new Point(300, 0x16b);
			this.btnReset.Name = "btnReset";
			this.btnReset.NormalImage = Resources.LittleBtn;
			this.btnReset.Size = new Size(60, 20);
			this.btnReset.SizeMode = PictureBoxSizeMode.AutoSize;
			this.btnReset.TabIndex = 0x87;
			this.btnReset.TabStop = false;
			this.btnReset.Text = "默认值";
			this.btnReset.ToolTipText = null;
			this.btnReset.Visible = false;
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			this.trackBarDClick.AutoSize = false;
			this.trackBarDClick.BackColor = Color.Transparent;
			this.trackBarDClick.ColorTable = table;
			this.trackBarDClick.LargeChange = 1;
			this.trackBarDClick.Location = new Point(0x85, 0xfb);
			this.trackBarDClick.Name = "trackBarDClick";
			this.trackBarDClick.Size = new Size(0x11d, 0x20);
			this.trackBarDClick.TabIndex = 0x80;
			this.trackBarDClick.Value = 10;
			this.trackBarDClick.Scroll += new EventHandler(this.trackBarDClick_Scroll);
			this.trackBarWinPt.AutoSize = false;
			this.trackBarWinPt.BackColor = Color.Transparent;
			this.trackBarWinPt.ColorTable = table2;
			this.trackBarWinPt.LargeChange = 1;
			this.trackBarWinPt.Location = new Point(0x85, 0x9b);
			this.trackBarWinPt.Minimum = 1;
			this.trackBarWinPt.Name = "trackBarWinPt";
			this.trackBarWinPt.RightToLeft = RightToLeft.No;
			this.trackBarWinPt.Size = new Size(0x11d, 0x20);
			this.trackBarWinPt.TabIndex = 0x7b;
			this.trackBarWinPt.Value = 7;
			this.trackBarWinPt.Scroll += new EventHandler(this.trackBarWinPt_Scroll);
			this.chkPage.BackColor = Color.Transparent;
			this.chkPage.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkPage.Location = new Point(0x85, 0x56);
			this.chkPage.Name = "chkPage";
			this.chkPage.Size = new Size(20, 20);
			this.chkPage.TabIndex = 0x76;
			this.chkPage.UseVisualStyleBackColor = false;
			this.chkPage.CheckedChanged += new EventHandler(this.chkPage_CheckedChanged);
			this.trackBarWheel.AutoSize = false;
			this.trackBarWheel.BackColor = Color.Transparent;
			this.trackBarWheel.ColorTable = table3;
			this.trackBarWheel.LargeChange = 1;
			this.trackBarWheel.Location = new Point(0x85, 50);
			this.trackBarWheel.Minimum = 1;
			this.trackBarWheel.Name = "trackBarWheel";
			this.trackBarWheel.Size = new Size(0x11d, 0x20);
			this.trackBarWheel.TabIndex = 0x75;
			this.trackBarWheel.Value = 1;
			this.trackBarWheel.Scroll += new EventHandler(this.trackBarWheel_Scroll);
			this.trackBardpi1.AutoSize = false;
			this.trackBardpi1.BackColor = Color.Transparent;
			this.trackBardpi1.ColorTable = table4;
			this.trackBardpi1.LargeChange = 1;
			this.trackBardpi1.Location = new Point(28, 460);
			this.trackBardpi1.Minimum = 1;
			this.trackBardpi1.Name = "trackBardpi1";
			this.trackBardpi1.Size = new Size(0x1bb, 0x20);
			this.trackBardpi1.TabIndex = 0x99;
			this.trackBardpi1.Value = 2;
			this.trackBardpi1.Scroll += new EventHandler(this.trackBardpi1_Scroll);
			this.trackBardpi.AutoSize = false;
			this.trackBardpi.BackColor = Color.FromArgb(0x17, 0x49, 0x63);
			this.trackBardpi.ColorTable = table5;
			this.trackBardpi.LargeChange = 1;
			this.trackBardpi.Location = new Point(13, 0x218);
			this.trackBardpi.Maximum = 8;
			this.trackBardpi.Name = "trackBardpi";
			this.trackBardpi.Size = new Size(450, 0x20);
			this.trackBardpi.TabIndex = 0x98;
			this.trackBardpi.Value = 2;
			this.trackBardpi.Scroll += new EventHandler(this.trackBardpi_Scroll);
			this.label4.BackColor = Color.Transparent;
			this.label4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.label4.ForeColor = Color.White;
			this.label4.ImageAlign = ContentAlignment.MiddleLeft;
			this.label4.Location = new Point(0x1a9, 0x146);
			this.label4.Name = "label4";
			this.label4.Size = new Size(0x37, 20);
			this.label4.TabIndex = 170;
			this.label4.Text = "高";
			this.label4.TextAlign = ContentAlignment.MiddleLeft;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("宋体", 10f, FontStyle.Bold);
			this.label2.ForeColor = Color.White;
			this.label2.Location = new Point(15, 320);
			this.label2.Name = "label2";
			this.label2.Size = new Size(0x51, 30);
			this.label2.TabIndex = 0xa9;
			this.label2.Text = "静默高度";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			this.trackBarSensorHeight.AutoSize = false;
			this.trackBarSensorHeight.BackColor = Color.Transparent;
			this.trackBarSensorHeight.ColorTable = table6;
			this.trackBarSensorHeight.LargeChange = 1;
			this.trackBarSensorHeight.Location = new Point(0x85, 0x141);
			this.trackBarSensorHeight.Maximum = 2;
			this.trackBarSensorHeight.Name = "trackBarSensorHeight";
			this.trackBarSensorHeight.RightToLeft = RightToLeft.Yes;
			this.trackBarSensorHeight.Size = new Size(0x11d, 0x21);
			this.trackBarSensorHeight.TabIndex = 0xa8;
			this.trackBarSensorHeight.Scroll += new EventHandler(this.trackBarSensorHeight_Scroll);
			this.trackBarSensorHeight.ValueChanged += new EventHandler(this.trackBarSensorHeight_ValueChanged);
			this.qqCheckOPenheight.BackColor = Color.Transparent;
			this.qqCheckOPenheight.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.qqCheckOPenheight.Location = new Point(0x17a, 0x16b);
			this.qqCheckOPenheight.Name = "qqCheckOPenheight";
			this.qqCheckOPenheight.Size = new Size(0x60, 20);
			this.qqCheckOPenheight.TabIndex = 0xab;
			this.qqCheckOPenheight.Text = "开启静默高度";
			this.qqCheckOPenheight.UseVisualStyleBackColor = false;
			this.qqCheckOPenheight.CheckedChanged += new EventHandler(this.qqCheckBox1_CheckedChanged);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.Black;
			this.BackgroundImage = (Image)manager.GetObject("$this.BackgroundImage");
			this.BackgroundImageLayout = ImageLayout.None;
			this.Controls.Add(this.qqCheckOPenheight);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.trackBarSensorHeight);
			this.Controls.Add(this.chkRPRateFour);
			this.Controls.Add(this.chkRPRateThree);
			this.Controls.Add(this.chkRPRateTwo);
			this.Controls.Add(this.chkRPRateOne);
			this.Controls.Add(this.labRPRate);
			this.Controls.Add(this.chkdpi5);
			this.Controls.Add(this.chkdpi4);
			this.Controls.Add(this.labFive);
			this.Controls.Add(this.labFour);
			this.Controls.Add(this.labThree);
			this.Controls.Add(this.labTwo);
			this.Controls.Add(this.labOne);
			this.Controls.Add(this.labAPage);
			this.Controls.Add(this.plNumber);
			this.Controls.Add(this.chkdpi3);
			this.Controls.Add(this.chkdpi2);
			this.Controls.Add(this.chkdpi1);
			this.Controls.Add(this.labDPI);
			this.Controls.Add(this.labDClick);
			this.Controls.Add(this.labWinPt);
			this.Controls.Add(this.panelWheel);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.trackBarDClick);
			this.Controls.Add(this.labdcSlow);
			this.Controls.Add(this.labdcFast);
			this.Controls.Add(this.picClickTest);
			this.Controls.Add(this.labPointFast);
			this.Controls.Add(this.labPointSlow);
			this.Controls.Add(this.trackBarWinPt);
			this.Controls.Add(this.chkPage);
			this.Controls.Add(this.labWheel);
			this.Controls.Add(this.trackBarWheel);
			this.Controls.Add(this.labWheelMode);
			this.Controls.Add(this.trackBardpi1);
			this.Controls.Add(this.pictBack);
			this.DoubleBuffered = true;
			this.ForeColor = Color.White;
			this.Name = "SetupForm";
			this.Size = new Size(0x2fd, 0x204);
			this.Load += new EventHandler(this.SetupForm_Load);
			this.MouseDown += new MouseEventHandler(this.SetupForm_MouseDown);
			((ISupportInitialize)this.picClickTest).EndInit();
			((ISupportInitialize)this.pictBack).EndInit();
			this.plNumber.ResumeLayout(false);
			this.plNumber.PerformLayout();
			((ISupportInitialize)this.picDown).EndInit();
			((ISupportInitialize)this.picUp).EndInit();
			this.panelWheel.ResumeLayout(false);
			((ISupportInitialize)this.btnReset).EndInit();
			((ISupportInitialize)this.trackBarDClick).EndInit();
			((ISupportInitialize)this.trackBarWinPt).EndInit();
			((ISupportInitialize)this.trackBarWheel).EndInit();
			((ISupportInitialize)this.trackBardpi1).EndInit();
			((ISupportInitialize)this.trackBardpi).EndInit();
			((ISupportInitialize)this.trackBarSensorHeight).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Copies the first 32 entries, so setupdata needs at least that many. Slots used: 0 to 4
		/// DPI codes, 13 pointer speed, 15 wheel lines, 0x10 double-click, 0x11 mode flags, 30
		/// height, 0x1f height switch.
		/// </summary>
		public void Initdata(List<int> setupdata)
		{
			// The list indexer throws if setupdata holds fewer than 32 entries.
			for (int i = 0; i < this._setupData.Length; i++)
			{
				this._setupData[i] = setupdata[i];
			}
			// The value-2 bit of slot 0x11 picks the wheel-mode radio; the radio handler then
			// writes the same bit back.
			if ((this._setupData[0x11] & 2) == 2)
			{
				this.RbtWheelON.Checked = true;
				this.RbtWheelOff.Checked = false;
			}
			else
			{
				this.RbtWheelON.Checked = false;
				this.RbtWheelOff.Checked = true;
			}

			// Values of 99 and up use value/10, others value/10+1; for example 100 gives 10 and 25
			// gives 3.
			this.trackBarWheel.Value = (this._setupData[15] >= 99) ? (this._setupData[15] / 10) : ((this._setupData[15] / 10) + 1);
			// Setting Checked runs chkPage_CheckedChanged, which enables or disables the line
			// controls and writes wheelvalue back unchanged.
			this.chkPage.Checked = FrmMain.FrmMy.wheelvalue == 1;
			// Captured before the new text is written, so a rejected value falls back to the text
			// shown before.
			this.lastText = this.textBox.Text;
			// Setting Text fires textBox_TextChanged, which recomputes trackBarWheel with the
			// rounding-up rule and overwrites the value set just above. For 30 the bar ends at 3,
			// not 4.
			this.textBox.Text = this._setupData[15].ToString();
			this.trackBarWinPt.Value = this._setupData[13];
			this.trackBarDClick.Value = this._setupData[0x10];
			this.testbmp = 0;
			this.DoubleClickImgDir = FrmMain.FrmMy.m_sDoubleClkFolderDir;
			// SetDPI reads slots 0 to 3, so it must follow the copy loop above.
			this.SetDPI(FrmMain.FrmMy.m_bdpilevel);
			// The device's current rate is copied to the main form and then shown in the radios.
			FrmMain.FrmMy.m_brprate = FrmMain.FrmMy._myHid.CurRPRate;
			this.SetRPRate(FrmMain.FrmMy._myHid.CurRPRate);
			// Height is set before its switch; the switch then decides whether the bar can be
			// edited.
			this.SettingHeight(this._setupData[30]);
			this.SettingHeightSwitch(this._setupData[0x1f]);
		}

		public void SettingHeightSwitch(int Value)
		{
			// The height bar is editable only while the switch is on; 1 means on, any other value
			// off.
			this.qqCheckOPenheight.Checked = Value == 1;
			this.trackBarSensorHeight.Enabled = this.qqCheckOPenheight.Checked;
		}

		public void SettingHeight(int Value)
		{
			// The bar's designer range is 0 to 2, and ValueChanged relabels label4 to match.
			this.trackBarSensorHeight.Value = Value;
		}

		/// <summary>
		/// Only the bar and its two labels follow the device version; the switch checkbox keeps its
		/// visibility.
		/// </summary>
		public void ShowHeightBar(MyHID hid)
		{
			// Only Ver1 devices show the height controls.
			bool visible = hid.MyCurrentVer == MyHID.CurrentVer.Ver1;
			this.trackBarSensorHeight.Visible = visible;
			this.label2.Visible = visible;
			this.label4.Visible = visible;
		}

		public void SetDPI(byte curdpiindex)
		{
			this.labDPI.Visible = true;
			this.labOne.Visible = true;
			this.labTwo.Visible = true;
			this.labThree.Visible = true;
			this.labFive.Visible = true;
			this.labFour.Visible = true;
			this.trackBardpi.Visible = true;
			this.chkdpi1.Visible = true;
			this.chkdpi2.Visible = true;
			this.chkdpi3.Visible = true;
			this.chkdpi4.Visible = true;
			this.chkdpi5.Visible = true;
			// Everything is first shown and then trimmed to a four-level layout: the fifth level
			// and trackBardpi are hidden.
			this.trackBardpi1.BringToFront();
			this.trackBardpi.Visible = false;
			this.trackBardpi.Enabled = false;
			this.labFive.Visible = false;
			this.chkdpi5.Visible = false;
			this.trackBardpi1.Visible = true;
			this.trackBardpi1.Enabled = true;
			this.labFour.Visible = true;
			this.chkdpi4.Visible = true;
			// Four columns 91 pixels apart.
			this.labOne.Location = new Point(95, 405);
			this.labTwo.Location = new Point(186, 405);
			this.labThree.Location = new Point(277, 405);
			this.labFour.Location = new Point(368, 405);
			this.chkdpi1.Location = new Point(95, 430);
			this.chkdpi2.Location = new Point(186, 430);
			this.chkdpi3.Location = new Point(277, 430);
			this.chkdpi4.Location = new Point(368, 430);
			// Slots 0 to 3 hold device DPI codes; type 4 turns them into the DPI text.
			this.chkdpi1.Text = Convert.ToString(this.DPIdataConvert(this._setupData[0], 4));
			this.chkdpi2.Text = Convert.ToString(this.DPIdataConvert(this._setupData[1], 4));
			this.chkdpi3.Text = Convert.ToString(this.DPIdataConvert(this._setupData[2], 4));
			this.chkdpi4.Text = Convert.ToString(this.DPIdataConvert(this._setupData[3], 4));
			// A level outside 1 to 4 leaves the check marks and checkdpiEx unchanged.
			switch (curdpiindex)
			{
				case 1:
					this.UncheckDpi(this.chkdpi2);
					this.UncheckDpi(this.chkdpi3);
					this.UncheckDpi(this.chkdpi4);
					this.UncheckDpi(this.chkdpi5);
					this.chkdpi1.Checked = true;
					this.checkdpiEx = this.chkdpi1;
					// Type 3 turns the stored code into a bar step; code 0 gives step 10.
					this.trackBardpi1.Value = this.DPIdataConvert(this._setupData[0], 3);
					break;

				case 2:
					this.UncheckDpi(this.chkdpi1);
					this.UncheckDpi(this.chkdpi3);
					this.UncheckDpi(this.chkdpi4);
					this.UncheckDpi(this.chkdpi5);
					this.chkdpi2.Checked = true;
					this.checkdpiEx = this.chkdpi2;
					this.trackBardpi1.Value = this.DPIdataConvert(this._setupData[1], 3);
					break;

				case 3:
					this.UncheckDpi(this.chkdpi1);
					this.UncheckDpi(this.chkdpi2);
					this.UncheckDpi(this.chkdpi4);
					this.UncheckDpi(this.chkdpi5);
					this.chkdpi3.Checked = true;
					this.checkdpiEx = this.chkdpi3;
					this.trackBardpi1.Value = this.DPIdataConvert(this._setupData[2], 3);
					break;

				case 4:
					this.UncheckDpi(this.chkdpi1);
					this.UncheckDpi(this.chkdpi2);
					this.UncheckDpi(this.chkdpi3);
					this.UncheckDpi(this.chkdpi5);
					this.chkdpi4.Checked = true;
					this.checkdpiEx = this.chkdpi4;
					this.trackBardpi1.Value = this.DPIdataConvert(this._setupData[3], 3);
					break;
			}
		}

		/// <summary>
		/// Unchecks one DPI box and invalidates it so it repaints at once.
		/// </summary>
		private void UncheckDpi(QQCheckBox box)
		{
			box.Checked = false;
			box.Invalidate();
		}

		public void SetRPRate(byte currprateindex)
		{
			// All four are cleared first, so at most one rate stays checked; a value outside 1 to
			// 4 leaves none checked.
			this.chkRPRateFour.Checked = false;
			this.chkRPRateThree.Checked = false;
			this.chkRPRateTwo.Checked = false;
			this.chkRPRateOne.Checked = false;
			// Tags run opposite to the names: 1 is 1000 Hz and 4 is 125 Hz.
			switch (currprateindex)
			{
				case 1:
					this.chkRPRateFour.Checked = true;
					break;

				case 2:
					this.chkRPRateThree.Checked = true;
					break;

				case 3:
					this.chkRPRateTwo.Checked = true;
					break;

				case 4:
					this.chkRPRateOne.Checked = true;
					break;
			}
		}

		/// <summary>
		/// Slot 13 changes only on a user scroll, not when code sets the bar value.
		/// </summary>
		private void trackBarWinPt_Scroll(object sender, EventArgs e)
		{
			this._setupData[13] = this.trackBarWinPt.Value;
		}

		private void trackBarWheel_Scroll(object sender, EventArgs e)
		{
			// Step 1 stands for 3 lines and every other step for ten lines per step. The text
			// change then re-syncs the bar through textBox_TextChanged.
			if (this.trackBarWheel.Value == 1)
			{
				this.textBox.Text = "3";
			}
			else
			{
				this.textBox.Text = (this.trackBarWheel.Value * 10).ToString();
			}
			// Reads the text back after textBox_TextChanged has run, so the slot gets whatever
			// value the box kept.
			this._setupData[15] = Convert.ToInt32(this.textBox.Text);
		}

		private void trackBarDClick_Scroll(object sender, EventArgs e)
		{
			// Slot 0x10 holds the double-click bar step as it stands.
			this._setupData[0x10] = this.trackBarDClick.Value;
		}

		private void RbtWheelON_CheckedChanged(object sender, EventArgs e)
		{
			if (this.RbtWheelON.Checked)
			{
				// Bit 2 of slot 0x11 holds the wheel mode; the other bits are kept.
				this._setupData[0x11] |= 2;
			}
			else
			{
				this._setupData[0x11] &= ~2;
			}
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			// An emptied box keeps the previous value in _setupData[15] until a number is typed.
			if (this.textBox.Text.Length > 0)
			{
				int value;
				// The pattern admits signs and decimals; TryParse then rejects anything that is
				// not a whole number.
				if (this.isnumeric(this.textBox.Text.Trim()) && int.TryParse(this.textBox.Text.Trim(), out value))
				{
					if ((value > 100) || (value < 1))
					{
						// Restoring the text re-enters this handler with the last accepted value,
						// which passes and ends the recursion.
						this.textBox.Text = this.lastText;
					}
					else
					{
						this.lastText = this.textBox.Text;
					}
				}
				else
				{
					this.textBox.Text = this.lastText;
				}
				// By here the text is either the newly accepted number or lastText.
				int num = int.Parse(this.textBox.Text);
				// The bar step is the lines value divided by 10 and rounded up: 25 gives 3, 30
				// gives 3, 3 gives 1, 100 gives 10.
				this.trackBarWheel.Value = ((num % 10) == 0) ? (num / 10) : ((num / 10) + 1);
				// Slot 15 always follows the text that finally stays in the box.
				this._setupData[15] = Convert.ToInt32(this.textBox.Text);
			}
		}

		/// <summary>
		/// SetDPI hides and disables this bar. Each level picks which box shows the type 1 DPI and
		/// which slot gets the type 3 code; level 3 matches no case.
		/// </summary>
		private void trackBardpi_Scroll(object sender, EventArgs e)
		{
			switch (FrmMain.FrmMy.m_bdpilevel)
			{
				case 0:
					this.chkdpi1.Text = this.DPIdataConvert(this.trackBardpi.Value, 1).ToString();
					this._setupData[1] = this.DPIdataConvert(this.trackBardpi.Value, 3);
					break;

				case 1:
					this.chkdpi2.Text = this.DPIdataConvert(this.trackBardpi.Value, 1).ToString();
					this._setupData[2] = this.DPIdataConvert(this.trackBardpi.Value, 3);
					break;

				case 2:
					this.chkdpi3.Text = this.DPIdataConvert(this.trackBardpi.Value, 1).ToString();
					this._setupData[3] = this.DPIdataConvert(this.trackBardpi.Value, 3);
					break;

				case 4:
					this.chkdpi3.Text = this.DPIdataConvert(this.trackBardpi.Value, 1).ToString();
					this._setupData[4] = this.DPIdataConvert(this.trackBardpi.Value, 3);
					break;
			}
		}

		/// <summary>
		/// The 1-based level picks the box and slot. For example, at level 2 step 5 shows 1250 on
		/// chkdpi2 and stores code 5 in slot 1. Step 10 matches no type 3 case and stores 0, which
		/// type 4 reads back as 4000.
		/// </summary>
		private void trackBardpi1_Scroll(object sender, EventArgs e)
		{
			switch (FrmMain.FrmMy.m_bdpilevel)
			{
				case 1:
					this.chkdpi1.Text = this.DPIdataConvert(this.trackBardpi1.Value, 1).ToString();
					this._setupData[0] = this.DPIdataConvert(this.trackBardpi1.Value, 3);
					break;

				case 2:
					this.chkdpi2.Text = this.DPIdataConvert(this.trackBardpi1.Value, 1).ToString();
					this._setupData[1] = this.DPIdataConvert(this.trackBardpi1.Value, 3);
					break;

				case 3:
					this.chkdpi3.Text = this.DPIdataConvert(this.trackBardpi1.Value, 1).ToString();
					this._setupData[2] = this.DPIdataConvert(this.trackBardpi1.Value, 3);
					break;

				case 4:
					this.chkdpi4.Text = this.DPIdataConvert(this.trackBardpi1.Value, 1).ToString();
					this._setupData[3] = this.DPIdataConvert(this.trackBardpi1.Value, 3);
					break;
			}
		}

		private void trackBarSensorHeight_Scroll(object sender, EventArgs e)
		{
			// Slot 30 takes the height step, 0 to 2.
			this._setupData[30] = this.trackBarSensorHeight.Value;
		}

		private void trackBarSensorHeight_ValueChanged(object sender, EventArgs e)
		{
			// Value 0 is high and 2 is low; the bar is mirrored by RightToLeft.
			switch (this.trackBarSensorHeight.Value)
			{
				case 0:
					this.label4.Text = "高";
					break;

				case 1:
					this.label4.Text = "中";
					break;

				case 2:
					this.label4.Text = "低";
					break;
			}
		}

		private void qqCheckBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps slot 0x1f and the bar's Enabled state in step; SettingHeightSwitch also
			// reaches here when its assignment changes the check state.
			this._setupData[0x1f] = this.qqCheckOPenheight.Checked ? 1 : 0;
			this.trackBarSensorHeight.Enabled = this.qqCheckOPenheight.Checked;
		}

		/// <summary>
		/// Rebuilds each listed control's Font from the given name and size; every control not
		/// listed keeps its designer font.
		/// </summary>
		public void SetFont(float fontSize, string fontName)
		{
			// Charset 0x86 is GB2312; section headings get one point more than the rest.
			this.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labWheel.Font = new Font(fontName, fontSize + 1f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labWheelMode.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.RbtWheelON.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.RbtWheelOff.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labAPage.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labWinPt.Font = new Font(fontName, fontSize + 1f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labPointSlow.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labPointFast.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labDClick.Font = new Font(fontName, fontSize + 1f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labdcFast.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labdcSlow.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labDPI.Font = new Font(fontName, fontSize + 1f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.btnReset.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labOne.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labTwo.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labThree.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labFour.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labFive.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi1.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi2.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi3.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi4.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkdpi5.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.labRPRate.Font = new Font(fontName, fontSize + 1f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkRPRateOne.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkRPRateThree.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.chkRPRateFour.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0x86);
		}

		private void SetLanguage()
		{
			// The list must hold at least 195 entries, since index 194 is read below.
			List<string> lan = FrmMain.FrmMy.liCurrentLan;
			this.labWheel.Text = lan[18];
			this.labWheelMode.Text = lan[19];
			this.RbtWheelON.Text = lan[20];
			this.RbtWheelOff.Text = lan[21];
			this.labAPage.Text = lan[22];
			this.labWinPt.Text = lan[23];
			this.labPointSlow.Text = lan[24];
			this.labPointFast.Text = lan[25];
			this.labDClick.Text = lan[26];
			// Double-click fast and slow reuse the pointer speed strings 25 and 24.
			this.labdcFast.Text = lan[25];
			this.labdcSlow.Text = lan[24];
			this.labDPI.Text = lan[27];
			this.btnReset.Text = lan[28];
			this.labOne.Text = lan[115];
			this.labTwo.Text = lan[116];
			this.labThree.Text = lan[117];
			this.labFour.Text = lan[193];
			this.labFive.Text = lan[194];
			this.labRPRate.Text = lan[121];
			// Fonts are applied after the texts, using the main form's current size and name.
			this.SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
		}

		public void LoadCurSetup(string configfileDir)
		{
			// Item layout: 0 wheel-mode flags, 1 "page lines", 2 pointer speed, 3 double-click, 4
			// five DPI codes, 5 DPI level, 6 report rate, 8 height, 9 height switch. A non-numeric
			// item throws.
			this._myXml.ReadSetUp(configfileDir);
			// Convert.ToInt16 throws on text that is not a number or does not fit 16 bits.
			this._setupData[0x11] = Convert.ToInt16(this._myXml.liSetupDetail[0]);
			string[] strArray = this._myXml.liSetupDetail[1].Split(new char[] { ' ' });
			// Any nonzero first token of item 1 turns page mode on; the second token is the line
			// count.
			int num = Convert.ToInt16(strArray[0]);
			if (num == 0)
			{
				FrmMain.FrmMy.wheelvalue = 0;
			}
			else
			{
				FrmMain.FrmMy.wheelvalue = 1;
			}
			this._setupData[15] = Convert.ToInt16(strArray[1]);
			this._setupData[13] = Convert.ToInt16(this._myXml.liSetupDetail[2]);
			this._setupData[0x10] = Convert.ToInt16(this._myXml.liSetupDetail[3]);
			string[] strArray2 = this._myXml.liSetupDetail[4].Split(new char[] { ' ' });
			// Five DPI codes are read, though SetDPI shows only the first four.
			this._setupData[0] = Convert.ToInt16(strArray2[0]);
			this._setupData[1] = Convert.ToInt16(strArray2[1]);
			this._setupData[2] = Convert.ToInt16(strArray2[2]);
			this._setupData[3] = Convert.ToInt16(strArray2[3]);
			this._setupData[4] = Convert.ToInt16(strArray2[4]);
			
			// Setting RbtWheelON.Checked fires RbtWheelON_CheckedChanged, which writes bit 2 back
			// to the same value it was just read from.
			if ((this._setupData[0x11] & 2) == 2)
			{
				this.RbtWheelON.Checked = true;
				this.RbtWheelOff.Checked = false;
			}
			else
			{
				this.RbtWheelON.Checked = false;
				this.RbtWheelOff.Checked = true;
			}
			// Values up to 10 map to step value/10+1 and 11 to 98 to value/10; exactly 100 maps to
			// 10. Any other value leaves the bar as it was. Setting textBox.Text below then fires
			// textBox_TextChanged, which recomputes the bar anyway.
			if (this._setupData[15] < 0x63)
			{
				if (this._setupData[15] > 10)
				{
					this.trackBarWheel.Value = this._setupData[15] / 10;
				}
				else
				{
					this.trackBarWheel.Value = (this._setupData[15] / 10) + 1;
				}
			}
			else if (this._setupData[15] == 100)
			{
				this.trackBarWheel.Value = this._setupData[15] / 10;
			}
			// The text change runs textBox_TextChanged, which rejects a count outside 1 to 100 and
			// restores lastText, so slot 15 then holds that older value.
			this.textBox.Text = this._setupData[15].ToString();
			// Setting chkPage runs its handler, which writes wheelvalue back to the value just
			// loaded.
			if (FrmMain.FrmMy.wheelvalue == 1)
			{
				this.chkPage.Checked = true;
			}
			else
			{
				this.chkPage.Checked = false;
			}
			// Slots 13 and 0x10 must fall within their bars' ranges when assigned.
			this.trackBarWinPt.Value = this._setupData[13];
			this.trackBarDClick.Value = this._setupData[0x10];
			this.testbmp = 0;
			
			// Item 5 is the 1-based DPI level; Convert.ToByte throws outside 0 to 255.
			byte index = Convert.ToByte(this._myXml.liSetupDetail[5]);
			// Item 4 is parsed a second time, as bytes, so a code above 255 throws here even
			// though the Int16 parse above accepted it.
			string[] strArray3 = this._myXml.liSetupDetail[4].Split(new char[] { ' ' });
			// MyHID._dpidata is static, so these four codes are shared with every MyHID user.
			MyHID._dpidata[0] = Convert.ToByte(strArray3[0]);
			MyHID._dpidata[1] = Convert.ToByte(strArray3[1]);
			MyHID._dpidata[2] = Convert.ToByte(strArray3[2]);
			MyHID._dpidata[3] = Convert.ToByte(strArray3[3]);
			// The level is stored before SetDPI, because DPI clicks and trackBardpi1 scrolling
			// read it later to pick the slot.
			FrmMain.FrmMy.m_bdpilevel = index;
			this.SetDPI(index);
			// Item 6 is the rate code, 1 for 1000 Hz through 4 for 125 Hz.
			this.SetRPRate(Convert.ToByte(this._myXml.liSetupDetail[6]));
			this._setupData[30] = Convert.ToByte(this._myXml.liSetupDetail[8]);
			this._setupData[0x1f] = Convert.ToByte(this._myXml.liSetupDetail[9]);
			// Height is assigned directly; SettingHeightSwitch then sets the switch and the bar's
			// Enabled state.
			this.trackBarSensorHeight.Value = this._setupData[30];
			this.SettingHeightSwitch(this._setupData[0x1f]);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				if (!this.DesignMode)
				{
					// 0x2000000 is WS_EX_COMPOSITED; the control and its children paint bottom-up,
					// double-buffered, to reduce flicker. It is left off in the designer.
					createParams.ExStyle |= 0x2000000;
				}
				return createParams;
			}
		}

		public void RestoreSetupDefault()
		{
			// Default codes 2, 4, 6 and 8 read through type 1 as 500, 1000, 1500 and 2000 DPI.
			this._setupData[0] = 2;
			this._setupData[1] = 4;
			this._setupData[2] = 6;
			this._setupData[3] = 8;
			this._setupData[30] = 0;
			this._setupData[0x1f] = 0;
			this.chkdpi1.Text = Convert.ToString(this.DPIdataConvert(this._setupData[0], 1));
			this.chkdpi2.Text = Convert.ToString(this.DPIdataConvert(this._setupData[1], 1));
			this.chkdpi3.Text = Convert.ToString(this.DPIdataConvert(this._setupData[2], 1));
			this.chkdpi4.Text = Convert.ToString(this.DPIdataConvert(this._setupData[3], 1));
			this.chkRPRateFour.Checked = true;
			FrmMain.FrmMy.m_brprate = 1;
			FrmMain.FrmMy._myHid.CurRPRate = FrmMain.FrmMy.m_brprate;
			// The default selects level 4, whose code 8 shows 2000 DPI.
			FrmMain.FrmMy.m_bdpilevel = 4;
			FrmMain.FrmMy._myHid.CurDPILevel = FrmMain.FrmMy.m_bdpilevel;
			this.trackBarSensorHeight.Value = this._setupData[30];
			this.qqCheckOPenheight.Checked = this._setupData[0x1f] == 1;
			this.trackBarSensorHeight.Enabled = this.qqCheckOPenheight.Checked;
			// Only when another box is selected is it unchecked and chkdpi4 checked.
			if (this.checkdpiEx.Name != this.chkdpi4.Name)
			{
				this.checkdpiEx.Checked = false;
				this.chkdpi4.Checked = true;
				this.checkdpiEx = this.chkdpi4;
			}
			// 2000 DPI maps back to step 8 on trackBardpi1.
			this.trackBardpi1.Value = this.DPIdataConvert(Convert.ToInt32(this.chkdpi4.Text), 2);
			// Pointer speed defaults to step 5 and double-click to step 7 below.
			this._setupData[13] = 5;
			this.trackBarWinPt.Value = this._setupData[13];
			this._setupData[15] = 3;
			this.WheelValue = this._setupData[15];
			// 3 lines gives step 3/10+1 = 1.
			this.trackBarWheel.Value = (this._setupData[15] / 10) + 1;
			// The text change runs textBox_TextChanged, which accepts 3 and sets the bar to step 1
			// again.
			this.textBox.Text = this._setupData[15].ToString();
			this._setupData[0x10] = 7;
			this.trackBarDClick.Value = this._setupData[0x10];
			// Clearing all flag bits selects the normal wheel radio.
			this._setupData[0x11] = 0;
			
			if ((this._setupData[0x11] & 2) == 2)
			{
				this.RbtWheelON.Checked = true;
				this.RbtWheelOff.Checked = false;
			}
			else
			{
				this.RbtWheelON.Checked = false;
				this.RbtWheelOff.Checked = true;
			}
			// Page mode off; unchecking chkPage also enables the line controls again.
			FrmMain.FrmMy.wheelvalue = 0;
			this.chkPage.Checked = false;
		}

		public void SetLightData()
		{
			// The LED mode and the four DPI-level colours, as LedSet sends them.
			byte[] DataOut = { 6, 0xcd, 8, FrmMain.FrmMy._myHid.CurLEDOpen, FrmMain.FrmMy._myHid.Color1, FrmMain.FrmMy._myHid.Color2, FrmMain.FrmMy._myHid.Color3, FrmMain.FrmMy._myHid.Color4 };
			FrmMain.FrmMy._myHid.SetDataOut(DataOut);
		}

		public void RestoreWheelMode(int wheelmode)
		{
			// All mode flags are replaced; the radio assignment below then writes the value-2 bit
			// back unchanged.
			this._setupData[0x11] = wheelmode;
			
			if ((this._setupData[0x11] & 2) == 2)
			{
				this.RbtWheelON.Checked = true;
				this.RbtWheelOff.Checked = false;
			}
			else
			{
				this.RbtWheelON.Checked = false;
				this.RbtWheelOff.Checked = true;
			}
		}

		/// <summary>
		/// Checks run in this order, so if several were checked the last match, chkRPRateFour,
		/// wins.
		/// </summary>
		public void RPGetValue()
		{
			if (this.chkRPRateOne.Checked)
			{
				FrmMain.FrmMy.m_brprate = Convert.ToByte(this.chkRPRateOne.Tag);
			}
			if (this.chkRPRateTwo.Checked)
			{
				FrmMain.FrmMy.m_brprate = Convert.ToByte(this.chkRPRateTwo.Tag);
			}
			if (this.chkRPRateThree.Checked)
			{
				FrmMain.FrmMy.m_brprate = Convert.ToByte(this.chkRPRateThree.Tag);
			}
			if (this.chkRPRateFour.Checked)
			{
				FrmMain.FrmMy.m_brprate = Convert.ToByte(this.chkRPRateFour.Tag);
			}
		}

		/// <summary>
		/// Returns the live array rather than a copy.
		/// </summary>
		public int[] SetupData
		{
			get
			{
				return this._setupData;
			}
			set
			{
				this._setupData = value;
			}
		}

		private void picClickTest_DoubleClick(object sender, EventArgs e)
		{
			// After a load testbmp is 0, and DoubleClick1 is also the designer image, so the
			// picture first visibly changes on the second double-click.
			switch (this.testbmp)
			{
				case 0:
					this.picClickTest.Image = Resources.DoubleClick1;
					this.testbmp = 1;
					break;

				case 1:
					this.picClickTest.Image = Resources.DoubleClick2;
					this.testbmp = 2;
					break;

				case 2:
					this.picClickTest.Image = Resources.DoubleClick3;
					this.testbmp = 0;
					break;
			}
		}

		private void picDown_MouseDown(object sender, MouseEventArgs e)
		{
			PictureBoxEx arrow = sender as PictureBoxEx;
			// The arrow's Tag must hold an integer, or int.Parse throws.
			this.flagbtn = int.Parse(arrow.Tag.ToString());
			this.CanAdd = true;
			// Tells timer_Tick to step downward while the arrow is held.
			this.stepDirection = 2;
			int current;
			// Text that is not an integer does nothing: no step and no repeat thread.
			if (!int.TryParse(this.textBox.Text, out current))
			{
				return;
			}
			// For example, text 1 gives 0, so neither a step nor the repeat starts.
			int num = current - 1;
			// The lower bound of 1 matches the 1 to 100 range textBox_TextChanged accepts.
			if (num >= 1)
			{
				if (this.flagbtn == 1)
				{
					this.textBox.Text = num.ToString();
				}
				// Holding the arrow for about 30 sleeps of at least 1 ms starts the repeat timer.
				// A release or leave before that clears CanAdd, and the wait ends after the single
				// step above.
				new Thread(delegate () {
					while (this.CanAdd)
					{
						Thread.Sleep(1);
						// count is a field shared by both arrows' threads, not a local.
						this.count++;
						if (this.count > 30)
						{
							// The WinForms timer belongs to the UI thread, so it is started
							// through BeginInvoke rather than from this worker thread.
							this.BeginInvoke(new MethodInvoker(delegate { this.timer.Start(); }));
							this.count = 0;
							break;
						}
					}
					this.count = 0;
				}).Start();
			}
		}

		private void picDown_MouseLeave(object sender, EventArgs e)
		{
			this.timer.Stop();
			this.CanAdd = false;
		}

		private void picDown_MouseUp(object sender, MouseEventArgs e)
		{
			this.timer.Stop();
			this.CanAdd = false;
		}

		private void picUp_MouseDown(object sender, MouseEventArgs e)
		{
			PictureBoxEx arrow = sender as PictureBoxEx;
			this.flagbtn = int.Parse(arrow.Tag.ToString());
			this.CanAdd = true;
			// Tells timer_Tick to step upward while the arrow is held.
			this.stepDirection = 1;
			int current;
			if (!int.TryParse(this.textBox.Text, out current))
			{
				return;
			}
			// For example, text 100 gives 101, so neither a step nor the repeat starts.
			int num = current + 1;
			// The upper bound of 100 matches the range textBox_TextChanged accepts.
			if (num <= 100)
			{
				if (this.flagbtn == 1)
				{
					this.textBox.Text = num.ToString();
				}
				// Same hold-to-repeat wait as picDown_MouseDown, starting the shared timer.
				new Thread(delegate () {
					while (this.CanAdd)
					{
						Thread.Sleep(1);
						this.count++;
						if (this.count > 30)
						{
							this.BeginInvoke(new MethodInvoker(delegate { this.timer.Start(); }));
							this.count = 0;
							break;
						}
					}
					this.count = 0;
				}).Start();
			}
		}

		private void picUp_MouseLeave(object sender, EventArgs e)
		{
			this.timer.Stop();
			this.CanAdd = false;
		}

		private void picUp_MouseUp(object sender, MouseEventArgs e)
		{
			// Clears CanAdd before stopping the timer, so a waiting thread ends without starting
			// it.
			this.CanAdd = false;
			this.timer.Stop();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// While an arrow is held, each tick steps the lines once more in the direction stepDirection
			// says (1 up, 2 down), within the 1 to 100 range of the MouseDown handlers.
			int num = int.Parse(this.textBox.Text) + ((this.stepDirection == 1) ? 1 : -1);
			// int.Parse above throws if the text is not an integer when a tick arrives.
			if ((num >= 1) && (num <= 100) && (this.flagbtn == 1))
			{
				this.textBox.Text = num.ToString();
			}
		}

		/// <summary>
		/// The pattern allows a leading minus, digits, dots and up to three final digits; for
		/// example "-7" matches and parses, and the range check then rejects it.
		/// </summary>
		private bool isnumeric(string itemvalue)
		{
			return this.isregex("^(-?[0-9]*[.]*[0-9]{0,3})$", itemvalue);
		}

		/// <summary>
		/// A new Regex is built on each call; a pattern that fails to compile makes the method
		/// return false.
		/// </summary>
		private bool isregex(string regexvalue, string itemvalue)
		{
			try
			{
				Regex regex = new Regex(regexvalue);
				if (regex.IsMatch(itemvalue))
				{
					return true;
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
