using System;
using System.Windows.Forms;
using System.Threading;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;
using System.Drawing;
using System.Collections.Generic;
using System.Management;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Media;

using BRATEVEL.BTD.NetworkSettings;
using BRATEVEL.BTD.Server;

using Microsoft.Win32;

using BRATEVEL.BTD.Common;

namespace CyviNo
{
    /// <summary>
    /// The main client application form
    /// </summary>
    public partial class CyviNo : Form, IFormAlignment
    {

        /// <summary>
        /// Administrator tab has been asked to be enabled, and pending password has been received
        /// </summary>
        private void AdminEnable()
        {
            // An empty pending hash means no admin request or password change is awaiting
            // confirmation, so repeated or unexpected confirmations do nothing.
            if (this.pendingAdminHash != "")
            {
                // The confirmed hash becomes the live admin hash.
                // AutoAdministratorEnableCheckBox_CheckedChanged copies this value into the saved
                // client settings.
                this.btdConfiguration.adminPasswordHash = this.pendingAdminHash;

                this.adminEnabled = true;

                this.AdministratorTabPage.Enabled = true;

                ClearAllButton.Visible = true;
                ViewSystemStatusStatusButton.Visible = true;

                // The pending hash is cleared so a later confirmation cannot enable admin again
                // without a new request.
                this.pendingAdminHash = "";

                // The view switches to the admin tab only when the user asked for it from the tab
                // control, not for an automatic enable.
                if (AdminRequestUser)
                {
                    MainTabControl.SelectedTab = AdministratorTabPage;
                }

                // The lamps are rechecked because ClearAllButton visibility and admin state may
                // change what they show.
                CheckAlertAndWarningStates(statusLampsToggle);

            }
        }

        /// <summary>
        /// Administrator tab is disabled - as logoff or kicked from server or else nominated password incorrect.
        /// </summary>
        private void AdminDisable()
        {
            btdConfiguration.adminPasswordHash = "";

            this.adminEnabled = false;

            this.AdministratorTabPage.Enabled = false;

            ClearAllButton.Visible = false;
            ViewSystemStatusStatusButton.Visible = false;

            MainTabControl.SelectedTab = MainTabPage;

            CheckAlertAndWarningStates(statusLampsToggle);
        }

        /// <summary>
        /// Method to utilise the Activity viewer, appending the string passed in to the displayed text
        /// and handling scrolling etc where required.
        /// </summary>
        /// <param name="text">Text to add</param>
        private void ActivityText(string text)
        {
            // set maximum lines to 1000
            activityMonitor.Restart();
            // The log holds at most 1000 lines. It is trimmed to 999 before appending, so the new
            // line brings it back to 1000.
            int MAXIMUM = 1000;
            string[] lines = ActivityLogTextBox.Lines;
            int total = lines.Length;
            if (total > MAXIMUM - 1)
            {
                IEnumerable<string> newLines = lines.Skip(total - (MAXIMUM - 1));
                ActivityLogTextBox.Lines = newLines.ToArray();
            }
            // Concat text and set to display control
            ActivityLogTextBox.Text = ActivityLogTextBox.Text + Environment.NewLine + text;
            // When you add text SelectionStart will point to end of TextBox.
            ActivityLogTextBox.SelectionStart = ActivityLogTextBox.Text.Length;
            ActivityLogTextBox.ScrollToCaret();
        }

