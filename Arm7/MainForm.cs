/*
 * Reads a tracking terminal's settings into a four-tab form and writes edited settings back over
 * LoadingForm's serial port (spArm7). On load, and again after each read, initContorlValue splits
 * LoadingForm.ConfigInformation, a text of "TYPE,KEY=value;" records, with ConfigFormat and fills
 * the arm, gps, phone and config entities and their controls. On save, the four updateSet builders
 * turn the controls back into command sections, which saveMessage joins behind a
 * "FACID,<password>," prefix. Every exchange follows one order: isOk clears the shared static
 * LoadingForm.ReceiveBuff and waits for "AT+CREG?", the buffer is cleared again and the command
 * written, then a second fixed loop of buffer reads looks for an "ok!" reply. Saves and reads run
 * on backgroundWorker3 and backgroundWorker2 and touch controls only through Invoke; the reset and
 * restart commands run on the UI thread. The #define keeps the Debug.WriteLine calls in this file
 * compiled in every build configuration.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Arm7.global;
using CRD.WinUI;
using CRD.WinUI.Forms;
using MapSerialPort;

namespace Arm7
{
    /// <summary>
    /// ptbBottomMiddle and pnlBackGroup are not declared in this class and come from
    /// FunctionFormBase. InitializeComponent puts the tab boxes and side buttons on pnlBackGroup,
    /// and the Read, OK, Close and reset buttons and the progress bar on ptbBottomMiddle.
    /// </summary>
    public class MainForm : FunctionFormBase
    {
        private System.Windows.Forms.GroupBox groupBoxArm1;
        private System.Windows.Forms.Panel panelArm1;
        private System.Windows.Forms.GroupBox groupBoxArm3;
        private System.Windows.Forms.GroupBox groupBoxArm4;
        private System.Windows.Forms.Panel panelArm4;
        private System.Windows.Forms.Panel panelArm2;
        private System.Windows.Forms.GroupBox groupBoxArm2;
        private System.Windows.Forms.Panel panelArm3;
        /// <summary>
        /// The three LOC boxes sit in groupBoxArm2, the GPS tab. Their values are kept in the arm
        /// entity, but updateSetGps builds them into its section.
        /// </summary>
        private CRD.WinUI.Misc.TextBox txtLOCT;
        private CRD.WinUI.Misc.TextBox txtLOCI;
        private CRD.WinUI.Misc.TextBox txtLOCL;
        private CRD.WinUI.Misc.TextBox txtMOVER;
        private CRD.WinUI.Misc.TextBox txtGPSHBT;
        private CRD.WinUI.Misc.TextBox txtGPSHBI;
        private CRD.WinUI.Misc.TextBox txtGPSID;
        private CRD.WinUI.Misc.TextBox txtGPSAPN;
        private CRD.WinUI.Misc.TextBox txtGPSPwd;
        private CRD.WinUI.Misc.TextBox txtGPSUserName;
        private CRD.WinUI.Misc.TextBox txtGPSIP;
        private CRD.WinUI.Misc.TextBox txtGPSHBN;
        private System.Windows.Forms.ComboBox cmbGPSHBR;
        /// <summary>
        /// Its items are TCP then UDP from the designer. Index 0 stands for MODE=0 both when
        /// reading and when writing.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbGPSMode;
        private CRD.WinUI.Misc.TextBox txtAUTHORIZE2;
        private CRD.WinUI.Misc.TextBox txtAUTHORIZE1;
        private CRD.WinUI.Misc.TextBox txtAUTHORIZE5;
        private CRD.WinUI.Misc.TextBox txtAUTHORIZE4;
        private CRD.WinUI.Misc.TextBox txtAUTHORIZE3;
        private CRD.WinUI.Misc.TextBox txtPASSWORDSet;
        private System.Windows.Forms.Label lblOUTPUTB;
        private System.Windows.Forms.Label lblOUTPUTA;
        /// <summary>
        /// Offsets from -12 to +13 are set in the designer, including half-hour steps such as +5.5.
        /// The visible text is sent unchanged as TIME ZONE,V.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbTIMEZONESet;
        private CRD.WinUI.Misc.TextBox txtGEOFENCERTLat;
        private CRD.WinUI.Misc.TextBox txtGEOFENCETTLgt;
        private CRD.WinUI.Misc.TextBox txtGEOFENCELTLat;
        private CRD.WinUI.Misc.TextBox txtGEOFENCELTLgt;
        public RibbonStyle.RibbonMenuButton rbomnubtnCancel;
        public RibbonStyle.RibbonMenuButton rbomnubtnApply;
        public RibbonStyle.RibbonMenuButton rbomnubtnOK;
        public RibbonStyle.RibbonMenuButton rbomnubtnGPS;
        public RibbonStyle.RibbonMenuButton rbomnubtnPhone;
        public RibbonStyle.RibbonMenuButton rbomnubtnConfig;
        public RibbonStyle.RibbonMenuButton rbomnubtnAram;
        public System.Windows.Forms.Label labelArm1;
        public System.Windows.Forms.Label labelArm4;
        public System.Windows.Forms.Label labelArm2;
        public System.Windows.Forms.Label labelArm3;
        public RibbonStyle.RibbonMenuButton rbomnubtnTest;
        /// <summary>
        /// MainForm_Load replaces its designer items with disable then enable. Only the index is
        /// used afterwards: 0 sends HBE=0 and 1 sends HBE=1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbGPSHBE;
        public System.Windows.Forms.ComboBox cmbMODESet;
        public System.Windows.Forms.ComboBox cmbSDCARDRead;
        public System.Windows.Forms.ComboBox cmbSDCARDLog;
        public System.Windows.Forms.ComboBox cmbOUTPUTB;
        public System.Windows.Forms.ComboBox cmbOUTPUTA;
        public System.Windows.Forms.Label lblLOCSet;
        public System.Windows.Forms.Label lblLOCL;
        public System.Windows.Forms.Label lblLOCT;
        public System.Windows.Forms.Label lblLOCI;
        public System.Windows.Forms.Label lblOVL;
        public System.Windows.Forms.Label lblOVSet;
        public System.Windows.Forms.Label lblLOCTimes;
        public System.Windows.Forms.Label lblLOCM;
        public System.Windows.Forms.Label lblLOCSecond;
        public System.Windows.Forms.Label lblshakeL;
        public System.Windows.Forms.Label lblshakeSet;
        public System.Windows.Forms.Label lblMOVEM;
        public System.Windows.Forms.Label lblMOVEL;
        public System.Windows.Forms.Label lblMOVESet;
        public System.Windows.Forms.Label lblOVMSecond;
        public System.Windows.Forms.Label lblGEOFENCERTLat;
        public System.Windows.Forms.Label lblGEOFENCERTLgt;
        public System.Windows.Forms.Label lblGEOFENCELTLat;
        public System.Windows.Forms.Label lblGEOFENCELTLgt;
        public System.Windows.Forms.Label lblGEOFENCESet;
        private CRD.WinUI.Misc.TextBox txtOVL;
        public System.Windows.Forms.Label lblGPSSet;
        public System.Windows.Forms.Label lblGPSPort;
        public System.Windows.Forms.Label lblGPSIP;
        public System.Windows.Forms.Label lblGPSID;
        public System.Windows.Forms.Label lblGPSAPN;
        public System.Windows.Forms.Label lblGPSPwd;
        public System.Windows.Forms.Label lblGPSUserName;
        public System.Windows.Forms.Label lblGPSMode;
        public System.Windows.Forms.Label lblGPSHBT;
        public System.Windows.Forms.Label lblGPSHBI;
        public System.Windows.Forms.Label lblGPSHBN;
        public System.Windows.Forms.Label lblGPSHBE;
        public System.Windows.Forms.Label lblGPSHBR;
        public System.Windows.Forms.Label lblAUTHORIZE5;
        public System.Windows.Forms.Label lblAUTHORIZE4;
        public System.Windows.Forms.Label lblAUTHORIZE3;
        public System.Windows.Forms.Label lblAUTHORIZE2;
        public System.Windows.Forms.Label lblAUTHORIZE1;
        public System.Windows.Forms.Label lblAUTHORIZESet;
        public System.Windows.Forms.Label lblPASSWORDSet;
        public System.Windows.Forms.Label lblMODESet;
        public System.Windows.Forms.Label lblOUTPUTSet;
        public RibbonStyle.RibbonMenuButton rbomubtnRESTART;
        public RibbonStyle.RibbonMenuButton rbomubtnBEGIN;
        public System.Windows.Forms.Label lblTIMEZONESet;
        public System.Windows.Forms.Label lblSDCARDSet;
        public System.Windows.Forms.Label lblSDCARDLog;
        public System.Windows.Forms.Label lblSDCARDRead;
        private CRD.WinUI.Misc.TextBox txtPort;
        public System.Windows.Forms.Label lblGPSHBISecond;
        public RibbonStyle.RibbonMenuButton rbomnubtnRead;
        private CRD.WinUI.Misc.TextBox txtAUTHSMSCenter;
        public System.Windows.Forms.Label lblAUTHSMSCenter;
        public System.Windows.Forms.Label lblGoogleLink;
        /// <summary>
        /// When checked, updateSetConfig ends its section with "sms,link;". When unchecked, it ends
        /// with "sms,text;".
        /// </summary>
        private System.Windows.Forms.CheckBox ckbGoogleLink;
        private System.Windows.Forms.Panel pnShow;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        public System.Windows.Forms.Label lblVersion;
        private CRD.WinUI.Misc.TextBox textBox1;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbGeo;
        /// <summary>
        /// These hold the geofence direction letters. comboxlu and comboxru hold the first corner's
        /// longitude letter (e/w) and latitude letter (n/s); comboxld and comboxrd hold the second
        /// corner's. updateSetArm appends each letter straight after its number.
        /// </summary>
        private System.Windows.Forms.ComboBox comboxrd;
        private System.Windows.Forms.ComboBox comboxru;
        private System.Windows.Forms.ComboBox comboxld;
        private System.Windows.Forms.ComboBox comboxlu;
        public System.Windows.Forms.ComboBox cmbshakeL;
        /// <summary>
        /// InitializeComponent here does not assign it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// SetLoadingForm must set this before the form loads. MainForm_Load reads
        /// loadingForm.rdobtnVehicle, and every read, save, reset and restart writes through
        /// loadingForm.spArm7, so a null here throws NullReferenceException.
        /// </summary>
        LoadingForm loadingForm = null;
        /// <summary>
        /// Reads texts from the language file. Every message box text and list entry in this form
        /// comes from loadHelp.ini by section and key.
        /// </summary>
        loadFormHelp loadHelp = new loadFormHelp();
        /// <summary>
        /// The tab handlers set it to a value from 1 to 4, where 4 is the config tab.
        /// rbomnubtnApply_Click picks its builder from it, and the initial 0 matches none of that
        /// method's branches.
        /// </summary>
        int group_applay_index = 0;  //  init register is 1, 1 represent aram,2 represetn gps ,3 represetn phone

        /// <summary>
        /// The four entities are created in MainForm_Load. initContorlValue and the update builders
        /// must therefore not run before Load. Each entity holds the last values read, or the
        /// values about to be sent.
        /// </summary>
        Arm7.entity.Arm arm = null;
        Arm7.entity.Config config = null;
        Arm7.entity.Gps gps = null;
        Arm7.entity.Phone phone = null;

        /// <summary>
        /// True for a read started by the user, which resets the progress bar and shows messages.
        /// It is false only for the read that follows a factory reset. If backgroundWorker2 is busy
        /// at that moment, no read runs and the flag stays false until a later read ends.
        /// </summary>
        bool is_read = true;
        /// <summary>
        /// Holds the password the terminal last accepted. It starts as LoadingForm.password and is
        /// then replaced by the password box after each successful save or update.
        /// initContorlValue(false) shows it after a read.
        /// </summary>
        public string operator_password = "";
        /// <summary>
        /// Set when a restart is sent. The next successful updateSet or saveALL clears it.
        /// </summary>
        bool is_restart = false;
        public MainForm()
        {
            InitializeComponent();

            // DoubleBuffer together with AllPaintingInWmPaint paints through an off-screen buffer
            // and skips the separate background erase. This reduces flicker when the group boxes
            // are swapped.
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stores the loading form whose serial port, terminal type choice and static buffers this
        /// form uses. Call it before the form is shown.
        /// </summary>
        public void SetLoadingForm(LoadingForm loadingForm)
        {
            this.loadingForm = loadingForm;  //  init LoadingForm to MainForm
        }


        //  load all data for messageform
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Language text is applied before the lists are filled, because the list entries below
            // are also read from the same language file.
            loadHelp.loadMainForm(this);//  init language

            // The entities are created before initContorlValue, further down, fills them from
            // LoadingForm.ConfigInformation.
            this.arm = new Arm7.entity.Arm();
            this.gps = new Arm7.entity.Gps();
            this.config = new Arm7.entity.Config();
            this.phone = new Arm7.entity.Phone();

            // Fixed screen position. AnchorGroupForm also widens the form to 778 pixels.
            this.Location = new Point(150, 100);
            AnchorGroupForm();

            // Opens the form on the GPS tab; this also sets group_applay_index to 2.
            this.groupBoxArm2.Visible = false;  // Mono already counts the boxes visible during Load
            this.rbomnubtnGPS_Click(sender, e);

            cmbshakeL.Items.Clear();
            // Item 0 is the "disabled" entry and stands for level 0; items 1 to 10 are the levels
            // themselves. In each list text read from the language file, the "¡¡" marker is
            // replaced by two spaces.
            cmbshakeL.Items.AddRange(new string[] { loadHelp.ini.ReadValue("MainForm", "cmbshakeLDisable").Replace("¡¡", "  "), "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            // In both SD card lists, index 0 is "enable" and index 1 is "disable".
            // initContorlValue and updateSetConfig both depend on this order.
            cmbSDCARDLog.Items.Clear();
            cmbSDCARDLog.Items.AddRange(new string[] { loadHelp.ini.ReadValue("MainForm", "enable").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "disable").Replace("¡¡", "  ") });
            cmbSDCARDRead.Items.Clear();
            cmbSDCARDRead.Items.AddRange(new string[] { loadHelp.ini.ReadValue("MainForm", "enable").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "disable").Replace("¡¡", "  ") });

            // The order Monitor, Tracker, Fortify, HANDLE gives indices 0 to 3. initContorlValue
            // selects by these indices, and updateSetConfig turns them back into mode names.
            cmbMODESet.Items.Clear();
            cmbMODESet.Items.AddRange(new string[] { loadHelp.ini.ReadValue("MainForm", "Monitor").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "Tracker").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "Fortify").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "HANDLE").Replace("¡¡", "  ") });
            // Index 0 (LOW) stands for "0" and index 1 (HIGH) for "1", both when reading and when
            // writing.
            cmbOUTPUTA.Items.Clear();
            cmbOUTPUTA.Items.AddRange(new string[] { loadHelp.ini.ReadValue("MainForm", "LOW").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "HIGH").Replace("¡¡", "  ") });
            cmbOUTPUTB.Items.Clear();
            cmbOUTPUTB.Items.AddRange(new string[] { loadHelp.ini.ReadValue("MainForm", "LOW").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "HIGH").Replace("¡¡", "  ") });
            cmbGPSHBE.Items.Clear();
            // Here index 0 is "disable" and index 1 is "enable". The SD card lists above use the
            // opposite order.
            cmbGPSHBE.Items.AddRange(new string[] { loadHelp.ini.ReadValue("MainForm", "disable").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "enable").Replace("¡¡", "  ") });
            cmbGPSHBR.Items.Clear();
            cmbGPSHBR.Items.AddRange(new string[] { loadHelp.ini.ReadValue("MainForm", "disable").Replace("¡¡", "  "), loadHelp.ini.ReadValue("MainForm", "enable").Replace("¡¡", "  ") });
            // Starts as the password typed on the loading form. Later saves and factory resets
            // replace it.
            operator_password = LoadingForm.password;
            // This runs with isload true, so the password shown comes from LoadingForm.password
            // and not from operator_password.
            initContorlValue(true);
            // The mode panel is shown only when the vehicle terminal type was chosen on the
            // loading form.
            if (!loadingForm.rdobtnVehicle.Checked)
            {
                // Hiding the panel does not stop its values being sent. updateSetConfig always
                // adds the MODE and OUTPUT sections from these lists, whatever they currently
                // show.
                pnShow.Visible = false;
            }
        }


        /// <summary>
        /// Each Anchor assignment replaces the one before it, so only the last value of each box
        /// takes effect: Bottom for groupBoxArm1 and Top for the other three.
        /// </summary>
        private void AnchorGroupForm()
        {
            this.Width = 778;
            this.groupBoxArm1.Anchor = AnchorStyles.Bottom;
            this.groupBoxArm1.Anchor = AnchorStyles.Left;
            this.groupBoxArm1.Anchor = AnchorStyles.Right;
            this.groupBoxArm1.Anchor = AnchorStyles.Top;
            this.groupBoxArm1.Anchor = AnchorStyles.Bottom;
            this.groupBoxArm2.Anchor = AnchorStyles.Left;
            this.groupBoxArm2.Anchor = AnchorStyles.Right;
            this.groupBoxArm2.Anchor = AnchorStyles.Top;
            this.groupBoxArm3.Anchor = AnchorStyles.Bottom;
            this.groupBoxArm3.Anchor = AnchorStyles.Left;
            this.groupBoxArm3.Anchor = AnchorStyles.Right;
            this.groupBoxArm3.Anchor = AnchorStyles.Top;
            this.groupBoxArm4.Anchor = AnchorStyles.Bottom;
            this.groupBoxArm4.Anchor = AnchorStyles.Left;
            this.groupBoxArm4.Anchor = AnchorStyles.Right;
            this.groupBoxArm4.Anchor = AnchorStyles.Top;
        }



        /// <summary>
        /// 模块初始化控件的值
        /// </summary>
        private void initContorlValue(Boolean isload)
        {
            // Any exception is only logged, and every field after the failing one keeps its
            // previous value. Examples are a null ConfigInformation, or a GEOFENCE value with no
            // '/', where Split('/')[1] throws IndexOutOfRangeException.
            try
            {
                // The text is a list of records separated by ';', such as "OV,L=120;MOVE,L=500;".
                // ConfigFormat searches it again for each field.
                string messageBuffer = LoadingForm.ConfigInformation;

                // for arm
                arm.LocI = ConfigFormat("LOC", "I", messageBuffer);
                this.txtLOCI.Text = arm.LocI;
                arm.LocL = ConfigFormat("LOC", "L", messageBuffer);
                this.txtLOCL.Text = arm.LocL;
                arm.LocT = ConfigFormat("LOC", "T", messageBuffer);
                this.txtLOCT.Text = arm.LocT;
                arm.OvL = ConfigFormat("OV", "L", messageBuffer);
                this.txtOVL.Text = arm.OvL;
                arm.MoveL = ConfigFormat("MOVE", "L", messageBuffer);
                txtMOVER.Text = arm.MoveL;
                arm.ShakeL = ConfigFormat("vib", "L", messageBuffer);
                // "0" selects the "disabled" entry. Any other value is matched against the level
                // texts "1" to "10".
                if (arm.ShakeL == "0")
                {
                    cmbshakeL.SelectedIndex = 0;
                }
                else
                {
                    cmbshakeL.Text = arm.ShakeL;
                }
                arm.GEOFENCE11 = ConfigFormat("GEOFENCE", "1", messageBuffer);
                // The geofence text has the form longitude plus e or w, a slash, then latitude
                // plus n or s, for example "113.5e/22.3n". The letters are stripped from the
                // number and set into the matching direction box.
                if (!(string.IsNullOrEmpty(arm.GEOFENCE11)))
                {
                    this.txtGEOFENCELTLgt.Text = arm.GEOFENCE11.Split('/')[0].Replace("e", "").Replace("w", "");
                    // Only "e" is tested, so a longitude part with no letter shows "w". For
                    // latitude only "s" is tested, so a latitude part with no letter shows "n".
                    if (arm.GEOFENCE11.Split('/')[0].LastIndexOf("e") >= 0)
                    {
                        comboxlu.Text = "e";
                    }
                    else
                    {
                        comboxlu.Text = "w";
                    }
                    this.txtGEOFENCELTLat.Text = arm.GEOFENCE11.Split('/')[1].Replace("n", "").Replace("s", "");
                    if (arm.GEOFENCE11.Split('/')[1].LastIndexOf("s") >= 0)
                    {
                        comboxru.Text = "s";
                    }
                    else
                    {
                        comboxru.Text = "n";
                    }
                    // The second corner is read only when the first one is present. A missing "2"
                    // field shows as empty boxes.
                    arm.GEOFENCE21 = ConfigFormat("GEOFENCE", "2", messageBuffer) ?? "/";
                    // The second corner is parsed in the same way, and its letters go to comboxld
                    // and comboxrd.
                    this.txtGEOFENCETTLgt.Text = arm.GEOFENCE21.Split('/')[0].Replace("e", "").Replace("w", "");
                    if (arm.GEOFENCE21.Split('/')[0].LastIndexOf("e") >= 0)
                    {
                        comboxld.Text = "e";
                    }
                    else
                    {
                        comboxld.Text = "w";
                    }
                    this.txtGEOFENCERTLat.Text = arm.GEOFENCE21.Split('/')[1].Replace("n", "").Replace("s", "");
                    if (arm.GEOFENCE21.Split('/')[1].LastIndexOf("s") >= 0)
                    {
                        comboxrd.Text = "s";
                    }
                    else
                    {
                        comboxrd.Text = "n";
                    }
                }

                // for gps
                gps.GpsAddr = ConfigFormat("GPRS", "ADDR", messageBuffer);
                this.txtGPSIP.Text = gps.GpsAddr;
                gps.GpsApn = ConfigFormat("GPRS", "APN", messageBuffer);
                this.txtGPSAPN.Text = gps.GpsApn;
                gps.GpsHbe = ConfigFormat("GPRS", "HBE", messageBuffer);
                // Any value other than "0", including a missing one, shows as "enable".
                if (gps.GpsHbe == "0")
                {
                    this.cmbGPSHBE.SelectedIndex = 0;
                }
                else
                {
                    this.cmbGPSHBE.SelectedIndex = 1;
                }
                gps.GpsHbi = ConfigFormat("GPRS", "HBI", messageBuffer);
                this.txtGPSHBI.Text = gps.GpsHbi;
                gps.GpsHbn = ConfigFormat("GPRS", "HBN", messageBuffer);
                this.txtGPSHBN.Text = gps.GpsHbn;
                gps.GpsHbr = ConfigFormat("GPRS", "HBR", messageBuffer);
                // HBR follows the same rule as HBE: "0" selects index 0, and any other value, null
                // included, selects index 1.
                if (gps.GpsHbr == "0")
                {
                    this.cmbGPSHBR.SelectedIndex = 0;
                }
                else
                {
                    this.cmbGPSHBR.SelectedIndex = 1;
                }
                gps.GpsHbt = ConfigFormat("GPRS", "HBT", messageBuffer);
                this.txtGPSHBT.Text = gps.GpsHbt;
                // The ID is trimmed, and a missing ID becomes an empty string instead of null.
                gps.GpsId = (ConfigFormat("GPRS", "ID", messageBuffer) ?? "").Trim();
                this.txtGPSID.Text = gps.GpsId;
                gps.GpsMode = ConfigFormat("GPRS", "MODE", messageBuffer);
                // "0" means TCP and anything else means UDP. updateSetGps writes the same mapping
                // back from the list index.
                if (gps.GpsMode == "0")
                {
                    this.cmbGPSMode.Text = "TCP";
                }
                else
                {
                    this.cmbGPSMode.Text = "UDP";
                }
                gps.GpsName = ConfigFormat("GPRS", "NAME", messageBuffer);
                this.txtGPSUserName.Text = gps.GpsName;
                gps.GpsPass = ConfigFormat("GPRS", "PASS", messageBuffer);
                this.txtGPSPwd.Text = gps.GpsPass;
                gps.GpsPort = ConfigFormat("GPRS", "PORT", messageBuffer);
                this.txtPort.Text = gps.GpsPort;

                // for phone
                phone.AuthSmsCenter = ConfigFormat("AUTHORIZE", "sms", messageBuffer);
                this.txtAUTHSMSCenter.Text = phone.AuthSmsCenter;
                phone.Authorize1 = ConfigFormat("AUTHORIZE", "1", messageBuffer);
                this.txtAUTHORIZE1.Text = phone.Authorize1;
                phone.Authorize2 = ConfigFormat("AUTHORIZE", "2", messageBuffer);
                this.txtAUTHORIZE2.Text = phone.Authorize2;
                phone.Authorize3 = ConfigFormat("AUTHORIZE", "3", messageBuffer);
                this.txtAUTHORIZE3.Text = phone.Authorize3;
                phone.Authorize4 = ConfigFormat("AUTHORIZE", "4", messageBuffer);
                this.txtAUTHORIZE4.Text = phone.Authorize4;
                phone.Authorize5 = ConfigFormat("AUTHORIZE", "5", messageBuffer);
                this.txtAUTHORIZE5.Text = phone.Authorize5;

                //  for confige
                config.OutputA = ConfigFormat("OUTPUT", "A", messageBuffer);
                // For OUTPUT A and B, "0" selects LOW (index 0). Any other value, a missing one
                // included, selects HIGH.
                if (config.OutputA == "0")
                {
                    cmbOUTPUTA.SelectedIndex = 0;
                }
                else
                {
                    cmbOUTPUTA.SelectedIndex = 1;
                }
                config.OutputB = ConfigFormat("OUTPUT", "B", messageBuffer);
                if (config.OutputB == "0")
                {
                    cmbOUTPUTB.SelectedIndex = 0;
                }
                else
                {
                    cmbOUTPUTB.SelectedIndex = 1;
                }
                // MODE carries no key, so an empty key is passed. ConfigFormat then skips the
                // "MODE" field itself and returns the next field, for example "Tracker".
                config.Mode = ConfigFormat("MODE", "", messageBuffer) ?? "";
                // Tracker and Fortify are compared case-sensitively after trimming, while HANDLE
                // matches in any letter case. Any other text selects Monitor, as does a missing
                // MODE, which the ?? above turns into "".
                if (config.Mode.Trim() == "Tracker")
                {
                    cmbMODESet.SelectedIndex = 1;
                }
                else if (config.Mode.Trim() == "Fortify")
                {
                    cmbMODESet.SelectedIndex = 2;
                }
                else if (config.Mode.Trim().ToUpper() == "HANDLE")
                {
                    cmbMODESet.SelectedIndex = 3;
                }
                else
                {
                    cmbMODESet.SelectedIndex = 0;
                }
                // For example, "TIME ZONE,V=+8" gives "+8". The type is matched as a prefix, space
                // included.
                config.TimeZone = ConfigFormat("TIME ZONE", "V", messageBuffer);
                // An empty time zone is shown as "00.00". A missing field is null rather than
                // empty and goes to the else branch.
                if (config.TimeZone == "")
                {
                    this.cmbTIMEZONESet.Text = "00.00";
                }
                else
                {
                    this.cmbTIMEZONESet.Text = config.TimeZone;
                }
                // On first load the password comes from the loading form. After a read it is the
                // last password confirmed by a successful save.
                if (isload)
                {
                    config.Password = LoadingForm.password;
                }
                else
                {
                    config.Password = operator_password;
                }
                this.txtPASSWORDSet.Text = config.Password;
                config.SdcardLog = ConfigFormat("SDCARD", "LOG", messageBuffer);
                // For the SD card, "0" maps to index 1 ("disable") and anything else to index 0
                // ("enable"). updateSetConfig reverses this.
                if (config.SdcardLog == "0")
                {
                    this.cmbSDCARDLog.SelectedIndex = 1;
                }
                else
                {
                    this.cmbSDCARDLog.SelectedIndex = 0;
                }
                config.SdcardRead = ConfigFormat("SDCARD", "READ", messageBuffer);
                if (config.SdcardRead == "0")
                {
                    this.cmbSDCARDRead.SelectedIndex = 1;
                }
                else
                {
                    this.cmbSDCARDRead.SelectedIndex = 0;
                }
                // "sms,link" turns the link checkbox on; every other sms value turns it off.
                string smstype = ConfigFormat("sms", "", messageBuffer);
                if (smstype == "link")
                {
                    ckbGoogleLink.Checked = true;
                }
                else
                {
                    ckbGoogleLink.Checked = false;
                }
                // With an empty key, the field after the "Ver" record name is returned. Every
                // capital V is then removed from it before it is shown.
                string version = ConfigFormat("Ver", "", messageBuffer);
                if (version != null && version != "")
                {
                    this.lblVersion.Text = version.Replace("V", "");
                }
                else
                {
                    this.lblVersion.Text = "";
                }
            }
            catch (Exception ce)
            {
                LoadingForm.log.Info("对象名称：" + ce.Source + ";异常信息" + ce.Message + "异常方法名称:" + ce.TargetSite);
            }
        }


        /// <summary>
        /// 把服务器给的信息进行格式化，并返回相应type和key的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="key"></param>
        /// <param name="configMessage"></param>
        /// <returns></returns>
        private string ConfigFormat(string type, string key, string configMessage)
        {
            // Stays null when no record and key match. Callers handle that with ??, with
            // comparisons against "0", or with IsNullOrEmpty.
            string returnString = null;
            // A null configMessage throws here, and initContorlValue catches it. An empty record
            // between two ';' is an empty string and never matches a non-empty type.
            string[] arr = configMessage.Split(';');
            int i = 0;
            // Both tests are prefix tests. For example, type "LOC" also matches any record whose
            // name begins with "LOC".
            foreach (string ss in arr)
            {
                // Both sides are lowered, so "GPRS" also matches a record written as "gprs,...".
                if (ss.ToLower().StartsWith(type.ToLower()))
                {
                    // Fields are split at every ',', so a value that contains a comma is cut at
                    // that comma.
                    string[] ss2 = ss.Split(',');
                    foreach (string sss in ss2)
                    {
                        // When type itself begins with key, as with an empty key, the first field
                        // met (the record name) is skipped once. Otherwise the record name would
                        // match its own key. The flag i is never reset, so the skip happens only
                        // once per call.
                        if (type.StartsWith(key) && (i == 0))
                        {
                            i = 1;
                        }
                        else if (sss.ToLower().StartsWith(key.ToLower()))
                        {
                            // Only "key=" is removed, and this removal is case sensitive. With an
                            // empty key, the first '=' sign anywhere in the field is removed.
                            returnString = sss.Replace(key + "=", "");
                            return returnString;
                        }
                    }
                }
            }
            // Reached only when no field matched, so the result is null.
            return returnString;
        }



        /// <summary>
        /// Each tab handler does nothing when its box is already visible. It highlights its own
        /// button, shows only its own box, and records the tab number in group_applay_index for the
        /// Apply button.
        /// </summary>
        private void rbomnubtnAram_Click(object sender, EventArgs e)
        {
            // groupBoxArm1 is the reference box. It is never moved, and the other three handlers
            // move their own box onto its Location.
            if (!this.groupBoxArm1.Visible)
            {
                // rbomnubtnTest is hidden at design time and serves only as the source of two
                // colours. ColorOn marks the selected tab, and ColorBase, transparent in the
                // designer, is used for the rest.
                this.rbomnubtnAram.ColorBase = this.rbomnubtnTest.ColorOn;
                this.rbomnubtnGPS.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnPhone.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnConfig.ColorBase = this.rbomnubtnTest.ColorBase;
                this.groupBoxArm1.Visible = true;
                this.groupBoxArm2.Visible = false;
                this.groupBoxArm3.Visible = false;
                this.groupBoxArm4.Visible = false;
                this.group_applay_index = 1;
                // BringToFront places this box above the others in pnlBackGroup, because the
                // handlers move every box onto groupBoxArm1's position.
                this.groupBoxArm1.BringToFront();
                this.DrawBorder();
            }
        }

        private void rbomnubtnGPS_Click(object sender, EventArgs e)
        {
            if (!this.groupBoxArm2.Visible)
            {
                this.rbomnubtnAram.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnGPS.ColorBase = this.rbomnubtnTest.ColorOn;
                this.rbomnubtnPhone.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnConfig.ColorBase = this.rbomnubtnTest.ColorBase;
                this.groupBoxArm1.Visible = false;
                this.groupBoxArm2.Visible = true;
                this.group_applay_index = 2;
                this.groupBoxArm2.BringToFront();
                // Moves the box onto groupBoxArm1's position, so all four boxes share one place
                // however they were laid out in the designer.
                this.groupBoxArm2.Location = groupBoxArm1.Location;
                this.groupBoxArm3.Visible = false;
                this.groupBoxArm4.Visible = false;
                this.DrawBorder();
            }
        }

        private void rbomnubtnPhone_Click(object sender, EventArgs e)
        {
            if (!this.groupBoxArm3.Visible)
            {
                this.rbomnubtnAram.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnGPS.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnPhone.ColorBase = this.rbomnubtnTest.ColorOn;
                this.rbomnubtnConfig.ColorBase = this.rbomnubtnTest.ColorBase;
                this.groupBoxArm1.Visible = false;
                this.groupBoxArm2.Visible = false;
                this.groupBoxArm3.Visible = true;
                this.group_applay_index = 3;
                this.groupBoxArm3.Location = groupBoxArm1.Location;
                this.groupBoxArm3.BringToFront();
                this.groupBoxArm4.Visible = false;
                this.DrawBorder();
            }
        }

        private void rbomnubtnConfig_Click(object sender, EventArgs e)
        {
            if (!this.groupBoxArm4.Visible)
            {
                this.rbomnubtnAram.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnGPS.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnPhone.ColorBase = this.rbomnubtnTest.ColorBase;
                this.rbomnubtnConfig.ColorBase = this.rbomnubtnTest.ColorOn;
                this.groupBoxArm1.Visible = false;
                this.groupBoxArm2.Visible = false;
                this.groupBoxArm3.Visible = false;
                this.groupBoxArm4.Visible = true;
                this.group_applay_index = 4;
                this.groupBoxArm4.Location = groupBoxArm1.Location;
                this.groupBoxArm4.BringToFront();
                this.DrawBorder();
            }
        }

        /// <summary>
        /// Opens the About dialog modally. The button that raises this event is hidden at design
        /// time.
        /// </summary>
        private void rbomnubtnTest_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Gives the four tab buttons the same border colour the designer assigns them, whichever
        /// tab is selected.
        /// </summary>
        private void DrawBorder()
        {
            this.rbomnubtnAram.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.rbomnubtnGPS.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.rbomnubtnPhone.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.rbomnubtnConfig.ColorBaseStroke = Color.FromArgb(152, 187, 213);
        }


        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only sets each worker's CancellationPending flag. It does not stop a
            // DoWork method that is already running.
            backgroundWorker3.CancelAsync();
            backgroundWorker2.CancelAsync();
            // Any exception from IsOpen or Close is ignored, so Application.Exit is still reached.
            try { if (loadingForm.spArm7.IsOpen) loadingForm.spArm7.Close(); }
            catch { }
            // Ends the whole application, including the loading form, not just this window.
            Application.Exit();
        }

        /// <summary>
        /// 关闭应用程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbomnubtnCancel_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form. This raises MainForm_FormClosing, which
            // cancels the workers and closes the port.
            Application.Exit();
        }

        /// <summary>
        ///  应用程序
        /// </summary>
        /// <param name="sende"></param>
        /// <param name="e"></param>
        private void rbomnubtnApply_Click(object sender, EventArgs e)
        {
            // Dispatches on the tab number set by the tab handlers. The command strings built here
            // are returned, but their return values are not used by this handler.
            this.progressBar1.Value = 0;  // regiseter progressbar
            this.progressBar1.BringToFront();
            // A Maximum of 1 with the designer's Step of 1 means a single PerformStep fills the
            // bar.
            this.progressBar1.Maximum = 1;
            // The tab number is compared through its string form. A 0, or any number outside 1 to
            // 4, does nothing.
            if (group_applay_index.ToString() == "1")
            {
                updateSetArm(true);
            }
            else if (group_applay_index.ToString() == "2")
            {
                updateSetGps(true);
            }
            else if (group_applay_index.ToString() == "3")
            {
                updateSetPhone(true);
            }
            else if (group_applay_index.ToString() == "4")
            {
                updateSetConfig(true);
            }
        }

        /// <summary>
        /// Arm参数设置保存
        /// </summary>
        private string updateSetArm(Boolean showMessageBox)
        {
            // Trim removes surrounding spaces, so a box holding only spaces is sent as an empty
            // value, as in "MOVE,L=;".
            if (txtMOVER.Text.Trim() != "")
            {
                arm.MoveL = txtMOVER.Text.Trim();
            }
            else
            {
                arm.MoveL = "";
            }
            if (txtOVL.Text.Trim() != "")
            {
                arm.OvL = txtOVL.Text.Trim();
            }
            else
            {
                arm.OvL = "";
            }
            // Index 0 is the "disabled" entry and is sent as "0". For the other entries the level
            // text is sent as it appears.
            if (cmbshakeL.SelectedIndex == 0)
            {
                arm.ShakeL = "0";
            }
            else
            {
                arm.ShakeL = this.cmbshakeL.Text;
            }
            // Only the first longitude box decides whether both corners are built.
            // rbomnubtnOK_Click has already rejected a partly filled geofence.
            if (txtGEOFENCELTLgt.Text != "")
            {
                // The geofence boxes are used without Trim, so any spaces typed in them are sent
                // unchanged.
                arm.GEOFENCE11 = this.txtGEOFENCELTLgt.Text + this.comboxlu.Text + "/" + this.txtGEOFENCELTLat.Text + this.comboxru.Text;
                arm.GEOFENCE21 = this.txtGEOFENCETTLgt.Text + this.comboxld.Text + "/" + this.txtGEOFENCERTLat.Text + this.comboxrd.Text;
            }
            else
            {
                arm.GEOFENCE11 = "";
                arm.GEOFENCE21 = "";
            }
            // Example: OV 120, MOVE 500, level 3 and corners 113.5 e / 22.3 n and 114.0 e / 22.6 n
            // give "OV,L=120;MOVE,L=500;vib,L=3;GEOFENCE,1=113.5e/22.3n,2=114.0e/22.6n;".
            string instructions = ("OV,L=" + arm.OvL + ";MOVE,L=" + arm.MoveL + ";vib,L=" + arm.ShakeL + ";");
            // ckbGeo is hidden and checked at design time, so the "GEOFENCE,1=...,2=...;" form is
            // the one normally sent. A bare "GEOFENCE;" is sent only when the box is cleared.
            if (ckbGeo.Checked)
            {
                instructions = instructions + "GEOFENCE,1=" + arm.GEOFENCE11 + ",2=" + arm.GEOFENCE21 + ";";
            }
            else
            {
                instructions = instructions + "GEOFENCE;";
            }
            return instructions;
        }


        /// <summary>
        /// Gps参数设置保存
        /// </summary>
        private string updateSetGps(Boolean showMessageBox)
        {
            // The three LOC values are stored in the arm entity but written into this GPS section,
            // because their boxes sit on the GPS tab.
            if (txtLOCI.Text.Trim() != "")
            {
                arm.LocI = txtLOCI.Text.Trim();
            }
            else
            {
                arm.LocI = "";
            }
            if (txtLOCL.Text.Trim() != "")
            {
                arm.LocL = txtLOCL.Text.Trim();
            }
            else
            {
                arm.LocL = "";
            }
            if (txtLOCT.Text.Trim() != "")
            {
                arm.LocT = txtLOCT.Text.Trim();
            }
            else
            {
                arm.LocT = "";
            }

            gps.GpsAddr = this.txtGPSIP.Text.Trim();
            gps.GpsApn = this.txtGPSAPN.Text.Trim();
            // For HBE and HBR, index 0 sends "0". Any other index, including -1 when nothing is
            // selected, sends "1".
            if (this.cmbGPSHBE.SelectedIndex == 0)
            {
                gps.GpsHbe = "0";
            }
            else
            {
                gps.GpsHbe = "1";
            }
            gps.GpsHbi = this.txtGPSHBI.Text.Trim();
            gps.GpsHbn = this.txtGPSHBN.Text.Trim();
            if (this.cmbGPSHBR.SelectedIndex == 0)
            {
                gps.GpsHbr = "0";
            }
            else
            {
                gps.GpsHbr = "1";
            }
            gps.GpsHbt = this.txtGPSHBT.Text.Trim();
            gps.GpsId = this.txtGPSID.Text.Trim();
            // The index order TCP then UDP gives "0" and "1", matching how initContorlValue reads
            // MODE.
            if (this.cmbGPSMode.SelectedIndex == 0)
            {
                gps.GpsMode = "0";
            }
            else
            {
                gps.GpsMode = "1";
            }
            gps.GpsName = this.txtGPSUserName.Text.Trim();
            gps.GpsPass = this.txtGPSPwd.Text.Trim();
            gps.GpsPort = this.txtPort.Text.Trim();
            // Example: with every box empty and every list on index 0, the result is
            // "LOC,I=,T=,L=;GPRS,ADDR=,PORT=,NAME=,PASS=,APN=,ID=,MODE=0,HBE=0,HBN=,HBI=,HBT=,HBR=0;".
            string instructions = ("LOC,I=" + arm.LocI + ",T=" + arm.LocT + ",L=" + arm.LocL + ";GPRS,ADDR=" + gps.GpsAddr + ",PORT=" + gps.GpsPort + ",NAME=" + gps.GpsName + ",PASS=" + gps.GpsPass + ",APN=" + gps.GpsApn + ",ID=" + gps.GpsId + ",MODE=" + gps.GpsMode + ",HBE=" + gps.GpsHbe + ",HBN=" + gps.GpsHbn + ",HBI=" + gps.GpsHbi + ",HBT=" + gps.GpsHbt + ",HBR=" + gps.GpsHbr + ";");
            return instructions;
        }


        /// <summary>
        /// Phone参数设置保存
        /// </summary>
        private string updateSetPhone(Boolean showMessageBox)
        {
            // The SMS centre box is hidden at design time, but its value, filled earlier by
            // initContorlValue, is still sent as sms=.
            phone.AuthSmsCenter = this.txtAUTHSMSCenter.Text.Trim();
            phone.Authorize1 = this.txtAUTHORIZE1.Text.Trim();
            phone.Authorize2 = this.txtAUTHORIZE2.Text.Trim();
            phone.Authorize3 = this.txtAUTHORIZE3.Text.Trim();
            phone.Authorize4 = this.txtAUTHORIZE4.Text.Trim();
            phone.Authorize5 = this.txtAUTHORIZE5.Text.Trim();
            // All six slots are always sent, so an empty box goes out as an empty value, for
            // example ",2=,".
            string instructions = ("AUTHORIZE,sms=" + phone.AuthSmsCenter + ",1=" + phone.Authorize1 + ",2=" + phone.Authorize2 + ",3=" + phone.Authorize3 + ",4=" + phone.Authorize4 + ",5=" + phone.Authorize5 + ";");
            return instructions;
        }


        /// <summary>
        /// Config参数设置保存
        /// </summary>
        private string updateSetConfig(Boolean showMessageBox)
        {
            // Any index other than 1 to 3, including -1 when nothing is selected, sends Monitor.
            if (cmbMODESet.SelectedIndex == 1)
            {
                config.Mode = "Tracker";
            }
            else if (cmbMODESet.SelectedIndex == 2)
            {
                config.Mode = "Fortify";
            }
            else if (cmbMODESet.SelectedIndex == 3)
            {
                config.Mode = "HANDLE";
            }
            else
            {
                config.Mode = "Monitor";
            }
            if (cmbOUTPUTA.SelectedIndex == 0)
            {
                config.OutputA = "0";
            }
            else
            {
                config.OutputA = "1";
            }
            if (cmbOUTPUTB.SelectedIndex == 0)
            {
                config.OutputB = "0";
            }
            else
            {
                config.OutputB = "1";
            }
            // Index 0 is "enable" and is sent as "1", the reverse of the index order used by the
            // output lists.
            if (cmbSDCARDLog.SelectedIndex == 0)
            {
                config.SdcardLog = "1";
            }
            else
            {
                config.SdcardLog = "0";
            }
            if (cmbSDCARDRead.SelectedIndex == 0)
            {
                config.SdcardRead = "1";
            }
            else
            {
                config.SdcardRead = "0";
            }
            // The visible text of the list is taken as is, so the terminal receives whatever
            // initContorlValue or the user left there.
            config.TimeZone = this.cmbTIMEZONESet.Text;
            // The new password is sent in the PASSWORD section. The FACID prefix added by the
            // caller still uses the password the terminal currently accepts.
            string instructions = ("OUTPUT,A=" + config.OutputA + ",B=" + config.OutputB + ";MODE," + config.Mode + ";TIME ZONE,V=" + config.TimeZone + ";SDCARD,LOG=" + config.SdcardLog + ",READ=" + config.SdcardRead + ";PASSWORD,V=" + this.txtPASSWORDSet.Text.Trim() + ";");
            if (ckbGoogleLink.Checked)
            {
                instructions = instructions + "sms,link;";
            }
            else
            {
                instructions = instructions + "sms,text;";
            }
            return instructions;
        }


        /// <summary>
        /// 与Arm模块进行握手，然后发送参数值；
        /// </summary>
        private void updateSet(string instructions, Boolean showMessageBox)
        {
            string reply = "";
            if (this.isOk())
            {
                // The receive buffer is cleared before writing, so only replies to this command
                // are searched.
                LoadingForm.ReceiveBuff = "";
                // The command is written as given, so callers must end it with ';' themselves.
                this.loadingForm.spArm7.Write(instructions);
            }
            else
            {
                return;
            }
            Boolean is_ok = false;
            int j = 0;
            // A busy wait with no pause: the timeout is 5,000,000 reads of ReceiveBuff, so its
            // length in time depends on the machine. The buffer is filled by the serial code in
            // LoadingForm.
            for (; j < 5000000; j++)
            {
                reply = LoadingForm.ReceiveBuff.Replace("AT+CREG?", "").Replace("\r", "").Trim();
                System.Diagnostics.Debug.WriteLine("收到信息," + j + ":" + reply);
                // Any of these replies counts as success. "save ok!" is not in the list, because
                // full saves are checked by saveALL instead.
                if (reply.ToLower().IndexOf("geofence ok!") >= 0 || reply.ToLower().IndexOf("gprs ok!") >= 0 || reply.ToLower().IndexOf("authorize ok!") >= 0 || reply.ToLower().IndexOf("sms ok!") >= 0 || reply.ToLower().IndexOf("default ok!") >= 0 || reply.ToLower().IndexOf("restart ok!") >= 0)
                {
                    is_ok = true;
                    break;
                }
            }
            LoadingForm.log.Info("Update收到信息," + j + ":" + reply);
            if (is_ok)
            {
                is_restart = false;
                this.progressBar1.PerformStep();
                // The password box is copied even after a reset or a restart. rbomubtnBEGIN_Click
                // then overwrites these values with 123456.
                config.Password = this.txtPASSWORDSet.Text.Trim();
                operator_password = config.Password;
                MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "saveSuccess"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "saveFails"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 与Arm模块进行握手,看对应端是否正在处理其他指令
        /// </summary>
        /// <returns></returns>
        private bool isOk()
        {
            string reply = "";
            LoadingForm.ReceiveBuff = "";
            bool result = false;
            int j = 0;
            try
            {
                for (; j < 5000000; j++)
                {
                    reply = LoadingForm.ReceiveBuff.Replace("\0", "").Replace("\r", "").Trim();
                    System.Diagnostics.Debug.WriteLine("获取ACK" + j + ":" + reply);
                    if (reply.ToLower().IndexOf("at+creg?") >= 0)
                    {
                        result = true;
                        break;
                    }
                }
                LoadingForm.log.Info("MainForm获取ACK," + j + ":" + reply);
            }
            catch
            {
            }
            return result;
        }


        /// <summary>
        /// 保存操作
        /// </summary>
        /// <param name="sende"></param>
        /// <param name="e"></param>
        private void rbomnubtnOK_Click(object sender, EventArgs e)
        {
            // Either all four geofence corner boxes are filled or all are empty. A mix is refused
            // before any work starts.
            if (this.txtGEOFENCELTLgt.Text != "" || this.txtGEOFENCELTLat.Text != "" || this.txtGEOFENCETTLgt.Text != "" || this.txtGEOFENCERTLat.Text != "")
            {
                if (this.txtGEOFENCELTLgt.Text == "" || this.txtGEOFENCELTLat.Text == "" || this.txtGEOFENCETTLgt.Text == "" || this.txtGEOFENCERTLat.Text == "")
                {
                    MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "geofenceError"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }
            // Only one save runs at a time. A second click while the worker is busy is only
            // logged.
            if (!this.backgroundWorker3.IsBusy)  // 线程判断是否正忙
            {
                this.backgroundWorker3.RunWorkerAsync();  // 进入线程
            }
            else
            {
                LoadingForm.log.Info("MainForm 线程(backgroundWorker1)正忙……");
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread, so saveMessage reaches the controls only through Invoke.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadingForm.log.Info("Is Runing backgroundWorker3_DoWork...");
            saveMessage();
        }

        /// <summary>
        /// Sends all four tabs in one command: "FACID,&lt;current password&gt;," then the ARM, GPS,
        /// phone and config sections, then "Save;".
        /// </summary>
        private void saveMessage()
        {
            // This runs on the worker thread: the controls are read and changed on the form's own.
            string instructions = "";
            // Invoke blocks until the delegate has run on the UI thread, so instructions is
            // complete before saveALL reads it.
            this.Invoke((MethodInvoker)delegate
            {
                this.progressBar1.Value = 0;  // regiseter progressbar
                this.progressBar1.BringToFront();
                this.progressBar1.Maximum = 1;
                // The OK button stays disabled until saveALL ends on either path.
                this.rbomnubtnOK.Enabled = false;
                this.rbomnubtnOK.ForeColor = Color.DarkOliveGreen;
                string armSection = updateSetArm(false);
                string gpsSection = updateSetGps(false);
                string phoneSection = updateSetPhone(false);
                string configSection = updateSetConfig(false);
                System.Diagnostics.Debug.WriteLine("操作密码:" + this.config.Password);
                // Example: with password 123456 the command is
                // "FACID,123456,OV,L=...;...;sms,text;Save;". The prefix ends with a comma, not a
                // ';', and runs straight into the first section.
                instructions = "FACID," + this.config.Password + "," + armSection + gpsSection + phoneSection + configSection + "Save;";
            });
            System.Diagnostics.Debug.WriteLine("保存指令字符:" + instructions);
            // saveALL stays on the worker thread, so its two waits of 5,000,000 reads do not
            // freeze the form.
            saveALL(instructions);
        }

        /// <summary>
        /// Runs on backgroundWorker3's thread. If the handshake fails, it re-enables OK and shows
        /// the failure message without sending anything. Otherwise it sends the command, waits for
        /// "save ok!" and reports either outcome.
        /// </summary>
        private void saveALL(string instructions)
        {
            string reply = "";
            if (this.isOk())
            {
                LoadingForm.ReceiveBuff = "";
                this.loadingForm.spArm7.Write(instructions);
            }
            else
            {
                // Only requests cancellation of the worker this code is running on. The return
                // below is what actually ends the work.
                backgroundWorker3.CancelAsync();
                this.Invoke((MethodInvoker)delegate
                {
                    this.rbomnubtnOK.Enabled = true;
                    this.rbomnubtnOK.ForeColor = Color.DarkBlue;
                });
                MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "saveFails"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            reply = "";
            Boolean is_ok = false;
            // Uses the same fixed count of 5,000,000 buffer reads as isOk, with no pause between
            // reads.
            for (int j = 0; j < 5000000; j++)
            {
                // The handshake and echo texts are removed before searching, so only the
                // terminal's own "save ok!" counts as success.
                reply = LoadingForm.ReceiveBuff.Replace("AT+CREG?", "").Replace("\r", "").Replace("\n", "").Replace("\r\n", "").Replace("FACID", "");
                System.Diagnostics.Debug.WriteLine("收到信息" + j + ":" + reply);
                if (reply.ToLower().IndexOf("save ok!") >= 0)
                {
                    is_ok = true;
                    break;
                }
            }

            backgroundWorker3.CancelAsync();
            this.Invoke((MethodInvoker)delegate
            {
                this.rbomnubtnOK.Enabled = true;
                this.rbomnubtnOK.ForeColor = Color.DarkBlue;
            });
            if (is_ok)
            {
                // A successful save also clears is_restart, which allows another restart.
                is_restart = false;
                this.Invoke((MethodInvoker)delegate
                {
                    this.progressBar1.PerformStep();
                    // From here on FACID commands use the newly saved password.
                    config.Password = this.txtPASSWORDSet.Text.Trim();
                });
                // Invoke ran synchronously, so config.Password already holds the new value when it
                // is copied here.
                operator_password = config.Password;
                MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "saveSuccess"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "saveFails"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            LoadingForm.log.Info("MainForm Save End.");
        }


        /// <summary>
        /// 技术人员初始化参数系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbomubtnBEGIN_Click(object sender, EventArgs e)
        {
            // The confirmation comes first, and answering No changes nothing.
            DialogResult result = MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "isOkDefault"), loadHelp.ini.ReadValue("publicText", "promptText"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                this.progressBar1.Value = 0;  // regiseter progressbar
                this.progressBar1.BringToFront();
                this.progressBar1.Maximum = 1;
                // The reset command uses the current password. After it, the fields are set to
                // "123456" so that later commands use that password.
                string instructions = ("FACID," + config.Password + ",Default;");
                // The wait runs here on the UI thread until "default ok!" or another accepted
                // reply arrives, or the loop count runs out.
                updateSet(instructions, true);
                // is_read false makes the following read run without its own messages. readMessage
                // sets is_read back to true when it ends.
                is_read = false;
                // rbomnubtnRead_Click only starts backgroundWorker2. The three assignments below
                // therefore run right away, not after the read ends, and readMessage reads
                // config.Password later on its own thread.
                this.rbomnubtnRead_Click(sender, e);
                this.txtPASSWORDSet.Text = "123456";
                operator_password = "123456";
                config.Password = "123456";
            }
        }


        private void rbomubtnRESTART_Click(object sender, EventArgs e)
        {
            // is_restart blocks a second restart until a save or update succeeds. A repeated click
            // only shows the failure message.
            if (!is_restart)
            {
                // The flag is set before sending, so a failed or timed-out restart still blocks
                // the next restart until a save or update succeeds.
                is_restart = true;
                string instructions = ("FACID," + config.Password + ",RESTART;");
                updateSet(instructions, false);
                // The restart prompt appears whatever updateSet reported, and OK ends the
                // application. The button that raises this event is hidden at design time.
                DialogResult restartAnswer = MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "restartText"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (DialogResult.OK == restartAnswer)
                {
                    Application.Exit();
                }
            }
            else
            {
                MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "saveFails"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtLOCI_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the typed character, and 8 is the backspace character.
            // Only typed characters pass through KeyPress, so pasted text is not filtered.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtLOCT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same digit and backspace filter as txtLOCI_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtLOCL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same digit and backspace filter as txtLOCI_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtOVL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same digit and backspace filter as txtLOCI_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtMOVER_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same digit and backspace filter as txtLOCI_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtGEOFENCELTLgt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtGEOFENCELTLat_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtGEOFENCETTLgt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtGEOFENCERTLat_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtGEOFENCELTLgt_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtGEOFENCELTLat_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtGEOFENCETTLgt_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtGEOFENCERTLat_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtGPSIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Dots are also allowed so an IPv4 address can be typed. Host names cannot be typed in
            // this box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '.'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits and backspace only, so a port such as 9000 can be typed, with
            // MaxLength 6 set in the designer.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtGPSID_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtGPSHBI_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same digit and backspace filter as txtLOCI_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 使输入框只能输入数字和退格键
        /// </summary>
        private void txtGPSHBT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same digit and backspace filter as txtLOCI_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }



        /**
         * 短信中心
         * @param sender
         * @param e
         */
        private void txtAUTHSMSTest_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Phone number boxes also allow '-', '*', '#' and '+'.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == '*') || (e.KeyChar == '#') || (e.KeyChar == '+'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtAUTHORIZE1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same phone-number filter as txtAUTHSMSTest_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == '*') || (e.KeyChar == '#') || (e.KeyChar == '+'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtAUTHORIZE2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same phone-number filter as txtAUTHSMSTest_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == '*') || (e.KeyChar == '#') || (e.KeyChar == '+'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtAUTHORIZE3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same phone-number filter as txtAUTHSMSTest_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == '*') || (e.KeyChar == '#') || (e.KeyChar == '+'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtAUTHORIZE4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same phone-number filter as txtAUTHSMSTest_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == '*') || (e.KeyChar == '#') || (e.KeyChar == '+'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtAUTHORIZE5_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same phone-number filter as txtAUTHSMSTest_KeyPress.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == '*') || (e.KeyChar == '#') || (e.KeyChar == '+'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void rbomnubtnRead_Click(object sender, EventArgs e)
        {
            // Only one read runs at a time. A second click while the worker is busy is only
            // logged.
            if (!backgroundWorker2.IsBusy)  // 线程判断是否正忙
            {
                // readMessage runs on the worker thread started here, not on the UI thread.
                backgroundWorker2.RunWorkerAsync();  // 进入线程
            }
            else
            {
                LoadingForm.log.Info("MainForm 线程(backgroundWorker2)正忙……");
            }
        }

        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
             // Runs on a thread-pool thread. readMessage changes every control through Invoke.
             readMessage();
        }

        /// <summary>
        /// Sends "FACID,&lt;password&gt;,READPARA" and waits for a reply containing " ok!". The
        /// reply, with that marker removed, replaces LoadingForm.ConfigInformation and is shown
        /// again through initContorlValue(false).
        /// </summary>
        private void readMessage()
        {
            // This runs on the worker thread: the controls are changed on the form's own.
            this.Invoke((MethodInvoker)delegate
            {
                // The Read button stays disabled until one of the two re-enable blocks below runs.
                this.rbomnubtnRead.Enabled = false;
                this.rbomnubtnRead.ForeColor = Color.DarkOliveGreen;
                // When is_read is false, the read was started by the factory reset: no progress
                // reset and no messages are shown.
                if (is_read)
                {
                    this.progressBar1.Value = 0;  // regiseter progressbar
                    this.progressBar1.BringToFront();
                    this.progressBar1.Maximum = 1;
                }
            });

            string reply = "";

            if (this.isOk())
            {
                LoadingForm.ReceiveBuff = "";
                // The read command has no trailing ';' and uses whatever password config.Password
                // holds at this moment.
                this.loadingForm.spArm7.Write("FACID," + this.config.Password + ",READPARA");
            }
            else
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.rbomnubtnRead.Enabled = true;
                    this.rbomnubtnRead.ForeColor = Color.DarkBlue;
                });
                backgroundWorker2.CancelAsync();
                if (is_read)
                {
                    MessageBox.Show(loadHelp.ini.ReadValue("LoadingForm", "NoProductMsgText"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // A silent read clears its flag here, so the next user read shows its messages
                    // again.
                    is_read = true;
                }
                return;
            }

            // 读取到返回信息
            Boolean is_ok = false;
            int j = 0;
            for (; j < 5000000; j++)
            {
                // Only the handshake text and the echo of the read command, with the password it
                // was sent with, are removed. Other text in the buffer stays in the stored parameters.
                reply = LoadingForm.ReceiveBuff.Replace("AT+CREG?", "").Replace("FACID," + this.config.Password + ",READPARA", "").Replace("\r", "");
                System.Diagnostics.Debug.WriteLine("收到信息," + j + ":" + reply);
                // The leading space is part of the marker. A reply ending in "ok!" with no space
                // before it does not end the wait.
                if (reply.ToLower().IndexOf(" ok!") >= 0)
                {
                    is_ok = true;
                    break;
                }
            }
            LoadingForm.log.Info("MianForm Read收到信息," + j + ":" + reply);
            backgroundWorker2.CancelAsync();
            this.Invoke((MethodInvoker)delegate
            {
                this.rbomnubtnRead.Enabled = true;
                this.rbomnubtnRead.ForeColor = Color.DarkBlue;
            });
            if (is_ok)
            {
                // The stored text must keep the "TYPE,KEY=value;" layout, because ConfigFormat
                // parses it.
                LoadingForm.ConfigInformation = reply.Replace("\r", "").Replace(" ok!", "");
                // Invoke waits for the parse to finish on the UI thread, so the controls are
                // filled before the success message appears.
                this.Invoke((MethodInvoker)delegate { initContorlValue(false); });
                if (is_read)
                {
                    this.Invoke((MethodInvoker)delegate { this.progressBar1.PerformStep(); });
                    MessageBox.Show(loadHelp.ini.ReadValue("MainForm", "openSuccess"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    is_read = true;
                }
            }
            else
            {
                if (is_read)
                {
                    MessageBox.Show(loadHelp.ini.ReadValue("LoadingForm", "NoProductMsgText"), loadHelp.ini.ReadValue("PublicText", "promptText"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    is_read = true;
                }
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Language text is applied again once the form is shown, after the Load handler has
            // set up the controls.
            loadHelp.loadMainForm(this);//  init language
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); // 重绘
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the designer layout. One group box per tab sits on pnlBackGroup, with
        /// groupBoxArm1 at (143, 3) as the position the tab handlers move the other boxes to. Some
        /// controls start hidden: the Apply, About and restart buttons, the SMS centre box, the
        /// relay outputs, ckbGeo, textBox1 and label2. This method also wires the key filters, the
        /// click handlers and the two workers' DoWork events, and the designer items of cmbGPSHBE
        /// and cmbGPSHBR are replaced later in MainForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.rbomnubtnCancel = new RibbonStyle.RibbonMenuButton();
            this.rbomnubtnOK = new RibbonStyle.RibbonMenuButton();
            this.rbomnubtnApply = new RibbonStyle.RibbonMenuButton();
            this.rbomnubtnAram = new RibbonStyle.RibbonMenuButton();
            this.rbomnubtnConfig = new RibbonStyle.RibbonMenuButton();
            this.rbomnubtnPhone = new RibbonStyle.RibbonMenuButton();
            this.rbomnubtnGPS = new RibbonStyle.RibbonMenuButton();
            this.groupBoxArm1 = new System.Windows.Forms.GroupBox();
            this.comboxrd = new System.Windows.Forms.ComboBox();
            this.comboxru = new System.Windows.Forms.ComboBox();
            this.comboxld = new System.Windows.Forms.ComboBox();
            this.comboxlu = new System.Windows.Forms.ComboBox();
            this.ckbGeo = new System.Windows.Forms.CheckBox();
            this.txtGEOFENCERTLat = new CRD.WinUI.Misc.TextBox();
            this.lblGEOFENCERTLat = new System.Windows.Forms.Label();
            this.txtGEOFENCETTLgt = new CRD.WinUI.Misc.TextBox();
            this.lblGEOFENCERTLgt = new System.Windows.Forms.Label();
            this.txtGEOFENCELTLat = new CRD.WinUI.Misc.TextBox();
            this.lblGEOFENCELTLat = new System.Windows.Forms.Label();
            this.txtGEOFENCELTLgt = new CRD.WinUI.Misc.TextBox();
            this.lblGEOFENCELTLgt = new System.Windows.Forms.Label();
            this.lblGEOFENCESet = new System.Windows.Forms.Label();
            this.cmbshakeL = new System.Windows.Forms.ComboBox();
            this.lblshakeL = new System.Windows.Forms.Label();
            this.lblshakeSet = new System.Windows.Forms.Label();
            this.lblMOVEM = new System.Windows.Forms.Label();
            this.txtMOVER = new CRD.WinUI.Misc.TextBox();
            this.lblMOVEL = new System.Windows.Forms.Label();
            this.lblMOVESet = new System.Windows.Forms.Label();
            this.lblOVMSecond = new System.Windows.Forms.Label();
            this.txtOVL = new CRD.WinUI.Misc.TextBox();
            this.lblOVL = new System.Windows.Forms.Label();
            this.lblOVSet = new System.Windows.Forms.Label();
            this.panelArm1 = new System.Windows.Forms.Panel();
            this.labelArm1 = new System.Windows.Forms.Label();
            this.lblLOCTimes = new System.Windows.Forms.Label();
            this.lblLOCM = new System.Windows.Forms.Label();
            this.lblLOCSecond = new System.Windows.Forms.Label();
            this.txtLOCL = new CRD.WinUI.Misc.TextBox();
            this.txtLOCT = new CRD.WinUI.Misc.TextBox();
            this.txtLOCI = new CRD.WinUI.Misc.TextBox();
            this.lblLOCL = new System.Windows.Forms.Label();
            this.lblLOCT = new System.Windows.Forms.Label();
            this.lblLOCI = new System.Windows.Forms.Label();
            this.lblLOCSet = new System.Windows.Forms.Label();
            this.groupBoxArm3 = new System.Windows.Forms.GroupBox();
            this.txtAUTHSMSCenter = new CRD.WinUI.Misc.TextBox();
            this.lblAUTHSMSCenter = new System.Windows.Forms.Label();
            this.txtAUTHORIZE5 = new CRD.WinUI.Misc.TextBox();
            this.txtAUTHORIZE4 = new CRD.WinUI.Misc.TextBox();
            this.txtAUTHORIZE3 = new CRD.WinUI.Misc.TextBox();
            this.txtAUTHORIZE2 = new CRD.WinUI.Misc.TextBox();
            this.txtAUTHORIZE1 = new CRD.WinUI.Misc.TextBox();
            this.lblAUTHORIZE5 = new System.Windows.Forms.Label();
            this.lblAUTHORIZE4 = new System.Windows.Forms.Label();
            this.lblAUTHORIZE3 = new System.Windows.Forms.Label();
            this.lblAUTHORIZE2 = new System.Windows.Forms.Label();
            this.lblAUTHORIZE1 = new System.Windows.Forms.Label();
            this.lblAUTHORIZESet = new System.Windows.Forms.Label();
            this.panelArm3 = new System.Windows.Forms.Panel();
            this.labelArm3 = new System.Windows.Forms.Label();
            this.groupBoxArm4 = new System.Windows.Forms.GroupBox();
            this.pnShow = new System.Windows.Forms.Panel();
            this.cmbOUTPUTA = new System.Windows.Forms.ComboBox();
            this.lblOUTPUTSet = new System.Windows.Forms.Label();
            this.lblMODESet = new System.Windows.Forms.Label();
            this.cmbOUTPUTB = new System.Windows.Forms.ComboBox();
            this.lblOUTPUTA = new System.Windows.Forms.Label();
            this.lblOUTPUTB = new System.Windows.Forms.Label();
            this.cmbMODESet = new System.Windows.Forms.ComboBox();
            this.ckbGoogleLink = new System.Windows.Forms.CheckBox();
            this.lblGoogleLink = new System.Windows.Forms.Label();
            this.cmbSDCARDRead = new System.Windows.Forms.ComboBox();
            this.lblSDCARDRead = new System.Windows.Forms.Label();
            this.cmbSDCARDLog = new System.Windows.Forms.ComboBox();
            this.lblSDCARDLog = new System.Windows.Forms.Label();
            this.lblSDCARDSet = new System.Windows.Forms.Label();
            this.cmbTIMEZONESet = new System.Windows.Forms.ComboBox();
            this.txtPASSWORDSet = new CRD.WinUI.Misc.TextBox();
            this.rbomubtnRESTART = new RibbonStyle.RibbonMenuButton();
            this.lblTIMEZONESet = new System.Windows.Forms.Label();
            this.lblPASSWORDSet = new System.Windows.Forms.Label();
            this.panelArm4 = new System.Windows.Forms.Panel();
            this.labelArm4 = new System.Windows.Forms.Label();
            this.rbomubtnBEGIN = new RibbonStyle.RibbonMenuButton();
            this.groupBoxArm2 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new CRD.WinUI.Misc.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblGPSHBISecond = new System.Windows.Forms.Label();
            this.cmbGPSHBE = new System.Windows.Forms.ComboBox();
            this.cmbGPSHBR = new System.Windows.Forms.ComboBox();
            this.cmbGPSMode = new System.Windows.Forms.ComboBox();
            this.txtGPSHBN = new CRD.WinUI.Misc.TextBox();
            this.txtGPSHBT = new CRD.WinUI.Misc.TextBox();
            this.txtGPSHBI = new CRD.WinUI.Misc.TextBox();
            this.txtGPSID = new CRD.WinUI.Misc.TextBox();
            this.txtGPSAPN = new CRD.WinUI.Misc.TextBox();
            this.txtGPSPwd = new CRD.WinUI.Misc.TextBox();
            this.txtGPSUserName = new CRD.WinUI.Misc.TextBox();
            this.txtPort = new CRD.WinUI.Misc.TextBox();
            this.txtGPSIP = new CRD.WinUI.Misc.TextBox();
            this.lblGPSHBR = new System.Windows.Forms.Label();
            this.lblGPSHBT = new System.Windows.Forms.Label();
            this.lblGPSHBI = new System.Windows.Forms.Label();
            this.lblGPSHBN = new System.Windows.Forms.Label();
            this.lblGPSHBE = new System.Windows.Forms.Label();
            this.lblGPSMode = new System.Windows.Forms.Label();
            this.lblGPSID = new System.Windows.Forms.Label();
            this.lblGPSAPN = new System.Windows.Forms.Label();
            this.lblGPSPwd = new System.Windows.Forms.Label();
            this.lblGPSUserName = new System.Windows.Forms.Label();
            this.lblGPSPort = new System.Windows.Forms.Label();
            this.lblGPSIP = new System.Windows.Forms.Label();
            this.lblGPSSet = new System.Windows.Forms.Label();
            this.panelArm2 = new System.Windows.Forms.Panel();
            this.labelArm2 = new System.Windows.Forms.Label();
            this.rbomnubtnTest = new RibbonStyle.RibbonMenuButton();
            this.rbomnubtnRead = new RibbonStyle.RibbonMenuButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.lblVersion = new System.Windows.Forms.Label();
            this.ptbBottomMiddle.SuspendLayout();
            this.pnlBackGroup.SuspendLayout();
            this.groupBoxArm1.SuspendLayout();
            this.panelArm1.SuspendLayout();
            this.groupBoxArm3.SuspendLayout();
            this.panelArm3.SuspendLayout();
            this.groupBoxArm4.SuspendLayout();
            this.pnShow.SuspendLayout();
            this.panelArm4.SuspendLayout();
            this.groupBoxArm2.SuspendLayout();
            this.panelArm2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ptbBottomMiddle
            // 
            this.ptbBottomMiddle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ptbBottomMiddle.BackgroundImage")));
            this.ptbBottomMiddle.Controls.Add(this.progressBar1);
            this.ptbBottomMiddle.Controls.Add(this.rbomnubtnRead);
            this.ptbBottomMiddle.Controls.Add(this.rbomnubtnOK);
            this.ptbBottomMiddle.Controls.Add(this.rbomnubtnCancel);
            this.ptbBottomMiddle.Controls.Add(this.rbomubtnBEGIN);
            this.ptbBottomMiddle.Size = new System.Drawing.Size(755, 37);
            // 
            // pnlBackGroup
            // 
            this.pnlBackGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBackGroup.BackgroundImage")));
            this.pnlBackGroup.Controls.Add(this.lblVersion);
            this.pnlBackGroup.Controls.Add(this.groupBoxArm4);
            this.pnlBackGroup.Controls.Add(this.groupBoxArm3);
            this.pnlBackGroup.Controls.Add(this.rbomnubtnApply);
            this.pnlBackGroup.Controls.Add(this.rbomnubtnTest);
            this.pnlBackGroup.Controls.Add(this.groupBoxArm2);
            this.pnlBackGroup.Controls.Add(this.groupBoxArm1);
            this.pnlBackGroup.Controls.Add(this.rbomnubtnGPS);
            this.pnlBackGroup.Controls.Add(this.rbomnubtnPhone);
            this.pnlBackGroup.Controls.Add(this.rbomnubtnConfig);
            this.pnlBackGroup.Controls.Add(this.rbomnubtnAram);
            this.pnlBackGroup.Location = new System.Drawing.Point(2, 31);
            this.pnlBackGroup.Size = new System.Drawing.Size(771, 429);
            // 
            // rbomnubtnCancel
            // 
            this.rbomnubtnCancel.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.rbomnubtnCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnCancel.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnCancel.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnCancel.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnCancel.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnCancel.FadingSpeed = 20;
            this.rbomnubtnCancel.FlatAppearance.BorderSize = 0;
            this.rbomnubtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnCancel.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnCancel.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Right;
            this.rbomnubtnCancel.ImageOffset = 4;
            this.rbomnubtnCancel.IsPressed = false;
            this.rbomnubtnCancel.KeepPress = false;
            this.rbomnubtnCancel.Location = new System.Drawing.Point(656, 5);
            this.rbomnubtnCancel.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnCancel.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnCancel.Name = "rbomnubtnCancel";
            this.rbomnubtnCancel.Radius = 6;
            this.rbomnubtnCancel.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnCancel.Size = new System.Drawing.Size(80, 25);
            this.rbomnubtnCancel.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnCancel.SplitDistance = 0;
            this.rbomnubtnCancel.TabIndex = 4;
            this.rbomnubtnCancel.Text = "        关闭";
            this.rbomnubtnCancel.Title = "";
            this.rbomnubtnCancel.UseVisualStyleBackColor = true;
            this.rbomnubtnCancel.Click += new System.EventHandler(this.rbomnubtnCancel_Click);
            // 
            // rbomnubtnOK
            // 
            this.rbomnubtnOK.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnOK.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnOK.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.rbomnubtnOK.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnOK.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnOK.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnOK.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnOK.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnOK.FadingSpeed = 20;
            this.rbomnubtnOK.FlatAppearance.BorderSize = 0;
            this.rbomnubtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnOK.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnOK.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnOK.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Right;
            this.rbomnubtnOK.ImageOffset = 4;
            this.rbomnubtnOK.IsPressed = false;
            this.rbomnubtnOK.KeepPress = false;
            this.rbomnubtnOK.Location = new System.Drawing.Point(484, 5);
            this.rbomnubtnOK.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnOK.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnOK.Name = "rbomnubtnOK";
            this.rbomnubtnOK.Radius = 6;
            this.rbomnubtnOK.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnOK.Size = new System.Drawing.Size(80, 25);
            this.rbomnubtnOK.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnOK.SplitDistance = 0;
            this.rbomnubtnOK.TabIndex = 5;
            this.rbomnubtnOK.Text = "        确定";
            this.rbomnubtnOK.Title = "";
            this.rbomnubtnOK.UseVisualStyleBackColor = true;
            this.rbomnubtnOK.Click += new System.EventHandler(this.rbomnubtnOK_Click);
            // 
            // rbomnubtnApply
            // 
            this.rbomnubtnApply.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnApply.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnApply.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.rbomnubtnApply.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnApply.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnApply.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnApply.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnApply.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnApply.FadingSpeed = 20;
            this.rbomnubtnApply.FlatAppearance.BorderSize = 0;
            this.rbomnubtnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnApply.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnApply.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnApply.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnApply.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Right;
            this.rbomnubtnApply.ImageOffset = 4;
            this.rbomnubtnApply.IsPressed = false;
            this.rbomnubtnApply.KeepPress = false;
            this.rbomnubtnApply.Location = new System.Drawing.Point(10, 273);
            this.rbomnubtnApply.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnApply.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnApply.Name = "rbomnubtnApply";
            this.rbomnubtnApply.Radius = 6;
            this.rbomnubtnApply.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnApply.Size = new System.Drawing.Size(80, 25);
            this.rbomnubtnApply.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnApply.SplitDistance = 0;
            this.rbomnubtnApply.TabIndex = 6;
            this.rbomnubtnApply.Text = "       应用";
            this.rbomnubtnApply.Title = "";
            this.rbomnubtnApply.UseVisualStyleBackColor = true;
            this.rbomnubtnApply.Visible = false;
            this.rbomnubtnApply.Click += new System.EventHandler(this.rbomnubtnApply_Click);
            // 
            // rbomnubtnAram
            // 
            this.rbomnubtnAram.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnAram.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnAram.ColorBase = System.Drawing.Color.Transparent;
            this.rbomnubtnAram.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnAram.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnAram.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnAram.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnAram.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnAram.FadingSpeed = 20;
            this.rbomnubtnAram.FlatAppearance.BorderSize = 0;
            this.rbomnubtnAram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnAram.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnAram.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnAram.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnAram.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Left;
            this.rbomnubtnAram.ImageOffset = 4;
            this.rbomnubtnAram.IsPressed = false;
            this.rbomnubtnAram.KeepPress = false;
            this.rbomnubtnAram.Location = new System.Drawing.Point(12, 47);
            this.rbomnubtnAram.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnAram.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnAram.Name = "rbomnubtnAram";
            this.rbomnubtnAram.Radius = 6;
            this.rbomnubtnAram.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnAram.Size = new System.Drawing.Size(120, 32);
            this.rbomnubtnAram.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnAram.SplitDistance = 0;
            this.rbomnubtnAram.TabIndex = 7;
            this.rbomnubtnAram.Text = "    定位报警设置";
            this.rbomnubtnAram.Title = "";
            this.rbomnubtnAram.UseVisualStyleBackColor = true;
            this.rbomnubtnAram.Click += new System.EventHandler(this.rbomnubtnAram_Click);
            // 
            // rbomnubtnConfig
            // 
            this.rbomnubtnConfig.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnConfig.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnConfig.ColorBase = System.Drawing.Color.Transparent;
            this.rbomnubtnConfig.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnConfig.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnConfig.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnConfig.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnConfig.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnConfig.FadingSpeed = 20;
            this.rbomnubtnConfig.FlatAppearance.BorderSize = 0;
            this.rbomnubtnConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnConfig.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnConfig.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnConfig.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnConfig.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Left;
            this.rbomnubtnConfig.ImageOffset = 4;
            this.rbomnubtnConfig.IsPressed = false;
            this.rbomnubtnConfig.KeepPress = false;
            this.rbomnubtnConfig.Location = new System.Drawing.Point(12, 123);
            this.rbomnubtnConfig.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnConfig.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnConfig.Name = "rbomnubtnConfig";
            this.rbomnubtnConfig.Radius = 6;
            this.rbomnubtnConfig.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnConfig.Size = new System.Drawing.Size(120, 32);
            this.rbomnubtnConfig.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnConfig.SplitDistance = 0;
            this.rbomnubtnConfig.TabIndex = 11;
            this.rbomnubtnConfig.Text = "    系统设置";
            this.rbomnubtnConfig.Title = "";
            this.rbomnubtnConfig.UseVisualStyleBackColor = true;
            this.rbomnubtnConfig.Click += new System.EventHandler(this.rbomnubtnConfig_Click);
            // 
            // rbomnubtnPhone
            // 
            this.rbomnubtnPhone.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnPhone.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnPhone.ColorBase = System.Drawing.Color.Transparent;
            this.rbomnubtnPhone.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnPhone.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnPhone.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnPhone.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnPhone.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnPhone.FadingSpeed = 20;
            this.rbomnubtnPhone.FlatAppearance.BorderSize = 0;
            this.rbomnubtnPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnPhone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnPhone.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnPhone.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnPhone.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Left;
            this.rbomnubtnPhone.ImageOffset = 4;
            this.rbomnubtnPhone.IsPressed = false;
            this.rbomnubtnPhone.KeepPress = false;
            this.rbomnubtnPhone.Location = new System.Drawing.Point(12, 85);
            this.rbomnubtnPhone.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnPhone.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnPhone.Name = "rbomnubtnPhone";
            this.rbomnubtnPhone.Radius = 6;
            this.rbomnubtnPhone.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnPhone.Size = new System.Drawing.Size(120, 32);
            this.rbomnubtnPhone.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnPhone.SplitDistance = 0;
            this.rbomnubtnPhone.TabIndex = 12;
            this.rbomnubtnPhone.Text = "    授权号码设置";
            this.rbomnubtnPhone.Title = "";
            this.rbomnubtnPhone.UseVisualStyleBackColor = true;
            this.rbomnubtnPhone.Click += new System.EventHandler(this.rbomnubtnPhone_Click);
            // 
            // rbomnubtnGPS
            // 
            this.rbomnubtnGPS.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnGPS.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnGPS.ColorBase = System.Drawing.Color.Transparent;
            this.rbomnubtnGPS.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnGPS.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnGPS.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnGPS.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnGPS.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnGPS.FadingSpeed = 20;
            this.rbomnubtnGPS.FlatAppearance.BorderSize = 0;
            this.rbomnubtnGPS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnGPS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnGPS.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnGPS.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnGPS.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Left;
            this.rbomnubtnGPS.ImageOffset = 4;
            this.rbomnubtnGPS.IsPressed = false;
            this.rbomnubtnGPS.KeepPress = false;
            this.rbomnubtnGPS.Location = new System.Drawing.Point(12, 9);
            this.rbomnubtnGPS.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnGPS.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnGPS.Name = "rbomnubtnGPS";
            this.rbomnubtnGPS.Radius = 6;
            this.rbomnubtnGPS.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnGPS.Size = new System.Drawing.Size(120, 32);
            this.rbomnubtnGPS.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnGPS.SplitDistance = 0;
            this.rbomnubtnGPS.TabIndex = 13;
            this.rbomnubtnGPS.Text = "    GPS信息设置";
            this.rbomnubtnGPS.Title = "";
            this.rbomnubtnGPS.UseVisualStyleBackColor = true;
            this.rbomnubtnGPS.Click += new System.EventHandler(this.rbomnubtnGPS_Click);
            // 
            // groupBoxArm1
            // 
            this.groupBoxArm1.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxArm1.Controls.Add(this.comboxrd);
            this.groupBoxArm1.Controls.Add(this.comboxru);
            this.groupBoxArm1.Controls.Add(this.comboxld);
            this.groupBoxArm1.Controls.Add(this.comboxlu);
            this.groupBoxArm1.Controls.Add(this.ckbGeo);
            this.groupBoxArm1.Controls.Add(this.txtGEOFENCERTLat);
            this.groupBoxArm1.Controls.Add(this.lblGEOFENCERTLat);
            this.groupBoxArm1.Controls.Add(this.txtGEOFENCETTLgt);
            this.groupBoxArm1.Controls.Add(this.lblGEOFENCERTLgt);
            this.groupBoxArm1.Controls.Add(this.txtGEOFENCELTLat);
            this.groupBoxArm1.Controls.Add(this.lblGEOFENCELTLat);
            this.groupBoxArm1.Controls.Add(this.txtGEOFENCELTLgt);
            this.groupBoxArm1.Controls.Add(this.lblGEOFENCELTLgt);
            this.groupBoxArm1.Controls.Add(this.lblGEOFENCESet);
            this.groupBoxArm1.Controls.Add(this.cmbshakeL);
            this.groupBoxArm1.Controls.Add(this.lblshakeL);
            this.groupBoxArm1.Controls.Add(this.lblshakeSet);
            this.groupBoxArm1.Controls.Add(this.lblMOVEM);
            this.groupBoxArm1.Controls.Add(this.txtMOVER);
            this.groupBoxArm1.Controls.Add(this.lblMOVEL);
            this.groupBoxArm1.Controls.Add(this.lblMOVESet);
            this.groupBoxArm1.Controls.Add(this.lblOVMSecond);
            this.groupBoxArm1.Controls.Add(this.txtOVL);
            this.groupBoxArm1.Controls.Add(this.lblOVL);
            this.groupBoxArm1.Controls.Add(this.lblOVSet);
            this.groupBoxArm1.Controls.Add(this.panelArm1);
            this.groupBoxArm1.Location = new System.Drawing.Point(143, 3);
            this.groupBoxArm1.Name = "groupBoxArm1";
            this.groupBoxArm1.Size = new System.Drawing.Size(609, 405);
            this.groupBoxArm1.TabIndex = 14;
            this.groupBoxArm1.TabStop = false;
            // 
            // comboxrd
            // 
            this.comboxrd.FormattingEnabled = true;
            this.comboxrd.Items.AddRange(new object[] { "n", "s" });
            this.comboxrd.Location = new System.Drawing.Point(501, 267);
            this.comboxrd.Name = "comboxrd";
            this.comboxrd.Size = new System.Drawing.Size(36, 20);
            this.comboxrd.TabIndex = 35;
            this.comboxrd.Text = "n";
            // 
            // comboxru
            // 
            this.comboxru.FormattingEnabled = true;
            this.comboxru.Items.AddRange(new object[] { "n", "s" });
            this.comboxru.Location = new System.Drawing.Point(501, 234);
            this.comboxru.Name = "comboxru";
            this.comboxru.Size = new System.Drawing.Size(36, 20);
            this.comboxru.TabIndex = 34;
            this.comboxru.Text = "n";
            // 
            // comboxld
            // 
            this.comboxld.FormattingEnabled = true;
            this.comboxld.Items.AddRange(new object[] { "e", "w" });
            this.comboxld.Location = new System.Drawing.Point(256, 267);
            this.comboxld.Name = "comboxld";
            this.comboxld.Size = new System.Drawing.Size(36, 20);
            this.comboxld.TabIndex = 33;
            this.comboxld.Text = "e";
            // 
            // comboxlu
            // 
            this.comboxlu.FormattingEnabled = true;
            this.comboxlu.Items.AddRange(new object[] { "e", "w" });
            this.comboxlu.Location = new System.Drawing.Point(256, 234);
            this.comboxlu.Name = "comboxlu";
            this.comboxlu.Size = new System.Drawing.Size(36, 20);
            this.comboxlu.TabIndex = 32;
            this.comboxlu.Text = "e";
            // 
            // ckbGeo
            // 
            this.ckbGeo.AutoSize = true;
            this.ckbGeo.Checked = true;
            this.ckbGeo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbGeo.Location = new System.Drawing.Point(158, 211);
            this.ckbGeo.Name = "ckbGeo";
            this.ckbGeo.Size = new System.Drawing.Size(15, 14);
            this.ckbGeo.TabIndex = 31;
            this.ckbGeo.UseVisualStyleBackColor = true;
            this.ckbGeo.Visible = false;
            // 
            // txtGEOFENCERTLat
            // 
            this.txtGEOFENCERTLat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGEOFENCERTLat.Location = new System.Drawing.Point(400, 266);
            this.txtGEOFENCERTLat.MaxLength = 14;
            this.txtGEOFENCERTLat.Name = "txtGEOFENCERTLat";
            this.txtGEOFENCERTLat.Size = new System.Drawing.Size(100, 21);
            this.txtGEOFENCERTLat.TabIndex = 30;
            this.txtGEOFENCERTLat.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGEOFENCERTLat_KeyUp);
            this.txtGEOFENCERTLat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGEOFENCERTLat_KeyPress);
            // 
            // lblGEOFENCERTLat
            // 
            this.lblGEOFENCERTLat.AutoSize = true;
            this.lblGEOFENCERTLat.Location = new System.Drawing.Point(316, 275);
            this.lblGEOFENCERTLat.Name = "lblGEOFENCERTLat";
            this.lblGEOFENCERTLat.Size = new System.Drawing.Size(83, 12);
            this.lblGEOFENCERTLat.TabIndex = 29;
            this.lblGEOFENCERTLat.Text = "右上角的纬度:";
            // 
            // txtGEOFENCETTLgt
            // 
            this.txtGEOFENCETTLgt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGEOFENCETTLgt.Location = new System.Drawing.Point(159, 266);
            this.txtGEOFENCETTLgt.MaxLength = 14;
            this.txtGEOFENCETTLgt.Name = "txtGEOFENCETTLgt";
            this.txtGEOFENCETTLgt.Size = new System.Drawing.Size(96, 21);
            this.txtGEOFENCETTLgt.TabIndex = 28;
            this.txtGEOFENCETTLgt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGEOFENCETTLgt_KeyUp);
            this.txtGEOFENCETTLgt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGEOFENCETTLgt_KeyPress);
            // 
            // lblGEOFENCERTLgt
            // 
            this.lblGEOFENCERTLgt.AutoSize = true;
            this.lblGEOFENCERTLgt.Location = new System.Drawing.Point(70, 275);
            this.lblGEOFENCERTLgt.Name = "lblGEOFENCERTLgt";
            this.lblGEOFENCERTLgt.Size = new System.Drawing.Size(83, 12);
            this.lblGEOFENCERTLgt.TabIndex = 27;
            this.lblGEOFENCERTLgt.Text = "右上角的经度:";
            // 
            // txtGEOFENCELTLat
            // 
            this.txtGEOFENCELTLat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGEOFENCELTLat.Location = new System.Drawing.Point(400, 233);
            this.txtGEOFENCELTLat.MaxLength = 14;
            this.txtGEOFENCELTLat.Name = "txtGEOFENCELTLat";
            this.txtGEOFENCELTLat.Size = new System.Drawing.Size(100, 21);
            this.txtGEOFENCELTLat.TabIndex = 26;
            this.txtGEOFENCELTLat.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGEOFENCELTLat_KeyUp);
            this.txtGEOFENCELTLat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGEOFENCELTLat_KeyPress);
            // 
            // lblGEOFENCELTLat
            // 
            this.lblGEOFENCELTLat.AutoSize = true;
            this.lblGEOFENCELTLat.Location = new System.Drawing.Point(316, 242);
            this.lblGEOFENCELTLat.Name = "lblGEOFENCELTLat";
            this.lblGEOFENCELTLat.Size = new System.Drawing.Size(83, 12);
            this.lblGEOFENCELTLat.TabIndex = 25;
            this.lblGEOFENCELTLat.Text = "左上角的纬度:";
            // 
            // txtGEOFENCELTLgt
            // 
            this.txtGEOFENCELTLgt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGEOFENCELTLgt.Location = new System.Drawing.Point(159, 233);
            this.txtGEOFENCELTLgt.MaxLength = 14;
            this.txtGEOFENCELTLgt.Name = "txtGEOFENCELTLgt";
            this.txtGEOFENCELTLgt.Size = new System.Drawing.Size(96, 21);
            this.txtGEOFENCELTLgt.TabIndex = 24;
            this.txtGEOFENCELTLgt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGEOFENCELTLgt_KeyUp);
            this.txtGEOFENCELTLgt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGEOFENCELTLgt_KeyPress);
            // 
            // lblGEOFENCELTLgt
            // 
            this.lblGEOFENCELTLgt.AutoSize = true;
            this.lblGEOFENCELTLgt.Location = new System.Drawing.Point(70, 242);
            this.lblGEOFENCELTLgt.Name = "lblGEOFENCELTLgt";
            this.lblGEOFENCELTLgt.Size = new System.Drawing.Size(83, 12);
            this.lblGEOFENCELTLgt.TabIndex = 23;
            this.lblGEOFENCELTLgt.Text = "左上角的经度:";
            // 
            // lblGEOFENCESet
            // 
            this.lblGEOFENCESet.AutoSize = true;
            this.lblGEOFENCESet.Location = new System.Drawing.Point(17, 217);
            this.lblGEOFENCESet.Name = "lblGEOFENCESet";
            this.lblGEOFENCESet.Size = new System.Drawing.Size(59, 12);
            this.lblGEOFENCESet.TabIndex = 22;
            this.lblGEOFENCESet.Text = "电子栅栏:";
            // 
            // cmbshakeL
            // 
            this.cmbshakeL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbshakeL.FormattingEnabled = true;
            this.cmbshakeL.Location = new System.Drawing.Point(159, 178);
            this.cmbshakeL.Name = "cmbshakeL";
            this.cmbshakeL.Size = new System.Drawing.Size(66, 20);
            this.cmbshakeL.TabIndex = 21;
            // 
            // lblshakeL
            // 
            this.lblshakeL.AutoSize = true;
            this.lblshakeL.Location = new System.Drawing.Point(77, 186);
            this.lblshakeL.Name = "lblshakeL";
            this.lblshakeL.Size = new System.Drawing.Size(47, 12);
            this.lblshakeL.TabIndex = 20;
            this.lblshakeL.Text = "灵敏度:";
            // 
            // lblshakeSet
            // 
            this.lblshakeSet.AutoSize = true;
            this.lblshakeSet.Location = new System.Drawing.Point(17, 165);
            this.lblshakeSet.Name = "lblshakeSet";
            this.lblshakeSet.Size = new System.Drawing.Size(83, 12);
            this.lblshakeSet.TabIndex = 19;
            this.lblshakeSet.Text = "震动报警设置:";
            // 
            // lblMOVEM
            // 
            this.lblMOVEM.AutoSize = true;
            this.lblMOVEM.Location = new System.Drawing.Point(220, 132);
            this.lblMOVEM.Name = "lblMOVEM";
            this.lblMOVEM.Size = new System.Drawing.Size(17, 12);
            this.lblMOVEM.TabIndex = 18;
            this.lblMOVEM.Text = "米";
            // 
            // txtMOVER
            // 
            this.txtMOVER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMOVER.Location = new System.Drawing.Point(159, 123);
            this.txtMOVER.MaxLength = 6;
            this.txtMOVER.Name = "txtMOVER";
            this.txtMOVER.Size = new System.Drawing.Size(55, 21);
            this.txtMOVER.TabIndex = 17;
            this.txtMOVER.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMOVER_KeyPress);
            // 
            // lblMOVEL
            // 
            this.lblMOVEL.AutoSize = true;
            this.lblMOVEL.Location = new System.Drawing.Point(94, 132);
            this.lblMOVEL.Name = "lblMOVEL";
            this.lblMOVEL.Size = new System.Drawing.Size(59, 12);
            this.lblMOVEL.TabIndex = 16;
            this.lblMOVEL.Text = "移位半径:";
            // 
            // lblMOVESet
            // 
            this.lblMOVESet.AutoSize = true;
            this.lblMOVESet.Location = new System.Drawing.Point(17, 111);
            this.lblMOVESet.Name = "lblMOVESet";
            this.lblMOVESet.Size = new System.Drawing.Size(83, 12);
            this.lblMOVESet.TabIndex = 15;
            this.lblMOVESet.Text = "移位报警设置:";
            // 
            // lblOVMSecond
            // 
            this.lblOVMSecond.AutoSize = true;
            this.lblOVMSecond.Location = new System.Drawing.Point(220, 82);
            this.lblOVMSecond.Name = "lblOVMSecond";
            this.lblOVMSecond.Size = new System.Drawing.Size(35, 12);
            this.lblOVMSecond.TabIndex = 14;
            this.lblOVMSecond.Text = "米/秒";
            // 
            // txtOVL
            // 
            this.txtOVL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOVL.Location = new System.Drawing.Point(159, 73);
            this.txtOVL.MaxLength = 6;
            this.txtOVL.Name = "txtOVL";
            this.txtOVL.Size = new System.Drawing.Size(55, 21);
            this.txtOVL.TabIndex = 13;
            this.txtOVL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOVL_KeyPress);
            // 
            // lblOVL
            // 
            this.lblOVL.AutoSize = true;
            this.lblOVL.Location = new System.Drawing.Point(94, 82);
            this.lblOVL.Name = "lblOVL";
            this.lblOVL.Size = new System.Drawing.Size(59, 12);
            this.lblOVL.TabIndex = 12;
            this.lblOVL.Text = "最大速度:";
            // 
            // lblOVSet
            // 
            this.lblOVSet.AutoSize = true;
            this.lblOVSet.Location = new System.Drawing.Point(17, 55);
            this.lblOVSet.Name = "lblOVSet";
            this.lblOVSet.Size = new System.Drawing.Size(83, 12);
            this.lblOVSet.TabIndex = 11;
            this.lblOVSet.Text = "超速报警设置:";
            // 
            // panelArm1
            // 
            this.panelArm1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelArm1.Controls.Add(this.labelArm1);
            this.panelArm1.Location = new System.Drawing.Point(2, 10);
            this.panelArm1.Name = "panelArm1";
            this.panelArm1.Size = new System.Drawing.Size(604, 30);
            this.panelArm1.TabIndex = 0;
            // 
            // labelArm1
            // 
            this.labelArm1.AutoSize = true;
            this.labelArm1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelArm1.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelArm1.Location = new System.Drawing.Point(4, 9);
            this.labelArm1.Name = "labelArm1";
            this.labelArm1.Size = new System.Drawing.Size(83, 12);
            this.labelArm1.TabIndex = 0;
            this.labelArm1.Text = "定位报警设置";
            // 
            // lblLOCTimes
            // 
            this.lblLOCTimes.AutoSize = true;
            this.lblLOCTimes.Location = new System.Drawing.Point(225, 96);
            this.lblLOCTimes.Name = "lblLOCTimes";
            this.lblLOCTimes.Size = new System.Drawing.Size(17, 12);
            this.lblLOCTimes.TabIndex = 10;
            this.lblLOCTimes.Text = "次";
            // 
            // lblLOCM
            // 
            this.lblLOCM.AutoSize = true;
            this.lblLOCM.Location = new System.Drawing.Point(225, 130);
            this.lblLOCM.Name = "lblLOCM";
            this.lblLOCM.Size = new System.Drawing.Size(17, 12);
            this.lblLOCM.TabIndex = 9;
            this.lblLOCM.Text = "米";
            // 
            // lblLOCSecond
            // 
            this.lblLOCSecond.AutoSize = true;
            this.lblLOCSecond.Location = new System.Drawing.Point(225, 65);
            this.lblLOCSecond.Name = "lblLOCSecond";
            this.lblLOCSecond.Size = new System.Drawing.Size(17, 12);
            this.lblLOCSecond.TabIndex = 8;
            this.lblLOCSecond.Text = "秒";
            // 
            // txtLOCL
            // 
            this.txtLOCL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLOCL.Location = new System.Drawing.Point(158, 121);
            this.txtLOCL.MaxLength = 6;
            this.txtLOCL.Name = "txtLOCL";
            this.txtLOCL.Size = new System.Drawing.Size(61, 21);
            this.txtLOCL.TabIndex = 7;
            this.txtLOCL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLOCL_KeyPress);
            // 
            // txtLOCT
            // 
            this.txtLOCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLOCT.Location = new System.Drawing.Point(159, 87);
            this.txtLOCT.MaxLength = 3;
            this.txtLOCT.Name = "txtLOCT";
            this.txtLOCT.Size = new System.Drawing.Size(60, 21);
            this.txtLOCT.TabIndex = 6;
            this.txtLOCT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLOCT_KeyPress);
            // 
            // txtLOCI
            // 
            this.txtLOCI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLOCI.Location = new System.Drawing.Point(159, 57);
            this.txtLOCI.MaxLength = 6;
            this.txtLOCI.Name = "txtLOCI";
            this.txtLOCI.Size = new System.Drawing.Size(60, 21);
            this.txtLOCI.TabIndex = 5;
            this.txtLOCI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLOCI_KeyPress);
            // 
            // lblLOCL
            // 
            this.lblLOCL.AutoSize = true;
            this.lblLOCL.Location = new System.Drawing.Point(44, 130);
            this.lblLOCL.Name = "lblLOCL";
            this.lblLOCL.Size = new System.Drawing.Size(59, 12);
            this.lblLOCL.TabIndex = 4;
            this.lblLOCL.Text = "定位间距:";
            // 
            // lblLOCT
            // 
            this.lblLOCT.AutoSize = true;
            this.lblLOCT.Location = new System.Drawing.Point(44, 96);
            this.lblLOCT.Name = "lblLOCT";
            this.lblLOCT.Size = new System.Drawing.Size(59, 12);
            this.lblLOCT.TabIndex = 3;
            this.lblLOCT.Text = "定位次数:";
            // 
            // lblLOCI
            // 
            this.lblLOCI.AutoSize = true;
            this.lblLOCI.Location = new System.Drawing.Point(44, 66);
            this.lblLOCI.Name = "lblLOCI";
            this.lblLOCI.Size = new System.Drawing.Size(59, 12);
            this.lblLOCI.TabIndex = 2;
            this.lblLOCI.Text = "时间间隔:";
            // 
            // lblLOCSet
            // 
            this.lblLOCSet.AutoSize = true;
            this.lblLOCSet.Location = new System.Drawing.Point(209, 270);
            this.lblLOCSet.Name = "lblLOCSet";
            this.lblLOCSet.Size = new System.Drawing.Size(59, 12);
            this.lblLOCSet.TabIndex = 1;
            this.lblLOCSet.Text = "定位设置:";
            this.lblLOCSet.Visible = false;
            // 
            // groupBoxArm3
            // 
            this.groupBoxArm3.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxArm3.Controls.Add(this.txtAUTHSMSCenter);
            this.groupBoxArm3.Controls.Add(this.lblAUTHSMSCenter);
            this.groupBoxArm3.Controls.Add(this.txtAUTHORIZE5);
            this.groupBoxArm3.Controls.Add(this.txtAUTHORIZE4);
            this.groupBoxArm3.Controls.Add(this.txtAUTHORIZE3);
            this.groupBoxArm3.Controls.Add(this.txtAUTHORIZE2);
            this.groupBoxArm3.Controls.Add(this.txtAUTHORIZE1);
            this.groupBoxArm3.Controls.Add(this.lblAUTHORIZE5);
            this.groupBoxArm3.Controls.Add(this.lblAUTHORIZE4);
            this.groupBoxArm3.Controls.Add(this.lblAUTHORIZE3);
            this.groupBoxArm3.Controls.Add(this.lblAUTHORIZE2);
            this.groupBoxArm3.Controls.Add(this.lblAUTHORIZE1);
            this.groupBoxArm3.Controls.Add(this.lblAUTHORIZESet);
            this.groupBoxArm3.Controls.Add(this.panelArm3);
            this.groupBoxArm3.Location = new System.Drawing.Point(143, 367);
            this.groupBoxArm3.Name = "groupBoxArm3";
            this.groupBoxArm3.Size = new System.Drawing.Size(609, 405);
            this.groupBoxArm3.TabIndex = 15;
            this.groupBoxArm3.TabStop = false;
            // 
            // txtAUTHSMSCenter
            // 
            this.txtAUTHSMSCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAUTHSMSCenter.Location = new System.Drawing.Point(124, 223);
            this.txtAUTHSMSCenter.MaxLength = 18;
            this.txtAUTHSMSCenter.Name = "txtAUTHSMSCenter";
            this.txtAUTHSMSCenter.Size = new System.Drawing.Size(218, 21);
            this.txtAUTHSMSCenter.TabIndex = 14;
            this.txtAUTHSMSCenter.Visible = false;
            this.txtAUTHSMSCenter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAUTHSMSTest_KeyPress);
            // 
            // lblAUTHSMSCenter
            // 
            this.lblAUTHSMSCenter.AutoSize = true;
            this.lblAUTHSMSCenter.Location = new System.Drawing.Point(47, 232);
            this.lblAUTHSMSCenter.Name = "lblAUTHSMSCenter";
            this.lblAUTHSMSCenter.Size = new System.Drawing.Size(59, 12);
            this.lblAUTHSMSCenter.TabIndex = 13;
            this.lblAUTHSMSCenter.Text = "短信中心:";
            this.lblAUTHSMSCenter.Visible = false;
            // 
            // txtAUTHORIZE5
            // 
            this.txtAUTHORIZE5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAUTHORIZE5.Location = new System.Drawing.Point(124, 193);
            this.txtAUTHORIZE5.MaxLength = 18;
            this.txtAUTHORIZE5.Name = "txtAUTHORIZE5";
            this.txtAUTHORIZE5.Size = new System.Drawing.Size(218, 21);
            this.txtAUTHORIZE5.TabIndex = 12;
            this.txtAUTHORIZE5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAUTHORIZE5_KeyPress);
            // 
            // txtAUTHORIZE4
            // 
            this.txtAUTHORIZE4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAUTHORIZE4.Location = new System.Drawing.Point(124, 164);
            this.txtAUTHORIZE4.MaxLength = 18;
            this.txtAUTHORIZE4.Name = "txtAUTHORIZE4";
            this.txtAUTHORIZE4.Size = new System.Drawing.Size(218, 21);
            this.txtAUTHORIZE4.TabIndex = 11;
            this.txtAUTHORIZE4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAUTHORIZE4_KeyPress);
            // 
            // txtAUTHORIZE3
            // 
            this.txtAUTHORIZE3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAUTHORIZE3.Location = new System.Drawing.Point(124, 135);
            this.txtAUTHORIZE3.MaxLength = 18;
            this.txtAUTHORIZE3.Name = "txtAUTHORIZE3";
            this.txtAUTHORIZE3.Size = new System.Drawing.Size(218, 21);
            this.txtAUTHORIZE3.TabIndex = 10;
            this.txtAUTHORIZE3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAUTHORIZE3_KeyPress);
            // 
            // txtAUTHORIZE2
            // 
            this.txtAUTHORIZE2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAUTHORIZE2.Location = new System.Drawing.Point(124, 106);
            this.txtAUTHORIZE2.MaxLength = 18;
            this.txtAUTHORIZE2.Name = "txtAUTHORIZE2";
            this.txtAUTHORIZE2.Size = new System.Drawing.Size(218, 21);
            this.txtAUTHORIZE2.TabIndex = 9;
            this.txtAUTHORIZE2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAUTHORIZE2_KeyPress);
            // 
            // txtAUTHORIZE1
            // 
            this.txtAUTHORIZE1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAUTHORIZE1.Location = new System.Drawing.Point(124, 78);
            this.txtAUTHORIZE1.MaxLength = 18;
            this.txtAUTHORIZE1.Name = "txtAUTHORIZE1";
            this.txtAUTHORIZE1.Size = new System.Drawing.Size(218, 21);
            this.txtAUTHORIZE1.TabIndex = 8;
            this.txtAUTHORIZE1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAUTHORIZE1_KeyPress);
            // 
            // lblAUTHORIZE5
            // 
            this.lblAUTHORIZE5.AutoSize = true;
            this.lblAUTHORIZE5.Location = new System.Drawing.Point(47, 202);
            this.lblAUTHORIZE5.Name = "lblAUTHORIZE5";
            this.lblAUTHORIZE5.Size = new System.Drawing.Size(65, 12);
            this.lblAUTHORIZE5.TabIndex = 6;
            this.lblAUTHORIZE5.Text = "授权号码5:";
            // 
            // lblAUTHORIZE4
            // 
            this.lblAUTHORIZE4.AutoSize = true;
            this.lblAUTHORIZE4.Location = new System.Drawing.Point(47, 173);
            this.lblAUTHORIZE4.Name = "lblAUTHORIZE4";
            this.lblAUTHORIZE4.Size = new System.Drawing.Size(65, 12);
            this.lblAUTHORIZE4.TabIndex = 5;
            this.lblAUTHORIZE4.Text = "授权号码4:";
            // 
            // lblAUTHORIZE3
            // 
            this.lblAUTHORIZE3.AutoSize = true;
            this.lblAUTHORIZE3.Location = new System.Drawing.Point(47, 144);
            this.lblAUTHORIZE3.Name = "lblAUTHORIZE3";
            this.lblAUTHORIZE3.Size = new System.Drawing.Size(65, 12);
            this.lblAUTHORIZE3.TabIndex = 4;
            this.lblAUTHORIZE3.Text = "授权号码3:";
            // 
            // lblAUTHORIZE2
            // 
            this.lblAUTHORIZE2.AutoSize = true;
            this.lblAUTHORIZE2.Location = new System.Drawing.Point(47, 115);
            this.lblAUTHORIZE2.Name = "lblAUTHORIZE2";
            this.lblAUTHORIZE2.Size = new System.Drawing.Size(65, 12);
            this.lblAUTHORIZE2.TabIndex = 3;
            this.lblAUTHORIZE2.Text = "授权号码2:";
            // 
            // lblAUTHORIZE1
            // 
            this.lblAUTHORIZE1.AutoSize = true;
            this.lblAUTHORIZE1.Location = new System.Drawing.Point(47, 87);
            this.lblAUTHORIZE1.Name = "lblAUTHORIZE1";
            this.lblAUTHORIZE1.Size = new System.Drawing.Size(65, 12);
            this.lblAUTHORIZE1.TabIndex = 2;
            this.lblAUTHORIZE1.Text = "授权号码1:";
            // 
            // lblAUTHORIZESet
            // 
            this.lblAUTHORIZESet.AutoSize = true;
            this.lblAUTHORIZESet.Location = new System.Drawing.Point(17, 55);
            this.lblAUTHORIZESet.Name = "lblAUTHORIZESet";
            this.lblAUTHORIZESet.Size = new System.Drawing.Size(95, 12);
            this.lblAUTHORIZESet.TabIndex = 1;
            this.lblAUTHORIZESet.Text = "授权号码的设置:";
            // 
            // panelArm3
            // 
            this.panelArm3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelArm3.Controls.Add(this.labelArm3);
            this.panelArm3.Location = new System.Drawing.Point(2, 10);
            this.panelArm3.Name = "panelArm3";
            this.panelArm3.Size = new System.Drawing.Size(604, 30);
            this.panelArm3.TabIndex = 0;
            // 
            // labelArm3
            // 
            this.labelArm3.AutoSize = true;
            this.labelArm3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelArm3.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelArm3.Location = new System.Drawing.Point(4, 9);
            this.labelArm3.Name = "labelArm3";
            this.labelArm3.Size = new System.Drawing.Size(83, 12);
            this.labelArm3.TabIndex = 0;
            this.labelArm3.Text = "授权号码设置";
            // 
            // groupBoxArm4
            // 
            this.groupBoxArm4.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxArm4.Controls.Add(this.pnShow);
            this.groupBoxArm4.Controls.Add(this.ckbGoogleLink);
            this.groupBoxArm4.Controls.Add(this.lblGoogleLink);
            this.groupBoxArm4.Controls.Add(this.cmbSDCARDRead);
            this.groupBoxArm4.Controls.Add(this.lblSDCARDRead);
            this.groupBoxArm4.Controls.Add(this.cmbSDCARDLog);
            this.groupBoxArm4.Controls.Add(this.lblSDCARDLog);
            this.groupBoxArm4.Controls.Add(this.lblSDCARDSet);
            this.groupBoxArm4.Controls.Add(this.cmbTIMEZONESet);
            this.groupBoxArm4.Controls.Add(this.txtPASSWORDSet);
            this.groupBoxArm4.Controls.Add(this.rbomubtnRESTART);
            this.groupBoxArm4.Controls.Add(this.lblTIMEZONESet);
            this.groupBoxArm4.Controls.Add(this.lblPASSWORDSet);
            this.groupBoxArm4.Controls.Add(this.panelArm4);
            this.groupBoxArm4.Location = new System.Drawing.Point(370, 340);
            this.groupBoxArm4.Name = "groupBoxArm4";
            this.groupBoxArm4.Size = new System.Drawing.Size(609, 405);
            this.groupBoxArm4.TabIndex = 15;
            this.groupBoxArm4.TabStop = false;
            // 
            // pnShow
            // 
            this.pnShow.Controls.Add(this.cmbOUTPUTA);
            this.pnShow.Controls.Add(this.lblOUTPUTSet);
            this.pnShow.Controls.Add(this.lblMODESet);
            this.pnShow.Controls.Add(this.cmbOUTPUTB);
            this.pnShow.Controls.Add(this.lblOUTPUTA);
            this.pnShow.Controls.Add(this.lblOUTPUTB);
            this.pnShow.Controls.Add(this.cmbMODESet);
            this.pnShow.Location = new System.Drawing.Point(2, 217);
            this.pnShow.Name = "pnShow";
            this.pnShow.Size = new System.Drawing.Size(513, 93);
            this.pnShow.TabIndex = 187;
            // 
            // cmbOUTPUTA
            // 
            this.cmbOUTPUTA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOUTPUTA.FormattingEnabled = true;
            this.cmbOUTPUTA.Location = new System.Drawing.Point(141, 40);
            this.cmbOUTPUTA.Name = "cmbOUTPUTA";
            this.cmbOUTPUTA.Size = new System.Drawing.Size(76, 20);
            this.cmbOUTPUTA.TabIndex = 183;
            this.cmbOUTPUTA.Visible = false;
            // 
            // lblOUTPUTSet
            // 
            this.lblOUTPUTSet.AutoSize = true;
            this.lblOUTPUTSet.Location = new System.Drawing.Point(9, 47);
            this.lblOUTPUTSet.Name = "lblOUTPUTSet";
            this.lblOUTPUTSet.Size = new System.Drawing.Size(95, 12);
            this.lblOUTPUTSet.TabIndex = 1;
            this.lblOUTPUTSet.Text = "    继电器输出:";
            this.lblOUTPUTSet.Visible = false;
            // 
            // lblMODESet
            // 
            this.lblMODESet.AutoSize = true;
            this.lblMODESet.Location = new System.Drawing.Point(33, 15);
            this.lblMODESet.Name = "lblMODESet";
            this.lblMODESet.Size = new System.Drawing.Size(59, 12);
            this.lblMODESet.TabIndex = 2;
            this.lblMODESet.Text = "模式设置:";
            // 
            // cmbOUTPUTB
            // 
            this.cmbOUTPUTB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOUTPUTB.FormattingEnabled = true;
            this.cmbOUTPUTB.Location = new System.Drawing.Point(286, 39);
            this.cmbOUTPUTB.Name = "cmbOUTPUTB";
            this.cmbOUTPUTB.Size = new System.Drawing.Size(72, 20);
            this.cmbOUTPUTB.TabIndex = 184;
            this.cmbOUTPUTB.Visible = false;
            // 
            // lblOUTPUTA
            // 
            this.lblOUTPUTA.AutoSize = true;
            this.lblOUTPUTA.Location = new System.Drawing.Point(118, 47);
            this.lblOUTPUTA.Name = "lblOUTPUTA";
            this.lblOUTPUTA.Size = new System.Drawing.Size(17, 12);
            this.lblOUTPUTA.TabIndex = 10;
            this.lblOUTPUTA.Text = "A:";
            this.lblOUTPUTA.Visible = false;
            // 
            // lblOUTPUTB
            // 
            this.lblOUTPUTB.AutoSize = true;
            this.lblOUTPUTB.Location = new System.Drawing.Point(263, 48);
            this.lblOUTPUTB.Name = "lblOUTPUTB";
            this.lblOUTPUTB.Size = new System.Drawing.Size(17, 12);
            this.lblOUTPUTB.TabIndex = 12;
            this.lblOUTPUTB.Text = "B:";
            this.lblOUTPUTB.Visible = false;
            // 
            // cmbMODESet
            // 
            this.cmbMODESet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMODESet.FormattingEnabled = true;
            this.cmbMODESet.Location = new System.Drawing.Point(120, 7);
            this.cmbMODESet.Name = "cmbMODESet";
            this.cmbMODESet.Size = new System.Drawing.Size(97, 20);
            this.cmbMODESet.TabIndex = 176;
            // 
            // ckbGoogleLink
            // 
            this.ckbGoogleLink.AutoSize = true;
            this.ckbGoogleLink.Location = new System.Drawing.Point(122, 193);
            this.ckbGoogleLink.Name = "ckbGoogleLink";
            this.ckbGoogleLink.Size = new System.Drawing.Size(15, 14);
            this.ckbGoogleLink.TabIndex = 186;
            this.ckbGoogleLink.UseVisualStyleBackColor = true;
            // 
            // lblGoogleLink
            // 
            this.lblGoogleLink.AutoSize = true;
            this.lblGoogleLink.Location = new System.Drawing.Point(47, 195);
            this.lblGoogleLink.Name = "lblGoogleLink";
            this.lblGoogleLink.Size = new System.Drawing.Size(71, 12);
            this.lblGoogleLink.TabIndex = 185;
            this.lblGoogleLink.Text = "GoogleLink:";
            // 
            // cmbSDCARDRead
            // 
            this.cmbSDCARDRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSDCARDRead.FormattingEnabled = true;
            this.cmbSDCARDRead.Location = new System.Drawing.Point(353, 78);
            this.cmbSDCARDRead.Name = "cmbSDCARDRead";
            this.cmbSDCARDRead.Size = new System.Drawing.Size(72, 20);
            this.cmbSDCARDRead.TabIndex = 182;
            // 
            // lblSDCARDRead
            // 
            this.lblSDCARDRead.AutoSize = true;
            this.lblSDCARDRead.Location = new System.Drawing.Point(265, 86);
            this.lblSDCARDRead.Name = "lblSDCARDRead";
            this.lblSDCARDRead.Size = new System.Drawing.Size(35, 12);
            this.lblSDCARDRead.TabIndex = 181;
            this.lblSDCARDRead.Text = "Read:";
            // 
            // cmbSDCARDLog
            // 
            this.cmbSDCARDLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSDCARDLog.FormattingEnabled = true;
            this.cmbSDCARDLog.Location = new System.Drawing.Point(143, 81);
            this.cmbSDCARDLog.Name = "cmbSDCARDLog";
            this.cmbSDCARDLog.Size = new System.Drawing.Size(76, 20);
            this.cmbSDCARDLog.TabIndex = 180;
            // 
            // lblSDCARDLog
            // 
            this.lblSDCARDLog.AutoSize = true;
            this.lblSDCARDLog.Location = new System.Drawing.Point(61, 88);
            this.lblSDCARDLog.Name = "lblSDCARDLog";
            this.lblSDCARDLog.Size = new System.Drawing.Size(71, 12);
            this.lblSDCARDLog.TabIndex = 179;
            this.lblSDCARDLog.Text = "DataLogger:";
            // 
            // lblSDCARDSet
            // 
            this.lblSDCARDSet.AutoSize = true;
            this.lblSDCARDSet.Location = new System.Drawing.Point(23, 57);
            this.lblSDCARDSet.Name = "lblSDCARDSet";
            this.lblSDCARDSet.Size = new System.Drawing.Size(59, 12);
            this.lblSDCARDSet.TabIndex = 178;
            this.lblSDCARDSet.Text = "SD卡设置:";
            // 
            // cmbTIMEZONESet
            // 
            this.cmbTIMEZONESet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTIMEZONESet.FormattingEnabled = true;
            this.cmbTIMEZONESet.Items.AddRange(new object[] {
            "-12",
            "-11",
            "-10",
            "-9",
            "-8",
            "-7",
            "-6",
            "-5",
            "-4.5",
            "-4",
            "-3.5",
            "-3",
            "-2",
            "-1",
            "0",
            "+1",
            "+2",
            "+3",
            "+3.5",
            "+4",
            "+4.5",
            "+5",
            "+5.5",
            "+6",
            "+6.5",
            "+7",
            "+8",
            "+9",
            "+9.5",
            "+10",
            "+11",
            "+12",
            "+13"});
            this.cmbTIMEZONESet.Location = new System.Drawing.Point(122, 155);
            this.cmbTIMEZONESet.Name = "cmbTIMEZONESet";
            this.cmbTIMEZONESet.Size = new System.Drawing.Size(97, 20);
            this.cmbTIMEZONESet.TabIndex = 167;
            // 
            // txtPASSWORDSet
            // 
            this.txtPASSWORDSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPASSWORDSet.Location = new System.Drawing.Point(122, 117);
            this.txtPASSWORDSet.MaxLength = 6;
            this.txtPASSWORDSet.Name = "txtPASSWORDSet";
            this.txtPASSWORDSet.Size = new System.Drawing.Size(97, 21);
            this.txtPASSWORDSet.TabIndex = 21;
            // 
            // rbomubtnRESTART
            // 
            this.rbomubtnRESTART.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomubtnRESTART.BackColor = System.Drawing.Color.Transparent;
            this.rbomubtnRESTART.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.rbomubtnRESTART.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomubtnRESTART.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomubtnRESTART.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomubtnRESTART.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomubtnRESTART.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomubtnRESTART.FadingSpeed = 20;
            this.rbomubtnRESTART.FlatAppearance.BorderSize = 0;
            this.rbomubtnRESTART.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomubtnRESTART.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomubtnRESTART.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomubtnRESTART.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomubtnRESTART.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Right;
            this.rbomubtnRESTART.ImageOffset = 4;
            this.rbomubtnRESTART.IsPressed = false;
            this.rbomubtnRESTART.KeepPress = false;
            this.rbomubtnRESTART.Location = new System.Drawing.Point(233, 348);
            this.rbomubtnRESTART.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomubtnRESTART.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomubtnRESTART.Name = "rbomubtnRESTART";
            this.rbomubtnRESTART.Radius = 6;
            this.rbomubtnRESTART.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomubtnRESTART.Size = new System.Drawing.Size(80, 25);
            this.rbomubtnRESTART.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomubtnRESTART.SplitDistance = 0;
            this.rbomubtnRESTART.TabIndex = 8;
            this.rbomubtnRESTART.Text = "    重启系统";
            this.rbomubtnRESTART.Title = "";
            this.rbomubtnRESTART.UseVisualStyleBackColor = true;
            this.rbomubtnRESTART.Visible = false;
            this.rbomubtnRESTART.Click += new System.EventHandler(this.rbomubtnRESTART_Click);
            // 
            // lblTIMEZONESet
            // 
            this.lblTIMEZONESet.AutoSize = true;
            this.lblTIMEZONESet.Location = new System.Drawing.Point(35, 162);
            this.lblTIMEZONESet.Name = "lblTIMEZONESet";
            this.lblTIMEZONESet.Size = new System.Drawing.Size(59, 12);
            this.lblTIMEZONESet.TabIndex = 4;
            this.lblTIMEZONESet.Text = "时区设置:";
            // 
            // lblPASSWORDSet
            // 
            this.lblPASSWORDSet.AutoSize = true;
            this.lblPASSWORDSet.Location = new System.Drawing.Point(35, 126);
            this.lblPASSWORDSet.Name = "lblPASSWORDSet";
            this.lblPASSWORDSet.Size = new System.Drawing.Size(59, 12);
            this.lblPASSWORDSet.TabIndex = 3;
            this.lblPASSWORDSet.Text = "密码设置:";
            // 
            // panelArm4
            // 
            this.panelArm4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelArm4.Controls.Add(this.labelArm4);
            this.panelArm4.Location = new System.Drawing.Point(2, 10);
            this.panelArm4.Name = "panelArm4";
            this.panelArm4.Size = new System.Drawing.Size(604, 30);
            this.panelArm4.TabIndex = 0;
            // 
            // labelArm4
            // 
            this.labelArm4.AutoSize = true;
            this.labelArm4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelArm4.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelArm4.Location = new System.Drawing.Point(4, 9);
            this.labelArm4.Name = "labelArm4";
            this.labelArm4.Size = new System.Drawing.Size(57, 12);
            this.labelArm4.TabIndex = 0;
            this.labelArm4.Text = "系统设置";
            // 
            // rbomubtnBEGIN
            // 
            this.rbomubtnBEGIN.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomubtnBEGIN.BackColor = System.Drawing.Color.Transparent;
            this.rbomubtnBEGIN.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.rbomubtnBEGIN.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomubtnBEGIN.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomubtnBEGIN.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomubtnBEGIN.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomubtnBEGIN.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomubtnBEGIN.FadingSpeed = 20;
            this.rbomubtnBEGIN.FlatAppearance.BorderSize = 0;
            this.rbomubtnBEGIN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomubtnBEGIN.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomubtnBEGIN.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomubtnBEGIN.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomubtnBEGIN.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Right;
            this.rbomubtnBEGIN.ImageOffset = 4;
            this.rbomubtnBEGIN.IsPressed = false;
            this.rbomubtnBEGIN.KeepPress = false;
            this.rbomubtnBEGIN.Location = new System.Drawing.Point(384, 6);
            this.rbomubtnBEGIN.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomubtnBEGIN.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomubtnBEGIN.Name = "rbomubtnBEGIN";
            this.rbomubtnBEGIN.Radius = 6;
            this.rbomubtnBEGIN.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomubtnBEGIN.Size = new System.Drawing.Size(94, 25);
            this.rbomubtnBEGIN.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomubtnBEGIN.SplitDistance = 0;
            this.rbomubtnBEGIN.TabIndex = 7;
            this.rbomubtnBEGIN.Text = "  初始化参数";
            this.rbomubtnBEGIN.Title = "";
            this.rbomubtnBEGIN.UseVisualStyleBackColor = true;
            this.rbomubtnBEGIN.Click += new System.EventHandler(this.rbomubtnBEGIN_Click);
            // 
            // groupBoxArm2
            // 
            this.groupBoxArm2.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxArm2.Controls.Add(this.textBox1);
            this.groupBoxArm2.Controls.Add(this.label2);
            this.groupBoxArm2.Controls.Add(this.lblGPSHBISecond);
            this.groupBoxArm2.Controls.Add(this.cmbGPSHBE);
            this.groupBoxArm2.Controls.Add(this.cmbGPSHBR);
            this.groupBoxArm2.Controls.Add(this.cmbGPSMode);
            this.groupBoxArm2.Controls.Add(this.txtGPSHBN);
            this.groupBoxArm2.Controls.Add(this.txtGPSHBT);
            this.groupBoxArm2.Controls.Add(this.txtGPSHBI);
            this.groupBoxArm2.Controls.Add(this.txtGPSID);
            this.groupBoxArm2.Controls.Add(this.txtGPSAPN);
            this.groupBoxArm2.Controls.Add(this.txtGPSPwd);
            this.groupBoxArm2.Controls.Add(this.txtGPSUserName);
            this.groupBoxArm2.Controls.Add(this.txtPort);
            this.groupBoxArm2.Controls.Add(this.txtGPSIP);
            this.groupBoxArm2.Controls.Add(this.lblGPSHBR);
            this.groupBoxArm2.Controls.Add(this.lblGPSHBT);
            this.groupBoxArm2.Controls.Add(this.lblGPSHBI);
            this.groupBoxArm2.Controls.Add(this.lblGPSHBN);
            this.groupBoxArm2.Controls.Add(this.lblGPSHBE);
            this.groupBoxArm2.Controls.Add(this.lblGPSMode);
            this.groupBoxArm2.Controls.Add(this.lblLOCTimes);
            this.groupBoxArm2.Controls.Add(this.lblGPSID);
            this.groupBoxArm2.Controls.Add(this.lblLOCM);
            this.groupBoxArm2.Controls.Add(this.lblGPSAPN);
            this.groupBoxArm2.Controls.Add(this.lblLOCSecond);
            this.groupBoxArm2.Controls.Add(this.lblGPSPwd);
            this.groupBoxArm2.Controls.Add(this.txtLOCL);
            this.groupBoxArm2.Controls.Add(this.lblGPSUserName);
            this.groupBoxArm2.Controls.Add(this.txtLOCT);
            this.groupBoxArm2.Controls.Add(this.lblGPSPort);
            this.groupBoxArm2.Controls.Add(this.txtLOCI);
            this.groupBoxArm2.Controls.Add(this.lblGPSIP);
            this.groupBoxArm2.Controls.Add(this.lblLOCL);
            this.groupBoxArm2.Controls.Add(this.lblLOCT);
            this.groupBoxArm2.Controls.Add(this.lblGPSSet);
            this.groupBoxArm2.Controls.Add(this.lblLOCI);
            this.groupBoxArm2.Controls.Add(this.panelArm2);
            this.groupBoxArm2.Controls.Add(this.lblLOCSet);
            this.groupBoxArm2.Location = new System.Drawing.Point(143, 1);
            this.groupBoxArm2.Name = "groupBoxArm2";
            this.groupBoxArm2.Size = new System.Drawing.Size(609, 412);
            this.groupBoxArm2.TabIndex = 15;
            this.groupBoxArm2.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(428, 56);
            this.textBox1.MaxLength = 6;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 21);
            this.textBox1.TabIndex = 31;
            this.textBox1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(289, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "auto-search interval:";
            this.label2.Visible = false;
            // 
            // lblGPSHBISecond
            // 
            this.lblGPSHBISecond.AutoSize = true;
            this.lblGPSHBISecond.Location = new System.Drawing.Point(357, 304);
            this.lblGPSHBISecond.Name = "lblGPSHBISecond";
            this.lblGPSHBISecond.Size = new System.Drawing.Size(17, 12);
            this.lblGPSHBISecond.TabIndex = 29;
            this.lblGPSHBISecond.Text = "秒";
            // 
            // cmbGPSHBE
            // 
            this.cmbGPSHBE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPSHBE.FormattingEnabled = true;
            this.cmbGPSHBE.Items.AddRange(new object[] { "enable", "disable" });
            this.cmbGPSHBE.Location = new System.Drawing.Point(105, 294);
            this.cmbGPSHBE.Name = "cmbGPSHBE";
            this.cmbGPSHBE.Size = new System.Drawing.Size(85, 20);
            this.cmbGPSHBE.TabIndex = 28;
            // 
            // cmbGPSHBR
            // 
            this.cmbGPSHBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPSHBR.FormattingEnabled = true;
            this.cmbGPSHBR.Items.AddRange(new object[] { "open", "close" });
            this.cmbGPSHBR.Location = new System.Drawing.Point(105, 331);
            this.cmbGPSHBR.Name = "cmbGPSHBR";
            this.cmbGPSHBR.Size = new System.Drawing.Size(85, 20);
            this.cmbGPSHBR.TabIndex = 27;
            // 
            // cmbGPSMode
            // 
            this.cmbGPSMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPSMode.FormattingEnabled = true;
            this.cmbGPSMode.Items.AddRange(new object[] { "TCP", "UDP" });
            this.cmbGPSMode.Location = new System.Drawing.Point(105, 262);
            this.cmbGPSMode.Name = "cmbGPSMode";
            this.cmbGPSMode.Size = new System.Drawing.Size(85, 20);
            this.cmbGPSMode.TabIndex = 26;
            // 
            // txtGPSHBN
            // 
            this.txtGPSHBN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGPSHBN.Location = new System.Drawing.Point(309, 331);
            this.txtGPSHBN.MaxLength = 20;
            this.txtGPSHBN.Name = "txtGPSHBN";
            this.txtGPSHBN.Size = new System.Drawing.Size(174, 21);
            this.txtGPSHBN.TabIndex = 25;
            // 
            // txtGPSHBT
            // 
            this.txtGPSHBT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGPSHBT.Location = new System.Drawing.Point(494, 294);
            this.txtGPSHBT.MaxLength = 6;
            this.txtGPSHBT.Name = "txtGPSHBT";
            this.txtGPSHBT.Size = new System.Drawing.Size(43, 21);
            this.txtGPSHBT.TabIndex = 23;
            this.txtGPSHBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGPSHBT_KeyPress);
            // 
            // txtGPSHBI
            // 
            this.txtGPSHBI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGPSHBI.Location = new System.Drawing.Point(309, 295);
            this.txtGPSHBI.MaxLength = 6;
            this.txtGPSHBI.Name = "txtGPSHBI";
            this.txtGPSHBI.Size = new System.Drawing.Size(43, 21);
            this.txtGPSHBI.TabIndex = 22;
            this.txtGPSHBI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGPSHBI_KeyPress);
            // 
            // txtGPSID
            // 
            this.txtGPSID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGPSID.Location = new System.Drawing.Point(105, 227);
            this.txtGPSID.MaxLength = 22;
            this.txtGPSID.Name = "txtGPSID";
            this.txtGPSID.Size = new System.Drawing.Size(193, 21);
            this.txtGPSID.TabIndex = 19;
            this.txtGPSID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGPSID_KeyPress);
            // 
            // txtGPSAPN
            // 
            this.txtGPSAPN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGPSAPN.Location = new System.Drawing.Point(105, 191);
            this.txtGPSAPN.MaxLength = 31;
            this.txtGPSAPN.Name = "txtGPSAPN";
            this.txtGPSAPN.Size = new System.Drawing.Size(85, 21);
            this.txtGPSAPN.TabIndex = 18;
            // 
            // txtGPSPwd
            // 
            this.txtGPSPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGPSPwd.Location = new System.Drawing.Point(493, 191);
            this.txtGPSPwd.MaxLength = 20;
            this.txtGPSPwd.Name = "txtGPSPwd";
            this.txtGPSPwd.Size = new System.Drawing.Size(85, 21);
            this.txtGPSPwd.TabIndex = 17;
            // 
            // txtGPSUserName
            // 
            this.txtGPSUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGPSUserName.Location = new System.Drawing.Point(309, 191);
            this.txtGPSUserName.MaxLength = 25;
            this.txtGPSUserName.Name = "txtGPSUserName";
            this.txtGPSUserName.Size = new System.Drawing.Size(85, 21);
            this.txtGPSUserName.TabIndex = 16;
            // 
            // txtPort
            // 
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.Location = new System.Drawing.Point(309, 156);
            this.txtPort.MaxLength = 6;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(85, 21);
            this.txtPort.TabIndex = 15;
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtGPSIP
            // 
            this.txtGPSIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGPSIP.Location = new System.Drawing.Point(105, 156);
            this.txtGPSIP.Name = "txtGPSIP";
            this.txtGPSIP.Size = new System.Drawing.Size(114, 21);
            this.txtGPSIP.TabIndex = 14;
            this.txtGPSIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGPSIP_KeyPress);
            // 
            // lblGPSHBR
            // 
            this.lblGPSHBR.AutoSize = true;
            this.lblGPSHBR.Location = new System.Drawing.Point(32, 339);
            this.lblGPSHBR.Name = "lblGPSHBR";
            this.lblGPSHBR.Size = new System.Drawing.Size(71, 12);
            this.lblGPSHBR.TabIndex = 13;
            this.lblGPSHBR.Text = "无数据返回:";
            // 
            // lblGPSHBT
            // 
            this.lblGPSHBT.AutoSize = true;
            this.lblGPSHBT.Location = new System.Drawing.Point(393, 302);
            this.lblGPSHBT.Name = "lblGPSHBT";
            this.lblGPSHBT.Size = new System.Drawing.Size(95, 12);
            this.lblGPSHBT.TabIndex = 12;
            this.lblGPSHBT.Text = "心跳包发送次数:";
            // 
            // lblGPSHBI
            // 
            this.lblGPSHBI.AutoSize = true;
            this.lblGPSHBI.Location = new System.Drawing.Point(208, 302);
            this.lblGPSHBI.Name = "lblGPSHBI";
            this.lblGPSHBI.Size = new System.Drawing.Size(95, 12);
            this.lblGPSHBI.TabIndex = 11;
            this.lblGPSHBI.Text = "心跳包发送间隔:";
            // 
            // lblGPSHBN
            // 
            this.lblGPSHBN.AutoSize = true;
            this.lblGPSHBN.Location = new System.Drawing.Point(208, 339);
            this.lblGPSHBN.Name = "lblGPSHBN";
            this.lblGPSHBN.Size = new System.Drawing.Size(95, 12);
            this.lblGPSHBN.TabIndex = 10;
            this.lblGPSHBN.Text = "心跳包发送内容:";
            // 
            // lblGPSHBE
            // 
            this.lblGPSHBE.AutoSize = true;
            this.lblGPSHBE.Location = new System.Drawing.Point(32, 302);
            this.lblGPSHBE.Name = "lblGPSHBE";
            this.lblGPSHBE.Size = new System.Drawing.Size(71, 12);
            this.lblGPSHBE.TabIndex = 9;
            this.lblGPSHBE.Text = "心跳包使能:";
            // 
            // lblGPSMode
            // 
            this.lblGPSMode.AutoSize = true;
            this.lblGPSMode.Location = new System.Drawing.Point(62, 268);
            this.lblGPSMode.Name = "lblGPSMode";
            this.lblGPSMode.Size = new System.Drawing.Size(35, 12);
            this.lblGPSMode.TabIndex = 8;
            this.lblGPSMode.Text = "模式:";
            // 
            // lblGPSID
            // 
            this.lblGPSID.AutoSize = true;
            this.lblGPSID.Location = new System.Drawing.Point(80, 234);
            this.lblGPSID.Name = "lblGPSID";
            this.lblGPSID.Size = new System.Drawing.Size(23, 12);
            this.lblGPSID.TabIndex = 7;
            this.lblGPSID.Text = "ID:";
            // 
            // lblGPSAPN
            // 
            this.lblGPSAPN.AutoSize = true;
            this.lblGPSAPN.Location = new System.Drawing.Point(54, 200);
            this.lblGPSAPN.Name = "lblGPSAPN";
            this.lblGPSAPN.Size = new System.Drawing.Size(29, 12);
            this.lblGPSAPN.TabIndex = 6;
            this.lblGPSAPN.Text = "APN:";
            // 
            // lblGPSPwd
            // 
            this.lblGPSPwd.AutoSize = true;
            this.lblGPSPwd.Location = new System.Drawing.Point(415, 200);
            this.lblGPSPwd.Name = "lblGPSPwd";
            this.lblGPSPwd.Size = new System.Drawing.Size(53, 12);
            this.lblGPSPwd.TabIndex = 5;
            this.lblGPSPwd.Text = "APN Pwd:";
            // 
            // lblGPSUserName
            // 
            this.lblGPSUserName.AutoSize = true;
            this.lblGPSUserName.Location = new System.Drawing.Point(224, 200);
            this.lblGPSUserName.Name = "lblGPSUserName";
            this.lblGPSUserName.Size = new System.Drawing.Size(83, 12);
            this.lblGPSUserName.TabIndex = 4;
            this.lblGPSUserName.Text = "APN UserName:";
            // 
            // lblGPSPort
            // 
            this.lblGPSPort.AutoSize = true;
            this.lblGPSPort.Location = new System.Drawing.Point(268, 166);
            this.lblGPSPort.Name = "lblGPSPort";
            this.lblGPSPort.Size = new System.Drawing.Size(35, 12);
            this.lblGPSPort.TabIndex = 3;
            this.lblGPSPort.Text = "端口:";
            // 
            // lblGPSIP
            // 
            this.lblGPSIP.AutoSize = true;
            this.lblGPSIP.Location = new System.Drawing.Point(56, 165);
            this.lblGPSIP.Name = "lblGPSIP";
            this.lblGPSIP.Size = new System.Drawing.Size(47, 12);
            this.lblGPSIP.TabIndex = 2;
            this.lblGPSIP.Text = "IP/DNS:";
            // 
            // lblGPSSet
            // 
            this.lblGPSSet.AutoSize = true;
            this.lblGPSSet.Location = new System.Drawing.Point(268, 270);
            this.lblGPSSet.Name = "lblGPSSet";
            this.lblGPSSet.Size = new System.Drawing.Size(77, 12);
            this.lblGPSSet.TabIndex = 1;
            this.lblGPSSet.Text = "GPS数据设置:";
            this.lblGPSSet.Visible = false;
            // 
            // panelArm2
            // 
            this.panelArm2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelArm2.Controls.Add(this.labelArm2);
            this.panelArm2.Location = new System.Drawing.Point(2, 10);
            this.panelArm2.Name = "panelArm2";
            this.panelArm2.Size = new System.Drawing.Size(604, 30);
            this.panelArm2.TabIndex = 0;
            // 
            // labelArm2
            // 
            this.labelArm2.AutoSize = true;
            this.labelArm2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelArm2.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelArm2.Location = new System.Drawing.Point(4, 9);
            this.labelArm2.Name = "labelArm2";
            this.labelArm2.Size = new System.Drawing.Size(78, 12);
            this.labelArm2.TabIndex = 0;
            this.labelArm2.Text = "GPS信息设置";
            // 
            // rbomnubtnTest
            // 
            this.rbomnubtnTest.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnTest.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnTest.ColorBase = System.Drawing.Color.Transparent;
            this.rbomnubtnTest.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnTest.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnTest.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnTest.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnTest.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnTest.FadingSpeed = 20;
            this.rbomnubtnTest.FlatAppearance.BorderSize = 0;
            this.rbomnubtnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnTest.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnTest.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnTest.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnTest.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Left;
            this.rbomnubtnTest.ImageOffset = 4;
            this.rbomnubtnTest.IsPressed = false;
            this.rbomnubtnTest.KeepPress = false;
            this.rbomnubtnTest.Location = new System.Drawing.Point(12, 189);
            this.rbomnubtnTest.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnTest.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnTest.Name = "rbomnubtnTest";
            this.rbomnubtnTest.Radius = 6;
            this.rbomnubtnTest.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnTest.Size = new System.Drawing.Size(120, 32);
            this.rbomnubtnTest.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnTest.SplitDistance = 0;
            this.rbomnubtnTest.TabIndex = 16;
            this.rbomnubtnTest.Text = "    关于";
            this.rbomnubtnTest.Title = "";
            this.rbomnubtnTest.UseVisualStyleBackColor = true;
            this.rbomnubtnTest.Visible = false;
            this.rbomnubtnTest.Click += new System.EventHandler(this.rbomnubtnTest_Click);
            // 
            // rbomnubtnRead
            // 
            this.rbomnubtnRead.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.None;
            this.rbomnubtnRead.BackColor = System.Drawing.Color.Transparent;
            this.rbomnubtnRead.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.rbomnubtnRead.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.rbomnubtnRead.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.rbomnubtnRead.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.rbomnubtnRead.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.rbomnubtnRead.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.rbomnubtnRead.FadingSpeed = 20;
            this.rbomnubtnRead.FlatAppearance.BorderSize = 0;
            this.rbomnubtnRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbomnubtnRead.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbomnubtnRead.ForeColor = System.Drawing.Color.DarkBlue;
            this.rbomnubtnRead.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            this.rbomnubtnRead.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Right;
            this.rbomnubtnRead.ImageOffset = 4;
            this.rbomnubtnRead.IsPressed = false;
            this.rbomnubtnRead.KeepPress = false;
            this.rbomnubtnRead.Location = new System.Drawing.Point(570, 5);
            this.rbomnubtnRead.MaxImageSize = new System.Drawing.Point(0, 0);
            this.rbomnubtnRead.MenuPos = new System.Drawing.Point(0, 0);
            this.rbomnubtnRead.Name = "rbomnubtnRead";
            this.rbomnubtnRead.Radius = 6;
            this.rbomnubtnRead.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            this.rbomnubtnRead.Size = new System.Drawing.Size(80, 25);
            this.rbomnubtnRead.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            this.rbomnubtnRead.SplitDistance = 0;
            this.rbomnubtnRead.TabIndex = 7;
            this.rbomnubtnRead.Text = "        读取";
            this.rbomnubtnRead.Title = "";
            this.rbomnubtnRead.UseVisualStyleBackColor = true;
            this.rbomnubtnRead.Click += new System.EventHandler(this.rbomnubtnRead_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(135, 8);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(153, 22);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 188;
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.WorkerReportsProgress = true;
            this.backgroundWorker3.WorkerSupportsCancellation = true;
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Location = new System.Drawing.Point(15, 168);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(0, 12);
            this.lblVersion.TabIndex = 190;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(775, 497);
            this.Controls.Add(this.pnlBackGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "设置界面";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Controls.SetChildIndex(this.pnlBackGroup, 0);
            this.ptbBottomMiddle.ResumeLayout(false);
            this.pnlBackGroup.ResumeLayout(false);
            this.pnlBackGroup.PerformLayout();
            this.groupBoxArm1.ResumeLayout(false);
            this.groupBoxArm1.PerformLayout();
            this.panelArm1.ResumeLayout(false);
            this.panelArm1.PerformLayout();
            this.groupBoxArm3.ResumeLayout(false);
            this.groupBoxArm3.PerformLayout();
            this.panelArm3.ResumeLayout(false);
            this.panelArm3.PerformLayout();
            this.groupBoxArm4.ResumeLayout(false);
            this.groupBoxArm4.PerformLayout();
            this.pnShow.ResumeLayout(false);
            this.pnShow.PerformLayout();
            this.panelArm4.ResumeLayout(false);
            this.panelArm4.PerformLayout();
            this.groupBoxArm2.ResumeLayout(false);
            this.groupBoxArm2.PerformLayout();
            this.panelArm2.ResumeLayout(false);
            this.panelArm2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
