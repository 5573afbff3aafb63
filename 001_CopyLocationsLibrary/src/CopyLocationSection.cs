/*
 * Exposes a configuration section holding two keyed lists, outgoing copy entries and incoming
 * folder entries; both child elements are required, so loading a section that lacks either fails.
 */
using System.Configuration;

namespace CopyLocationsLibrary
{
    public class CopyLocationSection: ConfigurationSection
    {
        [ConfigurationProperty("outgoingFiles", IsRequired=true)]
        public OutgoingFolderCollection OutgoingFiles
        {
            get
            {
                return (OutgoingFolderCollection)this["outgoingFiles"];
            }
        }

        [ConfigurationProperty("incomingFolders", IsRequired=true)]
        public IncomingFolderCollection IncomingFolders
        {
            get
            {
                return (IncomingFolderCollection)this["incomingFolders"];
            }
        }
    }
}