        // Occurs when tabs are switched on main form.
        private void MainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!e.TabPage.Enabled)
            {  
                // A password is asked for only while connected and with no automatic admin login
                // pending. In every other case the tab stays blocked.
                if (this.AppState == AppStates.CONNECTED && !this.AutoAdminPending)
                {
                    // Administrator tab enabling requested while connected so ask for password.
                    UserLogin d = new UserLogin(_languageStrings, this, TranslateAdministratorTab("ServerAdministratorLoginDialogCaption"), "", false, true);

                    if (d.ShowDialog() == DialogResult.Cancel)
                    {
                        d.Dispose();
                        e.Cancel = true;
                        return;
                    }

                    // Refresh repaints the form behind the closed dialog before the server round
                    // trip.
                    this.Refresh();

                    AdminRequestUser = true;

                    // Only the hash is kept and sent. The tab stays disabled until the server
                    // confirms and AdminEnable runs.
                    this.pendingAdminHash = PasswordHash.GenerateHash(d.ReturnedPassword);
                    d.Dispose();

                    _lWServer.SendMiscCommand("ADMIN-REQUEST" + "," + this.pendingAdminHash);

                    // The selection is not cancelled here, but the tab is still disabled at this
                    // point.
                    return;
                }

                // Administrator tab disabled.
                MessageBox.Show(TranslateAdministratorTab("adminTabDisabled"), GenericTranslate("Warning"));
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Called on a click action to logoff from administrator tab
        /// </summary>
        /// <param name="sender">The button calling</param>
        /// <param name="e">Event parameters</param>
        private void AdministratorLogOffButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(GenericTranslate("AreYouSure"), TranslateAdministratorTab("adminLogOff"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Server.
                _lWServer.SendMiscCommand("ADMIN-DISABLE");
                // Client.
                AdminDisable();
            }
        }

        /// <summary>
        /// Called on a click action to clear relays from main tab
        /// </summary>
        /// <param name="sender">The button calling</param>
        /// <param name="e">Event parameters</param>
        private void ClearAllButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(GenericTranslate("AreYouSure"), TranslateMainTab("clearRelays"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            BTDSeqClearBTDWarningAndAlert(true, true);
            AlertSnooze = false;
            WarningSnooze = false;
            CheckAlertAndWarningStates(statusLampsToggle);
        }

        /// <summary>
        /// Called (regularly) to check if the map for this system needs updating, then update it if so
        /// </summary>
        private void CheckMapFile()
        {
            if (_mapCheckingEnabled)
            {
                if (BTDConnected)
                {
                    // The map diameter is twice the distant range, converted from dam to metres.
                    _mapping.LoadMap(btdConfiguration.latitude, btdConfiguration.longitude, DamToMInt(btdConfiguration.dRange) * 2, clientConfiguration.Language, clientConfiguration.MapLanguageCode, clientConfiguration.MapType, clientConfiguration.DistanceUnitIndex != 0);
                }
                else
                {
                    // The Tag marks that the disconnected image is already shown, so the picture
                    // and map info are reset only once per disconnect.
                    if ((string)this.FlashMapPictureBox.Tag != "Disconnected")
                    {
                        FlashMapPictureBox.Image = Properties.Resources.Disconnected;
                        FlashMapPictureBox.Tag = "Disconnected";
                        FlashMapPictureBox.Invalidate();
                        _mapping.ClearMapInfo();
                    }
                }
            }
        }

        /// <summary>
        /// Called on a click to change password on administrator tab
        /// </summary>
        /// <param name="sender">The button calling</param>
        /// <param name="e">Event parameters</param>
        private void ChangePasswordButton_Click(object sender, EventArgs e)
        {
            UserDetails d = new UserDetails(_languageStrings, this, TranslateAdministratorTab("ChangePasswordDialogCaption"), "", true, CheckCurrentPassword, false, true, 4, 30, UserDetails.PasswordRules.MinimumLength | UserDetails.PasswordRules.MaximumLength);

            if (d.ShowDialog() == DialogResult.Cancel)
            {
                d.Dispose();
                return;
            }

            if (d.ReturnedNewPassword == "")
            {
                d.Dispose();
                return;
            }

            // The new hash is held as pending. It becomes live only when AdminEnable runs after
            // server confirmation.
            this.pendingAdminHash = PasswordHash.GenerateHash(d.ReturnedNewPassword);

            this.SendPassword(PasswordHash.GenerateHash(d.CurrentPassword), this.pendingAdminHash);

            d.Dispose();
        }

        private bool CheckCurrentPassword(string typedPassword)
        {
            return true;
        }

        /// <summary>
        /// Called on a click to stop sampling from the main tab, prevents connecting back
        /// </summary>
        /// <param name="sender">The button calling</param>
        /// <param name="e">Event parameters</param>
        private void StopBTDSamplingButton_Click(object sender, EventArgs e)
        {
            BTDSeqStopSampling();
        }

        /// <summary>
        /// Called on a click to start BTD sampling on administrator tab
        /// </summary>
        /// <param name="sender">The button calling</param>
        /// <param name="e">Event parameters</param>
        private void StartBTDSamplingButton_Click(object sender, EventArgs e)
        {
            // Check if the administrator tab settings have been changed and any are changed are in an invalid state,
            // reset them back to their valid state as they were when the administrator tab was selected
            // and update the administrator tab to reflect
            if (AdministratorTabChanged())
            {
                if (MessageBox.Show(null, GenericTranslate("SettingsHaveNotBeenSaved") + Environment.NewLine + GenericTranslate("ContinuingWillLoseChanges") + Environment.NewLine + GenericTranslate("AreYouSure"), GenericTranslate("CancelEditDetails"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                SetAdminControls();
            }
            BTDSeqStartBTDSampling();
        }

        /// <summary>
        /// Method to package up the correct data from the administrator tab and send it to the server
        /// </summary>
        private void UpdateConfig()
        {
            int ohRangeInDam = (int)OverheadRangeNumericUpDown.Value;
            int vicinityRangeInDam = (int)VicinityRangeNumericUpDown.Value;
            int distantRangeInDam = (int)DistantRangeNumericUpDown.Value;

            if (clientConfiguration.DistanceUnitIndex == 0)
            {
                // Km
                ohRangeInDam = KmToDamInt(ohRangeInDam);
                vicinityRangeInDam = KmToDamInt(vicinityRangeInDam);
                distantRangeInDam = KmToDamInt(distantRangeInDam);
            }
            else
            {
                // Miles
                ohRangeInDam = MilesToDamInt(ohRangeInDam);
                vicinityRangeInDam = MilesToDamInt(vicinityRangeInDam);
                distantRangeInDam = MilesToDamInt(distantRangeInDam);
                // Small mile values can round to 0 dam. Overhead is kept at least 1 so the order
                // check below can still pass.
                if (ohRangeInDam <= 0)
                {
                    ohRangeInDam = 1;
                }
                // MilesToDamInt already caps its result at 3500, so this cap only repeats that
                // limit. The km path relies on the check below instead.
                if (distantRangeInDam > 3500)
                {
                    distantRangeInDam = 3500;
                }
            }

            // The server is sent ranges only in strict order, overhead < vicinity < distant, with
            // distant at most 3500 dam (35 km).
            if ((distantRangeInDam > 3500) || (vicinityRangeInDam >= distantRangeInDam) || (vicinityRangeInDam <= ohRangeInDam) || (ohRangeInDam > vicinityRangeInDam))
            {
                MessageBox.Show(TranslateAdministratorTab("rangeValues"), GenericTranslate("Attention"));
                return;
            }

            BTDSeqUpdateConfig(
                ohRangeInDam,
                vicinityRangeInDam,
                distantRangeInDam,
                VicinityWarningFlashesComboBox.SelectedIndex + 1,
                DistantWarningFlashesComboBox.SelectedIndex,
                ((int)FlashWarningDelayNumericUpDown.Value) * 60,
                RelayMode1RadioButton.Checked,
                (int)WarningActiveOnTimeNumericUpDown.Value,
                (int)WarningActiveOffTimeNumericUpDown.Value,
                ((int)WarningPersPeriodNumericUpDown.Value) * 60,
                (int)AlertActiveOnTimeNumericUpDown.Value,
                (int)AlertActiveOffTimeNumericUpDown.Value,
                ((int)AlertPersPeriodNumericUpDown.Value) * 60,
                ((int)WarningPersPeriodMode2NumericUpDown.Value) * 60,
                ((int)AlertPersPeriodMode2NumericUpDown.Value) * 60,
                (int)CancellationOpLimitNumericUpDown.Value,
                (int)RelaySilenceTimeFromDateTimePicker.Value.TimeOfDay.TotalMinutes,
                (int)RelaySilenceTimeToDateTimePicker.Value.TimeOfDay.TotalMinutes,
                ((int)SelfTestOnTimeNumericUpDown.Value) * 60,
                ((int)SelfTestOffTimeNumericUpDown.Value) * 60
            );
        }

        /// <summary>
        /// Method to package up the factory default configuration and send it to the server
        /// </summary>
        private void SetDefaultConfig()
        {
            CyviNo.BTDInfoStruct localBTDInfo = new BTDInfoStruct();

            InitBTDConfig(ref localBTDInfo);

            BTDSeqFactorySettings(
                localBTDInfo.ohRange,
                localBTDInfo.vRange,
                localBTDInfo.dRange,
                localBTDInfo.vicinFlashPerWarning,
                localBTDInfo.distFlashPerWarning,
                localBTDInfo.warningDelayPeriod,
                (localBTDInfo.relayMode == 1),
                localBTDInfo.mode1WarningActiveOn,
                localBTDInfo.mode1WarningActiveOff,
                localBTDInfo.mode1WarningPersPeriod,
                localBTDInfo.mode1AlertActiveOn,
                localBTDInfo.mode1AlertActiveOff,
                localBTDInfo.mode1AlertPersPeriod,
                localBTDInfo.mode2WarningPersPeriod,
                localBTDInfo.mode2AlertPersPeriod,
                localBTDInfo.cancellationOpLimit,
                (int)localBTDInfo.relayInactiveStartTime.TimeOfDay.TotalMinutes,
                (int)localBTDInfo.relayInactiveStopTime.TimeOfDay.TotalMinutes,
                localBTDInfo.selfTestRelayOnTime,
                localBTDInfo.selfTestRelayOffTime,
                localBTDInfo.siteCorrection
            );
        }

        /// <summary>
        /// Sends data in the administrator tab to the server
        /// </summary>
        /// <param name="sender">Object calling click event</param>
        /// <param name="e">Event parameters</param>
        private void UpdateFlashWarningButton_Click(object sender, EventArgs e)
        {
            UpdateConfig();
        }

        /// <summary>
        /// Saves client settings from checkboxes etc
        /// </summary>
        /// <param name="sender">Object calling click event</param>
        /// <param name="e">Event parameters</param>
        private void SaveSounderSettingsButton_Click(object sender, EventArgs e)
        {
            clientConfiguration.LocalWarningEnabled = LocalWarningEnabledCheckBox.Checked;
            clientConfiguration.LocalWarningSoundIndex = LocalWarningSoundComboBox.SelectedIndex;
            clientConfiguration.LocalWarningSnoozeTime = (int)WarningSnoozeTimeNumericUpDown.Value;

            clientConfiguration.LocalAlertEnabled = LocalAlertEnabledCheckBox.Checked;
            clientConfiguration.LocalAlertSoundIndex = LocalAlertSoundComboBox.SelectedIndex;
            clientConfiguration.LocalAlertSnoozeTime = (int)AlertSnoozeTimeNumericUpDown.Value;

            clientConfiguration.JumpToFrontEnabled = JumpToFrontEnableCheckBox.Checked;

            // Make the settings persist
            WriteSettingsXML();

            SetLocalWarningsSaveButton();
        }

        /// <summary>
        /// Updates the client settings tab to show the correct saved values for them.
        /// </summary>
        private void SetClientControls()
        {
            // Sounder - warning - enable
            LocalWarningEnabledCheckBox.Checked = clientConfiguration.LocalWarningEnabled;

            // Guard against further change events from program.
            programChange = true;

            // Sounder - warning - sound selection
            LocalWarningSoundComboBox.SelectedItem = LocalWarningSoundComboBox.Items[clientConfiguration.LocalWarningSoundIndex];

            programChange = false;
            WarningSnoozeTimeNumericUpDown.Value = clientConfiguration.LocalWarningSnoozeTime;

            // Sounder - alert - enable
            LocalAlertEnabledCheckBox.Checked = clientConfiguration.LocalAlertEnabled;

            // Guard against further change events from program.
            programChange = true;

            // Sounder - alert - sound selection
            LocalAlertSoundComboBox.SelectedItem = LocalAlertSoundComboBox.Items[clientConfiguration.LocalAlertSoundIndex];

            programChange = false;
            AlertSnoozeTimeNumericUpDown.Value = clientConfiguration.LocalAlertSnoozeTime;

            // Jump to front
            JumpToFrontEnableCheckBox.Checked = clientConfiguration.JumpToFrontEnabled;

            // Flash map delay
            MaximumFlashDisplayTimeNumericUpDown.Value = clientConfiguration.FlashDisplayTime;

            // Units
            DistanceUnitsSelectorComboBox.SelectedItem = DistanceUnitsSelectorComboBox.Items[clientConfiguration.DistanceUnitIndex];

            // Administrator settings
            programChange = true;
            AutoAdministratorEnableCheckBox.Checked = clientConfiguration.AutoAdministratorEnabled;
            programChange = false;
            AutoStartCheckBox.Checked = clientConfiguration.AutoStartEnabled;
            AutoStartMinimisedCheckBox.Checked = clientConfiguration.AutoStartMinimised;

            // Finally update save buttons
            SetFlashSaveButton();
            SetStartupSaveButton();
            SetLocalWarningsSaveButton();
            SetUnitsSaveButton();
            SetLanguageSaveButton();

        }

        /// <summary>
        /// Sets the administrator controls by retrieving the current states of the BTD and configured on it's behaviour it's also held by the client app.
        /// </summary>
        private void SetAdminControls()
        {
            try
            {
                int overheadRange, vicinityRange, distantRange;

                if (clientConfiguration.DistanceUnitIndex == 0)
                {
                    // Km
                    overheadRange = DamToKmInt(btdConfiguration.ohRange);
                    vicinityRange = DamToKmInt(btdConfiguration.vRange);
                    distantRange = DamToKmInt(btdConfiguration.dRange);
                    // The control limits are 1..35 km or 1..22 miles. Both match the 3500 dam cap.
                    SetupRangeControls(overheadRange, vicinityRange, distantRange, 1, 35);
                }
                else
                {
                    // Miles
                    overheadRange = DamToMilesInt(btdConfiguration.ohRange);
                    vicinityRange = DamToMilesInt(btdConfiguration.vRange);
                    distantRange = DamToMilesInt(btdConfiguration.dRange);
                    SetupRangeControls(overheadRange, vicinityRange, distantRange, 1, 22);
                }

                LatitudeTextBox.Text = btdConfiguration.latitude.ToString();
                LongitudeTextBox.Text = btdConfiguration.longitude.ToString();

                if (btdConfiguration.relayMode == 1)
                {
                    RelayMode1RadioButton.Checked = true;
                }
                else
                {
                    RelayMode2RadioButton.Checked = true;
                }

                WarningActiveOnTimeNumericUpDown.Value = btdConfiguration.mode1WarningActiveOn;
                WarningActiveOffTimeNumericUpDown.Value = btdConfiguration.mode1WarningActiveOff;
                WarningPersPeriodNumericUpDown.Value = btdConfiguration.mode1WarningPersPeriod / 60;
                AlertActiveOnTimeNumericUpDown.Value = btdConfiguration.mode1AlertActiveOn;
                AlertActiveOffTimeNumericUpDown.Value = btdConfiguration.mode1AlertActiveOff;
                AlertPersPeriodNumericUpDown.Value = btdConfiguration.mode1AlertPersPeriod / 60;
                CancellationOpLimitNumericUpDown.Value = btdConfiguration.cancellationOpLimit;

                WarningPersPeriodMode2NumericUpDown.Value = btdConfiguration.mode2WarningPersPeriod / 60;
                AlertPersPeriodMode2NumericUpDown.Value = btdConfiguration.mode2AlertPersPeriod / 60;
                RelaySilenceTimeFromDateTimePicker.Value = btdConfiguration.relayInactiveStartTime;
                RelaySilenceTimeToDateTimePicker.Value = btdConfiguration.relayInactiveStopTime;
                SelfTestOnTimeNumericUpDown.Value = btdConfiguration.selfTestRelayOnTime / 60;
                SelfTestOffTimeNumericUpDown.Value = btdConfiguration.selfTestRelayOffTime / 60;

                VicinityWarningFlashesComboBox.SelectedIndex = btdConfiguration.vicinFlashPerWarning - 1;
                DistantWarningFlashesComboBox.SelectedIndex = btdConfiguration.distFlashPerWarning;
                FlashWarningDelayNumericUpDown.Value = btdConfiguration.warningDelayPeriod / 60;

                // The factor is shown with four decimals in the current culture. The typed-value
                // path in UpdateSiteCorrectionButton_Click parses it with that same culture.
                SCFValueTextBox.Text = btdConfiguration.siteCorrection.ToString("0.0000");
                SCFActualDistanceTextBox.Text = "";
                SCFReportedDistanceTextBox.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), GenericTranslate("Attention"));
            }

            // The update buttons are refreshed even if filling the controls threw, so their
            // enabled state follows whatever values did get set.
            SetRangeUpdateButton();
            SetRelaySettingsUpdateButton();
            SetFlashWarningUpdateButton();
            SetSCFUpdateButton();
            SetMapSettingsUpdateButton();
        }

        /// <summary>
        /// Updates the state of the lamps in the main tab to indicate the state of the overall system, also updates tool tips
        /// </summary>
        /// <param name="LampToggle">If to flash the fault lamp or not</param>
        private void CheckSystemStatus(bool LampToggle)
        {
            if (AppState == AppStates.CONNECTED)
            {
                if (BTDConnected)
                {
                    if (BTDHasFault())
                    {
                        if (LampToggle)
                        {
                            SystemStatusLightPictureBox.Image = Properties.Resources.LampRedOn;
                        }
                        else
                        {
                            SystemStatusLightPictureBox.Image = Properties.Resources.LampGreyOn;
                        }
                        if (systemStatus.timeStatus == 1)
                        {
                            SystemStatusLightDetailLabel.Text = TranslateAdministratorTab("timeSync");
                            SystemStatusLightDetailLabel.Visible = true;
                        }
                        else
                        {
                            SystemStatusLightDetailLabel.Text = TranslateMainTab("btdFault");
                            SystemStatusLightDetailLabel.Visible = true;
                        }
                    }
                    else
                    {
                        SystemStatusLightPictureBox.Image = Properties.Resources.LampGreenOn;
                        SystemStatusLightDetailLabel.Text = "";
                        SystemStatusLightDetailLabel.Visible = false;
                    }
                }
                else
                {
                    SystemStatusLightPictureBox.Image = Properties.Resources.LampRedOn;
                    SystemStatusLightDetailLabel.Text = TranslateMainTab("disCon");
                    SystemStatusLightDetailLabel.Visible = true;
                }
            }
            else
            {
                SystemStatusLightPictureBox.Image = Properties.Resources.LampRedOn;
                // Disconnect reasons outside these three cases leave the previous label text in
                // place.
                switch (_lWServer.disconnectReason)
                {
                    case LWServer.DisconnectReason.None:
                        SystemStatusLightDetailLabel.Text = TranslateMainTab("disCon");
                        break;
                    case LWServer.DisconnectReason.ClientLimit:
                        SystemStatusLightDetailLabel.Text = TranslateMainTab("clientLimitReachedExit");
                        break;
                    case LWServer.DisconnectReason.BadUser:
                        SystemStatusLightDetailLabel.Text = TranslateMainTab("badUser");
                        break;
                }
                SystemStatusLightDetailLabel.Visible = true;
            }

        }

        /// <summary>
        /// Checks the current settings and updates network dialog with them
        /// </summary>
        private void CheckNetworkDialog()
        {
            if (networkSettingsDialog != null)
                networkSettingsDialog.UpdateStatus();
        }

        /// <summary>
        /// Clears flash count labels
        /// </summary>
        private void CheckClearFlashCounts()
        {
            // Counts are cleared only when the server link is up but the BTD is gone. A full
            // disconnect keeps the last counts shown.
            if (AppState == AppStates.CONNECTED & !BTDConnected)
            {
                this.ClearFlashCounts();
            }
        }

        /// <summary>
        /// Clears flash count labels
        /// </summary>
        private void ClearFlashCounts()
        {
            DistantCountLabel.Text = "";
            VicinityCountLabel.Text = "";
            OverheadCountLabel.Text = "";
            DistantCountLabel.BackColor = SystemColors.Control;
            VicinityCountLabel.BackColor = SystemColors.Control;
            OverheadCountLabel.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Checks if the BTD has a fault
        /// </summary>
        /// <returns> if the system has a fault</returns>
        private bool BTDHasFault()
        {
            // With the mask checked, dfStatus bit 0x8 is swapped for bit 0x1. This changes the
            // stored status itself, not only the result. A value of 1 does not count as a fault
            // below, so a masked config fault alone is not shown as a fault.
            if (this.MaskDFConfigFaultButton.Checked && ((this.systemStatus.dfStatus & 0x8) != 0))
            {
                this.systemStatus.dfStatus &= ~0x8;
                this.systemStatus.dfStatus |= 0x1;
            }
            // Any subsystem status above 1 counts as a fault. A timeStatus of exactly 1 also
            // counts, and CheckSystemStatus shows it with its own time sync label.
            if (systemStatus.bsStatus > 1 || systemStatus.bcbStatus > 1 || systemStatus.wasStatus > 1 || systemStatus.dfStatus > 1 || systemStatus.timeStatus == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Save flash display delay upon pushbutton press.
        /// </summary>
        /// <param name="sender">Emitter of event</param>
        /// <param name="e">Event parameters</param>
        private void SaveFlashDisplaySettingsButton_Click(object sender, EventArgs e)
        {
            // Set client controls, update labels, update controls state and write settings permanently.
            clientConfiguration.FlashDisplayTime = (int)MaximumFlashDisplayTimeNumericUpDown.Value;
            SetLabels();
            SetFlashSaveButton();
            WriteSettingsXML();
        }

        /// <summary>
        /// Display BTD Status Detail window upon button click.
        /// </summary>
        /// <param name="sender">Emitter of event</param>
        /// <param name="e">Event parameters</param>
        private void ViewSystemStatusStatusButton_Click(object sender, EventArgs e)
        {
            BRATEVEL.BTD.Common.SystemStatus d = new BRATEVEL.BTD.Common.SystemStatus(_languageStrings, systemStatus, BTDConnected, btdConfiguration.configFlags);
            d.ShowDialog();
        }

        /// <summary>
        /// Handles the changing of the auto administrator enabler status box
        /// </summary>
        /// <param name="sender">Emitter of event</param>
        /// <param name="e">Event parameters</param>
        private void AutoAdministratorEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.programChange)
            {
                return;
            }
            clientConfiguration.AutoAdministratorEnabled = AutoAdministratorEnableCheckBox.Checked;

            // Enabling auto admin stores the current live admin hash for later logins. If admin is
            // not enabled at that moment, that hash may be empty.
            if (clientConfiguration.AutoAdministratorEnabled)
            {
                clientConfiguration.AdminPasswordHash = btdConfiguration.adminPasswordHash;
            }
            else
            {
                clientConfiguration.AdminPasswordHash = "";
            }

            // Make the settings persist
            WriteSettingsXML();
        }

        /// <summary>
        /// Converts a decametre value to miles
        /// </summary>
        /// <param name="dam">Decametre value to convert</param>
        /// <returns>Int miles value</returns>
        public static int DamToMilesInt(int dam)
        {
            // Integer dam values are divided as doubles and rounded half to even, the default for
            // Math.Round. Conversions back to dam may not return the original value.
            return (int)Math.Round(dam / damPerMile, 0);
        }

        /// <summary>
        /// Converts a decametre value to kilometres
        /// </summary>
        /// <param name="dam">Decametre value to convert</param>
        /// <returns>Int kilometres value</returns>
        public static int DamToKmInt(int dam)
        {
            return (int)Math.Round(dam / damPerKm, 0);
        }

        /// <summary>
        /// Converts a metres value to miles
        /// </summary>
        /// <param name="metres">Metres value to convert</param>
        /// <returns>Int miles value</returns>
        public static int MToMilesInt(int metres)
        {
            return (int)Math.Round(metres / mPerMile, 0);
        }

        /// <summary>
        /// Converts a metres value to kilometres
        /// </summary>
        /// <param name="metres">Metres value to convert</param>
        /// <returns>Int kilometres value</returns>
        public static int MToKmInt(int metres)
        {
            return (int)Math.Round(metres / mPerKm, 0);
        }

        /// <summary>
        /// Converts mile value to integer decametre value
        /// </summary>
        /// <param name="miles">Mile value to convert</param>
        /// <returns>Int decametre value</returns>
        public static int MilesToDamInt(int miles)
        {
            double damNum = miles * damPerMile;

            // The result is capped at 3500 dam, the largest distant range the server accepts.
            if ((int)Math.Round(damNum, 0) > 3500)
            {
                return 3500;
            }
            else
            {
                return (int)Math.Round(damNum, 0);
            }
        }

        /// <summary>
        /// Converts a km value to integer decametre value
        /// </summary>
        /// <param name="km">Kilometre value to convert</param>
        /// <returns>Int decametre value</returns>
        public static int KmToDamInt(int km)
        {
            // 1 km is 100 dam exactly, so no rounding is needed. There is no cap here;
            // UpdateConfig checks the 3500 limit instead.
            return km * 100;
        }

        /// <summary>
        /// Converts a decametre value to integer metre value
        /// </summary>
        /// <param name="dam">Decametre value to convert</param>
        /// <returns>An integer metre value</returns>
        public static int DamToMInt(int dam)
        {
            return (int)Math.Round(dam * mPerDam, 0);
        }

        /// <summary>
        /// Called before form closes, gives a warning about implications of closing over FTU for administrator tab
        /// </summary>
        /// <param name="sender">Event emitter</param>
        /// <param name="e">Event parameters</param>
        private void CyviNo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while either tab leave timer is running, so a pending leave check
            // finishes first.
            if (ClientSettingsTabLeaveTimer.Enabled)
            {
                e.Cancel = true;
                return;
            }

            if (AdministratorTabLeaveTimer.Enabled)
            {
                e.Cancel = true;
                return;
            }

            // In FTU test mode the form closes only after the user confirms the saved ranges and
            // site correction. The server disconnect below is then skipped.
            if (this._fTUTestMode)
            {
                string rangeReport;
                if (clientConfiguration.DistanceUnitIndex == 0)
                {
                    // Km
                    rangeReport = DamToKmInt(SavedOHRange).ToString() + ", " + DamToKmInt(SavedVicRange).ToString() + ", " + DamToKmInt(SavedDisRange).ToString() + " " + GenericTranslate("Km") + ".";
                }
                else
                {
                    // Miles
                    rangeReport = DamToMilesInt(SavedOHRange).ToString() + ", " + DamToMilesInt(SavedVicRange).ToString() + ", " + DamToMilesInt(SavedDisRange).ToString() + " " + GenericTranslate("Miles") + ".";
                }

                if (MessageBox.Show(TranslateAdministratorTab("FTUClose1") + Environment.NewLine +
                  TranslateAdministratorTab("FTUClose2") + Environment.NewLine +
      TranslateAdministratorTab("FTUClose3") + Environment.NewLine +
      TranslateAdministratorTab("FTUClose4") + Environment.NewLine +
      RangesSettingsGroupBox.Text + " " + rangeReport + Environment.NewLine +
      SiteCorrectionFactorGroupBox.Text + " " + this.SavedSCF.ToString("0.0000", CultureInfo.InvariantCulture) + ".",
      GenericTranslate("Attention"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (_lWServer != null)
            {
                // Stop any further connections now
                this._lWServer.AllowConnect = false;

                // Tell any connected clients we are disconnecting
                this._lWServer.DoDisconnect(true);

                // This blocks the UI thread so the disconnect message has time to be sent before
                // the process exits.
                Thread.Sleep(formClosingdelayAfterSendDisconnectToServerms);
            }
        }

        /// <summary>
        /// Called when exit selected in file menu, closes the application
        /// </summary>
        /// <param name="sender">Event emitter</param>
        /// <param name="e">Event parameters</param>
        private void FileExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handler for the custom BTD map/site correction factor widget.
        /// </summary>
        /// <param name="sender">Object of the emitter of event</param>
        /// <param name="e">Event parameters</param>
        private void UpdateSiteCorrectionButton_Click(object sender, EventArgs e)
        {
            double scfValue;

            // Calculate on basis of actual vs reported distances.
            if (SCFCalculateRadioButton.Checked)
            {
                // Validity checks.
                int actualDistance;
                int reportedDistance;
                try
                {
                    actualDistance = int.Parse(this.SCFActualDistanceTextBox.Text, CultureInfo.InvariantCulture.NumberFormat);
                    reportedDistance = int.Parse(this.SCFReportedDistanceTextBox.Text, CultureInfo.InvariantCulture.NumberFormat);
                }
                catch
                {
                    MessageBox.Show(TranslateAdministratorTab("scfNumbers"), GenericTranslate("Attention"));
                    return;
                }

                // This also guards the division below, because actualDistance is the divisor.
                if (actualDistance < 1 || reportedDistance < 1)
                {
                    MessageBox.Show(TranslateAdministratorTab("scfNumbers"), GenericTranslate("Attention"));
                    return;
                }

                if (clientConfiguration.DistanceUnitIndex == 0)
                {
                    // Km
                    if (reportedDistance > 35)
                    {
                        MessageBox.Show(TranslateAdministratorTab("reportedLargeKM"), GenericTranslate("Attention"));
                        return;
                    }
                }
                else
                {
                    // Miles
                    if (reportedDistance > 22)
                    {
                        MessageBox.Show(TranslateAdministratorTab("reportedLargeMiles"), GenericTranslate("Attention"));
                        return;
                    }
                }

                // fact is the relative error of the reported distance. Example: actual 10,
                // reported 15 gives 0.5. Corrections are accepted only when reported lies between
                // half and double the actual distance.
                double fact = (double)(reportedDistance - actualDistance) / (double)actualDistance;
                if (fact < -0.5 || fact > 1.0)
                {
                    MessageBox.Show(TranslateAdministratorTab("scfError"), GenericTranslate("Attention"));
                    return;
                }

                siteCorrectionA = actualDistance;
                siteCorrectionR = reportedDistance;
                // The new factor scales the current one by the cube of actual/reported. Example:
                // actual 10, reported 12 with a current factor of 1.0 gives (10/12)^3, about
                // 0.5787.
                scfValue = (double)(this.siteCorrectionA) / (double)(this.siteCorrectionR);
                scfValue = Math.Pow(scfValue, 3);
                scfValue = (btdConfiguration.siteCorrection) * scfValue;
                // The same bounds apply to the calculated and the typed value: no lower than 0.01
                // and no higher than 100.
                if (scfValue < 0.01 | scfValue > 100.0)
                {
                    MessageBox.Show(TranslateAdministratorTab("badSCF"), GenericTranslate("Attention"));
                    return;
                }

                BTDSeqSetSCF((float)scfValue);

            }
            else
            {
                // Enter as a value
                // Validity checks.
                if (!double.TryParse(this.SCFValueTextBox.Text.Trim(), System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture, out scfValue))
                {
                    MessageBox.Show(TranslateAdministratorTab("scfValueError"), GenericTranslate("Attention"));
                    return;
                }

                if (scfValue < 0.01 | scfValue > 100.0)
                {
                    MessageBox.Show(TranslateAdministratorTab("scfValueError"), GenericTranslate("Attention"));
                    return;
                }

                BTDSeqSetSCF((float)scfValue);
            }
        }

        /// <summary>
        /// Event handling for when warning nintify button pressed on main tab. Clears warning lamp
        /// and any active warning hardware outputs. Changes are communicated back to the server once within
        /// the polling status method
        /// </summary>
        /// <param name="sender">Object that triggered event</param>
        /// <param name="e">Event parameters</param>
        private void WarningLightClearButton_Click(object sender, EventArgs e)
        {
            // Snooze only affects the local lamp and sound state. The server learns of it in the
            // status polling.
            WarningSnooze = true;
            CheckWarningState(statusLampsToggle);
        }

        /// <summary>
        /// Event handling for when alert nintify button pressed on main tab. Clears alert lamp
        /// and any active alert  hardware outputs. Changes are communicated back to the server once within
        /// the polling status method
        /// </summary>
        /// <param name="sender">Object that triggered event</param>
        /// <param name="e">Event parameters</param>
        private void AlertLightClearButton_Click(object sender, EventArgs e)
        {
            AlertSnooze = true;
            CheckAlertState(statusLampsToggle);
        }

        /// <summary>
        /// Saving units type, either metric or imperial, and modifies displays to show in correct format
        /// </summary>
        /// <param name="sender">Event emitter</param>
        /// <param name="e">Event parameters</param>
        private void SaveUnitsButton_Click(object sender, EventArgs e)
        {
            // This stops loading of settings by the program from being treated as a save.
            if (programChange)
            {
                return;
            }
            clientConfiguration.DistanceUnitIndex = DistanceUnitsSelectorComboBox.SelectedIndex;
            if (clientConfiguration.DistanceUnitIndex == 0)
            {
                SetupRangeControls(DamToKmInt(btdConfiguration.ohRange), DamToKmInt(btdConfiguration.vRange), DamToKmInt(btdConfiguration.dRange), 1, 35);
            }
            else
            {
                SetupRangeControls(DamToMilesInt(btdConfiguration.ohRange), DamToMilesInt(btdConfiguration.vRange), DamToMilesInt(btdConfiguration.dRange), 1, 22);
            }
            SetUnitsSaveButton();
            SetLabels();
            UpdateStatusAdminTab();
            // The admin controls are rebuilt in the new unit, so the values convert from the
            // stored dam rather than from the old unit's numbers.
            SetAdminControls();
            SetRangeUpdateButton();
            WriteSettingsXML();
        }
        /// <summary>
        /// Sets range numerical up/down controls and adjusts so the values can never be greater than the maximum allowable for those controls
        /// (setter)
        /// </summary>
        /// <param name="overheadRange">Overhead range value to set</param>
        /// <param name="vicinityRange">Vicinity range value to set</param>
        /// <param name="distantRange">Distant range value to set</param>
        /// <param name="minRange">Minimum range of the controls (for selected unit type)</param>
        /// <param name="maxRange">Maximum range of the controls (for selected unit type)</param>
        private void SetupRangeControls(int overheadRange, int vicinityRange, int distantRange, int minRange, int maxRange)
        {
            // Adjust values so they fit within their control's bounds
            if (overheadRange < minRange) { overheadRange = minRange; }
            if (vicinityRange < overheadRange + 1) { vicinityRange = overheadRange + 1; }
            if (distantRange < vicinityRange) { distantRange = vicinityRange; }

            if (distantRange > maxRange) { distantRange = maxRange; }
            if (vicinityRange > distantRange - 1) { vicinityRange = distantRange - 1; }
            if (overheadRange > vicinityRange - 1) { overheadRange = vicinityRange - 1; }

            if (overheadRange < minRange) { overheadRange = minRange; }
            // A second clamp pass is needed because the max clamps above can push overhead back
            // below minRange when maxRange is small; this pass restores the strict order overhead
            // < vicinity < distant. Example: km with maxRange 35 and inputs 1, 35, 35 gives
            // distant 35, vicinity 34, overhead 1.
            if (vicinityRange < overheadRange + 1) { vicinityRange = overheadRange + 1; }
            // Distant must be strictly above vicinity here, unlike the earlier pass, so that the
            // vicinity control's maximum (distant - 1) is never below its own value.
            if (distantRange < vicinityRange + 1) { distantRange = vicinityRange + 1; }

            // Setup ranges of numerical up/down controls according to these values
            SetupUpDownControl(OverheadRangeNumericUpDown, minRange, vicinityRange - 1, overheadRange);
            SetupUpDownControl(VicinityRangeNumericUpDown, overheadRange + 1, distantRange - 1, vicinityRange);
            SetupUpDownControl(DistantRangeNumericUpDown, vicinityRange + 1, maxRange, distantRange);

        }

        /// <summary>
        /// Sets a new range frame with the given values (setter), allows for modifying an updown control during program
        /// ensures the update doesn't trigger the change method and send a request in error
        /// </summary>
        /// <param name="numericUpDown">NumericUpDown control</param>
        /// <param name="minValue">Minimum value to set this binding</param>
        /// <param name="maxValue">Maximum value to set this binding</param>
        /// <param name="value">Value to set in control</param>
        private void SetupUpDownControl(NumericUpDown numericUpDown, decimal minValue, decimal maxValue, decimal value)
        {
            // Ensure change events do not update when there is a program change
            this.programChange = true;

            // Bring all minimum and maximum values into valid range first
            if (maxValue < minValue) { maxValue = minValue; }
            // The value is clamped before any bounds change because NumericUpDown throws when
            // Value is set outside Minimum..Maximum.
            if (value < minValue) { value = minValue; }
            if (value > maxValue) { value = maxValue; }

            // Any new minimum values must be within the validity range of the previous minimums, otherwise set value to that minimum to begin. As can't set lower than previous
            if (minValue < numericUpDown.Minimum) { numericUpDown.Minimum = minValue; }

            // Any new maximum values must be within the validity range of the previous maximum , otherwise set value to that maximum to begin. As can't set higher than previous
            if (maxValue > numericUpDown.Maximum) { numericUpDown.Maximum = maxValue; }

            // Set value to input now, using previous settings it is guaranteed to be within those previous ranges
            numericUpDown.Value = value;

            // Now can update both ranges with the new values and ensure range coverage is valid and update the maximum range value we hold    
            numericUpDown.Minimum = minValue;
            numericUpDown.Maximum = maxValue;

            // programChange is cleared only after all three assignments, since setting Minimum,
            // Maximum or Value can itself raise ValueChanged, and the range handlers must ignore
            // those events.
            this.programChange = false;
        }

        /// <summary>
        /// Occurs on right click whilst over the right logo control
        /// Adds the Bratevel tab back to the tab control if it was previously removed
        /// </summary>
        /// <param name="sender">The pictureBox right clicked upon</param>
        /// <param name="e">Event parameters</param>
        private void LogoPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // The tab is restored only when fewer than four pages are shown. This keeps the page
            // from being added twice.
            if ((MainTabControl.TabPages.Count < 4) && (e.Button == MouseButtons.Right) && (ModifierKeys == Keys.Alt))
            {
                MainTabControl.TabPages.Add(this.BratevelTabPage);
            }
        }

        /// <summary>
        /// Event handler when hide button clicked on BRATEVEL tab
        /// Removes the Bratevel tab from the tab control 
        /// </summary>
        /// <param name="sender">Button object calling click</param>
        /// <param name="e">Event parameters</param>
        private void HideBratevelTabButton_Click(object sender, EventArgs e)
        {
            // Mono throws when the selected page is removed while its button has the focus, so
            // the main tab is chosen first.
            MainTabControl.SelectedTab = MainTabPage;
            MainTabControl.TabPages.Remove(this.BratevelTabPage);
        }

        /// <summary>
        /// Triggers updates to the settings when warning sounds config is changed
        /// </summary>
        /// <param name="sender">Event sending object</param>
        /// <param name="e">Event parameters</param>
        private void LocalWarningSoundComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.programChange) { return; }
            SetLocalWarningsSaveButton();

            PlaySound(LocalWarningSoundComboBox.SelectedIndex);
        }

        /// <summary>
        /// Handles an initial change of the overhead range value in adminsitrator tab. The update button is enabled but also
        /// will update the vicinity and distant controls if they are now below/above limits
        /// </summary>
        /// <param name="sender">Object calling change</param>
        /// <param name="e">Event parameters</param>
        private void OverheadRangeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.programChange) { return; }
            SetRangeUpdateButton();

            // Now update any other control based on these changes
            SetupUpDownControl(VicinityRangeNumericUpDown, OverheadRangeNumericUpDown.Value + 1, VicinityRangeNumericUpDown.Maximum, VicinityRangeNumericUpDown.Value);
        }

        /// <summary>
        /// Handles an initial change of the vicinity range value in adminsitrator tab. The update button is enabled but also
        /// will update the overhead or distant controls if they are now below/above limits
        /// </summary>
        /// <param name="sender">Object calling change</param>
        /// <param name="e">Event parameters</param>
        private void VicinityRangeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.programChange) { return; }
            SetRangeUpdateButton();

            // Now update any other control based on these changes
            SetupUpDownControl(OverheadRangeNumericUpDown, OverheadRangeNumericUpDown.Minimum, VicinityRangeNumericUpDown.Value - 1, OverheadRangeNumericUpDown.Value);
            SetupUpDownControl(DistantRangeNumericUpDown, VicinityRangeNumericUpDown.Value + 1, DistantRangeNumericUpDown.Maximum, DistantRangeNumericUpDown.Value);

        }

