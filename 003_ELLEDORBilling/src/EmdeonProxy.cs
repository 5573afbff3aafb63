using ELLEDOR.Billing.ITSService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using CommandLine.Utility;
using System.Configuration;

using Zennonia.FlowSshNet;
using System.Threading;
using System.Text;
using log4net;
using WinSCP;

using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;

namespace ELLEDOR.Billing
{
    /// <summary>
    /// Simple Emdeon Web Services interface.
    /// </summary>
    public class EmdeonProxy
    {
        private static ILog log = LogManager.GetLogger(typeof(Program).Name);

        private ITSReturn itsr;

        public bool exceptionCaught = false;

        private string proxyUrl = string.Empty;
        private string proxyUsername = string.Empty;
        private string proxyPassword = string.Empty;

        public EmdeonProxy()
        {
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls | SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;

            if (ConfigurationManager.AppSettings["proxyUrl"] != null)
            {
                this.proxyUrl = ConfigurationManager.AppSettings["proxyUrl"];
                this.proxyUsername = ConfigurationManager.AppSettings["proxyUsername"];
                this.proxyPassword = ConfigurationManager.AppSettings["proxyPassword"];
            }
        }

        public int ErrorCode
        {
            get
            {
                if (itsr == null)
                    return -1;

                return itsr.ErrorCode;
            }
        }

        public String Response
        {

            get
            {
                if (itsr == null)
                    return string.Empty;

                return itsr.Response;
            }
        }

        public String FTPResponse { get; set; }

        private void SetProxy(ITSWS ws)
        {
            if (!string.IsNullOrEmpty(this.proxyUrl))
            {
                WebProxy myProxy = new WebProxy(this.proxyUrl);
                myProxy.Credentials = new NetworkCredential(proxyUsername, proxyPassword);
                ws.Proxy = myProxy;
            }
        }

        ///This is for sending files
        public bool PutFileFTP(string userID, string password, string file, string url, string ext, string remotePath)
        {
            //Check if File Exists
            if (!File.Exists(file))
            {
                FTPResponse = "Can not find billing file";
                return false;
            }
            string origFile = file;

            //Add file extension
            if (ext != "")
            {
                File.Move(file, file + "." + ext);
                file = file + "." + ext;
                //Check if File Exists
                if (!File.Exists(file))
                {
                    FTPResponse = "Can not find renamed file";
                    return false;
                }
            }

            // Setup session options
            SessionOptions sessionOptions = new SessionOptions
            {
                Protocol = Protocol.Sftp,
                HostName = url,
                UserName = userID,
                Password = password,
                SshHostKeyFingerprint = ConfigurationManager.AppSettings["SshHostKeyFingerprint"]
            };

            using (Session session = new Session())
            {
                try
                {
                    // Connect
                    session.Open(sessionOptions);

                    TransferOptions transferOptions = new TransferOptions();
                    transferOptions.FilePermissions = null; // preserve permissions
                    transferOptions.PreserveTimestamp = false;
                    transferOptions.ResumeSupport.State = TransferResumeSupportState.Off;

                    //Send file
                    TransferOperationResult transferResult = session.PutFiles(file, remotePath, false, transferOptions);

                    //return false if file was not sent
                    if (!transferResult.IsSuccess)
                    {
                        FTPResponse = "";
                        foreach (SessionRemoteException failure in transferResult.Failures)
                        {
                            FTPResponse += failure.Message;
                        }
                    }
                    else
                    {
                        FTPResponse = transferResult.ToString();
                    }
                    return transferResult.IsSuccess;
                }
                finally
                {
                    //Rename back to original
                    File.Move(file, origFile);
                }
            }
        }

