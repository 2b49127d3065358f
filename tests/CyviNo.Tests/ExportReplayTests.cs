using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;
using Xunit;
using static CyviNo.Tests.FormHarness;

namespace CyviNo.Tests
{
    /// <summary>
    /// Export Data and Replay of the frames the stand-in server keeps.
    /// </summary>
    public class ExportReplayTests
    {
        private const string ShowEngineeringTab = "[Debug]\r\nShowBratevelTabPage=1\r\n";

        private static string Stamp(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Clicks a button on its tab, as a user does (a button on a hidden tab does not click).
        /// </summary>
        private static void Click(FormHarness h, TabPage tab, Button button)
        {
            h.Form.MainTabControl.SelectedTab = tab;
            WaitFor(() => false, 300);
            button.PerformClick();
        }

        /// <summary>
        /// Clicks Export and answers the date range dialog with start and stop, the save dialog
        /// with file.
        /// </summary>
        private static void Export(FormHarness h, DateTime start, DateTime stop, string file)
        {
            h.OnDialog = d =>
            {
                if (d is SelectDateRange)
                {
                    ((DateTimePicker)d.Controls.Find("StartDateTimePicker", true)[0]).Value = start;
                    ((DateTimePicker)d.Controls.Find("StopDateTimePicker", true)[0]).Value = stop;
                }
                else
                {
                    All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                }
                ((Button)d.AcceptButton).PerformClick();
            };
            Click(h, h.Form.ClientSettingsTabPage, h.Form.ExportDataButton);
        }

        [Fact]
        public void ExportSavesTheFramesOfTheRangeReadFromTheServer()
        {
            using (var stub = new StubServer())
            using (var h = Connected(stub))
            {
                stub.Send("500 90");
                Assert.True(WaitFor(() => stub.Logged("tx all: FDATA:")));
                string file = Path.Combine(h.Folder, "export.csv");

                Export(h, DateTime.Today, DateTime.Today.AddDays(1), file);
                // READ has gone out and its replies wait for the message loop: this frame is read first.
                h.Form.MessageHandler("READ,first line");
                Assert.Equal(1, h.Form.ExportProgressBar.Value);

                Assert.True(WaitFor(() => File.Exists(file)));
                Assert.True(stub.Logged("READ," + Stamp(DateTime.Today) + "," + Stamp(DateTime.Today.AddDays(1))));
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("first line", lines[0]);
                Assert.Contains(lines, line => line.StartsWith("FDATA:,") && line.Contains(",500,90,"));
                Assert.All(lines.Skip(1), line => Assert.True(stub.Logged("READ," + line)));
                Assert.Contains(h.Messages, m => m.EndsWith("Data export completed " + file));
                Assert.Equal(0, h.Form.ExportProgressBar.Value);
            }
        }

        [Fact]
        public void ExportRefusesAFutureStartAndSavesAnEmptyFileForARangeWithoutData()
        {
            using (var stub = new StubServer())
            using (var h = Connected(stub))
            {
                string file = Path.Combine(h.Folder, "empty.csv");
                Export(h, DateTime.Today.AddDays(1), DateTime.Today.AddDays(2), file);
                Assert.Single(h.Messages, m => m.Contains("not possible to export data from dates ahead"));

                h.Messages.Clear();
                Export(h, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1).AddHours(1), file);
                Assert.True(WaitFor(() => File.Exists(file)));
                Assert.Equal("", File.ReadAllText(file));
                Assert.Single(h.Messages, m => m.EndsWith("Data export completed " + file));
                Assert.Equal(1, stub.Count(": READ,"));
            }
        }

