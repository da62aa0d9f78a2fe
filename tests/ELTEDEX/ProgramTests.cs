/*
 * Runs ELTEDEX's FrmMain on the test thread against a simulated mouse: the mouse takes text
 * commands through a FIFO and writes each report it is sent to a log file. Each test gets a newly
 * started FrmMain; Dispose restores default keys and wheel mode, applies them and closes the form,
 * so the next test starts from the same saved profile. Helpers call the forms' private handlers
 * while a timer answers the program's message boxes, pump messages until a condition holds, and
 * read only the log lines written after a given point. Button tests press the mouse and check the
 * input log, the clipboard or a browser script's file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ELTEDEX;
using ELTEDEX.MainChildForms;
using Xunit;

namespace Tests.ELTEDEX
{
    /// <summary>
    /// The program's jobs as FrmMain runs them, against the simulated mouse of stubs/win32: start,
    /// Apply, a macro recorded in SetHookForm, and the mouse's button presses.
    /// </summary>
    [Collection("simulated mouse")]
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// Taken from the environment once the static constructor has filled it.
        /// </summary>
        static readonly string Fifo, Log;

        /// <summary>
        /// Runs before any instance, and so before any Windows call the forms make; variables that
        /// are already set are kept, otherwise the names carry the process id.
        /// </summary>
        static ProgramTests()
        {
            // Named before the first Windows call starts the simulation (.ci/test names them already).
            string pid = Process.GetCurrentProcess().Id.ToString();
            if (Environment.GetEnvironmentVariable("WIN32_MOUSE_FIFO") == null)
                Environment.SetEnvironmentVariable("WIN32_MOUSE_FIFO", Path.Combine(Path.GetTempPath(), "win32-mouse-" + pid + ".fifo"));
            if (Environment.GetEnvironmentVariable("WIN32_MOUSE_LOG") == null)
                Environment.SetEnvironmentVariable("WIN32_MOUSE_LOG", Path.Combine(Path.GetTempPath(), "win32-mouse-" + pid + ".log"));
            Fifo = Environment.GetEnvironmentVariable("WIN32_MOUSE_FIFO");
            Log = Environment.GetEnvironmentVariable("WIN32_MOUSE_LOG");
        }

        /// <summary>
        /// Replaced by Start, both at construction and in tests that restart the program.
        /// </summary>
        FrmMain main;
        CommandForm cmd;
        /// <summary>
        /// A separate reader used to check what the program saved.
        /// </summary>
        readonly XmlRW xml = new XmlRW();

        public ProgramTests()
        {
            Start();
        }

        /// <summary>
        /// Show makes the form start as the program's own start would; cmd is its command form,
        /// used to set keys.
        /// </summary>
        void Start()
        {
            main = new FrmMain();
            main.Show();
            cmd = main.commandFrm;
        }

        /// <summary>
        /// Keys and wheel mode go back to defaults and Apply sends and saves them before the form
        /// closes, so later tests, including those sharing the simulated mouse, find the defaults.
        /// </summary>
        public void Dispose()
        {
            cmd.RestoreKeyDefault();
            main.setupFrm.RestoreWheelMode(0);
            Invoke(main, "picApply_Click");
            Close(main);
        }

        /// <summary>Ends a started FrmMain: its mouse reader stops and its device notifications end (as at the
        /// program's exit), so it takes no later reports and leaves the stand-in's notification places free.</summary>
        internal static void Close(FrmMain main)
        {
            // The reader thread is told to stop and joined before the notifications end and the
            // form is disposed, so no report reaches a disposed form.
            if (main._myHid.myThread != null && main._myHid.myThread.IsAlive)
            {
                main._myHid.endthread = true;
                main._myHid.myThread.Join();
            }
            if (main._myHid.myDeviceDetected)
                main._myHid.MyDeviceManagement.StopReceivingDeviceNotifications(main._myHid.deviceNotificationHandle);
            main.Dispose();
        }

        /// <summary>
        /// Processes the test thread's messages for up to 100 × 50 ms ≈ 5 s, or until done returns
        /// true; callers assert afterwards, since Pump itself does not fail.
        /// </summary>
        internal static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Taken before an action so that LogSince returns only what that action sent; a missing
        /// log counts as zero lines.
        /// </summary>
        internal static int LogLength() { return File.Exists(Log) ? File.ReadAllLines(Log).Length : 0; }

        internal static List<string> LogSince(int start)
        {
            // Lines starting with "OUT 06 C4 01 01" are left out, so that assertions see only the
            // other reports.
            return File.ReadAllLines(Log).Skip(start).Where(l => !l.StartsWith("OUT 06 C4 01 01")).ToList();
        }

        internal static void Mouse(string command)
        {
            // Each command is one newline-ended line written through the FIFO.
            byte[] line = System.Text.Encoding.ASCII.GetBytes(command + "\n");
            using (var f = new FileStream(Fifo, FileMode.Open, FileAccess.Write)) f.Write(line, 0, line.Length);
        }

        // A private handler of a form, run the way its click runs it; the message boxes it opens
        // are answered with OK.
        static object Invoke(object form, string method, params object[] args)
        {
            // A WinForms timer ticks on this thread only while messages are pumped, such as inside
            // a message box's modal loop. It answers at most one MyMessageBox with OK per tick,
            // and it stops even if the handler throws.
            var t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is global::ELTEDEX.MessageBox.MyMessageBox) { f.DialogResult = DialogResult.OK; break; } };
            t.Start();
            try
            {
                MethodInfo m = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // With no arguments given, a handler receives (null, EventArgs.Empty) as a click
                // would pass.
                return m.Invoke(form, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
            }
            finally { t.Stop(); }
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void StartMakesTheDatabaseAndTheDefaultProfileAndTellsTheMouse()
        {
            // Entry 120 of the language list is the default profile's name, which must be in the
            // database or the profile list, and must head its own XML file.
            string name = main.liCurrentLan[120];
            Assert.Equal(main.liCurrentLan[0], main.Text);
            Assert.Contains(name, new[] { xml.ReadDataBase(main.m_sDataBaseFileDir) }.Concat(xml.liConfigName));
            xml.ReadConfigDetail(main.m_sXmlFolderDir + "\\" + name + ".xml");
            Assert.Equal(name, xml.liConfigDetail[0]);
            Assert.Equal(main._myHid.mousemodel.ToString(), xml.ReadCurMouseMode(main.m_sXmlFolderDir + "\\" + name + ".xml"));
            xml.ReadKeys(cmd.m_sSeltCogDir);
            // The profile stores all ten keys.
            Assert.Equal(10, xml.liKeyName.Count);
        }

        [Fact]
        public void StartInAnotherLanguageUsesTheShippedImages()
        {
            // The running form is closed first so that the restart below is a fresh one.
            Close(main);
            string english = main.m_sLanFolderDir + "\\English.txt";     // an English list on an English system
            File.Copy(main.m_sLanFolderDir + "\\Chinese.txt", english, true);
            var culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            // The copied file and the culture are restored even if the start fails.
            try { Start(); }
            finally { File.Delete(english); Thread.CurrentThread.CurrentUICulture = culture; }
            Assert.Equal("English", Field<global::ELTEDEX.Common>(main, "_myCommon").CurrentLan);
            Assert.NotNull(main.BackgroundImage);
        }

        [Fact]
        public void ShowMessageShowsTheHiddenWindow()
        {
            typeof(FrmMain).GetMethod("HideMainForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);   // the minimise button
            Assert.False(main.Visible);
            // What a second start posts to the running window (ProgramMain).
            HIDClass.FileIO.PostMessage(HIDClass.FileIO.FindWindow(null, main.Text), 0x0465, 0, 101);
            // The hidden form becomes visible only once its message loop handles the posted
            // message.
            Pump(() => main.Visible);
            Assert.True(main.Visible);
        }

        [Fact]
        public void ApplySavesTheProfileAndSendsButtonsDpiAndWheel()
        {
            cmd.ReveData(0, 61, main.liCurrentLan[59], null);      // middle button: Ctrl+C
            // Log lines before this point are ignored.
            int start = LogLength();
            Invoke(main, "picApply_Click");
            List<string> sent = LogSince(start);
            Assert.Contains("OUT 06 CB 21 06 01 00 00 00", sent);   // the middle button's hotkey
            Assert.Contains(sent, l => l.StartsWith("OUT 06 C9"));  // DPI table and level
            Assert.Contains(sent, l => l.StartsWith("OUT 06 C4 01 0"));  // wheel mode
            xml.ReadKeys(cmd.m_sSeltCogDir);
            // Key codes are stored space-separated; the third entry holds the 61 set above, and
            // its name is stored next to it.
            Assert.Equal("61", xml.liKeyCode.Split(' ')[2]);
            Assert.Equal(main.liCurrentLan[59], xml.liKeyName[2]);
        }

        [Fact]
        public void DpiTableOfTheTabIsSentKeptAndShownAgain()
        {
            SetupForm setup = main.setupFrm;
            // Restores the table to 500 1000 1500 2000.
            setup.RestoreSetupDefault();                                       // 500 1000 1500 2000
            Invoke(setup, "chkdpi_Click", setup.chkdpi3, EventArgs.Empty);   // level 3
            setup.trackBardpi1.Value = 9;                                      // 3000 DPI
            Invoke(setup, "trackBardpi1_Scroll");
            int start = LogLength();
            Invoke(main, "picApply_Click");
            string[] c9 = LogSince(start).Last(l => l.StartsWith("OUT 06 C9")).Split(' ');
            // Fields 3 to 6 of the C9 report carry the four table entries and field 8 the level:
            // after the change they are 02 04 09 08 and level 03.
            Assert.Equal(new[] { "02", "04", "09", "08", "03" }, new[] { c9[3], c9[4], c9[5], c9[6], c9[8] });
            xml.ReadSetUp(cmd.m_sSeltCogDir);
            // The profile stores the same table, "2 4 9 8 …", and level "3".
            Assert.StartsWith("2 4 9 8 ", xml.liSetupDetail[4]);
            Assert.Equal("3", xml.liSetupDetail[5]);

            // Resetting the tab and then loading the saved profile must show the saved 3000 at
            // level 3, not the defaults.
            setup.RestoreSetupDefault();
            cmd.LoadSetup(cmd.m_sSeltCogDir);      // what a start or a profile click reads
            setup.Initdata(cmd._conKeyVar);
            Assert.Equal(new[] { "500", "1000", "3000", "2000" }, new[] { setup.chkdpi1.Text, setup.chkdpi2.Text, setup.chkdpi3.Text, setup.chkdpi4.Text });
            Assert.True(setup.chkdpi3.Checked);

            setup.RestoreSetupDefault();           // the tab's Restore: level 4 shows 2000 and is sent as 2000
            start = LogLength();
            Invoke(main, "picApply_Click");
            c9 = LogSince(start).Last(l => l.StartsWith("OUT 06 C9")).Split(' ');
            // After Restore, Apply sends the default table 02 04 06 08 at level 04.
            Assert.Equal(new[] { "02", "04", "06", "08", "04" }, new[] { c9[3], c9[4], c9[5], c9[6], c9[8] });
            Assert.Equal("2000", setup.chkdpi4.Text);
        }

        [Fact]
        public void HeldWheelArrowKeepsStepping()
        {
            SetupForm setup = main.setupFrm;
            // Starts from 10 so that both directions can step.
            setup.textBox.Text = "10";
            var press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            Invoke(setup, "picUp_MouseDown", Field<object>(setup, "picUp"), press);
            // The held button must keep stepping: at least four steps up while messages are
            // pumped, before it is released.
            Pump(() => int.Parse(setup.textBox.Text) >= 14);
            Invoke(setup, "picUp_MouseUp", Field<object>(setup, "picUp"), press);
            int held = int.Parse(setup.textBox.Text);
            Assert.True(held >= 14);
            Invoke(setup, "picDown_MouseDown", Field<object>(setup, "picDown"), press);
            // Down is held until it has stepped at least four below where up stopped.
            Pump(() => int.Parse(setup.textBox.Text) <= held - 4);
            Invoke(setup, "picDown_MouseUp", Field<object>(setup, "picDown"), press);
            Assert.True(int.Parse(setup.textBox.Text) <= held - 4);
            setup.textBox.Text = "";                // a cleared box: the arrows leave it as it is
            Invoke(setup, "picUp_MouseDown", Field<object>(setup, "picUp"), press);
            Invoke(setup, "picUp_MouseUp", Field<object>(setup, "picUp"), press);
            Assert.Equal("", setup.textBox.Text);
        }

        // Starts a recording, hands the keyboard hook proc each (virtual key, message) pair, and stops.
        static void Record(SetHookForm hook, string proc, int flags, params int[] keys)
        {
            Invoke(hook, "btnStartStop_Click");
            IntPtr key = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(global::ELTEDEX.Common.KeyMSG)));
            for (int i = 0; i < keys.Length; i += 2)
            {
                Marshal.StructureToPtr(new global::ELTEDEX.Common.KeyMSG { vkCode = keys[i], flags = flags }, key, false);
                Invoke(hook, proc, 0, keys[i + 1], key);
                Thread.Sleep(30);
            }
            Marshal.FreeHGlobal(key);
            Invoke(hook, "btnStartStop_Click");
        }

        [Fact]
        public void MacroRecordedInSetHookFormIsStoredAndSentAsSteps()
        {
            // The edit form and hook form are wired to the running command form, so a saved macro
            // lands in its profile.
            CommandEditForm edit = new CommandEditForm(0, cmd.commandData[0], cmd.m_arrayKeyRecordList, global::ELTEDEX.Common.addcommandmode[0]) { _mycommandFrm = cmd };
            edit.Show();
            SetHookForm hook = new SetHookForm(cmd.m_arrayKeyRecordList) { _mycommandFrm = cmd, _mycommandeditFrm = edit };
            hook.Show();
            // The tick count makes the name unique, so leftovers from earlier runs cannot match.
            string name = "macro" + DateTime.Now.Ticks;
            Field<TextBox>(hook, "HookName").Text = name;
            Record(hook, "KeyboardHookProc_New", 0, 0x41, 0x100, 0x41, 0x101);    // A down, A up
            Invoke(hook, "btnSure_Click");

            var stored = xml.FindHook(cmd.m_sSeltCogDir, name);
            Assert.Equal(name, stored.HookName);
            // A down and an up make at least two stored steps.
            Assert.True(stored.hookWho.Count >= 2);
            xml.ReadHooks(cmd.m_sSeltCogDir);
            // Macro entries start at limit[5], so adding the macro's index in the hook list
            // selects it for the button.
            cmd.ReveData(0, global::ELTEDEX.Common.limit[5] + xml.liHookName.IndexOf(name), name, null);
            int start = LogLength();
            Invoke(main, "picApply_Click");
            // The button is now sent with the macro marker FC.
            Assert.Contains(LogSince(start), l => l.StartsWith("OUT 06 CB 21 FC"));

            string input = Environment.GetEnvironmentVariable("WIN32_INPUT_LOG") ?? "/tmp/win32-input.log";
            File.Delete(input);
            // Pressing the mouse's button runs the macro, which must send A.
            Mouse("press 1");
            Pump(() => File.Exists(input) && File.ReadAllText(input).Contains("vk=0x41"));
            Assert.Contains("vk=0x41", File.ReadAllText(input));

            // Edited with a name left in the hidden name box, numpad Enter held down (its key-down
            // repeats): the macro keeps its name, and the held key is one press, as A was.
            hook = new SetHookForm(cmd.m_arrayKeyRecordList) { _mycommandFrm = cmd, _mycommandeditFrm = edit };
            hook.Show();
            Field<TextBox>(hook, "HookName").Text = "other";
            Field<RadioButton>(hook, "rbtnEdit").Checked = true;
            Field<ComboBox>(hook, "comboHook").SelectedItem = name;
            // Flag 1 is used with Enter (13): two key-downs and one key-up.
            Record(hook, "KeyboardHookProc_New", 1, 13, 0x100, 13, 0x100, 13, 0x101);
            Invoke(hook, "btnSure_Click");
            edit.Close();
            var edited = xml.FindHook(cmd.m_sSeltCogDir, name);
            // The held Enter must give as many steps as the A press did, and each step must keep
            // the old name, not "other".
            Assert.Equal(stored.hookWho.Count, edited.hookWho.Count);
            Assert.All(edited.hookWho, step => Assert.Equal(name, step.cmdName));
            xml.DeleteHook(cmd.m_sSeltCogDir, name);
        }

        [Fact]
        public void MacroOfTheOlderDriverIsSentAsOneReportWithItsModifiers()
        {
            // Restored before the assert below so that a failing assert does not leave the flag
            // changed.
            main._myHid.isVersion = false;    // a mouse that takes a macro as one key report
            CommandEditForm edit = new CommandEditForm(0, cmd.commandData[0], cmd.m_arrayKeyRecordList, global::ELTEDEX.Common.addcommandmode[0]) { _mycommandFrm = cmd };
            edit.Show();
            SetHookForm hook = new SetHookForm(cmd.m_arrayKeyRecordList) { _mycommandFrm = cmd, _mycommandeditFrm = edit };
            hook.Show();
            string name = "macro" + DateTime.Now.Ticks;
            Field<TextBox>(hook, "HookName").Text = name;
            Record(hook, "KeyboardHookProc", 0, 0xA2, 0x100, 0xA2, 0x101, 0x41, 0x100, 0x41, 0x101);    // left Ctrl, A
            Invoke(hook, "btnSure_Click");
            edit.Close();
            xml.ReadHooks(cmd.m_sSeltCogDir, null);
            cmd.ReveData(0, global::ELTEDEX.Common.limit[5] + xml.liHookName.IndexOf(name), name, null);
            int start = LogLength();
            Invoke(main, "picApply_Click");
            main._myHid.isVersion = true;
            // The macro is deleted before the assert so that it is not left in the profile if the
            // assert fails.
            xml.DeleteHook(cmd.m_sSeltCogDir, name);
            Assert.Contains("OUT 06 CB 21 04 01 00 00 00", LogSince(start));    // A, with left Ctrl's bit
        }

        [Fact]
        public void WheelSetToAHotKeySendsItsKeysAlsoAfterAStart()
        {
            cmd.ReveData(5, 61, main.liCurrentLan[59], null);      // wheel up: Ctrl+C, run by the program
            // Only with wheel mode 2 does the program run the key itself.
            main.setupFrm.RestoreWheelMode(2);                      // as CommandEditForm sets it for a wheel key
            Invoke(main, "picApply_Click");
            WheelUpSendsCtrlC();
            // Restarting proves that the hotkey also works from the saved profile.
            Close(main);        // the program ends and starts again with the saved profile
            Start();
            WheelUpSendsCtrlC();
        }

        static void WheelUpSendsCtrlC()
        {
            // Waits until one of the last three log lines carries the wheel mode set above, so the
            // wheel event comes after the mouse has it.
            Pump(() => File.ReadAllLines(Log).Reverse().Take(3).Any(l => l.StartsWith("OUT 06 C4 01 01 00 00 01")));
            string input = Environment.GetEnvironmentVariable("WIN32_INPUT_LOG") ?? "/tmp/win32-input.log";
            // The input log is cleared so that only keys sent by this wheel event count.
            File.Delete(input);
            Mouse("wheel up");
            Pump(() => File.Exists(input) && File.ReadAllText(input).Contains("vk=0x43"));
            string sent = File.Exists(input) ? File.ReadAllText(input) : "";
            // Both Ctrl and C must have been sent.
            Assert.Contains("vk=0x11", sent);
            Assert.Contains("vk=0x43", sent);
        }

        [Fact]
        public void ReportRateThatCancelUndidIsNotSaved()
        {
            SetupForm setup = main.setupFrm;
            // Apply saves the default rate as the baseline.
            setup.RestoreSetupDefault();                    // 1000Hz, saved
            Invoke(main, "picApply_Click");
            main.btnSetup_Click(null, EventArgs.Empty);
            // Chooses 250Hz in the open setup tab; the Cancel that follows must undo the choice
            // before the next Apply.
            Invoke(setup, "chkRPRate_Click", Field<object>(setup, "chkRPRateTwo"), EventArgs.Empty);    // 250Hz, then Cancel
            Invoke(main, "picCancel_Click");
            Invoke(main, "picApply_Click");
            xml.ReadSetUp(cmd.m_sSeltCogDir);
            // Entry 6 still holds "1", the saved default, so the cancelled 250Hz was not saved.
            Assert.Equal("1", xml.liSetupDetail[6]);
        }

        [Fact]
        public void TextButtonPastesItsText()
        {
            string path = cmd.m_sSeltCogDir;
            // The tick count makes the text unique, so the clipboard cannot already hold it.
            string text = "text " + DateTime.Now.Ticks;
            xml.WriteText(path, "t", text);
            // ReadTexts returns the count, so count − 1 is the text just added; text entries start
            // at limit[6].
            int index = xml.ReadTexts(path) - 1;
            cmd.ReveData(0, global::ELTEDEX.Common.limit[6] + index, "t", null);
            Invoke(main, "picApply_Click");
            Mouse("press 1");
            // The button's text reaches the clipboard after the press; the test waits up to about
            // 5 s.
            Pump(() => Clipboard.GetText() == text);
            Assert.Equal(text, Clipboard.GetText());
            // Removes the entry this test added, by its index.
            xml.DeleteText(path, index);
        }

        // xdg-open hands what it opens to $BROWSER, here a script that writes it down in the file returned.
        internal static string Browser()
        {
            // A new file name for each call, so tests cannot see each other's output.
            string seen = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(seen + ".sh", "#!/bin/sh\necho \"$1\" > " + seen + "\n");
            Process.Start("chmod", "+x " + seen + ".sh").WaitForExit();
            // The environment of this process is changed, and later child processes inherit it.
            Environment.SetEnvironmentVariable("BROWSER", seen + ".sh");
            return seen;
        }

        [Fact]
        public void OpenButtonOpensItsAddress()
        {
            string seen = Browser();
            string path = cmd.m_sSeltCogDir;
            // A unique address, so only this press can write it.
            string url = "http://localhost/" + Guid.NewGuid().ToString("N");
            xml.WriteOpen(path, "o", url);
            int index = xml.ReadOpens(path) - 1;
            // Open entries start at limit[7], plus the index of the entry just added.
            cmd.ReveData(0, global::ELTEDEX.Common.limit[7] + index, "o", null);
            Invoke(main, "picApply_Click");
            Mouse("press 1");
            Pump(() => File.Exists(seen) && File.ReadAllText(seen).Trim().Length > 0);
            // Trim drops the newline that echo writes.
            Assert.Equal(url, File.ReadAllText(seen).Trim());
            xml.DeleteOpen(path, index);
            File.Delete(seen);
            File.Delete(seen + ".sh");
        }
    }
}
