/*
 * Describes one incoming transfer: the remote folder to fetch from, the local folder to place
 * files in, an archive folder, the transport, and a regex filter. Each value is held in the base
 * element's property store and read back with a cast. Every attribute is required, so an entry
 * lacking one fails when the configuration loads.
 */
using System.Configuration;


namespace CopyLocationsLibrary
{
    public class IncomingFolder: ConfigurationElement
    {
        /// <summary>
        /// The collection stores this entry under this value, so names must not repeat within the
        /// list.
        /// </summary>
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get
            {
                return (string)this["name"];
            }
            set
            {
                this["name"] = value;
            }
        }

        [ConfigurationProperty("remoteFolder", IsRequired = true)]
        public string RemoteFolder
        {
            get
            {
                return (string)this["remoteFolder"];
            }
            set
            {
                this["remoteFolder"] = value;
            }
        }

        [ConfigurationProperty("localFolder", IsRequired = true)]
        public string LocalFolder
        {
            get
            {
                return (string)this["localFolder"];
            }
            set
            {
                this["localFolder"] = value;
            }
        }

        /// <summary>
        /// Held as free text; this class does not check it against any list of transports.
        /// </summary>
        [ConfigurationProperty("transportType", IsRequired = true)]
        public string TransportType
        {
            get
            {
                return (string)this["transportType"];
            }
            set
            {
                this["transportType"] = value;
            }
        }

        [ConfigurationProperty("archiveFolder", IsRequired = true)]
        public string ArchiveFolder
        {
            get
            {
                return (string)this["archiveFolder"];
            }
            set
            {
                this["archiveFolder"] = value;
            }
        }

        /// <summary>
        /// Kept as the raw pattern text; it is neither compiled nor checked for valid syntax here.
        /// </summary>
        [ConfigurationProperty("regexFilter", IsRequired = true)]
        public string RegexFilter
        {
            get
            {
                return (string)this["regexFilter"];
            }
            set
            {
                this["regexFilter"] = value;
            }
        }

        protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
        {
            // A remove entry names only the key.
            if (!serializeCollectionKey)
            {
                RequiredAttributes.Check(this, reader);
            }
            base.DeserializeElement(reader, serializeCollectionKey);
        }
    }
}
