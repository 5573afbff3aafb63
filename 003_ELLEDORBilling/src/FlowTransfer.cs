/*
 * Receives completion and error events for one SFTP file transfer and writes them to the shared
 * log. The proxy creates one instance per upload or download, passes it to the channel, and waits
 * on it before reading its success flag and error message. This class only reports; it does not
 * change the outcome.
 */
using Zennonia.FlowSshNet;
using log4net;

namespace ELLEDOR.Billing
{
    class FlowTransfer : TransferHandler
    {
        private ILog log;

        public FlowTransfer(ILog log)
        {
            // The handlers are attached here so they are in place before the instance is handed to
            // a transfer.
            OnDone += new DoneEventHandler(OnMyDone);
            OnError += new Zennonia.FlowSshNet.TransferErrorEventHandler(OnMyError);
            this.log = log;
        }

        private void OnMyDone(object sender)
        {
            // Nothing is logged here when the transfer did not succeed.
            if (this.Success)
                log.Info("File transfer completed.");
        }

        private void OnMyError(object sender, TransferErr error)
        {
            string errorMessage;
            if (error.ErrMsg.Length > 0) errorMessage = error.ErrMsg;
            else errorMessage = "<no error message>"; // Generally shouldn't happen.

            // The branches rely on the declared order of TransferOp. Values before MakeRemoteDir
            // are general failures, values up to MakeLocalDir are remote SFTP steps, values up to
            // ResumeLocalFile are local OS steps, and the rest are resume failures. The ranges
            // therefore depend on that ordering.
            if (error.TransferOp < TransferOp.MakeRemoteDir)
            {
                // ErrCode is not logged for these general failures.
                log.Error(string.Format("File transfer failed: {0}", errorMessage));

            }
            else if (error.TransferOp < TransferOp.MakeLocalDir)
            {
                // This is a remote error.  The error code identifies an SFTP error.
                switch (error.TransferOp)
                {
                case TransferOp.MakeRemoteDir:
                    log.Error("Create remote directory");
                    break;
                case TransferOp.OpenRemoteFile:
                    log.Error("Opening remote file");
                    break;
                case TransferOp.ReadRemoteFile:
                    log.Error("Reading remote file");
                    break;
                case TransferOp.WriteRemoteFile:
                    log.Error("Writing remote file");
                    break;
                default:
                    log.Error("Transfer");
                    break;
                }
                // The step name and this detail are written as two separate log entries.
                log.Error(string.Format(" failed with SFTP error {0}: {1}",
                    error.ErrCode, errorMessage));
            }
            else if (error.TransferOp < TransferOp.ResumeLocalFile)
            {
                // This is a local error.  The error code identifies a Windows OS error.
                switch (error.TransferOp)
                {
                case TransferOp.MakeLocalDir:
                    log.Error("Create local directory");
                    break;
                case TransferOp.OpenLocalFile:
                    log.Error("Opening local file");
                    break;
                case TransferOp.ReadLocalFile:
                    log.Error("Reading local file");
                    break;
                case TransferOp.WriteLocalFile:
                    log.Error("Writing local file");
                    break;
                default:
                    log.Error("Transfer");
                    break;
                }
                log.Error(string.Format(" failed with Windows error {0}: {1}",
                    error.ErrCode, errorMessage));
            }
            else
            {
                // This is a resume error; the transfer will attempt a full retransfer.
                log.Error(string.Format("Resuming file failed: {0}",
                    errorMessage));
            }
        }
    }
}
