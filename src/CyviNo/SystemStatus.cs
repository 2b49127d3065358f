using System;
using System.Globalization;
using System.Windows.Forms;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// Shows the status of each detector subsystem, as the last status message gave it
    /// </summary>
    /// <remarks>
    /// A subsystem status of 0 or 1 is OK and anything above is a fault (the main form's
    /// BTDHasFault reads them the same way); a time status of 1 means the detector clock is out of
    /// step with the PC.
    /// </remarks>
    public partial class SystemStatus : Form
    {
        private readonly LanguageStrings _languageStrings;
        private readonly global::CyviNo.CyviNo.StatusInfoStruct _status;
        private readonly bool _btdConnected;
        private readonly byte _configFlags;

        // Translation support
        private const string languageTagPrefix = "LWC_SystemStatusForm_";

        /// <summary>
        /// Constructor used only to add the default translations
        /// </summary>
        /// <param name="languageStrings">Language strings</param>
        public SystemStatus(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        /// <summary>
        /// Shows the given system status
        /// </summary>
        /// <param name="languageStrings">Language strings</param>
        /// <param name="status">System status from the detector</param>
        /// <param name="btdConnected">True if the detector is connected</param>
        /// <param name="configFlags">Detector configuration flags (bit 7: direction finder fitted)</param>
        public SystemStatus(LanguageStrings languageStrings, global::CyviNo.CyviNo.StatusInfoStruct status, bool btdConnected, byte configFlags)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _status = status;
            _btdConnected = btdConnected;
            _configFlags = configFlags;
        }

        /// <summary>
        /// The translated caption of this dialog, also used for the main form's status box
        /// </summary>
        /// <param name="languageStrings">Language strings</param>
        /// <returns>Caption</returns>
        public static string FormCaptionString(LanguageStrings languageStrings)
        {
            return languageStrings.Translate(languageTagPrefix + "systemStatusForm");
        }

        private void SystemStatus_Load(object sender, EventArgs e)
        {
            SetLanguageStrings();

            ShowStatus(BSStatusLabel, _status.bsStatus);
            ShowStatus(UICSStatusLabel, _status.uicsStatus);
            ShowStatus(BCBStatusLabel, _status.bcbStatus);
            ShowStatus(WASStatusLabel, _status.wasStatus);
            if ((_configFlags & 0x80) == 0)
            {
                DFStatusLabel.Text = Translate("notFitted");
            }
            else
            {
                ShowStatus(DFStatusLabel, _status.dfStatus);
            }
            TimeStatusLabel.Text = (_status.timeStatus == 1) ? Translate("timeOutOfSync") : GenericTranslate("OkStatus");

            // Without the detector none of the last values hold
            if (_btdConnected == false)
            {
                foreach (Label statusLabel in new Label[] { BSStatusLabel, UICSStatusLabel, BCBStatusLabel, WASStatusLabel, DFStatusLabel, TimeStatusLabel })
                {
                    statusLabel.Text = GenericTranslate("NotAvailable");
                }
            }
        }

        private void ShowStatus(Label statusLabel, int status)
        {
            if (status > 1)
            {
                statusLabel.Text = GenericTranslate("FaultStatus") + " (0x" + status.ToString("X2", CultureInfo.InvariantCulture) + ")";
            }
            else
            {
                statusLabel.Text = GenericTranslate("OkStatus");
            }
        }

        private void AddDefaultTranslation(string Tag, string Notes, string Translation)
        {
            _languageStrings.AddDefault(languageTagPrefix + Tag, Notes, Translation);
        }

        private void AddDefaultControlTranslation(Control AControl, string Notes)
        {
            AddDefaultTranslation(AControl.Name, Notes, AControl.Text);
        }

        private string Translate(string Tag)
        {
            return _languageStrings.Translate(languageTagPrefix + Tag);
        }

        private string GenericTranslate(string Tag)
        {
            return _languageStrings.GenericTranslate(Tag);
        }

        private void ControlTranslate(Control AControl)
        {
            AControl.Text = Translate(AControl.Name);
        }

        /// <summary>
        /// This reads the current caption and label texts, so it must run before SetLanguageStrings
        /// replaces them.
        /// </summary>
        public void AddDefaultTranslations()
        {
            AddDefaultTranslation("systemStatusForm", "Dialog caption", Text);
            AddDefaultControlTranslation(BSLabel, "Subsystem name");
            AddDefaultControlTranslation(UICSLabel, "Subsystem name");
            AddDefaultControlTranslation(BCBLabel, "Subsystem name");
            AddDefaultControlTranslation(WASLabel, "Subsystem name");
            AddDefaultControlTranslation(DFLabel, "Subsystem name");
            AddDefaultControlTranslation(TimeLabel, "Subsystem name");
            AddDefaultTranslation("notFitted", "Subsystem status", "Not fitted");
            AddDefaultTranslation("timeOutOfSync", "Subsystem status", "Out of sync");
        }

        private void SetLanguageStrings()
        {
            Text = FormCaptionString(_languageStrings);
            ControlTranslate(BSLabel);
            ControlTranslate(UICSLabel);
            ControlTranslate(BCBLabel);
            ControlTranslate(WASLabel);
            ControlTranslate(DFLabel);
            ControlTranslate(TimeLabel);

            // The button uses a generic tag without the form prefix.
            OkButton.Text = GenericTranslate(OkButton.Name);
        }
    }
}
