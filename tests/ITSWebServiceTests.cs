/*
 * Runs ITS.exe against the local ITS web service, whose queues are plain folders under Storage
 * laid out as queue, user and message type. Its appends the -url: switch to each call, and Queue
 * empties and recreates one queue folder so a test starts from known contents. The tests check
 * authentication exit codes and that sending a zip delivers its entry's bytes into the sent queue.
 * They also check that receive writes whatever waits for the requested message type, and how an
 * unreachable service is reported.
 */
using System.IO;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    /// <summary>ITS.exe against the ITS web-service stand-in that .ci/setup starts.</summary>
    public class ITSWebServiceTests
    {
        public const string Url = "http://127.0.0.1:8087/ITS/ITSWS.asmx", User = "elledor", Password = "its-password", Storage = "/srv/itsws";
        /// <summary>
        /// Resolved through Programs.Exe from the part folder and the tests' own build
        /// configuration.
        /// </summary>
        public static readonly string Exe = Programs.Exe("003_ELLEDORBilling", "ITS.exe");

        static int Its(string dir, out string output, params string[] args)
        {
            string[] all = new string[args.Length + 1];
            args.CopyTo(all, 0);
            // The URL goes in as a single "-url:value" argument, appended after the caller's
            // arguments.
            all[args.Length] = "-url:" + Url;
            return Programs.Run(Exe, dir, out output, all);
        }

        /// <summary>
        /// Recursive delete then recreate leaves the folder empty even if an earlier run left
        /// messages in it.
        /// </summary>
        static string Queue(string queue, string messageType)
        {
            string dir = Path.Combine(Storage, queue, User, messageType);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void NoArgumentsPrintsTheTestBanner()
        {
            string output;
            Assert.Equal(0, Programs.Run(Exe, Programs.TempDir(), out output));
            Assert.Contains("Testing ITS.EXE - no parameters entered", output);
        }

        [Fact]
        public void AuthenticateExitsWithTheServiceErrorCode()
        {
            string output, dir = Programs.TempDir();
            Assert.Equal(0, Its(dir, out output, "-auth", "-uid", User, "-pwd", Password));
            Assert.Equal(1, Its(dir, out output, "-auth", "-uid", User, "-pwd", "wrong"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SendPutsTheZipsFirstEntry(bool seekable)
        {
            string output, dir = Programs.TempDir(), sent = Queue("sent", "MCD");
            // Disposing the ZipOutputStream also closes this stream, which it owns by default, so
            // no separate using is needed.
            Stream file = File.Create(Path.Combine(dir, "claims.zip"));
            // Zipped as to a pipe, through a stream that can't seek (a hash passes the bytes on
            // unchanged), the entry's sizes follow its data instead of standing in its header.
            if (!seekable)
                file = new CryptoStream(file, new SHA256Managed(), CryptoStreamMode.Write);
            using (ZipOutputStream zip = new ZipOutputStream(file))
            {
                byte[] content = System.Text.Encoding.ASCII.GetBytes("ISA*00*claims~IEA*1~");
                zip.PutNextEntry(new ZipEntry("claims.txt") { Size = content.Length });
                zip.Write(content, 0, content.Length);
            }

            Assert.Equal(0, Its(dir, out output, "-send", "claims.zip", "-uid", User, "-pwd", Password));
            Assert.Equal("ISA*00*claims~IEA*1~", File.ReadAllText(Directory.GetFiles(sent)[0]));
        }

        [Fact]
        public void ReceiveWritesWhatWaitsForTheMessageType()
        {
            string output, dir = Programs.TempDir();
            File.WriteAllText(Path.Combine(Queue("waiting", "MCD"), "1.txt"), "claim report");
            File.WriteAllText(Path.Combine(Queue("waiting", "ERA"), "1.txt"), "remittance");

            Assert.Equal(0, Its(dir, out output, "-receive", "report.txt", "-uid", User, "-pwd", Password));
            Assert.Equal(0, Its(dir, out output, "-receive", "era.txt", "-messageType", "ERA", "-uid", User, "-pwd", Password));
            Assert.Equal("claim report", File.ReadAllText(Path.Combine(dir, "report.txt")));
            Assert.Equal("remittance", File.ReadAllText(Path.Combine(dir, "era.txt")));
            // Exit 2 means nothing waited for the message type, and no output file is created.
            Assert.Equal(2, Its(dir, out output, "-receive", "none.txt", "-uid", User, "-pwd", Password));
            Assert.False(File.Exists(Path.Combine(dir, "none.txt")));

            // Port 1 refuses connections. The run must end with 6 and report the refusal, with no
            // null-reference exception in the output.
            Assert.Equal(6, Programs.Run(Exe, dir, out output, "-receive", "down.txt", "-uid", User, "-pwd", Password, "-url:http://127.0.0.1:1/ITS/ITSWS.asmx"));
            Assert.Contains("Connection refused", output);
            Assert.DoesNotContain("NullReferenceException", output);
        }
    }
}
