using System;
using System.Data.SQLite;
using System.IO;
using BRATEVEL.BTD.Common;
using BRATEVEL.Common;
using Xunit;

namespace CyviNo.Tests
{
    public class LanguageTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "CyviNoTests-" + Guid.NewGuid().ToString("N"));
        private readonly GenericLogFile _log = new GenericLogFile();
        private readonly string _dbPath;

        public LanguageTests()
        {
            Directory.CreateDirectory(_folder);
            _dbPath = Path.Combine(_folder, "languages.db");
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private LanguageStrings WithDefaults()
        {
            var strings = new LanguageStrings(_dbPath, _log);
            strings.AddDefault("LWC_MainTab_hello", "", "Hello");
            strings.GenericAddDefault("Yes", "", "Yes");
            return strings;
        }

        [Fact]
        public void ImportedLanguageTranslatesAndFallsBackToDefault()
        {
            Assert.True(WithDefaults().CreateNew());
            string filePath = Path.Combine(_folder, "deutsch.db");
            new LanguageStrings(filePath, _log).CreateNew();
            using (var connection = new SQLiteConnection("Data Source=" + filePath))
            using (var command = new SQLiteCommand("UPDATE Languages SET Name = @l; UPDATE Strings SET Language = @l; "
                + "INSERT INTO Strings VALUES (@l, @t, '', @x)", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@l", "Deutsch");
                command.Parameters.AddWithValue("@t", "LWC_MainTab_hello");
                command.Parameters.AddWithValue("@x", "Hallo");
                command.ExecuteNonQuery();
            }

            Assert.Equal(new[] { "Deutsch" }, new LanguageUtils().ImportLanguage(_dbPath, _log, filePath));

            LanguageStrings strings = WithDefaults();
            string name = "deutsch";
            new LanguageUtils().SetupLanguageTables(ref name, strings, out bool dbError, out bool missingError);

            Assert.False(dbError || missingError);
            Assert.Equal(new[] { "Deutsch", "English" }, strings._languageNames);
            Assert.Equal("Hallo", strings.Translate("LWC_MainTab_hello"));
            Assert.Equal("Yes", strings.GenericTranslate("Yes"));
        }

        [Fact]
        public void SetupLanguageTablesFallsBackOnMissingLanguageOrBadDatabase()
        {
            LanguageStrings strings = WithDefaults();
            Assert.True(strings.CreateNew());
            string name = "Klingon";
            new LanguageUtils().SetupLanguageTables(ref name, strings, out bool dbError, out bool missingError);
            Assert.True(missingError);
            Assert.False(dbError);
            Assert.Equal("English", name);
            Assert.Equal("Hello", strings.Translate("LWC_MainTab_hello"));

            File.WriteAllText(_dbPath, "not a database");
            name = "English";
            new LanguageUtils().SetupLanguageTables(ref name, strings, out dbError, out missingError);
            Assert.True(dbError);
            Assert.Equal("English", name);
        }

        [Fact]
        public void InstallUpdatedLanguageFileRefusesNonLanguageFile()
        {
            Assert.True(WithDefaults().CreateNew());
            string filePath = Path.Combine(_folder, "languages.txt");
            File.WriteAllText(filePath, "LWC_MainTab_hello=Hallo");

            string error = new LanguageUtils().InstallLanguageFile(_dbPath, _log, filePath, "Invalid Language File", "Copy Error");

            Assert.StartsWith("Invalid Language File", error);
            Assert.True(new LanguageStrings(_dbPath, _log).SetLanguage("English"));
        }
    }
}
