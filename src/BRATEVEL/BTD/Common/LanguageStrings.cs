using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using BRATEVEL.Common;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// The text of every screen. Each form and dialog registers its default (English) text under a
    /// tag that starts with its own prefix; Translate gives the text of the selected language from
    /// languages.db, or the default text when that language lacks the tag.
    /// languages.db holds the table Languages (Name) and the table Strings (Language, Tag, Notes,
    /// Text), one row per tag of each language.
    /// </summary>
    public class LanguageStrings
    {
        /// <summary>
        /// The language of the default text, the one CreateNew writes.
        /// </summary>
        public const string DefaultLanguageName = "English";

        /// <summary>
        /// Generic tags are shared by all forms: they are stored with this prefix.
        /// </summary>
        internal const string GenericTagPrefix = "Generic_";

        /// <summary>
        /// The languages languages.db holds, read by LoadLanguageNames.
        /// </summary>
        public readonly List<string> _languageNames = new List<string>();

        private readonly string _dbPath;
        private readonly GenericLogFile _log;
        private readonly Dictionary<string, string[]> _defaults = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string> _translations = new Dictionary<string, string>();
        private readonly SortedSet<string> _tagsWithoutDefault = new SortedSet<string>();

        public LanguageStrings(string dbPath, GenericLogFile log)
        {
            _dbPath = dbPath;
            _log = log;
        }

        internal GenericLogFile Log
        {
            get { return _log; }
        }

        /// <summary>
        /// The registered defaults: tag, then notes and text.
        /// </summary>
        internal Dictionary<string, string[]> Defaults
        {
            get { return _defaults; }
        }

        /// <summary>
        /// The tags translated so far that have no default.
        /// </summary>
        internal SortedSet<string> TagsWithoutDefault
        {
            get { return _tagsWithoutDefault; }
        }

        public void AddDefault(string tag, string notes, string text)
        {
            _defaults[tag] = new string[] { notes ?? "", text ?? "" };
        }

        public void GenericAddDefault(string tag, string notes, string text)
        {
            AddDefault(GenericTagPrefix + tag, notes, text);
        }

        /// <summary>
        /// The text of tag in the selected language, else its default text, else the tag itself.
        /// </summary>
        public string Translate(string tag)
        {
            string text;
            if (_translations.TryGetValue(tag, out text) && text != "")
            {
                return text;
            }

            string[] notesAndText;
            if (_defaults.TryGetValue(tag, out notesAndText))
            {
                return notesAndText[1];
            }

            _tagsWithoutDefault.Add(tag);
            return tag;
        }

        public string GenericTranslate(string tag)
        {
            return Translate(GenericTagPrefix + tag);
        }

        /// <summary>
        /// Reads the language names from languages.db; no file gives no languages. False when the
        /// file cannot be read as a language database.
        /// </summary>
        internal bool LoadLanguageNames()
        {
            _languageNames.Clear();
            if (!File.Exists(_dbPath))
            {
                return true;
            }

            try
            {
                using (SQLiteConnection connection = OpenDatabase(_dbPath, true))
                {
                    _languageNames.AddRange(ReadLanguageNames(connection));
                }

                return true;
            }
            catch (Exception ex)
            {
                _log.Write("Language database read error: " + _dbPath, ex, (ushort)EventType.EventDetail.Error);
                return false;
            }
        }

        /// <summary>
        /// Selects a language of languages.db (the name in any case). False when it is not there:
        /// the default text is then used.
        /// </summary>
        public bool SetLanguage(string name)
        {
            _translations.Clear();
            Dictionary<string, string> strings = ReadLanguage(name);
            if (strings == null)
            {
                return false;
            }

            foreach (KeyValuePair<string, string> pair in strings)
            {
                _translations[pair.Key] = pair.Value;
            }

            return true;
        }

        /// <summary>
        /// The tags and texts of a language of languages.db; null when it is not there or the file
        /// cannot be read.
        /// </summary>
        internal Dictionary<string, string> ReadLanguage(string name)
        {
            if (!File.Exists(_dbPath))
            {
                return null;
            }

            try
            {
                using (SQLiteConnection connection = OpenDatabase(_dbPath, true))
                using (SQLiteCommand command = new SQLiteCommand("SELECT Name FROM Languages WHERE Name = @name", connection))
                {
                    command.Parameters.AddWithValue("@name", name);
                    if (command.ExecuteScalar() == null)
                    {
                        return null;
                    }

                    Dictionary<string, string> strings = new Dictionary<string, string>();
                    command.CommandText = "SELECT Tag, Text FROM Strings WHERE Language = @name";
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            strings[reader.GetString(0)] = reader.GetString(1);
                        }
                    }

                    return strings;
                }
            }
            catch (Exception ex)
            {
                _log.Write("Language database read error: " + _dbPath, ex, (ushort)EventType.EventDetail.Error);
                return null;
            }
        }

        /// <summary>
        /// Writes a new languages.db holding the default language with every registered default.
        /// False when it cannot be written.
        /// </summary>
        public bool CreateNew()
        {
            string newPath = _dbPath + ".new";
            try
            {
                File.Delete(newPath);
                using (SQLiteConnection connection = OpenDatabase(newPath, false))
                {
                    CreateTables(connection);
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    using (SQLiteCommand command = new SQLiteCommand("INSERT INTO Languages (Name) VALUES (@language)", connection, transaction))
                    {
                        command.Parameters.AddWithValue("@language", DefaultLanguageName);
                        command.ExecuteNonQuery();

                        command.CommandText = "INSERT INTO Strings (Language, Tag, Notes, Text) VALUES (@language, @tag, @notes, @text)";
                        SQLiteParameter tag = command.Parameters.Add("@tag", System.Data.DbType.String);
                        SQLiteParameter notes = command.Parameters.Add("@notes", System.Data.DbType.String);
                        SQLiteParameter text = command.Parameters.Add("@text", System.Data.DbType.String);
                        foreach (KeyValuePair<string, string[]> pair in _defaults)
                        {
                            tag.Value = pair.Key;
                            notes.Value = pair.Value[0];
                            text.Value = pair.Value[1];
                            command.ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                }

                File.Copy(newPath, _dbPath, true);
                File.Delete(newPath);
                return true;
            }
            catch (Exception ex)
            {
                _log.Write("Language database write error: " + _dbPath, ex, (ushort)EventType.EventDetail.Error);
                return false;
            }
        }

        /// <summary>
        /// Opens a language database; readOnly also fails when the file is missing.
        /// </summary>
        internal static SQLiteConnection OpenDatabase(string path, bool readOnly)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = path;
            builder.ReadOnly = readOnly;
            builder.FailIfMissing = readOnly;
            SQLiteConnection connection = new SQLiteConnection(builder.ConnectionString);
            try
            {
                connection.Open();
            }
            catch
            {
                connection.Dispose();
                throw;
            }

            return connection;
        }

        internal static void CreateTables(SQLiteConnection connection)
        {
            using (SQLiteCommand command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS Languages (Name TEXT NOT NULL COLLATE NOCASE PRIMARY KEY); "
                + "CREATE TABLE IF NOT EXISTS Strings (Language TEXT NOT NULL COLLATE NOCASE, Tag TEXT NOT NULL, Notes TEXT NOT NULL, Text TEXT NOT NULL, "
                + "PRIMARY KEY (Language, Tag))", connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The languages of an open language database; throws when it is not one.
        /// </summary>
        internal static List<string> ReadLanguageNames(SQLiteConnection connection)
        {
            List<string> names = new List<string>();
            using (SQLiteCommand command = new SQLiteCommand("SELECT Language, Tag, Notes, Text FROM Strings LIMIT 0", connection))
            {
                command.ExecuteNonQuery();
                command.CommandText = "SELECT Name FROM Languages ORDER BY Name";
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        names.Add(reader.GetString(0));
                    }
                }
            }

            return names;
        }
    }
}
