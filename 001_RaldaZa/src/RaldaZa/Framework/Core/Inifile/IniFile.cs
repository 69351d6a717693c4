using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace RaldaZa.Framework.Core.Inifile
{
    /// <summary>INI 文件读写（[节] 键=值）</summary>
    public class IniFile
    {
        private readonly string fileName;

        public IniFile(string fileName)
        {
            this.fileName = fileName;
        }

        private List<string> ReadLines()
        {
            return File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName, Encoding.Default)) : new List<string>();
        }

        // Index of the key's line in the section (-1: none); end is where a new key goes (-1: no section).
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    if (inSection) return -1;
                    inSection = string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) end = i + 1;
                    continue;
                }
                if (!inSection) continue;
                if (t.Length > 0) end = i + 1;
                int eq = t.IndexOf('=');
                if (eq > 0 && string.Equals(t.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int end;
            int i = Find(lines, section, key, out end);
            return i < 0 ? defaultValue : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public bool ReadBool(string section, string key, bool defaultValue)
        {
            return ReadValueAs<bool>(section, key, defaultValue);
        }

        public T ReadValueAs<T>(string section, string key, T defaultValue)
        {
            string s = ReadString(section, key, null);
            if (string.IsNullOrEmpty(s)) return defaultValue;
            if (typeof(T) == typeof(bool) && (s == "1" || s == "0")) return (T)(object)(s == "1");
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(s);
            }
            catch
            {
                return defaultValue;
            }
        }

        public bool WriteString(string section, string key, string value)
        {
            try
            {
                List<string> lines = ReadLines();
                int end;
                int i = Find(lines, section, key, out end);
                string line = key + "=" + value;
                if (i >= 0) lines[i] = line;
                else if (end >= 0) lines.Insert(end, line);
                else
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                File.WriteAllLines(fileName, lines.ToArray(), Encoding.Default);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
