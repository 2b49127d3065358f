using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Data.SQLite;


namespace BRATEVEL.XMLClientSettings
{
    /// <summary>
    /// A class to hold the discovery settings for a single good host.
    /// </summary>
    public class GoodHost
    {
        /// <summary>
        /// Host name.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// IP port used for host discovery (i.e. broadcast for host to reply).
        /// </summary>
        public int BroadcastPort { get; set; }

        /// <summary>
        /// IP port used for communication with server (i.e. once discovered).
        /// </summary>
        public int ConnectionPort { get; set; }

        /// <summary>
        /// If true use the specified server address, otherwise try and broadcast.
        /// </summary>
        public bool SpecifyServerAddress { get; set; }

        /// <summary>
        /// The IP address of the server.
        /// </summary>
        public string SpecifiedServerAddress { get; set; }

        /// <summary>
        /// Login user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Login password hash.
        /// </summary>
        public string PasswordHash { get; set; }



        /// <summary>
        /// Default constructor, required for XML serialisation.
        /// </summary>
        public GoodHost()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public GoodHost(string name, int broadcastPort, int connectionPort, bool specifyServerAddress, string specifiedServerAddress, string userName, string passwordHash)
        {
            // A null name overrides the empty-string default. A default-constructed instance has
            // null for every string property except Name.
            this.Name = name;
            this.SpecifyServerAddress = specifyServerAddress;
            // Neither port is range-checked here, so any int is stored, including values outside 0
            // to 65535.
            this.BroadcastPort = broadcastPort;
            this.ConnectionPort = connectionPort;
            // The address is stored even when SpecifyServerAddress is false. The property summary
            // says it is used only when that flag is true.
            this.SpecifiedServerAddress = specifiedServerAddress;
            this.UserName = userName;
            this.PasswordHash = passwordHash;
        }
    }
}
