using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BRATEVEL.BTD.Server;
using BRATEVEL.Common;
using BRATEVEL.XMLClientSettings;
using Xunit;

namespace CyviNo.Tests
{
    public class LibraryTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "CyviNoTests-" + Guid.NewGuid().ToString("N"));

        public LibraryTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private static string ReadFrame(NetworkStream stream)
        {
            var frame = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != '$')
            {
                frame.Append((char)b);
            }

            return frame.ToString();
        }

        [Fact]
        public void LWServerLogsInAndPassesOnlyGoodFrames()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            File.WriteAllText(Path.Combine(_folder, "t.ini"), "[LWServer]\r\nStartupDelayms=0\r\nClientUniqueID=42\r\n");
            var received = new BlockingCollection<string>();
            var server = new LWServer("TEST", new GenericLogFile(), () => true, received.Add, () => { }, () => { });
            server.IniReadSettings(new IniFile(Path.Combine(_folder, "t.ini")));
            server.SpecifyServerAddress = true;
            server.SpecifiedServerAddress = "127.0.0.1";
            server.ConnectionPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            server.NetworkUserName = "user";
            server.NetworkPasswordHash = "hash";
            server.StartServerHandler();

            using (TcpClient peer = listener.AcceptTcpClient())
            {
                NetworkStream stream = peer.GetStream();
                string login = ReadFrame(stream);
                string payload = login.Substring(0, login.Length - 6);
                Assert.Equal("BTD-200-CLIENT,TEST,42," + Convert.ToBase64String(Encoding.UTF8.GetBytes("user")) + ",hash", payload);
                Assert.Equal(Encoding.ASCII.GetString(LWServer.NetMessageEncode(payload)), login + "$");

                var frames = new List<byte>();
                frames.AddRange(LWServer.NetMessageEncode("HEARTBEAT"));
                frames.AddRange(Encoding.ASCII.GetBytes("HEARTBEAT,00000$"));
                frames.AddRange(LWServer.NetMessageEncode("ACK,1"));
                stream.Write(frames.ToArray(), 0, frames.Count);
                Assert.True(received.TryTake(out string first, 5000));
                Assert.Equal("HEARTBEAT", first);
                Assert.True(received.TryTake(out string second, 5000));
                Assert.Equal("ACK,1", second);

                byte[] badCharacter = Encoding.ASCII.GetBytes("HEART\u0001BEAT,00000$");
                stream.Write(badCharacter, 0, badCharacter.Length);
                Thread.Sleep(500);
                byte[] good = LWServer.NetMessageEncode("RTC:,1,2");
                stream.Write(good, 0, good.Length);
                Assert.True(received.TryTake(out string third, 5000));
                Assert.Equal("RTC:,1,2", third);
                Assert.Equal(0, received.Count);
            }

            listener.Stop();
        }

        [Fact]
        public void LWServerFollowsOnlyTheBroadcastsOfTheServerThatAcceptedItsLogin()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var otherListener = new TcpListener(IPAddress.Parse("127.0.0.2"), port);
            otherListener.Start();
            File.WriteAllText(Path.Combine(_folder, "t.ini"), "[LWServer]\r\nStartupDelayms=0\r\nUDPPollTimems=50\r\nServerConnectingTimeoutSecs=1\r\n");
            var server = new LWServer("TEST", new GenericLogFile(), () => true, message => { }, () => { }, () => { });
            server.IniReadSettings(new IniFile(Path.Combine(_folder, "t.ini")));
            server.BroadcastPort = StubServer.FreePort();
            server.ConnectionPort = port;
            server.StartServerHandler();

            using (var serverUdp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var otherUdp = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
            {
                Func<UdpClient, bool> announce = udp =>
                    udp.Send(Encoding.ASCII.GetBytes("BTD-200"), 7, new IPEndPoint(IPAddress.Loopback, server.BroadcastPort)) > 0;
                Assert.True(FormHarness.WaitFor(() => announce(serverUdp) && listener.Pending()));
                using (listener.AcceptTcpClient())
                {
                    // As the form does when the server accepts the login
                    server.ServerConnectAccepted();
                }

                // No configuration follows, so the connection is dropped and the next broadcast is awaited
                Assert.True(FormHarness.WaitFor(() => server.WaitingForBroadcast));
                for (int i = 0; i < 10; i++)
                {
                    announce(otherUdp);
                    Thread.Sleep(100);
                }

                Thread.Sleep(500);
                Assert.False(otherListener.Pending());
                Assert.True(FormHarness.WaitFor(() => announce(serverUdp) && listener.Pending()));
            }

            server.AllowConnect = false;
            listener.Stop();
            otherListener.Stop();
        }

        [Fact]
        public void XMLClientSettingsWriteThenReadGivesTheSameSettings()
        {
            string hash = Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });
            var user = new ClientUserSettings
            {
                AutoAdministratorEnabled = true, AdminPasswordHash = hash, Language = "Deutsch",
                LocalWarningEnabled = true, LocalWarningSoundIndex = 2, LocalWarningSnoozeTime = 5,
                LocalAlertEnabled = false, LocalAlertSoundIndex = 3, LocalAlertSnoozeTime = 7,
                JumpToFrontEnabled = true, FlashDisplayTime = 30, DistanceUnitIndex = 1,
                AutoStartEnabled = true, AutoStartMinimised = false, DownloadMaps = true,
                MapLanguageCode = "de", MapType = "terrain"
            };
            var network = new ClientNetworkSettings(1000, 1001, true, "127.0.0.1", "me", hash);
            var hosts = new List<GoodHost> { new GoodHost("Home", 1000, 1001, true, "127.0.0.1", "me", hash) };
            var file = new XMLClientSettings(_folder);
            file.Write(user, network, hosts);

            Assert.DoesNotContain(hash, File.ReadAllText(XMLClientSettings.XMLFilePath(_folder)));
            var readUser = new ClientUserSettings();
            var readNetwork = new ClientNetworkSettings();
            var readHosts = new List<GoodHost>();
            file.Read(ref readUser, ref readNetwork, readHosts, out bool missing);

            Assert.False(missing);
            Assert.Equal(user, readUser);
            Assert.Equal(network, readNetwork);
            GoodHost host = Assert.Single(readHosts);
            Assert.Equal(new object[] { "Home", 1000, 1001, true, "127.0.0.1", "me", hash },
                new object[] { host.Name, host.BroadcastPort, host.ConnectionPort, host.SpecifyServerAddress, host.SpecifiedServerAddress, host.UserName, host.PasswordHash });
        }

        [Fact]
        public void IniFileWritesAMissingKeysDefaultOnlyWhenAsked()
        {
            string path = Path.Combine(_folder, "a.ini");
            File.WriteAllText(path, "[Main]\r\nSet=5\r\n");
            var ini = new IniFile(path);

            Assert.Equal(5, ini.ReadInt("main", "set", 1, true));
            Assert.Equal(7, ini.ReadInt("Main", "NotWritten", 7));
            Assert.Equal("x", ini.ReadString("Other", "Written", "x", true));
            Assert.True(ini.ReadBool("Main", "Flag", true, true));

            string[] lines = File.ReadAllLines(path);
            Assert.Equal(new[] { "[Main]", "Set=5", "Flag=true", "[Other]", "Written=x" }, lines);
        }

        [Fact]
        public void GenericLogFileStartsNewFilesAndDeletesOldOnes()
        {
            var log = new GenericLogFile { AutoNewFilePeriodSeconds = 3600 };
            DateTime start = DateTime.UtcNow.AddHours(-2);
            log.Open(_folder, "Log", start);
            log.Write("first");
            log.NewFileCheck(out bool newFile);
            Assert.True(newFile);
            log.Write("second");
            log.NewFileCheck(out newFile);
            Assert.False(newFile);

            string[] files = Directory.GetFiles(_folder, "Log *.log");
            Array.Sort(files);
            Assert.Equal(2, files.Length);
            Assert.Contains("first", File.ReadAllText(files[0]));
            Assert.Contains("second", File.ReadAllText(files[1]));

            File.SetLastWriteTimeUtc(files[0], start);
            log.DeleteOldFiles(DateTime.UtcNow.AddHours(-1));
            Assert.Equal(new[] { files[1] }, Directory.GetFiles(_folder, "Log *.log"));
        }
    }
}
