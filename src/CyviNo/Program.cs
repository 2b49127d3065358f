using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Management;
using System.Net.Sockets;
using System.Resources;

using BRATEVEL.XMLClientSettings;

namespace CyviNo
{
    /// <summary>
    /// Only one instance runs per executable file name and settings-folder suffix, so instances
    /// launched with different "/I:" suffixes can run side by side.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Stays empty only when no parameter is given, because a parameter must supply at
            // least one character after "/I:".
            string Suffix = "";

            // Initialise the application
            Application.EnableVisualStyles();
            // This must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            // Process the input parameters, there must be at most one parameter
            if (Environment.GetCommandLineArgs().Length > 1)
            {
                // Element 0 is the executable path, so more than two elements means more than one
                // user parameter.
                if (Environment.GetCommandLineArgs().Length > 2)
                {
                    // Bad command line - exit, i.e. too many parameters
                    ShowSyntax();
                    // No message loop is running yet, so the return is what actually ends Main.
                    Application.Exit();
                    return;
                }
                else
                {
                    // One parameter (plus 'Lightning Works Client.exe'), check it is of the form "/I:..."
                    string Parameter = Environment.GetCommandLineArgs()[1];
                    // The prefix check ignores case, so "/i:2" is accepted. The length test
                    // rejects a bare "/I:" with nothing after it, and the suffix keeps its
                    // original case.
                    if ((Parameter.Length < 4) || (Parameter.ToUpper().StartsWith("/I:") != true))
                    {
                        // Bad command line - exit, i.e. parameter must start "/I:"
                        ShowSyntax();
                        Application.Exit();
                        return;
                    }
                    else
                    {
                        // Good command line, so set the suffix
                        Suffix = Parameter.Substring(3);
                    }
                }
            }

            // Hook up the event handler for GUI thread related exceptions
            Application.ThreadException += new ThreadExceptionEventHandler(CyviNo.CyviNo_UIThreadException);

            // Using a Mutex object to determine whether the app's already running
            using (var mutex = new Mutex(false, @"Global\" + Path.GetFileName(Application.ExecutablePath) + Suffix))
            {
                // if we failed to get a handle, another instance exists
                if (!mutex.WaitOne(TimeSpan.Zero, false) || !LockInstanceFile(Path.GetFileName(Application.ExecutablePath) + Suffix))
                {
                    // Show the error message
                    MessageBox.Show("Lighting Works instance already running." + Environment.NewLine + "Exiting application.", "Lightning Works");
                }
                else
                {
                    // Run the application
                    Application.Run(new global::CyviNo.CyviNo(Suffix));
                }
            }
        }

        // Kept open while the instance runs, so its lock lasts as long as the instance
        private static FileStream _instanceLockFile;

        /// <summary>
        /// Mono's named mutexes are seen by their own process only, so there a lock on a file named
        /// like the mutex, in the temporary folder, finds another instance.
        /// </summary>
        /// <returns>False when another instance holds the lock</returns>
        private static bool LockInstanceFile(string name)
        {
            try
            {
                _instanceLockFile = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                _instanceLockFile.Lock(0, 1);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Show the syntax for the command line
        /// </summary>
        private static void ShowSyntax()
        {
            // Keep this example in step with the "/I:" check in Main.
            MessageBox.Show("Bad command line parameter. Syntax:" + Environment.NewLine + "\"Lightning Works Client.exe\" /I:<settings folder suffix>" + Environment.NewLine + "    E.g. \"Lightning Works Client.exe\" /I:2", "Program Initialisation");
        }
    }
}
