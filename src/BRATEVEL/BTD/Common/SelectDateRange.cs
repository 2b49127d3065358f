using System;
using System.Windows.Forms;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// Picks the start and stop of the data to export.
    /// </summary>
    public partial class SelectDateRange : Form
    {
        private readonly LanguageStrings _languageStrings;
        private readonly IFormAlignment _alignToForm;

        // Translation support
        private const string languageTagPrefix = "LWC_SelectDateRangeForm_";

        public SelectDateRange(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        /// <summary>
        /// The range starts as the whole day of date: from its midnight to the next.
        /// </summary>
        public SelectDateRange(LanguageStrings languageStrings, IFormAlignment alignToForm, DateTime date)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _alignToForm = alignToForm;

            StartDateTimePicker.Value = date.Date;
            StopDateTimePicker.Value = date.Date.AddDays(1);
        }

        private void SelectDateRange_Load(object sender, EventArgs e)
        {
            if (_alignToForm != null)
                _alignToForm.CentreMe(this);
            SetLanguageStrings();
        }

        /// <summary>
        /// Start of the range, local time, to the second.
        /// </summary>
        public DateTime StartDateTime
        {
            get { return TruncateToSeconds(StartDateTimePicker.Value); }
        }

        /// <summary>
        /// Stop of the range, local time, to the second.
        /// </summary>
        public DateTime StopDateTime
        {
            get { return TruncateToSeconds(StopDateTimePicker.Value); }
        }

        private static DateTime TruncateToSeconds(DateTime value)
        {
            return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
        }

        /// <summary>
        /// A stop at or before the start is refused.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (StopDateTime <= StartDateTime)
            {
                MessageLabel.Text = Translate("stopBeforeStart");
                return;
            }
            DialogResult = DialogResult.OK;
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

        private void ControlTranslate(Control AControl)
        {
            AControl.Text = Translate(AControl.Name);
        }

        private void GenericControlTranslate(Control AControl)
        {
            AControl.Text = _languageStrings.GenericTranslate(AControl.Name);
        }

        /// <summary>
        /// This reads the current control texts, so it must run before SetLanguageStrings replaces
        /// them.
        /// </summary>
        public void AddDefaultTranslations()
        {
            AddDefaultTranslation("selectDateRangeForm", "Dialog caption", Text);
            AddDefaultControlTranslation(StartLabel, "");
            AddDefaultControlTranslation(StopLabel, "");
            AddDefaultTranslation("stopBeforeStart", "", "The stop must be after the start");
        }

        private void SetLanguageStrings()
        {
            Text = Translate("selectDateRangeForm");

            ControlTranslate(StartLabel);
            ControlTranslate(StopLabel);
            GenericControlTranslate(OkButton);
            GenericControlTranslate(EscCancelButton);
        }
    }
}
