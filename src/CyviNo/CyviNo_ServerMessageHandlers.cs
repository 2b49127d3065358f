/*
 * Turns comma-separated text frames from the server into updates of the sensor configuration,
 * system status, alert and warning flags and the form's controls. MessageHandlerInit must run
 * first, because it fills commandTable, which maps each frame name to its expected field count and
 * handler. MessageHandler splits each frame, finds the handler by its first field and checks the
 * count. It then reports the frame as good to _lWServer and runs the handler, logging a false
 * return or an exception. Frames starting with "READ," skip the table and go to AddRead whole. The
 * BTDConnected setter, used by several handlers, clears the alert and warning flags on disconnect
 * and starts a module-info fetch on the next connect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using BRATEVEL.BTD.Common;
using BRATEVEL.Common;
using System.Linq;
using System.Security.Cryptography;
using System.Media;
using BRATEVEL.BTD.Server;
using System.Security.Permissions;

namespace CyviNo
{
    public partial class CyviNo : System.Windows.Forms.Form, IFormAlignment
    {
        /// <summary>
        /// Sensor configuration held by the form. Most fields are filled from a BTD-CONFIG frame,
        /// but configFlags and operatingMode are also overwritten by NFDATA, FDATA, STATUS and ACK
        /// frames and by the BTDConnected setter.
        /// </summary>
        public struct BTDInfoStruct
        {
            /// <summary>
            /// True when bit 7 of configFlags is set, e.g. configFlags 0x85 gives true and 0x05
            /// gives false. Status frames rewrite configFlags, so this value can change between
            /// configuration frames.
            /// </summary>
            public bool dfFitted
            {
                get { return ((configFlags & 0x80) != 0); }
            }

            /// <summary>
            /// Parsed as a decimal byte in every frame that carries it, so a field above 255 or
            /// written in hex makes the parse throw.
            /// </summary>
            public byte configFlags;
            public int ohRange;
            public int vRange;
            public int dRange;
            public double latitude;
            public double longitude;
            public int pSnrSens;
            public int sSnrSens;
            public int PSRatioSens;
            public int chargedRainSens;
            public int elecFieldSens;
            public int dfSens;
            public int vicinFlashPerWarning;
            public int distFlashPerWarning;
            public int warningDelayPeriod;
            public int selfTestRelayOnTime;
            public int selfTestRelayOffTime;
            public int relayMode;
            public int mode1WarningActiveOn;
            public int mode1WarningActiveOff;
            public int mode1WarningPersPeriod;
            public int mode1AlertActiveOn;
            public int mode1AlertActiveOff;
            public int mode1AlertPersPeriod;
            public int mode2WarningPersPeriod;
            public int mode2AlertPersPeriod;
            public int cancellationOpLimit;
            /// <summary>
            /// Filled by ParseExact with a time-only "HHmmss" pattern, so only the time of day
            /// comes from the frame.
            /// </summary>
            public DateTime relayInactiveStartTime;
            public DateTime relayInactiveStopTime;
            public int sensorID;
            public string adminPasswordHash;
            /// <summary>
            /// Written by BTD-CONFIG, NFDATA, STATUS and ACK frames, and set to 10 by the
            /// BTDConnected setter whenever the connection is cleared.
            /// </summary>
            public int operatingMode;
            public float siteCorrection;
        }

        public struct DFRegionStruct
        {
            public bool north;
            public bool northEast;
            public bool east;
            public bool southEast;
            public bool south;
            public bool southWest;
            public bool west;
            public bool northWest;
            public bool northD;
            public bool northEastD;
            public bool eastD;
            public bool southEastD;
            public bool southD;
            public bool southWestD;
            public bool westD;
            public bool northWestD;
            public bool overhead;
            public int ndDistant;
            public int ndVicinity;
            public int ndOverhead;
        }

        /// <summary>
        /// One flash decoded from an FDATA frame, which takes five consecutive fields for it: date,
        /// time, milliseconds, distance and direction.
        /// </summary>
        public struct FlashInfoStruct
        {
            public DateTime flashTime;
            public int flashMillisec;
            public int flashDistance;
            public int flashDirection;
        }

        /// <summary>
        /// Matches the signature of MessageHandler, so that method can be passed wherever this
        /// delegate is expected.
        /// </summary>
        public delegate void MessageHandlerDelegate(string Message);

        /// <summary>
        /// Static, so every instance of the form shares this one value.
        /// </summary>
        public static string InstanceSuffix = "";
        public static string LanguageChinese = "中文";

        public enum AppStates
        {
            CONNECTING,
            CONNECTED,
            DISCONNECTED,
        }

        /// <summary>
        /// The stored value is forced to false while BTDConnected is false, so assigning true when
        /// disconnected leaves both the field and the override checkbox unchecked. BTDConnected
        /// also counts as true during replay.
        /// </summary>
        public bool AlertActive
        {
            set 
            {
                _AlertActive = value && BTDConnected;
                OverrideAlertCheckBox.Checked = _AlertActive;
            }
            get
            {
                return _AlertActive;
            }
        }

        /// <summary>
        /// Same rule as AlertActive: true is kept only while BTDConnected is true, and the override
        /// checkbox always mirrors the stored result.
        /// </summary>
        public bool WarningActive
        {
            set
            {
                _WarningActive = value && BTDConnected;
                OverrideWarningCheckBox.Checked = _WarningActive;
            }
            get
            {
                return _WarningActive;
            }
        }

        /// <summary>
        /// A handler returns false to have MessageHandler log a decode error; an exception it
        /// throws is caught and logged in the same place.
        /// </summary>
        public delegate bool CmdHandler(string[] splitStrings);

        /// <summary>
        /// NParams counts the fields after the frame name. MessageHandler skips the count check for
        /// a negative value, though every entry registered here is zero or more.
        /// </summary>
        private struct CommandDef
        {
            public string CmdName;
            public int NParams;
            public CmdHandler CmdHandler;
        }

        #region Server Message handlers

        /// <summary>
        /// Keys must match the frame's first comma field exactly, including any trailing colon,
        /// e.g. "STATUS:". The lookup uses the default Dictionary comparer, which is
        /// case-sensitive.
        /// </summary>
        private void MessageHandlerInit()
        {
            commandTable = new Dictionary<string, CommandDef>();
            //For each frame type, define the frame name, the expected number of params (not including
            // the frame name), and the command handler
            
            CommandTableAdd("READ-END", 0, CmdREADEND);
            // 35 parameters means 36 fields in all, read as indices 1 to 35 by CmdBTDCONFIG.
            CommandTableAdd("BTD-CONFIG", 35, CmdBTDCONFIG);
            CommandTableAdd("NFDATA:", 14, CmdNFDATA);
            // 37 parameters means 38 fields: a header in indices 1 to 13, flash blocks from index
            // 14, and the warning and alert flags in indices 35 and 36.
            CommandTableAdd("FDATA:", 37, CmdFDATA);
            CommandTableAdd("STATUS:", 21, CmdSTATUS);
            CommandTableAdd("BTD-DISCONNECTED", 0, CmdBTDDISCONNECTED);
            CommandTableAdd("WARNING:", 5, CmdWARNING);
            CommandTableAdd("EEPROM", 3, CmdEEPROM);
            CommandTableAdd("ACK", 6, CmdACK);
            CommandTableAdd("LOCATION", 2, CmdLOCATION);
            CommandTableAdd("PASSWORD-ACCEPT", 1, CmdPASSWORDACCEPT);
            CommandTableAdd("PASSWORD-REJECT", 1, CmdPASSWORDREJECT);
            CommandTableAdd("RTC:", 2, CmdRTC);
            CommandTableAdd("HEARTBEAT", 0, CmdHEARTBEAT);
            CommandTableAdd("ADMIN-ACCEPT", 0, CmdADMINACCEPT);
            CommandTableAdd("ADMIN-REJECT", 1, CmdADMINREJECT);
            CommandTableAdd("CONNECT-ACCEPT", 0, CmdCONNECTACCEPT);
            CommandTableAdd("CONNECT-REJECT", 1, CmdCONNECTREJECT);
            CommandTableAdd("DISCONNECT", 0, CmdDISCONNECT);
            CommandTableAdd("OFFSET:", 1, CmdOFFSET);
            CommandTableAdd("SEARCHING", 0, CmdSEARCHING);
            CommandTableAdd("MODULE-INFO", 5, CmdMODULEINFO);
            CommandTableAdd("SERVER-VERSION", 1, CmdSERVERVERSION);
        }

        /// <summary>
        /// Dictionary.Add throws on a name that is already present, so each frame name can be
        /// registered only once.
        /// </summary>
        private void CommandTableAdd(string CommandText, int NParams, CmdHandler CmdHandler)
        {
            commandTable.Add(CommandText, new CommandDef{ CmdName = CommandText, NParams = NParams, CmdHandler = CmdHandler });
        }

        /// <summary>
        /// Called each time a message is received from the server
        /// </summary>
        public void MessageHandler(string Message)
        {
            // Checked before splitting because a READ frame may hold any number of commas. Its
            // text never goes through the name lookup or the parameter count check, and
            // GoodMessageReceived is not called for it.
            if (Message.StartsWith("READ,"))
            {
                CmdREAD(Message);
                return;
            }

            //Split up the string based on the rules for this frame type
            var splitStrings = Message.Split(',');

            //Check for valid command
            CommandDef Command;
            // Split always yields at least one element, even for an empty message, so index 0
            // exists. An unknown name is logged and the frame is dropped.
            if (!commandTable.TryGetValue(splitStrings[0], out Command))
            {
                _swDebugLogFile.Write("Rx Command Name Error: " + splitStrings[0], (ushort)EventType.EventDetail.Error);
                return;
            }

            //Check for correct number of parameters
            if (Command.NParams >= 0
                && Command.NParams != splitStrings.Length - 1)
            {
                //Log it
                _swDebugLogFile.Write("Rx Bad number of params Error: " + splitStrings[0], (ushort)EventType.EventDetail.Error);
                // Example: "WARNING:,a,b,c,d,e" splits into 6 fields, which gives 5 parameters and
                // matches the table. A trailing comma adds an empty field, so the count no longer
                // matches and the frame is rejected.
                return;
            }

            // Reached once the name and count are valid but before any field is parsed, so a frame
            // that later fails to decode still counts as good here.
            _lWServer.GoodMessageReceived();

            //Parse OK?
            try
            {
                // Handlers assign fields one after another, so when a Parse throws partway
                // through, the values stored before it stay changed and the later updates and UI
                // refreshes are skipped.
                if (!Command.CmdHandler(splitStrings))
                {
                    //Log it
                    _swDebugLogFile.Write("Rx Parameter Decode Error: " + splitStrings[0], (ushort)EventType.EventDetail.Error);
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions such as FormatException and IndexOutOfRangeException thrown
                // by the handlers, so one bad frame does not stop later frames.
                _swDebugLogFile.Write("Rx Parameter decode exception: " + splitStrings[0], ex, (ushort)EventType.EventDetail.Error);
            }
        }

        /// <summary>
        /// Its bool result is ignored by MessageHandler. The five characters of "READ," are cut
        /// off, so "READ,abc" passes "abc" to AddRead.
        /// </summary>
        private bool CmdREAD(string Message)
        {
            //Remove initial frame identifier
            Message = Message.Substring(5, Message.Length - 5);

            // The remainder is passed on unsplit, commas included.
            AddRead(Message);
            return true;
        }

        /// <summary>
        /// Ends a READ sequence. In replay-loading mode it switches to playing back the data;
        /// otherwise the collected data is saved.
        /// </summary>
        private bool CmdREADEND(string[] splitStrings)
        {
            if (ReadingReplayData)
            {
                // new DateTime() is DateTime.MinValue, so the replay clock restarts from its
                // lowest value.
                ReplayCurrentTime = new DateTime();
                ReadingReplayData = false;
                // From here on, BTDConnected reports true and CheckBTDTime skips its clock
                // comparison.
                ReplayingData = true;
                this.ReplayTimeLabel.Text = "Not yet found";
            }
            else
            {
                SaveFile();
            }
            return true;
        }

        /// <summary>
        /// Fields are read strictly in index order. ServerConnectComplete and every refresh below
        /// run only when all of them parse.
        /// </summary>
        private bool CmdBTDCONFIG(string[] splitStrings)
        {
            // Assigned before the other fields so that the setter's side effects run first:
            // clearing alert, warning and operatingMode when false, or starting a pending
            // module-info fetch when true. Boolean.Parse accepts "True" or "False" in any case.
            BTDConnected = Boolean.Parse(splitStrings[1]);
            btdConfiguration.ohRange = Int32.Parse(splitStrings[2], CultureInfo.InvariantCulture);
            btdConfiguration.vRange = Int32.Parse(splitStrings[3], CultureInfo.InvariantCulture);
            btdConfiguration.dRange = Int32.Parse(splitStrings[4], CultureInfo.InvariantCulture);
            //splitStrings[5] is not used
            btdConfiguration.latitude = Double.Parse(splitStrings[6], CultureInfo.InvariantCulture);
            btdConfiguration.longitude = Double.Parse(splitStrings[7], CultureInfo.InvariantCulture);
            btdConfiguration.pSnrSens = Int32.Parse(splitStrings[8], CultureInfo.InvariantCulture);
            btdConfiguration.sSnrSens = Int32.Parse(splitStrings[9], CultureInfo.InvariantCulture);
            btdConfiguration.PSRatioSens = Int32.Parse(splitStrings[10], CultureInfo.InvariantCulture);
            btdConfiguration.chargedRainSens = Int32.Parse(splitStrings[11], CultureInfo.InvariantCulture);
            btdConfiguration.elecFieldSens = Int32.Parse(splitStrings[12], CultureInfo.InvariantCulture);
            btdConfiguration.dfSens = Int32.Parse(splitStrings[13], CultureInfo.InvariantCulture);
            btdConfiguration.vicinFlashPerWarning = Int32.Parse(splitStrings[14], CultureInfo.InvariantCulture);
            btdConfiguration.distFlashPerWarning = Int32.Parse(splitStrings[15], CultureInfo.InvariantCulture);
            btdConfiguration.warningDelayPeriod = Int32.Parse(splitStrings[16], CultureInfo.InvariantCulture);
            btdConfiguration.selfTestRelayOnTime = Int32.Parse(splitStrings[17], CultureInfo.InvariantCulture);
            btdConfiguration.selfTestRelayOffTime = Int32.Parse(splitStrings[18], CultureInfo.InvariantCulture);
            btdConfiguration.relayMode = Int32.Parse(splitStrings[19], CultureInfo.InvariantCulture);
            btdConfiguration.mode1WarningActiveOn = Int32.Parse(splitStrings[20], CultureInfo.InvariantCulture);
            btdConfiguration.mode1WarningActiveOff = Int32.Parse(splitStrings[21], CultureInfo.InvariantCulture);
            btdConfiguration.mode1WarningPersPeriod = Int32.Parse(splitStrings[22], CultureInfo.InvariantCulture);
            btdConfiguration.mode1AlertActiveOn = Int32.Parse(splitStrings[23], CultureInfo.InvariantCulture);
            btdConfiguration.mode1AlertActiveOff = Int32.Parse(splitStrings[24], CultureInfo.InvariantCulture);
            btdConfiguration.mode1AlertPersPeriod = Int32.Parse(splitStrings[25], CultureInfo.InvariantCulture);
            btdConfiguration.mode2WarningPersPeriod = Int32.Parse(splitStrings[26], CultureInfo.InvariantCulture);
            btdConfiguration.mode2AlertPersPeriod = Int32.Parse(splitStrings[27], CultureInfo.InvariantCulture);
            btdConfiguration.cancellationOpLimit = Int32.Parse(splitStrings[28], CultureInfo.InvariantCulture);
            // Example: "183000" gives 18:30:00. ParseExact fills the date part from the current
            // date because the pattern has none.
            btdConfiguration.relayInactiveStartTime = DateTime.ParseExact(splitStrings[29], "HHmmss", CultureInfo.InvariantCulture);
            btdConfiguration.relayInactiveStopTime = DateTime.ParseExact(splitStrings[30], "HHmmss", CultureInfo.InvariantCulture);
            btdConfiguration.sensorID = Int32.Parse(splitStrings[31], CultureInfo.InvariantCulture);
            //splitStrings[32] contains the admim password hash
            btdConfiguration.configFlags = Byte.Parse(splitStrings[33], CultureInfo.InvariantCulture);
            btdConfiguration.operatingMode = Int32.Parse(splitStrings[34], CultureInfo.InvariantCulture);
            btdConfiguration.siteCorrection = float.Parse(splitStrings[35], CultureInfo.InvariantCulture);
            
            // Signalled only after every configuration field has been stored, and before the UI
            // refresh calls.
            _lWServer.ServerConnectComplete();

            UpdateStatusAdminTab();
            UpdateStatusRelayMode(btdConfiguration.relayMode);
            UpdateStatusDF();
            SetAdminControls();
            BTDSeqCheckConfig();
            FlashMapPictureBox.Invalidate();
            CheckMapFile();
            // Regions are recalculated from the configuration just stored and the current
            // connected state.
            flashProc.CalcRegions(btdConfiguration, FlashMapPictureBox, BTDConnected);

            SetLabels();

            return true;
        }

        /// <summary>
        /// Index 1 is not read. The date field (yyyy-MM-dd) and the time field (HH:mm:ss) are
        /// joined with no separator so that one ParseExact pattern covers both.
        /// </summary>
        private bool CmdNFDATA(string[] splitStrings)
        {
            // Date and Time.
            DateTime btdTime = DateTime.ParseExact(splitStrings[2] + splitStrings[3], "yyyy-MM-ddHH:mm:ss",
                CultureInfo.InvariantCulture);
            // The clock check runs before any other field is parsed, so it takes effect even if a
            // later field fails.
            CheckBTDTime(btdTime);

            btdConfiguration.configFlags = Byte.Parse(splitStrings[4], CultureInfo.InvariantCulture);
            btdConfiguration.operatingMode = Int32.Parse(splitStrings[5], CultureInfo.InvariantCulture);

            int NewWarningActive = Int32.Parse(splitStrings[6], CultureInfo.InvariantCulture);
            int NewAlertActive = Int32.Parse(splitStrings[7], CultureInfo.InvariantCulture);
            // Server states are applied only when the override box is unchecked. Any value other
            // than 1 means inactive, and the setters also force false while disconnected.
            if (!this.OverrideServerStatesCheckBox.Checked)
            {
                this.WarningActive = (NewWarningActive == 1);
                this.AlertActive = (NewAlertActive == 1);
            }

            // System status.
            systemStatus.system = Int32.Parse(splitStrings[8], CultureInfo.InvariantCulture);
            // The five module status fields are hex, e.g. "1A" gives 26, while the system field
            // before them is decimal.
            systemStatus.bsStatus = Int32.Parse(splitStrings[9], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.uicsStatus = Int32.Parse(splitStrings[10], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.bcbStatus = Int32.Parse(splitStrings[11], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.dfStatus = Int32.Parse(splitStrings[12], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.wasStatus = Int32.Parse(splitStrings[13], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            // Set only after all six status fields have parsed.
            GoodBTDStatusReceived = true;

            // Lamps are refreshed after both the flags and the status fields are updated, so the
            // display reflects this frame.
            CheckAlertAndWarningStates(statusLampsToggle);
            UpdateStatusDF();

            return true;
        }

        /// <summary>
        /// Same header layout as NFDATA, except that index 5 holds the flash count, index 6 is not
        /// read and index 7 is an alert bitmask. The warning and alert flags come last, in 35 and
        /// 36.
        /// </summary>
        private bool CmdFDATA(string[] splitStrings)
        {
            // Date and Time.
            DateTime btdTime = DateTime.ParseExact(splitStrings[2] + splitStrings[3], "yyyy-MM-ddHH:mm:ss",
                CultureInfo.InvariantCulture);
            CheckBTDTime(btdTime);

            btdConfiguration.configFlags = Byte.Parse(splitStrings[4], CultureInfo.InvariantCulture);

            // A count of zero or less skips the flash block entirely.
            int numFlash = Int32.Parse(splitStrings[5], CultureInfo.InvariantCulture);
            int alert = Int32.Parse(splitStrings[7], CultureInfo.InvariantCulture);

            // System status.
            systemStatus.system = Int32.Parse(splitStrings[8], CultureInfo.InvariantCulture);
            systemStatus.bsStatus = Int32.Parse(splitStrings[9], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.uicsStatus = Int32.Parse(splitStrings[10], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.bcbStatus = Int32.Parse(splitStrings[11], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.dfStatus = Int32.Parse(splitStrings[12], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.wasStatus = Int32.Parse(splitStrings[13], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            GoodBTDStatusReceived = true;

            // Flash data.
            if (numFlash > 0)
            {
                FlashInfoStruct[] flashDataArray = new FlashInfoStruct[numFlash];
                int i;
	            // Flash blocks start at index 14, and j advances by five per flash.
	            int j = 14;
	            for (i = 0; i < numFlash; i++)
	            {
                    string flashDate = splitStrings[j++];
                    string flashTime = splitStrings[j++];
                    // Flash i reads indices 14+5i to 18+5i; e.g. the second flash (i = 1) reads 19
                    // to 23.
                    flashDataArray[i].flashTime = DateTime.ParseExact(flashDate + flashTime, "yyyy-MM-ddHH:mm:ss",
        		            CultureInfo.InvariantCulture);

                    flashDataArray[i].flashMillisec = Int32.Parse(splitStrings[j++], CultureInfo.InvariantCulture);
                    flashDataArray[i].flashDistance = Int32.Parse(splitStrings[j++], CultureInfo.InvariantCulture);
                    flashDataArray[i].flashDirection = Int32.Parse(splitStrings[j++], CultureInfo.InvariantCulture);

                    //Test flash within controllable distance
                    if (flashDataArray[i].flashDistance <= btdConfiguration.dRange)
                    {
                        flashProc.AddFlash(flashDataArray[i]);
                        AddFlashToActivityLog(flashDataArray[i]);
                        flashDataArray[i].flashTime = PCTime();
                    }
	            }
	        }

            //Display any active warning statuses in the Activity Log
            if ((alert & 1) != 0)
            {
                // Each bit is tested on its own, so alert 5 writes both the bit-0 line and the
                // bit-2 line. Times are formatted in the current culture.
                ActivityText(GenericTranslate("Warning") + " - " + TranslateMainTab("strongElec") + ": " + btdTime.ToShortDateString() + " " + btdTime.ToLongTimeString());
            }
            if ((alert & 2) != 0)
            {
                ActivityText(GenericTranslate("Warning") + " - " + TranslateMainTab("chargedRain") + ": " + btdTime.ToShortDateString() + " " + btdTime.ToLongTimeString());
            }
            if ((alert & 4) != 0)
            {
                ActivityText(GenericTranslate("Warning") + " - " + TranslateMainTab("strongElec") + " & " + TranslateMainTab("chargedRain") + ": " + btdTime.ToShortDateString() + " " + btdTime.ToLongTimeString());
            }
            // Read after the flash block from fixed indices 35 and 36, whatever the flash count.
            int NewWarningActive = Int32.Parse(splitStrings[35], CultureInfo.InvariantCulture);
            int NewAlertActive = Int32.Parse(splitStrings[36], CultureInfo.InvariantCulture);
            if (!this.OverrideServerStatesCheckBox.Checked)
            {
                this.WarningActive = (NewWarningActive == 1);
                this.AlertActive = (NewAlertActive == 1);
            }

            // Lamps are refreshed after the new flags are applied, as in NFDATA.
            CheckAlertAndWarningStates(statusLampsToggle);
            UpdateStatusDF();

            return true;
        }

        /// <summary>
        /// Status fields sit two places earlier here than in NFDATA and FDATA (indices 6 to 11).
        /// Alert and warning flags are left untouched and the lamps are not refreshed.
        /// </summary>
        private bool CmdSTATUS(string[] splitStrings)
        {
            // Date and Time.
            DateTime btdTime = DateTime.ParseExact(splitStrings[2] + splitStrings[3], "yyyy-MM-ddHH:mm:ss",
                CultureInfo.InvariantCulture);
            CheckBTDTime(btdTime);

            btdConfiguration.configFlags = Byte.Parse(splitStrings[4], CultureInfo.InvariantCulture);
            btdConfiguration.operatingMode = Int32.Parse(splitStrings[5], CultureInfo.InvariantCulture);

            systemStatus.system = Int32.Parse(splitStrings[6], CultureInfo.InvariantCulture);
            systemStatus.bsStatus = Int32.Parse(splitStrings[7], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.uicsStatus = Int32.Parse(splitStrings[8], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.bcbStatus = Int32.Parse(splitStrings[9], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.dfStatus = Int32.Parse(splitStrings[10], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            systemStatus.wasStatus = Int32.Parse(splitStrings[11], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            GoodBTDStatusReceived = true;

            UpdateStatusDF();

            return true;
        }

        /// <summary>
        /// Clearing BTDConnected through its setter also resets operatingMode and the alert and
        /// warning flags, and marks module information for refetch on the next connect.
        /// </summary>
        private bool CmdBTDDISCONNECTED(string[] splitStrings)
        {
            //Server sent BTD-DISCONNECTED
            BTDConnected = false;
            FlashMapPictureBox.Invalidate();
            CheckMapFile();
            CheckBringToFront();
            return true;
        }

        /// <summary>
        /// Index 2 drives the alert and index 3 the warning; indices 1, 4 and 5 are not read.
        /// </summary>
        private bool CmdWARNING(string[] splitStrings)
        {
            int NewAlert = Int32.Parse(splitStrings[2], CultureInfo.InvariantCulture);
            int NewWarningActive = Int32.Parse(splitStrings[3], CultureInfo.InvariantCulture);

            if (!this.OverrideServerStatesCheckBox.Checked)
            {
                this.WarningActive = (NewWarningActive == 1);
                this.AlertActive = (NewAlert == 1);
            }

            CheckAlertAndWarningStates(statusLampsToggle);
            return true;
        }

        /// <summary>
        /// Has no effect beyond the GoodMessageReceived call already made in MessageHandler.
        /// </summary>
        private bool CmdEEPROM(string[] splitStrings)
        {
            return true;
        }

        /// <summary>
        /// operatingMode is updated whether or not admin is enabled, and index 5 is not read. Only
        /// an ack with failType 1 advances the sequence check; every other combination is only
        /// logged, and nothing is logged unless admin is enabled.
        /// </summary>
        private bool CmdACK(string[] splitStrings)
        {
            int ackCommand = Int32.Parse(splitStrings[1], CultureInfo.InvariantCulture);
            int commandFail = Int32.Parse(splitStrings[2], CultureInfo.InvariantCulture);
            int failType = Int32.Parse(splitStrings[3], CultureInfo.InvariantCulture);
            int failSubType = Int32.Parse(splitStrings[4], CultureInfo.InvariantCulture);
            btdConfiguration.operatingMode = Int32.Parse(splitStrings[6], CultureInfo.InvariantCulture);

            if (adminEnabled)
            {
                if (commandFail == 6)	// ack
                {
                    if (failType == 1)    //Seq No OK
                    {
                        BTDSeqCheckAck(ackCommand);
                    }
                    else if (failType == 2)    // Mode
                    {
                        _swDebugLogFile.Write("Ack from BTD: bad mode", (ushort)EventType.EventDetail.Error);
                    }
                    else if (failType == 3)    // Command
                    {
                        _swDebugLogFile.Write("Ack from BTD: bad command", (ushort)EventType.EventDetail.Error);
                    }
                    else if (failType == 4)    // Value
                    {
                        _swDebugLogFile.Write("Ack from BTD: bad value", (ushort)EventType.EventDetail.Error);
                    }
                    else if (failType == 5)    // Length
                    {
                        _swDebugLogFile.Write("Ack from BTD: bad length", (ushort)EventType.EventDetail.Error);
                    }
                    else
                    {
                        _swDebugLogFile.Write("Ack from BTD, code: " + failType.ToString(), (ushort)EventType.EventDetail.Error);
                    }
                }
                else if (commandFail == 21) 	// nak
                {
                    if (failType == 2)    // Mode
                    {
                        _swDebugLogFile.Write("Nak from BTD: bad mode", (ushort)EventType.EventDetail.Error);
                    }
                    else if (failType == 3)    // Command
                    {
                        _swDebugLogFile.Write("Nak from BTD: bad command", (ushort)EventType.EventDetail.Error);
                    }
                    else if (failType == 4)    // Value
                    {
                        _swDebugLogFile.Write("Nak from BTD: bad value", (ushort)EventType.EventDetail.Error);
                    }
                    else if (failType == 5)    // Length
                    {
                        _swDebugLogFile.Write("Nak from BTD: bad length", (ushort)EventType.EventDetail.Error);
                    }
                    else
                    {
                        _swDebugLogFile.Write("Nak from BTD, code: " + failType.ToString(), (ushort)EventType.EventDetail.Error);
                    }
                }
            }
            return true;
        }

        private bool CmdLOCATION(string[] splitStrings)
        {
            btdConfiguration.latitude = Double.Parse(splitStrings[1], CultureInfo.InvariantCulture);
            btdConfiguration.longitude = Double.Parse(splitStrings[2], CultureInfo.InvariantCulture);
            UpdateStatusAdminTab();
            SetAdminControls();
            CheckMapFile();

            // The flag is cleared before the modal MessageBox, which blocks this thread until
            // dismissed, so one update request shows the message only once.
            if (_mapCoordsUpdating)
            {
                _mapCoordsUpdating = false;
                UpdateStatusAdminTab();
                MessageBox.Show(TranslateAdministratorTab("mapUpdated"), GenericTranslate("Attention"));
            }
            
            return true;
        }

        /// <summary>
        /// AdminEnable runs only while a pending admin hash is held; PASSWORD-REJECT clears it, so
        /// an accept arriving after a reject does not enable admin.
        /// </summary>
        private bool CmdPASSWORDACCEPT(string[] splitStrings)
        {
            if (pendingAdminHash != "")
            {
                AdminEnable();
            }

            if (_loginDetailsUpdating)
            {
                _loginDetailsUpdating = false;
                MessageBox.Show(TranslateAdministratorTab("PasswordUpdatedOK"), TranslateAdministratorTab("ChangePasswordDialogCaption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UpdateStatusAdminTab();
            }
            
            return true;
        }

        private bool CmdPASSWORDREJECT(string[] splitStrings)
        {
            // Cleared first, so the pending request is dropped even when no password change is in
            // progress.
            pendingAdminHash = "";

            if (_loginDetailsUpdating)
            {
                MessageBox.Show(UserDetails.CurrentPasswordIncorrectTranslation(_languageStrings), TranslateAdministratorTab("ChangePasswordDialogCaption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _loginDetailsUpdating = false;
                UpdateStatusAdminTab();
            }
            return true;
        }

        /// <summary>
        /// The time field must carry exactly three millisecond digits to match ".fff"; fewer or
        /// more throws, and the sequence step below is then skipped.
        /// </summary>
        private bool CmdRTC(string[] splitStrings)
        {
            // Date and Time.
            DateTime btdTime = DateTime.ParseExact(splitStrings[1] + splitStrings[2], "yyyy-MM-ddHH:mm:ss.fff",
                CultureInfo.InvariantCulture);
            
            CheckBTDTime(btdTime);
            SetLabels();
            // Runs after the clock check and the label refresh, so the sequence continues with the
            // new sensor time already recorded.
            BTDSeqCheckGetTime();

            return true;
        }

        /// <summary>
        /// Has no effect beyond the GoodMessageReceived call already made in MessageHandler.
        /// </summary>
        private bool CmdHEARTBEAT(string[] splitStrings)
        {
            return true;
        }

        private bool CmdADMINACCEPT(string[] splitStrings)
        {
            // Unlike PASSWORD-ACCEPT, this enables admin without checking for a pending hash.
            AdminEnable();

            return true;
        }

        private bool CmdADMINREJECT(string[] splitStrings)
        {
            // Acts only when the admin request came from the user. Reasons other than the two
            // checked disable admin without a message.
            if (AdminRequestUser)
            {
                AdminDisable();

                if (splitStrings[1] == "BAD-PASSWORD")
                {
                    MessageBox.Show(TranslateAdministratorTab("loginFailed"), GenericTranslate("Warning"));
                }
                else if (splitStrings[1] == "MAX-ADMINS")
                {
                    MessageBox.Show(TranslateAdministratorTab("alreadyAdmin"), GenericTranslate("Attention"));
                }
            }

            return true;
        }

        private bool CmdCONNECTACCEPT(string[] splitStrings)
        {
            // The reason is cleared before ServerConnectAccepted runs, so that call sees no
            // earlier disconnect reason.
            _lWServer.disconnectReason = LWServer.DisconnectReason.None;
            _lWServer.ServerConnectAccepted();

            return true;
        }

        private bool CmdCONNECTREJECT(string[] splitStrings)
        {
            _lWServer.AllowConnect = false;
            // programChange is true only while the checkbox is being unchecked here.
            programChange = true;
            AllowConnectCheckBox.Checked = false;
            programChange = false;

            if (splitStrings[1] == "BAD-USER")
            {
                ReportBadUser();
            }
            else if (splitStrings[1] == "MAX-CLIENTS")
            {
                ReportTooManyClients();
            }
            // Reached for every reject reason, including ones not matched above.
            _lWServer.ServerDisconnect(false);

            return true;
        }

        private bool CmdDISCONNECT(string[] splitStrings)
        {
            // Admin is dropped before the window handling and the disconnect.
            AdminDisable();
            CheckBringToFront();
            _lWServer.ServerDisconnect(false);
            return true;
        }

        private bool CmdOFFSET(string[] splitStrings)
        {
            int dfOffset = Int32.Parse(splitStrings[1], CultureInfo.InvariantCulture);
            // The offset is parsed as a decimal integer and handed on to the sequence check.
            BTDSeqCheckGetDFOffset(dfOffset);
            return true;
        }
        
        private bool CmdMODULEINFO(string[] splitStrings)
        {
            int moduleNumber = Int32.Parse(splitStrings[1], CultureInfo.InvariantCulture);
            
            // An out-of-range module number stores nothing, but still advances nextModuleInfoToGet
            // below.
            if ((moduleNumber >= 0) && (moduleNumber < ModuleInfo.ModuleInfos.Length))
            {
                //Some modules don't return all the fields; the ones that do this have a "N/A" in the database
                if (ModuleInfo.ModuleInfos[moduleNumber].Version != "N/A")
                {
                    ModuleInfo.ModuleInfos[moduleNumber].Version = splitStrings[2];
                }
                if (ModuleInfo.ModuleInfos[moduleNumber].SerialNumber != "N/A")
                {
                    ModuleInfo.ModuleInfos[moduleNumber].SerialNumber = splitStrings[3];
                }
                if (ModuleInfo.ModuleInfos[moduleNumber].BuildDate != "N/A")
                {
                    ModuleInfo.ModuleInfos[moduleNumber].BuildDate = splitStrings[4];
                }
                if (ModuleInfo.ModuleInfos[moduleNumber].PartNumber != "N/A")
                {
                    ModuleInfo.ModuleInfos[moduleNumber].PartNumber = splitStrings[5];
                }
            }

            // Called for every frame that decodes, including ones whose module number is out of
            // range.
            LWCAbout.ModuleInfoUpdated();

            //Time to go for the next item
            nextModuleInfoToGet++;
            // Clearing the pending flag together with the increment lets the next request go out.
            nextModuleInfoReplyPending = false;
            return true;
        }

        private bool CmdSERVERVERSION(string[] splitStrings)
        {
            // Writes the server's version text to the debug log.
            _swDebugLogFile.Write("Server version: " + splitStrings[1], (ushort)EventType.EventDetail.Error);
            return true;
        }

        /// <summary>
        /// Goes through the BTDConnected setter, so the same reset runs as for BTD-DISCONNECTED.
        /// </summary>
        private bool CmdSEARCHING(string[] splitStrings)
        {
            //Server sent BTD-SEARCHING
            BTDConnected = false;
            return true;
        }

        private void CheckBTDTime(DateTime btdTime)
        {
            // During replay the frame times are not compared with the PC clock, and the
            // last-message times below are left unchanged.
            if (ReplayingData)
            {
                BTDTimeSyncLabel.Visible = false;
                systemStatus.timeStatus = 0;
                return;
            }

            // Check time difference.
            
            DateTime pcTime = DateTime.Now;
            // The difference is tested in both directions: a sensor time 9.9 minutes away from the
            // PC clock counts as in sync, while 10.0 minutes ahead or behind raises the sync
            // warning.
            if (Math.Abs((pcTime - btdTime).TotalMinutes) >= 10.0)
            {
                BTDTimeSyncLabel.Visible = true;
                systemStatus.timeStatus = 1;
            }
            else
            {
                BTDTimeSyncLabel.Visible = false;
                systemStatus.timeStatus = 0;
            }

            // Stores the sensor time and the PC time side by side; they are updated only when not
            // replaying.
            LastBTDTimeMessageTime = btdTime;
            PCTimeAtLastBTDMessageTime = pcTime;
        }

  #endregion

        /// <summary>
        /// The getter reports true during replay even with no live connection, while the setter
        /// writes only the live flag.
        /// </summary>
        public bool BTDConnected
        {
            get 
            {
                return (_btdConnected || ReplayingData);
            }
            set 
            {
                _btdConnected = value;
                if (!_btdConnected)
                {
                    btdConfiguration.operatingMode = 10;            //disconnected
                    AlertActive = false;
                    WarningActive = false;
                    // Every disconnect marks module information as pending. The next true
                    // assignment clears the mark and calls RestartGetModuleInfos once, so repeated
                    // true assignments do not refetch.
                    nextModuleInfoToGetPending = true;
                }
                else if (nextModuleInfoToGetPending)
                {
                    nextModuleInfoToGetPending = false;
                    //Fetch the module information now
                    RestartGetModuleInfos();
                }
            }
        }

        private enum BringToFrontStates
        {
            Previous,
            Maximized,
            Normal
        }
    }
}
