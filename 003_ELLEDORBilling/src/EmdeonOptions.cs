/*
 * Turns the command-line arguments into typed settings for one run. The inherited indexer looks
 * each switch up by name, and every property starts at a default that a non-empty switch value
 * replaces. The operation is set by whichever of send, receive and auth are present, with later
 * checks winning. Program reads these properties to choose between the web-service path and the
 * SFTP path, and to pick the remote folders.
 */
using System;
using CommandLine.Utility;

namespace ELLEDOR.Billing
{
    public class EmdeonOptions : Arguments
    {
        const string defaultUrl = "https://its.changehealthcare.com/ITS/ITSWS.asmx";

        /// <summary>
        /// Switches are checked in the order send, receive, auth, so auth overrides both. For
        /// example, send and receive together give RECEIVE, yet ZipFilename stays set. With none of
        /// them, Operation stays null.
        /// </summary>
        public EmdeonOptions(string[] args) : base(args)
        {
            // Assume default URL.
            this.Url = EmdeonOptions.defaultUrl;
            if (!String.IsNullOrEmpty(this["url"]))
            {
                this.Url = this["url"];
            }
			
            this.MessageType = Constants.RECEIVE_MESSAGE_TYPE;
            if (!String.IsNullOrEmpty(this["send"]))
            {
                this.Operation = Constants.SEND;
                this.ZipFilename = this["send"];
            }

            if (!String.IsNullOrEmpty(this["receive"]))
            {
                this.Operation = Constants.RECEIVE;
                this.ReportFilename = this["receive"];
            }

            if (!String.IsNullOrEmpty(this["messageType"]))
            {
                this.MessageType = this["messageType"];
            }

            if (!String.IsNullOrEmpty(this["auth"]))
            {
                this.Operation = Constants.AUTHENTICATE;
            }

            this.UserID = this["uid"];
            this.Password = this["pwd"];
            this.NewPassword = this["new-password"];

            // Any non-empty ftp value, even "false", turns on the SFTP path.
            this.FTP = false;
            if (!String.IsNullOrEmpty(this["ftp"]))
            {
                this.FTP = true;
            }

            this.ext = "CLP";
            if (!String.IsNullOrEmpty(this["ext"]))
            {
                this.ext = this["ext"];
            }

            // In the alternative SFTP upload, the asterisk is replaced by the local file name to
            // form the remote file path.
            this.UploadPath = "/Upload/*";
            if (!String.IsNullOrEmpty(this["uploadpath"]))
            {
                this.UploadPath = this["uploadpath"];
            }

            this.DownloadPath = "/Download";
            if (!String.IsNullOrEmpty(this["downloadpath"]))
            {
                this.DownloadPath = this["downloadpath"];
            }
        }

        public String MessageType { get; set; }
        public String Url { get; set; }

        public String Operation { get; set; }
        public String UserID { get; set; }
        public String Password { get; set; }
        public String ZipFilename { get; set; }

        public String ReportFilename { get; set; }

        public String NewPassword { get; set; }

        public bool FTP { get; set; }

        public string ext { get; set; }

        public string UploadPath { get; set; }
        public string DownloadPath { get; set; }
    }
}
