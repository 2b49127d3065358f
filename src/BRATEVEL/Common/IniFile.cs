/*
 * Reads single values from an ini file by scanning its lines afresh on each call. The typed
 * wrappers pick the text encoding and turn the text into an int or bool. Every read goes through
 * ReadValue, which matches section and key without regard to case and returns the trimmed text
 * after the first '='. When asked, a missing key is added with its default value, and the whole
 * file is written back in that read's encoding.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace BRATEVEL.Common
{
    /// <summary>
    /// A Windows style ini file ([Section] lines, then Key=Value lines). Every read looks at the
    /// file as it is now, so changes made to it while the program runs are seen.
    /// </summary>
    public class IniFile
    {
        private readonly string _path;

        public IniFile(string path)
        {
            _path = path;
        }

        public int ReadInt(string section, string key, int defaultValue, bool writeDefault = false)
        {
            // A value that fails to parse, such as "12abc" or an empty value, gives defaultValue
            // rather than an error.
            string text = ReadValue(section, key, defaultValue.ToString(CultureInfo.InvariantCulture), writeDefault, Encoding.Default);
            int value;
            return int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public bool ReadBool(string section, string key, bool defaultValue, bool writeDefault = false)
        {
            string text = ReadValue(section, key, defaultValue ? "true" : "false", writeDefault, Encoding.Default).Trim();
            // Only "1", "0", "true" and "false" (in any case) are understood, so "yes" or "2"
            // gives defaultValue.
            if (text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (text == "0" || text.Equals("false", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return defaultValue;
        }

        public string ReadString(string section, string key, string defaultValue, bool writeDefault = false)
        {
            // ReadString reads and writes UTF-8, while ReadInt and ReadBool use Encoding.Default,
            // so a default written here rewrites the whole file as UTF-8.
            return ReadValue(section, key, defaultValue, writeDefault, Encoding.UTF8);
        }

        public string ReadStringAnsi(string section, string key, string defaultValue)
        {
            return ReadValue(section, key, defaultValue, false, Encoding.Default);
        }

        public string ReadStringUnicode(string section, string key, string defaultValue)
        {
            return ReadValue(section, key, defaultValue, false, Encoding.Unicode);
        }

        private string ReadValue(string section, string key, string defaultValue, bool writeDefault, Encoding encoding)
        {
            List<string> lines = File.Exists(_path) ? new List<string>(File.ReadAllLines(_path, encoding)) : new List<string>();
            int sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        // sectionEnd marks the slot just past the section's last non-blank line,
                        // where a written default goes: for "[A]", "x=1", "", "[B]" it ends at 2,
                        // so the new key lands before the blank line.
                        sectionEnd = i + 1;
                    }

                    continue;
                }

                if (!inSection)
                {
                    continue;
                }

                if (line != "")
                {
                    sectionEnd = i + 1;
                }

                int equals = line.IndexOf('=');
                // A line with no '=', or with '=' first, is skipped. The value is everything after
                // the first '=', so "u=a=b" gives "a=b", and the first matching line in the file
                // wins.
                if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(equals + 1).Trim();
                }
            }

            if (writeDefault)
            {
                if (sectionEnd < 0)
                {
                    // A missing section is appended at the end of the file, with the new key right
                    // after it.
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }

                lines.Insert(sectionEnd, key + "=" + defaultValue);
                File.WriteAllLines(_path, lines.ToArray(), encoding);
            }

            return defaultValue;
        }
    }
}
