using System;
using System.Reflection;
using System.Windows.Forms;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// About box: the client name and version, and the version details of each detector module
    /// </summary>
    public partial class LWCAbout : Form
    {
        private readonly LanguageStrings _languageStrings;
        private readonly IFormAlignment _alignToForm;

        // The About box open now, refreshed when module details arrive
        private static LWCAbout _openAbout;

        // Translation support
        private const string languageTagPrefix = "LWC_AboutForm_";

        /// <summary>
        /// Constructor used only to add the default translations
        /// </summary>
        /// <param name="languageStrings">Language strings</param>
        public LWCAbout(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        /// <summary>
        /// About box placed over the given form
        /// </summary>
        /// <param name="languageStrings">Language strings</param>
        /// <param name="alignToForm">Form to centre this dialog on</param>
        public LWCAbout(LanguageStrings languageStrings, IFormAlignment alignToForm)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _alignToForm = alignToForm;
        }

        /// <summary>
        /// The client version as shown to the user, e.g. "V1.02" for assembly version 1.2
        /// </summary>
        /// <returns>Version text</returns>
        public static string AppVersionString()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return "V" + version.Major.ToString() + "." + version.Minor.ToString("00");
        }

        /// <summary>
        /// Shows the module details again in the About box, if one is open
        /// </summary>
        public static void ModuleInfoUpdated()
        {
            _openAbout?.FillModuleTable();
        }

        private void LWCAbout_Load(object sender, EventArgs e)
        {
            if (_alignToForm != null)
                _alignToForm.CentreMe(this);
            SetLanguageStrings();

            ProductLabel.Text = Application.ProductName;
            VersionLabel.Text = Translate("version") + " " + AppVersionString();
            FillModuleTable();
            _openAbout = this;
        }

        private void LWCAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_openAbout == this)
            {
                _openAbout = null;
            }
        }

        private void FillModuleTable()
        {
            ModuleListView.BeginUpdate();
            ModuleListView.Items.Clear();
            foreach (ModuleInfo module in ModuleInfo.ModuleInfos)
            {
                ModuleListView.Items.Add(new ListViewItem(new string[] { module.Name, module.Version, module.SerialNumber, module.BuildDate, module.PartNumber }));
            }
            ModuleListView.EndUpdate();
        }

        private void AddDefaultTranslation(string Tag, string Notes, string Translation)
        {
            _languageStrings.AddDefault(languageTagPrefix + Tag, Notes, Translation);
        }

        private string Translate(string Tag)
        {
            return _languageStrings.Translate(languageTagPrefix + Tag);
        }

        /// <summary>
        /// This reads the current caption and column texts, so it must run before
        /// SetLanguageStrings replaces them.
        /// </summary>
        public void AddDefaultTranslations()
        {
            AddDefaultTranslation("aboutForm", "Dialog caption", Text);
            AddDefaultTranslation("version", "Followed by the version number", "Version");
            foreach (ColumnHeader column in ModuleListView.Columns)
            {
                AddDefaultTranslation(column.Name, "Module table column", column.Text);
            }
            AddDefaultTranslation("modulesNote", "", ModulesNoteLabel.Text);
        }

        private void SetLanguageStrings()
        {
            Text = Translate("aboutForm");
            foreach (ColumnHeader column in ModuleListView.Columns)
            {
                column.Text = Translate(column.Name);
            }
            ModulesNoteLabel.Text = Translate("modulesNote");

            // The button uses a generic tag without the form prefix.
            OkButton.Text = _languageStrings.GenericTranslate(OkButton.Name);
        }
    }
}
