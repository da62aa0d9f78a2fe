/*
 * Keeps the profile database and each profile file as XML on disk and holds no document between
 * calls. Every public method loads its file afresh, reads or changes one part, and saves after a
 * write. Read methods replace the public lists and counters they fill with new objects, so a
 * caller should use a field only after the matching Read call. Detail is a positional list padded
 * to 26 items, and the key, setup, mouse-mode and version methods work on fixed positions of it.
 * Macros are stored either as Step elements built by reflection from entity objects or as plain
 * Record strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using HIDClass.Entity;

namespace ELTEDEX
{
    /// <summary>
    /// Reads and writes the profile database and the profile files.
    /// Database: &lt;DataBase Current="name"&gt;&lt;Config Name="" Icon=""/&gt;...&lt;/DataBase&gt;.
    /// Profile:  &lt;Config&gt; Detail (the fields of FrmMain.InitConfigArray, one Item each), Commands,
    /// Texts, Opens, Hooks and LED &lt;/Config&gt;. Keys, setup, mouse mode and version are views of
    /// the detail fields.
    /// </summary>
    public class XmlRW
    {
        // Positions in the detail list (the order FrmMain.InitConfigArray writes).
        private const int MouseModeItem = 2;
        private const int SetupItem = 6;      // 7 setup values: wheel mode .. report rate
        private const int SetupCount = 7;
        /// <summary>
        /// Items 10 and 11 lie inside the setup range 6..12. EditSetup with all seven values
        /// therefore also overwrites what EditSetupDPI and EditSetupDPILevel write.
        /// </summary>
        private const int DPIItem = 10;
        private const int DPILevelItem = 11;
        /// <summary>
        /// Item 13 holds all the key codes as one string, and items 14 to 22 hold the nine button
        /// names.
        /// </summary>
        private const int KeyCodeItem = 13;
        private const int KeyNameItem = 14;   // 9 button names
        private const int VersionItem = 25;
        /// <summary>
        /// ReadDetail pads every list to this length, so indexes 0..25 can always be read, even in
        /// a new or short file.
        /// </summary>
        private const int DetailCount = 26;

        public FrmMain myFrmMain;

        public int ConfigFilesNum;
        /// <summary>
        /// Parallel to liConfigIcon: index i of both lists comes from the same Config element, in
        /// file order.
        /// </summary>
        public List<string> liConfigName = new List<string>();
        public List<string> liConfigIcon = new List<string>();
        public List<string> liConfigDetail = new List<string>();
        public List<string> liKeyName = new List<string>();
        public string liKeyCode = string.Empty;
        public List<string> liSetupDetail = new List<string>();
        public int CommandsNum;
        /// <summary>
        /// liCommandName, liCommandText and liCommandData are parallel lists filled by ReadCommands
        /// in file order, and CommandsNum is their count.
        /// </summary>
        public List<string> liCommandName = new List<string>();
        public List<string> liCommandText = new List<string>();
        public List<string> liCommandData = new List<string>();
        public bool isSameCommand;
        public int TextsNum;
        public List<string> liTextName = new List<string>();
        public List<string> liTextCommand = new List<string>();
        public int OpensNum;
        public List<string> liOpenName = new List<string>();
        public List<string> liOpenCommand = new List<string>();
        public List<string> liHookName = new List<string>();
        /// <summary>
        /// After ReadHooks(path, name), this runs parallel to liHookName, and each entry is an
        /// ArrayList of that macro's Record strings. ReadHooks(path) leaves it unchanged.
        /// </summary>
        public ArrayList liHookKeyRecord = new ArrayList();
        public bool isSameHook;

        #region files
        /// <summary>
        /// When the file is missing, the returned document exists only in memory, with an XML
        /// declaration and an empty root. Nothing is written until Save.
        /// </summary>
        private static XmlDocument Load(string path, string root)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(path))
            {
                doc.Load(path);
            }
            else
            {
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement(root));
            }
            return doc;
        }

        private static void Save(XmlDocument doc, string path)
        {
            // Backslashes become slashes before the directory is taken. A bare file name gives an
            // empty directory, so nothing is created and the file is saved relative to the working
            // directory.
            string dir = Path.GetDirectoryName(path.Replace('\\', '/'));
            if (dir.Length > 0 && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            doc.Save(path);
        }

        // The child of the root with this name, created when missing.
        private static XmlElement Section(XmlDocument doc, string name)
        {
            // Finds the first direct child with this name. A missing child is added only to the
            // in-memory tree, and read-only callers never save it, so reading does not change the
            // file.
            XmlElement e = (XmlElement)doc.DocumentElement.SelectSingleNode(name);
            if (e == null)
            {
                e = doc.CreateElement(name);
                doc.DocumentElement.AppendChild(e);
            }
            return e;
        }

        private static XmlElement Add(XmlElement parent, string name, params string[] attrs)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            // attrs holds name/value pairs. A trailing name without a value is ignored, and a null
            // value is stored as an empty attribute: ("Name", "A", "Icon", null) gives Name="A"
            // Icon="".
            for (int i = 0; i + 1 < attrs.Length; i += 2)
            {
                e.SetAttribute(attrs[i], attrs[i + 1] ?? string.Empty);
            }
            parent.AppendChild(e);
            return e;
        }

        private static XmlElement Find(XmlElement parent, string name, string attr, string value)
        {
            foreach (XmlElement e in parent.SelectNodes(name))
            {
                // GetAttribute returns an empty string for a missing attribute, so searching for
                // "" also matches elements that lack it. Only the first match in document order is
                // returned.
                if (e.GetAttribute(attr) == value)
                {
                    return e;
                }
            }
            return null;
        }
        #endregion

        #region profile database
        /// <summary>Creates the database with this profile as the current one, unless it exists.</summary>
        public void CreateDataBaseXML(string dbPath, string name, string icon)
        {
            // An existing database is left untouched, including its Current value, so the Load
            // below always builds a new document.
            if (File.Exists(dbPath))
            {
                return;
            }
            XmlDocument doc = Load(dbPath, "DataBase");
            doc.DocumentElement.SetAttribute("Current", name);
            Add(doc.DocumentElement, "Config", "Name", name, "Icon", icon);
            Save(doc, dbPath);
        }

        /// <summary>Fills liConfigName, liConfigIcon and ConfigFilesNum; returns the current profile's name.</summary>
        public string ReadDataBase(string dbPath)
        {
            XmlDocument doc = Load(dbPath, "DataBase");
            liConfigName = new List<string>();
            liConfigIcon = new List<string>();
            // Missing Name or Icon attributes read as empty strings. The return value is "" when
            // Current is absent.
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Config"))
            {
                liConfigName.Add(e.GetAttribute("Name"));
                liConfigIcon.Add(e.GetAttribute("Icon"));
            }
            ConfigFilesNum = liConfigName.Count;
            return doc.DocumentElement.GetAttribute("Current");
        }

        public void DeleteConfig(string dbPath, string name)
        {
            XmlDocument doc = Load(dbPath, "DataBase");
            // Only the first entry with this name is removed. The file is saved even when nothing
            // matched, and Current is left as it was.
            XmlElement e = Find(doc.DocumentElement, "Config", "Name", name);
            if (e != null)
            {
                doc.DocumentElement.RemoveChild(e);
            }
            Save(doc, dbPath);
        }

        /// <summary>
        /// item: {name, icon, old name}. isNew adds the profile {name, icon}; otherwise, when an old
        /// name is given, that entry is renamed to name (and gets icon when one is given).
        /// isCurrent makes name the current profile.
        /// </summary>
        public void EditMenu(string dbPath, string[] item, bool isCurrent, bool isNew)
        {
            XmlDocument doc = Load(dbPath, "DataBase");
            XmlElement root = doc.DocumentElement;
            // With a one-element item there is no icon: a new entry then gets Icon="" from Add,
            // while a rename keeps the old icon.
            string icon = item.Length > 1 ? item[1] : null;
            if (isNew)
            {
                // No existing entry is checked, so isNew with a name already listed adds a second
                // entry with that name.
                Add(root, "Config", "Name", item[0], "Icon", icon);
            }
            else if (item.Length > 2 && item[2] != null)
            {
                XmlElement e = Find(root, "Config", "Name", item[2]);
                if (e != null)
                {
                    e.SetAttribute("Name", item[0]);
                    if (icon != null)
                    {
                        e.SetAttribute("Icon", icon);
                    }
                }
                // This runs even when no entry matched, so Current follows the rename. Example:
                // item {"B", null, "A"} with Current="A" renames entry A to B, keeps its icon and
                // sets Current to "B".
                if (root.GetAttribute("Current") == item[2])
                {
                    root.SetAttribute("Current", item[0]);
                }
            }
            // Applied after either branch, so a new or renamed profile can become current in the
            // same save.
            if (isCurrent)
            {
                root.SetAttribute("Current", item[0]);
            }
            Save(doc, dbPath);
        }
        #endregion

        #region profile detail, keys and setup
        /// <summary>Creates an empty profile file; returns false when it had to be created.</summary>
        public bool CreateConfigXML(string path)
        {
            // true means the file already existed and nothing was written. A new file gets the
            // five empty sections but no LED section, which EditLED adds when first called.
            if (File.Exists(path))
            {
                return true;
            }
            XmlDocument doc = Load(path, "Config");
            foreach (string s in new[] { "Detail", "Commands", "Texts", "Opens", "Hooks" })
            {
                Section(doc, s);
            }
            Save(doc, path);
            return false;
        }

        private static List<string> ReadDetail(string path)
        {
            List<string> list = new List<string>();
            foreach (XmlElement e in Section(Load(path, "Config"), "Detail").SelectNodes("Item"))
            {
                // Items are read in document order, and an empty element becomes "".
                list.Add(e.IsEmpty ? string.Empty : e.InnerText);
            }
            // Short lists are padded so that fixed positions such as 25 are valid, while a file
            // with more than 26 items keeps all of them.
            while (list.Count < DetailCount)
            {
                list.Add(string.Empty);
            }
            return list;
        }

        private static void WriteDetail(string path, IList<string> detail)
        {
            XmlDocument doc = Load(path, "Config");
            XmlElement sec = Section(doc, "Detail");
            // RemoveAll drops the Detail element's attributes as well as its items, and then the
            // whole list is rewritten in order.
            sec.RemoveAll();
            foreach (string s in detail)
            {
                XmlElement item = Add(sec, "Item");
                if (!string.IsNullOrEmpty(s))
                {
                    item.InnerText = s;   // an empty item stays <Item />, which reads back as ""
                }
            }
            Save(doc, path);
        }

        // Sets detail fields from index 'first' on and writes the file back.
        private static void EditDetail(string path, int first, params string[] values)
        {
            // first + values.Length must not exceed the list length, which is 26 for a padded
            // file; otherwise the List indexer throws and nothing is saved. Example: EditSetup
            // with seven values sets items 6 to 12.
            List<string> detail = ReadDetail(path);
            for (int i = 0; i < values.Length; i++)
            {
                detail[first + i] = values[i];
            }
            WriteDetail(path, detail);
        }

        public void ReadConfigDetail(string path)
        {
            liConfigDetail = ReadDetail(path);
        }

        public void WriteConfigDetail(string path, string[] detail)
        {
            // Writes exactly the given array, replacing every stored item. A shorter array is
            // padded again only when it is read back.
            WriteDetail(path, detail);
        }

        /// <summary>liKeyName: the nine button names and [9] the device version; liKeyCode: the key codes.</summary>
        public void ReadKeys(string path)
        {
            List<string> detail = ReadDetail(path);
            // Items 14..22 become liKeyName[0..8], and item 25, the version, is appended as
            // liKeyName[9].
            liKeyName = detail.GetRange(KeyNameItem, 9);
            liKeyName.Add(detail[VersionItem]);
            liKeyCode = detail[KeyCodeItem];
        }

        public void EditKeys(string path, string keyCode, string[] names)
        {
            // names must hold at least ten entries: 0..8 go to items 14..22 and names[9] goes to
            // item 25.
            List<string> detail = ReadDetail(path);
            detail[KeyCodeItem] = keyCode;
            for (int i = 0; i < 9; i++)
            {
                detail[KeyNameItem + i] = names[i];
            }
            detail[VersionItem] = names[9];
            WriteDetail(path, detail);
        }

        /// <summary>
        /// liSetupDetail: wheel mode, "page lines", pointer speed, double-click, the five DPI codes,
        /// DPI level, report rate; then [7..9], the sensor-height items SetupForm reads, which this
        /// profile layout does not store: "0".
        /// </summary>
        public void ReadSetUp(string path)
        {
            // GetRange copies the seven items into a new list, so changes to liSetupDetail reach
            // the file only when EditSetup writes them.
            liSetupDetail = ReadDetail(path).GetRange(SetupItem, SetupCount);
            liSetupDetail.AddRange(new[] { "0", "0", "0" });
        }

        public void EditSetup(string path, string[] setinfo)
        {
            // Values are placed from item 6 on without a length check. Seven values cover items
            // 6..12, but a longer array, such as the ten-entry list from ReadSetUp, also
            // overwrites item 13 onward: the key codes and button names.
            EditDetail(path, SetupItem, setinfo);
        }

        public void EditSetupDPI(string path, string dpi)
        {
            EditDetail(path, DPIItem, dpi);
        }

        public void EditSetupDPILevel(string path, string level)
        {
            EditDetail(path, DPILevelItem, level);
        }

        public void EditMouseMode(string path, string mode)
        {
            EditDetail(path, MouseModeItem, mode);
        }

        public string ReadCurMouseMode(string path)
        {
            // Returns "" for a profile with no mouse mode stored, because ReadDetail pads missing
            // items.
            return ReadDetail(path)[MouseModeItem];
        }

        public void UpdateVersion(string version, string path)
        {
            EditDetail(path, VersionItem, version);
        }

        /// <summary>The LED setting: backlight (0 on, 8 off) and wheel light (0 on, 1 off).</summary>
        public void EditLED(string path, byte led, int wheelOpen)
        {
            XmlDocument doc = Load(path, "Config");
            XmlElement e = Section(doc, "LED");
            // Both values are stored as decimal text, and a later call overwrites both attributes
            // on the same LED element.
            e.SetAttribute("Led", led.ToString());
            e.SetAttribute("WheelOpen", wheelOpen.ToString());
            Save(doc, path);
        }
        #endregion

        #region custom commands
        public void ReadCommands(string path)
        {
            liCommandName = new List<string>();
            liCommandText = new List<string>();
            liCommandData = new List<string>();
            // Missing attributes read as empty strings, and the three lists stay aligned by index.
            foreach (XmlElement e in Section(Load(path, "Config"), "Commands").SelectNodes("Command"))
            {
                liCommandName.Add(e.GetAttribute("Name"));
                liCommandText.Add(e.GetAttribute("Text"));
                liCommandData.Add(e.GetAttribute("Data"));
            }
            CommandsNum = liCommandName.Count;
        }

        /// <summary>item: {name, text, data}.</summary>
        public void WriteCommand(string path, string[] item)
        {
            XmlDocument doc = Load(path, "Config");
            // item needs at least three entries. The command is appended without a duplicate
            // check; TraversalCommands can check by Data first.
            Add(Section(doc, "Commands"), "Command", "Name", item[0], "Text", item[1], "Data", item[2]);
            Save(doc, path);
        }

        /// <summary>Replaces the command called name with item {name, text, data}.</summary>
        public void EditCommand(string path, string name, string[] item)
        {
            XmlDocument doc = Load(path, "Config");
            // Matches by Name, first match only. When nothing matches, nothing is saved.
            XmlElement e = Find(Section(doc, "Commands"), "Command", "Name", name);
            if (e != null)
            {
                e.SetAttribute("Name", item[0]);
                e.SetAttribute("Text", item[1]);
                e.SetAttribute("Data", item[2]);
                Save(doc, path);
            }
        }

        /// <summary>Deletes the command whose caption is text.</summary>
        public void DeleteCommand(string path, string text)
        {
            XmlDocument doc = Load(path, "Config");
            XmlElement sec = Section(doc, "Commands");
            // Matches by Text rather than Name, and removes only the first matching command.
            XmlElement e = Find(sec, "Command", "Text", text);
            if (e != null)
            {
                sec.RemoveChild(e);
                Save(doc, path);
            }
        }

        public void DeleteAllCommands(string path)
        {
            XmlDocument doc = Load(path, "Config");
            // RemoveAll also clears the section's attributes, leaving an empty Commands element.
            Section(doc, "Commands").RemoveAll();
            Save(doc, path);
        }

        /// <summary>isSameCommand: a command with this data is already stored.</summary>
        public void TraversalCommands(string path, string data)
        {
            // Compares the Data attribute exactly. The result is kept only in isSameCommand until
            // the next call.
            isSameCommand = Find(Section(Load(path, "Config"), "Commands"), "Command", "Data", data) != null;
        }
        #endregion

        #region quick texts and the open list
        /// <summary>
        /// Returns the entry count. The out lists are new, and the callers pass their own fields,
        /// so those fields are replaced.
        /// </summary>
        private int ReadPairs(string path, string section, string item, out List<string> names, out List<string> commands)
        {
            names = new List<string>();
            commands = new List<string>();
            foreach (XmlElement e in Section(Load(path, "Config"), section).SelectNodes(item))
            {
                names.Add(e.GetAttribute("Name"));
                commands.Add(e.GetAttribute("Command"));
            }
            return names.Count;
        }

        // Adds (index -1), replaces (name != null) or deletes (name == null) one entry.
        private void EditPair(string path, string section, string item, int index, string name, string command)
        {
            XmlDocument doc = Load(path, "Config");
            XmlElement sec = Section(doc, section);
            // index counts Text or Open elements in document order, the same order ReadPairs lists
            // them. An index from the last ReadTexts or ReadOpens therefore addresses the same
            // entry while the file is unchanged.
            XmlNodeList list = sec.SelectNodes(item);
            // Any negative index appends. name is checked only for non-negative indexes, so a
            // delete ignores command.
            if (index < 0)
            {
                Add(sec, item, "Name", name, "Command", command);
            }
            else if (name == null)
            {
                sec.RemoveChild(list[index]);
            }
            else
            {
                ((XmlElement)list[index]).SetAttribute("Name", name);
                ((XmlElement)list[index]).SetAttribute("Command", command);
            }
            Save(doc, path);
        }

        public int ReadTexts(string path)
        {
            TextsNum = ReadPairs(path, "Texts", "Text", out liTextName, out liTextCommand);
            return TextsNum;
        }

        /// <summary>
        /// Index -1 appends here, while DeleteText selects removal by passing a null name.
        /// </summary>
        public void WriteText(string path, string name, string text) { EditPair(path, "Texts", "Text", -1, name, text); }
        public void EditText(string path, int index, string name, string text) { EditPair(path, "Texts", "Text", index, name, text); }
        public void DeleteText(string path, int index) { EditPair(path, "Texts", "Text", index, null, null); }

        public int ReadOpens(string path)
        {
            OpensNum = ReadPairs(path, "Opens", "Open", out liOpenName, out liOpenCommand);
            return OpensNum;
        }

        public void WriteOpen(string path, string name, string target) { EditPair(path, "Opens", "Open", -1, name, target); }
        public void EditOpen(string path, int index, string name, string target) { EditPair(path, "Opens", "Open", index, name, target); }
        public void DeleteOpen(string path, int index) { EditPair(path, "Opens", "Open", index, null, null); }
        #endregion

        #region macros
        // A macro is <Hook Name="" Text="">: the new format holds one <Step> per CmdKeyboardEntity
        // (its public members as attributes), the old format one <Record> per
        // "downUp extKey sleeptime vCode vKName" string.
        private static XmlElement[] Hooks(XmlDocument doc)
        {
            XmlNodeList list = Section(doc, "Hooks").SelectNodes("Hook");
            XmlElement[] hooks = new XmlElement[list.Count];
            // Copies the Hook elements into an array in document order.
            for (int i = 0; i < hooks.Length; i++)
            {
                hooks[i] = (XmlElement)list[i];
            }
            return hooks;
        }

        public int ReadHooks(string path)
        {
            liHookName = new List<string>();
            // Fills only the names; liHookKeyRecord keeps whatever the last ReadHooks(path, name)
            // put there.
            foreach (XmlElement e in Hooks(Load(path, "Config")))
            {
                liHookName.Add(e.GetAttribute("Name"));
            }
            return liHookName.Count;
        }

        /// <summary>Old format: liHookName and liHookKeyRecord (an ArrayList of record strings each); name null = all.</summary>
        public int ReadHooks(string path, string name)
        {
            liHookName = new List<string>();
            liHookKeyRecord = new ArrayList();
            foreach (XmlElement e in Hooks(Load(path, "Config")))
            {
                // Macros with equal names are all returned, each with its own record list at the
                // same index.
                if (name != null && e.GetAttribute("Name") != name)
                {
                    continue;
                }
                liHookName.Add(e.GetAttribute("Name"));
                ArrayList records = new ArrayList();
                // Only Record children are read, so a new-format macro made of Step elements adds
                // an empty list.
                foreach (XmlElement r in e.SelectNodes("Record"))
                {
                    records.Add(r.InnerText);
                }
                liHookKeyRecord.Add(records);
            }
            return liHookName.Count;
        }

        public CmdHookWholeEntity FindHook(string path, string name)
        {
            CmdHookWholeEntity hook = new CmdHookWholeEntity();
            // When no macro has this name, the entity is returned as constructed, with HookName
            // not set.
            XmlElement e = Find(Section(Load(path, "Config"), "Hooks"), "Hook", "Name", name);
            if (e == null)
            {
                return hook;
            }
            hook.HookName = name;
            // Record children are ignored, so an old-format macro yields no steps.
            foreach (XmlElement s in e.SelectNodes("Step"))
            {
                CmdKeyboardEntity step = new CmdKeyboardEntity();
                // Each attribute is written back through SetMember, which skips names that match
                // no public field or writable property.
                foreach (XmlAttribute a in s.Attributes)
                {
                    SetMember(step, a.Name, a.Value);
                }
                hook.hookWho.Add(step);
            }
            return hook;
        }

        /// <summary>The text of an old-format macro (its key names separated by spaces).</summary>
        public string SelectHook(string path, string name)
        {
            XmlElement e = Find(Section(Load(path, "Config"), "Hooks"), "Hook", "Name", name);
            // Returns "" when the macro is missing or has no Text attribute; macros written by the
            // cmdList overloads have no Text attribute.
            return e == null ? string.Empty : e.GetAttribute("Text");
        }

        public void WriteHook(string path, string name, ArrayList cmdList)
        {
            // A null replace always appends, even when a macro with this name exists.
            // TraversalHooks is the check for that.
            StoreHook(path, null, name, null, cmdList);
        }

        public void WriteHook(string path, string name, string hookText, ArrayList records)
        {
            StoreHook(path, null, name, hookText, records);
        }

        public void EditHook(string path, string name, ArrayList cmdList)
        {
            // Replaces the first macro with this name in its position, or appends when there is
            // none.
            StoreHook(path, name, name, null, cmdList);
        }

        public void EditHook(string path, string name, string hookText, ArrayList records)
        {
            StoreHook(path, name, name, hookText, records);
        }

        public void DeleteHook(string path, string name)
        {
            XmlDocument doc = Load(path, "Config");
            XmlElement sec = Section(doc, "Hooks");
            XmlElement e = Find(sec, "Hook", "Name", name);
            if (e != null)
            {
                sec.RemoveChild(e);
                Save(doc, path);
            }
        }

        /// <summary>isSameHook: a macro with this name is already stored.</summary>
        public void TraversalHooks(string path, string name)
        {
            isSameHook = Find(Section(Load(path, "Config"), "Hooks"), "Hook", "Name", name) != null;
        }

        // Writes macro 'name' in place of 'replace' (or at the end when that is null or not found).
        private static void StoreHook(string path, string replace, string name, string hookText, ArrayList items)
        {
            XmlDocument doc = Load(path, "Config");
            XmlElement sec = Section(doc, "Hooks");
            // The new element is built completely before the old one is looked up, so a
            // replacement swaps it in a single step and keeps its place in the list.
            XmlElement hook = doc.CreateElement("Hook");
            hook.SetAttribute("Name", name);
            if (hookText != null)
            {
                hook.SetAttribute("Text", hookText);
            }
            foreach (object item in items)
            {
                // Strings become Record text, and every other object becomes a Step.
                if (item is string)
                {
                    Add(hook, "Record").InnerText = (string)item;
                }
                else
                {
                    XmlElement step = Add(hook, "Step");
                    // GetMembers also returns methods, events and constructors; these give null
                    // below and are skipped.
                    foreach (MemberInfo m in item.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                    {
                        // Fields are always read, but properties only when writable and not
                        // indexed, so every stored attribute can be set again by SetMember.
                        object v = m is FieldInfo ? ((FieldInfo)m).GetValue(item)
                            : m is PropertyInfo && ((PropertyInfo)m).CanWrite && ((PropertyInfo)m).GetIndexParameters().Length == 0 ? ((PropertyInfo)m).GetValue(item, null)
                            : null;
                        // Only strings, primitives and enums are stored, formatted with the
                        // invariant culture: an int 13 becomes "13" and an enum becomes its member
                        // name. Null values and other types are left out.
                        if (v != null && (v is string || v.GetType().IsPrimitive || v.GetType().IsEnum))
                        {
                            step.SetAttribute(m.Name, Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }
                }
            }
            XmlElement old = replace == null ? null : Find(sec, "Hook", "Name", replace);
            if (old != null)
            {
                sec.ReplaceChild(hook, old);
            }
            else
            {
                sec.AppendChild(hook);
            }
            Save(doc, path);
        }

        private static void SetMember(object target, string name, string value)
        {
            Type t = target.GetType();
            // A field takes precedence over a property with the same name.
            FieldInfo f = t.GetField(name);
            PropertyInfo p = f == null ? t.GetProperty(name) : null;
            Type type = f != null ? f.FieldType : p != null ? p.PropertyType : null;
            if (type == null || (p != null && !p.CanWrite))
            {
                return;
            }
            // Enum.Parse reads the stored member name, and other types are converted from
            // invariant-culture text. Text that does not fit the type throws, and FindHook ends
            // with that exception.
            object v = type.IsEnum ? Enum.Parse(type, value)
                : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
            if (f != null)
            {
                f.SetValue(target, v);
            }
            else
            {
                p.SetValue(target, v, null);
            }
        }
        #endregion
    }
}
