using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRATEVEL.BTD.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyviNo.Tests
{
    /// <summary>
    /// The main form as the program makes it (its Load runs Init), in a data folder of its own,
    /// with English text. Message boxes it shows are recorded and answered (Yes or OK unless a
    /// reply is queued); any other dialog goes to OnDialog. Without a peer port it does not connect.
    /// </summary>
    internal sealed class FormHarness : IDisposable
    {
        public readonly global::CyviNo.CyviNo Form;
        public readonly string Folder;
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<DialogResult> Replies = new Queue<DialogResult>();
        public Action<Form> OnDialog;
        private readonly Timer _dialogTimer = new Timer { Interval = 50 };

        public FormHarness(int peerPort = 0, string iniText = "")
        {
            string suffix = "T" + Guid.NewGuid().ToString("N");
            Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                Application.CompanyName, Application.ProductName + "-" + suffix);
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini"),
                "[Defaults]\r\nStartupLanguageName=English\r\n[LWServer]\r\nStartupDelayms=1500\r\n" + iniText);
            _dialogTimer.Tick += (s, e) => AnswerDialogs();
            _dialogTimer.Start();
            Form = new global::CyviNo.CyviNo(suffix);
            Form.Show();
            LWServer server = Get<LWServer>("_lWServer");
            if (peerPort == 0)
            {
                server.AllowConnect = false;
            }
            else
            {
                server.SpecifyServerAddress = true;
                server.SpecifiedServerAddress = "127.0.0.1";
                server.ConnectionPort = peerPort;
            }
        }

        public T Get<T>(string field)
        {
            return (T)Member(field).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            Member(field).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(global::CyviNo.CyviNo).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(Form, args);
        }

        /// <summary>
        /// Runs the form's messages until done is true; false after the time out.
        /// </summary>
        public bool WaitFor(Func<bool> done, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }

                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }

            return true;
        }

        private static FieldInfo Member(string field)
        {
            return typeof(global::CyviNo.CyviNo).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        private void AnswerDialogs()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open == Form || !open.Visible)
                {
                    continue;
                }

                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text == null)
                {
                    OnDialog?.Invoke(open);
                    continue;
                }

                Messages.Add(open.Text + ": " + text.GetValue(open));
                var buttons = (MessageBoxButtons)open.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open);
                open.DialogResult = Replies.Count > 0 ? Replies.Dequeue()
                    : buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
            }
        }

        public void Dispose()
        {
            _dialogTimer.Dispose();
            Get<LWServer>("_lWServer").AllowConnect = false;
            Form.Dispose();
        }
    }

    /// <summary>
    /// The stand-in server (stubs/BTDServerStub) on free loopback ports, fed flashes through its
    /// standard input; its output lines are kept.
    /// </summary>
    internal sealed class StubServer : IDisposable
    {
        public readonly int Port = FreePort();
        public readonly List<string> Output = new List<string>();
        private readonly Process _process;

        public StubServer(string arguments = "")
        {
            string exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StubServer).Assembly.Location),
                "../../../../../stubs/BTDServerStub/bin/Debug/net48/BTDServerStub.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + Port + " --broadcast-port " + FreePort() + " " + arguments)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            });
            _process.OutputDataReceived += (s, e) => { lock (Output) { Output.Add(e.Data); } };
            _process.BeginOutputReadLine();
        }

        /// <summary>
        /// A line of the stand-in's flash input, e.g. "500 90".
        /// </summary>
        public void Send(string line)
        {
            _process.StandardInput.WriteLine(line);
            _process.StandardInput.Flush();
        }

        public bool Logged(string text)
        {
            lock (Output)
            {
                return Output.Exists(line => line != null && line.Contains(text));
            }
        }

        private static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            _process.Kill();
            _process.Dispose();
        }
    }
}
