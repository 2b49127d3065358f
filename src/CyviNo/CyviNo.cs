using System;
using System.Windows.Forms;
using CyviNo.Properties;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Drawing.Imaging;
using System.Data.SQLite;
using BRATEVEL.Common;
using BRATEVEL.BTD.Common;
using BRATEVEL.BTD.NetworkSettings;
using BRATEVEL.XMLClientSettings;
using System.Net.Sockets;
using BRATEVEL.BTD.Server;
using System.Linq;

namespace CyviNo
{
    /// <summary>
    /// Main form for managing Lightning Works client tasks
    /// </summary>
    public partial class CyviNo : Form, IFormAlignment
    {              
        #region Private fields

        // Number of snooze periods since the last warning occurred
        private int _warningSnoozeCount;
        // Number of snooze periods since the last alert occurred
        private int _alertSnoozeCount;
        // Sequence of commands to send to the BTD
        private RawCommandStates _bTDSequenceState
        {
            // This holds the current step of the BTD command sequence. Ack and config replies are
            // interpreted by comparing against this state.
            get; set;
        }
        // Used to allow raw commands from the GUI to go through if it's the command part of a sequence (since its the same message ID)
        private bool _bTDSeqCommandWaitingForAck;
        // Raw command sent while we are processing a sequence, and we're waiting for the corresponding ack
        private int _rawCommandSent;
        // Time when we forced the client in or out of sampling (for reverting to auto at the end)
        public DateTime _bTDSeqLastStateChangeTime;
        // Translated language strings
        private LanguageStrings _languageStrings;
        // Data string queue (lightning state and time, plus alert and warning states)
        private Queue<string> _readQ;
        // Mapping Screen
        private Mapping _mapping;
        // File path for open log file
        private String saveFilePath;
        // State of the ownership lights
        private bool statusLampsToggle;
        // Battlefield detector configuration
        private BTDInfoStruct btdConfiguration;
        // Client configuration
        private ClientUserSettings clientConfiguration;
        // Current system status
        private StatusInfoStruct systemStatus;
        // Determine if user has control over some settings
        public bool adminEnabled;
        // False = administrator/User log off, True = log on
        private bool AutoAdminPending;
        // Set true when the arguments require admin login
        private bool AdminRequestUser;
        // Date/Time of previous alert sound
        private DateTime previousAlertSoundDateTime;
        // Date/Time of previous warning sound
        private DateTime previousWarningSoundDateTime;
        // True if the Last alert sound was playing
        private bool lastAlertSoundPlaying;
        // True if the last warning sound was playing
        private bool lastWarningSoundPlaying;
        // BTD Site Correction values A & R
        private int siteCorrectionA;
        private int siteCorrectionR;
        // True if warning sounder is to be tested continuously
        private bool warningTest = false;
        // True if alert sounder is to be tested continuously
        private bool alertTest = false;
        // Set to true after form load, and can be used to stop certain things
        // happening while the main form is being loaded.
        private bool _isLoaded;
        // True on BTD status message being received and decoded
        private bool GoodBTDStatusReceived;
        // True if the last alert popup window is showing
        private bool PopupLastAlertActive;
        // True if the last warning popup window is showing
        private bool PopupLastWarningActive;
        // True if the LW Server connection popup window is showing
        private bool PopupLastLWServerConnectionFault;
        // True if the BTD connection popup window is showing
        private bool PopupLastBTDConnectionFault;
        // True if the BTD fault (not connection fault) popup window is showing
        private bool PopupLastBTDFault;
        // Log file round robin
        private int logFileRoundRobin;
        // Is the admin user controlling a program change (Factory Default)
        private bool programChange;
        // Software Debug Logging Form
        private LoggingForm softwareDebugLoggingForm;
        // Software Debug Logging Form Text Screen Left
        private int softwareDebugTextBoxLeft;
        // Software Debug Logging Form Text Screen Top
        private int softwareDebugTextBoxTop;
        // Software Debug Logging Form Text Screen Height
        private int softwareDebugTextBoxHeightMargin;
        // The log file object (for the Software Debug window)
        private GenericLogFile _swDebugLogFile;
        // If we test the FTU, we placing the BTD into sampling mode - so we need to keep track of this
        // so we can go back to auto operating mode the way this machine should be setup (ie - in case someone 
        // logs onto this machine later, they shouldn't have to switch on sounders/sampling)
        private bool _fTUTestMode = false;

        // If we are setting up the FTU test, the value we want doesn't get stored into the local variables
        // because we aren't testing with a client, so we need this variable to do a test
        private bool _fTUTestSettingUp = false;

