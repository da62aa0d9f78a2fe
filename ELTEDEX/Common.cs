using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ControlExs;

namespace ELTEDEX
{
    /// <summary>
    /// The program's shared helpers: the data folders, the language list and font, icons of profiles
    /// and commands, the low-level keyboard hook, window dragging and shaping, URLs and the printable
    /// key sheet.
    /// </summary>
    public class Common
    {
        #region command codes
        /// <summary>
        /// Bounds of the command-code ranges, each [limit[n], limit[n+1]): mouse, extra command,
        /// media, hotkey, (unused), macro, text, open.
        /// </summary>
        public static int[] limit = { 0, 20, 40, 60, 80, 100, 200, 300, 400 };

        /// <summary>CommandEditForm modes: assign to a button, add a command, edit a command, quick key.</summary>
        public static int[] addcommandmode = { 0, 1, 2, 3 };

        /// <summary>The first two numbers of a profile's key-code string.</summary>
        public string[] KeyCommand = { "0", "1" };
        #endregion

        #region data folders
        private const string ProductFolder = "G90Driver";

        private static string ProgramDataDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\DataFile"; }
        }

        private static string UserDataDir
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductFolder; }
        }

        public string XMLFolderDir { get { return ProgramDataDir + "\\XMLFile"; } }
        public string HtmlFolderDir { get { return ProgramDataDir + "\\HtmlFile"; } }
        public string LanFolderDir { get { return ProgramDataDir + "\\LanFile"; } }
        public string HelpFolderDir { get { return ProgramDataDir + "\\HelpFile"; } }
        public string DoubleClkFolderDir { get { return ProgramDataDir + "\\DoubleClkFile"; } }
        public string UpdateFolderDir { get { return ProgramDataDir + "\\UpdateFile"; } }
        public string DataBaseFileDir { get { return ProgramDataDir + "\\CommConfig.xml"; } }

        public string UserXMLFolderDir { get { return UserDataDir + "\\XMLFile"; } }
        public string UserHtmlFolderDir { get { return UserDataDir + "\\HtmlFile"; } }
        public string UserLanFolderDir { get { return UserDataDir + "\\LanFile"; } }
        public string UserHelpFolderDir { get { return UserDataDir + "\\HelpFile"; } }
        public string UserDoubleClkFolderDir { get { return UserDataDir + "\\DoubleClkFile"; } }
        public string UserUpdateFolderDir { get { return UserDataDir + "\\UpdateFile"; } }
        public string UserDataBaseFileDir { get { return UserDataDir + "\\CommConfig.xml"; } }

        /// <summary>Windows Vista or later, where the data lives in the user's profile.</summary>
        public bool IsHighSystemVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
        }

        /// <summary>Copies every file and folder of src into dst.</summary>
        public void CopyFolder(string src, string dst)
        {
            if (!Directory.Exists(src))
            {
                return;
            }
            Directory.CreateDirectory(dst);
            foreach (string file in Directory.GetFiles(src))
            {
                File.Copy(file, Path.Combine(dst, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(src))
            {
                CopyFolder(dir, Path.Combine(dst, Path.GetFileName(dir)));
            }
        }
        #endregion

        #region language and font
        /// <summary>The language shipped with the program, used when the system's has no list.</summary>
        public string DefaultLanName { get { return "Chinese"; } }

        public string CurrentLan { get; set; }

        public string fontname = "SimSun";
        public float fontsize = 9f;

        public Common()
        {
            CurrentLan = string.Empty;
        }

        /// <summary>The system's UI language when a list for it is installed, else "".</summary>
        public string GetLanguage()
        {
            return GetLanguage(FrmMain.FrmMy != null ? FrmMain.FrmMy.m_sLanFolderDir : LanFolderDir);
        }

        private static string GetLanguage(string lanDir)
        {
            string name = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? "Chinese" : "English";
            return File.Exists(lanDir + "\\" + name + ".txt") ? name : string.Empty;
        }

        /// <summary>
        /// The UI texts of the current language, one per line of lanDir\&lt;language&gt;.txt, index =
        /// line number. Sets CurrentLan.
        /// </summary>
        public List<string> GetLanguageList(string lanDir)
        {
            string name = GetLanguage(lanDir);
            CurrentLan = name == string.Empty ? DefaultLanName : name;
            return new List<string>(File.ReadAllLines(lanDir + "\\" + CurrentLan + ".txt", Encoding.UTF8));
        }
        #endregion

        #region window
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;

        /// <summary>Drags the borderless window under the mouse (called from MouseDown).</summary>
        public void MoveForm(IntPtr handle)
        {
            ReleaseCapture();
            SendMessage(handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        [DllImport("gdi32.dll")]
        public static extern int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h);

        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(IntPtr hWnd, int hRgn, bool redraw);
        #endregion

        #region keyboard hook
        public delegate int HookProc(int nCode, int wParam, IntPtr lParam);

        /// <summary>KBDLLHOOKSTRUCT.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KeyMSG
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        private const int WH_KEYBOARD_LL = 13;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetModuleHandle(string name);

        private IntPtr hook = IntPtr.Zero;
        private HookProc hookProc;   // kept so the collector leaves the delegate alive

        /// <summary>Installs proc as the low-level keyboard hook (one at a time).</summary>
        public void InsertHook(HookProc proc)
        {
            UnInsertHook();
            hookProc = proc;
            hook = SetWindowsHookEx(WH_KEYBOARD_LL, hookProc, GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName), 0);
        }

        public void UnInsertHook()
        {
            if (hook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hook);
                hook = IntPtr.Zero;
            }
        }
        #endregion

        #region icons
        /// <summary>An image file as text (base64 of its bytes), as profiles store their icons.</summary>
        public string GetIconASC(string bmpPath)
        {
            return File.Exists(bmpPath) ? Convert.ToBase64String(File.ReadAllBytes(bmpPath)) : string.Empty;
        }

        /// <summary>The image a GetIconASC text stands for (null for none).</summary>
        public Image LoadConfigIcon(string icon)
        {
            if (string.IsNullOrEmpty(icon))
            {
                return null;
            }
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(icon)));
        }

        // Normal and focused images of a command button, by the range of its code.
        private static Image[] CommandImages(int code, bool focused)
        {
            Image[] normal =
            {
                Properties.Resources.btnmouseNormal, Properties.Resources.btnExOtherNormal, Properties.Resources.btnmediaNormal,
                Properties.Resources.btnhotNormal, null, Properties.Resources.btnhookNormal, Properties.Resources.btntextNormal,
                Properties.Resources.btnfastNormal
            };
            Image[] hover =
            {
                Properties.Resources.btnmouseHover, Properties.Resources.btnExOtherHover, Properties.Resources.btnmediaHover,
                Properties.Resources.btnhotHover, null, Properties.Resources.btnhookHover, Properties.Resources.btntextHover,
                Properties.Resources.btnfastHover
            };
            for (int i = 0; i < normal.Length; i++)
            {
                if (code >= limit[i] && code < limit[i + 1])
                {
                    return new[] { focused ? hover[i] : normal[i] };
                }
            }
            return new Image[] { null };
        }

        /// <summary>Gives a command button the image of its kind of command.</summary>
        public void LoadCommandIcon(ImageButton btn, string commandData)
        {
            Image img = CommandImages(Convert.ToInt32(commandData), false)[0];
            btn.NormalImage = img;
            btn.HoverImage = CommandImages(Convert.ToInt32(commandData), true)[0];
        }

        /// <summary>mode 0: the command button got the focus; 1: it lost it.</summary>
        public void FocusCommand(ImageButton btn, int tag, int mode)
        {
            btn.NormalImage = CommandImages(tag, mode == 0)[0];
        }
        #endregion

        #region web
        public bool IsUrl(string text)
        {
            Uri uri;
            return Uri.TryCreate(text, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeFtp)
                || text.StartsWith("www.", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Opens a web address or a page in the browser (under Mono through xdg-open, which Mono's shell start does not use, given a file's path in the host's form).</summary>
        public void OPenIE(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                if (!IsUrl(url)) url = url.Replace('\\', Path.DirectorySeparatorChar);
                Process.Start("xdg-open", "\"" + url + "\"");
            }
            else
            {
                Process.Start(url);
            }
        }

        /// <summary>
        /// Writes the printable key sheet (values: the nine button functions, then the profile name)
        /// as a page in the Html folder and returns its path.
        /// </summary>
        public string WriteFile(string mode, List<string> values)
        {
            string dir = FrmMain.FrmMy.m_sHtmlFolderDir;
            Directory.CreateDirectory(dir);
            string path = dir + "\\KeyList.html";
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\"><title>").Append(Html(values[9])).Append("</title></head><body>");
            sb.Append("<h2>").Append(Html(values[9])).Append("</h2><table border=\"1\" cellpadding=\"4\">");
            for (int i = 0; i < 9; i++)
            {
                sb.Append("<tr><td>").Append(i + 1).Append("</td><td>").Append(Html(values[i])).Append("</td></tr>");
            }
            sb.Append("</table><p>").Append(Html(mode)).Append("</p></body></html>");
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
            return path;
        }

        private static string Html(string s)
        {
            return System.Net.WebUtility.HtmlEncode(s ?? string.Empty);
        }
        #endregion

        #region software update check
        /// <summary>
        /// The update server's address, from the program's .config (appSettings "UpdateServer"). The
        /// newest driver's description is the file DriverInfo.xml there.
        /// </summary>
        public static string UpdateServer = System.Configuration.ConfigurationManager.AppSettings["UpdateServer"];

        /// <summary>The newest driver as the update server describes it (filled by CheckNewSoftVersion).</summary>
        public DriverEntity ServerDriver = new DriverEntity();

        /// <summary>The running driver's description, one value a line: name, version, release time, check for updates ("1").</summary>
        public List<string> driverInfroList = new List<string>();

        /// <summary>Reads the running driver's description (Update folder, DriverInfo.txt) into driverInfroList; empty when there is none.</summary>
        public string LoadNowDriverInfro()
        {
            string path = UpdateFolderDir + "\\DriverInfo.txt";
            driverInfroList = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            return string.Join(" ", driverInfroList.ToArray());
        }

        /// <summary>
        /// Fetches the newest driver's description from the update server into ServerDriver and tells
        /// whether its version is higher than the running one's (false when the server can't be read).
        /// </summary>
        public bool CheckNewSoftVersion()
        {
            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(UpdateServer.TrimEnd('/') + "/DriverInfo.xml");
                request.Timeout = 10000;
                using (System.Net.WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    ServerDriver = (DriverEntity)new System.Xml.Serialization.XmlSerializer(typeof(DriverEntity)).Deserialize(stream);
                }
                return CompareVersion(ServerDriver.driver_version, driverInfroList[1]) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Compares two versions number by number ("1.10" is above "1.9"); a missing number counts as 0.
        private static int CompareVersion(string a, string b)
        {
            char[] sep = "Vv. -_".ToCharArray();
            string[] x = (a ?? string.Empty).Split(sep, StringSplitOptions.RemoveEmptyEntries);
            string[] y = (b ?? string.Empty).Split(sep, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                long m = i < x.Length ? long.Parse(x[i]) : 0;
                long n = i < y.Length ? long.Parse(y[i]) : 0;
                if (m != n)
                {
                    return m.CompareTo(n);
                }
            }
            return 0;
        }
        #endregion
    }
}
