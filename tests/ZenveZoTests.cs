/*
 * Runs ZenveZo.exe on an X12 835 file holding two transactions between one ISA/GS header and one
 * GE/IEA trailer. The program takes the file name, source, target and done folders, and a log
 * name. Each output file must hold the header, one transaction and the trailer, and is named from
 * parts of the source name, the N1*PE name, the BPR date and the TRN check number. The source is
 * moved to the done folder, and each written path is logged.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class ZenveZoTests
    {
        static readonly string Exe = Programs.Exe("006_ZenveZo", "ZenveZo.exe");

        /// <summary>
        /// Builds one ST to SE transaction: n goes into the control numbers, provider into the
        /// N1*PE name, check into TRN, and date as the last BPR element.
        /// </summary>
        static string Transaction(int n, string provider, string check, string date)
        {
            return "ST*835*000" + n + "~BPR*I*100*C*ACH*CCP*01*999*DA*123*1234567890**01*999*DA*456*" + date + "~TRN*1*" + check +
                "*1234567890~N1*PR*PAYER~N1*PE*" + provider + "*XX*1234567893~CLP*A*1*100*100~SE*7*000" + n + "~";
        }

        [Fact]
        public void SplitsEachTransactionIntoItsOwnFileAndMovesTheSource()
        {
            string dir = Programs.TempDir();
            foreach (string d in new[] { "in", "out", "done" })
                Directory.CreateDirectory(Path.Combine(dir, d));
            string header = "ISA*00*          *00*          *ZZ*SENDER         *ZZ*RECEIVER       *230101*1200*^*00501*000000001*0*P*:~GS*HP*PAYERX*RECV*20230101*1200*1*X*005010X221A1~";
            string trailer = "GE*2*1~IEA*1*000000001~";
            string first = Transaction(1, "SMITH CLINIC", "CHK001", "20230105"), second = Transaction(2, "JONES MD", "CHK002", "20230106");
            string name = "Gateway.SUBMITTER.123.ERA.835.edi";
            File.WriteAllText(Path.Combine(dir, "in", name), header + first + second + trailer);

            string output;
            Programs.Run(Exe, dir, out output, name, "in", "out", "done", "split.log");

            string a = Path.Combine(dir, "out", "Gateway-SUBMITTER-SMITH CLINIC-20230105-CHK001_@@.txt");
            string b = Path.Combine(dir, "out", "Gateway-SUBMITTER-JONES MD-20230106-CHK002_@@.txt");
            Assert.Equal(header + first + trailer, File.ReadAllText(a));
            Assert.Equal(header + second + trailer, File.ReadAllText(b));
            // The log lists each written path relative to the working folder, with forward
            // slashes.
            Assert.Equal(new[] { "out/" + Path.GetFileName(a), "out/" + Path.GetFileName(b) }, File.ReadAllLines(Path.Combine(dir, "split.log")));
            Assert.False(File.Exists(Path.Combine(dir, "in", name)));
            Assert.True(File.Exists(Path.Combine(dir, "done", name)));

            // Run again into the same target folder: the earlier files stay and the new ones are numbered.
            File.Move(Path.Combine(dir, "done", name), Path.Combine(dir, "in", name));
            Programs.Run(Exe, dir, out output, name, "in", "out", "done", "split.log");
            Assert.Equal(header + first + trailer, File.ReadAllText(a));
            // The second run writes the same content under a _1 suffix instead of overwriting the
            // earlier file.
            Assert.Equal(header + first + trailer, File.ReadAllText(a.Replace("_@@.txt", "_@@_1.txt")));
        }

        [Fact]
        public void MissingSourceAndWrongArgumentsAreReported()
        {
            string dir = Programs.TempDir();
            string output;
            Programs.Run(Exe, dir, out output, "none.edi", "in", "out", "done", "split.log");
            // The source path is reported as the folder joined to the name with the platform's
            // separator.
            Assert.Contains("Couldn't open in" + Path.DirectorySeparatorChar + "none.edi", output);

            // Given a single argument, the program prints its usage.
            Programs.Run(Exe, dir, out output, "none.edi");
            Assert.StartsWith("Usage: ZenveZo.exe", output);
        }
    }
}
