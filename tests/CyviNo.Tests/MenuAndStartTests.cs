using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;
using BRATEVEL.BTD.NetworkSettings;
using BRATEVEL.BTD.Server;
using BRATEVEL.XMLClientSettings;
using Xunit;
using static CyviNo.Tests.FormHarness;
using static CyviNo.Tests.X11;
using AppStates = CyviNo.CyviNo.AppStates;

namespace CyviNo.Tests
{
    /// <summary>
    /// The File and Help menus, closing, the command line and the old settings, from the
    /// program's own start (run under xvfb-run).
    /// </summary>
    public class MenuAndStartTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static string Saved(FormHarness h)
        {
            return File.ReadAllText(BRATEVEL.XMLClientSettings.XMLClientSettings.XMLFilePath(h.Folder));
        }

        // Runs action once, on the first dialog T shown, from its own message loop (so its message boxes are answered)
        private static void OnDialog<T>(FormHarness h, Action<T> action) where T : Form
        {
            bool done = false;
            h.OnDialog = f =>
            {
                if (!done && f is T)
                {
                    done = true;
                    f.BeginInvoke(action, f);
                }
            };
        }

        private static Process Start(string exe, string arguments, List<string> output)
        {
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            process.OutputDataReceived += (s, e) => { lock (output) { output.Add(e.Data ?? ""); } };
            process.BeginOutputReadLine();
            return process;
        }

        // Runs test with the form told to use the map stand-in (on a free port), whose requests are kept
        private static void WithMapStub(Action<FormHarness, List<string>> test)
        {
            int port = StubServer.FreePort();
            var requests = new List<string>();
            Process map = Start(Path.Combine(Path.GetDirectoryName(typeof(MenuAndStartTests).Assembly.Location), "../../../../../stubs/MapServerStub/bin/Debug/net48/MapServerStub.exe"), "--port " + port, requests);
            try
            {
                Assert.True(WaitFor(() => StubServer.Count(requests, "Map server") == 1, 30000));
                using (var h = new FormHarness(0, "[Mapping]\r\nGoogleServerURL=http://127.0.0.1:" + port + "\r\n"))
                {
                    test(h, requests);
                }
            }
            finally
            {
                map.Kill();
            }
        }

        [Fact]
        public void NetworkSettingsRefuseABadServerAddressReachTheConnectionAndAreSavedWithThePreviousHost()
        {
            using (var stub = new StubServer("--user bob --password pw"))
            using (var h = new FormHarness())
            {
                var server = h.Get<LWServer>("_lWServer");
                string saved = Saved(h), refused = null;
                OnDialog<NetworkSettingsDialog>(h, d =>
                {
                    Field<NumericUpDown>(d, "ConnectionPortNumericUpDown").Value = stub.Port;
                    d.SpecifyServerAddressCheckBox.Checked = true;
                    d.SpecifiedServerAddressTextBox.Text = "no such:host";
                    d.OkButton.PerformClick();
                    refused = d.DialogResult + " " + d.MessageLabel.Text + " " + server.SpecifyServerAddress + " " + (Saved(h) == saved);
                    d.SpecifiedServerAddressTextBox.Text = " 127.0.0.1 ";
                    Field<TextBox>(d, "UserNameTextBox").Text = "bob";
                    Field<TextBox>(d, "PasswordTextBox").Text = "pw";
                    d.OkButton.PerformClick();
                });
                h.Form.FileNetworkToolStripMenuItem.PerformClick();
                server.AllowConnect = true;

                Assert.True(WaitFor(() => h.Form.AppState == AppStates.CONNECTED, 20000));
                Assert.Equal("None The server address is not valid False True", refused);
                Assert.Contains("<SpecifiedServerAddress>127.0.0.1</SpecifiedServerAddress>", Saved(h));
                Assert.Contains("<ConnectionPort>" + stub.Port + "</ConnectionPort>", Saved(h));
                Assert.Contains("<Name>BTD200-1</Name>", Saved(h));
            }
        }

