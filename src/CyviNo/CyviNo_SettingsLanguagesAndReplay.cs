/*
 * Reads and writes the client's XML settings, rebuilds the language tables, runs replay of stored
 * lightning data, and tracks unsaved edits on the settings tabs. Language reloads all go through
 * SetupAndLoadLanguageTables, which can correct the language name; callers then copy that name
 * back into clientConfiguration.Language and call SetLabels. Replay is driven by the
 * ReadingReplayData and ReplayingData flags, a READ command sent to the server, and PCTime, which
 * turns wall-clock time into replay time. On the settings tabs, the Enabled state of each update
 * or save button doubles as a dirty flag. The Set*UpdateButton methods set it by comparing
 * controls with btdConfiguration, and skip the check while programChange is set.
 */
using System;
using System.IO;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using BRATEVEL.Common;
using BRATEVEL.XMLClientSettings;
using BRATEVEL.BTD.Common;
using BRATEVEL.BTD.NetworkSettings;
using System.Globalization;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace CyviNo
{
    public partial class CyviNo : Form, IFormAlignment
    {
        /// <summary>
        /// Fills clientConfiguration, the server's network settings and its previous-host list from
        /// the settings file under _extraFilesPath. If the read throws, the error is logged and
        /// shown, and the method returns early. That skips setting _readLanguageName and calling
        /// ValidateNetworkSettings, so both keep whatever state they had before.
        /// </summary>
        private void ReadSettingsXML()
        {
            XMLClientSettings xmlClientSettings = new XMLClientSettings(_extraFilesPath);
            try
            {
                // A failed migration only produces a warning here; reading still goes ahead, so
                // the client runs on defaults rather than stopping.
                if (xMLMigrationFailed)
                {
                    _swDebugLogFile.Write("Unable to migrate old configuration file to new location Using default settings.");
                    MessageBox.Show("Unable to migrate old configuration file to new location" + Environment.NewLine + "Using default settings.",
                        "Migrating Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                bool settingsReadWithFileErrors;
                // The file-error flag is reported two ways: as a completed migration when
                // xMLSettingsMigrated is set, otherwise as a missing file replaced by defaults.
                // Either way it only reaches the debug log, never a message box.
                xmlClientSettings.Read(ref clientConfiguration, ref _lWServer._networkSettings, _lWServer.PreviousHosts, out settingsReadWithFileErrors);
                if (settingsReadWithFileErrors)
                {
                    if (xMLSettingsMigrated)
                    {
                        // This old folder path is built only to name the source file in the
                        // migration log entry.
                        string oldSettingsFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                            "Bratevel", "Lightning Works Client");

                        _swDebugLogFile.Write("Configuration file migrated to new location and format: " +
                            Path.Combine(oldSettingsFolderPath, "clientConfig.xml") + " -> " + XMLClientSettings.XMLFilePath(_extraFilesPath));
                    }
                    else
                    {
                        _swDebugLogFile.Write("Configuration file Lightning Works Client Settings.XML missing. New file set to defaults");
                    }
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                // The inner exception's message is appended straight after the outer one with no
                // separator, unlike WriteSettingsXML, which puts a newline between them.
                if (ex.InnerException != null)
                {
                    str += ex.InnerException.Message;
                }
                // Newlines in the combined message are turned into ". " so the log entry stays on
                // a single line.
                _swDebugLogFile.Write("Failed to read configuration file " + Path.GetFileName(XMLClientSettings.XMLFilePath(_extraFilesPath)) + ". " + str.Replace(Environment.NewLine, ". "));
                MessageBox.Show(str, "Failed to read configuration file " + Path.GetFileName(XMLClientSettings.XMLFilePath(_extraFilesPath)));
                return;
            }
            // Reached only after a successful read, so _readLanguageName always holds the language
            // stored in the file.
            _readLanguageName = clientConfiguration.Language;
            _lWServer.ValidateNetworkSettings();
        }

        /// <summary>
        /// Saves clientConfiguration, network settings and previous hosts back to the XML file.
        /// Returns true on success; on an exception it shows the combined message under a
        /// translated caption plus the file name and returns false.
        /// FileMappingToolStripMenuItem_Click ignores this result.
        /// </summary>
        private bool WriteSettingsXML()
        {
            XMLClientSettings xmlClientSettings = new XMLClientSettings(_extraFilesPath);
            try
            {
                xmlClientSettings.Write(clientConfiguration, _lWServer._networkSettings, _lWServer.PreviousHosts);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                if (ex.InnerException != null)
                {
                    str = str + Environment.NewLine + ex.InnerException.Message;
                }
                MessageBox.Show(str, TranslateClientSettingsTab("FailedToWriteConfigurationFile") + XMLClientSettings.ClientXMLFileName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces _languageStrings with a fresh object and registers every built-in default
        /// translation on it before LanguageUtils loads the tables. SetupLanguageTables may change
        /// languageName through ref. The combo box is then reloaded and selected using that
        /// possibly corrected name, and the caller is expected to store it back into
        /// clientConfiguration.Language. Both error flags are only reported; neither stops the rest
        /// of the steps.
        /// </summary>
        private void SetupAndLoadLanguageTables(ref string languageName, out bool LangDataBaseError, out bool LangMissingError)
        {
            _languageStrings = new LanguageStrings(_languagesDBPath, _swDebugLogFile);

            // Defaults must go into the new LanguageStrings before the tables are loaded, or
            // strings missing from the database would have no fallback to register against.
            SetupAllDefaultTranslations();

            LanguageUtils lu = new LanguageUtils();
            lu.SetupLanguageTables(ref languageName, _languageStrings, out LangDataBaseError, out LangMissingError);

            SetAllLanguageStrings();

            LoadLanguageComboBox();
            SetLanguageIndex(languageName);
        }

        private void SetupAllDefaultTranslations()
        {
            AddDefaultGenericTranslationsAllApps();
            AddDefaultGenericTranslationsLWC();

            // Each of these throwaway instances is built with the shared _languageStrings only so
            // that it adds its own default entries. That includes a second CyviNo instance for
            // this form's strings.
            new CyviNo(_languageStrings).AddDefaultTranslations();
            new LWCAbout(_languageStrings).AddDefaultTranslations();
            new UserDetails(_languageStrings).AddDefaultTranslations();
            new UserLogin(_languageStrings).AddDefaultTranslations();
            new DirectionFinderOffset(_languageStrings).AddDefaultTranslations();
            new SystemStatus(_languageStrings).AddDefaultTranslations();
            new SelectDateRange(_languageStrings).AddDefaultTranslations();
            new NetworkSettingsDialog(_languageStrings).AddDefaultTranslations();
            new MappingDialog(_languageStrings).AddDefaultTranslations();
        }

        private void SetAllLanguageStrings()
        {
            SetLanguageStrings();
            SetGenericLanguageStrings();
        }

        /// <summary>
        /// Rebuilds the language list from _languageStrings._languageNames. With no names at all,
        /// it shows a single disabled "Default" entry already selected. Otherwise it lists the
        /// names in order and leaves nothing selected until SetLanguageIndex runs.
        /// </summary>
        private void LoadLanguageComboBox()
        {
            LanguageComboBox.Items.Clear();
            // Clearing the items alone does not pin the selection, so it is reset to -1 to make
            // the "no selection" starting state explicit.
            LanguageComboBox.SelectedIndex = -1;

            if (_languageStrings._languageNames.Count == 0)
            {
                LanguageComboBox.Items.Add("Default");
                LanguageComboBox.Enabled = false;
                LanguageComboBox.SelectedIndex = 0;
            }
            else
            {
                for (int i = 0; i < _languageStrings._languageNames.Count; i++)
                {
                    LanguageComboBox.Items.Add(_languageStrings._languageNames[i]);
                }

                LanguageComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Selects the first combo entry whose text matches languageName, ignoring case under the
        /// invariant culture; "english" and "English" both match. If the name list is empty it does
        /// nothing, since the lone "Default" entry is already selected. If no entry matches, it
        /// logs that and leaves the selection at -1 after a reload.
        /// </summary>
        private void SetLanguageIndex(string languageName)
        {
            if (_languageStrings._languageNames.Count > 0)
            {
                for (int i = 0; i < LanguageComboBox.Items.Count; i++)
                {
                    if (languageName.Equals(LanguageComboBox.Items[i].ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        LanguageComboBox.SelectedIndex = i;
                        return;
                    }
                }

                // if we get here we could not find language in combobox.
                _swDebugLogFile.Write("Language name not found in ComboboxSetting Language", (ushort)EventType.EventDetail.General);
            }
        }

        /// <summary>
        /// Align this client to the centre of the screen
        /// </summary>
        public void AlignMeCentreScreen()
        {
            // Uses the working area of the screen the form is mostly on, so taskbars are excluded
            // and multi-monitor setups centre on the current screen.
            Screen screen = Screen.FromControl(this);

            // Integer division: with a working area top of 0 and height of 1040 and a form height
            // of 600, Top = 0 + 520 - 300 = 220.
            Top = screen.WorkingArea.Top + screen.WorkingArea.Height / 2 - Height / 2;
            Left = screen.WorkingArea.Left + screen.WorkingArea.Width / 2 - Width / 2;
        }

        /// <summary>
        /// Rebuilds the language database from resources, then reloads all tables and labels. If
        /// CreateNew fails, the cursor is restored and the method returns before any reload, so the
        /// current tables stay in use.
        /// </summary>
        private void CreateLanguageDatabaseButton_Click(object sender, EventArgs e)
        {
            // Create new language
            string languageName = clientConfiguration.Language;
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Lets the message loop run once so the wait cursor actually appears before the
            // possibly long CreateNew call blocks the UI thread.
            Application.DoEvents();
            // Create new language database from resources
            if (!_languageStrings.CreateNew())
            {
                Cursor.Current = currentCursor;
                MessageBox.Show("Language Database write Error");
                return;
            }

            Cursor.Current = currentCursor;

            bool LDBError, LMError;

            // languageName starts as the configured language and may come back corrected by
            // SetupLanguageTables.
            SetupAndLoadLanguageTables(ref languageName, out LDBError, out LMError);

            LanguageUtils lu = new LanguageUtils();
            lu.ShowLanguageLoadErrorMessages(LDBError, LMError, clientConfiguration.Language);

            // Storing the returned name keeps the configuration consistent with what the combo box
            // now shows.
            clientConfiguration.Language = languageName;
            SetLabels();

            MessageBox.Show("Done", "Creating Language Database");
        }

        private void CheckLanguageDatabaseButton_Click(object sender, EventArgs e)
        {
            LanguageUtils lu = new LanguageUtils();
            lu.CheckLanguageDatabase(_languageStrings);
        }

        /// <summary>
        /// Imports a language into the database at _languagesDBPath and then reloads all tables.
        /// ImportLanguage returns nothing that is checked here, so the reload runs whether or not
        /// anything was imported.
        /// </summary>
        private void ImportLanguageButton_Click(object sender, EventArgs e)
        {
            string languageName = clientConfiguration.Language;

            LanguageUtils lu = new LanguageUtils();
            lu.ImportLanguage(_languagesDBPath, _swDebugLogFile);

            bool LDBError, LMError;

            SetupAndLoadLanguageTables(ref languageName, out LDBError, out LMError);

            lu.ShowLanguageLoadErrorMessages(LDBError, LMError, clientConfiguration.Language);

            clientConfiguration.Language = languageName;
            SetLabels();
        }

        /// <summary>
        /// Opens the mapping dialog while map checking is switched off, so checks don't run against
        /// a map the dialog may be changing. On OK, the dialog's choices go into
        /// clientConfiguration and the _mapping* fields. Otherwise the saved values are reapplied
        /// to _mapping so it matches the stored settings. Settings are written in both cases, and
        /// map checking is turned back on at the end.
        /// </summary>
        private void FileMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mapCheckingEnabled = false;
            PositionNotSamplingLabel();
            FlashMapPictureBox.Invalidate();

            // The final argument is true for any DistanceUnitIndex other than 0, the same split
            // SetRangeUpdateButton uses between KmToDamInt and MilesToDamInt.
            MappingDialog mappingDialog = new MappingDialog(_languageStrings, this,
                _mapping, btdConfiguration.latitude, btdConfiguration.longitude, btdConfiguration.dRange,
                clientConfiguration.Language, clientConfiguration.MapLanguageCode, clientConfiguration.MapType,
                _allowCoordinateFullStops, clientConfiguration.DistanceUnitIndex != 0);
            if (mappingDialog.ShowDialog() == DialogResult.OK)
            {
                clientConfiguration.DownloadMaps = mappingDialog.DownloadMaps;
                clientConfiguration.MapLanguageCode = mappingDialog.LanguageCode;
                clientConfiguration.MapType = mappingDialog.MapType;
                _mappingZoomIncrement = mappingDialog.ZoomIncrement;
                _mappingRegionCode = mappingDialog.RegionCode;
                _mappingGoogleServerURL = mappingDialog.GoogleServerURL;
            }
            else
            {
                _mapping.DownloadMaps = clientConfiguration.DownloadMaps;
                _mapping.ZoomIncrement = _mappingZoomIncrement;
                _mapping.RegionCode = _mappingRegionCode;
                _mapping.GoogleServerURL = _mappingGoogleServerURL;
            }

            WriteSettingsXML();

            mappingDialog.Dispose();
            mappingDialog = null;

            FlashMapPictureBox.Invalidate();
            _mapCheckingEnabled = true;
            PositionNotSamplingLabel();
        }

        /// <summary>
        /// Toggles replay. Stopping clears both replay flags, empties _readQ and the flash history,
        /// and restores the button and label. Starting builds a start time, requires it to be in
        /// the past, works out a stop time, and switches to the main tab. It then sets
        /// ReadingReplayData and sends a READ request; ReplayingData stays false until data
        /// arrives.
        /// </summary>
        private void ReplayButton_Click(object sender, EventArgs e)
        {
            if (ReadingReplayData || ReplayingData)
            {
                // Attempting to stop replay
                ReadingReplayData = false;
                ReplayingData = false;

                ReplayButton.Text = "Replay";
                ReplayTimeLabel.Text = "";
                ReplayTimeLabel.Visible = false;

                // Cancel any flashes in the read Q and stop plotting any flashes in the history.
                _readQ.Clear();
                flashProc.ClearFlashHistory();
            }
            else
            {
                // Start replay

                // Check start is in the past
                System.DateTime start = new DateTime(ReplayStartDateTimePicker.Value.Year, ReplayStartDateTimePicker.Value.Month,
                    ReplayStartDateTimePicker.Value.Day, ReplayStartDateTimePicker.Value.Hour,
                    ReplayStartDateTimePicker.Value.Minute, ReplayStartDateTimePicker.Value.Second);

                if (start >= System.DateTime.Now)
                {
                    MessageBox.Show(TranslateClientSettingsTab("futureDate"), GenericTranslate("Attention"));
                    return;
                }

                // Read the stop field. If checked and not midnight then use its value, otherwise stop at the end of the start day.
                System.DateTime stop;
                // Only the stop picker's time of day is used, placed on the start's date. A start
                // at 14:20 with a stop of 16:30 replays to 16:30 that day, while a stop of 00:00
                // or an unchecked picker replays to the following midnight.
                if (ReplayStopDateTimePicker.Checked)
                {
                    System.TimeSpan ReplayStopTime = new TimeSpan(ReplayStopDateTimePicker.Value.Hour, ReplayStopDateTimePicker.Value.Minute, ReplayStopDateTimePicker.Value.Second);
                    if (ReplayStopTime.Equals(TimeSpan.Zero))
                    {
                        // AddDays takes a double, so 1.0f is widened; the result is midnight at
                        // the end of the start day.
                        stop = start.Date.AddDays(1.0f);
                    }
                    else
                    {
                        stop = start.Date + ReplayStopTime;
                    }
                }
                else
                {
                    stop = start.Date.AddDays(1.0f);
                }

                // The stop is logged as time of day only; its date is either the start date or the
                // next midnight.
                _swDebugLogFile.Write("Replay from " + start.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " to "
                    + stop.ToString("HH:mm:ss", CultureInfo.InvariantCulture));

                MainTabControl.SelectedTab = MainTabPage;
                MainTabControl.SelectedTab.Focus();

                // Mode ready to start replay. Flags will be set once we have the flashes and lightning analysis data.
                ReadingReplayData = true;
                ReplayingData = false;
                ReplayTimeLabel.Text = "Waiting for data";
                ReplayTimeLabel.Visible = true;
                ReplayButton.Text = "Stop Replay";


                // Stop plotting any flashes in the history.
                flashProc.ClearFlashHistory();

                // Request the lightning analysis data
                _lWServer.SendMiscCommand("READ," + start.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                    + "," + stop.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));

            }
        }

        /// <summary>
        /// Returns the time the client should treat as "now". During replay it is the replay clock;
        /// otherwise it is either the BTD clock carried forward by elapsed PC time, or plain PC
        /// time. In replay mode each call changes state: ReplayCurrentTime is advanced and the
        /// reference PC time is reset.
        /// </summary>
        public DateTime PCTime()
        {
            DateTime PCTimeNow = DateTime.Now;

            if (ReplayingData)
            {
                // Converts from current time to replay time, taking account of speed up
                if (ReplayCurrentTime.Equals(default(DateTime)))
                {
                    // We don't have a ReplayStart time, so return PC time
                    return PCTimeNow;
                }
                else
                {
                    // Only the real time since the previous call is scaled. With a multiplier of
                    // 60 and 2 seconds elapsed, the replay clock moves 120 seconds. A multiplier
                    // of 0 freezes it.
                    TimeSpan PCDiff = PCTimeNow - ReplayPCTimeAtSetReplayCurrentTime;
                    ReplayCurrentTime = ReplayCurrentTime + TimeSpan.FromTicks(PCDiff.Ticks * ReplaySpeedMultiplier);
                    // Resetting the reference point makes the next call scale only the time after
                    // this one, so speed changes between calls take effect from that point on.
                    ReplayPCTimeAtSetReplayCurrentTime = PCTimeNow;
                }
                return ReplayCurrentTime;
            }
            else
            {
                if (_clientWorksOnBTDTime)
                {
                    // Keeps the BTD clock running between messages: a BTD time of 12:00:00
                    // received 5 seconds ago returns 12:00:05.
                    return LastBTDTimeMessageTime + (PCTimeNow - PCTimeAtLastBTDMessageTime);
                }
                else
                {
                    return PCTimeNow;
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both on the button being cleared and on the one being set. The
        /// Checked test means only the newly selected speed button writes ReplaySpeedMultiplier;
        /// the four handlers below follow the same pattern.
        /// </summary>
        private void ReplaySpeedx0RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReplaySpeedx0RadioButton.Checked)
            {
                ReplaySpeedMultiplier = 0;
            }
        }

        private void ReplaySpeedx1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReplaySpeedx1RadioButton.Checked)
            {
                ReplaySpeedMultiplier = 1;
            }
        }

        private void ReplaySpeedx10RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReplaySpeedx10RadioButton.Checked)
            {
                ReplaySpeedMultiplier = 10;
            }
        }

        private void ReplaySpeedx60RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReplaySpeedx60RadioButton.Checked)
            {
                ReplaySpeedMultiplier = 60;
            }
        }

        private void ReplaySpeedx600RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReplaySpeedx600RadioButton.Checked)
            {
                ReplaySpeedMultiplier = 600;
            }
        }

        /// <summary>
        /// Ctrl+Alt with 0, 1, 2, 3 or 4 selects replay speeds 0, 1, 10, 60 and 600 by checking the
        /// radio buttons. Their CheckedChanged handlers then set the multiplier.
        /// </summary>
        private void CyviNo_KeyDown(object sender, KeyEventArgs e)
        {
            // To allow changing of replay speed from other tabbed screens.
            if (e.Control && e.Alt)
            {
                if (e.KeyCode == Keys.D0)
                {
                    ReplaySpeedx0RadioButton.Checked = true;
                    // Suppressing the key press stops the digit from also being typed into
                    // whichever control has focus.
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.D1)
                {
                    ReplaySpeedx1RadioButton.Checked = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.D2)
                {
                    ReplaySpeedx10RadioButton.Checked = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.D3)
                {
                    ReplaySpeedx60RadioButton.Checked = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.D4)
                {
                    ReplaySpeedx600RadioButton.Checked = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Installs an updated language file; tables and labels are reloaded only if the install
        /// reports success. The three translated strings are passed in for the installer's prompts
        /// and error messages.
        /// </summary>
        private void HelpInstallUpdatedLanguageFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool LDBError, LMError;

            if (new LanguageUtils().InstallUpdatedLanguageFile(_languagesDBPath, _swDebugLogFile, GenericTranslate("InstallLanguage"), GenericTranslate("InvalidLanguageFile"), GenericTranslate("LanguageCopyError")))
            {
                string languageName = clientConfiguration.Language;

                SetupAndLoadLanguageTables(ref languageName, out LDBError, out LMError);

                new LanguageUtils().ShowLanguageLoadErrorMessages(LDBError, LMError, clientConfiguration.Language);

                clientConfiguration.Language = languageName;
                SetLabels();
            }
        }

        /// <summary>
        /// Reports a server command as failed once 10 seconds pass without it completing, for map
        /// coordinates and login details separately. Both timestamps are compared with
        /// DateTime.UtcNow, so they must be recorded in UTC.
        /// </summary>
        private void CheckServerCommandProgress()
        {
            // Check progress of and failed server commands
            if (_mapCoordsUpdating)
            {
                TimeSpan TimeSinceLastMapSent = DateTime.UtcNow - _mapCoordsLastSendTime;
                if (TimeSinceLastMapSent.TotalMilliseconds >= 10000.0)
                {
                    // The flag is cleared before the modal message box, so a call made while the
                    // box is open won't report the same command a second time.
                    _mapCoordsUpdating = false;
                    MessageBox.Show("Server command did not complete properly. Trying again may succeed.", "Waiting for Reply from Server",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UpdateStatusAdminTab();
                }
            }
            if (_loginDetailsUpdating)
            {
                TimeSpan TimeSinceLastLoginDetailsSent = DateTime.UtcNow - _loginDetailsLastSendTime;
                if (TimeSinceLastLoginDetailsSent.TotalMilliseconds >= 10000.0)
                {
                    _loginDetailsUpdating = false;
                    MessageBox.Show("Server command did not complete properly. Trying again may succeed.", "Waiting for Reply from Server",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UpdateStatusAdminTab();
                }
            }
        }

        /// <summary>
        /// Runs when leaving the client settings tab. If any save button is enabled, the user is
        /// asked to confirm discarding the changes, with No as the default. No starts
        /// ClientSettingsTabLeaveTimer so the tab is reselected once the switch completes; e.Cancel
        /// is never set. Yes reloads the controls from clientConfiguration and reselects the stored
        /// language.
        /// </summary>
        private void ClientSettingsTabPageValidating(object Sender, System.ComponentModel.CancelEventArgs e)
        {
            // programChange marks a switch made by code, which must not raise the unsaved-changes
            // prompt.
            if (programChange)
            {
                return;
            }
            if (ClientSettingsChanged())
            {
                if (MessageBox.Show(null, GenericTranslate("SettingsHaveNotBeenSaved") + Environment.NewLine +
                    GenericTranslate("ContinuingWillLoseChanges") + Environment.NewLine + GenericTranslate("AreYouSure"),
                    GenericTranslate("CancelEditDetails"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    ClientSettingsTabLeaveTimer.Enabled = true;
                }
                else
                {
                    SetClientControls();
                    SetLanguageIndex(clientConfiguration.Language);
                }
            }
        }

        /// <summary>
        /// A client setting counts as changed exactly when one of these five save buttons is
        /// enabled.
        /// </summary>
        private bool ClientSettingsChanged()
        {
            return SaveFlashDisplaySettingsButton.Enabled || AutoStartSaveButton.Enabled
                || SaveSounderSettingsButton.Enabled || SaveUnitsButton.Enabled || SaveLanguageButton.Enabled;
        }

        /// <summary>
        /// Same confirm-or-return flow as the client settings tab, but for the administrator tab;
        /// Yes reloads the controls through SetAdminControls.
        /// </summary>
        private void AdministratorTabPageValidating(object Sender, System.ComponentModel.CancelEventArgs e)
        {
            if (programChange)
            {
                return;
            }
            if (AdministratorTabChanged())
            {
                if (MessageBox.Show(null, GenericTranslate("SettingsHaveNotBeenSaved") + Environment.NewLine +
                    GenericTranslate("ContinuingWillLoseChanges") + Environment.NewLine + GenericTranslate("AreYouSure"),
                    GenericTranslate("CancelEditDetails"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    AdministratorTabLeaveTimer.Enabled = true;
                }
                else
                {
                    SetAdminControls();
                }
            }
        }

        /// <summary>
        /// An administrator setting counts as changed exactly when one of these five update buttons
        /// is enabled.
        /// </summary>
        private bool AdministratorTabChanged()
        {
            return UpdateRangeButton.Enabled || UpdateRelayOptionsButton.Enabled
                || UpdateFlashWarningButton.Enabled || UpdateSiteCorrectionButton.Enabled || UpdateMapSettingsButton.Enabled;
        }

        /// <summary>
        /// The timer disables itself first so it fires only once per refused tab change, then puts
        /// the user back on the client settings tab.
        /// </summary>
        private void ClientSettingsTabLeaveTimer_Tick(object sender, EventArgs e)
        {
            ClientSettingsTabLeaveTimer.Enabled = false;
            MainTabControl.SelectedTab = ClientSettingsTabPage;
            ClientSettingsTabPage.Focus();
        }

        /// <summary>
        /// Enables the range update button when any of the three range controls differs from
        /// btdConfiguration after converting from the displayed unit. KmToDamInt is used when
        /// DistanceUnitIndex is 0 and MilesToDamInt otherwise. The cast to int drops any fractional
        /// part of the control value before conversion.
        /// </summary>
        private void SetRangeUpdateButton()
        {
            if (programChange)
            {
                return;
            }
            if (clientConfiguration.DistanceUnitIndex == 0)
            {
                if ((btdConfiguration.ohRange != KmToDamInt((int)OverheadRangeNumericUpDown.Value))
                    || (btdConfiguration.vRange != KmToDamInt((int)VicinityRangeNumericUpDown.Value))
                    || (btdConfiguration.dRange != KmToDamInt((int)DistantRangeNumericUpDown.Value)))
                {
                    UpdateRangeButton.Enabled = true;
                }
                else
                {
                    UpdateRangeButton.Enabled = false;
                }
            }
            else
            {
                if ((btdConfiguration.ohRange != MilesToDamInt((int)OverheadRangeNumericUpDown.Value))
                    || (btdConfiguration.vRange != MilesToDamInt((int)VicinityRangeNumericUpDown.Value))
                    || (btdConfiguration.dRange != MilesToDamInt((int)DistantRangeNumericUpDown.Value)))
                {
                    UpdateRangeButton.Enabled = true;
                }
                else
                {
                    UpdateRangeButton.Enabled = false;
                }
            }
        }

        private void SetRelaySettingsUpdateButton()
        {
            if (programChange)
            {
                return;
            }
            // Several stored periods are divided by 60 before comparing with their controls, so a
            // stored 900 matches a control showing 15. The relay mode is matched through
            // RelayMode1RadioButton alone: relayMode 1 must go with that button checked.
            if ((RelayMode1RadioButton.Checked != (btdConfiguration.relayMode == 1))
                || (WarningActiveOnTimeNumericUpDown.Value != btdConfiguration.mode1WarningActiveOn)
                || (WarningActiveOffTimeNumericUpDown.Value != btdConfiguration.mode1WarningActiveOff)
                || (WarningPersPeriodNumericUpDown.Value != (btdConfiguration.mode1WarningPersPeriod / 60))
                || (AlertActiveOnTimeNumericUpDown.Value != btdConfiguration.mode1AlertActiveOn)
                || (AlertActiveOffTimeNumericUpDown.Value != btdConfiguration.mode1AlertActiveOff)
                || (AlertPersPeriodNumericUpDown.Value != (btdConfiguration.mode1AlertPersPeriod / 60))
                || (CancellationOpLimitNumericUpDown.Value != btdConfiguration.cancellationOpLimit)
                || (WarningPersPeriodMode2NumericUpDown.Value != (btdConfiguration.mode2WarningPersPeriod / 60))
                || (AlertPersPeriodMode2NumericUpDown.Value != (btdConfiguration.mode2AlertPersPeriod / 60))
                || (RelaySilenceTimeFromDateTimePicker.Value != btdConfiguration.relayInactiveStartTime)
                || (RelaySilenceTimeToDateTimePicker.Value != btdConfiguration.relayInactiveStopTime)
                || (SelfTestOnTimeNumericUpDown.Value != (btdConfiguration.selfTestRelayOnTime / 60))
                || (SelfTestOffTimeNumericUpDown.Value != (btdConfiguration.selfTestRelayOffTime / 60))
                )
            {
                UpdateRelayOptionsButton.Enabled = true;
            }
            else
            {
                UpdateRelayOptionsButton.Enabled = false;
            }
        }

        private void WarningActiveOnTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Each ValueChanged handler in this group only re-runs the relay comparison; no values
            // are saved until the update button is used.
            SetRelaySettingsUpdateButton();
        }

        private void WarningActiveOffTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void WarningPersPeriodNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void AlertActiveOnTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void AlertActiveOffTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void AlertPersPeriodNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void CancellationOpLimitNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void WarningPersPeriodMode2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void AlertPersPeriodMode2NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void RelaySilenceTimeFromDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void RelaySilenceTimeToDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void SelfTestOnTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void SelfTestOffTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetRelaySettingsUpdateButton();
        }

        private void SetFlashWarningUpdateButton()
        {
            if (programChange)
            {
                return;
            }
            // The combo indexes map differently. For vicinity the index is one less than the
            // stored count, so a count of 1 means index 0. For distant the index equals the count,
            // so 2 means index 2. The delay is compared in sixtieths, so 900 matches a control
            // showing 15.
            if ((VicinityWarningFlashesComboBox.SelectedIndex != (btdConfiguration.vicinFlashPerWarning - 1))
                || (DistantWarningFlashesComboBox.SelectedIndex != btdConfiguration.distFlashPerWarning)
                || (FlashWarningDelayNumericUpDown.Value != (btdConfiguration.warningDelayPeriod / 60)))
            {
                UpdateFlashWarningButton.Enabled = true;
            }
            else
            {
                UpdateFlashWarningButton.Enabled = false;
            }
        }

        private void VicinityWarningFlashesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFlashWarningUpdateButton();
        }

        private void DistantWarningFlashesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFlashWarningUpdateButton();
        }

        private void FlashWarningDelayNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetFlashWarningUpdateButton();
        }

        /// <summary>
        /// In calculate mode the button is enabled as soon as either distance box has text; the
        /// values are not checked here. In set mode the button is enabled when the text differs
        /// from the stored factor written with four decimals. A factor of 1.0 shows as "1.0000", so
        /// typing "1" still counts as a change.
        /// </summary>
        private void SetSCFUpdateButton()
        {
            if (programChange)
            {
                return;
            }
            if (SCFCalculateRadioButton.Checked)
            {
                if ((SCFActualDistanceTextBox.Text != "") || (SCFReportedDistanceTextBox.Text != ""))
                {
                    UpdateSiteCorrectionButton.Enabled = true;
                }
                else
                {
                    UpdateSiteCorrectionButton.Enabled = false;
                }
            }
            else
            {
                if (SCFValueTextBox.Text != btdConfiguration.siteCorrection.ToString("0.0000", CultureInfo.InvariantCulture))
                {
                    UpdateSiteCorrectionButton.Enabled = true;
                }
                else
                {
                    UpdateSiteCorrectionButton.Enabled = false;
                }
            }
        }

        private void SCFActualDistanceTextBox_TextChanged(object sender, EventArgs e)
        {
            SetSCFUpdateButton();
        }

        private void SCFReportedDistanceTextBox_TextChanged(object sender, EventArgs e)
        {
            SetSCFUpdateButton();
        }

        private void SetMapSettingsUpdateButton()
        {
            if (programChange)
            {
                return;
            }
            // Uses the default, culture-dependent ToString, so the text must match that exact
            // rendering for the button to stay disabled.
            if ((LatitudeTextBox.Text != btdConfiguration.latitude.ToString())
                || (LongitudeTextBox.Text != btdConfiguration.longitude.ToString()))
            {
                UpdateMapSettingsButton.Enabled = true;
            }
            else
            {
                UpdateMapSettingsButton.Enabled = false;
            }
        }

        private void LatitudeTextBox_TextChanged(object sender, EventArgs e)
        {
            SetMapSettingsUpdateButton();
        }

        private void LongitudeTextBox_TextChanged(object sender, EventArgs e)
        {
            SetMapSettingsUpdateButton();
        }

        /// <summary>
        /// Disables itself so it fires once, then returns the user to the administrator tab after a
        /// refused tab change.
        /// </summary>
        private void AdministratorTabLeaveTimer_Tick(object sender, EventArgs e)
        {
            AdministratorTabLeaveTimer.Enabled = false;
            MainTabControl.SelectedTab = AdministratorTabPage;
            AdministratorTabPage.Focus();
        }

        /// <summary>
        /// Asks for confirmation with Cancel as the default button; only OK continues to
        /// BTDSeqResetBTD.
        /// </summary>
        private void ResetBTDButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(GenericTranslate("AreYouSure"), "Reset BTD", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            BTDSeqResetBTD();
        }
        /// <summary>
        /// Switches the site correction panel to calculate mode, enabling the two distance boxes
        /// and disabling the direct value box. The value box is reset to the stored factor and both
        /// distance boxes are cleared. These Text changes run SetSCFUpdateButton through the
        /// TextChanged handlers.
        /// </summary>
        private void SCFCalculateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SCFActualDistanceLabel.Enabled = true;
            SCFActualDistanceTextBox.Enabled = true;
            SCFReportedDistanceLabel.Enabled = true;
            SCFReportedDistanceTextBox.Enabled = true;
            SCFValueLabel.Enabled = false;
            SCFValueTextBox.Enabled = false;
            SCFValueTextBox.Text = btdConfiguration.siteCorrection.ToString("0.0000", CultureInfo.InvariantCulture);
            SCFActualDistanceTextBox.Text = "";
            SCFReportedDistanceTextBox.Text = "";
            SetLabels();
        }

        /// <summary>
        /// The opposite of calculate mode: only the direct value box is editable. The same reset of
        /// the value box and clearing of the distance boxes is applied.
        /// </summary>
        private void SCFSetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SCFActualDistanceLabel.Enabled = false;
            SCFActualDistanceTextBox.Enabled = false;
            SCFReportedDistanceLabel.Enabled = false;
            SCFReportedDistanceTextBox.Enabled = false;
            SCFValueLabel.Enabled = true;
            SCFValueTextBox.Enabled = true;
            SCFValueTextBox.Text = btdConfiguration.siteCorrection.ToString("0.0000", CultureInfo.InvariantCulture);
            SCFActualDistanceTextBox.Text = "";
            SCFReportedDistanceTextBox.Text = "";
            SetLabels();
        }
        private void SCFValueTextBox_TextChanged(object sender, EventArgs e)
        {
            SetSCFUpdateButton();
        }

        /// <summary>
        /// Same confirmation as ResetBTDButton_Click, then runs BTDSeqResetToFactoryDefaults
        /// instead.
        /// </summary>
        private void ResetEEPromToFactoryDefaults_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(GenericTranslate("AreYouSure"), "Reset BTD", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            BTDSeqResetToFactoryDefaults();
        }

        /// <summary>
        /// Fills the struct passed by ref with a full set of default BTD values, overwriting every
        /// field assigned here. These defaults line up with the editing controls as described
        /// above. vicinFlashPerWarning 1 and distFlashPerWarning 2 select combo indexes 0 and 2,
        /// 900-second periods show as 15, and siteCorrection 1.0 shows as "1.0000".
        /// </summary>
        private void InitBTDConfig(ref BTDInfoStruct btdDefaultConfiguration)
        {
            btdDefaultConfiguration.ohRange = 800;
            btdDefaultConfiguration.vRange = 1600;
            btdDefaultConfiguration.dRange = 3500;
            btdDefaultConfiguration.latitude = 51.485836;
            btdDefaultConfiguration.longitude = -2.756419;
            btdDefaultConfiguration.pSnrSens = 5;
            btdDefaultConfiguration.sSnrSens = 5;
            btdDefaultConfiguration.PSRatioSens = 5;
            btdDefaultConfiguration.chargedRainSens = 5;
            btdDefaultConfiguration.elecFieldSens = 5;
            btdDefaultConfiguration.dfSens = 5;
            btdDefaultConfiguration.vicinFlashPerWarning = 1;
            btdDefaultConfiguration.distFlashPerWarning = 2;
            btdDefaultConfiguration.warningDelayPeriod = 900;
            btdDefaultConfiguration.selfTestRelayOnTime = 180;
            btdDefaultConfiguration.selfTestRelayOffTime = 180;
            btdDefaultConfiguration.relayMode = 1;
            btdDefaultConfiguration.mode1WarningActiveOn = 30;
            btdDefaultConfiguration.mode1WarningActiveOff = 20;
            btdDefaultConfiguration.mode1WarningPersPeriod = 900;
            btdDefaultConfiguration.mode1AlertActiveOn = 30;
            btdDefaultConfiguration.mode1AlertActiveOff = 20;
            btdDefaultConfiguration.mode1AlertPersPeriod = 900;
            btdDefaultConfiguration.mode2WarningPersPeriod = 900;
            btdDefaultConfiguration.mode2AlertPersPeriod = 900;
            btdDefaultConfiguration.cancellationOpLimit = 15;
            // The relay inactive start and stop are set to the same value, so the from and to
            // pickers start out equal.
            btdDefaultConfiguration.relayInactiveStartTime = new DateTime(2000, 1, 1, 0, 0, 0);
            btdDefaultConfiguration.relayInactiveStopTime = new DateTime(2000, 1, 1, 0, 0, 0);
            btdDefaultConfiguration.sensorID = 1;
            btdDefaultConfiguration.adminPasswordHash = "";
            btdDefaultConfiguration.operatingMode = 10;
            btdDefaultConfiguration.siteCorrection = 1.0f;
        }

        /// <summary>
        /// Creates a UTF-8 ini file object for a fixed file name in the temp folder and flushes it;
        /// nothing else uses it.
        /// </summary>
        private void TempTestButton_Click(object sender, EventArgs e)
        {
            UTFIniFile utfIniFile = new UTFIniFile(Path.Combine(Path.GetTempPath(), "TestUTFIni.ini"), Encoding.UTF8);
            utfIniFile.Flush();
        }
    }
}
