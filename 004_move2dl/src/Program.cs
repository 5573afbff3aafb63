/*
 * Moves files that appear in the working directory between two runs into a Download folder whose
 * location comes from the current user's registry. Mode 1 writes the current file list to a
 * snapshot file and starts a fresh log. Mode 2 reads that snapshot, lists the directory again, and
 * for each name not in the snapshot either skips it by extension or name pattern or copies it and
 * then deletes the source. Mode 1 must run before mode 2, because mode 2 reads the snapshot with
 * File.ReadAllLines, which throws if the file is absent. Every method shares the static log
 * writer, and the open flag decides whether DisplayAndLogALine also writes to the log.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using Microsoft.Win32;

namespace move2dl
{
    class Program
    {
        static FileStream fsLog;
        static StreamWriter swLog;
        static int nMode;
        static string[] FilesBefore;
        static string[] FilesAfter;
        /// <summary>
        /// Stays false until the writer exists, so messages written before that go only to the
        /// console.
        /// </summary>
        static bool swLog_IsOpen = false;

        static void Main(string[] args)
        {
            const string sBeforeBBS = "move2dl_b4.log";
            string sDownloadPath = "";
            bool bUsageError = false;

            #region get the mode

            // Exactly one argument is accepted, and it must be the text "1" or "2".
            if (1 != args.Length)
            {
                bUsageError = true;
            }
            if (!bUsageError)
            {
                if ((args[0] != "1") && (args[0] != "2"))
                {
                    bUsageError = true;
                }
                else
                {
                    // This parse cannot fail, because the text was just checked to be "1" or "2".
                    nMode = int.Parse(args[0]);
                }
            }
            if (bUsageError)
            {
                Console.WriteLine("Usage: move2dl <mode>    mode is either 1 or 2");
                Console.WriteLine("  this should only be called from the manual.vbs script");
                return;
            }

            #endregion

            #region log file stuff

            const string sLogFile = "move2dl.log";
            // The assembly display name already contains the version along with culture and key
            // token, so the header line shows the version twice.
            string sApplicationName = Assembly.GetExecutingAssembly().GetName().ToString();
            string sApplicationVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            StringBuilder sb = new StringBuilder();

            sb.Length = 0;
            sb.AppendFormat("{0}  {1}", sApplicationName, sApplicationVersion);

            // Mode 1 truncates any earlier log, and mode 2 appends to it, so one log holds both
            // halves of a run.
            if (1 == nMode)
            {
                //mode 1, so create a new log file or start over, etc.
                fsLog = new FileStream(sLogFile, FileMode.Create, FileAccess.Write);
            }
            else
            {
                fsLog = new FileStream(sLogFile, FileMode.Append, FileAccess.Write);
            }

            swLog = new StreamWriter(fsLog);
            swLog_IsOpen = true;

            if (1 == nMode)
            {
                swLog.WriteLine("move2dl.log   mode 1   before BBS");
                swLog.WriteLine("{0} {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
                swLog.WriteLine("-----------------------------------");
                swLog.WriteLine(sb.ToString());
                swLog.WriteLine("-----------------------------------");
            }
            else
            {
                swLog.WriteLine("move2dl.log    mode 2 after BBS");
                swLog.WriteLine("{0} {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
                swLog.WriteLine("-----------------------------------");
                swLog.WriteLine(sb.ToString());
                swLog.WriteLine("-----------------------------------");
            }

            #endregion

            #region get Download folder

            // When the folder lookup fails, the program returns before any listing or moving, so
            // mode 1 writes no snapshot in that case.
            if (!GetDownloadFolder(ref sDownloadPath))
            {
                swLog.Close();
                return;
            }

            #endregion

            if (1 == nMode)
            {
                #region mode 1

                // The log file was created above, so it is already in this list. The snapshot file
                // is written afterwards, so it is not.
                FilesBefore = Directory.GetFiles(".");
                File.WriteAllLines(sBeforeBBS, FilesBefore);
                #endregion
            }
            else if (2 == nMode)
            {
                #region mode 2

                FilesBefore = File.ReadAllLines(sBeforeBBS);
                FilesAfter = Directory.GetFiles(".");
                // Except is a case-sensitive set difference, so only names added since mode 1
                // remain. A file that kept its name but changed in content is not moved. The
                // snapshot file itself counts as new and is later skipped by its ".log" extension.
                string[] NewFiles = FilesAfter.Except(FilesBefore).ToArray();
                string[] asSkipFilesByExtension = new[] { "bak", "log", "cfg", "exe", "vbs" };
                string[] asSkipFilesByPartialName = new[] { "-log.txt" };

                foreach (string s in NewFiles)
                {
                    string fn = Path.GetFileName(s);
                    string ext = Path.GetExtension(s);
                    // The extension keeps its dot and is tested as a substring. For example ".LOG"
                    // becomes ".log", which contains "log" and is skipped, and ".exes" also
                    // matches "exe". A file with no extension yields "", which matches nothing.
                    if (asSkipFilesByExtension.Any(ext.ToLower().Contains))
                    {
                        swLog.WriteLine(string.Format("skipping due to extension: {0}", s));
                    }
                    else if (asSkipFilesByPartialName.Any(fn.ToLower().Contains))
                    {
                        swLog.WriteLine(string.Format("skipping a file that is probably made by STICOMM: {0}", s));
                    }
                    else
                    {
                        // The file keeps its name in the download folder, and the copy overwrites
                        // any file already there.
                        string sDestination = Path.Combine(sDownloadPath, fn);
                        swLog.WriteLine(string.Format("Moving {0} to {1}", fn, sDestination));
                        // The source is deleted only after a successful copy, so a failed copy
                        // leaves the file where it was.
                        if (CopyAFile(s, sDestination))
                        {
                            DeleteAFile(s);
                        }
                    }
                }

                #endregion
            }

            #region clean up and close log files

            // The END marker shows the run reached its normal finish. The early return after a
            // failed folder lookup never writes it.
            if (swLog_IsOpen)
            {
                swLog.WriteLine("-- END --");
                swLog.Close();
                fsLog.Close();
                swLog_IsOpen = false;
            }

            #endregion
        }

        /// <summary>
        /// Returns true only when File.Copy succeeds, which tells the caller it may delete the
        /// source. Failures to clear the read-only attribute go only to the console, while copy
        /// failures go to the console and the log.
        /// </summary>
        static private bool CopyAFile(string sSource, string sDestination)
        {
            FileInfo fiSource = new FileInfo(sSource);
            FileInfo fiDestination = new FileInfo(sDestination);
            StringBuilder sB;

            // The file can vanish between listing and copying, so the method returns false and the
            // caller keeps it.
            if (!File.Exists(sSource))
            {
                //should never get here unless something was changed while this program is running.
                //this is a possible race condition, but we still need to error trap, make sure we
                //are graceful, etc.
                return (false);
            }

            // A read-only destination is cleared first, because File.Copy with overwrite fails on
            // a read-only target.
            if ((File.Exists(sDestination)) && (fiDestination.IsReadOnly))
            {
                try
                {
                    fiDestination.IsReadOnly = false;
                }
                catch (Exception ex)
                {
                    sB = new StringBuilder();
                    sB.Length = 0;
                    sB.AppendFormat("Destination File: {0}", sDestination);
                    Console.WriteLine(sB.ToString());
                    sB.Length = 0;
                    sB.AppendFormat("Couldn't turn off read-only attribute:  {0}", ex);
                    Console.WriteLine(sB.ToString());
                    return (false);
                }
            }
            
            try
            {
                File.Copy(sSource, sDestination, true);
            }
            catch (Exception e)
            {
                sB = new StringBuilder();
                sB.Length = 0;
                sB.AppendFormat("Destination File: {0}", sDestination);
                DisplayAndLogALine(sB.ToString());
                sB.Length = 0;
                sB.AppendFormat("Couldn't copy, probably in use: {0}", e);
                DisplayAndLogALine(sB.ToString());
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Clears read-only first, because File.Delete fails on a read-only file. Every failure is
        /// logged and swallowed, so one stuck file does not stop the loop over the other new files.
        /// </summary>
        static private void DeleteAFile(string sFileName)
        {
            FileInfo fiSource = new FileInfo(sFileName);
            StringBuilder sB;

            if ((File.Exists(sFileName)) && (fiSource.IsReadOnly))
            {
                try
                {
                    fiSource.IsReadOnly = false;
                }
                catch (Exception ex)
                {
                    sB = new StringBuilder();
                    sB.Length = 0;
                    sB.AppendFormat("File: {0}", sFileName);
                    DisplayAndLogALine(sB.ToString());
                    sB.Length = 0;
                    sB.AppendFormat("Didn't Delete it. Couldn't turn off read-only attribute:  {0}", ex);
                    DisplayAndLogALine(sB.ToString());
                    return;
                }
            }
            try
            {
                File.Delete(sFileName);
            }
            catch (Exception ex)
            {
                DisplayAndLogALine(string.Format("Copied but didn't delete {0}: {1}", sFileName, ex.Message));
            }
        }

        /// <summary>
        /// The colors set here stay in effect after the call. The log copy is written only while
        /// the writer is open.
        /// </summary>
        static private void DisplayAndLogALine(string s, ConsoleColor foreColor = ConsoleColor.White, ConsoleColor bgColor = ConsoleColor.Black)
        {
            Console.BackgroundColor = bgColor;
            Console.ForegroundColor = foreColor;
            Console.WriteLine(s);
            
            if (true == swLog_IsOpen)
            {
                swLog.WriteLine(s);
            }
        }

        /// <summary>
        /// Reads the path value from a key under HKEY_CURRENT_USER and appends "Download". For
        /// example, a value of C:\Data gives C:\Data\Download. Returns true only when that folder
        /// exists.
        /// </summary>
        static private bool GetDownloadFolder(ref string sDLPath)
        {
            RegistryKey r = Registry.CurrentUser;
            string sStarter = @"Software\MTA Services, Inc.\Perfect Care for Windows\Directories";
            string sPath = "";

            RegistryKey rKey = r.OpenSubKey(sStarter);
            if (null == rKey)
            {
                DisplayAndLogALine("Couldn't get Directories from under Perfect Care registry");
                DisplayAndLogALine("I'm quitting, I'm outta here!");
                return false;
            }

            object RegResult;
            RegResult = rKey.GetValue("BillingTarget");
            // When the value is missing, sDLPath keeps the caller's value, which is "" from Main.
            // Directory.Exists("") is false, so the check below reports failure.
            if (null != RegResult)
            {
                sPath = RegResult.ToString();
                sDLPath = System.IO.Path.Combine(sPath, "Download");
            }

            if (!Directory.Exists(sDLPath))
            {
                DisplayAndLogALine("Couldn't find the download folder!");
                StringBuilder sb = new StringBuilder();
                sb.Length = 0;
                sb.AppendFormat("Thought it should be {0}", sDLPath);
                DisplayAndLogALine(sb.ToString());
                DisplayAndLogALine("I'm quitting, I'm outta here!");
                return false;
            }

            return true;
        }
    }
}