        [Fact]
        public void FlashMapIsFetchedForTheDetectorCachedAndTakenFromTheCacheNextTime()
        {
            WithMapStub((h, requests) =>
            {
                h.Form.MessageHandler(MainFormTests.BTDConfig);
                Assert.True(WaitFor(() => StubServer.Count(requests, "center=51.5,-2.75&zoom=9&maptype=terrain&size=367x367") == 1));
                Assert.Contains("51.5,-2.75,70000,English,,terrain", File.ReadAllText(Path.Combine(h.Folder, "Map Files", "Cache Index.txt")));

                h.Form.MessageHandler("LOCATION,52,-2");
                h.Form.MessageHandler("LOCATION,51.5,-2.75");
                WaitFor(() => false, 1000);
                Assert.Equal(2, StubServer.Count(requests, "GET"));
                Assert.Equal("Map", h.Form.FlashMapPictureBox.Tag);
            });
        }

        [Fact]
        public void MappingDialogChangesTheRequestDeletesAndClearsCachedMapsAndCancelOrDownloadsOffWork()
        {
            WithMapStub((h, requests) =>
            {
                string mapFiles = Path.Combine(h.Folder, "Map Files");
                h.Form.MessageHandler(MainFormTests.BTDConfig);
                bool roadmapCachedAfterDelete = true;
                int filesAfterClear = -1;
                OnDialog<MappingDialog>(h, d =>
                {
                    Field<ComboBox>(d, "MapTypeComboBox").SelectedItem = "roadmap";
                    Field<TextBox>(d, "LanguageCodeTextBox").Text = "de";
                    Field<TextBox>(d, "RegionCodeTextBox").Text = "uk";
                    Field<NumericUpDown>(d, "ZoomIncrementNumericUpDown").Value = -1;
                    Field<Button>(d, "DownloadMapButton").PerformClick();
                    Field<Button>(d, "DeleteMapButton").PerformClick();
                    roadmapCachedAfterDelete = File.ReadAllText(Path.Combine(mapFiles, "Cache Index.txt")).Contains("roadmap");
                    Field<Button>(d, "ClearCacheButton").PerformClick();
                    filesAfterClear = Directory.GetFiles(mapFiles).Length;
                    Field<Button>(d, "EscCancelButton").PerformClick();
                });
                h.Form.FileMappingToolStripMenuItem.PerformClick();

                Assert.True(WaitFor(() => StubServer.Count(requests, "zoom=8&maptype=roadmap&size=183x183&scale=2&language=de&region=uk") == 1));
                Assert.False(roadmapCachedAfterDelete);
                Assert.Equal(0, filesAfterClear);
                // Cancel: the old settings are back and the map is fetched again with them
                Assert.Equal("", h.Get<Mapping>("_mapping").RegionCode);
                Assert.Equal("terrain", h.Get<ClientUserSettings>("clientConfiguration").MapType);
                Assert.True(WaitFor(() => StubServer.Count(requests, "maptype=terrain") == 2 && "Map".Equals(h.Form.FlashMapPictureBox.Tag)));

                OnDialog<MappingDialog>(h, d =>
                {
                    Field<CheckBox>(d, "DownloadMapsCheckBox").Checked = false;
                    Field<Button>(d, "OkButton").PerformClick();
                });
                h.Form.FileMappingToolStripMenuItem.PerformClick();
                h.Form.MessageHandler("LOCATION,52,-2");
                Assert.Equal("Blank", h.Form.FlashMapPictureBox.Tag);
                Assert.Contains("<DownloadMaps>false</DownloadMaps>", Saved(h));
            });
        }

        [Fact]
        public void AboutShowsTheVersionAndModuleTableRefreshedWhileOpen()
        {
            using (var h = new FormHarness())
            {
                string version = null, serialNumber = null;
                OnDialog<LWCAbout>(h, a =>
                {
                    version = Field<Label>(a, "VersionLabel").Text;
                    h.Form.MessageHandler("MODULE-INFO,0,2.1,SN7,2024-05-06,PN1");
                    serialNumber = Field<ListView>(a, "ModuleListView").Items[0].SubItems[2].Text;
                    a.Close();
                });
                h.Form.HelpAboutToolStripMenuItem.PerformClick();

                Assert.Equal("Version " + LWCAbout.AppVersionString(), version);
                Assert.Equal("SN7", serialNumber);
            }
        }

        [Fact]
        public void ExitSendsDisconnectAndClosesUnlessAnFtuCloseIsCancelled()
        {
            using (var stub = new StubServer())
            using (var h = Connected(stub))
            {
                h.Set("_fTUTestMode", true);
                h.Replies.Enqueue(DialogResult.Cancel);
                h.Form.FileExitToolStripMenuItem.PerformClick();
                Assert.False(h.Form.IsDisposed);
                Assert.Single(h.Messages);

                h.Set("_fTUTestMode", false);
                h.Form.FileExitToolStripMenuItem.PerformClick();
                Assert.True(h.Form.IsDisposed);
                Assert.True(WaitFor(() => stub.Logged(": DISCONNECT")));
            }
        }

