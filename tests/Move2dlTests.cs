/*
 * Runs move2dl.exe in a scratch folder, with the BillingTarget registry value pointing at another
 * scratch folder whose Download subfolder receives moved files. A mode 1 run happens before the
 * new files are written, and a later mode 2 run must move only some of those new files, leave
 * old.txt and the skipped names alone, and log each move. Names returns sorted bare file names for
 * comparison.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class Move2dlTests
    {
        const string Key = @"Software\MTA Services, Inc.\Perfect Care for Windows\Directories";
        static readonly string Exe = Programs.Exe("004_move2dl", "move2dl.exe");

        [Fact]
        public void MovesOnlyTheNewFilesThatAreNotSkipped()
        {
            string dir = Programs.TempDir(), target = Programs.TempDir();
            Directory.CreateDirectory(Path.Combine(target, "Download"));
            File.WriteAllText(Path.Combine(dir, "old.txt"), "old");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
                key.SetValue("BillingTarget", target);

            string output;
            Programs.Run(Exe, dir, out output, "1");
            // These names cover the skip rules checked below: the .bak, .cfg, .vbs and .exe files
            // and sti-log.txt stay, while the .txt and .835 files move.
            foreach (string name in new[] { "report.txt", "claims.835", "x.bak", "y.cfg", "z.vbs", "t.exe", "sti-log.txt" })
                File.WriteAllText(Path.Combine(dir, name), name);
            Programs.Run(Exe, dir, out output, "2");

            Assert.Equal(new[] { "claims.835", "report.txt" }, Names(Path.Combine(target, "Download")));
            Assert.Equal(new[] { "move2dl.log", "move2dl_b4.log", "old.txt", "sti-log.txt", "t.exe", "x.bak", "y.cfg", "z.vbs" }, Names(dir));
            Assert.Contains("Moving report.txt to " + Path.Combine(target, "Download", "report.txt"), File.ReadAllText(Path.Combine(dir, "move2dl.log")));
        }

        [Fact]
        public void MissingDownloadFolderMovesNothingAndWrongArgumentsShowUsage()
        {
            string dir = Programs.TempDir(), target = Programs.TempDir();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
                key.SetValue("BillingTarget", target);
            File.WriteAllText(Path.Combine(dir, "report.txt"), "r");

            string output;
            // The target has no Download subfolder, so mode 2 reports it and leaves report.txt in
            // place.
            Programs.Run(Exe, dir, out output, "2");
            Assert.Contains("Couldn't find the download folder!", output);
            Assert.True(File.Exists(Path.Combine(dir, "report.txt")));

            Programs.Run(Exe, dir, out output, "3");
            Assert.StartsWith("Usage: move2dl <mode>", output);
        }

        static string[] Names(string dir)
        {
            string[] names = Directory.GetFiles(dir);
            for (int i = 0; i < names.Length; i++)
                names[i] = Path.GetFileName(names[i]);
            // An ordinal sort keeps the comparison independent of culture and of the order
            // GetFiles returns.
            System.Array.Sort(names, System.StringComparer.Ordinal);
            return names;
        }
    }
}
