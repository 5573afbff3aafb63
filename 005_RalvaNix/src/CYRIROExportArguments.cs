using CopyLocationsLibrary;

namespace RalvaNix
{
    /// <summary>
    /// What one export needs: the server and its key from the configuration, the typed
    /// credentials, the folder lists and whether matching responses are downloaded too.
    /// </summary>
    public class CYRIROExportArguments
    {
        public string HostName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string KeyFingerprint { get; set; }
        public OutgoingFolderCollection OutgoingFiles { get; set; }
        public IncomingFolderCollection IncomingFolders { get; set; }
        public bool Downloadresp { get; set; }
    }
}
