/*
 * Runs a firmware update of a USB device from a borderless window. A .dld file is chosen
 * automatically or through the file dialog, and then a background thread takes over. That thread
 * goes through FindDevice, SetUpDateMode and BooderLoadMode. It sends two HID output reports,
 * waits, and then polls the device lists until SetDevice finds the device by its vendor and
 * product ids and picks a HID or CyUSB bootloader with its path. The bootloader's two callbacks
 * drive the progress bar: the first sets its maximum and the second adds each step. fName,
 * devicePath, Bootloader and the device lists are shared by the UI thread, the worker thread and
 * the plug-and-play callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using HIDClass;
using CyUSB;
using PSoC1_USB_Bootloader_Host;
using ELTEDEX.MainConfigFileBox;
using ELTEDEX.Lib;

namespace ELTEDEX
{
    public partial class UpDateFrom : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each update start assigns a new thread here; an earlier thread is neither joined nor
        /// stopped.
        /// </summary>
        public System.Threading.Thread Find;
        Bitmap bmp;
        Graphics g;
        /// <summary>
        /// Set by SetDevice. When both a HID and a CyUSB device match, the CyUSB bootloader is kept
        /// because it is assigned last.
        /// </summary>
        CUSBBootloader Bootloader;
        UpdatingStatusHandler eventUpdateStatus;
        UpdatingPacketsHandler eventUpdatePackets;
        USBDeviceList _cyDevices;
        USBDeviceList _hidDevices;
        CyUSBDevice _cyDevice;
        CyHidDevice _hidDevice;
        /// <summary>
        /// Stays empty until SetDevice finds a matching device, and BooderLoadMode keeps polling
        /// until it is set.
        /// </summary>
        string devicePath;
        string debugString;
        string debString;

        /// <summary>
        /// Used together with PostMessage after an update to notify another top-level window that
        /// is found by its title.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr PostMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public MyHID MyHid = new MyHID();
        Common _myCommon = new Common();
        public string Title = string.Empty;
        public string TxtValue = string.Empty;


        System.Drawing.Color _BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
        string Mytiptext = string.Empty;
        public bool IsUpdate = false;
        private bool IsInUpDateMode = false;
        private Thread MyBarThread;
        /// <summary>
        /// Path of the .dld file given to the bootloader. It must be set before the worker thread
        /// starts.
        /// </summary>
        string fName = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpDateFrom(MyHID _myHid)
        {
            InitializeComponent();
            // Replaces the instance from the field initializer, so every flag check in this form
            // reads the caller's shared object.
            MyHid = _myHid;
            
        }
        /// <summary>
        /// This constructor does not store tiptxt, and MyHid keeps the new instance from its field
        /// initializer.
        /// </summary>
        public UpDateFrom(string tiptxt)
        {
            InitializeComponent();
        }
        ~UpDateFrom()
        {
        }

        /// <summary>
        /// 启动窗口
        /// </summary>
        private void Other_Load(object sender, EventArgs e)
        {
            // Shapes the window region from the background bitmap, which gives the borderless form
            // its outline.
            BitmapRegion.CreateControlRegion(this, Properties.Resources.Update);

            // Stays true from here until UpDateFrom_FormClosing clears it.
            MyHid.IsAppClickFWUpdate = true;

            picturePro.Visible = false;
            labCount.Visible = false;
            labMouseUpdaeStrut.Visible = false;
            HexPro.Visible = false;
            // AutoUpdate may start the worker at once, so the controls are reset before it runs.
            this.AutoUpdate();
        }

        /// <summary>
        /// 自动更新
        /// </summary>
        public void AutoUpdate()
        {
            //当鼠标收到软件的更新USB线程之后自动进入更新模式
            if (MyHid.endthread == true && MyHid.isMouseUpdate == true)
            {

                // Runs when endthread and isMouseUpdate are both true: the bundled file is used
                // with no dialog.
                this.labMouseUpdaeStrut.Visible = true;
                this.labMouseUpdaeStrut.ForeColor = Color.Red;
                this.btnUp.Enabled = false;
                this.picturePro.Visible = true;
                this.labFW.Visible = false;
                // The bundled file is expected in the application's startup folder.
                fName = Application.StartupPath + "\\FW MG623U-C-B LORLARA V1.1.dld";
                Find = new Thread(new ThreadStart(FindDevice));
                // As a background thread, the worker does not keep the process alive once the
                // foreground threads end.
                Find.IsBackground = true;
                Find.Start();
            }
            // Runs only when both flags are false. If exactly one flag is true, nothing starts
            // here and the user must press the update button.
            if (MyHid.endthread != true && MyHid.isMouseUpdate != true)
            {
                // A forced update is gated on the reported version: 0x0103 starts one, while
                // 0x0104 and above leave the form waiting.
                if (MyHid.FWVer < 0x0104)
                {
                    this.labMouseUpdaeStrut.Visible = true;
                    this.labMouseUpdaeStrut.ForeColor = Color.Red;
                    this.btnUp.Enabled = false;
                    this.picturePro.Visible = true;
                    this.labFW.Visible = false;
                    fName = Application.StartupPath + "\\FW MG623U-C-B LORLARA V1.1.dld";
                    Find = new Thread(new ThreadStart(FindDevice));
                    Find.IsBackground = true;
                    Find.Start();
                }
            }
        }

        /// <summary>
        /// 鼠标按下拖动窗口
        /// </summary>
        private void Other_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // Passes the handle so that a left-button drag anywhere on the borderless form
                // moves the window.
                _myCommon.MoveForm(this.Handle);
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 更新按钮
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            // When endthread is true and isMouseUpdate is false, only ExitfindMyDevice is called
            // and no dialog opens. When both flags match, OpenUpdate runs. When endthread is false
            // and isMouseUpdate is true, nothing happens.
            if (MyHid.endthread == true && MyHid.isMouseUpdate == false)
            {
                MyHid.ExitfindMyDevice();
            }
            if (MyHid.endthread == true && MyHid.isMouseUpdate == true)
            {
                OpenUpdate();
            }
            if (MyHid.endthread != true && MyHid.isMouseUpdate != true)
            {
                OpenUpdate();
            }

        }

        /// <summary>
        ///    更新按钮哦
        /// </summary>
        public void OpenUpdate()
        {
            // Replaces the designer's filter, so only .dld files are offered.
            FOpenDlg.Filter = "(*.dld)|*.dld";
            FOpenDlg.InitialDirectory = Application.StartupPath.ToString();
            // On cancel, the form is left unchanged and no thread starts.
            if (FOpenDlg.ShowDialog() == DialogResult.OK)
            {
                this.labMouseUpdaeStrut.Visible = true;
                this.labMouseUpdaeStrut.ForeColor = Color.Red;
                this.btnUp.Enabled = false;
                this.picturePro.Visible = true;
                this.labFW.Visible = false;
                // Assigned before Start so the worker reads the chosen path.
                fName = FOpenDlg.FileName;
                Find = new Thread(new ThreadStart(FindDevice));
                Find.IsBackground = true;
                Find.Start();
            }
        }

        /// <summary>
        /// 设备查找 升级线程
        /// </summary>
        public void FindDevice()
        {
            try
            {
                // The flag is set again on the worker thread before switching modes. Any exception
                // ends the thread and is reported on the UI thread.
                MyHid.IsAppClickFWUpdate = true;

                SetUpDateMode();
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // The form may have been closed while the worker slept, so the UI is touched only
                // while the handle still exists.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.BeginInvoke(new EventHandler(delegate
                    {
                        this.picturePro.Visible = false;
                        this.btnUp.Enabled = true;
                        new MessageBoxEx("Upgrade failed!", 2).ShowDialog();
                    }));
                }
            }
        }
        /// <summary>
        /// A negative result re-runs SetDevice so that Bootloader and devicePath reflect the
        /// current device list.
        /// </summary>
        private int UpdateFirmware(String fName, String devicePath)
        {
            Int32 hr = Bootloader.UpdateFirmware(fName, devicePath);
            if (!SUCCEEDED(hr)) SetDevice();
            return hr;
        }

        private bool SUCCEEDED(Int32 hr)
        {
            // Follows the HRESULT convention that non-negative means success, so 0 and 1 both
            // pass, while any value with the top bit set fails.
            return hr >= 0;
        }

        /// <summary>
        /// On removal the handle is dropped from the list; on arrival the list re-enumerates.
        /// Either way SetDevice then refreshes the cached device.
        /// </summary>
        private void PnPCyUSBEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                _cyDevices.Remove(hRemovedDevice);
                SetDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {
                _cyDevices.Add();
                SetDevice();
            }
        }

        /// <summary>
        /// Same handling as the CyUSB callback, applied to the HID list.
        /// </summary>
        private void PnPHIDEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {

                _hidDevices.Remove(hRemovedDevice);
                SetDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {

                _hidDevices.Add();
                SetDevice();
            }
        }

        private void SetDevice()
        {
            try
            {
                // The lookup runs only while nothing is cached, so a device that has been found is
                // kept on later calls.
                if (_cyDevice == null)
                    _cyDevice = _cyDevices[Convert.ToInt32("0x1A81", 16), Convert.ToInt32("0x2226", 16)] as CyUSBDevice;
                if (_hidDevice == null)
                {
                
                    int vendorId = Convert.ToInt32("0x1A81", 16);
                    int productId = Convert.ToInt32("0x2226", 16);
                    _hidDevice = _hidDevices[vendorId, productId] as CyHidDevice;
                    // If HID devices exist but none matches, both lists are disposed and rebuilt
                    // with the same callbacks, so the next poll enumerates afresh.
                    if (_hidDevices.Count > 0 && _hidDevice == null)
                    {
                        _cyDevices.Dispose();
                        _hidDevices.Dispose();
                        _cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, new App_PnP_Callback(PnPCyUSBEventHandler));
                        _hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(PnPHIDEventHandler));
                    }
                    System.Diagnostics.Debug.WriteLine("_hiddevice:" + _hidDevice + "      hidList:" + _hidDevices.Count);
                }
                if (_hidDevice != null)
                {
                    Bootloader = new CUSB_HID_Bootloader();
                    devicePath = _hidDevice.Path;
                }
                // Checked after the HID branch, so a CyUSB match replaces the HID bootloader and
                // path.
                if (_cyDevice != null)
                {
                    Bootloader = new CUSB_CyUSB_Bootloader();
                    devicePath = _cyDevice.Path;             
                }
            }
            catch
            {
                // Any exception in the lookup falls back to indexing the CyUSB list with (0, 0).
                _cyDevice = _cyDevices[0, 0] as CyUSBDevice;
            }
        }

        /// <summary>
        /// 进入升级模式
        /// </summary>
        public void SetUpDateMode()
        {
            // Two fixed reports are sent in order. The worker pauses 1 s after the first and 20 s
            // after the second before it starts looking for the device.
            byte[] USB_data = new byte[8];
            USB_data[0] = 4;
            USB_data[1] = 0xc9;
            USB_data[2] = 2;
            USB_data[3] = 4;
            USB_data[4] = 6;
            USB_data[5] = 0;
            USB_data[6] = 8;
            USB_data[7] = 20;
            MyHid.SetDataOut(USB_data);
            Thread.Sleep(1000);
            byte[] USB_data1 = new byte[8];
            USB_data1[0] = 6;
            USB_data1[1] = 0xcc;
            USB_data1[2] = 0xcc;
            USB_data1[3] = 0x0;
            MyHid.SetDataOut(USB_data1);
                        Thread.Sleep(20000);
                        // Runs on the same worker thread, so the UI stays responsive during the
                        // waits.
                        BooderLoadMode();
        }

        /// <summary>
        /// 进入下载模式
        /// </summary>
        public void BooderLoadMode()
        {
            bool isConnect = false;
            // The lists are created with the plug-and-play callbacks before polling starts.
            _cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, new App_PnP_Callback(PnPCyUSBEventHandler));
            _hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(PnPHIDEventHandler));
            // Repeats with no delay until a path is found, and an exception from one attempt is
            // ignored before the next try.
            while (string.IsNullOrEmpty(devicePath))
            {
                try
                {
                    SetDevice();
                    if (!string.IsNullOrEmpty(devicePath))
                    {
                        Debug.WriteLine("Connect successfully, prepare to upgrade");
                        isConnect = true;
                        break;
                    }
                    else
                    {
                        Debug.WriteLine("Connection failure！");
                        isConnect = false;
                    }
                }
                catch (System.Exception ex)
                {
                }
            }
            if (isConnect)
            {
                String title = String.Empty;
                // The handlers are attached before UpdateFirmware so that the first callback can
                // size the progress bar.
                Bootloader.HexDataCheckSum += new CUSBBootloader.UpdateUI(UpDateProgreessBarCount);
                Bootloader.UpdateUIDelegate += new CUSBBootloader.UpdateUI(this.UpDateProgreessBarIndex);
                int hr = Bootloader.UpdateFirmware(fName, devicePath);
                if (!SUCCEEDED(hr))
                {
                    SetDevice();
                    // The message box is shown from the worker thread, and on failure the
                    // notification is posted only when the user confirms with OK.
                    if (new MessageBoxEx("Upgrade failed!", 2).ShowDialog() == DialogResult.OK)
                    {

                        // The message number is 1029 + 96 with an lParam of 100. FindWindow
                        // returns IntPtr.Zero when no window has that title.
                        IntPtr hwnd = FindWindow(null, "QUATELIN TRON G300L");
                        PostMessage(hwnd, 1029 + 96, 0, 100);
                    }
                }
                else
                   {
                       // On success the same message is posted without asking the user.
                       IntPtr hwnd = FindWindow(null, "QUATELIN TRON G300L");
                       PostMessage(hwnd, 1029 + 96, 0, 100);
                   }
            }
        }

        /// <summary>
        /// 升级进度条
        /// </summary>
        /// <param name="Count">个数</param>
        public void UpDateProgreessBarCount(Int32 Count)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the maximum is set before the bootloader goes on to
                // report progress.
                this.Invoke(new EventHandler(delegate
                {
                    this.picturePro.Visible = false;
                    this.labFW.Visible = false;
                    // Count becomes the bar's maximum, and each later Index is added to Value.
                    this.HexPro.Maximum = Count;
                    this.HexPro.Visible = true;
                    this.labCount.Text = "0%";
                    this.labCount.Visible = true;
                    this.labMouseUpdaeStrut.Text = "Please do not close the software, updates please plug the mouse, after the completion of the program will automatically exit！";
                }));
            }
            else
            {
                this.picturePro.Visible = false;
                this.labFW.Visible = false;
                this.HexPro.Maximum = Count;
                this.HexPro.Visible = true;
                this.labCount.Text = "0%";
                this.labCount.Visible = true;
                this.labMouseUpdaeStrut.Text = "Please do not close the software, updates please plug the mouse, after the completion of the program will automatically exit！";
            }
        }


        /// <summary>
        /// 进度条 显示升级状态
        /// </summary>
        /// <param name="Index">  每次升级后返回大小</param>
        public void UpDateProgreessBarIndex(Int32 Index)
        {
            // Once Value reaches Maximum, further steps are ignored.
            if (this.HexPro.Value < this.HexPro.Maximum)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(delegate
                    {

                        this.labCount.Visible = true;
                        this.HexPro.Value += Index;
                        // For example, with a maximum of 400 and a value of 100, this gives 0.25 ×
                        // 100 = 25, shown as "25%".
                        float value = 100.0F / this.HexPro.Maximum;
                        float count = ((float)this.HexPro.Value) * value;
                        // Convert.ToInt16 rounds to the nearest integer with ties to even, so 12.5
                        // shows as 12%.
                        int num = Convert.ToInt16(count);
                        this.labCount.Text = num + "%";

                    }));
                }
                else
                {
                    this.labCount.Visible = true;
                    this.HexPro.Value += Index;
                    float value = 100.0F / this.HexPro.Maximum;
                    float count = ((float)this.HexPro.Value) * value;
                    int num = Convert.ToInt16(count);
                    this.labCount.Text = num + "%";
                }
            }
        }

        /// <summary>
        /// 最小化按钮
        /// </summary>
        private void btnMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void BtnSetMode_Click(object sender, EventArgs e)
        {
            // Builds the device lists and starts the same worker used by the other paths.
            _cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, new App_PnP_Callback(PnPCyUSBEventHandler));
            _hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(PnPHIDEventHandler));
            Find = new Thread(new ThreadStart(FindDevice));
            Find.IsBackground = true;
            Find.Start();
            // Hides the close button while the update runs.
            btnClose.Visible = false;
            this.labMouseUpdaeStrut.Visible = true;
            this.labMouseUpdaeStrut.ForeColor = Color.Red;
        }
        /// <summary>
        /// 设置界面语言
        /// </summary>
        public void Setlanage()
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
        private void UpDateFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the flag is cleared. A worker that is still running goes on, and its error path
            // checks IsDisposed before it touches the form.
            MyHid.IsAppClickFWUpdate = false;
        }
    }

}