        /// <summary>
        /// Handles an initial change of the distant range value in adminsitrator tab. The update button is enabled but also
        /// will update the vicinity control if it is now above limits
        /// </summary>
        /// <param name="sender">Object calling change</param>
        /// <param name="e">Event parameters</param>
        private void DistantRangeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.programChange) { return; }
            SetRangeUpdateButton();
            // Only the vicinity maximum follows distant. Overhead is untouched because vicinity
            // still separates it from distant.
            SetupUpDownControl(VicinityRangeNumericUpDown, VicinityRangeNumericUpDown.Minimum, DistantRangeNumericUpDown.Value - 1, VicinityRangeNumericUpDown.Value);
        }
        private void KickAdminButton_Click(object sender, EventArgs e)
        {
            _lWServer.SendMiscCommand("KICK-ADMIN");
        }

        /// <summary>
        /// Triggers updates to the settings when alert sounds config is changed
        /// </summary>
        /// <param name="sender">Event sending object</param>
        /// <param name="e">Event parameters</param>
        private void LocalAlertSoundComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.programChange) { return; }
            SetLocalWarningsSaveButton();

            PlaySound(LocalAlertSoundComboBox.SelectedIndex);
        }

        private void LightningWorksTitlePictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (ModifierKeys == Keys.Alt))
            {
                this.ActivityText("New line");
            }
        }

        private void ActivityLogClearButton_Click(object sender, EventArgs e)
        {
            ActivityLogTextBox.Clear();
        }
    }
}
