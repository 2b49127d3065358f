using System;
using System.Globalization;
using System.IO;
using System.Media;
using System.Windows.Forms;
using CyviNo.Properties;
using BRATEVEL.BTD.Common;
using BRATEVEL.Common;

namespace CyviNo
{
    public partial class CyviNo : Form, IFormAlignment
    {
        // Alert state as last set through AlertActive
        private bool _AlertActive;
        // Warning state as last set through WarningActive
        private bool _WarningActive;
        // Plays the local sounder sounds; kept so the sound can be stopped
        private SoundPlayer _soundPlayer;
        // When the sound now playing was started
        private DateTime _soundStartTime;
        // Seconds a sounder sound is given before it is played again (while its warning or alert
        // lasts) or stopped (Mono's player otherwise runs on until stopped)
        private const int SoundRepeatSeconds = 5;
        // True from Export until the READ-END of the export request
        private bool _exportingData;

        /// <summary>
        /// The form's heartbeat, once a second: lamps, status strip, timeouts, snooze counts, log
        /// files, the map, replay, module info requests and the automatic administrator login.
        /// </summary>
        /// <param name="sender">The timer</param>
        /// <param name="e">Event parameters</param>
        private void OneSecondTimer_Tick(object sender, EventArgs e)
        {
            // Flashing lamps change between on and off on each tick.
            statusLampsToggle = !statusLampsToggle;

            BTDSeqCheckTimeOuts();
            CheckServerCommandProgress();
            CheckSnoozeTime();
            LogFileChecks();
            CheckNetworkDialog();
            CheckClearFlashCounts();
            // The map is checked regularly, so map settings changed or put back take effect.
            CheckMapFile();

            UpdateConnectionStatus();
            CheckSystemStatus(statusLampsToggle);
            CheckBTDOperatingMode();
            CheckAlertAndWarningStates(statusLampsToggle);
            // A sound played once (a sound choice being tried) is stopped after its time.
            if (!lastAlertSoundPlaying && !lastWarningSoundPlaying && ((DateTime.UtcNow - _soundStartTime).TotalSeconds >= SoundRepeatSeconds))
            {
                StopSound();
            }

            // The detector clock is worked out from the last time message and the PC time since.
            if (_btdConnected && !ReplayingData)
            {
                DateTime btdTimeNow = LastBTDTimeMessageTime + (DateTime.Now - PCTimeAtLastBTDMessageTime);
                BTDTimeLabel.Text = btdTimeNow.ToString("G", CultureInfo.CurrentCulture);
            }
            else
            {
                BTDTimeLabel.Text = TranslateAdministratorTab("setTimeInst");
            }

            ReplayFromReadQueue();

            // Module information is asked for one module at a time, the next once the reply is in.
            if ((AppState == AppStates.CONNECTED) && !nextModuleInfoReplyPending && (nextModuleInfoToGet < ModuleInfo.ModuleInfos.Length))
            {
                nextModuleInfoReplyPending = true;
                _lWServer.SendMiscCommand("GET-MODULE-INFO," + nextModuleInfoToGet.ToString(CultureInfo.InvariantCulture));
            }

            // The saved administrator login is sent once each time the server connection comes up.
            if (AppState == AppStates.CONNECTED)
            {
                if (AutoAdminPending)
                {
                    AutoAdminPending = false;
                    if (!adminEnabled)
                    {
                        AdminRequestUser = false;
                        pendingAdminHash = clientConfiguration.AdminPasswordHash;
                        _lWServer.SendMiscCommand("ADMIN-REQUEST" + "," + pendingAdminHash);
                    }
                }
            }
            else
            {
                AutoAdminPending = clientConfiguration.AutoAdministratorEnabled && (clientConfiguration.AdminPasswordHash != "");
            }
        }

