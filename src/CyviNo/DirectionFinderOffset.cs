/*
 * Shows a dialog for picking an integer offset, optionally starting at a given value and centred
 * on another form when it loads; the caller reads the choice from NewOffset. The caption is looked
 * up in the shared language strings under a tag prefix, while the OK and Cancel buttons use
 * generic translations keyed by their bare control names.
 */
using System;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;

namespace CyviNo
{
    public partial class DirectionFinderOffset : Form
    {
        private readonly LanguageStrings _languageStrings; 
        private readonly IFormAlignment _alignToForm; 

        // Translation support
        private const string languageTagPrefix = "LWC_DFOffsetForm_";

        /// <summary>
        /// Leaves the alignment form null, so loading skips centring, and keeps the value control's
        /// designer value.
        /// </summary>
        public DirectionFinderOffset(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        public DirectionFinderOffset(LanguageStrings languageStrings, IFormAlignment alignToForm, int currentValue)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _alignToForm = alignToForm;

            DirectionFinderOffsetValue.Value = currentValue;
        }

        private void DirectionFinderOffsetForm_Load(object sender, EventArgs e)
        {
            if (_alignToForm != null)
                _alignToForm.CentreMe(this);
            SetLanguageStrings(); 
        }

        public int NewOffset
        {
            get { return (int)DirectionFinderOffsetValue.Value; }
        }

        private void AddDefaultTranslation(string Tag, string Notes, string Translation)
        {
            // Keys carry the prefix, so the tag "dfOffsetForm" becomes
            // LWC_DFOffsetForm_dfOffsetForm.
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

        private void GenericControlTranslate(Control AControl)
        {
            AControl.Text = GenericTranslate(AControl.Name);
        }

        public void AddDefaultTranslations()
        {
            // Uses the current caption as the default, so calling it after the form has loaded
            // would register the translated text instead.
            AddDefaultTranslation("dfOffsetForm", "Dialog caption", Text);
        }

        private void SetLanguageStrings()
        {
            Text = Translate("dfOffsetForm");

            GenericControlTranslate(OkButton);
            GenericControlTranslate(EscCancelButton);
        }
    }
}
