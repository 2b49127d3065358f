using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Data.SQLite;

namespace CyviNo
{
    /// <summary>
    /// Old client settings from the LW Client Config file (XML)
    /// </summary>
    class XMLClientSettingsOld
    {
        /// <summary>
        /// Configuration file path
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="XMLFilePath">Path of the XML configuration file</param>
        public XMLClientSettingsOld(string XMLFilePath)
        {
            // Set the configuration file path
            this.FilePath = XMLFilePath;
        }

        /// <summary>
        /// Reads the configuration file into the given client configuration
        /// </summary>
        public void Read(ref BRATEVEL.XMLClientSettings.ClientUserSettings clientConfiguration)
        {
            // Check file exists
            if (File.Exists(this.FilePath) == true)
            {
                // Create a new XML document that hold the config file
                XmlDocument xmlDocument = new XmlDocument();
                // Malformed XML throws here and nothing in this method catches it. A missing file
                // skips loading entirely and leaves every field of the configuration as it was.
                xmlDocument.Load(this.FilePath);

                // Read all the entries from the XML file
                int i = 0;
                // Any extra nodes after the fourteenth are ignored. A shorter file leaves the
                // remaining fields unchanged.
                string Text;
                // Fields are matched by position among the root's child nodes, never by element
                // name. Any child node, including an XML comment, counts as a field, so reordering
                // or inserting nodes shifts every later value.
                foreach (XmlNode xmlnode in xmlDocument.DocumentElement.ChildNodes)
                {
                    // Get the text item
                    Text = xmlnode.InnerText;

                    // Check which value this is
                    if (i == 0)
                    {
                        // bool.Parse accepts "true" or "false" in any case and throws
                        // FormatException otherwise. Fields assigned before a failing entry stay
                        // assigned.
                        clientConfiguration.AutoAdministratorEnabled = bool.Parse(Text);
                    }
                    else if (i == 1)
                    {
                        // The language is stored exactly as written, with no check.
                        clientConfiguration.Language = Text;
                    }
                    else if (i == 2)
                    {
                        clientConfiguration.LocalWarningEnabled = bool.Parse(Text);
                    }
                    else if (i == 3)
                    {
                        // Invariant culture keeps parsing independent of the user's regional
                        // number format.
                        clientConfiguration.LocalWarningSoundIndex = int.Parse(Text, CultureInfo.InvariantCulture);
                    }
                    else if (i == 4)
                    {
                        clientConfiguration.LocalWarningSnoozeTime = int.Parse(Text, CultureInfo.InvariantCulture);
                    }
                    else if (i == 5)
                    {
                        clientConfiguration.LocalAlertEnabled = bool.Parse(Text);
                    }
                    else if (i == 6)
                    {
                        clientConfiguration.LocalAlertSoundIndex = int.Parse(Text, CultureInfo.InvariantCulture);
                    }
                    else if (i == 7)
                    {
                        clientConfiguration.LocalAlertSnoozeTime = int.Parse(Text, CultureInfo.InvariantCulture);
                    }
                    else if (i == 8)
                    {
                        clientConfiguration.JumpToFrontEnabled = bool.Parse(Text);
                    }
                    else if (i == 9)
                    {
                        // Unused value, parsed but not stored
                        int.Parse(Text, CultureInfo.InvariantCulture);
                    }
                    else if (i == 10)
                    {
                        clientConfiguration.FlashDisplayTime = int.Parse(Text, CultureInfo.InvariantCulture);
                    }
                    else if (i == 11)
                    {
                        clientConfiguration.DistanceUnitIndex = int.Parse(Text, CultureInfo.InvariantCulture);
                    }
                    else if (i == 12)
                    {
                        clientConfiguration.AutoStartEnabled = bool.Parse(Text);
                    }
                    else if (i == 13)
                    {
                        clientConfiguration.AutoStartMinimised = bool.Parse(Text);
                    }
                    else
                    {
                        // Unexpected value
                    }

                    // Next field
                    i++;
                }
            }
        }
    }
}
