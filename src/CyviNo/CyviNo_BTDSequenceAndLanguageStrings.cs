/*
 * Runs the form's commands to the BTD one at a time through a small state machine, and applies
 * translated text to the form's controls. Each command starter refuses to run unless the state is
 * Idle. It then records the state of the reply it expects, stamps the time and sends a raw
 * command. Incoming time and DF offset replies are matched against that state, and are rejected
 * while an acknowledgement is still pending. BTDSeqCheckTimeOuts is polled to abort a step that
 * stalls, and SequenceFinished returns to Idle and refreshes the labels. The translation half
 * first registers default strings under a shared languageTagPrefix, then looks up translated text
 * for each tab and writes it back to the controls.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Resources;

using BRATEVEL.BTD.Common;
using BRATEVEL.Common;


namespace CyviNo
{
    public partial class CyviNo : System.Windows.Forms.Form, IFormAlignment
    {
        /// <summary>
        /// Reports the pending-acknowledgement flag as it stands; the reply handlers below call it
        /// first and drop any reply that arrives before the current command has been acknowledged.
        /// </summary>
        public bool IsWaitingForAnyAck()
        {

            if (!this._bTDSeqCommandWaitingForAck)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Handles a time reply from the BTD. The reply finishes a sequence only in the two states
        /// that wait for date and time after a set or a reset; in any other state it is logged and
        /// the state is left as it was.
        /// </summary>
        private void BTDSeqCheckGetTime()
        {
            // While the acknowledgement is still outstanding, a time reply cannot belong to the
            // current step, so it is logged and nothing else changes.
            if (IsWaitingForAnyAck())
            {
                _swDebugLogFile.Write("Unexpected Time message received", (ushort)EventType.EventDetail.Error);
                return;
            }
            switch (_bTDSequenceState)
            {
                case RawCommandStates.WaitingForDateAndTimeAfterSetBTDTime:
                    // The state is already Idle before the modal box opens, so a timeout poll
                    // while the box is shown finds Idle and does nothing.
                    this.SequenceFinished();
                    MessageBox.Show(TranslateAdministratorTab("timeSet"), GenericTranslate("Attention"));
                    break;
                case RawCommandStates.WaitingForDateAndTimeAfterResetBTDTime:
                    this.SequenceFinished();
                    // Unlike the set-time branch, this text is not passed through
                    // TranslateAdministratorTab, so it appears in English whatever language is
                    // selected.
                    MessageBox.Show("The time has been reset to the factory default", GenericTranslate("Attention"));
                    break;
                default:
                    _swDebugLogFile.Write("Unexpected Time message received", (ushort)EventType.EventDetail.Error);
                    break;
            }
        }
        /// <summary>
        /// Handles a DF offset reply. The offset is stored before any check, so
        /// _lastReceivedDFOffset holds the latest value even when the reply is rejected as
        /// unexpected.
        /// </summary>
        private void BTDSeqCheckGetDFOffset(int currentOffset)
        {
            _lastReceivedDFOffset = currentOffset;
            if (IsWaitingForAnyAck())
            {
                _swDebugLogFile.Write("Unexpected DF Offset message received", (ushort)EventType.EventDetail.Error);
                return;
            }
            // The sequence proceeds from the point that the E2P message came in and found the DF Offset or found that the DF Was Disabled
            switch (_bTDSequenceState)
            {
                // The get-offset request accepts a config reply or an offset reply in this state;
                // when the offset comes first, the sequence moves on to wait for the config, with
                // no acknowledgement pending because it has already arrived.
                case RawCommandStates.WaitingForConfigOrOffsetAfterGetDFOffset:
                    this.SetNextSequencePartNoAck(RawCommandStates.WaitingForConfigAfterGetDFOffset);
                    break;
                // In this state the offset is the awaited reply, and the value just received
                // becomes the starting value in the editing dialog.
                case RawCommandStates.WaitingForDFOffsetAfterGetDFOffset:
                    this.ShowDFForm(_lastReceivedDFOffset);
                    break;
                default:
                    _swDebugLogFile.Write("Unexpected DF Offset message received", (ushort)EventType.EventDetail.Error);
                    break;
            }
        }
        /// <summary>
        /// Lets the user edit the DF offset in a modal dialog, then sends the new value. The state
        /// changes to WaitingForUserEnteredDFOffset first; BTDSeqCheckTimeOuts skips that state, so
        /// the dialog can stay open past the 10-second limit without the sequence being aborted.
        /// </summary>
        private void ShowDFForm(int currentValue)
        {
            this.SetNextSequencePartNoAck(RawCommandStates.WaitingForUserEnteredDFOffset);
            DirectionFinderOffset DFDialog = new DirectionFinderOffset(this._languageStrings, this, currentValue);
            // Cancelling ends the sequence with nothing sent to the BTD; the dialog is disposed on
            // both the cancel path and the accept path.
            if (DFDialog.ShowDialog() == DialogResult.Cancel)
            {
                DFDialog.Dispose();
                SequenceFinished();
                return;
            }

            // The entered value is copied out before the dialog is disposed.
            int newValue = DFDialog.NewOffset;
            DFDialog.Dispose();
            // The expected state is set and the timeout clock restarted before the set command
            // goes out, so the reply to it is matched against WaitingForConfigAfterSetDFOffset.
            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigAfterSetDFOffset);
            this._bTDRawCommands.SendDFOffsetSet(newValue);
        }
        /// <summary>
        /// The starters below share one pattern: refuse when busy, record the expected state with
        /// an acknowledgement pending, then send. Because the state is recorded before sending, it
        /// is already in place whatever reply follows.
        /// </summary>
        private void BTDSeqStopSampling()
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            // Stop, start and the alert and warning test all use WaitingForConfigNoAction, so the
            // state alone does not tell which of them is running.
            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigNoAction);
            this._bTDRawCommands.SendStopBTDSampling();
        }

        private void BTDSeqStartBTDSampling()
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigNoAction);
            this._bTDRawCommands.SendStartBTDSampling();
        }

        private void BTDSeqResetBTD()
        {
            if (this.BTDSeqIdleCheck() == false)
                return;
            // Reset has its own config-wait state, unlike start and stop, so its reply can be
            // handled apart from theirs.
            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigAfterResetBTD);
            this._bTDRawCommands.SendResetBTD();
        }

        /// <summary>
        /// A time reply that arrives while the state is still WaitingForConfigAfterSetBTDTime is
        /// logged as unexpected by BTDSeqCheckGetTime, which only finishes in
        /// WaitingForDateAndTimeAfterSetBTDTime.
        /// </summary>
        private void BTDSeqSetBTDTime()
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigAfterSetBTDTime);
            this._bTDRawCommands.SendSetBTDTime();
        }

        /// <summary>
        /// The SCF value is passed to the BTD as given, with no range check at this level.
        /// </summary>
        private void BTDSeqSetSCF(float value)
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigAfterSetSCF);
            this._bTDRawCommands.SendSetSCF(value);
        }

        /// <summary>
        /// Uses the EEPROM reset states. Once the sequence reaches
        /// EEPromResetDelayingAfterResetToFactoryDefaultsConfig, BTDSeqCheckTimeOuts waits 500 ms
        /// and then requests the config.
        /// </summary>
        private void BTDSeqResetToFactoryDefaults()
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.EEPromResetWaitingForConfigAfterResetToFactoryDefaults);
            this._bTDRawCommands.SendResetToFactoryDefaults();
        }
        /// <summary>
        /// The reset message in BTDSeqCheckGetTime appears only once the state is
        /// WaitingForDateAndTimeAfterResetBTDTime, not in the config-wait state set here.
        /// </summary>
        private void BTDSeqResetFactoryTime()
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigAfterResetFactoryTime);
            this._bTDRawCommands.SendResetFactoryTime();
        }

        private void BTDSeqSendDFOffsetGet()
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            // This state lets either a config reply or an offset reply come first;
            // BTDSeqCheckGetDFOffset handles the offset-first case.
            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigOrOffsetAfterGetDFOffset);
            this._bTDRawCommands.SendDFOffsetGet();
        }

        /// <summary>
        /// Public, unlike the other starters, but it is refused the same way while any sequence is
        /// running; both flags go to the BTD unchanged.
        /// </summary>
        public void BTDSeqAlertWarningTest(bool AlertOn, bool WarnOn)
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigNoAction);
            this._bTDRawCommands.SendAlertWarningTest(AlertOn, WarnOn);
        }

        /// <summary>
        /// Sends the same configuration as BTDSeqUpdateConfig, but under the Factory config-wait
        /// state so that the reply can be told apart from an ordinary update.
        /// </summary>
        private void BTDSeqFactorySettings(int o, int v, int d,
             int VicinityWarningFlashes, int DistantWarningFlashes,
        int delayPeriod,
        bool RelayMode1,
        int mode1WarningOn,int mode1WarningOff,int mode1WarningPers,
        int mode1AlertOn,int mode1AlertOff,int mode1AlertPers,
        int mode2WarningPers,int mode2AlertPers,int cancelOp,
        int  relayStart,int  relayStop,
        int selfOn,int  selfOff,
        float siteCorrection)
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.FactoryWaitingForConfigAfterSetConfig);
            this._bTDRawCommands.SendUpdateConfig(o, v, d, VicinityWarningFlashes, DistantWarningFlashes,
            delayPeriod,
            RelayMode1,
            mode1WarningOn,mode1WarningOff,mode1WarningPers,
            mode1AlertOn,mode1AlertOff,mode1AlertPers,
            mode2WarningPers,mode2AlertPers,cancelOp,
            relayStart,relayStop,
            selfOn,selfOff);



            // The site correction is not part of the config command; here it is only kept in
            // _pendingSiteCorrection, and it is stored after the send.
            this._pendingSiteCorrection = siteCorrection;
        }


        /// <summary>
        /// Forwards every argument by position to SendUpdateConfig. Most of the arguments are ints,
        /// so two of them swapped still compile and silently send wrong settings.
        /// </summary>
        private void BTDSeqUpdateConfig(int o, int v, int d,
         int VicinityWarningFlashes, int DistantWarningFlashes,
            int delayPeriod,
            bool RelayMode1,
            int mode1WarningOn,int mode1WarningOff,int mode1WarningPers,
            int mode1AlertOn,int mode1AlertOff,int mode1AlertPers,
            int mode2WarningPers,int mode2AlertPers,int cancelOp,
            int  relayStart,int  relayStop,
            int selfOn,int  selfOff)
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigAfterSetConfig);
            this._bTDRawCommands.SendUpdateConfig(o, v, d, VicinityWarningFlashes, DistantWarningFlashes, 
            delayPeriod,
            RelayMode1,
            mode1WarningOn,mode1WarningOff,mode1WarningPers,
            mode1AlertOn,mode1AlertOff,mode1AlertPers,
            mode2WarningPers,mode2AlertPers,cancelOp,
            relayStart,relayStop,
            selfOn,selfOff
           );
        }

        private void BTDSeqClearBTDWarningAndAlert(bool ClearAlert, bool ClearWarning)
        {
            if (this.BTDSeqIdleCheck() == false)
                return;

            this.SetNextSequencePartWithAck(RawCommandStates.WaitingForConfigAfterClearBTDWarningAndAlert);
            // The two flags pick what is cleared; either one, both or neither may be set.
            this._bTDRawCommands.SendClearBTDWarningAndAlert(ClearAlert, ClearWarning);
        }

        /// <summary>
        /// Takes one step of the FTU test. When operatingMode is 1, sampling is stopped first and
        /// nothing else happens on this call. Otherwise the SCF is set: 1.0 while the test is being
        /// set up, else SavedSCF. For example, with _fTUTestSettingUp true the BTD receives 1.0,
        /// and when the test ends SavedSCF is sent back.
        /// </summary>
        private void BTDSeqFTUStart()
        {
            if (this.BTDSeqIdleCheck() == false)
                return;


            if (btdConfiguration.operatingMode == 1)
            {
                // The early return means the progress bar is not stepped on the stop-sampling
                // path.
                this.SetNextSequencePartWithAck(RawCommandStates.FTUWaitingForConfigAfterStopSampling);
                this._bTDRawCommands.SendStopBTDSampling();
                return;
            }

            // The bar is stepped once each time the SCF step is reached.
            progressBarFTUTest.PerformStep();
            float newSCF;
            if (_fTUTestSettingUp)
                newSCF = 1.0f;
            else
                newSCF = SavedSCF;
            this.SetNextSequencePartWithAck(RawCommandStates.FTUWaitingForConfigAfterSetSCF);
            this._bTDRawCommands.SendSetSCF(newSCF);

        }
        /// <summary>
        /// Allows only one sequence at a time. When busy, it logs, warns the user with a modal box
        /// and returns false; the caller then returns without sending, and the request is not
        /// queued.
        /// </summary>
        private bool BTDSeqIdleCheck()
        {
            if (_bTDSequenceState != RawCommandStates.Idle)
            {
                _swDebugLogFile.Write("Server Busy sending Command to BTD", (ushort)EventType.EventDetail.Error);
                MessageBox.Show("Server Busy. Try again shortly", "Sending Command to BTD", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Polled from elsewhere. It measures the time since the last state change or the last
        /// send, both of which reset _bTDSeqLastStateChangeTime. Idle and the user-entry state
        /// never time out.
        /// </summary>
        public void BTDSeqCheckTimeOuts()
        {
            System.DateTime now = DateTime.UtcNow;
            System.TimeSpan howLongSinceStateChange = now - this._bTDSeqLastStateChangeTime;
            switch (this._bTDSequenceState)
            {
                case RawCommandStates.Idle:
                    break;
                case RawCommandStates.WaitingForUserEnteredDFOffset:
                    break;
                // A fixed pause, not a timeout: the first poll at or after 500 ms requests the
                // config. For example, if the state was set at 0 s and polls run at 0.4 s and 0.6
                // s, the request goes out at 0.6 s, so the real delay is 500 ms plus up to one
                // poll interval.
                case RawCommandStates.EEPromResetDelayingAfterResetToFactoryDefaultsConfig:
                    if (howLongSinceStateChange.TotalMilliseconds >= 500.0)
                    {
                        this.SetNextSequencePartNoAck(RawCommandStates.EEPromResetWaitingForConfigAfterRequestConfig);
                        this._bTDRawCommands.SendConfigRequest();
                    }
                    break;

                default:
                    // Every other state aborts after 10,000 ms. Since each state change and each
                    // send restarts the clock, the limit applies to each step, not to the whole
                    // sequence.
                    if (howLongSinceStateChange.TotalMilliseconds >= 10000.0)
                    {
                        // The state returns to Idle before the modal warning, so a poll made while
                        // the box is open finds Idle and does not show it again.
                        SequenceFinished();
                        MessageBox.Show("BTD command did not complete properly. Trying again may succeed.", "Waiting for Reply from Server", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.BTDSequenceStatusTidyup();
                    }
                    break;

            }
        }

        /// <summary>
        /// Moves to the next state and marks an acknowledgement as pending; until the flag is
        /// cleared, IsWaitingForAnyAck makes the time and DF offset handlers reject replies. The
        /// admin tab status is refreshed only when leaving Idle, that is, on the first step of a
        /// sequence.
        /// </summary>
        private void SetNextSequencePartWithAck(RawCommandStates rawCommandState)
        {
            RawCommandStates priorState = this._bTDSequenceState;
            this._bTDSequenceState = rawCommandState;
            this._bTDSeqCommandWaitingForAck = true;
            this._bTDSeqLastStateChangeTime = DateTime.UtcNow;
            if (priorState == RawCommandStates.Idle)
                this.UpdateStatusAdminTab();
        }

        /// <summary>
        /// Used for steps where nothing is awaiting acknowledgement; this clears the flag so that
        /// the next reply is handled at once.
        /// </summary>
        private void SetNextSequencePartNoAck(RawCommandStates rawCommandState)
        {
            RawCommandStates priorState = this._bTDSequenceState;
            this._bTDSequenceState = rawCommandState;
            this._bTDSeqCommandWaitingForAck = false;
            this._bTDSeqLastStateChangeTime = DateTime.UtcNow;
            if (priorState == RawCommandStates.Idle)
                this.UpdateStatusAdminTab();
        }

        private bool BTDSeqIsIdle()
        {
            return (this._bTDSequenceState == RawCommandStates.Idle);
        }

        /// <summary>
        /// Returns to Idle and clears the pending flag; the timestamp is left alone because Idle
        /// never times out. It then refreshes the operating-mode display and the labels.
        /// </summary>
        private void SequenceFinished()
        {
            this._bTDSequenceState = RawCommandStates.Idle;
            this._bTDSeqCommandWaitingForAck = false;
            this.BTDSequenceStatusTidyup();
        }

        /// <summary>
        /// Records the last command id sent and restarts the timeout clock, so the 10-second limit
        /// counts from the actual send, not from the state change that came before it.
        /// </summary>
        private void CommandSentCallback(int bSCommandID)
        {
            this._rawCommandSent = bSCommandID;
            this._bTDSeqLastStateChangeTime = DateTime.UtcNow;
        }

        private void BTDSequenceStatusTidyup()
        {
            this.CheckBTDOperatingMode();
            this.SetLabels();
        }

        /// <summary>
        /// Rebuilds every label whose text depends on the sequence, the test flags or the client
        /// settings. The FTU status works like a table: when idle, test mode gives running and no
        /// test mode gives stopped; when busy, test mode gives init while setting up and stopping
        /// otherwise, and no test mode gives stopped.
        /// </summary>
        private void SetLabels()
        {
            if (this.BTDSeqIsIdle())
            {
                if (_fTUTestMode)
                    FTUStatusLabel.Text = TranslateAdministratorTab("FTURunning");
                else
                    FTUStatusLabel.Text = TranslateAdministratorTab("FTUStopped");
            }
            else
            {
                if (_fTUTestMode)
                {
                    if (_fTUTestSettingUp)
                        FTUStatusLabel.Text = TranslateAdministratorTab("FTUTestInit");
                    else
                        FTUStatusLabel.Text = TranslateAdministratorTab("FTUStopping");
                }

                else
                    FTUStatusLabel.Text = TranslateAdministratorTab("FTUStopped");
            }
            if (_fTUTestMode)
            {
                FTUTestButton.Text = TranslateAdministratorTab("StopFTUTest");
                FTUTestButton.BackColor = Color.Green;
                FTUTestButton.ForeColor = Color.Yellow;
            }
            else
            {

                FTUTestButton.Text = TranslateAdministratorTab("StartFTUTest");
                FTUTestButton.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                FTUTestButton.ForeColor = System.Drawing.Color.Black;
            }



            // Unit index 0 selects km and any other value selects miles. The ranges chain from one
            // spin box to the next: with overhead 10, vicinity 20 and distant 30, the labels read
            // 0-10, 10-20 and 20-30, each followed by the translated unit.
            if (clientConfiguration.DistanceUnitIndex == 0)
            {
                OverheadRangeLabel.Text = "0-" + OverheadRangeNumericUpDown.Value.ToString() + " " + GenericTranslate("Km");
                VicinityRangeLabel.Text = OverheadRangeNumericUpDown.Value.ToString() + "-" + VicinityRangeNumericUpDown.Value.ToString() + " " + GenericTranslate("Km");
                DistantRangeLabel.Text = VicinityRangeNumericUpDown.Value.ToString() + "-" + DistantRangeNumericUpDown.Value.ToString() + " " + GenericTranslate("Km");
            }
            else
            {

                OverheadRangeLabel.Text = "0-" + OverheadRangeNumericUpDown.Value.ToString() + " " + GenericTranslate("Miles");
                VicinityRangeLabel.Text = OverheadRangeNumericUpDown.Value.ToString() + "-" + VicinityRangeNumericUpDown.Value.ToString() + " " + GenericTranslate("Miles");
                DistantRangeLabel.Text = VicinityRangeNumericUpDown.Value.ToString() + "-" + DistantRangeNumericUpDown.Value.ToString() + " " + GenericTranslate("Miles");

            }

            // While an alert or warning test is running, its button offers Stop, otherwise Start.
            if (alertTest)
                AlertTestButton.Text = GenericTranslate("Stop");
            else
                AlertTestButton.Text = GenericTranslate("Start");


            if (warningTest)
                WarningTestButton.Text = GenericTranslate("Stop");
            else
                WarningTestButton.Text = GenericTranslate("Start");



            if (clientConfiguration.DistanceUnitIndex == 0)
            {
                VicinityRangeUnitLabel.Text = GenericTranslate("Km");
                DistantRangeUnitLabel.Text = GenericTranslate("Km");
                OverheadRangeUnitLabel.Text = GenericTranslate("Km");
            }
            else
            {
                VicinityRangeUnitLabel.Text = GenericTranslate("Miles");
                DistantRangeUnitLabel.Text = GenericTranslate("Miles");
                OverheadRangeUnitLabel.Text = GenericTranslate("Miles");
            }
            // The SCF label depends on which radio button is checked: the calculate option shows
            // the current SCF, and the other shows the new SCF.
            if (SCFCalculateRadioButton.Checked)
                SCFValueLabel.Text = TranslateAdministratorTab("CurrentSCF");
            else
                SCFValueLabel.Text = TranslateAdministratorTab("NewSCF");
            // Chinese uses its own word order with two main-tab strings around the minutes. Other
            // languages join the flash-count text and the minutes, so with the default text and a
            // display time of 15 this gives "Flashes in last  15 Minutes", with two spaces because
            // the default already ends in one.
            if (clientConfiguration.Language == LanguageChinese)
                FlashCountGroupBox.Text = TranslateMainTab("recently") + " " + clientConfiguration.FlashDisplayTime.ToString() + " " + TranslateMainTab("minutesOfLightning");
            else
                FlashCountGroupBox.Text = TranslateMainTab("flashCountLabel") + " " + clientConfiguration.FlashDisplayTime.ToString() + " " + GenericTranslate("Minutes");

        }

        /// <summary>
        /// Registers the default under whatever languageTagPrefix currently holds, so each Add
        /// method sets the prefix before calling this.
        /// </summary>
        private void AddDefaultTranslation(string Tag, string Notes, string Translation)
        {
            _languageStrings.AddDefault(languageTagPrefix + Tag, Notes, Translation);
        }

        /// <summary>
        /// The control's current text becomes the default, keyed by the control's name under the
        /// current prefix.
        /// </summary>
        private void AddDefaultControlTranslation(Control AControl, string Notes)
        {
            this.AddDefaultTranslation(AControl.Name, Notes, AControl.Text);
        }

        /// <summary>
        /// The Translate methods use fixed prefixes and do not depend on languageTagPrefix.
        /// </summary>
        private String TranslateMainForm(String Tag)
        {
            return _languageStrings.Translate(LTPMainForm + Tag);
        }

        private String TranslateMainTab(String Tag)
        {
            return _languageStrings.Translate(LTPMainTab + Tag);
        }
        private String TranslateClientSettingsTab(String Tag)
        {
            return _languageStrings.Translate(LTPClientSettingsTab + Tag);
        }
        private String TranslateAdministratorTab(String Tag)
        {
            return _languageStrings.Translate(LTPAdministratorTab + Tag);
        }
        private String GenericTranslate(String Tag)
        {
            return _languageStrings.GenericTranslate(Tag);
        }

        /// <summary>
        /// Goes through BaseControlTranslate, so the key depends on the languageTagPrefix that the
        /// last Add or Set method left in place.
        /// </summary>
        private void ControlTranslate(Control AControl)
        {
            AControl.Text = this.BaseControlTranslate(AControl.Name);
        }
        private String BaseControlTranslate(String Tag)
        {
            return _languageStrings.Translate(languageTagPrefix + Tag);


        }

        /// <summary>
        /// Looks up the control's name in the generic table, with no prefix.
        /// </summary>
        private void GenericControlTranslate(Control AControl)
        {
            AControl.Text = this.GenericTranslate(AControl.Name);
        }

        /// <summary>
        /// Same as the control version: the menu item's name is the key and its current text is the
        /// default.
        /// </summary>
        private void AddDefaultToolStripMenuItemTranslation(ToolStripMenuItem AMenuItem, string Notes)
        {
            this.AddDefaultTranslation(AMenuItem.Name, Notes, AMenuItem.Text);
        }

        private void ToolStripMenuItemTranslate(ToolStripMenuItem AMenuItem)
        {
            AMenuItem.Text = this.BaseControlTranslate(AMenuItem.Name);
        }

        /// <summary>
        /// Same as the control version, for a status-strip label.
        /// </summary>
        private void AddDefaultToolStripStatusLabelTranslation(ToolStripStatusLabel AStatusLabel, string Notes)
        {
            this.AddDefaultTranslation(AStatusLabel.Name, Notes, AStatusLabel.Text);
        }

        private void ToolStripStatusLabelTranslate(ToolStripStatusLabel AStatusLabel)
        {
            AStatusLabel.Text = this.BaseControlTranslate(AStatusLabel.Name);
        }

        /// <summary>
        /// Adds to the generic table, which has no tab prefix, unlike AddDefaultTranslation.
        /// </summary>
        private void AddDefaultGenericTranslation(string Tag, string Notes, string Translation)
        {
            _languageStrings.GenericAddDefault(Tag, Notes, Translation);
        }
        /// <summary>
        /// Each called method sets languageTagPrefix itself. Because the defaults are read from the
        /// controls' current text, this must run while the controls still hold their designer text,
        /// before SetLanguageStrings overwrites them.
        /// </summary>
        private void AddDefaultTranslations()
        {
            AddMainFormDefaultTranslations();
            AddMainTabDefaultTranslations();
            AddClientSettingsTabDefaultTranslations();
            AddAdministratorTabDefaultTranslations();
            AddMainFormMiscDefaultTranslations();
        }
        /// <summary>
        /// Each Set method sets languageTagPrefix before its lookups, so the order of these calls
        /// does not change the keys used.
        /// </summary>
        private void SetLanguageStrings()
        {

            this.SetMainFormLanguageStrings();
            this.SetMainTabLanguageStrings();
            this.SetClientSettingsTabLanguageStrings();
            this.SetAdministratorTabLanguageStrings();

        }

        /// <summary>
        /// The caption and the three status-strip labels take their defaults from the current
        /// control text; the three connection-state strings have literal defaults.
        /// </summary>
        private void AddMainFormDefaultTranslations()
        {
            languageTagPrefix = LTPMainForm;
            AddDefaultTranslation("formText", "Main Dialog Caption", this.Text);
            AddDefaultTranslation("version", "", VersionLabelToolStripStatusLabel.Text);
            AddDefaultTranslation("serverConnection", "", ServerConnectionLabelToolStripStatusLabel.Text);
            AddDefaultTranslation("btdConnection", "", BTDConnectionLabelToolStripStatusLabel.Text);
            AddDefaultTranslation("notConnected", "", "Not Connected");
            AddDefaultTranslation("searching", "", "Searching");
            AddDefaultTranslation("connected", "", "Connected");
        }

        private void SetMainFormLanguageStrings()
        {
            languageTagPrefix = LTPMainForm;
            this.Text = TranslateMainForm("formText");
            // A non-empty instance suffix is added to the caption, so a suffix of 2 gives the
            // translated caption followed by " - 2".
            if (InstanceSuffix != "")
                this.Text = this.Text + " - " + InstanceSuffix;
            VersionLabelToolStripStatusLabel.Text = TranslateMainForm("version");

            ServerConnectionLabelToolStripStatusLabel.Text = TranslateMainForm("serverConnection");
            BTDConnectionLabelToolStripStatusLabel.Text = TranslateMainForm("btdConnection");
            // The menu items are looked up in the generic table by their control names, not
            // through the main-form prefix.
            this.FileToolStripMenuItem.Text = GenericTranslate(FileToolStripMenuItem.Name);
            this.FileNetworkToolStripMenuItem.Text = GenericTranslate(FileNetworkToolStripMenuItem.Name);
            this.FileMappingToolStripMenuItem.Text = GenericTranslate(FileMappingToolStripMenuItem.Name);
            this.FileExitToolStripMenuItem.Text = GenericTranslate(FileExitToolStripMenuItem.Name);
            this.HelpToolStripMenuItem.Text = GenericTranslate(HelpToolStripMenuItem.Name);
            this.HelpAboutToolStripMenuItem.Text = GenericTranslate(HelpAboutToolStripMenuItem.Name);
            this.HelpInstallUpdatedLanguageFileToolStripMenuItem.Text = GenericTranslate(HelpInstallUpdatedLanguageFileToolStripMenuItem.Name);
        }

        /// <summary>
        /// Most defaults come from the designer text of the main-tab controls; the status, error
        /// and flash-count strings are literals used elsewhere for messages and labels.
        /// </summary>
        private void AddMainTabDefaultTranslations()
        {
            languageTagPrefix = LTPMainTab;
            AddDefaultTranslation("mainTab", "", MainTabPage.Text);
            AddDefaultTranslation("FTUTest", "", FTUTestLabel.Text);
            AddDefaultTranslation("notSampling", "", this.NotSamplingLabel.Text);
            AddDefaultTranslation("noDirection", "", this.NoDirectionLabel.Text);
            AddDefaultTranslation("totalFlashes", "", this.TotalFlashesLabel.Text);
            AddDefaultTranslation("viewMore", "", this.ViewSystemStatusStatusButton.Text);
            AddDefaultTranslation("connection", "", this.ConnectionLightLabel.Text);
            AddDefaultTranslation("clear", "", this.ActivityLogClearButton.Text);
            AddDefaultTranslation("activityLog", "", this.ActivityLogLabel.Text);
            AddDefaultTranslation("clearAlert", "", this.AlertLightClearButton.Text);
            AddDefaultTranslation("clearWarning", "", this.WarningLightClearButton.Text);
            AddDefaultTranslation("clearRelays", "", ClearAllButton.Text);
            AddDefaultTranslation("strongElec", "", "Strong Electric Field");
            AddDefaultTranslation("chargedRain", "", "Charged Rain");
            AddDefaultTranslation("btdFault", "", "BTD-200 Fault");
            AddDefaultTranslation("disCon", "", "BTD-200 Disconnected");
            AddDefaultTranslation("clientLimitReachedExit", "", "Client limit reached. Exit program.");
            AddDefaultTranslation("badUser", "", "Bad Username or Password");
            AddDefaultTranslation("recently", "", "Recently");
            AddDefaultTranslation("minutesOfLightning", "", "minutes of lightning");
            AddDefaultTranslation("flashCountLabel", "", "Flashes in last ");
        }
        private void SetMainTabLanguageStrings()
        {
            languageTagPrefix = LTPMainTab;
            MainTabPage.Text = TranslateMainTab("mainTab");
            FTUTestLabel.Text = TranslateMainTab("FTUTest");
            NotSamplingLabel.Text = TranslateMainTab("notSampling");
            NoDirectionLabel.Text = TranslateMainTab("noDirection");
            TotalFlashesLabel.Text = TranslateMainTab("totalFlashes");
            // Both the group box and the light label take their caption from SystemStatus instead
            // of this tab's table.
            this.SystemStatusGroupBox.Text = SystemStatus.FormCaptionString(_languageStrings);
            this.SystemStatusLightLabel.Text = SystemStatus.FormCaptionString(_languageStrings);
            this.ViewSystemStatusStatusButton.Text = TranslateMainTab("viewMore");
            this.ConnectionLightLabel.Text = TranslateMainTab("connection");
            this.ActivityLogClearButton.Text = TranslateMainTab("clear");
            // The Save, Alert and Warning texts are shared words from the generic table.
            this.AcitivityLogSaveButton.Text = GenericTranslate("Save");
            this.ActivityLogLabel.Text = TranslateMainTab("activityLog");
            this.AlertLightLabel.Text = GenericTranslate("Alert");
            this.WarningLightLabel.Text = GenericTranslate("Warning");
            this.AlertLightClearButton.Text = TranslateMainTab("clearAlert");
            this.WarningLightClearButton.Text = TranslateMainTab("clearWarning");
            this.ClearAllButton.Text = TranslateMainTab("clearRelays");


        }

        /// <summary>
        /// The defaults come from the designer text of the client settings controls, plus literal
        /// defaults for the messages and the four sound names that fill the sound combo boxes.
        /// </summary>
        private void AddClientSettingsTabDefaultTranslations()
        {
            languageTagPrefix = LTPClientSettingsTab;
            AddDefaultTranslation("clientTab", "", ClientSettingsTabPage.Text);
            AddDefaultTranslation("lang", "", LanguageGroupBox.Text);
            AddDefaultTranslation("autoStartBox", "", AutoStartGroupBox.Text);
            AddDefaultTranslation("autoStartMin", "", AutoStartMinimisedCheckBox.Text);
            AddDefaultTranslation("autoStart", "", AutoStartCheckBox.Text);
            AddDefaultTranslation("units", "", UnitsGroupBox.Text);
            AddDefaultTranslation("distance", "", DistanceUnitsLabel.Text);
            AddDefaultTranslation("flashDispSettings", "", FlashDisplaySettingsGroupBox.Text);
            AddDefaultTranslation("maxFlashTime", "", MaximumFlashDisplayTimeLabel.Text);
            AddDefaultTranslation("localWarningAlert", "", LocalWarningAndAlertSettingsGroupBox.Text);
            AddDefaultTranslation("localSounderSettings", "", LocalWarningAndAlertSoundersLabel.Text);
            AddDefaultTranslation("jumpToFront", "", JumpToFrontLabel.Text);
            AddDefaultTranslation("enabled", "", JumpToFrontEnableCheckBox.Text);
            AddDefaultTranslation("soundSnoozeTime", "", AlertSnoozeTimeLabel.Text);
            AddDefaultTranslation("sound", "", LocalAlertSoundLabel.Text);
            AddDefaultTranslation("exportData", "", ExportDataGroupBox.Text);
            AddDefaultTranslation("exportInst", "", ExportDataLabel.Text);
            AddDefaultTranslation("export", "", ExportDataButton.Text);
            AddDefaultTranslation("FailedToWriteConfigurationFile", "", "Failed to write configuration file");
            AddDefaultTranslation("futureDate", "", "It is not possible to export data from dates ahead of the current day");
            AddDefaultTranslation("exportComplete", "", "Data export completed ");
            AddDefaultTranslation("SoundThunder", "", "Thunder");
            AddDefaultTranslation("SoundAlarmBeep", "", "Alarm Beep");
            AddDefaultTranslation("SoundAlarmShort", "", "Alarm Short");
            AddDefaultTranslation("SoundAlarmSiren", "", "Alarm Siren");
        }

        private void SetClientSettingsTabLanguageStrings()
        {
            languageTagPrefix = LTPClientSettingsTab;
            ClientSettingsTabPage.Text = TranslateClientSettingsTab("clientTab");
            LanguageGroupBox.Text = TranslateClientSettingsTab("lang");
            SaveLanguageButton.Text = GenericTranslate("Save");
            LanguageLabel.Text = TranslateClientSettingsTab("lang");

            AutoStartGroupBox.Text = TranslateClientSettingsTab("autoStartBox");
            AutoStartSaveButton.Text = GenericTranslate("Save");
            AutoStartMinimisedCheckBox.Text = TranslateClientSettingsTab("autoStartMin");
            AutoStartCheckBox.Text = TranslateClientSettingsTab("autoStart");
            UnitsGroupBox.Text = TranslateClientSettingsTab("units");
            SaveUnitsButton.Text = GenericTranslate("Save");
            // programChange is raised around the rebuild. Clearing the items resets the selection
            // and restoring it changes the selection again, and the flag marks those changes as
            // made by code.
            programChange = true;
            // The index is saved before the rebuild and put back after it. Km must stay at
            // position 0 and Miles at 1 so that the saved index keeps its meaning; for example, a
            // saved 1 selects Miles again.
            int storeIndex = DistanceUnitsSelectorComboBox.SelectedIndex;
            DistanceUnitsSelectorComboBox.Items.Clear();
            DistanceUnitsSelectorComboBox.Items.Add(GenericTranslate("Km"));
            DistanceUnitsSelectorComboBox.Items.Add(GenericTranslate("Miles"));
            DistanceUnitsSelectorComboBox.SelectedIndex = storeIndex;
            programChange = false;
            DistanceUnitsLabel.Text = TranslateClientSettingsTab("distance");
            FlashDisplaySettingsGroupBox.Text = TranslateClientSettingsTab("flashDispSettings");

            flashTimeUnitsLabel.Text = GenericTranslate("Minutes");
            MaximumFlashDisplayTimeLabel.Text = TranslateClientSettingsTab("maxFlashTime");
            SaveFlashDisplaySettingsButton.Text = GenericTranslate("Save");
            LocalWarningAndAlertSettingsGroupBox.Text = TranslateClientSettingsTab("localWarningAlert");
            LocalWarningAndAlertSoundersLabel.Text = TranslateClientSettingsTab("localSounderSettings");
            JumpToFrontLabel.Text = TranslateClientSettingsTab("jumpToFront");
            AlertSnoozeUnitsLabel.Text = GenericTranslate("Minutes");
            JumpToFrontEnableCheckBox.Text = TranslateClientSettingsTab("enabled");

            WarningSnoozeUnitsLabel.Text = GenericTranslate("Minutes");

            SaveSounderSettingsButton.Text = GenericTranslate("Save");
            AlertSnoozeTimeLabel.Text = TranslateClientSettingsTab("soundSnoozeTime");
            WarningSnoozeTimeLabel.Text = TranslateClientSettingsTab("soundSnoozeTime");
            LocalAlertSoundLabel.Text = TranslateClientSettingsTab("sound");
            LocalWarningSoundLabel.Text = TranslateClientSettingsTab("sound");

            programChange = true;

            // The four sounds are added in the same order in both sound combo boxes, because the
            // restored index depends on that order.
            storeIndex = LocalAlertSoundComboBox.SelectedIndex;
            LocalAlertSoundComboBox.Items.Clear();
            LocalAlertSoundComboBox.Items.Add(TranslateClientSettingsTab("SoundThunder"));
            LocalAlertSoundComboBox.Items.Add(TranslateClientSettingsTab("SoundAlarmBeep"));
            LocalAlertSoundComboBox.Items.Add(TranslateClientSettingsTab("SoundAlarmShort"));
            LocalAlertSoundComboBox.Items.Add(TranslateClientSettingsTab("SoundAlarmSiren"));
            LocalAlertSoundComboBox.SelectedIndex = storeIndex;
            programChange = false;

            programChange = true;

            // The warning sound combo box is rebuilt the same way as the alert one, with its own
            // saved index.
            storeIndex = LocalWarningSoundComboBox.SelectedIndex;
            LocalWarningSoundComboBox.Items.Clear();
            LocalWarningSoundComboBox.Items.Add(TranslateClientSettingsTab("SoundThunder"));
            LocalWarningSoundComboBox.Items.Add(TranslateClientSettingsTab("SoundAlarmBeep"));
            LocalWarningSoundComboBox.Items.Add(TranslateClientSettingsTab("SoundAlarmShort"));
            LocalWarningSoundComboBox.Items.Add(TranslateClientSettingsTab("SoundAlarmSiren"));
            LocalWarningSoundComboBox.SelectedIndex = storeIndex;
            programChange = false;

            LocalSounderAlertLabel.Text = GenericTranslate("Alert");
            LocalSounderWarningLabel.Text = GenericTranslate("Warning");
            // The same "enabled" text serves the jump-to-front box and both sounder check boxes.
            LocalAlertEnabledCheckBox.Text = TranslateClientSettingsTab("enabled");

            LocalWarningEnabledCheckBox.Text = TranslateClientSettingsTab("enabled");

            ExportDataGroupBox.Text = TranslateClientSettingsTab("exportData");
            ExportDataLabel.Text = TranslateClientSettingsTab("exportInst");
            ExportDataButton.Text = TranslateClientSettingsTab("export");
        }

    }
}
