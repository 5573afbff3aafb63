/*
 * Runs one billing exchange chosen on the command line and reports the result through the process
 * exit code. It parses options and picks the SFTP library by checking for a vendor registry
 * subkey. It then authenticates, sends or receives through the proxy, either over the web service
 * or over SFTP. Any exception in an operation is logged and flagged, and that flag overrides every
 * other exit code with 6.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using CommandLine.Utility;
using log4net;
using log4net.Config;
using Microsoft.Win32;

namespace ELLEDOR.Billing
{
    class Program
    {
        static void Main(string[] args)
        {
            XmlConfigurator.Configure();
            ILog log = LogManager.GetLogger(typeof(Program).Name);

            // With no arguments the program exits with 0 without contacting anything.
            if (args.Length < 1)
            {
                log.Info("No arguments");
                Console.WriteLine(">>\n>>Testing ITS.EXE - no parameters entered\n>>\n");
                System.Environment.Exit(0);
            }
            // The subkey under either the current user or the local machine is enough; when
            // neither exists, the WinSCP methods are used.
            RegistryKey bvBase = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Zennonia");
            RegistryKey bvCommon = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Zennonia");
            bool haveBV = ((bvBase != null) || (bvCommon != null));

            EmdeonOptions eo = new EmdeonOptions(args);
            // The proxy constructor also sets the allowed TLS versions process-wide and reads
            // optional HTTP proxy settings, which apply only to the web-service calls.
            EmdeonProxy ep = new EmdeonProxy();
            // Only the SFTP receive paths set this; a send leaves it at 0.
            int noOfFiles = 0;

            if (!haveBV)
            {
                log.Info("Using WinSCP");
            }
            else
            {
                log.Info("Using Zennonia");
            }

            // With no send, receive or auth switch, Operation is null and no case runs. The run
            // then ends with the proxy's ErrorCode of -1, because no web-service result was
            // stored.
            switch (eo.Operation)
            {
                case Constants.AUTHENTICATE:
                    try
                    {
                        ep.Authenticate(eo.UserID, eo.Password, eo.Url);
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message, ex);
                        ep.exceptionCaught = true;
                    }
                    break;
                case Constants.SEND:
                    try
                    {
                        if (eo.FTP)
                        {
                            log.Info("Sending file: " + eo.ZipFilename);
                            // Both SFTP senders rename the file with the ext suffix for the upload
                            // and rename it back afterwards.
                            if (!haveBV)
                            {
                                if (!ep.PutFileFTP(eo.UserID, eo.Password, eo.ZipFilename, eo.Url, eo.ext, eo.UploadPath))
                                {
                                    log.Error("Error sending file with Winscp: " + eo.ZipFilename);
                                    log.Error(ep.FTPResponse);
                                }
                                else
                                {
                                    log.Info(eo.ZipFilename + "." + eo.ext + " sent");
                                }
                            }
                            else
                            {
                                if (!ep.PutFileFTPVB(eo.UserID, eo.Password, eo.ZipFilename, eo.Url, eo.ext, eo.UploadPath))
                                {
                                    log.Error("Error sending file with Zennonia: " + eo.ZipFilename);
                                    log.Error(ep.FTPResponse);
                                }
                                else
                                {
                                    log.Info(eo.ZipFilename + "." + eo.ext + " sent");
                                }
                            }
                        }
                        else if (!ep.PutFile(eo.UserID, eo.Password, eo.MessageType, ZipFileManager.GetContentsBase64(eo.ZipFilename), eo.Url))
                        {                            
                            // A failed web-service upload is logged at Info level, with the
                            // message type and the service response. The first entry of the zip is
                            // what gets sent, base64-encoded.
                            log.Info(eo.MessageType);
                            log.Info(ep.Response);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message, ex);
                        ep.exceptionCaught = true;
                    }
                    break;
                case Constants.RECEIVE:
                    {
                        try
                        {
                            if (eo.FTP)
                            {
                                log.Info("Reciving ftp file");
                                // Downloaded files are zipped into ReportFilename, and noOfFiles
                                // receives how many there were. The boolean results are not
                                // checked; only FTPResponse is.
                                if (!haveBV)
                                {
                                    ep.GetFilesFTP(eo.UserID, eo.Password, eo.Url, eo.ReportFilename, eo.DownloadPath, out noOfFiles);
                                }
                                else
                                {
                                    ep.GetFilesFTPBV(eo.UserID, eo.Password, eo.Url, eo.ReportFilename, eo.DownloadPath, out noOfFiles);
                                }
                                // FTPResponse holds collected error text. The WinSCP receiver sets
                                // it only on failure, so a non-empty value is treated as an error.
                                if (ep.FTPResponse != null && ep.FTPResponse.Length > 0)
                                {
                                    log.Error(ep.FTPResponse);
                                }
                            }
                            else if (!ep.GetFile(eo.UserID, eo.Password, eo.MessageType, eo.ReportFilename, eo.Url))
                            {
                                // GetFile writes the decoded response to ReportFilename only when
                                // the service returned error code 0.
                                log.Info(ep.Response);
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error(ex.Message, ex);
                            ep.exceptionCaught = true;
                        }
                        break;
                    }
            }

            // Exit codes are 1 when SFTP received at least one file, and 2 for any other SFTP run,
            // including a successful send. Otherwise the service error code is used, where 0 means
            // success. For example, an SFTP receive that fetched three files exits with 1, and an
            // empty one exits with 2.
            if (!ep.exceptionCaught)
            {
                if (eo.FTP && noOfFiles > 0)
                {
                    System.Environment.Exit(1);
                }
                else if (eo.FTP)
                {
                    System.Environment.Exit(2);
                }
                else
                {
                    System.Environment.Exit(ep.ErrorCode);
                }

            }
            else
            {
                log.Error("Exited with error code 6");
                System.Environment.Exit(6);
            }
        }
    }
}
