// STAND-IN (stubs/ only, not part of the product): start of the stand-in server with its detector.
// Usage: mono BTDServerStub.exe [--broadcast-port N] [--port N] [--user NAME --password PASSWORD]
//        [--admin-password PASSWORD] [--max-clients N] [--flashes FILE]
// Flash input (FILE, else standard input), one item a line: "<distance dam> <direction degrees>",
// "wait <seconds>", blank lines and "#" comments.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using BRATEVEL.BTD.Common;

namespace BTDServerStub
{
    internal static class Program
    {
        private static readonly object LogLock = new object();

        private static int Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            int broadcastPort = 25267;
            int port = 25267;
            int maxClients = 8;
            string user = null;
            string password = null;
            string adminPassword = "admin";
            string flashesPath = null;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = args[++i];
                    switch (args[i - 1])
                    {
                        case "--broadcast-port":
                            broadcastPort = int.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "--port":
                            port = int.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "--user":
                            user = value;
                            break;
                        case "--password":
                            password = value;
                            break;
                        case "--admin-password":
                            adminPassword = value;
                            break;
                        case "--max-clients":
                            maxClients = int.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "--flashes":
                            flashesPath = value;
                            break;
                        default:
                            throw new ArgumentException(args[i - 1]);
                    }
                }
            }
            catch (Exception ex) when (ex is IndexOutOfRangeException || ex is FormatException ||
                                       ex is OverflowException || ex is ArgumentException)
            {
                Console.Error.WriteLine("Usage: BTDServerStub.exe [--broadcast-port N] [--port N] [--user NAME --password PASSWORD]" +
                                        " [--admin-password PASSWORD] [--max-clients N] [--flashes FILE]");
                return 1;
            }

            // The login carries the user name in base64 and the password as its hash.
            bool checkUser = user != null || password != null;
            var server = new StubServer(new Detector(PasswordHash.GenerateHash(adminPassword)), maxClients,
                checkUser ? Convert.ToBase64String(Encoding.UTF8.GetBytes(user ?? "")) : null,
                checkUser ? PasswordHash.GenerateHash(password ?? "") : null);

            Console.CancelKeyPress += (sender, e) =>
            {
                server.DisconnectAll();
                Thread.Sleep(200);
            };

            TextReader flashes = flashesPath != null ? File.OpenText(flashesPath) : Console.In;
            new Thread(() => ReadFlashes(flashes, server)) { IsBackground = true }.Start();
            server.Run(broadcastPort, port);
            return 0;
        }

        /// <summary>
        /// Queues each flash line; "wait N" pauses N seconds (decimals allowed) before the next.
        /// </summary>
        private static void ReadFlashes(TextReader reader, StubServer server)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts[0].StartsWith("#"))
                {
                    continue;
                }

                double seconds;
                int distance;
                int direction;
                if (parts.Length == 2 && parts[0] == "wait" &&
                    double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(seconds));
                }
                else if (parts.Length == 2 &&
                         int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out distance) &&
                         int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out direction) &&
                         direction < 360)
                {
                    server.QueueFlash(distance, direction);
                }
                else
                {
                    Log("Bad flash line: " + line);
                }
            }
        }

        public static void Log(string text)
        {
            lock (LogLock)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + text);
            }
        }
    }
}
