// Replacement for the maker's AlraLio.Utility.IniFile.INIFile, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// An INI file on disk. Reads see the file as it is now (a file changed by someone else is
    /// read again); each change is written to the file at once, keeping its comments, empty lines
    /// and the order of its sections and keys. Numbers are written and read with a '.' decimal
    /// point; a number written in the current culture's form is read as well.
    /// </summary>
    public class INIFile : IFormattedINIFile
    {
        private readonly object m_lock = new object();
        private readonly string m_fileName;
        private readonly Encoding m_encoding;
        // The file's lines as read; a section header, a key line, or anything else (kept as is).
        private readonly List<string> m_lines = new List<string>();
        private DateTime m_lastWriteTimeUtc = DateTime.MinValue;
        private long m_length = -1;

        public event IniLibraryLoadedDelegate IniLibraryLoaded;

        public INIFile(string fileName, Encoding encoding)
        {
            m_fileName = Path.GetFullPath(fileName);
            m_encoding = encoding ?? Encoding.Default;
            Load();
        }

        /// <summary>For mocking frameworks only.</summary>
        protected INIFile()
        {
        }

        public virtual string INIFileName
        {
            get { return m_fileName; }
        }

        public virtual string GetIniValue(string appName, string keyName)
        {
            lock (m_lock)
            {
                LoadIfChanged();
                int index = FindKey(appName, keyName);
                return index < 0 ? null : ValueOf(m_lines[index]);
            }
        }

        public virtual string GetIniValue(string appName, string keyName, string defaultValue)
        {
            return GetIniValue(appName, keyName) ?? defaultValue;
        }

        public virtual string GetString(string strSectionName, string strKeyName, string defaultValue)
        {
            return GetIniValue(strSectionName, strKeyName, defaultValue);
        }

        public virtual bool GetBool(string appName, string keyName, bool defaultValue)
        {
            string text = GetIniValue(appName, keyName);
            if (text == null)
            {
                return defaultValue;
            }
            switch (text.Trim().ToLowerInvariant())
            {
                case "1":
                case "true":
                case "yes":
                case "on":
                    return true;
                case "0":
                case "false":
                case "no":
                case "off":
                    return false;
                default:
                    int number;
                    return int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number)
                        ? number != 0
                        : defaultValue;
            }
        }

        public virtual bool IsTrue(string appName, string keyName, bool defaultValue)
        {
            return GetBool(appName, keyName, defaultValue);
        }

        public virtual double GetDouble(string appName, string keyName, double defaultValue)
        {
            string text = GetIniValue(appName, keyName);
            if (text == null)
            {
                return defaultValue;
            }
            double value;
            if (double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                || double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public virtual int GetInt(string section, string key, int defaultValue)
        {
            string text = GetIniValue(section, key);
            int value;
            if (text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public virtual void SetValue(string appName, string keyName, string value)
        {
            lock (m_lock)
            {
                LoadIfChanged();
                string line = keyName + "=" + (value ?? string.Empty);
                int index = FindKey(appName, keyName);
                if (index >= 0)
                {
                    m_lines[index] = line;
                }
                else
                {
                    m_lines.Insert(EndOfSection(appName, true), line);
                }
                Save();
            }
        }

        public virtual void SetValue(string appName, string keyName, double value)
        {
            SetValue(appName, keyName, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public virtual void SetValue(string appName, string keyName, int value)
        {
            SetValue(appName, keyName, value.ToString(CultureInfo.InvariantCulture));
        }

        public virtual void SetValue(string appName, string keyName, bool value)
        {
            SetBool(appName, keyName, value);
        }

        public virtual void SetBool(string appName, string keyName, bool value)
        {
            SetValue(appName, keyName, value ? "1" : "0");
        }

        public virtual void InsertEmptyLineInSection(string section)
        {
            lock (m_lock)
            {
                LoadIfChanged();
                m_lines.Insert(EndOfSection(section, true), string.Empty);
                Save();
            }
        }

        public virtual void Clear()
        {
            lock (m_lock)
            {
                m_lines.Clear();
                Save();
            }
        }

        public virtual void ReloadIniFile()
        {
            lock (m_lock)
            {
                Load();
            }
        }

        private void LoadIfChanged()
        {
            FileInfo info = new FileInfo(m_fileName);
            long length = info.Exists ? info.Length : -1;
            DateTime lastWrite = info.Exists ? info.LastWriteTimeUtc : DateTime.MinValue;
            if (length != m_length || lastWrite != m_lastWriteTimeUtc)
            {
                Load();
            }
        }

        private void Load()
        {
            m_lines.Clear();
            FileInfo info = new FileInfo(m_fileName);
            if (info.Exists)
            {
                m_lines.AddRange(File.ReadAllLines(m_fileName, m_encoding));
            }
            m_length = info.Exists ? info.Length : -1;
            m_lastWriteTimeUtc = info.Exists ? info.LastWriteTimeUtc : DateTime.MinValue;
            IniLibraryLoadedDelegate loaded = IniLibraryLoaded;
            if (loaded != null)
            {
                loaded();
            }
        }

        private void Save()
        {
            string directory = Path.GetDirectoryName(m_fileName);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllLines(m_fileName, m_lines.ToArray(), m_encoding);
            FileInfo info = new FileInfo(m_fileName);
            m_length = info.Length;
            m_lastWriteTimeUtc = info.LastWriteTimeUtc;
        }

        /// <summary>Index of the key's line in the section, or -1.</summary>
        private int FindKey(string section, string key)
        {
            int start = FindSection(section);
            if (start < 0 || key == null)
            {
                return -1;
            }
            for (int i = start + 1; i < m_lines.Count && SectionName(m_lines[i]) == null; i++)
            {
                string name = KeyOf(m_lines[i]);
                if (name != null && string.Equals(name, key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private int FindSection(string section)
        {
            if (section == null)
            {
                return -1;
            }
            for (int i = 0; i < m_lines.Count; i++)
            {
                if (string.Equals(SectionName(m_lines[i]), section.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Where a new line of the section goes: after its last key (or empty line),
        /// before the empty lines and comments that lead into the next section. A missing
        /// section is appended when create is set.</summary>
        private int EndOfSection(string section, bool create)
        {
            int start = FindSection(section);
            if (start < 0)
            {
                if (!create)
                {
                    return -1;
                }
                m_lines.Add("[" + section + "]");
                return m_lines.Count;
            }
            int end = start + 1;
            while (end < m_lines.Count && SectionName(m_lines[end]) == null)
            {
                end++;
            }
            if (end == m_lines.Count)
            {
                return end;
            }
            // Leave the lines that lead into the next section (comments, one blank line) after it.
            while (end > start + 1 && IsComment(m_lines[end - 1]))
            {
                end--;
            }
            return end;
        }

        private static string SectionName(string line)
        {
            string trimmed = line.Trim();
            if (trimmed.Length >= 2 && trimmed[0] == '[')
            {
                int close = trimmed.IndexOf(']');
                if (close > 0)
                {
                    return trimmed.Substring(1, close - 1).Trim();
                }
            }
            return null;
        }

        private static bool IsComment(string line)
        {
            string trimmed = line.TrimStart();
            return trimmed.StartsWith(";") || trimmed.StartsWith("#");
        }

        private static string KeyOf(string line)
        {
            if (IsComment(line))
            {
                return null;
            }
            int equals = line.IndexOf('=');
            return equals <= 0 ? null : line.Substring(0, equals).Trim();
        }

        private static string ValueOf(string line)
        {
            string value = line.Substring(line.IndexOf('=') + 1).Trim();
            if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
            {
                value = value.Substring(1, value.Length - 2);
            }
            return value;
        }
    }
}