        //This is for sending files with Zennonia
        public bool PutFileFTPVB(string userID, string password, string file, string url, string ext, string remotePath)
        {
            //Check if File Exists
            if (!File.Exists(file))
            {
                FTPResponse = "Can not find billing file";
                return false;
            }
            string origFile = file;

            //Add file extension
            if (ext != "")
            {
                File.Move(file, file + "." + ext);
                file = file + "." + ext;
                //Check if File Exists
                if (!File.Exists(file))
                {
                    FTPResponse = "Can not find renamed file";
                    return false;
                }
            }

            //Connect
            FlowClient client = new FlowClient(log);

            SshNet.OnExceptionInEvent += new ExceptionInEventEventHandler(FlowClient.OnUncaughtExceptionInEvent);

            client.SetAppName("CMMS_ITS");

            //send user info
            client.SetClientSettings(userID, password, url);

            ProgressHandler prgh = new ProgressHandler();
            
            client.Connect(prgh);
            
            prgh.WaitDone();               

            if (!prgh.Success)
            {
                UInt32 taskSpecificStep = prgh.GetTaskSpecificStep();
                String auxInfo = prgh.GetAuxInfo();
                log.Error(string.Format("{0}", ProgressHandler.DescribeConnectError(taskSpecificStep, auxInfo)));
                File.Move(file, origFile);
                return false;
            }

            // Include Zennonia-specific extended features in our ClientSftpChannel, possibility to use additional Zennonia-specific extended features in the ClientSftpChannel.
            ClientSftpChannel chan = new ClientSftpChannel(client);

            chan.Open(prgh); // No need to call prgh.WaitDone() -- the following prgh.WaitDone() will wait for all queued opperations to complete
            prgh.WaitDone();           

            if (!prgh.Success)
            {
                UInt32 taskSpecificStep = prgh.GetTaskSpecificStep();
                String auxInfo = prgh.GetAuxInfo();
                log.Error(string.Format("{0}", ProgressHandler.DescribeSftpChannelOpenError(taskSpecificStep, auxInfo)));
                File.Move(file, origFile);
                return false;
            }

            FlowTransfer th = new FlowTransfer(log);
            string remoteFile = remotePath.Replace("*", Path.GetFileName(file));
            // Initiate 
            chan.Upload(file, remoteFile, TransferFlags.Binary, th);
            // No need to call prgh.WaitDone() -- the following th.WaitDone() will wait for all queued opperations to complete
            th.WaitDone();

            //Close channel
            chan.Close(prgh);
            prgh.WaitDone();

            FTPResponse = th.GetError().ErrMsg;

            //Rename original
            File.Move(file, origFile);
            return th.Success;

        }

        //Get files
        public bool GetFilesFTP(string userID, string password, string url, string outputPath, string remotePath, out int numberOfFiles)
        {
            numberOfFiles = 0;

            // Setup session options
            SessionOptions sessionOptions = new SessionOptions
            {
                Protocol = Protocol.Sftp,
                HostName = url,
                UserName = userID,
                Password = password,
                SshHostKeyFingerprint = ConfigurationManager.AppSettings["SshHostKeyFingerprint"]
            };

            string sTempDownLoadFolder = "";

            sTempDownLoadFolder = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\CYRODOR Services, Inc.\Perfect Care for Windows\Directories", "BillingDownload", "");
            if (string.IsNullOrEmpty(sTempDownLoadFolder))
            {
                throw new FileNotFoundException("Download folder not set");
            }          

            // Connect
            using (Session session = new Session())
            {
                // Open a SFTP channel
                session.Open(sessionOptions);
                               

                // Setup the transfer options
                TransferOptions transferOptions = new TransferOptions();
                transferOptions.FilePermissions = null; // preserve permissions
                transferOptions.PreserveTimestamp = false;
                transferOptions.TransferMode = TransferMode.Ascii;
                transferOptions.FileMask = "|*/";
                transferOptions.ResumeSupport.State = TransferResumeSupportState.Off;

                TransferOperationResult itr = session.GetFilesToDirectory(remotePath, sTempDownLoadFolder, null, true, transferOptions);

                if (!itr.IsSuccess)
                {
                    FTPResponse = "";
                    // Print error messages
                    foreach (SessionRemoteException failure in itr.Failures)
                    {
                        FTPResponse += failure.Message;
                    }
                }

                byte[] buffer = new byte[4096];
                if (itr.Transfers.Count > 0) //If there were any files downloaded create zip else don't bother
                {
                    using (ZipOutputStream zf = new ZipOutputStream(File.Create(outputPath)))
                    {
                        for (int i = 0; i < itr.Transfers.Count; i++)
                        {
                            string file = itr.Transfers[i].Destination;

                            ZipEntry entry;
                            // Compress the file and call Zip Entry
                            entry = new ZipEntry(Path.GetFileName(file));
                            entry.DateTime = DateTime.Now;
                            zf.PutNextEntry(entry);
                            
                            // read the file and write it to the zip.
                            using (FileStream fs = File.OpenRead(file))
                            {
                                int bytesRead;
                                do
                                {
                                    bytesRead = fs.Read(buffer, 0, buffer.Length);
                                    zf.Write(buffer, 0, bytesRead);
                                } while (bytesRead > 0);
                            }
                        }
                        zf.Finish();
                        zf.Close();
                    }
                    //After all files are zipped, delete them to avoid confusion

                    for (int i = 0; i < itr.Transfers.Count; i++)
                    {
                        File.Delete(itr.Transfers[i].Destination);
                    }
                }
                numberOfFiles = itr.Transfers.Count;
                return itr.IsSuccess || itr.Transfers.Count > 0; 
            }
        }

