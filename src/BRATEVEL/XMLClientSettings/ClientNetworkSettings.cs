/*
 * Holds a client's network settings as one value: broadcast and connection ports, an optional
 * fixed server address with its flag, and the network user name with a password hash, all set at
 * once by the constructor.
 */
using System.Management;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;

namespace BRATEVEL.XMLClientSettings
{
    /// <summary>
    /// Being a struct, each assignment or argument pass copies all six fields.
    /// </summary>
    public struct ClientNetworkSettings
    {
        public int _broadcastPort;
        public int _connectionPort;

        public bool _specifyServerAddress;
        public string _specifiedServerAddress;

        public string _networkUserName;
        public string _networkPasswordHash;

        public ClientNetworkSettings(int broadcastPort, int connectionPort, bool specifyServerAddress, string specifiedServerAddress, 
            string networkUserName, string networkPasswordHash)
        { 
            _broadcastPort = broadcastPort;
            _connectionPort = connectionPort;

            _specifyServerAddress = specifyServerAddress;
            _specifiedServerAddress = specifiedServerAddress; 
 
            _networkUserName = networkUserName;
            _networkPasswordHash = networkPasswordHash; 
        }
    }
}
