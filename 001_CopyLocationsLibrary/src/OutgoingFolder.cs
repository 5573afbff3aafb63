/*
 * Describes one outgoing transfer: where files are taken from, where they are sent, where a backup
 * copy goes, whether backups get unique names, and which transport to use. Every value lives in
 * the base element's property store and is read back from it with a cast. All attributes are
 * required, so an entry missing any of them fails at load.
 */
using System;
using System.Configuration;


namespace CopyLocationsLibrary
{
    public class OutgoingFolder: ConfigurationElement
    {
        /// <summary>
        /// This value is the key the collection stores the entry under, so it must be unique within
        /// the list.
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

        [ConfigurationProperty("originFolder", IsRequired=true)]
        public string OriginFolder
        {
            get
            {
                return (string)this["originFolder"];
            }
            set
            {
                this["originFolder"] = value;
            }
        }

        [ConfigurationProperty("destinationFolder", IsRequired = true)]
        public string DestinationFolder
        {
            get
            {
                return (string)this["destinationFolder"];
            }
            set
            {
                this["destinationFolder"] = value;
            }
        }

        [ConfigurationProperty("backupFolder", IsRequired = true)]
        public string BackupFolder
        {
            get
            {
                return (string)this["backupFolder"];
            }
            set
            {
                this["backupFolder"] = value;
            }
        }

        /// <summary>
        /// The configuration system converts the attribute text to a Boolean at load, so a value it
        /// cannot parse fails there rather than when read here.
        /// </summary>
        [ConfigurationProperty("uniqueBackupName", IsRequired = true)]
        public Boolean UniqueBackupName
        {
            get
            {
                return (Boolean)this["uniqueBackupName"];
            }
            set
            {
                this["uniqueBackupName"] = value;
            }
        }

        /// <summary>
        /// Kept as plain text; nothing here checks it against a set of known transports.
        /// </summary>
        [ConfigurationProperty("transportType", IsRequired=true)]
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