        public bool GetFilesFTPBV(string userID, string password, string url, string outputPath, string remotePath, out int numberOfFiles)
        {
            numberOfFiles = 0;
            string sTempDownLoadFolder = "";

            sTempDownLoadFolder = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\CYRODOR Services, Inc.\Perfect Care for Windows\Directories", "BillingDownload", "");
            if (string.IsNullOrEmpty(sTempDownLoadFolder))
            {
                throw new FileNotFoundException("Download folder not set");
            }          

            //Connect
            FlowClient client = new FlowClient(log);

            SshNet.OnExceptionInEvent += new ExceptionInEventEventHandler(FlowClient.OnUncaughtExceptionInEvent);

            client.SetAppName("CMMS_ITS");

            //send user info
            client.SetClientSettings(userID, password, url);

            ProgressHandler prgh = new ProgressHandler();
            
            client.Connect(prgh);
            
            prgh.WaitDone();

            if (!prgh.Success)
            {
                UInt32 taskSpecificStep = prgh.GetTaskSpecificStep();
                String auxInfo = prgh.GetAuxInfo();
                log.Error(string.Format("{0}", ProgressHandler.DescribeConnectError(taskSpecificStep, auxInfo)));
                return false;
            }

            // Include Zennonia-specific extended features in our ClientSftpChannel, possibility to use additional Zennonia-specific extended features in the ClientSftpChannel.
            ClientSftpChannel chan = new ClientSftpChannel(client);

            // Initiate
            chan.Open(prgh); // No need to call prgh.WaitDone() -- the following prgh.WaitDone() will wait for all queued opperations to complete
            prgh.WaitDone();

            if (!prgh.Success)
            {
                UInt32 taskSpecificStep = prgh.GetTaskSpecificStep();
                String auxInfo = prgh.GetAuxInfo();
                log.Error(string.Format("{0}", ProgressHandler.DescribeSftpChannelOpenError(taskSpecificStep, auxInfo)));
                return false;
            }

            ListHandler dirHandler = new ListHandler(true); /* true means suppress symbolic link warnings */
            chan.List(remotePath, dirHandler);
            dirHandler.WaitDone();

            Zennonia.FlowSshNet.FileInfo[] fileInfos = dirHandler.GetFileInfos();
            ListErr listError = dirHandler.GetError();

            bool success = listError.ErrMsg.Length == 0;
            FTPResponse = listError.ErrMsg;
            List<string> filelist = new List<string>();
            foreach (Zennonia.FlowSshNet.FileInfo d in fileInfos)
            {
                if (d.Attrs.Type != FileType.Directory)
                {
                    FlowTransfer th = new FlowTransfer(log);

                    string localFile = Path.Combine(sTempDownLoadFolder, d.Name);
                    if (!IsInsideFolder(sTempDownLoadFolder, localFile))
                    {
                        FTPResponse += "Skipped remote file with invalid name: " + d.Name;
                        success = false;
                        continue;
                    }
                    // Initiate download
                    chan.Download(remotePath + "/" + d.Name, localFile, TransferFlags.Move, th);
                    // No need to call prgh.WaitDone() -- the following th.WaitDone() will wait for all queued opperations to complete
                    th.WaitDone();
                    FTPResponse += th.GetError().ErrMsg;

                    if (!th.Success)
                    {
                        success = false;
                    }
                    else
                    {
                        filelist.Add(localFile);
                    }
                }
            }
            byte[] buffer = new byte[4096];
            if (fileInfos.Length != 0) //If there were any files downloaded create zip else don't bother
            {
                using (ZipOutputStream zf = new ZipOutputStream(File.Create(outputPath)))
                {
                    for (int i = 0; i < filelist.Count; i++)
                    {
                        string file = filelist[i];

                        ZipEntry entry;
                        // Compress the file and call Zip Entry
                        entry = new ZipEntry(Path.GetFileName(file));
                        entry.DateTime = DateTime.Now;
                        zf.PutNextEntry(entry);
                        
                        // read the file and write it to the zip.
                        using (FileStream fs = File.OpenRead(file))
                        {
                            int bytesRead;
                            do
                            {
                                bytesRead = fs.Read(buffer, 0, buffer.Length);
                                zf.Write(buffer, 0, bytesRead);
                            } while (bytesRead > 0);
                        }
                    }
                    zf.Finish();
                    zf.Close();
                }
                //After all files are zipped, delete them to avoid confusion

                for (int i = 0; i < filelist.Count; i++)
                {
                    File.Delete(filelist[i]);
                }
            }

            //Close channel
            chan.Close(prgh);
            prgh.WaitDone();

            numberOfFiles = filelist.Count;

            return success;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase)
                && fullPath.Length > baseFull.Length
                && Path.GetDirectoryName(fullPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar == baseFull;
        }

