/*
 * Uploads each configured outgoing folder to an SFTP server, moves every uploaded file into a
 * local backup folder, then downloads each configured incoming folder and archives the remote
 * files on the server. The export button reads host settings and folder lists from the application
 * configuration, adds the typed credentials and runs ProcessFiles on a worker thread. ProcessFiles
 * opens one session that PushFiles and PullFiles use in turn, gathers their success, failure and
 * backup messages, and hands them to ProcessResultsToLogFile. The result shown to the user depends
 * only on whether any failure message was collected.
 */
using CopyLocationsLibrary;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinSCP;

namespace RalvaNix
{
    public partial class ExporterForm : Form
    {
        /// <summary>
        /// Each folder picks one of these two sets through its TransportType. Both are built once
        /// in the constructor and reused for every transfer.
        /// </summary>
        TransferOptions asciiTransferOptions;
        TransferOptions dataTransferOptions;
        /// <summary>
        /// Together with exportIsRunning, keeps a second click from starting another export while
        /// one is still in progress.
        /// </summary>
        private Object exportLock = new Object();
        private bool exportIsRunning;
        /// <summary>
        /// Source of HostName, KeyFingerprint and the copyLocations section, all read when an
        /// export starts.
        /// </summary>
        public System.Configuration.Configuration configFile = ConfigurationManager.OpenExeConfiguration ("RalvaNix.exe");
        /// <summary>
        /// Holds only the DownloadResponse setting, which the constructor reads and each export
        /// writes back.
        /// </summary>
        public System.Configuration.Configuration userConfigFile = ConfigurationManager.OpenExeConfiguration("WinSCP.exe");
        /// <summary>
        /// True while the password is masked, so the next click on the show button reveals it.
        /// </summary>
        private bool buttonShowMode = true;
        

        /// <summary>
        /// Restores the download-response checkbox from the saved setting and prepares the two
        /// transfer option sets. If the DownloadResponse key is absent, the indexer returns null
        /// and the Value access throws. Text that is not a boolean makes Convert.ToBoolean throw.
        /// Both cases land in the catch, so the box starts unchecked.
        /// </summary>
        public ExporterForm()
        {
            InitializeComponent();
            bool downloadResponse = false;
            KeyValueConfigurationCollection currentSettings = userConfigFile.AppSettings.Settings;
            try
            {
                downloadResponse = Convert.ToBoolean(currentSettings["DownloadResponse"].Value);
            }
            catch
            {
                downloadResponse = false;
            }
            DownLoadResCheckBox.Checked = downloadResponse;

            // Text mode, so line endings may be converted. Resume, timestamp preservation and
            // permission setting are all turned off.
            asciiTransferOptions = new TransferOptions();
            asciiTransferOptions.TransferMode = TransferMode.Ascii;
            asciiTransferOptions.ResumeSupport.State = TransferResumeSupportState.Off;
            asciiTransferOptions.PreserveTimestamp = false;
            asciiTransferOptions.FilePermissions = null;

            // Same settings as above but in binary mode, used for every TransportType other than
            // "String".
            dataTransferOptions = new TransferOptions();
            dataTransferOptions.TransferMode = TransferMode.Binary;
            dataTransferOptions.ResumeSupport.State = TransferResumeSupportState.Off;
            dataTransferOptions.PreserveTimestamp = false;
            dataTransferOptions.FilePermissions = null;
        }

        /// <summary>
        /// A PasswordChar of zero shows the typed text and '*' masks it again. The flag flips after
        /// each click.
        /// </summary>
        private void buttonShow_Click(object sender, EventArgs e)
        {
            if (buttonShowMode)
            {
                showButton.Text = "Hide";
                passwordTextBox.PasswordChar = (char)0;
            }
            else
            {
                showButton.Text = "Show";
                passwordTextBox.PasswordChar = '*';
            }
            buttonShowMode = !buttonShowMode;
        }