        [Fact]
        public void ReplayPlaysTheStoredFramesAtTheirTimesAndStopReturnsToLiveData()
        {
            using (var stub = new StubServer())
            using (var h = Connected(stub, ShowEngineeringTab))
            {
                var f = h.Form;
                stub.Send("500 90");
                stub.Send("wait 2");
                stub.Send("3000 45");
                Assert.True(WaitFor(() => stub.Logged(",3000,45,")));
                string[] fields;
                lock (stub.Output)
                {
                    fields = stub.Output.First(line => line != null && line.Contains(",500,90,")).Split(',');
                }
                DateTime first = DateTime.ParseExact(fields[2] + fields[3], "yyyy-MM-ddHH:mm:ss", CultureInfo.InvariantCulture);

                // Ctrl+Alt+0 picks x0: the replay clock stops at the first frame's time.
                h.Call("OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Alt | Keys.D0));
                Assert.True(f.ReplaySpeedx0RadioButton.Checked);
                f.ReplayStartDateTimePicker.Value = first;
                // A stop of midnight is the end of the start day.
                f.ReplayStopDateTimePicker.Checked = true;
                f.ReplayStopDateTimePicker.Value = first.Date;
                Click(h, f.BratevelTabPage, f.ReplayButton);
                Assert.Same(f.MainTabPage, f.MainTabControl.SelectedTab);
                Assert.True(WaitFor(() => f.ReplayTimeLabel.Text == first.ToLongTimeString()));
                Assert.True(stub.Logged("READ," + Stamp(first) + "," + Stamp(first.Date.AddDays(1))));
                WaitFor(() => false, 1500);
                f.FlashMapPictureBox.Refresh();
                Assert.Equal("1", f.OverheadCountLabel.Text);
                Assert.Equal("0", f.DistantCountLabel.Text);
                Assert.Equal(first.ToLongTimeString(), f.ReplayTimeLabel.Text);

                // Live frames are dropped while replaying.
                stub.Send("1000 270");
                Assert.True(WaitFor(() => stub.Logged(",1000,270,")));
                f.ReplaySpeedx10RadioButton.Checked = true;
                Assert.True(WaitFor(() =>
                {
                    f.FlashMapPictureBox.Refresh();
                    return f.DistantCountLabel.Text == "1";
                }));
                Assert.True(DateTime.Parse(f.ReplayTimeLabel.Text).TimeOfDay >= first.AddSeconds(2).TimeOfDay);
                Assert.DoesNotContain(f.ActivityLogTextBox.Lines, line => line.Contains("10 km 270"));

                Click(h, f.BratevelTabPage, f.ReplayButton);
                Assert.False(f.ReplayingData || f.ReplayTimeLabel.Visible);
                Assert.Equal("Replay", f.ReplayButton.Text);
                stub.Send("2500 135");
                Assert.True(WaitFor(() => f.ActivityLogTextBox.Lines.Any(line => line.Contains("25 km 135"))));
                f.MainTabControl.SelectedTab = f.MainTabPage;
                f.FlashMapPictureBox.Refresh();
                Assert.Equal("0", f.OverheadCountLabel.Text);
                Assert.Equal("1", f.DistantCountLabel.Text);
            }
        }

        [Fact]
        public void ExportIsRefusedWithoutAServerAndReplayIsRefusedAFutureStart()
        {
            using (var h = new FormHarness(0, ShowEngineeringTab))
            {
                var f = h.Form;
                Export(h, DateTime.Today, DateTime.Today.AddDays(1), Path.Combine(h.Folder, "x.csv"));
                Assert.Equal(new[] { "Attention: Not Connected" }, h.Messages);

                h.Messages.Clear();
                f.ReplayStartDateTimePicker.Value = DateTime.Now.AddHours(1);
                Click(h, f.BratevelTabPage, f.ReplayButton);
                Assert.Single(h.Messages, m => m.Contains("not possible to export data from dates ahead"));
                Assert.False(f.ReadingReplayData);
                Assert.Equal("Replay", f.ReplayButton.Text);
                Assert.Same(f.BratevelTabPage, f.MainTabControl.SelectedTab);
            }
        }
    }
}