        // Values we store for use at the end of the FTU test
        private float SavedSCF;
        private int SavedOHRange;
        private int SavedVicRange;
        private int SavedDisRange;

        // Determine where the form was minimised from
        private bool MinimisedFromNormal;

        // Works on BTD time rather than PC time
        private bool _clientWorksOnBTDTime;

        // Problem when comparing the two datetime values - so the number at end represents "a time on that date", no value for this is stored in the object
        private DateTime LastBTDTimeMessageTime;

        // Time on the PC when the last message from the BTD came throuch
        private DateTime PCTimeAtLastBTDMessageTime;

        // Variables below for replay data from the server
        public bool ReplayingData = false;
        /// <summary>
        /// Replay data is shown against ReplayCurrentTime, which advances from the PC time recorded
        /// when that value was set.
        /// </summary>
        public bool ReadingReplayData = false;
        private DateTime ReplayCurrentTime;
        private DateTime ReplayPCTimeAtSetReplayCurrentTime;
        // End of replay variables

        private bool nextModuleInfoReplyPending;
        private int nextModuleInfoToGet;

        private bool xMLSettingsMigrated;
        private bool xMLMigrationFailed;

        private bool _mapCoordsUpdating;
        private DateTime _mapCoordsLastSendTime;

        private bool _loginDetailsUpdating;
        private DateTime _loginDetailsLastSendTime;

        // Network settings dialog
        private NetworkSettingsDialog networkSettingsDialog = null;

        // KM/Mile conversions
        private const double kmPerMile = 1.609344;
        /// <summary>
        /// Derived conversions: one mile is 1.609344 km, which is 160.9344 dam or 1609.344 m.
        /// </summary>
        private const double damPerMile = kmPerMile * 100;
        private const double mPerMile = kmPerMile * 1000;
        private const double damPerKm = 100.0;
        private const double mPerDam = 10.0;
        private const double mPerKm = 1000.0;

        // Server - started in the mainform
        private LWServer _lWServer;

        // Ini file containing application settings
        private IniFile iniFile;

        // Text updating for while the flash image retrieval is happening
        private FlashProc flashProc;
        
        // Allow a double-click on the coordinated full stops warning and alert light clear buttons
        private bool _allowCoordinateFullStops = false;

        // The zoom increment for the mapping screen
        private int _mappingZoomIncrement = 1;

        // Alternate zoom calculation type for the mapping screen
        private bool _mappingAltZoomCalcs = false;

        // Class that holds raw commands to send 
        private BTDRawCommands _bTDRawCommands;

        // Pending site correction while we are doing a factory reset including this setting
        private float _pendingSiteCorrection;
        
        // Last DF offset we got back, in-case we use it
        private int _lastReceivedDFOffset;

        #endregion

        /// <summary>
        /// What to do when we receive the next ack we're waiting for (our sequence of messages)
        /// </summary>
        /// <param name="commandID">Command ID of ack received</param>
        private void BTDSeqCheckAck(int commandID)
        {
            // Acks that do not match the command the sequence is waiting for never advance the
            // sequence. A start-sampling ack arriving here is expected and returns silently, and
            // any other stray ack is only logged as a warning.
            if (IsWaitingForAck(commandID) == false)
            {
                if (_bTDRawCommands.CommandIsStartSampling(commandID) == false)
                {
                    _swDebugLogFile.Write("Unexpected Ack received, CommandID = " + commandID.ToString(), WarningLevel.Warning);
                }

                return;
            }

            // The FTU progress bar advances one step per matched ack and per counted config reply,
            // so its step count has to match the number of messages in the sequence.
            if(progressBarFTUTest.Visible == true)
            {
                progressBarFTUTest.PerformStep();
            }

            // Ok - after receiving this ack, check the sequence and transition to next state if appropriate
            SetNextSequencePartNoAck(_bTDSequenceState);
        }

