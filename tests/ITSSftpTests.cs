/*
 * Runs ITS.exe's SFTP send and receive against the local sshd through both of its transfer paths.
 * The path is chosen by whether a key exists under the current user's SOFTWARE registry hive. Its
 * creates or deletes that key, appends the SFTP switches and user, runs the program, and removes
 * the key again whatever happens. The constructor rewrites the accepted host-key fingerprint in
 * ITS.exe's config before each test, and the receive tests set the download folder through a
 * registry value. Exit codes, files left locally and remotely, and console text are checked.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ITS.exe sending and receiving over SFTP against the local sshd, through WinSCP's assembly
    /// (no SOFTWARE\Zennonia key) or through Zennonia.FlowSshNet (the key present).
    /// </summary>
    public class ITSSftpTests
    {
        /// <summary>
        /// Registry path under the current user that holds the BillingDownload value used by
        /// receive.
        /// </summary>
        const string Directories = @"Software\CYRODOR Services, Inc.\Perfect Care for Windows\Directories";

        static int Its(bool zennonia, string dir, out string output, params string[] args)
        {
            if (zennonia)
                Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Zennonia").Dispose();
            else
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Zennonia", false);
            try
            {
                return Programs.Run(ITSWebServiceTests.Exe, dir, out output, args.Concat(new[] { "-ftp", "-uid", Sftp.User, "-url", Sftp.Host }).ToArray());
            }
            finally
            {
                // Deleting in finally keeps the key from carrying over into a later run that
                // expects the other path.
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Zennonia", false);
            }
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so this restores the real fingerprint after
        /// the host-key test has overwritten it.
        /// </summary>
        public ITSSftpTests()
        {
            HostKey(Sftp.Fingerprint());
        }

        /// <summary>Sets the host key that ITS.exe accepts, in the ITS.exe.config beside it.</summary>
        static void HostKey(string fingerprint)
        {
            string config = ITSWebServiceTests.Exe + ".config";
            // Replaces only the quoted value after key="SshHostKeyFingerprint". $1 keeps the key
            // and "value=" text, and the new fingerprint is put back in quotes.
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "(key=\"SshHostKeyFingerprint\" value=)\"[^\"]*\"", "$1\"" + fingerprint + "\""));
        }

        static void SetDownloadFolder(string folder)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Directories))
            {
                if (folder == null)
                    key.DeleteValue("BillingDownload", false);
                else
                    key.SetValue("BillingDownload", folder);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SendUploadsWithTheExtensionAndRenamesBack(bool zennonia)
        {
            string output, dir = Programs.TempDir(), upload = Sftp.Folder("Upload");
            File.WriteAllText(Path.Combine(dir, "claims.txt"), "ISA*claims~");

            // A send that uploads ends with 2. The remote copy gets a .CLP extension, while the
            // local file is left under its own name and is the only file in the folder.
            Assert.Equal(2, Its(zennonia, dir, out output, "-send", "claims.txt", "-pwd", Sftp.Password));
            Assert.Equal("ISA*claims~", File.ReadAllText(Path.Combine(upload, "claims.txt.CLP")));
            Assert.Equal(new[] { Path.Combine(dir, "claims.txt") }, Directory.GetFiles(dir));
            Assert.Contains(zennonia ? "Using Zennonia" : "Using WinSCP", output);
            if (zennonia)
            {
                // Substring(4) drops "MD5:" and Substring(7) drops "SHA256:", since the program
                // prints the bare fingerprints.
                Assert.Contains("MD5 Fingerprint: " + Sftp.Fingerprint("md5").Substring(4), output);
                Assert.Contains("SHA-256: " + Sftp.Fingerprint().Substring(7), output);
                Assert.Contains("Bubble-Babble: x", output);
            }

            Its(zennonia, dir, out output, "-send", "missing.txt", "-pwd", Sftp.Password);
            Assert.Contains("Can not find billing file", output);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReceiveZipsEveryDownloadedFile(bool zennonia)
        {
            string output, dir = Programs.TempDir(), download = Programs.TempDir();
            string remote = Sftp.Folder("Download", "era1.txt", "era2.txt");
            SetDownloadFolder(download);

            // Receive ends with 1 when files were fetched and 2 when there were none. Fetched
            // files are zipped into the named archive and removed from both the server folder and
            // the local download folder.
            Assert.Equal(1, Its(zennonia, dir, out output, "-receive", "reports.zip", "-pwd", Sftp.Password));
            using (ZipFile zip = new ZipFile(Path.Combine(dir, "reports.zip")))
                Assert.Equal(new[] { "era1.txt", "era2.txt" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            Assert.Empty(Directory.GetFiles(remote));
            Assert.Empty(Directory.GetFiles(download));

            Assert.Equal(2, Its(zennonia, dir, out output, "-receive", "none.zip", "-pwd", Sftp.Password));
            Assert.False(File.Exists(Path.Combine(dir, "none.zip")));
        }

        [Fact]
        public void ReceiveWithoutADownloadFolderEndsWithSix()
        {
            string output;
            SetDownloadFolder(null);
            Assert.Equal(6, Its(false, Programs.TempDir(), out output, "-receive", "reports.zip", "-pwd", Sftp.Password));
            Assert.Contains("Download folder not set", output);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WrongPasswordOrHostKeyUploadsNothingAndRenamesTheFileBack(bool zennonia)
        {
            string output, dir = Programs.TempDir(), upload = Sftp.Folder("Upload");
            string[] original = { Path.Combine(dir, "claims.txt") };
            File.WriteAllText(original[0], "ISA*claims~");

            Its(zennonia, dir, out output, "-send", "claims.txt", "-pwd", "wrong");
            Assert.Contains(zennonia ? "SSH authentication failed: " : "Connection failed. Permission denied", output);
            Assert.Equal(original, Directory.GetFiles(dir));

            // A well-formed fingerprint that cannot match the server's key. Verification fails,
            // nothing is uploaded, and the local file must still end up under its original name.
            HostKey("SHA256:AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA");
            Its(zennonia, dir, out output, "-send", "claims.txt", "-pwd", Sftp.Password);
            Assert.Contains("Host key could not be verified", output);
            Assert.Empty(Directory.GetFiles(upload));
            Assert.Equal(original, Directory.GetFiles(dir));
        }
    }
}
