// STAND-IN (stubs/ only, not part of the product): the server the client logs in to, on loopback.
// It announces itself with a "BTD-200" datagram, accepts the BTD-200-CLIENT login, relays one
// stand-in detector (Detector.cs) to every logged-in client and answers the client's frames.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace BTDServerStub
{
    internal class StubServer
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// The modules GET-MODULE-INFO reports, numbered as BTDRawCommands.SourceNetIDs.
        /// </summary>
        private static readonly string[] ModuleNames = { "BS", "UICS", "BCB", "WAS" };

        private const int BroadcastPeriodMs = 2000;
        private const int TickMs = 250;
        private const int StatusPeriodMs = 5000;

        private readonly object _lock = new object();
        private readonly Detector _detector;
        private readonly List<StubClient> _clients = new List<StubClient>();
        private StubClient _adminClient;
        private readonly int _defaultMaxClients;
        private int _maxClients;
        // Null when any login is accepted.
        private readonly string _userNameBase64;
        private readonly string _passwordHash;
        private readonly ConcurrentQueue<int[]> _pendingFlashes = new ConcurrentQueue<int[]>();

        public StubServer(Detector detector, int maxClients, string userNameBase64, string passwordHash)
        {
            _detector = detector;
            _defaultMaxClients = maxClients;
            _maxClients = maxClients;
            _userNameBase64 = userNameBase64;
            _passwordHash = passwordHash;
        }

        /// <summary>
        /// A flash (distance dam, direction degrees) for the next FDATA: frame.
        /// </summary>
        public void QueueFlash(int distance, int direction)
        {
            _pendingFlashes.Enqueue(new[] { distance, direction });
        }

        /// <summary>
        /// Listens on 127.0.0.1:port and serves each connection on its own thread; never returns.
        /// </summary>
        public void Run(int broadcastPort, int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Program.Log("Listening on 127.0.0.1:" + port + ", broadcasting to 127.0.0.1:" + broadcastPort);
            StartThread(() => Broadcast(broadcastPort));
            StartThread(Tick);
            while (true)
            {
                var client = new StubClient(listener.AcceptTcpClient(), this);
                Program.Log(client.Name + " connected");
                StartThread(client.Run);
            }
        }

        private static void StartThread(ThreadStart start)
        {
            new Thread(start) { IsBackground = true }.Start();
        }

        private static void Broadcast(int broadcastPort)
        {
            byte[] datagram = Encoding.ASCII.GetBytes("BTD-200");
            using (var udpClient = new UdpClient())
            {
                var endPoint = new IPEndPoint(IPAddress.Loopback, broadcastPort);
                while (true)
                {
                    udpClient.Send(datagram, datagram.Length, endPoint);
                    Thread.Sleep(BroadcastPeriodMs);
                }
            }
        }

        /// <summary>
        /// Sends the queued flashes (four a frame), ends warning states whose time is up, and
        /// every few seconds sends STATUS:, NFDATA: and HEARTBEAT.
        /// </summary>
        private void Tick()
        {
            DateTime nextStatusUtc = DateTime.UtcNow;
            while (true)
            {
                Thread.Sleep(TickMs);
                lock (_lock)
                {
                    var flashes = new List<int[]>();
                    int[] flash;
                    while (_pendingFlashes.TryDequeue(out flash))
                    {
                        flashes.Add(flash);
                    }

                    if (flashes.Count > 0 && !_detector.Sampling)
                    {
                        Program.Log("Not sampling: " + flashes.Count + " flash(es) dropped");
                        flashes.Clear();
                    }

                    for (int i = 0; i < flashes.Count; i += 4)
                    {
                        SendToAll(_detector.AddFlashes(flashes.GetRange(i, Math.Min(4, flashes.Count - i))), true);
                    }

                    string warningFrame = _detector.CheckStates();
                    if (warningFrame != null)
                    {
                        SendToAll(new List<string> { warningFrame }, true);
                    }

                    if (DateTime.UtcNow >= nextStatusUtc)
                    {
                        nextStatusUtc = DateTime.UtcNow.AddMilliseconds(StatusPeriodMs);
                        SendToAll(new List<string> { _detector.StatusFrame(), _detector.NoFlashFrame(), "HEARTBEAT" }, false);
                    }
                }
            }
        }

        private void SendToAll(List<string> frames, bool log)
        {
            foreach (string frame in frames)
            {
                if (log)
                {
                    Program.Log("tx all: " + frame);
                }

                foreach (StubClient client in _clients.ToArray())
                {
                    client.Send(frame);
                }
            }
        }

        private static void Send(StubClient client, string frame)
        {
            Program.Log("tx " + client.Name + ": " + frame);
            client.Send(frame);
        }

        public void ClientClosed(StubClient client)
        {
            lock (_lock)
            {
                if (_clients.Remove(client))
                {
                    Program.Log(client.Name + " closed");
                }

                if (_adminClient == client)
                {
                    _adminClient = null;
                }
            }
        }

        /// <summary>
        /// Sends DISCONNECT to every client (the server is going away).
        /// </summary>
        public void DisconnectAll()
        {
            lock (_lock)
            {
                SendToAll(new List<string> { "DISCONNECT" }, true);
            }
        }

        /// <summary>
        /// Answers one frame from a client.
        /// </summary>
        public void HandleMessage(StubClient client, string message)
        {
            Program.Log("rx " + client.Name + ": " + (message.StartsWith("BTD-200-CLIENT") ? "BTD-200-CLIENT,..." : message));
            string[] fields = message.Split(',');
            var toSender = new List<string>();
            var toAll = new List<string>();
            lock (_lock)
            {
                if (!client.Accepted)
                {
                    if (fields[0] == "BTD-200-CLIENT")
                    {
                        Login(client, fields, toSender);
                    }
                }
                else
                {
                    Answer(client, fields, toSender, toAll);
                }

                foreach (string frame in toSender)
                {
                    Send(client, frame);
                }

                SendToAll(toAll, true);
            }
        }

        /// <summary>
        /// "BTD-200-CLIENT,type,id,base64 user name,password hash": CONNECT-REJECT,BAD-USER when a
        /// user name and password were set and these differ, CONNECT-REJECT,MAX-CLIENTS at the client
        /// limit, else CONNECT-ACCEPT and the detector's configuration and states.
        /// </summary>
        private void Login(StubClient client, string[] fields, List<string> toSender)
        {
            if (fields.Length != 5 ||
                (_userNameBase64 != null && (fields[3] != _userNameBase64 || fields[4] != _passwordHash)))
            {
                toSender.Add("CONNECT-REJECT,BAD-USER");
                return;
            }

            if (_clients.Count >= _maxClients)
            {
                toSender.Add("CONNECT-REJECT,MAX-CLIENTS");
                return;
            }

            client.Accepted = true;
            _clients.Add(client);
            toSender.Add("CONNECT-ACCEPT");
            toSender.Add(_detector.ConfigFrame());
            toSender.Add(_detector.NoFlashFrame());
        }

        private void Answer(StubClient client, string[] fields, List<string> toSender, List<string> toAll)
        {
            switch (fields[0])
            {
                case "DISCONNECT":
                    client.Close();
                    break;
                case "CMD-ASCII":
                    _detector.ApplyCommand(fields, toSender, toAll);
                    break;
                case "READ":
                    Read(fields, toSender);
                    break;
                case "ADMIN-REQUEST":
                    if (fields.Length != 2 || fields[1] != _detector.AdminPasswordHash)
                    {
                        toSender.Add("ADMIN-REJECT,BAD-PASSWORD");
                    }
                    else if (_adminClient != null && _adminClient != client)
                    {
                        toSender.Add("ADMIN-REJECT,MAX-ADMINS");
                    }
                    else
                    {
                        _adminClient = client;
                        toSender.Add("ADMIN-ACCEPT");
                    }

                    break;
                case "ADMIN-DISABLE":
                    if (_adminClient == client)
                    {
                        _adminClient = null;
                    }

                    break;
                case "KICK-ADMIN":
                    if (_adminClient != null)
                    {
                        Send(_adminClient, "ADMIN-REJECT,KICKED");
                        _adminClient = null;
                    }

                    break;
                case "PASSWORD-CHANGE":
                    if (fields.Length == 3 && fields[1] == _detector.AdminPasswordHash && fields[2] != "")
                    {
                        _detector.AdminPasswordHash = fields[2];
                        toSender.Add("PASSWORD-ACCEPT,OK");
                        toAll.Add(_detector.ConfigFrame());
                    }
                    else
                    {
                        toSender.Add("PASSWORD-REJECT,BAD-PASSWORD");
                    }

                    break;
                case "SET-LOCATION":
                    double latitude;
                    double longitude;
                    if (fields.Length == 3 &&
                        double.TryParse(fields[1], NumberStyles.Float, Inv, out latitude) && Math.Abs(latitude) <= 90 &&
                        double.TryParse(fields[2], NumberStyles.Float, Inv, out longitude) && Math.Abs(longitude) <= 180)
                    {
                        _detector.SetLocation(latitude, longitude);
                        toAll.Add(_detector.LocationFrame());
                    }

                    break;
                case "GET-MODULE-INFO":
                    int module;
                    if (fields.Length == 2 && int.TryParse(fields[1], NumberStyles.Integer, Inv, out module))
                    {
                        toSender.Add(ModuleInfoFrame(module));
                    }

                    break;
                case "SERVER-VERSION":
                    toSender.Add("SERVER-VERSION," + Assembly.GetExecutingAssembly().GetName().Version);
                    break;
                case "SET-CLIENTS":
                    int maxClients;
                    if (fields.Length == 1)
                    {
                        _maxClients = _defaultMaxClients;
                    }
                    else if (fields.Length <= 4 && int.TryParse(fields[1], NumberStyles.Integer, Inv, out maxClients) &&
                             maxClients >= 0)
                    {
                        _maxClients = maxClients;
                    }

                    Program.Log("Client limit " + _maxClients);
                    break;
                default:
                    Program.Log("Unknown frame " + fields[0]);
                    break;
            }
        }

        /// <summary>
        /// "READ,yyyy-MM-dd HH:mm:ss,yyyy-MM-dd HH:mm:ss": the kept frames of that range, then
        /// READ-END.
        /// </summary>
        private void Read(string[] fields, List<string> toSender)
        {
            DateTime start;
            DateTime stop;
            if (fields.Length == 3 &&
                DateTime.TryParseExact(fields[1], "yyyy-MM-dd HH:mm:ss", Inv, DateTimeStyles.None, out start) &&
                DateTime.TryParseExact(fields[2], "yyyy-MM-dd HH:mm:ss", Inv, DateTimeStyles.None, out stop))
            {
                toSender.AddRange(_detector.ReadFrames(start, stop));
            }

            toSender.Add("READ-END");
        }

        private static string ModuleInfoFrame(int module)
        {
            if (module < 0 || module >= ModuleNames.Length)
            {
                return "MODULE-INFO," + module.ToString(Inv) + ",N/A,N/A,N/A,N/A";
            }

            return "MODULE-INFO," + module.ToString(Inv) + ",0.1-stub,STUB-" + module.ToString("000", Inv) +
                   ",2000-01-01,STUB-" + ModuleNames[module];
        }
    }
}
