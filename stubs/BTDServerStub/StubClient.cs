// STAND-IN (stubs/ only, not part of the product): one TCP connection of the stand-in server. It
// splits the received bytes into frames "payload,CCCCC$", checks each with the project's
// BratevelCRC (as LWServer.NetCheckCRC does) and sends frames built by LWServer.NetMessageEncode.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using BRATEVEL.BTD.Common;
using BRATEVEL.BTD.Server;

namespace BTDServerStub
{
    internal class StubClient
    {
        private static readonly BratevelCRC Crc = new BratevelCRC();

        private readonly TcpClient _tcpClient;
        private readonly NetworkStream _stream;
        private readonly StubServer _server;
        private readonly object _sendLock = new object();

        public StubClient(TcpClient tcpClient, StubServer server)
        {
            _tcpClient = tcpClient;
            _stream = tcpClient.GetStream();
            _stream.WriteTimeout = 2000;
            _server = server;
            Name = tcpClient.Client.RemoteEndPoint.ToString();
        }

        public string Name { get; private set; }

        /// <summary>
        /// Set once the login was accepted; only then does the client get the detector's frames.
        /// </summary>
        public bool Accepted { get; set; }

        /// <summary>
        /// Reads frames until the peer closes, then tells the server.
        /// </summary>
        public void Run()
        {
            var frame = new List<byte>();
            var buffer = new byte[4096];
            try
            {
                int count;
                while ((count = _stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (buffer[i] != (byte)'$')
                        {
                            frame.Add(buffer[i]);
                            continue;
                        }

                        string message;
                        if (CheckFrame(frame.ToArray(), out message))
                        {
                            _server.HandleMessage(this, message);
                        }
                        else
                        {
                            Program.Log(Name + " bad frame");
                        }

                        frame.Clear();
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }

            _server.ClientClosed(this);
            Close();
        }

        private static bool CheckFrame(byte[] bytes, out string message)
        {
            message = null;
            int crc;
            if (bytes.Length < 6 || bytes[bytes.Length - 6] != (byte)',' ||
                !int.TryParse(Encoding.ASCII.GetString(bytes, bytes.Length - 5, 5), NumberStyles.None,
                    CultureInfo.InvariantCulture, out crc) ||
                crc != Crc.MakeFcs(bytes, (uint)(bytes.Length - 6)))
            {
                return false;
            }

            message = Encoding.ASCII.GetString(bytes, 0, bytes.Length - 6);
            return true;
        }

        public void Send(string message)
        {
            byte[] bytes = LWServer.NetMessageEncode(message);
            try
            {
                lock (_sendLock)
                {
                    _stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                Close();
            }
        }

        public void Close()
        {
            _tcpClient.Close();
        }
    }
}
