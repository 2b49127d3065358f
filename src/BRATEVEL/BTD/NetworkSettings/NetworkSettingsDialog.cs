/*
 * Lets the user view and change how an LWServer reaches its server, and manage its list of
 * previous hosts. The constructor copies the server's settings into the controls. Load translates
 * the texts and shows the status. OK compares the edited values with the server's and, only if one
 * differs, writes them back, forces a fresh connection through Reconnect and saves them. The
 * previous-host list box is filled in the same order as PreviousHosts, so a selected index points
 * to the same host in both. Rename and remove change the server at once and then refill the box.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;
using BRATEVEL.BTD.Server;

namespace BRATEVEL.BTD.NetworkSettings
{
    /// <summary>
    /// Shows and edits the network settings of an LWServer and its previous hosts. OK applies the
    /// settings, makes the server connect again with them and saves them; renaming or removing a
    /// previous host is saved at once.
    /// </summary>
    public partial class NetworkSettingsDialog : Form
    {
        private readonly LanguageStrings _languageStrings;
        private readonly LWServer _lWServer;
        private readonly string _instanceSuffix;

        // Only the hash of the password is kept, so the box starts empty and the hash is replaced
        // only when something is typed in it.
        private bool _passwordChanged;

        // Translation support
        private const string languageTagPrefix = "LWC_NetworkSettingsForm_";

        /// <summary>
        /// Leaves _lWServer and _instanceSuffix null, so Load skips UpdateStatus and the caption
        /// gets no suffix. The controls also keep their designer texts, which
        /// AddDefaultTranslations reads.
        /// </summary>
        public NetworkSettingsDialog(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        public NetworkSettingsDialog(LanguageStrings languageStrings, LWServer lWServer, string instanceSuffix)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _lWServer = lWServer;
            _instanceSuffix = instanceSuffix;

            BroadcastPortNumericUpDown.Value = PortInRange(lWServer.BroadcastPort);
            ConnectionPortNumericUpDown.Value = PortInRange(lWServer.ConnectionPort);
            SpecifyServerAddressCheckBox.Checked = lWServer.SpecifyServerAddress;
            SpecifiedServerAddressTextBox.Text = lWServer.SpecifiedServerAddress;
            // Set directly as well, because assigning Checked the value it already has raises no
            // CheckedChanged event.
            SpecifiedServerAddressTextBox.Enabled = lWServer.SpecifyServerAddress;
            UserNameTextBox.Text = lWServer.NetworkUserName;
            // Reset after every control has been filled, so only a later edit of the password box
            // marks the password as changed; until then OK keeps the stored hash.
            _passwordChanged = false;
            LoadPreviousHosts();
        }

        private void NetworkSettingsDialog_Load(object sender, EventArgs e)
        {
            SetLanguageStrings();
            // Only the constructor that takes an LWServer sets _lWServer; without it there is no
            // status to show.
            if (_lWServer != null)
                UpdateStatus();
        }

        /// <summary>
        /// NumericUpDown throws for a value outside its range, and the settings file may hold one.
        /// </summary>
        private decimal PortInRange(int port)
        {
            // Both port boxes are clamped to the broadcast box's Minimum and Maximum: a stored
            // port above Maximum shows as Maximum, and one below Minimum shows as Minimum. OK
            // compares the box value with the stored one, so a clamped port counts as a change and
            // is written back.
            return Math.Min(Math.Max(port, (int)BroadcastPortNumericUpDown.Minimum), (int)BroadcastPortNumericUpDown.Maximum);
        }

        /// <summary>
        /// Shows the connection state of the server; the main form calls this while the dialog is
        /// open.
        /// </summary>
        public void UpdateStatus()
        {
            // The first state that is true, in this order, decides the text. A fully connected
            // server shows a host name built from its current parameters, not from the
            // previous-host list.
            if (_lWServer.FullyConnected)
            {
                string hostName = _lWServer.HostNameFromParameters(_lWServer.SpecifyServerAddress, _lWServer.BroadcastPort,
                    _lWServer.ConnectionPort, _lWServer.SpecifiedServerAddress);
                // The translated text is a format string; a translation that uses a placeholder
                // beyond {1} makes string.Format throw.
                StatusValueLabel.Text = string.Format(CultureInfo.CurrentCulture, Translate("statusConnected"), hostName, _lWServer.ServerUseAddress);
            }
            else if (_lWServer.Connected || _lWServer.Connecting)
            {
                StatusValueLabel.Text = string.Format(CultureInfo.CurrentCulture, Translate("statusConnecting"), _lWServer.ServerUseAddress);
            }
            else if (_lWServer.WaitingForBroadcast)
            {
                StatusValueLabel.Text = string.Format(CultureInfo.CurrentCulture, Translate("statusWaitingForBroadcast"), _lWServer.BroadcastPort);
            }
            else if (_lWServer.PermanentlyDisconnected)
            {
                StatusValueLabel.Text = Translate("statusConnectDisabled");
            }
            else
            {
                StatusValueLabel.Text = Translate("statusDisconnected");
            }
        }

        private void LoadPreviousHosts()
        {
            // Rebuilt from PreviousHosts in order, so list index i is PreviousHosts[i]. The name
            // box is emptied because Clear also drops the selection.
            PreviousHostsListBox.Items.Clear();
            foreach (XMLClientSettings.GoodHost goodHost in _lWServer.PreviousHosts)
            {
                PreviousHostsListBox.Items.Add(goodHost.Name);
            }
            HostNameTextBox.Text = "";
        }

        private void PreviousHostsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, including right after the list is
            // cleared, so the name box is filled only for a real selection.
            if (PreviousHostsListBox.SelectedIndex >= 0)
            {
                HostNameTextBox.Text = _lWServer.PreviousHosts[PreviousHostsListBox.SelectedIndex].Name;
            }
        }

        private void RenameHostButton_Click(object sender, EventArgs e)
        {
            int index = PreviousHostsListBox.SelectedIndex;
            // Trimmed, so a name of only spaces counts as empty and is refused below.
            string newName = HostNameTextBox.Text.Trim();

            if (index < 0)
            {
                MessageLabel.Text = Translate("selectHost");
                return;
            }
            if (newName == "")
            {
                MessageLabel.Text = Translate("hostNameRequired");
                return;
            }
            // Clears any earlier error message before acting.
            MessageLabel.Text = "";
            _lWServer.PreviousHostsRename(index, newName);
            LoadPreviousHosts();
            // Reselecting the same index after the reload raises SelectedIndexChanged, which fills
            // the name box with the name just stored.
            PreviousHostsListBox.SelectedIndex = index;
        }

        private void RemoveHostButton_Click(object sender, EventArgs e)
        {
            int index = PreviousHostsListBox.SelectedIndex;

            if (index < 0)
            {
                MessageLabel.Text = Translate("selectHost");
                return;
            }
            MessageLabel.Text = "";
            _lWServer.PreviousHostsRemove(index);
            // After the reload nothing is selected, so the next rename or remove needs a new
            // selection first.
            LoadPreviousHosts();
        }

        private void SpecifyServerAddressCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The address text is kept while the box is disabled, and OK still checks it when it
            // is not empty.
            SpecifiedServerAddressTextBox.Enabled = SpecifyServerAddressCheckBox.Checked;
        }

        private void PasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any change sets the flag, even typing and then deleting back to empty, which makes
            // OK clear the stored hash.
            _passwordChanged = true;
        }

        /// <summary>
        /// A fixed server address the server would not use is refused. Changed settings are given
        /// to the server, which then connects again, and saved.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            int broadcastPort = (int)BroadcastPortNumericUpDown.Value;
            int connectionPort = (int)ConnectionPortNumericUpDown.Value;
            bool specifyServerAddress = SpecifyServerAddressCheckBox.Checked;
            string specifiedServerAddress = SpecifiedServerAddressTextBox.Text.Trim();
            string userName = UserNameTextBox.Text;
            // Starts as the stored hash, so an untouched password box keeps the current password.
            string passwordHash = _lWServer.NetworkPasswordHash;

            // The address is checked whenever the box is ticked or holds text, so an unticked box
            // with text must still pass AllowThisAddress; unticked and empty skips the check. On
            // failure nothing is changed and DialogResult is not set here.
            if ((specifyServerAddress || specifiedServerAddress != "") && !_lWServer.AllowThisAddress(specifiedServerAddress))
            {
                MessageLabel.Text = Translate("badServerAddress");
                return;
            }
            if (_passwordChanged)
            {
                // An emptied box gives an empty hash, which is stored as it is; any other text is
                // hashed.
                passwordHash = PasswordTextBox.Text == "" ? "" : PasswordHash.GenerateHash(PasswordTextBox.Text);
            }

            // Only a real difference leads to the write, reconnect and save; otherwise the dialog
            // closes with OK and the server is left as it was.
            if (broadcastPort != _lWServer.BroadcastPort || connectionPort != _lWServer.ConnectionPort ||
                specifyServerAddress != _lWServer.SpecifyServerAddress || specifiedServerAddress != _lWServer.SpecifiedServerAddress ||
                userName != _lWServer.NetworkUserName || passwordHash != _lWServer.NetworkPasswordHash)
            {
                _lWServer.BroadcastPort = broadcastPort;
                _lWServer.ConnectionPort = connectionPort;
                _lWServer.SpecifyServerAddress = specifyServerAddress;
                _lWServer.SpecifiedServerAddress = specifiedServerAddress;
                _lWServer.NetworkUserName = userName;
                _lWServer.NetworkPasswordHash = passwordHash;
                // The new values are set on the server before Reconnect so the next connection
                // uses them, and they are saved afterwards.
                Reconnect();
                _lWServer.WriteXMLNetworkSettings();
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Drops the connection, or the wait for a broadcast, so that the server handler starts
        /// again from Disconnected and uses the new settings.
        /// </summary>
        private void Reconnect()
        {
            // The branch depends on how far the connection got: DoDisconnect for a full
            // connection, ServerDisconnect for a partial one, and clearing AllowConnect for a
            // broadcast wait. In any other state, including a broadcast wait with AllowConnect
            // already false, nothing is done.
            if (_lWServer.FullyConnected)
            {
                // Tells the server first, then closes.
                _lWServer.DoDisconnect(false);
            }
            else if (_lWServer.Connected)
            {
                _lWServer.ServerDisconnect(false);
            }
            else if (_lWServer.WaitingForBroadcast && _lWServer.AllowConnect)
            {
                // The broadcast wait ends only when AllowConnect is cleared; it is set again once
                // the handler has left the wait.
                LWServer lWServer = _lWServer;
                lWServer.AllowConnect = false;
                // A background task polls every 100 ms so the UI thread is not blocked. There is
                // no time limit: AllowConnect stays false for as long as WaitingForBroadcast stays
                // true.
                Task.Run(() =>
                {
                    while (lWServer.WaitingForBroadcast)
                    {
                        Thread.Sleep(100);
                    }
                    lWServer.AllowConnect = true;
                });
            }
        }

        private void AddDefaultTranslation(string Tag, string Notes, string Translation)
        {
            // Every tag gets the form prefix; for example, "selectHost" is stored as
            // "LWC_NetworkSettingsForm_selectHost".
            _languageStrings.AddDefault(languageTagPrefix + Tag, Notes, Translation);
        }

        private void AddDefaultControlTranslation(Control AControl, string Notes)
        {
            // The control's Name is the tag and its current Text the default, so ControlTranslate
            // later finds the text under the same tag.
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
            // Looks up the bare control name with no form prefix, so these texts come from the
            // shared generic strings; this class adds no defaults for them.
            AControl.Text = _languageStrings.GenericTranslate(AControl.Name);
        }

        /// <summary>
        /// This reads the current control texts, so it must run before SetLanguageStrings replaces
        /// them.
        /// </summary>
        public void AddDefaultTranslations()
        {
            // Text is the form caption as the designer set it, before SetLanguageStrings adds any
            // instance suffix.
            AddDefaultTranslation("networkSettingsForm", "Dialog caption", Text);
            AddDefaultControlTranslation(BroadcastPortLabel, "");
            AddDefaultControlTranslation(ConnectionPortLabel, "");
            AddDefaultControlTranslation(SpecifyServerAddressCheckBox, "");
            AddDefaultControlTranslation(StatusLabel, "");
            AddDefaultControlTranslation(PreviousHostsGroupBox, "");
            AddDefaultControlTranslation(RenameHostButton, "");
            AddDefaultControlTranslation(RemoveHostButton, "");
            // UpdateStatus fills these format strings, so a translation must keep the placeholders
            // its notes describe.
            AddDefaultTranslation("statusConnected", "{0} is the host name, {1} its address", "Connected to {0} ({1})");
            AddDefaultTranslation("statusConnecting", "{0} is the server address", "Connecting to {0}");
            AddDefaultTranslation("statusWaitingForBroadcast", "{0} is the port number", "Waiting for the server broadcast on port {0}");
            AddDefaultTranslation("statusConnectDisabled", "", "Connecting is disabled");
            AddDefaultTranslation("statusDisconnected", "", "Disconnected");
            AddDefaultTranslation("badServerAddress", "", "The server address is not valid");
            AddDefaultTranslation("selectHost", "", "Select a previous host first");
            AddDefaultTranslation("hostNameRequired", "", "Enter a host name");
        }

        private void SetLanguageStrings()
        {
            // The suffix is added after translation, so a suffix "2" gives "<translated caption> -
            // 2"; an empty or null suffix adds nothing.
            Text = Translate("networkSettingsForm");
            if (!string.IsNullOrEmpty(_instanceSuffix))
                Text = Text + " - " + _instanceSuffix;

            ControlTranslate(BroadcastPortLabel);
            ControlTranslate(ConnectionPortLabel);
            ControlTranslate(SpecifyServerAddressCheckBox);
            ControlTranslate(StatusLabel);
            ControlTranslate(PreviousHostsGroupBox);
            ControlTranslate(RenameHostButton);
            ControlTranslate(RemoveHostButton);
            GenericControlTranslate(UserNameLabel);
            GenericControlTranslate(PasswordLabel);
            GenericControlTranslate(OkButton);
            GenericControlTranslate(EscCancelButton);
        }
    }
}
