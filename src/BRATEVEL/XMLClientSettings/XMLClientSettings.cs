/*
 * Saves the client's user settings, network settings and previously used hosts to an indented XML
 * file in a given folder, and loads them back. Write emits a root element with a FileVersion
 * attribute, followed by UserSettings, Network and PreviousHosts sections in a fixed order. Read
 * writes the passed-in values if the file is missing. Otherwise it reads the version, validates
 * the whole file against a schema built in memory by the generateXMLSchema methods, and copies the
 * values into the caller's objects. Password hashes are XORed with a key derived from the C drive
 * volume serial number on the way out and on the way back, so they only decode to the original
 * bytes where the same key is derived. Element names and order must stay identical across Write,
 * the schema builders and the Read methods, because the schema uses ordered sequences.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using System;
using System.Management;

namespace BRATEVEL.XMLClientSettings
{
    /// <summary>
    /// Holds only the target folder and rebuilds the file path on every call, so one instance can
    /// serve repeated reads and writes.
    /// </summary>
    class XMLClientSettings
    {
        /// <summary>
        /// Shared by all instances and built from the running application's product name; for a
        /// product named "App" this gives "App Settings.xml", so renaming the product changes which
        /// file is read and written.
        /// </summary>
        public static string ClientXMLFileName { get; private set; } = Application.ProductName + " Settings.xml";
        /// <summary>
        /// Set once by the constructor and combined with ClientXMLFileName each time the path is
        /// needed.
        /// </summary>
        string _xMLFileFolderPath;

        /// <summary>
        /// Namespace of the root element and the generated schema's targetNamespace;
        /// ReadSettingsXMLFileVersion rejects any root element that is not in it.
        /// </summary>
        const string bratevelNameSpace = "http://www.bratevel.com/CyviNoSettings";

        // Node and Attribute names
        const string rootNodeName = "CyviNoSettings";

        // Schema type prefix 
        const string schemaTypePrefix = "xs";
        /// <summary>
        /// Bound to the xs prefix when the schema is generated; the "xs:" type names written by the
        /// WriteSimpleElementSchema overloads only resolve because of that binding.
        /// </summary>
        const string schemaNameSpace = "http://www.w3.org/2001/XMLSchema";

        public XMLClientSettings(string xMLFileFolderPath)
        {
            this._xMLFileFolderPath = xMLFileFolderPath;
        }

        /// <summary>
        /// Static so callers can locate the settings file without creating an instance.
        /// </summary>
        public static string XMLFilePath(string xMLFileFolderPath)
        {
            return Path.Combine(xMLFileFolderPath, ClientXMLFileName);
        }

        public void Write(ClientUserSettings clientUserSettings, ClientNetworkSettings networkSettings, List<GoodHost> previousHosts)
        {
            // Must equal the only value that FileVersionType allows in the schema and must map to
            // a case in Read's switch; changing it here alone makes every newly written file fail
            // validation on the next read.
            string fileVersion = "1.0";
            string settingsFilePathName = XMLFilePath(_xMLFileFolderPath);
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = ("  ");

            // Creating the writer on a path replaces any existing file, so the previous settings
            // are gone as soon as this runs; disposing the writer flushes and closes the file.
            using (XmlWriter writer = XmlWriter.Create(settingsFilePathName, writerSettings))
            {
                writer.WriteStartElement(rootNodeName, bratevelNameSpace);
                writer.WriteAttributeString("FileVersion", fileVersion);
                // Set this to prevent prefix number being added this element and it's children
                writer.WriteAttributeString("xmlns", bratevelNameSpace);

                // Sections go out in the same order as the root sequence declared in
                // generateXMLSchemaWrite; reordering them makes the file fail validation.
                WriteUserSettings(writer, clientUserSettings);
                WriteNetworkParams(writer, networkSettings);
                WritePreviousHosts(writer, previousHosts);

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Element order here must match generateXMLSchemaWriteUserSettings. XmlConvert writes
        /// booleans as "true" or "false" and integers in invariant form, which is what xs:boolean,
        /// xs:integer and the XmlConvert readers in ReadUserSettingsXMLVersion1 accept.
        /// </summary>
        public void WriteUserSettings(XmlWriter writer, ClientUserSettings userSettings)
        {
            writer.WriteStartElement("UserSettings");
            writer.WriteElementString("AutoAdministratorEnabled", XmlConvert.ToString(userSettings.AutoAdministratorEnabled));
            // The stored hash must be valid base64, because LocalHashEncrypt decodes it first;
            // otherwise a FormatException aborts the write partway through the file.
            writer.WriteElementString("AdminPasswordHash", LocalHashEncrypt(userSettings.AdminPasswordHash));
            writer.WriteElementString("Language", userSettings.Language);

            writer.WriteElementString("LocalWarningEnabled", XmlConvert.ToString(userSettings.LocalWarningEnabled));
            writer.WriteElementString("LocalWarningSoundIndex", XmlConvert.ToString(userSettings.LocalWarningSoundIndex));
            writer.WriteElementString("LocalWarningSnoozeTime", XmlConvert.ToString(userSettings.LocalWarningSnoozeTime));
            writer.WriteElementString("LocalAlertEnabled", XmlConvert.ToString(userSettings.LocalAlertEnabled));
            writer.WriteElementString("LocalAlertSoundIndex", XmlConvert.ToString(userSettings.LocalAlertSoundIndex));
            writer.WriteElementString("LocalAlertSnoozeTime", XmlConvert.ToString(userSettings.LocalAlertSnoozeTime));
            writer.WriteElementString("JumpToFrontEnabled", XmlConvert.ToString(userSettings.JumpToFrontEnabled));
            writer.WriteElementString("FlashDisplayTime", XmlConvert.ToString(userSettings.FlashDisplayTime));
            writer.WriteElementString("DistanceUnitIndex", XmlConvert.ToString(userSettings.DistanceUnitIndex));
            writer.WriteElementString("AutoStartEnabled", XmlConvert.ToString(userSettings.AutoStartEnabled));
            writer.WriteElementString("AutoStartMinimised", XmlConvert.ToString(userSettings.AutoStartMinimised));
            // The schema declares these last three with minOccurs 0, so older files without them
            // still validate, but Write always emits them.
            writer.WriteElementString("DownloadMaps", XmlConvert.ToString(userSettings.DownloadMaps));
            writer.WriteElementString("MapLanguageCode", userSettings.MapLanguageCode);
            writer.WriteElementString("MapType", userSettings.MapType);

            writer.WriteEndElement();
        }
        /// <summary>
        /// Reads the settings' fields directly and writes them in the order declared by
        /// generateXMLSchemaWriteNetworkParams.
        /// </summary>
        public void WriteNetworkParams(XmlWriter writer, ClientNetworkSettings networkSettings)
        {
            writer.WriteStartElement("Network");

            writer.WriteElementString("BroadcastPort", XmlConvert.ToString(networkSettings._broadcastPort));
            writer.WriteElementString("ConnectionPort", XmlConvert.ToString(networkSettings._connectionPort));
            writer.WriteElementString("SpecifyServerAddress", XmlConvert.ToString(networkSettings._specifyServerAddress));
            writer.WriteElementString("SpecifiedServerAddress", networkSettings._specifiedServerAddress);
            writer.WriteElementString("NetworkUserName", networkSettings._networkUserName);
            writer.WriteElementString("NetworkPasswordHash", LocalHashEncrypt(networkSettings._networkPasswordHash));

            writer.WriteEndElement();
        }
        /// <summary>
        /// An empty list produces an empty PreviousHosts element, which validates because Host has
        /// minOccurs 0; each host's password hash goes through the same machine-keyed XOR as the
        /// other hashes.
        /// </summary>
        void WritePreviousHosts(XmlWriter writer, List<GoodHost> previousHosts)
        {
            writer.WriteStartElement("PreviousHosts");

            foreach(GoodHost host in previousHosts)
            {
                writer.WriteStartElement("Host");
                writer.WriteElementString("Name", host.Name);
                writer.WriteElementString("BroadcastPort", XmlConvert.ToString(host.BroadcastPort));
                writer.WriteElementString("ConnectionPort", XmlConvert.ToString(host.ConnectionPort));
                writer.WriteElementString("SpecifyServerAddress", XmlConvert.ToString(host.SpecifyServerAddress));
                writer.WriteElementString("SpecifiedServerAddress", host.SpecifiedServerAddress);
                writer.WriteElementString("UserName", host.UserName);
                writer.WriteElementString("PasswordHash", LocalHashEncrypt(host.PasswordHash));
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// On a missing file, the passed-in values (normally defaults) are written unchanged and
        /// xMLFileMissing is set to true, so the caller knows nothing was loaded. Otherwise the
        /// caller's settings are overwritten from the file, and hosts are appended to previousHosts
        /// without clearing it first.
        /// </summary>
        public void Read(ref ClientUserSettings userSettings, ref ClientNetworkSettings networkSettings, List<GoodHost> previousHosts, out bool xMLFileMissing)
        {
            string settingsFilePathName = XMLFilePath(_xMLFileFolderPath);

            // Check exists first
            if (File.Exists(settingsFilePathName) == false)
            {
                // This is the first time running

                // Write first time run parameters
                Write(userSettings, networkSettings, previousHosts);

                xMLFileMissing = true;
                return;
            }

            //read out the xml version first
            xMLFileMissing = false;
            // The version text is parsed with invariant culture so "1.0" reads as 1.0 whatever the
            // user's decimal separator is.
            double version;
            if (!Double.TryParse(
                ReadSettingsXMLFileVersion(settingsFilePathName),
                NumberStyles.AllowLeadingWhite
                | NumberStyles.AllowTrailingWhite
                | NumberStyles.AllowLeadingSign
                | NumberStyles.AllowDecimalPoint
                | NumberStyles.AllowThousands
                | NumberStyles.AllowExponent,
                CultureInfo.InvariantCulture, out version))
            {
                // Reached for non-numeric text such as "abc"; the parameter name points the caller
                // at the FileVersion attribute.
                throw new ArgumentException("Client settings invalid value", "FileVersion");
            }
            // The cast truncates: "1.0" gives 1 and takes case 1, while "2.0" lands in default. A
            // value like "1.5" also reaches case 1, but schema validation rejects it there,
            // because FileVersionType allows only "1.0".
            switch ((int)version)
            {
                case 1:
                    ReadSettingsXMLVersion1(settingsFilePathName, ref userSettings, ref networkSettings, ref previousHosts);
                    break;
                default:
                    throw new ArgumentException("Client settings invalid value", "FileVersion");
            }

            
        }

        /// <summary>
        /// Loads the document without validation only to check the root and read its FileVersion
        /// attribute, so Read parses the file twice; malformed XML makes Load throw XmlException
        /// here.
        /// </summary>
        public string ReadSettingsXMLFileVersion(string filePath)
        {
            //open the file, read out the root node name
            XmlDocument doc = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(filePath))
            {
                doc.Load(reader);
            }
            // Name is the qualified name, so a root element written with a prefix fails this check
            // even when its namespace is correct.
            if (doc.DocumentElement.Name != rootNodeName)
            {
                throw new ArgumentException("Client settings invalid value", rootNodeName);
            }

            if (doc.DocumentElement.NamespaceURI != bratevelNameSpace)
            {
                throw new ArgumentException("Client settings invalid value", "CyviNoSettings Name Space");
            }
            // The attribute is looked up unqualified, matching how Write adds it with no
            // namespace.
            XmlAttribute fileVerAttr = doc.DocumentElement.GetAttributeNode("FileVersion");
            if (fileVerAttr == null)
            { 
                throw new ArgumentException("Client settings invalid value", "FileVersion");
            }
            return fileVerAttr.InnerText;
        }

        /// <summary>
        /// Validation runs during Load, and the handler throws on the first warning or error, so an
        /// invalid file aborts before any value is copied into the caller's settings.
        /// </summary>
        public void ReadSettingsXMLVersion1(string filePath, ref ClientUserSettings userSettings, ref ClientNetworkSettings networkSettings, ref List<GoodHost> previousHosts)
        {
            //Get the schema
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            XmlSchema schema;
            try
            {
                schema = GetSchema();
            }
            catch (Exception e)
            {
                // Wraps any failure while building the schema and keeps the cause as the
                // InnerException.
                throw new Exception("Error getting settings schema:", e);
            }
            readerSettings.Schemas.Add(schema);
            readerSettings.ValidationEventHandler += settings_ValidationEventHandler;
            // Without this flag, warnings never reach the handler. Because the handler treats
            // warnings as fatal, a file whose elements have no matching schema declaration is
            // rejected instead of passing unvalidated.
            readerSettings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            readerSettings.ValidationType = ValidationType.Schema;

            // Now try to read and validate the settings xml file against the schema
            XmlDocument doc = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(filePath, readerSettings))
            {
                doc.Load(reader);
            }

            // After validation, every required section and element is known to exist, so the
            // indexers below return non-null nodes for them; each indexer returns the first child
            // with that name.
            XmlNode rootNode = doc.DocumentElement;

            ReadUserSettingsXMLVersion1(rootNode["UserSettings"], ref userSettings);
            ReadNetworkParamsXMLVersion1(rootNode["Network"], ref networkSettings);
            ReadPreviousHostsXMLVersion1(rootNode["PreviousHosts"], ref previousHosts);
        }
        /// <summary>
        /// The first fourteen elements are required by the schema and read without checks. The last
        /// three are optional and null-checked, so when one is missing the caller's existing value
        /// is kept.
        /// </summary>
        void ReadUserSettingsXMLVersion1(XmlNode userSettingsNode, ref ClientUserSettings userSettings)
        {
            // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", the same lexical forms as
            // xs:boolean.
            userSettings.AutoAdministratorEnabled = XmlConvert.ToBoolean(userSettingsNode["AutoAdministratorEnabled"].InnerText);
            userSettings.AdminPasswordHash = LocalHashDecrypt(userSettingsNode["AdminPasswordHash"].InnerText);
            userSettings.Language = userSettingsNode["Language"].InnerText;
            userSettings.LocalWarningEnabled = XmlConvert.ToBoolean(userSettingsNode["LocalWarningEnabled"].InnerText);
            // xs:integer has no range limit, so a value such as 3000000000 passes validation but
            // makes XmlConvert.ToInt32 throw OverflowException.
            userSettings.LocalWarningSoundIndex = XmlConvert.ToInt32(userSettingsNode["LocalWarningSoundIndex"].InnerText);
            userSettings.LocalWarningSnoozeTime = XmlConvert.ToInt32(userSettingsNode["LocalWarningSnoozeTime"].InnerText);
            userSettings.LocalAlertEnabled = XmlConvert.ToBoolean(userSettingsNode["LocalAlertEnabled"].InnerText);
            userSettings.LocalAlertSoundIndex = XmlConvert.ToInt32(userSettingsNode["LocalAlertSoundIndex"].InnerText);
            userSettings.LocalAlertSnoozeTime = XmlConvert.ToInt32(userSettingsNode["LocalAlertSnoozeTime"].InnerText);
            userSettings.JumpToFrontEnabled = XmlConvert.ToBoolean(userSettingsNode["JumpToFrontEnabled"].InnerText);
            userSettings.FlashDisplayTime = XmlConvert.ToInt32(userSettingsNode["FlashDisplayTime"].InnerText);
            userSettings.DistanceUnitIndex = XmlConvert.ToInt32(userSettingsNode["DistanceUnitIndex"].InnerText);
            userSettings.AutoStartEnabled = XmlConvert.ToBoolean(userSettingsNode["AutoStartEnabled"].InnerText);
            userSettings.AutoStartMinimised = XmlConvert.ToBoolean(userSettingsNode["AutoStartMinimised"].InnerText);

            // Absent in files written before these fields existed; the schema lets them be
            // missing.
            if (userSettingsNode["DownloadMaps"] != null)
            {
                userSettings.DownloadMaps = XmlConvert.ToBoolean(userSettingsNode["DownloadMaps"].InnerText);
            }
            if(userSettingsNode["MapLanguageCode"] != null)
            {
                userSettings.MapLanguageCode = userSettingsNode["MapLanguageCode"].InnerText;
            }
            if (userSettingsNode["MapType"] != null)
            {
                userSettings.MapType = userSettingsNode["MapType"].InnerText;
            }
        }
        /// <summary>
        /// Network is a required section in the schema, so its six children are read without null
        /// checks, and the password hash is decoded with the same XOR as when it was written.
        /// </summary>
        void ReadNetworkParamsXMLVersion1(XmlNode networkNode, ref ClientNetworkSettings networkSettings)
        {
            networkSettings._broadcastPort = XmlConvert.ToInt32(networkNode["BroadcastPort"].InnerText);
            networkSettings._connectionPort = XmlConvert.ToInt32(networkNode["ConnectionPort"].InnerText);
            networkSettings._specifyServerAddress = XmlConvert.ToBoolean(networkNode["SpecifyServerAddress"].InnerText);
            networkSettings._specifiedServerAddress = networkNode["SpecifiedServerAddress"].InnerText;
            networkSettings._networkUserName = networkNode["NetworkUserName"].InnerText;
            networkSettings._networkPasswordHash = LocalHashDecrypt(networkNode["NetworkPasswordHash"].InnerText);
        }
        /// <summary>
        /// Hosts are appended to the caller's list in document order; nothing is removed, so
        /// calling this twice on the same list duplicates entries.
        /// </summary>
        void ReadPreviousHostsXMLVersion1(XmlNode previousHostsNode, ref List<GoodHost> previousHosts)
        {
            for (int hostNodeIndex = 0; hostNodeIndex < previousHostsNode.ChildNodes.Count; hostNodeIndex++)
            {
                XmlNode hostNode = previousHostsNode.ChildNodes[hostNodeIndex];
                // Skips non-element children such as comments, whose Name is "#comment"; the
                // schema allows only Host elements inside PreviousHosts.
                if (hostNode.Name != "Host") { continue; }
                GoodHost host = new GoodHost();
                host.Name = hostNode["Name"].InnerText;
                host.BroadcastPort = XmlConvert.ToInt32(hostNode["BroadcastPort"].InnerText);
                host.ConnectionPort = XmlConvert.ToInt32(hostNode["ConnectionPort"].InnerText);
                host.SpecifyServerAddress = XmlConvert.ToBoolean(hostNode["SpecifyServerAddress"].InnerText);
                string specifiedServerAddress = hostNode["SpecifiedServerAddress"].InnerText.Trim();
                if (specifiedServerAddress != "")
                {
                    IPAddress ipAddress;
                    // A value that is not an IP address, such as "myserver", drops the whole host
                    // rather than failing the read; the Network section's SpecifiedServerAddress
                    // gets no such check.
                    if (IPAddress.TryParse(specifiedServerAddress, out ipAddress) == false)
                    {
                        //invalid ip address - don't add this host
                        continue;
                    }
                    host.SpecifiedServerAddress = ipAddress.ToString();
                }
                else
                {
                    host.SpecifiedServerAddress = "";
                }
                host.UserName = hostNode["UserName"].InnerText;
                host.PasswordHash = LocalHashDecrypt(hostNode["PasswordHash"].InnerText);
                // Only hosts that passed the address check reach this point.
                previousHosts.Add(host);
            }
        }
        /// <summary>
        /// Writes the schema XML into a memory stream, rewinds it, then parses it with an
        /// XmlSchemaSet; the returned XmlSchema is what ReadSettingsXMLVersion1 adds to its reader
        /// settings.
        /// </summary>
        XmlSchema GetSchema()
        {
            // This method builds the XML schema from code embedded in the assembly itself
            // It encodes every piece of schema as a set of writer calls
            XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
            XmlSchema xmlschema;

            MemoryStream memoryStream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(memoryStream, GetXmlWriterSettings()))
            {
                generateXMLSchemaWrite(writer);
            }
            memoryStream.Flush();
            // Rewinding is required because the writer leaves the position at the end; otherwise
            // the reader would see no content and Add would fail.
            memoryStream.Position = 0;
            using (XmlReader reader = XmlReader.Create(memoryStream))
            {
                // Add checks that the parsed schema's targetNamespace equals the namespace passed
                // in, which ties the schema to the namespace the file is checked against.
                xmlschema = xmlSchemaSet.Add(bratevelNameSpace, reader);
            }

            return xmlschema;
        }

        XmlWriterSettings GetXmlWriterSettings()
        {
            return new XmlWriterSettings { Indent = true, IndentChars = ("  ") };
        }

        // Method to generate xml schema
        void generateXMLSchemaWrite(XmlWriter writer)
        {
            // The schema root binds the xs prefix to the XML Schema namespace; child elements
            // declared in it are qualified, and attributes are not.
            writer.WriteStartElement(schemaTypePrefix, "schema", schemaNameSpace);
            writer.WriteAttributeString("attributeFormDefault", "unqualified");
            writer.WriteAttributeString("elementFormDefault", "qualified");
            writer.WriteAttributeString("targetNamespace", bratevelNameSpace);
            //another 'dummy' remember attribute to stop prefix duplications in subsequent (ref'd) elements
            writer.WriteAttributeString("xmlns", bratevelNameSpace);

            // The simple type is declared at the top level so the FileVersion attribute can refer
            // to it by name.
            generateXMLSchemaWriteFileVersionType(writer);

            // Declares the root element whose sequence holds the three sections in the order Write
            // emits them.
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", rootNodeName);
            writer.WriteStartElement(schemaTypePrefix, "complexType", null);
            writer.WriteStartElement(schemaTypePrefix, "sequence", null);

            generateXMLSchemaWriteUserSettings(writer);
            generateXMLSchemaWriteNetworkParams(writer);
            generateXMLSchemaWritePreviousHosts(writer);
            // Closes the sequence; the FileVersion attribute is declared after it, inside the same
            // complexType, as XML Schema requires attributes to follow the content model.
            writer.WriteEndElement();
            generateXMLSchemaWriteFileVersion(writer);
            // These three closes end the complexType, the root element declaration and the schema
            // element.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
        }
        /// <summary>
        /// Restricts FileVersion to the single string "1.0"; the comparison is textual, so "1" or
        /// "1.00" fail validation even though they parse to 1 in Read.
        /// </summary>
        void generateXMLSchemaWriteFileVersionType(XmlWriter writer)
        {
            writer.WriteStartElement(schemaTypePrefix, "simpleType", null);
            writer.WriteAttributeString("name", "FileVersionType");
            writer.WriteStartElement(schemaTypePrefix, "restriction", null);
            writer.WriteAttributeString("base", "xs:string");
            writer.WriteStartElement(schemaTypePrefix, "enumeration", null);
            writer.WriteAttributeString("value", "1.0");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        /// <summary>
        /// Declares a required element that occurs exactly once, because minOccurs and maxOccurs
        /// default to 1; elementType is a built-in XML Schema type name without its prefix.
        /// </summary>
        void WriteSimpleElementSchema(XmlWriter writer, string elementName, string elementType)
        {
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", elementName);
            writer.WriteAttributeString("type", "xs:" + elementType);
            writer.WriteEndElement();
        }
        /// <summary>
        /// Setting minOccurs 0 makes the element optional, as used for the map settings added after
        /// the original set.
        /// </summary>
        void WriteSimpleElementSchema(XmlWriter writer, string elementName, string elementType, int minOccurs)
        {
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", elementName);
            writer.WriteAttributeString("type", "xs:" + elementType);
            writer.WriteAttributeString("minOccurs", XmlConvert.ToString(minOccurs));
            writer.WriteEndElement();
        }
        /// <summary>
        /// Also sets maxOccurs, allowing a repeated element.
        /// </summary>
        void WriteSimpleElementSchema(XmlWriter writer, string elementName, string elementType, int minOccurs, int maxOccurs)
        {
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", elementName);
            writer.WriteAttributeString("type", "xs:" + elementType);
            writer.WriteAttributeString("minOccurs", XmlConvert.ToString(minOccurs));
            writer.WriteAttributeString("maxOccurs", XmlConvert.ToString(maxOccurs));
            writer.WriteEndElement();
        }
        /// <summary>
        /// Declares a required element with a default value, written as "true" or "false" by
        /// XmlConvert.
        /// </summary>
        void WriteSimpleElementSchemaDefault(XmlWriter writer, string elementName, string elementType, bool defaultValue)
        {
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", elementName);
            writer.WriteAttributeString("type", "xs:" + elementType);
            writer.WriteAttributeString("default", XmlConvert.ToString(defaultValue));
            writer.WriteEndElement();
        }

        /// <summary>
        /// The unprefixed type name FileVersionType resolves through the default namespace
        /// declaration, which equals the target namespace, so it finds the simple type declared at
        /// the schema's top level.
        /// </summary>
        void generateXMLSchemaWriteFileVersion(XmlWriter writer)
        {
            writer.WriteStartElement(schemaTypePrefix, "attribute", null);
            writer.WriteAttributeString("name", "FileVersion");
            writer.WriteAttributeString("type", "FileVersionType");
            writer.WriteAttributeString("use", "required");
            writer.WriteEndElement();
        }

        /// <summary>
        /// The order of the declarations here is the order the file's UserSettings children must
        /// appear in.
        /// </summary>
        void generateXMLSchemaWriteUserSettings(XmlWriter writer)
        {
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", "UserSettings");
            writer.WriteStartElement(schemaTypePrefix, "complexType", null);
            writer.WriteStartElement(schemaTypePrefix, "sequence", null);

            WriteSimpleElementSchema(writer, "AutoAdministratorEnabled", "boolean");
            WriteSimpleElementSchema(writer, "AdminPasswordHash", "string");
            WriteSimpleElementSchema(writer, "Language", "string");

            WriteSimpleElementSchema(writer, "LocalWarningEnabled", "boolean");
            WriteSimpleElementSchema(writer, "LocalWarningSoundIndex", "integer");
            WriteSimpleElementSchema(writer, "LocalWarningSnoozeTime", "integer");
            WriteSimpleElementSchema(writer, "LocalAlertEnabled", "boolean");
            WriteSimpleElementSchema(writer, "LocalAlertSoundIndex", "integer");
            WriteSimpleElementSchema(writer, "LocalAlertSnoozeTime", "integer");
            WriteSimpleElementSchema(writer, "JumpToFrontEnabled", "boolean");
            WriteSimpleElementSchema(writer, "FlashDisplayTime", "integer");
            WriteSimpleElementSchema(writer, "DistanceUnitIndex", "integer");
            WriteSimpleElementSchema(writer, "AutoStartEnabled", "boolean");
            WriteSimpleElementSchema(writer, "AutoStartMinimised", "boolean");
            // Optional elements, matching the null checks in ReadUserSettingsXMLVersion1.
            WriteSimpleElementSchema(writer, "DownloadMaps", "boolean", 0);
            WriteSimpleElementSchema(writer, "MapLanguageCode", "string", 0);
            WriteSimpleElementSchema(writer, "MapType", "string", 0);

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        /// <summary>
        /// Each network element is required, and they must appear in this order.
        /// </summary>
        void generateXMLSchemaWriteNetworkParams(XmlWriter writer)
        {
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", "Network");
            writer.WriteStartElement(schemaTypePrefix, "complexType", null);
            writer.WriteStartElement(schemaTypePrefix, "sequence", null);

            WriteSimpleElementSchema(writer, "BroadcastPort", "integer");
            WriteSimpleElementSchema(writer, "ConnectionPort", "integer");
            WriteSimpleElementSchema(writer, "SpecifyServerAddress", "boolean");
            WriteSimpleElementSchema(writer, "SpecifiedServerAddress", "string");
            WriteSimpleElementSchema(writer, "NetworkUserName", "string");
            WriteSimpleElementSchema(writer, "NetworkPasswordHash", "string");

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        /// <summary>
        /// Nests PreviousHosts, then a sequence, then a repeatable Host element whose own sequence
        /// holds seven required fields.
        /// </summary>
        void generateXMLSchemaWritePreviousHosts(XmlWriter writer)
        {
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", "PreviousHosts");
            writer.WriteStartElement(schemaTypePrefix, "complexType", null);
            writer.WriteStartElement(schemaTypePrefix, "sequence", null);
            writer.WriteStartElement(schemaTypePrefix, "element", null);
            writer.WriteAttributeString("name", "Host");
            // minOccurs 0 with an unbounded maxOccurs allows any number of Host elements,
            // including none.
            writer.WriteAttributeString("minOccurs", "0");
            writer.WriteAttributeString("maxOccurs", "unbounded");
            writer.WriteStartElement(schemaTypePrefix, "complexType", null);
            writer.WriteStartElement(schemaTypePrefix, "sequence", null);
            WriteSimpleElementSchema(writer, "Name", "string");
            WriteSimpleElementSchema(writer, "BroadcastPort", "integer");
            WriteSimpleElementSchema(writer, "ConnectionPort", "integer");
            WriteSimpleElementSchema(writer, "SpecifyServerAddress", "boolean");
            WriteSimpleElementSchema(writer, "SpecifiedServerAddress", "string");
            WriteSimpleElementSchema(writer, "UserName", "string");
            WriteSimpleElementSchema(writer, "PasswordHash", "string");
            // The six closes end, in turn, Host's sequence, Host's complexType, the Host element,
            // the outer sequence, its complexType and the PreviousHosts element.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        /// <summary>
        /// Both severities throw, so the first warning or error raised while validating stops the
        /// Load with an ArgumentException carrying the validator's message.
        /// </summary>
        void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Warning)
            {
                throw new ArgumentException("XML Validation Critical error: " + e.Message);
            }
            else if (e.Severity == XmlSeverityType.Error)
            {
                throw new ArgumentException("XML Validation Critical error: " + e.Message);
            }
        }

        /// <summary>
        /// Decodes the base64 hash and XORs byte i with key byte i % 4. With key bytes D4 E5 B2 C3,
        /// hash byte 0 is XORed with D4, byte 4 with D4 again, and so on; an empty string decodes
        /// to no bytes and returns "".
        /// </summary>
        string LocalHashEncrypt(string passwordHash)
        {
            //assume that this is a base64 encoded sha1 hash
            byte[] hash = Convert.FromBase64String(passwordHash);
            // BitConverter uses the machine's byte order, so on a little-endian machine the id
            // 0xC3B2E5D4 gives the bytes D4 E5 B2 C3.
            byte[] fixedBytes = BitConverter.GetBytes(HardwareIDUint());
            if (fixedBytes.Length > 0)
            {
                for (int i = 0; i < hash.Length; i++)
                { hash[i] = (byte)(hash[i] ^ fixedBytes[i % fixedBytes.Length]); }
            }
            return Convert.ToBase64String(hash);
        }
        /// <summary>
        /// XOR with the same key is its own inverse, so applying the encryption again restores the
        /// original hash bytes.
        /// </summary>
        string LocalHashDecrypt(string encryptedHash)
        { return LocalHashEncrypt(encryptedHash); }

        //Hardware C drive volume serial number as a uint
        //If complete failure will return a pre-defined value
        uint HardwareIDUint()
        {
            // An empty string, returned when WMI fails, cannot parse as hex and so takes the
            // fallback value below.
            string serialNumberHex = HardDriveVolumeSerialNumber("C");
            uint id;
            // Traced example: the serial "1A2B3C4D" parses to 0x1A2B3C4D, inverts to 0xE5D4C3B2,
            // and swapping its halves gives 0xC3B2E5D4.
            if (!UInt32.TryParse(serialNumberHex, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out id))
            {
                //failed....
                return 98765432u; //need to return something that is 4 bytes
            }
            //full bit flip the serial number to make it look weirder...
            id = ~id;
            //the two 16 bit halves are swapped also
            id = (id & 0xFFFF) << 16 | (id >> 16);
            return id;
        }

        /// <summary>
        /// Queries WMI for the Win32_LogicalDisk instance of the given drive and returns its
        /// VolumeSerialNumber text, or "" when the query cannot run.
        /// </summary>
        public static string HardDriveVolumeSerialNumber(string DriveLetter)
        {
            ManagementObject oDrive;
            // For DriveLetter "C", the object path is win32_logicaldisk.deviceid="C:".
            oDrive = new ManagementObject("win32_logicaldisk.deviceid=\"" + DriveLetter + ":\"");
            try
            {
                // Get performs the WMI lookup; the two exception types caught below cover WMI
                // failures and platforms without WMI.
                oDrive.Get();
            }
            // Mono has no WMI: Get throws NotImplementedException there
            catch (Exception ex) when (ex is ManagementException || ex is NotImplementedException)
            {
                return "";
            }
            // The serial is returned as the hex text HardwareIDUint parses, for example
            // "1A2B3C4D".
            return oDrive["VolumeSerialNumber"].ToString();
        }
    }
}
