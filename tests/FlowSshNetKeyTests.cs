/*
 * Checks FlowSshNet key handling against the ssh-keygen tool. A key pair made by ssh-keygen is
 * loaded, and its public key is compared with the OpenSSH and RFC 4716 exports of the same key.
 * Its MD5, SHA-256 and bubble-babble fingerprints are matched with what ssh-keygen prints, taking
 * the second space-separated field of its output. Bad passphrases, bad data and unknown algorithms
 * must raise the library's load and allocation exceptions.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;
using Zennonia.FlowSshNet;

namespace Tests
{
    public class FlowSshNetKeyTests
    {
        /// <summary>
        /// Reads all of stdout before waiting for exit, so a large output cannot fill the pipe and
        /// stall the child. Stderr is not redirected, so only stdout is returned.
        /// </summary>
        static string SshKeygen(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("ssh-keygen", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void KeysLoadCompareAndGiveSshKeygensFingerprints()
        {
            string key = Path.Combine(Programs.TempDir(), "id");
            SshKeygen("-q -t ed25519 -N secret -C test -f " + key);
            // -e converts the OpenSSH public key to RFC 4716 format, giving a second encoding of
            // the same key to load.
            File.WriteAllText(key + ".rfc", SshKeygen("-e -f " + key + ".pub"));

            Keypair keypair = Keypair.CreateFromData(File.ReadAllBytes(key), "secret");
            PublicKey fromKeypair = PublicKey.CreateFromKeypair(keypair);
            PublicKey openSsh = PublicKey.CreateFromData(File.ReadAllBytes(key + ".pub"));
            PublicKey rfc4716 = PublicKey.CreateFromData(File.ReadAllBytes(key + ".rfc"));

            Assert.True(fromKeypair.IsEqual(openSsh));
            Assert.True(rfc4716.IsEqual(openSsh));
            Assert.Equal("MD5:" + fromKeypair.GetMd5(), SshKeygen("-l -E md5 -f " + key + ".pub").Split(' ')[1]);
            Assert.Equal("SHA256:" + fromKeypair.GetSha256(), SshKeygen("-l -E sha256 -f " + key + ".pub").Split(' ')[1]);
            Assert.Equal(fromKeypair.GetBubbleBabble(), SshKeygen("-B -f " + key + ".pub").Split(' ')[1]);

            // Two freshly generated 1024-bit RSA pairs must not compare equal.
            PublicKey rsa = PublicKey.CreateFromKeypair(Keypair.CreateNew("rsa", 1024));
            Assert.False(rsa.IsEqual(PublicKey.CreateFromKeypair(Keypair.CreateNew("rsa", 1024))));
        }

        [Fact]
        public void BadKeyDataThrowsTheLoadExceptions()
        {
            string key = Path.Combine(Programs.TempDir(), "id");
            SshKeygen("-q -t rsa -b 2048 -N secret -f " + key);

            Assert.Throws<KeypairLoadException>(() => Keypair.CreateFromData(File.ReadAllBytes(key), "wrong"));
            Assert.Throws<KeypairLoadException>(() => Keypair.CreateFromData(Encoding.ASCII.GetBytes("not a key"), ""));
            Assert.Throws<PublicKeyLoadException>(() => PublicKey.CreateFromData(Encoding.ASCII.GetBytes("ssh-rsa not-base64!")));
            Assert.Throws<DataAllocException>(() => Keypair.CreateNew("no-such-alg", 2048));
            Assert.NotNull(Keypair.CreateFromData(File.ReadAllBytes(key), "secret"));
        }
    }
}
