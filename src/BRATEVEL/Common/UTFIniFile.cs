/*
 * Loads an ini file into an ordered list of sections, each an ordered list of key/value pairs, so
 * reads and edits work in memory and the file is touched only on opening and in Flush. Section
 * finds a section by name without regard to case and can create it, and every public method goes
 * through it. _changed records unsaved edits, so Dispose writes only when needed. Flush rewrites
 * the whole file from the lists, so anything not loaded, such as lines before the first header,
 * comments or blank lines, is lost.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BRATEVEL.Common
{
    /// <summary>
    /// An ini file in a given text encoding, read once when opened and kept in memory. Changes are
    /// written back by Flush, and by Dispose when any are left.
    /// </summary>
    public class UTFIniFile : IDisposable
    {
        private readonly string _path;
        private readonly Encoding _encoding;
        /// <summary>
        /// Lists rather than dictionaries keep sections and keys in file order for Flush and allow
        /// duplicate keys.
        /// </summary>
        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> _sections =
            new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
        private bool _changed;

        public UTFIniFile(string path, Encoding encoding)
        {
            _path = path;
            _encoding = encoding;
            // With no file the object starts empty, and the first Flush creates the file.
            if (!File.Exists(path))
            {
                return;
            }

            List<KeyValuePair<string, string>> keys = null;
            foreach (string rawLine in File.ReadAllLines(path, encoding))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A repeated header reuses the existing section, so its keys are merged into
                    // the first one.
                    keys = Section(line.Substring(1, line.Length - 2).Trim(), true);
                }
                else if (keys != null && line.IndexOf('=') > 0)
                {
                    // Lines before any header are dropped, since keys is still null. Duplicate
                    // keys are all kept in order.
                    int equals = line.IndexOf('=');
                    keys.Add(new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim()));
                }
            }
        }

        /// <summary>
        /// The value of the key, or defaultValue when it is missing; writeDefault adds the missing
        /// key with that value.
        /// </summary>
        public string ReadString(string section, string key, string defaultValue, bool writeDefault)
        {
            List<KeyValuePair<string, string>> keys = Section(section, false);
            // With duplicate keys, the first one loaded is returned.
            int index = keys == null ? -1 : keys.FindIndex(k => SameName(k.Key, key));
            if (index >= 0)
            {
                return keys[index].Value;
            }

            if (writeDefault)
            {
                WriteString(section, key, defaultValue);
            }

            return defaultValue;
        }

        public string[] ReadKeys(string section)
        {
            List<KeyValuePair<string, string>> keys = Section(section, false);
            return keys == null ? new string[0] : keys.Select(k => k.Key).ToArray();
        }

        public void WriteString(string section, string key, string value)
        {
            List<KeyValuePair<string, string>> keys = Section(section, true);
            // Only the first matching key is replaced, and it takes the new spelling of the key.
            // _changed is set even when the value stays the same.
            int index = keys.FindIndex(k => SameName(k.Key, key));
            var entry = new KeyValuePair<string, string>(key, value);
            if (index >= 0)
            {
                keys[index] = entry;
            }
            else
            {
                keys.Add(entry);
            }

            _changed = true;
        }

        public void RemoveKey(string section, string key)
        {
            List<KeyValuePair<string, string>> keys = Section(section, false);
            // Every entry with that name is removed, duplicates included.
            if (keys != null && keys.RemoveAll(k => SameName(k.Key, key)) > 0)
            {
                _changed = true;
            }
        }

        public void Flush()
        {
            var text = new StringBuilder();
            foreach (var section in _sections)
            {
                text.Append('[').Append(section.Key).Append(']').AppendLine();
                foreach (var pair in section.Value)
                {
                    text.Append(pair.Key).Append('=').Append(pair.Value).AppendLine();
                }

                // Each section ends with a blank line, and an empty section is still written as
                // its header alone.
                text.AppendLine();
            }

            File.WriteAllText(_path, text.ToString(), _encoding);
            _changed = false;
        }

        public void Dispose()
        {
            if (_changed)
            {
                Flush();
            }
        }

        private List<KeyValuePair<string, string>> Section(string name, bool create)
        {
            foreach (var section in _sections)
            {
                if (SameName(section.Key, name))
                {
                    return section.Value;
                }
            }

            if (!create)
            {
                return null;
            }

            var keys = new List<KeyValuePair<string, string>>();
            // New sections go at the end and keep the name exactly as given.
            _sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, keys));
            return keys;
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