        /// <summary>
        /// If we are waiting for an Ack from the BTD, determine if the command ID is the one
        /// we are expecting
        /// </summary>
        /// <param name="commandID">Command ID</param>
        /// <returns>True or False</returns>
        public bool IsWaitingForAck(int commandID)
        {
            // Both conditions must hold: a sequence command is outstanding and the ack carries the
            // same command ID that was sent. When no command is outstanding, every ack is treated
            // as unexpected.
            if (this._bTDSeqCommandWaitingForAck == false)
            {
                return false;
            }

            if (commandID != this._rawCommandSent)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// What to do when we receive the next config we're waiting for (our sequence of messages)
        /// </summary>
        private void BTDSeqCheckConfig()
        {
            // Don't count our responses if we are waiting for an Ack of a different command
            if(IsWaitingForAnyAck())
            {
                // A config reply that arrives while an ack is still pending belongs to a different
                // exchange. Counting it would advance the state machine one step early and skip a
                // command.
                return;
            }

            if (progressBarFTUTest.Visible == true)
            {
                progressBarFTUTest.PerformStep();
            }

            // Each branch matches exactly one sequence state. States not listed here leave the
            // sequence unchanged, so a config reply in such a state is ignored.
            if ((_bTDSequenceState == RawCommandStates.WaitingForConfigNoAction))
            {
                SequenceFinished();
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigAfterSetConfig)
            {
                SequenceFinished();
                MessageBox.Show(TranslateAdministratorTab("configUpdated"), GenericTranslate("Attention"));
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigAfterSetSCF)
            {
                // Clearing the entry boxes only after the BTD confirms the new site correction
                // means a failed exchange leaves the user's figures in place.
                this.SCFActualDistanceTextBox.Text = ""; //Clear the textboxes
                this.SCFReportedDistanceTextBox.Text = "";

                SequenceFinished();
                MessageBox.Show(TranslateAdministratorTab("scfAck"), GenericTranslate("Attention"));
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigAfterResetBTD)
            {
                SequenceFinished();
                MessageBox.Show("The BTD has been reset", GenericTranslate("Attention"));
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigAfterSetBTDTime)
            {
                // Setting the time is confirmed by reading it back. The state moves to waiting for
                // date and time before the request is sent, so the reply is matched against the
                // right state.
                SetNextSequencePartNoAck(RawCommandStates.WaitingForDateAndTimeAfterSetBTDTime);
                _bTDRawCommands.SendGetBTDTime();
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigOrOffsetAfterGetDFOffset)
            {
                // In this state, the config reply only moves the sequence on to waiting for the
                // offset itself. The offset value comes from a separate message.
                SetNextSequencePartNoAck(RawCommandStates.WaitingForDFOffsetAfterGetDFOffset);
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigAfterGetDFOffset)
            {
                // This shows the last DF offset received. The sequence is not finished here, so it
                // stays open while the DF form is used.
                ShowDFForm(_lastReceivedDFOffset);
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigAfterSetDFOffset)
            {
                SequenceFinished();
                MessageBox.Show(TranslateAdministratorTab("dFOffsetUpdated"), GenericTranslate("Attention"));
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigAfterResetFactoryTime)
            {
                SetNextSequencePartNoAck(RawCommandStates.WaitingForDateAndTimeAfterResetBTDTime);
                _bTDRawCommands.SendGetBTDTime();
            }
            else if (_bTDSequenceState == RawCommandStates.WaitingForConfigAfterClearBTDWarningAndAlert)
            {
                // Warning and alert are cleared locally only after the BTD replies with its
                // config, so the display does not drop the states when the clear command went
                // unanswered.
                WarningActive = false;
                AlertActive = false;

                SequenceFinished();
            }

            //=============================================================
            // FTU Test States
            //===========================================================

            else if (_bTDSequenceState == RawCommandStates.FTUWaitingForConfigAfterStopSampling)
            {
                // Set sequence state
                SetNextSequencePartWithAck(RawCommandStates.FTUWaitingForConfigAfterSetSCF);

                // Going on to the next command - use saved settings if we're not just testing the sounders/strobes
                float scf;

                // When only setting up an FTU test, a fixed correction factor of 1 is sent.
                // Otherwise, the site correction saved before the test is restored.
                if (_fTUTestSettingUp == true)
                {
                    scf = 1;
                }
                else
                {
                    scf = SavedSCF;
                }

                _bTDRawCommands.SendSetSCF(scf);
            }
            else if (_bTDSequenceState == RawCommandStates.FTUWaitingForConfigAfterSetSCF)
            {
                // Set sequence state
                SetNextSequencePartWithAck(RawCommandStates.FTUWaitingForConfigAfterSetConfig);

                // Going on to the next command - use saved settings if we're not just testing the sounders/strobes
                int ohRange, vicRange, disRange;

                if (_fTUTestSettingUp == true)
                {
                    // These are fixed setup ranges of 800, 1600 and 3500, used only while setting
                    // up a test. A normal restore uses the ranges saved before the test.
                    ohRange = 800; vicRange = 1600; disRange = 3500;
                }
                else
                {
                    ohRange = SavedOHRange;
                    vicRange = SavedVicRange;
                    disRange = SavedDisRange;
                }
                
                // Minute fields on the form are multiplied by 60, so the BTD receives seconds. For
                // example, a warning persistence of 5 becomes 300. Relay silence times are sent as
                // minutes past midnight, so 22:30 becomes 1350. The vicinity flash count is the
                // combo index plus one, while the distant count is the raw index.
                _bTDRawCommands.SendUpdateConfig(
                    ohRange,
                    vicRange,
                    disRange,
                    this.VicinityWarningFlashesComboBox.SelectedIndex + 1,
                    this.DistantWarningFlashesComboBox.SelectedIndex,
                    (int)this.FlashWarningDelayNumericUpDown.Value * 60,
                    this.RelayMode1RadioButton.Checked,
                    (int)this.WarningActiveOnTimeNumericUpDown.Value,
                    (int)this.WarningActiveOffTimeNumericUpDown.Value,
                    (int)this.WarningPersPeriodNumericUpDown.Value * 60,
                    (int)this.AlertActiveOnTimeNumericUpDown.Value,
                    (int)this.AlertActiveOffTimeNumericUpDown.Value,
                    (int)this.AlertPersPeriodNumericUpDown.Value * 60,
                    (int)this.WarningPersPeriodMode2NumericUpDown.Value * 60,
                    (int)this.AlertPersPeriodMode2NumericUpDown.Value * 60,
                    (int)this.CancellationOpLimitNumericUpDown.Value,
                    (int)this.RelaySilenceTimeFromDateTimePicker.Value.TimeOfDay.TotalMinutes,
                    (int)this.RelaySilenceTimeToDateTimePicker.Value.TimeOfDay.TotalMinutes,
                    (int)this.SelfTestOnTimeNumericUpDown.Value * 60,
                    (int)this.SelfTestOffTimeNumericUpDown.Value * 60);
            }
            else if (_bTDSequenceState == RawCommandStates.FTUWaitingForConfigAfterSetConfig)
            {
                // Set sequence state
                SetNextSequencePartWithAck(RawCommandStates.FTUWaitingForConfigAfterStartSampling);

                // Going on to the next command
                _bTDRawCommands.SendStartBTDSampling();
            }
            else if (_bTDSequenceState == RawCommandStates.FTUWaitingForConfigAfterStartSampling)
            {
                // We're done - only clear this state flag if we weren't *setting up* a FTU test
                if(_fTUTestSettingUp == false)
                {
                    // Test mode is cleared only after a real restore completes. A setup run leaves
                    // the flag set, so the saved settings are still put back when the test ends.
                    _fTUTestMode = false;
                }

                // Sequence is complete
                SequenceFinished();
            }
            
            //=============================================================
            // Factory Default States
            //===========================================================

            else if (_bTDSequenceState == RawCommandStates.FactoryWaitingForConfigAfterSetConfig)
            {
                // Set sequence state
                SetNextSequencePartWithAck(RawCommandStates.FactoryWaitingForConfigAfterSetSCF);

                // Going on with the site correction - which was set up when we hit the button
                _bTDRawCommands.SendSetSCF(_pendingSiteCorrection);
            }
            else if (_bTDSequenceState == RawCommandStates.FactoryWaitingForConfigAfterSetSCF)
            {
                // Set sequence state
                SetNextSequencePartWithAck(RawCommandStates.FactoryWaitingForConfigAfterSetDFOffset);

                // Going on to the next command - direction finder offset is always 0
                _bTDRawCommands.SendDFOffsetSet(0);
            }
            else if (_bTDSequenceState == RawCommandStates.FactoryWaitingForConfigAfterSetDFOffset)
            {
                // We're done - sequence is complete
                SequenceFinished();

                // Inform user of results
                MessageBox.Show(TranslateAdministratorTab("defaultsSet"), GenericTranslate("Attention"));
            }

            //=============================================================
            // EEProm Reset States
            //===========================================================

            else if (_bTDSequenceState == RawCommandStates.EEPromResetWaitingForConfigAfterResetToFactoryDefaults)
            {
                // Go to next state
                SetNextSequencePartNoAck(RawCommandStates.EEPromResetDelayingAfterResetToFactoryDefaultsConfig);
            }
            else if (_bTDSequenceState == RawCommandStates.EEPromResetWaitingForConfigAfterRequestConfig)
            {
                // We're done - sequence is complete
                SequenceFinished();

                // Inform user of results
                MessageBox.Show("EEprom has been reset to defaults", GenericTranslate("Attention"));
            }
        }

        /// <summary>
        /// True if we are connected to the BTD
        /// </summary>
        private bool _btdConnected = false;

        /// <summary>
        /// Commands supported by client
        /// </summary>
        private Dictionary<string, CommandDef> commandTable = new Dictionary<string, CommandDef>();

    }
}
