using Zennonia.FlowSshNet;
using log4net;
using System;
using System.Configuration;

namespace ELLEDOR.Billing
{
    class FlowClient : ClientBase
    {
        private ILog log;


        public FlowClient(ILog log)
        {
            this.log = log;

            // Register the OnMyHostKey handler to log the host key.
            OnHostKey += new HostKeyEventHandler(OnMyHostKey);
        }

        public static void OnUncaughtExceptionInEvent(object sender, bool fatal, Exception e)
        {
            ILog log = LogManager.GetLogger(typeof(Program).Name);
            log.Error("Error: " + e.ToString());
            Environment.Exit(6);
        }

        public void SetClientSettings(string userID, string password, string url) {

            SetUserName(userID);
            SetPassword(password);
            SetPort(22);
            SetHost(url);
        }

        private bool OnMyHostKey(object sender, PublicKey publicKey)
        {
            log.Info(string.Format("Received the following host key:"));
            log.Info(string.Format("  MD5 Fingerprint: {0}", publicKey.GetMd5()));
            log.Info(string.Format("  Bubble-Babble: {0}", publicKey.GetBubbleBabble()));
            log.Info(string.Format("  SHA-256: {0}", publicKey.GetSha256()));

            // Return true to tell Flow to continue with the connection, only for the host key whose
            // SHA-256 fingerprint the SshHostKeyFingerprint setting ends with.
            string fingerprint = ConfigurationManager.AppSettings["SshHostKeyFingerprint"];
            return fingerprint != null && fingerprint.EndsWith(publicKey.GetSha256());
        }
    }
}
