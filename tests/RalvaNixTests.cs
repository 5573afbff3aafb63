/*
 * Drives RalvaNix's ExporterForm in-process against the local sshd. Form copies RalvaNix.exe and
 * WinSCP.exe from the build output into a scratch folder, writes a config with the given
 * fingerprint, creates the Outgoing, Backup and Incoming folders, and makes that folder current
 * before constructing the form. Arguments reads host, fingerprint and copy locations from the
 * form's configuration and adds user and password. ProcessFiles then runs the upload, backup,
 * download and archive steps and returns success and a count.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CopyLocationsLibrary;
using RalvaNix;
using Xunit;

namespace Tests
{
    public class RalvaNixTests
    {
        /// <summary>
        /// Lays out RalvaNix's folder as the build does, with a configuration for this machine's
        /// sshd, and builds the arguments from it as exportButton_Click does.
        /// </summary>
        static CYRIROExportArguments Arguments(ExporterForm form, string password)
        {
            var settings = form.configFile.AppSettings.Settings;
            var section = (CopyLocationSection)form.configFile.GetSection("copyLocations");
            return new CYRIROExportArguments
            {
                HostName = settings["HostName"].Value, UserName = Sftp.User, Password = password, KeyFingerprint = settings["KeyFingerprint"].Value,
                OutgoingFiles = section.OutgoingFiles, IncomingFolders = section.IncomingFolders, Downloadresp = false
            };
        }

        static ExporterForm Form(string dir, string fingerprint)
        {
            string bin = Path.GetDirectoryName(Programs.Exe("005_RalvaNix", "RalvaNix.exe"));
            foreach (string file in new[] { "RalvaNix.exe", "WinSCP.exe" })
                File.Copy(Path.Combine(bin, file), Path.Combine(dir, file));
            File.WriteAllText(Path.Combine(dir, "RalvaNix.exe.config"),
                File.ReadAllText(Path.Combine(bin, "RalvaNix.exe.config")).Replace("value=\"SHA256:\"", "value=\"" + fingerprint + "\""));
            foreach (string folder in new[] { "Outgoing", "Backup", "Incoming" })
                Directory.CreateDirectory(Path.Combine(dir, folder));
            // The current directory is process-wide; the form is constructed only after it points
            // at the scratch folder.
            Environment.CurrentDirectory = dir;
            return new ExporterForm();
        }

        [Fact]
        public void ShowTogglesThePasswordMask()
        {
            ExporterForm form = Form(Programs.TempDir(), "");
            form.Show();
            Button show = (Button)form.Controls["showButton"];
            TextBox password = (TextBox)form.Controls["passwordTextBox"];

            show.PerformClick();
            // '\0' means no masking, so the first click shows the password and the second restores
            // '*'.
            Assert.Equal('\0', password.PasswordChar);
            Assert.Equal("Hide", show.Text);
            show.PerformClick();
            Assert.Equal('*', password.PasswordChar);
            form.Close();
        }

        [Fact]
        public void ExportUploadsBacksUpDownloadsAndArchives()
        {
            string dir = Programs.TempDir();
            ExporterForm form = Form(dir, Sftp.Fingerprint());
            File.WriteAllText(Path.Combine(dir, "Outgoing", "claim1.txt"), "1");
            File.WriteAllText(Path.Combine(dir, "Outgoing", "claim2.txt"), "2");
            string outgoing = Sftp.Folder("Outgoing"), archive = Sftp.Folder("Archive");
            Sftp.Folder("Responses", "response1.txt", "report.csv");

            var result = form.ProcessFiles(Arguments(form, Sftp.Password));

            // Item1 is overall success and Item2 the number of uploaded files, two here.
            Assert.True(result.Item1);
            Assert.Equal(2, result.Item2);
            Assert.Equal("2", File.ReadAllText(Path.Combine(outgoing, "claim2.txt")));
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "Outgoing")));
            // Backups keep the base name followed by an underscore suffix, which the pattern
            // claim?_*.txt matches.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "Backup"), "claim?_*.txt").Length);
            string local = Directory.GetFiles(Path.Combine(dir, "Incoming")).Single();
            // Downloaded files get a timestamp of two-digit groups and a four-digit year before
            // the extension.
            Assert.Matches(@"report_\d\d_\d\d_\d{4}_\d\d_\d\d_\d\d\.csv$", local);
            Assert.Equal("report.csv", File.ReadAllText(local));
            // Archived names on the server carry a 19-character prefix, stripped here to compare
            // the base names.
            Assert.Equal(new[] { "report.csv", "response1.txt" }, Directory.GetFiles(archive).Select(f => Path.GetFileName(f).Substring(19)).OrderBy(f => f));
            Assert.Empty(Directory.GetFiles(Path.Combine(Sftp.Root, "Responses")));
            string log = File.ReadAllText(Directory.GetFiles(dir, "CYRIROLog_*.txt").Single());
            Assert.Contains("claim1.txt to /Outgoing/claim1.txt", log);
            Assert.Contains("backed up to", log);
        }

        [Fact]
        public void AFileThatFailsToDownloadStaysOnTheServer()
        {
            string dir = Programs.TempDir();
            ExporterForm form = Form(dir, Sftp.Fingerprint());
            string archive = Sftp.Folder("Archive"), responses = Sftp.Folder("Responses", "report.csv", "unreadable.csv");
            // chmod 000 makes the file unreadable to the SFTP user, so its download fails while
            // report.csv still succeeds.
            Process.Start("chmod", "000 " + Path.Combine(responses, "unreadable.csv")).WaitForExit();

            var result = form.ProcessFiles(Arguments(form, Sftp.Password));

            Assert.False(result.Item1);
            Assert.Equal("report.csv", File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "Incoming")).Single()));
            Assert.Equal(new[] { "report.csv" }, Directory.GetFiles(archive).Select(f => Path.GetFileName(f).Substring(19)));
            // The file that failed to download must be neither archived nor removed from
            // Responses.
            Assert.Equal(new[] { Path.Combine(responses, "unreadable.csv") }, Directory.GetFiles(responses));
        }

        [Fact]
        public void WrongPasswordOrHostKeyMovesNothingAndWritesTheErrorLog()
        {
            // Each attempt pairs a password with a fingerprint: first a wrong password with the
            // real key, then the real password with a key that cannot match.
            foreach (string[] attempt in new[] { new[] { "wrong", Sftp.Fingerprint() }, new[] { Sftp.Password, "SHA256:AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA" } })
            {
                string dir = Programs.TempDir();
                ExporterForm form = Form(dir, attempt[1]);
                File.WriteAllText(Path.Combine(dir, "Outgoing", "claim1.txt"), "1");
                string outgoing = Sftp.Folder("Outgoing");

                var result = form.ProcessFiles(Arguments(form, attempt[0]));

                Assert.False(result.Item1);
                Assert.Empty(Directory.GetFiles(outgoing));
                Assert.True(File.Exists(Path.Combine(dir, "Outgoing", "claim1.txt")));
                Assert.Contains("Connection failed.", File.ReadAllText(Directory.GetFiles(dir, "CYRIROErrorLog_*.txt").Single()));
            }
        }
    }
}
