/*
 * A modal dialog that asks for one password and refuses OK on an empty password when one is
 * required; the caller reads ReturnedPassword once the dialog returns OK. On Load the form is
 * centred through the alignment object, if one was given, and the caption and control texts are
 * then replaced with translations.
 */
using System;
using System.Windows.Forms;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// Asks for a password, such as the administrator password.
    /// </summary>
    public partial class UserLogin : Form
    {
        private readonly LanguageStrings _languageStrings;
        private readonly IFormAlignment _alignToForm;
        private readonly string _caption;
        private readonly bool _passwordRequired;

        // Translation support
        private const string languageTagPrefix = "LWC_UserLoginForm_";

        /// <summary>
        /// With only this constructor there is no alignment, no caption and no password rule, so
        /// the form is not centred, takes the translated caption and accepts an empty password.
        /// </summary>
        public UserLogin(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        /// <summary>
        /// The user name is shown, read only, when showUserName is set. With passwordRequired an
        /// empty password is refused.
        /// </summary>
        public UserLogin(LanguageStrings languageStrings, IFormAlignment alignToForm, string caption, string userName, bool showUserName, bool passwordRequired)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _alignToForm = alignToForm;
            _caption = caption;
            _passwordRequired = passwordRequired;

            UserNameTextBox.Text = userName;
            UserNameLabel.Visible = showUserName;
            UserNameTextBox.Visible = showUserName;
        }

        private void UserLogin_Load(object sender, EventArgs e)
        {
            if (_alignToForm != null)
                _alignToForm.CentreMe(this);
            SetLanguageStrings();
        }

        /// <summary>
        /// The password typed.
        /// </summary>
        public string ReturnedPassword
        {
            get { return PasswordTextBox.Text; }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Only the exact empty string is refused; a password of spaces passes.
            if (_passwordRequired && PasswordTextBox.Text == "")
            {
                MessageLabel.Text = Translate("passwordRequired");
                return;
            }
            // Setting DialogResult closes the modal dialog with OK; the early return above leaves
            // it open with the message shown.
            DialogResult = DialogResult.OK;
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
        /// The lookup uses the shared table keyed by the bare control name, without this form's
        /// prefix.
        /// </summary>
        private void GenericControlTranslate(Control AControl)
        {
            AControl.Text = _languageStrings.GenericTranslate(AControl.Name);
        }

        /// <summary>
        /// This reads Text while it still holds the designer caption "Login", so it must run before
        /// Load replaces the caption.
        /// </summary>
        public void AddDefaultTranslations()
        {
            AddDefaultTranslation("userLoginForm", "Dialog caption", Text);
            AddDefaultTranslation("passwordRequired", "Shown when OK is pressed with no password", "Enter the password");
        }

        private void SetLanguageStrings()
        {
            // A caption from the caller replaces the default one.
            Text = string.IsNullOrEmpty(_caption) ? Translate("userLoginForm") : _caption;

            // All four controls come from the shared table, so this form's prefix covers only the
            // caption and the passwordRequired message.
            GenericControlTranslate(UserNameLabel);
            GenericControlTranslate(PasswordLabel);
            GenericControlTranslate(OkButton);
            GenericControlTranslate(EscCancelButton);
        }
    }
}