        /// <summary>
        /// Shows the server and BTD connection states in the status strip and on the connection
        /// lamp (green connected, flashing yellow while searching, red when given up).
        /// </summary>
        private void UpdateConnectionStatus()
        {
            switch (AppState)
            {
                case AppStates.CONNECTED:
                    ServerConnectionStatusToolStripStatusLabel.Text = TranslateMainForm("connected");
                    ConnectionLightPictureBox.Image = Resources.LampGreenOn;
                    break;
                case AppStates.CONNECTING:
                    ServerConnectionStatusToolStripStatusLabel.Text = TranslateMainForm("searching");
                    ConnectionLightPictureBox.Image = statusLampsToggle ? Resources.LampYellowOn : Resources.LampGreyOn;
                    break;
                default:
                    ServerConnectionStatusToolStripStatusLabel.Text = TranslateMainForm("notConnected");
                    ConnectionLightPictureBox.Image = Resources.LampRedOn;
                    break;
            }

            if (_btdConnected && (AppState == AppStates.CONNECTED))
            {
                BTDConnectionStatusToolStripStatusLabel.Text = TranslateMainForm("connected");
            }
            else
            {
                BTDConnectionStatusToolStripStatusLabel.Text = TranslateMainForm("notConnected");
            }
        }

        /// <summary>
        /// Hands the replay lines whose time has come to the message handler. The first line with
        /// a time sets the replay clock, which then runs at the chosen replay speed.
        /// </summary>
        private void ReplayFromReadQueue()
        {
            if (!ReplayingData)
            {
                return;
            }

            while (_readQ.Count > 0)
            {
                string line = _readQ.Peek();
                DateTime lineTime;
                if (ReadLineTime(line, out lineTime))
                {
                    if (ReplayCurrentTime.Equals(default(DateTime)))
                    {
                        ReplayCurrentTime = lineTime;
                        ReplayPCTimeAtSetReplayCurrentTime = DateTime.Now;
                    }
                    if (lineTime > PCTime())
                    {
                        break;
                    }
                }
                // Lines without a time of their own are handled straight away.
                _readQ.Dequeue();
                MessageHandler(line);
            }

            if (!ReplayCurrentTime.Equals(default(DateTime)))
            {
                // The label has room beside the speed buttons for the time of day only.
                ReplayTimeLabel.Text = PCTime().ToLongTimeString();
            }
        }

