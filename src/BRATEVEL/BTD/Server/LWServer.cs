/*
 * Keeps a client connected to a server over TCP, finding the server either at a fixed configured
 * address or from the sender of a UDP broadcast. StartServerHandler runs a background loop that
 * moves through Disconnected, WaitingForServerBroadcast, Connecting and Connected, and drops back
 * to Disconnected on errors, timeouts or close requests. Received bytes are split into
 * '$'-terminated frames, each checked against a trailing comma and five-digit checksum, and passed
 * to the handleMessageFromServer callback. The caller then reports progress back through
 * ServerConnectAccepted, ServerConnectComplete and GoodMessageReceived. Outgoing commands are
 * framed the same way and written from separate tasks under a write lock. Logins the server
 * accepts are recorded in PreviousHosts and saved through the writeNetworkSettings callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BRATEVEL.BTD.Common;
using BRATEVEL.Common;

namespace BRATEVEL.BTD.Server
{
    /// <summary>
    /// BRATEVEL inter-application protocol server
    /// </summary>
    public class LWServer
    {
        /// <summary>
        /// One static checksum generator is used both by NetCheckCRC on received frames and by
        /// NetMessageEncode on sent ones, so every LWServer instance shares it.
        /// </summary>
        private static readonly BTD.Common.BratevelCRC CRCGen = new BratevelCRC();

        /// <summary>
        /// Each pass of the loop in StartServerHandler dispatches on the current value; only that
        /// loop and the methods it calls change it.
        /// </summary>
        private enum ServerConnectionState
        {
            Initialisation = 0,
            Disconnected = 1,
            WaitingForServerBroadcast = 2,
            Connecting = 3,
            Connected = 4,
            Exiting = 5
        }

        public enum DisconnectReason
        {
            None = 0,
            BadUser = 1,
            ClientLimit = 2,
        }

        private ServerConnectionState _serverConnectionState;

        /// <summary>
        /// Setting Disconnected under the state lock also clears the disconnecting flag, the close
        /// request and the address in use, so the next connection attempt starts without the
        /// previous one's leftovers.
        /// </summary>
        private ServerConnectionState serverConnectionState
        {
            get { return _serverConnectionState; }
            set
            {
                lock (serverStateLock)
                {
                    _serverConnectionState = value;
                    if (_serverConnectionState == ServerConnectionState.Disconnected)
                    {
                        _disconnecting = false;
                        _closeRequested = false;
                        _serverUseAddress = "";
                    }
                }
            }
        }

        private bool _disconnecting;

        /// <summary>
        /// Writes are ignored while Disconnected, so a disconnect raised after the loop has already
        /// dropped the link cannot carry over into the next attempt.
        /// </summary>
        public bool Disconnecting
        {
            get { return _disconnecting; }
            set
            {
                lock (serverStateLock)
                {
                    if (_serverConnectionState != ServerConnectionState.Disconnected)
                    {
                        _disconnecting = value;
                    }
                }
            }
        }

        private bool _closeRequested;

        /// <summary>
        /// Follows the same rule as Disconnecting. HandleServerReceive polls this flag to close the
        /// socket, and FullyConnected reads it.
        /// </summary>
        private bool closeRequested
        {
            get { return _closeRequested; }
            set
            {
                lock (serverStateLock)
                {
                    if (_serverConnectionState != ServerConnectionState.Disconnected)
                    {
                        _closeRequested = value;
                    }
                }
            }
        }

        /// <summary>
        /// ConnectToServer sets this false and ServerConnectComplete sets it true. It decides which
        /// timeout HandleServerReceive applies while no data is arriving.
        /// </summary>
        public bool ConnectCompleted { get; set; }

        /// <summary>
        /// While false, the Disconnected state only sleeps and re-checks, and GetServerBroadcast
        /// stops waiting; PermanentlyDisconnected reports this case.
        /// </summary>
        public bool AllowConnect { get; set; } = true;

        private TcpClient clientSocket;

        /// <summary>
        /// Set after a non-printable byte or an overlong frame. NetProcessBytes then drops input
        /// until the next '$' terminator.
        /// </summary>
        private bool waitSync;

        /// <summary>
        /// Holds the frame being assembled across reads, because one frame can arrive split over
        /// several Read calls; nBytesSoFar is the fill count and persists between calls.
        /// </summary>
        private readonly byte[] bytesSoFar = new byte[10000];
        private int nBytesSoFar;
        /// <summary>
        /// Restarted when the login is sent and by GoodMessageReceived. HandleServerReceive
        /// compares its elapsed time against the connecting or connected timeout.
        /// </summary>
        private readonly Stopwatch lastMessageTimer = new Stopwatch();

        /// <summary>
        /// Built-in timings, with units given in each name. IniReadSettings may replace any of
        /// them.
        /// </summary>
        private int serverConnectingTimeoutSecs = 5;
        private int serverConnectedTimeoutSecs = 120;
        private int startupDelayms = 1000;
        private int waitAfterUDPWaitErrorms = 2000;
        private int waitAfterTCPErrorms = 2000;
        private int disconnectMessageToServerDisconnectDelayms = 500;
        private int uDPPollTimems = 800;
        private int serverConnectingPollTimems = 200;

        private int serverConnectedPollTimems = 200;

        /// <summary>
        /// Sent as the third field of the login line. IniReadSettings offers a random value, and a
        /// value stored in the ini file takes precedence over it.
        /// </summary>
        private int clientUniqueID;

        /// <summary>
        /// Set by the sending tasks when a write fails. HandleServerReceive then drops the socket
        /// on its next pass, and further sends are refused until ConnectToServer clears it.
        /// </summary>
        private bool txErrorOccurred;

        /// <summary>
        /// Holds servers that have accepted a login. GetServerBroadcast consults it to filter
        /// broadcasts, and AddGoodHost adds or updates entries.
        /// </summary>
        public List<XMLClientSettings.GoodHost> PreviousHosts = new List<XMLClientSettings.GoodHost>();

        /// <summary>
        /// The address used for the TCP connection: the fixed address, or the sender of the
        /// accepted broadcast. It is cleared whenever the state becomes Disconnected.
        /// </summary>
        private string _serverUseAddress = "";

        private IniFile _iniFile;

        /// <summary>
        /// IniReadSettings clamps this to at least 1.
        /// </summary>
        private int serverPollTimesecs = 10;

        /// <summary>
        /// The UDP listen port and the TCP connect port share the same default.
        /// </summary>
        private const int _defaultBroadcastPort = 25267;
        private const int _defaultConnectionPort = 25267;
        private const bool _defaultSpecifyServerAddress = false;
        private const string _defaultSpecifiedServerAddress = "";

        public XMLClientSettings.ClientNetworkSettings _networkSettings;
        private bool allowIPv6Addresses;
        private string _clientType;
        private readonly GenericLogFile swDebugLogFile;
        private Func<bool> _writeNetworkSettings;
        private Action<string> _handleMessageFromServer;
        private Action _invokeServerDisconnected;
        private Action _restartGetModuleInfos;
        /// <summary>
        /// The state lock serializes the setters' combined updates, while getters read without it.
        /// The write lock keeps concurrent ServerWrite calls from interleaving bytes.
        /// </summary>
        private readonly object serverStateLock = new object();
        private readonly object serverWriteLock = new object();

        /// <summary>
        /// Stores the callbacks and applies the default network settings without starting any
        /// network activity; that starts with StartServerHandler. If IniReadSettings is never
        /// called, clientUniqueID stays 0 and the built-in timings apply.
        /// </summary>
        public LWServer(string clientType, GenericLogFile SwDebugLogFile, Func<bool> writeNetworkSettings,
            Action<string> handleMessageFromServer, Action invokeServerDisconnected, Action restartGetModuleInfos)
        {
            _clientType = clientType;
            swDebugLogFile = SwDebugLogFile;
            _writeNetworkSettings = writeNetworkSettings;
            _handleMessageFromServer = handleMessageFromServer;
            _invokeServerDisconnected = invokeServerDisconnected;
            _restartGetModuleInfos = restartGetModuleInfos;
            SetDefaultNetworkSettings();
        }

        /// <summary>
        /// Each setting falls back to the field's current value when the ini file has none, so
        /// calling this after construction keeps the built-in defaults for missing keys.
        /// </summary>
        public void IniReadSettings(IniFile iniFile)
        {
            _iniFile = iniFile;
            serverConnectingTimeoutSecs = iniFile.ReadInt("LWServer", "ServerConnectingTimeoutSecs",
                serverConnectingTimeoutSecs, true);
            serverConnectedTimeoutSecs = iniFile.ReadInt("LWServer", "ServerConnectedTimeoutSecs",
                serverConnectedTimeoutSecs, true);
            startupDelayms = iniFile.ReadInt("LWServer", "StartupDelayms", startupDelayms, true);
            waitAfterUDPWaitErrorms = iniFile.ReadInt("LWServer", "WaitAfterUDPWaitErrorms", waitAfterUDPWaitErrorms,
                true);
            waitAfterTCPErrorms = iniFile.ReadInt("LWServer", "WaitAfterTCPErrorms", waitAfterTCPErrorms, true);
            disconnectMessageToServerDisconnectDelayms = iniFile.ReadInt("LWServer",
                "disconnectMessageToServerDisconnectDelayms", disconnectMessageToServerDisconnectDelayms, true);
            uDPPollTimems = iniFile.ReadInt("LWServer", "UDPPollTimems", uDPPollTimems, true);
            serverConnectingPollTimems = iniFile.ReadInt("LWServer", "ServerConnectingPollTimems",
                serverConnectingPollTimems, true);
            serverConnectedPollTimems = iniFile.ReadInt("LWServer", "ServerConnectedPollTimems",
                serverConnectedPollTimems, true);
            serverPollTimesecs = iniFile.ReadInt("LWServer", "ServerPollTimesecs", serverPollTimesecs, true);
            // A configured 0 or a negative value becomes 1.
            if (serverPollTimesecs < 1)
            {
                serverPollTimesecs = 1;
            }

            allowIPv6Addresses = iniFile.ReadBool("LWServer", "AllowIPv6Addresses", allowIPv6Addresses, false);
            // A fresh random number is only the fallback; a ClientUniqueID in the ini file
            // replaces it, so the client presents the same ID across runs.
            clientUniqueID = new Random().Next();
            clientUniqueID = iniFile.ReadInt("LWServer", "ClientUniqueID", clientUniqueID, true);
        }

        /// <summary>
        /// Trims the fixed address and blanks it if AllowThisAddress rejects it. With a blank
        /// address in fixed-address mode, SetServerAddress keeps the loop in Disconnected rather
        /// than connecting.
        /// </summary>
        public void ValidateNetworkSettings()
        {
            _networkSettings._specifiedServerAddress = _networkSettings._specifiedServerAddress.Trim();
            if (!AllowThisAddress(_networkSettings._specifiedServerAddress))
            {
                _networkSettings._specifiedServerAddress = "";
            }
        }

        /// <summary>
        /// Defaults select broadcast discovery on the default ports with empty credentials.
        /// </summary>
        public void SetDefaultNetworkSettings()
        {
            _networkSettings._broadcastPort = _defaultBroadcastPort;
            _networkSettings._connectionPort = _defaultConnectionPort;
            _networkSettings._specifyServerAddress = _defaultSpecifyServerAddress;
            _networkSettings._specifiedServerAddress = _defaultSpecifiedServerAddress;
            _networkSettings._networkUserName = "";
            _networkSettings._networkPasswordHash = "";
        }

        public void WriteXMLNetworkSettings()
        {
            _writeNetworkSettings();
        }

        /// <summary>
        /// Runs the whole connection loop on a thread-pool task after waiting startupDelayms. The
        /// loop only leaves when the state is Exiting; an exception escaping it ends the task with
        /// a log entry, and no further reconnection happens after that.
        /// </summary>
        public void StartServerHandler()
        {
            Task.Run(() =>
            {
                try
                {
                    Thread.Sleep(startupDelayms);
                    // Going through the setter also clears the disconnecting flag, the close
                    // request and the address before the first pass.
                    serverConnectionState = ServerConnectionState.Disconnected;
                    while (serverConnectionState != ServerConnectionState.Exiting)
                    {
                        switch (serverConnectionState)
                        {
                            case ServerConnectionState.Disconnected:
                                // With connecting disabled, each pass just sleeps uDPPollTimems
                                // and checks again. SpecifyServerAddress is read on every pass, so
                                // a change takes effect at the next attempt.
                                if (!AllowConnect)
                                {
                                    Thread.Sleep(uDPPollTimems);
                                }
                                else if (_networkSettings._specifyServerAddress)
                                {
                                    SetServerAddress();
                                }
                                else
                                {
                                    serverConnectionState = ServerConnectionState.WaitingForServerBroadcast;
                                }

                                break;

                            case ServerConnectionState.WaitingForServerBroadcast:
                                GetServerBroadcast();
                                break;

                            case ServerConnectionState.Connecting:
                                ConnectToServer();
                                break;

                            case ServerConnectionState.Connected:
                                HandleServerReceive();
                                break;
                        }
                    }

                    // Resetting to Initialisation lets Disconnected and the other state properties
                    // read false once the loop has ended.
                    serverConnectionState = ServerConnectionState.Initialisation;
                    swDebugLogFile.Write("LWServer exited");
                }
                catch (Exception ex)
                {
                    swDebugLogFile.Write("Unhandled Exception in LWServer Handler", ex,
                        (ushort)(EventType.EventDetail.Terminating | EventType.EventDetail.UnHandledException));
                }
            });
        }

        /// <summary>
        /// An empty fixed address leaves the state Disconnected, so the loop comes back here on its
        /// next pass; otherwise the address is copied and a connect follows.
        /// </summary>
        private void SetServerAddress()
        {
            if (_networkSettings._specifiedServerAddress == "")
            {
                serverConnectionState = ServerConnectionState.Disconnected;
                return;
            }

            _serverUseAddress = _networkSettings._specifiedServerAddress;
            swDebugLogFile.Write("Polling fixed Server: " + _serverUseAddress, (ushort)EventType.EventDetail.Cls3);
            serverConnectionState = ServerConnectionState.Connecting;
        }

        /// <summary>
        /// Binds an IPv4 UDP socket on the broadcast port and polls Available instead of blocking
        /// in Receive, so a change of AllowConnect is noticed within one uDPPollTimems interval.
        /// The TCP target is the sender's address, not anything in the broadcast text.
        /// </summary>
        private void GetServerBroadcast()
        {
            try
            {
                swDebugLogFile.Write("Wait for broadcast from server", (ushort)EventType.EventDetail.Cls3);
                using (var listeningUDPClient = new UdpClient(_networkSettings._broadcastPort, AddressFamily.InterNetwork))
                {
                    listeningUDPClient.EnableBroadcast = true;
                    while (AllowConnect)
                    {
                        if (listeningUDPClient.Available == 0)
                        {
                            Thread.Sleep(uDPPollTimems);
                        }
                        else
                        {
                            IPEndPoint listeningIPEndPoint = new IPEndPoint(IPAddress.Any, 0);
                            byte[] UDPmessage = listeningUDPClient.Receive(ref listeningIPEndPoint);
                            // The sender address is stored before the message is checked; a
                            // rejected broadcast's address is overwritten by the next one
                            // received.
                            _serverUseAddress = listeningIPEndPoint.Address.ToString();

                            string broadcastMessage = Encoding.ASCII.GetString(UDPmessage);
                            swDebugLogFile.Write(
                                "Server Rx UDP from: " + _serverUseAddress + ": " + broadcastMessage,
                                (ushort)EventType.EventDetail.Cls1);
                            // Once a server has accepted the login, only broadcasts from its address are followed.
                            XMLClientSettings.GoodHost knownHost = PreviousHosts.Find(goodHost => !goodHost.SpecifyServerAddress &&
                                goodHost.BroadcastPort == _networkSettings._broadcastPort &&
                                goodHost.ConnectionPort == _networkSettings._connectionPort);
                            // Only text starting with "BTD-200" is accepted. For example, if
                            // PreviousHosts holds a broadcast-mode entry for the same two ports
                            // with a stored address, a "BTD-200" broadcast from any other sender
                            // is skipped and waiting continues.
                            if (broadcastMessage.StartsWith("BTD-200") && (knownHost == null ||
                                    string.IsNullOrEmpty(knownHost.SpecifiedServerAddress) ||
                                    knownHost.SpecifiedServerAddress == _serverUseAddress))
                            {
                                break;
                            }
                        }
                    }
                }

                // The wait loop ends either by accepting a broadcast or because AllowConnect
                // became false; re-checking it here tells the two apart.
                if (AllowConnect)
                {
                    swDebugLogFile.Write("Found good broadcast from server", (ushort)EventType.EventDetail.Cls3);
                    serverConnectionState = ServerConnectionState.Connecting;
                }
                else
                {
                    swDebugLogFile.Write("Connecting disabled while waiting for broadcast from server",
                        (ushort)EventType.EventDetail.Cls3);
                    serverConnectionState = ServerConnectionState.Disconnected;
                }
            }
            catch (Exception ex)
            {
                // Any socket or receive error returns to Disconnected after
                // waitAfterUDPWaitErrorms, so the loop does not spin on repeated failures.
                swDebugLogFile.Write("Server UDP Wait Error", ex, (ushort)EventType.EventDetail.Error);
                serverConnectionState = ServerConnectionState.Disconnected;
                Thread.Sleep(waitAfterUDPWaitErrorms);
            }
        }

        /// <summary>
        /// The TcpClient constructor resolves the address and connects before returning. The login
        /// line is then sent as "BTD-200-CLIENT,type,id,user,hash", and the state moves to
        /// Connected only if both steps succeed.
        /// </summary>
        private void ConnectToServer()
        {
            try
            {
                swDebugLogFile.Write("Connecting to server " + _serverUseAddress, (ushort)EventType.EventDetail.Cls3);
                clientSocket = new TcpClient(_serverUseAddress, _networkSettings._connectionPort);
                // Base64 output contains no commas, so the user name cannot add fields to the
                // comma-separated login line.
                string userNameBase64 =
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(NetworkUserName));
                var messageString = "BTD-200-CLIENT," + _clientType + "," +
                                    clientUniqueID.ToString(CultureInfo.InvariantCulture) + "," +
                                    userNameBase64 + "," + NetworkPasswordHash;
                // The log copy masks the password hash field.
                var logString = "BTD-200-CLIENT," + _clientType + "," +
                                clientUniqueID.ToString(CultureInfo.InvariantCulture) + "," +
                                userNameBase64 + ",********";
                ServerWrite(messageString, logString);
                // These resets happen per connection. They stop leftover bytes or a stale sync
                // state from being joined onto the new stream, allow sending again, and start the
                // connecting timeout from the moment the login was sent.
                waitSync = false;
                nBytesSoFar = 0;
                ConnectCompleted = false;
                txErrorOccurred = false;
                lastMessageTimer.Restart();
                swDebugLogFile.Write("Connect message sent", (ushort)EventType.EventDetail.Cls3);
                serverConnectionState = ServerConnectionState.Connected;
            }
            catch (Exception ex)
            {
                swDebugLogFile.Write("Server TCP Connect Error", ex, (ushort)EventType.EventDetail.Error);
                // clientSocket stays null if the TcpClient constructor itself threw, so the
                // dispose is skipped.
                if (clientSocket != null)
                {
                    clientSocket.Dispose();
                    clientSocket = null;
                }

                Thread.Sleep(waitAfterTCPErrorms);
                serverConnectionState = ServerConnectionState.Disconnected;
            }
        }

        /// <summary>
        /// Polls DataAvailable instead of blocking in Read, so tx errors and close requests are
        /// noticed within one poll period. Before ConnectCompleted, the limit is
        /// serverConnectingTimeoutSecs from the login; afterwards, it is serverConnectedTimeoutSecs
        /// since the last GoodMessageReceived. With the defaults, a link that gets no configuration
        /// message within 5000 ms is dropped, and after that 120000 ms without a good message.
        /// </summary>
        private void HandleServerReceive()
        {
            // Frames longer than this read buffer are assembled in bytesSoFar over several reads.
            byte[] inBytes = new byte[1000];
            swDebugLogFile.Write("Wait for rx from server", (ushort)EventType.EventDetail.Cls3);
            while (serverConnectionState == ServerConnectionState.Connected)
            {
                try
                {
                    // After a failed send the socket is dropped, and the sleep delays the next
                    // connect attempt.
                    if (txErrorOccurred)
                    {
                        clientSocket.Dispose();
                        clientSocket = null;
                        serverConnectionState = ServerConnectionState.Disconnected;
                        Thread.Sleep(waitAfterTCPErrorms);
                    }
                    else if (closeRequested)
                    {
                        // A requested close has no sleep, so the loop tries to reconnect at once
                        // unless AllowConnect has been cleared.
                        clientSocket.Close();
                        clientSocket = null;
                        serverConnectionState = ServerConnectionState.Disconnected;
                    }
                    else
                    {
                        NetworkStream ns = clientSocket.GetStream();
                        // This is 300000 ms; because Read is only called once DataAvailable is
                        // true, it seldom waits.
                        ns.ReadTimeout = 300000;
                        if (!ns.DataAvailable)
                        {
                            if (!ConnectCompleted)
                            {
                                // waiting for a good response
                                if (lastMessageTimer.ElapsedMilliseconds >= serverConnectingTimeoutSecs * 1000)
                                {
                                    swDebugLogFile.Write("Server failed to respond to connection message",
                                        (ushort)EventType.EventDetail.Error);
                                    clientSocket.Dispose();
                                    clientSocket = null;
                                    serverConnectionState = ServerConnectionState.Disconnected;
                                }
                                else
                                {
                                    Thread.Sleep(serverConnectingPollTimems);
                                }
                            }
                            else
                            {
                                // waiting a poll message
                                if (lastMessageTimer.ElapsedMilliseconds >= serverConnectedTimeoutSecs * 1000)
                                {
                                    swDebugLogFile.Write("Server idle for too long",
                                        (ushort)EventType.EventDetail.Error);
                                    clientSocket.Dispose();
                                    clientSocket = null;
                                    serverConnectionState = ServerConnectionState.Disconnected;
                                }
                                else
                                {
                                    Thread.Sleep(serverConnectedPollTimems);
                                }
                            }
                        }
                        else
                        {
                            // A read can end mid-frame. bytesUsed carries the position across
                            // repeated NetProcessBytes calls, so each complete frame in this chunk
                            // is handled in order and any partial tail stays in bytesSoFar.
                            int nInputBytes = ns.Read(inBytes, 0, inBytes.Length);

                            int bytesUsed = 0;
                            string rxMessage;
                            while (NetProcessBytes(inBytes, nInputBytes, ref bytesUsed, out rxMessage))
                            {
                                // The callback runs on this loop's thread; while it runs, no more
                                // bytes are read and no timeout is checked.
                                _handleMessageFromServer(rxMessage);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    swDebugLogFile.Write("Server Rx", ex, (ushort)EventType.EventDetail.Error);
                    clientSocket.Dispose();
                    clientSocket = null;
                    serverConnectionState = ServerConnectionState.Disconnected;
                    Thread.Sleep(waitAfterTCPErrorms);
                }
            }

            swDebugLogFile.Write("Stopped waiting for rx from server", (ushort)EventType.EventDetail.Cls3);
        }

        /// <summary>
        /// Callers invoke this for each valid message, which pushes back the connected idle timeout
        /// in HandleServerReceive.
        /// </summary>
        public void GoodMessageReceived()
        {
            lastMessageTimer.Restart();
        }

        /// <summary>
        /// Scans inBytes from bytesUsed. It returns true with one message, leaving bytesUsed just
        /// past its '$', or returns false once the chunk is used up. Example: the chunk
        /// "AB,12345$CD" first returns "AB" (if the checksum matches) with bytesUsed 9; the next
        /// call stores "CD" and returns false, keeping it for the next read.
        /// </summary>
        private bool NetProcessBytes(byte[] inBytes, int inBytesLen, ref int bytesUsed, out string message)
        {
            while (bytesUsed < inBytesLen)
            {
                // In sync-wait mode every byte is discarded, printable or not, until a '$' (byte
                // 36, the terminator NetMessageEncode appends) resets the frame; the byte after it
                // starts a fresh frame.
                if (waitSync)
                {
                    // Discard characters until end of message
                    if (inBytes[bytesUsed] == 36)
                    {
                        waitSync = false;
                        nBytesSoFar = 0;
                    }

                    // else keep discarding
                }
                else
                {
                    // Check for wildly invalid character
                    if (inBytes[bytesUsed] < 32 || inBytes[bytesUsed] > 126)
                    {
                        // The offending byte is consumed here. The partial frame is discarded
                        // later, when the '$' ending it resets nBytesSoFar.
                        swDebugLogFile.Write("Invalid characters rx", (ushort)EventType.EventDetail.Cls1);
                        waitSync = true;
                        bytesUsed++;
                        continue;
                    }

                    if (inBytes[bytesUsed] == 36)
                    {
                        // End of message
                        int messageLen;
                        // A checksum failure does not enter sync-wait, because the '$' just seen
                        // already marks where the next frame begins.
                        if (!NetCheckCRC(bytesSoFar, nBytesSoFar, out messageLen))
                        {
                            swDebugLogFile.Write("Invalid CRC on rx message", (ushort)EventType.EventDetail.Cls1);
                            // The end of the bad frame is reached, so the next frame starts here
                            nBytesSoFar = 0;
                            bytesUsed++;
                            continue;
                        }

                        // The message excludes the trailing comma and five checksum digits.
                        message = Encoding.ASCII.GetString(bytesSoFar, 0, messageLen);
                        swDebugLogFile.Write(message, (ushort)EventType.EventDetail.Cls1);

                        nBytesSoFar = 0;
                        bytesUsed++;
                        return true;
                    }

                    // The length is checked before storing, so at most 10000 bytes are held. The
                    // rest of this chunk is skipped, and sync-wait resumes framing at the next '$'
                    // in later reads.
                    if (nBytesSoFar >= bytesSoFar.Length)
                    {
                        swDebugLogFile.Write("Rx message too long", (ushort)EventType.EventDetail.Cls1);
                        waitSync = true;
                        bytesUsed = inBytesLen;
                        message = "";
                        return false;
                    }

                    bytesSoFar[nBytesSoFar++] = inBytes[bytesUsed];
                }

                bytesUsed++;
            }

            message = "";
            return false;
        }

        /// <summary>
        /// Expects the frame body to end in a comma and five digits. Example: "HELLO,01234" has
        /// length 11, with a comma at index 5; the digits parse to 1234, which must equal the
        /// checksum of the first 5 bytes, and payloadLen becomes 5.
        /// </summary>
        private bool NetCheckCRC(byte[] messageBytes, int messageLen, out int payloadLen)
        {
            payloadLen = 0;
            // Message format is [message,TTTTT] ( 6 extra characters),
            if (messageLen < 6)
            {
                return false;
            }

            // Last comma
            if (messageBytes[messageLen - 6] != (byte)',')
            {
                return false;
            }

            // CRC string value
            if (!int.TryParse(Encoding.ASCII.GetString(messageBytes, messageLen - 5, 5),
                    NumberStyles.Integer,
                    CultureInfo.InvariantCulture, out int messageCRC))
            {
                return false;
            }

            // check calculated with tx value
            int rxCRC = CRCGen.MakeFcs(messageBytes, (uint)(messageLen - 6));
            if (messageCRC != rxCRC)
            {
                return false;
            }

            payloadLen = messageLen - 6;
            return true;
        }

        /// <summary>
        /// Returns at once. The flag is ignored if already Disconnected, and the actual send and
        /// close happen on a separate task.
        /// </summary>
        public void DoDisconnect(bool AppClosing)
        {
            Disconnecting = true;
            SendDisconnectCommand(AppClosing);
        }

        /// <summary>
        /// Acts only when fully connected with no earlier send failure; otherwise nothing is sent.
        /// On success, closing is requested through ServerDisconnect, and HandleServerReceive
        /// closes the socket on its next pass.
        /// </summary>
        private void SendDisconnectCommand(bool AppClosing)
        {
            Task.Run(() =>
            {
                try
                {
                    if (!txErrorOccurred && FullyConnected && clientSocket != null)
                    {
                        try
                        {
                            ServerWrite("DISCONNECT");
                            // The pause (default 500 ms) comes between sending DISCONNECT and
                            // requesting the close.
                            Thread.Sleep(disconnectMessageToServerDisconnectDelayms);
                            ServerDisconnect(AppClosing);
                        }
                        catch (Exception ex)
                        {
                            swDebugLogFile.Write("Server Tx", ex, (ushort)EventType.EventDetail.Error);
                            // Marking the failure makes the receive loop drop the socket and
                            // blocks later sends until the next connect.
                            txErrorOccurred = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    swDebugLogFile.Write("Unhandled Exception in Send disconnect command", ex,
                        (ushort)(EventType.EventDetail.Terminating | EventType.EventDetail.UnHandledException));
                }
            });
        }

        /// <summary>
        /// Sends without waiting. The connection checks run when the task runs, failures are only
        /// logged, and two calls made close together are not guaranteed to be sent in call order.
        /// </summary>
        public void SendMiscCommand(string CmdString)
        {
            Task.Run(() =>
            {
                try
                {
                    if (!txErrorOccurred && FullyConnected && clientSocket != null)
                    {
                        try
                        {
                            ServerWrite(CmdString);
                        }
                        catch (Exception ex)
                        {
                            swDebugLogFile.Write("Server Tx", ex, (ushort)EventType.EventDetail.Error);
                            txErrorOccurred = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    swDebugLogFile.Write("Unhandled Exception in Send commmand", ex,
                        (ushort)(EventType.EventDetail.Terminating | EventType.EventDetail.UnHandledException));
                }
            });
        }

        /// <summary>
        /// Only raises the close request; the socket is closed by HandleServerReceive. The callback
        /// is skipped when the application is closing.
        /// </summary>
        public void ServerDisconnect(bool AppClosing)
        {
            swDebugLogFile.Write("Disconnect requested", (ushort)EventType.EventDetail.Cls3);
            closeRequested = true;
            if (!AppClosing)
            {
                _invokeServerDisconnected();
            }
        }

        /// <summary>
        /// Runs the restart callback, then records the current server in PreviousHosts, which may
        /// save the settings.
        /// </summary>
        public void ServerConnectAccepted()
        {
            swDebugLogFile.Write("Connection Accepted Message received", (ushort)EventType.EventDetail.Cls3);
            _restartGetModuleInfos();
            AddGoodHost();
        }

        /// <summary>
        /// Repeated configuration messages are ignored, so the log entry and the switch to the
        /// connected idle timeout happen once per connection.
        /// </summary>
        public void ServerConnectComplete()
        {
            if (!ConnectCompleted)
            {
                swDebugLogFile.Write("Configuration Message received", (ushort)EventType.EventDetail.Cls3);
                ConnectCompleted = true;
            }
        }

        public DisconnectReason disconnectReason = DisconnectReason.None;

        public bool Disconnected
        {
            get { return serverConnectionState == ServerConnectionState.Disconnected; }
        }

        public bool WaitingForBroadcast
        {
            get { return serverConnectionState == ServerConnectionState.WaitingForServerBroadcast; }
        }

        public bool Connecting
        {
            get { return serverConnectionState == ServerConnectionState.Connecting; }
        }

        public bool Connected
        {
            get { return serverConnectionState == ServerConnectionState.Connected; }
        }

        /// <summary>
        /// True only once the configuration message has arrived and no close is pending; both send
        /// paths require it.
        /// </summary>
        public bool FullyConnected
        {
            get
            {
                return serverConnectionState == ServerConnectionState.Connected && !closeRequested && ConnectCompleted;
            }
        }

        /// <summary>
        /// Disconnected with connecting disabled means the loop will stay idle until AllowConnect
        /// is set again.
        /// </summary>
        public bool PermanentlyDisconnected
        {
            get { return serverConnectionState == ServerConnectionState.Disconnected && !AllowConnect; }
        }

        public string ServerUseAddress
        {
            get { return _serverUseAddress; }
        }

        /// <summary>
        /// These setters change only the in-memory settings. The loop reads them the next time it
        /// binds, connects or chooses a mode.
        /// </summary>
        public int BroadcastPort
        {
            get { return _networkSettings._broadcastPort; }
            set { _networkSettings._broadcastPort = value; }
        }

        public int ConnectionPort
        {
            get { return _networkSettings._connectionPort; }
            set { _networkSettings._connectionPort = value; }
        }

        public bool SpecifyServerAddress
        {
            get { return  _networkSettings._specifyServerAddress; }
            set { _networkSettings._specifyServerAddress = value; }
        }

        public string SpecifiedServerAddress
        {
            get { return _networkSettings._specifiedServerAddress; }
            set { _networkSettings._specifiedServerAddress = value; }
        }

        public string NetworkUserName
        {
            get { return _networkSettings._networkUserName; }
            set { _networkSettings._networkUserName = value; }
        }

        public string NetworkPasswordHash
        {
            get { return  _networkSettings._networkPasswordHash; }
            set { _networkSettings._networkPasswordHash = value; }
        }

        /// <summary>
        /// Uses Uri.CheckHostName to classify the text. DNS names and IPv4 addresses pass, Basic
        /// and Unknown results fail, and IPv6 passes only when allowIPv6Addresses is set.
        /// </summary>
        public bool AllowThisAddress(string address)
        {
            UriHostNameType hostType = Uri.CheckHostName(address);
            if (hostType == UriHostNameType.Basic || hostType == UriHostNameType.Unknown)
            {
                return false;
            }

            if (hostType == UriHostNameType.IPv6 && !allowIPv6Addresses)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks PreviousHosts, tracking the highest "BTD200-n" number seen. The first entry
        /// matching the current mode and ports is updated in place and saved only if something
        /// changed. With no match, a new entry is named from the larger of that number and the list
        /// count, plus one. For example, names "BTD200-2" and "Office" give "BTD200-3", while "A",
        /// "B", "C" give "BTD200-4".
        /// </summary>
        private void AddGoodHost()
        {
            int maxGoodHost = 0;
            foreach (XMLClientSettings.GoodHost goodHost in PreviousHosts)
            {
                // The prefix test is case-insensitive, so "btd200-7" counts as 7; names whose
                // remainder does not parse are ignored.
                if (goodHost.Name.ToUpper().StartsWith("BTD200-") &&
                    int.TryParse(goodHost.Name.Substring("BTD200-".Length), NumberStyles.Integer,
                        CultureInfo.InvariantCulture, out int hostNo) && hostNo > maxGoodHost)
                {
                    maxGoodHost = hostNo;
                }

                // A broadcast-mode entry matches only while the current settings are also in
                // broadcast mode with both ports equal.
                if (!goodHost.SpecifyServerAddress)
                {
                    if (goodHost.SpecifyServerAddress != _networkSettings._specifyServerAddress ||
                        goodHost.BroadcastPort != _networkSettings._broadcastPort ||
                        goodHost.ConnectionPort != _networkSettings._connectionPort)
                    {
                        continue;
                    }

                    if (goodHost.UserName == _networkSettings._networkUserName &&
                        goodHost.PasswordHash == _networkSettings._networkPasswordHash &&
                        goodHost.SpecifiedServerAddress == _serverUseAddress)
                    {
                        return;
                    }

                    // Storing the discovered address here is what makes GetServerBroadcast later
                    // follow only that server.
                    goodHost.SpecifiedServerAddress = _serverUseAddress;
                    goodHost.UserName = _networkSettings._networkUserName;
                    goodHost.PasswordHash = _networkSettings._networkPasswordHash;
                    WriteXMLNetworkSettings();
                    return;
                }

                // A fixed-address entry matches on connection port and address; the broadcast port
                // is not compared, since the fixed-address path never uses it.
                if (goodHost.SpecifyServerAddress != _networkSettings._specifyServerAddress ||
                    goodHost.ConnectionPort != _networkSettings._connectionPort ||
                    goodHost.SpecifiedServerAddress != _networkSettings._specifiedServerAddress)
                {
                    continue;
                }

                if (goodHost.UserName == _networkSettings._networkUserName &&
                    goodHost.PasswordHash == _networkSettings._networkPasswordHash)
                {
                    return;
                }

                goodHost.UserName = _networkSettings._networkUserName;
                goodHost.PasswordHash = _networkSettings._networkPasswordHash;
                WriteXMLNetworkSettings();
                return;
            }

            // The count acts as a floor, so entries without numbered names still push the new
            // number up.
            if (maxGoodHost < PreviousHosts.Count)
            {
                maxGoodHost = PreviousHosts.Count;
            }

            PreviousHosts.Add(new XMLClientSettings.GoodHost("BTD200-" + (maxGoodHost + 1).ToString(CultureInfo.InvariantCulture),
                    _networkSettings._broadcastPort, _networkSettings._connectionPort, _networkSettings._specifyServerAddress,
                    _serverUseAddress, _networkSettings._networkUserName, _networkSettings._networkPasswordHash));

            WriteXMLNetworkSettings();
        }

        /// <summary>
        /// Applies the same matching rules as AddGoodHost and returns the first matching entry's
        /// name, or an empty string when none matches.
        /// </summary>
        public string HostNameFromParameters(bool specifyServerAddress, int broadcastPort, int connectionPort,
            string specifiedServerAddress)
        {
            foreach (XMLClientSettings.GoodHost goodHost in PreviousHosts)
            {
                if (!goodHost.SpecifyServerAddress)
                {
                    if (goodHost.SpecifyServerAddress == specifyServerAddress &&
                        goodHost.BroadcastPort == broadcastPort &&
                        goodHost.ConnectionPort == connectionPort)
                    {
                        return goodHost.Name;
                    }

                    continue;
                }

                if (goodHost.SpecifyServerAddress != specifyServerAddress ||
                    goodHost.ConnectionPort != connectionPort ||
                    goodHost.SpecifiedServerAddress != specifiedServerAddress)
                {
                    continue;
                }

                return goodHost.Name;
            }

            return "";
        }

        /// <summary>
        /// An index outside the list throws before anything is saved.
        /// </summary>
        public void PreviousHostsRemove(int index)
        {
            PreviousHosts.RemoveAt(index);
            WriteXMLNetworkSettings();
        }

        public void PreviousHostsRename(int index, string newName)
        {
            PreviousHosts[index].Name = newName;
            WriteXMLNetworkSettings();
        }

        /// <summary>
        /// Encodes the message, logs the masked text when one is given, and writes under the write
        /// lock. The 200 ms write timeout makes a stalled server throw, which the callers turn into
        /// txErrorOccurred or, in ConnectToServer, a failed connect.
        /// </summary>
        private void ServerWrite(string messageString, string logString = null)
        {
            var messageBytes = NetMessageEncode(messageString);
            NetworkStream ns = clientSocket.GetStream();
            ns.WriteTimeout = 200;
            swDebugLogFile.Write("Server Tx: " + (logString ?? messageString), (ushort)EventType.EventDetail.Cls2);
            // Commands are sent from their own tasks, so one message is written whole before the next.
            lock (serverWriteLock)
            {
                ns.Write(messageBytes, 0, messageBytes.Length);
                ns.Flush();
            }
        }

        /// <summary>
        /// Appends ",DDDDD$" to the text, with the checksum zero-padded to five digits; for
        /// example, "DISCONNECT" becomes "DISCONNECT,nnnnn$". ASCII encoding turns non-ASCII
        /// characters into '?', and both the checksum and the sent bytes use those same bytes.
        /// </summary>
        public static byte[] NetMessageEncode(string messageString)
        {
            byte[] messageBytes = Encoding.ASCII.GetBytes(messageString);
            int crcVal = CRCGen.MakeFcs(messageBytes, (uint)messageBytes.Length);
            messageString += "," + crcVal.ToString("00000", CultureInfo.InvariantCulture) + "$";
            return Encoding.ASCII.GetBytes(messageString);
        }

        /// <summary>
        /// Performs plain ASCII conversion only, with none of the framing or checksum checks that
        /// NetProcessBytes applies.
        /// </summary>
        public static string NetMessageDecode(byte[] messageBytes)
        {
            return Encoding.ASCII.GetString(messageBytes);
        }
    }
}
