using System;
using System.Globalization;
using System.Windows.Forms;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// Changes a password: the current password, checked by the caller, and the new password typed
    /// twice.
    /// </summary>
    public partial class UserDetails : Form
    {
        /// <summary>
        /// Which length limits the new password must keep.
        /// </summary>
        [Flags]
        public enum PasswordRules
        {
            MinimumLength = 1,
            MaximumLength = 2
        }

        private readonly LanguageStrings _languageStrings;
        private readonly IFormAlignment _alignToForm;
        private readonly string _caption;
        private readonly bool _askCurrentPassword;
        private readonly Func<string, bool> _checkCurrentPassword;
        private readonly bool _newPasswordRequired;
        private readonly int _minimumLength;
        private readonly int _maximumLength;
        private readonly PasswordRules _passwordRules;

        // Translation support
        private const string languageTagPrefix = "LWC_UserDetailsForm_";

        public UserDetails(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        /// <summary>
        /// With askCurrentPassword the current password is asked for and must pass
        /// checkCurrentPassword. The user name is shown, read only, when showUserName is set. With
        /// newPasswordRequired an empty new password is refused; otherwise it is returned as "" and
        /// the length limits are not applied to it.
        /// </summary>
        public UserDetails(LanguageStrings languageStrings, IFormAlignment alignToForm, string caption, string userName, bool askCurrentPassword,
            Func<string, bool> checkCurrentPassword, bool showUserName, bool newPasswordRequired, int minimumLength, int maximumLength, PasswordRules passwordRules)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _alignToForm = alignToForm;
            _caption = caption;
            _askCurrentPassword = askCurrentPassword;
            _checkCurrentPassword = checkCurrentPassword;
            _newPasswordRequired = newPasswordRequired;
            _minimumLength = minimumLength;
            _maximumLength = maximumLength;
            _passwordRules = passwordRules;

            UserNameTextBox.Text = userName;
            UserNameLabel.Visible = showUserName;
            UserNameTextBox.Visible = showUserName;
            CurrentPasswordLabel.Visible = askCurrentPassword;
            CurrentPasswordTextBox.Visible = askCurrentPassword;
        }

        private void UserDetails_Load(object sender, EventArgs e)
        {
            if (_alignToForm != null)
                _alignToForm.CentreMe(this);
            SetLanguageStrings();
        }

        /// <summary>
        /// The current password typed.
        /// </summary>
        public string CurrentPassword
        {
            get { return CurrentPasswordTextBox.Text; }
        }

        /// <summary>
        /// The new password, "" when none was given.
        /// </summary>
        public string ReturnedNewPassword
        {
            get { return NewPasswordTextBox.Text; }
        }

        /// <summary>
        /// The message for a current password that the check refused.
        /// </summary>
        public static string CurrentPasswordIncorrectTranslation(LanguageStrings languageStrings)
        {
            return languageStrings.Translate(languageTagPrefix + "currentPasswordIncorrect");
        }

        /// <summary>
        /// The dialog closes only when every rule is kept; otherwise the first broken rule is shown.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            string newPassword = NewPasswordTextBox.Text;

            if (_askCurrentPassword && _checkCurrentPassword != null && !_checkCurrentPassword(CurrentPasswordTextBox.Text))
            {
                MessageLabel.Text = CurrentPasswordIncorrectTranslation(_languageStrings);
                return;
            }
            if (newPassword != RepeatPasswordTextBox.Text)
            {
                MessageLabel.Text = Translate("passwordsDoNotMatch");
                return;
            }
            if (newPassword == "")
            {
                if (_newPasswordRequired)
                {
                    MessageLabel.Text = Translate("newPasswordRequired");
                    return;
                }
            }
            else if ((_passwordRules & PasswordRules.MinimumLength) != 0 && newPassword.Length < _minimumLength)
            {
                MessageLabel.Text = string.Format(CultureInfo.CurrentCulture, Translate("passwordTooShort"), _minimumLength);
                return;
            }
            else if ((_passwordRules & PasswordRules.MaximumLength) != 0 && newPassword.Length > _maximumLength)
            {
                MessageLabel.Text = string.Format(CultureInfo.CurrentCulture, Translate("passwordTooLong"), _maximumLength);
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
            AddDefaultTranslation("userDetailsForm", "Dialog caption", Text);
            AddDefaultControlTranslation(CurrentPasswordLabel, "");
            AddDefaultControlTranslation(NewPasswordLabel, "");
            AddDefaultControlTranslation(RepeatPasswordLabel, "");
            AddDefaultTranslation("currentPasswordIncorrect", "", "The current password is incorrect");
            AddDefaultTranslation("passwordsDoNotMatch", "", "The new password and its repeat are not the same");
            AddDefaultTranslation("newPasswordRequired", "", "Enter a new password");
            AddDefaultTranslation("passwordTooShort", "{0} is the number of characters", "The new password must have at least {0} characters");
            AddDefaultTranslation("passwordTooLong", "{0} is the number of characters", "The new password must have at most {0} characters");
        }

        private void SetLanguageStrings()
        {
            // A caption from the caller replaces the default one.
            Text = string.IsNullOrEmpty(_caption) ? Translate("userDetailsForm") : _caption;

            ControlTranslate(CurrentPasswordLabel);
            ControlTranslate(NewPasswordLabel);
            ControlTranslate(RepeatPasswordLabel);
            GenericControlTranslate(UserNameLabel);
            GenericControlTranslate(OkButton);
            GenericControlTranslate(EscCancelButton);
        }
    }
}
