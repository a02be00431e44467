using System;
using System.Collections.Generic;
using System.IO;

namespace ZenlaZa.MainClass
{
    /// <summary>
    /// Reads an INI file once, in managed code. Sections and keys match regardless of case,
    /// values are trimmed, and lines that start with ";" are comments.
    /// </summary>
    public class IniFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string path)
        {
            Dictionary<string, string> section = null;
            foreach (string fileLine in File.ReadAllLines(path))
            {
                string line = fileLine.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections.Add(name, section);
                    }
                }
                else if (section != null && !line.StartsWith(";") && equals > 0)
                {
                    section[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the section or the key is missing.
        /// </summary>
        public string IniReadValue(string section, string key)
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
