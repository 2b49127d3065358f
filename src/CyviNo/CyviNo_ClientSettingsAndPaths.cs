/*
 * Holds the settings, paths and helper handlers of the main client form. DBSetPaths builds the
 * per-user data folder that IniFilePath, CheckDataPathsMove and SetupSwDebugLogging all build on.
 * IniReadSettings creates iniFile, which SetupSwDebugLogging then reads, so it must run first. The
 * various Set...SaveButton methods compare each control with clientConfiguration and enable the
 * matching Save button only when the two differ; the Save handlers then copy the control values
 * into clientConfiguration and call WriteSettingsXML. The snooze counters count down one step per
 * CheckSnoozeTime call, and LogFileChecks alternates between its two log tasks on each call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Media;
using System.Security.AccessControl;
using System.Windows.Forms;
using BRATEVEL.Common;
using BRATEVEL.XMLClientSettings;
using BRATEVEL.BTD.Common;
using CyviNo;
using BRATEVEL.BTD.NetworkSettings;
using BRATEVEL.BTD.Server;
using CyviNo.Properties;

using System.Reflection;      // For the application build date
using System.Globalization;   //  ""

namespace CyviNo
{
	public partial class CyviNo: Form, IFormAlignment
	{
		/// <summary>
		/// Writes the whole activity log text to a file the user picks. The writer opens in append
		/// mode, so saving to an existing file adds to its end instead of replacing it; the finally
		/// block closes the file even if the write throws.
		/// </summary>
		private void AcitivityLogSaveButton_Click(Object sender, EventArgs e)
		{
			SaveFileDialog Dlg;
			StreamWriter TextOutputStream;
			
			Dlg = new SaveFileDialog();
			Dlg.Filter="txt Files (*.txt)|*.txt";
			if(Dlg.ShowDialog() == DialogResult.OK)
			{
				saveFilePath = Dlg.FileName;
				TextOutputStream = new StreamWriter(saveFilePath, true);
				try
				{
					TextOutputStream.WriteLine(ActivityLogTextBox.Text);
				}
				finally
				{
					TextOutputStream.Close();
				}
			}
		}

		// ------------------------------------

		private void AutoStartSaveButton_Click(Object sender, EventArgs e)
		{
			// Copies the check box states into the configuration first, so the registry update
			// below and SetStartupSaveButton both see the new values; SetStartupSaveButton then
			// finds no difference and disables the Save button.
			clientConfiguration.AutoStartEnabled = AutoStartCheckBox.Checked;
			clientConfiguration.AutoStartMinimised = AutoStartMinimisedCheckBox.Checked;
			
			string executablePath = Application.ExecutablePath;
			// Enabling stores the executable path under the current user's Run key so Windows
			// starts the client at logon. Only the enabled flag reaches the registry here; the
			// minimised flag is kept only in the saved settings.
			if (clientConfiguration.AutoStartEnabled)
			{
				Microsoft.Win32.RegistryKey runKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
				runKey.SetValue("Lightning Works Client", executablePath);
				runKey.Close();
			}
			else
			{
				Microsoft.Win32.RegistryKey runKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
				// Passing false means no exception is thrown when the value is already absent.
				runKey.DeleteValue("Lightning Works Client", false);
				runKey.Close();
			}
			SetStartupSaveButton();
			WriteSettingsXML();
		}

		// ------------------------------------

		private void ResetToFactoryDefaultsButton_Click(Object sender, EventArgs e)
		{
			// Button2 makes No the default, so pressing Enter does not reset the settings by
			// accident.
			if (MessageBox.Show(GenericTranslate("AreYouSure"), GenericTranslate("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}
			SetDefaultConfig();
		}

		// ------------------------------------

		private void ServerVersionButton_Click(Object sender, EventArgs e)
		{
			// The command is only sent while fully connected. In any other state the click does
			// nothing.
			if (AppState == AppStates.CONNECTED)
			{
				_lWServer.SendMiscCommand("SERVER-VERSION");
			}
		}

		// ------------------------------------

		private void FileAboutToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			BRATEVEL.BTD.Common.LWCAbout MyForm;

			// Resets the module info polling so it starts again from the first module while the
			// About dialog is shown.
			RestartGetModuleInfos();
			MyForm = new BRATEVEL.BTD.Common.LWCAbout(_languageStrings, this);
			MyForm.ShowDialog();
		}

		// ------------------------------------

		private void ResetFactoryTimeButton_Click(Object sender, EventArgs e)
		{
			// Cancel is the default button, so the reset only runs on an explicit OK.
			if (MessageBox.Show(GenericTranslate("AreYouSure"), "Reset BTD", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
			{
				return;
			}
			BTDSeqResetFactoryTime();
		}

		// ------------------------------------

		private void SetLocalWarningsSaveButton()
		{
			Boolean LocalWarningsChanged;

			// While programChange is set, the button is left as it is, so changes the code makes
			// to the controls do not count as user edits. The same guard is used in each of the
			// Set...SaveButton methods.
			if (programChange)
			{
				return;
			}
			LocalWarningsChanged = false;
			// The warning checks and the alert checks form two separate else-if chains, and the
			// jump-to-front check stands alone, so a difference in any one group sets the flag.
			// The end result is true if any single setting differs.
			if (clientConfiguration.LocalWarningEnabled != LocalWarningEnabledCheckBox.Checked)
			{
				LocalWarningsChanged = true;
			}
			else if (clientConfiguration.LocalWarningSoundIndex != LocalWarningSoundComboBox.SelectedIndex)
			{
				LocalWarningsChanged = true;
			}

			else if (clientConfiguration.LocalWarningSnoozeTime != (int)WarningSnoozeTimeNumericUpDown.Value)
			{
				LocalWarningsChanged = true;
			}
			if (clientConfiguration.LocalAlertEnabled != LocalAlertEnabledCheckBox.Checked)
			{
				LocalWarningsChanged = true;
			}
			else if (clientConfiguration.LocalAlertSoundIndex != LocalAlertSoundComboBox.SelectedIndex)
			{
				LocalWarningsChanged = true;
			}
			else if (clientConfiguration.LocalAlertSnoozeTime != (int)AlertSnoozeTimeNumericUpDown.Value)
			{
				LocalWarningsChanged = true;
			}
			if (clientConfiguration.JumpToFrontEnabled != JumpToFrontEnableCheckBox.Checked)
			{
				LocalWarningsChanged = true;
			}
			if (LocalWarningsChanged)
			{
				SaveSounderSettingsButton.Enabled = true;
			}
			else
			{
				SaveSounderSettingsButton.Enabled = false;
			}
		}

		// ------------------------------------

		private void LanguageComboBox_SelectedIndexChanged(Object sender, EventArgs e)
		{
			SetLanguageSaveButton();
		}

		// ------------------------------------
		private void SetLanguageSaveButton()
		{
			SaveLanguageButton.Enabled = LanguageSettingsChanged();
		}

		// ------------------------------------
		private bool LanguageSettingsChanged()
		{
			// The case-insensitive check against the combo box text only runs when language names
			// have been loaded. Without it, an empty combo box would always look like a change.
			if (_languageStrings._languageNames.Count > 0)
			{
				if (!clientConfiguration.Language.Equals(LanguageComboBox.Text, StringComparison.InvariantCultureIgnoreCase))
				{
					return true;
				}
			}
			// This is an exact, case-sensitive comparison with the name read at startup. It keeps
			// Save enabled while the configured language differs from the one actually read.
			if (clientConfiguration.Language != _readLanguageName)
			{
				return true;
			}
			return false;
		}

		// ------------------------------------

		private void SaveLanguageButton_Click(Object sender, EventArgs e)
		{
			// A disabled combo box leaves the language unchanged and nothing is saved.
			if (LanguageComboBox.Enabled)
			{
				clientConfiguration.Language = LanguageComboBox.Text;
				// Updating _readLanguageName together with the configuration makes
				// LanguageSettingsChanged return false afterwards, so SetLanguageSaveButton
				// disables the button.
				_readLanguageName = clientConfiguration.Language;
				// If the language cannot be set, the user is told that default strings will be
				// used. The chosen name is still stored and saved.
				if (!_languageStrings.SetLanguage(clientConfiguration.Language))
				{
					MessageBox.Show("Language not found: " + clientConfiguration.Language + Environment.NewLine + "Default language strings will be used", "Unexpected Error");
				}
				SetAllLanguageStrings();
				SetLabels();
				SetLanguageSaveButton();
				WriteSettingsXML();
			}
		}

		// ------------------------------------

		private void WarningTestButton_Click(Object sender, EventArgs e)
		{
			// Each click toggles one test flag and relabels the button. Both flags are always sent
			// together, so toggling one test keeps the other's current state on the device.
			warningTest = !warningTest;
			if (warningTest)
			{
				WarningTestButton.Text = GenericTranslate("Stop");
			}
			else
			{
				WarningTestButton.Text = GenericTranslate("Start");
			}
			BTDSeqAlertWarningTest(alertTest, warningTest);
		}

		// ------------------------------------

		private void AlertTestButton_Click(Object sender, EventArgs e)
		{
			alertTest = !alertTest;
			if (alertTest)
			{
				AlertTestButton.Text = GenericTranslate("Stop");
			}
			else
			{
				AlertTestButton.Text = GenericTranslate("Start");
			}
			BTDSeqAlertWarningTest(alertTest, warningTest);
		}

		// ------------------------------------

		private void DirectionFinderOffsetSetButton_Click(Object sender, EventArgs e)
		{
			BTDSeqSendDFOffsetGet();
		}

		// ------------------------------------

		private void SetStartupSaveButton()
		{
			if (programChange)
			{
				return;
			}
			// The button is enabled if either check box differs from the stored value and disabled
			// only when both match.
			if (clientConfiguration.AutoStartEnabled != AutoStartCheckBox.Checked)
			{
				AutoStartSaveButton.Enabled = true;
			}
			else if (clientConfiguration.AutoStartMinimised != AutoStartMinimisedCheckBox.Checked)
			{
				AutoStartSaveButton.Enabled = true;
			}
			else
			{
				AutoStartSaveButton.Enabled = false;
			}
		}

		// ------------------------------------

		private void SetFlashSaveButton()
		{
			if (programChange)
			{
				return;
			}

			// As in the other setters, the decimal control value is truncated to int before
			// comparing it with the stored flash display time.
			if (clientConfiguration.FlashDisplayTime != (int)MaximumFlashDisplayTimeNumericUpDown.Value)
			{
				SaveFlashDisplaySettingsButton.Enabled = true;
			}
			else
			{
				SaveFlashDisplaySettingsButton.Enabled = false;
			}
		}

		// ------------------------------------

		private void SetUnitsSaveButton()
		{
			if (programChange)
			{
				return;
			}

			// The comparison uses the selected index, so the order of the items in the combo box
			// must match DistanceUnitIndex.
			if (DistanceUnitsSelectorComboBox.SelectedIndex != clientConfiguration.DistanceUnitIndex)
			{
				SaveUnitsButton.Enabled = true;
			}
			else
			{
				SaveUnitsButton.Enabled = false;
			}
		}

		// ------------------------------------

		// ---------------------
		// Local warnings/Alerts
		
		// ------------------------------------

		private void LocalWarningEnabledCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			SetLocalWarningsSaveButton();
		}

		// ------------------------------------

		private void WarningSnoozeTime_ValueChanged(Object sender, EventArgs e)
		{
			SetLocalWarningsSaveButton();
		}

		// ------------------------------------

		private void JumpToFrontEnableCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			SetLocalWarningsSaveButton();
		}

		// ------------------------------------

		private void LocalAlertEnabledCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			SetLocalWarningsSaveButton();
		}

		// ------------------------------------

		private void AlertSnoozeTime_ValueChanged(Object sender, EventArgs e)
		{
			SetLocalWarningsSaveButton();
		}

		// ------------------------------------

		private void AutoStart_CheckedChanged(Object sender, EventArgs e)
		{
			SetStartupSaveButton();
		}

		// ------------------------------------

		private void AutoStartMinimised_CheckedChanged(Object sender, EventArgs e)
		{
			SetStartupSaveButton();
		}

		// ------------------------------------

		private void MaximumFlashDisplayTime_ValueChanged(Object sender, EventArgs e)
		{
			SetFlashSaveButton();
		}

		// ------------------------------------

		private void DistanceUnitsSelectorComboBox_SelectedIndexChanged(Object sender, EventArgs e)
		{
			SetUnitsSaveButton();
		}

		// ------------------------------------
		// Testing

		private void LotsOfClientsButton_Click(Object sender, EventArgs e)
		{
			// A blank or whitespace-only box sends the bare command. Otherwise the trimmed text is
			// appended after a comma, e.g. "5" gives "SET-CLIENTS,5".
			string testClientsParms = ClientParametersTextBox.Text.Trim();
			if (testClientsParms == "")
			{
				_lWServer.SendMiscCommand("SET-CLIENTS");
			}
			else
			{
				_lWServer.SendMiscCommand("SET-CLIENTS," + testClientsParms);
			}
		}

		private void FakeFlashesButton_Click(Object sender, EventArgs e)
		{
			flashProc.FakeFlashes();
		}

		// Software Tab Stuff --------------------------
		private void SetupSwDebugLogging()
		{
			// The option and category values are set here first, then IniReadSettings may override
			// them from the "Software Debug Log File" section, so the ini file takes precedence.
			// iniFile must already have been created by IniReadSettings.
			_swDebugLogFile = new GenericLogFile();
			_swDebugLogFile.FileOptions = GenericLogFile.OptionFlags.OutputDateTime |
											GenericLogFile.OptionFlags.DateTimeMessageLocalTime |
											GenericLogFile.OptionFlags.DateTimeFileLocalTime |
											GenericLogFile.OptionFlags.VerboseExceptions;
			_swDebugLogFile.FileCategories = 65533;
			_swDebugLogFile.ConsoleOptions = GenericLogFile.OptionFlags.None;
			_swDebugLogFile.ConsoleCategories = 65535;
			_swDebugLogFile.TextBoxOptions = GenericLogFile.OptionFlags.Enabled | GenericLogFile.OptionFlags.ClearEnabled;
			_swDebugLogFile.TextBoxCategories = 65533;
			_swDebugLogFile.MessageBoxOptions = GenericLogFile.OptionFlags.None;
			_swDebugLogFile.MessageBoxCategories = 14;
			// The automatic new-file period is one day, 24 * 3600 = 86400 seconds. LogFileChecks
			// also uses this value to age out old files.
			_swDebugLogFile.AutoNewFilePeriodSeconds = 24 * 3600;
			_swDebugLogFile.IniReadSettings(iniFile, "Software Debug Log File");
			_swDebugLogFile.SetOutputTextBox(SoftwareDebugTextBox);
			// The text box line limit is set after the ini read, so the ini file cannot change it.
			_swDebugLogFile.TextBoxMaxLines = 100;

			DateTime nowUTC = DateTime.UtcNow;
			_swDebugLogFile.Open(swDebugLogFolderPath, "LWC Software Debug", nowUTC);
			SwLogNewFileTime();
		}

		// -------------------------------

		private void SwLogNewFileTime()
		{
			// The "u" format ends with a literal Z that would wrongly mark local time as UTC. The
			// Z is cut off and replaced with "%K", which for a local DateTime gives the zone
			// offset, e.g. "+01:00".
			DateTime nowLocal = DateTime.Now;
			string localTimeNow = nowLocal.ToString("u", CultureInfo.InvariantCulture);
			localTimeNow = localTimeNow.Substring(0, localTimeNow.Length - 1);
			localTimeNow += nowLocal.ToString("%K", CultureInfo.InvariantCulture);
			_swDebugLogFile.Write("New file started at local time: " + localTimeNow);
		}



		public void InvokeServerDisconnected()
		{
			// Invoke runs ServerDisconnected on the form's UI thread and blocks the calling thread
			// until it finishes, so server code on other threads can report a disconnect safely.
			this.Invoke(new Action(ServerDisconnected));
		}


		// -------------------------------

		private void ServerDisconnected()
		{
			// While the override check box is ticked, the alert and warning states set by hand are
			// kept through a disconnect.
			if (!OverrideServerStatesCheckBox.Checked)
			{
				AlertActive = false;
				WarningActive = false;
			}
			BTDConnected = false;
			// AdminDisable only runs when AppState, which is derived from the server's flags, does
			// not already say permanently disconnected.
			if (AppState != AppStates.DISCONNECTED)
			{
				AdminDisable();
			}
		}

		// -------------------------------

		private void IniReadSettings()
		{
			// IniFilePath depends on _extraFilesPath, so DBSetPaths must have run before this.
			iniFile = new IniFile(IniFilePath());
			int languageRead = iniFile.ReadInt("Defaults", "StartupLanguageReadMode", 0);
			// Mode 1 reads the startup language name as ANSI and mode 2 as Unicode. Any other
			// value, including the default 0, uses the plain ReadString. In every mode the current
			// StartupLanguageName is the fallback.
			switch (languageRead)
			{
				case 1:
					StartupLanguageName = iniFile.ReadStringAnsi("Defaults", "StartupLanguageName", StartupLanguageName);
					break;
				case 2:
					StartupLanguageName = iniFile.ReadStringUnicode("Defaults", "StartupLanguageName", StartupLanguageName);
					break;
				default:
					StartupLanguageName = iniFile.ReadString("Defaults", "StartupLanguageName", StartupLanguageName);
					break;
			}
			bool showBratevelTabPage = iniFile.ReadBool("Debug", "ShowBratevelTabPage", false);
			if (!showBratevelTabPage)
			{
				// The tab page is removed from the control when the flag is false. It is not
				// merely hidden.
				MainTabControl.TabPages.Remove(BratevelTabPage);
			}
			startupTabPage = iniFile.ReadString("Debug", "StartupTabPage", startupTabPage);
			BringToFrontState = (BringToFrontStates)iniFile.ReadInt("Debug", "BringToFrontState", (int)BringToFrontState);
			_clientWorksOnBTDTime = iniFile.ReadBool("Debug", "ClientWorksOnBTDTime", _clientWorksOnBTDTime);
			formClosingdelayAfterSendDisconnectToServerms = iniFile.ReadInt("Delays", "formClosingdelayAfterSendDisconnectToServerms", formClosingdelayAfterSendDisconnectToServerms, true);

			// Mapping stuff
			_allowCoordinateFullStops = iniFile.ReadBool("Mapping", "AllowCoordinateFullStops", _allowCoordinateFullStops, true);
			_mappingDefaultDownloadMaps = iniFile.ReadBool("Mapping", "DefaultDownloadMaps", _mappingDefaultDownloadMaps, true);
			_mappingDefaultLanguageCode = iniFile.ReadString("Mapping", "DefaultLanguageCode", _mappingDefaultLanguageCode, true);
			_mappingDefaultMapType = iniFile.ReadString("Mapping", "DefaultMapType", _mappingDefaultMapType, true).ToLower();
			// Lower-casing before the switch makes the check case-insensitive. Any value outside
			// the four known map types, including an empty string, falls back to "terrain".
			switch (_mappingDefaultMapType)
			{
				case "terrain":
				case "roadmap":
				case "satellite":
				case "hybrid":
					break;
				default:
					_mappingDefaultMapType = "terrain";
					break;
			}
			_mappingCachedMapExpireDays = iniFile.ReadInt("Mapping", "CachedMapExpireDays", _mappingCachedMapExpireDays, true);
			_mappingZoomIncrement = iniFile.ReadInt("Mapping", "ZoomIncrement", _mappingZoomIncrement, false);
			// The zoom increment is clamped to the range -3 to 6, e.g. an ini value of 9 becomes 6
			// and -5 becomes -3.
			if (_mappingZoomIncrement < -3)
			{
				_mappingZoomIncrement = -3;
			}
			if (_mappingZoomIncrement > 6)
			{
				_mappingZoomIncrement = 6;
			}
			_mappingRegionCode = iniFile.ReadString("Mapping", "RegionCode", _mappingRegionCode, false);
			_mappingGoogleServerURL = iniFile.ReadString("Mapping", "GoogleServerURL", _mappingGoogleServerURL, false);
			_mappingMaxWidthPixels = iniFile.ReadInt("Mapping", "MaxWidthPixels", _mappingMaxWidthPixels, false);
			_mappingAltZoomCalcs = iniFile.ReadBool("Mapping", "AltZoomCalcs", _mappingAltZoomCalcs, false);
		}

		// ------------------------------------

		/// <summary>
		/// Folder holding the inifile.
		/// </summary>
		/// <returns>The folder path of the inifile.</returns>
		private string IniFileFolderPath()
		{
			// This is the per-user data folder that DBSetPaths sets.
			return _extraFilesPath;
		}

		// ------------------------------------

		private string IniFilePath()
		{
			// The ini name follows the executable's file name, so a renamed executable reads a
			// different ini file, e.g. "App.exe" gives "App.ini" in the data folder.
			return Path.Combine(IniFileFolderPath(), Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini");
		}

		// ------------------------------------
		// Server Status overriding

		private void OverrideServerStatesCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			// The alert and warning override boxes can only be changed while the main override box
			// is ticked.
			OverrideAlertCheckBox.Enabled = OverrideServerStatesCheckBox.Checked;
			OverrideWarningCheckBox.Enabled = OverrideServerStatesCheckBox.Checked;
		}

		// ------------------------------------

		private void OverrideAlertCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			AlertActive = OverrideAlertCheckBox.Checked;
		}

		// ------------------------------------

		private void OverrideWarningCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			WarningActive = OverrideWarningCheckBox.Checked;
		}

		// ------------------------------------

		private bool WarningSnooze
		{
			get
			{
				// Snooze counts as active while the counter is non-zero. CheckSnoozeTime brings it
				// down to zero.
				return _warningSnoozeCount != 0;
			}
			set
			{
				if (value)
				{
					// The counter is 60 times the configured snooze time, e.g. a setting of 10
					// gives 600 calls of CheckSnoozeTime before the snooze ends.
					_warningSnoozeCount = 60 * clientConfiguration.LocalWarningSnoozeTime;
				}
				else
				{
					_warningSnoozeCount = 0;
				}
			}
		}
		private bool AlertSnooze
		{
			get
			{
				return _alertSnoozeCount != 0;
			}
			set
			{
				if (value)
				{
					_alertSnoozeCount = 60 * clientConfiguration.LocalAlertSnoozeTime;
				}
				else
				{
					_alertSnoozeCount = 0;
				}
			}
		}
		private void CheckSnoozeTime()
		{
			// Each counter stops at zero and never goes negative, so snooze ends by itself after
			// the set number of calls.
			if (_warningSnoozeCount > 0)
			{
				_warningSnoozeCount--;
			}
			if (_alertSnoozeCount > 0)
			{
				_alertSnoozeCount--;
			}
		}

		// -----------------------------------

		private void ClearSwDebugLogButton_Click(Object sender, EventArgs e)
		{
			_swDebugLogFile.Clear();
		}

		private void ExportSwDebugLogToFileButton_Click(Object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			// With no earlier export path the dialog opens in the user's Documents folder.
			// Otherwise it opens in the folder of the last export, with the last file name filled
			// in.
			if (exportSWDebugLogPath.Trim() == "")
			{
				dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			else
			{
				dlg.InitialDirectory = Path.GetDirectoryName(exportSWDebugLogPath);
			}
			dlg.FileName = Path.GetFileName(exportSWDebugLogPath);
			dlg.Filter = "(*.log)|*.log|(*.*)|*.*";
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
			dlg.OverwritePrompt = true;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The chosen path is remembered so the next export starts from the same place.
				exportSWDebugLogPath = dlg.FileName;
				_swDebugLogFile.ExportActivityLogFile(exportSWDebugLogPath, _languageStrings, this);
			}
		}

		private void FloatingSwDebugToFrontButton_Click(Object sender, EventArgs e)
		{
			// A null form means no floating log window is open. The lambda below sets it back to
			// null when the window closes, so the next click creates a new one instead of bringing
			// a closed form to the front.
			if (softwareDebugLoggingForm == null)
			{
				softwareDebugLoggingForm = new LoggingForm();
				softwareDebugLoggingForm.Text = "Software Debug Log";
				softwareDebugLoggingForm.Icon = Resources.LightningWorksClientLogIcon;
				// The text box itself is moved into the floating form, so the log keeps writing to
				// the same control.
				softwareDebugLoggingForm.SetTextBox(SoftwareDebugTextBox, SoftwareDebugTextBox.Left);
				CloseFloatingSwDebugLogButton.Enabled = true;

				softwareDebugLoggingForm.MoveToBottomRight();
				softwareDebugLoggingForm.FormClosed += (s, ev) =>
				{
					// On close, the text box is added back to the tab page and its position and
					// size are rebuilt from the stored left and top values, the page width and the
					// Clear button's position.
					BratevelTabPage.Controls.Add(SoftwareDebugTextBox);
					SoftwareDebugTextBox.Left = softwareDebugTextBoxLeft;
					SoftwareDebugTextBox.Top = softwareDebugTextBoxTop;
					SoftwareDebugTextBox.Width = BratevelTabPage.ClientSize.Width - (2 * softwareDebugTextBoxLeft);
					SoftwareDebugTextBox.Height = ClearSwDebugLogButton.Top - SoftwareDebugTextBox.Top - softwareDebugTextBoxHeightMargin;
					CloseFloatingSwDebugLogButton.Enabled = false;
					softwareDebugLoggingForm = null;
				};
				softwareDebugLoggingForm.Show();
			}
			else
			{
				softwareDebugLoggingForm.BringToFront();
			}
		}

		private void CloseFloatingSwDebugLogButton_Click(Object sender, EventArgs e)
		{
			if (softwareDebugLoggingForm != null)
			{
				softwareDebugLoggingForm.Close();
			}
		}

		// --------------------------------------

		public void CentreMe(Form Child)
		{
			Screen myScreen;

			// When the main form is hidden, the child is centred on the working area of the form's
			// screen. Otherwise it is centred over the main form itself.
			myScreen = Screen.FromControl(this);
			if (!this.Visible)
			{
				Child.Top = myScreen.WorkingArea.Top + (myScreen.WorkingArea.Height / 2) - (Child.Height / 2);
				Child.Left = myScreen.WorkingArea.Left + (myScreen.WorkingArea.Width / 2) - (Child.Width / 2);
				return;
			}
			Child.Top = this.Top + (this.Height / 2) - (Child.Height / 2);
			Child.Left = this.Left + (this.Width / 2) - (Child.Width / 2);
		}

		// ------------------------------------

		public void AlignMe(Form Child)
		{
			Screen myScreen;

			myScreen = Screen.FromControl(this);
			if (!this.Visible)
			{
				Child.Top = myScreen.WorkingArea.Top + (myScreen.WorkingArea.Height / 2) - (Child.Height / 2);
				Child.Left = myScreen.WorkingArea.Left + (myScreen.WorkingArea.Width / 2) - (Child.Width / 2);
				return;
			}
			// The child is placed in the first free position in this order: right, left, above,
			// then below the main form. If none fits, it is centred over the form. For example,
			// with Right = 1500, a child width of 500 and a working area right edge of 1920, 2000
			// > 1920, so the right side fails and the left side is tried.
			if (this.Right + Child.Width <= myScreen.WorkingArea.Right)
			{
				Child.Top = this.Top;
				Child.Left = this.Right;
			}
			else if (this.Left - Child.Width >= myScreen.WorkingArea.Left)
			{
				Child.Top = this.Top;
				Child.Left = this.Left - Child.Width;
			}
			else if (this.Top - Child.Height >= myScreen.WorkingArea.Top)
			{
				Child.Top = this.Top - Child.Height;
				Child.Left = this.Left;
			}
			else if (this.Bottom + Child.Height <= myScreen.WorkingArea.Bottom)
			{
				Child.Top = this.Bottom;
				Child.Left = this.Left;
			}
			else
			{
				Child.Top = this.Top + (this.Height / 2) - (Child.Height / 2);
				Child.Left = this.Left + (this.Width / 2) - (Child.Width / 2);
			}
		}

		// ------------------------------------
		// Line up at Right

		public void AlignMeInside(Form Child)
		{
			Screen myScreen;

			myScreen = Screen.FromControl(this);
			if (!this.Visible)
			{
				Child.Top = myScreen.WorkingArea.Top + (myScreen.WorkingArea.Height / 2) - (Child.Height / 2);
				Child.Left = myScreen.WorkingArea.Left + (myScreen.WorkingArea.Width / 2) - (Child.Width / 2);
				return;
			}
			// The child is centred vertically on the main form with its right edge on the form's
			// right edge, so it sits inside the form.
			Child.Top = this.Top + (this.Height / 2) - (Child.Height / 2);
			Child.Left = this.Right - Child.Width;
		}





		// ------------------------------------

		private void AllowConnectCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			// Clearing the box also drops any connection that is in place, not just new ones.
			if (AllowConnectCheckBox.Checked)
			{
				_lWServer.AllowConnect = true;
			}
			else
			{
				_lWServer.AllowConnect = false;
				_lWServer.DoDisconnect(false);
			}
		}

		// ------------------------------------

		public AppStates AppState
		{
			get
			{
				// FullyConnected is checked first, so it wins even if PermanentlyDisconnected is
				// also set. Any state that is neither counts as CONNECTING.
				if (_lWServer.FullyConnected)
				{
					return AppStates.CONNECTED;
				}
				if (_lWServer.PermanentlyDisconnected)
				{
					return AppStates.DISCONNECTED;
				}
				return AppStates.CONNECTING;
			}
		}

		// ------------------------------------

		private void LogFileChecks()
		{
			// Each call does only one of the two log tasks, and the counter alternates between 0
			// and 1. A new-file check and a delete pass therefore each happen every second call.
			switch (logFileRoundRobin)
			{
				case 0:
					bool newFileRequired;

					// When the log rolls over to a new file, the local start time is written at
					// the top of that file.
					_swDebugLogFile.NewFileCheck(out newFileRequired);
					if (newFileRequired)
					{
						SwLogNewFileTime();
					}
					break;
				case 1:
					try
					{
						// Files older than 30 rollover periods are deleted. With the one-day
						// period that is 30 * 86400 = 2,592,000 seconds, or 30 days, which still
						// fits in an int. A failure is logged rather than thrown.
						_swDebugLogFile.DeleteOldFiles(DateTime.UtcNow - new TimeSpan(0, 0, 0, 30 * _swDebugLogFile.AutoNewFilePeriodSeconds));
					}
					catch (Exception ex)
					{
						_swDebugLogFile.Write("Error deleting old sw debug log files", ex, GenericLogFile.MessageCategories.Error);
					}
					break;
			}
			logFileRoundRobin = (logFileRoundRobin + 1) % 2;
		}

		// ------------------------------------

		// -------------------------------------------
		// Module info, get individual item

		// Init All !Mine to CN/C
		private void InitVersionInformation()
		{
			// Fields marked N_A are left unchanged. Every other version, serial number, build date
			// and part number is set to CN_C.
			for (int i = 0; i < ModuleInfo.ModuleInfos.Length; i++)
			{
				if (ModuleInfo.ModuleInfos[i].Version != ModuleInfo.N_A)
				{
					ModuleInfo.ModuleInfos[i].Version = ModuleInfo.CN_C;
				}
				if (ModuleInfo.ModuleInfos[i].SerialNumber != ModuleInfo.N_A)
				{
					ModuleInfo.ModuleInfos[i].SerialNumber = ModuleInfo.CN_C;
				}
				if (ModuleInfo.ModuleInfos[i].BuildDate != ModuleInfo.N_A)
				{
					ModuleInfo.ModuleInfos[i].BuildDate = ModuleInfo.CN_C;
				}
				if (ModuleInfo.ModuleInfos[i].PartNumber != ModuleInfo.N_A)
				{
					ModuleInfo.ModuleInfos[i].PartNumber = ModuleInfo.CN_C;
				}
			}
		}

		// ------------------------------------

		public void RestartGetModuleInfos()
		{
			// Clearing the pending flag and the index makes the next module info request start at
			// the first module without waiting for an earlier reply.
			nextModuleInfoReplyPending = false;
			nextModuleInfoToGet = 0;
		}

		// --------------------------------

		private void GetModuleInfoButton_Click(Object sender, EventArgs e)
		{
			RestartGetModuleInfos();
		}

		// ------------------------------

		private void FreezeTextBoxUpdateSwDebugLogCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (FreezeTextBoxUpdateSwDebugLogCheckBox.Checked)
			{
				// Clearing the freeze flag is followed by TextBoxRefresh, so the text box catches
				// up with the lines logged while it was frozen.
				_swDebugLogFile.TextBoxOptions |= GenericLogFile.OptionFlags.FreezeTextBoxUpdate;
			}
			else
			{
				_swDebugLogFile.TextBoxOptions &= ~GenericLogFile.OptionFlags.FreezeTextBoxUpdate;
				_swDebugLogFile.TextBoxRefresh();
			}
		}

		// ---------------------------------------

		private void ReportTooManyClients()
		{
			// Only the reason is recorded here. Any disconnect that follows has to be done
			// elsewhere.
			_lWServer.disconnectReason = LWServer.DisconnectReason.ClientLimit;
		}

		// ---------------------------------------

		private void ReportBadUser()
		{
			_lWServer.disconnectReason = LWServer.DisconnectReason.BadUser;
		}


		/// <summary>
		/// FTU version of this client complete check
		/// </summary>
		private void FTUTestButton_Click(Object sender, EventArgs e)
		{
			if (!_fTUTestMode)
			{
				// The current site correction and ranges are saved before the test changes them,
				// because stopping sends these saved values back.
				_fTUTestMode = true;
				_fTUTestSettingUp = true;
				SavedSCF = btdConfiguration.siteCorrection;
				SavedOHRange = btdConfiguration.ohRange;
				SavedVicRange = btdConfiguration.vRange;
				SavedDisRange = btdConfiguration.dRange;
				SetLabels();
				progressBarFTUTest.Value = 0;
				CheckBTDOperatingMode();
				ActivityText("-------------------------------------");
				ActivityText(TranslateAdministratorTab("StartFTUActivity"));
				BTDSeqFTUStart();
			}
			else
			{
				// Stopping runs the FTU sequence again with the setup flag off: it sends the saved
				// site correction and ranges, and clears test mode when it completes.
				_fTUTestMode = true;
				_fTUTestSettingUp = false;
				SetLabels();
				progressBarFTUTest.Value = 0;
				CheckBTDOperatingMode();
				ActivityText(TranslateAdministratorTab("StopFTUActivity"));
				ActivityText("-------------------------------------");
				BTDSeqFTUStart();
			}
		}


		// ------------------------------

		/// <summary>
		/// Display Networking Settings Dialog that should be updated continually
		/// </summary>
		private void FileNetworkToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			// The field holds the dialog only while the modal dialog is open and is cleared once
			// it closes, so other code can tell when the dialog is showing.
			networkSettingsDialog = new NetworkSettingsDialog(_languageStrings, _lWServer, InstanceSuffix);
			networkSettingsDialog.ShowDialog();
			networkSettingsDialog = null;
		}

		// ---------------------------------------

		private string ApplicationDirectory()
		{
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}

		// ------------------------------------

		// Locations of files, path constructed from BaseDataPath and instanceSuffix, already initialised
		private void DBSetPaths()
		{
			// Where we will save our data
			string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			// The folder is LocalApplicationData\company\product, with "-" and the instance suffix
			// added when a suffix is set, so each instance keeps its own settings, logs and
			// language database.
			_extraFilesPath = Path.Combine(dataPath, Application.CompanyName, Application.ProductName);
			if (InstanceSuffix != "")
			{
				_extraFilesPath = _extraFilesPath + "-" + InstanceSuffix;
			}
			swDebugLogFolderPath = Path.Combine(_extraFilesPath, "Software Debug Logs");
			_languagesDBPath = Path.Combine(_extraFilesPath, "languages.db");

			// Create the folder if it doesn't already exist.
			if (!Directory.Exists(_extraFilesPath))
			{
				// Only the main folder is created here. The debug log subfolder path is only
				// built, not created.
				Directory.CreateDirectory(_extraFilesPath);
			}
		}

		// -------------------------------
		// Moves settings, map and debug log files from the old common application data location
		// to the per-user data location, the first time it finds them there.
		private void CheckDataPathsMove()
		{
			try
			{
				// Find out where the old data was saved to
				string dataPath = System.IO.Path.Combine(Environment.GetFolderPath(
					Environment.SpecialFolder.CommonApplicationData), "Bratevel", "Lightning Works Client");
				string oldIniPath = System.IO.Path.Combine(dataPath, "Lightning Works.ini");
				string oldXMLPath = Path.Combine(dataPath, "clientConfig.xml");
				string oldSwDebugLogFolderPath = Path.Combine(dataPath, "Software Debug Logs");

				// Copy these values or create these files based on the conversion process
				ClientUserSettings localClientConfiguration = clientConfiguration;  // defaults already set

				// Only read these if the new file doesn't exist.
				if (File.Exists(oldXMLPath) && !File.Exists(XMLClientSettings.XMLFilePath(_extraFilesPath)))
				{
					XMLClientSettingsOld xmlFile = new XMLClientSettingsOld(oldXMLPath);
					xmlFile.Read(ref localClientConfiguration);
					// And set the new variables to match the old ones with new information
					localClientConfiguration.AutoAdministratorEnabled = false;
					localClientConfiguration.AdminPasswordHash = "";
					xMLSettingsMigrated = true;
				}
				if (File.Exists(oldIniPath) && !File.Exists(IniFilePath()))
				{
					// File.Copy without overwrite is safe here only because the new ini file was
					// just checked to be missing.
					File.Copy(oldIniPath, IniFilePath());
				}

				// Copy the values we read/defaulted back to the main client settings used after this (needed if files didn't exist)
				clientConfiguration = localClientConfiguration;

				// Rename existing settings so this function only works the first time things are moved - and we do not copy directories into themselves etc
				try
				{
					// The old files are renamed to ".old" only if no ".old" copy exists yet, so
					// later runs do not find them to migrate again. Failures in this block are
					// ignored, and the settings migration still counts as done.
					if (File.Exists(oldIniPath) && !File.Exists(oldIniPath + ".old"))
					{
						File.Move(oldIniPath, oldIniPath + ".old");
					}
					if (File.Exists(oldXMLPath) && !File.Exists(oldXMLPath + ".old"))
					{
						File.Move(oldXMLPath, oldXMLPath + ".old");
					}
					if (File.Exists(Path.Combine(dataPath, "offlineMap.png")) && !File.Exists(Path.Combine(_extraFilesPath, "offlineMap.png")))
					{
						File.Move(Path.Combine(dataPath, "offlineMap.png"), Path.Combine(_extraFilesPath, "offlineMap.png"));
					}
					// Rename the old debug log files to the new name prefix
					if (Directory.Exists(oldSwDebugLogFolderPath))
					{
						foreach (string fileName in Directory.EnumerateFiles(oldSwDebugLogFolderPath, "LWM Software Debug*.log"))
						{
							// The first three characters are replaced by "LWC", e.g. "LWM Software
							// Debug x.log" becomes "LWC Software Debug x.log". The files are
							// renamed before the folder is moved.
							File.Move(fileName, Path.Combine(Path.GetDirectoryName(fileName), "LWC" + Path.GetFileName(fileName).Substring(3)));
						}
					}
					// And move the debug log folder to the new location
					if (Directory.Exists(oldSwDebugLogFolderPath) && !Directory.Exists(swDebugLogFolderPath))
					{
						Directory.Move(oldSwDebugLogFolderPath, swDebugLogFolderPath);
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception)
			{
				// Only a failure outside the rename block, for example while reading the old XML
				// or copying the ini file, marks the migration as failed.
				xMLMigrationFailed = true;
			}
		}

		private void SetDefaultClientUserSettings()
		{ 
			clientConfiguration.AutoAdministratorEnabled = false;
			clientConfiguration.AdminPasswordHash = "";
			clientConfiguration.Language = "English";
            clientConfiguration.LocalWarningEnabled = true;
            clientConfiguration.LocalWarningSoundIndex = 0;
            clientConfiguration.LocalWarningSnoozeTime = 10;
            clientConfiguration.LocalAlertEnabled = true;
            clientConfiguration.LocalAlertSoundIndex = 0;
            clientConfiguration.LocalAlertSnoozeTime = 10;
            clientConfiguration.JumpToFrontEnabled = true;
            clientConfiguration.FlashDisplayTime = 60;
            clientConfiguration.DistanceUnitIndex = 0;
            clientConfiguration.AutoStartEnabled = false;
            clientConfiguration.AutoStartMinimised = false;
			// The map defaults come from the fields that IniReadSettings fills, so they only
			// reflect the ini file if that method has already run.
			clientConfiguration.DownloadMaps = _mappingDefaultDownloadMaps;
			clientConfiguration.MapLanguageCode = _mappingDefaultLanguageCode;
			clientConfiguration.MapType = _mappingDefaultMapType;
		}
	}
}
