/*
 * Registers English default strings for the administrator tab's tags, then replaces that tab's
 * control texts with their translations, and holds a set of the form's configuration fields. Most
 * defaults are read from each control's current Text. This means
 * AddAdministratorTabDefaultTranslations must run before SetAdministratorTabLanguageStrings
 * overwrites those same Text properties. Both methods first set the shared languageTagPrefix field
 * to the administrator prefix and then work by short tags. A tag registered once can be applied to
 * several controls, and shared words such as units come from the generic table through
 * GenericTranslate.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;
using BRATEVEL.BTD.Server;
using CyviNo.Properties;
using System.Security.Permissions;

namespace CyviNo
{
    public partial class CyviNo : Form, IFormAlignment
    {
        //------------------------------------------------------------------------------------------
        // Client language strings 
        //------------------------------------------------------------------------------------------
        private void AddAdministratorTabDefaultTranslations()
        {
            // Every tag call below follows this assignment, as in
            // SetAdministratorTabLanguageStrings. The second argument is empty for most tags and
            // carries a short context note, such as "FTU Status Label", for a few.
            languageTagPrefix = LTPAdministratorTab;
            // Each default is the control's Text at the moment this runs. Called after
            // SetAdministratorTabLanguageStrings, it would record translated text as the English
            // default.
            AddDefaultTranslation("adminTab", "", AdministratorTabPage.Text);

            AddDefaultTranslation("FTUTestBox", "", FTUTestGroupBox.Text);
            AddDefaultTranslation("dfOffsetBox", "", DirectionFinderOffsetGroupBox.Text);
            AddDefaultTranslation("set", "", DirectionFinderOffsetSetButton.Text);
            AddDefaultTranslation("dfOffsetLabel", "", DirectionFinderOffsetLabel.Text);
            AddDefaultTranslation("relayTestBox", "", RelayTestGroupBox.Text);
            AddDefaultTranslation("relayTest", "", RelayTestLabel.Text);

            AddDefaultTranslation("resetDefaultsBox", "", ResetDefaultsGroupBox.Text);
            AddDefaultTranslation("resetFactoryButton", "", ResetToFactoryDefaultsButton.Text);
            AddDefaultTranslation("resetDefaultsLabel", "", ResetDefaultsLabel.Text);
            AddDefaultTranslation("adminSettings", "", AdministratorSettingsGroupBox.Text);
            AddDefaultTranslation("logOff", "", AdministratorLogOffButton.Text);
            AddDefaultTranslation("changePassword", "", ChangePasswordButton.Text);
            AddDefaultTranslation("autoAdmin", "", AutoAdministratorEnableCheckBox.Text);

            AddDefaultTranslation("siteCorrection", "", SiteCorrectionFactorGroupBox.Text);
            AddDefaultTranslation("scfCalculate", "", SCFCalculateRadioButton.Text);
            AddDefaultTranslation("scfSet", "", SCFSetRadioButton.Text);

            AddDefaultTranslation("reportedDist", "", SCFReportedDistanceLabel.Text);
            AddDefaultTranslation("actualDist", "", SCFActualDistanceLabel.Text);

            AddDefaultTranslation("operatingMode", "", OperatingModeGroupBox.Text);
            AddDefaultTranslation("operatingModeDesc", "", OperatingModeDescriptionLabel.Text);

            AddDefaultTranslation("flashWarningSettings", "", FlashWarningSettingsGroupBox.Text);
            // Item 0 of the combo box is both the default source here and the slot overwritten in
            // SetAdministratorTabLanguageStrings, so the list needs at least one item and "none"
            // must stay first.
            AddDefaultTranslation("none", "", DistantWarningFlashesComboBox.Items[0].ToString());
            AddDefaultTranslation("delayPeriod", "", FlashWarningDelayPeriodLabel.Text);
            // Only this button supplies the default for "update", yet four other update buttons
            // are labelled from the same tag later, so their own Text is never recorded.
            AddDefaultTranslation("update", "", UpdateFlashWarningButton.Text);
            // "flashes" takes its default from the distant-range unit label only; the vicinity
            // unit label is later set from the same tag.
            AddDefaultTranslation("flashes", "", FlashWarningDistantRangeUnitLabel.Text);
            AddDefaultTranslation("dRange", "", FlashWarningDistantRangeLabel.Text);
            AddDefaultTranslation("vRange", "", FlashWarningVicinityRangeLabel.Text);


            AddDefaultTranslation("relaySettings", "", RelaySettingsGroupBox.Text);
            AddDefaultTranslation("silenceRelays", "", SilenceRelayLabel.Text);
            AddDefaultTranslation("selfTestOffTime", "", SelfTestRelayOffTimeLabel.Text);
            AddDefaultTranslation("selfTestOnTime", "", SelfTestRelayOnTimeLabel.Text);
            AddDefaultTranslation("selfTestRelay", "", SelfTestRelayLabel.Text);

            // The default comes from the Period2 labels, but each persistence tag later feeds both
            // the plain and the Period2 label of its kind.
            AddDefaultTranslation("alertPersPeriod", "", AlertPersistencePeriod2Label.Text);
            AddDefaultTranslation("warningPersPeriod", "", WarningPersistencePeriod2Label.Text);
            AddDefaultTranslation("cancelOpLimit", "", CancellationOperationLimitLabel.Text);



            AddDefaultTranslation("alertActiveOffTime", "", AlertActiveOffTimeLabel.Text);
            AddDefaultTranslation("warningActiveOffTime", "", WarningActiveOffTimeLabel.Text);
            AddDefaultTranslation("alertActiveOnTime", "", AlertActiveOnTimeLabel.Text);
            AddDefaultTranslation("warningActiveOnTime", "", WarningActiveOnTimeLabel.Text);

            AddDefaultTranslation("relayMode", "", RelayModeLabel.Text);
            AddDefaultTranslation("mode2", "", RelayMode2RadioButton.Text);
            AddDefaultTranslation("mode1", "", RelayMode1RadioButton.Text);
            AddDefaultTranslation("mapSettings", "", MapGroupBox.Text);
            AddDefaultTranslation("longitude", "", LongitudeLabel.Text);
            AddDefaultTranslation("latitude", "", LatitudeLabel.Text);

            AddDefaultTranslation("bsTime", "", BTDTimeGroupBox.Text);
            AddDefaultTranslation("setTimeInst", "", BTDTimeLabel.Text);
            AddDefaultTranslation("setTime", "", SetBTDTimeButton.Text);
            AddDefaultTranslation("rangeSettings", "", RangesSettingsGroupBox.Text);

            // From here on the defaults are fixed English strings rather than control text. A few
            // of them, such as "timeSync" and "ChangePasswordDialogCaption", are also applied to
            // labels in SetAdministratorTabLanguageStrings.
            AddDefaultTranslation("loginFailed", "", "Login Failed");
            AddDefaultTranslation("alreadyAdmin", "", "There is already an administrator connected to the server.");
            AddDefaultTranslation("adminTabDisabled", "", "Administrator tab can only be accessed when connected to the server");
            AddDefaultTranslation("ServerAdministratorLoginDialogCaption", "", "Server Administrator Login");
            AddDefaultTranslation("configUpdated", "", "The BTD-200 configuration has been updated");
            AddDefaultTranslation("timeSync", "", "BTD-200 time out of sync!");
            AddDefaultTranslation("ChangePasswordDialogCaption", "", "Change Administrator Password");
            AddDefaultTranslation("adminLogOff", "", "Administrator Log Off");
            AddDefaultTranslation("PasswordUpdatedOK", "", "Password Updated OK");

            AddDefaultTranslation("CurrentSCF", "SCF Value Label", "Current SCF");
            AddDefaultTranslation("NewSCF", "SCF Value Label", "New SCF");


            // The two limits express one distance in different units: 35 km is about 21.7 miles,
            // stated as 22. These numbers are only text, so editing them changes no check.
            AddDefaultTranslation("reportedLargeKM", "", "The reported distance must be less than 35km");
            AddDefaultTranslation("reportedLargeMiles", "", "The reported distance must be less than 22 miles");
            AddDefaultTranslation("scfNumbers", "", "Please enter positive whole numbers in the actual and reported boxes");
            // Worked range for the stated window: for an actual distance of 10, a reported
            // distance from 5 to 20 lies within 50% to 200%.
            AddDefaultTranslation("scfError", "", "Values entered are out of limits, reported distance must be within 50% and 200% of actual distance");

            AddDefaultTranslation("badSCF", "", "The calculated SCF is out of limits");
            // The message states exclusive bounds, so 0.01 and 100 themselves are described as out
            // of limits.
            AddDefaultTranslation("scfValueError", "", "The SCF Value entered is invalid or out of limits, SCF must be > 0.01 and < 100");
            AddDefaultTranslation("scfAck", "", "The site correction factor has been changed");
            AddDefaultTranslation("mapCoordsBad", "", "The coordinates entered don't match the required format");
            AddDefaultTranslation("mapUpdated", "", "The map coordinates have been updated.");
            AddDefaultTranslation("defaultsSet", "", "Settings have been set to factory defaults");

            // The close warning is split across four tags, one per sentence, so each sentence can
            // be translated on its own.
            AddDefaultTranslation("FTUClose1", "", "FTU Test Mode is active.");
            AddDefaultTranslation("FTUClose2", "", "The BTD-200 is currently NOT configured for normal operation.");
            AddDefaultTranslation("FTUClose3", "", "Press Cancel and stop the FTU Test Mode before closing the client.");
            AddDefaultTranslation("FTUClose4", "", "If you still want to exit now by pressing OK, you must write down the following values now so they can be restored to the BTD at a later date.");



            // The context argument groups related tags by where the text appears: activity log
            // entries, the FTU test button's two states, and the four FTU status label states.
            AddDefaultTranslation("StartFTUActivity", "Activity Log", "Starting FTU Test Mode");
            AddDefaultTranslation("StopFTUActivity", "Activity Log", "Stopping FTU Test Mode");

            AddDefaultTranslation("StopFTUTest", "FTU Test Button", "Stop FTU Test Mode");
            AddDefaultTranslation("StartFTUTest", "FTU Test Button", "Start FTU Test Mode");

            AddDefaultTranslation("FTUTestInit", "FTU Status Label", "Initialising FTU Test Mode, Please Wait");
            AddDefaultTranslation("FTURunning", "FTU Status Label", "FTU Test Mode Active");
            AddDefaultTranslation("FTUStopping", "FTU Status Label", "Stopping FTU Test Mode, Please Wait");
            AddDefaultTranslation("FTUStopped", "FTU Status Label", "FTU Test Mode Not Active");
            AddDefaultTranslation("timeSet", "", "BTD-200 time set to the time of this machine");
            // The stated order is Distant above Vicinity above Overhead; for example, 30, 15, 5
            // fits, while 10, 15, 5 conflicts.
            AddDefaultTranslation("rangeValues", "", "Range values are conflicting please make sure Distant is larger than Vicinity and Vicinity is larger than Overhead.");
            AddDefaultTranslation("dFOffsetUpdated", "", "Direction Finder Offset Updated");

        }

        /// <summary>
        /// Replaces each administrator-tab control's Text with its translation, using tags read
        /// under the administrator prefix set first.
        /// </summary>
        private void SetAdministratorTabLanguageStrings()
        {
            languageTagPrefix = LTPAdministratorTab;
            AdministratorTabPage.Text = TranslateAdministratorTab("adminTab");
            FTUTestGroupBox.Text = TranslateAdministratorTab("FTUTestBox");
            DirectionFinderOffsetGroupBox.Text = TranslateAdministratorTab("dfOffsetBox");
            DirectionFinderOffsetSetButton.Text = TranslateAdministratorTab("set");
            DirectionFinderOffsetLabel.Text = TranslateAdministratorTab("dfOffsetLabel");
            RelayTestGroupBox.Text = TranslateAdministratorTab("relayTestBox");
            // Alert, Warning, Stop, Start and the unit and range words use GenericTranslate. Their
            // defaults therefore come from AddDefaultGenericTranslationsAllApps, not from this
            // tab's list.
            AlertTestLabel.Text = GenericTranslate("Alert");
            WarningTestLabel.Text = GenericTranslate("Warning");
            RelayTestLabel.Text = TranslateAdministratorTab("relayTest");

            ResetDefaultsGroupBox.Text = TranslateAdministratorTab("resetDefaultsBox");
            ResetToFactoryDefaultsButton.Text = TranslateAdministratorTab("resetFactoryButton");
            ResetDefaultsLabel.Text = TranslateAdministratorTab("resetDefaultsLabel");

            AdministratorSettingsGroupBox.Text = TranslateAdministratorTab("adminSettings");
            AdministratorLogOffButton.Text = TranslateAdministratorTab("logOff");
            ChangePasswordButton.Text = TranslateAdministratorTab("changePassword");
            // This label reuses the dialog caption tag, so its default is the fixed English
            // caption rather than the label's own text.
            ChangePasswordLabel.Text = TranslateAdministratorTab("ChangePasswordDialogCaption");
            AutoAdministratorEnableCheckBox.Text = TranslateAdministratorTab("autoAdmin");

            SiteCorrectionFactorGroupBox.Text = TranslateAdministratorTab("siteCorrection");
            SCFCalculateRadioButton.Text = TranslateAdministratorTab("scfCalculate");
            SCFSetRadioButton.Text = TranslateAdministratorTab("scfSet");

            SCFReportedDistanceLabel.Text = TranslateAdministratorTab("reportedDist");
            SCFActualDistanceLabel.Text = TranslateAdministratorTab("actualDist");
            // The same "update" tag labels all five update buttons on this tab.
            UpdateSiteCorrectionButton.Text = TranslateAdministratorTab("update");

            OperatingModeGroupBox.Text = TranslateAdministratorTab("operatingMode");
            StopBTDSamplingButton.Text = GenericTranslate("Stop");
            StartBTDSamplingButton.Text = GenericTranslate("Start");
            OperatingModeDescriptionLabel.Text = TranslateAdministratorTab("operatingModeDesc");

            FlashWarningSettingsGroupBox.Text = TranslateAdministratorTab("flashWarningSettings");
            // Assigning Items[0] replaces the first list entry in place; with an empty list, this
            // index throws.
            DistantWarningFlashesComboBox.Items[0] = TranslateAdministratorTab("none");
            FlashWarningDelayPeriodLabel.Text = TranslateAdministratorTab("delayPeriod");
            FlashWarningDelayPeriodUnitLabel.Text = GenericTranslate("Minutes");
            UpdateFlashWarningButton.Text = TranslateAdministratorTab("update");
            FlashWarningDistantRangeUnitLabel.Text = TranslateAdministratorTab("flashes");
            FlashWarningVicinityRangeUnitLabel.Text = TranslateAdministratorTab("flashes");
            FlashWarningDistantRangeLabel.Text = TranslateAdministratorTab("dRange");
            FlashWarningVicinityRangeLabel.Text = TranslateAdministratorTab("vRange");


            RelaySettingsGroupBox.Text = TranslateAdministratorTab("relaySettings");
            SilenceRelayLabel.Text = TranslateAdministratorTab("silenceRelays");
            SelfTestRelayOffTimeLabel.Text = TranslateAdministratorTab("selfTestOffTime");
            SelfTestRelayOnTimeLabel.Text = TranslateAdministratorTab("selfTestOnTime");
            SelfTestRelayLabel.Text = TranslateAdministratorTab("selfTestRelay");
            UpdateRelayOptionsButton.Text = TranslateAdministratorTab("update");

            // Active on/off times and the cancellation limit are labelled in seconds, while
            // persistence periods and self-test relay times are labelled in minutes.
            AlertActiveOffTimeUnitLabel.Text = GenericTranslate("Seconds");
            AlertActiveOnTimeUnitLabel.Text = GenericTranslate("Seconds");
            AlertPersistencePeriodUnitLabel.Text = GenericTranslate("Minutes");
            SelfTestRelayOffTimeUnitLabel.Text = GenericTranslate("Minutes");
            AlertPersistencePeriod2UnitLabel.Text = GenericTranslate("Minutes");
            SelfTestRelayOnTimeUnitLabel.Text = GenericTranslate("Minutes");
            WarningPersistencePeriod2UnitLabel.Text = GenericTranslate("Minutes");
            WarningPersistencePeriodUnitLabel.Text = GenericTranslate("Minutes");
            CancellationOperationLimitUnitLabel.Text = GenericTranslate("Seconds");
            WarningActiveOffTimeUnitLabel.Text = GenericTranslate("Seconds");
            WarningActiveOnTimeUnitLabel.Text = GenericTranslate("Seconds");

            AlertPersistencePeriod2Label.Text = TranslateAdministratorTab("alertPersPeriod");
            // The plain persistence label and its Period2 counterpart show the same tag's text.
            AlertPersistencePeriodLabel.Text = TranslateAdministratorTab("alertPersPeriod");
            WarningPersistencePeriod2Label.Text = TranslateAdministratorTab("warningPersPeriod");
            CancellationOperationLimitLabel.Text = TranslateAdministratorTab("cancelOpLimit");
            WarningPersistencePeriodLabel.Text = TranslateAdministratorTab("warningPersPeriod");


            AlertActiveOffTimeLabel.Text = TranslateAdministratorTab("alertActiveOffTime");
            WarningActiveOffTimeLabel.Text = TranslateAdministratorTab("warningActiveOffTime");
            AlertActiveOnTimeLabel.Text = TranslateAdministratorTab("alertActiveOnTime");
            WarningActiveOnTimeLabel.Text = TranslateAdministratorTab("warningActiveOnTime");

            RelayModeLabel.Text = TranslateAdministratorTab("relayMode");
            RelayMode2RadioButton.Text = TranslateAdministratorTab("mode2");
            RelayMode1RadioButton.Text = TranslateAdministratorTab("mode1");
            MapGroupBox.Text = TranslateAdministratorTab("mapSettings");
            LongitudeLabel.Text = TranslateAdministratorTab("longitude");
            LatitudeLabel.Text = TranslateAdministratorTab("latitude");
            UpdateMapSettingsButton.Text = TranslateAdministratorTab("update");

            BTDTimeGroupBox.Text = TranslateAdministratorTab("bsTime");
            // Only the text is prepared here; Init hides this label at startup.
            BTDTimeSyncLabel.Text = TranslateAdministratorTab("timeSync");
            BTDTimeLabel.Text = TranslateAdministratorTab("setTimeInst");
            SetBTDTimeButton.Text = TranslateAdministratorTab("setTime");
           RangesSettingsGroupBox.Text = TranslateAdministratorTab("rangeSettings");
            DistantLabel.Text = GenericTranslate("Distant");
            VicinityLabel.Text = GenericTranslate("Vicinity");
            OverheadLabel.Text = GenericTranslate("Overhead");
            UpdateRangeButton.Text = TranslateAdministratorTab("update");
        }

        /// <summary>
        /// Starts empty and is set to LTPAdministratorTab by both administrator methods before
        /// their tag calls.
        /// </summary>
        private string languageTagPrefix = "";
        /// <summary>
        /// Fixed prefix values, one per area of the form; only the administrator prefix is assigned
        /// in this file.
        /// </summary>
        private readonly string LTPMainForm = "LWC_MainForm_";
        private readonly string LTPMainTab = "LWC_MainTab_";
        private readonly string LTPClientSettingsTab = "LWC_ClientSettingsTab_";
        private readonly string LTPAdministratorTab = "LWC_AdministratorTab_";

        private string pendingAdminHash = "";
        /// <summary>
        /// Once the form is loaded and this is true, FlashMapPictureBox_Paint draws the flash lines
        /// and PositionNotSamplingLabel centres the label on the picture box. When false, the label
        /// sits three quarters of the way down.
        /// </summary>
        private bool _mapCheckingEnabled = true;

        /// <summary>
        /// SelectStartupLanguage treats "CurrentUICulture" or "CurrentCulture", in any letter case,
        /// as a request to use the system culture's native name. Any other value is stored as the
        /// language name unchanged.
        /// </summary>
        private string StartupLanguageName = "CurrentUICulture";
        private string _readLanguageName = "";

        private readonly Stopwatch activityMonitor = new Stopwatch();

        private string _extraFilesPath = "";
        private string _languagesDBPath = "";

        private int formClosingdelayAfterSendDisconnectToServerms = 700;


        private string exportSWDebugLogPath = "";
        private string swDebugLogFolderPath = "";

        /// <summary>
        /// Init shows the window Normal only when this equals Normal, otherwise Maximized. Both
        /// yield to minimised start when AutoStartMinimised and AutoStartEnabled are both set.
        /// </summary>
        private BringToFrontStates BringToFrontState = BringToFrontStates.Maximized;

        private bool nextModuleInfoToGetPending = true;


        private string startupTabPage = "MainTabPage";

        //Mapping file options
        private bool _mappingDefaultDownloadMaps = true;              //Downloads map files from Google if true
        private string _mappingDefaultLanguageCode = "";
        private string _mappingDefaultMapType = "terrain";
        /// <summary>
        /// Expiry days, region code, server URL and maximum width are passed to the Mapping
        /// constructor in Init. The download flag passed there comes from clientConfiguration, not
        /// from the field above.
        /// </summary>
        private int _mappingCachedMapExpireDays = 30;
        private string _mappingRegionCode = "";
        private string _mappingGoogleServerURL = "https://maps.googleapis.com";
        /// <summary>
        /// Starting maximum width in pixels handed to Mapping.
        /// </summary>
        private int _mappingMaxWidthPixels = 640;

        private int ReplaySpeedMultiplier = 1;
    }
}
