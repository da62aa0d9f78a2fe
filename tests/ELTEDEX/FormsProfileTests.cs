/*
 * Drives the profile dialogs of a started FrmMain through reflection and checks what they leave in
 * the database, the profile XML files and CommandForm's fields. The constructor starts FrmMain and
 * records the profile in use. Each test creates profiles whose names start with T_, and Dispose
 * switches back to the recorded profile and deletes every T_ profile with its file. Field and Type
 * reach private controls by name. Click calls a private handler directly while a timer answers any
 * MyMessageBox it opens. Detail reads one item of a profile's detail list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ELTEDEX;
using Xunit;

namespace Tests.ELTEDEX
{
    /// <summary>
    /// The profile dialogs (new, edit, import, export) as CommandForm opens them, inside a started
    /// FrmMain (which makes the database and the default profile beside the program).
    /// </summary>
    [Collection("simulated mouse")]
    public class FormsProfileTests : IDisposable
    {
        readonly FrmMain main;
        readonly CommandForm cmd;
        /// <summary>
        /// One XmlRW serves every read, and its lists hold only what the last Read call loaded, so
        /// the tests reread before each assertion.
        /// </summary>
        readonly XmlRW xml = new XmlRW();
        /// <summary>
        /// The name ReadDataBase returned at construction; Dispose makes it the profile in use
        /// again.
        /// </summary>
        readonly string current;

        public FormsProfileTests()
        {
            main = new FrmMain();
            main.Show();
            cmd = main.commandFrm;
            // Read before any test saves a profile, because saving makes the new profile the one
            // in use.
            current = xml.ReadDataBase(cmd.m_sDataBaseDir);
        }

        public void Dispose()
        {
            // Back to the profile in use before (saving a profile makes it the one in use), and the
            // profiles of these tests go.
            xml.EditMenu(cmd.m_sDataBaseDir, new[] { current }, true, false);
            // Reloads liConfigName after the switch, so the loop below sees the profiles as they
            // stand now.
            xml.ReadDataBase(cmd.m_sDataBaseDir);
            // Walks a copy of the list, so the loop does not depend on liConfigName staying
            // unchanged while profiles are deleted.
            foreach (string name in xml.liConfigName.ToArray())
            {
                // Only the T_ prefix marks a test profile; the default profile and any other
                // profile stay.
                if (name.StartsWith("T_"))
                {
                    xml.DeleteConfig(cmd.m_sDataBaseDir, name);
                    // The profile's XML file is deleted separately from its database entry.
                    File.Delete(main.m_sXmlFolderDir + "\\" + name + ".xml");
                }
            }
            ProgramTests.Close(main);
        }

        /// <summary>
        /// Starts at the runtime type and moves to each base type, because GetField does not return
        /// private fields declared on a base class. Throws MissingFieldException when no type in
        /// the chain has the name.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Sets the control's Text as typing would leave it, without raising any key events.
        /// </summary>
        static void Type(Form form, string box, string text) { Field<Control>(form, box).Text = text; }

        // A button's click; message boxes the dialog opens are answered as they come.
        static void Click(Control form, string handler, DialogResult answer = DialogResult.Cancel)
        {
            // WinForms timers tick only while a message loop runs, and the modal MyMessageBox runs
            // its own loop. Setting DialogResult on the box closes it with that answer, and each
            // tick answers at most one box.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is global::ELTEDEX.MessageBox.MyMessageBox) { f.DialogResult = answer; break; } };
            t.Start();
            // Searches the type and then its base types, since GetMethod does not return private
            // methods declared on a base class. The handler gets a null sender and
            // EventArgs.Empty.
            for (Type ty = form.GetType(); ; ty = ty.BaseType)
            {
                MethodInfo m = ty.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
                if (m != null) { m.Invoke(form, new object[] { null, EventArgs.Empty }); break; }
            }
            // Stopped as soon as the handler returns, so boxes opened later are not answered.
            t.Stop();
        }

        /// <summary>
        /// Clicks btnSure with the default Cancel answer for any box the click opens.
        /// </summary>
        static void Sure(Form form) { Click(form, "btnSure_Click"); }

        /// <summary>
        /// Loads the named profile's XML file and returns the trimmed detail at position item. The
        /// tests expect item 0 to hold the profile's own name.
        /// </summary>
        string Detail(string name, int item)
        {
            xml.ReadConfigDetail(main.m_sXmlFolderDir + "\\" + name + ".xml");
            return xml.liConfigDetail[item].Trim();
        }

        void Add(string name)
        {
            // A fresh AddConfigForm tied to the shared CommandForm. If the name already exists,
            // the refusal box gets the default Cancel answer.
            AddConfigForm add = new AddConfigForm { _mycommandFrm = cmd };
            add.Show();
            Type(add, "txtName", name);
            Sure(add);
        }

        [Fact]
        public void NewProfileJoinsTheMenuAndBecomesTheSelectedOne()
        {
            Add("T_New");
            // Reread, because xml's lists still hold the state loaded before the dialog wrote.
            xml.ReadDataBase(cmd.m_sDataBaseDir);
            Assert.Contains("T_New", xml.liConfigName);
            Assert.Equal("T_New", Detail("T_New", 0));
            Assert.Equal("T_New", cmd.m_sSeltCogName);
            // A second one under the same name is refused.
            Add("T_New");
            xml.ReadDataBase(cmd.m_sDataBaseDir);
            // Counts exact matches: Contains would pass whether or not the second Add created a
            // duplicate.
            Assert.Equal(1, xml.liConfigName.FindAll(n => n == "T_New").Count);
        }

        [Fact]
        public void NewProfileHoldsTheTextsItsButtonsUse()
        {
            // The default profile's middle button pastes a text of that profile.
            string file = main.m_sDefaultConfigFileDir;
            // The default profile is saved byte for byte and written back in finally, because the
            // test changes its texts and button data.
            byte[] saved = File.ReadAllBytes(file);
            try
            {
                xml.WriteText(cmd.m_sSeltCogDir, "t", "new profile text");
                // ReadTexts returns the number of texts, so the value is limit[6] plus the index
                // of the last text. With three texts, that index is 2.
                cmd.ReveData(0, global::ELTEDEX.Common.limit[6] + xml.ReadTexts(cmd.m_sSeltCogDir) - 1, "t", null);
                // Applying with OK saves that button data before T_Buttons is created.
                Click(main, "picApply_Click", DialogResult.OK);
                Add("T_Buttons");
                // Opens the editor for button 0 with its stored code. comboText showing t means
                // T_Buttons holds the text.
                CommandEditForm edit = new CommandEditForm(0, cmd.commandData[0], cmd.m_arrayKeyRecordList, global::ELTEDEX.Common.addcommandmode[0]) { _mycommandFrm = cmd };
                edit.Show();
                Assert.Equal("t", Field<ComboBox>(edit, "comboText").SelectedItem);   // the middle button's text
                edit.Close();
                // Log length before applying, so only the rows written by this apply are searched.
                int start = ProgramTests.LogLength();
                Click(main, "picApply_Click", DialogResult.OK);
                List<string> sent = ProgramTests.LogSince(start);
                // "OUT 06 CB " fills indexes 0 to 9, so l[11] is the second digit of the next
                // byte, the button. For "OUT 06 CB 23", l[11] is '3'.
                foreach (char button in "12345")   // a row for each button: CB <kind><button> ...
                    Assert.Contains(sent, l => l.StartsWith("OUT 06 CB ") && l[11] == button);
                ProgramTests.Mouse("press 1");
                // Waits until the press has been handled and the clipboard holds the text.
                ProgramTests.Pump(() => Clipboard.GetText() == "new profile text");
                Assert.Equal("new profile text", Clipboard.GetText());
            }
            finally { File.WriteAllBytes(file, saved); }
        }

        [Fact]
        public void PrintOpensTheKeySheetItWrites()
        {
            // The test reads the path the browser was given from this file once it is non-empty.
            string seen = ProgramTests.Browser();
            Click(cmd, "btnPrint_Click");
            ProgramTests.Pump(() => File.Exists(seen) && File.ReadAllText(seen).Trim().Length > 0);
            string sheet = File.ReadAllText(seen).Trim();
            // Backslashes are turned into slashes because the recorded path uses forward slashes.
            Assert.Equal((main.m_sHtmlFolderDir + "\\KeyList.html").Replace('\\', '/'), sheet);
            string html = File.ReadAllText(sheet);
            // Names are HTML-encoded before the search, as they would appear in the page.
            Assert.Contains(System.Net.WebUtility.HtmlEncode(cmd.m_sSeltCogName), html);
            xml.ReadKeys(cmd.m_sSeltCogDir);
            // The first nine key names of the selected profile must all appear in the sheet.
            for (int i = 0; i < 9; i++)
                Assert.Contains(System.Net.WebUtility.HtmlEncode(xml.liKeyName[i]), html);
            File.Delete(seen);
            File.Delete(seen + ".sh");
        }

        [Fact]
        public void ButtonsOfAProfileBoundToARunningProgramCannotBeEdited()
        {
            // Keeps /bin/sleep running for 60 s while the profile bound to it is selected.
            Process program = Process.Start("sleep", "60");
            try
            {
                AddConfigForm add = new AddConfigForm { _mycommandFrm = cmd };
                add.Show();
                Type(add, "txtName", "T_Bound");
                Field<CheckBox>(add, "chkApp").Checked = true;
                Type(add, "txtApp", "/bin/sleep");
                Sure(add);
                // Unlike Click's timer, this one also cancels a CommandEditForm, so an opened
                // editor cannot block the test.
                Timer t = new Timer { Interval = 200 };
                t.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is global::ELTEDEX.MessageBox.MyMessageBox || f is CommandEditForm) { f.DialogResult = DialogResult.Cancel; break; } };
                t.Start();
                // A left press on btnMiddle is how the button editor is reached. With the bound
                // program running, a box is expected in commandMsgBox and no editor in
                // commandeditFrm.
                cmd.GetType().GetMethod("btnCommon_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(cmd, new object[] { Field<Control>(cmd, "btnMiddle"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                t.Stop();
                Assert.Null(cmd.commandeditFrm);
                Assert.NotNull(cmd.commandMsgBox);
            }
            finally { program.Kill(); }
        }

        [Fact]
        public void EditRenamesTheProfileAndBindsAProgram()
        {
            Add("T_Old");
            xml.ReadDataBase(cmd.m_sDataBaseDir);
            int index = xml.liConfigName.IndexOf("T_Old");
            // The profile's position is passed, and the renamed entry must keep that same position
            // in the menu.
            EditConfigForm edit = new EditConfigForm(index, false, "T_Old", "", "", xml.liConfigIcon[index], "0", false) { _mycommandFrm = cmd };
            edit.Show();
            Type(edit, "txtName", "T_Renamed");
            Field<CheckBox>(edit, "chkApp").Checked = true;
            Type(edit, "txtApp", "/usr/bin/xterm");
            Sure(edit);
            xml.ReadDataBase(cmd.m_sDataBaseDir);
            Assert.DoesNotContain("T_Old", xml.liConfigName);
            Assert.Equal(index, xml.liConfigName.IndexOf("T_Renamed"));
            // Renaming moves the profile, so the old XML file must be gone.
            Assert.False(File.Exists(main.m_sXmlFolderDir + "\\T_Old.xml"));
            // Detail item 3 reads "1" once chkApp has been checked.
            Assert.Equal("1", Detail("T_Renamed", 3));
            Assert.Equal("/usr/bin/xterm", Detail("T_Renamed", 26)); // the program path follows the 26 detail items
            // The selected profile's path follows the new name.
            Assert.Equal(main.m_sXmlFolderDir + "\\T_Renamed.xml", cmd.m_sSeltCogDir);
        }

        [Fact]
        public void ExportedProfileImportsUnderANewName()
        {
            Add("T_Out");
            // The Guid keeps this file apart from other runs in the shared temp folder.
            string file = Path.Combine(Path.GetTempPath(), "T_Out-" + Guid.NewGuid().ToString("N") + ".xml");
            PutoutConfigForm output = new PutoutConfigForm { _mycommandFrm = cmd };
            output.Show();
            Type(output, "txtPath", file);
            Sure(output);
            // Export must copy the selected profile's file text unchanged.
            Assert.Equal(File.ReadAllText(cmd.m_sSeltCogDir), File.ReadAllText(file));

            PutinConfigForm input = new PutinConfigForm { _mycommandFrm = cmd };
            input.Show();
            Type(input, "txtPath", file);
            Type(input, "txtName", "T_In");
            Sure(input);
            // Deleted before the assertions, so the temp file goes even if one of them fails.
            File.Delete(file);
            xml.ReadDataBase(cmd.m_sDataBaseDir);
            Assert.Contains("T_In", xml.liConfigName);
            // Import stores the new name in item 0, in place of the exported name.
            Assert.Equal("T_In", Detail("T_In", 0));
            Assert.Equal("T_In", cmd.m_sSeltCogName);
        }

        [Fact]
        public void ImportRefusesAFileThatIsNoProfile()
        {
            string file = Path.Combine(Path.GetTempPath(), "T_Bad-" + Guid.NewGuid().ToString("N") + ".xml");
            // Plain text that is not XML at all.
            File.WriteAllText(file, "not a profile");
            PutinConfigForm input = new PutinConfigForm { _mycommandFrm = cmd };
            input.Show();
            Type(input, "txtPath", file);
            Type(input, "txtName", "T_Bad");
            Sure(input);
            File.Delete(file);
            xml.ReadDataBase(cmd.m_sDataBaseDir);
            Assert.DoesNotContain("T_Bad", xml.liConfigName);
            Assert.False(File.Exists(main.m_sXmlFolderDir + "\\T_Bad.xml"));
        }
        [Fact]
        public void QuickTextsReachTheCommandEditorAndDeletingOneMovesTheButtonsAfterIt()
        {
            Add("T_Texts");
            CommandEditForm edit = new CommandEditForm(0, cmd.commandData[0], cmd.m_arrayKeyRecordList, global::ELTEDEX.Common.addcommandmode[0]) { _mycommandFrm = cmd };
            edit.Show();
            // Linked to both forms, so a text added here reaches the open editor's combo box.
            global::ELTEDEX.MainChildForms.SetTextForm texts = new global::ELTEDEX.MainChildForms.SetTextForm { _mycommandFrm = cmd, _mycommandeditFrm = edit };
            texts.Show();
            foreach (string name in new[] { "A", "B" })
            {
                Type(texts, "txtName", name);
                Type(texts, "txtCommand", "text " + name);
                Click(texts, "btnAdd_Click");
            }
            // ReadTexts returns the count, so this checks that both adds were saved to the
            // profile.
            Assert.Equal(2, xml.ReadTexts(cmd.m_sSeltCogDir));
            ComboBox combo = Field<ComboBox>(edit, "comboText");
            Assert.Equal(2, combo.Items.Count);
            // The text added last is the one selected.
            Assert.Equal("B", combo.SelectedItem);

            // Index 1 is B, the second of the two texts.
            cmd.ReveData(0, global::ELTEDEX.Common.limit[6] + 1, "B", null);   // the middle button pastes text B
            Field<ListBox>(texts, "listItems").SelectedIndex = 0;
            // OK answers the confirmation box for deleting A.
            Click(texts, "btnDelete_Click", DialogResult.OK);
            Assert.Equal(1, xml.ReadTexts(cmd.m_sSeltCogDir));
            Assert.Equal("text B", xml.liTextCommand[0]);
            // With A gone, B moves from index 1 to 0, so the button's code drops by one, from
            // limit[6] + 1 to limit[6].
            Assert.Equal(global::ELTEDEX.Common.limit[6], cmd.commandData[0]);
            texts.Close();
            edit.Close();
        }
    }
}