        /// <summary>
        /// Test whether credentials are valid
        /// </summary>
        /// <param name="sUserID"></param>
        /// <param name="sPassword"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool Authenticate(string sUserID, string sPassword, string url)
        {
            ITSWS ws = new ITSWS();
            ws.Url = url;

            this.SetProxy(ws);

            this.itsr = ws.Authenticate(sUserID, sPassword);

            return (itsr.ErrorCode == 0);
        }

        /// <summary>
        /// Main method for invoking PutFile
        /// </summary>
        /// <param name="sUserID"></param>
        /// <param name="sPassword"></param>
        /// <param name="sMessageType"></param>
        /// <param name="sEncodedPutFile"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool PutFile(string sUserID, string sPassword, string sMessageType, string sEncodedPutFile, string url)
        {
            // sEncodedPutFile is a base64 encoded zip of the document uploaded all on one line of text.
            ITSWS ws = new ITSWS();
            ws.Url = url;

            this.SetProxy(ws);

            this.itsr = ws.PutFile(sUserID, sPassword, sMessageType, sEncodedPutFile);

            return (itsr.ErrorCode == 0);
        }
        /// <summary>
        /// GetFile Invokes a GETFILE scenario and creates a zip file
        /// </summary>
        /// <param name="sUserID"></param>
        /// <param name="sPassword"></param>
        /// <param name="sMessageType"></param>
        /// <param name="outputPath"></param>
        /// <returns></returns>
        /// 
        public bool GetFile(string sUserID, string sPassword, string sMessageType, string outputPath, string url)
        {
            ITSWS ws = new ITSWS();
            ws.Url = url;

            this.SetProxy(ws);

            // Infinite time out
            ws.Timeout = -1;
#if !TEST
            try
            {
                this.itsr = ws.GetFile(sUserID, sPassword, sMessageType);

                if (itsr.ErrorCode == 0)
                {
                    ZipFileManager.WriteContent(itsr.Response, outputPath);
                    
                }
            }catch(Exception ex){
                log.Error(ex.Message, ex);
                this.exceptionCaught = true;
                }
#endif
            return (ErrorCode == 0);
        }
    }
}
