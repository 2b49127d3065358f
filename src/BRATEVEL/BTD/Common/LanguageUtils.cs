using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using BRATEVEL.Common;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// Jobs on languages.db: loading it at start, the checks of the engineering tab (reported to
    /// the software debug log), adding a language and installing an updated file.
    /// </summary>
    public class LanguageUtils
    {
        private const string LanguageFileFilter = "Language files (*.db)|*.db|All files (*.*)|*.*";

        private readonly GenericLogFile _log;

        public LanguageUtils()
        {
        }

        public LanguageUtils(GenericLogFile log)
        {
            _log = log;
        }

        /// <summary>
        /// Reads the languages of the database and selects languageName. On a database error, or
        /// when the language is missing (other than the default language, whose text is the
        /// defaults), the default text is used and languageName becomes the default language.
        /// </summary>
        public void SetupLanguageTables(ref string languageName, LanguageStrings languageStrings, out bool dbError, out bool missingError)
        {
            dbError = !languageStrings.LoadLanguageNames();
            missingError = false;
            if (dbError)
            {
                languageName = LanguageStrings.DefaultLanguageName;
                return;
            }

            if (!languageStrings.SetLanguage(languageName)
                && !languageName.Equals(LanguageStrings.DefaultLanguageName, StringComparison.InvariantCultureIgnoreCase))
            {
                missingError = true;
                languageName = LanguageStrings.DefaultLanguageName;
            }
        }

        public void ShowLanguageLoadErrorMessages(bool dbError, bool missingError, string languageName)
        {
            if (dbError)
            {
                MessageBox.Show("Language Database Error" + Environment.NewLine + "Default language strings will be used", "Opening Language Database");
            }
            if (missingError)
            {
                MessageBox.Show("Language from configuration file not found: " + languageName + Environment.NewLine + "Default language strings will be used", "Opening Language Database");
            }
        }

        /// <summary>
        /// Reports, for each language of the database, the registered tags it lacks (or leaves
        /// empty) and the tags it holds that nothing registers.
        /// </summary>
        public void CheckLanguageDatabase(LanguageStrings languageStrings)
        {
            GenericLogFile log = _log ?? languageStrings.Log;
            if (!languageStrings.LoadLanguageNames())
            {
                log.Write("Check Language Database: the database cannot be read", (ushort)EventType.EventDetail.Error);
                return;
            }

            log.Write("Check Language Database: " + languageStrings._languageNames.Count + " languages");
            foreach (string name in languageStrings._languageNames)
            {
                Dictionary<string, string> strings = languageStrings.ReadLanguage(name);
                if (strings == null)
                {
                    continue;
                }

                int missing = 0;
                foreach (string tag in languageStrings.Defaults.Keys)
                {
                    string text;
                    if (!strings.TryGetValue(tag, out text) || text == "")
                    {
                        log.Write(name + ": missing " + tag);
                        missing++;
                    }
                }

                int unused = 0;
                foreach (string tag in strings.Keys)
                {
                    if (!languageStrings.Defaults.ContainsKey(tag))
                    {
                        log.Write(name + ": not used " + tag);
                        unused++;
                    }
                }

                log.Write(name + ": " + missing + " missing, " + unused + " not used");
            }
        }

        /// <summary>
        /// Reports the tags translated so far that no form registers a default for.
        /// </summary>
        public void CheckTranslateCalls(LanguageStrings languageStrings)
        {
            GenericLogFile log = _log ?? languageStrings.Log;
            foreach (string tag in languageStrings.TagsWithoutDefault)
            {
                log.Write("Translate call without default: " + tag);
            }

            log.Write("Check Translate Calls: " + languageStrings.TagsWithoutDefault.Count + " tags without default");
        }

        /// <summary>
        /// Reports the registered tags that hold a space.
        /// </summary>
        public void ListTagsWithSpaces(LanguageStrings languageStrings)
        {
            GenericLogFile log = _log ?? languageStrings.Log;
            foreach (string tag in languageStrings.Defaults.Keys)
            {
                if (tag.Contains(" "))
                {
                    log.Write("Tag with spaces: \"" + tag + "\"");
                }
            }
        }

        /// <summary>
        /// Adds to the database at dbPath the languages of a language file the user picks,
        /// replacing those of the same name.
        /// </summary>
        public void ImportLanguage(string dbPath, GenericLogFile log)
        {
            string fileName = PickLanguageFile("Import Language");
            if (fileName == null)
            {
                return;
            }

            List<string> names = ImportLanguage(dbPath, log, fileName);
            if (names == null)
            {
                MessageBox.Show("Language import failed: " + fileName, "Import Language", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Languages imported: " + string.Join(", ", names), "Import Language");
            }
        }

        /// <summary>
        /// The imported language names; null when fileName is not a language database or the
        /// database cannot be written.
        /// </summary>
        internal List<string> ImportLanguage(string dbPath, GenericLogFile log, string fileName)
        {
            List<string> names = ReadLanguageFileNames(fileName, log);
            if (names == null)
            {
                return null;
            }

            try
            {
                using (SQLiteConnection connection = LanguageStrings.OpenDatabase(dbPath, false))
                {
                    LanguageStrings.CreateTables(connection);
                    using (SQLiteCommand command = new SQLiteCommand("ATTACH DATABASE @file AS import", connection))
                    {
                        command.Parameters.AddWithValue("@file", fileName);
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                        using (SQLiteTransaction transaction = connection.BeginTransaction())
                        {
                            command.Transaction = transaction;
                            command.CommandText = "DELETE FROM main.Strings WHERE Language IN (SELECT Name FROM import.Languages); "
                                + "INSERT OR REPLACE INTO main.Languages (Name) SELECT Name FROM import.Languages; "
                                + "INSERT INTO main.Strings (Language, Tag, Notes, Text) SELECT Language, Tag, Notes, Text FROM import.Strings "
                                + "WHERE Language IN (SELECT Name FROM import.Languages)";
                            command.ExecuteNonQuery();
                            transaction.Commit();
                        }
                    }
                }

                log.Write("Languages imported from " + fileName + ": " + string.Join(", ", names));
                return names;
            }
            catch (Exception ex)
            {
                log.Write("Language import error: " + fileName, ex, (ushort)EventType.EventDetail.Error);
                return null;
            }
        }

        /// <summary>
        /// Replaces the database at dbPath with a language file the user picks. False when
        /// cancelled, when the file is not a language database or when it cannot be copied.
        /// </summary>
        public bool InstallUpdatedLanguageFile(string dbPath, GenericLogFile log, string caption, string invalidText, string copyErrorText)
        {
            string fileName = PickLanguageFile(caption);
            if (fileName == null)
            {
                return false;
            }

            string error = InstallLanguageFile(dbPath, log, fileName, invalidText, copyErrorText);
            if (error != null)
            {
                MessageBox.Show(error, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies fileName over dbPath when it is a language database. Null when done, otherwise
        /// the message to show.
        /// </summary>
        internal string InstallLanguageFile(string dbPath, GenericLogFile log, string fileName, string invalidText, string copyErrorText)
        {
            if (ReadLanguageFileNames(fileName, log) == null)
            {
                return invalidText + Environment.NewLine + fileName;
            }

            try
            {
                File.Copy(fileName, dbPath, true);
                log.Write("Language file installed from " + fileName);
                return null;
            }
            catch (Exception ex)
            {
                log.Write("Language file copy error: " + fileName, ex, (ushort)EventType.EventDetail.Error);
                return copyErrorText + Environment.NewLine + ex.Message;
            }
        }

        /// <summary>
        /// The languages of a language file; null when it is not a language database.
        /// </summary>
        private static List<string> ReadLanguageFileNames(string fileName, GenericLogFile log)
        {
            try
            {
                using (SQLiteConnection connection = LanguageStrings.OpenDatabase(fileName, true))
                {
                    return LanguageStrings.ReadLanguageNames(connection);
                }
            }
            catch (Exception ex)
            {
                log.Write("Not a language database: " + fileName, ex, (ushort)EventType.EventDetail.Error);
                return null;
            }
        }

        private static string PickLanguageFile(string caption)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = caption;
                dialog.Filter = LanguageFileFilter;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }

                return dialog.FileName;
            }
        }
    }
}
