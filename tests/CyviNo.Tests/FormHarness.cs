using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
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
    /// The map server is a closed loopback port unless the ini text names one.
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
                "[Defaults]\r\nStartupLanguageName=English\r\n[LWServer]\r\nStartupDelayms=1500\r\n" + iniText
                + "[Mapping]\r\nGoogleServerURL=http://127.0.0.1:9\r\n");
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

        /// <summary>
        /// A form whose peer is the stand-in server, once it is connected and the detector with it.
        /// </summary>
        public static FormHarness Connected(StubServer stub, string iniText = "")
        {
            var h = new FormHarness(stub.Port, iniText);
            Assert.True(WaitFor(() => h.Form.AppState == global::CyviNo.CyviNo.AppStates.CONNECTED && h.Form.BTDConnected, 20000));
            return h;
        }

        /// <summary>
        /// Chooses the Administrator tab and types the password into the login dialog.
        /// </summary>
        public void LogIn(string password)
        {
            OnDialog = d =>
            {
                d.Controls.Find("PasswordTextBox", true)[0].Text = password;
                ((Button)d.AcceptButton).PerformClick();
            };
            Form.MainTabControl.SelectedTab = Form.AdministratorTabPage;
        }

        /// <summary>
        /// Logs in with the stand-in server's administrator password.
        /// </summary>
        public void LogInAsAdmin()
        {
            LogIn("admin");
            Assert.True(WaitFor(() => Form.adminEnabled));
        }

        /// <summary>
        /// The colour at the middle of a status lamp.
        /// </summary>
        public static Color Lamp(PictureBox lamp)
        {
            return ((Bitmap)lamp.Image).GetPixel(lamp.Image.Width / 2, lamp.Image.Height / 2);
        }

        /// <summary>
        /// A control and every control inside it.
        /// </summary>
        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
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
        public static bool WaitFor(Func<bool> done, int milliseconds = 10000)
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
            return Count(Output, text) > 0;
        }

        public int Count(string text)
        {
            return Count(Output, text);
        }

        /// <summary>
        /// How many of the lines, kept by another thread, hold the text.
        /// </summary>
        public static int Count(List<string> lines, string text)
        {
            lock (lines)
            {
                return lines.Count(line => line != null && line.Contains(text));
            }
        }

        public static int FreePort()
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

    /// <summary>
    /// The X11 calls the tests make on the virtual display.
    /// </summary>
    internal static class X11
    {
        private const string Library = "libX11.so.6";
        [DllImport(Library)] public static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(Library)] public static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(Library)] public static extern int XSelectInput(IntPtr display, IntPtr window, IntPtr mask);
        [DllImport(Library)] public static extern IntPtr XInternAtom(IntPtr display, string name, bool ifExists);
        [DllImport(Library)] public static extern int XPending(IntPtr display);
        [DllImport(Library)] public static extern int XNextEvent(IntPtr display, long[] xEvent);
        [DllImport(Library)] public static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(Library)] public static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport(Library)] public static extern int XCloseDisplay(IntPtr display);
    }
}
