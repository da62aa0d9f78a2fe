using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Arm7;
using TrackerStub;
using Xunit;

// Forms on several threads at once crash Mono's text drawing (libgdiplus/pango), as HID's and these
// tests did together: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Arm7
{
    // The jobs of Arm7 against the tracker stand-in on a pty pair. The test host must run with
    // stubs/tracker's libserialshim.so preloaded (.ci/test does it), as the README's start does.
    public class TrackerJobsTests : IDisposable
    {
        /// <summary>
        /// The link name is derived from the process id, giving a port from ttyUSB100 to ttyUSB899;
        /// for example, pid 12345 gives 12345 % 800 = 345 and so /dev/ttyUSB445. Every test in one
        /// process shares this name.
        /// </summary>
        private static readonly string PortName = "/dev/ttyUSB" + (100 + System.Diagnostics.Process.GetCurrentProcess().Id % 800);
        /// <summary>
        /// Made in the constructor and disposed in Dispose, so each test gets a fresh pty pair.
        /// </summary>
        private readonly TrackerLine line;
        /// <summary>
        /// Stays null in tests that leave the far end silent, which is why Dispose checks it.
        /// </summary>
        private GpsTracker tracker;
        /// <summary>
        /// Assigned on the UI thread by StartLoadingForm; OnUi and Dispose marshal onto that form's
        /// thread, so OnUi may only run after StartLoadingForm.
        /// </summary>
        private LoadingForm loading;
        /// <summary>
        /// The texts of message boxes, in the order they were seen; AnswerMessageBoxes adds to it
        /// and WaitForMessage takes from it, both under a lock on the list.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Read by the answering thread on every round; a test sets Yes before it triggers a
        /// confirmation box.
        /// </summary>
        private volatile DialogResult answer = DialogResult.OK;
        /// <summary>
        /// Ends the AnswerMessageBoxes loop once Dispose sets it.
        /// </summary>
        private volatile bool done;

        /// <summary>
        /// Kept so that Dispose can restore the real arguments after the constructor overrides
        /// them.
        /// </summary>
        private readonly string[] hostArgs = Environment.GetCommandLineArgs();

        // Application.StartupPath (where the program finds config.xml and Language) is the folder of
        // the process's first argument: the test host's; it is set to Arm7.exe's copy beside the tests.
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// Order matters: the preload is checked first, then the main arguments are set before any
        /// form reads StartupPath, and the line exists before any tracker or port uses it.
        /// </summary>
        public TrackerJobsTests()
        {
            // Without the preloaded shim, the program's SerialPort never raises DataReceived and
            // every login would time out, so the test fails here with a clear cause.
            Assert.Contains("libserialshim.so", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
            mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Arm7.exe") });
            line = new TrackerLine(PortName);
            // Runs as a background thread so that it cannot keep the test process alive.
            new Thread(AnswerMessageBoxes) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // Stops the answering loop within one 100 ms round.
            done = true;
            if (loading != null)
            {
                // Forms must be disposed on the thread that owns them. The list is copied because
                // disposing a form changes Application.OpenForms, and closing the loading form
                // ends its Application.Run.
                loading.Invoke(new MethodInvoker(() =>
                {
                    foreach (Form form in new List<Form>(OpenForms()))
                    {
                        if (form is MainForm) form.Dispose();
                    }
                    loading.Close();
                }));
            }
            // The tracker talks through the line's Device, so it is stopped before the line is
            // disposed.
            if (tracker != null) tracker.Stop();
            line.Dispose();
            mono_runtime_set_main_args(hostArgs.Length, hostArgs);
        }

        [Fact]
        public void LoginReadsTheTrackersParametersIntoMainForm()
        {
            StartTracker();
            // The LOC entry supplies I=77 and L=250, and the TIME ZONE entry supplies -4.5; the
            // IP, phone number, mode and version asserted below are not in this text.
            tracker.Answer("FACID,123456,LOC,I=77,T=4,L=250;TIME ZONE,V=-4.5;Save;");
            MainForm main = Login("123456");
            Assert.Equal("77", Text(main, "txtLOCI"));
            Assert.Equal("250", Text(main, "txtLOCL"));
            Assert.Equal("127.0.0.1", Text(main, "txtGPSIP"));
            Assert.Equal("13800000001", Text(main, "txtAUTHORIZE1"));
            Assert.Equal("-4.5", Text(main, "cmbTIMEZONESet"));
            Assert.Equal(1, OnUi(() => main.cmbMODESet.SelectedIndex));
            Assert.Equal("1.0.7", OnUi(() => main.lblVersion.Text));
        }

        [Fact]
        public void ReplyWithoutSecondCornerModeOrIdStillFillsTheLaterFields()
        {
            StartTracker();
            // The geofence has only its first corner and MODE has no value; the asserts show the
            // empty second corner and ID, the port 8500 and mode 0 still being filled, and the
            // time zone falling back to +8.
            tracker.Answer("FACID,123456,GEOFENCE,1=113.5e/22.8n;GPRS,ADDR=127.0.0.1,PORT=8500,MODE=0;MODE;Save;");
            MainForm main = Login("123456");
            Assert.Equal("113.5", Text(main, "txtGEOFENCELTLgt"));
            Assert.Equal("", Text(main, "txtGEOFENCETTLgt"));
            Assert.Equal("", Text(main, "txtGPSID"));
            Assert.Equal("8500", Text(main, "txtPort"));
            Assert.Equal(0, OnUi(() => main.cmbMODESet.SelectedIndex));
            Assert.Equal("+8", Text(main, "cmbTIMEZONESet"));
            Assert.Equal("1.0.7", OnUi(() => main.lblVersion.Text));
        }

        [Fact]
        public void SaveSendsEveryTabAndTheTrackerKeepsTheNewValues()
        {
            StartTracker();
            MainForm main = Login("123456");
            // Save and Read wait on worker threads: what they change on the form must change on its own.
            bool offThread = false;
            // Records whether any change to these two controls happens off the UI thread; the |=
            // keeps a single off-thread change from being lost by later on-thread ones.
            EventHandler check = (s, e) => offThread |= main.InvokeRequired;
            Field<Control>(main, "rbomnubtnOK").ForeColorChanged += check;
            Field<Control>(main, "txtOVL").TextChanged += check;
            // Edits are made on the UI thread, so they do not set offThread themselves; Click
            // returns true only so that the lambda has a value for OnUi.
            OnUi(() =>
            {
                Field<Control>(main, "txtOVL").Text = "90";
                Field<Control>(main, "txtLOCI").Text = "45";
                Field<Control>(main, "txtAUTHORIZE3").Text = "13900000003";
                main.cmbTIMEZONESet.Text = "+9.5";
                Field<Control>(main, "txtPASSWORDSet").Text = "654321";
                return Click(main, "rbomnubtnOK_Click");
            });
            Assert.Equal("Saved.", WaitForMessage());
            Assert.Equal("OV,L=90", tracker.Record("OV"));
            Assert.Equal("LOC,I=45,T=5,L=100", tracker.Record("LOC"));
            Assert.Equal("AUTHORIZE,sms=+8613800100500,1=13800000001,2=13800000002,3=13900000003,4=,5=", tracker.Record("AUTHORIZE"));
            Assert.Equal("TIME ZONE,V=+9.5", tracker.Record("TIME ZONE"));
            Assert.Equal("654321", tracker.Password);

            // The next command goes with the new password, and shows the tracker's values again.
            OnUi(() => Field<Control>(main, "txtOVL").Text = "91");
            // txtOVL was changed locally to 91 without saving, so the 90 read back proves the
            // values came from the tracker.
            OnUi(() => Click(main, "rbomnubtnRead_Click"));
            Assert.Equal("The settings were read.", WaitForMessage());
            Assert.Equal("90", Text(main, "txtOVL"));
            Assert.False(offThread);
        }

        [Fact]
        public void DefaultsResetTheTrackerAndReadItBack()
        {
            StartTracker();
            tracker.Answer("FACID,123456,LOC,I=77,T=4,L=250;Save;");
            MainForm main = Login("123456");
            Assert.Equal("77", Text(main, "txtLOCI"));
            // Set before the click so that the confirmation box is answered Yes.
            answer = DialogResult.Yes;
            // BeginInvoke rather than OnUi, because the handler shows a modal box and Invoke would
            // not return until that box closed.
            main.BeginInvoke(new MethodInvoker(() => Click(main, "rbomubtnBEGIN_Click")));
            Assert.Equal("Reset the tracker to its default settings?", WaitForMessage());
            Assert.Equal("Saved.", WaitForMessage());
            Assert.Equal("LOC,I=30,T=5,L=100", tracker.Record("LOC"));
            // The field updates after the "Saved." box, so the test polls for up to 10 s (100 ×
            // 100 ms).
            for (int i = 0; i < 100 && Text(main, "txtLOCI") != "30"; i++) Thread.Sleep(100);
            Assert.Equal("30", Text(main, "txtLOCI"));
        }

        [Fact]
        public void ReadOnALineThatEchoesKeepsTheValuesWithAnyPassword()
        {
            StartTracker();
            // The PASSWORD entry makes 135790 the tracker's password, which the login below uses.
            tracker.Answer("FACID,123456,PASSWORD,V=135790;LOC,I=35,T=4,L=250;Save;");
            // The line now echoes each command, so the program sees its own command before the
            // tracker's reply.
            tracker.Echo = true;
            MainForm main = Login("135790");
            OnUi(() => Click(main, "rbomnubtnRead_Click"));
            Assert.Equal("The settings were read.", WaitForMessage());
            Assert.Equal("35", Text(main, "txtLOCI"));
        }

        private const string NoProduct = "No product found. Check the cable, the port and the password.";

        [Fact]
        public void NoHandshakeEndsInTheNoProductMessage()
        {
            // Nothing at the far end of the line.
            StartLoadingForm();
            // No tracker was started, so the handshake gets no reply; the click is posted because
            // it blocks until its message box closes.
            loading.BeginInvoke(new MethodInvoker(() => loading.rbomnubtnOK_Click(null, EventArgs.Empty)));
            Assert.Equal(NoProduct, WaitForMessage());
        }

        [Fact]
        public void WrongPasswordEndsInTheNoProductMessage()
        {
            // The tracker answers the handshake but stays silent to a wrong password.
            StartTracker();
            StartLoadingForm();
            loading.BeginInvoke(new MethodInvoker(() =>
            {
                // Differs from the 123456 that the other tests log in with.
                Field<Control>(loading, "txtPwd").Text = "111111";
                loading.rbomnubtnOK_Click(null, EventArgs.Empty);
            }));
            Assert.Equal(NoProduct, WaitForMessage());
            // The failed login must leave no MainForm open.
            Assert.DoesNotContain(OpenForms(), f => f is MainForm);
        }

        private void StartTracker()
        {
            // A new tracker on this test's line, started before any form opens the port.
            tracker = new GpsTracker(line);
            tracker.Start();
        }

        private void StartLoadingForm()
        {
            // The loading form gets its own STA thread with a message loop, as a program's main
            // thread would. The test waits up to 20 s for Shown before it uses the form.
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                loading = new LoadingForm();
                loading.Shown += (s, e) => shown.Set();
                Application.Run(loading);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(20000), "LoadingForm did not show");
            // Points the login at this process's pty link rather than a real port.
            OnUi(() => Field<ComboBox>(loading, "cmbPort").Text = PortName);
        }

        // Logs in as the user does (port, password, OK) and returns the MainForm that opens.
        private MainForm Login(string password)
        {
            StartLoadingForm();
            // Posted onto the form's thread so that the test thread stays free to poll for the
            // MainForm.
            loading.BeginInvoke(new MethodInvoker(() =>
            {
                Field<Control>(loading, "txtPwd").Text = password;
                loading.rbomnubtnOK_Click(null, EventArgs.Empty);
            }));
            // Polls up to 300 × 100 ms = 30 s for a visible MainForm; on a timeout the exception
            // lists the message boxes seen, such as a no-product message.
            for (int i = 0; i < 300; i++)
            {
                foreach (Form form in OpenForms())
                {
                    if (form is MainForm && form.Visible) return (MainForm)form;
                }
                Thread.Sleep(100);
            }
            throw new Exception("MainForm did not open; messages: " + string.Join(" | ", messages));
        }

        private static Form[] OpenForms()
        {
            // A snapshot array, so callers can loop while other threads open and close forms.
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            return forms;
        }

        // The program's message boxes (caption "Prompt") are read and answered as a user would.
        private void AnswerMessageBoxes()
        {
            while (!done)
            {
                Thread.Sleep(100);
                foreach (Form form in OpenForms())
                {
                    // Only visible boxes of Mono's MessageBoxForm type with the program's caption
                    // are handled.
                    if (form.GetType().Name != "MessageBoxForm" || form.Text != "Prompt" || !form.Visible) continue;
                    // Tag marks a box as read, so its text is queued once although the box is
                    // answered on every round.
                    if (form.Tag == null)
                    {
                        form.Tag = "read";
                        // Reads the text from Mono's private field msgbox_text.
                        string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        lock (messages) messages.Add(text);
                    }
                    // Again each round until it closes: an answer given while it opens is lost.
                    DialogResult result = answer;
                    // The answer is copied first so that the posted delegate uses the value from
                    // this round; setting DialogResult on the form's own thread closes the modal
                    // box.
                    form.BeginInvoke(new MethodInvoker(() => form.DialogResult = result));
                }
            }
        }

        private string WaitForMessage()
        {
            // Waits up to 1200 × 100 ms = 120 s, then fails with the open forms and the receive
            // buffer.
            for (int i = 0; i < 1200; i++) // the program waits by counting to 5,000,000: slow on a busy machine
            {
                lock (messages)
                {
                    if (messages.Count > 0)
                    {
                        // Removes the oldest message, so successive calls return boxes in the
                        // order they appeared.
                        string text = messages[0];
                        messages.RemoveAt(0);
                        return text;
                    }
                }
                Thread.Sleep(100);
            }
            throw new Exception("no message box; open: " + string.Join(" | ", Array.ConvertAll(OpenForms(), f => f.GetType().Name + ":" + f.Text + ":" + f.Visible)) + "; buffer: " + LoadingForm.ReceiveBuff);
        }

        private T OnUi<T>(Func<T> read)
        {
            // Runs on the loading form's thread; the tests also use it for MainForm's controls,
            // and it blocks until the delegate returns.
            return (T)loading.Invoke(read);
        }

        private string Text(Form form, string name)
        {
            return OnUi(() => Field<Control>(form, name).Text);
        }

        private static T Field<T>(object owner, string name)
        {
            // Finds public or private instance fields by name, such as designer controls.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        private static bool Click(Form form, string handler)
        {
            // Calls the handler as a click would, with a null sender and empty EventArgs.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            return true;
        }
    }
}
