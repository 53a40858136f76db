// Stand-in for the maker's TGMTcs library (not served by any registry): settings and storage.
// TGMTini (one section of an ini file), TGMTregistry (HKEY_CURRENT_USER\Software\<app>),
// TGMTsqlite (data.db beside the ini file, through System.Data.SQLite).
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;

namespace TGMTcs
{
    public class TGMTini
    {
        private static TGMTini m_instance = null;
        private readonly object m_lock = new object();
        private string m_file = "config.ini";
        private string m_section = "";
        private Dictionary<string, string> m_values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static TGMTini GetInstance()
        {
            if (m_instance == null)
                m_instance = new TGMTini();
            return m_instance;
        }

        // folder of the ini file, resolved against the current directory
        internal string Folder
        {
            get { return Path.GetDirectoryName(Path.GetFullPath(m_file)); }
        }

        public void LoadConfig(string file, string section)
        {
            lock (m_lock)
            {
                m_file = file;
                m_section = section;
                m_values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                if (!File.Exists(file))
                    return;

                bool inSection = false;
                foreach (string raw in File.ReadAllLines(file))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("["))
                    {
                        inSection = IsSectionLine(line);
                        continue;
                    }
                    int eq = line.IndexOf('=');
                    if (!inSection || eq <= 0 || line.StartsWith(";") || line.StartsWith("#"))
                        continue;
                    m_values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        private bool IsSectionLine(string line)
        {
            return line.StartsWith("[") && line.EndsWith("]")
                && string.Equals(line.Substring(1, line.Length - 2).Trim(), m_section, StringComparison.OrdinalIgnoreCase);
        }

        public void SaveValue(string key, bool value)
        {
            Write(key, value ? "true" : "false");
        }

        public void SaveValue(string key, int value)
        {
            Write(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SaveValue(string key, float value)
        {
            Write(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SaveValue(string key, string value)
        {
            Write(key, value ?? "");
        }

        // sets key=value in the section and rewrites the file, keeping every other line
        private void Write(string key, string value)
        {
            lock (m_lock)
            {
                m_values[key] = value;
                List<string> lines = File.Exists(m_file) ? new List<string>(File.ReadAllLines(m_file)) : new List<string>();
                string newLine = key + "=" + value;

                int start = lines.FindIndex(l => IsSectionLine(l.Trim()));
                if (start < 0)
                {
                    lines.Add("[" + m_section + "]");
                    lines.Add(newLine);
                }
                else
                {
                    int insertAt = start + 1;
                    bool replaced = false;
                    for (int i = start + 1; i < lines.Count; i++)
                    {
                        string line = lines[i].Trim();
                        if (line.StartsWith("["))
                            break;
                        if (line != "")
                            insertAt = i + 1;
                        int eq = line.IndexOf('=');
                        if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            lines[i] = newLine;
                            replaced = true;
                            break;
                        }
                    }
                    if (!replaced)
                        lines.Insert(insertAt, newLine);
                }
                File.WriteAllLines(m_file, lines);
            }
        }

        private string Read(string key)
        {
            lock (m_lock)
            {
                string value;
                return m_values.TryGetValue(key, out value) ? value : null;
            }
        }

        public bool ReadBool(string key, bool def)
        {
            bool result;
            return bool.TryParse(Read(key), out result) ? result : def;
        }

        public int ReadInt(string key, int def)
        {
            int result;
            return int.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : def;
        }

        public float ReadFloat(string key, float def)
        {
            float result;
            return float.TryParse(Read(key), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : def;
        }

        public string ReadString(string key, string def)
        {
            return Read(key) ?? def;
        }
    }

    public class TGMTregistry
    {
        private static TGMTregistry m_instance = null;
        private string m_path;

        public static TGMTregistry GetInstance()
        {
            if (m_instance == null)
                m_instance = new TGMTregistry();
            return m_instance;
        }

        public void Init(string appName)
        {
            m_path = @"Software\" + appName;
        }

        private object Read(string key)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(m_path))
            {
                return regKey.GetValue(key);
            }
        }

        public int ReadInt(string key, int def)
        {
            object value = Read(key);
            if (value is int)
                return (int)value;
            int result;
            return value != null && int.TryParse(value.ToString(), out result) ? result : def;
        }

        public string ReadString(string key, string def)
        {
            object value = Read(key);
            return value == null ? def : value.ToString();
        }

        public void SaveValue(string key, int value)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(m_path))
            {
                regKey.SetValue(key, value, RegistryValueKind.DWord);
            }
        }

        public void SaveValue(string key, string value)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(m_path))
            {
                regKey.SetValue(key, value ?? "", RegistryValueKind.String);
            }
        }
    }

    public class TGMTsqlite
    {
        private static TGMTsqlite m_instance = null;

        public static TGMTsqlite GetInstance()
        {
            if (m_instance == null)
                m_instance = new TGMTsqlite();
            return m_instance;
        }

        // data.db beside the ini file last loaded, resolved at each call
        private SQLiteConnection Open()
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = Path.Combine(TGMTini.GetInstance().Folder, "data.db");
            SQLiteConnection conn = new SQLiteConnection(builder.ConnectionString);
            conn.Open();
            return conn;
        }

        public DataSet LoadData(string sql)
        {
            try
            {
                using (SQLiteConnection conn = Open())
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, conn))
                {
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet);
                    return dataSet;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        // runs one or several ;-separated statements; rows changed, -1 on error
        public int ExecuteNonQuery(string sql)
        {
            try
            {
                using (SQLiteConnection conn = Open())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