        /// <summary>
        /// Adds the key if it is absent or overwrites its value, then saves only the modified
        /// sections of the WinSCP.exe configuration. Only configuration errors are caught, and they
        /// go to the console, so the form shows nothing in that case.
        /// </summary>
        private void updateUserConfig(string key, string value)
        {
            KeyValueConfigurationCollection configCollection = userConfigFile.AppSettings.Settings;
            try
            {
                   if (configCollection[key] == null)
                {
                    configCollection.Add(key, value);
                }
                else
                {
                    configCollection[key].Value = value;
                }
                userConfigFile.Save(ConfigurationSaveMode.Modified);
            }
            catch (ConfigurationErrorsException)
            {
                Console.WriteLine("Error writing app settings");
            }
        }
        /// <summary>
        /// Runs one export at a time. The flag is set under the lock, then the setting and button
        /// state are updated. ProcessFiles runs on a pool thread so the window stays responsive.
        /// The await resumes on the UI thread, so the message boxes and the finally block can
        /// update the controls directly.
        /// </summary>
        private async void exportButton_Click(object sender, EventArgs e)
        {
            lock (exportLock)
            {
                if (!exportIsRunning)
                {
                    exportIsRunning = true;
                }
                else
                {
                    return;
                }
            }
            // The checkbox state is saved before the transfer starts, so it is kept even if the
            // export fails.
            updateUserConfig("DownloadResponse", (DownLoadResCheckBox.Checked.ToString()));
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            exportButton.Enabled = false;
            exportButton.Text = "Exporting...";
            try
            {
                CopyLocationSection copyLocationConfigSection = configFile.GetSection("copyLocations") as CopyLocationSection;
                System.Configuration.KeyValueConfigurationCollection configCollection = configFile.AppSettings.Settings;
                // If the HostName or KeyFingerprint key or the copyLocations section is absent,
                // this throws. The catch below then reports it and no session is started.
                CYRIROExportArguments arguments = new CYRIROExportArguments
                {
                    HostName = configCollection["HostName"].Value,
                    UserName = usernameTextBox.Text,
                    Password = passwordTextBox.Text,
                    KeyFingerprint = configCollection["KeyFingerprint"].Value,
                    OutgoingFiles = copyLocationConfigSection.OutgoingFiles,
                    IncomingFolders = copyLocationConfigSection.IncomingFolders,
                    Downloadresp = DownLoadResCheckBox.Checked
                };
                // Item1 is true only when no failure message of any kind was collected. Item2
                // counts uploaded files only, never downloads.
                var result = await Task.Run(() => ProcessFiles(arguments));
                if (result.Item1)
                { 
                    MessageBox.Show(String.Format("{0} files uploaded successfully. See the log for details.", result.Item2), "Transfer Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Errors occured during the transfer. See the log for details.", "Errors During Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "Errors During Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                exportButton.Text = "Export";
                exportButton.Enabled = true;
                this.Cursor = previousCursor;
                // Cleared in every case, including after an exception, so the button works again
                // for the next attempt.
                exportIsRunning = false;
            }
        }

        /// <summary>
        /// Opens a single SFTP session, pushes every outgoing folder and then pulls every incoming
        /// folder through it, and writes the log once the session is disposed. PushFiles and
        /// PullFiles catch their own folder-level errors, so one bad folder does not stop the rest.
        /// Only a failed connection or an error outside those calls ends the loops early, through
        /// the catch below.
        /// </summary>
        public Tuple<bool, int> ProcessFiles(CYRIROExportArguments arguments)
        {
            // Setup session options
            SessionOptions sessionOptions = new SessionOptions
            {
                Protocol = Protocol.Sftp,
                HostName = arguments.HostName,
                UserName = arguments.UserName,
                Password = arguments.Password,
                SshHostKeyFingerprint = arguments.KeyFingerprint
            };

            List<string> successMessages = new List<string>();
            List<string> failureMessages = new List<string>();
            List<string> backupMessages = new List<string>();
            int filesTransferred = 0;
            using (Session sftpSession = new Session())
            {
                try
                {
                   
                    // Connect
                    sftpSession.Open(sessionOptions);

                    //push the files
                    foreach (OutgoingFolder outfolder in arguments.OutgoingFiles)
                    {
                        // "String" selects the ASCII options; any other value, including null,
                        // selects binary.
                        TransferOptions transferOptions = GetTransferOption(outfolder.TransportType);
                        var transferResults = PushFiles(sftpSession, transferOptions, outfolder.OriginFolder, outfolder.DestinationFolder, outfolder.BackupFolder, outfolder.UniqueBackupName);
                        successMessages.AddRange(transferResults.Item1);
                        failureMessages.AddRange(transferResults.Item2);
                        backupMessages.AddRange(transferResults.Item3);
                        filesTransferred += transferResults.Item4;
                    }
                    // Downloads begin only after every outgoing folder has been processed.
                    foreach (IncomingFolder incomingFolder in arguments.IncomingFolders)
                    {
                        TransferOptions transferOptions = GetTransferOption(incomingFolder.TransportType);
                        var transferResults = PullFiles(sftpSession, transferOptions, incomingFolder, arguments);
                        successMessages.AddRange(transferResults.Item1);
                        failureMessages.AddRange(transferResults.Item2);
                    }
                }
                catch (Exception ex)
                {
                    // The stack trace is logged as its own line after the message.
                    failureMessages.Add(ex.Message);
                    failureMessages.Add(ex.StackTrace);
                }
            }

            // Runs after the using block, so the log is written even when connecting failed; it
            // then holds only the failure lines.
            ProcessResultsToLogFile(successMessages, failureMessages, backupMessages);
            return new Tuple<bool, int>(failureMessages.Count == 0, filesTransferred);
        }

        /// <summary>
        /// Uploads the contents of one local folder, then moves each uploaded file into the backup
        /// folder. Returns the success, failure and backup messages plus the number of files
        /// uploaded.
        /// </summary>
        private Tuple<List<string>, List<string>, List<string>, int> PushFiles(Session sftpSession, TransferOptions transferOptions, string originFolder, string destinationFolder, string backupFolder, bool useUniqueBackupName)
        {

            List<string> successMessages = new List<string>();
            List<string> failureMessages = new List<string>();
            List<string> backupMessages = new List<string>();
            int filesTransferred = 0;
            try
            {
                // The false argument leaves the local files in place; the backup step below moves
                // them away.
                TransferOperationResult transferResult =
                    sftpSession.PutFiles(originFolder, destinationFolder, false, transferOptions);

                bool transferSucceeded = CheckTransfer(transferResult);

                successMessages.AddRange(ProcessSuccessfulTransfers(transferResult.Transfers));
                // Failure lines are added only when CheckTransfer finds a failure other than the
                // tolerated permissions/timestamp warning.
                if (!transferSucceeded)
                {
                    failureMessages.AddRange(ProcessFailedTransfers(transferResult.Failures, originFolder, destinationFolder));
                }
                // Only files listed in Transfers, the ones that actually went up, are moved to
                // backup, even when other files in the folder failed.
                backupMessages.AddRange(ProcessFileBackups(transferResult.Transfers, backupFolder, useUniqueBackupName));
                // Reached only when every backup move succeeded. If a move throws, the success
                // lines already added stay, but this folder adds zero to the count.
                filesTransferred += transferResult.Transfers.Count;
            }
            catch (Exception ex)
            {
                failureMessages.Add("Error Transferring " + originFolder + " to " + destinationFolder + ".");
                failureMessages.Add(ex.Message);
                failureMessages.Add(ex.StackTrace);
            }

            return new Tuple<List<string>, List<string>, List<string>, int>(successMessages, failureMessages, backupMessages, filesTransferred);
        }

        /// <summary>
        /// One line per transferred file, naming its source path and its destination.
        /// </summary>
        private List<string> ProcessSuccessfulTransfers(TransferEventArgsCollection transfers)
        {
            List<string> successMessages = new List<string>();
            foreach (TransferEventArgs transfer in transfers)
            {
                successMessages.Add("Successfully Transferred " + transfer.FileName + " to " + transfer.Destination);
            }
            return successMessages;
        }

        /// <summary>
        /// Writes one heading for the folder pair, then each failure's message and stack trace as
        /// two lines.
        /// </summary>
        private List<string> ProcessFailedTransfers(SessionRemoteExceptionCollection failures, string originFolder, string destinationFolder)
        {
            List<string> failureMessages = new List<string>();
            failureMessages.Add("Error Transferring " + originFolder + " to " + destinationFolder + ".");
            foreach (SessionRemoteException failure in failures)
            {
                failureMessages.Add(failure.Message);
                failureMessages.Add(failure.StackTrace);
            }
            return failureMessages;
        }

        /// <summary>
        /// Moves each uploaded local file into backupFolder, optionally renaming it with a
        /// timestamp. File.Move throws when the target already exists. That stops the remaining
        /// moves for this folder and is reported by the catch in PushFiles.
        /// </summary>
        private List<string> ProcessFileBackups(TransferEventArgsCollection transfers, string backupFolder, bool useUniqueBackupName)
        {
            List<string> backupMessages = new List<string>();
            foreach (TransferEventArgs transfer in transfers)
            {
                // Keeps only the file name; for example, C:\out\a.csv gives a.csv.
                string backupFilename = Path.GetFileName(transfer.FileName);
                if (useUniqueBackupName)
                {
                    // Without the timestamp, a file sent again under the same name would find its
                    // earlier backup and make the move below throw. The stamp only resolves to the
                    // second.
                    backupFilename = GetUniqueFilename(backupFilename);
                }

                string newBackupFileName = Path.Combine(backupFolder, backupFilename);
                File.Move(transfer.FileName, newBackupFileName);
                backupMessages.Add(transfer.FileName + " backed up to " + newBackupFileName);
            }
            return backupMessages;
        }

        /// <summary>
        /// Downloads the selected files of one remote folder into its local folder, then moves the
        /// remote files into the archive folder. The same datestamp is used for the local names and
        /// the archive names, so one run's files can be matched in both places.
        /// </summary>
        private Tuple<List<string>, List<string>> PullFiles(
            Session sftpSession,
            TransferOptions options,
            IncomingFolder incomingFolder, CYRIROExportArguments arguments)
        {
            List<string> successMessages = new List<string>();
            List<string> failureMessages = new List<string>();
            string Datestamp;
            string locPath;
            TransferOperationResult transferResult;
            // The files of the first listing that were downloaded or left out by the filter.
            List<string> filesToArchive = new List<string>();

            // Taken once per folder, to the second.
            Datestamp = DateTime.Now.ToString("MM_dd_yyyy_HH_mm_ss");
            // The target is a WinSCP operation mask rather than a plain folder. Each local copy is
            // named after the remote file with _ and the datestamp placed before its extension, so
            // a.csv becomes a_<datestamp>.csv.
            locPath = incomingFolder.LocalFolder + @"\*_" + Datestamp + ".*";
            transferResult = null;
            try
            {
                // The listing is taken before any download. If RegexFilter is null or not a valid
                // pattern, the Regex constructor throws and nothing from this folder is
                // downloaded.
                var remoteFiles = sftpSession.EnumerateRemoteFiles(incomingFolder.RemoteFolder, null, EnumerationOptions.None);
                // download  
                Regex reg = new Regex(incomingFolder.RegexFilter, RegexOptions.IgnoreCase);
                foreach (RemoteFileInfo fileInfo in remoteFiles)
                {
                    bool matchesFilter = reg.IsMatch(fileInfo.Name);
                    // A file whose name matches the filter is downloaded only when Downloadresp is
                    // set; a file that does not match is always downloaded. The single | evaluates
                    // both sides, which changes nothing for these plain booleans.
                    if ((arguments.Downloadresp == true | matchesFilter == false))
                    {
                    transferResult =
                    sftpSession.GetFiles(fileInfo.FullName, locPath, false, options);

                    // Each file is checked separately, so one failed download adds failure lines
                    // without stopping the others.
                    if (CheckTransfer(transferResult))
                    {
                        successMessages.AddRange(ProcessSuccessfulTransfers(transferResult.Transfers));
                    }
                    else
                    {
                        failureMessages.AddRange(ProcessFailedTransfers(transferResult.Failures, incomingFolder.RemoteFolder, incomingFolder.LocalFolder));
                        continue;
                    }

                    }
                    filesToArchive.Add(fileInfo.Name);
                }
            }
            catch (Exception ex)
            {
                failureMessages.Add("Error Transferring " + incomingFolder.RemoteFolder + " to " + incomingFolder.LocalFolder + ".");
                failureMessages.Add(ex.Message);
                failureMessages.Add(ex.StackTrace);
            }
            try
            {
                // transferResult stays null unless at least one GetFiles call returned, so
                // archiving runs only after a download attempt. It then lists the remote folder
                // again and moves the files found there that the first listing held and that were
                // downloaded or left out by the filter; a failed or newly arrived file stays.
                if (transferResult != null)
                {
                    IEnumerable<RemoteFileInfo> dir = sftpSession.EnumerateRemoteFiles(incomingFolder.RemoteFolder, null, EnumerationOptions.None);
                    foreach (RemoteFileInfo fileInfo in dir)
                    {
                        if (!filesToArchive.Contains(fileInfo.Name))
                        {
                            continue;
                        }
                        // The archived name is the datestamp followed directly by the original
                        // file name, with no separator, inside ArchiveFolder.
                        string newFilename = RemotePath.Combine(incomingFolder.ArchiveFolder + "/", Datestamp + Path.GetFileName(fileInfo.Name));
                        string oldfilename = fileInfo.FullName;
                        sftpSession.MoveFile(oldfilename, newFilename);
                    }
                }
            }
            catch (Exception ex1)
            {

                failureMessages.Add("Error moving incoming files");
                failureMessages.Add(ex1.Message);
                failureMessages.Add(ex1.StackTrace);
            }
            return new Tuple<List<string>, List<string>>(successMessages, failureMessages);
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so "string" still gets binary mode.
        /// </summary>
        private TransferOptions GetTransferOption(string transportType)
        {
            TransferOptions transferOptions;
            if (String.Equals("String", transportType))
            {
                transferOptions = asciiTransferOptions;
            }
            else
            {
                transferOptions = dataTransferOptions;
            }
            return transferOptions;
        }

        /// <summary>
        /// Counts a result as successful when WinSCP reports success, or when every failure is only
        /// the warning that the file was sent but its permissions or timestamp could not be set.
        /// The first other failure makes it return false.
        /// </summary>
        private bool CheckTransfer(TransferOperationResult transferResult)
        {
            if(transferResult.IsSuccess)
            {
                return true;
            }
            
            foreach(Exception ex in transferResult.Failures)
            {
                if(!ex.Message.Contains("successful, but error occurred while setting the permissions and/or timestamp."))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Inserts _ and the current time before the last extension. data.csv gives
        /// data_&lt;time&gt;.csv, and README, with no dot, gives README_&lt;time&gt;. "name.",
        /// ending in a dot, gives name._&lt;time&gt;, and .profile, with its dot at index 0, gives
        /// _&lt;time&gt;.profile.
        /// </summary>
        private string GetUniqueFilename(string filename)
        {
            var now = DateTime.Now;
            string nowStr = now.ToString("MM_dd_yyyy_HH_mm_ss");

            // Find the position of the last dot
            int index = filename.LastIndexOf('.');

            // Proceed only if dot was found and is not at the end of the filename
            if (index >= 0 && index < filename.Length - 1)
            {
                string part1 = filename.Substring(0, index);
                string part2 = filename.Substring(index + 1, (filename.Length - (index + 1)));
                return part1 + "_" + nowStr + "." + part2;
            }
            return filename + "_" + nowStr;

        }

        /// <summary>
        /// Builds one text report and writes it to the current working directory: a log file when
        /// there were no failures, an error log otherwise. File names carry a timestamp to the
        /// second, so two runs in the same second write the same name and the later one overwrites
        /// the earlier.
        /// </summary>
        private void ProcessResultsToLogFile(List<string> successMessages, List<string> failureMessages, List<string> backupMessages)
        {
            StringBuilder transferResults = new StringBuilder();

            if (successMessages.Count > 0)
            {
                transferResults.AppendLine("The following files were transferred successfully:");
                foreach (string message in successMessages)
                {
                    transferResults.AppendLine(message);
                }
            }

            // The blank separator lines are written even when a section is empty.
            transferResults.AppendLine("");

            if (backupMessages.Count > 0)
            {
                transferResults.AppendLine("The following files were backed up successfully:");
                foreach (string message in backupMessages)
                {
                    transferResults.AppendLine(message);
                }
            }

            transferResults.AppendLine("");

            var now = DateTime.Now;
            string nowStr = now.ToString("MM_dd_yyyy_HH_mm_ss");

            if (failureMessages.Count == 0)
            {
                File.WriteAllText("CYRIROLog_" + nowStr + ".txt", transferResults.ToString());
            }
            else
            {
                // The failure section appears only in the error log and follows the success and
                // backup sections.
                transferResults.AppendLine("The following issues occured during the transfer:");
                foreach (string message in failureMessages)
                {
                    transferResults.AppendLine(message);
                }

                File.WriteAllText("CYRIROErrorLog_" + nowStr + ".txt", transferResults.ToString());
            }
        }
    }
}