        // How many top level windows of the display (other processes' too) have this title
        private static int Windows(IntPtr display, string title)
        {
            IntPtr root, parent, children, name;
            int count;
            XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
            return Enumerable.Range(0, count).Count(i => XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out name) != 0
                && Marshal.PtrToStringAnsi(name) == title);
        }

        [Fact]
        public void CommandLineShowsSyntaxRunsInstancesInOwnFoldersAndRefusesTheSameTwice()
        {
            string exe = typeof(global::CyviNo.CyviNo).Assembly.Location;
            string[] suffixes = { "T" + Guid.NewGuid().ToString("N"), "T" + Guid.NewGuid().ToString("N") };
            var started = new List<Process>();
            IntPtr display = IntPtr.Zero;
            Func<string, int> windows = title => Windows(display, title);
            try
            {
                // Opening the display can fail for a moment
                Assert.True(WaitFor(() => (display = XOpenDisplay(IntPtr.Zero)) != IntPtr.Zero, 30000));
                foreach (string suffix in suffixes)
                {
                    string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Bratevel", "Lightning Works Client-" + suffix);
                    File.WriteAllText(Directory.CreateDirectory(folder).FullName + "/Lightning Works Client.ini", "[Defaults]\r\nStartupLanguageName=English\r\n");
                    started.Add(Start(exe, "/I:" + suffix, new List<string>()));
                    Assert.True(WaitFor(() => windows("Lightning Works - " + suffix) == 1 && File.Exists(folder + "/Lightning Works Client Settings.xml"), 30000));
                }
                foreach (string arguments in new[] { "/X:2", "/I:2 /I:3", "/i:" + suffixes[0] })
                {
                    started.Add(Start(exe, arguments, new List<string>()));
                }
                Assert.True(WaitFor(() => windows("Program Initialisation") == 2 && windows("Lightning Works") == 1, 30000));
                Thread.Sleep(2000);
                Assert.Equal(1, windows("Lightning Works"));
                Assert.Equal(1, windows("Lightning Works - " + suffixes[0]));
            }
            finally
            {
                started.ForEach(p => { if (!p.HasExited) p.Kill(); });
                if (display != IntPtr.Zero)
                {
                    XCloseDisplay(display);
                }
                Array.ForEach(suffixes, suffix => File.Delete(Path.Combine(Path.GetTempPath(), Path.GetFileName(exe) + suffix + ".lock")));
            }
        }

        [Fact]
        public void OldSettingsAreReadAndMovedOnTheFirstStartAndABadFileGivesTheDefaults()
        {
            string bratevel = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Bratevel");
            string old = Path.Combine(bratevel, "Lightning Works Client");
            bool existed = Directory.Exists(bratevel);
            string oldXml = Path.Combine(old, "clientConfig.xml");
            string fields = "<C><a>true</a><a>English</a><a>false</a><a>2</a><a>15</a><a>false</a><a>1</a><a>20</a><a>false</a><a>0</a><a>30</a><a>1</a><a>false</a><a>false</a></C>";
            Directory.CreateDirectory(old);
            try
            {
                File.WriteAllText(oldXml, fields);
                using (var h = new FormHarness())
                {
                    Assert.False(h.Get<ClientUserSettings>("clientConfiguration").AutoAdministratorEnabled);
                    Assert.Equal(1, h.Form.DistanceUnitsSelectorComboBox.SelectedIndex);
                    Assert.Contains("<FlashDisplayTime>30</FlashDisplayTime>", Saved(h));
                    Assert.True(File.Exists(oldXml + ".old") && !File.Exists(oldXml));
                }

                File.WriteAllText(oldXml, fields.Replace("true", "maybe"));
                File.Delete(oldXml + ".old");
                using (var h = new FormHarness())
                {
                    Assert.Contains(h.Messages, m => m.Contains("Unable to migrate old configuration file"));
                    Assert.Equal(60, h.Get<ClientUserSettings>("clientConfiguration").FlashDisplayTime);
                }
            }
            finally
            {
                File.Delete(oldXml);
                File.Delete(oldXml + ".old");
                if (!existed)
                {
                    Directory.Delete(bratevel, true);
                }
            }
        }
    }
}
