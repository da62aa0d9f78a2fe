using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MapSerialPort
{
    /// <summary>
    /// 读取语言文件(INI): [section] and key=value lines, looked up case-insensitively as Windows
    /// does; text after ';' at the start of a line is a comment; a value keeps the spaces inside
    /// a pair of double quotes.
    /// </summary>
    public class IniFile
    {
        private Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections[name] = section;
                    }
                }
                else if (section != null && line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    string key = line.Substring(0, line.IndexOf('=')).Trim();
                    string value = line.Substring(line.IndexOf('=') + 1).Trim();
                    if (value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                    if (!section.ContainsKey(key))
                    {
                        section[key] = value;
                    }
                }
            }
        }

        /// <summary>
        /// The value of key in section, or "" when either is missing.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            Dictionary<string, string> keys;
            string value;
            if (sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out value))
            {
                return value;
            }
            return "";
        }
    }
}
