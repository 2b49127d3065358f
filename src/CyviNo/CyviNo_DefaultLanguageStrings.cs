/*
 * Registers English defaults for the generic translation table, which holds words and menu texts
 * shared across tabs, and picks the startup language name. SelectStartupLanguage only fills
 * clientConfiguration.Language; Init then passes that name to SetupAndLoadLanguageTables, which
 * may replace it.
 */
using BRATEVEL.BTD.Common;
using System;
using System.IO;
using System.Windows.Forms;

namespace CyviNo
{
    public partial class CyviNo : Form, IFormAlignment
    {
        private void AddMainFormMiscDefaultTranslations()
        {
        }
        /// <summary>
        /// The tab setters look up these tags through GenericTranslate, so one entry such as
        /// "Minutes" serves every unit label showing that word.
        /// </summary>
        private void AddDefaultGenericTranslationsAllApps()
        {
            AddDefaultGenericTranslation("Yes", "", "Yes");
            AddDefaultGenericTranslation("No", "", "No");
            AddDefaultGenericTranslation("Km", "", "km");
            AddDefaultGenericTranslation("Miles", "", "Miles");
            AddDefaultGenericTranslation("Stop", "", "Stop");                   //used on a button
            AddDefaultGenericTranslation("Start", "", "Start");                     //used on a button
            AddDefaultGenericTranslation("Seconds", "", "Seconds");
            AddDefaultGenericTranslation("Minutes", "", "Minutes");
            AddDefaultGenericTranslation("Attention", "", "Attention");
            AddDefaultGenericTranslation("Alert", "", "Alert");
            AddDefaultGenericTranslation("Warning", "", "Warning");
            AddDefaultGenericTranslation("Overhead", "", "Overhead");
            AddDefaultGenericTranslation("Vicinity", "", "Vicinity");
            AddDefaultGenericTranslation("Distant", "", "Distant");
            // "OK" appears under separate status and button tags so each use can be translated
            // differently; the two Cancel tags are split the same way.
            AddDefaultGenericTranslation("OkStatus", "", "OK");
            AddDefaultGenericTranslation("FaultStatus", "", "Fault");
            AddDefaultGenericTranslation("OkButton", "", "OK");
            AddDefaultGenericTranslation("EscCancelButton", "", "Cancel");
            AddDefaultGenericTranslation("UserNameLabel", "", "User Name");
            AddDefaultGenericTranslation("PasswordLabel", "", "Password");
            AddDefaultGenericTranslation("Save", "", "Save");
            AddDefaultGenericTranslation("CancelEditDetails", "Cancel check message box Title", "Cancel Edit Details");
            AddDefaultGenericTranslation("CancelAction", "Can be followed by thing being cancelled", "Cancel");
            AddDefaultGenericTranslation("AreYouSure", "", "Are you sure?");
            AddDefaultGenericTranslation("ValidateSettings", "", "Validate Settings");
            AddDefaultGenericTranslation("BadValueEntered", "", "Bad Value Entered");
            AddDefaultGenericTranslation("SettingsHaveNotBeenSaved", "MessageBox information line 1", "Settings have not been saved");
            AddDefaultGenericTranslation("ContinuingWillLoseChanges", "MessageBox information line 2", "Continuing will lose changes");
            AddDefaultGenericTranslation("NotAvailable", "Version information result", "Not available");
            // Menu items use their control Name as the tag and their current Text as the default,
            // so renaming a menu item changes its tag.
            AddDefaultGenericTranslation(FileToolStripMenuItem.Name, "", FileToolStripMenuItem.Text);
            AddDefaultGenericTranslation(FileNetworkToolStripMenuItem.Name, "", FileNetworkToolStripMenuItem.Text);
            AddDefaultGenericTranslation(FileMappingToolStripMenuItem.Name, "", FileMappingToolStripMenuItem.Text);
            AddDefaultGenericTranslation(FileExitToolStripMenuItem.Name, "", FileExitToolStripMenuItem.Text);
            AddDefaultGenericTranslation(HelpToolStripMenuItem.Name, "", HelpToolStripMenuItem.Text);
            AddDefaultGenericTranslation(HelpAboutToolStripMenuItem.Name, "", HelpAboutToolStripMenuItem.Text);
            AddDefaultGenericTranslation(HelpInstallUpdatedLanguageFileToolStripMenuItem.Name, "", HelpInstallUpdatedLanguageFileToolStripMenuItem.Text);
            AddDefaultGenericTranslation("InstallLanguage", "Message box Caption", "Install Language");
            AddDefaultGenericTranslation("InvalidLanguageFile", "", "Invalid Language File");
            AddDefaultGenericTranslation("LanguageCopyError", "", "Language File Copy Error");
        }
        private void AddDefaultGenericTranslationsLWC()
        {


        }
        private void SetGenericLanguageStrings()
        {
        }
        /// <summary>
        /// Worked case: the native name "English (United Kingdom)" splits at "(" and trims to
        /// "English", while a name with no "(" is kept whole.
        /// </summary>
        private void SelectStartupLanguage()
        {
            // ToUpper on both sides makes the match case-insensitive, so "currentuiculture" also
            // selects the UI culture.
            if (StartupLanguageName.ToUpper() == "CurrentUICulture".ToUpper())
            {
                string[] split = System.Globalization.CultureInfo.CurrentUICulture.NativeName.Trim().Split(new Char[] { '(' });
                clientConfiguration.Language = split[0].Trim();
            }
            else
            {
                if (StartupLanguageName.ToUpper() == "CurrentCulture".ToUpper())
                {
                    string[] split = System.Globalization.CultureInfo.CurrentCulture.NativeName.Trim().Split(new Char[] { '(' });
                    clientConfiguration.Language = split[0].Trim();
                }
                else
                {
                    // Any other configured value becomes the language name unchanged.
                    clientConfiguration.Language = StartupLanguageName;
                }
            }
        }
    }
}
