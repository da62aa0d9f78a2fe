/*
 * Shows a small borderless, half-transparent progress bar while firmware is written to a USB
 * device on a worker thread. The constructor starts a timer that advances the bar, lists CyUSB and
 * HID devices, picks a device and a matching bootloader object, then passes the file name and path
 * to UpdateFirmware on a new thread. Plug-and-play callbacks rerun the device choice as devices
 * come and go. The isUpdate flag is shared between threads: when it is set, the full bar no longer
 * posts a message to the main window or exits the application.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using CyUSB;
using ControlExs;
using HIDClass;
using System.Configuration;
namespace MG400
{
    public class UpDateProgreessBar : Form
    {
        /// <summary>
        /// Provides frmMainHandle, the window that receives the posted message on success and on
        /// failure.
        /// </summary>
        HIDClass.MyHID _myHID;
        Thread updateThread;
        /// <summary>
        /// Chosen by SetDevice to match whichever device type was found; the worker thread calls
        /// UpdateFirmware on it.
        /// </summary>
        PSoC1_USB_Bootloader_Host.CUSBBootloader Bootloader;
        PSoC1_USB_Bootloader_Host.UpdatingStatusHandler eventUpdateStatus;
        PSoC1_USB_Bootloader_Host.UpdatingPacketsHandler eventUpdatePackets;

        // for CyUSB.dll APIs
        CyUSB.USBDeviceList _cyDevices;
        CyUSB.USBDeviceList _hidDevices;
        CyUSBDevice _cyDevice;
        CyHidDevice _hidDevice;
        String devicePath;
        string debugString;
        string debString;
        /// <summary>
        /// The Tick handler advances the bar and, once the bar is full, ends the application.
        /// </summary>
        System.Windows.Forms.Timer timer = null;  //计时器
        UpdateThreadData data =new UpdateThreadData();
        /// <summary>
        /// True only after a failed update (set in Init); it stops the full bar from taking the
        /// exit path in timer_Tick and SetDevice.
        /// </summary>
        private bool isUpdate = false;

        private IContainer components = null;
        private ProgressBarEx progressBarEx1;

        public UpDateProgreessBar ()
        {
            InitializeComponent();
        }
        public UpDateProgreessBar ( String _filename, string _devicePath, HIDClass.MyHID myHID)
        {
            InitializeComponent();
            // The bar maximum is 480 ticks; the Interval is never set, so it keeps the default of
            // 100 ms, which gives the bar about 48 seconds to fill.
            this.StartTime( 480 );
            // for CyUSB.dll APIs
            _cyDevices = new CyUSB.USBDeviceList(CyUSB.CyConst.DEVICES_CYUSB, new CyUSB.App_PnP_Callback(PnPCyUSBEventHandler));
            _hidDevices = new CyUSB.USBDeviceList(CyUSB.CyConst.DEVICES_HID, new CyUSB.App_PnP_Callback(PnPHIDEventHandler));
            _myHID = myHID;
            // Must run before the thread starts, because it creates the Bootloader instance that
            // UpdateFirmware uses.
            SetDevice();

            data.fileName = _filename;
            data.Path = _devicePath;
            // The UpdateThreadData instance reaches the thread as the object argument of Start.
            updateThread = new Thread( UpdateFirmware );
            updateThread.Start( data );
        }

        // for CyUSB.dll APIs
        private void PnPCyUSBEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            // A removal drops the handle from the list; an arrival rescans. In both cases the
            // device and bootloader are chosen again.
            if (pnpEvent.Equals(CyUSB.CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                _cyDevices.Remove(hRemovedDevice);
                SetDevice();
            }
            if (pnpEvent.Equals(CyUSB.CyConst.DBT_DEVICEARRIVAL))
            {
                _cyDevices.Add();
                SetDevice();
            }
        }

        // for CyUSB.dll APIs
        private void PnPHIDEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            if (pnpEvent.Equals(CyUSB.CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                _hidDevices.Remove(hRemovedDevice);
                SetDevice();
            }
            if (pnpEvent.Equals(CyUSB.CyConst.DBT_DEVICEARRIVAL))
            {
                _hidDevices.Add();
                SetDevice();
            }
        }
        /// <summary>
        /// 定时器控制进度条显示长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick ( object sender, EventArgs e )
        {

            // Each tick adds one step. At the maximum of 480, the else branch runs on every later
            // tick until the timer stops.
            if( this.progressBarEx1.Value < progressBarEx1.Maximum )
            {
                progressBarEx1.Value = progressBarEx1.Value + 1;
            }
            else
            {
                // A success is assumed when the bar fills and no failure has been flagged. The
                // pauses run on the UI thread and hold the bar just short of full before the main
                // window is told and the application exits.
                if (!isUpdate)
                {
                    Thread.Sleep( 500 );
                    progressBarEx1.Value = (progressBarEx1.Maximum - 10);
                    Thread.Sleep(500);
                    FileIO.PostMessage( _myHID.frmMainHandle , 0x465 , 0x00 , 100 );
                    timer.Stop();
                    Application.ExitThread();
                    Application.Exit();
                }
            }
        }

        private void ProgreessBarFormEx_Load ( object sender, EventArgs e )
        {
            this.Size = new Size( 344, 24 );
        }
        /// <summary>
        /// Runs on the worker thread. A negative result from the bootloader is reported through
        /// Init. Exceptions are caught and ignored, so a throw leaves the timer running to its
        /// normal end.
        /// </summary>
        private void UpdateFirmware(object data)
        {
            try
            {
                // Cleared at the start so that only a failure in this run can block the success
                // path.
                isUpdate = false;
                UpdateThreadData  threaddata = (UpdateThreadData)data;
                String filename = threaddata.fileName;
                string path = threaddata.Path;//路徑
               
                int hr = Bootloader.UpdateFirmware(filename, path);
                if (!SUCCEEDED(hr))
                {
                    Init();
                    SetDevice();
                    return;
                }
            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// Marks the update as failed, stops the bar, and shows an error dialog. After the dialog
        /// closes, it posts the same message to the main window that a success posts.
        /// </summary>
        public void Init()
        {
            isUpdate = true;
            timer.Stop();
            ELTEDEX.MessageBox.MyMessageBox msg = new ELTEDEX.MessageBox.MyMessageBox("更新失败！",QQMessageBoxIcon.Error,QQMessageBoxButtons.OK);
            msg.ShowDialog();
            FileIO.PostMessage( _myHID.frmMainHandle , 0x465 , 0x00 , 100 );
        }
        /// <summary>
        /// 对返回值的检查
        /// </summary>
        /// <param name="hr"></param>
        private bool SUCCEEDED(int hr)
        {
            // Uses the HRESULT convention: zero or any positive value is success, and a negative
            // value is failure.
            return hr >= 0;
        }
        /// <summary>
        /// 对设备对象赋值
        /// </summary>
        private void SetDevice ( )
        {
            try
            {
                // The VID and PID settings are hex strings parsed with base 16. For example,
                // "1A2B" becomes 6699. The device with the update IDs is tried first. The
                // bootloader IDs below are used only when no device has been assigned yet.
                if (_cyDevices.Count > 0) _cyDevice = _cyDevices[Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(),16), Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(),16)] as CyUSBDevice;
                if (_hidDevices.Count > 0) _hidDevice = _hidDevices[Convert.ToInt32( ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(),16), Convert.ToInt32( ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(), 16)] as CyHidDevice;
                // Check for CyUSB device
                if (_cyDevice == null)
                    _cyDevice = _cyDevices[Convert.ToInt32(ConfigurationManager.AppSettings["BootLoaderVID"].ToString(), 16), Convert.ToInt32(ConfigurationManager.AppSettings["BootLoaderPID"].ToString(), 16)] as CyUSBDevice;
                // Check for HID device
                if (_hidDevice == null)
                    _hidDevice = _hidDevices[Convert.ToInt32(ConfigurationManager.AppSettings["BootLoaderVID"].ToString(), 16), Convert.ToInt32(ConfigurationManager.AppSettings["BootLoaderPID"].ToString(), 16)] as CyHidDevice;

                // The CyUSB check comes after the HID check, so when both kinds are present the
                // CyUSB bootloader and its path replace the HID ones.
                if (_hidDevice != null)
                {
                    Bootloader = new PSoC1_USB_Bootloader_Host.CUSB_HID_Bootloader();
                    devicePath = _hidDevice.Path;
                }
                if (_cyDevice != null)
                {
                    Bootloader = new PSoC1_USB_Bootloader_Host.CUSB_CyUSB_Bootloader();
                    devicePath = _cyDevice.Path;
                }
            }
            catch
            {
                // Reached when a setting is missing or is not valid hex. It falls back to looking
                // up the CyUSB list with IDs 0 and 0.
                _cyDevice = _cyDevices[0, 0] as CyUSBDevice;
            }
            if (_cyDevice != null)
            {
            }
            else if (_hidDevice != null)
            {
            }
            else
            {
                // No device of either kind is present. Filling the bar makes the next tick take
                // the exit path, unless a failure has already been flagged.
                if (!isUpdate)
                {
                    progressBarEx1.Value = progressBarEx1.Maximum;
                    Thread.Sleep( 500 );
                }
            }
        }
        public void StartTime(int value)
        {
            // Sets the bar's upper limit in ticks and starts the timer.
            progressBarEx1.Maximum = value;
            this.timer.Start( );
        }
        public void Stop()
        {
            // Fills the bar before closing so that the bar shows as complete.
            progressBarEx1.Value = progressBarEx1.Maximum;
            this.timer.Stop( );
            this.Close( );
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose ( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent ( )
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDateProgreessBar));
            // Created inside components, so Dispose also disposes the timer.
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.progressBarEx1 = new ControlExs.ProgressBarEx();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.BackColor = System.Drawing.Color.White;
            this.progressBarEx1.BoxColor = System.Drawing.Color.Silver;
            this.progressBarEx1.Color = System.Drawing.Color.Red;
            this.progressBarEx1.IsDraw = true;
            this.progressBarEx1.Location = new System.Drawing.Point(0, 0);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(344, 25);
            this.progressBarEx1.TabIndex = 0;
            // 
            // UpDateProgreessBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(344, 24);
            this.Controls.Add(this.progressBarEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpDateProgreessBar";
            // The form is shown half transparent, with no border and no taskbar entry, centred on
            // the screen.
            this.Opacity = 0.5;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgreessBarFormEx";
            this.Load += new System.EventHandler(this.ProgreessBarFormEx_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Carries the firmware file name and the device path to the worker thread, which receives them
    /// through Thread.Start.
    /// </summary>
    public class UpdateThreadData
    {
        public String fileName;
        public String Path;
        public UpdateThreadData ( )
        {
        }
    }
}