        /// <summary>
        /// Time of a stored server frame: its first date and time field pair (fields 2 and 3 of
        /// FDATA:, NFDATA: and STATUS:, 4 and 5 of WARNING:).
        /// </summary>
        /// <returns>False when the line has no such time</returns>
        private static bool ReadLineTime(string line, out DateTime lineTime)
        {
            string[] fields = line.Split(',');
            for (int i = 1; i < fields.Length - 1; i++)
            {
                if (DateTime.TryParseExact(fields[i] + fields[i + 1], "yyyy-MM-ddHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out lineTime))
                {
                    return true;
                }
            }
            lineTime = default(DateTime);
            return false;
        }

        /// <summary>
        /// Brings the warning and alert lamps and sounders up to date, redraws the flash map in
        /// their colours and jumps to the front when something new has happened.
        /// </summary>
        /// <param name="LampToggle">Lamp flash phase</param>
        private void CheckAlertAndWarningStates(bool LampToggle)
        {
            CheckWarningState(LampToggle);
            CheckAlertState(LampToggle);
            FlashMapPictureBox.Invalidate();
            CheckBringToFront();
        }

        /// <summary>
        /// Warning lamp: flashing yellow while active, steady yellow while active and snoozed, grey
        /// otherwise (green when snoozed with no warning if the debug option asks for it). The
        /// local warning sound repeats while active, enabled and not snoozed, unless the alert
        /// sound is playing.
        /// </summary>
        /// <param name="LampToggle">Lamp flash phase</param>
        private void CheckWarningState(bool LampToggle)
        {
            if (WarningActive)
            {
                WarningLightPictureBox.Image = (LampToggle || WarningSnooze) ? Resources.LampYellowOn : Resources.LampGreyOn;
            }
            else if (WarningSnooze && GreenIfSnoozeWhenNoAlarmButton.Checked)
            {
                WarningLightPictureBox.Image = Resources.LampGreenOn;
            }
            else
            {
                WarningLightPictureBox.Image = Resources.LampGreyOn;
            }

            if (WarningActive && clientConfiguration.LocalWarningEnabled && !WarningSnooze && !lastAlertSoundPlaying)
            {
                if (!lastWarningSoundPlaying || ((DateTime.UtcNow - previousWarningSoundDateTime).TotalSeconds >= SoundRepeatSeconds))
                {
                    StartSound(clientConfiguration.LocalWarningSoundIndex);
                    lastWarningSoundPlaying = true;
                    previousWarningSoundDateTime = DateTime.UtcNow;
                }
            }
            else if (lastWarningSoundPlaying)
            {
                lastWarningSoundPlaying = false;
                // The player is shared, so it is left alone while it plays the alert sound.
                if (!lastAlertSoundPlaying)
                {
                    StopSound();
                }
            }
        }

        /// <summary>
        /// Alert lamp: flashing red while active, steady red while active and snoozed, grey
        /// otherwise (green when snoozed with no alert if the debug option asks for it). The local
        /// alert sound repeats while active, enabled and not snoozed, in place of the warning
        /// sound.
        /// </summary>
        /// <param name="LampToggle">Lamp flash phase</param>
        private void CheckAlertState(bool LampToggle)
        {
            if (AlertActive)
            {
                AlertLightPictureBox.Image = (LampToggle || AlertSnooze) ? Resources.LampRedOn : Resources.LampGreyOn;
            }
            else if (AlertSnooze && GreenIfSnoozeWhenNoAlarmButton.Checked)
            {
                AlertLightPictureBox.Image = Resources.LampGreenOn;
            }
            else
            {
                AlertLightPictureBox.Image = Resources.LampGreyOn;
            }

            if (AlertActive && clientConfiguration.LocalAlertEnabled && !AlertSnooze)
            {
                if (!lastAlertSoundPlaying || ((DateTime.UtcNow - previousAlertSoundDateTime).TotalSeconds >= SoundRepeatSeconds))
                {
                    StartSound(clientConfiguration.LocalAlertSoundIndex);
                    lastAlertSoundPlaying = true;
                    lastWarningSoundPlaying = false;
                    previousAlertSoundDateTime = DateTime.UtcNow;
                }
            }
            else if (lastAlertSoundPlaying)
            {
                lastAlertSoundPlaying = false;
                StopSound();
            }
        }

        /// <summary>
        /// Plays a local sounder sound once (index as in the sound combo boxes). A repeating
        /// warning or alert sound stops; the next state check starts it again.
        /// </summary>
        /// <param name="soundIndex">0 Thunder, 1 Alarm Beep, 2 Alarm Short, 3 Alarm Siren</param>
        private void PlaySound(int soundIndex)
        {
            lastAlertSoundPlaying = false;
            lastWarningSoundPlaying = false;
            StartSound(soundIndex);
        }

        /// <summary>
        /// Starts a sounder sound from the resources, in place of any sound playing.
        /// </summary>
        private void StartSound(int soundIndex)
        {
            Stream sound;
            switch (soundIndex)
            {
                case 0:
                    sound = Resources.SoundThunder;
                    break;
                case 1:
                    sound = Resources.SoundAlarmBeep;
                    break;
                case 2:
                    sound = Resources.SoundAlarmShort;
                    break;
                case 3:
                    sound = Resources.SoundAlarmSiren;
                    break;
                default:
                    return;
            }

            StopSound();
            try
            {
                _soundPlayer = new SoundPlayer(sound);
                _soundStartTime = DateTime.UtcNow;
                _soundPlayer.Play();
            }
            catch (Exception ex)
            {
                _swDebugLogFile.Write("Unable to play sound " + soundIndex.ToString(), ex, (ushort)EventType.EventDetail.Error);
            }
        }

        /// <summary>
        /// Stops the sound playing, if any.
        /// </summary>
        private void StopSound()
        {
            if (_soundPlayer != null)
            {
                _soundPlayer.Stop();
                _soundPlayer.Dispose();
                _soundPlayer = null;
            }
        }

        /// <summary>
        /// Brings the window to the front (restoring it if minimised) when an alert or warning
        /// starts, or a server connection, BTD connection or BTD fault appears, if Jump to Front
        /// is enabled.
        /// </summary>
        private void CheckBringToFront()
        {
            // Init records the states at startup once everything it reads exists.
            if (!_isLoaded)
            {
                return;
            }

            bool newEvent = (AlertActive && !PopupLastAlertActive)
                || (WarningActive && !PopupLastWarningActive)
                || (LWServerConnectionFault() && !PopupLastLWServerConnectionFault)
                || (BTDConnectionFault() && !PopupLastBTDConnectionFault)
                || (BTDFaultToReport() && !PopupLastBTDFault);

            SetBringToFrontCurrentState();

            if (!newEvent || !clientConfiguration.JumpToFrontEnabled)
            {
                return;
            }

            if (WindowState == FormWindowState.Minimized)
            {
                switch (BringToFrontState)
                {
                    case BringToFrontStates.Previous:
                        WindowState = MinimisedFromNormal ? FormWindowState.Normal : FormWindowState.Maximized;
                        break;
                    case BringToFrontStates.Normal:
                        WindowState = FormWindowState.Normal;
                        break;
                    default:
                        WindowState = FormWindowState.Maximized;
                        break;
                }
            }
            // Topmost for a moment, so the window comes over other applications.
            TopMost = true;
            TopMost = false;
            Activate();
        }

        /// <summary>
        /// Records the states CheckBringToFront compares against, so only later changes bring the
        /// window to the front.
        /// </summary>
        private void SetBringToFrontCurrentState()
        {
            PopupLastAlertActive = AlertActive;
            PopupLastWarningActive = WarningActive;
            PopupLastLWServerConnectionFault = LWServerConnectionFault();
            PopupLastBTDConnectionFault = BTDConnectionFault();
            PopupLastBTDFault = BTDFaultToReport();
        }

        private bool LWServerConnectionFault()
        {
            return AppState != AppStates.CONNECTED;
        }

        private bool BTDConnectionFault()
        {
            return (AppState == AppStates.CONNECTED) && !BTDConnected;
        }

        /// <summary>
        /// A BTD fault counts only once a good status has come in.
        /// </summary>
        private bool BTDFaultToReport()
        {
            return BTDConnected && !NotificationStartupDelay() && BTDHasFault();
        }

        /// <summary>
        /// Greys out the administrator tab settings while a command that changes them is in
        /// progress: BTD commands while a sequence runs, the map position while it is being
        /// set, the password while it is being changed.
        /// </summary>
        private void UpdateStatusAdminTab()
        {
            bool btdIdle = BTDSeqIsIdle();

            RangesSettingsGroupBox.Enabled = btdIdle;
            FlashWarningSettingsGroupBox.Enabled = btdIdle;
            RelaySettingsGroupBox.Enabled = btdIdle;
            SiteCorrectionFactorGroupBox.Enabled = btdIdle;
            OperatingModeGroupBox.Enabled = btdIdle;
            BTDTimeGroupBox.Enabled = btdIdle;
            RelayTestGroupBox.Enabled = btdIdle;
            ResetDefaultsGroupBox.Enabled = btdIdle;
            DirectionFinderOffsetSetButton.Enabled = btdIdle;
            FTUTestButton.Enabled = btdIdle;

            MapGroupBox.Enabled = !_mapCoordsUpdating;
            AdministratorSettingsGroupBox.Enabled = !_loginDetailsUpdating;
        }

        /// <summary>
        /// The direction finder offset can be set, and flashes without a direction are counted,
        /// only when the BTD has a direction finder fitted.
        /// </summary>
        private void UpdateStatusDF()
        {
            bool dfFitted = btdConfiguration.dfFitted;

            DirectionFinderOffsetGroupBox.Enabled = dfFitted;
            NoDirectionLabel.Visible = dfFitted;
            NoDirectionOverheadLabel.Visible = dfFitted;
            NoDirectionVicinityLabel.Visible = dfFitted;
            NoDirectionDistantLabel.Visible = dfFitted;
        }

        /// <summary>
        /// Enables the relay settings of the given relay operation mode (1 or 2) and disables
        /// those of the other.
        /// </summary>
        /// <param name="relayMode">Relay operation mode</param>
        private void UpdateStatusRelayMode(int relayMode)
        {
            bool mode1 = (relayMode == 1);

            WarningActiveOnTimeNumericUpDown.Enabled = mode1;
            WarningActiveOffTimeNumericUpDown.Enabled = mode1;
            WarningPersPeriodNumericUpDown.Enabled = mode1;
            AlertActiveOnTimeNumericUpDown.Enabled = mode1;
            AlertActiveOffTimeNumericUpDown.Enabled = mode1;
            AlertPersPeriodNumericUpDown.Enabled = mode1;
            CancellationOpLimitNumericUpDown.Enabled = mode1;

            WarningPersPeriodMode2NumericUpDown.Enabled = !mode1;
            AlertPersPeriodMode2NumericUpDown.Enabled = !mode1;
        }

        /// <summary>
        /// Shows whether the BTD is sampling (operating mode 1): the NOT SAMPLING banner over the
        /// flash map, the start and stop buttons, the FTU test banner and progress bar (which the
        /// FTU test sequence steps), and the admin tab status.
        /// </summary>
        private void CheckBTDOperatingMode()
        {
            bool sampling = (btdConfiguration.operatingMode == 1);

            NotSamplingLabel.Visible = BTDConnected && !sampling;
            FTUTestLabel.Visible = _fTUTestMode;
            progressBarFTUTest.Visible = _fTUTestMode;
            StartBTDSamplingButton.Enabled = !sampling;
            StopBTDSamplingButton.Enabled = sampling;

            UpdateStatusAdminTab();
        }

        /// <summary>
        /// Sends an administrator password change; the server answers PASSWORD-ACCEPT or
        /// PASSWORD-REJECT, or CheckServerCommandProgress times it out.
        /// </summary>
        /// <param name="oldHash">Hash of the current password</param>
        /// <param name="newHash">Hash of the new password</param>
        private void SendPassword(string oldHash, string newHash)
        {
            _loginDetailsUpdating = true;
            _loginDetailsLastSendTime = DateTime.UtcNow;
            UpdateStatusAdminTab();

            _lWServer.SendMiscCommand("PASSWORD-CHANGE," + oldHash + "," + newHash);
        }

        /// <summary>
        /// Takes one line of a READ reply: queued for replay while replay data is being read, or
        /// for the file while an export is running.
        /// </summary>
        /// <param name="Message">The line, without the READ, prefix</param>
        private void AddRead(string Message)
        {
            if (ReadingReplayData)
            {
                _readQ.Enqueue(Message);
            }
            else if (_exportingData)
            {
                _readQ.Enqueue(Message);
                if (ExportProgressBar.Value < ExportProgressBar.Maximum)
                {
                    ExportProgressBar.Value++;
                }
            }
        }

        /// <summary>
        /// At the end of an export, asks where to save the lines read and writes them, one a line.
        /// </summary>
        private void SaveFile()
        {
            if (!_exportingData)
            {
                _readQ.Clear();
                return;
            }
            _exportingData = false;
            ExportProgressBar.Value = ExportProgressBar.Maximum;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "csv Files (*.csv)|*.csv|txt Files (*.txt)|*.txt";
            dlg.OverwritePrompt = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                saveFilePath = dlg.FileName;
                try
                {
                    File.WriteAllLines(saveFilePath, _readQ);
                    MessageBox.Show(TranslateClientSettingsTab("exportComplete") + saveFilePath, GenericTranslate("Attention"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, GenericTranslate("Attention"));
                }
            }
            dlg.Dispose();

            _readQ.Clear();
            ExportProgressBar.Value = 0;
        }

        /// <summary>
        /// Asks the server for the stored BTD data of a chosen date range; the lines come back as
        /// READ frames and are saved to a file at READ-END.
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">Event parameters</param>
        private void ExportDataButton_Click(object sender, EventArgs e)
        {
            if (AppState != AppStates.CONNECTED)
            {
                MessageBox.Show(TranslateMainForm("notConnected"), GenericTranslate("Attention"));
                return;
            }

            SelectDateRange d = new SelectDateRange(_languageStrings, this, StartTimeSelectDateTimePicker.Value.Date);
            if (d.ShowDialog() != DialogResult.OK)
            {
                d.Dispose();
                return;
            }
            DateTime start = d.StartDateTime;
            DateTime stop = d.StopDateTime;
            d.Dispose();

            if (start >= DateTime.Now)
            {
                MessageBox.Show(TranslateClientSettingsTab("futureDate"), GenericTranslate("Attention"));
                return;
            }

            _readQ.Clear();
            _exportingData = true;
            ExportProgressBar.Value = 0;

            _lWServer.SendMiscCommand("READ," + start.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                + "," + stop.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the BTD clock to the time of this machine.
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">Event parameters</param>
        private void SetBTDTimeButton_Click(object sender, EventArgs e)
        {
            BTDSeqSetBTDTime();
        }

        /// <summary>
        /// Sends the administrator tab configuration with the new ranges.
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">Event parameters</param>
        private void UpdateRangeButton_Click(object sender, EventArgs e)
        {
            UpdateConfig();
        }

        /// <summary>
        /// Sends the administrator tab configuration with the new relay options.
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">Event parameters</param>
        private void UpdateRelayOptionsButton_Click(object sender, EventArgs e)
        {
            UpdateConfig();
        }

        /// <summary>
        /// Sends the new BTD position (SET-LOCATION); the server answers LOCATION, or
        /// CheckServerCommandProgress times it out.
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">Event parameters</param>
        private void UpdateMapSettingsButton_Click(object sender, EventArgs e)
        {
            double latitude, longitude;

            // The boxes are filled in the current culture; full stops are also taken if allowed.
            if (!ParseCoordinate(LatitudeTextBox.Text, out latitude) || !ParseCoordinate(LongitudeTextBox.Text, out longitude)
                || (Math.Abs(latitude) > 90.0) || (Math.Abs(longitude) > 180.0))
            {
                MessageBox.Show(TranslateAdministratorTab("mapCoordsBad"), GenericTranslate("Attention"));
                return;
            }

            _mapCoordsUpdating = true;
            _mapCoordsLastSendTime = DateTime.UtcNow;
            UpdateStatusAdminTab();

            _lWServer.SendMiscCommand("SET-LOCATION," + latitude.ToString(CultureInfo.InvariantCulture)
                + "," + longitude.ToString(CultureInfo.InvariantCulture));
        }

        private bool ParseCoordinate(string text, out double value)
        {
            if (double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return true;
            }
            return _allowCoordinateFullStops && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private void RelayMode1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (RelayMode1RadioButton.Checked)
            {
                UpdateStatusRelayMode(1);
            }
            SetRelaySettingsUpdateButton();
        }

        private void RelayMode2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (RelayMode2RadioButton.Checked)
            {
                UpdateStatusRelayMode(2);
            }
            SetRelaySettingsUpdateButton();
        }
    }
}
