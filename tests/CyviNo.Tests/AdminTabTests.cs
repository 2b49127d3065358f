/*
 * These tests exercise the administrator tab end to end. Each test starts a StubServer, connects a
 * FormHarness form to it and usually logs in as administrator. It then sets controls or presses
 * buttons and checks the message boxes shown, the detector configuration the form holds
 * afterwards, or frames the server logged. Replies arrive asynchronously, so every check waits
 * through WaitFor. Dialogs that a click opens are answered by the OnDialog callback, which must be
 * set before that click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;
using Xunit;
using static CyviNo.Tests.FormHarness;
using LWC = CyviNo.CyviNo;

namespace CyviNo.Tests
{
    /// <summary>
    /// The administrator tab's jobs, with the stand-in server as peer (admin password "admin").
    /// </summary>
    public class AdminTabTests
    {
        private static FormHarness ConnectAsAdmin(StubServer stub)
        {
            FormHarness h = Connected(stub);
            h.LogInAsAdmin();
            return h;
        }

        /// <summary>
        /// Reads the form's btdConfiguration member by name, so assertions on it check the
        /// configuration reported back, not the values in the controls.
        /// </summary>
        private static LWC.BTDInfoStruct Config(FormHarness h) => h.Get<LWC.BTDInfoStruct>("btdConfiguration");

        /// <summary>
        /// Passes once at least the given number of messages contain the text; shown messages stay
        /// in h.Messages, so a second identical message has to be awaited with times set to 2.
        /// </summary>
        private static bool Shown(FormHarness h, string text, int times = 1) => WaitFor(() => h.Messages.Count(m => m.Contains(text)) >= times);

        // Clicks once the command sequence before has finished (the tab's groups are greyed out
        // while one runs).
        private static void Click(FormHarness h, Button button)
        {
            Assert.True(WaitFor(() => h.Form.RelayTestGroupBox.Enabled));
            button.PerformClick();
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAutoAdministratorLogsInAgainAndLogOff()
        {
            using (var stub = new StubServer())
            using (FormHarness h = Connected(stub))
            {
                h.LogIn("wrong");
                Assert.True(Shown(h, "Login Failed"));
                Assert.False(h.Form.AdministratorTabPage.Enabled);

                h.LogIn("admin");
                Assert.True(WaitFor(() => h.Form.MainTabControl.SelectedTab == h.Form.AdministratorTabPage && h.Form.AdministratorTabPage.Enabled));

                // Auto Administrator logs in again by itself when the connection comes back.
                var f = h.Form;
                f.AutoAdministratorEnableCheckBox.Checked = true;
                // Clearing AllowConnect drops the connection; the wait checks both that the form
                // left CONNECTED and that admin rights went with it.
                f.AllowConnectCheckBox.Checked = false;
                Assert.True(WaitFor(() => f.AppState != LWC.AppStates.CONNECTED && !f.adminEnabled));
                // A WaitFor whose condition is never true is a fixed pause of 1.5 s, which keeps
                // the connection down for a while before it is allowed again.
                WaitFor(() => false, 1500);
                f.AllowConnectCheckBox.Checked = true;
                // The longer 20 s timeout leaves room for the reconnect and for the automatic
                // admin login after it.
                Assert.True(WaitFor(() => f.adminEnabled, 20000));
                // The only message is still the earlier Login Failed, so the reconnect and the
                // automatic login showed no message box.
                Assert.Single(h.Messages);

                f.MainTabControl.SelectedTab = f.AdministratorTabPage;
                f.AdministratorLogOffButton.PerformClick();
                // The tab is checked right after the click, with no wait, while the server's
                // ADMIN-DISABLE may arrive later and is awaited.
                Assert.False(f.AdministratorTabPage.Enabled);
                Assert.True(WaitFor(() => stub.Logged("ADMIN-DISABLE")));
            }
        }

        [Fact]
        public void ChangePasswordRefusesBadNewPasswordsIsConfirmedAndAWrongCurrentPasswordReported()
        {
            using (var stub = new StubServer())
            using (FormHarness h = ConnectAsAdmin(stub))
            {
                // The dialog keeps its new password rules (4 to 30 characters) until OK is allowed.
                string longest = new string('a', 30);
                // Holds the dialog's message for each refused entry, or an empty string once OK is
                // accepted.
                var refused = new List<string>();
                h.OnDialog = f =>
                {
                    var d = (UserDetails)f;
                    d.CurrentPasswordTextBox.Text = "admin";
                    // Four tries in order: a repeat that differs, 3 characters, 31 characters,
                    // then exactly 30 characters, the only one that passes and closes the dialog.
                    foreach (string[] entry in new[] { new[] { "abcd", "abce" }, new[] { "abc", "abc" }, new[] { longest + "a", longest + "a" }, new[] { longest, longest } })
                    {
                        d.NewPasswordTextBox.Text = entry[0];
                        d.RepeatPasswordTextBox.Text = entry[1];
                        d.OkButton.PerformClick();
                        // DialogResult stays None while the dialog refuses OK, and its
                        // MessageLabel then holds the reason.
                        refused.Add(d.DialogResult == DialogResult.None ? d.MessageLabel.Text : "");
                    }
                };
                h.Form.ChangePasswordButton.PerformClick();
                Assert.True(Shown(h, "Password Updated OK"));
                Assert.Equal(new[] { "The new password and its repeat are not the same", "The new password must have at least 4 characters",
                    "The new password must have at most 30 characters", "" }, refused.Take(4));
                // The configuration the detector reports afterwards carries the hash of the
                // 30-character password, so the change reached the server.
                Assert.Equal(PasswordHash.GenerateHash(longest), Config(h).adminPasswordHash);

                // "admin" is no longer the current password.
                Assert.True(WaitFor(() => h.Form.AdministratorSettingsGroupBox.Enabled));
                // The same OnDialog handler runs again and types admin as the current password,
                // which no longer matches, so the translated current-password-incorrect text is
                // expected.
                h.Form.ChangePasswordButton.PerformClick();
                Assert.True(Shown(h, UserDetails.CurrentPasswordIncorrectTranslation(h.Get<LanguageStrings>("_languageStrings"))));
            }
        }

        [Fact]
        public void RangesFlashWarningAndRelaySettingsShowWhatTheDetectorReports()
        {
            using (var stub = new StubServer())
            using (FormHarness h = ConnectAsAdmin(stub))
            {
                var f = h.Form;
                // Values are set in kilometres here, and the detector reports ranges in dam, so 5,
                // 12 and 30 come back as 500, 1200 and 3000.
                f.DistantRangeNumericUpDown.Value = 30;
                f.VicinityRangeNumericUpDown.Value = 12;
                f.OverheadRangeNumericUpDown.Value = 5;
                // Each range control's limits follow the others: overhead < vicinity < distant.
                Assert.Equal(new decimal[] { 11, 6, 29, 13 }, new[] { f.OverheadRangeNumericUpDown.Maximum, f.VicinityRangeNumericUpDown.Minimum, f.VicinityRangeNumericUpDown.Maximum, f.DistantRangeNumericUpDown.Minimum });
                // Index 2 comes back as 3 flashes per warning, and the delay of 10, the mode 2
                // persistence of 20 and the self-test on time of 5 come back sixty times larger,
                // as 600, 1200 and 300.
                f.VicinityWarningFlashesComboBox.SelectedIndex = 2;
                f.FlashWarningDelayNumericUpDown.Value = 10;
                f.RelayMode2RadioButton.Checked = true;
                f.WarningPersPeriodMode2NumericUpDown.Value = 20;
                f.RelaySilenceTimeFromDateTimePicker.Value = DateTime.Today.AddMinutes(22 * 60 + 30);
                f.SelfTestOnTimeNumericUpDown.Value = 5;
                // One press of the range button is expected to send the range, flash warning and
                // relay settings together, after which all three update buttons are greyed out.
                Click(h, f.UpdateRangeButton);
                Assert.True(Shown(h, "The BTD-200 configuration has been updated"));
                var c = Config(h);
                Assert.Equal(new[] { 500, 1200, 3000, 3, 600, 2, 1200, 300 }, new[] { c.ohRange, c.vRange, c.dRange,
                    c.vicinFlashPerWarning, c.warningDelayPeriod, c.relayMode, c.mode2WarningPersPeriod, c.selfTestRelayOnTime });
                Assert.Equal(new TimeSpan(22, 30, 0), f.RelaySilenceTimeFromDateTimePicker.Value.TimeOfDay);
                Assert.False(f.UpdateRangeButton.Enabled || f.UpdateRelayOptionsButton.Enabled || f.UpdateFlashWarningButton.Enabled);
                Assert.False(f.AlertPersPeriodNumericUpDown.Enabled);

                // In miles the tab shows the detector's ranges in miles and sends miles as dam.
                f.DistanceUnitsSelectorComboBox.SelectedIndex = 1;
                h.Call("SaveUnitsButton_Click", null, EventArgs.Empty);
                // 500, 1200 and 3000 dam are 3.11, 7.46 and 18.64 miles, which are shown rounded
                // as 3, 7 and 19.
                Assert.Equal(new decimal[] { 3, 7, 19 }, new[] { f.OverheadRangeNumericUpDown.Value, f.VicinityRangeNumericUpDown.Value, f.DistantRangeNumericUpDown.Value });
                f.OverheadRangeNumericUpDown.Value = 2;
                Click(h, f.UpdateRangeButton);
                Assert.True(Shown(h, "The BTD-200 configuration has been updated", 2));
                // 2 miles is 3.219 km, so 322 dam reach the detector.
                Assert.Equal(322, Config(h).ohRange);
            }
        }

        [Fact]
        public void SiteCorrectionIsCalculatedOrSetAndMistakesAreNotSent()
        {
            using (var stub = new StubServer())
            using (FormHarness h = ConnectAsAdmin(stub))
            {
                var f = h.Form;
                // A distance left empty is refused with the form's message.
                f.SCFReportedDistanceTextBox.Text = "12";
                Click(h, f.UpdateSiteCorrectionButton);
                // The refusal sends no command, which the count of two CMD-ASCII,0,44 frames at
                // the end confirms.
                Assert.Contains("Please enter positive whole numbers", h.Messages.Last());
                f.SCFActualDistanceTextBox.Text = "10";
                Click(h, f.UpdateSiteCorrectionButton);
                Assert.True(Shown(h, "The site correction factor has been changed"));
                // Reported 12 and actual 10 give 0.5787, which equals (10/12) cubed.
                Assert.Equal("0.5787", f.SCFValueTextBox.Text);

                f.SCFSetRadioButton.Checked = true;
                f.SCFValueTextBox.Text = "abc";
                Click(h, f.UpdateSiteCorrectionButton);
                Assert.Contains("The SCF Value entered is invalid", h.Messages.Last());
                f.SCFValueTextBox.Text = "1.25";
                Click(h, f.UpdateSiteCorrectionButton);
                Assert.True(Shown(h, "The site correction factor has been changed", 2));
                Assert.Equal(1.25f, Config(h).siteCorrection);
                // The four messages are the empty-distance refusal, the invalid value and two
                // changes, and only the changes sent a command.
                Assert.Equal(4, h.Messages.Count);
                Assert.Equal(2, stub.Count("CMD-ASCII,0,44,"));
            }
        }

        [Fact]
        public void MapPositionClockAndDirectionFinderOffsetAreSet()
        {
            using (var stub = new StubServer())
            using (FormHarness h = ConnectAsAdmin(stub))
            {
                var f = h.Form;
                f.LatitudeTextBox.Text = "52.5";
                f.LongitudeTextBox.Text = "-1.25";
                f.UpdateMapSettingsButton.PerformClick();
                Assert.True(Shown(h, "The map coordinates have been updated."));
                Assert.Equal(52.5, Config(h).latitude);

                Click(h, f.SetBTDTimeButton);
                Assert.True(Shown(h, "BTD-200 time set to the time of this machine"));

                // Starts at 99, so the later check that it is 0 shows the dialog supplied its own
                // value.
                decimal shown = 99;
                h.OnDialog = d =>
                {
                    // The dialog's value control is found by name, searching nested controls too.
                    var value = (NumericUpDown)d.Controls.Find("DirectionFinderOffsetValue", true)[0];
                    shown = value.Value;
                    value.Value = 15;
                    d.DialogResult = DialogResult.OK;
                };
                Click(h, f.DirectionFinderOffsetSetButton);
                Assert.True(Shown(h, "Direction Finder Offset Updated"));
                Assert.Equal(0, shown);
                // The stub logs this command as base64, so the expected text is DF-OFFSET15
                // encoded the same way.
                Assert.True(stub.Logged(Convert.ToBase64String(Encoding.ASCII.GetBytes("DF-OFFSET15"))));
            }
        }

        [Fact]
        public void SamplingRelayTestFactoryTimeAndSystemStatus()
        {
            using (var stub = new StubServer())
            using (FormHarness h = ConnectAsAdmin(stub))
            {
                var f = h.Form;
                Click(h, f.StopBTDSamplingButton);
                // Stopping sampling leaves only Start enabled, and starting it again leaves only
                // Stop enabled.
                Assert.True(WaitFor(() => f.StartBTDSamplingButton.Enabled && !f.StopBTDSamplingButton.Enabled));
                Click(h, f.StartBTDSamplingButton);
                Assert.True(WaitFor(() => !f.StartBTDSamplingButton.Enabled && f.StopBTDSamplingButton.Enabled));

                Click(h, f.WarningTestButton);
                // Each relay test appears in the stub's log as the relay states it received; after
                // the alert test both relays are reported on.
                Assert.True(WaitFor(() => stub.Logged("Relay test: warning True, alert False")));
                Click(h, f.AlertTestButton);
                Assert.True(WaitFor(() => stub.Logged("Relay test: warning True, alert True")));

                // The handler below is called by name, so the wait that Click would do is done
                // here first.
                Assert.True(WaitFor(() => f.RelayTestGroupBox.Enabled));
                h.Call("ResetFactoryTimeButton_Click", null, EventArgs.Empty);
                Assert.True(Shown(h, "The time has been reset to the factory default"));
                Assert.True(WaitFor(() => f.BTDTimeSyncLabel.Visible));
                Assert.Equal(2, h.Messages.Count);

                string status = null;
                h.OnDialog = d => { status = d.Text; d.DialogResult = DialogResult.OK; };
                // The status button is pressed with the main tab selected, and the dialog that
                // opens is recognised by its caption.
                f.MainTabControl.SelectedTab = f.MainTabPage;
                f.ViewSystemStatusStatusButton.PerformClick();
                Assert.True(WaitFor(() => status == "System Status"));
            }
        }

        [Fact]
        public void FTUTestPutsTheSavedSettingsBackAndFactoryDefaultsAreSet()
        {
            using (var stub = new StubServer())
            using (FormHarness h = ConnectAsAdmin(stub))
            {
                var f = h.Form;
                // Overhead 5 is sent first, so 500 dam is the saved value the FTU test must
                // restore.
                f.OverheadRangeNumericUpDown.Value = 5;
                Click(h, f.UpdateRangeButton);
                Click(h, f.FTUTestButton);
                Assert.True(f.progressBarFTUTest.Visible);
                // Waits for both the groups to re-enable and the progress bar to reach its maximum
                // before reading the configuration.
                Assert.True(WaitFor(() => f.RelayTestGroupBox.Enabled && f.progressBarFTUTest.Value == f.progressBarFTUTest.Maximum));
                var c = Config(h);
                // While FTU test mode is active the detector reports overhead 800 dam, site
                // correction 1 and operating mode 1.
                Assert.Equal(new object[] { 800, 1f, 1 }, new object[] { c.ohRange, c.siteCorrection, c.operatingMode });
                Assert.Equal("FTU Test Mode Active", f.FTUStatusLabel.Text);

                Click(h, f.FTUTestButton);
                // A second press ends the mode, puts overhead back to 500 and hides the progress
                // bar, and no message box besides the earlier configuration update appears.
                Assert.True(WaitFor(() => f.RelayTestGroupBox.Enabled && f.FTUStatusLabel.Text == "FTU Test Mode Not Active"));
                Assert.Equal(500, Config(h).ohRange);
                Assert.False(f.progressBarFTUTest.Visible);
                Assert.Single(h.Messages);

                Click(h, f.ResetToFactoryDefaultsButton);
                Assert.True(Shown(h, "Settings have been set to factory defaults"));
                // The factory defaults give an overhead of 8, which is 800 dam shown in
                // kilometres.
                Assert.Equal(8, f.OverheadRangeNumericUpDown.Value);
            }
        }
    }
}
